/*
 * Shared static state for the lighting UI, plus helpers that send requests to a separate component
 * process and read back its replies. Each request is a two-byte command prefix followed by an
 * ASCII payload, which is often semicolon-separated fields, sent through C_Client.SendData to
 * DataCenter.ComponentID; game-mode data instead goes to ID 1001 as UTF-8 JSON. SaveData and
 * SetSubSyncStatus first serialize List_PartItem under PartItemLock and resend it until it is
 * acknowledged, then send their follow-up command. LoadData fills existing List_PartItem entries
 * from a delimited registry string, and GetUIDefine fills DataCenter.List_FileUI_Define from an
 * encrypted definition file.
 */
using CS_CommonAPI;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// Every member is static, so all panels and windows share one copy of this state. Methods that
    /// wrap their work in Task.Factory.StartNew return before the component has replied.
    /// </summary>
    public static class MainData
    {
        /// <summary>
        /// Each request copies one of these two-byte prefixes into bytes 0–1 of a new buffer and
        /// appends its ASCII payload from offset 2. This one carries the JSON array of
        /// Struct_PartItem built by PartItemToStructPartItem.
        /// </summary>
        private static byte[] CMD_UI_Send_List_PartItem = new byte[]
        {
            0x01,
            0x02
        };

        /// <summary>
        /// Its payload is the decimal device ID. GetPartItemByID treats the reply as a JSON
        /// Struct_PartItem and treats an empty reply as no data.
        /// </summary>
        private static byte[] CMD_UI_Get_PartItem = new byte[]
        {
            0x01,
            0x03
        };

        /// <summary>
        /// Sent with no payload. The reply is expected as six comma-separated numbers, which
        /// GetGM6070Current parses.
        /// </summary>
        private static byte[] CMD_UI_Get_GM6070_Current = new byte[]
        {
            0x01,
            0x04
        };

        /// <summary>
        /// Sent with no payload. The reply text "true" (any case) marks support.
        /// </summary>
        private static byte[] CMD_UI_Get_NB_AmbientLink_Support = new byte[]
        {
            0x01,
            0x05
        };

        /// <summary>
        /// Its payload is "KeyPath;KeyName;value" as built by SetRegKey.
        /// </summary>
        private static byte[] CMD_UI_Set_RegKey = new byte[]
        {
            0x02,
            0x01
        };

        /// <summary>
        /// Uses the same "path;name;value" payload as CMD_UI_Set_RegKey and is used by
        /// SetExternalKeyValue.
        /// </summary>
        private static byte[] CMD_UI_Set_External_RegKey = new byte[]
        {
            0x02,
            0x02
        };

        /// <summary>
        /// Uses the same payload layout as CMD_UI_Set_External_RegKey and differs only in the
        /// second byte. It is used by SetExternalKeyIntValue.
        /// </summary>
        private static byte[] CMD_UI_Set_External_RegKey_DWORD = new byte[]
        {
            0x02,
            0x07
        };

        /// <summary>
        /// Its payload is "1" when SaveData is called with bInitial true and "0" otherwise.
        /// </summary>
        private static byte[] CMD_UI_Set_Module_SaveData = new byte[]
        {
            0x02,
            0x03
        };

        /// <summary>
        /// Its payload is "main_device;type;device_index".
        /// </summary>
        private static byte[] CMD_UI_Set_Module_SetSubSyncStatus = new byte[]
        {
            0x02,
            0x04
        };

        /// <summary>
        /// Its payload is "action;deviceID", and the reply is read as a decimal integer.
        /// </summary>
        private static byte[] CMD_UI_Set_Module_VerifySupportDevice = new byte[]
        {
            0x02,
            0x05
        };

        /// <summary>
        /// Its payload is the device ID alone, and the reply is returned to the caller as raw text.
        /// </summary>
        private static byte[] CMD_UI_Set_Module_CheckSupportDevice = new byte[]
        {
            0x02,
            0x06
        };

        /// <summary>
        /// Its payload is "1" or "0" from SetAPEX.
        /// </summary>
        private static byte[] CMD_UI_Set_APEX = new byte[]
        {
            0x03,
            0x01
        };

        /// <summary>
        /// Sent as-is with no payload.
        /// </summary>
        private static byte[] CMD_UI_Run_Keeper = new byte[]
        {
            0x04,
            0x01
        };

        /// <summary>
        /// Sent to ID 1001 instead of DataCenter.ComponentID, and its reply is parsed as UTF-8
        /// JSON.
        /// </summary>
        private static byte[] CMD_GetGameData = new byte[]
        {
            0x00,
            0x01
        };
        /// <summary>
        /// This field is not readonly because SetGameData_GameMode resizes it in place on every
        /// call. Bytes 0–1 keep the prefix, and the JSON payload is written from index 2.
        /// </summary>
        private static byte[] CMD_SetGameData = new byte[]
       {
            0x00,
            0x02
       };

        /// <summary>
        /// An eight-byte message that matches CMD_UPDATE_UI_HIDE except in its final byte (0x05
        /// here, 0x02 there).
        /// </summary>
        internal static byte[] CMD_UPDATE_UI_SHOW = new byte[]
        {
            0x05,
            0x03,
            0x01,
            0x08,
            0x07,
            0x01,
            0x00,
            0x05
        };

        internal static byte[] CMD_UPDATE_UI_HIDE = new byte[]
        {
            0x05,
            0x03,
            0x01,
            0x08,
            0x07,
            0x01,
            0x00,
            0x02
        };

        //usb device change event
        internal static byte[] CMD_USB_CreationEvent = new byte[]
        {
            0x05,
            0x03,
            0x01,
            0x08,
            0x09,
            0x09,
            0x00,
            0x01
        };

        /// <summary>
        /// Matches CMD_USB_CreationEvent except in its final byte (0x02 instead of 0x01).
        /// </summary>
        internal static byte[] CMD_USB_DeletionEvent = new byte[]
        {
            0x05,
            0x03,
            0x01,
            0x08,
            0x09,
            0x09,
            0x00,
            0x02
        };

        /// <summary>
        /// CMD_DCv2_Hide and CMD_DCv2_Show differ only in their final byte (0x08 versus 0x09).
        /// </summary>
        internal static byte[] CMD_DCv2_Hide = new byte[]
        {
            0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x08
        };

        internal static byte[] CMD_DCv2_Show = new byte[]
        {
            0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x09
        };

        /// <summary>
        /// Panel references start as null, so code that reads them has to handle the case where a
        /// panel has not been assigned.
        /// </summary>
        public static UC_Panel_OLED Panel_OLED = null;
        public static UC_Panel_OLED2 Panel_OLED2 = null;
        public static UC_Panel_VGA_Persistence Panel_VGA_Persistence = null;
        public static UC_Panel_VGA_OLED Panel_VGA_OLED = null;
        public static UC_Panel_SmartRGB Panel_SmartRGB = null;
        public static UC_Panel_Settings Panel_Settings = null;

        /// <summary>
        /// Created by SetLogErr the first time it is called, then reused for every later entry.
        /// </summary>
        private static Class_INI log_err = null;
        /// <summary>
        /// Serializes the rebuild of DataCenter.List_Struct_PartItem and its JSON encoding. Without
        /// it, two background saves could interleave Clear and Add on the same shared list.
        /// </summary>
        private static readonly object PartItemLock = new object();
        public static AmbiWindow ambi_window = null;
        public static System.Windows.ResourceDictionary rMainWindow = null;
        /// <summary>
        /// The application base directory, fixed when the class is first used.
        /// </summary>
        internal static string CurrentWorkPath = AppDomain.CurrentDomain.BaseDirectory;

        public static int WindowState = 0;
        /// <summary>
        /// A fixed culture for formatting that must not follow the user's regional settings.
        /// </summary>
        public static CultureInfo CultureInfoUS = new CultureInfo("en-US");

        public static PELRAVEL_MLC Device_PELRAVEL_MLC = new PELRAVEL_MLC();
        /// <summary>
        /// These three callback indexes start at -1.
        /// </summary>
        public static int iEnterCallBackIndex = -1;
        public static int iLeaveCallBackIndex = -1;
        public static int iCheckedCallBackIndex = -1;
        public static int iApacerIndex = 161;
        public static int iPartItemType = 1;
        public static string ApacerPart = "";

        /// <summary>
        /// Takes the first three characters of WINDIR, which is the drive root, and appends a fixed
        /// profile subfolder; for example "C:\Windows" gives "C:\" followed by that subpath. WINDIR
        /// must be set and be at least three characters long, otherwise the static initializer
        /// throws.
        /// </summary>
        public static string DirPath = Environment.GetEnvironmentVariable("WINDIR").Substring(0, 3) + @"PELRAVEL\One Dragon Center\Mystic_Light\Profile\";
        public static string System_Product = "";

        public static bool bMonitor_MAG = false;
        public static bool bRazerDevice = false;

        public static bool bX299 = false;

        /// <summary>
        /// Starts as null and is not created here.
        /// </summary>
        public static List<LightObjEx> lightobjEx_list = null;

        public static MainWindow main_window;
        public static UC_Mystic_Light main_entry;
        /// <summary>
        /// Must be assigned before SaveData, SetSubSyncStatus or LoadData run, since all three
        /// index into it. LoadData matches registry entries to it by position.
        /// </summary>
        public static List<PartItem> List_PartItem;
        /// <summary>
        /// Filled by GetGameData_GameMode and serialized back by SetGameData_GameMode.
        /// </summary>
        internal static Online_GameDataV2 GameData;
        /// <summary>
        /// Holds -1 when GameData has options but none has the matching title, and 3 when GameData
        /// or its option list is null.
        /// </summary>
        public static int iGameOptionIndex;

        public static Dictionary<string, string> loader = null;
        public static Dictionary<string, string> all_switch = null;
        public static string ShowPage = "";

        /// <summary>
        /// Each entry is written to the "Log" section and passes a text made of the local time to
        /// the millisecond, four spaces and the message, together with the value "1". The log is
        /// opened lazily, so the first call creates it.
        /// </summary>
        public static void SetLogErr(string Value)
        {
            if (log_err == null)
                log_err = new Class_INI("Log_err.txt");
            log_err.IniWriteValue("Log", DateTime.Now.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss.fff") + "    " + Value, "1");
        }

        /// <summary>
        /// Reads the whole file and drops its first seven characters. It decrypts the rest with a
        /// derived key, splits the result into lines, and copies those lines into
        /// DataCenter.List_FileUI_Define up to the first "[Motherboard]" line.
        /// </summary>
        public static void GetUIDefine(string _FilePath)
        {
            string szLine = "";
            StringBuilder szContext = new StringBuilder();
            using (StreamReader sr = new StreamReader(_FilePath))
            {
                while ((szLine = sr.ReadLine()) != null)
                {
                    // AppendLine rebuilds every line with Environment.NewLine, so the text is
                    // split on "\r\n" later regardless of the file's own line endings; the last
                    // line also gains a trailing newline.
                    szContext.AppendLine(szLine);
                }
            }
            // The key is the integer's uppercase hexadecimal text, not its decimal digits.
            string szKey = (232345599).ToString("X");
            // Skips seven leading characters before decrypting. A file with fewer than seven
            // characters of content makes ToString throw ArgumentOutOfRangeException.
            szLine = C_Encrypt.DecryptBase64(szContext.ToString(7, szContext.Length - 7), szKey);
            if (!string.IsNullOrWhiteSpace(szLine))
            {
                string[] Separator = new string[] { "\r\n" };
                // The list is replaced only when decryption yields non-blank text. Otherwise the
                // previous List_FileUI_Define stays as it was.
                DataCenter.List_FileUI_Define = new List<string>();
                List<string> temp = (new List<string>(szLine.Split(Separator, StringSplitOptions.None).ToList()));
                foreach (var item in temp)
                {
                    // Only the line containing "[UI_Image]" is skipped; the lines after it are
                    // still added.
                    if (item.IndexOf("[UI_Image]") > -1)
                        continue;
                    // Returning here drops the "[Motherboard]" line and everything after it. For
                    // example, lines "A", "[UI_Image]", "B", "[Motherboard]", "C" give the list
                    // ["A", "B"].
                    if (item.IndexOf("[Motherboard]") > -1)
                        return;
                    DataCenter.List_FileUI_Define.Add(item);
                }
            }
        }

        /// <summary>
        /// Does not touch the registry itself: it asks the component to write the value. Kind is
        /// not sent, and the fields are joined with ';' without escaping. For example,
        /// SetRegKey("LED", "Mode", 5) sends 0x02 0x01 followed by "LED;Mode;5". A null KeyValue
        /// throws on ToString.
        /// </summary>
        public static void SetRegKey(string KeyPath, string KeyName, Object KeyValue, RegistryValueKind Kind = RegistryValueKind.String)
        {
            string msgLocal = "";

            msgLocal = KeyPath + ";" + KeyName + ";" + KeyValue.ToString();
            // Encoding.ASCII turns any non-ASCII character into '?', so non-ASCII paths or values
            // reach the component altered.
            var tmp = Encoding.ASCII.GetBytes(msgLocal);

            var cmd = new byte[CMD_UI_Set_RegKey.Length + tmp.Length];
            Buffer.BlockCopy(CMD_UI_Set_RegKey, 0, cmd, 0, CMD_UI_Set_RegKey.Length);
            Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_RegKey.Length, tmp.Length);
            // The reply is not inspected, so the caller gets no success or failure result.
            CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
            
        }

        /// <summary>
        /// Reads the registry directly through C_Registry under the component's own subkey, unlike
        /// SetRegKey, which goes through the component.
        /// </summary>
        public static string GetRegKey(string KeyPath, string KeyName)
        {
            return C_Registry.GetKeyValue(@"Component\Mystic_Light\" + KeyPath, KeyName);
        }



        /// <summary>
        /// Builds the same "path;name;value" payload as SetRegKey but with the external-key prefix.
        /// Kind is not sent, and the method returns true whatever the reply is.
        /// </summary>
        public static bool SetExternalKeyValue(string ExternalKeyPath, string KeyName, Object KeyValue, RegistryValueKind Kind)
        {
            string msgLocal = "";

            msgLocal = ExternalKeyPath + ";" + KeyName + ";" + KeyValue.ToString();
            var tmp = Encoding.ASCII.GetBytes(msgLocal);

            var cmd = new byte[CMD_UI_Set_External_RegKey.Length + tmp.Length];
            Buffer.BlockCopy(CMD_UI_Set_External_RegKey, 0, cmd, 0, CMD_UI_Set_External_RegKey.Length);
            Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_External_RegKey.Length, tmp.Length);
            CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
            return true;
        }
        /// <summary>
        /// 寫入Interger 類型數值至註冊表
        /// </summary>
        /// <param name="ExternalKeyPath">註冊表路徑,起始位參考C_Registry.cs</param>
        /// <param name="KeyName">註冊表名稱</param>
        /// <param name="KeyValue">註冊表Interger數值</param>
        /// <param name="Kind"></param>
        /// <returns></returns>
        public static bool SetExternalKeyIntValue(string ExternalKeyPath, string KeyName, Object KeyValue, RegistryValueKind Kind)
        {
            string msgLocal = "";

            msgLocal = ExternalKeyPath + ";" + KeyName + ";" + KeyValue.ToString();
            var tmp = Encoding.ASCII.GetBytes(msgLocal);

            // Only the prefix differs from SetExternalKeyValue. The number still travels as its
            // decimal ToString text, and the method returns true without checking the reply.
            var cmd = new byte[CMD_UI_Set_External_RegKey_DWORD.Length + tmp.Length];
            Buffer.BlockCopy(CMD_UI_Set_External_RegKey_DWORD, 0, cmd, 0, CMD_UI_Set_External_RegKey_DWORD.Length);
            Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_External_RegKey_DWORD.Length, tmp.Length);
            CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
            return true;
        }

        /// <summary>
        /// Reads the external key locally instead of asking the component.
        /// </summary>
        public static string GetExternalKeyValue(string ExternalKeyPath, string KeyName)
        {
            return C_Registry.GetExternKeyValue(ExternalKeyPath, KeyName);
        }

        /// <summary>
        /// Reads the external key locally as an int through C_Registry.
        /// </summary>
        public static int GetExternKeyIntValue(string ExternalKeyPath, string KeyName)
        {
            return C_Registry.GetExternKeyIntValue(ExternalKeyPath, KeyName);
        }

        /// <summary>
        /// Returns at once; the work runs on a background task in two phases. The first phase
        /// pushes the current part list until it is acknowledged, and the second sends the save
        /// command with "1" for an initial save or "0" otherwise.
        /// </summary>
        public static void SaveData(bool bInitial)
        {
            Task.Factory.StartNew(() =>
            {
                byte[] tmp;
                // Converts and serializes under the lock so the JSON is a consistent snapshot of
                // List_PartItem. Sending happens outside the lock.
                lock (PartItemLock)
                {
                    PartItemToStructPartItem();
                    tmp = Encoding.ASCII.GetBytes(C_JSON.JSONSerializer(DataCenter.List_Struct_PartItem));
                }

                var cmd = new byte[CMD_UI_Send_List_PartItem.Length + tmp.Length];
                Buffer.BlockCopy(CMD_UI_Send_List_PartItem, 0, cmd, 0, CMD_UI_Send_List_PartItem.Length);
                Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Send_List_PartItem.Length, tmp.Length);
                // Resends the same buffer until the reply's first byte is non-zero, with no delay
                // or retry limit. The save command is therefore sent only after the list has been
                // acknowledged.
                var recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
                while (recvBuffer[0] == 0)
                {
                    recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
                }
                string strCMD = "";
                if (bInitial)
                    strCMD = "1";
                else
                    strCMD = "0";

                tmp = Encoding.ASCII.GetBytes(strCMD);
                cmd = new byte[CMD_UI_Set_Module_SaveData.Length + tmp.Length];
                Buffer.BlockCopy(CMD_UI_Set_Module_SaveData, 0, cmd, 0, CMD_UI_Set_Module_SaveData.Length);
                Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_Module_SaveData.Length, tmp.Length);
                CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);

            });
        }

        /// <summary>
        /// Pushes the part list in the same way as SaveData, then sends
        /// "main_device;type;device_index" on a background task. For example, "ABC", 2 and 0 send
        /// "ABC;2;0" after the 0x02 0x04 prefix.
        /// </summary>
        public static void SetSubSyncStatus(string main_device, int type, int device_index)
        {
            Task.Factory.StartNew(() =>
            {
                byte[] tmp;
                lock (PartItemLock)
                {
                    PartItemToStructPartItem();
                    tmp = Encoding.ASCII.GetBytes(C_JSON.JSONSerializer(DataCenter.List_Struct_PartItem));
                }

                var cmd = new byte[CMD_UI_Send_List_PartItem.Length + tmp.Length];
                Buffer.BlockCopy(CMD_UI_Send_List_PartItem, 0, cmd, 0, CMD_UI_Send_List_PartItem.Length);
                Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Send_List_PartItem.Length, tmp.Length);
                var recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
                // Resends until the first reply byte is non-zero, so the sync-status command never
                // reaches the component before the list it refers to.
                while (recvBuffer[0] == 0)
                {
                    recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
                }
                string strCMD = "";
                strCMD = main_device + ";" + type.ToString() + ";" + device_index.ToString();
                tmp = Encoding.ASCII.GetBytes(strCMD);
                cmd = new byte[CMD_UI_Set_Module_SetSubSyncStatus.Length + tmp.Length];
                Buffer.BlockCopy(CMD_UI_Set_Module_SetSubSyncStatus, 0, cmd, 0, CMD_UI_Set_Module_SetSubSyncStatus.Length);
                Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_Module_SetSubSyncStatus.Length, tmp.Length);
                CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);

            });
        }

        /// <summary>
        /// Rebuilds DataCenter.List_Struct_PartItem from List_PartItem in the same order. Booleans
        /// become 1 or 0, lists become arrays, and RGB bytes become ints. Both callers hold
        /// PartItemLock while calling it.
        /// </summary>
        private static void PartItemToStructPartItem()
        {
            // Clearing first keeps the shared list an exact mirror of List_PartItem, with no
            // leftovers from a previous call.
            DataCenter.List_Struct_PartItem.Clear();
            for (int i = 0; i < List_PartItem.Count; i++)
            {
                Struct_PartItem _struct_PartItem = new Struct_PartItem();
                _struct_PartItem.Index = List_PartItem[i].Index;
                _struct_PartItem.ItemType = List_PartItem[i].ItemType;
                _struct_PartItem.LEDEffect = List_PartItem[i].LEDEffect ? 1 : 0;
                _struct_PartItem.MainDevice = List_PartItem[i].MainDevice;
                _struct_PartItem.Chipest = List_PartItem[i].Chipest.ToArray();
                _struct_PartItem.ShowName = List_PartItem[i].ShowName;
                _struct_PartItem.DeviceName = List_PartItem[i].DeviceName.ToArray();
                _struct_PartItem.StyleIsEnabled = List_PartItem[i].StyleIsEnabled ? 1 : 0;
                _struct_PartItem.Style = List_PartItem[i].Style.ToArray();
                _struct_PartItem.StyleID = List_PartItem[i].StyleID.ToArray();
                _struct_PartItem.StyleText = List_PartItem[i].StyleText.ToArray();
                _struct_PartItem.StyleSelectIndex = List_PartItem[i].StyleSelectIndex;
                try
                {
                    // ExtendParameter1 may hold a List<int> or the byte array set by LoadData. For
                    // any other type the failure is swallowed and the field keeps its default.
                    byte[] extBytes = List_PartItem[i].ExtendParameter1 as byte[];
                    if (extBytes != null)
                        _struct_PartItem.ExtendParameter1 = extBytes.Select(x => (int)x).ToArray();
                    else
                        _struct_PartItem.ExtendParameter1 = ((List<int>)List_PartItem[i].ExtendParameter1).ToArray();
                }
                catch
                {

                }
                // Only the first three entries of DefaultRGBValue and RGBValue are copied, so each
                // source array needs at least three elements.
                _struct_PartItem.DefaultRGBValue = new int[3];
                _struct_PartItem.DefaultRGBValue[0] = Convert.ToInt32(List_PartItem[i].DefaultRGBValue[0]);
                _struct_PartItem.DefaultRGBValue[1] = Convert.ToInt32(List_PartItem[i].DefaultRGBValue[1]);
                _struct_PartItem.DefaultRGBValue[2] = Convert.ToInt32(List_PartItem[i].DefaultRGBValue[2]);

                _struct_PartItem.RGBValue = new int[3];
                _struct_PartItem.RGBValue[0] = Convert.ToInt32(List_PartItem[i].RGBValue[0]);
                _struct_PartItem.RGBValue[1] = Convert.ToInt32(List_PartItem[i].RGBValue[1]);
                _struct_PartItem.RGBValue[2] = Convert.ToInt32(List_PartItem[i].RGBValue[2]);

                _struct_PartItem.RGBMode = List_PartItem[i].RGBMode ? 1 : 0;
                _struct_PartItem.Speed = List_PartItem[i].Speed;
                _struct_PartItem.Brightness = List_PartItem[i].Brightness;
                _struct_PartItem.Filter_Device = List_PartItem[i].Filter_Device;
                _struct_PartItem.Filter_Style = List_PartItem[i].Filter_Style.ToArray();

                DataCenter.List_Struct_PartItem.Add(_struct_PartItem);
            }
        }

        /// <summary>
        /// Synchronous. A reply of exactly "-1" gives -1; any other reply is parsed as a decimal
        /// int. A reply that does not parse, including an empty one, throws FormatException to the
        /// caller.
        /// </summary>
        public static int VerifySupportDevice(int action, string deviceID)
        {
            int result = -1;
            string msgLocal = "";

            msgLocal = action.ToString() + ";" + deviceID;
            var tmp = Encoding.ASCII.GetBytes(msgLocal);

            var cmd = new byte[CMD_UI_Set_Module_VerifySupportDevice.Length + tmp.Length];
            Buffer.BlockCopy(CMD_UI_Set_Module_VerifySupportDevice, 0, cmd, 0, CMD_UI_Set_Module_VerifySupportDevice.Length);
            Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_Module_VerifySupportDevice.Length, tmp.Length);
            var recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
            if (recvBuffer.Length == 2 && recvBuffer[0] == '-' && recvBuffer[1] == '1')
            {
                result = -1;
            }
            else
            {
                result = Convert.ToInt32(Encoding.ASCII.GetString(recvBuffer));
            }

            return result;
        }

        /// <summary>
        /// Synchronous. Returns the reply decoded as ASCII, which is an empty string when the
        /// component sends nothing back.
        /// </summary>
        public static string CheckSupportDevice(string deviceID)
        {
            string msgLocal = "";

            msgLocal = deviceID;
            var tmp = Encoding.ASCII.GetBytes(msgLocal);

            var cmd = new byte[CMD_UI_Set_Module_CheckSupportDevice.Length + tmp.Length];
            Buffer.BlockCopy(CMD_UI_Set_Module_CheckSupportDevice, 0, cmd, 0, CMD_UI_Set_Module_CheckSupportDevice.Length);
            Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_Module_CheckSupportDevice.Length, tmp.Length);
            var recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
            return Encoding.ASCII.GetString(recvBuffer);
        }




        /// <summary>
        /// Synchronous. An empty reply returns a default PartItem. Otherwise it reverses
        /// PartItemToStructPartItem: 1 becomes true, arrays become lists, and RGB ints become
        /// bytes.
        /// </summary>
        public static PartItem GetPartItemByID(int deviceID)
        {
            PartItem item = new PartItem();

            string msgLocal = "";

            msgLocal = deviceID.ToString();
            var tmp = Encoding.ASCII.GetBytes(msgLocal);

            var cmd = new byte[CMD_UI_Get_PartItem.Length + tmp.Length];
            Buffer.BlockCopy(CMD_UI_Get_PartItem, 0, cmd, 0, CMD_UI_Get_PartItem.Length);
            Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Get_PartItem.Length, tmp.Length);
            var recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
            if (recvBuffer.Length != 0)
            {
                Struct_PartItem result = C_JSON.JSONDeSerializer<Struct_PartItem>(Encoding.ASCII.GetString(recvBuffer));
                item.Index = result.Index;
                item.ItemType = result.ItemType;
                // Only the value 1 maps to true; 0, 2 or any other value reads as false.
                item.LEDEffect = result.LEDEffect == 1;
                item.MainDevice = result.MainDevice;
                item.Chipest = result.Chipest.ToList();
                item.ShowName = result.ShowName;
                item.DeviceName = result.DeviceName.ToList();
                item.StyleIsEnabled = result.StyleIsEnabled == 1;
                item.Style = result.Style.ToList();
                item.StyleID = result.StyleID.ToList();
                item.StyleText = result.StyleText.ToList();
                item.StyleSelectIndex = result.StyleSelectIndex;
                // When the reply has no ExtendParameter1, the item keeps its default value. When
                // present, it is stored as List<int>, which is the form PartItemToStructPartItem
                // casts back.
                if(result.ExtendParameter1 != null)
                {
                    item.ExtendParameter1 = result.ExtendParameter1.ToList();
                }
                item.DefaultRGBValue = new byte[3];
                // Convert.ToByte throws OverflowException for values outside 0–255, such as 256,
                // and nothing here catches it.
                item.DefaultRGBValue[0] = Convert.ToByte(result.DefaultRGBValue[0]);
                item.DefaultRGBValue[1] = Convert.ToByte(result.DefaultRGBValue[1]);
                item.DefaultRGBValue[2] = Convert.ToByte(result.DefaultRGBValue[2]);
                item.RGBValue = new byte[3];
                item.RGBValue[0] = Convert.ToByte(result.RGBValue[0]);
                item.RGBValue[1] = Convert.ToByte(result.RGBValue[1]);
                item.RGBValue[2] = Convert.ToByte(result.RGBValue[2]);
                item.RGBMode = result.RGBMode == 1;
                item.Speed = result.Speed;
                item.Brightness = result.Brightness;
                item.Filter_Device = result.Filter_Device;
                item.Filter_Style = result.Filter_Style.ToList();
            }
            return item;
        }

        /// <summary>
        /// The ref arguments keep their incoming values when the reply is empty. A reply of
        /// "3,255,0,128,100,2" sets style 3, r 255, g 0, b 128, bright 100 and speed 2.
        /// </summary>
        public static void GetGM6070Current(ref int style, ref byte r, ref byte g, ref byte b, ref byte bright, ref byte speed)
        {
            var recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, CMD_UI_Get_GM6070_Current);
            if (recvBuffer.Length != 0)
            {
                // Parsing stops silently at the first bad field, and the fields already assigned
                // stay changed. For example, "3,300,..." sets style to 3 and then fails on r,
                // leaving r, g, b, bright and speed untouched.
                try
                {
                    string[] array = Encoding.ASCII.GetString(recvBuffer).Split(new char[] { ',' });
                    style = Convert.ToInt32(array[0]);
                    r = Convert.ToByte(array[1]);
                    g = Convert.ToByte(array[2]);
                    b = Convert.ToByte(array[3]);
                    bright = Convert.ToByte(array[4]);
                    speed = Convert.ToByte(array[5]);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns false, leaving support unchanged, when the reply is shorter than two bytes.
        /// Otherwise it returns true and sets support from a case-insensitive comparison with
        /// "true".
        /// </summary>
        public static bool GetNB_AmbientLink_Support(ref bool support)
        {
            var recvBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, CMD_UI_Get_NB_AmbientLink_Support);
            if (recvBuffer.Length > 1)
            {
                string strResult = Encoding.ASCII.GetString(recvBuffer);
                if (strResult.ToLower() == "true")
                {
                    support = true;
                }
                else
                {
                    support = false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits the registry value on '|' into entries and each entry on ','. Entry i only
        /// updates List_PartItem[i], and only when its type family and device name match that item.
        /// Any exception makes the method return false.
        /// </summary>
        public static bool LoadData()
        {
            try
            {
                string[] list = null;
                string[] array_temp = null;
                list = C_Registry.GetKeyValue(@"Component\Mystic_Light\LED", "SettingData").Split(new char[]
                {
                    '|'
                });
                for (int i = 0; i < list.Length; i++)
                {
                    array_temp = list[i].Split(new char[]
                    {
                        ','
                    });
                    if (array_temp != null)
                    {
                        // Registry entries beyond the number of part items are ignored.
                        if (i >= List_PartItem.Count)
                        {
                            break;
                        }
                        string str = array_temp[0];
                        // Field positions depend on the code in field 0. M, S and T entries have
                        // the device at 1, the name at 2 and the data from 3; V and SV entries
                        // have the device at 2 and the data from 4.
                        // "M01,DEV,Name,T,2,255,0,0,F,3,80" sets LEDEffect true, StyleSelectIndex
                        // 2, RGB 255/0/0, RGBMode false, Speed[1] 3 and Brightness[1] 80.
                        switch (str)
                        {
                            case "M01":
                            case "M02":
                            case "M03":
                                {
                                    // Matches on the "M" prefix and not on the exact code, so an
                                    // M02 entry can update an item typed M01. Only index 1 of
                                    // Speed and Brightness is written.
                                    if (List_PartItem[i].ItemType.IndexOf("M") == 0 && List_PartItem[i].MainDevice.Equals(array_temp[1]) && List_PartItem[i].ShowName.Equals(array_temp[2]))
                                    {
                                        List_PartItem[i].LEDEffect = array_temp[3].Equals("T");
                                        List_PartItem[i].StyleSelectIndex = int.Parse(array_temp[4]);
                                        List_PartItem[i].RGBValue[0] = byte.Parse(array_temp[5]);
                                        List_PartItem[i].RGBValue[1] = byte.Parse(array_temp[6]);
                                        List_PartItem[i].RGBValue[2] = byte.Parse(array_temp[7]);
                                        List_PartItem[i].RGBMode = array_temp[8].Equals("T");
                                        List_PartItem[i].Speed[1] = int.Parse(array_temp[9]);
                                        List_PartItem[i].Brightness[1] = int.Parse(array_temp[10]);
                                        continue;
                                    }
                                    continue;
                                }
                            case "V01":
                            case "V02":
                                {
                                    // Field 3 is not read, and the device name is the only check.
                                    if (List_PartItem[i].ItemType.IndexOf("V") == 0 && List_PartItem[i].MainDevice.Equals(array_temp[2]))
                                    {
                                        List_PartItem[i].LEDEffect = array_temp[4].Equals("T");
                                        List_PartItem[i].StyleSelectIndex = int.Parse(array_temp[5]);
                                        List_PartItem[i].RGBValue[0] = byte.Parse(array_temp[6]);
                                        List_PartItem[i].RGBValue[1] = byte.Parse(array_temp[7]);
                                        List_PartItem[i].RGBValue[2] = byte.Parse(array_temp[8]);
                                        List_PartItem[i].RGBMode = array_temp[9].Equals("T");
                                        List_PartItem[i].Speed[1] = int.Parse(array_temp[10]);
                                        List_PartItem[i].Brightness[1] = int.Parse(array_temp[11]);
                                        continue;
                                    }
                                    continue;
                                }
                            case "S01":
                                {
                                    // Needs the exact item type. Field 2 overwrites ShowName
                                    // instead of being compared with it.
                                    if (List_PartItem[i].ItemType.Equals(array_temp[0]) && List_PartItem[i].MainDevice.Equals(array_temp[1]))
                                    {
                                        List_PartItem[i].ShowName = array_temp[2];
                                        List_PartItem[i].LEDEffect = array_temp[3].Equals("T");
                                        List_PartItem[i].StyleSelectIndex = int.Parse(array_temp[4]);
                                        List_PartItem[i].RGBValue[0] = byte.Parse(array_temp[5]);
                                        List_PartItem[i].RGBValue[1] = byte.Parse(array_temp[6]);
                                        List_PartItem[i].RGBValue[2] = byte.Parse(array_temp[7]);
                                        List_PartItem[i].RGBMode = array_temp[8].Equals("T");
                                        List_PartItem[i].Speed[1] = int.Parse(array_temp[9]);
                                        List_PartItem[i].Brightness[1] = int.Parse(array_temp[10]);
                                        continue;
                                    }
                                    continue;
                                }
                            default:
                                switch (str)
                                {
                                    case "SV1":
                                    case "SV2":
                                        {
                                            // Needs an item type starting with "SV", the device at
                                            // field 2 and the show name at field 3.
                                            if (List_PartItem[i].ItemType.IndexOf("SV") == 0 && List_PartItem[i].MainDevice.Equals(array_temp[2]) && List_PartItem[i].ShowName.Equals(array_temp[3]))
                                            {
                                                List_PartItem[i].LEDEffect = array_temp[4].Equals("T");
                                                List_PartItem[i].StyleSelectIndex = int.Parse(array_temp[5]);
                                                List_PartItem[i].RGBValue[0] = byte.Parse(array_temp[6]);
                                                List_PartItem[i].RGBValue[1] = byte.Parse(array_temp[7]);
                                                List_PartItem[i].RGBValue[2] = byte.Parse(array_temp[8]);
                                                List_PartItem[i].RGBMode = array_temp[9].Equals("T");
                                                List_PartItem[i].Speed[1] = int.Parse(array_temp[10]);
                                                List_PartItem[i].Brightness[1] = int.Parse(array_temp[11]);
                                                continue;
                                            }
                                            continue;
                                        }
                                    default:
                                        switch (str)
                                        {
                                            case "T01":
                                            case "T03":
                                            case "T05":
                                            case "T06":
                                            case "T07":
                                            case "T08":
                                            case "T09":
                                            case "T0A":
                                            case "T0B":
                                            case "T0C":
                                            case "T0D":
                                            case "T0E":
                                            case "T0F":
                                            case "T10":
                                                {
                                                    // The item type may be any of the listed T codes,
                                                    // not only the entry's own code. ShowName is
                                                    // overwritten from field 2.
                                                    if ((List_PartItem[i].ItemType.Equals("T01") || List_PartItem[i].ItemType.Equals("T03") || List_PartItem[i].ItemType.Equals("T05") || List_PartItem[i].ItemType.Equals("T06") || List_PartItem[i].ItemType.Equals("T07") ||
                                                        List_PartItem[i].ItemType.Equals("T08") || List_PartItem[i].ItemType.Equals("T09") || List_PartItem[i].ItemType.Equals("T0A") || List_PartItem[i].ItemType.Equals("T0B") || List_PartItem[i].ItemType.Equals("T0C") ||
                                                        List_PartItem[i].ItemType.Equals("T0D") || List_PartItem[i].ItemType.Equals("T0E") || List_PartItem[i].ItemType.Equals("T0F") || List_PartItem[i].ItemType.Equals("T10")) && List_PartItem[i].MainDevice.Equals(array_temp[1]))
                                                    {
                                                        List_PartItem[i].ShowName = array_temp[2];
                                                        List_PartItem[i].LEDEffect = array_temp[3].Equals("T");
                                                        List_PartItem[i].StyleSelectIndex = int.Parse(array_temp[4]);
                                                        List_PartItem[i].RGBValue[0] = byte.Parse(array_temp[5]);
                                                        List_PartItem[i].RGBValue[1] = byte.Parse(array_temp[6]);
                                                        List_PartItem[i].RGBValue[2] = byte.Parse(array_temp[7]);
                                                        List_PartItem[i].RGBMode = array_temp[8].Equals("T");
                                                        List_PartItem[i].Speed[1] = int.Parse(array_temp[9]);
                                                        List_PartItem[i].Brightness[1] = int.Parse(array_temp[10]);
                                                        continue;
                                                    }
                                                    continue;
                                                }
                                            // T02 leaves all the switches and falls through to the
                                            // block below. Any code not listed here skips the
                                            // entry.
                                            case "T02":
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                }
                                break;
                        }
                        // Sets the same fields as the T family and also stores fields 11–14 as a
                        // four-byte array in ExtendParameter1, which PartItemToStructPartItem
                        // later turns into ints. An entry with fewer than fifteen fields throws,
                        // and LoadData returns false.
                        if (List_PartItem[i].ItemType.Equals("T02") && List_PartItem[i].MainDevice.Equals(array_temp[1]))
                        {
                            List_PartItem[i].ShowName = array_temp[2];
                            List_PartItem[i].LEDEffect = array_temp[3].Equals("T");
                            List_PartItem[i].StyleSelectIndex = int.Parse(array_temp[4]);
                            List_PartItem[i].RGBValue[0] = byte.Parse(array_temp[5]);
                            List_PartItem[i].RGBValue[1] = byte.Parse(array_temp[6]);
                            List_PartItem[i].RGBValue[2] = byte.Parse(array_temp[7]);
                            List_PartItem[i].RGBMode = array_temp[8].Equals("T");
                            List_PartItem[i].Speed[1] = int.Parse(array_temp[9]);
                            List_PartItem[i].Brightness[1] = int.Parse(array_temp[10]);
                            List_PartItem[i].ExtendParameter1 = new byte[]
                            {
                                byte.Parse(array_temp[11]),
                                byte.Parse(array_temp[12]),
                                byte.Parse(array_temp[13]),
                                byte.Parse(array_temp[14])
                            };
                        }
                    }
                }
            }
            catch
            {
                // Items that were updated before the exception keep their new values.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts PnP devices whose PNPDeviceID contains VID_1532 and subtracts those that also
        /// contain PID_0306. The flag is set when any other device with that VID is present: counts
        /// of 3 and 1 give 2, so true; counts of 1 and 1 give false.
        /// </summary>
        public static void CheckRazerByWMI()
        {
            List<Struct_WMIData> wmi_razer = new List<Struct_WMIData>();
            List<Struct_WMIData> wmi_razer_2 = C_WMI.QueryCIMV2("SELECT * FROM Win32_PnPEntity WHERE PNPDeviceID LIKE '%VID_1532%'");
            wmi_razer = C_WMI.QueryCIMV2("SELECT * FROM Win32_PnPEntity WHERE PNPDeviceID LIKE '%VID_1532&PID_0306%'");
            bRazerDevice = (wmi_razer_2.Count - wmi_razer.Count) > 0 ? true : false;
        }

        /// <summary>
        /// Sends "1" or "0" on a background task and ignores the reply.
        /// </summary>
        public static void SetAPEX(bool state)
        {
            Task.Factory.StartNew(() =>
            {
                string strState = "";
                if (state)
                    strState = "1";
                else
                    strState = "0";
                var tmp = Encoding.ASCII.GetBytes(strState);

                var cmd = new byte[CMD_UI_Set_APEX.Length + tmp.Length];
                Buffer.BlockCopy(CMD_UI_Set_APEX, 0, cmd, 0, CMD_UI_Set_APEX.Length);
                Buffer.BlockCopy(tmp, 0, cmd, CMD_UI_Set_APEX.Length, tmp.Length);
                CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, cmd);
            });
        }

        /// <summary>
        /// Sends the command with no payload on a background task and returns immediately.
        /// </summary>
        public static void RunKeeper()
        {
            Task.Factory.StartNew(() =>
            {
                CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, CMD_UI_Run_Keeper);
            });
        }

        /// <summary>
        /// A reply of zero or one byte leaves GameData and iGameOptionIndex unchanged. Otherwise
        /// the reply is read as UTF-8, not the ASCII used by the other requests.
        /// </summary>
        public static void GetGameData_GameMode()
        {
            var tmp = CS_CommonAPI.C_Client.SendData(1001, CMD_GetGameData);
            if (tmp.Length > 1)
            {
                GameData = C_JSON.JSONDeSerializer<Online_GameDataV2>(Encoding.UTF8.GetString(tmp));
                if (GameData != null && GameData.List_Option != null)
                {
                    // FindIndex gives -1 when no option has this title.
                    iGameOptionIndex = GameData.List_Option.FindIndex(x => x.Title == "Mystic Light");
                }
                else
                {
                    iGameOptionIndex = 3;
                }
            }
        }

        /// <summary>
        /// GameData is only filled by GetGameData_GameMode in this class, so that call has to come
        /// first for there to be data to send.
        /// </summary>
        public static void SetGameData_GameMode()
        {
            string gamedatastring = C_JSON.JSONSerializer(GameData);

            var tmp = Encoding.UTF8.GetBytes(gamedatastring);
            // Array.Resize keeps the 0x00 0x02 prefix and sets the length to exactly 2 plus the
            // payload, so a 10-byte JSON text gives a 12-byte command.
            Array.Resize(ref CMD_SetGameData, 2 + tmp.Length);
            Array.Copy(tmp, 0, CMD_SetGameData, 2, tmp.Length);

            CS_CommonAPI.C_Client.SendData(1001, CMD_SetGameData);
        }
    }

}
