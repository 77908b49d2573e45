/*
 * Connects the SR_KJ window's input events to its handlers: a text style gets key-up and
 * focus-loss handlers, and a date picker sends calendar closing and date changes to one handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows.Threading;

namespace renbevia
{
    /// <summary>
    /// SR_KJ.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_KJ : Window
    {
        // テキスト入力用スタイルにイベントを設定
        private void AttachTextStyleEvents(Style style)
        {
            if (style == null)
            {
                return;
            }
            // Add these before the style is applied to any element, since WPF seals a style once
            // it is in use and its setters can no longer change.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        // 日付選択にイベントを設定
        private void AttachDatePickerEvents(DatePicker datePicker)
        {
            if (datePicker == null)
            {
                return;
            }
            datePicker.CalendarClosed += new RoutedEventHandler(DatePicker_CalendarClosed);
            // Picking a date from the calendar can raise both events, so the shared handler may
            // run twice.
            datePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(DatePicker_CalendarClosed);
        }
    }
}
