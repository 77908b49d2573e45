using System;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renbevia
{
    /// <summary>
    /// Interaction logic for SR_LR.xaml
    /// </summary>
    public partial class SR_LR : Window
    {
        public SR_LR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hooks the text editing handlers into a cell editing style.
        /// </summary>
        private void AddTextEditHandlers(Style style)
        {
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        /// <summary>
        /// Hooks the date handlers into a date picker of a cell template.
        /// </summary>
        private void AddDatePickerHandlers(DatePicker picker)
        {
            picker.CalendarClosed += new RoutedEventHandler(DatePicker_CalendarClosed);
            picker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(DatePicker_CalendarClosed);
        }
    }
}
