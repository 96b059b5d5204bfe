/*
 * Gives fixed integer codes to names for node inputs, geometry kinds, render passes and pass
 * groups, device, job and render states, errors, resource kinds, response curves, rotation orders,
 * script triggers, shutter alignment and stereo options. Every enum stands alone: none refers to
 * another, there are no methods or shared state, and nothing depends on call order. Values are set
 * explicitly and are often out of declaration order, gapped or repeated, so the number is what
 * identifies a member. Changing any value changes what a cast to int yields, and an integer stored
 * or exchanged elsewhere would then name a different member.
 */
namespace ManagedOctane
{
    /// <summary>
    /// Values follow no pattern in declaration order: names are roughly alphabetical while numbers
    /// jump, for example P_ABSORPTION is 1, P_ABSORPTION_RAMP is 291 and P_ADAPTIVE_SAMPLING is
    /// 347. Neighbouring names cannot be found by adding one. C# lets any int be cast to PinId, so
    /// a number absent here gives an unnamed value rather than an error, and Enum.IsDefined is
    /// needed to tell the two apart.
    /// </summary>
    public enum PinId
    {
        /// <summary>
        /// As the zero member, P_UNKNOWN is what default(PinId), a new array element or an unset
        /// field holds.
        /// </summary>
        P_UNKNOWN = 0,
        P_ABSORPTION = 1,
        P_ABSORPTION_RAMP = 291,
        P_ADAPTIVE_SAMPLING = 347,
        P_ADAPTIVE_SAMPLING_EXPOSURE = 353,
        P_ADAPTIVE_SAMPLING_PIXEL_GROUP = 350,
        P_ADAPTIVE_STRENGTH = 352,
        P_AI_LIGHT = 386,
        P_AI_LIGHT_UPDATE = 384,
        P_AI_LIGHT_STRENGTH = 385,
        P_ALBEDO = 409,
        P_ALPHA_CHANNEL = 2,
        P_ALPHA_SHADOWS = 3,
        P_AMOUNT = 6,
        P_ANIMATION = 307,
        P_ANISOTROPY = 358,
        P_AO_ALPHA_SHADOWS = 258,
        P_AO_DISTANCE = 7,
        P_AO_TEXTURE = 326,
        P_APERTURE = 8,
        P_APERTURE_ASPECT_RATIO = 9,
        P_APERTURE_EDGE = 10,
        P_APPLY_TONEMAPPING = 11,
        P_AUTOFOCUS = 12,
        P_BAKE_BACKFACE_CULLING = 259,
        P_BAKE_FROM_POSITION = 260,
        P_BAKE_OUTWARDS = 261,
        P_BAKING_GROUP_ID = 262,
        P_BAKING_UVBOX_MIN = 288,
        P_BAKING_UVBOX_SIZE = 289,
        P_BLEND_ANGLE = 345,
        P_BOKEH_ROTATION = 333,
        P_BOKEH_ROUNDEDNESS = 334,
        P_BOKEH_SIDECOUNT = 335,
        P_BLACK_LEVEL = 13,
        P_BLOOM_POWER = 14,
        P_BORDER_MODE = 15,
        P_BRDF = 357,
        P_BRIGHTNESS = 16,
        P_BRIGHTNESS_SCALE = 17,
        P_BUMP = 18,
        P_CAMERA = 19,
        P_CAMERA_MODE = 20,
        P_CAMERA_VISIBILITY = 21,
        P_CAST_SHADOWS = 361,
        P_CAUSTIC_BLUR = 22,
        P_CIRCULAR = 23,
        P_COATING = 437,
        P_COATING_INDEX = 439,
        P_COATING_ROUGHNESS = 438,
        P_COHERENT_MODE = 24,
        P_COHERENT_RATIO = 25,
        P_CONTRAST = 26,
        P_DAY = 27,
        P_DEEP_ENABLE = 263,
        P_DENOISE_ONCE = 388,
        P_DENOISE_VOLUME = 444,
        P_DENOISER = 389,
        P_DENOISER_ORIGINAL_BLEND = 390,
        P_DEPTH_TOLERANCE = 264,
        P_DETAILS = 28,
        P_DIFFUSE_DEPTH = 29,
        P_DIFFUSE = 30,
        P_DIMENSIONS = 31,
        P_DIRECTION = 327,
        P_DIRECT_LIGHT_IMPORTANCE = 32,
        P_DISABLE_PARTIAL_ALPHA = 310,
        P_DISPERSION_COEFFICIENT_B = 33,
        P_DISPLACEMENT = 34,
        P_DISPLACEMENT_DIRECTION = 371,
        P_DISTORTION = 35,
        P_DISTRUBUTED_TRACING = 36,
        P_DISTRIBUTION = 37,
        P_DITHERING = 38,
        P_DOUBLE_SIDED = 359,
        P_EDGES_ROUNDING = 39,
        P_EFFICIENCY = 40,
        P_EMISSION = 41,
        P_EMISSION_RAMP = 293,
        P_EMPTY_TILE_COLOR = 441,
        P_ENABLED = 42,
        P_ENVIRONMENT = 43,
        P_EXPLORATION_STRENGTH = 44,
        P_EXPOSURE = 45,
        P_FAKE_SHADOWS = 46,
        P_FALLOFF = 47,
        P_FAR_CLIP_DEPTH = 315,
        P_FILM_INDEX = 48,
        P_FILM_SETTINGS = 311,
        P_FILM_WIDTH = 49,
        P_FILTERSIZE = 50,
        P_FILTER_TYPE = 336,
        P_FOCAL_DEPTH = 51,
        P_FOCAL_LENGTH = 52,
        P_FOV = 53,
        P_FOVX = 54,
        P_FOVY = 55,
        P_FSTOP = 56,
        P_GAMMA = 57,
        P_GAMMA_BEFORE_RESPONSE = 290,
        P_GENERAL_VISIBILITY = 58,
        P_GEOMETRY = 59,
        P_GI_CLAMP = 60,
        P_GI_MODE = 61,
        P_GLARE_ANGLE = 62,
        P_GLARE_BLUR = 63,
        P_GLARE_POWER = 64,
        P_GLARE_RAY_AMOUNT = 65,
        P_GLOBAL_LIGHT_ID_MASK = 434,
        P_GLOBAL_LIGHT_ID_MASK_ACTION = 435,
        P_GLOSSY_DEPTH = 66,
        P_GMT_OFFSET = 67,
        P_GRADIENT_INTERP_TYPE = 299,
        P_GRAZING = 68,
        P_GROUND_BLEND_ANGLE = 330,
        P_GROUND_COLOR = 331,
        P_GROUND_START_ANGLE = 332,
        P_HIGHLIGHT_BACKFACES = 72,
        P_HIGHLIGHT_COMPRESSION = 73,
        P_HOTPIXEL_REMOVAL = 74,
        P_HOUR = 75,
        P_HUE = 76,
        P_ILLUMINATION = 77,
        P_IMAGER = 78,
        P_IMPORTANCE_SAMPLING = 79,
        /// <summary>
        /// The index inputs are not consecutive: P_INDEX is 80, P_INDEX2 and P_INDEX3 are 374 and
        /// 375, and P_INDEX4 is 411. P_INDEX + 1 gives 81, which is P_INFOCHANNELS_TYPE, not
        /// P_INDEX2.
        /// </summary>
        P_INDEX = 80,
        P_INDEX2 = 374,
        P_INDEX3 = 375,
        P_INDEX4 = 411,
        P_INDEX_MAP = 440,
        P_INFOCHANNEL_SAMPLING_MODE = 329,
        P_INFOCHANNELS_TYPE = 81,
        P_INPUT = 82,
        P_INTERPOLATE = 300,
        P_INVERT = 83,
        P_INVERT_ABSORPTION = 302,
        P_INVERT_NORMAL = 84,
        P_IRRADIANCE = 381,
        P_ISO = 85,
        P_JOINT = 322,
        P_KEEP_ENVIRONMENT = 86,
        P_KEEP_INSTANCE_POWER = 436,
        P_KEEP_UPRIGHT = 87,
        P_KERNEL_ALPHA = 88,
        P_KERNEL = 89,
        P_LACUNARITY = 90,
        P_LATITUDE = 91,
        P_LAYER_ID = 92,
        P_LEFT_FILTER = 93,
        P_LEFT_WORK_PANE = 94,
        P_LENS_SHIFT = 95,
        P_LEVEL_OF_DETAIL = 96,
        P_LIGHT_PASS_ID = 97,
        P_LIGHT_PASS_MASK = 433,
        P_LINEAR_SPACE_INVERT = 466,
        P_LOCK_RES = 98,
        P_LONGITUDE = 99,
        P_LUT = 369,
        /// <summary>
        /// P_MATERIAL1 and P_MATERIAL2 are consecutive, 100 and 101, so adding one steps from the
        /// first to the second. The same does not hold for most other numbered pins.
        /// </summary>
        P_MATERIAL1 = 100,
        P_MATERIAL2 = 101,
        P_MATTE = 102,
        P_MAX = 106,
        P_MAX_DENOISER_INTERVAL = 391,
        P_MAX_DEPTH = 103,
        P_MAX_DEPTH_SAMPLES = 266,
        P_MAX_DIFFUSEDEPTH = 104,
        P_MAX_GLOSSYDEPTH = 105,
        P_MAX_GRID_VALUE = 301,
        P_MAX_REJECTS = 107,
        P_MAX_SAMPLES = 108,
        P_MAX_SPEED = 109,
        P_MAX_TILE_SAMPLES = 267,
        P_MAX_TONEMAP_INTERVAL = 268,
        P_MEDIUM = 110,
        P_MEDIUM_RADIUS = 269,
        P_MESH = 111,
        P_METALLIC = 410,
        P_METALLIC_MODE = 376,
        /// <summary>
        /// P_MIN is 113 and P_MAX is 106. The pair is neither adjacent nor ordered, so no
        /// min-to-max offset can be assumed.
        /// </summary>
        P_MIN = 113,
        P_MIN_ADAPTIVE_SAMPLES = 351,
        P_MIN_DENOISER_SAMPLES = 392,
        P_MIN_DISPLAY_SAMPLES = 112,
        P_MINIMIZE_NET_TRAFFIC = 270,
        P_MODE = 324,
        P_MODEL = 114,
        P_MONTH = 115,
        P_NEAR_CLIP_DEPTH = 116,
        P_NEUTRAL_RESPONSE = 271,
        P_NOISE_THRESHOLD = 349,
        P_NOISE_TYPE = 117,
        /// <summary>
        /// P_NORMAL is 119 and P_NORMALIZE is 118, declared in the reverse of their numeric order.
        /// </summary>
        P_NORMAL = 119,
        P_NORMALIZE = 118,
        P_NORTHOFFSET = 120,
        P_OBJECT_COLOR = 297,
        P_OBJECT_LAYER = 328,
        P_OCTAVES = 121,
        P_OFFSET = 122,
        P_OMEGA = 123,
        P_ON_OFF = 124,
        P_OPACITY = 125,
        P_ORDER = 370,
        P_ORIENTATION = 126,
        P_ORTHOGRAPHIC = 127,
        P_OUTLINE_COLOR = 365,
        P_PADDING = 272,
        P_PARALLEL_SAMPLES = 273,
        P_PARALLELISM = 128,
        P_PATH_TERM_POWER = 129,
        P_PERSPECTIVE_CORRECTION = 130,
        P_PHASE = 131,
        P_PIXEL_ASPECT_RATIO = 132,
        P_PLANETARY_ALTITUDE = 401,
        P_PLANETARY_ANGLE = 399,
        P_PLANETARY_AXIS = 400,
        P_PLANETARY_DIFFUSE_MAP = 402,
        P_PLANETARY_ELEVATION_MAP = 408,
        P_PLANETARY_EMISSION_MAP = 412,
        P_PLANETARY_GLOSSINESS = 406,
        P_PLANETARY_SPECULAR_MAP = 403,
        P_PLANETARY_NORMAL_MAP = 404,
        P_PLANETARY_CLOUD_MAP = 405,
        P_PLANETARY_STAR_FIELD = 407,
        P_POSITION = 133,
        P_POSITION_SHIFT = 134,
        P_POSITION_TYPE = 135,
        P_POST_PROCESSING = 136,
        P_POST_PROC_ENVIRONMENT = 137,
        P_POWER = 138,
        P_PREMULTIPLIED_ALPHA = 139,
        P_PREVIEW_OBJECT_TYPE = 140,
        P_PROJECTION = 141,
        P_RADIUS = 142,
        P_RANDOM_SEED = 143,
        P_RAY_EPSILON = 144,
        P_RAYMARCH_STEP_LENGTH = 274,
        P_REFLECTION = 145,
        P_REFRACTION_ALPHA = 146,
        P_REGION_OFFSET = 312,
        P_REGION_SIZE = 313,
        P_RENDER_LAYER = 147,
        P_RENDER_PASS_AMBIENT_LIGHT = 148,
        P_RENDER_PASS_AMBIENT_LIGHT_DIRECT = 429,
        P_RENDER_PASS_AMBIENT_LIGHT_INDIRECT = 430,
        P_RENDER_PASS_AMBIENT_OCCLUSION = 149,
        P_RENDER_PASS_AO_MAX_SAMPLES = 150,
        P_RENDER_PASS_BAKING_GROUP_ID = 275,
        P_RENDER_PASS_DEPTH = 151,
        P_RENDER_PASS_DIFFUSE = 276,
        P_RENDER_PASS_DIFFUSE_DIRECT = 152,
        P_RENDER_PASS_DIFFUSE_DIRECT_DENOISER_OUTPUT = 393,
        P_RENDER_PASS_DIFFUSE_FILTER = 153,
        P_RENDER_PASS_DIFFUSE_FILTER_INFO = 284,
        P_RENDER_PASS_DIFFUSE_INDIRECT = 154,
        P_RENDER_PASS_DIFFUSE_INDIRECT_DENOISER_OUTPUT = 394,
        P_RENDER_PASS_EMISSION_DENOISER_OUTPUT = 445,
        P_RENDER_PASS_EMIT = 155,
        P_RENDER_PASS_ENVIRONMENT_MAX_SAMPLES = 156,
        P_RENDER_PASS_ENVIRONMENT = 157,
        P_RENDER_PASS_GEOMETRIC_NORMAL = 159,
        P_RENDER_PASS_INFO_AFTER_BEAUTY = 160,
        P_RENDER_PASS_INFO_MAX_SAMPLES = 161,
        P_RENDER_PASS_INFO_START_SAMPLES = 162,
        P_RENDER_PASS_IOR = 283,
        P_RENDER_PASS_IRRADIANCE = 372,
        P_RENDER_PASS_LAYER_BLACK_SHADOWS = 163,
        P_RENDER_PASS_LAYER_COLOR_SHADOWS = 164,
        P_RENDER_PASS_LAYER_REFLECTIONS = 165,
        P_RENDER_PASS_LAYER_SHADOWS = 166,
        /// <summary>
        /// The eight light pass pins run without gaps from 167 to 174, so the pin for light n is
        /// 166 + n. For example, light 3 gives 169, which is P_RENDER_PASS_LIGHT_3.
        /// </summary>
        P_RENDER_PASS_LIGHT_1 = 167,
        P_RENDER_PASS_LIGHT_2 = 168,
        P_RENDER_PASS_LIGHT_3 = 169,
        P_RENDER_PASS_LIGHT_4 = 170,
        P_RENDER_PASS_LIGHT_5 = 171,
        P_RENDER_PASS_LIGHT_6 = 172,
        P_RENDER_PASS_LIGHT_7 = 173,
        P_RENDER_PASS_LIGHT_8 = 174,
        /// <summary>
        /// The direct light pins run from 413 to 420, so light n maps to 412 + n; light 8 gives
        /// 420. The indirect block below runs from 421 to 428, so it is 420 + n; light 1 gives 421.
        /// </summary>
        P_RENDER_PASS_LIGHT_1_DIRECT = 413,
        P_RENDER_PASS_LIGHT_2_DIRECT = 414,
        P_RENDER_PASS_LIGHT_3_DIRECT = 415,
        P_RENDER_PASS_LIGHT_4_DIRECT = 416,
        P_RENDER_PASS_LIGHT_5_DIRECT = 417,
        P_RENDER_PASS_LIGHT_6_DIRECT = 418,
        P_RENDER_PASS_LIGHT_7_DIRECT = 419,
        P_RENDER_PASS_LIGHT_8_DIRECT = 420,
        P_RENDER_PASS_LIGHT_1_INDIRECT = 421,
        P_RENDER_PASS_LIGHT_2_INDIRECT = 422,
        P_RENDER_PASS_LIGHT_3_INDIRECT = 423,
        P_RENDER_PASS_LIGHT_4_INDIRECT = 424,
        P_RENDER_PASS_LIGHT_5_INDIRECT = 425,
        P_RENDER_PASS_LIGHT_6_INDIRECT = 426,
        P_RENDER_PASS_LIGHT_7_INDIRECT = 427,
        P_RENDER_PASS_LIGHT_8_INDIRECT = 428,
        P_RENDER_PASS_LIGHT_DIRECTION = 373,
        P_RENDER_PASS_LIGHT_PASS_ID = 175,
        P_RENDER_PASS_MATERIAL_ID = 176,
        P_RENDER_PASS_MOTION_VECTOR = 177,
        P_RENDER_PASS_NOISE_BEAUTY = 346,
        P_RENDER_PASS_OBJECT_ID = 178,
        P_RENDER_PASS_OBJECT_LAYER_COLOR = 298,
        P_RENDER_PASS_OPACITY = 278,
        P_RENDER_PASS_POSITION = 179,
        P_RENDER_PASS_POST_PROCESSING = 180,
        P_RENDER_PASS_REFLECTION = 279,
        P_RENDER_PASS_REFLECTION_DIRECT = 181,
        P_RENDER_PASS_REFLECTION_DIRECT_DENOISER_OUTPUT = 395,
        P_RENDER_PASS_REFLECTION_FILTER = 182,
        P_RENDER_PASS_REFLECTION_FILTER_INFO = 285,
        P_RENDER_PASS_REFLECTION_INDIRECT = 183,
        P_RENDER_PASS_REFLECTION_INDIRECT_DENOISER_OUTPUT = 396,
        P_RENDER_PASS_REFRACTION = 185,
        P_RENDER_PASS_REFRACTION_FILTER = 184,
        P_RENDER_PASS_REFRACTION_FILTER_INFO = 286,
        P_RENDER_PASS_REMAINDER_DENOISER_OUTPUT = 398,
        P_RENDER_PASS_RENDER_LAYER_ID = 186,
        P_RENDER_PASS_RENDER_LAYER_MASK = 187,
        P_RENDER_PASS_ROUGHNESS = 282,
        P_RENDER_PASS_SHADING_NORMAL = 188,
        P_RENDER_PASS_SHADOW = 354,
        P_RENDER_PASS_SMOOTH_NORMAL = 195,
        P_RENDER_PASS_SSS = 189,
        P_RENDER_PASS_SUNLIGHT = 190,
        P_RENDER_PASS_SUNLIGHT_DIRECT = 431,
        P_RENDER_PASS_SUNLIGHT_INDIRECT = 432,
        P_RENDER_PASS_TANGENT_NORMAL = 280,
        P_RENDER_PASS_TANGENT_U = 191,
        P_RENDER_PASS_TRANSMISSION_FILTER = 192,
        P_RENDER_PASS_TRANSMISSION_FILTER_INFO = 287,
        P_RENDER_PASS_TRANSMISSION = 193,
        P_RENDER_PASS_UV_COORD = 194,
        P_RENDER_PASS_VOLUME = 378,
        P_RENDER_PASS_VOLUME_DENOISER_OUTPUT = 442,
        P_RENDER_PASS_VOLUME_EMISSION = 379,
        P_RENDER_PASS_VOLUME_EMISSION_DENOISER_OUTPUT = 443,
        P_RENDER_PASS_VOLUME_MASK = 380,
        P_RENDER_PASS_VOLUME_Z_DEPTH_FRONT = 382,
        P_RENDER_PASS_VOLUME_Z_DEPTH_BACK = 383,
        P_RENDER_PASS_WIREFRAME = 196,
        P_RENDER_PASS_Z_DEPTH = 197,
        P_RENDER_PASSES = 158,
        P_RENDER_PASSES_RAW = 277,
        P_RESOLUTION = 198,
        P_RESPONSE = 199,
        P_RGB_BAKING = 355,
        P_RIGHT_FILTER = 200,
        P_RIGHT_WORK_PANE = 201,
        P_ROTATION_ORDER = 202,
        P_ROTATION = 203,
        P_ROUGHNESS = 204,
        P_RR_PROB = 205,
        P_SAMPLING_RATE = 206,
        P_SATURATE_TO_WHITE = 207,
        P_SATURATION = 208,
        P_SCALE = 209,
        P_SCATTERING = 211,
        P_SCATTERING_DIRECTION = 210,
        P_SCATTERING_RAMP = 292,
        P_SENSOR_WIDTH = 212,
        P_SHADOW_VISIBILITY = 213,
        P_SHEEN = 377,
        P_SHEEN_ROUGHNESS = 387,
        P_SHIFT = 214,
        P_SHOW_RULERS = 215,
        P_SHUTTER_ALIGNMENT = 304,
        P_SHUTTER_TIME = 305,
        P_SIZE = 216,
        P_SKIN_MATRIX = 323,
        P_SKY_COLOR = 217,
        P_SMOOTH = 218,
        P_SPECTRAL_INTENSITY = 219,
        P_SPECTRAL_SHIFT = 220,
        P_SPECULAR_DEPTH = 221,
        P_SPECULAR = 222,
        P_SPECULAR_MAP = 363,
        P_STATIC_NOISE = 223,
        P_STEREO_DIST = 224,
        P_STEREO_DIST_FALLOFF = 225,
        P_STEREO_CUTOFF_LATITUDE = 226,
        P_STEREO_MODE = 227,
        P_STEREO_OUTPUT = 228,
        P_STEREO_SWAP_EYES = 316,
        P_STEREO = 229,
        P_STRENGTH = 230,
        P_SUBFRAME_END = 309,
        P_SUBFRAME_START = 308,
        P_SUN_DIR = 231,
        P_SUNSET_COLOR = 232,
        P_SUN_SIZE = 233,
        P_SURFACE_BRIGHTNESS = 234,
        P_TARGET = 235,
        P_TEMPERATURE = 236,
        P_TEX_OR_EFF = 237,
        /// <summary>
        /// P_TEXTURE is 240, above P_TEXTURE1 and P_TEXTURE2 at 238 and 239, while P_TEXTURE3 and
        /// P_TEXTURE4 jump to 337 and 338. Only pairs inside a block are one apart.
        /// </summary>
        P_TEXTURE = 240,
        P_TEXTURE1 = 238,
        P_TEXTURE2 = 239,
        P_TEXTURE3 = 337,
        P_TEXTURE4 = 338,
        /// <summary>
        /// The six axis texture pins occupy 339 to 344 with the positive axes first, in the order
        /// X, Y, Z. The negative axes follow at 342 to 344, so each negative pin is its positive
        /// pin plus 3.
        /// </summary>
        P_TEXTURE_NEG_X_AXIS = 342,
        P_TEXTURE_NEG_Y_AXIS = 343,
        P_TEXTURE_NEG_Z_AXIS = 344,
        P_TEXTURE_POS_X_AXIS = 339,
        P_TEXTURE_POS_Y_AXIS = 340,
        P_TEXTURE_POS_Z_AXIS = 341,
        P_TIME = 241,
        P_TOLERANCE = 242,
        P_TOON_DIFFUSE_RAMP = 364,
        P_TOON_LIGHT_MODE = 367,
        P_TOON_SHADOW_AMBIENT = 368,
        P_TOON_SPECULAR_RAMP = 366,
        P_TONEMAP_TYPE = 356,
        P_TRANSFORM = 243,
        P_TRANSLATION = 244,
        P_TRANSMISSION = 245,
        P_TRANSPARENT_EMISSION = 314,
        P_TURBIDITY = 246,
        P_TURBULENCE = 247,
        P_UP = 248,
        P_UV_SET = 249,
        P_UV_MAX = 250,
        P_UV_TRANSFORM = 362,
        P_VARIANCE = 251,
        P_VIGNETTING = 252,
        P_VISIBILITY_ONLY = 253,
        P_VISIBLE_ENVIRONMENT = 303,
        P_VISIBLE_ENVIRONMENT_BACKPLATE = 317,
        P_VISIBLE_ENVIRONMENT_REFLECTIONS = 318,
        P_VISIBLE_ENVIRONMENT_REFRACTIONS = 319,
        P_VISIBLE_ON_SPECULAR = 360,
        P_WAVELENGTH = 254,
        P_WHITE_BALANCE = 255,
        P_WIDTH = 256,
        P_WORK_CHUNK_SIZE = 281,
        P_Z_DEPTH_MAX = 257,
        // Pins of the gradient texture: its start and end colours, and the offset and colour of
        // each control point in between.
        START_OFFSET = 1000,
        END_OFFSET = 1001,
        OFFSET_VALUE = 1002,
        // Pin of the scatter node holding the centre offsets of its instances.
        PIN_CENTER_OFFSETS = 1003
    }

