/*
 * Wraps a native node handle, which the ApiItem base stores as an item pointer, in a managed
 * ApiNode. Each query or edit goes to the matching Module1 function, with the stored pointer cast
 * back to the native node type. Pins are addressed either by PinId or by position (the Ix
 * members), and each such pair calls the id or index variant of the same native function.
 * Overloads that omit evaluate, configurePins, doCycleCheck or force fill in fixed defaults and
 * then call the fullest form. Native node pointers coming back from the engine get new ApiNode
 * wrappers, and native UTF-8 strings are turned into managed strings by Module1.utf8ToString.
 */
using System;

namespace ManagedOctane
{
	public partial class ApiNode : ApiItem
	{
		/// <summary>
		/// Reinterprets the base item pointer as a native node pointer. The constructor stores a
		/// node pointer upcast to an item pointer, so casting it back gives the same address for
		/// instances built through that constructor.
		/// </summary>
		internal unsafe global::Octane.ApiNode* NodePointer
		{
			get
			{
				return (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			}
		}

		/// <summary>
		/// Upcasts the native node pointer so the ApiItem base can hold it. Every member below
		/// recovers it by casting ItemPointer back to a node pointer before calling Module1.
		/// </summary>
		internal unsafe ApiNode(global::Octane.ApiNode* node) : base((global::Octane.ApiItem*)node)
		{
		}

		/// <summary>
		/// Creates a node of the given type inside ownerGraph, always passing true for
		/// configurePins. The graph's item pointer is cast to a native graph pointer, so a null
		/// ownerGraph throws NullReferenceException before any native call is made.
		/// </summary>
		public unsafe static ApiNode Create(NodeType type, ApiNodeGraph ownerGraph)
		{
			global::Octane.ApiNodeGraph* ptr = (global::Octane.ApiNodeGraph*)((System.IntPtr)ownerGraph.ItemPointer);
			return new ApiNode(ManagedOctane.Module1.apiNodeCreate((global::Octane.NodeType)type, ptr, true));
		}

		/// <summary>
		/// Same as the overload above, but the caller decides whether pins are configured on
		/// creation instead of getting the fixed true.
		/// </summary>
		public unsafe static ApiNode Create(NodeType type, ApiNodeGraph ownerGraph, bool configurePins)
		{
			global::Octane.ApiNodeGraph* ptr = (global::Octane.ApiNodeGraph*)((System.IntPtr)ownerGraph.ItemPointer);
			return new ApiNode(ManagedOctane.Module1.apiNodeCreate((global::Octane.NodeType)type, ptr, configurePins));
		}

		/// <summary>
		/// Builds a new ApiNodeInfo wrapper around the native info on every read, so two reads give
		/// two separate managed objects.
		/// </summary>
		public unsafe ApiNodeInfo Info
		{
			get
			{
				return new ApiNodeInfo(ManagedOctane.Module1.apiNodeInfo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer))));
			}
		}

		/// <summary>
		/// Converts the native node type to the managed NodeType by a plain enum cast, which
		/// carries the numeric value across unchanged; the two enums have to agree value for value.
		/// </summary>
		public unsafe NodeType Type
		{
			get
			{
				return (NodeType)ManagedOctane.Module1.apiNodeType((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)));
			}
		}

		/// <summary>
		/// Forwards to the native call with this node's pointer; nothing else happens on the
		/// managed side.
		/// </summary>
		public unsafe void ConfigureEmptyPins()
		{
			ManagedOctane.Module1.apiNodeConfigureEmptyPins((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)));
		}

		/// <summary>
		/// The three counts below are separate native queries. Nothing here derives one from the
		/// others, so each reflects only what the engine reports.
		/// </summary>
		public unsafe uint PinCount
		{
			get
			{
				return ManagedOctane.Module1.apiNodePinCount((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)));
			}
		}

		public unsafe uint StaticPinCount
		{
			get
			{
				return ManagedOctane.Module1.apiNodeStaticPinCount((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)));
			}
		}

		public unsafe uint DynPinCount
		{
			get
			{
				return ManagedOctane.Module1.apiNodeDynPinCount((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)));
			}
		}

		/// <summary>
		/// Checks by PinId. HasPinIx below does the same check by position, which lets callers test
		/// an index before handing it to the other Ix members.
		/// </summary>
		public unsafe bool HasPin(PinId pinId)
		{
			return ManagedOctane.Module1.apiNodeHasPin((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId);
		}

		public unsafe bool HasPinIx(uint index)
		{
			return ManagedOctane.Module1.apiNodeHasPinIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index);
		}

		/// <summary>
		/// Maps a pin position to its PinId, which bridges the Ix members and the id-based members.
		/// The native id is converted to the managed PinId by an enum cast.
		/// </summary>
		public unsafe PinId PinIdIx(uint index)
		{
			return (PinId)ManagedOctane.Module1.apiNodePinIdIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index);
		}

		/// <summary>
		/// The native call returns UTF-8 text, and utf8ToString converts it into a managed string.
		/// PinNameIx, PinLabel and PinLabelIx follow the same pattern.
		/// </summary>
		public unsafe string PinName(PinId id)
		{
			return ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodePinName((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id));
		}

		public unsafe string PinNameIx(uint index)
		{
			return ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodePinNameIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index));
		}

		public unsafe string PinLabel(PinId id)
		{
			return ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodePinLabel((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id));
		}

		public unsafe string PinLabelIx(uint index)
		{
			return ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodePinLabelIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index));
		}

		/// <summary>
		/// Returns the pin type as a managed NodePinType by enum cast of the native value.
		/// PinTypeIx does the same by position.
		/// </summary>
		public unsafe NodePinType PinType(PinId id)
		{
			return (NodePinType)ManagedOctane.Module1.apiNodePinType((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id);
		}

		public unsafe NodePinType PinTypeIx(uint index)
		{
			return (NodePinType)ManagedOctane.Module1.apiNodePinTypeIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index);
		}

		/// <summary>
		/// Wraps the native pin info in a new ApiNodePinInfo on every call. The Ix variant below
		/// looks the pin up by position instead.
		/// </summary>
		public unsafe ApiNodePinInfo PinInfo(PinId id)
		{
			return new ApiNodePinInfo(ManagedOctane.Module1.apiNodePinInfo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id));
		}

		public unsafe ApiNodePinInfo PinInfoIx(uint index)
		{
			return new ApiNodePinInfo(ManagedOctane.Module1.apiNodePinInfoIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index));
		}

		/// <summary>
		/// Reports the native dirty state for the node's pins as a whole. IsDirtyPin and
		/// IsDirtyPinIx ask the same about a single pin.
		/// </summary>
		public unsafe bool PinsAreDirty()
		{
			return ManagedOctane.Module1.apiNodePinsAreDirty((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)));
		}

		public unsafe bool IsDirtyPin(PinId pinId)
		{
			return ManagedOctane.Module1.apiNodeIsDirtyPin((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId);
		}

		/// <summary>
		/// Copies the native result through two locals and returns it unchanged; the locals add no
		/// logic.
		/// </summary>
		public unsafe bool IsDirtyPinIx(uint pinIx)
		{
			bool result;
			bool flag = ManagedOctane.Module1.apiNodeIsDirtyPinIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx);
			result = flag;
			return result;
		}

		/// <summary>
		/// Asks whether sourceNode could be connected into pinId on this node. This overload passes
		/// false, so no cycle check is requested. A null sourceNode throws NullReferenceException
		/// when its ItemPointer is read.
		/// </summary>
		public unsafe bool CanConnectTo(PinId pinId, ApiNode sourceNode)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			return ManagedOctane.Module1.apiNodeCanConnectTo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, ptr, false);
		}

		/// <summary>
		/// Same query, with the cycle check chosen by the caller.
		/// </summary>
		public unsafe bool CanConnectTo(PinId pinId, ApiNode sourceNode, bool doCycleCheck)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			return ManagedOctane.Module1.apiNodeCanConnectTo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, ptr, doCycleCheck);
		}

		/// <summary>
		/// Positional form of CanConnectTo; it keeps the same default of false for the cycle check.
		/// </summary>
		public unsafe bool CanConnectToIx(uint pinIx, ApiNode sourceNode)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			return ManagedOctane.Module1.apiNodeCanConnectToIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, ptr, false);
		}

		public unsafe bool CanConnectToIx(uint pinIx, ApiNode sourceNode, bool doCycleCheck)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			return ManagedOctane.Module1.apiNodeCanConnectToIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, ptr, doCycleCheck);
		}

		/// <summary>
		/// Connects sourceNode into pinId with evaluate set to true and doCycleCheck set to false.
		/// These defaults match CanConnectTo, so a check and a connect made through the short
		/// overloads treat cycles the same way.
		/// </summary>
		public unsafe void ConnectTo(PinId pinId, ApiNode sourceNode)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			ManagedOctane.Module1.apiNodeConnectTo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, ptr, true, false);
		}

		/// <summary>
		/// Caller chooses evaluate; the cycle check stays off.
		/// </summary>
		public unsafe void ConnectTo(PinId pinId, ApiNode sourceNode, bool evaluate)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			ManagedOctane.Module1.apiNodeConnectTo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, ptr, evaluate, false);
		}

		/// <summary>
		/// Fullest form: both flags go straight through to the native call.
		/// </summary>
		public unsafe void ConnectTo(PinId pinId, ApiNode sourceNode, bool evaluate, bool doCycleCheck)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			ManagedOctane.Module1.apiNodeConnectTo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, ptr, evaluate, doCycleCheck);
		}

		/// <summary>
		/// Positional variants of ConnectTo, with the same defaults: evaluate true, cycle check
		/// false.
		/// </summary>
		public unsafe void ConnectToIx(uint pinIdx, ApiNode sourceNode)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			ManagedOctane.Module1.apiNodeConnectToIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIdx, ptr, true, false);
		}

		public unsafe void ConnectToIx(uint pinIdx, ApiNode sourceNode, bool evaluate)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			ManagedOctane.Module1.apiNodeConnectToIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIdx, ptr, evaluate, false);
		}

		public unsafe void ConnectToIx(uint pinIdx, ApiNode sourceNode, bool evaluate, bool doCycleCheck)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)sourceNode.ItemPointer);
			ManagedOctane.Module1.apiNodeConnectToIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIdx, ptr, evaluate, doCycleCheck);
		}

		/// <summary>
		/// Returns null when the native call returns a null pointer, for example when nothing is
		/// connected to the pin. Otherwise it returns a new wrapper, so two calls for the same pin
		/// give distinct objects and reference equality cannot tell whether they are the same node.
		/// </summary>
		public unsafe ApiNode ConnectedNode(PinId pinId)
		{
			global::Octane.ApiNode* ptr = ManagedOctane.Module1.apiNodeConnectedNode((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId);
			ApiNode result;
			if (ptr == null)
			{
				result = null;
			}
			else
			{
				result = new ApiNode(ptr);
			}
			return result;
		}

		/// <summary>
		/// Positional form of ConnectedNode, with the same null mapping.
		/// </summary>
		public unsafe ApiNode ConnectedNodeIx(uint pinIx)
		{
			global::Octane.ApiNode* ptr = ManagedOctane.Module1.apiNodeConnectedNodeIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx);
			ApiNode result;
			if (ptr == null)
			{
				result = null;
			}
			else
			{
				result = new ApiNode(ptr);
			}
			return result;
		}

		/// <summary>
		/// Same null-to-null and new-wrapper pattern as ConnectedNode, but over the native
		/// input-node lookup.
		/// </summary>
		public unsafe ApiNode InputNode(PinId pinId)
		{
			global::Octane.ApiNode* ptr = ManagedOctane.Module1.apiNodeInputNode((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId);
			ApiNode result;
			if (ptr == null)
			{
				result = null;
			}
			else
			{
				result = new ApiNode(ptr);
			}
			return result;
		}

		public unsafe ApiNode InputNodeIx(uint index)
		{
			global::Octane.ApiNode* ptr = ManagedOctane.Module1.apiNodeInputNodeIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index);
			ApiNode result;
			if (ptr == null)
			{
				result = null;
			}
			else
			{
				result = new ApiNode(ptr);
			}
			return result;
		}

		/// <summary>
		/// Wraps whatever pin info the native call builds in a new ApiNodePinInfo.
		/// </summary>
		public unsafe ApiNodePinInfo BuildLinkerNodePinInfo()
		{
			return new ApiNodePinInfo(ManagedOctane.Module1.apiNodeBuildLinkerNodePinInfo((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer))));
		}

		/// <summary>
		/// Hands the native item pointer to ApiItem.Create rather than building a fixed wrapper
		/// type, so that factory decides what managed object the caller gets back.
		/// </summary>
		public unsafe ApiItem OwnedItem(PinId pinId)
		{
			return ApiItem.Create(ManagedOctane.Module1.apiNodeOwnedItem((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId));
		}

		public unsafe ApiItem OwnedItemIx(uint pinIx)
		{
			return ApiItem.Create(ManagedOctane.Module1.apiNodeOwnedItemIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx));
		}

		/// <summary>
		/// Creates a graph owned by the pin and wraps it as ApiNodeGraph, with evaluate defaulting
		/// to true. Passing a NodeGraphType instead of a NodeType is what selects these overloads
		/// over the node-creating ones.
		/// </summary>
		public unsafe ApiNodeGraph CreateInternal(PinId pinId, NodeGraphType type)
		{
			return new ApiNodeGraph(ManagedOctane.Module1.apiNodeCreateInternal((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, (global::Octane.NodeGraphType)type, true));
		}

		public unsafe ApiNodeGraph CreateInternal(PinId pinId, NodeGraphType type, bool evaluate)
		{
			return new ApiNodeGraph(ManagedOctane.Module1.apiNodeCreateInternal((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, (global::Octane.NodeGraphType)type, evaluate));
		}

		/// <summary>
		/// Creates a node owned by the pin, defaulting both configurePins and evaluate to true. The
		/// two later overloads let the caller replace those defaults in that order.
		/// </summary>
		public unsafe ApiNode CreateInternal(PinId pinId, NodeType type)
		{
			return new ApiNode(ManagedOctane.Module1.apiNodeCreateInternal((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, (global::Octane.NodeType)type, true, true));
		}

		public unsafe ApiNode CreateInternal(PinId pinId, NodeType type, bool configurePins)
		{
			return new ApiNode(ManagedOctane.Module1.apiNodeCreateInternal((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, (global::Octane.NodeType)type, configurePins, true));
		}

		public unsafe ApiNode CreateInternal(PinId pinId, NodeType type, bool configurePins, bool evaluate)
		{
			return new ApiNode(ManagedOctane.Module1.apiNodeCreateInternal((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, (global::Octane.NodeType)type, configurePins, evaluate));
		}

		/// <summary>
		/// Positional variants of CreateInternal, with the same defaults for the graph and node
		/// forms.
		/// </summary>
		public unsafe ApiNodeGraph CreateInternalIx(uint pinIx, NodeGraphType type)
		{
			return new ApiNodeGraph(ManagedOctane.Module1.apiNodeCreateInternalIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, (global::Octane.NodeGraphType)type, true));
		}

		public unsafe ApiNodeGraph CreateInternalIx(uint pinIx, NodeGraphType type, bool evaluate)
		{
			return new ApiNodeGraph(ManagedOctane.Module1.apiNodeCreateInternalIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, (global::Octane.NodeGraphType)type, evaluate));
		}

		public unsafe ApiNode CreateInternalIx(uint pinIx, NodeType type)
		{
			return new ApiNode(ManagedOctane.Module1.apiNodeCreateInternalIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, (global::Octane.NodeType)type, true, true));
		}

		public unsafe ApiNode CreateInternalIx(uint pinIx, NodeType type, bool configurePins)
		{
			return new ApiNode(ManagedOctane.Module1.apiNodeCreateInternalIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, (global::Octane.NodeType)type, configurePins, true));
		}

		public unsafe ApiNode CreateInternalIx(uint pinIx, NodeType type, bool configurePins, bool evaluate)
		{
			return new ApiNode(ManagedOctane.Module1.apiNodeCreateInternalIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, (global::Octane.NodeType)type, configurePins, evaluate));
		}

		/// <summary>
		/// Copies sourceItem into the pin with evaluate set to true and returns the result through
		/// ApiItem.Create. A null sourceItem throws NullReferenceException when its pointer is
		/// read.
		/// </summary>
		public unsafe ApiItem CopyFrom(PinId pinId, ApiItem sourceItem)
		{
			return ApiItem.Create(ManagedOctane.Module1.apiNodeCopyFrom((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, sourceItem.ItemPointer, true));
		}

		public unsafe ApiItem CopyFrom(PinId pinId, ApiItem sourceItem, bool evaluate)
		{
			return ApiItem.Create(ManagedOctane.Module1.apiNodeCopyFrom((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)pinId, sourceItem.ItemPointer, evaluate));
		}

		/// <summary>
		/// Positional CopyFrom; the second overload lets the caller choose evaluate.
		/// </summary>
		public unsafe ApiItem CopyFromIx(uint pinIx, ApiItem sourceItem)
		{
			return ApiItem.Create(ManagedOctane.Module1.apiNodeCopyFromIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, sourceItem.ItemPointer, true));
		}

		public unsafe ApiItem CopyFromIx(uint pinIx, ApiItem sourceItem, bool evaluate)
		{
			return ApiItem.Create(ManagedOctane.Module1.apiNodeCopyFromIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), pinIx, sourceItem.ItemPointer, evaluate));
		}

		/// <summary>
		/// Typed getters by PinId. Each one returns the native value directly; there is no managed
		/// check that the pin actually has that type.
		/// </summary>
		public unsafe bool GetPinBool(PinId id)
		{
			return ManagedOctane.Module1.apiNodeGetPinBool((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id);
		}

		public unsafe float GetPinFloat(PinId id)
		{
			return ManagedOctane.Module1.apiNodeGetPinFloat((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id);
		}

		public unsafe int GetPinInt(PinId id)
		{
			return ManagedOctane.Module1.apiNodeGetPinInt((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id);
		}

		/// <summary>
		/// String getter: converts the native UTF-8 result with utf8ToString.
		/// </summary>
		public unsafe string GetPinString(PinId id)
		{
			return ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodeGetPinString((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id));
		}

		/// <summary>
		/// Positional counterparts of the typed getters above.
		/// </summary>
		public unsafe bool GetPinBoolIx(uint index)
		{
			return ManagedOctane.Module1.apiNodeGetPinBoolIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index);
		}

		public unsafe float GetPinFloatIx(uint index)
		{
			return ManagedOctane.Module1.apiNodeGetPinFloatIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index);
		}

		public unsafe int GetPinIntIx(uint index)
		{
			return ManagedOctane.Module1.apiNodeGetPinIntIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index);
		}

		public unsafe string GetPinStringIx(uint index)
		{
			return ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodeGetPinStringIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index));
		}

		/// <summary>
		/// Overloads by pin name choose the getter from the static type of the ref variable, so a
		/// caller can write one GetPinValue call for any supported type. The incoming value is
		/// never read, only overwritten.
		/// </summary>
		public void GetPinValue(string name, ref ApiFilePath value)
		{
			value = this.GetPinFilePath(name);
		}

		public void GetPinValue(string name, ref string value)
		{
			value = this.GetPinString(name);
		}

		public void GetPinValue(string name, ref MatrixF value)
		{
			// Reads into a local and then assigns it; the effect is the same as assigning the
			// getter result directly.
			MatrixF value2 = this.GetPinMatrix(name);
			value = value2;
		}

		public void GetPinValue(string name, ref Int32_3 value)
		{
			Int32_3 value2 = this.GetPinInt3(name);
			value = value2;
		}

		public void GetPinValue(string name, ref Int32_2 value)
		{
			Int32_2 value2 = this.GetPinInt2(name);
			value = value2;
		}

		public void GetPinValue(string name, ref int value)
		{
			value = this.GetPinInt(name);
		}

		public void GetPinValue(string name, ref Float_3 value)
		{
			Float_3 value2 = this.GetPinFloat3(name);
			value = value2;
		}

		public void GetPinValue(string name, ref Float_2 value)
		{
			Float_2 value2 = this.GetPinFloat2(name);
			value = value2;
		}

		public void GetPinValue(string name, ref float value)
		{
			value = this.GetPinFloat(name);
		}

		public void GetPinValue(string name, ref bool value)
		{
			value = this.GetPinBool(name);
		}

		/// <summary>
		/// Id-based forms: string, int, float and bool call the native getter directly with the
		/// node pointer. The vector forms delegate to GetPinInt3, GetPinInt2, GetPinFloat3 and
		/// GetPinFloat2.
		/// </summary>
		public unsafe void GetPinValue(PinId id, ref string value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodeGetPinString(ptr, (global::Octane.PinId)id));
		}

		public void GetPinValue(PinId id, ref Int32_3 value)
		{
			Int32_3 value2 = this.GetPinInt3(id);
			value = value2;
		}

		public void GetPinValue(PinId id, ref Int32_2 value)
		{
			Int32_2 value2 = this.GetPinInt2(id);
			value = value2;
		}

		public unsafe void GetPinValue(PinId id, ref int value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.apiNodeGetPinInt(ptr, (global::Octane.PinId)id);
		}

		public void GetPinValue(PinId id, ref Float_3 value)
		{
			Float_3 value2 = this.GetPinFloat3(id);
			value = value2;
		}

		public void GetPinValue(PinId id, ref Float_2 value)
		{
			Float_2 value2 = this.GetPinFloat2(id);
			value = value2;
		}

		public unsafe void GetPinValue(PinId id, ref float value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.apiNodeGetPinFloat(ptr, (global::Octane.PinId)id);
		}

		public unsafe void GetPinValue(PinId id, ref bool value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.apiNodeGetPinBool(ptr, (global::Octane.PinId)id);
		}

		/// <summary>
		/// Positional forms, split the same way between direct native calls and the Ix vector
		/// getters.
		/// </summary>
		public unsafe void GetPinValueIx(uint index, ref string value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.utf8ToString(ManagedOctane.Module1.apiNodeGetPinStringIx(ptr, index));
		}

		public void GetPinValueIx(uint index, ref Int32_3 value)
		{
			Int32_3 value2 = this.GetPinInt3Ix(index);
			value = value2;
		}

		public void GetPinValueIx(uint index, ref Int32_2 value)
		{
			Int32_2 value2 = this.GetPinInt2Ix(index);
			value = value2;
		}

		public unsafe void GetPinValueIx(uint index, ref int value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.apiNodeGetPinIntIx(ptr, index);
		}

		public void GetPinValueIx(uint index, ref Float_3 value)
		{
			Float_3 value2 = this.GetPinFloat3Ix(index);
			value = value2;
		}

		public void GetPinValueIx(uint index, ref Float_2 value)
		{
			Float_2 value2 = this.GetPinFloat2Ix(index);
			value = value2;
		}

		public unsafe void GetPinValueIx(uint index, ref float value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.apiNodeGetPinFloatIx(ptr, index);
		}

		public unsafe void GetPinValueIx(uint index, ref bool value)
		{
			global::Octane.ApiNode* ptr = (global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer));
			value = ManagedOctane.Module1.apiNodeGetPinBoolIx(ptr, index);
		}

		/// <summary>
		/// Name-based setters all forward to the three-argument overload with evaluate set to true.
		/// </summary>
		public void SetPinValue(string name, ApiFilePath value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, string value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, MatrixF value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, Int32_3 value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, Int32_2 value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, int value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, Float_3 value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, Float_2 value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, float value)
		{
			this.SetPinValue(name, value, true);
		}

		public void SetPinValue(string name, bool value)
		{
			this.SetPinValue(name, value, true);
		}

		/// <summary>
		/// Id-based setters without evaluate also use true. ApiFilePath, string, Int32_2 and
		/// Float_2 forward to the evaluate overloads, while the others call the native setter
		/// directly with true.
		/// </summary>
		public void SetPinValue(PinId id, ApiFilePath value)
		{
			this.SetPinValue(id, value, true);
		}

		public void SetPinValue(PinId id, string value)
		{
			this.SetPinValue(id, value, true);
		}

		/// <summary>
		/// Int32_3 needs an explicit cast to the native int32_3, whereas Float_3 below is passed as
		/// is, which means the compiler finds an implicit conversion for it.
		/// </summary>
		public unsafe void SetPinValue(PinId id, Int32_3 value)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, (global::Octane.int32_3)value, true);
		}

		public void SetPinValue(PinId id, Int32_2 value)
		{
			this.SetPinValue(id, value, true);
		}

		public unsafe void SetPinValue(PinId id, int value)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, true);
		}

		public unsafe void SetPinValue(PinId id, Float_3 value)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, true);
		}

		public void SetPinValue(PinId id, Float_2 value)
		{
			this.SetPinValue(id, value, true);
		}

		public unsafe void SetPinValue(PinId id, float value)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, true);
		}

		public unsafe void SetPinValue(PinId id, bool value)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, true);
		}

		/// <summary>
		/// Overloads with an explicit evaluate pass the flag straight through to the native setter.
		/// </summary>
		public unsafe void SetPinValue(PinId id, Int32_3 value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, (global::Octane.int32_3)value, evaluate);
		}

		public unsafe void SetPinValue(PinId id, int value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, evaluate);
		}

		public unsafe void SetPinValue(PinId id, Float_3 value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, evaluate);
		}

		public unsafe void SetPinValue(PinId id, float value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, evaluate);
		}

		public unsafe void SetPinValue(PinId id, bool value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValue((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), (global::Octane.PinId)id, value, evaluate);
		}

		/// <summary>
		/// Positional setters mirror the id-based ones: evaluate defaults to true, and the same
		/// types forward or call native code directly.
		/// </summary>
		public void SetPinValueIx(uint index, ApiFilePath value)
		{
			this.SetPinValueIx(index, value, true);
		}

		public void SetPinValueIx(uint index, string value)
		{
			this.SetPinValueIx(index, value, true);
		}

		/// <summary>
		/// Same explicit cast for Int32_3 as the id-based form.
		/// </summary>
		public unsafe void SetPinValueIx(uint index, Int32_3 value)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, (global::Octane.int32_3)value, true);
		}

		public void SetPinValueIx(uint index, Int32_2 value)
		{
			this.SetPinValueIx(index, value, true);
		}

		public unsafe void SetPinValueIx(uint index, int value)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, true);
		}

		public unsafe void SetPinValueIx(uint index, Float_3 value)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, true);
		}

		public void SetPinValueIx(uint index, Float_2 value)
		{
			this.SetPinValueIx(index, value, true);
		}

		public unsafe void SetPinValueIx(uint index, float value)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, true);
		}

		public unsafe void SetPinValueIx(uint index, bool value)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, true);
		}

		/// <summary>
		/// Positional setters with caller-chosen evaluate, passed through unchanged.
		/// </summary>
		public unsafe void SetPinValueIx(uint index, Int32_3 value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, (global::Octane.int32_3)value, evaluate);
		}

		public unsafe void SetPinValueIx(uint index, int value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, evaluate);
		}

		public unsafe void SetPinValueIx(uint index, Float_3 value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, evaluate);
		}

		public unsafe void SetPinValueIx(uint index, float value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, evaluate);
		}

		public unsafe void SetPinValueIx(uint index, bool value, bool evaluate)
		{
			ManagedOctane.Module1.apiNodeSetPinValueIx((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), index, value, evaluate);
		}

		/// <summary>
		/// Returns the native call's boolean result unchanged.
		/// </summary>
		public unsafe bool StoreToDb()
		{
			return ManagedOctane.Module1.apiNodeStoreToDb((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)));
		}

		/// <summary>
		/// Defaults force to false.
		/// </summary>
		public unsafe void ShowOslWindow()
		{
			ManagedOctane.Module1.apiNodeShowOslWindow((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), false);
		}

		public unsafe void ShowOslWindow(bool force)
		{
			ManagedOctane.Module1.apiNodeShowOslWindow((global::Octane.ApiNode*)((System.IntPtr)((void*)base.ItemPointer)), force);
		}

		/// <summary>
		/// Static: the close call takes no node pointer, so it needs no instance. Without an
		/// argument it uses force set to false.
		/// </summary>
		public static void CloseOslWindow()
		{
			ManagedOctane.Module1.apiNodeCloseOslWindow(false);
		}

		public static void CloseOslWindow(bool force)
		{
			ManagedOctane.Module1.apiNodeCloseOslWindow(force);
		}

		/// <summary>
		/// Exposes the same address as NodePointer, but as IntPtr, so that code without an unsafe
		/// context can hold or compare it.
		/// </summary>
		public unsafe IntPtr Pointer
		{
			get
			{
				System.IntPtr intPtr = new System.IntPtr((void*)base.ItemPointer);
				return intPtr;
			}
		}
	}
}
