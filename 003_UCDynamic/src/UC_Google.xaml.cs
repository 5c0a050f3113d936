using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// The Google sign-in page: starts the loopback sign-in of Class_Google, which opens the
    /// browser and ends in Class_Login.Social_Login_Result when the redirect arrives.
    /// </summary>
    public partial class UC_Google : UserControl
    {
        public UC_Google()
        {
            InitializeComponent();
            if (Class_Login.cs_Google == null)
                Class_Login.cs_Google = new Class_Google();
            Class_Login.cs_Google.Init();
        }
    }
}
