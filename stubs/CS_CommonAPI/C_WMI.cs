// Stand-in for the host's common library CS_CommonAPI: WMI queries in root\CIMV2.
using System.Collections.Generic;
using System.Management;

namespace CS_CommonAPI
{
    /// <summary>One object a query found.</summary>
    public class Struct_WMIData
    {
    }

    public static class C_WMI
    {
        /// <summary>One entry per object found; empty on error.</summary>
        public static List<Struct_WMIData> QueryCIMV2(string Query)
        {
            var list = new List<Struct_WMIData>();
            try
            {
                using (var searcher = new ManagementObjectSearcher(@"root\CIMV2", Query))
                    foreach (var obj in searcher.Get())
                        list.Add(new Struct_WMIData());
            }
            catch { }
            return list;
        }
    }
}
