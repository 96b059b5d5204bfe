/*
 * STAND-IN for the render engine's type system (not the engine): a few node types with their pins
 * and attributes, the graph types, the render passes and the native info records that describe
 * them. A node type that is not listed here still exists, with no pins and no attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using M = ManagedOctane;

namespace Octane
{
    internal unsafe class AttrDef
    {
        internal int Id, Type;
        internal bool IsArray;
        internal byte[] Default;
        internal string DefaultText;
        internal ApiAttributeInfo* Info;
    }

    internal unsafe class PinDef
    {
        internal int Id, Type, DefaultNodeType;
        internal byte[] Default;
        internal string DefaultText;
        internal ApiNodePinInfo* Info;
    }

    internal unsafe class NodeDef
    {
        internal int Type, OutType;
        internal string Name;
        internal bool IsLinker, IsOutputLinker;
        internal PinDef[] Pins = new PinDef[0];
        internal AttrDef[] Attrs = new AttrDef[0];
        internal PinDef[] DynamicPins;
        internal int DynamicCountAttr;
        internal ApiNodeInfo* Info;
    }

    internal class PassDef
    {
        internal M.RenderPassId Id;
        internal M.PinId Pin;
        internal string Name, ShortName;
        internal M.RenderPassGroupId Group;
        internal bool IsInfo;
    }

    internal static unsafe class Types
    {
        internal const uint NoEnd = 99999999;

        private static readonly Dictionary<int, NodeDef> _nodes = new Dictionary<int, NodeDef>();
        private static readonly Dictionary<int, IntPtr> _graphInfos = new Dictionary<int, IntPtr>();
        private static readonly Dictionary<int, IntPtr> _passInfos = new Dictionary<int, IntPtr>();

        internal static readonly ApiAttributeInfo* NoAttrInfo = Native.Alloc<ApiAttributeInfo>();
        internal static readonly ApiNodePinInfo* NoPinInfo = Native.Alloc<ApiNodePinInfo>();

        internal static readonly PassDef[] Passes =
        {
            new PassDef { Id = M.RenderPassId.BEAUTY, Name = "Beauty", ShortName = "Beauty", Group = M.RenderPassGroupId.Beauty },
            new PassDef { Id = M.RenderPassId.BEAUTY_DENOISER_OUTPUT, Name = "Denoised beauty", ShortName = "DeBeauty", Group = M.RenderPassGroupId.Denoiser },
            new PassDef { Id = M.RenderPassId.EMIT, Pin = M.PinId.P_RENDER_PASS_EMIT, Name = "Emitters", ShortName = "Emit", Group = M.RenderPassGroupId.Beauty },
            new PassDef { Id = M.RenderPassId.DIFFUSE, Pin = M.PinId.P_RENDER_PASS_DIFFUSE, Name = "Diffuse", ShortName = "Diff", Group = M.RenderPassGroupId.Beauty },
            new PassDef { Id = M.RenderPassId.GEOMETRIC_NORMAL, Pin = M.PinId.P_RENDER_PASS_GEOMETRIC_NORMAL, Name = "Geometric normals", ShortName = "GeoNor", Group = M.RenderPassGroupId.Info, IsInfo = true },
            new PassDef { Id = M.RenderPassId.Z_DEPTH, Pin = M.PinId.P_RENDER_PASS_Z_DEPTH, Name = "Z-depth", ShortName = "Z", Group = M.RenderPassGroupId.Info, IsInfo = true },
        };

        static Types()
        {
            var rgbWhite = Texture(M.PinId.P_TEXTURE, 1, 1, 1);
            Define(M.NodeType.NT_RENDERTARGET, M.NodePinType.PT_RENDERTARGET, "Render target", null,
                Link(M.PinId.P_CAMERA, M.NodePinType.PT_CAMERA, M.NodeType.NT_CAM_THINLENS),
                Link(M.PinId.P_ENVIRONMENT, M.NodePinType.PT_ENVIRONMENT, M.NodeType.NT_ENV_TEXTURE),
                Link(M.PinId.P_KERNEL, M.NodePinType.PT_KERNEL, M.NodeType.NT_KERN_PATHTRACING),
                Link(M.PinId.P_IMAGER, M.NodePinType.PT_IMAGER, M.NodeType.NT_IMAGER_CAMERA),
                Link(M.PinId.P_FILM_SETTINGS, M.NodePinType.PT_FILM_SETTINGS, M.NodeType.NT_FILM_SETTINGS),
                Link(M.PinId.P_RENDER_PASSES, M.NodePinType.PT_RENDER_PASSES, M.NodeType.NT_RENDER_PASSES),
                Link(M.PinId.P_MESH, M.NodePinType.PT_GEOMETRY, M.NodeType.NT_UNKNOWN));
            Define(M.NodeType.NT_CAM_THINLENS, M.NodePinType.PT_CAMERA, "Thin lens camera", null,
                Float(M.PinId.P_FOV, 39.6f, 1, 180),
                Float(M.PinId.P_APERTURE, 0, 0, 100),
                Float(M.PinId.P_POSITION, 0, -1e6f, 1e6f, 3, 0.5f, 1),
                Float(M.PinId.P_TARGET, 0, -1e6f, 1e6f, 3));
            Define(M.NodeType.NT_ENV_TEXTURE, M.NodePinType.PT_ENVIRONMENT, "Texture environment", null,
                rgbWhite,
                Float(M.PinId.P_POWER, 1, 0, 1000));
            Define(M.NodeType.NT_KERN_PATHTRACING, M.NodePinType.PT_KERNEL, "Path tracing kernel", null,
                Int(M.PinId.P_MAX_SAMPLES, 1000, 1, 256000),
                Bool(M.PinId.P_DENOISER, false));
            Define(M.NodeType.NT_IMAGER_CAMERA, M.NodePinType.PT_IMAGER, "Camera imager", null,
                Float(M.PinId.P_EXPOSURE, 1, 0.001f, 4096, allowLog: true),
                Float(M.PinId.P_GAMMA, 1, 0.1f, 32),
                Enum(M.PinId.P_RESPONSE, (int)M.ResponseCurveId.LINEAR, M.ResponseCurveId.LINEAR, M.ResponseCurveId.SRGB, M.ResponseCurveId.GAMMA2_2));
            Define(M.NodeType.NT_FILM_SETTINGS, M.NodePinType.PT_FILM_SETTINGS, "Film settings", null,
                Pin(M.PinId.P_RESOLUTION, M.NodePinType.PT_INT, M.NodeType.NT_IMAGE_RESOLUTION, Bytes(1024, 512),
                    info => info->mIntInfo = IntInfo(1024, 1, 65536, 2)));
            Define(M.NodeType.NT_RENDER_PASSES, M.NodePinType.PT_RENDER_PASSES, "Render passes", null,
                Passes.Where(p => p.Pin != M.PinId.P_UNKNOWN).Select(p => Bool(p.Pin, false)).ToArray());

            Define(M.NodeType.NT_BOOL, M.NodePinType.PT_BOOL, "Bool value", new[] { Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_BOOL) });
            Define(M.NodeType.NT_INT, M.NodePinType.PT_INT, "Int value", new[] { Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_INT3) });
            Define(M.NodeType.NT_FLOAT, M.NodePinType.PT_FLOAT, "Float value", new[] { Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_FLOAT3) });
            Define(M.NodeType.NT_ENUM, M.NodePinType.PT_ENUM, "Enum value", new[] { Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_INT) });
            Define(M.NodeType.NT_STRING, M.NodePinType.PT_STRING, "String value", new[] { Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_STRING) });
            Define(M.NodeType.NT_FILE, M.NodePinType.PT_STRING, "File", new[] { Attr(M.AttributeId.A_FILENAME, M.AttributeType.AT_FILENAME), Attr(M.AttributeId.A_PACKAGE, M.AttributeType.AT_FILENAME) });
            Define(M.NodeType.NT_TEX_RGB, M.NodePinType.PT_TEXTURE, "RGB color", new[] { Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_FLOAT3) });
            Define(M.NodeType.NT_TEX_FLOAT, M.NodePinType.PT_TEXTURE, "Grayscale color", new[] { Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_FLOAT3) });
            Define(M.NodeType.NT_IMAGE_RESOLUTION, M.NodePinType.PT_INT, "Image resolution", new[] {
                Attr(M.AttributeId.A_VALUE, M.AttributeType.AT_INT2, Bytes(1024, 512)),
                Attr(M.AttributeId.LOCK_RESOLUTION_ASPECT_RATIO, M.AttributeType.AT_FLOAT) });
            Define(M.NodeType.NT_TRANSFORM_VALUE, M.NodePinType.PT_TRANSFORM, "Transform value", new[] {
                Attr(M.AttributeId.A_ROTATION, M.AttributeType.AT_FLOAT3),
                Attr(M.AttributeId.A_SCALE, M.AttributeType.AT_FLOAT3, Bytes(1f, 1f, 1f)),
                Attr(M.AttributeId.A_TRANSLATION, M.AttributeType.AT_FLOAT3),
                Attr(M.AttributeId.A_ROTATION_ORDER, M.AttributeType.AT_INT) });
            foreach (var image in new[] { M.NodeType.NT_TEX_IMAGE, M.NodeType.NT_TEX_ALPHAIMAGE, M.NodeType.NT_TEX_FLOATIMAGE })
            {
                Define(image, M.NodePinType.PT_TEXTURE, "Image texture", new[] {
                    Attr(M.AttributeId.A_FILENAME, M.AttributeType.AT_FILENAME),
                    Attr(M.AttributeId.A_RELOAD, M.AttributeType.AT_BOOL) },
                    Float(M.PinId.P_POWER, 1, 0, 1),
                    Float(M.PinId.P_GAMMA, 2.2f, 0.1f, 8),
                    Pin(M.PinId.P_TRANSFORM, M.NodePinType.PT_TRANSFORM, M.NodeType.NT_TRANSFORM_VALUE, null, info => info->mTransformInfo = TransformInfo()));
            }
            var gradient = Define(M.NodeType.NT_TEX_GRADIENT, M.NodePinType.PT_TEXTURE, "Gradient", new[] { Attr(M.AttributeId.OFFSET_COUNT, M.AttributeType.AT_INT) },
                Link(M.PinId.P_INPUT, M.NodePinType.PT_TEXTURE, M.NodeType.NT_TEX_FLOAT),
                Enum(M.PinId.P_GRADIENT_INTERP_TYPE, (int)M.GradientInterpType.Linear, M.GradientInterpType.Constant, M.GradientInterpType.Linear, M.GradientInterpType.Cubic),
                Texture(M.PinId.START_OFFSET, 0, 0, 0),
                Texture(M.PinId.END_OFFSET, 1, 1, 1));
            gradient.DynamicCountAttr = (int)M.AttributeId.OFFSET_COUNT;
            gradient.DynamicPins = new[] { Float(M.PinId.OFFSET_VALUE, 0.5f, 0, 1), Texture(M.PinId.OFFSET_VALUE, 0.5f, 0.5f, 0.5f) };

            Define(M.NodeType.NT_GEO_MESH, M.NodePinType.PT_GEOMETRY, "Mesh", new[] {
                Attr(M.AttributeId.A_VERTICES, M.AttributeType.AT_FLOAT3, isArray: true),
                Attr(M.AttributeId.A_POLY_VERTEX_INDICES, M.AttributeType.AT_INT, isArray: true),
                Attr(M.AttributeId.A_SPHERE_CENTERS, M.AttributeType.AT_FLOAT3, isArray: true),
                Attr(M.AttributeId.A_SPHERE_RADIUSES, M.AttributeType.AT_FLOAT, isArray: true) });
            Define(M.NodeType.NT_GEO_SCATTER, M.NodePinType.PT_GEOMETRY, "Scatter", new[] { Attr(M.AttributeId.A_TRANSFORMS, M.AttributeType.AT_MATRIX, isArray: true) },
                Link(M.PinId.P_GEOMETRY, M.NodePinType.PT_GEOMETRY, M.NodeType.NT_UNKNOWN),
                Link(M.PinId.PIN_CENTER_OFFSETS, M.NodePinType.PT_GEOMETRY, M.NodeType.NT_UNKNOWN));
            Define(M.NodeType.NT_LOCAL_APP_PREFS, M.NodePinType.PT_UNKNOWN, "Application preferences", new[] {
                Attr(M.AttributeId.A_ALLOW_STATISTICS_COLLECTION, M.AttributeType.AT_BOOL) });
        }

        internal static int Size(int attributeType)
        {
            switch ((M.AttributeType)attributeType)
            {
                case M.AttributeType.AT_BOOL: case M.AttributeType.AT_BYTE: return 1;
                case M.AttributeType.AT_INT: case M.AttributeType.AT_FLOAT: case M.AttributeType.ATTR_TYPE_ENUM: return 4;
                case M.AttributeType.AT_INT2: case M.AttributeType.AT_FLOAT2: case M.AttributeType.AT_LONG: return 8;
                case M.AttributeType.AT_INT3: case M.AttributeType.AT_FLOAT3: return 12;
                case M.AttributeType.AT_INT4: case M.AttributeType.AT_FLOAT4: case M.AttributeType.AT_LONG2: return 16;
                case M.AttributeType.AT_MATRIX: return 48;
                default: return 0;
            }
        }

        internal static byte[] Bytes(params float[] values)
        {
            return values.SelectMany(BitConverter.GetBytes).ToArray();
        }

        internal static byte[] Bytes(params int[] values)
        {
            return values.SelectMany(BitConverter.GetBytes).ToArray();
        }

        /// <summary>
        /// A readable name made from an enum member's name: P_MAX_SAMPLES gives "max samples".
        /// </summary>
        internal static string Label(Enum value)
        {
            var name = value.ToString().TrimStart('_');
            var prefix = new[] { "NT_", "PT_", "AT_", "GT_", "P_", "A_" }.FirstOrDefault(name.StartsWith);
            if (prefix != null)
                name = name.Substring(prefix.Length);
            return name.Replace('_', ' ').ToLowerInvariant();
        }

        internal static string AttrName(int id)
        {
            return Label((M.AttributeId)id);
        }

        internal static NodeDef Node(int type)
        {
            lock (_nodes)
            {
                NodeDef def;
                if (!_nodes.TryGetValue(type, out def))
                    def = Define((M.NodeType)type, M.NodePinType.PT_UNKNOWN, Label((M.NodeType)type), null);
                return def;
            }
        }

        internal static IEnumerable<NodeDef> Nodes
        {
            get
            {
                lock (_nodes)
                    return _nodes.Values.ToList();
            }
        }

        private static NodeDef Define(M.NodeType type, M.NodePinType outType, string name, AttrDef[] attrs, params PinDef[] pins)
        {
            var def = new NodeDef { Type = (int)type, OutType = (int)outType, Name = name, Pins = pins, Attrs = attrs ?? new AttrDef[0] };
            def.Info = Native.Alloc<ApiNodeInfo>();
            def.Info->mType = def.Type;
            def.Info->mOutType = def.OutType;
            def.Info->mEvaluatesPins = 1;
            def.Info->mCategory = Native.Str(outType == M.NodePinType.PT_UNKNOWN ? "Other" : Label(outType));
            def.Info->mDefaultName = Native.Str(name);
            def.Info->mAttributeInfoCount = (uint)def.Attrs.Length;
            def.Info->mPinInfoCount = (uint)pins.Length;
            _nodes[def.Type] = def;
            return def;
        }

        internal static ApiNodeGraphInfo* GraphInfo(int type)
        {
            lock (_graphInfos)
            {
                IntPtr p;
                if (!_graphInfos.TryGetValue(type, out p))
                {
                    var info = Native.Alloc<ApiNodeGraphInfo>();
                    info->mType = type;
                    info->mCategory = Native.Str("Graphs");
                    info->mDefaultName = Native.Str(Label((M.NodeGraphType)type));
                    info->mIsInspectable = 1;
                    _graphInfos[type] = p = new IntPtr(info);
                }
                return (ApiNodeGraphInfo*)p;
            }
        }

        internal static ApiRenderPassInfo* PassInfo(int id)
        {
            lock (_passInfos)
            {
                IntPtr p;
                if (!_passInfos.TryGetValue(id, out p))
                {
                    var pass = Passes.FirstOrDefault(d => (int)d.Id == id) ?? new PassDef { Id = (M.RenderPassId)id, Name = "", ShortName = "" };
                    var info = Native.Alloc<ApiRenderPassInfo>();
                    info->mRenderPassId = id;
                    info->mPinId = (int)pass.Pin;
                    info->mName = Native.Str(pass.Name);
                    info->mShortName = Native.Str(pass.ShortName);
                    info->mDescription = Native.Str(pass.Name + " render pass");
                    info->mIsInfoPass = (byte)(pass.IsInfo ? 1 : 0);
                    info->mBlendingModeId = (int)M.BlendingModeId.Default;
                    info->mRenderPassGroupId = (int)pass.Group;
                    _passInfos[id] = p = new IntPtr(info);
                }
                return (ApiRenderPassInfo*)p;
            }
        }

        private static AttrDef Attr(M.AttributeId id, M.AttributeType type, byte[] value = null, bool isArray = false)
        {
            var def = new AttrDef { Id = (int)id, Type = (int)type, IsArray = isArray, Default = value ?? new byte[Size((int)type)], DefaultText = "" };
            def.Info = Native.Alloc<ApiAttributeInfo>();
            def.Info->mId = def.Id;
            def.Info->mType = def.Type;
            def.Info->mIsArray = (byte)(isArray ? 1 : 0);
            def.Info->mDescription = Native.Str(Label(id));
            def.Info->mDefaultString = Native.Str("");
            for (int i = 0; i < 4 && !isArray && i * 4 + 4 <= def.Default.Length; i++)
            {
                def.Info->mDefaultInts[i] = BitConverter.ToInt32(def.Default, i * 4);
                def.Info->mDefaultFloats[i] = BitConverter.ToSingle(def.Default, i * 4);
            }
            def.Info->mEndVersion = NoEnd;
            return def;
        }

        private delegate void PinInfoFill(ApiNodePinInfo* info);

        private static PinDef Pin(M.PinId id, M.NodePinType type, M.NodeType defaultNodeType, byte[] value, PinInfoFill fill = null)
        {
            var def = new PinDef { Id = (int)id, Type = (int)type, DefaultNodeType = (int)defaultNodeType, Default = value };
            var label = Label(id);
            def.Info = Native.Alloc<ApiNodePinInfo>();
            def.Info->mId = def.Id;
            def.Info->mType = def.Type;
            def.Info->mStaticName = Native.Str(label);
            def.Info->mStaticLabel = Native.Str(char.ToUpperInvariant(label[0]) + label.Substring(1));
            def.Info->mDescription = Native.Str(label);
            def.Info->mGroupName = Native.Str("");
            def.Info->mDefaultNodeType = def.DefaultNodeType;
            def.Info->mEndVersion = NoEnd;
            if (fill != null)
                fill(def.Info);
            return def;
        }

        private static PinDef Link(M.PinId id, M.NodePinType type, M.NodeType defaultNodeType)
        {
            return Pin(id, type, defaultNodeType, null);
        }

        private static PinDef Bool(M.PinId id, bool value)
        {
            return Pin(id, M.NodePinType.PT_BOOL, M.NodeType.NT_BOOL, new[] { (byte)(value ? 1 : 0) }, info =>
            {
                info->mBoolInfo = Native.Alloc<ApiBoolPinInfo>();
                info->mBoolInfo->mDefaultValue = (byte)(value ? 1 : 0);
            });
        }

        private static PinDef Float(M.PinId id, float x, float min, float max, int dims = 1, float y = 0, float z = 0, bool allowLog = false)
        {
            return Pin(id, M.NodePinType.PT_FLOAT, M.NodeType.NT_FLOAT, Bytes(x, y, z), info =>
            {
                var f = info->mFloatInfo = Native.Alloc<ApiFloatPinInfo>();
                f->mDimCount = (byte)dims;
                f->mDimInfos = Native.Alloc<ApiFloatPinInfo.DimInfo>(dims);
                for (int i = 0; i < dims; i++)
                {
                    f->mDimInfos[i] = new ApiFloatPinInfo.DimInfo { mName = Native.Str("xyz".Substring(i, 1)), mMinValue = min, mMaxValue = max, mSliderMinValue = min, mSliderMaxValue = max, mSliderStep = (max - min) / 100 };
                }
                f->mDefaultValue[0] = x;
                f->mDefaultValue[1] = y;
                f->mDefaultValue[2] = z;
                f->mUseSliders = 1;
                f->mAllowLog = (byte)(allowLog ? 1 : 0);
            });
        }

        private static ApiIntPinInfo* IntInfo(int value, int min, int max, int dims)
        {
            var n = Native.Alloc<ApiIntPinInfo>();
            n->mDimCount = (byte)dims;
            n->mDimInfos = Native.Alloc<ApiIntPinInfo.DimInfo>(dims);
            for (int i = 0; i < dims; i++)
            {
                n->mDimInfos[i] = new ApiIntPinInfo.DimInfo { mName = Native.Str("xyz".Substring(i, 1)), mMinValue = min, mMaxValue = max, mSliderMinValue = min, mSliderMaxValue = max, mSliderStep = 1 };
                n->mDefaultValue[i] = value;
            }
            n->mUseSliders = 1;
            return n;
        }

        private static PinDef Int(M.PinId id, int value, int min, int max)
        {
            return Pin(id, M.NodePinType.PT_INT, M.NodeType.NT_INT, Bytes(value, 0, 0), info => info->mIntInfo = IntInfo(value, min, max, 1));
        }

        private static PinDef Enum<T>(M.PinId id, int value, params T[] values) where T : struct
        {
            return Pin(id, M.NodePinType.PT_ENUM, M.NodeType.NT_ENUM, Bytes(value), info =>
            {
                var e = info->mEnumInfo = Native.Alloc<ApiEnumPinInfo>();
                e->mValueCount = (uint)values.Length;
                e->mValues = Native.Alloc<ApiEnumPinInfo.Value>(values.Length);
                for (int i = 0; i < values.Length; i++)
                {
                    e->mValues[i] = new ApiEnumPinInfo.Value { mValue = Convert.ToInt32(values[i]), mLabel = Native.Str(values[i].ToString()) };
                }
                e->mDefaultValue = value;
            });
        }

        private static PinDef Texture(M.PinId id, float r, float g, float b)
        {
            return Pin(id, M.NodePinType.PT_TEXTURE, M.NodeType.NT_TEX_RGB, Bytes(r, g, b), info =>
            {
                var t = info->mTexInfo = Native.Alloc<ApiTexturePinInfo>();
                t->mMaxValue = t->mSliderMaxValue = 1;
                t->mDefaultValue[0] = r;
                t->mDefaultValue[1] = g;
                t->mDefaultValue[2] = b;
            });
        }

        private static ApiTransformPinInfo* TransformInfo()
        {
            var t = Native.Alloc<ApiTransformPinInfo>();
            *(M.MatrixF*)t->mDefaultValue = M.MatrixF.Identity;
            t->mDimCount = 2;
            t->mScaleBounds = new ApiTransformPinInfo.Bounds { mDefaultValue = 1, mMinValue = 0.001, mMaxValue = 1000 };
            t->mRotationBounds = new ApiTransformPinInfo.Bounds { mMinValue = -360, mMaxValue = 360 };
            t->mTranslationBounds = new ApiTransformPinInfo.Bounds { mMinValue = -1e6, mMaxValue = 1e6 };
            return t;
        }

        /// <summary>
        /// The node types whose output fits a pin of the given type.
        /// </summary>
        internal static int[] Compatible(int pinType)
        {
            return Nodes.Where(n => n.OutType == pinType && pinType != 0).Select(n => n.Type).OrderBy(t => t).ToArray();
        }
    }
}
