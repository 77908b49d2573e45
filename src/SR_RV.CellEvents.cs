/*
 * Hooks shared edit handlers onto a text box style and onto each date picker passed in.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renbevia
{
    public partial class SR_RV : Window
    {
        private void AttachTextBoxHandlers(Style style)
        {
            // Because these go through the style, every text box using it gets these handlers.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        private void AttachDatePickerHandlers(DatePicker datePicker)
        {
            datePicker.CalendarClosed += DatePicker_CalendarClosed;
            // Shares the calendar-closed handler, so dates typed in also reach it.
            datePicker.SelectedDateChanged += DatePicker_CalendarClosed;
        }
    }
}