    /// <summary>
    /// No member has the value 0, so default(PositionType) and any zeroed field hold a value that
    /// names no member, and ToString on it returns "0". The value 2 is also unnamed.
    /// </summary>
    public enum PositionType
    {
        GLOBAL = 1,
        OBJECT = 3,
        NORMAL = 4
    }

    /// <summary>
    /// No member is 0, so default(PreviewType) is an unnamed value; the named values run from 1 to
    /// 3.
    /// </summary>
    public enum PreviewType
    {
        PLANE = 1,
        SPHERE = 2,
        PLANE_WITH_ALPHA = 3
    }

    /// <summary>
    /// The values from 0 to 8 are contiguous, so TYPE_COUNT, at 9, equals the number of members
    /// before it and can size an array indexed by primitive type. INVALID is 8, inside that range,
    /// so a loop from 0 to TYPE_COUNT - 1 also visits INVALID.
    /// </summary>
    public enum PrimitiveType
    {
        TRIANGLE = 0,
        DISPLACEMENT_TRIANGLE = 1,
        HAIR = 2,
        SPHERE = 3,
        VOLUME = 4,
        INSTANCE = 5,
        TRANSIENT_INSTANCE = 6,
        TRIANGLE_SPLIT = 7,
        INVALID = 8,
        TYPE_COUNT = 9
    }

