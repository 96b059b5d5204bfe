/*
 * STAND-IN for the render engine's native side (the engine itself is not rebuilt). This file holds
 * the engine's types as ManagedOctane sees them: pointer structs whose single field is a handle to
 * a managed object of Scene.cs, enums that are only cast by number, small value structs and the
 * native info and image records that the wrappers copy from.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace OctaneAssets
{
    /// <summary>
    /// The engine's char* helper; it uses the one UTF-8 conversion of ManagedOctane.
    /// </summary>
    internal static class Utils
    {
        internal static unsafe string toString(sbyte* text)
        {
            return ManagedOctane.ApiItem.PtrToStringUtf8(text);
        }
    }
}

namespace Octane
{
    // The engine's enums. The wrappers convert to and from their own enums by number, and the
    // stand-in names the numbers through those enums.
    public enum NodeType { }
    /// <summary>
    /// Like every enum in this file, this one has no members in this stub, unlike the engine's
    /// enum, which names each of its values. Casts by number such as (NodeGraphType)2 still compile
    /// and run, but ToString on one of these gives the bare number rather than a name.
    /// </summary>
    public enum NodeGraphType { }
    public enum PinId { }
    public enum AttributeId { }
    public enum AttributeType { }
    public enum NodePinType { }
    public enum RenderPassId { }
    public enum RenderPassGroupId { }
    public enum BlendingModeId { }
    public enum TonemapType { }
    public enum SubSampleMode { }
    public enum ClayMode { }
    public enum RenderError { }
    public enum ImageSaveType { }
    public enum ExrCompressionType { }
    public enum RenderDeviceState { }
    public enum ImageChannelType { }

    /// <summary>
    /// Native memory that lives as long as the process, zero-filled.
    /// </summary>
    internal static unsafe class Native
    {
        private static readonly Dictionary<string, IntPtr> _strings = new Dictionary<string, IntPtr>();

        internal static T* Alloc<T>(int count = 1) where T : unmanaged
        {
            var p = (byte*)Marshal.AllocHGlobal(sizeof(T) * Math.Max(count, 1));
            for (int i = 0; i < sizeof(T) * Math.Max(count, 1); i++)
                p[i] = 0;
            return (T*)p;
        }

        /// <summary>
        /// The string as a zero-ended UTF-8 char*, kept once for each distinct string.
        /// </summary>
        internal static sbyte* Str(string text)
        {
            if (text == null)
                return null;
            lock (_strings)
            {
                IntPtr p;
                if (!_strings.TryGetValue(text, out p))
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    p = Marshal.AllocHGlobal(bytes.Length + 1);
                    Marshal.Copy(bytes, 0, p, bytes.Length);
                    ((byte*)p)[bytes.Length] = 0;
                    _strings.Add(text, p);
                }
                return (sbyte*)p;
            }
        }

        internal static byte[] Bytes(void* source, ulong size)
        {
            var bytes = new byte[size];
            for (ulong i = 0; i < size; i++)
                bytes[i] = ((byte*)source)[i];
            return bytes;
        }

        internal static void Copy(byte[] bytes, void* target)
        {
            for (int i = 0; i < bytes.Length; i++)
                ((byte*)target)[i] = bytes[i];
        }

        internal static string Text(sbyte* text)
        {
            return ManagedOctane.ApiItem.PtrToStringUtf8(text);
        }
    }

    // Items. All four share one layout, so pointers to them are cast into each other.
    public unsafe partial struct ApiItem { internal int handle; }
    public struct ApiNode { internal int handle; }
    public struct ApiNodeGraph { internal int handle; }
    public struct ApiRootNodeGraph { internal int handle; }

    /// <summary>
    /// Integer vector of three components.
    /// </summary>
    public struct int32_3
    {
        internal int x, y, z;

        public static explicit operator int32_3(ManagedOctane.Int32_3 v)
        {
            return new int32_3 { x = v.X, y = v.Y, z = v.Z };
        }

        public static implicit operator ManagedOctane.Int32_3(int32_3 v)
        {
            return new ManagedOctane.Int32_3(v.x, v.y, v.z);
        }
    }

    /// <summary>
    /// Float vector of three components.
    /// </summary>
    public struct float_3
    {
        internal float x, y, z;

        public static implicit operator float_3(ManagedOctane.Float_3 v)
        {
            return new float_3 { x = v.X, y = v.Y, z = v.Z };
        }

        public static implicit operator ManagedOctane.Float_3(float_3 v)
        {
            return new ManagedOctane.Float_3(v.x, v.y, v.z);
        }
    }

    public struct TimeSpanT
    {
        internal float begin, end;

        public static implicit operator TimeSpanT(ManagedOctane.ApiTimeSpan span)
        {
            return new TimeSpanT { begin = span.Begin, end = span.End };
        }
    }

    public static class ApiChangeManager
    {
        public struct ChangeEvent
        {
            public int mType;
            public unsafe ApiItem* mChangedItem;
        }

        public struct Observer
        {
            internal int handle;
        }

        public unsafe delegate void ObserverCallbackT(ChangeEvent* changeEvent);
    }

    public static class ApiRenderEngine
    {
        public enum RenderPriority { }

        public unsafe delegate void OnNewImageCallbackT(ApiRenderImage* images, uint count, void* userData);
        public unsafe delegate void OnCallbackT(void* userData);
    }

    public struct ApiGeometryExporter { internal int handle; }
    public struct VdbInfo { internal int handle; }
    public struct VdbGridInfo { internal int handle; }
    public struct VdbGridSampler { internal int handle; }

    public unsafe struct ApiNodeInfo
    {
        public int mType, mOutType;
        public byte mIsLinker, mIsOutputLinker, mTakesPinDefaultValue, mEvaluatesPins, mIsOctaneInternal;
        public sbyte* mCategory, mDefaultName;
        public uint mAttributeInfoCount, mPinInfoCount;
    }

    public unsafe struct ApiNodeGraphInfo
    {
        public int mType, mOutType;
        public sbyte* mCategory, mDefaultName;
        public byte mIsInspectable, mIsOctaneInternal;
        public uint mAttributeInfoCount;
        public byte mIsModule;
    }

    public unsafe struct ApiAttributeInfo
    {
        public int mId, mType;
        public byte mIsArray;
        public int mFileNameAttribute, mPackageAttribute;
        public sbyte* mDescription;
        public fixed int mDefaultInts[4];
        public fixed long mDefaultLongs[2];
        public fixed float mDefaultFloats[4];
        public sbyte* mDefaultString;
        public uint mMinVersion, mEndVersion;
    }

    public unsafe struct ApiNodePinInfo
    {
        public int mId, mType;
        public sbyte* mStaticName, mStaticLabel, mDescription, mGroupName;
        public uint mPinColour;
        public int mDefaultNodeType;
        public uint mMinVersion, mEndVersion;
        public ApiBoolPinInfo* mBoolInfo;
        public ApiFloatPinInfo* mFloatInfo;
        public ApiIntPinInfo* mIntInfo;
        public ApiEnumPinInfo* mEnumInfo;
        public ApiTexturePinInfo* mTexInfo;
        public ApiTransformPinInfo* mTransformInfo;
        public ApiStringPinInfo* mStringInfo;
        public ApiBitMaskPinInfo* mBitMaskInfo;
    }

    public struct ApiBoolPinInfo
    {
        public byte mDefaultValue;
    }

    public unsafe struct ApiFloatPinInfo
    {
        public struct DimInfo
        {
            public sbyte* mName;
            public float mMinValue, mMaxValue, mSliderMinValue, mSliderMaxValue, mSliderStep;
        }

        public byte mDimCount;
        public DimInfo* mDimInfos;
        public fixed float mDefaultValue[3];
        public byte mUseSliders, mAllowLog, mDefaultIsLog, mDisplayPercentages, mUseAspectRatio, mIsColor;
    }

    public unsafe struct ApiIntPinInfo
    {
        public struct DimInfo
        {
            public sbyte* mName;
            public int mMinValue, mMaxValue, mSliderMinValue, mSliderMaxValue, mSliderStep;
        }

        public byte mDimCount;
        public DimInfo* mDimInfos;
        public fixed int mDefaultValue[3];
        public byte mUseSliders, mAllowLog, mDefaultIsLog, mIsColor;
    }

    public unsafe struct ApiEnumPinInfo
    {
        public struct Value
        {
            public int mValue;
            public sbyte* mLabel;
        }

        public Value* mValues;
        public uint mValueCount;
        public int mDefaultValue;
    }

    public unsafe struct ApiTexturePinInfo
    {
        public float mMinValue, mMaxValue, mSliderMinValue, mSliderMaxValue;
        public fixed float mDefaultValue[3];
        public byte mUsesSpectrum, mUseAlphaUi;
    }

    public unsafe struct ApiTransformPinInfo
    {
        public struct Bounds
        {
            public double mDefaultValue, mMinValue, mMaxValue;
        }

        public fixed float mDefaultValue[12];
        public byte mDimCount;
        public Bounds mScaleBounds, mRotationBounds, mTranslationBounds;
    }

    public unsafe struct ApiStringPinInfo
    {
        public sbyte* mDefaultValue, mFilePatterns;
        public sbyte** mValues;
        public uint mValueCount;
        public byte mMultiLine, mIsFile, mForSaving, mAllowCustomValue;
    }

    public unsafe struct ApiBitMaskPinInfo
    {
        public struct Label
        {
            public sbyte* mName, mShortName;
        }

        public Label* mLabels;
        public uint mLabelCount;
        public int mDefaultValue;
    }

    public unsafe struct ApiRenderPassInfo
    {
        public int mRenderPassId, mPinId;
        public sbyte* mName, mShortName, mDescription;
        public byte mIsInfoPass;
        public int mBlendingModeId, mRenderPassGroupId;
    }

    public unsafe struct ApiRenderImage
    {
        public int mType;
        public byte mIsLinear;
        public uint mSizeX, mSizeY;
        public void* mBuffer;
        public uint mPitch;
        public int mRenderPassId;
        public float mTonemappedSamplesPerPixel, mCalculatedSamplesPerPixel, mRegionSamplesPerPixel, mMaxSamplesPerPixel, mSamplesPerSecond, mRenderTime;
        public ulong mChangeLevel;
        public int mSubSampling;
        public byte mHasAlpha, mPremultipliedAlpha, mKeepEnvironment;
    }

    public unsafe struct RenderPassExport
    {
        public int mRenderPassId;
        public sbyte* mExportName;
    }

    public struct ApiDeviceMemoryUsage
    {
        public ulong mUsedDeviceMemory, mFreeDeviceMemory, mTotalDeviceMemory, mOutOfCoreMemory, mPeerToPeerBytesUsed;
    }

    public struct ApiGeometryStatistics
    {
        public uint mTriCount, mDispTriCount, mHairSegCount, mVoxelCount, mSphereCount, mInstanceCount, mEmitPriCount, mEmitInstanceCount;
    }

    /// <summary>
    /// Per-pass counters of a render, for up to 64 passes.
    /// </summary>
    public unsafe struct RenderResultStatistics
    {
        public const int MaxPasses = 64;

        public int mChannelType;
        public uint mPassCount;
        public fixed int mPassIds[MaxPasses];
        public fixed uint mSamplesPerPixel[MaxPasses];
        public fixed uint mMaxSamplesPerPixel[MaxPasses];
        public fixed double mSamplesPerSecond[MaxPasses];
        public fixed double mProgress[MaxPasses];
        public fixed byte mStarted[MaxPasses];
        public fixed byte mFinished[MaxPasses];
    }
}
