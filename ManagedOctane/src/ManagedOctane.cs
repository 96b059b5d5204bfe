/*
 * Declares a shared vocabulary of int-backed enumerations, one callback delegate, a two-field path
 * holder and a set of fixed-size opaque value types; it contains no executable logic, shared state
 * or required call order. Every enum member is given an explicit number, so moving members around
 * changes nothing, and any integer conversion depends only on those numbers. The internal structs
 * each hold a single private field, while StructLayout Size sets their total byte count. As a
 * result, their managed size matches a fixed native size without modelling the native fields.
 * Types nested inside those structs are declarations only and add no bytes to their parents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace ManagedOctane
{
    /// <summary>
    /// Only Okay is zero, so a check for success can compare against zero or against Okay. Every
    /// other member, including Cancelled, is a non-success outcome.
    /// </summary>
    public enum ActivationResult
    {
        Okay = 0,
        StandaloneLicenseInvalid = 1,
        PluginLicenseInvalid = 2,
        ConnectionFailed = 3,
        Cancelled = 4,
    }
    /// <summary>
    /// Numbering starts at 1, so default(AnimationType) is 0, which matches no named member and
    /// prints as "0".
    /// </summary>
    public enum AnimationType
    {
        Loop = 0x1,
        PingPong = 0x2,
        Once = 0x3,
    }
    /// <summary>
    /// Both fields are public and mutable, and they are null until assigned, since nothing here
    /// sets a default.
    /// </summary>
    public class ApiFilePath
    {
        public string Package;
        public string FileName;
    }
    /// <summary>
    /// Numbering starts at 1, so zero is unnamed. For the two grouped modes, the value equals the
    /// side length in the name: G2x2 is 2 and G4x4 is 4.
    /// </summary>
    public enum AsPixelGroupMode
    {
        None = 0x1,
        G2x2 = 0x2,
        G4x4 = 0x4,
    }
    /// <summary>
    /// The caller supplies userData as an untyped object, and this signature only passes it
    /// through. Handlers must cast it themselves, and a mismatched cast throws
    /// InvalidCastException.
    /// </summary>
    public delegate string AssetMissingCallback(string filename, object userData);
    /// <summary>
    /// Members are grouped by name rather than by value, so numbers jump around. For example, the
    /// A_ABCIMP_ group runs 0x1 to 0x8, but A_ABCIMP_WINDING_ORDER is 0x123. When adding an id,
    /// search the whole list for the number first, because the compiler accepts two names sharing a
    /// value.
    /// </summary>
    public enum AttributeId
    {
        A_UNKNOWN = 0,
        /// <summary>
        /// 0xfc is declared out of alphabetical place but still fits numerically between A_INDEX
        /// (0xfb) and A_STATUS (0xfd).
        /// </summary>
        A_ACTION = 0xfc,
        A_ABCIMP_DETECT_INSTANCES = 0x1,
        A_ABCIMP_EXTRA_CAMERA_INPUTS = 0x2,
        A_ABCIMP_IMPORT_CAMERAS = 0x3,
        A_ABCIMP_IMPORT_GEOMETRY = 0x4,
        A_ABCIMP_LOAD_OBJECTS = 0x5,
        A_ABCIMP_MERGE_MATERIALS = 0x6,
        A_ABCIMP_MERGE_OBJECTS = 0x7,
        A_ABCIMP_SUBDIV_ALL_MESHES = 0x8,
        A_ABCIMP_WINDING_ORDER = 0x123,
        A_ACTIVE_RENDER_DEVICES_LIST = 0x9,
        A_ALLOW_STATISTICS_COLLECTION = 0xa,
        A_ASPECT_RATIO = 0xb,
        A_ASSET_FILENAMES = 0x108,
        A_ASSET_PACKAGES = 0x109,
        A_BACKGROUND_IMAGE_PATH = 0xc,
        A_BUFFER = 0xd,
        A_CAM_DOLLY_INVERT_FLAG = 0x16,
        A_CAM_DOLLY_MOD_KEY = 0x17,
        A_CAM_DOLLY_MOUSE_BUTTON = 0x18,
        A_CAM_MOD_KEY_MULTIPLIER = 0xe,
        A_CAM_MOVE_INVERT_FLAG = 0x10,
        A_CAM_MOVE_MOD_KEY = 0x11,
        A_CAM_MOVE_MOUSE_BUTTON = 0x12,
        A_CAM_MULTIPLIER_MOD_KEY = 0xf,
        A_CAM_ORBIT_INVERT_FLAG = 0x13,
        A_CAM_ORBIT_MOD_KEY = 0x14,
        A_CAM_ORBIT_MOUSE_BUTTON = 0x15,
        A_CAM_ROLL_INVERT_FLAG = 0xc0,
        A_CAM_ROLL_MOD_KEY = 0xc1,
        A_CAM_ROLL_MOUSE_BUTTON = 0xc2,
        A_CAM_ROTATE_INVERT_FLAG = 0xc3,
        A_CAM_ROTATE_MOD_KEY = 0xc4,
        A_CAM_ROTATE_MOUSE_BUTTON = 0xc5,
        A_CAN_WRAP_X = 0x19,
        A_CAN_WRAP_Y = 0x1a,
        A_CHANNEL_FORMAT = 0x122,
        A_CLAY_MODE = 0x1b,
        A_COLOR = 0x1c,
        A_COLOR_PICKER_BOX_DISPLAY = 0x1d,
        A_COLOR_PICKER_SPACE = 0x1e,
        A_COLORS = 0xd9,
        A_CONSTANT_TOPOLOGY = 0x1f,
        A_DEFAULT_PINS_COUNT = 0xff,
        A_DESCRIPTION = 0x10d,
        A_DENOISER_DEVICE_LIST = 0x135,
        A_DOMAIN_MAX_1D = 0x129,
        A_DOMAIN_MIN_1D = 0x12a,
        A_DOMAIN_MAX_3D = 0x12b,
        A_DOMAIN_MIN_3D = 0x12c,
        A_ERRORS = 0x11b,
        A_EXECUTE = 0x20,
        A_FBXIMP_ANIMATION_STACKS = 0x11d,
        A_FBXIMP_LOAD_OBJECTS = 0x11f,
        A_FBXIMP_MERGE_MATERIALS = 0x120,
        A_FBXIMP_MERGE_OBJECTS = 0x121,
        A_FBXIMP_OVERRIDE_SUBDIV_LEVEL = 0x126,
        A_FBXIMP_SUBDIV_ALL_MESHES = 0x127,
        A_FBXIMP_SELECTED_ANIMATION_STACK = 0x11e,
        A_FBXIMP_WINDING_ORDER = 0x125,
        A_FILENAME = 0x22,
        A_FIT_RESOLUTION = 0x23,
        A_FRAMES_PER_SECOND = 0x24,
        A_GEOIMP_DEFAULT_HAIR_INTERPOLATION = 0x102,
        A_GEOIMP_DEFAULT_HAIR_THICKNESS = 0x25,
        A_GEOIMP_EDIT_PREFS_FOR_NEW_GEOMETRY = 0x26,
        A_GEOIMP_INVERT_FACE_NORMALS = 0x27,
        A_GEOIMP_JOIN_UNWELDED_VERTICES = 0x10c,
        A_GEOIMP_LOAD_VERTEX_NORMALS = 0x28,
        A_GEOIMP_MAX_SMOOTH_ANGLE = 0x29,
        A_GEOIMP_OBJECT_LAYER_IMPORT = 0x2a,
        A_GEOIMP_SCALE_UNIT = 0x2b,
        A_GIZMO_MINI_INSTANCE_COUNT = 0x113,
        A_GROUP = 0x10b,
        A_GRID_DISPLAY = 0x106,
        A_GRID_SIZE = 0x139,
        A_GRID_SNAP = 0x104,
        A_GRID_SNAP_DIMENSION = 0x105,
        A_HAIR_INTERPOLATION = 0x21,
        A_HAIR_MATERIAL_INDICES = 0x2c,
        A_HAIR_OBJECT_INDICES = 0x2d,
        A_HAIR_THICKNESS = 0x2e,
        A_HAIR_UVS = 0x2f,
        A_HAIR_VERTEX_SPEED = 0x30,
        A_HAIR_VERTICES = 0x31,
        A_HAIR_WS = 0xf8,
        A_IMAGE_CHOSEN_LAYER_NAME = 0x13e,
        A_IMAGE_COLOR_FORMAT = 0x13d,
        A_IMAGE_FILE_TYPE = 0x13b,
        A_IMAGE_FLIP = 0x13c,
        A_IMAGE_LAYER_NAMES = 0x13f,
        /// <summary>
        /// Some members are written in decimal among hex neighbours. Here 50 is 0x32, which sits
        /// between 0x31 (A_HAIR_VERTICES) and 0x33 (A_IMAGE_PAN_MOD_KEY).
        /// </summary>
        A_IMAGE_PAN_INVERT_FLAG = 50,
        A_IMAGE_PAN_MOD_KEY = 0x33,
        A_IMAGE_PAN_MOUSE_BUTTON = 0x34,
        A_IMAGE_ZOOM_INVERT_FLAG = 0x35,
        A_IMAGE_ZOOM_MOD_KEY = 0x36,
        A_IMAGE_ZOOM_MOUSE_BUTTON = 0x37,
        A_INDEX = 0xfb,
        A_INHERIT = 0x38,
        A_LAST_DIRECTORY = 0x10a,
        A_LAST_GEOMETRY_DIRECTORY = 0x39,
        A_LAST_IMAGE_DIRECTORY = 0x3a,
        A_LAST_LUT_DIRECTORY = 0x12d,
        A_LAST_OSL_DIRECTORY = 0x131,
        A_LAST_PROJECT_DIRECTORY = 0x3b,
        A_LAST_RENDER_DIRECTORY = 0x3c,
        A_LAST_SCRIPT_DIRECTORY = 0xdf,
        A_LAST_VOLUME_DIRECTORY = 0xed,
        A_LOAD_INITIAL_STATE = 0x3d,
        A_LOCALDB_DIR = 0x3e,
        A_MATERIAL_NAMES = 0x3f,
        A_MAT_PREVIEW_DPI = 0x40,
        A_MAT_PREVIEW_IMG_SIZE = 0x41,
        A_MAT_PREVIEW_SAMPLES_PER_PIXEL = 0x42,
        A_MAT_PREVIEW_OBJECT_SIZE = 0x132,
        A_MAT_PREVIEW_SHAPE = 0x43,
        /// <summary>
        /// A_MAX (0xdb) and A_MIN (220, which is 0xdc) are adjacent numbers even though their names
        /// sit far apart in the list.
        /// </summary>
        A_MAX = 0xdb,
        A_MAX_CORES = 0x137,
        A_MAXIMIZED = 0x44,
        A_MAX_CONCURRENT_ORC_UPLOADS = 0x45,
        A_MESH_ID = 70,
        A_MIN = 220,
        A_MODULES_DIRECTORY = 0xf7,
        A_NET_DAEMON_PORT = 0x47,
        A_NET_DAEMON_SELECTION = 0x48,
        A_NET_INTERFACE_DAEMON_ADDR = 0x11c,
        A_NET_INTERFACE_DAEMON_ENABLED = 0x114,
        A_NET_MASTER_PORT = 0x49,
        A_NET_RENDER_ENABLED = 0x4a,
        A_NET_SUBNET = 0x4b,
        A_NET_SUBNETS = 0x110,
        A_NET_SUBNET_INTERFACE = 0xf9,
        A_NET_SUBNET_INTERFACES = 0x111,
        A_NET_SUBNET_RANGES = 0x4c,
        A_NODE_GRAPH_EDITOR_SCROLL_ACTION = 0x4d,
        A_NODE_GRAPH_EDITOR_TOOLBAR = 0x4e,
        A_NODE_STACK_TOOLBAR = 0x4f,
        A_NORMALS = 80,
        A_NUM_CONTROLPOINTS = 0x51,
        A_OBJECT_NAMES = 0x52,
        A_OBJIMP_COLOR_SPACE = 0x53,
        A_OBJIMP_DIFFUSE = 0x54,
        A_OBJIMP_GLOSSY = 0x55,
        A_OBJIMP_GLOSSY_SPECULAR_SCALE = 0x56,
        A_OBJIMP_IMPORT_IMAGE_TEXTURES = 0x57,
        A_OBJIMP_IMPORT_MATERIALS = 0x58,
        A_OBJIMP_INVERT_OPACITY_TEX = 0x59,
        A_OBJIMP_INVERT_OPACITY_VALUE = 90,
        A_OBJIMP_SMOOTH_GROUPS_AS_BOUNDARIES = 0x5b,
        A_OBJIMP_SPECULAR = 0x5c,
        A_OBJIMP_TEX_AUTO_ALPHA_IMAGE = 0x5d,
        A_OBJIMP_TEX_BUMP_AS_FLOAT = 0x5e,
        A_OBJIMP_TEX_BUMP = 0x5f,
        A_OBJIMP_TEX_BUMP_USE_SCALE = 0x60,
        A_OBJIMP_TEX_DIFFUSE_AS_FLOAT = 0x61,
        A_OBJIMP_TEX_DIFFUSE = 0x62,
        A_OBJIMP_TEX_OPACITY_AS_FLOAT = 0x63,
        A_OBJIMP_TEX_OPACITY = 100,
        A_OBJIMP_TEX_ROUGHNESS_AS_FLOAT = 0x65,
        A_OBJIMP_TEX_ROUGHNESS = 0x66,
        A_OBJIMP_TEX_SPECULAR_AS_FLOAT = 0x67,
        A_OBJIMP_TEX_SPECULAR = 0x68,
        A_OBJIMP_WINDING_ORDER = 0x124,
        A_ORC_GUID = 0x69,
        A_ORC_PARENT_GUID = 0x6a,
        A_ORC_ROOT_GUID = 0x6b,
        A_OSL_INCLUDE_DIRECTORIES = 0x136,
        A_OUTLINER_TOOLBAR = 0x6c,
        A_OUTPUT_DIRECTORY_OVERRIDE = 250,
        A_OUT_OF_CORE_ENABLED = 0x6d,
        A_OUT_OF_CORE_GPU_HEADROOM = 0x6e,
        A_OUT_OF_CORE_GEO_VRAM_LIMIT = 0x133,
        A_OUT_OF_CORE_RAM_LIMIT = 0x6f,
        A_OUT_OF_CORE_TEX_VRAM_LIMIT = 0x134,
        A_PACKAGE = 0x70,
        A_PIN_COUNT = 0x71,
        A_POLY_JOINT_COUNTS = 0x128,
        A_POLY_JOINT_INDICES = 0x100,
        A_POLY_JOINT_WEIGHTS = 0x101,
        A_POLY_MATERIAL_INDICES = 0x72,
        A_POLY_NORMAL_INDICES = 0x73,
        A_POLY_OBJECT_INDICES = 0x74,
        A_POLY_UVW_INDICES_2 = 0x75,
        A_POLY_UVW_INDICES_3 = 0x76,
        A_POLY_UVW_INDICES = 0x77,
        A_POLY_VERTEX_INDICES = 120,
        A_POLY_VERTEX_SPEED = 0x79,
        A_POSITIONS = 0xda,
        A_PRESET = 0x7a,
        A_MODULE_GRAPH_STORAGE = 0x115,
        A_RECENT_PROJECT_FILES = 0x7b,
        A_RELOAD = 0x7c,
        A_RENDER_MATERIAL_NODES = 0x7d,
        A_RENDER_MESH_NODES = 0x7e,
        A_RENDER_PASSES_COUNT = 0x7f,
        A_RENDER_PASSES_INFO_COUNT = 0x80,
        A_RENDER_PASSES_MASK = 0x81,
        A_RENDER_PASSES_EXPORT_EMBED_METATADATA = 0xe1,
        A_RENDER_PASSES_EXPORT_EMBED_OCS = 0xf5,
        A_RENDER_PASSES_EXPORT_CONFIGURATIONS = 0xd7,
        A_RENDER_PRIORITY_LIST = 130,
        A_RENDER_PRIORITY = 0x83,
        A_RENDER_RENDERTARGET_NODES = 0x84,
        A_RENDER_TEXTURE_NODES = 0x85,
        A_RENDER_TOOLBAR = 0x86,
        A_RENDER_VIEWPORT_MODE = 0x87,
        A_REQUIRED_LUA_FILENAMES = 0xb5,
        A_REQUIRED_LUA_FILES_PACKAGE = 0xba,
        A_RESET_ON_INIT = 0x112,
        A_REST_MATRIX = 0x116,
        A_RESULT = 0x119,
        A_ROTATION_ORDER = 0x88,
        A_ROTATION = 0x89,
        A_SAVE_INITIAL_STATE = 0x8a,
        A_SCALE = 0x8b,
        A_SCRIPT_DEVELOPER_MODE = 140,
        A_SCRIPT_DIRECTORY = 0x8d,
        A_SCRIPT = 0x8e,
        A_SCRIPT_STORAGE = 0x8f,
        A_SHADER_CODE = 0x11a,
        A_SHUTTER_ALIGNMENT = 0x90,
        A_SHUTTER_TIME_DISPLAY = 0x91,
        A_SHUTTER_TIME = 0x92,
        A_SIZE = 0x93,
        A_SMOOTH_GROUPS = 0x94,
        A_SNAP_TOLERANCE = 0x107,
        A_SOURCE_INFO = 0x95,
        A_SPACE_MOUSE_INVERT = 150,
        A_SPACE_MOUSE_SENSITIVITY = 0x97,
        A_SPHERE_CENTERS = 0xe3,
        /// <summary>
        /// 270 is 0x10e, which fills the gap between A_DESCRIPTION (0x10d) and A_TOOL_MODE (0x10f).
        /// </summary>
        A_SPHERE_DEFAULT_RADIUS = 270,
        A_SPHERE_MATERIAL_INDICES = 0xe5,
        A_SPHERE_OBJECT_INDICES = 230,
        A_SPHERE_RADIUSES = 0xe4,
        A_SPHERE_SPEED = 0xec,
        A_SPHERE_UVS = 0xeb,
        A_SPLIT_VALUE = 0x98,
        A_STATUS = 0xfd,
        A_SUBD_ADAPTIVE = 0xe0,
        A_SUBD_BOUND_INTERP = 0x99,
        A_SUBD_CORNER_INDICES = 0x9a,
        A_SUBD_CORNER_SHARPNESS = 0x9b,
        A_SUBD_CREASE_INDICES = 0x9c,
        A_SUBD_CREASE_LENGTH = 0x9d,
        A_SUBD_CREASE_SHARPNESS = 0x9e,
        A_SUBD_FILE_SHARPNESS_SCALE = 0x153,
        A_SUBD_FVR_BOUND_INTERP = 0x9f,
        A_SUBD_FVR_PROPAGATE_CORNERS = 160,
        A_SUBD_LEVEL = 0xa1,
        A_SUBD_SCHEME = 0xa2,
        A_SUBD_SHARPNESS = 0xa3,
        A_SUBSAMPLING = 0xa4,
        A_TEX_PREVIEW_SHAPE = 0xa5,
        A_TEXT = 0xa6,
        A_TIME_DISPLAY = 0xa7,
        A_TIME = 0xa8,
        A_TITLE = 0x12e,
        A_TOOLBAR_PLACEMENT = 0xa9,
        A_TOOL_MODE = 0x10f,
        A_TONEMAP_RENDER_DEVICES_LIST = 0xf4,
        A_TOTAL_FRAMES = 0xfe,
        A_TRANSFORMS = 170,
        A_TRANSFORM = 0xab,
        A_TRANSLATION = 0xac,
        A_TYPE = 0xad,
        A_UNDO_STEPS_COUNT = 0xae,
        A_USE_BACKGROUND_IMAGE = 0xaf,
        A_USE_NATIVE_FILE_DIALOG = 0xb0,
        A_USE_NATIVE_WINDOW_TITLEBAR = 0x138,
        A_USER_COPYRIGHT = 0xb1,
        A_USER_CREDITS = 0xb2,
        A_USE_RELATIVE_PATHS = 0xb3,
        A_USER_FULL_NAME = 180,
        /// <summary>
        /// 280 is 0x118, one above A_USER_INSTANCE_IDS (0x117) and one below A_RESULT (0x119).
        /// </summary>
        A_USER_INSTANCE_ID = 280,
        A_USER_INSTANCE_IDS = 0x117,
        A_UVWS_2 = 0xb6,
        A_UVWS_3 = 0xb7,
        A_UVWS = 0xb8,
        A_VALUE = 0xb9,
        A_VALUES_1D = 0x12f,
        A_VALUES_3D = 0x130,
        A_VERTICAL_SPLIT = 0xbb,
        A_VERTICES_PER_HAIR = 0xbc,
        A_VERTICES_PER_POLY = 0xbd,
        A_VERTICES = 190,
        A_VOLUME_ABSORPTION_ID = 0xc6,
        A_VOLUME_ABSORPTION_MAX = 0xd8,
        A_VOLUME_ABSORPTION_OFFSET = 0xc7,
        A_VOLUME_ABSORPTION_SCALE = 0xd3,
        A_VOLUME_EMISSION_ID = 0xc8,
        A_VOLUME_EMISSION_MAX = 0xdd,
        A_VOLUME_EMISSION_OFFSET = 0xc9,
        A_VOLUME_EMISSION_SCALE = 0xd5,
        A_VOLUME_ISOVALUE = 0xca,
        A_VOLUME_LEAVES = 0xcb,
        A_VOLUME_MOTION_BLUR_ENABLED = 0xea,
        A_VOLUME_NODES = 0xcc,
        A_VOLUME_REGULAR_GRID = 0xcd,
        A_VOLUME_RESOLUTION = 0xce,
        A_VOLUME_SCATTER_ID = 0xcf,
        A_VOLUME_SCATTER_MAX = 0xde,
        A_VOLUME_SCATTER_OFFSET = 0xd0,
        A_VOLUME_SCATTER_SCALE = 0xd4,
        A_VOLUME_VELOCITY_ID = 0xe7,
        A_VOLUME_VELOCITY_ID_X = 0xf1,
        A_VOLUME_VELOCITY_ID_Y = 0xf2,
        A_VOLUME_VELOCITY_ID_Z = 0xf3,
        A_VOLUME_VELOCITY_OFFSET_START = 0xe8,
        A_VOLUME_VELOCITY_OFFSET_X = 0xee,
        A_VOLUME_VELOCITY_OFFSET_Y = 0xef,
        A_VOLUME_VELOCITY_OFFSET_Z = 240,
        A_VOLUME_VELOCITY_SCALE = 0xe9,
        A_WINDING_ORDER = 0xbf,
        A_WORKSPACE_LAYOUTS_DIR = 0x103,
        // The number of control points of a gradient texture.
        OFFSET_COUNT = 1000,
        // The aspect ratio an image resolution is locked to, or 0 when it is not locked.
        LOCK_RESOLUTION_ASPECT_RATIO = 1001,
    }
    /// <summary>
    /// The two long types are numbered after AT_MATRIX: AT_LONG is 14 (0xe) and AT_LONG2 is 0xf.
    /// They are declared mid-list, so the declaration order does not reflect the numeric order.
    /// </summary>
    public enum AttributeType
    {
        AT_UNKNOWN = 0,
        AT_BOOL = 0x1,
        AT_INT = 0x2,
        AT_INT2 = 0x3,
        AT_INT3 = 0x4,
        AT_INT4 = 0x5,
        AT_LONG = 14,
        AT_LONG2 = 0xf,
        AT_FLOAT = 0x6,
        AT_FLOAT2 = 0x7,
        AT_FLOAT3 = 0x8,
        AT_FLOAT4 = 0x9,
        AT_STRING = 0xa,
        AT_FILENAME = 0xb,
        AT_BYTE = 0xc,
        AT_MATRIX = 0xd,
        ATTR_TYPE_ENUM = 0x10,
    }
    /// <summary>
    /// Default shares the value 2 with Add, so the two compare equal. Which name Enum.ToString
    /// returns for 2 is not defined, so code should not branch on the printed text.
    /// </summary>
    public enum BlendingModeId
    {
        None = 0,
        Alpha = 1,
        Add = 2,
        Multiply = 3,
        Default = 2,
    }
    public enum BorderMode
    {
        Wrap = 0,
        Black = 1,
        White = 2,
        Clamp = 3,
        Mirror = 4,
    }
    /// <summary>
    /// Values run 0 to 3, so default(BrdfModel) is the first declared member.
    /// </summary>
    public enum BrdfModel
    {
        Octane = 0,
        Beckmann = 1,
        Ggx = 2,
        Ward = 3,
    }
    public enum ClayMode
    {
        None = 0,
        Grey = 1,
        Color = 2,
    }
    /// <summary>
    /// Starts at 1, so a zero-initialised field holds an unnamed value rather than Linear.
    /// </summary>
    public enum ColorPickerSpace
    {
        Linear = 1,
        Srgb = 2,
    }
    public enum CompilationResult
    {
        None = 0,
        CompileSuccess = 1,
        CompileFailed = 2,
        Force = 3,
    }
    public enum DaylightModel
    {
        Old = 0,
        New = 1,
        Nishita = 2,
    }
    /// <summary>
    /// Numeric order is 0, 1, 2, 3, 4, although the underscore-prefixed members 1 and 2 are
    /// declared last. A switch over this type should cover them or give a default branch.
    /// </summary>
    public enum DirectLightMode
    {
        None = 0,
        AmbientOcclusion = 3,
        Diffuse = 4,
        _Ambient = 1,
        _SampleAmbient = 2,
    }
    /// <summary>
    /// Starts at 1, so zero is unnamed here too.
    /// </summary>
    public enum DisplacementDirection
    {
        VertexNormal = 1,
        GeometricNormal = 2,
        SmoothNormal = 3,
    }
    /// <summary>
    /// Values rise by one as the size in the name doubles. For example, 2^8 = 256 gives Level_256 =
    /// 8, and 2^13 = 8192 gives Level_8192 = 13. Any value below 8 or above 13 is unnamed.
    /// </summary>
    public enum DisplacementLod
    {
        Level_256 = 8,
        Level_512 = 9,
        Level_1024 = 10,
        Level_2048 = 11,
        Level_4096 = 12,
        Level_8192 = 13,
    }
    public enum ExportState
    {
        NotStarted = 0,
        Exporting = 1,
        Failed = 2,
        Finished = 3,
    }
    /// <summary>
    /// Runs 1 to 10 with no zero member, so the default value is not a valid compression choice.
    /// </summary>
    public enum ExrCompressionType
    {
        NoCompression = 1,
        Rle = 2,
        Zips = 3,
        Zip = 4,
        Piz = 5,
        Pxr24 = 6,
        B44 = 7,
        B44A = 8,
        DWAA = 9,
        DWAB = 10,
    }
    public enum FalloffTextureMode
    {
        NormalVsEyeRay = 0,
        NormalVsVector90Deg = 1,
        NormalVsVector180Deg = 2,
    }
    public enum FilterType
    {
        None = 0,
        Box = 1,
        Gaussian = 2,
    }
    /// <summary>
    /// Only 1 and 2 are named, so default(GeometryExportFormat) is unnamed.
    /// </summary>
    public enum GeometryExportFormat
    {
        Alembic = 1,
        Fbx = 2,
    }
    public enum GeometryImportObjectLayers
    {
        HideObjectLayers = 1,
        LoadAsOneObjectLayer = 2,
        LoadAllObjectLayers = 3,
    }
    /// <summary>
    /// Values 1 to 14 run from smallest to largest metric unit and then through the imperial and
    /// application-specific units. The number gives only position in the list; it is not a scale
    /// factor.
    /// </summary>
    public enum GeometryImportScale
    {
        Millimeters = 1,
        Centimeters = 2,
        Decimeters = 3,
        Meters = 4,
        Decameters = 5,
        Hectometers = 6,
        Kilometers = 7,
        Inches = 8,
        Feet = 9,
        Yards = 10,
        Furlongs = 11,
        Miles = 12,
        Daz8Foot = 13,
        Poser86Foot = 14,
    }
    public enum GlobalLightIdMaskAction
    {
        GLOBAL_LIGHT_ID_MASK_ACTION_ENABLE = 0,
        GLOBAL_LIGHT_ID_MASK_ACTION_DISABLE = 1,
    }
    public enum GradientInterpType
    {
        None = 0,
        Constant = 1,
        Linear = 2,
        Cubic = 3,
    }
    /// <summary>
    /// Default aliases Length at 0, which is also what default(HairInterpolationType) yields.
    /// </summary>
    public enum HairInterpolationType
    {
        Length = 0,
        Segments = 1,
        Default = 0,
    }
    /// <summary>
    /// Auto is -1, which is outside the 0-to-9 range of concrete formats. Code that uses the value
    /// as an array index or an unsigned number must handle Auto first.
    /// </summary>
    public enum ImageChannelType
    {
        UInt8 = 0,
        Float = 1,
        Half = 2,
        BC1_UNORM = 3,
        BC3_UNORM = 4,
        BC4_SNORM = 5,
        BC4_UNORM = 6,
        BC6_SF = 7,
        BC6_UF = 8,
        BC7_UNORM = 9,
        Auto = -1,
    }
    public enum ImageColorType
    {
        KeepSource = 0,
        Rgba = 1,
        Greyscale = 2,
        Alpha = 3,
    }
    public enum ImageSaveType
    {
        PNG8 = 0,
        PNG16 = 1,
        EXR = 2,
        EXRTONEMAPPED = 3,
        EXR16 = 4,
        EXR16TONEMAPPED = 5,
    }
    /// <summary>
    /// Declaration order does not follow the numbers; for example, LdrRgba is 0 even though it is
    /// declared third. The block-compressed members are numbered differently from ImageChannelType:
    /// BC1_UNORM is 9 here but 3 there. This means the two enums cannot be cast into each other by
    /// value.
    /// </summary>
    public enum ImageType
    {
        LdrMono = 1,
        LdrMonoAlpha = 4,
        LdrRgba = 0,
        HdrMono = 3,
        HdrMonoAlpha = 5,
        HdrRgba = 2,
        HalfMono = 7,
        HalfMonoAlpha = 8,
        HalfRgba = 6,
        BC1_UNORM = 9,
        BC3_UNORM = 10,
        BC4_SNORM = 11,
        BC4_UNORM = 12,
        BC6_SHF = 13,
        BC6_UHF = 14,
        BC7_UNORM = 15,
    }
    public enum InfoChannelSamplingMode
    {
        Distributed = 0,
        PixelFilteringEnabled = 1,
        PixelFilteringDisabled = 2,
    }
    /// <summary>
    /// VERTEX_NORMAL is declared with value 8, the same as SMOOTH_NORMAL, so the two names are
    /// interchangeable. A switch cannot contain case labels for both, because they are the same
    /// constant.
    /// </summary>
    public enum InfoChannelType
    {
        GEOMETRIC_NORMAL = 0,
        SHADING_NORMAL = 1,
        POSITION = 2,
        Z_DEPTH = 3,
        MATERIAL_ID = 4,
        UV_COORD = 5,
        TANGENT_U = 6,
        WIREFRAME = 7,
        SMOOTH_NORMAL = 8,
        OBJECT_ID = 9,
        AMBIENT_OCCLUSION = 10,
        MOTION_VECTOR = 11,
        RENDER_LAYER_ID = 12,
        RENDER_LAYER_MASK = 13,
        LIGHT_PASS_ID = 14,
        TANGENT_NORMAL = 15,
        OPACITY = 0x10,
        BAKING_GROUP_ID = 0x11,
        ROUGHNESS = 0x12,
        IOR = 0x13,
        DIFFUSE_FILTER = 20,
        REFLECTION_FILTER = 0x15,
        REFRACTION_FILTER = 0x16,
        TRANSMISSION_FILTER = 0x17,
        OBJECT_LAYER_COLOR = 0x18,
        VERTEX_NORMAL = 8,
    }
    /// <summary>
    /// Flags lets members combine with bitwise OR. EmitAll (0x3fc) sets bits 2 through 9, spanning
    /// EmitFirst (0x4) to EmitLast (0x200). All (0x3ff) equals Sun | Environment | EmitAll, since
    /// 0x3fc | 0x1 | 0x2 = 0x3ff. Bits 3 to 8 have no names of their own, so a mask such as 0x8
    /// prints as its number.
    /// </summary>
    [Flags]
    public enum LightPassMask
    {
        Sun = 0x1,
        Environment = 0x2,
        EmitFirst = 0x4,
        EmitLast = 0x200,
        EmitAll = 0x3fc,
        All = 0x3ff,
    }
    /// <summary>
    /// Count is 3, which equals the number of members from 0 to 2, so it can bound loops over those
    /// three. Combined is -1 and lies outside that range, so a loop from 0 to Count never visits
    /// it.
    /// </summary>
    public enum LiveDbThumbnailView
    {
        Full = 0,
        Corner = 1,
        Bottom = 2,
        Count = 3,
        Combined = -1,
    }
    public enum LuaScriptType
    {
        STANDALONE = 0,
        GRAPH = 1,
    }
    public enum MemoryLocation
    {
        Device = 0,
        OutOfCore = 1,
        PeerToPeer = 2,
    }
    public enum MetallicReflectionMode
    {
        Artistic = 0,
        Ior = 1,
        RgbIor = 2,
    }
    public enum ModuleType
    {
        Invalid = 0,
        Command = 1,
        WorkPane = 2,
        NodeGraph = 3,
    }
    /// <summary>
    /// Declaration order is scrambled, but the values cover 0 through 7 without gaps. GT_UNKNOWN is
    /// 0, so an unset field reads as unknown.
    /// </summary>
    public enum NodeGraphType
    {
        GT_UNKNOWN = 0,
        GT_STANDARD = 1,
        GT_APP_SETTINGS = 3,
        GT_GEOMETRYARCHIVE = 2,
        GT_RENDER_JOB = 7,
        GT_SCRIPTED = 5,
        GT_SCRIPT_STORAGE = 6,
        GT_PROJECT_SETTINGS = 4,
    }
    /// <summary>
    /// NativeCppClass marks this as an unmanaged type. Size=0x18 makes the struct 24 bytes, of
    /// which the private long covers only the first 8. The remaining bytes are reserved but
    /// unnamed, so managed code cannot read them field by field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
    internal struct AuthorizationCallbackData
    {
        private long data;
    }
    /// <summary>
    /// Sixteen bytes in total, with one 8-byte field. The same shape recurs in DbViewInfo,
    /// DeactivationCallbackData, ImportInfo and NewImageCallbackInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
    internal struct CallbackInfo
    {
        private long data;
    }
    /// <summary>
    /// Size=8 exactly matches the single long field, so there are no extra bytes here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct DataInfo
    {
        private long data;

        /// <summary>
        /// The object held by the DataInfo at ptr, or null for a null ptr or an empty holder.
        /// </summary>
        internal static unsafe object _fromPtr(void* ptr)
        {
            if (ptr == null || ((DataInfo*)ptr)->data == 0)
                return null;
            return GCHandle.FromIntPtr(new IntPtr(((DataInfo*)ptr)->data)).Target;
        }

        /// <summary>
        /// Holds info through a GC handle, letting go of the object held before.
        /// </summary>
        internal void setInfo(object info)
        {
            if (data != 0)
                GCHandle.FromIntPtr(new IntPtr(data)).Free();
            data = info == null ? 0 : GCHandle.ToIntPtr(GCHandle.Alloc(info)).ToInt64();
        }

        internal void DataInfo_ctor()
        {
            data = 0;
        }
    }
    [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
    internal struct DbViewInfo
    {
        private long data;
    }
    [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
    internal struct DeactivationCallbackData
    {
        private long data;
    }
    [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
    internal struct ImportInfo
    {
        private long data;
    }
    /// <summary>
    /// At 0x30 (48) bytes, this is the largest of these opaque types. UnsafeValueType marks it as
    /// holding an unmanaged buffer that could overflow.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x30), NativeCppClass, UnsafeValueType]
    internal struct MissingAssetInfo
    {
        private long data;
    }
    [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
    internal struct NewImageCallbackInfo
    {
        private long data;
    }
}

/// <summary>
/// Only the outer long and its 24-byte size make up an instance. The nested Union, Fields and Value
/// types are separate declarations reached by qualified name, not members stored inside this
/// struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
internal struct tagPROPVARIANT
{
    private long data;
    /// <summary>
    /// LayoutKind.Explicit with FieldOffset(0) places the long at the start of the 24 bytes. Any
    /// further field added here would also need an explicit offset.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size=0x18), UnsafeValueType, NativeCppClass]
    internal struct Union
    {
        [FieldOffset(0)]
        private long data;
        [StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
        internal struct Fields
        {
            private long data;
            /// <summary>
            /// Explicit layout with a size of 16 bytes and the field at offset 0, mirroring the
            /// Union pattern one level deeper.
            /// </summary>
            [StructLayout(LayoutKind.Explicit, Size=0x10), NativeCppClass]
            internal struct Value
            {
                [FieldOffset(0)]
                private long data;
            }
        }
    }
}
/// <summary>
/// Sixteen bytes with an int field, so 4 of the 16 bytes are named and the other 12 are reserved.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=0x10), UnsafeValueType, NativeCppClass]
internal struct tagRECT
{
    private int data;
}
/// <summary>
/// Fifty-six bytes with only a 4-byte int exposed; the size comes from Size=0x38, not from the
/// field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=0x38), NativeCppClass, UnsafeValueType]
internal struct tagTEXTMETRICA
{
    private int data;
}
/// <summary>
/// Same nesting scheme as tagPROPVARIANT: the outer struct holds one long within 24 bytes, and the
/// nested types add nothing to its size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
internal struct tagVARIANT
{
    private long data;
    [StructLayout(LayoutKind.Explicit, Size=0x18), NativeCppClass, UnsafeValueType]
    internal struct Union
    {
        [FieldOffset(0)]
        private long data;
        [StructLayout(LayoutKind.Sequential, Size=0x18), NativeCppClass]
        internal struct Fields
        {
            private long data;
            [StructLayout(LayoutKind.Explicit, Size=0x10), NativeCppClass]
            internal struct Value
            {
                [FieldOffset(0)]
                private long data;
                /// <summary>
                /// Nested inside Value as a type declaration only. It is 16 bytes, and Value does
                /// not store it as a field.
                /// </summary>
                [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass]
                internal struct Record
                {
                    private long data;
                }
            }
        }
    }
}
/// <summary>
/// Thirty-six bytes (0x24), a multiple of its 4-byte int field. The size does not depend on any
/// padding to 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=0x24), NativeCppClass, UnsafeValueType]
internal struct tm
{
    private int data;
}
[StructLayout(LayoutKind.Sequential, Size=0x18), UnsafeValueType, NativeCppClass]
internal struct type_info
{
    private long data;
}

namespace NativeSupport
{
    /// <summary>
    /// Size=8 matches the single long field, so the layout has no reserved bytes. This type lives
    /// in its own namespace, apart from the others.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct LanguageSupport
    {
        private long data;
    }
}
