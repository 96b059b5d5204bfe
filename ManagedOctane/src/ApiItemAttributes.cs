/*
 * The typed attribute members of ApiItem that the short forms forward to: vector, matrix, string
 * and array values by name, by id and by index, and animated values. Values travel to and from
 * the native item as the raw bytes of the managed structs, whose layouts match the native ones.
 * A name is resolved to its id through the item's attribute list, and an index through AttrIdIx.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ManagedOctane {
  public partial class ApiItem {
    /// <summary>
    /// Decodes a zero-terminated UTF-8 byte string from native memory. A null pointer gives null
    /// rather than an empty string. The scan counts bytes, not characters, up to the first zero
    /// byte, so the pointer must point at terminated memory. For the bytes 0x68 0xC3 0xA9 0x00 the
    /// loop stops at length 3, and the decoder turns those three bytes into the two-character
    /// string "hé".
    /// </summary>
    internal static unsafe string PtrToStringUtf8(sbyte* text) {
      if (text == null)
        return null;
      // length ends as the index of the terminator, which is the byte count of the text. A lone
      // zero byte gives length 0 and so an empty managed string, not null.
      int length = 0;
      while (text[length] != 0)
        length++;
      // This constructor reads exactly length bytes from text and decodes them with the given
      // encoding, so the terminator never becomes part of the result.
      return new string(text, 0, length, Encoding.UTF8);
    }

    /// <summary>
    /// The UTF-8 bytes of a string with a closing zero, ready to be pinned and passed as char*.
    /// </summary>
    internal static byte[] ToUtf8(string text) {
      // A null string is treated as empty, so the result always has at least one byte, the
      // terminator. UTF-8 encodes the appended U+0000 as a single zero byte, which closes the
      // string; "hé" becomes four bytes, three for the text and one zero. Both callers in this
      // file, StoreString and WithStrings, use the fresh array only for the length of one native
      // call: the first pins it and the second copies it.
      return Encoding.UTF8.GetBytes((text ?? String.Empty) + "\0");
    }

    /// <summary>
    /// Allocates size bytes of unmanaged memory through Marshal.AllocHGlobal and returns them as a
    /// raw pointer. The block is not cleared and stays allocated until it is passed to
    /// Marshal.FreeHGlobal, as Delete does. AllocHGlobal throws OutOfMemoryException when the block
    /// cannot be allocated.
    /// </summary>
    internal static unsafe void* New(int size) {
      return Marshal.AllocHGlobal(size).ToPointer();
    }

    /// <summary>
    /// Releases a block with Marshal.FreeHGlobal, so the pointer must come from AllocHGlobal, as
    /// New's blocks do, and must be released only once. A null pointer becomes IntPtr.Zero, for
    /// which FreeHGlobal does nothing.
    /// </summary>
    internal static unsafe void Delete(DataInfo* data) {
      Marshal.FreeHGlobal(new IntPtr(data));
    }

    /// <summary>
    /// Resolves an attribute name by walking the item's attribute list from index 0 and comparing
    /// each name with ordinary string equality, which is ordinal and case-sensitive. The id at the
    /// first matching index is returned, so when two attributes share a name the lower index wins.
    /// Each call reads one name per attribute until a match. Every getter, setter and animator by
    /// name pays this cost again on each call.
    /// </summary>
    private AttributeId IdOf(string name) {
      for (uint i = 0; i < AttrCount; i++) {
        if (AttrNameIx(i) == name)
          return AttrIdIx(i);
      }
      // A name that matches nothing is not reported here. A_UNKNOWN is returned instead, and
      // callers pass it on as they would any other id.
      return AttributeId.A_UNKNOWN;
    }

    /// <summary>
    /// Reads one fixed-size value. The native item writes into the local through its address, and
    /// the size it is given is sizeof(T), the byte size of the managed struct. Taking the address
    /// counts as assigning value for the compiler, so the method returns whatever bytes the local
    /// holds once getValue returns.
    /// </summary>
    private unsafe T Value<T>(AttributeId id) where T : unmanaged {
      T value;
      // The unmanaged constraint on T is what allows both &value and sizeof(T) on a generic type.
      // The managed enum is converted by its numeric value to Octane.AttributeId.
      _item->getValue((Octane.AttributeId) id, &value, (uint) sizeof(T));
      return value;
    }

    /// <summary>
    /// Reads an array attribute in two native calls. The first gets the size, with the element size
    /// passed along. The second copies the bytes into a pinned managed array of that length.
    /// </summary>
    private unsafe T[] Values<T>(AttributeId id) where T : unmanaged {
      // The returned size is used directly as the element count of the new array, so a size of
      // zero gives an empty array.
      var values = new T[_item->getArraySize((Octane.AttributeId) id, (uint) sizeof(T))];
      fixed (T* p = values)
        _item->getArray((Octane.AttributeId) id, p, (ulong) values.Length * (ulong) sizeof(T));
      return values;
    }

    /// <summary>
    /// Reads a string array one element at a time. The count comes first, then each item is fetched
    /// by index and decoded from its zero-terminated UTF-8 bytes by PtrToStringUtf8. A null item
    /// pointer becomes a null entry, and a count of zero returns an empty array without any item
    /// call.
    /// </summary>
    private unsafe string[] Strings(AttributeId id) {
      var values = new string[_item->getStringArraySize((Octane.AttributeId) id)];
      // i is uint to match the native index. C# compares it with the int Length by widening both
      // to long, so the loop bound holds for every array length.
      for (uint i = 0; i < values.Length; i++)
        values[i] = PtrToStringUtf8(_item->getStringArrayItem((Octane.AttributeId) id, i));
      return values;
    }

    /// <summary>
    /// value is a by-value copy, so &amp;value points at this method's own stack copy, which lives
    /// only until setValue returns. sizeof(T) tells the native item how many bytes to read from it,
    /// and evaluate is passed through untouched.
    /// </summary>
    private unsafe void StoreValue<T>(AttributeId id, T value, bool evaluate) where T : unmanaged {
      _item->setValue((Octane.AttributeId) id, &value, (uint) sizeof(T), evaluate);
    }

    /// <summary>
    /// Pins the array for the one setArray call and passes its size in bytes, not elements. A null
    /// array throws NullReferenceException at values.Length before the native call runs. An empty
    /// array is passed as a null pointer with 0 bytes. For three Int32 values the byte count is 3 ×
    /// 4 = 12.
    /// </summary>
    private unsafe void StoreValues<T>(AttributeId id, T[] values, bool evaluate) where T : unmanaged {
      fixed (T* p = values)
        _item->setArray((Octane.AttributeId) id, p, (ulong) values.Length * (ulong) sizeof(T), evaluate);
    }

    /// <summary>
    /// Encodes the string into a fresh zero-terminated UTF-8 array and pins it only while setString
    /// runs, passing it as sbyte* to match the native char*. A null string is stored as an empty
    /// string, since ToUtf8 turns null into a lone zero byte.
    /// </summary>
    private unsafe void StoreString(AttributeId id, string value, bool evaluate) {
      fixed (byte* p = ToUtf8(value))
        _item->setString((Octane.AttributeId) id, (sbyte*) p, evaluate);
    }

    /// <summary>
    /// Copies the strings to native memory for the duration of one native call.
    /// </summary>
    internal static unsafe void WithStrings(string[] values, Action<IntPtr[]> call) {
      // The array starts as all IntPtr.Zero, which the finally block relies on. If encoding or
      // AllocHGlobal fails partway, the unfilled slots are still zero and FreeHGlobal does nothing
      // for IntPtr.Zero, so only the blocks already allocated are released. A null values array
      // throws here, before any allocation.
      var pointers = new IntPtr[values.Length];
      try {
        // Each string gets its own unmanaged block holding its UTF-8 bytes and terminator. For
        // example, ["a", null] gives a two-byte block and a one-byte block, with the null entry
        // becoming an empty string.
        for (int i = 0; i < values.Length; i++) {
          var bytes = ToUtf8(values[i]);
          pointers[i] = Marshal.AllocHGlobal(bytes.Length);
          Marshal.Copy(bytes, 0, pointers[i], bytes.Length);
        }
        // The pointers are valid only while call runs. The finally block frees every one of them
        // afterwards, also when call throws, so nothing that call hands them to may keep them past
        // its return.
        call(pointers);
      }
      finally {
        // Every slot is freed, whether it holds an allocated block or is still IntPtr.Zero from a
        // failed loop.
        foreach (var p in pointers)
          Marshal.FreeHGlobal(p);
      }
    }

    /// <summary>
    /// Sends a string array in one setStringArray call. WithStrings owns the unmanaged copies, so
    /// the native call has to happen inside the lambda while those copies still exist. The count
    /// passed is the number of strings, not a byte size.
    /// </summary>
    private unsafe void StoreStrings(AttributeId id, string[] values, bool evaluate) {
      WithStrings(values, pointers => {
        // The IntPtr array is pinned so its address can be passed as a pointer to pointers. The
        // cast to sbyte** holds because an IntPtr has the size of a native pointer.
        fixed (IntPtr* p = pointers)
          _item->setStringArray((Octane.AttributeId) id, (sbyte**) p, (uint) pointers.Length, evaluate);
      });
    }

    /// <summary>
    /// Stores an animated value in one setAnim call. The time sampling is spread into separate
    /// arguments: the pinned Pattern floats with their count, Period, EndTime and AnimationType as
    /// an int. Then come numTimes and the values as raw bytes. numTimes is passed as given, without
    /// a check against the number of values. For a float[] of 6 values with numTimes 3, the call
    /// gets 3 and 6 × 4 = 24 bytes. An empty Pattern goes as a null pointer with count 0.
    /// </summary>
    private unsafe void Animate<T>(AttributeId id, ApiTimeSampling times, UInt64 numTimes, T[] values, bool evaluate) where T : unmanaged {
      fixed (float* pattern = times.Pattern)
      fixed (T* p = values)
        _item->setAnim((Octane.AttributeId) id, pattern, (uint) times.Pattern.Length, times.Period, times.EndTime, (int) times.AnimationType,
                       numTimes, p, (ulong) values.Length * (ulong) sizeof(T), evaluate);
    }

    /// <summary>
    /// The string form of Animate first copies the strings to unmanaged blocks through WithStrings.
    /// It then pins the pattern and the pointer array inside the lambda, so both stay fixed for the
    /// setAnimStrings call. Unlike the generic form, it passes the number of strings rather than a
    /// byte size alongside numTimes.
    /// </summary>
    private unsafe void Animate(AttributeId id, ApiTimeSampling times, UInt64 numTimes, string[] values, bool evaluate) {
      WithStrings(values, pointers => {
        fixed (float* pattern = times.Pattern)
        fixed (IntPtr* p = pointers)
          _item->setAnimStrings((Octane.AttributeId) id, pattern, (uint) times.Pattern.Length, times.Period, times.EndTime, (int) times.AnimationType,
                                numTimes, (sbyte**) p, (uint) pointers.Length, evaluate);
      });
    }

    // Getters by attribute name
    public bool GetBool(string name) { return GetBool(IdOf(name)); }
    /// <summary>
    /// Each getter by name in this group runs IdOf first and hands the resulting id to the id
    /// overload of the same name. A name that is not in the attribute list is therefore read as
    /// A_UNKNOWN rather than rejected.
    /// </summary>
    public int GetInt(string name) { return GetInt(IdOf(name)); }
    public Int64 GetLong(string name) { return GetLong(IdOf(name)); }
    public float GetFloat(string name) { return GetFloat(IdOf(name)); }
    public string GetString(string name) { return GetString(IdOf(name)); }
    public MatrixF GetMatrix(string name) { return GetMatrix(IdOf(name)); }
    public Float_4 GetFloat4(string name) { return GetFloat4(IdOf(name)); }
    public Float_3 GetFloat3(string name) { return GetFloat3(IdOf(name)); }
    public Float_2 GetFloat2(string name) { return GetFloat2(IdOf(name)); }
    public Int64_2 GetLong2(string name) { return GetLong2(IdOf(name)); }
    public Int32_4 GetInt4(string name) { return GetInt4(IdOf(name)); }
    public Int32_3 GetInt3(string name) { return GetInt3(IdOf(name)); }
    public Int32_2 GetInt2(string name) { return GetInt2(IdOf(name)); }
    /// <summary>
    /// The string array by name goes straight to Strings with the resolved id, costing one native
    /// call per element after the count.
    /// </summary>
    public string[] GetStringArray(string name) { return Strings(IdOf(name)); }
    /// <summary>
    /// Array getters by name allocate a new managed array on every call, sized by the native item's
    /// count at the time of the call.
    /// </summary>
    public byte[] GetByteArray(string name) { return GetByteArray(IdOf(name)); }
    public MatrixF[] GetMatrixArray(string name) { return GetMatrixArray(IdOf(name)); }
    public Float_4[] GetFloat4Array(string name) { return GetFloat4Array(IdOf(name)); }
    public Float_3[] GetFloat3Array(string name) { return GetFloat3Array(IdOf(name)); }
    public Float_2[] GetFloat2Array(string name) { return GetFloat2Array(IdOf(name)); }
    public float[] GetFloatArray(string name) { return GetFloatArray(IdOf(name)); }
    public Int64_2[] GetLong2Array(string name) { return GetLong2Array(IdOf(name)); }
    public Int64[] GetLongArray(string name) { return GetLongArray(IdOf(name)); }
    public Int32_4[] GetInt4Array(string name) { return GetInt4Array(IdOf(name)); }
    public Int32_3[] GetInt3Array(string name) { return GetInt3Array(IdOf(name)); }
    public Int32_2[] GetInt2Array(string name) { return GetInt2Array(IdOf(name)); }
    public Int32[] GetIntArray(string name) { return GetIntArray(IdOf(name)); }
    public bool[] GetBoolArray(string name) { return GetBoolArray(IdOf(name)); }

    // Getters by AttributeId
    public MatrixF GetMatrix(AttributeId id) { return Value<MatrixF>(id); }
    /// <summary>
    /// Fixed-size getters by id copy sizeof(T) bytes straight into a struct of the requested type
    /// through Value&lt;T&gt;. The caller picks the type through the method name, and only its byte
    /// size travels with the call.
    /// </summary>
    public Float_4 GetFloat4(AttributeId id) { return Value<Float_4>(id); }
    public Float_3 GetFloat3(AttributeId id) { return Value<Float_3>(id); }
    public Float_2 GetFloat2(AttributeId id) { return Value<Float_2>(id); }
    public Int64_2 GetLong2(AttributeId id) { return Value<Int64_2>(id); }
    public Int32_4 GetInt4(AttributeId id) { return Value<Int32_4>(id); }
    public Int32_3 GetInt3(AttributeId id) { return Value<Int32_3>(id); }
    public Int32_2 GetInt2(AttributeId id) { return Value<Int32_2>(id); }
    /// <summary>
    /// Array getters by id go through Values&lt;T&gt;, two native calls each: one for the count and
    /// one for the bytes. For byte[] the byte count equals the element count.
    /// </summary>
    public byte[] GetByteArray(AttributeId id) { return Values<byte>(id); }
    public MatrixF[] GetMatrixArray(AttributeId id) { return Values<MatrixF>(id); }
    public Float_4[] GetFloat4Array(AttributeId id) { return Values<Float_4>(id); }
    public Float_3[] GetFloat3Array(AttributeId id) { return Values<Float_3>(id); }
    public Float_2[] GetFloat2Array(AttributeId id) { return Values<Float_2>(id); }
    public float[] GetFloatArray(AttributeId id) { return Values<float>(id); }
    public Int64_2[] GetLong2Array(AttributeId id) { return Values<Int64_2>(id); }
    public Int64[] GetLongArray(AttributeId id) { return Values<Int64>(id); }
    public Int32_4[] GetInt4Array(AttributeId id) { return Values<Int32_4>(id); }
    public Int32_3[] GetInt3Array(AttributeId id) { return Values<Int32_3>(id); }
    public Int32_2[] GetInt2Array(AttributeId id) { return Values<Int32_2>(id); }
    public Int32[] GetIntArray(AttributeId id) { return Values<Int32>(id); }
    /// <summary>
    /// A bool array uses one byte per element because sizeof(bool) is 1 in C#, so five values are
    /// read as five bytes.
    /// </summary>
    public bool[] GetBoolArray(AttributeId id) { return Values<bool>(id); }

    // Getters by attribute index
    public Float_4 GetFloat4Ix(uint index) { return GetFloat4(AttrIdIx(index)); }
    /// <summary>
    /// These getters by index turn the index into an id through AttrIdIx instead of searching
    /// names, so they skip the linear scan in IdOf. The index is handed to AttrIdIx as given.
    /// </summary>
    public Float_3 GetFloat3Ix(uint index) { return GetFloat3(AttrIdIx(index)); }
    public Float_2 GetFloat2Ix(uint index) { return GetFloat2(AttrIdIx(index)); }
    public Int64_2 GetLong2Ix(uint index) { return GetLong2(AttrIdIx(index)); }
    public Int32_4 GetInt4Ix(uint index) { return GetInt4(AttrIdIx(index)); }
    public Int32_3 GetInt3Ix(uint index) { return GetInt3(AttrIdIx(index)); }
    public Int32_2 GetInt2Ix(uint index) { return GetInt2(AttrIdIx(index)); }
    /// <summary>
    /// Array getters by index still make the two native calls of Values&lt;T&gt; once the index has
    /// become an id.
    /// </summary>
    public byte[] GetByteArrayIx(uint index) { return GetByteArray(AttrIdIx(index)); }
    public MatrixF[] GetMatrixArrayIx(uint index) { return GetMatrixArray(AttrIdIx(index)); }
    public Float_4[] GetFloat4ArrayIx(uint index) { return GetFloat4Array(AttrIdIx(index)); }
    public Float_3[] GetFloat3ArrayIx(uint index) { return GetFloat3Array(AttrIdIx(index)); }
    public Float_2[] GetFloat2ArrayIx(uint index) { return GetFloat2Array(AttrIdIx(index)); }
    public float[] GetFloatArrayIx(uint index) { return GetFloatArray(AttrIdIx(index)); }
    public Int64_2[] GetLong2ArrayIx(uint index) { return GetLong2Array(AttrIdIx(index)); }
    public Int64[] GetLongArrayIx(uint index) { return GetLongArray(AttrIdIx(index)); }
    public Int32_4[] GetInt4ArrayIx(uint index) { return GetInt4Array(AttrIdIx(index)); }
    public Int32_3[] GetInt3ArrayIx(uint index) { return GetInt3Array(AttrIdIx(index)); }
    public Int32_2[] GetInt2ArrayIx(uint index) { return GetInt2Array(AttrIdIx(index)); }
    public Int32[] GetIntArrayIx(uint index) { return GetIntArray(AttrIdIx(index)); }
    public bool[] GetBoolArrayIx(uint index) { return GetBoolArray(AttrIdIx(index)); }

    // Setters by attribute name
    public void Set(string name, string[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreStrings(IdOf(name), arr, evaluate); }
    /// <summary>
    /// Array setters by name resolve the id with IdOf, then send the whole array in one setArray
    /// call through StoreValues. evaluate is passed through as given, and the size travels in
    /// bytes.
    /// </summary>
    public void Set(string name, byte[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, MatrixF[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Float_4[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Float_3[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Float_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, float[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Int64_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Int64[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Int32_4[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Int32_3[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Int32_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, Int32[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    public void Set(string name, bool[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(IdOf(name), arr, evaluate); }
    /// <summary>
    /// A string by name goes through StoreString, which stores null as an empty string.
    /// </summary>
    public void Set(string name, string value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreString(IdOf(name), value, evaluate); }
    /// <summary>
    /// Fixed-size values by name are sent by StoreValue as sizeof(T) raw bytes. The struct type
    /// that overload resolution picks decides that size.
    /// </summary>
    public void Set(string name, MatrixF value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    public void Set(string name, Float_4 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    public void Set(string name, Float_3 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    public void Set(string name, Float_2 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    public void Set(string name, Int64_2 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    public void Set(string name, Int32_4 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    public void Set(string name, Int32_3 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    public void Set(string name, Int32_2 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(IdOf(name), value, evaluate); }
    /// <summary>
    /// Scalars by name are forwarded to the id overloads of Set after IdOf. C# overload resolution
    /// on the argument type picks the scalar form, so an int literal selects the Int32 overload
    /// over Int64 or float.
    /// </summary>
    public void Set(string name, float value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Set(IdOf(name), value, evaluate); }
    public void Set(string name, Int64 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Set(IdOf(name), value, evaluate); }
    public void Set(string name, Int32 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Set(IdOf(name), value, evaluate); }
    /// <summary>
    /// [MarshalAs(UnmanagedType.U1)] on a bool parameter affects only calls marshaled across an
    /// interop boundary, where the bool travels as a single byte of 0 or 1. Ordinary managed
    /// callers are unaffected.
    /// </summary>
    public void Set(string name, [MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Set(IdOf(name), value, evaluate); }

    // Setters by AttributeId
    public void Set(AttributeId id, Float_4 value) { StoreValue(id, value, true); }
    /// <summary>
    /// These fixed-size setters by id, from Float_4 through MatrixF, take no evaluate argument and
    /// pass true to StoreValue.
    /// </summary>
    public void Set(AttributeId id, Float_3 value) { StoreValue(id, value, true); }
    public void Set(AttributeId id, Float_2 value) { StoreValue(id, value, true); }
    public void Set(AttributeId id, Int32_4 value) { StoreValue(id, value, true); }
    public void Set(AttributeId id, Int32_3 value) { StoreValue(id, value, true); }
    public void Set(AttributeId id, MatrixF value) { StoreValue(id, value, true); }
    /// <summary>
    /// Array setters by id skip the name scan and pin the array for one setArray call with its byte
    /// size. A null array throws NullReferenceException inside StoreValues before any native call.
    /// </summary>
    public void Set(AttributeId id, byte[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, MatrixF[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Float_4[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Float_3[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Float_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, float[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Int64_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Int64[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Int32_4[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Int32_3[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Int32_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, Int32[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    public void Set(AttributeId id, bool[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(id, arr, evaluate); }
    /// <summary>
    /// A string by id is encoded and pinned by StoreString, with null stored as the empty string.
    /// </summary>
    public void Set(AttributeId id, string value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreString(id, value, evaluate); }
    /// <summary>
    /// Int64_2 and Int32_2 by id take evaluate explicitly, unlike the fixed-size setters at the top
    /// of this group.
    /// </summary>
    public void Set(AttributeId id, Int64_2 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(id, value, evaluate); }
    public void Set(AttributeId id, Int32_2 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(id, value, evaluate); }

    // Setters by attribute index
    public void SetIx(uint index, byte[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    /// <summary>
    /// Setters by index turn the index into an id with AttrIdIx and then work like the id setters
    /// that take evaluate. Array sizes are sent in bytes.
    /// </summary>
    public void SetIx(uint index, MatrixF[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Float_4[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Float_3[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Float_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, float[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Int64_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Int64[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Int32_4[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Int32_3[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Int32_2[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, Int32[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    public void SetIx(uint index, bool[] arr, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValues(AttrIdIx(index), arr, evaluate); }
    /// <summary>
    /// A string by index is encoded by ToUtf8 and pinned for the one setString call, with null
    /// stored as empty.
    /// </summary>
    public void SetIx(uint index, string value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreString(AttrIdIx(index), value, evaluate); }
    /// <summary>
    /// Int64_2 and Int32_2 are the only fixed-size structs with a setter by index in this group.
    /// </summary>
    public void SetIx(uint index, Int64_2 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(AttrIdIx(index), value, evaluate); }
    public void SetIx(uint index, Int32_2 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { StoreValue(AttrIdIx(index), value, evaluate); }

    // Animated values by name
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, string[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    /// <summary>
    /// Animated setters by name with an explicit numTimes pass it through unchanged, so the value
    /// count and the number of times can differ. The values go as raw bytes totalling values.Length
    /// × sizeof(T).
    /// </summary>
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, MatrixF[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Float_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Float_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Float_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, float[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int64_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int64[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    /// <summary>
    /// byte and bool values both take one byte per element, so a 10-element array is sent as 10
    /// bytes.
    /// </summary>
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, byte[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, bool[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, numTimes, values, evaluate); }
    /// <summary>
    /// Without numTimes, the value count is used as numTimes, one time per value. A float[] of 4
    /// gives numTimes 4 and 16 bytes, and a string[] of 3 gives numTimes 3 and a string count of 3.
    /// A null array throws at values.Length before Animate is reached.
    /// </summary>
    public void SetAnim(string name, ApiTimeSampling times, string[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, MatrixF[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Float_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Float_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Float_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, float[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Int64_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Int64[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Int32_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Int32_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Int32_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, Int32[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, byte[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(string name, ApiTimeSampling times, bool[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(IdOf(name), times, (UInt64) values.Length, values, evaluate); }

    // Animated values by AttributeId
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, string[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    /// <summary>
    /// Animated setters by id with numTimes skip the name lookup and hand every argument to Animate
    /// as given.
    /// </summary>
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, MatrixF[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Float_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Float_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Float_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, float[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int64_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int64[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, byte[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, bool[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, numTimes, values, evaluate); }
    /// <summary>
    /// Without numTimes, values.Length becomes the time count; an Int32[] of 5 gives numTimes 5 and
    /// 5 × 4 = 20 bytes.
    /// </summary>
    public void SetAnim(AttributeId id, ApiTimeSampling times, string[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, MatrixF[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Float_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Float_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Float_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, float[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Int64_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Int64[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Int32_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Int32_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Int32_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, Int32[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, byte[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }
    public void SetAnim(AttributeId id, ApiTimeSampling times, bool[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(id, times, (UInt64) values.Length, values, evaluate); }

    // Animated values by attribute index
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, string[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    /// <summary>
    /// Animated setters by index resolve the id through AttrIdIx and otherwise match the id forms
    /// with numTimes.
    /// </summary>
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, MatrixF[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Float_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Float_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Float_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, float[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int64_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int64[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, byte[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, bool[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, numTimes, values, evaluate); }
    /// <summary>
    /// The index forms without numTimes also use values.Length as the time count. A null array
    /// throws at that read, after AttrIdIx has already run.
    /// </summary>
    public void SetAnimIx(uint index, ApiTimeSampling times, string[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, MatrixF[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Float_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Float_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Float_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, float[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Int64_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Int64[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Int32_4[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Int32_3[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Int32_2[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, Int32[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    public void SetAnimIx(uint index, ApiTimeSampling times, byte[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
    /// <summary>
    /// A bool[] is sent as one byte per element with values.Length as numTimes, so 8 flags give
    /// numTimes 8 and 8 bytes.
    /// </summary>
    public void SetAnimIx(uint index, ApiTimeSampling times, bool[] values, [MarshalAs(UnmanagedType.U1)] bool evaluate) { Animate(AttrIdIx(index), times, (UInt64) values.Length, values, evaluate); }
  }
}
