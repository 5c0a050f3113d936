/*
 * Profile row that stamps its position into the Tag of its delete, save and load buttons and its
 * name box, so shared handlers can tell which row raised an event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic
{
    public partial class UserControl_ProfileItem : UserControl
    {
        public int index = -1;
        public UserControl_ProfileItem()
        {
            InitializeComponent();
            ProfileName.CaretBrush = new SolidColorBrush(Color.FromRgb(160, 160,160));
        }

        public void SetIndex(int ind)
        {
            index = ind;
            Button_Delete.Tag = index.ToString();
            Button_Save.Tag = index.ToString();
            Button_Load.Tag = index.ToString();
            ProfileName.Tag = index.ToString();
        }
    }
}
