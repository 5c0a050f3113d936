// Stand-in for the LED controller library PELRAVEL_1562Led: the laptop's LED controller. None is
// connected here, so every call fails and leaves its arguments as they were.
public class PELRAVEL_1562Led
{
    public bool Init()
    {
        return false;
    }

    /// <summary>Firmware version and sub id of the application ROM.</summary>
    public bool Get_FwVersion_APROM(ref byte Version, ref byte SubID)
    {
        return false;
    }
}
