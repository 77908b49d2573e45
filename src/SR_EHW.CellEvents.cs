using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renbevia
{
    /// <summary>
    /// 5-1 BN暗記樺轅梧据蕋亓
    /// </summary>
    public partial class SR_EHW : Window
    {
        /// <summary>
        /// Adds the key-up and lost-focus handlers to a text input style.
        /// </summary>
        private void ConnectTextStyle(Style style)
        {
            // Setters must be added before the style is first used, since a sealed style throws on
            // change.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        /// <summary>
        /// Hooks a date picker so that closing the calendar and changing the date are both handled.
        /// </summary>
        private void ConnectDatePicker(DatePicker picker)
        {
            picker.CalendarClosed += new RoutedEventHandler(DatePicker_CalendarClosed);
            // The same handler serves both events, binding because SelectionChangedEventArgs
            // derives from RoutedEventArgs, so picking a date from the calendar can run it twice.
            picker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(DatePicker_CalendarClosed);
        }
    }
}
