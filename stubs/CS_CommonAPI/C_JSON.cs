// Stand-in for the host's common library CS_CommonAPI: JSON of [DataContract] types.
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace CS_CommonAPI
{
    public static class C_JSON
    {
        public static string JSONSerializer<T>(T Obj)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, Obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>default(T) on empty or malformed text.</summary>
        public static T JSONDeSerializer<T>(string Json)
        {
            if (string.IsNullOrWhiteSpace(Json)) return default(T);
            try
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(Json)))
                    return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
            catch { return default(T); }
        }
    }
}
