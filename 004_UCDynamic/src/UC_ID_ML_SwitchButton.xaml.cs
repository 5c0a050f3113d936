namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_ID_ML_SwitchButton.xaml
    /// </summary>
    public partial class UC_ID_ML_SwitchButton
    {
        /// <summary>
        /// Code-behind only builds the XAML tree; toggle and settings button logic is wired
        /// elsewhere.
        /// </summary>
        public UC_ID_ML_SwitchButton()
        {
            InitializeComponent();
        }
    }
}
