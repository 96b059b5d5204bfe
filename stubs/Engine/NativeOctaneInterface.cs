/*
 * STAND-IN for the render engine's C interface (not the engine): the functions that ManagedOctane
 * calls, answered from the scene, the type table and the engine of the files beside this one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using M = ManagedOctane;

namespace Octane
{
    public static unsafe class NativeOctaneInterface
    {
        private static IntPtr _foundItems = IntPtr.Zero;
        private static readonly int* _passIds = PassIds();

        private static int* PassIds()
        {
            var ids = Native.Alloc<int>(Types.Passes.Length);
            for (int i = 0; i < Types.Passes.Length; i++)
                ids[i] = (int)Types.Passes[i].Id;
            return ids;
        }

        /// <summary>
        /// Keeps a list of item pointers until the next search.
        /// </summary>
        private static ApiItem** Found(Item[] items, uint* count)
        {
            if (_foundItems != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(_foundItems);
            var list = Native.Alloc<IntPtr>(items.Length);
            for (int i = 0; i < items.Length; i++)
                list[i] = items[i].Ptr;
            _foundItems = new IntPtr(list);
            *count = (uint)items.Length;
            return (ApiItem**)list;
        }

        // Licence and log
        internal static bool apiModeIsStarted() { return Engine.Started; }
        internal static int apiModeActivate(sbyte* pluginId) { return (int)Engine.Activate(Native.Text(pluginId)); }
        internal static void apiModeStart(bool headless) { Engine.Start(); }
        internal static void apiModeExit() { Engine.Exit(); }
        internal static void apiLogManagerLog(sbyte* text) { Console.Error.WriteLine("[engine] " + Native.Text(text)); }

        // Change manager
        internal static ApiChangeManager.Observer* apiChangeManagerNewObserver(ApiChangeManager.ObserverCallbackT callback) { return Changes.New(callback); }
        internal static void apiChangeManagerObserveApiItem(ApiItem* item, ApiChangeManager.Observer* observer, int eventMask) { Changes.Observe(Scene.Of<Item>(item), observer, eventMask); }
        internal static void apiChangeManagerStopObserving() { Changes.Stop(null, null); }
        internal static void apiChangeManagerStopObserving(ApiChangeManager.Observer* observer) { Changes.Stop(null, observer); }
        internal static void apiChangeManagerStopObserving(ApiItem* item, ApiChangeManager.Observer* observer) { Changes.Stop(Scene.Of<Item>(item), observer); }
        internal static void apiChangeManagerUpdate() { Changes.Update(); }
        internal static void apiChangeManagerDeleteObserver(ApiChangeManager.Observer* observer) { Changes.Delete(observer); }

        // Geometry exporter
        internal static bool apiGeometryExporterSupported() { return true; }
        internal static ApiGeometryExporter* apiGeometryExporterCreate(sbyte* fileName, int format) { return Exporter.Create(Native.Text(fileName), format); }
        internal static void apiGeometryExporterSetAspectRatio(ApiGeometryExporter* exporter, float ratio) { Exporter.Of(exporter).AspectRatio = ratio; }
        internal static bool apiGeometryExporterAddItem(ApiGeometryExporter* exporter, ApiItem* item) { return Exporter.Of(exporter).Add(Scene.Of<Item>(item)); }
        internal static bool apiGeometryExporterWriteFrame(ApiGeometryExporter* exporter) { return Exporter.Of(exporter).WriteFrame(null); }
        internal static bool apiGeometryExporterWriteFrame(ApiGeometryExporter* exporter, TimeSpanT interval) { return Exporter.Of(exporter).WriteFrame(interval); }
        internal static ApiNodeGraph* apiGeometryExporterCreateGeometryArchive(ApiGeometryExporter* exporter, ApiNodeGraph* owner, bool createObjectInputs) { return (ApiNodeGraph*)Scene.Ptr(Exporter.Of(exporter).Archive(Scene.Of<Graph>(owner))); }
        internal static void apiGeometryExporterDestroy(ApiGeometryExporter* exporter) { Exporter.Of(exporter).Close(); }

        // Info
        internal static uint apiInfoOctaneVersion() { return Engine.Version; }
        internal static sbyte* apiInfoOctaneName() { return Native.Str("Render engine stand-in"); }
        internal static sbyte* apiInfoOSVersionInfo() { return Native.Str(Environment.OSVersion.ToString()); }
        /// <summary>
        /// This and the next two calls give fixed answers in this stub: never a demo, never a
        /// subscription, and tier 0. The engine answers them from the licence that is active.
        /// </summary>
        internal static bool apiInfoIsDemoVersion() { return false; }
        internal static bool apiInfoIsSubscriptionVersion() { return false; }
        internal static int apiInfoTierIdx() { return 0; }
        internal static ApiNodeInfo* apiInfoNodeInfo(NodeType type) { return Types.Node((int)type).Info; }
        internal static ApiNodeGraphInfo* apiInfoGraphInfo(NodeGraphType type) { return Types.GraphInfo((int)type); }
        /// <summary>
        /// The attribute index and graph type are ignored in this stub, which always gives the
        /// shared empty NoAttrInfo record. The engine gives the info of that graph type's attribute
        /// at that index.
        /// </summary>
        internal static ApiAttributeInfo* apiInfoAttributeInfo(NodeGraphType type, uint attrIx) { return Types.NoAttrInfo; }
        internal static ApiAttributeInfo* apiInfoAttributeInfo(NodeType type, uint attrIx) { var d = Types.Node((int)type); return attrIx < d.Attrs.Length ? d.Attrs[attrIx].Info : Types.NoAttrInfo; }
        internal static ApiNodePinInfo* apiInfoNodePinInfo(NodeType type, uint pinIx) { var d = Types.Node((int)type); return pinIx < d.Pins.Length ? d.Pins[pinIx].Info : Types.NoPinInfo; }
        internal static ApiRenderPassInfo* apiInfoRenderPassInfo(RenderPassId id) { return Types.PassInfo((int)id); }
        internal static sbyte* apiInfoAttributeTypeName(AttributeType type) { return Native.Str(Types.Label((M.AttributeType)type)); }
        internal static sbyte* apiInfoNodePinTypeName(NodePinType type) { return Native.Str(Types.Label((M.NodePinType)type)); }
        internal static sbyte* apiInfoNodeGraphTypeName(NodeGraphType type) { return Native.Str(Types.Label((M.NodeGraphType)type)); }
        internal static sbyte* apiInfoNodeTypeName(NodeType type) { return Native.Str(Types.Node((int)type).Name); }
        internal static sbyte* apiInfoItemTypeName(ApiItem* item) { var i = Scene.Of<Item>(item); return i is Node ? apiInfoNodeTypeName((NodeType)((Node)i).Def.Type) : apiInfoNodeGraphTypeName((NodeGraphType)((Graph)i).Type); }
        internal static sbyte* apiInfoAttributeName(AttributeId id) { return Native.Str(Types.AttrName((int)id)); }
        internal static sbyte* apiInfoAttributeIdName(AttributeId id) { return Native.Str(((M.AttributeId)id).ToString()); }
        internal static sbyte* apiInfoPinName(PinId id) { return Native.Str(Types.Label((M.PinId)id)); }
        internal static sbyte* apiInfoPinIdName(PinId id) { return Native.Str(((M.PinId)id).ToString()); }
        internal static sbyte* apiInfoRenderPassGroupName(RenderPassGroupId id) { return Native.Str(((M.RenderPassGroupId)id).ToString()); }
        internal static sbyte* apiInfoRenderPassBlendingModeName(BlendingModeId id) { return Native.Str(((M.BlendingModeId)id).ToString()); }
        internal static RenderPassId apiInfoPinIdToRenderPassId(PinId pinId) { var p = Types.Passes.FirstOrDefault(d => (int)d.Pin == (int)pinId && d.Pin != M.PinId.P_UNKNOWN); return (RenderPassId)(p == null ? -1 : (int)p.Id); }

        internal static RenderPassId* apiInfoRenderPassIds(uint* count)
        {
            *count = (uint)Types.Passes.Length;
            return (RenderPassId*)_passIds;
        }

        /// <summary>
        /// Only node types are listed in this stub: graphTypes is always set to null and graphCount
        /// to 0. Each call allocates a new native list for the node types that is never freed.
        /// </summary>
        internal static void apiInfoGetCompatibleTypes(NodePinType pinType, NodeGraphType** graphTypes, uint* graphCount, NodeType** nodeTypes, uint* nodeCount)
        {
            var types = Types.Compatible((int)pinType);
            var list = Native.Alloc<int>(types.Length);
            for (int i = 0; i < types.Length; i++)
                list[i] = types[i];
            *nodeTypes = (NodeType*)list;
            *nodeCount = (uint)types.Length;
            *graphTypes = null;
            *graphCount = 0;
        }

        // Node graphs
        internal static ApiNodeGraph* apiNodeGraphCreate(NodeGraphType type, ApiNodeGraph* owner) { return (ApiNodeGraph*)Scene.Ptr(new Graph((int)type, Scene.Of<Graph>(owner))); }
        internal static ApiNodeGraphInfo* apiNodeGraphInfo(ApiNodeGraph* graph) { return Types.GraphInfo(Scene.Of<Graph>(graph).Type); }
        internal static NodeGraphType apiNodeGraphType(ApiNodeGraph* graph) { return (NodeGraphType)Scene.Of<Graph>(graph).Type; }
        internal static ApiNode* apiNodeGraphFindFirstNode(ApiNodeGraph* graph, NodeType type) { return (ApiNode*)Scene.Ptr(Scene.Of<Graph>(graph).Items.OfType<Node>().FirstOrDefault(n => n.Def.Type == (int)type)); }
        internal static ApiNode* apiNodeGraphFindFirstOutputNode(ApiNodeGraph* graph, NodePinType pinType) { return (ApiNode*)Scene.Ptr(Scene.Of<Graph>(graph).Items.OfType<Node>().FirstOrDefault(n => n.Def.IsOutputLinker && n.Def.OutType == (int)pinType)); }
        internal static ApiNode** apiNodeGraphFindNodes(ApiNodeGraph* graph, NodeType type, bool recurse, uint* count) { return (ApiNode**)Found(Scene.Of<Graph>(graph).All(recurse).OfType<Node>().Where(n => n.Def.Type == (int)type).ToArray(), count); }
        internal static ApiItem** apiNodeGraphFindItemsByName(ApiNodeGraph* graph, sbyte* name, bool recurse, uint* count) { var text = Native.Text(name); return Found(Scene.Of<Graph>(graph).All(recurse).Where(i => i.Name == text).ToArray(), count); }
        internal static void apiNodeGraphClear(ApiNodeGraph* graph) { foreach (var item in Scene.Of<Graph>(graph).Items.ToList()) item.Destroy(); }
        internal static ApiItem* apiNodeGraphCopyFrom(ApiNodeGraph* graph, ApiItem* item) { return (ApiItem*)Scene.Ptr(Scene.Of<Item>(item).Copy(Scene.Of<Graph>(graph))); }
        /// <summary>
        /// The items, count and copies arguments are ignored in this stub. The whole source graph
        /// is copied by Graph.CopyFrom, and nothing is written through copies. The engine copies
        /// only the listed items and reports their copies.
        /// </summary>
        internal static void apiNodeGraphCopyFrom(ApiNodeGraph* graph, ApiNodeGraph* source, void* items, int count, void* copies) { Scene.Of<Graph>(graph).CopyFrom(Scene.Of<Graph>(source)); }
        internal static ApiItem* apiNodeGraphCopyItemTree(ApiNodeGraph* graph, ApiItem* item) { return apiNodeGraphCopyFrom(graph, item); }
        internal static void apiNodeGraphUngroup(ApiNodeGraph* graph, bool sendUpdateEnded, void* ungrouped)
        {
            var g = Scene.Of<Graph>(graph);
            if (g.Owner == null)
                return;
            foreach (var item in g.Items.ToList())
            {
                g.Items.Remove(item);
                item.Owner = g.Owner;
                g.Owner.Items.Add(item);
            }
            g.Destroy();
        }
        // The stand-in has no windows.
        internal static void apiNodeGraphUnfold(ApiNodeGraph* graph, bool recursive) { }
        internal static void apiNodeGraphShowWindow(ApiNodeGraph* graph, bool unfold, void* callback) { }
        internal static void apiNodeGraphCloseWindow() { }
        internal static void* apiNodeGraphNativeWindowHandle() { return null; }
        internal static void apiNodeGraphCloseDBWindow(bool clearData) { }

        internal static ApiRootNodeGraph* apiRootNodeGraphCreate(uint version) { return (ApiRootNodeGraph*)Scene.Ptr(new Graph((int)M.NodeGraphType.GT_STANDARD, null)); }
        internal static void apiRootNodeGraphInit(ApiRootNodeGraph* graph, uint version) { apiNodeGraphClear((ApiNodeGraph*)graph); }
        internal static void apiRootNodeGraphConvertAndEvaluate(ApiRootNodeGraph* graph) { foreach (var item in Scene.Of<Graph>(graph).All(true)) ((ApiItem*)item.Ptr)->evaluate(); }
        internal static void apiRootNodeGraphUpdateTime(ApiRootNodeGraph* graph, float time, bool sendUpdateEnded) { Scene.Of<Graph>(graph).SetTime(time); }
        internal static sbyte* apiExportProjectToString(ApiRootNodeGraph* graph, int format, bool includeAssets) { return Native.Str(Export(Scene.Of<Graph>(graph))); }

        /// <summary>
        /// A plain text listing of a graph: each item with its type, name and attribute values,
        /// and each pin with the item it holds, indented by depth.
        /// </summary>
        private static string Export(Graph root)
        {
            var text = new StringBuilder();
            Action<Item, string, int> write = null;
            write = (item, pin, depth) =>
            {
                var node = item as Node;
                text.Append(' ', depth * 2).Append(pin).Append(node != null ? ((M.NodeType)node.Def.Type).ToString() : ((M.NodeGraphType)((Graph)item).Type).ToString())
                    .Append(" \"").Append(item.Name).Append("\"\n");
                foreach (var attr in item.Attrs)
                {
                    text.Append(' ', depth * 2 + 2).Append(Types.AttrName(attr.Def.Id)).Append(" = ")
                        .Append(Types.Size(attr.Def.Type) == 0 ? string.Join(", ", attr.Strings(item.Time)) : BitConverter.ToString(attr.Data)).Append('\n');
                }
                foreach (var child in item.Children.Where(c => c is Graph || c.PinOwner == null))
                    write(child, "", depth + 1);
                if (node != null)
                {
                    foreach (var p in node.Pins.Where(p => p.Input != null))
                    {
                        if (p.Owned)
                            write(p.Input, Types.Label((M.PinId)p.Def.Id) + ": ", depth + 1);
                        else
                            text.Append(' ', depth * 2 + 2).Append(Types.Label((M.PinId)p.Def.Id)).Append(" -> \"").Append(p.Input.Name).Append("\"\n");
                    }
                }
            };
            write(root, "", 0);
            return text.ToString();
        }

        // Project manager
        internal static bool apiProjectManagerIsValid() { return true; }
        internal static ApiRootNodeGraph* apiProjectManagerRootGraph() { return (ApiRootNodeGraph*)Scene.Ptr(Engine.Root); }
        internal static ApiNode* apiProjectManagerAppPreferences() { return (ApiNode*)Scene.Ptr(Engine.AppPreferences); }
        internal static ApiNode* apiProjectManagerProjectSettings() { return (ApiNode*)Scene.Ptr(Engine.ProjectSettings); }
        internal static ApiNode* apiProjectManagerPreviewRenderTarget() { return (ApiNode*)Scene.Ptr(Engine.PreviewRenderTarget); }
        internal static ApiNode* apiProjectManagerMaterialBall() { return (ApiNode*)Scene.Ptr(Engine.MaterialBall); }
        internal static sbyte* apiProjectManagerCurrentProject() { return Native.Str(Engine.ProjectPath); }
        internal static bool apiProjectManagerResetProject() { apiNodeGraphClear((ApiNodeGraph*)Scene.Ptr(Engine.Root)); Engine.ProjectPath = ""; return true; }
        // The stand-in reads no project files.
        internal static bool apiProjectManagerLoadProject(string path, bool convert, M.AssetMissingCallback assetMissing, object userData) { return false; }
        internal static bool apiProjectManagerLoadedFromPackage() { return false; }

        internal static bool apiProjectManagerSaveProject()
        {
            if (Engine.ProjectPath.Length == 0)
                return false;
            // This writes the indented text listing that Export builds, not a project file that
            // the engine could load again. The next line returns true once the write is done; an
            // empty ProjectPath gives false without writing.
            File.WriteAllText(Engine.ProjectPath, Export(Engine.Root));
            return true;
        }

        // Render engine
        internal static ApiNode* apiRenderEngineRenderTargetNode() { return (ApiNode*)Scene.Ptr(Engine.RenderTarget); }
        internal static TonemapType apiRenderEngineAsyncTonemapType() { return (TonemapType)Engine.TonemapType; }
        internal static void apiRenderEngineSetAsyncTonemapType(TonemapType type) { Engine.TonemapType = (int)type; }
        internal static RenderPassId apiRenderEngineDisplayRenderPassType() { return (RenderPassId)Engine.TonemapPasses[0]; }
        internal static SubSampleMode apiRenderEngineSubSampleMode() { return (SubSampleMode)Engine.SubSampleMode; }
        internal static void apiRenderEngineSetSubSampleMode(SubSampleMode mode) { Engine.SubSampleMode = (int)mode; }
        internal static ClayMode apiRenderEngineClayMode() { return (ClayMode)Engine.ClayMode; }
        internal static void apiRenderEngineSetClayMode(ClayMode mode) { Engine.ClayMode = (int)mode; Engine.Restart(); }
        internal static float apiRenderEngineFps() { return Engine.Fps; }
        internal static void apiRenderEngineSetFps(float fps) { Engine.Fps = fps; }
        /// <summary>
        /// Both this call and the next always return false in this stub, because nothing is ever
        /// compiled or compressed. The engine reports whether it is compiling or compressing at the
        /// time of the call.
        /// </summary>
        internal static bool apiRenderEngineCompiling() { return false; }
        internal static bool apiRenderEngineCompressingTextures() { return false; }
        internal static ulong apiRenderEngineCurrentChangeLevel() { return Engine.ChangeLevel; }
        internal static ulong apiRenderEngineRenderImageChangeLevel() { return Engine.ImageChangeLevel; }
        internal static ulong apiRenderEngineRenderRestartedChangeLevel() { return Engine.RestartedChangeLevel; }
        internal static bool apiRenderEngineUpdatesAreAsync() { return true; }
        internal static void apiRenderEngineSetForceCallbacksInRenderThreads(bool enabled) { }
        internal static void apiRenderEngineRenderStatistics(RenderResultStatistics* statistics) { Engine.Statistics(statistics); }
        internal static void apiRenderEngineGetRenderResultStatistics(RenderResultStatistics* statistics) { Engine.Statistics(statistics); }
        internal static void apiRenderEngineSetOnNewImageCallback(ApiRenderEngine.OnNewImageCallbackT callback, void* userData) { Engine.NewImage = callback; Engine.NewImageUserData = userData; }
        internal static void apiRenderEngineSetOnNewStatisticsCallback(ApiRenderEngine.OnCallbackT callback, void* userData) { Engine.NewStatistics = callback; Engine.NewStatisticsUserData = userData; }
        internal static void apiRenderEngineSetOnRenderFailureCallback(ApiRenderEngine.OnCallbackT callback, void* userData) { Engine.RenderFailure = callback; Engine.RenderFailureUserData = userData; }
        internal static void apiRenderEngineSetAsyncTonemapRenderPasses(RenderPassId* passes, uint count)
        {
            var ids = new int[count];
            for (int i = 0; i < count; i++)
                ids[i] = (int)passes[i];
            Engine.TonemapPasses = ids.Length > 0 ? ids : new[] { (int)M.RenderPassId.BEAUTY };
        }
        internal static bool apiRenderEngineSaveRenderPasses(sbyte* outputDirectory, RenderPassExport* passes, uint count, ImageSaveType imageType,
                                                             ExrCompressionType compression, bool exrSmallFloats, bool tonemap)
        {
            var exports = new KeyValuePair<int, string>[count];
            for (int i = 0; i < count; i++)
                exports[i] = new KeyValuePair<int, string>(passes[i].mRenderPassId, Native.Text(passes[i].mExportName));
            return Engine.SavePasses(Native.Text(outputDirectory), exports, ((M.ImageSaveType)imageType).ToString());
        }
        internal static void apiRenderEngineGetGeometryStatistics(ApiGeometryStatistics* stats) { *stats = Engine.Geometry(); }
        internal static void apiRenderEngineGetMemoryUsage(uint device, ApiDeviceMemoryUsage* usage) { *usage = Engine.Memory(device); }

        internal static uint apiRenderEngineDeviceCount() { return (uint)Engine.DeviceNames.Length; }
        internal static int apiRenderEngineComputeModel(uint index) { return index < Engine.ComputeModels.Length ? Engine.ComputeModels[index] : -1; }
        internal static sbyte* apiRenderEngineDeviceName(uint index) { return Native.Str(index < Engine.DeviceNames.Length ? Engine.DeviceNames[index] : ""); }
        internal static bool apiRenderEngineDeviceSupported(uint index) { return index < Engine.DeviceNames.Length; }
        internal static bool apiRenderEngineDeviceUsed(uint index) { return index < Engine.RenderDevices.Length && Engine.RenderDevices[index]; }
        internal static bool apiRenderEngineDeviceUsedForDenoising(uint index) { return index < Engine.DenoiseDevices.Length && Engine.DenoiseDevices[index]; }
        internal static bool apiRenderEngineDevicePriority(uint index) { return index < Engine.PriorityDevices.Length && Engine.PriorityDevices[index]; }
        internal static void apiRenderEngineSetDevicePriority(uint index, bool usePriority) { if (index < Engine.PriorityDevices.Length) Engine.PriorityDevices[index] = usePriority; }
        internal static void apiRenderEngineSetDevicesActivity(uint* render, uint renderCount, uint* denoise, uint denoiseCount)
        {
            for (uint i = 0; i < Engine.DeviceNames.Length; i++)
            {
                Engine.RenderDevices[i] = Enumerable.Range(0, (int)renderCount).Any(j => render[j] == i);
                Engine.DenoiseDevices[i] = Enumerable.Range(0, (int)denoiseCount).Any(j => denoise[j] == i);
            }
        }
        internal static ApiRenderEngine.RenderPriority apiRenderEnginePriority() { return (ApiRenderEngine.RenderPriority)Engine.Priority; }
        internal static void apiRenderEngineSetPriority(ApiRenderEngine.RenderPriority priority) { Engine.Priority = (int)priority; }
        internal static void apiRenderEngineSetDeviceUsedForTonemapping(uint index, bool use) { if (index < Engine.TonemapDevices.Length) Engine.TonemapDevices[index] = use; }
        internal static bool apiRenderEngineDeviceUsedForTonemapping(uint index) { return index < Engine.TonemapDevices.Length && Engine.TonemapDevices[index]; }
        // The stand-in's devices have no settings program.
        internal static void apiRenderEngineOpenDeviceSettings() { }
        internal static RenderDeviceState apiRenderEngineRenderDeviceState(uint index)
        {
            var state = index >= Engine.DeviceNames.Length ? M.RenderDeviceState.Unknown
                      : !Engine.RenderDevices[index] ? M.RenderDeviceState.Disabled
                      : Engine.Started ? M.RenderDeviceState.ActiveOk : M.RenderDeviceState.Enabled;
            return (RenderDeviceState)state;
        }
        internal static RenderError apiRenderEngineRenderDeviceErrorCode(uint index) { return (RenderError)(Engine.Started ? M.RenderError.None : M.RenderError.ActivationRequired); }
        internal static sbyte* apiRenderEngineErrorCodeToString(RenderError code) { return Native.Str(((M.RenderError)code).ToString()); }
        internal static sbyte* apiRenderEngineRenderDeviceErrorMessage(uint index) { return apiRenderEngineErrorCodeToString(apiRenderEngineRenderDeviceErrorCode(index)); }
        internal static void apiRenderEngineSaveRenderDeviceConfig() { }
        internal static bool apiRenderEngineOutOfCoreEnabled() { return Engine.OutOfCore; }
        internal static void apiRenderEngineEnableOutOfCore(ulong limit, ulong headroom) { Engine.OutOfCore = true; Engine.OutOfCoreLimit = limit; Engine.OutOfCoreHeadroom = headroom; }
        internal static void apiRenderEngineDisableOutOfCore() { Engine.OutOfCore = false; }
        internal static ulong apiRenderEngineOutOfCoreGpuHeadroom() { return Engine.OutOfCoreHeadroom; }
        internal static void apiRenderEngineSetCoreLimit(uint maxCores) { Engine.CoreLimit = maxCores; }
        internal static void apiRenderEngineDisableCoreLimit() { Engine.CoreLimit = 0; }
        internal static void apiRenderEnginePauseRendering() { Engine.Pause(true); }
        internal static void apiRenderEngineContinueRendering() { Engine.Pause(false); }
        internal static bool apiRenderEngineRenderingPaused() { return Engine.Paused; }
        internal static void apiRenderEngineRestartRendering() { Engine.Restart(); }
        internal static void apiRenderEngineStopRendering() { Engine.Stop(); }
        internal static sbyte* apiRenderEngineToString(ApiRenderEngine.RenderPriority priority) { return Native.Str(((M.RenderPriority)priority).ToString()); }
        internal static sbyte* apiRenderEngineToString(ImageSaveType type) { return Native.Str(((M.ImageSaveType)type).ToString()); }
    }
}
