/*
 * Describes one downloadable entry as a data contract, with server-side fields such as link, file
 * and version, local-machine fields such as installed version and registry path, and UI state
 * flags. Most flags raise PropertyChanged so WPF bindings refresh. Four of them instead recompute
 * IsShowingGreyDownloadButton each time they are set. ToString gives the list label.
 * ConvertHtmlToRtb turns the HTML in Description into a read-only RichTextBox whose anchors become
 * hyperlinks that open only http or https addresses. Define_DriverDataList wraps a list of entries
 * for serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Documents;
using System.Diagnostics;
using System.Net;

namespace UC_Dynamic
{
    /// <summary>
    /// Each DataMember Name below is the key used in the serialized data. Renaming a C# property
    /// keeps the data format, while editing a Name attribute changes which key is read and written.
    /// </summary>
    [DataContract(Name = "Define_DriverData")]
    public class Driver : INotifyPropertyChanged
    {
        public enum CheckingUpdateType
        {
            Driver,
            Hotfix
        }
        public enum DriverCategory
        {
            Utility,
            Driver,
            BIOS,
            Firmware
        }
        public enum DeviceType
        {
            System,
            Display,
            Media,
            MTD,
            Network,
            Bluetooth,
            Mouse,
            HID,
            Utility
        }
        /// <summary>
        /// The Description attribute holds the display text for each value; for example USB_3_1
        /// reads "USB 3.1" and Lan_Wireless_Lan reads "LAN &amp; Wireless LAN".
        /// </summary>
        public enum DriverType
        {
            [Description("Audio")]
            Audio,
            [Description("Intel Management Engine")]
            Intel_Management_Engine,
            [Description("Card Reader")]
            Card_Reader,
            [Description("Chipset")]
            Chipset,
            [Description("Intel Rapid Storage Technology")]
            Intel_Rapid_Storage_Technology,
            [Description("VGA")]
            VGA,
            [Description("USB 3.1")]
            USB_3_1,
            [Description("LAN & Wireless LAN")]
            Lan_Wireless_Lan,
            [Description("LAN")]
            LAN,
            [Description("Wireless LAN")]
            Wireless_LAN,
            [Description("Bluetooth")]
            Bluetooth,
            [Description("TouchPad")]
            TouchPad,
            [Description("Radio Switch")]
            Radio_Switch,
            [Description("Thunderbolt")]
            Thunderbolt,
            [Description("Hotfix")]
            Hotfix,
            [Description("Utility")]
            Utility,
            [Description("UWP")]
            UWP
        }
        /// <summary>
        /// Values run through the download, unzip and install stages and end with the three failure
        /// states. CurrentStatus holds one of them.
        /// </summary>
        public enum ProcessStatus
        {
            InWaitingList,
            Downloading,
            DownloadCompleted,
            Unzipping,
            Unzipped,
            Installing,
            InstallCompleted,
            DownloadFailed,
            UnzipFailed,
            InstallFailed
        }
        /// <summary>
        /// Records how a local match was found, through the registry or a hardware ID. NULL means
        /// neither; it is the default value because it is listed first.
        /// </summary>
        public enum FoundInLocalBy
        {
            NULL,
            Registry,
            HardWareID
        }
        public enum VersionComparsionResult
        {
            LocalIsMissing,
            ServerIsMissing,
            SameVersion,
            LocalIsNewer,
            ServerIsNwer,
        }
        public enum ShowImage
        {
            Checkbox,
            Downloading,
            DownloadComplete,
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The ?. operator skips raising the event when nothing has subscribed. Callers pass the
        /// property name as a literal string, which must match the property exactly or bindings
        /// won't refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [DataMember(Name = "Type")]
        public string Type { get; set; }
        [DataMember(Name = "Category")]
        public string Category { get; set; }
        [DataMember(Name = "Name")]
        public string Name { get; set; }
        [DataMember(Name = "Version")]
        public string Version { get; set; }
        [DataMember(Name = "Release_date")]
        public string Release_date { get; set; }
        /// <summary>
        /// Has no DataMember, so serialization ignores it. It keeps DateTime.MinValue unless code
        /// sets it, and it is not filled from Release_date here.
        /// </summary>
        public DateTime ReleaseDate { get; set; }
        [DataMember(Name = "Guid")]
        public string Guid { get; set; }

        [DataMember(Name = "Siparam")]
        public string Siparam { get; set; }
        [DataMember(Name = "Link")]
        public string Link { get; set; }
        [DataMember(Name = "HtmlId")]
        public string HtmlId { get; set; }
        [DataMember(Name = "File")]
        public string File { get; set; }
        [DataMember(Name = "Description")]
        public string Description { get; set; }
        [DataMember(Name = "Size")]
        public string Size { get; set; }
        [DataMember(Name = "Upgrade_Guid")]
        public string Upgrade_Guid { get; set; }
        [DataMember(Name = "Crc")]
        public string Crc { get; set; }
        [DataMember(Name = "DeviceID")]
        public string DeviceID { get; set; }
        [DataMember(Name = "Other")]
        public string Other { get; set; }

        [DataMember(Name = "packageVersion")]
        public string packageVersion { get; set; } //Optional
        [DataMember(Name = "reboot")]
        public string reboot { get; set; } //Optional

        //From Local...
        [DataMember(Name = "DisplayVersion")]
        public string DisplayVersion { get; set; }
        /// <summary>
        /// Nullable, so an absent major or minor number stays null instead of reading as 0.
        /// </summary>
        [DataMember(Name = "VersionMajor")]
        public int? VersionMajor { get; set; }
        [DataMember(Name = "VersionMinor")]
        public int? VersionMinor { get; set; }
        [DataMember(Name = "InstallDate")]
        public string InstallDate { get; set; }
        [DataMember(Name = "InstallStatus")]
        public string InstallStatus { get; set; }
        /// <summary>
        /// These three fields start as true and empty strings for instances built with new. They
        /// are serialized like the properties around them.
        /// </summary>
        [DataMember(Name = "ExistsInLocalMachine")]
        public bool ExistsInLocalMachine = true;
        [DataMember(Name = "registryPathInLocal")]
        public string registryPathInLocal = "";
        [DataMember(Name = "hardwareIdInLocal")]
        public string hardwareIdInLocal = "";

        /// <summary>
        /// This is a public backing field. Writing it directly skips the PropertyChanged that the
        /// InstalledVersion setter raises.
        /// </summary>
        public string _installedVersion;
        [DataMember(Name = "InstalledVersion")]
        public string InstalledVersion
        {
            get { return _installedVersion; }
            set
            {
                _installedVersion = value;
                OnPropertyChanged("InstalledVersion");
            }
        }


        [DataMember(Name = "InstallLocation")]
        public string InstallLocation { get; set; }
        [DataMember(Name = "ReleaseType")]
        public string ReleaseType { get; set; }
        [DataMember(Name = "ParentDisplayName")]
        public string ParentDisplayName { get; set; }
        [DataMember(Name = "SystemComponent")]
        public int? SystemComponent { get; set; }
        [DataMember(Name = "SizeInt")]
        public int SizeInt { get; set; }

        /// <summary>
        /// IsVisible and IsVisibleCheckBox start true, while the other notifying booleans below
        /// start false.
        /// </summary>
        private bool _isVisible = true;
        [DataMember(Name = "IsVisible")]
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
        private bool _isVisibleCheckBox = true;
        [DataMember(Name = "IsVisibleCheckBox")]
        public bool IsVisibleCheckBox
        {
            get { return _isVisibleCheckBox; }
            set
            {
                _isVisibleCheckBox = value;
                OnPropertyChanged("IsVisibleCheckBox");
            }
        }
        private bool _isChecked;
        [DataMember(Name = "IsChecked")]
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
        private bool _isDownloadCompleted;
        [DataMember(Name = "IsDownloadCompleted")]
        public bool IsDownloadCompleted
        {
            get { return _isDownloadCompleted; }
            set
            {
                _isDownloadCompleted = value;
                OnPropertyChanged("IsDownloadCompleted");
            }
        }
        private bool _isDownloading;
        [DataMember(Name = "IsDownloading")]
        public bool IsDownloading
        {
            get { return _isDownloading; }
            set
            {
                _isDownloading = value;
                OnPropertyChanged("IsDownloading");
            }
        }
        /// <summary>
        /// Plain field with no DataMember and no notification, so it isn't serialized and a binding
        /// won't see changes. It starts at InWaitingList, the first enum value.
        /// </summary>
        public ProcessStatus CurrentStatus;

        private bool _isInstalledInWow6432Node;
        /// <summary>
        /// Unlike the visibility flags, this setter stores the value without raising
        /// PropertyChanged.
        /// </summary>
        [DataMember(Name = "IsInstalledInWow6432Node")]
        public bool IsInstalledInWow6432Node
        {
            get => _isInstalledInWow6432Node;
            set => _isInstalledInWow6432Node = value;
        }
        [DataMember(Name = "Publisher")]
        public string Publisher { get; set; }
        [DataMember(Name = "EstimatedSize")]
        public int? EstimatedSize { get; set; }
        [DataMember(Name = "FoundIn")]
        public FoundInLocalBy FoundIn { get; set; }
        [DataMember(Name = "DriverVersion")]
        public string DriverVersion { get; set; }
        [DataMember(Name = "DescriptionLink")]
        public string DescriptionLink { get; set; }
        [DataMember(Name = "TempFolderPath")]
        public string TempFolderPath { get; set; }

        /// <summary>
        /// Serialized public field starting at 0. Nothing in this class changes it.
        /// </summary>
        [DataMember(Name = "RebootCounter")]
        public int RebootCounter = 0;

        /// <summary>
        /// One of four inputs to IsShowingGreyDownloadButton. Its setter recomputes that flag but
        /// raises no PropertyChanged of its own.
        /// </summary>
        private bool _serverHasNewerVersion;
        [DataMember(Name = "ServerHasNewerVersion")]
        public bool ServerHasNewerVersion
        {
            get { return _serverHasNewerVersion; }
            set
            {
                _serverHasNewerVersion = value;
                Update_IsShowingGreyDownloadButton_Flag();
            }
        }

        /// <summary>
        /// When set to true, this forces the grey download button off whatever the other inputs
        /// are.
        /// </summary>
        private bool _isHiddingAllButton = false;
        [DataMember(Name = "IsHiddingAllButton")]
        public bool IsHiddingAllButton
        {
            get { return _isHiddingAllButton; }
            set
            {
                _isHiddingAllButton = value;
                Update_IsShowingGreyDownloadButton_Flag();
            }
        }

        /// <summary>
        /// This value is derived from four other flags. A value assigned directly is overwritten
        /// the next time ServerHasNewerVersion, IsHiddingAllButton, IsShowingInstallButton or
        /// IsShowingProgressBar is set, and that includes a deserialized value whenever one of
        /// those members is set after it.
        /// </summary>
        private bool _isShowingGreyDownloadButton;
        [DataMember(Name = "IsShowingGreyDownloadButton")]
        public bool IsShowingGreyDownloadButton
        {
            get { return _isShowingGreyDownloadButton; }
            set { _isShowingGreyDownloadButton = value; }
        }

        /// <summary>
        /// Independent of the grey-button logic; setting it changes no other flag.
        /// </summary>
        private bool _isShowingDownloadButton;
        [DataMember(Name = "IsShowingDownloadButton")]
        public bool IsShowingDownloadButton
        {
            get { return _isShowingDownloadButton; }
            set { _isShowingDownloadButton = value; }
        }

        private bool _isShowingInstallButton;
        [DataMember(Name = "IsShowingInstallButton")]
        public bool IsShowingInstallButton
        {
            get { return _isShowingInstallButton; }
            set
            {
                _isShowingInstallButton = value;
                Update_IsShowingGreyDownloadButton_Flag();
            }
        }

        private bool _isShowingProgressBar;
        [DataMember(Name = "IsShowingProgressBar")]
        public bool IsShowingProgressBar
        {
            get { return _isShowingProgressBar; }
            set
            {
                _isShowingProgressBar = value;
                Update_IsShowingGreyDownloadButton_Flag();
            }
        }

        /// <summary>
        /// The grey button shows only when all four inputs are false. For example, with all four
        /// false the flag becomes true; setting IsShowingProgressBar to true turns it false, and
        /// setting it back to false makes it true again. IsShowingDownloadButton plays no part in
        /// this.
        /// </summary>
        private void Update_IsShowingGreyDownloadButton_Flag()
        {
            IsShowingGreyDownloadButton = !_serverHasNewerVersion
            && !_isShowingInstallButton
            && !_isShowingProgressBar
            && !_isHiddingAllButton;
        }

        [DataMember(Name = "IsFirstItemInGroup")]
        public bool IsFirstItemInGroup
        {
            get { return _isFirstItemInGroup; }
            set
            {
                _isFirstItemInGroup = value;
                OnPropertyChanged("IsFirstItemInGroup");
            }
        }
        private bool _isFirstItemInGroup;

        [DataMember(Name = "PathToDownloadedFile")]
        public string PathToDownloadedFile { get; set; }
        /// <summary>
        /// Entries whose Guid is "UWP", in any letter case, show only their name, or an empty
        /// string when Name is null. Any other entry shows name and version, such as "Audio : 1.2".
        /// With both values null it shows " : ", because string concatenation treats null as empty.
        /// </summary>
        public override string ToString()
        {
            if (Guid != null && Guid.ToUpper().Equals("UWP"))
            {
                return Name == null ? "" : Name;
            }
            else
            {
                return Name + " : " + DisplayVersion;
            }
        }

        /// <summary>
        /// Stores the value without raising PropertyChanged.
        /// </summary>
        [DataMember(Name = "IsShowingUwpButton")]
        public bool IsShowingUwpButton
        {
            get { return _isShowingUwpButton; }
            set { _isShowingUwpButton = value; }
        }
        private bool _isShowingUwpButton;

        [DataMember(Name = "OS")]
        public string OS { get; set; }

        /// <summary>
        /// Not a data member. ConvertHtmlToRtb creates a new box and assigns it here on every call,
        /// replacing any earlier one.
        /// </summary>
        public System.Windows.Controls.RichTextBox Description_RichTextBox { get; set; }
        /// <summary>
        /// A single red brush that this instance shares with every hyperlink it creates.
        /// </summary>
        public SolidColorBrush ToolTip_HyperLinkFontColor = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        /// <summary>
        /// Always creates a new styled, read-only RichTextBox. IsDocumentEnabled lets its
        /// hyperlinks respond to clicks. When Description is null or empty, the method returns with
        /// the box left empty.
        /// </summary>
        public void ConvertHtmlToRtb()
        {
            Description_RichTextBox = new System.Windows.Controls.RichTextBox();
            Description_RichTextBox.Background = new SolidColorBrush(Colors.Transparent);
            Description_RichTextBox.BorderThickness = new System.Windows.Thickness(0);
            Description_RichTextBox.Margin = new System.Windows.Thickness(30);
            Description_RichTextBox.FontFamily = new System.Windows.Media.FontFamily("Segoe UI");
            Description_RichTextBox.FontSize = 32;

            Description_RichTextBox.IsDocumentEnabled = true;
            Description_RichTextBox.IsReadOnly = true;


            System.Windows.Documents.Paragraph paragraph_1 = new System.Windows.Documents.Paragraph();
            paragraph_1.Margin = new System.Windows.Thickness(0);
            string html = Description;
            string new_url = "";
            if (!string.IsNullOrEmpty(html))
            {
                // Only the exact lowercase "<br>" is replaced, because Replace is ordinal and
                // case-sensitive. Forms such as "<BR>" or "<br/>" stay in the text.
                html = html.Replace("<br>", "\r\n");
                // The parser reads an HTML-decoded copy only to find anchors and their href
                // values. The text that is cut into inlines below is the undecoded html string.
                var parser = new NB_Support.HtmlParser(WebUtility.HtmlDecode(html));
                bool isContainLink = false;
                NB_Support.HtmlTag tag;
                // Each anchor the parser finds is processed against the first "<a" still left in
                // html. Text is removed from the front as it is used, so anchors are consumed in
                // the order they appear.
                while (parser.ParseNext("a", out tag))
                {
                    if (tag.Attributes.TryGetValue("href", out string url))
                    {
                        isContainLink = true;
                        new_url = url;
                        // The "http" check ignores case, so both "http" and "https" addresses pass
                        // unchanged. A relative href gets the site root prepended, so "/d" and "d"
                        // both become root plus "/d".
                        if (!new_url.StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (new_url.StartsWith("/", StringComparison.InvariantCultureIgnoreCase))
                            {
                                new_url = "http://www.vendor.example" + new_url;
                            }
                            else
                            {
                                new_url = "http://www.vendor.example/" + new_url;
                            }
                        }
                        // Anything thrown in this block, such as new Uri rejecting new_url, stops
                        // work on this anchor. The html string stays as far as it had been cut,
                        // and the loop moves on to the next anchor.
                        try
                        {
                            // Worked example for html "See <a href=\"/d\">here</a> now":
                            // startIndex is 4 and endIndex is 16. The 13-character opening tag is
                            // removed, leaving "See here</a> now".
                            int startIndex = html.IndexOf("<a", StringComparison.InvariantCultureIgnoreCase);
                            int endIndex = html.IndexOf(">", startIndex, StringComparison.InvariantCultureIgnoreCase);
                            html = html.Remove(startIndex, endIndex - startIndex + 1);
                            // The text before the anchor, "See " in the example, becomes a plain
                            // run. Removing it leaves html starting at the link text, "here</a>
                            // now".
                            var regularText = html.Substring(0, startIndex);
                            paragraph_1.Inlines.Add(regularText);
                            html = html.Remove(0, startIndex);

                            int endIndex2 = html.IndexOf("</a>", StringComparison.InvariantCultureIgnoreCase);
                            string link_name = "";
                            //remove 如果有<span，需remove 掉</span>
                            try
                            {
                                int spab = html.IndexOf("<span", StringComparison.InvariantCultureIgnoreCase);
                                if (spab >= 0 && spab < endIndex2)//</a>之前要有span
                                {
                                    // Only the opening span tag, up to its first ">", is removed.
                                    // The closing span is handled below.
                                    int end_spab = html.IndexOf(">", spab, StringComparison.InvariantCultureIgnoreCase);
                                    html = html.Remove(spab, (end_spab - spab) + 1);
                                }
                            }
                            catch (Exception) { /*pass*/}

                            //href link_name: remove </a> or </span></a>
                            endIndex2 = html.IndexOf("</a>", StringComparison.InvariantCultureIgnoreCase);//記得重取</a> position
                            int span_endIndex2 = -1;
                            try
                            {
                                span_endIndex2 = html.IndexOf("</span>", StringComparison.InvariantCultureIgnoreCase);
                            }
                            catch (Exception) { /*pass*/}
                            // When a closing span comes before the closing anchor, the link text
                            // ends at the span and both closing tags are removed. Otherwise the
                            // link text runs to the closing anchor. In the example, link_name is
                            // "here" and html becomes "here now".
                            if (span_endIndex2 >= 0 && span_endIndex2 < endIndex2)// </a>之前要有</span>
                            {
                                link_name = html.Substring(0, span_endIndex2);
                                html = html.Remove(span_endIndex2, "</span>".Length);
                                endIndex2 = html.IndexOf("</a>", StringComparison.InvariantCultureIgnoreCase);//記得重取</a> position
                                if (endIndex2 >= 0)
                                {
                                    html = html.Remove(endIndex2, "</a>".Length);
                                }
                            }
                            else
                            {
                                link_name = html.Substring(0, endIndex2);
                                html = html.Remove(endIndex2, "</a>".Length);
                            }
                            // Removes the link text so html now starts with the text after the
                            // anchor, " now" in the example.
                            html = html.Remove(0, link_name.Length);

                            var Link_B = new Hyperlink();
                            Link_B.Foreground = ToolTip_HyperLinkFontColor;
                            Link_B.IsEnabled = true;
                            Link_B.Inlines.Add(link_name);
                            Link_B.NavigateUri = new Uri(new_url);
                            // Clicks open only absolute http or https URIs, through Process.Start
                            // with the URI string. Any other scheme is ignored.
                            Link_B.RequestNavigate += (sender, args) =>
                            {
                                if (args.Uri.IsAbsoluteUri
                                    && (args.Uri.Scheme == Uri.UriSchemeHttp || args.Uri.Scheme == Uri.UriSchemeHttps))
                                {
                                    Process.Start(args.Uri.AbsoluteUri);
                                }
                            };

                            paragraph_1.Inlines.Add(Link_B);

                            // Text after the last anchor is added here as a trailing run, " now"
                            // in the example. While another "<a" remains, that text is kept and
                            // becomes the next iteration's leading run.
                            startIndex = html.IndexOf("<a", StringComparison.InvariantCultureIgnoreCase);
                            if (startIndex < 0 && html.Length > 0)
                            {
                                paragraph_1.Inlines.Add(html);
                            }
                        }
                        catch (Exception) { }
                    }
                }
                // When no anchor with an href was found, the whole original Description is added
                // as one run, including any tags it holds.
                if (isContainLink == false)
                {
                    paragraph_1.Inlines.Add(Description);
                }
                // Clearing before the add leaves the document with exactly one paragraph.
                if (Description_RichTextBox.Document.Blocks.Count > 0)
                {
                    Description_RichTextBox.Document.Blocks.Clear();
                }
                Description_RichTextBox.Document.Blocks.Add(paragraph_1);
            }
        }

    }

    /// <summary>
    /// Root wrapper for serialization, so a list of entries is read and written under the member
    /// name "Define_DriverData".
    /// </summary>
    [DataContract(Name = "Define_DriverDataList")]
    public class Define_DriverDataList
    {
        [DataMember(Name = "Define_DriverData")]
        public List<Driver> List_Define_DriverData { get; set; }
    }
}
