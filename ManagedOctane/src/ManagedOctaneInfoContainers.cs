/*
 * Turns native OctaneEngine description records into read-only managed objects. Each class takes a
 * pointer to the matching Octane.* native struct in an internal unsafe constructor, reads every
 * field once and exposes it through getters. Native flags become bools by a nonzero test, and
 * native numeric IDs are cast straight to managed enums. Text goes through
 * ApiItem.PtrToStringUtf8, and counted native arrays are walked into new managed arrays.
 * ApiNodePinInfo assembles the per-kind pin classes, building only those whose native pointer is
 * set. It shares ApiAttributeInfo.ToVersion to unpack version ranges, while ApiTimeSampling is a
 * separate mutable holder whose end time can come from OctaneNative.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedOctane
{
    /// <summary>
    /// Information about OctaneEngine render pass.
    /// </summary>
    public class ApiRenderPassInfo
    {
        /// <summary>
        /// Only the constructor and the private setters below assign these fields, so code outside
        /// the class sees the values exactly as they were read from the native record.
        /// </summary>
        private RenderPassId _renderPassId;
        private PinId _pinId;
        private string _name;
        private string _shortName;
        private string _description;
        [MarshalAs(UnmanagedType.I1)]
        private bool _isInfoPass;
        private BlendingModeId _blendingModeId;
        private RenderPassGroupId _renderPassGroupId;

        /// <summary>
        /// Reads the native record field by field during the call and does not keep the pointer, so
        /// info only has to point at a valid Octane.ApiRenderPassInfo until the constructor
        /// returns.
        /// </summary>
        internal unsafe ApiRenderPassInfo(Octane.ApiRenderPassInfo* info)
        {
            // Enum casts do no range check: a native ID with no matching member keeps its raw
            // number instead of throwing, so code that switches on RenderPassId should allow for
            // unnamed values.
            _renderPassId = (RenderPassId)info->mRenderPassId;
            _pinId = (PinId)info->mPinId;
            // Name, short name and description are each decoded from a separate UTF-8 pointer in
            // the native record.
            _name = ApiItem.PtrToStringUtf8(info->mName);
            _shortName = ApiItem.PtrToStringUtf8(info->mShortName);
            _description = ApiItem.PtrToStringUtf8(info->mDescription);
            // Any nonzero native value counts as true, so 1, 2 or 255 all give true and only 0
            // gives false.
            _isInfoPass = info->mIsInfoPass != 0;
            _blendingModeId = (BlendingModeId)info->mBlendingModeId;
            _renderPassGroupId = (RenderPassGroupId)info->mRenderPassGroupId;
        }

        public RenderPassId RenderPassId
        {
            get { return _renderPassId; }
            private set { _renderPassId = value; }
        }

        public PinId PinId
        {
            get { return _pinId; }
            private set { _pinId = value; }
        }

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        public string ShortName
        {
            get { return _shortName; }
            private set { _shortName = value; }
        }

        public string Description
        {
            get { return _description; }
            private set { _description = value; }
        }

        public bool IsInfoPass
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isInfoPass; }
            private set { _isInfoPass = value; }
        }

        public BlendingModeId BlendingModeId
        {
            get { return _blendingModeId; }
            private set { _blendingModeId = value; }
        }

        public RenderPassGroupId RenderPassGroupId
        {
            get { return _renderPassGroupId; }
            private set { _renderPassGroupId = value; }
        }
    }

    /// <summary>
    /// Information about OctaneEngine node.
    /// </summary>
    public class ApiNodeInfo
    {
        /// <summary>
        /// The two counts give how many attribute and pin infos the node has, but this class holds
        /// only the numbers, not the infos themselves.
        /// </summary>
        private NodeType mType;
        private NodePinType mOutType;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsLinker;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsOutputLinker;
        [MarshalAs(UnmanagedType.I1)]
        private bool mTakesPinDefaultValue;
        [MarshalAs(UnmanagedType.I1)]
        private bool mEvaluatesPins;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsOctaneInternal;

        private string mCategory;
        private string mDefaultName;
        private UInt32 mAttributeInfoCount;
        private UInt32 mPinInfoCount;

        /// <summary>
        /// Same conversion pattern as ApiRenderPassInfo: enum IDs are cast unchecked, five native
        /// flags become bools by a nonzero test, two strings are decoded from UTF-8 pointers and
        /// the two unsigned counts are copied unchanged.
        /// </summary>
        internal unsafe ApiNodeInfo(Octane.ApiNodeInfo* info)
        {
            mType = (NodeType)info->mType;
            mOutType = (NodePinType)info->mOutType;
            // Each flag is tested separately against 0, so any combination of the five can be true
            // at once. No flag depends on another here.
            mIsLinker = info->mIsLinker != 0;
            mIsOutputLinker = info->mIsOutputLinker != 0;
            mTakesPinDefaultValue = info->mTakesPinDefaultValue != 0;
            mEvaluatesPins = info->mEvaluatesPins != 0;
            mIsOctaneInternal = info->mIsOctaneInternal != 0;
            mCategory = ApiItem.PtrToStringUtf8(info->mCategory);
            mDefaultName = ApiItem.PtrToStringUtf8(info->mDefaultName);
            mAttributeInfoCount = info->mAttributeInfoCount;
            mPinInfoCount = info->mPinInfoCount;
        }

        public NodeType Type
        {
            get { return mType; }
        }

        public NodePinType OutType
        {
            get { return mOutType; }
        }

        public bool IsLinker
        {
            get { return mIsLinker; }
        }

        public bool IsOutputLinker
        {
            get { return mIsOutputLinker; }
        }

        public bool TakesPinDefaultValue
        {
            get { return mTakesPinDefaultValue; }
        }

        public bool EvaluatesPins
        {
            get { return mEvaluatesPins; }
        }

        public bool IsOctaneInternal
        {
            get { return mIsOctaneInternal; }
        }

        public string Category
        {
            get { return mCategory; }
        }

        public string DefaultName
        {
            get { return mDefaultName; }
        }

        public UInt32 AttributeInfoCount
        {
            get { return mAttributeInfoCount; }
        }

        public UInt32 PinInfoCount
        {
            get { return mPinInfoCount; }
        }
    }

    /// <summary>
    /// Information about OctaneEngine graph.
    /// </summary>
    public class ApiNodeGraphInfo
    {
        /// <summary>
        /// Graph counterpart of ApiNodeInfo: it carries an attribute count but no pin count, and
        /// adds inspectable and module flags.
        /// </summary>
        private NodeGraphType mType;
        private NodePinType mOutType;
        private string mCategory;
        private string mDefaultName;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsInspectable;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsOctaneInternal;
        private UInt32 mAttributeInfoCount;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsModule;

        /// <summary>
        /// The constructor reads the native graph record once and keeps no reference to it. Flags
        /// use the same nonzero test, and the type IDs are cast to enums without a range check.
        /// </summary>
        internal unsafe ApiNodeGraphInfo(Octane.ApiNodeGraphInfo* info)
        {
            mType = (NodeGraphType)info->mType;
            mOutType = (NodePinType)info->mOutType;
            mCategory = ApiItem.PtrToStringUtf8(info->mCategory);
            mDefaultName = ApiItem.PtrToStringUtf8(info->mDefaultName);
            mIsInspectable = info->mIsInspectable != 0;
            mIsOctaneInternal = info->mIsOctaneInternal != 0;
            mAttributeInfoCount = info->mAttributeInfoCount;
            mIsModule = info->mIsModule != 0;
        }

        public NodeGraphType Type
        {
            get { return mType; }
        }

        public NodePinType OutType
        {
            get { return mOutType; }
        }
            
        public string Category
        {
            get { return mCategory; }
        }

        public string DefaultName
        {
            get { return mDefaultName; }
        }

        public bool IsInspectable
        {
            get { return mIsInspectable; }
        }

        public bool IsOctaneInternal
        {
            get { return mIsOctaneInternal; }
        }

        public UInt32 AttributeInfoCount
        {
            get { return mAttributeInfoCount; }
        }

        public bool IsModule
        {
            get { return mIsModule; }
        }
    }

    /// <summary>
    /// Information about OctaneEngine attribute.
    /// </summary>
    public class ApiAttributeInfo
    {
        /// <summary>
        /// The defaults are held in all three numeric forms at once (four ints, two longs, four
        /// floats) plus a string. The constructor copies every one of them whatever mType is, and
        /// this class never picks one by type.
        /// </summary>
        private AttributeId mId;
        private AttributeType mType;
        [MarshalAs(UnmanagedType.I1)] 
        private bool mIsArray;
        /// <summary>
        /// The file name and package attributes are further attribute IDs, stored as given with the
        /// same unchecked enum cast.
        /// </summary>
        private AttributeId mFileNameAttribute;
        private AttributeId mPackageAttribute;
        private string mDescription;
        private Int32_4 mDefaultInts;
        private Int64_2 mDefaultLongs;
        private Float_4 mDefaultFloats;
        private string mDefaultString;
        /// <summary>
        /// Together these two form the half-open validity range [mMinVersion, mEndVersion) that
        /// ValidFor tests against.
        /// </summary>
        private Version mMinVersion;
        private Version mEndVersion;

        internal unsafe ApiAttributeInfo(Octane.ApiAttributeInfo* info)
        {
            mId = (AttributeId)info->mId;
            mType = (AttributeType)info->mType;
            mIsArray = info->mIsArray != 0;
            mFileNameAttribute = (AttributeId)info->mFileNameAttribute;
            mPackageAttribute = (AttributeId)info->mPackageAttribute;
            mDescription = ApiItem.PtrToStringUtf8(info->mDescription);
            // The fixed-size native arrays are read element by element into new Int32_4, Int64_2
            // and Float_4 values: all four ints, both longs and all four floats, whether or not
            // the attribute type uses them.
            mDefaultInts = new Int32_4(info->mDefaultInts[0], info->mDefaultInts[1], info->mDefaultInts[2], info->mDefaultInts[3]);
            mDefaultLongs = new Int64_2(info->mDefaultLongs[0], info->mDefaultLongs[1]);
            mDefaultFloats = new Float_4(info->mDefaultFloats[0], info->mDefaultFloats[1], info->mDefaultFloats[2], info->mDefaultFloats[3]);
            mDefaultString = ApiItem.PtrToStringUtf8(info->mDefaultString);
            // Both bounds are packed unsigned numbers unpacked by ToVersion, so each component of
            // the resulting Version lies in 0..99.
            mMinVersion = ToVersion(info->mMinVersion);
            mEndVersion = ToVersion(info->mEndVersion);
        }

        /// <summary>
        /// Unpacks a version number of the engine, two decimal digits a component.
        /// </summary>
        internal static Version ToVersion(uint version)
        {
            // Each component is the next pair of decimal digits from the top. For 12030405:
            // 12030405/1000000%100 = 12, /10000%100 = 3, /100%100 = 4 and %100 = 5, giving Version
            // 12.3.4.5. The first %100 drops any digits above the lowest eight, and every
            // component stays within 0..99, so the int casts cannot overflow.
            return new Version((int)(version / 1000000 % 100), (int)(version / 10000 % 100), (int)(version / 100 % 100), (int)(version % 100));
        }

        public AttributeId Id
        {
            get { return mId; }
        }

        public AttributeType Type
        {
            get { return mType; }
        }

        public bool IsArray
        {
            get { return mIsArray; }
        }

        public AttributeId FileNameAttribute
        {
            get { return mFileNameAttribute; }
        }

        public AttributeId PackageAttribute
        {
            get { return mPackageAttribute; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        public Int32_4 DefaultInts
        {
            get { return mDefaultInts; }
        }

        public Int64_2 DefaultLongs
        {
            get { return mDefaultLongs; }
        }

        public Float_4 DefaultFloats
        {
            get { return mDefaultFloats; }
        }

        public string DefaultString
        {
            get { return mDefaultString; }
        }

        public Version MinVersion
        {
            get { return mMinVersion; }
        }

        public Version EndVersion
        {
            get { return mEndVersion; }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ValidFor(Version version)
        {
            return version >= mMinVersion && version < mEndVersion;
        } 

        /// <summary>
        /// Uses ApiInfo.OctaneVersion as it stands at call time, so the answer follows whatever
        /// version that reports.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ValidFor()
        {
            return this.ValidFor(ApiInfo.OctaneVersion);
        } 
    }

    /// <summary>
    /// Information about OctaneEngine Bit Mask pins
    /// </summary>
    public class ApiBitMaskPinInfo
    {
        /// <summary>
        /// Holds one Label per native entry, in native order. The getter hands out this same array,
        /// so a caller that replaces an element changes it for every other caller too.
        /// </summary>
        private Label[] mLables;
        private int mDefaultValue;

        /// <summary>
        /// info-&gt;mLabelCount both sizes the managed array and bounds the loop, so exactly that
        /// many native label entries are read. A count of 0 gives an empty array, not null.
        /// </summary>
        internal unsafe ApiBitMaskPinInfo(Octane.ApiBitMaskPinInfo* info)
        {
            mLables = new Label[info->mLabelCount];
            for (int i = 0; i < mLables.Length; i++)
            {
                // Each label's name and short name come from two separate UTF-8 pointers in the
                // native label entry.
                mLables[i] = new Label(ApiItem.PtrToStringUtf8(info->mLabels[i].mName), ApiItem.PtrToStringUtf8(info->mLabels[i].mShortName));
            }
            // The default is copied as a raw int. Nothing here checks it against the labels.
            mDefaultValue = info->mDefaultValue;
        }

        public Label[] Lables
        {
            get
            {
                return mLables;
            }
        }

        public int DefaultValue
        {
            get
            {
                return mDefaultValue;
            }
        }

        /// <summary>
        /// Immutable name pair for one native label entry. Its constructor is internal, so only
        /// this assembly creates instances.
        /// </summary>
        public class Label
        {
            private string mName;
            private string mShortName;

            internal Label(string name, string shortName)
            {
                mName = name;
                mShortName = shortName;
            }

            public string Name
            {
                get
                {
                    return mName;
                }
            }

            public string ShortName
            {
                get
                {
                    return mShortName;
                }
            }
        }
    }

    /// <summary>
    /// Information about OctaneEngine boolean pins.
    /// </summary>
    public class ApiBoolPinInfo
    {
        [MarshalAs(UnmanagedType.I1)]
        private bool mDefaultValue;

        /// <summary>
        /// The native record carries only the default for a boolean pin; a nonzero value means
        /// true.
        /// </summary>
        internal unsafe ApiBoolPinInfo(Octane.ApiBoolPinInfo* pinInfo)
        {
            mDefaultValue = pinInfo->mDefaultValue != 0;
        }

        public bool DefaultValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mDefaultValue; }
        }
    }

    /// <summary>
    /// Information about OctaneEngine float pins.
    /// </summary>
    public class ApiFloatPinInfo
    {
        public  static int MAX_DIMS = 3;

        /// <summary>
        /// Sizes mDimInfos in the constructor, so mDimInfos.Length always equals DimCount.
        /// </summary>
        private byte mDimCount;
        private DimInfo[] mDimInfos;
        private Float_3 mDefaultValue;
        [MarshalAs(UnmanagedType.I1)]
        private bool mUseSliders;
        [MarshalAs(UnmanagedType.I1)]
        private bool mAllowLog;
        [MarshalAs(UnmanagedType.I1)]
        private bool mDefaultIsLog;
        [MarshalAs(UnmanagedType.I1)]
        private bool mDisplayPercentages;
        [MarshalAs(UnmanagedType.I1)]
        private bool mUseAspectRatio;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsColor;

        /// <summary>
        /// Each DimInfo is built from the address of its native array element, so the nested
        /// constructor reads the element in place. A mDimCount of 0 gives an empty, non-null array.
        /// </summary>
        internal unsafe ApiFloatPinInfo(Octane.ApiFloatPinInfo* info)
        {
            mDimCount = info->mDimCount;
            mDimInfos = new DimInfo[mDimCount];
            for (int i = 0; i < mDimCount; i++)
            {
                mDimInfos[i] = new DimInfo(&info->mDimInfos[i]);
            }
            // The default is always read as three floats whatever mDimCount is. With mDimCount 1
            // there is one DimInfo but still three default components.
            mDefaultValue = new Float_3(info->mDefaultValue[0], info->mDefaultValue[1], info->mDefaultValue[2]);
            mUseSliders = info->mUseSliders != 0;
            mAllowLog = info->mAllowLog != 0;
            mDefaultIsLog = info->mDefaultIsLog != 0;
            mDisplayPercentages = info->mDisplayPercentages != 0;
            mUseAspectRatio = info->mUseAspectRatio != 0;
            mIsColor = info->mIsColor != 0;
        }

        public byte DimCount
        {
            get { return mDimCount; }
        }

        /// <summary>
        /// Returns the internal array itself, so callers share it rather than getting a copy.
        /// </summary>
        public DimInfo[] DimInfos
        {
            get { return mDimInfos; }
        }

        public Float_3 DefaultValue
        {
            get { return mDefaultValue; }
        }

        public bool UseSliders
        {
            get { return mUseSliders; }
        }

        public bool AllowLog
        {
            get { return mAllowLog; }
        }

        public bool DefaultIsLog
        {
            get { return mDefaultIsLog; }
        }

        public bool DisplayPercentages
        {
            get { return mDisplayPercentages; }
        }

        public bool UseAspectRatio
        {
            get { return mUseAspectRatio; }
        }

        public bool IsColor
        {
            get { return mIsColor; }
        }

        /// <summary>
        /// Per-dimension limits. The hard range (MinValue..MaxValue) and the slider range are kept
        /// apart and copied without checking that either lies inside the other.
        /// </summary>
        public class DimInfo
        {
            private string mName;
            private Single mMinValue;
            private Single mMaxValue;
            private Single mSliderMinValue;
            private Single mSliderMaxValue;
            private Single mSliderStep;

            /// <summary>
            /// Reads the native element through the pointer the outer constructor passes and does
            /// not store that pointer.
            /// </summary>
            internal unsafe DimInfo(Octane.ApiFloatPinInfo.DimInfo* info)
            {
                mName = ApiItem.PtrToStringUtf8(info->mName);
                mMinValue = info->mMinValue;
                mMaxValue = info->mMaxValue;
                mSliderMinValue = info->mSliderMinValue;
                mSliderMaxValue = info->mSliderMaxValue;
                mSliderStep = info->mSliderStep;
            }

            public string Name
            {
                get { return mName; }
            }

            public float MinValue
            {
                get { return mMinValue; }
            }

            public float MaxValue
            {
                get { return mMaxValue; }
            }

            public float SliderMinValue
            {
                get { return mSliderMinValue; }
            }

            public float SliderMaxValue
            {
                get { return mSliderMaxValue; }
            }

            public float SliderStep
            {
                get { return mSliderStep; }
            }
        }
    }

    /// <summary>
    /// Information about OctaneEngine int pins.
    /// </summary>
    public class ApiIntPinInfo
    {
        public static int MAX_DIMS = 3;

        private byte mDimCount;
        private DimInfo[] mDimInfos;
        private Int32_3 mDefaultValue;
        [MarshalAs(UnmanagedType.I1)]
        private bool mUseSliders;
        [MarshalAs(UnmanagedType.I1)]
        private bool mAllowLog;
        [MarshalAs(UnmanagedType.I1)]
        private bool mDefaultIsLog;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsColor;

        /// <summary>
        /// Integer counterpart of ApiFloatPinInfo: same dimension loop and array sizing, but it has
        /// no percentage or aspect-ratio flags.
        /// </summary>
        internal unsafe ApiIntPinInfo(Octane.ApiIntPinInfo* info)
        {
            mDimCount = info->mDimCount;
            mDimInfos = new DimInfo[mDimCount];
            for (int i = 0; i < mDimCount; i++)
            {
                mDimInfos[i] = new DimInfo(&info->mDimInfos[i]);
            }
            // As with float pins, three components are read regardless of mDimCount.
            mDefaultValue = new Int32_3(info->mDefaultValue[0], info->mDefaultValue[1], info->mDefaultValue[2]);
            mUseSliders = info->mUseSliders != 0;
            mAllowLog = info->mAllowLog != 0;
            mDefaultIsLog = info->mDefaultIsLog != 0;
            mIsColor = info->mIsColor != 0;
        }

        public byte DimCount
        {
            get { return mDimCount; }
        }

        public DimInfo[] DimInfos
        {
            get { return mDimInfos; }
        }

        public Int32_3 DefaultValue
        {
            get { return mDefaultValue; }
        }

        public bool UseSliders
        {
            get { return mUseSliders; }
        }

        public bool AllowLog
        {
            get { return mAllowLog; }
        }

        public bool DefaultIsLog
        {
            get { return mDefaultIsLog; }
        }

        public bool IsColor
        {
            get { return mIsColor; }
        }

        /// <summary>
        /// Same layout as the float DimInfo, with Int32 limits and step.
        /// </summary>
        public class DimInfo
        {
            private string mName;
            private Int32 mMinValue;
            private Int32 mMaxValue;
            private Int32 mSliderMinValue;
            private Int32 mSliderMaxValue;
            private Int32 mSliderStep;

            internal unsafe DimInfo(Octane.ApiIntPinInfo.DimInfo* info)
            {
                mName = ApiItem.PtrToStringUtf8(info->mName);
                mMinValue = info->mMinValue;
                mMaxValue = info->mMaxValue;
                mSliderMinValue = info->mSliderMinValue;
                mSliderMaxValue = info->mSliderMaxValue;
                mSliderStep = info->mSliderStep;
            }

            public string Name
            {
                get { return mName; }
            }

            public Int32 MinValue
            {
                get { return mMinValue; }
            }

            public Int32 MaxValue
            {
                get { return mMaxValue; }
            }

            public Int32 SliderMinValue
            {
                get { return mSliderMinValue; }
            }

            public Int32 SliderMaxValue
            {
                get { return mSliderMaxValue; }
            }

            public Int32 SliderStep
            {
                get { return mSliderStep; }
            }
        }
    }

    /// <summary>
    /// Information about OctaneEngine enum pins.
    /// </summary>
    public class ApiEnumPinInfo
    {
        /// <summary>
        /// Each EnumValue pairs a native integer with its label. The default is kept as a raw int,
        /// and the class does not check that any EnumValue carries that number.
        /// </summary>
        private EnumValue[] mValues;
        private int mDefaultValue;

        /// <summary>
        /// mValueCount sizes the array and bounds the loop, so entries keep native order. A count
        /// of 0 leaves Values empty rather than null.
        /// </summary>
        internal unsafe ApiEnumPinInfo(Octane.ApiEnumPinInfo* info)
        {
            mValues = new EnumValue[info->mValueCount];
            for (int i = 0; i < mValues.Length; i++)
            {
                mValues[i] = new EnumValue(info->mValues[i].mValue, ApiItem.PtrToStringUtf8(info->mValues[i].mLabel));
            }
            mDefaultValue = info->mDefaultValue;
        }

        /// <summary>
        /// Returns the shared internal array, not a copy.
        /// </summary>
        public EnumValue[] Values
        {
            get
            {
                return mValues;
            }
        }

        public int DefaultValue
        {
            get
            {
                return mDefaultValue;
            }
        }

        /// <summary>
        /// Immutable value-label pair. Its constructor is internal, so only this assembly creates
        /// instances.
        /// </summary>
        public class EnumValue
        {
            private int mValue;
            private String mLabel;

            internal EnumValue(int value, string label)
            {
                mValue = value;
                mLabel = label;
            }

            public int Value
            {
                get
                {
                    return mValue;
                }
            }

            public string Label
            {
                get
                {
                    return mLabel;
                }
            }
        }
    }

    /// <summary>
    /// Information about OctaneEngine texture pins.
    /// </summary>
    public class ApiTexturePinInfo
    {
        /// <summary>
        /// A texture pin has a single min/max and slider range, unlike the per-dimension DimInfo of
        /// float pins, while its default still has three components.
        /// </summary>
        private Single mMinValue;
        private Single mMaxValue;
        private Single mSliderMinValue;
        private Single mSliderMaxValue;
        private Float_3 mDefaultValue;
        [MarshalAs(UnmanagedType.I1)]
        private bool mUsesSpectrum;
        [MarshalAs(UnmanagedType.I1)]
        private bool mUseAlphaUi;

        /// <summary>
        /// Copies the limits and the three default floats, and turns the two flags into bools with
        /// the nonzero test.
        /// </summary>
        internal unsafe ApiTexturePinInfo(Octane.ApiTexturePinInfo* info)
        {
            mMinValue = info->mMinValue;
            mMaxValue = info->mMaxValue;
            mSliderMinValue = info->mSliderMinValue;
            mSliderMaxValue = info->mSliderMaxValue;
            mDefaultValue = new Float_3(info->mDefaultValue[0], info->mDefaultValue[1], info->mDefaultValue[2]);
            mUsesSpectrum = info->mUsesSpectrum != 0;
            mUseAlphaUi = info->mUseAlphaUi != 0;
        }

        public Single MinValue
        {
            get
            {
                return mMinValue;
            }
        }

        public Single MaxValue
        {
            get
            {
                return mMaxValue;
            }
        }

        public Single SliderMinValue
        {
            get
            {
                return mSliderMinValue;
            }
        }

        public Single SliderMaxValue
        {
            get
            {
                return mSliderMaxValue;
            }
        }

        public Float_3 DefaultValue
        {
            get { return mDefaultValue; }
        }

        public bool UsesSpectrum
        {
            get { return mUsesSpectrum; }
        }

        public bool UseAlphaUi
        {
            get { return mUseAlphaUi; }
        }
    }

    /// <summary>
    /// Information about OctaneEngine transform pins.
    /// </summary>
    public class ApiTransformPinInfo
    {
        /// <summary>
        /// Holds the default matrix plus separate bounds for scale, rotation and translation.
        /// Bounds is a struct, so each Bounds getter returns a copy, and changing that copy never
        /// affects this object.
        /// </summary>
        private MatrixF mDefaultValue;
        private byte mDimCount;
        private Bounds mScaleBounds;
        private Bounds mRotationBounds;
        private Bounds mTranslationBounds;

        internal unsafe ApiTransformPinInfo(Octane.ApiTransformPinInfo* info)
        {
            // Reinterprets the native default's memory as a MatrixF and dereferences it, copying
            // the whole matrix by value. This relies on MatrixF having the same layout as the
            // native storage.
            mDefaultValue = *(MatrixF*)info->mDefaultValue;
            mDimCount = info->mDimCount;
            // Each Bounds is built from the address of its native field and copies that field's
            // three doubles.
            mScaleBounds = new Bounds(&info->mScaleBounds);
            mRotationBounds = new Bounds(&info->mRotationBounds);
            mTranslationBounds = new Bounds(&info->mTranslationBounds);
        }

        public MatrixF DefaultValue 
        {
            get { return mDefaultValue; }
        }

        public byte DimCount
        {
            get { return mDimCount; }
        }

        public Bounds ScaleBounds
        {
            get { return mScaleBounds; }
        }

        public Bounds RotationBounds
        {
            get { return mRotationBounds; }
        }

        public Bounds TranslationBounds
        {
            get { return mTranslationBounds; }
        }

        /// <summary>
        /// Holds a default and an allowed range for one transform part. default(Bounds) reads 0 for
        /// all three values.
        /// </summary>
        public struct Bounds
        {
            private double mDefaultValue;
            private double mMinValue;
            private double mMaxValue;

            internal unsafe Bounds(Octane.ApiTransformPinInfo.Bounds* bounds)
            {
                mDefaultValue = bounds->mDefaultValue;
                mMinValue = bounds->mMinValue;
                mMaxValue = bounds->mMaxValue;
            }

            public double DefaultValue
            {
                get { return mDefaultValue; }
            }

            public double MinValue
            {
                get { return mMinValue; }
            }

            public double MaxValue
            {
                get { return mMaxValue; }
            }
        }
    }

    /// <summary>
    /// Information about OctaneEngine string pins.
    /// </summary>
    public class ApiStringPinInfo
    {
        private string mDefaultValue;
        private string mFilePatterns;
        private string[] mValues;
        /// <summary>
        /// Always equals mValues.Length, since it is set first and then sizes that array.
        /// </summary>
        private int mValueCount;
        [MarshalAs(UnmanagedType.I1)]
        private bool mMultiLine;
        [MarshalAs(UnmanagedType.I1)]
        private bool mIsFile;
        [MarshalAs(UnmanagedType.I1)]
        private bool mForSaving;
        [MarshalAs(UnmanagedType.I1)]
        private bool mAllowCustomValue;

        /// <summary>
        /// The native count is converted to int before it sizes the array and bounds the loop. Each
        /// element of info-&gt;mValues is its own UTF-8 pointer, decoded in order.
        /// </summary>
        internal unsafe ApiStringPinInfo(Octane.ApiStringPinInfo* info)
        {
            mDefaultValue = ApiItem.PtrToStringUtf8(info->mDefaultValue);
            mFilePatterns = ApiItem.PtrToStringUtf8(info->mFilePatterns);
            mValueCount = (int)info->mValueCount;
            mValues = new string[mValueCount];
            for (int i = 0; i < mValueCount; i++)
            {
                mValues[i] = ApiItem.PtrToStringUtf8(info->mValues[i]);
            }
            mMultiLine = info->mMultiLine != 0;
            mIsFile = info->mIsFile != 0;
            mForSaving = info->mForSaving != 0;
            mAllowCustomValue = info->mAllowCustomValue != 0;
        }

        public string DefaultValue
        {
            get { return mDefaultValue; }
        }

        public string FilePatterns
        {
            get { return mFilePatterns; }
        }

        /// <summary>
        /// Returns the internal array itself, so edits by a caller are seen by every other caller.
        /// </summary>
        public string[] Values
        {
            get { return mValues; }
        }

        public bool MultiLine
        {
            get { return mMultiLine; }
        }

        public bool IsFile
        {
            get { return mIsFile; }
        }

        public bool ForSaving
        {
            get { return mForSaving; }
        }

        public bool AllowCustomValue
        {
            get { return mAllowCustomValue; }
        }
    }

    /// <summary>
    /// Information about OctaneEngine node pin.
    /// </summary>
    public class ApiNodePinInfo
    {
        /// <summary>
        /// Common pin fields plus one slot per kind of pin value. A slot is null unless the native
        /// record supplies that kind, so callers must test for null before use.
        /// </summary>
        private PinId mId;
        private NodePinType mType;
        private string mStaticName;
        private string mStaticLabel;
        private string mDescription;
        private string mGroupName;
        /// <summary>
        /// Kept as the raw 32-bit value as read, with no split into channels here.
        /// </summary>
        private UInt32 mPinColour;
        private NodeType mDefaultNodeType;
        private Version mMinVersion;
        private Version mEndVersion;
        private ApiBoolPinInfo mBoolInfo;
        private ApiFloatPinInfo mFloatInfo;
        private ApiIntPinInfo mIntInfo;
        private ApiEnumPinInfo mEnumInfo;
        private ApiTexturePinInfo mTexInfo;
        private ApiTransformPinInfo mTransformInfo;
        private ApiStringPinInfo mStringInfo;
        private ApiBitMaskPinInfo mBitMaskInfo;

        internal unsafe ApiNodePinInfo(Octane.ApiNodePinInfo* info)
        {
            mId = (PinId)info->mId;
            mType = (NodePinType)info->mType;
            mStaticName = ApiItem.PtrToStringUtf8(info->mStaticName);
            mStaticLabel = ApiItem.PtrToStringUtf8(info->mStaticLabel);
            mDescription = ApiItem.PtrToStringUtf8(info->mDescription);
            mGroupName = ApiItem.PtrToStringUtf8(info->mGroupName);
            mPinColour = info->mPinColour;
            mDefaultNodeType = (NodeType)info->mDefaultNodeType;
            // Both bounds go through the shared ApiAttributeInfo.ToVersion, so pin and attribute
            // version ranges are unpacked the same way.
            mMinVersion = ApiAttributeInfo.ToVersion(info->mMinVersion);
            mEndVersion = ApiAttributeInfo.ToVersion(info->mEndVersion);
            // Each kind is built only when its native pointer is non-null, and a null pointer
            // gives a null property. Nothing ties the slots to mType, so the set of non-null slots
            // follows exactly which native pointers were set.
            mBoolInfo = info->mBoolInfo == null ? null : new ApiBoolPinInfo(info->mBoolInfo);
            mFloatInfo = info->mFloatInfo == null ? null : new ApiFloatPinInfo(info->mFloatInfo);
            mIntInfo = info->mIntInfo == null ? null : new ApiIntPinInfo(info->mIntInfo);
            mEnumInfo = info->mEnumInfo == null ? null : new ApiEnumPinInfo(info->mEnumInfo);
            mTexInfo = info->mTexInfo == null ? null : new ApiTexturePinInfo(info->mTexInfo);
            mTransformInfo = info->mTransformInfo == null ? null : new ApiTransformPinInfo(info->mTransformInfo);
            mStringInfo = info->mStringInfo == null ? null : new ApiStringPinInfo(info->mStringInfo);
            mBitMaskInfo = info->mBitMaskInfo == null ? null : new ApiBitMaskPinInfo(info->mBitMaskInfo);
        }

        public PinId Id
        {
            get { return mId; }
        }

        public NodePinType Type
        {
            get { return mType; }
        }

        public string StaticName
        {
            get { return mStaticName; }
        }

        public string StaticLabel
        {
            get { return mStaticLabel; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        public string GroupName
        {
            get { return mGroupName; }
        }

        public UInt32 PinColour
        {
            get { return mPinColour; }
        }

        public NodeType DefaultNodeType
        {
            get { return mDefaultNodeType; }
        }

        public Version MinVersion
        {
            get { return mMinVersion; }
        }

        public Version EndVersion
        {
            get { return mEndVersion; }
        }

        public ApiBoolPinInfo BoolInfo
        {
            get { return mBoolInfo; }
        }

        public ApiFloatPinInfo FloatInfo {
            get { return mFloatInfo; }
        }
        public ApiIntPinInfo IntInfo {
            get { return mIntInfo; }
        }
        public ApiEnumPinInfo EnumInfo {
            get { return mEnumInfo; }
        }
        public ApiTexturePinInfo TexInfo {
            get { return mTexInfo; }
        }
        public ApiTransformPinInfo TransformInfo {
            get { return mTransformInfo; }
        }
        public ApiStringPinInfo StringInfo {
            get { return mStringInfo; }
        }
        public ApiBitMaskPinInfo BitMaskInfo {
            get { return mBitMaskInfo; }
        }

        /// <summary>
        /// Same half-open [MinVersion, EndVersion) test as ApiAttributeInfo.ValidFor, with the same
        /// handling of undefined Build and Revision parts.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsValidFor(Version version)
        {
            return version >= mMinVersion && version < mEndVersion;
        }

        /// <summary>
        /// Checks against ApiInfo.OctaneVersion read at call time.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsValidFor()
        {
            return this.IsValidFor(ApiInfo.OctaneVersion);
        }
    }

    /// <summary>
    /// Information about OctaneEngine time sampling.
    /// </summary>
    public class ApiTimeSampling
    {
        /// <summary>
        /// Public fields that any caller can write after construction. The constructors store the
        /// given pattern array itself, so later changes to that array show through Pattern.
        /// </summary>
        public Single[] Pattern;
        public Single Period;
        public AnimationType AnimationType;
        public Single EndTime;


        /// <summary>
        /// Constructor
        /// </summary>
        public ApiTimeSampling(float[] pattern, float period, float endTime, AnimationType animType)
        {
            // The pattern is stored as passed, null included, with no copy or check.
            Pattern = pattern;
            this.Period = period;
            AnimationType = animType;
            EndTime = endTime;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ApiTimeSampling(float[] pattern, float period, float endTime)
        {
            Pattern = pattern;
            Period = period;
            // Overloads that take no animType fall back to AnimationType.Once.
            AnimationType = AnimationType.Once;
            EndTime = endTime;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ApiTimeSampling(float[] pattern, float period)
        {
            Pattern = pattern;
            Period = period;
            AnimationType = AnimationType.Once;
            // With no end time given, the value comes from EndTimeAuto, which is called once per
            // construction.
            EndTime = ApiTimeSampling.EndTimeAuto();
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public ApiTimeSampling(float period, float endTime, AnimationType animType)
        {
            // Overloads that take no pattern use a new empty array, never null, so Pattern.Length
            // is 0.
            Pattern = new float[] { };
            Period = period;
            AnimationType = animType;
            EndTime = endTime;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ApiTimeSampling(float period, float endTime)
        {
            Pattern = new float[] { };
            Period = period;
            AnimationType = AnimationType.Once;
            EndTime = endTime;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public ApiTimeSampling(float period)
        {
            Pattern = new float[] { };
            Period = period;
            AnimationType = AnimationType.Once;
            EndTime = ApiTimeSampling.EndTimeAuto();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ApiTimeSampling()
        {
            // Parameterless form: empty pattern, period 0, AnimationType.Once and the automatic
            // end time.
            Pattern = new float[] { };
            Period = 0.0f;
            AnimationType = AnimationType.Once;
            EndTime = ApiTimeSampling.EndTimeAuto();
        }

        /// <summary>
        /// Automatic end time
        /// </summary>
        public static float EndTimeAuto()
        {
            // Returns whatever OctaneNative.EndTimeAuto reports. Nothing is cached here, so each
            // call asks again.
            return OctaneNative.EndTimeAuto();
        }

    }
};
