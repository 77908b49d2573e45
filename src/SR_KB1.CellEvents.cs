using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renbevia
{
    /// <summary>
    /// Interaction logic for SR_KB1.xaml
    /// </summary>
    public partial class SR_KB1 : Window
    {
        /// <summary>
        /// Builds the editing style shared by the window's text fields.
        /// </summary>
        private Style CreateTextEditingStyle()
        {
            Style style = new Style(typeof(TextBox));
            // Event setters wire every TextBox using this style to the same handlers, which must
            // read the field from the sender.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
            return style;
        }

        /// <summary>
        /// Hooks a date picker so that closing the calendar and changing the date share one handler.
        /// </summary>
        private void ConnectDatePicker(DatePicker datePicker)
        {
            datePicker.CalendarClosed += DatePicker_CalendarClosed;
            // Picking a date raises both events, so the handler can run twice per pick. Its
            // argument must be RoutedEventArgs so it fits both delegate types.
            datePicker.SelectedDateChanged += DatePicker_CalendarClosed;
        }
    }
}
