using System;
using System.Runtime.InteropServices;

using Octane;
using OctaneAssets;

namespace ManagedOctane
{
    /// <summary>
    /// Data of last complete render pass.
    /// 
    /// Holds image data of the latest render pass of reqested type, or a copy of it.
    /// The image data is valid as long as object exists.
    /// </summary>
    public class ApiRenderImage
    {
        public ImageType Type { get { return mType; } }
        public bool IsLinear { [return: MarshalAs(UnmanagedType.I1)]  get { return mIsLinear; } }
        public UInt32_2 Size { get { return mSize; } }
        public Byte[] Buffer { get { return mBuffer; } }
        public UInt32 Stride { get { return mStride; } }
        public RenderPassId RenderPassId { get { return mRenderPassId; } }

        public float TonemappedSamplesPerPixel { get { return mTonemappedSamplesPerPixel; } }
        public float CalculatedSamplesPerPixel { get { return mCalculatedSamplesPerPixel; } }
        public float RegionSamplesPerPixel { get { return mRegionSamplesPerPixel; } } 
        public float MaxSamplesPerPixel { get { return mMaxSamplesPerPixel; } }
        public float SamplesPerSecond { get { return mSamplesPerSecond; } }
        public float RenderTime { get { return mRenderTime; } }
        public UInt64 ChangeLevel { get { return mChangeLevel; } }

        public SubSampleMode SubSampling { get { return mSubSampling; } }

        public bool HasAlpha { [return: MarshalAs(UnmanagedType.I1)] get { return mHasAlpha; } }

        public bool PremultipliedAlpha { [return: MarshalAs(UnmanagedType.I1)] get { return mPremultipliedAlpha; } }

        public bool KeepEnvironment { [return: MarshalAs(UnmanagedType.I1)] get { return mKeepEnvironment; } }

        public bool IsEmpty { [return: MarshalAs(UnmanagedType.I1)] get { return (mBuffer == null); } }
        public bool IsHdr { [return: MarshalAs(UnmanagedType.I1)] get { return mType == ImageType.HdrRgba || mType == ImageType.HdrMono || mType == ImageType.HdrMonoAlpha; } }

        ApiRenderImage() { }

        /// <summary>
        /// Copies an image of the engine, so that it stays valid after the callback returns.
        /// </summary>
        internal unsafe ApiRenderImage(Octane.ApiRenderImage* image)
        {
            mType = (ImageType)image->mType;
            mIsLinear = image->mIsLinear != 0;
            mSize = new UInt32_2(image->mSizeX, image->mSizeY);
            mStride = image->mPitch;
            mBuffer = new Byte[mStride * mSize.Y];
            Marshal.Copy(new IntPtr(image->mBuffer), mBuffer, 0, mBuffer.Length);
            mRenderPassId = (RenderPassId)image->mRenderPassId;
            mTonemappedSamplesPerPixel = image->mTonemappedSamplesPerPixel;
            mCalculatedSamplesPerPixel = image->mCalculatedSamplesPerPixel;
            mRegionSamplesPerPixel = image->mRegionSamplesPerPixel;
            mMaxSamplesPerPixel = image->mMaxSamplesPerPixel;
            mSamplesPerSecond = image->mSamplesPerSecond;
            mRenderTime = image->mRenderTime;
            mChangeLevel = image->mChangeLevel;
            mSubSampling = (SubSampleMode)image->mSubSampling;
            mHasAlpha = image->mHasAlpha != 0;
            mPremultipliedAlpha = image->mPremultipliedAlpha != 0;
            mKeepEnvironment = image->mKeepEnvironment != 0;
        }

        ImageType mType;
        Boolean mIsLinear;
        UInt32_2 mSize;
        Byte[] mBuffer;
        UInt32 mStride;

        RenderPassId mRenderPassId;

        float mTonemappedSamplesPerPixel;
        float mCalculatedSamplesPerPixel;
        float mRegionSamplesPerPixel;
        float mMaxSamplesPerPixel;
        float mSamplesPerSecond;
        float mRenderTime; 
        UInt64 mChangeLevel;

        SubSampleMode mSubSampling;
        Boolean mHasAlpha;
        Boolean mPremultipliedAlpha;

