namespace ManagedOctane
{
    // Token: 0x02000064 RID: 100
    public enum NodePinType
    {
        // Token: 0x04000962 RID: 2402
        PT_UNKNOWN,
        // Token: 0x04000963 RID: 2403
        PT_BOOL,
        // Token: 0x04000964 RID: 2404
        PT_FLOAT,
        // Token: 0x04000965 RID: 2405
        PT_INT,
        // Token: 0x04000966 RID: 2406
        PT_TRANSFORM,
        // Token: 0x04000967 RID: 2407
        PT_TEXTURE,
        // Token: 0x04000968 RID: 2408
        PT_EMISSION,
        // Token: 0x04000969 RID: 2409
        PT_MATERIAL,
        // Token: 0x0400096A RID: 2410
        PT_CAMERA,
        // Token: 0x0400096B RID: 2411
        PT_ENVIRONMENT,
        // Token: 0x0400096C RID: 2412
        PT_IMAGER,
        // Token: 0x0400096D RID: 2413
        PT_KERNEL,
        // Token: 0x0400096E RID: 2414
        PT_GEOMETRY,
        // Token: 0x0400096F RID: 2415
        PT_MEDIUM,
        // Token: 0x04000970 RID: 2416
        PT_PHASEFUNCTION,
        // Token: 0x04000971 RID: 2417
        PT_FILM_SETTINGS,
        // Token: 0x04000972 RID: 2418
        PT_ENUM,
        // Token: 0x04000973 RID: 2419
        PT_OBJECTLAYER,
        // Token: 0x04000974 RID: 2420
        PT_POSTPROCESSING,
        // Token: 0x04000975 RID: 2421
        PT_RENDERTARGET,
        // Token: 0x04000976 RID: 2422
        PT_WORK_PANE,
        // Token: 0x04000977 RID: 2423
        PT_PROJECTION,
        // Token: 0x04000978 RID: 2424
        PT_DISPLACEMENT,
        // Token: 0x04000979 RID: 2425
        PT_STRING,
        // Token: 0x0400097A RID: 2426
        PT_RENDER_PASSES,
        // Token: 0x0400097B RID: 2427
        PT_RENDER_LAYER,
        // Token: 0x0400097C RID: 2428
        PT_VOLUME_RAMP,
        // Token: 0x0400097D RID: 2429
        PT_ANIMATION_SETTINGS,
        // Token: 0x0400097E RID: 2430
        PT_LUT,
        // Token: 0x0400097F RID: 2431
        PT_RENDER_JOB,
        // Token: 0x04000980 RID: 2432
        PT_TOON_RAMP,
        // Token: 0x04000981 RID: 2433
        PT_BIT_MASK,
        PT_COLOR,
        PT_XYZ
    }
}
