/*
 * Re-runs the window's search from its inputs: text boxes pass themselves to prepareSearch on
 * key-up and focus loss, while date pickers clear the grid's cell selection, build a query with
 * readySearch and pass it to show.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace renbevia
{
    /// <summary>
    /// SR_HL.xaml 的互動邏輯
    /// </summary>
    public partial class SR_HL : Window
    {
        private void AddSearchBoxSetters(Style style)
        {
            // These handlers cast the sender to TextBox, so the style should target text boxes.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        private void AttachDatePickerHandlers(DatePicker datePicker)
        {
            datePicker.CalendarClosed += DatePicker_CalendarClosed;
            // SelectedDateChanged passes SelectionChangedEventArgs, a RoutedEventArgs subtype, so
            // one handler serves both events and a typed date also refreshes.
            datePicker.SelectedDateChanged += DatePicker_CalendarClosed;
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            prepareSearch((TextBox)sender);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            prepareSearch((TextBox)sender);
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DataGrid1.UnselectAllCells();
            var query = readySearch();
            show(query);
        }
    }
}
