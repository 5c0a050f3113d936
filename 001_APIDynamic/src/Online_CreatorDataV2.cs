/*
 * Describes a DataContract-serializable record holding an enabled flag, a numeric mode, default
 * icon strings and a list of CreatorDataV2 entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace API_Dynamic
{
    [DataContract(Name = "Online_CreatorDataV2")]
    public class Online_CreatorDataV2
    {
        [DataMember(Name = "Enabled")]
        public bool Enabled { get; set; }

        [DataMember(Name = "Mode")]
        public Int32 Mode { get; set; }

        /// <summary>
        /// The contract names DefaultIcon and Data differ from the property names, so renaming
        /// these properties does not change the serialized names.
        /// </summary>
        [DataMember(Name = "DefaultIcon")]
        public List<String> List_DefaultIcon { get; set; }

        [DataMember(Name = "Data")]
        public List<CreatorDataV2> List_CreatorData { get; set; }

    }
}
