/*
 * Drives a full-screen, tabbed inspection-record window whose editing logic lives mostly in the
 * shared Main_cls helpers. The constructor copies the operator and selection values that
 * MainWindow holds into this class's static properties and builds lookup tables. It then loads the
 * XAML, lets Sheet_Xaml.Init set up the sheet, and starts a timer that saves periodically. Each
 * input handler passes the sender to a Main_cls method and then tags the visible tab as "Checked".
 * Switching tabs runs the input check, or binds uploaded data on the first switch. The shared
 * SkipConfirmation flag decides whether closing asks the user before shutting the application
 * down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Resources;
using System.ComponentModel;
using System.Windows.Threading;
using static renbevia.Main_cls;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace renbevia
{
    /// <summary>
    /// SR_FV.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_FV : Window
    {
        /// <summary>
        /// When true, Window_Closing lets the window close without the exit prompt and without
        /// calling Application.Current.Shutdown; the print and return-to-title handlers set it.
        /// </summary>
        public bool SkipConfirmation;
        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to read or write the window style bits.
        /// </summary>
        const int GWL_STYLE = -16;
        /// <summary>
        /// Style bit for the system menu; clearing it also removes the caption's minimize, maximize
        /// and close buttons.
        /// </summary>
        const int WS_SYSMENU = 0x00010000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// The native handle only exists once the HwndSource is created, so the style change must
        /// wait for this override rather than run in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            var hWnd = new WindowInteropHelper((Window)this).Handle;
            var style = GetWindowLong(hWnd, GWL_STYLE);
            // Clears only the system-menu bit and keeps every other style bit unchanged.
            style &= ~WS_SYSMENU;
            SetWindowLong(hWnd, GWL_STYLE, style);
        }
        /// <summary>
        /// These static values are copied from MainWindow in the constructor, so every SR_FV
        /// instance and any other code that reads them see the latest window's values.
        /// </summary>
        public static String Seizo_no { get; set; }
        public static String Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Shared across instances; it starts from Main_cls.Wk_btn and is replaced wholesale by
        /// AddValueToDic.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Maps each tab's header text to its Grid, so code that knows a header can reach that
        /// tab's controls.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        public static Dictionary<string, int> Cont { get; set; }
        /// <summary>
        /// Inverse of Cont: it maps the index (0–8) back to the three-letter section code, for
        /// example 3 → "kis".
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// Tab that was selected before the current SelectionChanged; null means no tab switch has
        /// been handled yet for this window.
        /// </summary>
        public static TabItem lastSelectedItem;
        /// <summary>
        /// Autosave timer; it is static, so creating a new window replaces the reference that the
        /// previous window stored.
        /// </summary>
        public static DispatcherTimer timer;
        public static ObservableCollection<SimpleClass> _simpleCollection;

        /// <summary>
        /// Lazy property: assigning null and then reading it yields a fresh empty collection, which
        /// is how the constructor resets the grid's rows.
        /// </summary>
        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            get
            {
                if (_simpleCollection == null)
                {
                    _simpleCollection = new ObservableCollection<SimpleClass>();
                }

                return _simpleCollection;
            }

            set
            {
                _simpleCollection = value;
            }
        }
        public SR_FV()
        {
            // Resetting the static here makes the next tab selection take the first-time branch
            // that binds uploaded data.
            lastSelectedItem = null;
            SimpleCollection = null;
            // Keeps the button-state dictionary Main_cls already holds, or starts empty when it
            // has none.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Maps each three-letter section code to its tab index, for example "den" → 2; it must
            // stay the exact inverse of Cont_rev.
            Cont = new Dictionary<string, int>() { { "hyo", 0 }, { "csn", 1 }, { "den", 2 }, { "kis", 3 }, { "chk", 4 }, { "huz", 5 }, { "sgo", 6 }, { "jgy", 7 }, { "khn", 8 } };
            Cont_rev = new Dictionary<int, string>() { { 0, "hyo" }, { 1, "csn" }, { 2, "den" }, { 3, "kis" }, { 4, "chk" }, { 5, "huz" }, { 6, "sgo" }, { 7, "jgy" }, { 8, "khn" } };
            // Maps each repair-mark symbol to its legend text, some split over two lines with a
            // full-width indent; the empty key maps to an empty legend.
            Kaishu = new Dictionary<string, string>() { { "", "" }, { "×", "×：交換" }, { "⭙", "⭙：分解" + System.Environment.NewLine + "　　交換" }, { "△", "△：修理" }, { "Ａ", "Ａ：調整" }, { "Ｔ", "Ｔ：締付" }, { "Ｃ", "Ｃ：清掃" }, { "Ｌ", "Ｌ：給油" + System.Environment.NewLine + "　　水" }, { "－", "－：該当" + System.Environment.NewLine + "　　なし" } };
            InitializeComponent();
            // Must follow InitializeComponent because it works on the loaded controls;
            // cmb_DropDownClosed is passed so that dropdown closes are routed back to this window.
            Sheet_Xaml.Init(this, Kaishu, Shibu, false, cmb_DropDownClosed);
            Main_cls.SetScrollHeight(this);

            timer = new DispatcherTimer();
            // AutoSaveTime is read as a number of minutes, so "5" gives a five-minute tick.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += new EventHandler((object sender, EventArgs e) =>
            {
                //定時保存
                Main_cls.Print_CSV("btn_print04", this);
            });
            // Autosave runs only when the setting is exactly "0". Each tick performs the same CSV
            // save as the temporary-save button, but without its confirmation or success boxes.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Bindings in the XAML resolve against this window's own properties, such as
            // SimpleCollection.
            this.DataContext = this;

            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;

            //辞書定義
            Grd_list = new Dictionary<string, Grid>() { { "表題部", grd_hyo }, { "緩衝機", grd_csn }, { "電動機／E", grd_den }, { "起振機", grd_kis }, { "チャック", grd_chk }, { "付属装置", grd_huz }, { "総合", grd_sgo }, { "事業者へ要請等", grd_jgy }, { "記録表情報", grd_khn } };
        }
        /// <summary>
        /// Both tab switches and the first selection that occurs after the window loads arrive
        /// here.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from nested ComboBoxes and DataGrids as well, so only
            // events raised by the TabControl itself are handled.
            if (e.Source is TabControl)
            {
                TabControl tabControl = e.Source as TabControl;

                // On a real switch it validates the input without the extra flag; on the first
                // call it records the tab and binds uploaded data instead.
                if (lastSelectedItem != null)
                {
                    InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = tabControl.SelectedItem as TabItem;
                    BindUploadData(this);
                }
                // 最後に選択されたアイテムを更新

                lastSelectedItem = tabControl.SelectedItem as TabItem;
                // Expects each tab header to be a Label; the header text decides whether the error
                // list is shown.
                Label lbl = lastSelectedItem.Header as Label;
                string headerContent = lbl.Content.ToString();
                // Opening the requests-to-operator tab refreshes the list of errors found in the
                // other tabs.
                if ( headerContent == "事業者へ要請等")
                {
                    ShowErrList(this);
                }
            }
        }
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point pointDown = e.GetPosition(RootGrid);
            e.Handled = true;        // ペンによる文字入力防止
        }
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.StylusDevice != null)
            {      // マウスボタンに見せかけてペンで触られた時の対策
                return;
            }
            Point pointMouse = e.GetPosition(RootGrid);
        }
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint pointMouse = e.GetTouchPoint(RootGrid);

        }
        /// <summary>
        /// C1・C2ボタンクリック
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error message and restores the normal message style before the
            // new click is processed.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as System.Windows.Style;
            Button btn = (Button)sender;
            // Control names follow a fixed layout: for "btn_eng_01", Substring(4,3) gives the
            // section "eng" and Substring(8,2) gives the item "01".
            string content_type = btn.Name.Substring(4, 3);
            string btn_num = btn.Name.Substring(8, 2);

            // Any item change in a section unchecks that section's overall checkbox before the
            // button state is toggled.
            Main_cls.Unchk_ZentaiChkbox(content_type, this);

            Main_cls.Btn_Change(btn, this);

            // Buttons 01–03 and 20 in the "eng" section also run the alphabet check after the
            // toggle.
            if (btn_num == "01" || btn_num == "02" || btn_num == "03" || btn_num == "20")
            {
                //アルファベット判定
                if (content_type == "eng")
                {
                    ABC_Error(this);
                }
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            // Every input handler ends this way, recording on the visible tab that input happened;
            // the code here only writes this tag.
            selectedItem.Tag = "Checked";
        }
        /// <summary>
        /// コンボボックスの選択項目が変更されたら実行
        /// </summary>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Main_cls.Combo_Change updates whatever depends on the new selection; this handler
            // adds only the tab tag.
            ComboBox cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            selectedItem.Tag = "Checked";
        }
        /// <summary>
        /// テキストボックスの入力変わったら実行
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The colour update runs only for boxes whose item number is "00". Non-empty text in
            // the "eng" section also clears its overall checkbox.
            TextBox txt = (TextBox)sender;
            //色変換
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            selectedItem.Tag = "Checked";
        }
        /// <summary>
        /// チェックボックスがクリックされたら実行
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as System.Windows.Style;
            CheckBox chk = (CheckBox)sender;
            var num = chk.Name;
            string type = num.Substring(4, 3);
            string btn_num = num.Substring(8, 2);
            // Checking hands the box itself to Main_cls, while unchecking passes only the section
            // and the item number parsed from the name.
            if (chk.IsChecked == true)
            {
                //コンテント変更
                Main_cls.Chk_Checkbox(chk,this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(type, btn_num, this);
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            selectedItem.Tag = "Checked";
        }
        /// <summary>
        /// グループチェックボックスがクリックされたら実行
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            // A group checkbox first clears the section's overall checkbox, then Main_cls applies
            // the group action by name.
            CheckBox chk = (CheckBox)sender;
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(chk.Name, this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            selectedItem.Tag = "Checked";
        }
        /// <summary>
        /// dtpドロップダウンリスト作成
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            // Writes the chosen date, formatted by Dtp_Change, into the paired text box whose name
            // is built from the picker's own name.
            var datepicker = sender as DatePicker;

            if (datepicker.SelectedDate.HasValue)
            {
                string dtp_chg = Main_cls.Dtp_Change(datepicker.SelectedDate.Value);
                // For a picker named "dtp_hyo_01_02", Substring(4,9) is "hyo_01_02", giving
                // "txt_hyo_01_02_dtp"; when no such box exists, nothing is written.
                var txt = "txt_" + datepicker.Name.Substring(4, 9) + "_dtp";
                System.Windows.Controls.TextBox txt_dtp = (System.Windows.Controls.TextBox)this.FindName(txt);
                if (txt_dtp != null)
                {
                    // 文字列をテキストボックスに設定します
                    txt_dtp.Text = dtp_chg;
                }
            }

            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            selectedItem.Tag = "Checked";
        }
        /// <summary>
        /// Handles the pair of buttons numbered 50 and 51, which share a combo box numbered 52.
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            // Strips the last two characters and appends 50 or 51; for "btn_eng_03_50" this yields
            // "btn_eng_03_50" and "btn_eng_03_51".
            Button number1 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button number2 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");
            // When ChkDicVal reports true for this name and "1", both buttons are set back to
            // content index 0 and the combo is reset to its first entry and disabled; otherwise
            // the section checkbox is cleared and Btn_50_51 handles the click.
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                Main_cls.BindBtnContent(number1, 0, this);
                Main_cls.BindBtnContent(number2, 0, this);
                // Substring(4, Length-6) keeps the middle of the name, so "btn_eng_03_50" gives
                // "cmb_eng_03_52".
                ComboBox cmb = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }
            else
            {
                Main_cls.Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(btn.Name, this);
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            selectedItem.Tag = "Checked";
        }
        /// <summary>
        /// cmbドロップダウンリストを抜けた際に実行
        /// </summary>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            // Sheet_Xaml.Init wires this handler in the constructor; closing a dropdown clears the
            // section's overall checkbox.
            ComboBox cmb = (ComboBox)sender;
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedItem = tabControl.SelectedItem as TabItem;
            selectedItem.Tag = "Checked";
        }
        private void AddValueToDic(string key, string value)
        {
            // Main_cls returns the dictionary that becomes the new shared Wk_btn.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                // btn_print02 prints the provisional record; btn_print01 prints the final one with
                // the confirmation step skipped.
                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {
                    //印刷確認ポップアップSKip
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    // スキップする設定を元に戻す
                    SkipConfirmation = false;
                }


            }
            catch (Exception ex)
            {
                // Resets the flag if Main_Print throws; otherwise a failed final print would leave
                // the exit prompt turned off.
                SkipConfirmation = false;
                
            }
        }
        /// <summary>
        /// タイトルに戻るボタン
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer leaves the form; any other answer keeps the window open with
            // nothing changed.
            if (MessageBox.Show("タイトルに戻ります。" + System.Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                //タイトルに戻るなら終了は確認しない
                SkipConfirmation = true;
                // The flag is set first so that the closing caused by CloseForm does not ask again
                // or shut the application down.
                Main_cls.CloseForm(this);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// 3つのボタンで表示
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            // Chooses the prompt text from the button name; a name other than btn_print04 or
            // btn_print03 still shows the box, with empty text.
            Button btn = (Button)sender;
            string title = "";
            string boxtitle = "";
            switch (btn.Name)
            {
                case "btn_print04":
                    title = "検査記録表の情報を一時保存します。" + System.Environment.NewLine + "よろしいですか？";
                    boxtitle = "一時保存";
                    break;
                case "btn_print03":
                    title = "表題部の情報を出力します。" + System.Environment.NewLine + "よろしいですか？";
                    boxtitle = "表題部出力";
                    break;
                default:
                    break;
            }
            if (MessageBox.Show(title, boxtitle, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                // Print_CSV is the static Main_cls method; a success box is shown only when it
                // returns true.
                if (Print_CSV(btn.Name, this))
                {
                    switch (btn.Name)
                    {
                        case "btn_print04":
                            MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                            break;

                        case "btn_print03":
                            MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                            break;
                        default:
                            break;
                    }
                }


            }
            else
            {
                return;
            }

        }
        /// <summary>
        /// 表題部取込ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            // After confirmation, Main_cls.HyodaiShow loads the title-section data into this
            // window.
            if (MessageBox.Show("表題部の情報を取込みます。" + System.Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                Main_cls.HyodaiShow(this);
            }
        }
        /// <summary>
        /// 外観検査・寸法検査のチェックボタンがクリックされたら実行（クリックされたら空白になる。確認後●再度クリック）
        /// </summary>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            // The toggle behaviour of the visual and dimension checks is left entirely to
            // Main_cls.
            CheckBox chk = (CheckBox)sender;
            Main_cls.Chk_gainai_click(chk, this);
        }
        /// <summary>
        /// dtp内の日付変更時にdtp_hyoを実行
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var datepicker = sender as DatePicker;

            // Enter opens the calendar and, when a date is already selected, writes it to the
            // paired text box in the same way as dtp_hyo.
            if (e.Key == Key.Return)
            {
                datepicker.IsDropDownOpen = true;
                if (datepicker.SelectedDate.HasValue)
                {
                    string dtp_chg = Main_cls.Dtp_Change(datepicker.SelectedDate.Value);
                    var txt = "txt_" + datepicker.Name.Substring(4, 9) + "_dtp";
                    System.Windows.Controls.TextBox txt_dtp = (System.Windows.Controls.TextBox)this.FindName(txt);
                    if (txt_dtp != null)
                    {
                        // 文字列をテキストボックスに設定します
                        txt_dtp.Text = dtp_chg;
                    }
                }


                TabControl tabControl = (TabControl)this.FindName("tbc_0001");
                TabItem selectedItem = tabControl.SelectedItem as TabItem;
                selectedItem.Tag = "Checked";
            }
        }
        /// <summary>
        /// Key presses in a date text box are passed to Main_cls along with this window, so it can
        /// reach the related controls.
        /// </summary>
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(txt, this);

        }
        /// <summary>
        /// ×ボタン押下時実行
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // When SkipConfirmation is true, the close proceeds without a prompt and without
            // shutting the application down.
            if (!SkipConfirmation)
            {
                // Answering No cancels the close.
                if (MessageBox.Show("本アプリを終了します。" + System.Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                // Confirming ends the whole application, not just this window.
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Recomputes the scroll area height whenever the window is resized, as the constructor
        /// does once at start-up.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }
        /// <summary>
        /// Leaving a date text box lets Main_cls check or reformat what was typed.
        /// </summary>
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }
        /// <summary>
        /// テキストボックスのLostFocus時に⭐️
        /// </summary>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            // Passes the text box to Main_cls when focus leaves it.
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }
        /// <summary>
        /// Only the key is passed, not the window, so Txt_KeyUp works on the text box alone.
        /// </summary>
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);
        }
        /// <summary>
        /// 初期データ作成
        /// </summary>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so the five starting rows (0 to 4) are added only
            // when both the grid and the collection are empty.
            if (this.dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int limit in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, limit);
                }
            }
        }

        /// <summary>
        /// The tab is tagged only when a date was actually chosen, but the text box format is
        /// applied in either case.
        /// </summary>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var datePicker = (DatePicker)sender;

            // DatePickerの日付が選択されている場合に表示中のタブにタグを設定
            if (datePicker.SelectedDate.HasValue)
            {
                TabItem selectedItem = tbc_0001.SelectedItem as TabItem;
                    selectedItem.Tag = "Checked";
            }

            // DateFormatを調整してTextBoxに書き込み
            Main_cls.ApplyDateFormat((DatePicker)sender);

        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The collection and the grid are both passed, so the menu action can change rows and
            // the display together.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }
        /// <summary>
        /// 過去の記録表　DataGrid RowHeaderWidth=0
        /// </summary>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs for every row as it loads and keeps the grid's row header settings applied.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
