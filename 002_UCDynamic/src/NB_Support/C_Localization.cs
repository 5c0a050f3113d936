/*
 * Maps the current UI culture to a language resource name and swaps the element's language
 * dictionary to it through C_Layout.ReplaceResourcesFile, falling back to Resx_Lang_en-US when the
 * culture is not one it knows.
 */
using System;
using System.Windows;
using System.Globalization;

namespace NB_Support
{
    internal static class C_Localization
    {
        internal static string GetCurrentUILanguageResourceName()
        {
            // Culture names split on '-' into language first, then script or region, e.g.
            // zh-Hant-TW gives zh, Hant, TW.
            string[] languageCultureDisplayInfo = System.Globalization.CultureInfo.CurrentUICulture.Name.Split('-');
            string ResourceName = "Resx_Lang_en-US";
            // index == 0, language code
            // index == 1, culture code
            // example :  en-US, language code is "en",culture code is "US"
            if (languageCultureDisplayInfo == null || languageCultureDisplayInfo.Length < 1)
            {
                return ResourceName;
            }
            switch (languageCultureDisplayInfo[0])
            {
                case "en":
                    break;
                case "zh":
                    // A bare zh with no second part keeps the en-US default.
                    if (languageCultureDisplayInfo.Length > 1)
                    {
                        // Only the second part is checked, so zh-Hant-TW matches through Hant
                        // while zh-Hans-HK goes to zh-CN.
                        if (languageCultureDisplayInfo[1] == "TW" ||
                            languageCultureDisplayInfo[1] == "Hant" ||
                            languageCultureDisplayInfo[1] == "HK" ||
                            languageCultureDisplayInfo[1] == "MO" ||
                            languageCultureDisplayInfo[1] == "CHT")
                        {
                            ResourceName = "Resx_Lang_zh-TW";
                        }
                        else
                        {
                            ResourceName = "Resx_Lang_zh-CN";
                        }
                    }
                    break;
                case "de":
                case "es":
                case "fr":
                case "it":
                case "ja":
                case "ko":
                case "nl":
                case "pl":
                case "pt":
                case "tr":
                case "ru":
                    // These languages use one resource per language regardless of region, e.g.
                    // fr-CA gives Resx_Lang_fr.
                    ResourceName = "Resx_Lang_" + languageCultureDisplayInfo[0];
                    break;
                // Other languages, and the invariant culture whose empty name yields one empty
                // part, keep Resx_Lang_en-US.
                default:
                    break;
            }

            return ResourceName;
        }
        internal static void ChangeToCurrentUILanguage(FrameworkElement frameworkElement)
        {
            string originalFileName = "Resx_Lang_en-US";
            string newFileName = GetCurrentUILanguageResourceName();
            try
            {
                // With en-US as the original, an en-US dictionary is rewritten directly; failing
                // that, any dictionary containing Resx_Lang_ is rebuilt, so switching works even
                // after a previous switch.
                C_Layout.ReplaceResourcesFile(originalFileName, newFileName, "Resx_Lang_", frameworkElement);
            }
            catch (Exception e)
            {
                Console.WriteLine("Change language failed. " + e.Message);
            }
           
        }
    }
}
