/*
 * Holds process-wide static state for the device-registration component. This covers record types
 * for registered products, product-type and platform enums, detected platform and serial data,
 * shared UI control instances and fixed command byte arrays. Fields are read and written directly
 * by other classes; C_NB_Features.Parse, for example, stores the marketing name in
 * PlatformInfo.MKT.
 */
using System.Collections.Generic;

namespace UC_Dynamic
{
    public static class DataCenter
    {
        /// <summary>
        /// Plain property bag; Product_Detail holds a list of these.
        /// </summary>
        public class ProductDetail {
            public string email { get; set; }
            public string SN { get; set; }
            public string purchase_date { get; set; }
            public string where_to_buy { get; set; }
            public string store_name { get; set; }
            public string country { get; set; }
            public string language { get; set; }
            public string mac { get; set; }
            public string sid { get; set; }
        }

        /// <summary>
        /// Because this is a value type, calling clean() on an element read from _st_Registration
        /// resets only a copy; the element must be written back to change the list.
        /// </summary>
        public struct st_Registration
        {
            /// <summary>
            /// Resets every string to "" and both flags to false, but leaves type and ID unchanged.
            /// </summary>
            public void clean()
            {
                bIsRegistered = false;
                csProductName = "";
                csProductPicPath = "";
                csSerialNumber = "";
                csExternalCode = "";
                csPurchaseDate = "";
                csWhere_to_buy = "";
                csStore = "";
                csCountry = "";
                csVisible = "";
                csReserve = "";
                csVerification = false;
                csFree_Warranty_With_Survey = "";
                csHave_Survey = "";
            }

            public bool bIsRegistered;
            public REGISTER_PRODUCT_TYPE type;
            public string csProductName;
            public string csProductPicPath;
            public string csSerialNumber;
            public string csExternalCode;
            public string csPurchaseDate;
            public string csWhere_to_buy;
            public string csStore;
            public string csCountry;
            public bool csVerification;
            public string csFree_Warranty_With_Survey;
            public string csHave_Survey;
            public int ID;
            public string csVisible;
            public string csReserve;
        }

        /// <summary>
        /// Values are explicit from 0 to 10, so the default of an st_Registration's type field is
        /// MB, not NONE.
        /// </summary>
        public enum REGISTER_PRODUCT_TYPE
        {
            MB          = 0,
            VGA         = 1,
            NB          = 2,
            MONITOR     = 3,
            WORKSTATION = 4,
            DESKTOP     = 5,
            VORTEX      = 6,
            AIO         = 7,
            GEAR        = 8,
            OTHER       = 9,
            NONE        = 10
        }

        /// <summary>
        /// Numbering starts at 1, so default(Platform_Type) is 0 and matches no named member.
        /// </summary>
        public enum Platform_Type
        {
            NB  = 1,
            SPB = 2,
            MB  = 3
        }

        internal static int ComponentID;
        internal static CS_CommonAPI.Struct_PlatformInfo PlatformInfo;

        /// <summary>
        /// These strings start as null, not "", until something assigns them.
        /// </summary>
        internal static string sProductName;
        internal static string sMB_SerialNumber;
        internal static string sVGA_SerialNumber;
        internal static string sNB_SerialNumber;
        internal static string sSPB_SerialNumber;

        internal static string ComponentName    = "My Device";
        internal static string[] FeatureName    = { "My Device" };
        internal static string[] DisplayName    = { "Registration" };

        /// <summary>
        /// Starts null; callers need a check before invoking it.
        /// </summary>
        internal static CS_CommonAPI.CommandHandler Transfer_ToUI = null;

        public static List<st_Registration> _st_Registration = new List<st_Registration>();
        /// <summary>
        /// Starts null rather than empty, unlike _st_Registration, which starts as an empty list.
        /// </summary>
        internal static List<st_Registration> _notRegister = null;

        /// <summary>
        /// Shared UI control instances, each null until created elsewhere.
        /// </summary>
        internal static UC_Product_Registration _Product_Registration = null;
        internal static UC_Registration_Helper _Registration_Helper = null;
        internal static UC_Registration_Helper_Category _Registration_Helper_Category = null;
        internal static UC_Product_Registration_Help _Product_Registration_Help = null;
        internal static UC_Registration_Complete _Registration_Complete = null;
        internal static UC_Product_Registration_Thanks _Product_Registration_Thanks = null;
        internal static UC_Registration_Thanks _Registration_Thanks = null;
        internal static W_RegisterPopContent _W_RegisterPopContent = null;
        internal static UC_BP_Product_Registration _BP_Product_Registration = null;

        /// <summary>
        /// These command arrays are mutable static fields, so writing to any element changes the
        /// command for every later user.
        /// </summary>
        internal static byte[] CMD_LU_RegisterData = { 0x05, 0x03, 0x01, 0x08, 0x00, 0x00, 0x07, 0x01 };
        internal static byte[] CMD_LU_RegisterData_SendEmail = { 0x05, 0x03, 0x01, 0x08, 0x00, 0x00, 0x07, 0x02 };
        internal static bool Login_SendData = false;
        internal static byte[] CMD_InitCountry = { 0x00, 0x04 };
        internal static byte[] CMD_GetCountry = { 0x00, 0x05 };

        internal static byte[] CMD_SendUWP_Version = {0x05, 0x03, 0x01, 0x08, 0x07, 0x00, 0x00, 0x06};
        internal static byte[] CMD_Direct_My_Device = {0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x0E };
        internal static byte[] CMD_DCv2_Hide = { 0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x08 };
        internal static byte[] CMD_DCv2_Show = { 0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x09 };

        internal static string Register_ForAI = "";

        public static List<ProductDetail> Product_Detail = new List<ProductDetail>();

    }
}
