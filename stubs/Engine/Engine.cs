/*
 * STAND-IN for the render engine (a renderer is not rebuilt): the licence, the project, the change
 * manager, two devices and a render thread. The licence activation always refuses, so the engine
 * never starts by itself. While started, a restart makes the render thread sample the render
 * target's film in sampling passes up to the kernel's maximum samples, producing a plain image of
 * the film resolution for each chosen render pass and calling the new-image and statistics
 * callbacks after each pass. It saves the latest images of chosen passes as plain files (a short
 * header and the pixels), as it is no image library.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using M = ManagedOctane;

namespace Octane
{
    internal static unsafe class Engine
    {
        internal const uint Version = 4020000;

        // The licence: a plug-in licence is never activated here, so nothing sets these.
        private static bool _activated;
        private static bool _started;

        internal static bool Started
        {
            get { return _started; }
        }

        internal static M.ActivationResult Activate(string pluginId)
        {
            _activated = false;
            return M.ActivationResult.PluginLicenseInvalid;
        }

        internal static void Start()
        {
            _started = _activated;
        }

        internal static void Exit()
        {
            Stop();
            _started = false;
        }

        // The project.
        internal static readonly Graph Root = new Graph((int)M.NodeGraphType.GT_STANDARD, null) { Name = "Project" };
        internal static readonly Node AppPreferences = Scene.CreateNode((int)M.NodeType.NT_LOCAL_APP_PREFS, new Graph((int)M.NodeGraphType.GT_APP_SETTINGS, null), true);
        internal static readonly Node ProjectSettings = Scene.CreateNode((int)M.NodeType.NT_PROJECT_SETTINGS, new Graph((int)M.NodeGraphType.GT_PROJECT_SETTINGS, null), true);
        internal static readonly Node PreviewRenderTarget = Scene.CreateNode((int)M.NodeType.NT_RENDERTARGET, new Graph((int)M.NodeGraphType.GT_STANDARD, null), true);
        internal static readonly Node MaterialBall = Scene.CreateNode((int)M.NodeType.NT_MAT_DIFFUSE, new Graph((int)M.NodeGraphType.GT_STANDARD, null), true);
        internal static string ProjectPath = "";

        internal static Node RenderTarget
        {
            get { return Root.All(false).OfType<Node>().FirstOrDefault(n => n.Def.Type == (int)M.NodeType.NT_RENDERTARGET); }
        }

        // Devices.
        internal static readonly string[] DeviceNames = { "Stand-in GPU 0", "Stand-in GPU 1" };
        internal static readonly int[] ComputeModels = { 75, 86 };
        internal static readonly bool[] RenderDevices = { true, true };
        internal static readonly bool[] DenoiseDevices = { true, false };
        internal static readonly bool[] PriorityDevices = { false, false };
        internal static readonly bool[] TonemapDevices = { true, false };
        internal static int Priority;
        internal static int TonemapType, SubSampleMode, ClayMode;
        internal static float Fps = 24;
        internal static bool OutOfCore;
        internal static ulong OutOfCoreLimit, OutOfCoreHeadroom;
        internal static uint CoreLimit;

        // Callbacks.
        internal static ApiRenderEngine.OnNewImageCallbackT NewImage;
        internal static ApiRenderEngine.OnCallbackT NewStatistics, RenderFailure;
        internal static void* NewImageUserData, NewStatisticsUserData, RenderFailureUserData;

        // The render.
        private static readonly object _lock = new object();
        private static Thread _thread;
        private static bool _rendering, _paused;
        private static uint _width, _height, _samples, _maxSamples;
        private static int[] _passes = new int[0];
        internal static int[] TonemapPasses = { (int)M.RenderPassId.BEAUTY };
        internal static ulong ChangeLevel, ImageChangeLevel, RestartedChangeLevel;
        private static readonly Stopwatch _clock = new Stopwatch();

        internal static bool Paused
        {
            get { return _paused; }
        }

        private static byte[] PinBytes(Node node, M.PinId pin)
        {
            return node == null ? new byte[0] : node.PinBytes(node.P((int)pin));
        }

        private static int PinInt(Node node, M.PinId pin)
        {
            var bytes = PinBytes(node, pin);
            return bytes.Length >= 4 ? BitConverter.ToInt32(bytes, 0) : 0;
        }

        private static bool PinBool(Node node, M.PinId pin)
        {
            var bytes = PinBytes(node, pin);
            return bytes.Length > 0 && bytes[0] != 0;
        }

        private static Node Input(Node node, M.PinId pin)
        {
            var p = node == null ? null : node.P((int)pin);
            return p == null ? null : p.Input as Node;
        }

        /// <summary>
        /// Starts the render of the render target anew, reading its film resolution, maximum
        /// samples and render passes. Without a camera the render fails.
        /// </summary>
        internal static void Restart()
        {
            bool failed = false;
            lock (_lock)
            {
                ChangeLevel++;
                RestartedChangeLevel++;
                var target = RenderTarget;
                _rendering = false;
                if (!_started || target == null)
                    return;
                var resolution = PinBytes(Input(target, M.PinId.P_FILM_SETTINGS), M.PinId.P_RESOLUTION);
                _width = resolution.Length >= 8 ? (uint)Math.Max(BitConverter.ToInt32(resolution, 0), 1) : 1024;
                _height = resolution.Length >= 8 ? (uint)Math.Max(BitConverter.ToInt32(resolution, 4), 1) : 512;
                var kernel = Input(target, M.PinId.P_KERNEL);
                _maxSamples = (uint)Math.Max(PinInt(kernel, M.PinId.P_MAX_SAMPLES), 1);
                var denoiser = PinBool(kernel, M.PinId.P_DENOISER);
                var passes = Input(target, M.PinId.P_RENDER_PASSES);
                _passes = Types.Passes.Where(p => p.Id == M.RenderPassId.BEAUTY
                                                 || (p.Id == M.RenderPassId.BEAUTY_DENOISER_OUTPUT && denoiser)
                                                 || (p.Pin != M.PinId.P_UNKNOWN && PinBool(passes, p.Pin)))
                                      .Select(p => (int)p.Id).ToArray();
                _samples = 0;
                failed = Input(target, M.PinId.P_CAMERA) == null;
                _rendering = !failed;
                _paused = false;
                _clock.Restart();
                if (_thread == null)
                {
                    _thread = new Thread(Loop) { IsBackground = true, Name = "Stand-in render thread" };
                    _thread.Start();
                }
                Monitor.PulseAll(_lock);
            }
            var onFailure = RenderFailure;
            if (failed && onFailure != null)
                onFailure(RenderFailureUserData);
        }

        internal static void Stop()
        {
            lock (_lock)
                _rendering = false;
        }

        internal static void Pause(bool paused)
        {
            lock (_lock)
            {
                _paused = paused;
                if (paused) _clock.Stop(); else _clock.Start();
                Monitor.PulseAll(_lock);
            }
        }

        private static void Loop()
        {
            while (true)
            {
                ApiRenderImage* images;
                uint count;
                lock (_lock)
                {
                    while (!_rendering || _paused)
                        Monitor.Wait(_lock);
                    _samples = Math.Min(_maxSamples, _samples + Math.Max(1, (_maxSamples + 9) / 10));
                    ChangeLevel++;
                    ImageChangeLevel++;
                    images = Images(out count);
                    _rendering = _samples < _maxSamples;
                }
                var onImage = NewImage;
                if (onImage != null)
                    onImage(images, count, NewImageUserData);
                for (int i = 0; i < count; i++)
                    Marshal.FreeHGlobal(new IntPtr(images[i].mBuffer));
                Marshal.FreeHGlobal(new IntPtr(images));
                var onStatistics = NewStatistics;
                if (onStatistics != null)
                    onStatistics(NewStatisticsUserData);
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// One RGBA image of the film for each chosen pass that is rendered.
        /// </summary>
        private static ApiRenderImage* Images(out uint count)
        {
            var passes = TonemapPasses.Where(_passes.Contains).DefaultIfEmpty((int)M.RenderPassId.BEAUTY).ToArray();
            var images = Native.Alloc<ApiRenderImage>(passes.Length);
            for (int i = 0; i < passes.Length; i++)
            {
                var image = &images[i];
                image->mType = (int)M.ImageType.LdrRgba;
                image->mSizeX = _width;
                image->mSizeY = _height;
                image->mPitch = _width * 4;
                var buffer = (byte*)Marshal.AllocHGlobal((int)(_width * _height * 4));
                Pixels(buffer, passes[i]);
                image->mBuffer = buffer;
                image->mRenderPassId = passes[i];
                image->mTonemappedSamplesPerPixel = image->mCalculatedSamplesPerPixel = image->mRegionSamplesPerPixel = _samples;
                image->mMaxSamplesPerPixel = _maxSamples;
                image->mRenderTime = (float)_clock.Elapsed.TotalSeconds;
                image->mSamplesPerSecond = image->mRenderTime > 0 ? _samples * _width * _height / image->mRenderTime : 0;
                image->mChangeLevel = ChangeLevel;
                image->mSubSampling = SubSampleMode;
                image->mHasAlpha = 1;
            }
            count = (uint)passes.Length;
            return images;
        }

        /// <summary>
        /// The pass's RGBA pixels: a gradient over the film whose brightness grows with the samples taken.
        /// </summary>
        private static void Pixels(byte* buffer, int pass)
        {
            float level = (float)_samples / _maxSamples;
            for (uint y = 0; y < _height; y++)
            {
                for (uint x = 0; x < _width; x++)
                {
                    var pixel = buffer + (y * _width + x) * 4;
                    pixel[0] = (byte)(255 * level * x / _width);
                    pixel[1] = (byte)(255 * level * y / _height);
                    pixel[2] = (byte)(level * (pass * 37 % 256));
                    pixel[3] = 255;
                }
            }
        }

        /// <summary>
        /// Writes the latest image of each pass to folder/export name: a text line with the pass,
        /// the image type and the film's width and height, then the RGBA pixels. False when the
        /// engine is not started or a pass has no image.
        /// </summary>
        internal static bool SavePasses(string folder, KeyValuePair<int, string>[] exports, string imageType)
        {
            lock (_lock)
            {
                if (!_started || _samples == 0 || exports.Any(e => !_passes.Contains(e.Key)))
                    return false;
                var pixels = new byte[_width * _height * 4];
                foreach (var export in exports)
                {
                    fixed (byte* p = pixels)
                        Pixels(p, export.Key);
                    using (var file = File.Create(Path.Combine(folder, export.Value)))
                    {
                        var header = Encoding.ASCII.GetBytes(String.Format("{0} {1} {2} {3}\n", (M.RenderPassId)export.Key, imageType, _width, _height));
                        file.Write(header, 0, header.Length);
                        file.Write(pixels, 0, pixels.Length);
                    }
                }
                return true;
            }
        }

        internal static void Statistics(RenderResultStatistics* stats)
        {
            lock (_lock)
            {
                stats->mChannelType = (int)M.ImageChannelType.UInt8;
                stats->mPassCount = (uint)_passes.Length;
                double seconds = _clock.Elapsed.TotalSeconds;
                for (int i = 0; i < _passes.Length; i++)
                {
                    stats->mPassIds[i] = _passes[i];
                    stats->mSamplesPerPixel[i] = _samples;
                    stats->mMaxSamplesPerPixel[i] = _maxSamples;
                    stats->mSamplesPerSecond[i] = seconds > 0 ? _samples * (double)_width * _height / seconds : 0;
                    stats->mProgress[i] = 100.0 * _samples / _maxSamples;
                    stats->mStarted[i] = (byte)(_samples > 0 ? 1 : 0);
                    stats->mFinished[i] = (byte)(_samples >= _maxSamples ? 1 : 0);
                }
            }
        }

        internal static ApiGeometryStatistics Geometry()
        {
            var stats = new ApiGeometryStatistics();
            foreach (var mesh in Root.All(true).OfType<Node>().Where(n => n.Def.Type == (int)M.NodeType.NT_GEO_MESH))
            {
                stats.mInstanceCount++;
                stats.mTriCount += (uint)mesh.A((int)M.AttributeId.A_POLY_VERTEX_INDICES).Data.Length / 12;
                stats.mSphereCount += (uint)mesh.A((int)M.AttributeId.A_SPHERE_CENTERS).Data.Length / 12;
            }
            return stats;
        }

        internal static ApiDeviceMemoryUsage Memory(uint device)
        {
            var usage = new ApiDeviceMemoryUsage();
            if (device < DeviceNames.Length)
            {
                lock (_lock)
                {
                    usage.mTotalDeviceMemory = (device + 1) * 8UL << 30;
                    usage.mUsedDeviceMemory = RenderDevices[device] && _started ? (ulong)_width * _height * 16 * (ulong)_passes.Length : 0;
                    usage.mFreeDeviceMemory = usage.mTotalDeviceMemory - usage.mUsedDeviceMemory;
                }
            }
            return usage;
        }
    }

    /// <summary>
    /// Observers of items, and the delivery of the queued change events to them.
    /// </summary>
    internal static unsafe class Changes
    {
        private static readonly List<ApiChangeManager.ObserverCallbackT> _observers = new List<ApiChangeManager.ObserverCallbackT>();
        private static readonly List<Tuple<Item, int, int>> _observed = new List<Tuple<Item, int, int>>();

        internal static ApiChangeManager.Observer* New(ApiChangeManager.ObserverCallbackT callback)
        {
            var observer = Native.Alloc<ApiChangeManager.Observer>();
            lock (_observers)
            {
                observer->handle = _observers.Count;
                _observers.Add(callback);
            }
            return observer;
        }

        internal static void Observe(Item item, ApiChangeManager.Observer* observer, int mask)
        {
            lock (_observers)
                _observed.Add(Tuple.Create(item, observer->handle, mask));
        }

        /// <summary>
        /// Ends observations: all of them, those of one observer, or one item's for one observer.
        /// </summary>
        internal static void Stop(Item item, ApiChangeManager.Observer* observer)
        {
            lock (_observers)
                _observed.RemoveAll(o => (observer == null || o.Item2 == observer->handle) && (item == null || o.Item1 == item));
        }

        internal static void Delete(ApiChangeManager.Observer* observer)
        {
            if (observer == null)
                return;
            Stop(null, observer);
            lock (_observers)
                _observers[observer->handle] = null;
        }

        private static bool Within(Item item, Item observed)
        {
            for (; item != null; item = item.Owner ?? (Item)item.PinOwner)
            {
                if (item == observed)
                    return true;
            }
            return false;
        }

        internal static void Update()
        {
            KeyValuePair<M.ApiChangeManager.ChangeEventType, Item>[] events;
            lock (Scene.Pending)
            {
                events = Scene.Pending.ToArray();
                Scene.Pending.Clear();
            }
            foreach (var e in events)
            {
                List<ApiChangeManager.ObserverCallbackT> callbacks;
                lock (_observers)
                    callbacks = _observed.Where(o => (o.Item3 & (int)e.Key) != 0 && Within(e.Value, o.Item1)).Select(o => _observers[o.Item2]).Where(c => c != null).ToList();
                var change = new ApiChangeManager.ChangeEvent { mType = (int)e.Key, mChangedItem = (ApiItem*)e.Value.Ptr };
                foreach (var callback in callbacks)
                    callback(&change);
            }
            if (events.Any(e => Within(e.Value, Engine.Root)))
                Engine.Restart();
        }
    }
}
