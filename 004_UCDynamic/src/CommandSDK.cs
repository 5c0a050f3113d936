using System.Collections.Generic;

namespace UC_Dynamic
{
    /// <summary>
    /// The state the local lighting SDK returns for GET sdk/command (JavaScriptSerializer: the
    /// member names are the JSON names).
    /// </summary>
    public class CommandSDK
    {
        public string smode_select;
        public List<int> imode_size;
        public int imode_music;
        public int ibrightness;
        public int iphilips_connect_message;
        public int iphilips_select_index;
        public int inanoleaf_connect_message;
        public int inanoleaf_rotation;
    }

    /// <summary>A Hue bridge of sdk/command/hueinfos.</summary>
    public class HueInfo
    {
        public string id;
        public string host_name;
        public bool connection;
        public bool save;
    }

    /// <summary>A Nanoleaf panel set of sdk/command/nanoleafinfos.</summary>
    public class NanoleafInfo
    {
        public string id;
        public string host_name;
        public string model;
        public bool connection;
        public bool save;
    }
}
