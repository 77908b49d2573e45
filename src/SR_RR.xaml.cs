/*
 * Code-behind for an inspection-record entry window whose tabs each hold one section's input grid,
 * with most of the actual work handed to static helpers on Main_cls. The constructor copies shared
 * values from MainWindow into static properties, builds lookup tables and fills fixed combo items.
 * It also optionally starts an auto-save timer. Input handlers read a control's name to find its
 * group and kind, call the matching Main_cls routine, and tag the selected tab item "Checked".
 * SkipConfirmation and the static fields are shared state: the flag decides whether closing asks
 * the user and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace renbevia
{
    /// <summary>
    /// SR_RR.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_RR : Window
    {
        /// <summary>
        /// When true, Window_Closing neither asks for confirmation nor shuts the application down;
        /// handlers that close the window on purpose set it first.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Null means no tab selection has been handled yet since this window was built;
        /// tbc_0001_SelectionChanged_1 uses that to run first-time binding instead of an input
        /// check.
        /// </summary>
        public static TabItem lastSelectedItem = null;
        /// <summary>
        /// Auto-save timer, created anew by each constructor call and held statically.
        /// </summary>
        public static DispatcherTimer timer;
        /// <summary>
        /// 表示コレクション
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass> _simpleCollection;

        // フォームのスタイルを取得する
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        // フォームのスタイルを設定する
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // スタイルを追加する値
        const int GWL_STYLE = -16;                //hWndのスタイルを変更する

        /// <summary>
        /// Static copies of MainWindow values, refreshed by every constructor call.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Shared key/value store for button and checkbox results, kept as the same reference
        /// Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Maps each section's Japanese heading text to its Grid; filled at the end of the
        /// constructor after the named grids exist.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Section key to index, 0 to 13; Cont_rev is its exact inverse, so Cont_rev[Cont["sag"]]
        /// gives "sag" back.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps a result symbol to its display label; the empty key maps to an empty label.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            // Lazily creates the collection on first read, so assigning null resets it and the
            // next read yields a new empty collection.
            get => _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>());
            set => _simpleCollection = value;
        }

        /// <summary>
        /// Runs once the native window handle exists, which is the earliest point
        /// GetWindowLong/SetWindowLong can act on it.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // Clears the maximize-box style bit so the caption has no maximize button, while the
            // constructor still opens the window maximized by code.
            style &= ~0x00010000;//-WS_MAXIMIZEBOX;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        public SR_RR()
        {
            // The statics outlive any one window, so they are reset here so that a reopened window
            // starts with no remembered tab and a fresh grid collection.
            lastSelectedItem = null;
            SimpleCollection = null;
            // Reuses Main_cls.Wk_btn when present, so values stored before this window opened stay
            // visible.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();

            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            Cont = new Dictionary<string, int> { { "hyo", 0 }, { "eng", 1 }, { "drk", 2 }, { "sok", 3 }, { "soj", 4 }, { "sei", 5 }, { "sag", 6 }, { "yua", 7 }, { "ssa", 8 }, { "anz", 9 }, { "sgo", 10 }, { "gas", 11 }, { "jgy", 12 }, { "khn", 13 } };
            Cont_rev = new Dictionary<int, string> { { 0, "hyo" }, { 1, "eng" }, { 2, "drk" }, { 3, "sok" }, { 4, "soj" }, { 5, "sei" }, { 6, "sag" }, { 7, "yua" }, { 8, "ssa" }, { 9, "anz" }, { 10, "sgo" }, { 11, "gas" }, { 12, "jgy" }, { 13, "khn" } };
            // Labels with Environment.NewLine plus full-width spaces display over two lines with
            // the second line indented.
            Kaishu = new Dictionary<string, string> { { "", "" }, { "×", "×：交換" }, { "⭙", "⭙：分解" + Environment.NewLine + "　　交換" }, { "△", "△：修理" }, { "Ａ", "Ａ：調整" }

                , { "Ｔ", "Ｔ：締付" }, { "Ｃ", "Ｃ：清掃" }, { "Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水" }, { "－", "－：該当" + Environment.NewLine + "　　なし" }
            };
            // Named controls are null until InitializeComponent runs, so everything below that
            // touches cmb_, grd_ or scroll layout must stay after this call.
            InitializeComponent();

            Main_cls.SetScrollHeight(this);

            //　自動保存の時間をセット
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Saves through the same path as the temporary-save button, but with no
                // confirmation dialog and no completion message.
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer is started only when MainWindow.AutoSave is "0"; any other value leaves
            // auto-save off.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Bindings in the XAML resolve against this window, including SimpleCollection.
            this.DataContext = this;

            //ENG備考：特記事項（３）内のComboBox
            cmb_eng_09_01.Items.Add("");
            // Each of the six combos gets the same four choices, and the empty string comes first
            // so index 0 means blank.
            cmb_eng_09_01.Items.Add("〇");
            cmb_eng_09_01.Items.Add("×");
            cmb_eng_09_01.Items.Add("－");

            cmb_eng_09_02.Items.Add("");
            cmb_eng_09_02.Items.Add("〇");
            cmb_eng_09_02.Items.Add("×");
            cmb_eng_09_02.Items.Add("－");

            cmb_eng_09_03.Items.Add("");
            cmb_eng_09_03.Items.Add("〇");
            cmb_eng_09_03.Items.Add("×");
            cmb_eng_09_03.Items.Add("－");

            cmb_eng_09_04.Items.Add("");
            cmb_eng_09_04.Items.Add("〇");
            cmb_eng_09_04.Items.Add("×");
            cmb_eng_09_04.Items.Add("－");

            cmb_eng_09_05.Items.Add("");
            cmb_eng_09_05.Items.Add("〇");
            cmb_eng_09_05.Items.Add("×");
            cmb_eng_09_05.Items.Add("－");

            cmb_eng_09_06.Items.Add("");
            cmb_eng_09_06.Items.Add("〇");
            cmb_eng_09_06.Items.Add("×");
            cmb_eng_09_06.Items.Add("－");

            // Opens maximized and then sizes to content.
            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;

            Grd_list = new Dictionary<string, Grid>
            {
                { "表題部", grd_hyo },
                { "エンジン", grd_eng },
                { "動力伝達装置", grd_drk },
                { "走行装置", grd_sok },
                { "操縦装置", grd_soj },
                { "制動装置", grd_sei },
                { "作業装置", grd_sag },
                { "油圧装置", grd_yua },
                { "操作", grd_ssa },
                { "安全装置・車体関係等", grd_anz },
                { "総合", grd_sgo },
                { "排ガス装置", grd_gas },
                { "事業者へ要請等", grd_jgy },
                { "記録表情報", grd_khn }
            };
        }

        //検査記録表各項目Gridのチェック(左側のメニューをクリックした場合)

        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from nested selectors such as ComboBoxes and DataGrids
            // inside the tabs, so only events raised by a TabControl itself are handled.
            if (e.Source is TabControl)
            {
                // Tabを切り替える前に、Tabチェック
                if (lastSelectedItem != null)
                {
                    // On every switch after the first, the inputs are checked before the newly
                    // selected tab is recorded.
                    Main_cls.InputCheck(this, false);

                }
                else
                {
                    // On the first selection there is nothing to check yet; upload data is bound,
                    // and for a new record the engine-type rules are applied.
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;

                    Main_cls.BindUploadData(this);
                    if (Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // Assumes each tab header is a Label; its text picks the tab that shows the error
                // list.
                var lbl_head = lastSelectedItem.Header as Label;
                string head_string = lbl_head.Content.ToString();
                if (head_string == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // Marking the stylus event handled stops it routing further.
            Point position = e.GetPosition(RootGrid); // Gridに対してタップされた位置を保存
            // イベントの終了を示す場合はHandledを設定
            e.Handled = true;
        }
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // When the mouse event was promoted from a stylus, the stylus handler has already run,
            // so this returns early.
            if (e.StylusDevice != null)
            {
                // MouseDownイベントでスタイラスの情報が取れる場合は、スタイラス入力が優先
                return;
            }
            Point position = e.GetPosition(RootGrid); // Gridに対してタップされた位置を保存
        }
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint position = e.GetTouchPoint(RootGrid); // Gridに対してタップされた位置を保存
        }


        /// <summary>
        /// Button names follow a fixed layout, so "btn_eng_01_03" gives group "eng" from characters
        /// 4–6 and kind "01" from characters 8–9.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            Button rdo = (Button)sender;
            var rdo_grp = rdo.Name.Substring(4, 3);
            var rdo_knd = rdo.Name.Substring(8, 2);

            // The group's whole-group checkbox is cleared before the button state changes, because
            // an individual entry is being set.
            Main_cls.Unchk_ZentaiChkbox(rdo_grp, this);
            Main_cls.Btn_Change(rdo, this);

            // Only kinds 01, 02 and 03 in the eng group trigger the ABC_Error check; the same rule
            // is used in Chk_Checked3.
            if (rdo_knd == "01" || rdo_knd == "02" || rdo_knd == "03")
            {
                if (rdo_grp == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            // Every input handler ends by tagging the selected tab item "Checked" so the tab is
            // marked as having had input.
            item.Tag = "Checked";
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            Main_cls.Combo_Change(cmb);
            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // While this handler runs, the mode combo cmb_eng_05_52 is forced back to its first
            // entry and disabled.
            var mode = (ComboBox)this.FindName("cmb_eng_05_52");
            mode.SelectedIndex = 0;
            mode.IsEnabled = false;

            // The image follows chk_eng_0003: shown when checked, hidden (still taking layout
            // space) otherwise.
            img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? Visibility.Visible : Visibility.Hidden;

            // 非定格でない作業でCheckを入れたら、定格領域の「行ったことがある」Checkを外す
            if (chk_eng_05_00.IsChecked == true)
            {
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }

            // Walks btn_eng_05_01, btn_eng_05_02 and btn_eng_05_03, resetting each one's content
            // before applying the checkbox state.
            foreach (int val in Enumerable.Range(1, 3))
            {
                var btn = (Button)this.FindName("btn_eng_05_0" + val);
                string tmp = btn.Name;

                Main_cls.BindBtnContent(btn, 0, this);

                if (chk_eng_0003.IsChecked == true)
                {
                    btn.IsEnabled = false;
                    // With chk_eng_0003 checked, each of the three buttons is disabled and stored
                    // as "5", and the 50/51 buttons get contents 1 and 4.
                    AddValueToDic(tmp, "5");

                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    btn.IsEnabled = true;
                    // Unchecked restores the buttons, stores "0" for each and resets both 50/51
                    // buttons to content 0.
                    AddValueToDic(tmp, "0");

                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // 備考内テキストボックスの場合は、テキスト変更を検知
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }

            // Any non-empty text in an eng box clears the eng whole-group checkbox; clearing a box
            // to empty does not.
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox("eng", this);
            }

            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        // チェックボックスをクリックした場合
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            CheckBox clicked = (CheckBox)sender;

            string name = clicked.Name;
            string tgt_CntName = name.Substring(4, 3);
            string tgt_Knd = name.Substring(8, 2);

            // ポンプ性能試験場合で、点検対象外にチェックを入れた場合は、ポンプ性能試験にチェックが入っているので、外す

            if (tgt_Knd == "05" && tgt_CntName == "eng")
            {
                if (chk_eng_0003.IsChecked == true)
                {
                    chk_eng_0003.IsChecked = false;
                }
            }

            // The new checked state picks the routine: Chk_Checkbox gets the control, and
            // Unchk_Checkbox gets only the parsed group and kind.
            if (clicked.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(clicked, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(tgt_CntName, tgt_Knd, this);
            }



            if (tgt_Knd == "01" || tgt_Knd == "02" || tgt_Knd == "03")
            {
                if (tgt_CntName == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        // 全体のチェックボックスをクリック
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox clicked = (CheckBox)sender;
            // The group is parsed from the name, e.g. "chk_sok_..." gives "sok"; Grp_checked then
            // gets the full name.
            Main_cls.Unchk_ZentaiChkbox(clicked.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(clicked.Name, this);
            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        // 表題部の日付指定dtpをクリックした場合
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // The date is formatted only when one is selected, yet the tab is still tagged below
            // even when the date was cleared.
            if (dtp.SelectedDate != null)
            {
                var tmp = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                // The paired textbox name is built from nine characters after "dtp_", so
                // "dtp_hyo_01_01" targets "txt_hyo_01_01_dtp"; a missing textbox is skipped.
                var tgt_dtp = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                TextBox txt = (TextBox)this.FindName(tgt_dtp);
                if (txt != null)
                {
                    txt.Text = tmp;
                }
            }
            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        // F-50、F-51ボタン
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            var clicked = (Button)sender;
            // The sibling 50/51 names come from dropping the last two characters, e.g.
            // "btn_eng_05_51" gives "btn_eng_05_50" and "btn_eng_05_51".
            Button fifty = (Button)this.FindName(clicked.Name.Substring(0, clicked.Name.Length - 2) + "50");
            Button fiftyone = (Button)this.FindName(clicked.Name.Substring(0, clicked.Name.Length - 2) + "51");
            // ChkDicVal is asked whether the clicked key holds "1"; in that case both buttons are
            // reset and the mode combo is disabled.
            if (Main_cls.ChkDicVal(clicked.Name, "1", true))
            {

                Main_cls.BindBtnContent(fifty, 0, this);
                Main_cls.BindBtnContent(fiftyone, 0, this);
                // Length − 6 keeps the group and kind part: "btn_eng_05_50" (13 chars) gives
                // "eng_05_" and thus "cmb_eng_05_52".
                var mode = (ComboBox)this.FindName("cmb_" + clicked.Name.Substring(4, clicked.Name.Length - 6) + "52");
                mode.SelectedIndex = 0;
                mode.IsEnabled = false;
            }
            else
            {
                // Otherwise the whole-group checkbox is cleared and Main_cls.Btn_50_51 decides the
                // new state.
                Main_cls.Unchk_ZentaiChkbox(clicked.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(clicked.Name, this);
            }
            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // Radio-button borders in stp_elecControl go back to LightGray before the engine-type
            // check runs again.
            var rb_list = stp_elecControl.Children.OfType<RadioButton>();
            foreach (var rb in rb_list)
            {
                rb.BorderBrush = Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            // The group comes from the name, e.g. "cmb_gas_..." gives "gas"; closing the dropdown
            // clears that group's whole-group checkbox even if nothing changed.
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);

            TabControl tab = (TabControl)this.FindName("tbc_0001");
            TabItem item = tab.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        // ラジオボタンの結果を辞書に送る
        private void AddValueToDic(String key, String value)
        {
            // Main_cls.AddValueToDic returns the store, and Wk_btn is reassigned so this window
            // and Main_cls hold the same dictionary.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        // 検査記録表ボタン
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button clicked = (Button)sender;

                // btn_print02 prints the provisional record and btn_print01 the final one; any
                // other name does nothing.
                if (clicked.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (clicked.Name == "btn_print01")
                {
                    // The flag is raised only while the final print runs, so a close during
                    // printing skips the exit prompt and shutdown.
                    SkipConfirmation = true;

                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // On any exception the flag is reset and the exception is not rethrown.
                SkipConfirmation = false;
            }
        }

        // タイトルに戻るボタン
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult res =
            MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？",
                    "タイトルに戻る",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning);
            if (res == MessageBoxResult.No)
            {
                return;
            }

            // The exit prompt is suppressed so that returning to the title closes only this window
            // and does not shut down the application.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);

        }

        // csvボタン
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button clicked = (Button)sender;

            String tgt_txt = "";
            String fixed_txt = "";
            // The button name picks the prompt text; an unmatched name leaves both strings empty
            // and still shows the dialog.
            switch (clicked.Name)
            {
                case "btn_print04":
                    tgt_txt = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    fixed_txt = "一時保存";
                    break;
                case "btn_print03":
                    tgt_txt = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    fixed_txt = "表題部出力";
                    break;
            }
            MessageBoxResult res =
                MessageBox.Show(tgt_txt,
                    fixed_txt,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning);

            if (res == MessageBoxResult.No)
            {
                return;
            }

            // A false result from Print_CSV means no completion message is shown.
            bool out_rslt = Main_cls.Print_CSV(clicked.Name, this);
            if (!out_rslt)
            {
                return;
            }
            switch (clicked.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。",
                        "検査記録表保存",
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました",
                    "表題部出力",
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
                    break;
            }

        }

        // 表題部取込ボタン
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult res =
            MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？",
                    "表題部取込",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning);
            if (res == MessageBoxResult.No)
            {
                return;
            }
            Main_cls.HyodaiShow(this);
        }



        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                // PreviewKeyDown runs before the DatePicker handles the key, so Enter opens the
                // calendar dropdown.
                dtp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            Main_cls.Chk_gainai_click(chkbox, this);
        }

        /// <summary>
        /// 書類番号、申請者名、申請者住所KeyUp処理
        /// </summary>
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);
        }
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing the window directly asks first; No cancels the close, and Yes shuts down the
            // whole application, not just this window.
            if (!SkipConfirmation)
            {
                MessageBoxResult res =
                MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                        "アプリ終了",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Warning);
                if (res == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                Application.Current.Shutdown();
            }
        }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Scroll area height follows the window size, and is also set once in the constructor.
            Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example when the grid re-enters the visual tree;
            // seeding rows 0 to 4 only when both the grid and the collection are empty avoids
            // duplicates.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var num in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, num);
                }
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker clicked = (DatePicker)sender;
            // The tab is tagged only when a date is chosen, but the display format is applied on
            // every close.
            if (clicked.SelectedDate != null)
            {
                TabControl tab = (TabControl)this.tbc_0001;
                TabItem item = tab.SelectedItem as TabItem;
                item.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);

        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, this.dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are recalculated over the whole grid each time any row loads.
            Main_cls.RowHeaderSett(this.dt_grd);
        }

        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            // chk_hyo_03_01 and chk_hyo_03_02 act as a pair where exactly one stays checked: the
            // checked box is stored as "0" and the other as "1".
            var chk = (CheckBox)sender;
            var chk_rslt = (CheckBox)this.FindName("chk_hyo_03_02");
            if (chk.Name == "chk_hyo_03_01")
            {
                if (chk.IsChecked == true)
                {
                    chk_rslt.IsChecked = false;
                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(chk_rslt.Name, "1");
                }
                else
                {
                    // Unchecking one box checks its partner, e.g. unchecking 03_01 stores 03_01 =
                    // "1" and 03_02 = "0".
                    chk_rslt.IsChecked = true;
                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(chk_rslt.Name, "0");
                }
            }
            else
            {
                // Any sender other than chk_hyo_03_01 is treated as chk_hyo_03_02, with 03_01 as
                // its partner.
                chk_rslt = (CheckBox)this.FindName("chk_hyo_03_01");
                if (chk.IsChecked == true)
                {
                    chk_rslt.IsChecked = false;
                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(chk_rslt.Name, "1");
                }
                else
                {
                    chk_rslt.IsChecked = true;
                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(chk_rslt.Name, "0");
                }
            }
        }
    }


}
