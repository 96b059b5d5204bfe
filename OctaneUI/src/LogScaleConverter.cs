/*
 * Binding converter that shows a value on a natural-log scale and maps it back by exponentiation.
 */
using System;
using System.Windows.Data;

namespace OctaneUI
{
	public class LogScaleConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			double val = System.Convert.ToDouble(value);
			// For example, 100 becomes about 4.605.
			return System.Math.Log(val);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			double val = (double)value;
			// Converted to the binding's target type after exp, so 4.605 returns about 100.
			return System.Convert.ChangeType(System.Math.Exp(val), targetType);
		}
	}
}
