/*
 * STAND-IN for the engine side of ManagedOctane's thunks (not the engine): the functions of
 * Module1 that the node wrappers call, the C runtime functions, the statistics
 * marshalling of MarshalOctane, and the geometry exporter and VDB reader behind their wrappers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Octane;
using M = ManagedOctane;

namespace ManagedOctane
{
    internal unsafe partial class Module1
    {
        private static Octane.Node N(Octane.ApiNode* n) { return Scene.Of<Octane.Node>(n); }
        private static Pin P(Octane.ApiNode* n, Octane.PinId id) { return N(n).P((int)id); }
        private static Pin Px(Octane.ApiNode* n, uint index) { return N(n).Px(index); }
        private static Octane.ApiNodePinInfo* Info(Pin pin) { return pin == null ? Types.NoPinInfo : pin.Def.Info; }
        private static T* Ptr<T>(Item item) where T : unmanaged { return (T*)Scene.Ptr(item); }

        internal static string utf8ToString(sbyte* text) { return ApiItem.PtrToStringUtf8(text); }

        internal static Octane.ApiNode* apiNodeCreate(Octane.NodeType type, Octane.ApiNodeGraph* owner, bool configurePins) { return Ptr<Octane.ApiNode>(Scene.CreateNode((int)type, Scene.Of<Graph>(owner), configurePins)); }
        internal static Octane.ApiNodeInfo* apiNodeInfo(Octane.ApiNode* n) { return N(n).Def.Info; }
        internal static Octane.NodeType apiNodeType(Octane.ApiNode* n) { return (Octane.NodeType)N(n).Def.Type; }
        internal static void apiNodeConfigureEmptyPins(Octane.ApiNode* n) { N(n).ConfigureEmptyPins(); }
        internal static uint apiNodePinCount(Octane.ApiNode* n) { N(n).UpdateDynamicPins(); return (uint)N(n).Pins.Count; }
        internal static uint apiNodeStaticPinCount(Octane.ApiNode* n) { return (uint)N(n).Def.Pins.Length; }
        internal static uint apiNodeDynPinCount(Octane.ApiNode* n) { return apiNodePinCount(n) - apiNodeStaticPinCount(n); }

        internal static bool apiNodeHasPin(Octane.ApiNode* n, Octane.PinId id) { return P(n, id) != null; }
        internal static bool apiNodeHasPinIx(Octane.ApiNode* n, uint index) { return Px(n, index) != null; }
        internal static Octane.PinId apiNodePinIdIx(Octane.ApiNode* n, uint index) { var p = Px(n, index); return (Octane.PinId)(p == null ? 0 : p.Def.Id); }
        internal static sbyte* apiNodePinName(Octane.ApiNode* n, Octane.PinId id) { return Info(P(n, id))->mStaticName; }
        internal static sbyte* apiNodePinNameIx(Octane.ApiNode* n, uint index) { return Info(Px(n, index))->mStaticName; }
        internal static sbyte* apiNodePinLabel(Octane.ApiNode* n, Octane.PinId id) { return Info(P(n, id))->mStaticLabel; }
        internal static sbyte* apiNodePinLabelIx(Octane.ApiNode* n, uint index) { return Info(Px(n, index))->mStaticLabel; }
        internal static Octane.NodePinType apiNodePinType(Octane.ApiNode* n, Octane.PinId id) { return (Octane.NodePinType)Info(P(n, id))->mType; }
        internal static Octane.NodePinType apiNodePinTypeIx(Octane.ApiNode* n, uint index) { return (Octane.NodePinType)Info(Px(n, index))->mType; }
        internal static Octane.ApiNodePinInfo* apiNodePinInfo(Octane.ApiNode* n, Octane.PinId id) { return Info(P(n, id)); }
        internal static Octane.ApiNodePinInfo* apiNodePinInfoIx(Octane.ApiNode* n, uint index) { return Info(Px(n, index)); }
        // There are no linker nodes in the stand-in.
        internal static Octane.ApiNodePinInfo* apiNodeBuildLinkerNodePinInfo(Octane.ApiNode* n) { return Types.NoPinInfo; }
        internal static bool apiNodePinsAreDirty(Octane.ApiNode* n) { return N(n).Pins.Any(p => p.Dirty); }
        internal static bool apiNodeIsDirtyPin(Octane.ApiNode* n, Octane.PinId id) { var p = P(n, id); return p != null && p.Dirty; }
        internal static bool apiNodeIsDirtyPinIx(Octane.ApiNode* n, uint index) { var p = Px(n, index); return p != null && p.Dirty; }

        internal static bool apiNodeCanConnectTo(Octane.ApiNode* n, Octane.PinId id, Octane.ApiNode* source, bool doCycleCheck) { return N(n).CanConnect(P(n, id), N(source), doCycleCheck); }
        internal static bool apiNodeCanConnectToIx(Octane.ApiNode* n, uint index, Octane.ApiNode* source, bool doCycleCheck) { return N(n).CanConnect(Px(n, index), N(source), doCycleCheck); }
        internal static void apiNodeConnectTo(Octane.ApiNode* n, Octane.PinId id, Octane.ApiNode* source, bool evaluate, bool doCycleCheck) { N(n).Connect(P(n, id), N(source), evaluate, doCycleCheck); }
        internal static void apiNodeConnectToIx(Octane.ApiNode* n, uint index, Octane.ApiNode* source, bool evaluate, bool doCycleCheck) { N(n).Connect(Px(n, index), N(source), evaluate, doCycleCheck); }
        internal static Octane.ApiNode* apiNodeConnectedNode(Octane.ApiNode* n, Octane.PinId id) { var p = P(n, id); return p == null ? null : Ptr<Octane.ApiNode>(p.Input as Octane.Node); }
        internal static Octane.ApiNode* apiNodeConnectedNodeIx(Octane.ApiNode* n, uint index) { var p = Px(n, index); return p == null ? null : Ptr<Octane.ApiNode>(p.Input as Octane.Node); }
        internal static Octane.ApiNode* apiNodeInputNode(Octane.ApiNode* n, Octane.PinId id) { return apiNodeConnectedNode(n, id); }
        internal static Octane.ApiNode* apiNodeInputNodeIx(Octane.ApiNode* n, uint index) { return apiNodeConnectedNodeIx(n, index); }
        internal static Octane.ApiItem* apiNodeOwnedItem(Octane.ApiNode* n, Octane.PinId id) { var p = P(n, id); return p != null && p.Owned ? Ptr<Octane.ApiItem>(p.Input) : null; }
        internal static Octane.ApiItem* apiNodeOwnedItemIx(Octane.ApiNode* n, uint index) { var p = Px(n, index); return p != null && p.Owned ? Ptr<Octane.ApiItem>(p.Input) : null; }

        internal static Octane.ApiNodeGraph* apiNodeCreateInternal(Octane.ApiNode* n, Octane.PinId id, Octane.NodeGraphType type, bool evaluate) { return Ptr<Octane.ApiNodeGraph>(N(n).Own(P(n, id), new Graph((int)type, null))); }
        internal static Octane.ApiNode* apiNodeCreateInternal(Octane.ApiNode* n, Octane.PinId id, Octane.NodeType type, bool configurePins, bool evaluate) { return Ptr<Octane.ApiNode>(N(n).Own(P(n, id), Scene.CreateNode((int)type, null, configurePins))); }
        internal static Octane.ApiNodeGraph* apiNodeCreateInternalIx(Octane.ApiNode* n, uint index, Octane.NodeGraphType type, bool evaluate) { return Ptr<Octane.ApiNodeGraph>(N(n).Own(Px(n, index), new Graph((int)type, null))); }
        internal static Octane.ApiNode* apiNodeCreateInternalIx(Octane.ApiNode* n, uint index, Octane.NodeType type, bool configurePins, bool evaluate) { return Ptr<Octane.ApiNode>(N(n).Own(Px(n, index), Scene.CreateNode((int)type, null, configurePins))); }
        internal static Octane.ApiItem* apiNodeCopyFrom(Octane.ApiNode* n, Octane.PinId id, Octane.ApiItem* source, bool evaluate) { return Ptr<Octane.ApiItem>(N(n).Own(P(n, id), Scene.Of<Item>(source).Copy())); }
        internal static Octane.ApiItem* apiNodeCopyFromIx(Octane.ApiNode* n, uint index, Octane.ApiItem* source, bool evaluate) { return Ptr<Octane.ApiItem>(N(n).Own(Px(n, index), Scene.Of<Item>(source).Copy())); }

        // Pin values are the values of the nodes the pins hold, or the pins' defaults.
        private static byte[] Value(Pin pin, Octane.Node n, int size)
        {
            var value = new byte[size];
            var bytes = n.PinBytes(pin);
            Array.Copy(bytes, value, Math.Min(size, bytes.Length));
            return value;
        }

        private static T Read<T>(Octane.ApiNode* n, Pin pin) where T : unmanaged
        {
            fixed (byte* p = Value(pin, N(n), sizeof(T)))
                return *(T*)p;
        }

        private static void Write<T>(Octane.ApiNode* n, Pin pin, T value, bool evaluate) where T : unmanaged
        {
            var bytes = new byte[sizeof(T)];
            fixed (byte* p = bytes)
                *(T*)p = value;
            N(n).SetPinBytes(pin, bytes, evaluate);
        }

        internal static bool apiNodeGetPinBool(Octane.ApiNode* n, Octane.PinId id) { return Read<bool>(n, P(n, id)); }
        internal static float apiNodeGetPinFloat(Octane.ApiNode* n, Octane.PinId id) { return Read<float>(n, P(n, id)); }
        internal static int apiNodeGetPinInt(Octane.ApiNode* n, Octane.PinId id) { return Read<int>(n, P(n, id)); }
        internal static sbyte* apiNodeGetPinString(Octane.ApiNode* n, Octane.PinId id) { return Native.Str(N(n).PinText(P(n, id), (int)AttributeId.A_VALUE)); }
        internal static bool apiNodeGetPinBoolIx(Octane.ApiNode* n, uint index) { return Read<bool>(n, Px(n, index)); }
        internal static float apiNodeGetPinFloatIx(Octane.ApiNode* n, uint index) { return Read<float>(n, Px(n, index)); }
        internal static int apiNodeGetPinIntIx(Octane.ApiNode* n, uint index) { return Read<int>(n, Px(n, index)); }
        internal static sbyte* apiNodeGetPinStringIx(Octane.ApiNode* n, uint index) { return Native.Str(N(n).PinText(Px(n, index), (int)AttributeId.A_VALUE)); }
        internal static int32_3 apiNodeGetPinInt3Ix(Octane.ApiNode* n, uint index) { return Read<int32_3>(n, Px(n, index)); }
        internal static float_3 apiNodeGetPinFloat3Ix(Octane.ApiNode* n, uint index) { return Read<float_3>(n, Px(n, index)); }
        internal static sbyte* apiNodeGetPinPackageIx(Octane.ApiNode* n, uint index) { return Native.Str(N(n).PinText(Px(n, index), (int)AttributeId.A_PACKAGE)); }

        /// <summary>
        /// The matrix of a transform pin, made from its node's rotation in degrees, scale and
        /// translation.
        /// </summary>
        internal static void apiNodeGetPinMatrixIx(Octane.ApiNode* n, uint index, float* matrix)
        {
            var node = N(n).ValueNode(Px(n, index), false);
            var result = MatrixF.Identity;
            if (node != null && node.A((int)AttributeId.A_ROTATION) != null)
            {
                var item = (Octane.ApiItem*)node.Ptr;
                Float_3 rotation, scale, translation;
                item->getValue((Octane.AttributeId)AttributeId.A_ROTATION, &rotation, 12);
                item->getValue((Octane.AttributeId)AttributeId.A_SCALE, &scale, 12);
                item->getValue((Octane.AttributeId)AttributeId.A_TRANSLATION, &translation, 12);
                result = MatrixF.MakeTransformation((RotationOrder)item->getInt((Octane.AttributeId)AttributeId.A_ROTATION_ORDER), rotation.ToRadians(), scale, translation);
            }
            *(MatrixF*)matrix = result;
        }

        internal static void apiNodeSetPinValue(Octane.ApiNode* n, Octane.PinId id, int32_3 value, bool evaluate) { Write(n, P(n, id), value, evaluate); }
        internal static void apiNodeSetPinValue(Octane.ApiNode* n, Octane.PinId id, float_3 value, bool evaluate) { Write(n, P(n, id), value, evaluate); }
        internal static void apiNodeSetPinValue(Octane.ApiNode* n, Octane.PinId id, int value, bool evaluate) { Write(n, P(n, id), value, evaluate); }
        internal static void apiNodeSetPinValue(Octane.ApiNode* n, Octane.PinId id, float value, bool evaluate) { Write(n, P(n, id), value, evaluate); }
        internal static void apiNodeSetPinValue(Octane.ApiNode* n, Octane.PinId id, bool value, bool evaluate) { Write(n, P(n, id), value, evaluate); }
        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, int32_3 value, bool evaluate) { Write(n, Px(n, index), value, evaluate); }
        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, float_3 value, bool evaluate) { Write(n, Px(n, index), value, evaluate); }
        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, int value, bool evaluate) { Write(n, Px(n, index), value, evaluate); }
        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, float value, bool evaluate) { Write(n, Px(n, index), value, evaluate); }
        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, bool value, bool evaluate) { Write(n, Px(n, index), value, evaluate); }
        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, sbyte* value, bool evaluate) { N(n).SetPinText(Px(n, index), (int)AttributeId.A_VALUE, Native.Text(value), evaluate); }

        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, sbyte* package, sbyte* fileName, bool evaluate)
        {
            N(n).SetPinText(Px(n, index), (int)AttributeId.A_PACKAGE, Native.Text(package), evaluate);
            N(n).SetPinText(Px(n, index), (int)AttributeId.A_FILENAME, Native.Text(fileName), evaluate);
        }

        /// <summary>
        /// Sets a transform pin from a matrix: its translation, the lengths of its axes as the
        /// scale and the XYZ rotation of the normalised axes, in degrees.
        /// </summary>
        internal static void apiNodeSetPinValueIx(Octane.ApiNode* n, uint index, float* matrix, bool evaluate)
        {
            var node = N(n).ValueNode(Px(n, index), true);
            if (node == null || node.A((int)AttributeId.A_ROTATION) == null)
                return;
            var m = *(MatrixF*)matrix;
            var scale = new Float_3(m.Col(0).Length, m.Col(1).Length, m.Col(2).Length);
            var x = m.Col(0).Normalized();
            var y = m.Col(1).Normalized();
            var z = m.Col(2).Normalized();
            var rotation = new Float_3(Module1.atan2f(-z.Y, z.Z), Module1.asinf(z.X), Module1.atan2f(-y.X, x.X)).ToDegrees();
            var translation = m.Col(3);
            var item = (Octane.ApiItem*)node.Ptr;
            item->setValue((Octane.AttributeId)AttributeId.A_ROTATION, &rotation, 12, evaluate);
            item->setValue((Octane.AttributeId)AttributeId.A_SCALE, &scale, 12, evaluate);
            item->setValue((Octane.AttributeId)AttributeId.A_TRANSLATION, &translation, 12, evaluate);
            item->setAttrValue((Octane.AttributeId)AttributeId.A_ROTATION_ORDER, (int)RotationOrder.XYZ, evaluate);
        }

        // There is no node database and no OSL editor in the stand-in.
        internal static bool apiNodeStoreToDb(Octane.ApiNode* n) { return false; }
        internal static void apiNodeShowOslWindow(Octane.ApiNode* n, bool force) { }
        internal static void apiNodeCloseOslWindow(bool force) { }

        // VDB files
        internal static Octane.VdbInfo* vdbInfoCreate(sbyte* fileName) { return Vdb.Open(Native.Text(fileName)); }
        internal static bool vdbInfoValid(Octane.VdbInfo* info) { return Vdb.Of(info).Valid; }
        internal static uint vdbInfoGridCount(Octane.VdbInfo* info) { return (uint)Vdb.Of(info).Grids.Count; }
        internal static Octane.VdbGridInfo* vdbInfoGrid(Octane.VdbInfo* info, uint index) { return Vdb.Of(info).Grid(index); }
        /// <summary>
        /// The ignoreVdbTransform argument is ignored in this stub: the sampler records only the
        /// grid index, unlike the engine, where the flag chooses whether the grid's own transform
        /// is applied when sampling.
        /// </summary>
        internal static Octane.VdbGridSampler* vdbInfoSampler(Octane.VdbInfo* info, uint index, bool ignoreVdbTransform) { return Vdb.Of(info).Sampler(index); }
        internal static void vdbInfoDestroySampler(Octane.VdbInfo* info) { Vdb.Of(info).DestroySampler(); }
        internal static void vdbInfoRelease(Octane.VdbInfo* info) { Vdb.Of(info).DestroySampler(); }
        internal static void delete(Octane.VdbInfo* info) { Vdb.Delete(info); }

        // C runtime
        internal static float sqrtf(float x) { return (float)Math.Sqrt(x); }
        internal static float sinf(float x) { return (float)Math.Sin(x); }
        internal static float cosf(float x) { return (float)Math.Cos(x); }
        internal static float asinf(float x) { return (float)Math.Asin(x); }
        internal static float atan2f(float y, float x) { return (float)Math.Atan2(y, x); }
        internal static int _finitef(float x) { return float.IsInfinity(x) || float.IsNaN(x) ? 0 : 1; }
    }

    internal static unsafe class MarshalOctane
    {
        private static int Ix(Octane.RenderResultStatistics* stats, Octane.RenderPassId id)
        {
            for (int i = 0; i < stats->mPassCount; i++)
            {
                if (stats->mPassIds[i] == (int)id)
                    return i;
            }
            return -1;
        }

        internal static Octane.RenderResultStatistics* RenderResultStatistics_New() { return Native.Alloc<Octane.RenderResultStatistics>(); }
        internal static void RenderResultStatistics_Clear(Octane.RenderResultStatistics* stats) { *stats = new Octane.RenderResultStatistics(); }
        internal static int RenderResultStatistics_ChannelType(Octane.RenderResultStatistics* stats) { return stats->mChannelType; }
        internal static uint RenderResultStatistics_PassCount(Octane.RenderResultStatistics* stats) { return stats->mPassCount; }
        internal static int RenderResultStatistics_PassId(Octane.RenderResultStatistics* stats, uint index) { return stats->mPassIds[index]; }
        internal static uint RenderResultStatistics_SamplesPerPixel(Octane.RenderResultStatistics* stats, Octane.RenderPassId id) { int i = Ix(stats, id); return i < 0 ? 0 : stats->mSamplesPerPixel[i]; }
        internal static uint RenderResultStatistics_MaxSamplesPerPixel(Octane.RenderResultStatistics* stats, Octane.RenderPassId id) { int i = Ix(stats, id); return i < 0 ? 0 : stats->mMaxSamplesPerPixel[i]; }
        internal static double RenderResultStatistics_SamplesPerSecond(Octane.RenderResultStatistics* stats, Octane.RenderPassId id) { int i = Ix(stats, id); return i < 0 ? 0 : stats->mSamplesPerSecond[i]; }
        internal static double RenderResultStatistics_Progress(Octane.RenderResultStatistics* stats, Octane.RenderPassId id) { int i = Ix(stats, id); return i < 0 ? 0 : stats->mProgress[i]; }
        internal static bool RenderResultStatistics_Started(Octane.RenderResultStatistics* stats, Octane.RenderPassId id) { int i = Ix(stats, id); return i >= 0 && stats->mStarted[i] != 0; }
        internal static bool RenderResultStatistics_Finished(Octane.RenderResultStatistics* stats, Octane.RenderPassId id) { int i = Ix(stats, id); return i >= 0 && stats->mFinished[i] != 0; }
        internal static void Delete(Octane.RenderResultStatistics* stats) { Marshal.FreeHGlobal(new IntPtr(stats)); }
    }

    internal static class OctaneNative
    {
        /// <summary>
        /// The end time that means: until the last sample.
        /// </summary>
        internal static float EndTimeAuto() { return -1.0f; }
    }
}

namespace Octane
{
    /// <summary>
    /// The geometry exporter: it collects the items added for each frame and writes a plain
    /// listing of the frames and their items to its file; it writes neither Alembic nor FBX.
    /// </summary>
    internal unsafe class Exporter
    {
        private static readonly List<Exporter> _all = new List<Exporter>();
        private readonly List<Item> _items = new List<Item>();
        private readonly StreamWriter _file;
        private int _frames;
        internal float AspectRatio;

        private Exporter(string fileName)
        {
            _file = new StreamWriter(fileName);
        }

        /// <summary>
        /// The format argument is ignored in this stub, so the same plain listing is written
        /// whatever format is asked for, unlike the engine's exporter, which writes the file format
        /// chosen by this argument.
        /// </summary>
        internal static ApiGeometryExporter* Create(string fileName, int format)
        {
            var exporter = Native.Alloc<ApiGeometryExporter>();
            lock (_all)
            {
                exporter->handle = _all.Count;
                _all.Add(new Exporter(fileName));
            }
            return exporter;
        }

        internal static Exporter Of(ApiGeometryExporter* exporter)
        {
            lock (_all)
                return _all[exporter->handle];
        }

        internal bool Add(Item item)
        {
            _items.Add(item);
            return item is Node || item is Graph;
        }

        internal bool WriteFrame(TimeSpanT? interval)
        {
            _file.WriteLine("frame {0} aspect {1}{2}", _frames++, AspectRatio, interval.HasValue ? string.Format(" time {0} {1}", interval.Value.begin, interval.Value.end) : "");
            foreach (var item in _items)
                _file.WriteLine("  {0}", item.Name);
            _items.Clear();
            return true;
        }

        internal Graph Archive(Graph owner)
        {
            _file.Flush();
            return new Graph((int)M.NodeGraphType.GT_GEOMETRYARCHIVE, owner) { Name = "Geometry archive" };
        }

        internal void Close()
        {
            _file.Dispose();
        }
    }

    /// <summary>
    /// A VDB file: the header of an OpenVDB file is read for its grid names and types; the voxel
    /// data is not read.
    /// </summary>
    internal unsafe class Vdb
    {
        private static readonly List<Vdb> _all = new List<Vdb>();
        internal bool Valid;
        internal readonly List<string> Grids = new List<string>();
        private VdbGridSampler* _sampler;

        internal static VdbInfo* Open(string fileName)
        {
            var vdb = new Vdb();
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    if (reader.ReadInt64() != 0x56444220)
                        return vdb.Handle();
                    var version = reader.ReadUInt32();
                    reader.ReadBytes(8 + (version >= 212 ? 1 : 0) + 36);
                    var metadata = reader.ReadInt32();
                    for (int i = 0; i < metadata; i++)
                    {
                        Name(reader);
                        Name(reader);
                        reader.ReadBytes(reader.ReadInt32());
                    }
                    var grids = reader.ReadInt32();
                    for (int i = 0; i < grids; i++)
                    {
                        vdb.Grids.Add(Name(reader) + ": " + Name(reader));
                        if (version >= 216)
                            Name(reader);
                        reader.ReadInt64();
                        reader.ReadInt64();
                        reader.BaseStream.Seek(reader.ReadInt64(), SeekOrigin.Begin);
                    }
                    vdb.Valid = true;
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return vdb.Handle();
        }

        private static string Name(BinaryReader reader)
        {
            return Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
        }

        private VdbInfo* Handle()
        {
            var info = Native.Alloc<VdbInfo>();
            lock (_all)
            {
                info->handle = _all.Count;
                _all.Add(this);
            }
            return info;
        }

        internal static Vdb Of(VdbInfo* info)
        {
            lock (_all)
                return _all[info->handle];
        }

        internal static void Delete(VdbInfo* info)
        {
            lock (_all)
                _all[info->handle] = null;
            Marshal.FreeHGlobal(new IntPtr(info));
        }

        internal VdbGridInfo* Grid(uint index)
        {
            if (index >= Grids.Count)
                return null;
            var grid = Native.Alloc<VdbGridInfo>();
            grid->handle = (int)index;
            return grid;
        }

        internal VdbGridSampler* Sampler(uint index)
        {
            DestroySampler();
            if (index >= Grids.Count)
                return null;
            _sampler = Native.Alloc<VdbGridSampler>();
            _sampler->handle = (int)index;
            return _sampler;
        }

        internal void DestroySampler()
        {
            if (_sampler != null)
                Marshal.FreeHGlobal(new IntPtr(_sampler));
            _sampler = null;
        }
    }
}
