/*
 * Names five categories; UNDEFINED is zero, so a default value reads as undefined.
 */
namespace ManagedOctane
{
    public enum OctaneLiveCategory
    {
        UNDEFINED,
        ROOT,
        MATERIALS,
        TEXTURES,
        EMISSIONS
    }
}
