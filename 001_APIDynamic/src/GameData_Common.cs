namespace API_Dynamic
{
    /// <summary>
    /// Plain holder for what one registry uninstall entry says about an installed game. Nothing
    /// here validates or fills the values, so any property may be null or zero until the caller
    /// sets it. The existing Bit comment gives 1 for a 32-bit and 2 for a 64-bit environment; the
    /// property itself accepts any int, so 0 means it was never set.
    /// </summary>
    public class GameData_Common
    {
        /// <summary>
        /// int Bit: Determine whether the game's operating environment is 32 [32] -1 / 64 [64] - 2
        /// </summary>
        public int Bit { get; set; }

        /// <summary>
        /// string KeyPath: This is the registry path by default when the program is installed
        /// </summary>
        public string KeyPath { get; set; }

        /// <summary>
        /// string DisplayIcon: This is the image path when the program is registered by default
        /// <para>不通用暂停复用
        /// <para>Not universal to reuse</para>
        /// </para>
        /// </summary>
        public string DisplayIcon { get; set; }

        /// <summary>
        /// string DisplayName: This is the registered program name by default
        /// <para>不通用暂停复用
        /// <para>Not universal to reuse</para>
        /// </para>
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// string InstallLocation: This is the installation path of the registered program by default
        /// </summary>
        public string InstallLocation { get; set; }

        /// <summary>
        /// string Publisher: This is the registered program publisher by default
        /// </summary>
        public string Publisher { get; set; }

        /// <summary>
        /// string CompareData: This is the full name of the dat or ini file compared to the install location
        /// </summary>
        public string CompareData { get; set; }
       
    }
}
