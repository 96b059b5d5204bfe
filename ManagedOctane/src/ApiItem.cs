/*
 * Wraps a pointer to a native scene item and forwards every property and method to it. Managed
 * enums and native enums are converted by plain casts, and returned UTF-8 character pointers
 * become managed strings through PtrToStringUtf8. Wrappers are built through Create, which picks
 * the graph or node subclass from the native item's own kind, so ToGraph and ToNode can later
 * downcast the same object. The wrapper never retains or releases the native item, and Destroy
 * ends it while the pointer stays stored. Attributes are addressed three ways, by name, by id and
 * by index, and most setters have a short form that forwards with evaluate set to true.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Octane;

namespace ManagedOctane {
  /// <summary>
  /// Main common API for API nodes and graphs.
  /// </summary>
  public partial class ApiItem {
    /// <summary>
    /// The native item that every member dereferences. It is set by the constructor and Destroy
    /// does not clear it, so any member called after Destroy still goes through the destroyed item.
    /// </summary>
    private unsafe Octane.ApiItem* _item;

    /// <summary>
    /// Internal constructor.
    /// Creates an Octane ApiItem object from a pointer without transferring ownership.
    /// </summary>
    /// <param name="item">A pointer to an underlying ApiItem object.</param>
    protected unsafe ApiItem(Octane.ApiItem* item) {
      // No reference is taken, so the pointer is valid only while the native side keeps the item
      // alive; the wrapper's usefulness depends entirely on that outside lifetime.
      _item = item; // doesn't call ApiItem__retain()
    }

        /// <summary>
        /// Hands the raw pointer to other classes in the assembly, the same way CopyAttrFrom
        /// reaches into srcItem for its pointer when it passes another item to a native call.
        /// </summary>
        internal unsafe Octane.ApiItem* ItemPointer {
            get {
                return _item;
            }
        }

        /// <summary>
        /// Factory for any native item pointer. A null pointer yields null rather than a wrapper, a
        /// graph is converted with toGraph and wrapped as ApiNodeGraph, and every item for which
        /// isGraph reports false is converted with toNode and wrapped as ApiNode. A new wrapper is
        /// built on each call, so two calls for one item give two distinct objects.
        /// </summary>
        internal static unsafe ApiItem Create(Octane.ApiItem* item) {
            if (item == null)
                return null;
            // The kind check decides which subclass the wrapper becomes, and ToGraph and ToNode
            // later cast this same object, so they only succeed because the subclass was chosen
            // here.
            if (item->isGraph()) {
                return new ApiNodeGraph(item->toGraph());
            }
            return new ApiNode(item->toNode());
        }

    /// <summary>
    /// Ends the native item but keeps the stored pointer, so callers must stop using this wrapper,
    /// and any other wrapper of the same item, once it returns.
    /// </summary>
    public unsafe void Destroy() {
      _item->destroy();
    }

    public unsafe string Name {
      // The name is converted from UTF-8 on every read and nothing is cached, so a renamed item
      // reports its new name on the next read.
      get { return PtrToStringUtf8(_item->name()); }
    }
    public unsafe UIOperationsFlag UIOperationFlags {
      // The flags go through a plain int cast in both directions, so any bit combination,
      // including bits with no named UIOperationsFlag member, passes through unchanged.
      get { return (UIOperationsFlag) _item->getUIOperationsFlags(); }
      set { _item->setUIOperationsFlags((int) value); }
    }
    public unsafe void Select() {
      _item->select();
    }
    public unsafe float Time {
      get {
        return _item->time();
      }
    }
    public unsafe NodePinType OutType {
      // A plain cast from the native value, so a native pin type with no named NodePinType member
      // still comes through as its number rather than failing.
      get { return (NodePinType) _item->outType(); }
    }
    public unsafe UInt64 UniqueId {
      // Read from the native item each time. Use this value to decide whether two wrappers refer
      // to the same item, since Create, GraphOwner and RootGraph each build a new wrapper object
      // on every call.
      get {
        return _item->uniqueId();
      }
    }
    /// <summary>
    /// Forwards with no arguments and no result, so the wrapper cannot report which items, if any,
    /// were removed.
    /// </summary>
    public unsafe void DeleteUnconnectedItems() {
      _item->deleteUnconnectedItems();
    }
    public unsafe Version Version {
      // Unpacks one decimal integer into four components of two digits each by dividing and then
      // taking the remainder by 100. For a native value of 3020105 the four steps give 3020105 /
      // 1000000 % 100 = 3, / 10000 % 100 = 2, / 100 % 100 = 1 and % 100 = 5, so the result is
      // Version(3, 2, 1, 5). The native value is read once per component, and digits above the top
      // pair are dropped.
      get {
        // encapsulation of version - 4 components with two digits each
        return new Version(
            (int)(_item->version() / 1000000 % 100),
            (int)(_item->version() /   10000 % 100),
            (int)(_item->version() /     100 % 100),
            (int)(_item->version()           % 100));
      }
    }
    /// <summary>
    /// Attaches an arbitrary managed object to the native item through a natively allocated
    /// DataInfo holder. The getter passes the stored pointer to DataInfo._fromPtr to get the object
    /// back, and the setter replaces the holder rather than updating it in place.
    /// </summary>
    public unsafe object PluginData {
            get {
                return DataInfo._fromPtr(_item->pluginData());
            }
            set {
                // Any holder already attached is taken down before the new value is stored, so
                // reassigning releases the previous holder instead of abandoning it, and the item
                // keeps at most one holder at a time.
                var oldData = (DataInfo*) _item->pluginData();
                if (oldData != null) {
                    // The holder lets go of its managed object before the memory is deleted, so
                    // the object is not left referenced from a holder that no longer exists.
                    oldData->setInfo(null);
                    Delete(oldData);
                }
                // For null only the native pointer is cleared; since the old holder is already
                // gone, a later read hands a null pointer to DataInfo._fromPtr.
                if (value == null)
                    _item->pluginData(null);
                else {
                    // New returns raw memory and the holder's constructor is then run on it in
                    // place, so allocation and construction are two separate steps.
                    var newData = (DataInfo*) New(8);
                    bool ok = false;
                    // The flag is set only after the in-place constructor returns, and the finally
                    // block deletes the raw block whenever it is still false, so an exception from
                    // the constructor does not leak the allocation.
                    try {
                        if (newData != null)
                        {
                            newData->DataInfo_ctor();
                        }
                        ok = true;
                    }
                    finally {
                        if (!ok) {
                            Delete(newData);
                        }
                    }

                    // The object is stored in the holder before the holder is attached to the
                    // item, so the item is never given a holder without its object.
                    newData->setInfo(value);
                    _item->pluginData(newData);
                }
            }
        }

    public unsafe string PluginDataStr {
      // Read-only string. Like Name, it is converted from UTF-8 on every read.
      get { return PtrToStringUtf8(_item->pluginDataStr()); }
    }
    public unsafe bool IsGraph {
      // Every bool result and bool parameter in this class is marshalled as U1, a single byte, to
      // match a one-byte native bool.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->isGraph(); }
    }
    public unsafe bool IsNode {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->isNode(); }
    }
    public unsafe bool IsLinker {
      // IsLinker, IsInputLinker and IsOutputLinker are each a separate native query, and none of
      // the three is derived here from the others.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->isLinker(); }
    }
    public unsafe bool IsInputLinker {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->isInputLinker(); }
    }
    public unsafe bool IsOutputLinker {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->isOutputLinker(); }
    }
    public unsafe ApiNodeGraph ToGraph() {
            // Casts this same wrapper instead of building a new one. It returns null for a
            // non-graph without attempting the cast, and for a graph it relies on Create having
            // wrapped it as ApiNodeGraph.
            return IsGraph ? (ApiNodeGraph) this : null;
    }
    public unsafe ApiNode ToNode() {
            // Mirrors ToGraph. It returns this wrapper cast to ApiNode when IsNode is true, which
            // matches the subclass Create picks for every item that is not a graph, and returns
            // null otherwise.
            return IsNode ? (ApiNode) this : null;
        }

    public unsafe bool HasOwner {
      // HasOwner, GraphOwned and PinOwned are separate native queries. Only a graph owner can be
      // fetched as an object, through GraphOwner.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->hasOwner(); }
    }
    public unsafe bool GraphOwned {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->graphOwned(); }
    }
    public unsafe bool PinOwned {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->pinOwned(); }
    }
    public unsafe ApiNodeGraph GraphOwner {
      get {
        // A new ApiNodeGraph is built on each read, and a null native result becomes null rather
        // than a wrapper around a null pointer.
        var graph = _item->getGraphOwner();
        return (graph == null) ? null : new ApiNodeGraph(graph);
      }
    }
    public unsafe ApiRootNodeGraph RootGraph {
      // Unlike GraphOwner, there is no null check, so this always returns a new ApiRootNodeGraph
      // object whatever pointer the native call yields.
      get { return new ApiRootNodeGraph(_item->getRootGraph()); }
    }

    // Attributes
    public unsafe uint AttrCount {
      // The count bounds the index taken by the Ix members. AttrIdIx maps an index back to its
      // AttributeId, so looping an index from 0 up to this count and calling it yields every id
      // the item holds; with a count of zero there is no index to pass.
      get { return _item->getNumAttr(); }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasAttr(AttributeId id) {
      // The id is cast straight to the native enum and nothing here checks it, so call this before
      // the id-based reads and writes when the attribute may be absent.
      return _item->hasAttr((Octane.AttributeId) id);
    }
    public unsafe AttributeId AttrIdIx(uint index) {
      // Maps a position in the attribute list to its id, which lets index-based discovery be
      // combined with the id-based getters and setters.
      return (AttributeId) _item->getAttrId(index);
    }
    public unsafe string AttrName(AttributeId id) {
      return PtrToStringUtf8(_item->getAttrName((Octane.AttributeId) id));
    }
    public unsafe string AttrNameIx(uint index) {
      return PtrToStringUtf8(_item->getAttrNameIx(index));
    }
    public unsafe AttributeType AttrType(AttributeId id) {
      // The reported type tells the caller which typed getter or setter fits. The typed members
      // here never compare the requested type with the stored one.
      return (AttributeType) _item->getAttrType((Octane.AttributeId) id);
    }
    public unsafe AttributeType AttrTypeIx(uint index) {
      return (AttributeType) _item->getAttrTypeIx(index);
    }
    public unsafe ApiAttributeInfo AttrInfo(AttributeId id) {
      // Each call wraps the native info pointer in a new ApiAttributeInfo, with no null check,
      // just as AttrInfoIx does for an index.
      return new ApiAttributeInfo(_item->getAttrInfo((Octane.AttributeId) id));
    }
    public unsafe ApiAttributeInfo AttrInfoIx(uint index) {
      return new ApiAttributeInfo(_item->getAttrInfoIx(index));
    }
    public unsafe bool AttrAreDirty {
      // Item-wide dirty query. IsDirtyAttr and IsDirtyAttrIx ask the same question for one
      // attribute, by id or by index.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _item->attrsAreDirty(); }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsDirtyAttr(AttributeId id) {
      return _item->isDirtyAttr((Octane.AttributeId) id);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsDirtyAttrIx(uint index) {
      return _item->isDirtyAttrIx(index);
    }
    public unsafe void CopyAttrFrom(ApiItem srcItem) {
      // The short forms pass evaluate as true. srcItem is dereferenced for its pointer, so a null
      // srcItem throws NullReferenceException before any native call is made.
      _item->copyAttrFrom(srcItem._item, true);
    }
    public unsafe void CopyAttrFrom(ApiItem srcItem, [MarshalAs(UnmanagedType.U1)] bool evaluate) {
      _item->copyAttrFrom(srcItem._item, evaluate);
    }
    public unsafe void CopyAttrFrom(AttributeId destId, ApiItem srcItem, AttributeId srcId) {
      // Copies a single attribute: destId on this item receives srcId from srcItem, so the two ids
      // may differ, for example copying one attribute's value into another of a matching type.
      _item->copyAttrFrom((Octane.AttributeId) destId, srcItem._item, (Octane.AttributeId) srcId, true);
    }
    public unsafe void CopyAttrFrom(AttributeId destId, ApiItem srcItem, AttributeId srcId, [MarshalAs(UnmanagedType.U1)] bool evaluate) {
      _item->copyAttrFrom((Octane.AttributeId) destId, srcItem._item, (Octane.AttributeId) srcId, evaluate);
    }
    public unsafe void CopyAttrFromIx(AttributeId destId, ApiItem srcItem, uint srcAttrIx) {
      // Mixed addressing: the destination is chosen by id on this item, while the source is chosen
      // by index into srcItem's attribute list.
      _item->copyAttrFromIx((Octane.AttributeId) destId, srcItem._item, srcAttrIx, true);
    }
    public unsafe void CopyAttrFromIx(AttributeId destId, ApiItem srcItem, uint srcAttrIx, [MarshalAs(UnmanagedType.U1)] bool evaluate) {
      _item->copyAttrFromIx((Octane.AttributeId) destId, srcItem._item, srcAttrIx, evaluate);
    }
    public unsafe void ClearAllAttr([MarshalAs(UnmanagedType.U1)] bool evaluate) {
      // Unlike ClearAttr and ClearAttrIx, it has no short form with a default, so every caller
      // chooses evaluate explicitly.
      _item->clearAllAttr(evaluate);
    }
    public unsafe void ClearAttr(AttributeId id) {
      // The short form passes evaluate as true, which matches the default used by the setters.
      _item->clearAttr((Octane.AttributeId) id, true);
    }
    public unsafe void ClearAttr(AttributeId id, [MarshalAs(UnmanagedType.U1)] bool evaluate) {
      _item->clearAttr((Octane.AttributeId) id, evaluate);
    }
    public unsafe void ClearAttrIx(uint index) {
      _item->clearAttrIx(index, true);
    }
    public unsafe void ClearAttrIx(uint index, [MarshalAs(UnmanagedType.U1)] bool evaluate) {
      _item->clearAttrIx(index, evaluate);
    }
    // GetAttr by AttributeId
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetBool(AttributeId id) {
      // Each typed getter casts the id and forwards it to the native read for that type. Nothing
      // here checks that the stored type matches, so check AttrType first.
      return _item->getBool((Octane.AttributeId) id);
    }
    public unsafe int GetInt(AttributeId id) {
      return _item->getInt((Octane.AttributeId) id);
    }
    public unsafe Int64 GetLong(AttributeId id) {
      return _item->getLong((Octane.AttributeId) id);
    }
    public unsafe float GetFloat(AttributeId id) {
      return _item->getFloat((Octane.AttributeId) id);
    }
    public unsafe string GetString(AttributeId id) {
      // The returned UTF-8 pointer is converted to a new managed string on each call, so the
      // caller's string is independent of the native buffer once this returns.
      return PtrToStringUtf8(_item->getString((Octane.AttributeId) id));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetBoolIx(uint index) {
      return _item->getBoolIx(index);
    }
    public unsafe int GetIntIx(uint index) {
      return _item->getIntIx(index);
    }
    public unsafe Int64 GetLongIx(uint index) {
      return _item->getLongIx(index);
    }
    public unsafe float GetFloatIx(uint index) {
      return _item->getFloatIx(index);
    }
    public unsafe string GetStringIx(uint index) {
      return PtrToStringUtf8(_item->getStringIx(index));
    }

        // Getters which avoid unnecessary arguments
        public void Get(string name, ref byte[] arr) { arr = GetByteArray(name); }
        /// <summary>
        /// The name-based Get overloads choose the typed getter from the type of the ref argument
        /// and then overwrite it. Any incoming value is ignored, and an array argument is replaced
        /// by the getter's result rather than filled in place.
        /// </summary>
        public void Get(string name, ref string[] arr) { arr = GetStringArray(name); }
        public void Get(string name, ref MatrixF[] arr) { arr = GetMatrixArray(name); }
        public void Get(string name, ref Float_4[] arr) { arr = GetFloat4Array(name); }
        public void Get(string name, ref Float_3[] arr) { arr = GetFloat3Array(name); }
        public void Get(string name, ref Float_2[] arr) { arr = GetFloat2Array(name); }
        public void Get(string name, ref float[] arr) { arr = GetFloatArray(name); }
        public void Get(string name, ref Int64_2[] arr) { arr = GetLong2Array(name); }
        public void Get(string name, ref Int64[] arr) { arr = GetLongArray(name); }
        public void Get(string name, ref Int32_4[] arr) { arr = GetInt4Array(name); }
        public void Get(string name, ref Int32_3[] arr) { arr = GetInt3Array(name); }
        public void Get(string name, ref Int32_2[] arr) { arr = GetInt2Array(name); }
        public void Get(string name, ref Int32[] arr) { arr = GetIntArray(name); }
        public void Get(string name, ref bool[] arr) { arr = GetBoolArray(name); }
        public void Get(string name, ref string value) { value = GetString(name); }
        public void Get(string name, ref MatrixF value) { value = GetMatrix(name); }
        public void Get(string name, ref Float_4 value) { value = GetFloat4(name); }
        public void Get(string name, ref Float_3 value) { value = GetFloat3(name); }
        public void Get(string name, ref Float_2 value) { value = GetFloat2(name); }
        public void Get(string name, ref float value) { value = GetFloat(name); }
        public void Get(string name, ref Int64_2 value) { value = GetLong2(name); }
        public void Get(string name, ref Int64 value) { value = GetLong(name); }
        public void Get(string name, ref Int32_4 value) { value = GetInt4(name); }
        public void Get(string name, ref Int32_3 value) { value = GetInt3(name); }
        public void Get(string name, ref Int32_2 value) { value = GetInt2(name); }
        public void Get(string name, ref Int32 value) { value = GetInt(name); }
        public void Get(string name, ref bool value) { value = GetBool(name); }
        /// <summary>
        /// The id forms mirror the name forms. The scalar string, float, long, int and bool cases
        /// call the native item directly rather than going through GetString, GetFloat and the
        /// others, but those getters make the same native calls, so the results are the same.
        /// </summary>
        public void Get(AttributeId id, ref byte[] arr) { arr = GetByteArray(id); }
        public void Get(AttributeId id, ref MatrixF[] arr) { arr = GetMatrixArray(id); }
        public void Get(AttributeId id, ref Float_4[] arr) { arr = GetFloat4Array(id); }
        public void Get(AttributeId id, ref Float_3[] arr) { arr = GetFloat3Array(id); }
        public void Get(AttributeId id, ref Float_2[] arr) { arr = GetFloat2Array(id); }
        public void Get(AttributeId id, ref float[] arr) { arr = GetFloatArray(id); }
        public void Get(AttributeId id, ref Int64_2[] arr) { arr = GetLong2Array(id); }
        public void Get(AttributeId id, ref Int64[] arr) { arr = GetLongArray(id); }
        public void Get(AttributeId id, ref Int32_4[] arr) { arr = GetInt4Array(id); }
        public void Get(AttributeId id, ref Int32_3[] arr) { arr = GetInt3Array(id); }
        public void Get(AttributeId id, ref Int32_2[] arr) { arr = GetInt2Array(id); }
        public void Get(AttributeId id, ref Int32[] arr) { arr = GetIntArray(id); }
        public void Get(AttributeId id, ref bool[] arr) { arr = GetBoolArray(id); }
        public unsafe void Get(AttributeId id, ref string value) { value = PtrToStringUtf8(_item->getString((Octane.AttributeId)id)); }
        public void Get(AttributeId id, ref Float_4 value) { value = GetFloat4(id); }
        public void Get(AttributeId id, ref Float_3 value) { value = GetFloat3(id); }
        public void Get(AttributeId id, ref Float_2 value) { value = GetFloat2(id); }
        public unsafe void Get(AttributeId id, ref float value) { value = _item->getFloat((Octane.AttributeId)id); }
        public void Get(AttributeId id, ref Int64_2 value) { value = GetLong2(id); }
        public unsafe void Get(AttributeId id, ref Int64 value) { value = _item->getLong((Octane.AttributeId)id); }
        public void Get(AttributeId id, ref Int32_4 value) { value = GetInt4(id); }
        public void Get(AttributeId id, ref Int32_3 value) { value = GetInt3(id); }
        public void Get(AttributeId id, ref Int32_2 value) { value = GetInt2(id); }
        public unsafe void Get(AttributeId id, ref Int32 value) { value = _item->getInt((Octane.AttributeId)id); }
        public unsafe void Get(AttributeId id, ref bool value) { value = _item->getBool((Octane.AttributeId)id); }

        // Getters by attribute index
        public void GetIx(uint index, ref byte[] arr) { arr = GetByteArrayIx(index); }
        /// <summary>
        /// The index forms follow the same pattern, passing the index unchanged to the native Ix
        /// reads, with the scalar cases again calling the native item directly.
        /// </summary>
        public void GetIx(uint index, ref MatrixF[] arr) { arr = GetMatrixArrayIx(index); }
        public void GetIx(uint index, ref Float_4[] arr) { arr = GetFloat4ArrayIx(index); }
        public void GetIx(uint index, ref Float_3[] arr) { arr = GetFloat3ArrayIx(index); }
        public void GetIx(uint index, ref Float_2[] arr) { arr = GetFloat2ArrayIx(index); }
        public void GetIx(uint index, ref float[] arr) { arr = GetFloatArrayIx(index); }
        public void GetIx(uint index, ref Int64_2[] arr) { arr = GetLong2ArrayIx(index); }
        public void GetIx(uint index, ref Int64[] arr) { arr = GetLongArrayIx(index); }
        public void GetIx(uint index, ref Int32_4[] arr) { arr = GetInt4ArrayIx(index); }
        public void GetIx(uint index, ref Int32_3[] arr) { arr = GetInt3ArrayIx(index); }
        public void GetIx(uint index, ref Int32_2[] arr) { arr = GetInt2ArrayIx(index); }
        public void GetIx(uint index, ref Int32[] arr) { arr = GetIntArrayIx(index); }
        public void GetIx(uint index, ref bool[] arr) { arr = GetBoolArrayIx(index); }
        public unsafe void GetIx(uint index, ref string value) { value = PtrToStringUtf8(_item->getStringIx(index)); }
        public void GetIx(uint index, ref Float_4 value) { value = GetFloat4Ix(index); }
        public void GetIx(uint index, ref Float_3 value) { value = GetFloat3Ix(index); }
        public void GetIx(uint index, ref Float_2 value) { value = GetFloat2Ix(index); }
        public unsafe void GetIx(uint index, ref float value) { value = _item->getFloatIx(index); }
        public void GetIx(uint index, ref Int64_2 value) { value = GetLong2Ix(index); }
        public unsafe void GetIx(uint index, ref Int64 value) { value = _item->getLongIx(index); }
        public void GetIx(uint index, ref Int32_4 value) { value = GetInt4Ix(index); }
        public void GetIx(uint index, ref Int32_3 value) { value = GetInt3Ix(index); }
        public void GetIx(uint index, ref Int32_2 value) { value = GetInt2Ix(index); }
        public unsafe void GetIx(uint index, ref Int32 value) { value = _item->getIntIx(index); }
        public unsafe void GetIx(uint index, ref bool value) { value = _item->getBoolIx(index); }
        
        // SetAttr by attribute name. Auto-evaluate the attribute. This is the default.
        public void Set(string name, byte[] arr) { Set(name, arr, true); }
        /// <summary>
        /// Each name-based setter forwards with evaluate as true to the overload of the same type
        /// that takes an explicit flag, so a write by name with no flag always asks for evaluation.
        /// </summary>
        public void Set(string name, string[] arr) { Set(name, arr, true); }
        public void Set(string name, MatrixF[] arr) { Set(name, arr, true); }
        public void Set(string name, Float_4[] arr) { Set(name, arr, true); }
        public void Set(string name, Float_3[] arr) { Set(name, arr, true); }
        public void Set(string name, Float_2[] arr) { Set(name, arr, true); }
        public void Set(string name, float[] arr) { Set(name, arr, true); }
        public void Set(string name, Int64_2[] arr) { Set(name, arr, true); }
        public void Set(string name, Int64[] arr) { Set(name, arr, true); }
        public void Set(string name, Int32_4[] arr) { Set(name, arr, true); }
        public void Set(string name, Int32_3[] arr) { Set(name, arr, true); }
        public void Set(string name, Int32_2[] arr) { Set(name, arr, true); }
        public void Set(string name, Int32[] arr) { Set(name, arr, true); }
        public void Set(string name, bool[] arr) { Set(name, arr, true); }
        public void Set(string name, string value) { Set(name, value, true); }
        public void Set(string name, MatrixF value) { Set(name, value, true); }
        public void Set(string name, Float_4 value) { Set(name, value, true); }
        public void Set(string name, Float_3 value) { Set(name, value, true); }
        public void Set(string name, Float_2 value) { Set(name, value, true); }
        public void Set(string name, float value) { Set(name, value, true); }
        public void Set(string name, Int64_2 value) { Set(name, value, true); }
        public void Set(string name, Int64 value) { Set(name, value, true); }
        public void Set(string name, Int32_4 value) { Set(name, value, true); }
        public void Set(string name, Int32_3 value) { Set(name, value, true); }
        public void Set(string name, Int32_2 value) { Set(name, value, true); }
        public void Set(string name, Int32 value) { Set(name, value, true); }
        /// <summary>
        /// The bool value is marshalled as a single byte, like every bool in this class.
        /// </summary>
        public void Set(string name, [MarshalAs(UnmanagedType.U1)] bool value) { Set(name, value, true); }

        // SetAttr by AttributeId. Auto-evaluate the attribute. This is the default.
        public void Set(AttributeId id, byte[] arr) { Set(id, arr, true); }
        /// <summary>
        /// The array and compound forms delegate with evaluate as true, while the float, long, int
        /// and bool forms call setAttrValue directly with true. Both paths pass the same flag to
        /// the native write.
        /// </summary>
        public void Set(AttributeId id, MatrixF[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Float_4[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Float_3[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Float_2[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, float[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Int64_2[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Int64[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Int32_4[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Int32_3[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Int32_2[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, Int32[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, bool[] arr) { Set(id, arr, true); }
        public void Set(AttributeId id, string value) { Set(id, value, true); }
        /// <summary>
        /// The native setAttrValue overload is chosen by the argument's C# type. For example,
        /// Set(id, 1) writes an int, Set(id, 1L) writes a long and Set(id, 1f) writes a float, so
        /// literals must match the attribute's type.
        /// </summary>
        public unsafe void Set(AttributeId id, float value) { _item->setAttrValue((Octane.AttributeId)id, value, true); }
        public void Set(AttributeId id, Int64_2 value) { Set(id, value, true); }
        public unsafe void Set(AttributeId id, Int64 value) { _item->setAttrValue((Octane.AttributeId)id, value, true); }
        public void Set(AttributeId id, Int32_2 value) { Set(id, value, true); }
        public unsafe void Set(AttributeId id, Int32 value) { _item->setAttrValue((Octane.AttributeId)id, value, true); }
        public unsafe void Set(AttributeId id, [MarshalAs(UnmanagedType.U1)] bool value) { _item->setAttrValue((Octane.AttributeId)id, value, true); }
        /// <summary>
        /// These explicit forms let the caller pass evaluate as false. The short forms above are
        /// these forms with the flag fixed to true.
        /// </summary>
        public unsafe void Set(AttributeId id, float value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValue((Octane.AttributeId)id, value, evaluate); }
        public unsafe void Set(AttributeId id, Int64 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValue((Octane.AttributeId)id, value, evaluate); }
        public unsafe void Set(AttributeId id, Int32 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValue((Octane.AttributeId)id, value, evaluate); }
        public unsafe void Set(AttributeId id, [MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValue((Octane.AttributeId)id, value, evaluate); }

        // Setters by attribute index. Auto-evaluate the attribute. This is the default.
        public void SetIx(uint index, byte[] arr) { SetIx(index, arr, true); }
        /// <summary>
        /// The index setters mirror the id setters, passing the index unchanged to the native Ix
        /// write.
        /// </summary>
        public void SetIx(uint index, MatrixF[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Float_4[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Float_3[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Float_2[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, float[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Int64_2[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Int64[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Int32_4[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Int32_3[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Int32_2[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, Int32[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, bool[] arr) { SetIx(index, arr, true); }
        public void SetIx(uint index, string value) { SetIx(index, value, true); }
        /// <summary>
        /// The same rule on literal types applies here: SetIx(2, 5) writes an int, while SetIx(2,
        /// 5f) writes a float into the attribute at index 2.
        /// </summary>
        public unsafe void SetIx(uint index, float value) { _item->setAttrValueIx(index, value, true); }
        public void SetIx(uint index, Int64_2 value) { SetIx(index, value, true); }
        public unsafe void SetIx(uint index, Int64 value) { _item->setAttrValueIx(index, value, true); }
        public void SetIx(uint index, Int32_2 value) { SetIx(index, value, true); }
        public unsafe void SetIx(uint index, Int32 value) { _item->setAttrValueIx(index, value, true); }
        public unsafe void SetIx(uint index, [MarshalAs(UnmanagedType.U1)] bool value) { _item->setAttrValueIx(index, value, true); }
        /// <summary>
        /// The explicit evaluate forms for index writes. The short forms above pass true here.
        /// </summary>
        public unsafe void SetIx(uint index, float value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValueIx(index, value, evaluate); }
        public unsafe void SetIx(uint index, Int64 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValueIx(index, value, evaluate); }
        public unsafe void SetIx(uint index, Int32 value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValueIx(index, value, evaluate); }
        public unsafe void SetIx(uint index, [MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool evaluate) { _item->setAttrValueIx(index, value, evaluate); }

        ///  By attribute name. Auto-evaluate the attribute. This is the default.
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, string[] values) { SetAnim(name, times, numTimes, values, true); }
        /// <summary>
        /// There are two families: one passes an explicit numTimes count alongside the time
        /// sampling, and the other passes only times and values. Each form forwards its arguments
        /// unchanged and adds evaluate as true.
        /// </summary>
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, MatrixF[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Float_4[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Float_3[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Float_2[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, float[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int64_2[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int64[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32_4[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32_3[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32_2[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, Int32[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, byte[] values) { SetAnim(name, times, numTimes, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, UInt64 numTimes, bool[] values) { SetAnim(name, times, numTimes, values, true); }
        /// <summary>
        /// From here the forms omit numTimes and forward only times and values, still with evaluate
        /// as true.
        /// </summary>
        public void SetAnim(string name, ApiTimeSampling times, string[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, MatrixF[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Float_4[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Float_3[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Float_2[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, float[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Int64_2[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Int64[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Int32_4[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Int32_3[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Int32_2[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, Int32[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, byte[] values) { SetAnim(name, times, values, true); }
        public void SetAnim(string name, ApiTimeSampling times, bool[] values) { SetAnim(name, times, values, true); }

        ///  By Attribute Id
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, string[] values) { SetAnim(id, times, numTimes, values, true); }
        /// <summary>
        /// The id-based animation setters follow the name-based pattern, forwarding times, the
        /// optional count and values with evaluate as true.
        /// </summary>
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, MatrixF[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Float_4[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Float_3[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Float_2[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, float[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int64_2[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int64[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32_4[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32_3[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32_2[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, Int32[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, byte[] values) { SetAnim(id, times, numTimes, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, UInt64 numTimes, bool[] values) { SetAnim(id, times, numTimes, values, true); }
        /// <summary>
        /// The forms without numTimes, addressed by id.
        /// </summary>
        public void SetAnim(AttributeId id, ApiTimeSampling times, string[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, MatrixF[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Float_4[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Float_3[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Float_2[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, float[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Int64_2[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Int64[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Int32_4[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Int32_3[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Int32_2[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, Int32[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, byte[] values) { SetAnim(id, times, values, true); }
        public void SetAnim(AttributeId id, ApiTimeSampling times, bool[] values) { SetAnim(id, times, values, true); }

        /// By attribute Index
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, string[] values) { SetAnimIx(index, times, numTimes, values, true); }
        /// <summary>
        /// The index-based animation setters pass the index unchanged along with times, the
        /// optional count and values, and evaluate as true.
        /// </summary>
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, MatrixF[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Float_4[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Float_3[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Float_2[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, float[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int64_2[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int64[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32_4[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32_3[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32_2[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, Int32[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, byte[] values) { SetAnimIx(index, times, numTimes, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, UInt64 numTimes, bool[] values) { SetAnimIx(index, times, numTimes, values, true); }
        /// <summary>
        /// The forms without numTimes, addressed by index.
        /// </summary>
        public void SetAnimIx(uint index, ApiTimeSampling times, string[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, MatrixF[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Float_4[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Float_3[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Float_2[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, float[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Int64_2[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Int64[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Int32_4[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Int32_3[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Int32_2[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, Int32[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, byte[] values) { SetAnimIx(index, times, values, true); }
        public void SetAnimIx(uint index, ApiTimeSampling times, bool[] values) { SetAnimIx(index, times, values, true); }

        // Animation
        public unsafe void ClearAnim(AttributeId id) {
            // Removes the animation from one attribute by id. Unlike ClearAttr, it takes no
            // evaluate flag and has no short form.
            _item->clearAnim((Octane.AttributeId) id);
        }
        public unsafe void ClearAnimIx(uint index) {
            _item->clearAnimIx(index);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsAnimated(AttributeId id) {
            // The id and index forms query the same per-attribute animation state that ClearAnim
            // and ClearAnimIx act on.
            return _item->isAnimated((Octane.AttributeId) id);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsAnimatedIx(uint index) {
            return _item->isAnimatedIx(index);
        }

        // extras
        public unsafe void Evaluate() {
            // Runs the native evaluation for the whole item, separate from the evaluate flag that
            // the setters, copy methods and clear methods pass for each call.
            _item->evaluate();
        }
        public unsafe void Expand() {
            _item->expand();
        }
        public unsafe ApiItem ExpandOutOfPin() {
            // The native result is wrapped through Create, so a graph comes back as ApiNodeGraph
            // and any other item as ApiNode. Each call yields a new wrapper.
            Octane.ApiItem* item = _item->expandOutOfPin();
            if (item == null)
                return null;
            return Create(item);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Collapse() {
            // Returns the native result flag. Expand returns nothing, so of the two only this one
            // reports an outcome to the caller.
            return _item->collapse();
        }
    }
}
