/*
 * Reformats a TextBox's or DatePicker's text through kClass.FormatText, using three
 * comma-separated settings read from the control's Tag; key-up and calendar-close swallow any
 * exception.
 */
using System;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.ActiveReports.Preview.WpfViewer;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace renbevia
{
    /// <summary>
    /// Interaction logic for SR_OB3.xaml
    /// </summary>
    public partial class SR_OB3 : Window
    {



        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {

                // Count is never negative, so this check passes even with an empty grid. Tag needs
                // at least three comma-separated parts: the first and third lose all spaces, and
                // the second is passed unchanged, so " d , 10, x " gives "d", " 10" and "x".
                int i = this.dataGrid.Items.Count;
                if (i >= 0)
                {
                    ((TextBox)sender).Text = kClass.FormatText(((TextBox)sender).Text.Trim(' '), ((TextBox)sender).Tag.ToString().Split(',')[0].Replace(" ", ""),
                                            ((TextBox)sender).Tag.ToString().Split(',')[1], ((TextBox)sender).Tag.ToString().Trim(' ').Replace(" ", "").Split(',')[2].Trim(' '));

                }
            }
            catch (Exception ss)
            { }




        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            // This reformats only when the grid has rows, and a short Tag throws here because
            // nothing catches it.
            if (this.dataGrid.Items.Count > 0)
            {
                ((TextBox)sender).Text = kClass.FormatText(((TextBox)sender).Text.Trim(' '), ((TextBox)sender).Tag.ToString().Split(',')[0].Replace(" ", ""),
                                            ((TextBox)sender).Tag.ToString().Split(',')[1], ((TextBox)sender).Tag.ToString().Trim(' ').Replace(" ", "").Split(',')[2].Trim(' '));
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (((DatePicker)sender).SelectedDate.HasValue && this.dataGrid.Items.Count > 0)
                {
                    ((DatePicker)sender).Text = ((DatePicker)sender).SelectedDate.Value.ToShortDateString();
                    // The selected date was written above as a culture short date string, so
                    // FormatText receives that text rather than the DateTime.
                    DatePicker dp = (DatePicker)sender;
                    dp.Text = kClass.FormatText(dp.Text.Trim(' '), dp.Tag.ToString().Split(',')[0].Replace(" ", ""),
                                            dp.Tag.ToString().Split(',')[1], dp.Tag.ToString().Trim(' ').Replace(" ", "").Split(',')[2].Trim(' '));
                }
            }
            catch
            {
            }
        }

    }
}
