// Stand-in for the LED controller library PELRAVEL_MLC: counts the monitors of each model whose
// lights it drives. None is connected here.
public class PELRAVEL_MLC
{
    public int DeviceCount_MPG27 = 0;
    public int DeviceCount_MPG34 = 0;
    public int DeviceCount_MEG38 = 0;
    public int DeviceCount_MEG38_2 = 0;

    /// <summary>Counts the connected monitors of each model again.</summary>
    public void Init()
    {
        DeviceCount_MPG27 = 0;
        DeviceCount_MPG34 = 0;
        DeviceCount_MEG38 = 0;
        DeviceCount_MEG38_2 = 0;
    }
}
