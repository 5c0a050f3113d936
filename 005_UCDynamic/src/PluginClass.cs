/*
 * Links the Live Update page to the host through IPlugin_UI. The identity calls return the
 * DataCenter strings, and the host's component id, platform data and feedback handler are stored
 * in DataCenter. MainEntry builds the page and passes back its result. MapToContent adds that same
 * page, so MainEntry has to run before it.
 */
using System;
using System.Windows.Controls;
using CS_CommonAPI;

namespace UC_Dynamic
{
    public class PluginClass : IPlugin_UI
    {
        private UC_NB_Update _Update = null;

        public void ComponentID(int ID)
        {
            DataCenter.ComponentID = ID;
        }
        public string ComponentName()
        {
            return DataCenter.ComponentName;
        }
        public string[] FeatureName()
        {
            return DataCenter.FeatureName;
        }
        public string[] DisplayName()
        {
            return DataCenter.DisplayName;
        }
        /// <summary>
        /// Creates the page; MapToContent then puts it in the host's grid.
        /// </summary>
        public int MainEntry()
        {
            // A new page is built on each call, and _Update then refers to the newest one.
            _Update = new UC_NB_Update();
            return _Update.MainEntry();
        }
        public void MapToContent(string DisplayName, Grid Grid_Content)
        {
            Grid_Content.Children.Add(_Update);
        }
        public void Release()
        {

        }

        public void Transfer_StructData(Struct_PlatformInfo PlatformInfo)
        {
            DataCenter.PlatformInfo = PlatformInfo;
        }

        public byte[] Transfer_Command(byte[] SourceData)
        {
            // Commands from the host get no reply from this plug-in.
            return null;
        }

        public void Transfer_ToUI(CommandHandler FeedBackHandler)
        {
            // The handler is kept in DataCenter, where other code can reach it to send commands to
            // the host's targets.
            DataCenter.Transfer_ToUI = FeedBackHandler;
        }
    }
}
