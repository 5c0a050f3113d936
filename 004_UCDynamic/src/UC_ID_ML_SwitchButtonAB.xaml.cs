namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_ID_ML_SwitchButtonAB.xaml
    /// </summary>
    public partial class UC_ID_ML_SwitchButtonAB
    {
        /// <summary>
        /// Same layout as UC_ID_ML_SwitchButton, but holds the voice command toggle and info
        /// button.
        /// </summary>
        public UC_ID_ML_SwitchButtonAB()
        {
            InitializeComponent();
        }
    }
}
