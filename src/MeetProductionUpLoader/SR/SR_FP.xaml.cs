/*
 * Wires the window's input handlers: a shared text-input style gets key-up and lost-focus handlers
 * for every element that uses it, and each date picker routes both calendar closing and date
 * changes to one handler.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using Microsoft.WindowsAPICodePack.Dialogs;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Pdf;
using MiteVioLibrary.Library.MitevioEnum;
using MiteVioLibrary.Library.MitevioEtc;
using MiteVioLibrary.Library.MitevioMessage;
using MiteVioLibrary.Library.MitevioPopup;
using MiteVioLibrary.Library.MitevioWindows;
using renbevia.SR;

namespace renbevia
{
    /// <summary>
    /// SR_FP.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SR_FP : Window
    {
        /// <summary>
        /// 입력 텍스트 스타일에 KeyUp / LostFocus 이벤트를 연결한다.
        /// </summary>
        private void AttachTextInputStyleHandlers(Style style)
        {
            // The style must not yet be sealed by use, or adding setters throws; calling this
            // twice on one style makes each handler run twice.
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, new KeyEventHandler(Txt_KeyUp)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(Txt_LostFocus)));
        }

        /// <summary>
        /// DatePicker 의 달력 닫힘 / 날짜 변경 이벤트를 연결한다.
        /// </summary>
        private void AttachDatePickerHandlers(DatePicker datePicker)
        {
            datePicker.CalendarClosed += new RoutedEventHandler(DatePicker_CalendarClosed);
            // This reuses the calendar-closed handler, which can accept both events because
            // SelectionChangedEventArgs derives from RoutedEventArgs. A single pick may therefore
            // reach it twice.
            datePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(DatePicker_CalendarClosed);
        }
    }
}
