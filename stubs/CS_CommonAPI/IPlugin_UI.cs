// Stand-in for the host's common library CS_CommonAPI: the plug-in interface and the data the
// host hands to a plug-in. Only the members the plug-ins use.
using System.Windows.Controls;

namespace CS_CommonAPI
{
    /// <summary>Call-back through which a plug-in sends a command (8-byte header + payload) to a target of the host.</summary>
    public delegate void CommandHandler(string Target, byte[] Data);

    /// <summary>What the host calls on a plug-in: ComponentID, Transfer_StructData, Transfer_ToUI, MainEntry, MapToContent, then Transfer_Command and Release.</summary>
    public interface IPlugin_UI
    {
        void ComponentID(int ID);
        string ComponentName();
        string[] FeatureName();
        string[] DisplayName();
        int MainEntry();
        void MapToContent(string DisplayName, Grid Grid_Content);
        void Release();
        void Transfer_StructData(Struct_PlatformInfo PlatformInfo);
        byte[] Transfer_Command(byte[] SourceData);
        void Transfer_ToUI(CommandHandler FeedBackHandler);
    }

    /// <summary>What the host knows of this PC.</summary>
    public class Struct_PlatformInfo
    {
        /// <summary>1 gaming, 2 creator, 3 business.</summary>
        public uint UI_Platform;
        /// <summary>1 NB, 2 SPB, 3 MB.</summary>
        public uint Platform_Type;
        public bool IsPrestige;
        public string MKT = "";
        public string SN = "";
        public string Platform_Manufacturer = "";
        public int OS_LCID;
        public int OS_BuildNumber;
    }

    /// <summary>Win32_PowerManagementEvent EventType codes.</summary>
    public enum PowerEvent
    {
        Unknow = 0,
        EnteringSuspend = 4,
        ResumeFromSuspend = 7,
        PowerStatusChange = 10,
        OEMEvent = 11,
        ResumeAutomatic = 18
    }

    /// <summary>One package the update module installs.</summary>
    public class InstallData
    {
        public int iType;
        public string DisplayStr, LocalVer, OnlineVer, Size, FileName, Parameter, WebPath, HardwareId, InstallReboot, CRC;
    }

    /// <summary>One module package the update module offers.</summary>
    public class Define_Package_NB
    {
        public string DisplayStr, LocalVer, OnlineVer, Size, File, Parameter, WebPath, InstallReboot, CRC;
    }
}
