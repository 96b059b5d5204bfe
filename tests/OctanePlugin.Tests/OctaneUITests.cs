using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using ManagedOctane;
using OctaneUI;
using OctaneUI.Properties;
using Xunit;

namespace OctanePlugin.Tests
{
    /// <summary>
    /// The host's side of the native plug-in half (stand-in): its scene's cameras and what the
    /// plug-in told it.
    /// </summary>
    internal static class Host
    {
        [DllImport("OctanePlugin.mcx")] internal static extern void Host_AddCamera(string name);
        [DllImport("OctanePlugin.mcx")] internal static extern void Host_RemoveCamera(string name);
        [DllImport("OctanePlugin.mcx")] internal static extern int Host_Time();
        [DllImport("OctanePlugin.mcx")] internal static extern int Host_AnimationMode();
        [DllImport("OctanePlugin.mcx")] internal static extern int Host_RenderTargetChanges();
        [DllImport("OctanePlugin.mcx")] internal static extern void Host_AnimationSettings(out int type, out IntPtr prefix, out IntPtr directory, out int cameraBlur, out int objectBlur);
        [DllImport("OctanePlugin.mcx")] internal static extern void Host_TaskSettings(uint taskId, out int enabled, out IntPtr executable, out IntPtr arguments, out uint count);
    }