    /// <summary>
    /// Unknown is the zero member and therefore the default value of any unset field of this type.
    /// </summary>
    public enum RenderCloudSubscriptionStatus
    {
        Unknown = 0,
        Active = 1,
        Expired = 2,
        Unexisting = 3,
        OrcDoesNotKnow = 4
    }

    /// <summary>
    /// Unknown is 0 and becomes the default. The remaining states are contiguous from 1 to 5, with
    /// ActiveOk and ActiveFailed last at 4 and 5.
    /// </summary>
    public enum RenderDeviceState
    {
        Unknown = 0,
        NotSupported = 1,
        Disabled = 2,
        Enabled = 3,
        ActiveOk = 4,
        ActiveFailed = 5
    }

    /// <summary>
    /// None is 0, so a zeroed or default RenderError compares equal to None. Every other error is a
    /// distinct value from 1 to 9.
    /// </summary>
    public enum RenderError
    {
        None = 0,
        NotEnoughDeviceMemory = 1,
        NotEnoughHostMemory = 2,
        KernelFailed = 3,
        ActivationRequired = 4,
        DeviceUnsupported = 5,
        ModuleLoadFailed = 6,
        Osl = 7,
        OslInternal = 8,
        Unspecified = 9
    }

    /// <summary>
    /// None is 0 and is the default. The three actions that follow are 1, 2 and 3, in declaration
    /// order.
    /// </summary>
    public enum RenderJobAction
    {
        None = 0,
        StartIteration = 1,
        FinishIteration = 2,
        Render = 3
    }

