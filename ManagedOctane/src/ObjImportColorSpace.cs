/*
 * Names the two colour spaces, linear and sRGB, for imported objects.
 */
namespace ManagedOctane
{
    public enum ObjImportColorSpace
    {
        RGB_LINEAR,
        RGB_SRGB
    }
}
