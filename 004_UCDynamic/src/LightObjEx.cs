using System.Collections.Generic;

namespace UC_Dynamic
{
    /// <summary>
    /// One game's lighting object of the local lighting SDK (GET/POST sdk/{token}/profile), read
    /// and written with JavaScriptSerializer: the member names are the JSON names.
    /// </summary>
    public class LightObjEx
    {
        public string application_token;
        public string application_description;
        public int event_count;
        public Option option;
        public Dictionary<string, Event> events;

        public class Option
        {
            public bool vfx_on;
        }

        public class Event
        {
            public string eventname;
            public string description;
            public EventType eventtype;
            public VfxInfos vfx_infos;
        }

        public class EventType
        {
            public bool device;
        }

        public class VfxInfos
        {
            public int current_profile;
            /// <summary>Per colour profile, its colours.</summary>
            public List<List<Color>> colors_display;
        }

        public class Color
        {
            public byte r;
            public byte g;
            public byte b;
        }
    }
}
