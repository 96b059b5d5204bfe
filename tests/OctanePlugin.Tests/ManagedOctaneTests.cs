/*
 * xUnit tests that drive the ManagedOctane wrapper end to end: graphs and node connections,
 * attribute and pin values, animation, type and render-pass info, the licence refusal of
 * ApiMode.Start, rendering and saving passes through callbacks, change observers, VdbInfo release
 * and matrix math. Most tests build their own ApiRootNodeGraph. The render tests instead go
 * through EngineStandIn, which resets the project's root graph and flips the engine's private
 * started flag by reflection. The render tests change static engine state, so their finally blocks
 * restore the flag, the callbacks and the tonemapped passes before any later test runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using ManagedOctane;
using Xunit;


namespace OctanePlugin.Tests
{
    /// <summary>
    /// Helpers for the render tests. Unlike the other tests, these place the render target in the
    /// project's root graph.
    /// </summary>
    internal static class EngineStandIn
    {
        /// <summary>
        /// Puts the render-engine stand-in into the started state behind its licence check, as
        /// only test code does.
        /// </summary>
        internal static void SetStarted(bool started)
        {
            // Reflection finds the type Octane.Engine in the assembly that defines ApiNode and
            // writes its static private field _started, so the target object passed is null. If
            // either name is not found, the lookup gives null and this line throws
            // NullReferenceException.
            typeof(ApiNode).Assembly.GetType("Octane.Engine").GetField("_started", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, started);
        }

        /// <summary>
        /// A new project whose root graph holds one render target with its default inputs.
        /// </summary>
        internal static ApiNode NewRenderTarget()
        {
            // ResetProject runs before the target is made, so the target is created in the root
            // graph of the reset project, not one left by an earlier test.
            ApiProjectManager.ResetProject();
            return ApiNode.Create(NodeType.NT_RENDERTARGET, ApiProjectManager.RootNodeGraph);
        }

        /// <summary>
        /// The same, rendering up to the given samples per pixel on a film of the given size.
        /// </summary>
        internal static ApiNode NewRenderTarget(int maxSamples, Int32_2 resolution)
        {
            var target = NewRenderTarget();
            // Create without a third argument gives the target its default input nodes, so
            // InputNode returns the kernel node here instead of null. The sample cap is written to
            // that node's pin.
            target.InputNode(PinId.P_KERNEL).SetPinValue(PinId.P_MAX_SAMPLES, maxSamples);
            // The film-settings test shows this call with true leaving an NT_IMAGE_RESOLUTION node
            // on the resolution pin. The render tests then expect that size back as the image
            // size.
            target.InputNode(PinId.P_FILM_SETTINGS).SetPinValue(PinId.P_RESOLUTION, resolution, true);
            return target;
        }
    }

    /// <summary>
    /// Tests in one class run one after another under xUnit's default. The render tests here share
    /// the engine's static started flag and callbacks.
    /// </summary>
    public class ManagedOctaneTests
    {
        [Fact]
        public void NodesAreCreatedConnectedAndFoundInAGraph()
        {
            var graph = ApiRootNodeGraph.Create();
            // Passing false creates the node without input nodes, so its camera pin starts empty,
            // as the next assertion expects.
            var target = ApiNode.Create(NodeType.NT_RENDERTARGET, graph, false);
            var camera = ApiNode.Create(NodeType.NT_CAM_THINLENS, graph);
            var kernel = ApiNode.Create(NodeType.NT_KERN_PATHTRACING, graph);

            Assert.Null(target.InputNode(PinId.P_CAMERA));
            // Only node types whose output fits the pin are accepted. The camera's output type
            // matches the camera pin; the kernel's does not.
            Assert.True(target.CanConnectTo(PinId.P_CAMERA, camera));
            Assert.False(target.CanConnectTo(PinId.P_CAMERA, kernel));
            target.ConnectTo(PinId.P_CAMERA, camera);

            Assert.Equal(camera.UniqueId, target.InputNode(PinId.P_CAMERA).UniqueId);
            Assert.Equal(camera.UniqueId, graph.FindNodes(NodeType.NT_CAM_THINLENS).Single().UniqueId);
            // The name searched is the render target type's default name.
            Assert.Equal(target.UniqueId, graph.FindItemsByName("Render target").Single().UniqueId);
            Assert.Equal(graph.UniqueId, camera.GraphOwner.UniqueId);
            // The camera was created with default inputs, and the FOV value node it got is owned
            // by its pin.
            Assert.True(camera.InputNode(PinId.P_FOV).PinOwned);

            // Destroying the camera also empties the pin that held it and removes it from the
            // graph's search.
            camera.Destroy();
            Assert.Null(target.InputNode(PinId.P_CAMERA));
            Assert.Empty(graph.FindNodes(NodeType.NT_CAM_THINLENS));
        }

        [Fact]
        public void CycleCheckRefusesAConnectionBackToItself()
        {
            var graph = ApiRootNodeGraph.Create();
            // Gradient nodes have a texture input pin, so two of them can feed each other.
            var first = ApiNode.Create(NodeType.NT_TEX_GRADIENT, graph);
            var second = ApiNode.Create(NodeType.NT_TEX_GRADIENT, graph);
            first.ConnectTo(PinId.P_INPUT, second, true, true);

            // first already takes its input from second, so linking second's input back to first
            // would close a loop and is refused.
            Assert.False(second.CanConnectTo(PinId.P_INPUT, first, true));
            // The test expects this call to return without throwing and without making the loop.
            second.ConnectTo(PinId.P_INPUT, first, true, true);
            Assert.NotEqual(first.UniqueId, second.InputNode(PinId.P_INPUT).UniqueId);
        }

        [Fact]
        public void AttributeValuesRoundTripByIdNameAndIndex()
        {
            var graph = ApiRootNodeGraph.Create();
            var mesh = ApiNode.Create(NodeType.NT_GEO_MESH, graph);
            var vertices = new[] { new Float_3(1, 2, 3), new Float_3(4, 5, 6) };
            mesh.Set(AttributeId.A_VERTICES, vertices);
            // Attributes can be named by their label: the lowercase words of the id without its A_
            // prefix.
            mesh.Set("poly vertex indices", new[] { 0, 1, 0 });
            Assert.Equal(vertices, mesh.GetFloat3Array(AttributeId.A_VERTICES));
            // Index 1 is the mesh's second attribute, the poly vertex indices just set by name.
            Assert.Equal(new[] { 0, 1, 0 }, mesh.GetIntArrayIx(1));

            var scatter = ApiNode.Create(NodeType.NT_GEO_SCATTER, graph);
            var transforms = new[] { MatrixF.MakeTranslation(1, 2, 3), MatrixF.MakeScale(2, 2, 2) };
            scatter.Set(AttributeId.A_TRANSFORMS, transforms);
            Assert.True(scatter.GetMatrixArray(AttributeId.A_TRANSFORMS).SequenceEqual(transforms));

            var value = ApiNode.Create(NodeType.NT_FLOAT, graph);
            value.Set(AttributeId.A_VALUE, new Float_3(0.5f, 1.5f, 2.5f));
            Assert.Equal(new Float_3(0.5f, 1.5f, 2.5f), value.GetFloat3(AttributeId.A_VALUE));
            // Reading a Float3 attribute as one float is expected to give its first component.
            Assert.Equal(0.5f, value.GetFloat("value"));

            var text = ApiNode.Create(NodeType.NT_STRING, graph);
            // Non-ASCII text checks that strings keep their characters through the set and get.
            text.Set(AttributeId.A_VALUE, "ünïcode");
            Assert.Equal("ünïcode", text.GetString(AttributeId.A_VALUE));

            var resolution = ApiNode.Create(NodeType.NT_IMAGE_RESOLUTION, graph);
            resolution.Set(AttributeId.A_VALUE, new Int32_2(640, 480));
            Assert.Equal(480, resolution.GetInt2(AttributeId.A_VALUE).Y);
            // Clearing puts the attribute back to its default of 1024 by 512.
            resolution.ClearAttr(AttributeId.A_VALUE);
            Assert.Equal(1024, resolution.GetInt2(AttributeId.A_VALUE).X);
        }

        [Fact]
        public void AnimatedValuesFollowTheTimeOfTheGraph()
        {
            var graph = ApiRootNodeGraph.Create();
            var value = ApiNode.Create(NodeType.NT_ENUM, graph);
            // Three looped samples. The expected values below fit one sample per time unit over a
            // span of 3.
            value.SetAnim(AttributeId.A_VALUE, new ApiTimeSampling(1.0f, 3.0f, AnimationType.Loop), new[] { 10, 20, 30 });
            Assert.True(value.IsAnimated(AttributeId.A_VALUE));

            // At 1.5 the second sample (20) applies. At 3.2 the time wraps past the end of the
            // span to 0.2, which falls in the first sample (10).
            graph.UpdateTime(1.5f, true);
            Assert.Equal(20, value.GetInt(AttributeId.A_VALUE));
            graph.UpdateTime(3.2f, true);
            Assert.Equal(10, value.GetInt(AttributeId.A_VALUE));

            // With the animation cleared the attribute reads 0, since no plain value was ever set
            // on it.
            value.ClearAnim(AttributeId.A_VALUE);
            Assert.Equal(0, value.GetInt(AttributeId.A_VALUE));
        }

        [Fact]
        public void PinValuesAreWrittenToTheNodesThePinsHold()
        {
            var graph = ApiRootNodeGraph.Create();
            var camera = ApiNode.Create(NodeType.NT_CAM_THINLENS, graph);
            // Setting a pin value writes into the node the pin holds, here the FOV node's Float3
            // value, whose X carries the single float.
            camera.SetPinValue(PinId.P_FOV, 45.0f);
            camera.SetPinValue(PinId.P_POSITION, new Float_3(1, 2, 3));
            Assert.Equal(45.0f, camera.InputNode(PinId.P_FOV).GetFloat3(AttributeId.A_VALUE).X);
            Assert.Equal(new Float_3(1, 2, 3), camera.GetPinFloat3("position"));

            // Made without inputs, the film node has no resolution node until the next call puts
            // one there.
            var film = ApiNode.Create(NodeType.NT_FILM_SETTINGS, graph, false);
            film.SetPinValue(PinId.P_RESOLUTION, new Int32_2(320, 200), true);
            Assert.Equal(NodeType.NT_IMAGE_RESOLUTION, film.InputNode(PinId.P_RESOLUTION).Type);
            Assert.Equal(200, film.GetPinInt2(PinId.P_RESOLUTION).Y);

            var image = ApiNode.Create(NodeType.NT_TEX_IMAGE, graph);
            // The matrix's translation ends up in the transform node's translation attribute.
            // Reading the pin back as a matrix gives the translation in the W column, so row 1
            // holds Y = 2.
            image.SetPinValue("transform", MatrixF.MakeTranslation(1, 2, 0), true);
            Assert.Equal(new Float_3(1, 2, 0), image.InputNode(PinId.P_TRANSFORM).GetFloat3(AttributeId.A_TRANSLATION));
            Assert.Equal(2.0f, image.GetPinMatrix("transform")[1].W, 5);
        }

        [Fact]
        public void TypeAndRenderPassInfosDescribeTheEngine()
        {
            Assert.Equal(new Version(4, 2, 0, 0), ApiInfo.OctaneVersion);

            var target = ApiInfo.NodeInfo(NodeType.NT_RENDERTARGET);
            Assert.Equal(NodePinType.PT_RENDERTARGET, target.OutType);
            // Seven pins: camera, environment, kernel, imager, film settings, render passes and
            // mesh.
            Assert.Equal(7u, target.PinInfoCount);

            // Pin index 0 is the thin lens camera's first pin, its field of view, whose range ends
            // at 180.
            var fov = ApiInfo.NodePinInfo(NodeType.NT_CAM_THINLENS, 0);
            Assert.Equal(PinId.P_FOV, fov.Id);
            Assert.Equal(NodeType.NT_FLOAT, fov.DefaultNodeType);
            Assert.Equal(180.0f, fov.FloatInfo.DimInfos[0].MaxValue);
            Assert.True(fov.IsValidFor());

            // Pin index 2 of the camera imager is its response curve. Enum labels are the member
            // names, so SRGB is spelled as in ResponseCurveId.
            var response = ApiInfo.NodePinInfo(NodeType.NT_IMAGER_CAMERA, 2);
            Assert.Contains(response.EnumInfo.Values, v => v.Label == "SRGB" && v.Value == (int)ResponseCurveId.SRGB);

            var attribute = ApiInfo.AttributeInfo(NodeType.NT_IMAGE_RESOLUTION, 0);
            Assert.Equal(AttributeType.AT_INT2, attribute.Type);
            Assert.Equal(1024, attribute.DefaultInts.X);
            Assert.True(attribute.ValidFor());

            NodeGraphType[] graphTypes;
            NodeType[] nodeTypes;
            // Texture pins accept nodes whose output type is a texture. The RGB colour node fits;
            // the float value node, whose output is a float, does not.
            ApiInfo.GetCompatibleTypes(NodePinType.PT_TEXTURE, out graphTypes, out nodeTypes);
            Assert.Contains(NodeType.NT_TEX_RGB, nodeTypes);
            Assert.DoesNotContain(NodeType.NT_FLOAT, nodeTypes);

            // Every pass id is mapped to its info, and the beauty pass comes first.
            var passes = ApiInfo.GetAllRenderPassIds().Select(ApiInfo.RenderPassInfo).ToList();
            Assert.Equal(RenderPassId.BEAUTY, passes[0].RenderPassId);
            var depth = passes.Single(p => p.RenderPassId == RenderPassId.Z_DEPTH);
            // Z-depth is an info pass and maps to its pin on the render passes node in both
            // directions.
            Assert.True(depth.IsInfoPass);
            Assert.Equal(PinId.P_RENDER_PASS_Z_DEPTH, depth.PinId);
            Assert.Equal(RenderPassId.Z_DEPTH, ApiInfo.PinIdToRenderPassId(PinId.P_RENDER_PASS_Z_DEPTH));
        }

        [Fact]
        public void StartIsRefusedWithTheReasonOfTheLicence()
        {
            string error;
            // Without a valid plugin licence Start returns false and names the activation result
            // in the error text. The render tests therefore set the started flag through
            // EngineStandIn instead.
            Assert.False(ApiMode.Start("PLUGIN_ID", false, out error));
            Assert.Contains(ActivationResult.PluginLicenseInvalid.ToString(), error);
            Assert.False(ApiMode.IsStarted);
        }

        [Fact]
        public void AStartedEngineRendersTheRenderTargetThroughTheCallbacks()
        {
            // At most 20 samples per pixel on a 16 by 8 film.
            var target = EngineStandIn.NewRenderTarget(20, new Int32_2(16, 8));
            // The Z-depth pass is switched on and made the only tonemapped pass, so the last image
            // delivered is expected to be a Z-depth image.
            target.InputNode(PinId.P_RENDER_PASSES).SetPinValue(PinId.P_RENDER_PASS_Z_DEPTH, true);
            ApiRenderEngine.SetAsyncTonemapRenderPasses(new[] { RenderPassId.Z_DEPTH });

            var images = new List<ApiRenderImage>();
            var finished = new ManualResetEventSlim();
            RenderPassId[] statisticsPasses = null;
            // Callbacks arrive while the test thread waits on the event, so the list is locked on
            // every add and read.
            ApiRenderEngine.SetOnNewImageCallback((renderImages, userData) => { lock (images) images.AddRange(renderImages); }, null);
            ApiRenderEngine.SetOnNewStatisticsCallback(userData =>
            {
                using (var stats = ApiRenderEngine.GetRenderResultStatistics())
                {
                    statisticsPasses = stats.RenderPasses;
                    // The event is set once the Z-depth pass is finished with its full 20 samples
                    // per pixel.
                    if (stats.Finished(RenderPassId.Z_DEPTH) && stats.SamplesPerPixel(RenderPassId.Z_DEPTH) == 20)
                        finished.Set();
                }
            }, null);
            try
            {
                // Restarting while the engine is not started is expected to give no image within
                // 100 milliseconds.
                ApiRenderEngine.RestartRendering();
                Thread.Sleep(100);
                Assert.Empty(images);

                EngineStandIn.SetStarted(true);
                // The test expects rendering to get going after this Update. The wait fails the
                // test after 10 seconds.
                ApiChangeManager.Update();
                Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
            }
            finally
            {
                // Restoring the flag, clearing both callbacks and going back to tonemapping only
                // the beauty pass keeps this render from reaching later tests.
                EngineStandIn.SetStarted(false);
                ApiRenderEngine.SetOnNewImageCallback(null, null);
                ApiRenderEngine.SetOnNewStatisticsCallback(null, null);
                ApiRenderEngine.SetAsyncTonemapRenderPasses(new[] { RenderPassId.BEAUTY });
            }
            // Statistics list the beauty pass ahead of the enabled Z-depth pass.
            Assert.Equal(new[] { RenderPassId.BEAUTY, RenderPassId.Z_DEPTH }, statisticsPasses);
            lock (images)
            {
                var last = images.Last();
                Assert.Equal(RenderPassId.Z_DEPTH, last.RenderPassId);
                Assert.Equal(new UInt32_2(16, 8), last.Size);
                // 4 bytes per pixel: 16 × 8 × 4 = 512.
                Assert.Equal(16 * 8 * 4, last.Buffer.Length);
                Assert.Equal(20.0f, last.TonemappedSamplesPerPixel);
                // The first image came before the render finished, with fewer samples than the
                // last.
                Assert.True(images[0].TonemappedSamplesPerPixel < 20.0f);
            }
        }

        [Fact]
        public void AStartedEngineSavesTheRenderPassesUnderTheirExportNames()
        {
            // 4 samples per pixel on a 6 by 3 film. The files go to a new folder with a random
            // name in the temp directory.
            var target = EngineStandIn.NewRenderTarget(4, new Int32_2(6, 3));
            target.InputNode(PinId.P_RENDER_PASSES).SetPinValue(PinId.P_RENDER_PASS_Z_DEPTH, true);
            var folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var exports = new[]
            {
                new RenderPassExport { RenderPassId = RenderPassId.BEAUTY, ExportName = "f0001pass_beauty.png" },
                new RenderPassExport { RenderPassId = RenderPassId.Z_DEPTH, ExportName = "f0001pass_z.png" },
            };
            var finished = new ManualResetEventSlim();
            ApiRenderEngine.SetOnNewStatisticsCallback(userData =>
            {
                using (var stats = ApiRenderEngine.GetRenderResultStatistics())
                    if (stats.Finished(RenderPassId.Z_DEPTH)) finished.Set();
            }, null);
            try
            {
                EngineStandIn.SetStarted(true);
                ApiChangeManager.Update();
                Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
                Assert.True(ApiRenderEngine.SaveRenderPasses(folder, exports, ImageSaveType.PNG8, ExrCompressionType.Zip, false, false));
            }
            finally
            {
                EngineStandIn.SetStarted(false);
                ApiRenderEngine.SetOnNewStatisticsCallback(null, null);
            }
            foreach (var export in exports)
            {
                var bytes = System.IO.File.ReadAllBytes(System.IO.Path.Combine(folder, export.ExportName));
                // Each expected file starts with a text line of pass name, save type, width and
                // height, followed by the pixel bytes.
                var header = System.Text.Encoding.ASCII.GetString(bytes).Split('\n')[0];
                Assert.Equal(export.RenderPassId + " PNG8 6 3", header);
                // The size is the header, its newline and 6 × 3 × 4 = 72 bytes of pixels.
                Assert.Equal(header.Length + 1 + 6 * 3 * 4, bytes.Length);
            }
            // The same save is expected to fail when made after the engine is set back to stopped
            // and with the files already present.
            Assert.False(ApiRenderEngine.SaveRenderPasses(folder, exports, ImageSaveType.PNG8, ExrCompressionType.Zip, false, false));
        }

        [Fact]
        public void ApplicationPreferencesKeepTheirValues()
        {
            // The preferences node is fetched again for each read, so the test checks that values
            // outlast a single handle.
            var preferences = ApiProjectManager.ApplicationPreferences;
            Assert.Equal(NodeType.NT_LOCAL_APP_PREFS, preferences.Type);
            preferences.Set(AttributeId.A_ALLOW_STATISTICS_COLLECTION, true);
            Assert.True(ApiProjectManager.ApplicationPreferences.GetBool(AttributeId.A_ALLOW_STATISTICS_COLLECTION));
            // Setting false last leaves the preference off again.
            preferences.Set(AttributeId.A_ALLOW_STATISTICS_COLLECTION, false);
            Assert.False(ApiProjectManager.ApplicationPreferences.GetBool(AttributeId.A_ALLOW_STATISTICS_COLLECTION));
        }

        [Fact]
        public void ObserversAreNotifiedOfTheChangesTheyAskFor()
        {
            var graph = ApiRootNodeGraph.Create();
            var node = ApiNode.Create(NodeType.NT_BOOL, graph);
            var values = new List<ApiChangeManager.ChangeEventType>();
            var connections = new List<ApiChangeManager.ChangeEventType>();
            // Two observers: one on the node for value changes, one on the graph for connection
            // changes.
            using (var valueObserver = new ApiChangeManager.Observer(e => values.Add(e.Type)))
            using (var connectionObserver = new ApiChangeManager.Observer(e => connections.Add(e.Type)))
            {
                ApiChangeManager.ObserveApiItem(node, valueObserver, (int)ApiChangeManager.ChangeEventType.ITEM_VALUE_CHANGED);
                ApiChangeManager.ObserveApiItem(graph, connectionObserver, (int)ApiChangeManager.ChangeEventType.CONNECTION_CHANGED);
                node.Set(AttributeId.A_VALUE, true);
                // Events are checked after Update. A value change is expected to reach only the
                // value observer, and only once.
                ApiChangeManager.Update();
                Assert.Equal(ApiChangeManager.ChangeEventType.ITEM_VALUE_CHANGED, Assert.Single(values));
                Assert.Empty(connections);

                // After StopObserving, a further change is expected to add no event.
                ApiChangeManager.StopObserving(node, valueObserver);
                node.Set(AttributeId.A_VALUE, false);
                ApiChangeManager.Update();
                Assert.Single(values);
            }
        }

        [Fact]
        public void AVdbInfoThatCouldNotReadItsFileIsReleasedOnlyOnce()
        {
            // A file name that does not exist, made unique by a fresh GUID.
            var vdb = new VdbInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".vdb"));
            Assert.False(vdb.Valid());
            Assert.Equal(0u, vdb.GridCount());
            // The second Dispose is expected not to throw.
            vdb.Dispose();
            vdb.Dispose();
        }

        [Fact]
        public void VectorAndMatrixMath()
        {
            // A quarter turn about Z sends the X axis to the Y axis, compared to 5 decimal places.
            var rotation = MatrixF.MakeRotZ((float)Math.PI / 2);
            var turned = rotation.MultiplyV(new Float_3(1, 0, 0));
            Assert.Equal(0.0f, turned.X, 5);
            Assert.Equal(1.0f, turned.Y, 5);

            var transform = MatrixF.MakeTransformation(RotationOrder.XYZ, new Float_3(0.3f, 0.2f, 0.1f), new Float_3(2, 2, 2), new Float_3(1, 2, 3));
            // Applying the transform and then its inverse gives back (4, 5, 6), checked on Y to 4
            // places.
            var point = transform.Inverse().MultiplyP(transform.MultiplyP(new Float_3(4, 5, 6)));
            Assert.Equal(5.0f, point.Y, 4);
            Assert.False(transform.IsSingular);
            Assert.True(MatrixF.Zero.IsSingular);

            var translation = MatrixF.MakeTranslation(1, 2, 3);
            // The compound operators are called by their op_ names. Every expected value comes
            // from the original translation (1, 2, 3), so the test expects translation itself
            // unchanged after each call: 2 + 2 = 4, 3 × 2 = 6, 1 / 2 = 0.5.
            Assert.Equal(4.0f, MatrixF.op_AdditionAssignment(translation, translation)[1].W);
            Assert.Equal(6.0f, MatrixF.op_MultiplicationAssignment(translation, 2)[2].W);
            Assert.Equal(0.5f, MatrixF.op_DivisionAssignment(translation, 2)[0].W);
            // The translation's row 2 Z entry, 1, becomes 3 under a Z factor of 3.
            Assert.Equal(3.0f, translation.Scale(new Float_3(1, 1, 3))[2].Z);

            Assert.Equal(new Float_3(0, 0, 1), Float_3.Cross(new Float_3(1, 0, 0), new Float_3(0, 1, 0)));
            // 1×4 + 2×5 + 3×6 = 32.
            Assert.Equal(32.0f, Float_3.Dot(new Float_3(1, 2, 3), new Float_3(4, 5, 6)));
        }
    }
}