        Boolean mKeepEnvironment;
    }
    
    /// <summary>
    /// Data about current device memory situation.
    /// </summary>
    public class ApiDeviceMemoryUsage
    {
        public UInt64 UsedDeviceMemory { get { return mUsedDeviceMemory; } }
        public UInt64 FreeDeviceMemory { get { return mFreeDeviceMemory; } }
        public UInt64 TotalDeviceMemory { get { return mTotalDeviceMemory; } }
        public UInt64 OutOfCoreMemory { get { return mOutOfCoreMemory; } }
        public UInt64 PeerToPeerBytesUsed { get { return mPeerToPeerBytesUsed; } }

        UInt64 mUsedDeviceMemory;
        UInt64 mFreeDeviceMemory;
        UInt64 mTotalDeviceMemory;
        UInt64 mOutOfCoreMemory;
        UInt64 mPeerToPeerBytesUsed;

        internal unsafe ApiDeviceMemoryUsage(Octane.ApiDeviceMemoryUsage* usage)
        {
            mUsedDeviceMemory = usage->mUsedDeviceMemory;
            mFreeDeviceMemory = usage->mFreeDeviceMemory;
            mTotalDeviceMemory = usage->mTotalDeviceMemory;
            mOutOfCoreMemory = usage->mOutOfCoreMemory;
            mPeerToPeerBytesUsed = usage->mPeerToPeerBytesUsed;
        }
    }

    public class ApiDeviceResourceStatsistics
    {
        //  How many bytes are reserved for runtime data in the device memory blocks. 
        public UInt64 RuntimeDataSize { get { return mRuntimeDataSize; } } 
        
        //  How many bytes are reserved for main memory film data. 
        public UInt64 FilmDataSize { get { return mFilmDataSize; } } 

        //  How many bytes are reserved for geometry data (kernel data, mesh data, volume data). 
        public UInt64 GeometryDataSize { get { return mGeometryDataSize; } }

        //  How many bytes are reserved for node system data in the device memory blocks. 
        public UInt64 NodeSystemDataSize { get { return mNodeSystemDataSize; } } 

        //  How many bytes are in the device memory blocks for images. 
        public UInt64 ImagesDataSize { get { return mImagesDataSize; } }

        //  How many bytes for the denoiser
        public UInt64 DenoiserDataSize { get { return mDenoiserDataSize; } }

        UInt64 mRuntimeDataSize;
        UInt64 mFilmDataSize;
        UInt64 mGeometryDataSize;
        UInt64 mNodeSystemDataSize;
        UInt64 mImagesDataSize;
        UInt64 mDenoiserDataSize;
    }

    public class ApiGeometryStatistics
    {
        //  Total number of triangles in the project. 
        public UInt32 TriCount { get { return mTriCount; } } 

        //  Total number of displacement triangles in the project. 
        public UInt32 DispTriCount { get { return mDispTriCount; } }

        //  Total number of hair segments in the project. 
        public UInt32 HairSegCount { get { return mHairSegCount; } } 

        //  Total number of voxels in the project. 
        public UInt32 VoxelCount { get { return mVoxelCount; } }

        //  Total number of sphere primitives in the project. 
        public UInt32 SphereCount { get { return mSphereCount; } } 

        //  Total number of instances in the project. 
        public UInt32 InstanceCount { get { return mInstanceCount; } }

        //  Total number of emissive primitives, e.g. scene triangles that contribute light
        public UInt32 EmitPriCount { get { return mEmitPriCount; } }

        //  Total number of emissive instances. 
        public UInt32 EmitInstanceCount { get { return mEmitInstanceCount; } }

        UInt32 mTriCount;
        UInt32 mDispTriCount;
        UInt32 mHairSegCount;
        UInt32 mVoxelCount;
        UInt32 mSphereCount;
        UInt32 mInstanceCount;
        UInt32 mEmitPriCount;
        UInt32 mEmitInstanceCount;

