/*
 * Defines the data contract for game data lists, serialized under the contract name
 * Online_GameData, with a nested option type and a per-game entry type. Clone builds a new object:
 * the icon list and each game entry, with its two arrays, are copied. The option list is new but
 * holds the same CommonDefine instances as the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CS_CommonAPI;

namespace UC_Dynamic
{
    /// <summary>
    /// The contract name drops the V2 suffix, so serialized data uses the Online_GameData name.
    /// </summary>
    [DataContract(Name = "Online_GameData")]
    public class Online_GameDataV2
    {
        [DataMember(Name = "Enabled")]
        public bool Enabled { get; set; }

        [DataMember(Name = "DefaultIcon")]
        public List<string> List_DefaultIcon { get; set; }

        [DataMember(Name = "Option")]
        public List<CommonDefine> List_Option { get; set; }

        [DataMember(Name = "Data")]
        public List<GameData> List_GameData { get; set; }

        public Online_GameDataV2 Clone()
        {
            Online_GameDataV2 txTmp = new Online_GameDataV2();
            txTmp.Enabled = this.Enabled;
            // Every list and array on the source must be non-null, because ToList, ToArray and
            // foreach throw on null. A deserialized object can hold null when a member is missing
            // from the input.
            txTmp.List_DefaultIcon = this.List_DefaultIcon.ToList();

            txTmp.List_GameData = new List<GameData>();
            foreach (GameData rSource in this.List_GameData)
            {
                GameData rDest = new GameData();
                rDest.GUID = rSource.GUID;
                rDest.Enabled = rSource.Enabled;
                rDest.Display = rSource.Display;
                rDest.Description = rSource.Description;
                rDest.File = rSource.File;
                rDest.FullPath = rSource.FullPath;
                rDest.Icon = rSource.Icon;
                rDest.Installed = rSource.Installed;
                // ToArray gives the copy its own Option and SupportOption arrays, so toggling an
                // option on the clone leaves the source unchanged.
                rDest.Option = rSource.Option.ToArray();
                rDest.Platform = rSource.Platform;
                rDest.RegName = rSource.RegName;
                rDest.Type = rSource.Type;
                rDest.SupportOption = rSource.SupportOption.ToArray();

                txTmp.List_GameData.Add(rDest);
            }


            txTmp.List_Option = new List<CommonDefine>();
            foreach (CommonDefine rSource in this.List_Option)
            {
                // The same CommonDefine objects are added, so editing Title or Description through
                // the clone changes the source too.
                txTmp.List_Option.Add(rSource);
            }

            return txTmp;
        }

        [DataContract(Name = "CommonDefine")]
        public class CommonDefine
        {
            [DataMember(Name = "Title")]
            public string Title { get; set; }

            [DataMember(Name = "Description")]
            public string Description { get; set; }

            public CommonDefine Clone()
            {
                // A shallow copy is enough here because both members are strings.
                return this.MemberwiseClone() as CommonDefine;
            }
        }

        [DataContract(Name = "GameData")]
        public class GameData
        {
            [DataMember(Name = "GUID")]
            public string GUID { get; set; }

            [DataMember(Name = "Platform")]
            public int Platform { get; set; }

            [DataMember(Name = "RegName")]
            public string RegName { get; set; }

            [DataMember(Name = "FullPath")]
            public string FullPath { get; set; }

            [DataMember(Name = "File")]
            public string File { get; set; }

            [DataMember(Name = "Display")]
            public string Display { get; set; }

            [DataMember(Name = "Icon")]
            public string Icon { get; set; }

            [DataMember(Name = "Description")]
            public string Description { get; set; }

            [DataMember(Name = "Type")]
            public int Type { get; set; }

            /// <summary>
            /// Serialized under the short key SOption.
            /// </summary>
            [DataMember(Name = "SOption")]
            public int[] SupportOption { get; set; }

            [DataMember(Name = "Enabled")]
            public bool Enabled { get; set; }

            [DataMember(Name = "Installed")]
            public bool Installed { get; set; }

            [DataMember(Name = "Option")]
            public bool[] Option { get; set; }
        }
    }
}
