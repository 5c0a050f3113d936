/*
 * Picks a skin for a WPF element and swaps its merged resource dictionaries to match.
 * ChangeToSelectedLayout lets a registry integer override the shared
 * UC_Dynamic.DataCenter.PlatformInfo.UI_Platform value. It then maps that value to a skin name and
 * hands it to ReplaceResourcesFile, which C_Localization also uses for language dictionaries.
 * ReplaceResourcesFile rewrites dictionary Source URIs in place, so the element's resources change
 * once it returns.
 */
using System;
using CS_CommonAPI;
using System.Windows;
using System.Linq;

namespace NB_Support
{
    internal static class C_Layout
    {
        internal static void ChangeToSelectedLayout(FrameworkElement frameworkElement)
        {
            try
            {
                try
                {
                    // Only 1, 2 or 3 override the platform; any other number leaves UI_Platform as
                    // it was. An exception here skips the skin switch below and goes to the
                    // fallback catch.
                    int Layout_Index = C_Registry.GetKeyIntValue("Component\\SDK", "Force_UI");
                    switch (Layout_Index)
                    {
                        case 1:
                            UC_Dynamic.DataCenter.PlatformInfo.UI_Platform = 1;
                            break;
                        case 2:
                            UC_Dynamic.DataCenter.PlatformInfo.UI_Platform = 2;
                            break;
                        case 3:
                            UC_Dynamic.DataCenter.PlatformInfo.UI_Platform = 3;
                            break;
                    }

                    // Platform 1 rewrites the DC skin to its own name, 3 selects CM, and 2 or any
                    // other value selects the CC skin.
                    switch (UC_Dynamic.DataCenter.PlatformInfo.UI_Platform)
                    {
                        case 1:
                            ReplaceResourcesFile("Resource_Skin_DC", "Resource_Skin_DC", "Resource_Skin", frameworkElement);
                            break;
                        case 2:
                            ReplaceResourcesFile("Resource_Skin_DC", "Resource_Skin_CC", "Resource_Skin", frameworkElement);
                            break;
                        case 3:
                            ReplaceResourcesFile("Resource_Skin_DC", "Resource_Skin_CM", "Resource_Skin", frameworkElement);
                            break;
                        default:
                            ReplaceResourcesFile("Resource_Skin_DC", "Resource_Skin_CC", "Resource_Skin", frameworkElement);
                            break;

                    }
                    
                }
                catch (Exception)
                {
                    // After a failure the CC skin is applied only when IsPrestige is set;
                    // otherwise resources stay untouched.
                    if (UC_Dynamic.DataCenter.PlatformInfo.IsPrestige)
                    {
                        ReplaceResourcesFile("Resource_Skin_DC", "Resource_Skin_CC", "Resource_Skin", frameworkElement);
                    }
                }


            
            }
            catch (Exception e)
            {
             
                // Errors, including any thrown by the fallback replacement, are only written to
                // the console and not passed to the caller.
                Console.WriteLine(e.Message);
            }
        }

        internal static void ReplaceResourcesFile(string originalResxFileName,string newResxFileName, string ResxFileNameKeyword, FrameworkElement frameworkElement)
        {
            // if frameworkElement.Resource.MergedDictionaries has originalResxFileName, replace it with newResxFileName.
            // else replace every dictionary whose source contains ResxFileNameKeyword with newResxFileName.

            if (frameworkElement.Resources.MergedDictionaries.Any(x => x.Source.AbsoluteUri.Contains(originalResxFileName)))
            {
                // Every dictionary whose URI contains the original name gets that substring
                // replaced, e.g. .../Resx_Lang_en-US.xaml with new name Resx_Lang_fr becomes
                // .../Resx_Lang_fr.xaml.
                foreach (ResourceDictionary dictionary in frameworkElement.Resources.MergedDictionaries)
                {
                    if (dictionary.Source.AbsoluteUri.Contains(originalResxFileName))
                    {
                        dictionary.Source = new Uri(dictionary.Source.AbsoluteUri.Replace(originalResxFileName, newResxFileName));
                    }
                }
            }
            else
            {
                // This branch runs only when the original name itself contains the keyword, so a
                // dictionary already switched away from the original name can still be switched
                // again.
                if (originalResxFileName.Contains(ResxFileNameKeyword))
                {
                    foreach (ResourceDictionary dictionary in frameworkElement.Resources.MergedDictionaries)
                    {
                        if (dictionary.Source.AbsoluteUri.Contains(ResxFileNameKeyword))
                        {
                            string originalfileFullName = dictionary.Source.AbsoluteUri;
                            // Everything from the keyword on, extension included, is dropped and
                            // rebuilt: .../Resx_Lang_de.xaml with keyword Resx_Lang_ and new name
                            // Resx_Lang_fr becomes .../Resx_Lang_fr.xaml.
                            string replaceFilePathWithoutResxFileName = originalfileFullName.Substring(0,originalfileFullName.IndexOf(ResxFileNameKeyword));
                            string replaceFileFullName = replaceFilePathWithoutResxFileName + newResxFileName+ ".xaml";
                            dictionary.Source = new System.Uri(replaceFileFullName);
                        }
                    }
                }
            }
            
        }
    }
}