    /// <summary>
    /// No member has the value 1: None is 0 and the rest run from 2 to 6. Casting 1 yields an
    /// unnamed status, Enum.IsDefined returns false for it and ToString returns "1".
    /// </summary>
    public enum RenderJobStatus
    {
        None = 0,
        Completed = 2,
        RenderError = 3,
        SaveError = 4,
        Skipped = 5,
        ScriptError = 6
    }

    /// <summary>
    /// Normal is 0, so an unset field of this type reads as Normal.
    /// </summary>
    public enum RenderLayerMode
    {
        Normal = 0,
        HideInactiveLayers = 1,
        OnlySideEffects = 2,
        HideFromCamera = 3
    }

    /// <summary>
    /// Default is declared as 0, the same value as None, so the two names are one value and compare
    /// equal. Enum.ToString and Enum.GetName on 0 may return either name, so code that needs a
    /// particular spelling must not rely on formatting.
    /// </summary>
    public enum RenderPassGroupId
    {
        None = 0,
        Beauty = 1,
        Layer = 2,
        PostProc = 3,
        Light = 4,
        Info = 5,
        Material = 6,
        Denoiser = 7,
        Default = 0
    }

    /// <summary>
    /// Members fall into two numeric ranges: ids below 1000, and ids from INFO_OFFSET (1000)
    /// through 1023. The lower range has gaps, because 19, 40 to 42, 48 and 50 to 53 are unnamed.
    /// UNKNOWN is 5000, also at or above INFO_OFFSET, so a test of id &gt;= INFO_OFFSET matches
    /// UNKNOWN too unless it is excluded.
    /// </summary>
    public enum RenderPassId
    {
        /// <summary>
        /// BEAUTY is 0, so default(RenderPassId) is BEAUTY, not UNKNOWN.
        /// </summary>
        BEAUTY = 0,
        EMIT = 1,
        ENVIRONMENT = 2,
        DIFFUSE = 3,
        DIFFUSE_DIRECT = 4,
        DIFFUSE_INDIRECT = 5,
        DIFFUSE_FILTER = 6,
        REFLECTION = 7,
        REFLECTION_DIRECT = 8,
        REFLECTION_INDIRECT = 9,
        REFLECTION_FILTER = 10,
        REFRACTION = 11,
        REFRACTION_FILTER = 12,
        TRANSMISSION = 13,
        TRANSMISSION_FILTER = 14,
        SSS = 15,
        POST_PROC = 16,
        LAYER_SHADOWS = 17,
        LAYER_BLACK_SHADOWS = 18,
        LAYER_REFLECTIONS = 20,
        AMBIENT_LIGHT = 21,
        SUNLIGHT = 22,
        LIGHT_1 = 23,
        LIGHT_2 = 24,
        LIGHT_3 = 25,
        LIGHT_4 = 26,
        LIGHT_5 = 27,
        LIGHT_6 = 28,
        LIGHT_7 = 29,
        LIGHT_8 = 30,
        NOISE_BEAUTY = 31,
        SHADOW = 32,
        IRRADIANCE = 33,
        LIGHT_DIRECTION = 34,
        VOLUME = 35,
        VOLUME_MASK = 36,
        VOLUME_EMISSION = 37,
        VOLUME_Z_DEPTH_FRONT = 38,
        VOLUME_Z_DEPTH_BACK = 39,
        /// <summary>
        /// These per-light splits are 54 to 73. Each LIGHT_n_DIRECT is 57 + n and each
        /// LIGHT_n_INDIRECT is 65 + n; for example, LIGHT_2_INDIRECT is 67. The plain LIGHT_n
        /// passes above are 22 + n.
        /// </summary>
        AMBIENT_LIGHT_DIRECT = 54,
        AMBIENT_LIGHT_INDIRECT = 55,
        SUNLIGHT_DIRECT = 56,
        SUNLIGHT_INDIRECT = 57,
        LIGHT_1_DIRECT = 58,
        LIGHT_2_DIRECT = 59,
        LIGHT_3_DIRECT = 60,
        LIGHT_4_DIRECT = 61,
        LIGHT_5_DIRECT = 62,
        LIGHT_6_DIRECT = 63,
        LIGHT_7_DIRECT = 64,
        LIGHT_8_DIRECT = 65,
        LIGHT_1_INDIRECT = 66,
        LIGHT_2_INDIRECT = 67,
        LIGHT_3_INDIRECT = 68,
        LIGHT_4_INDIRECT = 69,
        LIGHT_5_INDIRECT = 70,
        LIGHT_6_INDIRECT = 71,
        LIGHT_7_INDIRECT = 72,
        LIGHT_8_INDIRECT = 73,
        /// <summary>
        /// The denoiser output ids are not one block. They are 43 to 47, then 49, then 74 to 76,
        /// and EMISSION_DENOISER_OUTPUT is declared before REMAINDER yet is numbered 76.
        /// </summary>
        BEAUTY_DENOISER_OUTPUT = 43,
        DIFFUSE_DIRECT_DENOISER_OUTPUT = 44,
        DIFFUSE_INDIRECT_DENOISER_OUTPUT = 45,
        REFLECTION_DIRECT_DENOISER_OUTPUT = 46,
        REFLECTION_INDIRECT_DENOISER_OUTPUT = 47,
        EMISSION_DENOISER_OUTPUT = 76,
        REMAINDER_DENOISER_OUTPUT = 49,
        VOLUME_DENOISER_OUTPUT = 74,
        VOLUME_EMISSION_DENOISER_OUTPUT = 75,
        /// <summary>
        /// INFO_OFFSET and GEOMETRIC_NORMAL share 1000. Subtracting INFO_OFFSET from an id in 1000
        /// to 1023 gives its zero-based position; for example, Z_DEPTH is 1003 - 1000 = 3.
        /// </summary>
        INFO_OFFSET = 1000,
        GEOMETRIC_NORMAL = 1000,
        SHADING_NORMAL = 1001,
        POSITION = 1002,
        Z_DEPTH = 1003,
        MATERIAL_ID = 1004,
        UV_COORD = 1005,
        TANGENT_U = 1006,
        WIREFRAME = 1007,
        SMOOTH_NORMAL = 1008,
        OBJECT_ID = 1009,
        /// <summary>
        /// BAKING_GROUP_ID is 1017 but is declared between 1009 and 1010. Enum.GetValues sorts by
        /// value, so it lists this member after OPACITY rather than in declaration order.
        /// </summary>
        BAKING_GROUP_ID = 1017,
        AMBIENT_OCCLUSION = 1010,
        MOTION_VECTOR = 1011,
        RENDER_LAYER_ID = 1012,
        RENDER_LAYER_MASK = 1013,
        LIGHT_PASS_ID = 1014,
        TANGENT_NORMAL = 1015,
        OPACITY = 1016,
        ROUGHNESS = 1018,
        IOR = 1019,
        DIFFUSE_FILTER_INFO = 1020,
        REFLECTION_FILTER_INFO = 1021,
        REFRACTION_FILTER_INFO = 1022,
        TRANSMISSION_FILTER_INFO = 1023,
        UNKNOWN = 5000,
        /// <summary>
        /// VERTEX_NORMAL reuses 1008, the value of SMOOTH_NORMAL, so the two are interchangeable in
        /// comparisons, and formatting 1008 may produce either name.
        /// </summary>
        VERTEX_NORMAL = 1008
    }

