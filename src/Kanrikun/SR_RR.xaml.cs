/*
 * Copies dates picked in the From and To calendars into their text boxes and refreshes the window
 * through dataGridSelectCtrlUpdate, which also runs whenever a text box using Txt_LostFocus loses
 * focus.
 */
using renbevia.Properties;
using Condition;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renbevia
{
    public partial class SR_RR : Window
    {
        #region DatePicker関連 ***************************************************************

        private void DatePicker_CalendarClosed(Object sender, RoutedEventArgs e)
        {
            DatePicker Dt_Picker = sender as DatePicker;
            // Returns before any refresh when the sender is not a DatePicker or no date is
            // selected.
            if (Dt_Picker == null || !Dt_Picker.SelectedDate.HasValue) return;

            // A picker whose name matches neither constant changes no text but still reaches the
            // refresh below.
            switch (Dt_Picker.Name)
            {
                case Cls_ConditionSrRr.C_CONTROL_NAME_DatePickerFrom:
                    Txt_DatePickerFrom.Text = Dt_Picker.SelectedDate.Value.ToShortDateString();
                    // Keeps only the first 10 characters when the culture's short-date string is
                    // longer.
                    if ( Txt_DatePickerFrom.Text.Length > 10 ) this.Txt_DatePickerFrom.Text = Txt_DatePickerFrom.Text.Substring(0, 10);
                    break;
                case Cls_ConditionSrRr.C_CONTROL_NAME_DatePickerTo:
                    Txt_DatePickerTo.Text = Dt_Picker.SelectedDate.Value.ToShortDateString();
                    if ( Txt_DatePickerTo.Text.Length > 10 ) this.Txt_DatePickerTo.Text = Txt_DatePickerTo.Text.Substring(0, 10);
                    break;
            }

            dataGridSelectCtrlUpdate();
        }
        
        #endregion

        private void Txt_KeyUp(Object sender, KeyEventArgs e)
        {
        }        

        /// <summary>
        /// LostFocus
        /// </summary>
        private void Txt_LostFocus(Object sender, RoutedEventArgs e)
        {
            // Typed text goes through the same refresh as a calendar pick.
            dataGridSelectCtrlUpdate();
        }
    }
}
