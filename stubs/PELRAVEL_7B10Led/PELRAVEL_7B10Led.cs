// Stand-in for the LED controller library PELRAVEL_7B10Led: the board's LED controller, opened
// by board id (e.g. 0x7B10). None is connected here, so every call fails and leaves its
// arguments as they were.
public class PELRAVEL_7B10Led
{
    public bool Init(ushort BoardID)
    {
        return false;
    }

    public bool Get_CurrentLedSetting()
    {
        return false;
    }

    public bool Get_DeviceSetting(ref byte LED1, ref byte LED2, ref byte Win7Type, ref byte DiffConfig, ref byte MaxBrightness, ref byte MaxBrightnessConfig, ref byte CycleNumber)
    {
        return false;
    }
}
