/*
 * Input helpers for the SR_LE window: closing a date picker's calendar moves focus onward, and
 * text boxes reapply the IME mode on key release and focus loss.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renbevia
{
    /// <summary>
    /// SR_LE.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_LE : Window
    {

        /// <summary>
        /// 日付コンボ操作
        /// </summary>
        private void DatePicker_CalendarClosed(object sender, EventArgs e)
        {
            var dqry = sender as DatePicker;
            // The null-conditional call does nothing when the sender is not a DatePicker.
            dqry?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// テキスト IMEモード
        /// </summary>
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            // The sender must be a TextBox, or the cast throws.
            ImeControl.SetIMEMode((TextBox)sender);
        }

        /// <summary>
        /// テキスト IMEモード解除
        /// </summary>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            ImeControl.SetIMEMode((TextBox)sender);
        }
    }
}
