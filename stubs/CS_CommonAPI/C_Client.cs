// Stand-in for the host's common library CS_CommonAPI: the channel to the host's hardware service.
// The service is not rebuilt: the host (or its stand-in, stubs/Host) sets Service, which answers.
using System;
using System.Text;

namespace CS_CommonAPI
{
    public static class C_Client
    {
        /// <summary>The host's service: (component id, request) to reply. Set by the host.</summary>
        public static Func<int, byte[], byte[]> Service;

        /// <summary>The service's reply; an empty array when there is no answer, never null.</summary>
        public static byte[] SendData(int ComponentID, byte[] Data)
        {
            return Service?.Invoke(ComponentID, Data) ?? new byte[0];
        }

        /// <summary>A usage notice for the host's service; no reply.</summary>
        public static void SendActionData(string Action)
        {
            SendData(0, Encoding.UTF8.GetBytes(Action));
        }
    }
}