        internal unsafe ApiGeometryStatistics(Octane.ApiGeometryStatistics* stats)
        {
            mTriCount = stats->mTriCount;
            mDispTriCount = stats->mDispTriCount;
            mHairSegCount = stats->mHairSegCount;
            mVoxelCount = stats->mVoxelCount;
            mSphereCount = stats->mSphereCount;
            mInstanceCount = stats->mInstanceCount;
            mEmitPriCount = stats->mEmitPriCount;
            mEmitInstanceCount = stats->mEmitInstanceCount;
        }
    };

    public class ApiTextureStatistics
    {
        //  How many RGBA32 textures (2x8 Bit or 2x10 Bit packed into 32 Bit) up to 8192x8192 in resolution are loaded. 
        //
        //  Textures with a smaller resolution are not included in the resource statistics
        public UInt32 UsedRgba32Textures { get { return mUsedRgba32Textures; } } 
        
        //  How many RGBA64 textures (2x16Bit) up to 8192x8192 in resolution are loaded. 
        //  Textures with a smaller resolution are not included in the resource statistics.
        public UInt32 UsedRgba64Textures { get { return mUsedRgba64Textures; } } 

        //  How many Y8 (8 Bit displacement data) textures up to 8192x8192 in resolution are loaded. 
        //
        //  Textures with a smaller resolution are not included in the resource statistics.
        public UInt32 UsedY8Textures { get { return mUsedY8Textures; } }

        //  How many Y16 (16 Bit displacement data) textures up to 8192x8192 in resolution are loaded. 
        //
        //  Textures with a smaller resolution are not included in the resource statistics.
        public UInt32 UsedY16Textures { get { return mUsedY16Textures; } } 

        UInt32 mUsedRgba32Textures;
        UInt32 mUsedRgba64Textures;
        UInt32 mUsedY8Textures;
        UInt32 mUsedY16Textures;
    };

    /// <summary>
    /// Provides a consistent access to application-global data like contents of the image database.
    /// Note that rendering is not controlled by ApiRenderEngine but by ApiRenderManager.
    /// </summary>
    public class ApiRenderEngine
    {
        private ApiRenderEngine() { }

        public delegate void NewImageCallback(ApiRenderImage[] renderImages, object userData);
        public delegate void NewStatisticsCallback(object userData);
        public delegate void RenderFailureCallback(object userData);

        private static NewImageCallback _newImageCallback;
        private static object _newImageUserData;
        private static NewStatisticsCallback _newStatisticsCallback;
        private static object _newStatisticsUserData;
        private static RenderFailureCallback _renderFailureCallback;
        private static object _renderFailureUserData;

        // The engine calls these, and they call the managed callbacks. The fields keep the
        // delegates alive while the engine holds them.
        private static readonly unsafe Octane.ApiRenderEngine.OnNewImageCallbackT _onNewImage = OnNewImage;
        private static readonly unsafe Octane.ApiRenderEngine.OnCallbackT _onNewStatistics = OnNewStatistics;
        private static readonly unsafe Octane.ApiRenderEngine.OnCallbackT _onRenderFailure = OnRenderFailure;

        private static unsafe void OnNewImage(Octane.ApiRenderImage* images, UInt32 count, void* userData)
        {
            var callback = _newImageCallback;
            if (callback != null)
            {
                var renderImages = new ApiRenderImage[count];
                for (int i = 0; i < renderImages.Length; i++)
                {
                    renderImages[i] = new ApiRenderImage(&images[i]);
                }
                callback(renderImages, _newImageUserData);
            }
        }

        private static unsafe void OnNewStatistics(void* userData)
        {
            var callback = _newStatisticsCallback;
            if (callback != null)
            {
                callback(_newStatisticsUserData);
            }
        }

        private static unsafe void OnRenderFailure(void* userData)
        {
            var callback = _renderFailureCallback;
            if (callback != null)
            {
                callback(_renderFailureUserData);
            }
        }

        /// <summary>
        /// Sets the function that receives the images of each new render result, or null for none.
        /// The images are those of the render passes chosen for asynchronous tonemapping.
        /// </summary>
        public static unsafe void SetOnNewImageCallback(NewImageCallback callback, object userData)
        {
            _newImageCallback = callback;
            _newImageUserData = userData;
            Octane.NativeOctaneInterface.apiRenderEngineSetOnNewImageCallback(callback == null ? null : _onNewImage, null);
        }

