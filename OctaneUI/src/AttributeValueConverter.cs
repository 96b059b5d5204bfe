/*
 * Two-way WPF converter between an attribute value and the text that edits it. Numbers show in the
 * invariant culture; vectors and matrices show their components separated by commas, a matrix row
 * by row. The parameter names the attribute type (an AttributeType member) that the text is read
 * back as. Text that does not give that type throws, so the binding shows the error and stores
 * nothing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using ManagedOctane;

namespace OctaneUI
{
	public class AttributeValueConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value == null ? null : String.Join(", ", Components(value).Select(c => System.Convert.ToString(c, CultureInfo.InvariantCulture)));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var text = (string)value;
			switch ((AttributeType)Enum.Parse(typeof(AttributeType), (string)parameter))
			{
				case AttributeType.ATTR_TYPE_ENUM:
					return Byte.Parse(text, CultureInfo.InvariantCulture);

				case AttributeType.AT_FLOAT:
					return Floats(text, 1)[0];

				case AttributeType.AT_FLOAT2:
					return new Float_2(Floats(text, 2));

				case AttributeType.AT_FLOAT3:
					return new Float_3(Floats(text, 3));

				case AttributeType.AT_FLOAT4:
					return new Float_4(Floats(text, 4));

				case AttributeType.AT_INT:
					return Ints(text, 1)[0];

				case AttributeType.AT_INT2:
					var i2 = Ints(text, 2);
					return new Int32_2(i2[0], i2[1]);

				case AttributeType.AT_INT3:
					var i3 = Ints(text, 3);
					return new Int32_3(i3[0], i3[1], i3[2]);

				case AttributeType.AT_INT4:
					return new Int32_4(Ints(text, 4));

				case AttributeType.AT_MATRIX:
					return new MatrixF(Floats(text, 12));

				default:
					return text;
			}
		}

		private static object[] Components(object value)
		{
			if (value is Float_2 f2) return new object[] { f2.X, f2.Y };
			if (value is Float_3 f3) return new object[] { f3.X, f3.Y, f3.Z };
			if (value is Float_4 f4) return new object[] { f4.X, f4.Y, f4.Z, f4.W };
			if (value is Int32_2 i2) return new object[] { i2.X, i2.Y };
			if (value is Int32_3 i3) return new object[] { i3.X, i3.Y, i3.Z };
			if (value is Int32_4 i4) return new object[] { i4.X, i4.Y, i4.Z, i4.W };
			if (value is MatrixF m) return Enumerable.Range(0, 3).SelectMany(row => Components(m[row])).ToArray();
			return new[] { value };
		}

		private static string[] Parts(string text, int count)
		{
			var parts = text.Split(',');
			if (parts.Length != count)
			{
				throw new FormatException(String.Format("Expected {0} values separated by commas.", count));
			}
			return parts;
		}

		private static float[] Floats(string text, int count)
		{
			return Parts(text, count).Select(p => Single.Parse(p, CultureInfo.InvariantCulture)).ToArray();
		}

		private static int[] Ints(string text, int count)
		{
			return Parts(text, count).Select(p => Int32.Parse(p, CultureInfo.InvariantCulture)).ToArray();
		}
	}
}
