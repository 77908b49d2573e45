/*
 * Code-behind for a full-screen inspection-record window whose tabs each hold one sheet section,
 * with most work handed to Main_cls helpers that receive this window. The constructor copies
 * contractor and selection values from MainWindow into static properties, builds the section-key
 * and symbol maps, then calls InitializeComponent before Sheet_Xaml.Init so that named controls
 * exist. Input handlers forward the changed control to Main_cls and mark the selected TabItem's
 * Tag as "Checked". Tab switches, print, save and close buttons share lastSelectedItem and
 * SkipConfirmation. An optional DispatcherTimer saves on a fixed interval through the same path as
 * the save button.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using static renbevia.Main_cls;

namespace renbevia
{
    /// <summary>
    /// sr_eng.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_ENG : Window
    {
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;

        /// <summary>
        /// Static, so all SR_ENG instances and outside readers share one value; the constructor
        /// overwrites it from MainWindow each time a window is built.
        /// </summary>
        public static string Seizo_no { get; set; }

        public static string Gyosha_No { get; set; }

        public static string Gyosha_Address { get; set; }

        public static string Gyosha_Name { get; set; }

        public static string Kain_No { get; set; }

        /// <summary>
        /// 本部または支部
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }

        /// <summary>
        /// 選択された本部または支部
        /// </summary>
        public static string Selected_Shibu { get; set; }

        /// <summary>
        /// Static, unlike its inverse Cont_rev, which is per instance.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }

        /// <summary>
        /// Inverse of Cont: the twelve keys mapped to 0 through 11. Both maps must be edited
        /// together or lookups in one direction will miss.
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }

        public Dictionary<string, string> Kaishu { get; set; }

        /// <summary>
        /// Reassigned by the constructor and by AddValueToDic, so readers should always fetch it
        /// again rather than keep an old reference.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }

        /// <summary>
        /// One key equals the header text tested in tbc_0001_SelectionChanged_1, so renaming either
        /// breaks that match.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }

        /// <summary>
        /// Runs once the native window handle exists, which is the earliest point where
        /// GetWindowLong and SetWindowLong can act on it.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // Clears only the WS_SYSMENU bit (0x10000) of the style read under GWL_STYLE (-16) and
            // keeps all other bits. This removes the title-bar system menu and its close box, so
            // closing goes through the window's own buttons.
            style &= ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// When true, Window_Closing neither asks for confirmation nor calls Shutdown. Set around
        /// the final print and before returning to the title.
        /// </summary>
        public bool SkipConfirmation = false;
        public bool IsFirstGridRowLoad = true;
        public double winWidth;
        /// <summary>
        /// Null means no tab selection has been handled since this window was built. The first
        /// SelectionChanged uses that to load data instead of checking input.
        /// </summary>
        public static TabItem lastSelectedItem;
        public static DispatcherTimer timer;

        public static ObservableCollection<SimpleClass> _SimpleCollection;

        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            // Creates an empty collection on first read, so assigning null (as the constructor
            // does) makes the next read start a fresh, empty row set.
            get { return _SimpleCollection ?? (_SimpleCollection = new ObservableCollection<SimpleClass>()); }
            set { _SimpleCollection = value; }
        }

        public SR_ENG()
        {
            lastSelectedItem = null;
            // Discards rows left in the static collection by an earlier window.
            SimpleCollection = null;
            // Shares Main_cls.Wk_btn's dictionary when it exists, so entries already recorded
            // there stay visible here.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Twelve section keys numbered 0 to 11 in tab order. Cont_rev on the next line must
            // stay its exact inverse.
            Cont = new Dictionary<string, int>() { { "hyo", 0 }, { "jge", 1 }, { "snk", 2 }, { "yua", 3 }, { "skm", 4 }, { "hjo", 5 }, { "ssa", 6 }, { "anz", 7 }, { "oth", 8 }, { "sgo", 9 }, { "jgy", 10 }, { "khn", 11 } };
            Cont_rev = new Dictionary<int, string>() { { 0, "hyo" }, { 1, "jge" }, { 2, "snk" }, { 3, "yua" }, { 4, "skm" }, { 5, "hjo" }, { 6, "ssa" }, { 7, "anz" }, { 8, "oth" }, { 9, "sgo" }, { 10, "jgy" }, { 11, "khn" } };
            // Maps each repair symbol to its label; the empty key maps to an empty label. Some
            // labels contain Environment.NewLine so they display on two lines.
            Kaishu = new Dictionary<string, string>() { { "", "" }, { "×", "×：交換" }, { "⭙", "⭙：分解" + Environment.NewLine + "　　交換" }, { "△", "△：修理" }, { "Ａ", "Ａ：調整" }, { "Ｔ", "Ｔ：締付" }, { "Ｃ", "Ｃ：清掃" }, { "Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水" }, { "－", "－：該当" + Environment.NewLine + "　　なし" } };

            InitializeComponent();
            // Must follow InitializeComponent and the dictionary setup, because it receives this
            // window plus Kaishu and Shibu, which would otherwise be unset.
            Sheet_Xaml.Init(this, Kaishu, Shibu, true, null);

            Main_cls.SetScrollHeight(this);

            // タイマーを設定
            timer = new DispatcherTimer();
            // AutoSaveTime is read as a number of minutes; for example, "5" gives a tick every
            // five minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Each tick passes the save button's name "btn_print04" to Print_CSV, so automatic
            // saves follow the same save path as Button4_Click but without its dialogs.
            timer.Tick += (sender, e) => Main_cls.Print_CSV("btn_print04", this);
            // The timer only starts when AutoSave is the string "0".
            if (MainWindow.AutoSave == "0") timer.Start();

            // Makes this window's properties the binding source for the XAML.
            DataContext = this;

            this.WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;


            // Built after InitializeComponent because the grd_ fields are null before then.
            Grd_list = new Dictionary<string, Grid>()
            {
                { "表題部" , grd_hyo},
                { "上下フレーム等" , grd_jge},
                { "旋回装置" , grd_snk},
                { "油圧装置" , grd_yua},
                { "つかみ部" , grd_skm},
                { "表示" , grd_hjo},
                { "操作" , grd_ssa},
                { "安全車体" , grd_anz},
                { "その他" , grd_oth},
                { "総合" , grd_sgo},
                { "事業者へ要請等" , grd_jgy},
                { "記録表情報", grd_khn},
            };
        }

        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from combo boxes and data grids inside the tabs. This
            // check ignores those and reacts only to the tab control itself.
            if (e.Source is TabControl)
            {
                if (!(lastSelectedItem is null))
                {
                    // Every tab switch after the first triggers an input check.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    Main_cls.BindUploadData(this);

                    // Prefills the three header text boxes from the contractor values only when
                    // they are still empty, so loaded or typed values are kept.
                    txt_hyo_01_11.Text = txt_hyo_01_11.Text == "" ? Gyosha_No : txt_hyo_01_11.Text;
                    txt_hyo_01_12.Text = txt_hyo_01_12.Text == "" ? Gyosha_Address : txt_hyo_01_12.Text;
                    txt_hyo_01_22.Text = txt_hyo_01_22.Text == "" ? Gyosha_Name : txt_hyo_01_22.Text;
                }

                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // Assumes every tab header is a Label; any other header type makes frm null and
                // the next line throws.
                Label frm = lastSelectedItem.Header as Label;
                string wk = frm.Content.ToString();
                // Only the tab with this header text triggers ShowErrList, each time it is
                // selected.
                if (wk == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            var point = e.GetPosition(RootGrid);
            // Marks the stylus press handled so it stops routing further.
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Returns early for mouse events that WPF raises on behalf of a stylus, which
            // StylusDown has already handled.
            if (e.StylusDevice != null) { return; }
            var point = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            var point = e.GetTouchPoint(RootGrid);
        }

        private void Txt_TextChanged(Object sender, TextChangedEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Textbox_Change(txt);


            // Tags the current tab "Checked" as an edit marker; it is skipped when no tab is
            // selected yet.
            TabControl tbc = (TabControl)FindName("tbc_0001");
            if (!(tbc.SelectedItem is null))
            {
                TabItem tbi = tbc.SelectedItem as TabItem;
                tbi.Tag = "Checked";
            }            
        }

        private void Cmb_SelectionChanged(Object sender, RoutedEventArgs e)
        {
            var cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);


            TabControl tbc = (TabControl)FindName("tbc_0001");
            TabItem tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        private void btn_50_51_Click(Object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;

            // Derives sibling button names by replacing the last two characters; for example,
            // "btn_jge_01_51" gives "btn_jge_01_50" and "btn_jge_01_51".
            Button btn_50 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button btn_51 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            //「該当なし」を選択したとき
            if (Main_cls.ChkDicVal(btn.Name, "1", true) == true)
            {
                Main_cls.BindBtnContent(btn_50, 0, this);
                Main_cls.BindBtnContent(btn_51, 0, this);

                // Substring(4, length - 6) keeps the middle of the name; for "btn_jge_01_51" (13
                // characters) it yields "jge_01_", giving "cmb_jge_01_52".
                ComboBox cmb_52 = (ComboBox)FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                cmb_52.SelectedIndex = 0;
                // The combo box is reset to its first entry and disabled in this branch. Its later
                // re-enabling is left to Main_cls.Btn_50_51.
                cmb_52.IsEnabled = false;
            }
            else
            {
                Main_cls.Btn_50_51(btn.Name, this);
            }
            TabControl tbc = (TabControl)FindName("tbc_0001");
            TabItem tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            //エラー文言を初期化する
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;

            var chk = (CheckBox)sender;
            var pname = chk.Name;
            // Assumes names of the form "chk_jge_01…": characters 4–6 give the section "jge" and
            // characters 8–9 give the index "01". Names shorter than ten characters throw.
            string strPName = pname.Substring(4, 3);
            string strindex = pname.Substring(8, 2);
            if (chk.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                // Unchecking passes only the section and index, while checking passes the box
                // itself.
                Main_cls.Unchk_Checkbox(strPName, strindex, this);
            }


            TabControl tbc = (TabControl)FindName("tbc_0001");
            TabItem tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        private void Button_Click(Object sender, RoutedEventArgs e)
        {
            // Any exception inside is caught and ignored, so a failed click leaves no message.
            try
            {
                //エラー文言を初期化する
                lbl_errmessage.Content = "";
                lbl_errmessage.Style = FindResource("NmlMsg") as Style;

                var btn = (Button)sender;
                var pname = btn.Name;
                string strPName = pname.Substring(4, 3);
                string strindex = pname.Substring(8, 2);
                Main_cls.Unchk_ZentaiChkbox(strPName, this);
                Main_cls.Btn_Change(btn, this);

                // Uses lastSelectedItem rather than looking up tbc_0001, so it depends on a tab
                // selection having been handled.
                lastSelectedItem.Tag = "Checked";
            }
            catch (Exception)
            {
            }

        }

        private void grp_checked(Object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            // Characters 4–6 of the check box name select the section whose overall check box is
            // cleared before the group change is applied.
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(chk.Name, this);

            TabControl tbc = (TabControl)FindName("tbc_0001");
            TabItem tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        private void dtp_hyo(Object sender, RoutedEventArgs e)
        {

            var dtp = (DatePicker)sender;

            if (dtp.Name != "")
            {
                if (dtp.SelectedDate.HasValue)
                {
                    string strDate = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                    // Characters 4–12 of the picker name form the text box name; for example,
                    // "dtp_hyo_01_05" gives "txt_hyo_01_05_dtp". If no such text box exists,
                    // nothing is written.
                    var txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)FindName(txtName);
                    
                    if (! (txt is null))
                    {
                        txt.Text = strDate;
                    }
                        
                }

                // The tab is marked for any named picker, even when no date is selected.
                TabControl tbc = (TabControl)FindName("tbc_0001");
                TabItem tbi = tbc.SelectedItem as TabItem;
                tbi.Tag = "Checked";
            }
        }

        private void AddValueToDic(string key, string value)
        {
            // Replaces the static Wk_btn with whatever Main_cls.AddValueToDic returns after
            // recording the pair.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = (Button)sender;

                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                if (btn.Name == "btn_print01")
                {
                    // Set only around the final print, so Window_Closing stays silent if that
                    // print closes the window. It is cleared afterwards and in the catch, while
                    // the draft print path never sets it.
                    SkipConfirmation = true;

                    Main_cls.Main_Print("検査記録表（本）", this);

                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                SkipConfirmation = false;
            }
        }


        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            // Set before CloseForm so Window_Closing does not prompt again or shut down the whole
            // application.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            string conf = "";
            string nmbox = "";

            switch (btn.Name)
            {
                case "btn_print04":
                    conf = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    nmbox = "一時保存";
                    break;
                case "btn_print03":
                    conf = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    nmbox = "表題部出力";
                    break;
                // Any other button leaves conf and nmbox empty, so the confirmation dialog appears
                // with no text.
                default:
                    break;
            }

            if (MessageBox.Show(conf, nmbox, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // A false result ends the handler without the completion message.
            if (Main_cls.Print_CSV(btn.Name, this) == false)
            {
                return;
            }

            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;

                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました。", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
                default:
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            Main_cls.HyodaiShow(this);

        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var dtp = (DatePicker)(sender);
            // Handled in the preview phase so Enter opens the calendar before the DatePicker
            // processes the key itself.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)(sender);
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }


        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)(sender);
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }


        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!SkipConfirmation)
            {
                // Choosing No cancels the close and keeps the window open.
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                // After a confirmed close, the whole application ends, not just this window.
                Application.Current.Shutdown(); // プロセスを強制的に終了
            }
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            Main_cls.Chk_gainai_click(chk, this);
        }

        private void Txt_KeyUp(Object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        private void Txt_LostFocus(Object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(Object sender, RoutedEventArgs e)
        {
            // Loaded can fire again, for example when a tab is shown again, so the five starter
            // rows (indices 0 to 4) are only added when both the grid and the collection are
            // empty.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dp = (DatePicker)sender;
            // The tab is marked only when a date was actually picked, but the date format is
            // applied in every case.
            if (dp.SelectedDate.HasValue)
            {
                TabControl tbc = (TabControl)FindName("tbc_0001");
                TabItem tbi = tbc.SelectedItem as TabItem;
                tbi.Tag = "Checked";
            }

            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Passes the whole grid, not the loading row, on every row load.
            Main_cls.RowHeaderSett(dt_grd);
        }

        private void Chk_kind_Click(Object sender, RoutedEventArgs e)
        {
            // chk_hyo_03_01 and chk_hyo_03_02 act as a pair, with exactly one checked after each
            // click. Setting IsChecked in code does not raise Click, so the partner box's handler
            // is not re-entered.
            CheckBox chkClk = (CheckBox)sender;
            CheckBox chkTgt = (CheckBox)FindName("chk_hyo_03_02");
            if (chkClk.Name == "chk_hyo_03_01")
            {
                if (chkClk.IsChecked == true)
                {
                    chkTgt.IsChecked = false;
                    // The checked box is recorded as "0" and the other as "1". For example,
                    // checking chk_hyo_03_01 stores "0" for it and "1" for chk_hyo_03_02.
                    AddValueToDic(chkClk.Name, "0");
                    AddValueToDic(chkTgt.Name, "1");
                }
                else
                {
                    chkTgt.IsChecked = true;
                    AddValueToDic(chkClk.Name, "1");
                    AddValueToDic(chkTgt.Name, "0");
                }

                return;
            }

            // From here the clicked box is chk_hyo_03_02 (or any other box wired here), and
            // chk_hyo_03_01 is its partner.
            chkTgt = (CheckBox)FindName("chk_hyo_03_01");
            if (chkClk.IsChecked == true)
            {
                chkTgt.IsChecked = false;
                AddValueToDic(chkClk.Name, "0");
                AddValueToDic(chkTgt.Name, "1");
            }
            else
            {
                chkTgt.IsChecked = true;
                AddValueToDic(chkClk.Name, "1");
                AddValueToDic(chkTgt.Name, "0");
            }
        }
    }
}
