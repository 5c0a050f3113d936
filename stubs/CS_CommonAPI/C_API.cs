// Stand-in for the host's common library CS_CommonAPI: byte compare.
namespace CS_CommonAPI
{
    public static class C_API
    {
        /// <summary>0 when Length bytes from Start are equal in both arrays; 1 otherwise, also for null or short arrays.</summary>
        public static int CompareBytes(byte[] Source, byte[] Target, int Start, int Length)
        {
            if (Source == null || Target == null || Start < 0 || Source.Length < Start + Length || Target.Length < Start + Length)
                return 1;
            for (int i = Start; i < Start + Length; i++)
                if (Source[i] != Target[i]) return 1;
            return 0;
        }

        /// <summary>0 when both arrays have the same length and content.</summary>
        public static int CompareBytes(byte[] Source, byte[] Target)
        {
            if (Source == null || Target == null || Source.Length != Target.Length) return 1;
            return CompareBytes(Source, Target, 0, Source.Length);
        }
    }
}