        /// <summary>
        /// Sets the function that is called when new render statistics are available, or null for none.
        /// </summary>
        public static unsafe void SetOnNewStatisticsCallback(NewStatisticsCallback callback, object userData)
        {
            _newStatisticsCallback = callback;
            _newStatisticsUserData = userData;
            Octane.NativeOctaneInterface.apiRenderEngineSetOnNewStatisticsCallback(callback == null ? null : _onNewStatistics, null);
        }

        /// <summary>
        /// Sets the function that is called when rendering fails, or null for none.
        /// </summary>
        public static unsafe void SetOnRenderFailureCallback(RenderFailureCallback callback, object userData)
        {
            _renderFailureCallback = callback;
            _renderFailureUserData = userData;
            Octane.NativeOctaneInterface.apiRenderEngineSetOnRenderFailureCallback(callback == null ? null : _onRenderFailure, null);
        }

        /// <summary>
        /// Chooses the render passes whose images the new-image callback receives.
        /// </summary>
        public static unsafe void SetAsyncTonemapRenderPasses(RenderPassId[] passes)
        {
            fixed (RenderPassId* p = passes)
            {
                Octane.NativeOctaneInterface.apiRenderEngineSetAsyncTonemapRenderPasses((Octane.RenderPassId*)p, (UInt32)passes.Length);
            }
        }

        /// <summary>
        /// Saves the current image of each given render pass into a folder, under its export name.
        /// The EXR settings apply when the image type is EXR.
        /// </summary>
        /// <returns>True, if the files were written</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static unsafe bool SaveRenderPasses(String outputDirectory, RenderPassExport[] passes, ImageSaveType imageType,
                                                   ExrCompressionType compressionType, bool exrSmallFloats, bool tonemap)
        {
            var names = new String[passes.Length];
            for (int i = 0; i < passes.Length; i++)
            {
                names[i] = passes[i].ExportName;
            }

            bool saved = false;
            ApiItem.WithStrings(names, pointers =>
            {
                var exports = new Octane.RenderPassExport[passes.Length];
                for (int i = 0; i < passes.Length; i++)
                {
                    exports[i].mRenderPassId = (int)passes[i].RenderPassId;
                    exports[i].mExportName = (sbyte*)pointers[i];
                }

                fixed (byte* folder = ApiItem.ToUtf8(outputDirectory))
                fixed (Octane.RenderPassExport* p = exports)
                {
                    saved = Octane.NativeOctaneInterface.apiRenderEngineSaveRenderPasses((sbyte*)folder, p, (UInt32)exports.Length, (Octane.ImageSaveType)imageType,
                                                                                         (Octane.ExrCompressionType)compressionType, exrSmallFloats, tonemap);
                }
            });
            return saved;
        }

        /// <summary>
        /// Returns the statistics of the geometry in the scene being rendered.
        /// </summary>
        public static unsafe ApiGeometryStatistics GetGeometryStatistics()
        {
            Octane.ApiGeometryStatistics stats;
            Octane.NativeOctaneInterface.apiRenderEngineGetGeometryStatistics(&stats);
            return new ApiGeometryStatistics(&stats);
        }

        /// <summary>
        /// Returns the memory usage of a device.
        /// </summary>
        public static unsafe ApiDeviceMemoryUsage GetMemoryUsage(UInt32 deviceIx)
        {
            Octane.ApiDeviceMemoryUsage usage;
            Octane.NativeOctaneInterface.apiRenderEngineGetMemoryUsage(deviceIx, &usage);
            return new ApiDeviceMemoryUsage(&usage);
        }

        /// <summary>
        /// Chooses the devices used for rendering and for denoising, by index.
        /// </summary>
        public static unsafe void SetDevicesActivity(UInt32[] renderDevices, UInt32[] denoiseDevices)
        {
            fixed (UInt32* render = renderDevices)
            fixed (UInt32* denoise = denoiseDevices)
            {
                Octane.NativeOctaneInterface.apiRenderEngineSetDevicesActivity(render, (UInt32)renderDevices.Length, denoise, (UInt32)denoiseDevices.Length);
            }
        }

