using System;
using System.Windows;
using System.Windows.Input;
using System.Data.SqlClient;
using System.Windows.Controls;
using System.Windows.Threading;


namespace renbevia
{
    /// <summary>
    /// Interaction logic for SR_CP.xaml
    /// </summary>
    public partial class SR_CP : Window
    {
        /// <summary>
        /// Adds the key-up and lost-focus handlers of the editable text cells to a style.
        /// </summary>
        private void AttachTextHandlers(Style style)
        {
            // Setters must be added before the style is first applied, since WPF seals a style
            // once it is in use and further additions throw.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        /// <summary>
        /// Hooks a date picker so that closing its calendar or changing its date is handled.
        /// </summary>
        private void AttachDatePickerHandlers(DatePicker picker)
        {
            picker.CalendarClosed += new RoutedEventHandler(DatePicker_CalendarClosed);
            // The same handler runs for both events, so picking a date and then closing the
            // calendar can run it twice.
            picker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(DatePicker_CalendarClosed);
        }
    }
}
