namespace UC_Dynamic
{
    /// <summary>
    /// LED controller chips of a part, as the service reports them in the device list.
    /// </summary>
    public enum EnumChipest
    {
        NUC126_1,
        NUC126_7B10,
        NUC126_Z490,
        NUC126_B915,
        NUC126_B931,
        NUC126_B926,
        NUC126_B610,
        NUC126_B560,
        NUC126_Z590,
        NUC126_H510,
        NUC126_B660,
        ENE2,
        ITE1,
        ITE2,
        ITE3,
        ITE4,
        ITE5,
        ITE6,
        ITE7,
        ITE8,
        SIO,
        SIO5565,
        SIO6795,
        NV,
        NV2,
        NB_1559,
        NB_1560,
        NB_1561,
        NB_1562,
        NB_1563,
        NB_1564,
        NB_1565,
        Renesas4,
        Renesas5,
        Renesas6,
    }

    /// <summary>
    /// LED zones of a board part, as the service reports them in the device list.
    /// </summary>
    public enum EnumDeviceName
    {
        MB_Gaming_LED,
        MB_JRAINBOW,
        MB_JCORSAIR_STRIP,
        MB_JCORSAIR_FAN,
        MB_JCORSAIR_FAN_LL,
        MB_JCORSAIR_FAN_SP120,
        MB_Function_LED,
    }

    /// <summary>
    /// Laptop and MB are compared with Struct_PlatformInfo.Platform_Type (1 NB, 2 SPB, 3 MB);
    /// Intel with Struct_PlatformInfo.UI_Platform.
    /// </summary>
    public enum EnumPlatformType
    {
        Laptop = 1,
        Intel = 2,
        MB = 3,
    }

    /// <summary>
    /// Kept in MainData.WindowState: whether the local lighting SDK answered the ambient window.
    /// </summary>
    public enum WindowConnect_State
    {
        API_NotFound,
        API_OK,
    }
}