        /// <summary>
        /// Target node
        /// </summary>
        public static unsafe ApiNode RenderTargetNode
        {
            get
            {
                Octane.ApiNode* targetNode = Octane.NativeOctaneInterface.apiRenderEngineRenderTargetNode();
                return (targetNode == null ? null : new ApiNode(targetNode));
            }
        }
        
        /// <summary>
        /// Tonemap type used by asynchronous tonemapping.
        /// </summary>
        public static TonemapType AsyncTonemapType
        {
            get { return (TonemapType)Octane.NativeOctaneInterface.apiRenderEngineAsyncTonemapType(); }
            set { Octane.NativeOctaneInterface.apiRenderEngineSetAsyncTonemapType((Octane.TonemapType)value); }
        }
        
        /// <summary>
        /// Returns the render pass ID of the currently displayed render pass.
        /// </summary>
        public static RenderPassId DisplayRenderPassId
        {
            get { return (RenderPassId)Octane.NativeOctaneInterface.apiRenderEngineDisplayRenderPassType(); }
        }

        /// <summary>
        /// Returns used subsampling mode for rendering.
        /// </summary>
        public static SubSampleMode SubSampleMode
        {
            get { return (SubSampleMode)Octane.NativeOctaneInterface.apiRenderEngineSubSampleMode(); }
            set { Octane.NativeOctaneInterface.apiRenderEngineSetSubSampleMode((Octane.SubSampleMode)value); }
        }
    
        /// <summary>
        /// Set clay geometry mode
        /// </summary>
        public static ClayMode ClayMode
        {
            get { return (ClayMode)Octane.NativeOctaneInterface.apiRenderEngineClayMode(); }
            set { Octane.NativeOctaneInterface.apiRenderEngineSetClayMode((Octane.ClayMode)value); }
        }

        /// <summary>
        /// Gets and sets the Frames per second value.
        /// </summary>
        public static float Fps
        {
            get { return Octane.NativeOctaneInterface.apiRenderEngineFps(); }
            set { Octane.NativeOctaneInterface.apiRenderEngineSetFps(value); }
        }