    public class OctaneUITests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own marker directory, named with a GUID in "N" format (32
        /// hex digits, no hyphens), so marker files from parallel or repeated runs never collide.
        /// </summary>
        private readonly string _marks = Path.Combine(Path.GetTempPath(), "octane-tasks-" + Guid.NewGuid().ToString("N"));

        public OctaneUITests()
        {
            Directory.CreateDirectory(_marks);
        }

        public void Dispose()
        {
            // Removing the markers and then writing tasks 0 to 3 back as disabled, with no
            // program, no arguments and a count of 0, keeps one test's task settings from carrying
            // into the next.
            Directory.Delete(_marks, true);
            foreach (uint task in new uint[] { 0, 1, 2, 3 })
                TaskViewModel.LoadSettings(task, false, null, null, 0);
        }

        /// <summary>
        /// The tasks run /bin/touch with this path as their argument, so the file's existence is
        /// what shows that a task actually ran.
        /// </summary>
        private string Mark(string name)
        {
            return Path.Combine(_marks, name);
        }

        /// <summary>
        /// Polls up to 100 times, 50 ms apart (about five seconds), because a task's program runs
        /// on its own schedule. The final check catches a file created after the last sleep.
        /// </summary>
        private static bool Appears(string file)
        {
            for (int i = 0; i < 100 && !File.Exists(file); i++)
                Thread.Sleep(50);
            return File.Exists(file);
        }

        /// <summary>
        /// Finds the index of the pin whose id matches, then calls the editor factory with the
        /// node, that index, the pin's info and the node connected to it. First throws if the node
        /// has no such pin.
        /// </summary>
        private static PinViewModel Editor(ApiNode node, PinId pin, Func<ApiNode, uint, ApiNodePinInfo, ApiNode, PinViewModel> create)
        {
            // PinCount is cast to int only because Enumerable.Range takes int bounds.
            uint index = Enumerable.Range(0, (int)node.PinCount).Select(i => (uint)i).First(i => node.PinIdIx(i) == pin);
            return create(node, index, node.PinInfoIx(index), node.InputNodeIx(index));
        }

        [Fact]
        public void TasksRunTheirProgramsAtTheEndOfARenderAndAtASampleCount()
        {
            EngineStandIn.NewRenderTarget(20, new Int32_2(8, 8));
            var monitor = new RenderMonitor();
            var tasks = new TaskViewModel(monitor)
            {
                EndOfRenderExecutable = "/bin/touch", EndOfRenderArguments = Mark("end"), EndOfRenderEnabled = true,
                SampleCountExecutable = "/bin/touch", SampleCountArguments = Mark("samples"), SampleCount = 10, SampleCountEnabled = true
            };
            // Every new statistics set is passed to the monitor, which is what drives the tasks.
            // Each set is disposed once Update returns.
            ApiRenderEngine.SetOnNewStatisticsCallback(userData => { using (var stats = ApiRenderEngine.GetRenderResultStatistics()) monitor.Update(stats); }, null);
            try
            {
                EngineStandIn.SetStarted(true);
                ApiRenderEngine.RestartRendering();
                Assert.True(Appears(Mark("samples")));
                Assert.True(Appears(Mark("end")));
            }
            finally
            {
                // The engine is stopped and the callback cleared even on failure, so later tests
                // are not fed by this test's monitor.
                EngineStandIn.SetStarted(false);
                ApiRenderEngine.SetOnNewStatisticsCallback(null, null);
            }

            // Once fired, both tasks are expected to have switched themselves off. The host's copy
            // of task 1 (the sample-count task here) shows it disabled while still keeping its
            // arguments and count of 10.
            Assert.False(tasks.EndOfRenderEnabled);
            Assert.False(tasks.SampleCountEnabled);
            int enabled;
            IntPtr executable, arguments;
            uint count;
            Host.Host_TaskSettings(1, out enabled, out executable, out arguments, out count);
            Assert.Equal(0, enabled);
            Assert.Equal(Mark("samples"), Marshal.PtrToStringAnsi(arguments));
            Assert.Equal(10u, count);
        }

        [Fact]
        public void AnimationTasksRunAtTheirFrameAndAtTheEndAndHoldTheRenderTasksUntilTheSequenceEnds()
        {
            EngineStandIn.NewRenderTarget(4, new Int32_2(8, 8));
            var monitor = new RenderMonitor();
            var tasks = new TaskViewModel(monitor)
            {
                FrameCountExecutable = "/bin/touch", FrameCountArguments = Mark("frame"), FrameCount = 2, FrameCountEnabled = true,
                EndOfAnimationExecutable = "/bin/touch", EndOfAnimationArguments = Mark("animation"), EndOfAnimationEnabled = true,
                EndOfRenderExecutable = "/bin/touch", EndOfRenderArguments = Mark("end"), EndOfRenderEnabled = true
            };

            // The frame task is set to fire at frame 2, so reporting frames 1 and then 2 inside a
            // started sequence must create its marker.
            tasks.AnimationStarted();
            tasks.SetFrameCount(1);
            tasks.SetFrameCount(2);
            Assert.True(Appears(Mark("frame")));
            // The animation marker is deleted after this first run, so the check at the end can
            // show that the cancelled sequence below does not run the task again.
            tasks.SetEndOfAnimation(true);
            Assert.True(Appears(Mark("animation")));
            File.Delete(Mark("animation"));

            // A sequence that is cancelled after an image completed: the end-of-render task waits
            // for the sequence's end, then runs for the next image.
            var completed = new AutoResetEvent(false);
            // Signals the wait below as soon as the monitor reports a finished image.
            monitor.ImageCompleted += (sender, e) => completed.Set();
            ApiRenderEngine.SetOnNewStatisticsCallback(userData => { using (var stats = ApiRenderEngine.GetRenderResultStatistics()) monitor.Update(stats); }, null);
            try
            {
                EngineStandIn.SetStarted(true);
                // Starting a sequence before the render puts the image inside an animation, which
                // is why end-of-render is still enabled after the image completes.
                tasks.AnimationStarted();
                ApiRenderEngine.RestartRendering();
                Assert.True(completed.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.True(tasks.EndOfRenderEnabled);
                tasks.SetEndOfAnimation(false);
                ApiRenderEngine.RestartRendering();
                Assert.True(Appears(Mark("end")));
            }
            finally
            {
                EngineStandIn.SetStarted(false);
                ApiRenderEngine.SetOnNewStatisticsCallback(null, null);
            }
            // Ending the sequence with false, as a cancellation, must not start the
            // end-of-animation task a second time.
            Assert.False(File.Exists(Mark("animation")));
        }

        [Fact]
        public void TheCameraListIsMergedFromTheHostAndTheChoiceReachesIt()
        {
            // The cameras are added as B and then A, yet A is expected first, so the manager sorts
            // the host's names. "Camera 0" later sorts before "Camera A".
            Host.Host_AddCamera("Camera B");
            Host.Host_AddCamera("Camera A");
            try
            {
                var cameras = new CameraManager();
                Assert.Equal(new[] { "Camera A", "Camera B" }, cameras.Cameras);

                // In this test the host's removal and addition show up only after UpdateCameraList
                // is called.
                Host.Host_RemoveCamera("Camera B");
                Host.Host_AddCamera("Camera 0");
                cameras.UpdateCameraList();
                Assert.Equal(new[] { "Camera 0", "Camera A" }, cameras.Cameras);

                // The chosen camera is passed on to the host. A refresh keeps the choice because
                // "Camera A" still exists there.
                cameras.Camera = "Camera A";
                Assert.Equal("Camera A", cameras.GetCurrentCameraName());
                cameras.UpdateCameraList();
                Assert.Equal("Camera A", cameras.Camera);
            }
            finally
            {
                // All three names are removed whatever point the test reached, so later tests
                // start with no cameras from this one.
                Host.Host_RemoveCamera("Camera 0");
                Host.Host_RemoveCamera("Camera A");
                Host.Host_RemoveCamera("Camera B");
            }
        }

        [Fact]
        public void DeviceActivityAndPriorityReachTheEngine()
        {
            // Activate fills the device list, and two devices are expected from the engine.
            // RenderPriority.Count is not offered as a choice.
            var settings = new DeviceSettingsViewModel();
            settings.Activate();
            Assert.Equal(2, settings.Devices.Count);
            Assert.DoesNotContain(RenderPriority.Count, settings.RenderPriorityList);
            try
            {
                // Turning off device 1 reaches the engine for that device only: device 0 stays in
                // use, and device 1's name drops out of ActiveDevices.
                settings.Devices[1].UsedForRendering = false;
                Assert.False(ApiRenderEngine.IsDeviceUsedForRendering(1));
                Assert.True(ApiRenderEngine.IsDeviceUsedForRendering(0));
                Assert.DoesNotContain(settings.Devices[1].Name, settings.ActiveDevices);

                settings.Devices[1].UsingPriority = true;
                Assert.True(ApiRenderEngine.DeviceUsesPriority(1));

                // A priority change goes both to the engine and to the saved settings, stored
                // there as its int value.
                settings.RenderPriority = RenderPriority.High;
                Assert.Equal(RenderPriority.High, ApiRenderEngine.RenderPriority);
                Assert.Equal((int)RenderPriority.High, Settings.Default.RenderPriority);
            }
            finally
            {
                // Restores device 1 and the Low priority, so later tests see the engine as this
                // test found it.
                settings.Devices[1].UsedForRendering = true;
                settings.Devices[1].UsingPriority = false;
                settings.RenderPriority = RenderPriority.Low;
            }
        }

        [Fact]
        public void PreferencesPersist()
        {
            try
            {
                // Setting these properties writes through to the saved settings. Reload re-reads
                // the stored values and discards any unsaved in-memory changes, so the fresh view
                // models below prove the values were saved and not just held.
                var preferences = new PreferencesViewModel();
                preferences.ThinHair = 0.08f;
                preferences.HighResTrees = false;
                // The statistics flag is expected in the project manager's application preferences
                // rather than in Settings.Default.
                new OctaneLiveViewModel().AllowStatisticsCollection = true;
                Settings.Default.Reload();

                Assert.Equal(0.08f, new PreferencesViewModel().ThinHair);
                Assert.False(new PreferencesViewModel().HighResTrees);
                Assert.True(ApiProjectManager.ApplicationPreferences.GetBool(AttributeId.A_ALLOW_STATISTICS_COLLECTION));
            }
            finally
            {
                // Reset puts every setting back to its default, and the asserts after it expect
                // 0.04 and true.
                Settings.Default.Reset();
            }
            Assert.Equal(0.04f, new PreferencesViewModel().ThinHair);
            Assert.True(new PreferencesViewModel().HighResTrees);
        }

        [Fact]
        public void PinEditorsWriteTheirNodes()
        {
            // Records the host's count of render-target changes, so the end of the test can expect
            // exactly six more from the edits below.
            var target = EngineStandIn.NewRenderTarget();
            var kernel = target.InputNode(PinId.P_KERNEL);
            var changes = Host.Host_RenderTargetChanges();

            // Value is read from the node when asked: a change made straight on the kernel after
            // the editor was built is seen at once.
            var denoiser = (BooleanNodeViewModel)Editor(kernel, PinId.P_DENOISER, (n, i, p, v) => new BooleanNodeViewModel(n, i, p, v));
            Assert.False(denoiser.Value);
            kernel.SetPinValue(PinId.P_DENOISER, true);
            Assert.True(denoiser.Value);

            var samples = (IntNodeViewModel)Editor(kernel, PinId.P_MAX_SAMPLES, (n, i, p, v) => new IntNodeViewModel(n, i, p, v));
            // An int pin's editor holds one entry per component, and a single int has exactly one.
            samples.Values.Single().Value = 77;
            Assert.Equal(77, kernel.GetPinInt(PinId.P_MAX_SAMPLES));

            var camera = target.InputNode(PinId.P_CAMERA);
            // A three-float pin gets three entries. Setting Y (index 1) from 0.5 to 4 writes the
            // whole vector back, keeping X at 0 and Z at 1.
            var position = (FloatNodeViewModel)Editor(camera, PinId.P_POSITION, (n, i, p, v) => new FloatNodeViewModel(n, i, p, v));
            Assert.Equal(3, position.Values.Count);
            Assert.Equal(0.5f, position.Values[1].Value);
            position.Values[1].Value = 4.0f;
            Assert.Equal(new Float_3(0, 4, 1), camera.GetPinFloat3(PinId.P_POSITION));

            var imager = target.InputNode(PinId.P_IMAGER);
            var response = (EnumNodeViewModel)Editor(imager, PinId.P_RESPONSE, (n, i, p, v) => new EnumNodeViewModel(n, i, p, v));
            // List is indexed by the enum's value and holds the names shown to the user.
            Assert.Equal("SRGB", response.List[(int)ResponseCurveId.SRGB]);
            response.Value = (int)ResponseCurveId.SRGB;
            Assert.Equal((int)ResponseCurveId.SRGB, imager.GetPinInt(PinId.P_RESPONSE));

            // The texture node is created in the project's root graph and is not linked to the
            // render target.
            var image = ApiNode.Create(NodeType.NT_TEX_IMAGE, ApiProjectManager.RootNodeGraph);
            var transform = (TransformValueNodeViewModel)Editor(image, PinId.P_TRANSFORM, (n, i, p, v) => new TransformValueNodeViewModel(n, i, p, v));
            // A scale of 2 on X rotated 90° about Z turns column 0 into (0, 2, 0), giving
            // matrix[0].X = 0 and matrix[1].X = 2. The Y translation of 0.5 lands in matrix[1].W.
            // Five decimal places of tolerance absorb the float error of cos 90°.
            transform.S_X = 2.0f;
            transform.T_Y = 0.5f;
            transform.R_Z = 90.0f;
            var matrix = image.GetPinMatrix("transform");
            Assert.Equal(0.0f, matrix[0].X, 5);
            Assert.Equal(2.0f, matrix[1].X, 5);
            Assert.Equal(0.5f, matrix[1].W, 5);

            // The target's mesh pin has no node connected, so the editor has no nested view model.
            var mesh = (DefaultNodeViewModel)Editor(target, PinId.P_MESH, (n, i, p, v) => new DefaultNodeViewModel(n, i, p, v));
            Assert.Null(mesh.NodeViewModel);

            Assert.Equal(changes + 6, Host.Host_RenderTargetChanges());
        }

        [Fact]
        public void TheResolutionEditorKeepsALockedAspectRatio()
        {
            var film = EngineStandIn.NewRenderTarget().InputNode(PinId.P_FILM_SETTINGS);
            var resolution = (Int2ResolutionNodeViewModel)Editor(film, PinId.P_RESOLUTION, (n, i, p, v) => new Int2ResolutionNodeViewModel(n, i, p, v));
            // With 1000 by 500 locked, the ratio is X/Y = 2. Setting X to 800 then gives Y = 800 /
            // 2 = 400 on both the editor and the node.
            resolution.X = 1000;
            resolution.Y = 500;
            resolution.LockAspectRatio = true;
            Assert.Equal(2.0f, resolution.AspectRatio);

            resolution.X = 800;
            Assert.Equal(400, resolution.Y);
            Assert.Equal(400, film.GetPinInt2(PinId.P_RESOLUTION).Y);

            // Once unlocked, X changes alone: 640 leaves Y at 400.
            resolution.LockAspectRatio = false;
            resolution.X = 640;
            Assert.Equal(new Int32_2(640, 400), film.GetPinInt2(PinId.P_RESOLUTION));
        }

        [Fact]
        public void AttributesAreEditedByTheirType()
        {
            // A separate root graph keeps these nodes out of the project's own graph.
            var graph = ApiRootNodeGraph.Create();
            var mesh = ApiNode.Create(NodeType.NT_TRANSFORM_VALUE, graph);
            // The value's runtime type has to match the attribute: Float_3 for rotation, Int32_2
            // for a resolution and string for a file name.
            var rotation = new AttributeViewModel(mesh, mesh.AttrInfo(AttributeId.A_ROTATION));
            Assert.Equal("rotation", rotation.Name);
            rotation.Value = new Float_3(10, 20, 30);
            Assert.Equal(new Float_3(10, 20, 30), mesh.GetFloat3(AttributeId.A_ROTATION));
            Assert.Equal(new Float_3(10, 20, 30), rotation.Value);

            var resolution = ApiNode.Create(NodeType.NT_IMAGE_RESOLUTION, graph);
            var size = new AttributeViewModel(resolution, resolution.AttrInfo(AttributeId.A_VALUE));
            size.Value = new Int32_2(3, 4);
            Assert.Equal(4, resolution.GetInt2(AttributeId.A_VALUE).Y);

            var file = ApiNode.Create(NodeType.NT_FILE, graph);
            var name = new AttributeViewModel(file, file.AttrInfo(AttributeId.A_FILENAME));
            name.Value = "scene.png";
            Assert.Equal("scene.png", file.GetString(AttributeId.A_FILENAME));
        }

        [Fact]
        public void TheAnimationModelFollowsItsSettingsTimeAndFrames()
        {
            AnimationModel.LoadSettings(SaveFileType.JPEG, "shot", "/tmp/frames", true, false);
            var model = new AnimationModel(null);
            var view = new AnimationViewModel(model);
            // The file type's string form is display text, not the enum's name.
            Assert.Equal("JPEG with Backdrop", view.FileType.ToString());
            Assert.True(model.IsGenerateEnabled);
            Assert.False(model.IsRenderEnabled);

            // Turning camera blur off flips which of generate and render is enabled, and pushes
            // the settings to the host, where camera blur reads back as 0.
            model.CameraBlurEnabled = false;
            Assert.False(model.IsGenerateEnabled);
            Assert.True(model.IsRenderEnabled);
            int type, cameraBlur, objectBlur;
            IntPtr prefix, directory;
            Host.Host_AnimationSettings(out type, out prefix, out directory, out cameraBlur, out objectBlur);
            Assert.Equal((int)SaveFileType.JPEG, type);
            Assert.Equal("shot", Marshal.PtrToStringAnsi(prefix));
            Assert.Equal("/tmp/frames", Marshal.PtrToStringAnsi(directory));
            Assert.Equal(0, cameraBlur);

            // An empty file name prefix disables rendering.
            model.FilenamePrefix = "";
            Assert.False(model.IsRenderEnabled);

            // At 24 per frame, time 48 is frame 2 and 240 is frame 10. With the sequence starting
            // at 100, the current sequence frame is 100 + 2 = 102. Moving to frame 5 sets the host
            // time to 5 × 24 = 120 and the sequence frame to 105.
            model.SetTime(48, 240, 24);
            model.SequenceStart = 100;
            Assert.Equal(2, view.Frame);
            Assert.Equal(10, view.MaxFrame);
            Assert.Equal(102, view.SequenceCurrent);
            view.Frame = 5;
            Assert.Equal(120, Host.Host_Time());
            Assert.Equal(105, model.SequenceCurrent);
        }
    }
}
