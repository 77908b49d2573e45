using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace renbevia
{
    /// <summary>
    /// Interaction logic for SR_FB.xaml
    /// </summary>
    public partial class SR_FB : Window
    {
        /// <summary>
        /// Adds the key-up and lost-focus handlers shared by the text field styles.
        /// </summary>
        private void AddTextStyleHandlers(Style style)
        {
            // Setters must be added before the style is first applied, because WPF seals a used
            // style and adding to it then throws.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        /// <summary>
        /// Hooks the date picker so that closing the calendar and changing the date run the same handler.
        /// </summary>
        private void AttachDatePickerHandlers(DatePicker datePicker)
        {
            datePicker.CalendarClosed += new RoutedEventHandler(DatePicker_CalendarClosed);
            // This works because SelectionChangedEventArgs derives from RoutedEventArgs, so one
            // handler fits both events. Picking a date can raise both, so the handler may run
            // twice.
            datePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(DatePicker_CalendarClosed);
        }
    }
}
