/*
 * Decides whether the running machine is supported, and estimates its processor generation from
 * registry data along the way. GetIntelProcessorGeneration reads the processor name, BIOS release
 * date and product names under HKEY_LOCAL_MACHINE and parses model-number tokens. When that parse
 * is not usable it falls back to GetCpuGenByMarketingName, which uses RegexMatched_Int to pull
 * leading digits. IsSupport runs Parse once per instance and caches the answer. Parse chains
 * enclosure, board-manufacturer and processor checks, records the marketing name in
 * DataCenter.PlatformInfo, then accepts by generation, by a list file under the SDK work
 * directory, or by hard-coded name suffixes. Every registry read sits inside a try block, so a
 * missing key ends in a fallback value rather than an escaping exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using System.IO;

namespace UC_Dynamic
{
    internal class C_NB_Features
    {
        /// <summary>
        /// The Force_Pass_CPU value under this key overrides all processor detection in
        /// GetIntelProcessorGeneration.
        /// </summary>
        private const string REG_ForcePassCPU      = @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\PELRAVEL\One Dragon Center\NB";
        /// <summary>
        /// BIOS key supplying SystemProductName (used as the marketing name), BIOSReleaseDate and
        /// BaseBoardProduct.
        /// </summary>
        private const string REG_BIOS               = @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS";
        /// <summary>
        /// Only the first processor entry is read, for ProcessorNameString and Identifier.
        /// </summary>
        private const string REG_CPU                = @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0";
        /// <summary>
        /// Source of EnclosureType and BaseBoardManufacturer for the first two gates in Parse.
        /// </summary>
        private const string REG_HardwareConfig     = @"HKEY_LOCAL_MACHINE\SYSTEM\HardwareConfig\Current";
               
               
        /// <returns>cpu代數 (9代=9; 10代=10, 11代=11)</returns>
        internal static int GetIntelProcessorGeneration(string ProcessorName = "", string ModelName = "", string MarketingName = "")
        {
            // An empty MarketingName is filled from the BIOS product name; it is consulted only by
            // the fallbacks to GetCpuGenByMarketingName and by the board-code test in the second
            // vendor branch.
            if (string.IsNullOrEmpty(MarketingName))
            {
                try
                {
                    // A missing key makes GetValue return null, so ToString throws and the catch
                    // leaves an empty name.
                    MarketingName = Microsoft.Win32.Registry.GetValue(REG_BIOS, "SystemProductName", "").ToString();
                }
                catch (Exception)
                {
                    MarketingName = "";
                }
            }

            // tItelGen carries the result; tHev holds the digit after the generation digits and is
            // used only in the four-digit keyword adjustment.
            int tItelGen;
            int tHev;

            //Using UserDefine CPU Value
            try
            {
                // A positive integer override wins over all detection and is offset by nine, so
                // "1" returns 10 and "2" returns 11. Zero, negatives, non-numbers or a missing key
                // fall through to detection.
                string sForceCPU = Microsoft.Win32.Registry.GetValue(REG_ForcePassCPU, "Force_Pass_CPU", "").ToString();
                if (!string.IsNullOrEmpty(sForceCPU))
                {
                    if (int.TryParse(sForceCPU, out int iParseCPU) && iParseCPU > 0)
                    {
                        return iParseCPU + 9;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // -1 is returned whenever no rule below assigns a generation, for example an empty
            // processor name or a name with neither vendor keyword.
            tItelGen = -1;

            tHev = -1;

            try
            {
                // Fallback used when BIOSReleaseDate is missing or not three numeric parts; the
                // later checks read only its Year.
                DateTime biosDate = new DateTime(2012, 08, 01);
                try
                {
                    string sReleaseDate = Microsoft.Win32.Registry.GetValue(REG_BIOS, "BIOSReleaseDate", "").ToString();
                    // Expects month/day/year order split on '/'. Three numeric parts that form an
                    // impossible date make the DateTime constructor throw, and the fallback date
                    // stays.
                    string[] DateArr = sReleaseDate.SplitRemoveEmptyEntries('/');
                    if (DateArr.Length == 3 && int.TryParse(DateArr[0], out int Month) && int.TryParse(DateArr[1], out int Day) && int.TryParse(DateArr[2], out int Year))
                    {
                        biosDate = new DateTime(Year, Month, Day);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                // A caller-supplied ProcessorName replaces the registry lookup, so the parsing can
                // be driven by any given string.
                var tName = string.IsNullOrEmpty(ProcessorName) ? Microsoft.Win32.Registry.GetValue(REG_CPU, "ProcessorNameString", "").ToString() : ProcessorName;

                                if (!string.IsNullOrEmpty(tName))
                                {
                                    if (tName.IgnoreCaseContains("Intel"))
                                    {
                                        string[] splitProductName;
                                        // Names passing this "CPU"/"0000" test are decided only by
                                        // the processor Identifier: containing "Model 140" gives
                                        // 11, anything else gives 10. No token parsing or
                                        // BIOS-year check happens on this path.
                                        if (tName.IgnoreCaseContains("CPU", "0000"))
                                        {
                                            string CpuIdentifier = Microsoft.Win32.Registry.GetValue(REG_CPU, "Identifier", "").ToString();
                                            if (!string.IsNullOrEmpty(CpuIdentifier) && CpuIdentifier.IgnoreCaseContains("Model 140"))
                                            {
                                                return 11;
                                            }
                                            else
                                            {
                                                return 10;
                                            }
                                        }

                                        // Tokens are split on space, hyphen and dot. Only the
                                        // first token that starts with four digits is used, and
                                        // the loop breaks after it whether or not parsing
                                        // succeeded.
                                        splitProductName = tName.SplitRemoveEmptyEntries(' ', '-', '.');
                                        foreach (var p in splitProductName)
                                        {
                                            // Five digits, or four digits then a letter and a
                                            // digit, mean a two-digit generation: token "12345H"
                                            // gives tItelGen 12 and tHev 3, and "1234G5" also
                                            // gives 12. This test must come before the four-digit
                                            // branch, which would also match these tokens and
                                            // yield a one-digit generation.
                                            if (System.Text.RegularExpressions.Regex.IsMatch(p, "^\\d{5}") || System.Text.RegularExpressions.Regex.IsMatch(p, "^\\d{4}[a-zA-Z]\\d{1}"))
                                            {
                                                try
                                                {
                                                    tItelGen = System.Convert.ToInt32(p.Substring(0, 2));
                                                    tHev = System.Convert.ToInt32(p.Substring(2, 1));
                                                    // For names containing the keyword tested here, with
                                                    // a BIOS year above the threshold, the parsed value
                                                    // is replaced by the marketing-name lookup, which
                                                    // can return -1.
                                                    if (tName.IgnoreCaseContains("Xeon") && biosDate.Year > 2018)
                                                    {
                                                        tItelGen = GetCpuGenByMarketingName(string.IsNullOrEmpty(MarketingName) ? "" : MarketingName);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Console.WriteLine(ex.Message);
                                                }
                                                break;
                                            }
                                            else if (System.Text.RegularExpressions.Regex.IsMatch(p, "^\\d{4}"))
                                            {
                                                try
                                                {
                                                    // Four leading digits mean a one-digit generation,
                                                    // e.g. "9876H" gives 9 with tHev 8; the regex
                                                    // guarantees both substrings are digits.
                                                    tItelGen = System.Convert.ToInt32(p.Substring(0, 1));
                                                    tHev = System.Convert.ToInt32(p.Substring(1, 1));

                                                    if (tName.IgnoreCaseContains("Xeon"))
                                                    {
                                                        // With the keyword tested here, the generation
                                                        // becomes first digit plus second digit plus five,
                                                        // so token "2356X" gives 2 + 3 + 5 = 10.
                                                        tItelGen = tItelGen + tHev + 5;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Console.WriteLine(ex.Message);
                                                }
                                                break;
                                            }
                                        }

                                        // On a BIOS with a year above the threshold, a parsed
                                        // generation below 8 is replaced by the marketing-name
                                        // lookup. Names with the keyword handled above are
                                        // excluded from this replacement.
                                        if (tItelGen > 0)
                                        {
                                            if (biosDate.Year > 2018 && tItelGen < 8 && !tName.IgnoreCaseContains("Xeon"))
                                            {
                                                tItelGen = GetCpuGenByMarketingName(string.IsNullOrEmpty(MarketingName) ? "" : MarketingName);
                                            }
                                        }

                                    }
                                    else if (biosDate.Year > 2018 && tName.IgnoreCaseContains("AMD"))
                                    {
                                        // This branch runs only with a BIOS year above the
                                        // threshold. It starts at 10 and is raised to 11 when the
                                        // first four-digit token starts with 3, 4 or 5, e.g.
                                        // "4567H" gives tmp 4.
                                        tItelGen = 10;
                                        int tmp = 0;
                                        string[] splitProductName = tName.SplitRemoveEmptyEntries(' ', '-', '.');
                                        foreach (string p in splitProductName)
                                        {
                                            if (System.Text.RegularExpressions.Regex.IsMatch(p, @"^\d{4}"))
                                            {
                                                // With no four-digit token, tmp stays 0 and the
                                                // result stays 10.
                                                int.TryParse(p.Substring(0, 1), out tmp);
                                                break;
                                            }
                                        }


                                        // The board name comes from ModelName, or from the BIOS
                                        // BaseBoardProduct value when ModelName is empty.
                                        var tModleName = string.IsNullOrEmpty(ModelName) ? Microsoft.Win32.Registry.GetValue(REG_BIOS, "BaseBoardProduct", "").ToString() : ModelName;

                                        // The upgrade to 11 is skipped when the board name is
                                        // empty, or when it contains the tested board code while
                                        // the marketing name starts with the tested word. Either
                                        // of those two conditions alone does not block it.
                                        if (!string.IsNullOrEmpty(tModleName) && (!tModleName.IgnoreCaseContains("14DK") || (MarketingName.IndexOf("Modern") != 0)))
                                        {
                                            
                                            switch (tmp)
                                            {
                                                case 3:
                                                case 4:
                                                case 5:
                                                    tItelGen = 11;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return tItelGen;
        }

        /// <summary>
        /// Derives a generation from the digits in a marketing name split on space, hyphen and dot,
        /// returning -1 when no rule applies or anything throws. With three or more tokens and a
        /// first token starting with P, M or C, it reads the third token minus its first character:
        /// "Pxx 15 A11UE" gives 11, or 18 when isIntel is false. Otherwise exactly two tokens read
        /// the second and exactly three read the third, so "Abc 11Q" gives 11. Four or more tokens
        /// without that first letter give -1.
        /// </summary>
        internal static int GetCpuGenByMarketingName(string MktName, bool isIntel = true)
        {
            int tNumber = -1;
            try
            {
                // An empty name is refilled from the BIOS product name, so callers passing ""
                // still get a result from the registry.
                if (string.IsNullOrEmpty(MktName))
                {
                    try
                    {
                        MktName = Microsoft.Win32.Registry.GetValue(REG_BIOS, "SystemProductName", "").ToString();
                    }
                    catch (Exception)
                    {
                        MktName = "";
                    }
                }

                var splitName = MktName.SplitRemoveEmptyEntries(' ', '-', '.');
                if (splitName != null && splitName.Length >= 2)
                {
                    if ((splitName[0].StartsWith("P") || splitName[0].StartsWith("M") || splitName[0].StartsWith("C")) && splitName.Length >= 3)
                    {
                            if (isIntel)
                            {
                                // Remove(0, 1) drops the first character, and a one-character
                                // token leaves "" and yields -1. With isIntel false, a failed
                                // parse returns -1 + 7 = 6.
                                return RegexMatched_Int(splitName[2].Remove(0, 1));
                            }
                            else
                            {
                                return RegexMatched_Int(splitName[2].Remove(0, 1)) + 7;
                            }
                    }
                    else if (splitName.Length == 2)
                    {
                        // Without a leading digit in this token, control falls to the -1 return
                        // below.
                        if (System.Text.RegularExpressions.Regex.IsMatch(splitName[1], @"^\d+"))
                        {
                            return RegexMatched_Int(splitName[1]);
                        }
                    }
                    else if (splitName.Length == 3)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(splitName[2], @"^\d+"))
                        {
                            return RegexMatched_Int(splitName[2]);
                        }
                    }

                    return -1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return tNumber;
        }
        /// <summary>
        /// Returns the integer formed by the leading digits of input: "11UE" gives 11 while "UE11"
        /// gives -1. A digit run too large for int fails TryParse and also gives -1.
        /// </summary>
        internal static int RegexMatched_Int(string input)
        {
            string pattern = @"^\d+";
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(input, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (match.Success)
            {
                if (int.TryParse(match.Value, out int iParse))
                {
                    return iParse;
                }
            }

            return -1;
        }
        
        internal void Release()
        {
        }

        /// <summary>
        /// Cache for Parse: 0 means not yet run, 1 means supported, 2 means not supported.
        /// </summary>
        private int _Parse = 0;
        /// <summary>
        /// Parse runs at most once per instance; later calls reuse the cached answer even if the
        /// registry has changed since.
        /// </summary>
        internal bool IsSupport()
        {
            if (_Parse == 0)
            {
                _Parse = Parse() ? 1 : 2;
            }
            return _Parse == 1;
        }
        /// <summary>
        /// The board manufacturer must contain one of these entries, tested with
        /// IgnoreCaseContains.
        /// </summary>
        private static string[] MANUFACTURER_LIST = new string[] { "SyvaNo International", "PELRAVEL", "SYVANO" };
        /// <summary>
        /// Runs the gates in order, and the first failing gate returns false: enclosure type, board
        /// manufacturer, then a processor-name exception that returns true early. After that, the
        /// marketing name is recorded and generation, list-file and suffix checks decide the
        /// result.
        /// </summary>
        private bool Parse()
        {
            // 非本公司产品

            byte tEncType = 0;
            try
            {
                // A missing or non-byte value leaves tEncType at 0, which fails the test; only the
                // two listed enclosure codes continue.
                byte.TryParse(Microsoft.Win32.Registry.GetValue(REG_HardwareConfig, "EnclosureType", "").ToString(), out tEncType);
                if (tEncType != 0x0A && tEncType != 0x1F)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            string tMb = "";
            try
            {
                tMb = Microsoft.Win32.Registry.GetValue(REG_HardwareConfig, "BaseBoardManufacturer", "").ToString();
                // Passes when any list entry is contained in the manufacturer string; a missing
                // key throws inside ToString and returns false.
                if (!MANUFACTURER_LIST.Any(tMb.IgnoreCaseContains))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            string PlatformName = "";
            try
            {
                PlatformName = Microsoft.Win32.Registry.GetValue(REG_CPU, "ProcessorNameString", "").ToString();
                // These two processor-name pairs are accepted at once, so
                // DataCenter.PlatformInfo.MKT is not set on this path.
                if (PlatformName.IgnoreCaseContains("Xeon", "E-2276M") || PlatformName.IgnoreCaseContains("Xeon", "E-2286M"))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            string strMarketingName = "";
            try
            {
                strMarketingName = Microsoft.Win32.Registry.GetValue(REG_BIOS, "SystemProductName", "").ToString();
                // Side effect on every path past the processor-name check: the marketing name is
                // stored in the shared platform info before the generation checks decide the
                // result.
                DataCenter.PlatformInfo.MKT = strMarketingName;
            }
            catch
            {
                return false;
            }

            ///check cpu
            int gen = UC_Dynamic.C_NB_Features.GetIntelProcessorGeneration("", "", "");

            if (gen >= 10)
            {
                return true;
            }
            else
            {

                ///for 9th generation CPU
                
                if (strMarketingName.StartsWith("W") || strMarketingName.StartsWith("V"))
                {
                    //All models of Vortex W25 9SK/9SL/9SM are excluded.
                    if (gen >= 9 && !strMarketingName.Contains("Vortex W25 9SM") && !strMarketingName.Contains("Vortex W25 9SL") && !strMarketingName.Contains("Vortex W25 9SK") && !strMarketingName.Contains("WT75 9SM") && !strMarketingName.Contains("WT75 9SL") && !strMarketingName.Contains("WT75 9SK"))
                    {
                        // Names starting with W or V need generation 9 or above and none of the
                        // six excluded models. Failing this does not reject the name; it falls
                        // through to the file and suffix checks.
                        return true;
                    }
                }
                else if (strMarketingName.StartsWith("P"))
                {
                    //All models of PS42 8RB/8M are excluded.
                    if (gen >= 8 && !strMarketingName.Contains("PS42 8RB") && !strMarketingName.Contains("PS42 8M") && !strMarketingName.Contains("PS42 Modern 8RC"))
                    {
                        // Names starting with P need generation 8 or above and none of the three
                        // excluded models; otherwise they also fall through.
                        return true;
                    }
                }

                // Stays empty when no work directory is found, and File.Exists("") returns false,
                // so the list-file check is then skipped.
                string RegPath = @"";

                try
                {
                    if (!string.IsNullOrWhiteSpace(CS_CommonAPI.C_Registry.GetKeyValue(@"Component\SDK", "WorkDir"))) {
                        // WorkDir is concatenated directly, so it must end with a directory
                        // separator for the path to point inside it.
                        RegPath = CS_CommonAPI.C_Registry.GetKeyValue(@"Component\SDK", "WorkDir") + @"Data\NB.dat";
                    }
                }
                catch
                {

                }

                if (File.Exists(RegPath)){
                    try
                    {
                        string model = CS_CommonAPI.C_File.GetFileContent(RegPath);
                        // Each remaining line is one accepted marketing name. Lines containing
                        // "//" anywhere are skipped, and the untrimmed line is compared with the
                        // full marketing name through IgnoreCaseEquals.
                        string[] lines = model.Split(new string[] { "\r\n", "\r", "\n"}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string line in lines)
                        {
                            if (!string.IsNullOrEmpty(line.Trim()) && line.Trim().IndexOf("//") < 0)
                            {
                                if (strMarketingName.IgnoreCaseEquals(line))
                                {
                                    return true;
                                }
                            }
                        }
                    
                    }
                    catch (Exception) { }

                }

                // Only the first family whose keyword pair matches is examined, and it accepts a
                // name containing one of its listed suffix codes. A family match without a listed
                // code returns false. These are substring tests, so a short code such as "9SCS"
                // also accepts any name containing "9SCSR".
                if (strMarketingName.IgnoreCaseContains("GL65", "Leopard"))
                {
                    if (strMarketingName.IgnoreCaseContains("9SCSK") || strMarketingName.IgnoreCaseContains("9SCSR") || strMarketingName.IgnoreCaseContains("9SCXK") || strMarketingName.IgnoreCaseContains("9SCXR") || strMarketingName.IgnoreCaseContains("9SDK") || strMarketingName.IgnoreCaseContains("9SEK") || strMarketingName.IgnoreCaseContains("9SFK") || strMarketingName.IgnoreCaseContains("9SFSK") || strMarketingName.IgnoreCaseContains("9SFSR") || strMarketingName.IgnoreCaseContains("9SFR") || strMarketingName.IgnoreCaseContains("9SER") || strMarketingName.IgnoreCaseContains("9SDR"))
                    {
                        return true;
                    }
                }
                else if (strMarketingName.IgnoreCaseContains("GP65", "Leopard"))
                {
                    if (strMarketingName.IgnoreCaseContains("9SCSK") || strMarketingName.IgnoreCaseContains("9SCSR") || strMarketingName.IgnoreCaseContains("9SCXK") || strMarketingName.IgnoreCaseContains("9SCXR") || strMarketingName.IgnoreCaseContains("9SDK") || strMarketingName.IgnoreCaseContains("9SEK") || strMarketingName.IgnoreCaseContains("9SFK") || strMarketingName.IgnoreCaseContains("9SFSK") || strMarketingName.IgnoreCaseContains("9SFS") || strMarketingName.IgnoreCaseContains("9SFSR") || strMarketingName.IgnoreCaseContains("9SF") || strMarketingName.IgnoreCaseContains("9SFR") || strMarketingName.IgnoreCaseContains("9SE") || strMarketingName.IgnoreCaseContains("9SER") || strMarketingName.IgnoreCaseContains("9SD") || strMarketingName.IgnoreCaseContains("9SDR"))
                    {
                        return true;
                    }
                }
                else if (strMarketingName.IgnoreCaseContains("GL75", "Leopard"))
                {
                    if (strMarketingName.IgnoreCaseContains("9SCSK") || strMarketingName.IgnoreCaseContains("9SCSR") || strMarketingName.IgnoreCaseContains("9SCXK") || strMarketingName.IgnoreCaseContains("9SCXR") || strMarketingName.IgnoreCaseContains("9SDK") || strMarketingName.IgnoreCaseContains("9SEK") || strMarketingName.IgnoreCaseContains("9SFK") || strMarketingName.IgnoreCaseContains("9SFSK") || strMarketingName.IgnoreCaseContains("9SFSR") || strMarketingName.IgnoreCaseContains("9SFR") || strMarketingName.IgnoreCaseContains("9SER") || strMarketingName.IgnoreCaseContains("9SDR"))
                    {
                        return true;
                    }
                }
                else if (strMarketingName.IgnoreCaseContains("GP75", "Leopard"))
                {
                    if (strMarketingName.IgnoreCaseContains("9SCSK") || strMarketingName.IgnoreCaseContains("9SCSR") || strMarketingName.IgnoreCaseContains("9SCXK") || strMarketingName.IgnoreCaseContains("9SCXR") || strMarketingName.IgnoreCaseContains("9SDK") || strMarketingName.IgnoreCaseContains("9SEK") || strMarketingName.IgnoreCaseContains("9SFK") || strMarketingName.IgnoreCaseContains("9SFSK") || strMarketingName.IgnoreCaseContains("9SFSR") || strMarketingName.IgnoreCaseContains("9SFR") || strMarketingName.IgnoreCaseContains("9SER") || strMarketingName.IgnoreCaseContains("9SDR"))
                    {
                        return true;
                    }
                }
                else if (strMarketingName.IgnoreCaseContains("GF63", "Thin"))
                {
                    //9SCS 9SCX 9S(C)SR 9S(C)XR • GF63 THIN!!!
                    if (strMarketingName.IgnoreCaseContains("9SCS") || strMarketingName.IgnoreCaseContains("9SCSR") || strMarketingName.IgnoreCaseContains("9SCX") || strMarketingName.IgnoreCaseContains("9SCXR"))
                    {
                        return true;
                    }
                }
                else if (strMarketingName.IgnoreCaseContains("GF75", "Thin"))
                {
                    if (strMarketingName.IgnoreCaseContains("9SCS") || strMarketingName.IgnoreCaseContains("9SCSR") || strMarketingName.IgnoreCaseContains("9SCSK") || strMarketingName.IgnoreCaseContains("9SCX") || strMarketingName.IgnoreCaseContains("9SCXR") || strMarketingName.IgnoreCaseContains("9SCXK"))
                    {
                        return true;
                    }
                }
                else if (strMarketingName.IgnoreCaseContains("GF65", "Thin"))
                {
                    if (strMarketingName.IgnoreCaseContains("9SEX") || strMarketingName.IgnoreCaseContains("9SEXR"))
                    {
                       return true;
                   }
                }
            }

            // Also reached when no family keyword pair matches at all.
            return false;
        }
    }
}
