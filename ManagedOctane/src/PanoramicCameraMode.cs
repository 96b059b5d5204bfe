/*
 * Lists nine panoramic camera modes with values zero to eight, so the default value is SPHERICAL.
 */
namespace ManagedOctane
{
    public enum PanoramicCameraMode
    {
        SPHERICAL,
        CYLINDRICAL,
        CUBE_MAPPED,
        CUBE_MAPPED_PX,
        CUBE_MAPPED_MX,
        CUBE_MAPPED_PY,
        CUBE_MAPPED_MY,
        CUBE_MAPPED_PZ,
        CUBE_MAPPED_MZ
    }
}