        /// <summary>
        /// Whether rendering engine is compiling to VM code.
        /// </summary>
        public static bool IsCompiling
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return Octane.NativeOctaneInterface.apiRenderEngineCompiling(); }
        }

        /// <summary>
        /// Whether rendering engine is compressing textures (using the GPU).
        /// </summary>
        public static bool IsCompressingTextures
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return Octane.NativeOctaneInterface.apiRenderEngineCompressingTextures(); }
        }

        /// <summary>
        /// Counter which is increased every time beginning of rendering of new acc buffer or sending of partial acc buffer is done, doesn't reset when restarting.
        /// </summary>
        public static UInt64 CurrentChangeLevel
        {
            get { return Octane.NativeOctaneInterface.apiRenderEngineCurrentChangeLevel(); }
        }
        
        /// <summary>
        /// Counter which increments by one when application can read a new finished render image.
        /// </summary>
        public static UInt64 RenderImageChangeLevel
        {
            get { return Octane.NativeOctaneInterface.apiRenderEngineRenderImageChangeLevel(); }
        }

        /// <summary>
        /// Counter which increments by one when a new render image has been set. The RenderNode will increment the counter this when calling setImage()
        /// </summary>
        public static UInt64 RenderRestartedChangeLevel
        {
            get { return Octane.NativeOctaneInterface.apiRenderEngineRenderRestartedChangeLevel(); }
        }

        /// <summary>
        /// Returns true if updates are done from another thread than the main thread.
        /// </summary>
        public static bool UpdatesAreAsync
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return Octane.NativeOctaneInterface.apiRenderEngineUpdatesAreAsync(); }
        }
        
        /// <summary>
        /// Forces Octane to ignore that it has been requested to execute callbacks in main thread in command-line applications
        /// that have not explicitly invoked callback functions at defined points. This should normally only be called right
        /// after Octane library has been loaded before doing any pipeline operations as it may cause instability if called at 
        /// arbitrary points.
        /// </summary>
        public static void SetForceCallbacksInRenderThreads([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            Octane.NativeOctaneInterface.apiRenderEngineSetForceCallbacksInRenderThreads(enabled);
        }

        /// <summary>
        /// Returns the collected rendering statistics.
        /// </summary>
        public static unsafe RenderResultStatistics RenderStatistics
        {
            get 
            { 
                RenderResultStatistics statistics = new RenderResultStatistics();
                Octane.NativeOctaneInterface.apiRenderEngineRenderStatistics(statistics.Pointer);
                return statistics;
            }
        }

        /// <summary>
        /// Copies the the collected rendering statistics.
        /// </summary>
        public static unsafe RenderResultStatistics GetRenderResultStatistics()
        {
            RenderResultStatistics statistics = new RenderResultStatistics();  
            Octane.NativeOctaneInterface.apiRenderEngineGetRenderResultStatistics(statistics.Pointer);
            return statistics;
        }

        /// <summary>
        /// Save render state. Currently not supported; always returns false.
        /// </summary>
        ///
        /// <param name="renderStateFileName">Render state file name</param>
        /// <param name="customProjectFileName">File name provided to later on identify the file when loading</param>
        /// <param name="customProjectTime">Time associated with the file when loading</param>
        /// <param name="customVersion">Version associated with the file when loading</param>
        /// <param name="customData">Binary data associated with the file when loading</param>
        /// <returns>True, if success</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool SaveRenderState(String renderStateFileName, String customProjectFileName, DateTime customProjectTime, Version customVersion, byte[] customData)
        {
            return false;
        }
        
        /// <summary>
        /// Load render state. Currently not supported; always returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool LoadRenderState(String renderStateFileName, Func<String, DateTime, Version, Byte[], Object, ApiNode> loadProjectCallback, Object privateCallbackData)
        {
            return false;
        }

        /// <summary>
        /// Device info query. First get number of devices using the function deviceCount().
        /// Query GPU space info using the function deviceName(index).
        /// </summary>
        public static UInt32 DeviceCount
        {
            get { return Octane.NativeOctaneInterface.apiRenderEngineDeviceCount(); }
        }
        
        /// <summary>
        /// The minimum compute capability of supported device of the compute model of the device. CUDA devices currently return
        /// values: Tesla: compute capability 1.3 (13.0), Fermi: 2.0 (20), Kepler: 3.0 (30), Maxwell: 5.0 (50), Pascal: 6.0 (60),
        /// Volta: 7.0 (70). When no supported device, -1 is returned.
        /// If the card is very old and predates Tesla, 1 is returned.
        /// </summary>
        public static int GetDeviceComputeModel(UInt32 index)
        {
            return Octane.NativeOctaneInterface.apiRenderEngineComputeModel(index);
        }
        
        /// <summary>
        /// Returns the name of the device GPU n.
        /// </summary>
        public static unsafe string GetDeviceName(UInt32 index)
        {
            return Utils.toString(Octane.NativeOctaneInterface.apiRenderEngineDeviceName(index));
        }
        
        /// <summary>
        /// Returns whether the device is supported in this build of Octane.
        /// Device might be unsupported, for example, if the Compute capability is above the maximum compute capability supported in this build of Octane.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool IsSupportedDevice(UInt32 index)
        {
            return Octane.NativeOctaneInterface.apiRenderEngineDeviceSupported(index);
        }
        
        /// <summary>
        /// Returns whether the GPU device n was selected for rendering.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool IsDeviceUsedForRendering(UInt32 index)
        {
            return Octane.NativeOctaneInterface.apiRenderEngineDeviceUsed(index);
        }
        
        /// <summary>
        /// Returns whether the GPU GPU device n was selected for denoising.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool IsDeviceUsedForDenoising(UInt32 index)
        {
            return Octane.NativeOctaneInterface.apiRenderEngineDeviceUsedForDenoising(index);
        }
        
        /// <summary>
        /// Returns whether the GPU device n is selected to use priority in rendering based on device speed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool DeviceUsesPriority(UInt32 index)
        {
            return Octane.NativeOctaneInterface.apiRenderEngineDevicePriority(index);
        }
        
        /// <summary>
        /// Sets / unsets GPU device n to use priority in rendering based on device speed.
        /// </summary>
        public static void SetDeviceUsingPriority(UInt32 index, [MarshalAs(UnmanagedType.I1)] bool usePriority)
        {
            Octane.NativeOctaneInterface.apiRenderEngineSetDevicePriority(index, usePriority);
        }

        /// <summary>
        /// Gets and sets the current render priority type.
        /// </summary>
        public static RenderPriority RenderPriority
        {
            get { return (RenderPriority)Octane.NativeOctaneInterface.apiRenderEnginePriority(); }
            set { Octane.NativeOctaneInterface.apiRenderEngineSetPriority((Octane.ApiRenderEngine.RenderPriority)value); }
        }
        
        /// <summary>
        /// Sets / unsets given device to be used for tonemapping
        /// </summary>
        public static void SetUseDeviceForTonemapping(UInt32 index, [MarshalAs(UnmanagedType.I1)]bool useForTonemapping)
        {
            Octane.NativeOctaneInterface.apiRenderEngineSetDeviceUsedForTonemapping(index, useForTonemapping);
        }
        
        /// <summary>
        /// Returns whether GPU device n has been selected for tonemapping
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool IsDeviceUsedForTonemapping(UInt32 index)
        {
            return Octane.NativeOctaneInterface.apiRenderEngineDeviceUsedForTonemapping(index);
        }

        /// <summary>
        /// Opens GPU settings from system settings app
        /// </summary>
        public static void OpenDeviceSettings()
        {
            Octane.NativeOctaneInterface.apiRenderEngineOpenDeviceSettings();
        }

        /// <summary>
        /// Obtains the current state of the render device.
        /// </summary>
        /// <param name="deviceIx">Index of the device.</param>
        /// <returns>Current state of the device</returns>
        public static RenderDeviceState RenderDeviceState(UInt32 deviceIx) 
        {
            return (RenderDeviceState)Octane.NativeOctaneInterface.apiRenderEngineRenderDeviceState(deviceIx);
        }

        /// <summary>
        /// Obtains the current error code of the render device.
        /// </summary>
        /// <param name="deviceIx">Index of the device.</param>
        /// <returns>Current error code of the device</returns>
        public static RenderError RenderDeviceErrorCode(UInt32 deviceIx) 
        {
			return (RenderError)Octane.NativeOctaneInterface.apiRenderEngineRenderDeviceErrorCode(deviceIx);
        }

        /// <summary>
        /// Obtains the error string from a given error code. 
        /// </summary>
        /// <param name="code">Render error code.</param>
        /// <returns>String representing the input render error code.</returns>
        public static unsafe string ErrorCodeToString(RenderError code) 
        {
            return Utils.toString(Octane.NativeOctaneInterface.apiRenderEngineErrorCodeToString((Octane.RenderError)code));
        }
        
        /// <summary>
        /// Gets the current error message produce by the render device.	
        /// </summary>
        /// <param name="deviceIx">Index of the device.</param>
        /// <returns>String error message.</returns>
        public static unsafe string RenderDeviceErrorMessage(UInt32 deviceIx)
        {
            return Utils.toString(Octane.NativeOctaneInterface.apiRenderEngineRenderDeviceErrorMessage(deviceIx));
        }

        /// <summary>
        /// Saves GPU/core and serverlist settings to system config file.
        /// </summary>
        public static void SaveRenderDeviceConfig() 
        {
            Octane.NativeOctaneInterface.apiRenderEngineSaveRenderDeviceConfig();
        }
        
        /// <summary>
        /// Returns current out of core enabled state
        /// </summary>
        public static bool OutOfCoreEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return Octane.NativeOctaneInterface.apiRenderEngineOutOfCoreEnabled(); }
        }
        
        /// <summary>
        /// Enable out-of-core memory management for GPUs with unlimited available texture space
        /// </summary>
        /// <param name="limit">A limit of how much texture cache can be on GPU at maximum.</param>
        /// <param name="gpuHeadroom">Tells how many bytes to leave free on the GPU</param>
        public static void EnableOutOfCore(ulong limit, UInt64 gpuHeadroom) 
        {
            Octane.NativeOctaneInterface.apiRenderEngineEnableOutOfCore(limit, gpuHeadroom);
        }
        
        public static void EnableOutOfCore(ulong limit) 
        {
            Octane.NativeOctaneInterface.apiRenderEngineEnableOutOfCore(limit, 0UL);
        }

        /// <summary>
        /// Disable out-of-core memory management for GPUs with unlimited available texture space
        /// </summary>
        public static void DisableOutOfCore()
        {
            Octane.NativeOctaneInterface.apiRenderEngineDisableOutOfCore();
        }

        /// <summary>
        /// Returns the current GPU headroom in bytes
        /// </summary>
        public static UInt64 OutOfCoreGpuHeadroom
        {
            get { return Octane.NativeOctaneInterface.apiRenderEngineOutOfCoreGpuHeadroom(); }
        }

        /// <summary>
        /// Set how many maximum CPU cores Octane can use in the process.
        /// </summary>
        /// <param name="maxCores">Maximum cores</param>
        public static void SetCoreLimit(UInt32 maxCores) 
        {
            Octane.NativeOctaneInterface.apiRenderEngineSetCoreLimit(maxCores);
        }
        
        /// <summary>
        /// Stops limiting of how many CPU cores Octane can use in the process.
        /// </summary>
        public static void DisableCoreLimit() 
        {
            Octane.NativeOctaneInterface.apiRenderEngineDisableCoreLimit();
        }
        
        /// <summary>
        /// Pauses the render (stops the timer), GPU memory remains allocated and GPU devices remain locked.
        /// </summary>  
        public static void PauseRendering()
        {
            Octane.NativeOctaneInterface.apiRenderEnginePauseRendering();
        }
        
        /// <summary>
        /// Continues a paused render.
        /// </summary>
        public static void ContinueRendering()
        {
            Octane.NativeOctaneInterface.apiRenderEngineContinueRendering();
        }
        
        /// <summary>
        /// Whether rendering has been paused.
        /// </summary>
        public static bool IsRenderingPaused
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return Octane.NativeOctaneInterface.apiRenderEngineRenderingPaused(); }
        }
        
        /// <summary>
        /// Restarts the render, resetting stats and clearing GPU state.
        /// </summary>
        public static void RestartRendering()
        {
            Octane.NativeOctaneInterface.apiRenderEngineRestartRendering();
        }

        /// <summary>
        /// Stops the render (stops the timer, ends all observations, clears GPU memory, unlocks the GPU).
        /// </summary>
        public static void StopRendering()
        {
            Octane.NativeOctaneInterface.apiRenderEngineStopRendering();
        }
        
        /// <summary>
        /// Convert Octane enum values to readable text for user interface.
        /// </summary>
        public static unsafe string ToString(RenderPriority priority)
        {
            return Utils.toString(Octane.NativeOctaneInterface.apiRenderEngineToString((Octane.ApiRenderEngine.RenderPriority)priority));
        }

        public static unsafe string ToString(ImageSaveType type)
        {
            return Utils.toString(Octane.NativeOctaneInterface.apiRenderEngineToString((Octane.ImageSaveType)type));
        }

        #region Primitive type

        /// <summary>
        /// Information about intersection point of PickingRay.
        /// </summary>
        public class PickIntersection
        {
            ApiNode _node;
            UInt32 _materialPinIx;
            float _depth;
            Float_3 _position;
            Float_3 _geometricNormal;
            Float_3 _smoothedNormal;

            PrimitiveType _primitiveType;
            Float_3[] _primitiveVertices;   // An Array of the primitive vertices
            Float_3 _positionOnPrimitive;

            public ApiNode Node { get { return _node; } }
            public UInt32 MaterialPinIx { get { return _materialPinIx; } }
            public float Depth { get { return _depth; } }
            public Float_3 Position { get { return _position; } }
            public Float_3 GeometricNormal { get { return _geometricNormal; } }
            public Float_3 SmoothedNormal { get { return _smoothedNormal; } }
            public PrimitiveType PrimitiveType { get { return _primitiveType; } }
            public Float_3[] PrimitiveVertices { get { return _primitiveVertices; } }
            public Float_3 PositionOnPrimitive { get { return _positionOnPrimitive; } }
        }

        #endregion
    }
}
