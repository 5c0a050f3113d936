// Stand-in for the host's common library CS_CommonAPI: the decryption of a file whose key the code
// hides. Nothing is decoded here: it answers "", and the caller keeps the list it had.
namespace CS_CommonAPI
{
    public static class C_Encrypt
    {
        public static string DecryptBase64(string Data, string Key)
        {
            return "";
        }
    }
}
