// Stand-in for the LED controller library PELRAVEL_7ZW0Led: the cooler / fan LED controller
// (USB VID_0DB0&PID_CA00). None is connected here.
public class PELRAVEL_7ZW0Led
{
    /// <summary>Model indexes GetCurrentModelIndex returns for the radiator fans.</summary>
    public enum LedModel
    {
        RadiatorFanQ27P38 = 48,
        RadiatorFanQ27P35 = 49,
    }

    public ushort PID = 0xCA00;

    public static bool Is7ZW0Connected()
    {
        return false;
    }

    /// <summary>Opens the controller with this product id; false when it is not there.</summary>
    public bool Init(ushort PID)
    {
        return false;
    }

    /// <summary>The model of the opened controller; -1 when none is open.</summary>
    public int GetCurrentModelIndex()
    {
        return -1;
    }
}