    /// <summary>
    /// Count is 3, the number of real priorities from Low to High, and can size an array indexed by
    /// priority. Low is 0 and is the default.
    /// </summary>
    public enum RenderPriority
    {
        Low = 0,
        Medium = 1,
        High = 2,
        Count = 3
    }

    /// <summary>
    /// STOPPED is 0 and is the default state. The other states are numbered 1 to 4 in the order
    /// they are declared.
    /// </summary>
    public enum RenderState
    {
        STOPPED = 0,
        RENDERING = 1,
        PAUSING = 2,
        PAUSED = 3,
        FINISHED = 4
    }

    /// <summary>
    /// Count and Unknown are both 5, so they are the same value. An array sized by Count has slots
    /// 0 to 4 and no slot for Unknown, and Enum.IsDefined reports 5 as defined.
    /// </summary>
    public enum ResourceCategory
    {
        Geometry = 0,
        Images = 1,
        RunTime = 2,
        NodeSystem = 3,
        FilmBuffer = 4,
        Count = 5,
        Unknown = 5
    }

    /// <summary>
    /// No member is 0, so default(ResponseCurveId) is an unnamed value. Named values sit in
    /// separate blocks: 99 to 119, 201 to 222, 301 to 311 and 400 to 403. Numbers between blocks,
    /// such as 120 or 223, are unnamed.
    /// </summary>
    public enum ResponseCurveId
    {
        AGFACOLOR_FUTURA_100CD = 99,
        AGFACOLOR_FUTURA_200CD = 100,
        AGFACOLOR_FUTURA_400CD = 101,
        AGFACOLOR_FUTURA_II_100CD = 102,
        AGFACOLOR_FUTURA_II_200CD = 103,
        AGFACOLOR_FUTURA_II_400CD = 104,
        AGFACOLOR_HDC_100_PLUSCD = 105,
        AGFACOLOR_HDC_200_PLUSCD = 106,
        AGFACOLOR_HDC_400_PLUSCD = 107,
        AGFACOLOR_OPTIMA_II_100CD = 108,
        AGFACOLOR_OPTIMA_II_200CD = 109,
        AGFACOLOR_ULTRA_050CD = 110,
        AGFACOLOR_VISTA_100CD = 111,
        AGFACOLOR_VISTA_200CD = 112,
        AGFACOLOR_VISTA_400CD = 113,
        AGFACOLOR_VISTA_800CD = 114,
        AGFACHROME_CT_PRECISA_100CD = 115,
        AGFACHROME_CT_PRECISA_200CD = 116,
        AGFACHROME_RSX2_050CD = 117,
        AGFACHROME_RSX2_100CD = 118,
        AGFACHROME_RSX2_200CD = 119,
        ADVANTIX_100CD = 201,
        ADVANTIX_200CD = 202,
        ADVANTIX_400CD = 203,
        GOLD_100CD = 204,
        GOLD_200CD = 205,
        MAX_ZOOM_800CD = 206,
        PORTRA_100TCD = 207,
        PORTRA_160NCCD = 208,
        PORTRA_160VCCD = 209,
        PORTRA_800CD = 210,
        PORTRA_400VCCD = 211,
        PORTRA_400NCCD = 212,
        EKTACHROME_100_PLUSCD = 213,
        EKTACHROME_320TCD = 214,
        EKTACHROME_400XCD = 215,
        EKTACHROME_64CD = 216,
        EKTACHROME_64TCD = 217,
        EKTACHROME_E100SCD = 218,
        EKTACHROME_100CD = 219,
        KODACHROME_200CD = 220,
        KODACHROME_25 = 221,
        KODACHROME_64CD = 222,
        F125CD = 301,
        F250CD = 302,
        F400CD = 303,
        FCICD = 304,
        DSCS315_1 = 305,
        DSCS315_2 = 306,
        DSCS315_3 = 307,
        DSCS315_4 = 308,
        DSCS315_5 = 309,
        DSCS315_6 = 310,
        FP2900Z = 311,
        /// <summary>
        /// The last block runs from 400 to 403 in declaration order: LINEAR, SRGB, GAMMA1_8 and
        /// GAMMA2_2.
        /// </summary>
        LINEAR = 400,
        SRGB = 401,
        GAMMA1_8 = 402,
        GAMMA2_2 = 403
    }

