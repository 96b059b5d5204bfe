/*
 * The pin value members of ApiNode that have no thunk of their own: values by pin name, the
 * two-component forms, matrices, strings and file paths. A pin name or pin id is resolved to its
 * index through the node's pin list, and two-component values travel as three-component ones
 * whose last component is zero.
 */
using System;

namespace ManagedOctane
{
	public partial class ApiNode
	{
		/// <summary>
		/// Scans pins 0 to PinCount-1 and returns the first index whose PinIdIx matches. When
		/// nothing matches it returns PinCount, one past the last valid index, and callers pass
		/// that value on to the index-based accessors without checking it. Example: on a node with
		/// 3 pins and no match the result is 3.
		/// </summary>
		private uint PinIx(PinId id)
		{
			for (uint i = 0; i < PinCount; i++)
			{
				if (PinIdIx(i) == id)
					return i;
			}
			return PinCount;
		}

		/// <summary>
		/// Returns the index of the first pin whose name compares equal by C# string equality,
		/// which is case-sensitive and by content. On duplicate names the lowest index wins, and a
		/// missing name yields PinCount, as in the PinId overload.
		/// </summary>
		private uint PinIx(string name)
		{
			for (uint i = 0; i < PinCount; i++)
			{
				if (PinNameIx(i) == name)
					return i;
			}
			return PinCount;
		}

		/// <summary>
		/// Reinterprets the base item pointer as the native node pointer that every Module1 call in
		/// this class takes.
		/// </summary>
		private unsafe global::Octane.ApiNode* Native
		{
			get { return (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)); }
		}

		/// <summary>
		/// These by-name getters resolve the name once and forward to the index form, so a missing
		/// name reaches it as PinCount.
		/// </summary>
		public bool GetPinBool(string name) { return GetPinBoolIx(PinIx(name)); }
		public int GetPinInt(string name) { return GetPinIntIx(PinIx(name)); }
		public float GetPinFloat(string name) { return GetPinFloatIx(PinIx(name)); }
		public string GetPinString(string name) { return GetPinStringIx(PinIx(name)); }

		public unsafe MatrixF GetPinMatrix(string name)
		{
			MatrixF value;
			// The native call writes straight into the local through its address as a float
			// pointer, which relies on MatrixF's three Float_4 rows lying in memory as consecutive
			// floats.
			ManagedOctane.Module1.apiNodeGetPinMatrixIx(Native, PinIx(name), (float*)&value);
			return value;
		}

		public unsafe ApiFilePath GetPinFilePath(string name)
		{
			// The index is resolved once so that both native reads refer to the same pin. The
			// package and the file name come from separate getters and are each converted from
			// UTF-8.
			uint index = PinIx(name);
			return new ApiFilePath
			{
				Package = ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodeGetPinPackageIx(Native, index)),
				FileName = ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodeGetPinStringIx(Native, index))
			};
		}

		public Int32_3 GetPinInt3(string name) { return GetPinInt3Ix(PinIx(name)); }
		public Int32_3 GetPinInt3(PinId id) { return GetPinInt3Ix(PinIx(id)); }
		public unsafe Int32_3 GetPinInt3Ix(uint index) { return ManagedOctane.Module1.apiNodeGetPinInt3Ix(Native, index); }

		public Int32_2 GetPinInt2(string name) { return GetPinInt2Ix(PinIx(name)); }
		public Int32_2 GetPinInt2(PinId id) { return GetPinInt2Ix(PinIx(id)); }
		/// <summary>
		/// Reads the three-component value and drops Z, so any Z stored on the pin is lost.
		/// </summary>
		public Int32_2 GetPinInt2Ix(uint index)
		{
			var value = GetPinInt3Ix(index);
			return new Int32_2(value.X, value.Y);
		}

		public Float_3 GetPinFloat3(string name) { return GetPinFloat3Ix(PinIx(name)); }
		public Float_3 GetPinFloat3(PinId id) { return GetPinFloat3Ix(PinIx(id)); }
		public unsafe Float_3 GetPinFloat3Ix(uint index) { return ManagedOctane.Module1.apiNodeGetPinFloat3Ix(Native, index); }

		public Float_2 GetPinFloat2(string name) { return GetPinFloat2Ix(PinIx(name)); }
		public Float_2 GetPinFloat2(PinId id) { return GetPinFloat2Ix(PinIx(id)); }
		/// <summary>
		/// Reads the three-component value and keeps only X and Y.
		/// </summary>
		public Float_2 GetPinFloat2Ix(uint index)
		{
			var value = GetPinFloat3Ix(index);
			return new Float_2(value.X, value.Y);
		}

		/// <summary>
		/// Every by-name setter resolves the pin with PinIx and passes the evaluate flag through
		/// unchanged.
		/// </summary>
		public void SetPinValue(string name, ApiFilePath value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, string value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, MatrixF value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, Int32_3 value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, Int32_2 value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, int value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, Float_3 value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, Float_2 value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, float value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }
		public void SetPinValue(string name, bool value, bool evaluate) { SetPinValueIx(PinIx(name), value, evaluate); }

		public void SetPinValue(PinId id, ApiFilePath value, bool evaluate) { SetPinValueIx(PinIx(id), value, evaluate); }
		public void SetPinValue(PinId id, string value, bool evaluate) { SetPinValueIx(PinIx(id), value, evaluate); }
		/// <summary>
		/// A two-component value is widened to three components with Z set to 0 and sent through
		/// the three-component overload, so the pin always receives three components.
		/// </summary>
		public void SetPinValue(PinId id, Int32_2 value, bool evaluate) { SetPinValue(id, new Int32_3(value.X, value.Y, 0), evaluate); }
		public void SetPinValue(PinId id, Float_2 value, bool evaluate) { SetPinValue(id, new Float_3(value.X, value.Y, 0.0f), evaluate); }

		public unsafe void SetPinValueIx(uint index, ApiFilePath value, bool evaluate)
		{
			// Both UTF-8 buffers stay pinned only for the length of the fixed block, which keeps
			// the GC from moving them while the native call reads them. The pointers must not be
			// kept past the call.
			fixed (byte* package = ApiItem.ToUtf8(value.Package))
			fixed (byte* fileName = ApiItem.ToUtf8(value.FileName))
			{
				ManagedOctane.Module1.apiNodeSetPinValueIx(Native, index, (sbyte*)package, (sbyte*)fileName, evaluate);
			}
		}

		public unsafe void SetPinValueIx(uint index, string value, bool evaluate)
		{
			// Pins the UTF-8 bytes of the string for the duration of the native call, as the
			// file-path overload does.
			fixed (byte* text = ApiItem.ToUtf8(value))
			{
				ManagedOctane.Module1.apiNodeSetPinValueIx(Native, index, (sbyte*)text, evaluate);
			}
		}

		public unsafe void SetPinValueIx(uint index, MatrixF value, bool evaluate)
		{
			// Passes the address of this method's own copy of the matrix, so the native side reads
			// its twelve floats row by row.
			ManagedOctane.Module1.apiNodeSetPinValueIx(Native, index, (float*)&value, evaluate);
		}

		/// <summary>
		/// Like the PinId overloads, these widen to three components with a zero third component
		/// before the value is sent.
		/// </summary>
		public void SetPinValueIx(uint index, Int32_2 value, bool evaluate) { SetPinValueIx(index, new Int32_3(value.X, value.Y, 0), evaluate); }
		public void SetPinValueIx(uint index, Float_2 value, bool evaluate) { SetPinValueIx(index, new Float_3(value.X, value.Y, 0.0f), evaluate); }
	}
}
