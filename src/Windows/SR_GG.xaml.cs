/*
 * Handles window input events: Enter in a text box moves focus to the next control, and closing a
 * date picker's calendar rewrites its text from the chosen date, then moves focus past the data
 * grid cell holding it.
 */
using GrapeCity.ActiveReports.Drawing;
using GrapeCity.ActiveReports.Export.Pdf;
using GrapeCity.ActiveReports.Export.Pdf.Page;
using iTextSharp.text.pdf;
using System;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace renbevia
{
    public partial class SR_GG : Window
    {
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                ((TextBox)sender).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker DTP = (DatePicker)sender;
            // The border resets on every close, even when no date was chosen.
            DTP.BorderBrush = Brushes.White;
            if (DTP.SelectedDate != null)
            {
                try
                {
                    // Any exception here is swallowed and leaves the picker's text unchanged. The
                    // picker must sit directly inside a DataGridCell, or the following cast
                    // throws.
                    DTP.Text = DTP.SelectedDate.Value.Date.ToString().Separate(14).Replace("-", "/");
                }
                catch (Exception) { }
                ((DataGridCell)DTP.Parent).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