    /// <summary>
    /// The six values from 0 to 5 are every ordering of the three axes, contiguous, so a value in
    /// that range always names a member. XYZ is the default.
    /// </summary>
    public enum RotationOrder
    {
        XYZ = 0,
        XZY = 1,
        YXZ = 2,
        YZX = 3,
        ZXY = 4,
        ZYX = 5
    }

    /// <summary>
    /// NONE is 0 and is the default. EVAL, INIT and TRIGGER follow as 1, 2 and 3.
    /// </summary>
    public enum ScriptExecuteType
    {
        NONE = 0,
        EVAL = 1,
        INIT = 2,
        TRIGGER = 3
    }

    /// <summary>
    /// The values run from 1 to 3 with no zero member, so default(ShutterIntervalAlignment) names
    /// no member. SYMMETRIC is 2, between BEFORE and AFTER.
    /// </summary>
    public enum ShutterIntervalAlignment
    {
        BEFORE = 1,
        SYMMETRIC = 2,
        AFTER = 3
    }

    /// <summary>
    /// Only 1 and 2 are named, so default(StereoMode), which is 0, matches neither OFF_AXIS nor
    /// PARALLEL.
    /// </summary>
    public enum StereoMode
    {
        OFF_AXIS = 1,
        PARALLEL = 2
    }

    /// <summary>
    /// DISABLED is 0, so an unset field reads as DISABLED. The five output layouts are numbered 1
    /// to 5 without gaps.
    /// </summary>
    public enum StereoOutput
    {
        DISABLED = 0,
        LEFT_EYE = 1,
        RIGHT_EYE = 2,
        SIDE_BY_SIDE = 3,
        ANAGLYPHIC = 4,
        OVER_UNDER = 5
    }
}
