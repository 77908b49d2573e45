/*
 * Wires key-release and focus-loss handlers into a text input style, and routes both of a date
 * picker's events to one shared handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Drawing.Printing;

namespace renbevia {
    /// <summary>
    /// SR_KL.xaml 的互動邏輯
    /// </summary>
    public partial class SR_KL : Window {
        // 文字輸入樣式：放開按鍵與失去焦點時的處理
        private void AttachTextInputEvents(Style style) {
            // Setters can only be added while the style is unsealed, so this must run before the
            // style is applied or used.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        // 日期選擇：關閉日曆與變更日期時的處理
        private void AttachDatePickerEvents(DatePicker datePicker) {
            datePicker.CalendarClosed += new RoutedEventHandler(DatePicker_CalendarClosed);
            // This reuses the closed-calendar handler, which works because
            // SelectionChangedEventArgs derives from RoutedEventArgs.
            datePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(DatePicker_CalendarClosed);
        }
    }
}
