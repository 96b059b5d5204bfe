namespace ManagedOctane
{
    // Token: 0x0200006B RID: 107
    public enum NodeType
    {
        // Token: 0x04000B76 RID: 2934
        NT_UNKNOWN,
        // Token: 0x04000B77 RID: 2935
        NT_MAT_MAP = 2,
        // Token: 0x04000B78 RID: 2936
        NT_GEO_MESH = 1,
        // Token: 0x04000B79 RID: 2937
        NT_GEO_GROUP = 3,
        // Token: 0x04000B7A RID: 2938
        NT_GEO_PLACEMENT = 4,
        // Token: 0x04000B7B RID: 2939
        NT_GEO_SCATTER = 5,
        // Token: 0x04000B7C RID: 2940
        NT_BOOL = 11,
        // Token: 0x04000B7D RID: 2941
        _NT_FLOAT2 = 7,
        // Token: 0x04000B7E RID: 2942
        _NT_FLOAT3,
        // Token: 0x04000B7F RID: 2943
        NT_FLOAT = 6,
        // Token: 0x04000B80 RID: 2944
        _NT_INT2 = 10,
        // Token: 0x04000B81 RID: 2945
        NT_INT = 9,
        // Token: 0x04000B82 RID: 2946
        NT_IMAGE_RESOLUTION = 12,
        // Token: 0x04000B83 RID: 2947
        NT_CAM_THINLENS = 13,
        // Token: 0x04000B84 RID: 2948
        NT_ENV_DAYLIGHT,
        // Token: 0x04000B85 RID: 2949
        NT_IMAGER_CAMERA = 15,
        // Token: 0x04000B86 RID: 2950
        NT_MAT_GLOSSY,
        // Token: 0x04000B87 RID: 2951
        NT_MAT_DIFFUSE,
        // Token: 0x04000B88 RID: 2952
        NT_MAT_SPECULAR,
        // Token: 0x04000B89 RID: 2953
        NT_MAT_MIX,
        // Token: 0x04000B8A RID: 2954
        NT_MAT_PORTAL = 20,
        // Token: 0x04000B8B RID: 2955
        NT_TEX_TURBULENCE = 22,
        // Token: 0x04000B8C RID: 2956
        NT_KERN_PMC = 23,
        // Token: 0x04000B8D RID: 2957
        NT_KERN_PATHTRACING = 25,
        // Token: 0x04000B8E RID: 2958
        NT_KERN_DIRECTLIGHTING = 24,
        // Token: 0x04000B8F RID: 2959
        NT_KERN_INFO = 26,
        // Token: 0x04000B90 RID: 2960
        NT_TRANSFORM_3D,
        // Token: 0x04000B91 RID: 2961
        NT_TRANSFORM_SCALE,
        // Token: 0x04000B92 RID: 2962
        NT_TRANSFORM_ROTATION,
        // Token: 0x04000B93 RID: 2963
        NT_SUN_DIRECTION = 30,
        // Token: 0x04000B94 RID: 2964
        NT_TEX_FLOAT = 31,
        // Token: 0x04000B95 RID: 2965
        NT_TEX_GAUSSIANSPECTRUM = 32,
        // Token: 0x04000B96 RID: 2966
        NT_TEX_RGB = 33,
        // Token: 0x04000B97 RID: 2967
        NT_TEX_IMAGE = 34,
        // Token: 0x04000B98 RID: 2968
        NT_TEX_ALPHAIMAGE = 35,
        // Token: 0x04000B99 RID: 2969
        NT_TEX_FLOATIMAGE = 36,
        // Token: 0x04000B9A RID: 2970
        NT_ENV_TEXTURE = 37,
        // Token: 0x04000B9B RID: 2971
        NT_TEX_MIX = 38,
        // Token: 0x04000B9C RID: 2972
        NT_TEX_MULTIPLY = 39,
        // Token: 0x04000B9D RID: 2973
        NT_TEX_COSINEMIX = 40,
        // Token: 0x04000B9E RID: 2974
        NT_TEX_CLAMP = 41,
        // Token: 0x04000B9F RID: 2975
        NT_TEX_SAWWAVE = 42,
        // Token: 0x04000BA0 RID: 2976
        NT_TEX_TRIANGLEWAVE = 43,
        // Token: 0x04000BA1 RID: 2977
        NT_TEX_SINEWAVE = 44,
        // Token: 0x04000BA2 RID: 2978
        NT_TEX_CHECKS = 45,
        // Token: 0x04000BA3 RID: 2979
        NT_TEX_INVERT = 46,
        // Token: 0x04000BA4 RID: 2980
        NT_TEX_MARBLE = 47,
        // Token: 0x04000BA5 RID: 2981
        NT_TEX_RGFRACTAL = 48,
        // Token: 0x04000BA6 RID: 2982
        NT_TEX_GRADIENT = 49,
        // Token: 0x04000BA7 RID: 2983
        NT_TEX_FALLOFF = 50,
        // Token: 0x04000BA8 RID: 2984
        NT_TEX_COLORCORRECTION = 51,
        // Token: 0x04000BA9 RID: 2985
        NT_EMIS_BLACKBODY = 53,
        // Token: 0x04000BAA RID: 2986
        NT_EMIS_TEXTURE,
        // Token: 0x04000BAB RID: 2987
        NT_ENUM = 57,
        // Token: 0x04000BAC RID: 2988
        NT_RENDERTARGET = 56,
        // Token: 0x04000BAD RID: 2989
        NT_LOCAL_APP_PREFS = 55,
        // Token: 0x04000BAE RID: 2990
        NT_MED_ABSORPTION = 58,
        // Token: 0x04000BAF RID: 2991
        NT_MED_SCATTERING,
        // Token: 0x04000BB0 RID: 2992
        NT_PHASE_SCHLICK = 60,
        // Token: 0x04000BB1 RID: 2993
        NT_POSTPROCESSING,
        // Token: 0x04000BB2 RID: 2994
        NT_TEX_DIRT = 63,
        // Token: 0x04000BB3 RID: 2995
        NT_OBJECTLAYER_MAP = 64,
        // Token: 0x04000BB4 RID: 2996
        NT_OBJECTLAYER,
        // Token: 0x04000BB5 RID: 2997
        NT_TRANSFORM_2D = 66,
        // Token: 0x04000BB6 RID: 2998
        NT_ANNOTATION = 68,
        // Token: 0x04000BB7 RID: 2999
        NT_TRANSFORM_VALUE = 67,
        // Token: 0x04000BB8 RID: 3000
        NT_KERN_MATPREVIEW = 69,
        // Token: 0x04000BB9 RID: 3001
        NT_PROJECT_SETTINGS,
        // Token: 0x04000BBB RID: 3003
        NT_SPLIT_PANE = 72,
        // Token: 0x04000BBC RID: 3004
        NT_WORK_PANE,
        // Token: 0x04000BBD RID: 3005
        NT_PROJ_TRIPLANAR = 111,
        // Token: 0x04000BBE RID: 3006
        NT_PROJ_SPHERICAL = 77,
        // Token: 0x04000BBF RID: 3007
        NT_PROJ_LINEAR = 75,
        // Token: 0x04000BC0 RID: 3008
        NT_PROJ_PERSPECTIVE = 76,
        // Token: 0x04000BC1 RID: 3009
        NT_PROJ_UVW = 78,
        // Token: 0x04000BC2 RID: 3010
        NT_PROJ_CYLINDRICAL = 74,
        // Token: 0x04000BC3 RID: 3011
        NT_PROJ_BOX = 79,
        // Token: 0x04000BC4 RID: 3012
        NT_PROJ_OSL = 125,
        // Token: 0x04000BC5 RID: 3013
        NT_PROJ_OSL_UV = 127,
        // Token: 0x04000BC7 RID: 3015
        NT_DISPLACEMENT = 80,
        // Token: 0x04000BC8 RID: 3016
        NT_TEX_RANDOMCOLOR,
        // Token: 0x04000BC9 RID: 3017
        NT_IMPORT_OBJ_PREFS = 83,
        // Token: 0x04000BCA RID: 3018
        NT_IMPORT_ALEMBIC_PREFS = 82,
        // Token: 0x04000BCB RID: 3019
        NT_STRING = 84,
        // Token: 0x04000BCC RID: 3020
        NT_PROGRAMMABLE_GRAPH_INPUT,
        // Token: 0x04000BCD RID: 3021
        NT_ORC_VERSION = 92,
        // Token: 0x04000BCE RID: 3022
        NT_IMPORT_VDB_PREFS,
        // Token: 0x04000BCF RID: 3023
        NT_CAM_BAKING,
        // Token: 0x04000BD0 RID: 3024
        NT_VOLUME_RAMP,
        // Token: 0x04000BD1 RID: 3025
        _NT_CAMERARESPONSE = 21,
        // Token: 0x04000BD2 RID: 3026
        NT_ANIMATION_SETTINGS = 99,
        // Token: 0x04000BD3 RID: 3027
        NT_IMPORT_IMAGE_PREFS = 112,
        // Token: 0x04000BD4 RID: 3028
        NT_TEX_NOISE = 87,
        // Token: 0x04000BD5 RID: 3029
        NT_TEX_ADD = 106,
        // Token: 0x04000BD6 RID: 3030
        NT_TEX_COMPARE = 107,
        // Token: 0x04000BD7 RID: 3031
        NT_TEX_SUBTRACT = 108,
        // Token: 0x04000BD8 RID: 3032
        NT_TEX_TRIPLANAR = 109,
        // Token: 0x04000BD9 RID: 3033
        NT_TEX_BAKED_IMAGE = 115,
        // Token: 0x04000BDA RID: 3034
        NT_TEX_INSTANCE_COLOR = 113,
        // Token: 0x04000BDB RID: 3035
        NT_TEX_INSTANCE_RANGE,
        // Token: 0x04000BDC RID: 3036
        NT_TEX_OSL = 117,
        // Token: 0x04000BDD RID: 3037
        NT_GEO_PLANE = 110,
        // Token: 0x04000BDE RID: 3038
        _NT_REMOTE_APP_PREFS = 71,
        // Token: 0x04000BE0 RID: 3040
        NT_TEX_UVW_TRANSFORM = 118,
        // Token: 0x04000BE1 RID: 3041
        NT_IMPORT_FBX_PREFS = 119,
        // Token: 0x04000BE2 RID: 3042
        NT_MAT_METAL = 120,
        // Token: 0x04000BE3 RID: 3043
        NT_GEO_JOINT = 102,
        // Token: 0x04000BE4 RID: 3044
        NT_GEO_VOLUME = 91,
        // Token: 0x04000BE5 RID: 3045
        NT_CAM_PANORAMIC = 62,
        // Token: 0x04000BE6 RID: 3046
        NT_LUT_CUSTOM = 103,
        // Token: 0x04000BE7 RID: 3047
        NT_MAT_TOON = 121,
        // Token: 0x04000BE8 RID: 3048
        NT_TOON_RAMP = 122,
        // Token: 0x04000BE9 RID: 3049
        NT_TOON_POINT_LIGHT = 123,
        // Token: 0x04000BEA RID: 3050
        NT_TOON_DIRECTIONAL_LIGHT,
        // Token: 0x04000BEB RID: 3051
        NT_MED_VOLUME = 98,
        // Token: 0x04000BEC RID: 3052
        NT_TEX_W = 104,
        // Token: 0x04000BED RID: 3053
        NT_ENV_PLANETARY = 129,
        NT_CAM_OSL = 126,
        NT_CAM_OSL_BAKING = 128,
        NT_MAT_OSL = 116,
        NT_MAT_UNIVERSAL = 130,
        NT_TEX_IMAGE_TILES = 131,
        NT_BIT_MASK = 132,
        NT_RENDER_PASSES = 86,
        NT_RENDER_LAYER = 90,
        NT_FILM_SETTINGS = 100,
        // Token: 0x04000BEE RID: 3054
        NT_IN_OFFSET = 20000,
        // Token: 0x04000BEF RID: 3055
        NT_IN_BOOL = 20001,
        // Token: 0x04000BF0 RID: 3056
        NT_IN_FLOAT,
        // Token: 0x04000BF1 RID: 3057
        NT_IN_INT,
        // Token: 0x04000BF2 RID: 3058
        NT_IN_TRANSFORM,
        // Token: 0x04000BF3 RID: 3059
        NT_IN_TEXTURE,
        // Token: 0x04000BF4 RID: 3060
        NT_IN_EMISSION,
        // Token: 0x04000BF5 RID: 3061
        NT_IN_MATERIAL,
        // Token: 0x04000BF6 RID: 3062
        NT_IN_CAMERA,
        // Token: 0x04000BF7 RID: 3063
        NT_IN_ENVIRONMENT,
        // Token: 0x04000BF8 RID: 3064
        NT_IN_IMAGER,
        // Token: 0x04000BF9 RID: 3065
        NT_IN_KERNEL,
        // Token: 0x04000BFA RID: 3066
        NT_IN_GEOMETRY,
        // Token: 0x04000BFB RID: 3067
        NT_IN_MEDIUM,
        // Token: 0x04000BFC RID: 3068
        NT_IN_PHASEFUNCTION,
        // Token: 0x04000BFD RID: 3069
        NT_IN_FILM_SETTINGS,
        // Token: 0x04000BFE RID: 3070
        NT_IN_ENUM,
        // Token: 0x04000BFF RID: 3071
        NT_IN_OBJECTLAYER,
        // Token: 0x04000C00 RID: 3072
        NT_IN_POSTPROCESSING,
        // Token: 0x04000C01 RID: 3073
        NT_IN_RENDERTARGET,
        // Token: 0x04000C02 RID: 3074
        NT_IN_WORK_PANE,
        // Token: 0x04000C03 RID: 3075
        NT_IN_PROJECTION,
        // Token: 0x04000C04 RID: 3076
        NT_IN_DISPLACEMENT,
        // Token: 0x04000C05 RID: 3077
        NT_IN_STRING,
        // Token: 0x04000C06 RID: 3078
        NT_IN_RENDER_PASSES,
        // Token: 0x04000C07 RID: 3079
        NT_IN_RENDER_LAYER,
        // Token: 0x04000C08 RID: 3080
        NT_IN_VOLUME_RAMP,
        // Token: 0x04000C09 RID: 3081
        NT_IN_ANIMATION_SETTINGS,
        // Token: 0x04000C0A RID: 3082
        NT_IN_LUT,
        // Token: 0x04000C0B RID: 3083
        NT_IN_RENDER_JOB,
        // Token: 0x04000C0C RID: 3084
        NT_IN_TOON_RAMP,
        // Token: 0x04000C0D RID: 3085
        NT_IN_BIT_MASK,
        // Token: 0x04000C0E RID: 3086
        NT_OUT_OFFSET = 30000,
        // Token: 0x04000C0F RID: 3087
        NT_OUT_BOOL = 30001,
        // Token: 0x04000C10 RID: 3088
        NT_OUT_FLOAT,
        // Token: 0x04000C11 RID: 3089
        NT_OUT_INT,
        // Token: 0x04000C12 RID: 3090
        NT_OUT_TRANSFORM,
        // Token: 0x04000C13 RID: 3091
        NT_OUT_TEXTURE,
        // Token: 0x04000C14 RID: 3092
        NT_OUT_EMISSION,
        // Token: 0x04000C15 RID: 3093
        NT_OUT_MATERIAL,
        // Token: 0x04000C16 RID: 3094
        NT_OUT_CAMERA,
        // Token: 0x04000C17 RID: 3095
        NT_OUT_ENVIRONMENT,
        // Token: 0x04000C18 RID: 3096
        NT_OUT_IMAGER,
        // Token: 0x04000C19 RID: 3097
        NT_OUT_KERNEL,
        // Token: 0x04000C1A RID: 3098
        NT_OUT_GEOMETRY,
        // Token: 0x04000C1B RID: 3099
        NT_OUT_MEDIUM,
        // Token: 0x04000C1C RID: 3100
        NT_OUT_PHASEFUNCTION,
        // Token: 0x04000C1D RID: 3101
        NT_OUT_FILM_SETTINGS,
        // Token: 0x04000C1E RID: 3102
        NT_OUT_ENUM,
        // Token: 0x04000C1F RID: 3103
        NT_OUT_OBJECTLAYER,
        // Token: 0x04000C20 RID: 3104
        NT_OUT_POSTPROCESSING,
        // Token: 0x04000C21 RID: 3105
        NT_OUT_RENDERTARGET,
        // Token: 0x04000C22 RID: 3106
        NT_OUT_WORK_PANE,
        // Token: 0x04000C23 RID: 3107
        NT_OUT_PROJECTION,
        // Token: 0x04000C24 RID: 3108
        NT_OUT_DISPLACEMENT,
        // Token: 0x04000C25 RID: 3109
        NT_OUT_STRING,
        // Token: 0x04000C26 RID: 3110
        NT_OUT_RENDER_PASSES,
        // Token: 0x04000C27 RID: 3111
        NT_OUT_RENDER_LAYER,
        // Token: 0x04000C28 RID: 3112
        NT_OUT_VOLUME_RAMP,
        // Token: 0x04000C29 RID: 3113
        NT_OUT_ANIMATION_SETTINGS,
        // Token: 0x04000C2A RID: 3114
        NT_OUT_LUT,
        // Token: 0x04000C2B RID: 3115
        NT_OUT_RENDER_JOB,
        // Token: 0x04000C2C RID: 3116
        NT_OUT_TOON_RAMP,
        // Token: 0x04000C2D RID: 3117
        NT_OUT_BIT_MASK,
        // Token: 0x04000C2F RID: 3119
        NT_FILE = 88,
        // Token: 0x04000C30 RID: 3120
        NT_DIRECTORY = 101,
        // Token: 0x04000C31 RID: 3121
        NT_TEX_SIDE = 89,
        // Token: 0x04000C32 RID: 3122
        NT_RenderJobGroup = 105
    }
}
