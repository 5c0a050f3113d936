/*
 * Keeps the signed-in user's login state and profile fields as static properties readable from
 * anywhere in the program. The DataMember names give the JSON key for each property, such as "sub"
 * for Id; the Google region holds profile fields.
 */
using System.Runtime.Serialization;
using System.Windows;

namespace UC_Dynamic
{
    [DataContract]
    public static class UserData
    {
        #region Login
        /// <summary>
        /// 判斷是否已登入
        /// </summary>
        [DataMember(Name = "accountAuthorization")]
        public static bool accountAuthorization { get; set; }

        /// <summary>
        /// 判斷是否已登入(失敗)
        /// </summary>
        public static bool accountAuthorizationFailed { get; set; }

        /// <summary>
        /// 登入平台
        /// </summary>
        [DataMember(Name = "loginPlatform")]
        public static string LoginPlatform { get; set; }

        [DataMember(Name = "accessToken")]
        public static string AccessToken { get; set; }

        [DataMember(Name = "name")]
        public static string Name { get; set; }

        [DataMember(Name = "kind")]
        public static string Kind { get; set; }

        [DataMember(Name = "email")]
        public static string Email { get; set; }
        #endregion - Login -

        #region Google
        [DataMember(Name = "picture")]
        public static string Picture { get; set; }

        [DataMember(Name = "systemAccountPicture")]
        public static string SystemAccountPicture { get; set; }

        [DataMember(Name = "locale")]
        public static string Locale { get; set; }

        [DataMember(Name = "familyName")]
        public static string FamilyName { get; set; }

        [DataMember(Name = "givenName")]
        public static string GivenName { get; set; }

        /// <summary>
        /// The property is named Id, but its JSON key is "sub".
        /// </summary>
        [DataMember(Name = "sub")]
        public static string Id { get; set; }

        [DataMember(Name = "profile")]
        public static string Profile { get; set; }

        [DataMember(Name = "gender")]
        public static string Gender { get; set; }
        #endregion - Google -
    }
}
