/*
 * Moves focus through the window's text boxes and date pickers, and opens one Menu window once the
 * text box named Exspenses_13_total is left or confirmed with Enter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace renbevia
{
    /// <summary>
    /// SR_HT.xaml 的互動邏輯
    /// </summary>
    public partial class SR_HT : Window
    {

        
        /// <summary>
        /// Null while no menu is open; the Closed handler resets it so the menu can be opened
        /// again.
        /// </summary>
        private Menu menuWindow;

        private void ShowMenu()
        {
            // Enter on Exspenses_13_total calls ShowMenu, then MoveFocus fires LostFocus, which
            // calls it again; this guard stops a second window.
            if (menuWindow != null) return;
            menuWindow = new Menu();
            menuWindow.Closed += (s, args) => menuWindow = null;
            menuWindow.Show();
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t.Name == "Exspenses_13_total")
            {
                ShowMenu();
            }
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
             TextBox t = sender as TextBox;
                if(t.Name== "Exspenses_13_total")
                {
                    ShowMenu();
                }
                t.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        private void DatePicker_CalendarClosed(object sender, EventArgs e)
        {
            DatePicker d = (DatePicker)sender;

            // Focus advances only after a date was picked; closing the calendar without a
            // selection leaves focus in place.
            if (d.SelectedDate != null)
            {
                d.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }

}
