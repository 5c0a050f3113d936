// Stand-in for the library CS_DynamicLighting: the keyboard models of the GK70/GK80 family.
namespace CS_DynamicLighting
{
    public enum GK7080
    {
        GK70,
        GK80,
    }
}
