/*
 * Defines the data-contract shapes that map JSON objects onto C# objects, plus one plain value
 * struct. Each contract class is marked DataContract, and each of its serialized properties
 * carries DataMember with an explicit Name, so the JSON key comes from Name rather than from the
 * property name. Most response types share an envelope of a status string, often a message, and a
 * data member whose type differs per call; the list responses put a List in data. All types are
 * nested inside Struct, so code reaches them as Struct.login_account and so on, without needing a
 * Struct instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;


namespace UC_Dynamic
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal; its nested types are public
    /// but still cannot be reached from outside this assembly.
    /// </summary>
    class Struct
    {
        /// <summary>
        /// Holds no state and does nothing; none of the nested types depends on an instance of
        /// Struct.
        /// </summary>
        public Struct()
        {
        }



        /// <summary>
        /// Envelope for the account login result. No member sets IsRequired, so with a data
        /// contract serializer any key absent from the JSON leaves its property null; check status
        /// and data before reading data.country.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class login_account
        {
            /// <summary>
            /// Kept as a string rather than a number or bool, so callers compare its text.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            /// <summary>
            /// Optional text beside status; a reply without a "message" key leaves it null.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "message")]
            public string message { get; set; }

            /// <summary>
            /// Typed as login_account_data, so the JSON value under "data" is read as an object
            /// whose keys fill that nested class.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public login_account_data data { get; set; }


        }
        /// <summary>
        /// Carries only country; any other key inside the account data object is skipped on read,
        /// because only DataMember properties are bound.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class login_account_data
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "country")]
            public string country { get; set; }

        }


        /// <summary>
        /// Same envelope layout as login_account, but data binds to login_product_data, which holds
        /// the product fields.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class login_product
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "message")]
            public string message { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public login_product_data data { get; set; }


        }
        /// <summary>
        /// Every field here, including is_registered and purchase_date, is a string, so flags and
        /// dates arrive as raw text and any parsing is left to the caller.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class login_product_data
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "country")]
            public string country { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "product_sn")]
            public string product_sn { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "product_name")]
            public string product_name { get; set; }

            /// <summary>
            /// A string rather than a bool, so a value such as "1" or "true" has to be compared as
            /// text.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "is_registered")]
            public string is_registered { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "purchase_date")]
            public string purchase_date { get; set; }

            /// <summary>
            /// The same product_sn and product pair of keys also appears in create_product_data.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "product")]
            public string product { get; set; }

        }


        /// <summary>
        /// List response with no message member; data is a List of name and code pairs, and an
        /// absent or null "data" key leaves the list null rather than empty.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class list_country
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public List<list_country_data> data { get; set; }

        }

        /// <summary>
        /// One list entry; name and code are both plain strings, with nothing here requiring code
        /// to be unique or non-empty.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class list_country_data
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "name")]
            public string name { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "code")]
            public string code { get; set; }

        }


        /// <summary>
        /// Minimal status and message reply with no data member, so a "data" key in the JSON is
        /// ignored.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class check_mail
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "message")]
            public string message { get; set; }
        }


        /// <summary>
        /// Same two-field shape as check_mail but a distinct type, so changing one contract leaves
        /// the other untouched.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class create_account
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "message")]
            public string message { get; set; }
        }


        /// <summary>
        /// Adds a data object holding product_sn and product to the status and message envelope.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class create_product
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "message")]
            public string message { get; set; }

            /// <summary>
            /// Null when the reply has no "data" key, so read status before touching
            /// data.product_sn.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public create_product_data data { get; set; }
        }
        [System.Runtime.Serialization.DataContractAttribute]
        public class create_product_data
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "product_sn")]
            public string product_sn { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "product")]
            public string product { get; set; }
        }


        /// <summary>
        /// Here data is bound as a plain string, not an object, so this contract reads "data" only
        /// as a JSON string value.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class product_pic
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public string data { get; set; }

        }


        /// <summary>
        /// Declared before list_store, which uses it; the order of nested declarations has no
        /// effect in C#.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class list_store_data
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "name")]
            public string name { get; set; }

        }
        /// <summary>
        /// Like list_country, but each entry holds only a name.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class list_store
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            /// <summary>
            /// Each element becomes a list_store_data; an element without a "name" key yields an
            /// entry whose name is null.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public List<list_store_data> data { get; set; }


        }


        /// <summary>
        /// Same layout as list_country; entries carry code and name.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class list_state
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public List<list_state_data> data { get; set; }

        }

        [System.Runtime.Serialization.DataContractAttribute]
        public class list_state_data
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "code")]
            public string code { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "name")]
            public string name { get; set; }

        }





        /// <summary>
        /// A table of text entries keyed line_1 to line_52 plus error_1 and error_2, all strings.
        /// The keys jump from line_16 to line_18, so a "line_17" key in the JSON has no property
        /// and is dropped on read, and any key not sent leaves its property null.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class Data
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_1")]
            public string line_1 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_2")]
            public string line_2 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_3")]
            public string line_3 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_4")]
            public string line_4 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_5")]
            public string line_5 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_6")]
            public string line_6 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_7")]
            public string line_7 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_8")]
            public string line_8 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_9")]
            public string line_9 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_10")]
            public string line_10 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_11")]
            public string line_11 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_12")]
            public string line_12 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_13")]
            public string line_13 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_14")]
            public string line_14 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_15")]
            public string line_15 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_16")]
            public string line_16 { get; set; }

            /// <summary>
            /// Numbering skips line_17 here; property and key names stay in step, so line_18 still
            /// maps to key "line_18".
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_18")]
            public string line_18 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_19")]
            public string line_19 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_20")]
            public string line_20 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_21")]
            public string line_21 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_22")]
            public string line_22 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_23")]
            public string line_23 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_24")]
            public string line_24 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_25")]
            public string line_25 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_26")]
            public string line_26 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_27")]
            public string line_27 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_28")]
            public string line_28 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_29")]
            public string line_29 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_30")]
            public string line_30 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_31")]
            public string line_31 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_32")]
            public string line_32 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_33")]
            public string line_33 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_34")]
            public string line_34 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_35")]
            public string line_35 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_36")]
            public string line_36 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_37")]
            public string line_37 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_38")]
            public string line_38 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_39")]
            public string line_39 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_40")]
            public string line_40 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_41")]
            public string line_41 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_42")]
            public string line_42 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_43")]
            public string line_43 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_44")]
            public string line_44 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_45")]
            public string line_45 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_46")]
            public string line_46 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_47")]
            public string line_47 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_48")]
            public string line_48 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_49")]
            public string line_49 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_50")]
            public string line_50 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_51")]
            public string line_51 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_52")]
            public string line_52 { get; set; }

            /// <summary>
            /// error_1 and error_2 sit in the same table as the line entries and are read the same
            /// way.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "error_1")]
            public string error_1 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "error_2")]
            public string error_2 { get; set; }







        }

        /// <summary>
        /// Envelope whose data is a single Data object rather than a list.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class list_language
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            /// <summary>
            /// Binds "data" to the full Data table; get_list_language reads the same key into Data1
            /// instead.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public Data data { get; set; }

        }



        /// <summary>
        /// Like list_language, but data binds to Data1, which reads only the "line_1" key and skips
        /// the rest.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class get_list_language
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public Data1 data { get; set; }
        }


        [System.Runtime.Serialization.DataContractAttribute]
        public class Data1
        {
            /// <summary>
            /// The C# name is line1 without an underscore while the JSON key stays "line_1"; the
            /// Name argument is what links them.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "line_1")]
            public string line1 { get; set; }
        }

        /// <summary>
        /// Envelope whose data is a Data2 object keyed by locale codes.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class language
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public Data2 data { get; set; }
        }



        /// <summary>
        /// Property names reuse the line_N pattern, but the JSON keys are locale codes, so code
        /// wanting the "en-us" value reads line_9. The numbering follows Data, including the skip
        /// over line_17: line_16 holds "hu-hu" and line_18 holds "id-id".
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class Data2
        {
            /// <summary>
            /// Hyphenated keys work because Name accepts any string; the key does not have to be a
            /// valid C# identifier.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name ="ar-sa")]
            public string line_1 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "bg-bg")]
            public string line_2 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "zh-cn")]
            public string line_3 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "zh-tw")]
            public string line_4 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "hr-hr")]
            public string line_5 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "cs-cz")]
            public string line_6 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "da-dk")]
            public string line_7 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "nl-nl")]
            public string line_8 { get; set; }

            /// <summary>
            /// Example: a reply {"status":"...","data":{"en-us":"English"}} sets data.line_9 to
            /// "English" and leaves every other entry in Data2 null.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "en-us")]
            public string line_9 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "et-ee")]
            public string line_10 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "fi-fi")]
            public string line_11 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "fr-fr")]
            public string line_12 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "de-de")]
            public string line_13 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "el-gr")]
            public string line_14 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "he-il")]
            public string line_15 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "hu-hu")]
            public string line_16 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "id-id")]
            public string line_18 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "it-it")]
            public string line_19 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "ja-jp")]
            public string line_20 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "ko-kr")]
            public string line_21 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "lv-lv")]
            public string line_22 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "lt-lt")]
            public string line_23 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "nb-no")]
            public string line_24 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "pl-pl")]
            public string line_25 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "pt-br")]
            public string line_26 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "pt-pt")]
            public string line_27 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "ro-ro")]
            public string line_28 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "ru-ru")]
            public string line_29 { get; set; }

            /// <summary>
            /// This key has three parts; it is matched as one whole string, not split at the
            /// hyphens.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "sr-latn-cs")]
            public string line_30 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "sk-sk")]
            public string line_31 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "sl-si")]
            public string line_32 { get; set; }

            /// <summary>
            /// The error entries use their own names as keys, unlike the locale entries above.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "error_1")]
            public string error_1 { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "error_2")]
            public string error_2 { get; set; }

            /// <summary>
            /// Plain field with no DataMember, so a data contract serializer neither writes nor
            /// reads it. An instance made with new starts with "ar-sa", the same key line_1 maps;
            /// an instance produced by a data contract serializer skips field initializers, so
            /// there it is null until set.
            /// </summary>
            public string defaultLanguageCode = "ar-sa";





        }

        /// <summary>
        /// The only contract here with no status member; its keys follow the given Name spellings
        /// exactly, including upper-case "SN" and camel-case "sType", so JSON written from it keeps
        /// those spellings.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class registration_product
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "email")]
            public string email { get; set; }

            /// <summary>
            /// Property and key are both SN; renaming the property keeps the JSON key only while
            /// Name stays "SN".
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "SN")]
            public string SN { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "purchase_date")]
            public string purchase_date { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "where_to_buy")]
            public string where_to_buy { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "store_name")]
            public string store_name { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "country")]
            public string country { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "language")]
            public string language { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "mac")]
            public string mac { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "sid")]
            public string sid { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "sType")]
            public string sType { get; set; }

        }



        /// <summary>
        /// List envelope whose entries each describe one product.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]
        public class product_list
        {
            [System.Runtime.Serialization.DataMemberAttribute(Name = "status")]
            public string status { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
            public List<product_list_data> data { get; set; }
        }


        /// <summary>
        /// The attribute is separated from the class by a blank line but still applies to the class
        /// below it.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute]

        public class product_list_data
        {
            /// <summary>
            /// Every member here except verification is a string, so dates such as buy_date come
            /// through as unparsed text.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "product_category")]
            public string product_category { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "product_name")]
            public string product_name { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "product_sn")]
            public string product_sn { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "buy_date")]
            public string buy_date { get; set; }

            /// <summary>
            /// The only bool in these contracts, so this key is read as a JSON boolean, while the
            /// survey flags below are strings and take text.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute(Name = "verification")]
            public bool verification { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "free_warranty_with_survey")]
            public string free_warranty_with_survey { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute(Name = "have_survey")]
            public string have_survey { get; set; }


        }



        /// <summary>
        /// A value type with public fields and no data contract attributes; assigning or passing an
        /// Argus copies all five fields, so a method that changes its copy leaves the caller's
        /// value unchanged.
        /// </summary>
        public struct Argus
        {
            /// <summary>
            /// Each field is null in a default Argus until assigned, since the struct declares no
            /// constructor of its own.
            /// </summary>
            public string action;
            public string url;
            public string userName;
            public string password;
            public string data;
        }
    }
}
