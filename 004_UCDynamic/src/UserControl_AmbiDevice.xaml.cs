using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic
{
    /// <summary>
    /// One found ambient-link device in the connect page's list. Rows are 174 px apart, and both
    /// buttons carry the row position in their Tag.
    /// </summary>
    public partial class UserControl_AmbiDevice : UserControl
    {
        public enum AmbiDeviceType
        {
            Hue,
            Nanoleaf,
            Nanoleaf_Canvas
        }

        public int index;
        public string Id;
        public AmbiDeviceType DeviceType;
        public bool IsChecked = false;

        public UserControl_AmbiDevice(int _index, string _id, AmbiDeviceType _type, string host_name, bool connection)
        {
            InitializeComponent();
            index = _index;
            Id = _id;
            DeviceType = _type;
            device_type.Content = _type.ToString();
            device_name.Content = host_name;
            device_state.Content = connection ? "Connected" : "Not connected";
            btnRefresh.Tag = _index;
            btnDelete.Tag = _index;
            Margin = new Thickness(0, _index * 174, 0, 0);
        }

        public void SetCheckedState(bool state)
        {
            _Border.BorderBrush = state ? new SolidColorBrush(Color.FromRgb(237, 28, 36)) : Brushes.Gray;
        }
    }
}
