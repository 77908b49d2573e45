/*
 * Drives a maximized WPF window holding a multi-tab inspection record sheet; the actual checks,
 * saving, printing and data binding are delegated to Main_cls. The constructor copies header
 * values from MainWindow's static fields into this class's static properties, builds lookup
 * dictionaries, and calls Sheet_Xaml.Init. It also starts an optional auto-save timer. Input
 * handlers get the section and item codes by slicing control names at fixed positions, call the
 * matching Main_cls routine, and set the selected tab's Tag to "Checked" as the change marker.
 * SkipConfirmation is shared with Window_Closing: code that closes or prints the window sets it so
 * the exit prompt and application shutdown are bypassed.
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
using System.Windows.Threading;
using Clipboard = System.Windows.Clipboard;
using MessageBox = System.Windows.MessageBox;

namespace renbevia
{
    /// <summary>
    /// SR_FHH.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_FHH : Window
    {
        /// <summary>
        /// When true, Window_Closing does nothing, so the window closes without the exit prompt and
        /// without calling Application.Shutdown. Callers set it just before a programmatic close or
        /// final print and reset it afterwards.
        /// </summary>
        public bool SkipConfirmation = false; // 確認メッセージ表示を制御
        #region MemberVariables
        /// <summary>
        /// Static, so it is shared by every SR_FHH instance; the constructor resets it to null so
        /// that the first tab selection of each new window takes the first-selection branch in
        /// tbc_0001_SelectionChanged_1.
        /// </summary>
        public static TabItem? lastSelectedItem = null;
        /// <summary>
        /// Static; each constructed window replaces this reference with a new timer.
        /// </summary>
        public static DispatcherTimer? timer;
        #endregion

        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to read and write the window style bits.
        /// </summary>
        private const int
            GWL_STYLE = -16;

        /// <summary>
        /// Win32 style bit that gives the title bar its system menu; clearing it also removes the
        /// caption's minimize, maximize and close buttons.
        /// </summary>
        private const int WS_SYSMENU = 0x10000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        #region Properties

        /// <summary>
        /// 製造番号
        /// </summary>
        public static string? Seizo_no { get; set; }

        /// <summary>
        /// 行者No
        /// </summary>
        public static string? Gyosha_No { get; set; }

        /// <summary>
        /// 行者住所
        /// </summary>
        public static string? Gyosha_Address { get; set; }

        /// <summary>
        /// 行者名
        /// </summary>
        public static string? Gyosha_Name { get; set; }

        /// <summary>
        /// 検IDNo
        /// </summary>
        public static string? Kain_No { get; set; }

        public static string? Selected_Shibu { get; set; }

        public Dictionary<string, string>? Shibu { get; set; } //支部

        /// <summary>
        /// ボタン辞書
        /// </summary>
        public static Dictionary<string, string>? Wk_btn { get; set; }

        /// <summary>
        /// グリッド辞書　Key：部署　Value：Gtid要素
        /// </summary>
        public static Dictionary<string, Grid>? Grd_list { get; set; }

        /// <summary>
        /// 主幹辞書　Key:定期自検査 Value：0
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }

        /// <summary>
        /// 主幹辞書　Key:Value value:key
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }

        /// <summary>
        /// 所見辞書
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        /// <summary>
        /// Backing field for SimpleCollection; setting it to null makes the next getter call create
        /// a fresh, empty collection.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass>? _simpleCollection;

        /// <summary>
        /// Lazily created on first read through ??=, so readers such as dt_grd_Loaded never see
        /// null, even right after the constructor assigns null.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get => _simpleCollection ??= new ObservableCollection<Main_cls.SimpleClass>();
            set => _simpleCollection = value;
        }
        #endregion Properties

        /// <summary>
        /// Runs once the native window handle exists, which is the earliest point where
        /// GetWindowLong/SetWindowLong can act on it.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var helper = new System.Windows.Interop.WindowInteropHelper(this);

            int style = GetWindowLong(helper.Handle, GWL_STYLE);

            // Clears only the WS_SYSMENU bit and leaves all other style bits as read, e.g. a style
            // with 0x10000 set loses just that bit.
            style &= ~WS_SYSMENU;

            SetWindowLong(helper.Handle, GWL_STYLE, style);
        }


        #region Builder

        /// <summary>
        /// BIUILDER
        /// </summary>
        public SR_FHH()
        {
            // Forces the first SelectionChanged of this window into the branch that calls
            // BindUploadData instead of InputCheck.
            lastSelectedItem = null;

            // Drops any rows left from a previous window; the getter then supplies a new empty
            // collection, which lets dt_grd_Loaded seed its default rows.
            SimpleCollection = null;
            //frame
            Wk_btn = Main_cls.Wk_btn == null ? new Dictionary<string, string>() : Main_cls.Wk_btn;

            // Header values are taken from MainWindow's static fields at construction time; later
            // changes there are not seen by this window.
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Section codes mapped to indexes 0–6; the same three-letter codes appear in control
            // names (e.g. "eng" is not among them) and in the grd_ grid names.
            Cont = new()
            {
                { "hyo", 0 }, { "ham", 1 }, { "yua", 2 }, { "huz", 3 }, { "sgo", 4 }, { "jgy", 5 }, { "khn", 6 }
            };
            // Exact inverse of Cont; if a code is added or renumbered, both dictionaries must
            // change together.
            Cont_rev = new()
            {
                { 0, "hyo" }, { 1, "ham" }, { 2, "yua" }, { 3, "huz" }, { 4, "sgo" }, { 5, "jgy" }, { 6, "khn" }
            };
            // Maps each finding symbol to its display label, some of which span two lines; the
            // empty key maps to an empty label so a blank selection still resolves.
            Kaishu = new Dictionary<string, string>
            {
                { "", "" },
                { "×", "×：交換" },
                { "⭙", "⭙：分解" + System.Environment.NewLine + "　　交換" },
                { "△", "△：修理" },
                { "Ａ", "Ａ：調整" },
                { "Ｔ", "Ｔ：締付" },
                { "Ｃ", "Ｃ：清掃" },
                { "Ｌ", "Ｌ：給油" + System.Environment.NewLine + "　　水" },
                { "－", "－：該当" + System.Environment.NewLine + "　　なし" }
            };
            // Must precede Sheet_Xaml.Init and the Grd_list setup, because the named XAML elements
            // (grd_hyo, tbc_0001, etc.) are only created here.
            InitializeComponent();
            // Passes cmb_DropDownClosed as a handler, which is why that method has no other
            // reference in this class.
            Sheet_Xaml.Init(this, Kaishu, Shibu, false, cmb_DropDownClosed);

            //スクロール設定
            Main_cls.SetScrollHeight(this);

            //タイマー
            timer = new DispatcherTimer();
            // AutoSaveTime is read as a number of minutes, e.g. "5" gives a tick every five
            // minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Each tick saves by calling Print_CSV with the temporary-save button's name, but
            // skips the confirmation and completion dialogs that Button4_Click shows.
            timer.Tick += (sender, e) =>
            {
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer runs only when MainWindow.AutoSave is exactly "0"; any other value leaves
            // auto-save off.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Bindingを作成
            base.DataContext = this;

            //Windowサイズ変更禁止
            WindowState = WindowState.Maximized;
            // Applied after Maximized; both settings are kept as written.
            SizeToContent = SizeToContent.WidthAndHeight;
            // Keys are the tab section titles; "事業者へ要請等" matches the header text that
            // tbc_0001_SelectionChanged_1 compares against.
            Grd_list = new Dictionary<string, Grid>()
            {
                { "表題部", grd_hyo },
                { "ハンマー本体", grd_ham },
                { "油圧装置", grd_yua },
                { "付属装置", grd_huz },
                { "総合", grd_sgo },
                { "事業者へ要請等", grd_jgy },
                { "記録表情報", grd_khn }
            };
        }

        #endregion Builder

        #region Main
        /// <summary>
        /// Tab changes go through here: the first selection binds the loaded data, and every later
        /// one runs InputCheck on the sheet before the new tab is recorded.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from nested selectors such as ComboBoxes and DataGrids;
            // only events raised by the TabControl itself are handled.
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    //inputcheck
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    Main_cls.BindUploadData(this);
                    _ = Main_cls.IsNew;
                }
                // Updated on both branches, so lastSelectedItem always holds the tab now shown
                // once the first selection has been processed.
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                //タブのヘッダーを取得
                var label = lastSelectedItem.Header as Label;

                // The header is expected to be a Label; its text decides whether the error list is
                // shown.
                string labelContent = label.Content.ToString();

                //header
                if (labelContent == "事業者へ要請等")
                {
                    //事業者への要請等
                    Main_cls.ShowErrList(this);
                }
            }
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // StylusDeviceはペンデバイス情報を提供する。Tabletデバイスでない場合はnullを返す。
            // ここではペンデバイスからのイベントを処理しない
            System.Windows.Point p = e.GetPosition(this.RootGrid);
            // Marking the event handled stops pen input from routing further from RootGrid.
            e.Handled = true;
        }

        /// <summary>
        /// Mouse events promoted from pen input carry a non-null StylusDevice and are ignored, so
        /// pen input is processed only once.
        /// </summary>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // マウスイベントがペンイベントから合成される場合は処理しない
            if (e.StylusDevice != null) { return; }

            // e.GetPositionで座標を取得できる。
            System.Windows.Point p = e.GetPosition(this.RootGrid);
        }

        /// <summary>
        /// Reads the touch position relative to RootGrid.
        /// </summary>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // タッチポイントを取得する。
            TouchPoint p = e.GetTouchPoint(this.RootGrid);
        }

        /// <summary>
        /// Names follow the pattern "btn_SSS_TT…": for "btn_eng_01_xx", Substring(4,3) gives
        /// section "eng" and Substring(8,2) gives item "01".
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            // Clears any previous error text and restores the normal message style before the new
            // input is processed.
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

            Button button = (Button)sender;
            //部署
            var bushoType = button.Name.Substring(4, 3);
            var type = button.Name.Substring(8, 2);
            // Any individual entry in a section first clears that section's whole-section
            // checkbox, then the button state is changed.
            Main_cls.Unchk_ZentaiChkbox(bushoType, this);

            Main_cls.Btn_Change(button, this);
            //ABCエラー wkdic
            if (type == "01" || type == "02" || type == "03" || type == "20")
            {
                // ABC_Error is re-evaluated only for items 01, 02, 03 and 20 of the "eng" section,
                // e.g. "btn_eng_02_…" triggers it but "btn_hyo_02_…" does not.
                if (bushoType == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            //変更を検知+
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// When no tab is selected, it returns early, so neither Combo_Change nor the change marker
        /// runs.
        /// </summary>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            //変更を検知
            ComboBox comboBox = (ComboBox)sender;
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            if (tbi == null) return;
            Main_cls.Combo_Change(comboBox);
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// Fixed to the "eng" section: checking resets the medium combo cmb_eng_05_52 to its first
        /// entry and disables it, so no medium can be chosen while the whole-section check is on.
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //全体チェック時、記録媒体の選択を不可にして、何も記録媒体を入力されていないデータに媒体を付与
            var cmb = (ComboBox)FindName("cmb_eng_05_52");
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            //所見箇所の現時文字列を所見辞書へ書き込む
            TextBox textBox = (TextBox)sender;
            // Only text boxes whose item code is "00" (e.g. "txt_eng_00_…") pass their text to
            // Textbox_Change.
            if (textBox.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(textBox);
            }

            //現時点で記録データ部分の変更を検知する
            //個別件数を入力すると、ENGのチェックを外す
            if (textBox.Text != "" && textBox.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(textBox.Name.Substring(4, 3), this);
            }
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            // Guarded against no selected tab, since text can change while no tab is selected.
            if (tbi != null) tbi.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            //エラーメッセージをリセット
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");
            CheckBox check = (CheckBox)sender;
            var tmpstr = check.Name;
            var bushoType = tmpstr.Substring(4, 3);
            var type = tmpstr.Substring(8, 2);

            // GetValueOrDefault turns an indeterminate (null) state into false, so a three-state
            // checkbox in that state takes the uncheck path.
            if (check.IsChecked.GetValueOrDefault())
            {
                Main_cls.Chk_Checkbox(check, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(bushoType, type, this);
            }

            //ABCエラー wkdic
            if (type == "01" || type == "02" || type == "03" || type == "20")
            {
                if (bushoType == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            //変更を検知
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// Group checkbox: the section's whole-section checkbox is cleared first, then Grp_checked
        /// receives the full control name to apply the group.
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            //全体にチェック時
            CheckBox checkBox = (CheckBox)sender;
            Main_cls.Unchk_ZentaiChkbox(checkBox.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(checkBox.Name, this);

            //tagをチェック
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// Mirrors the picked date into a companion text box named from the picker: "dtp_hyo_01_02"
        /// slices to "hyo_01_02" and targets "txt_hyo_01_02_dtp". If no such text box exists,
        /// nothing is copied.
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker item = (DatePicker)sender;

            if (item.SelectedDate != null)
            {
                string date = Main_cls.Dtp_Change(item.SelectedDate.Value);
                string rplName = "txt_" + item.Name.Substring(4, 9) + "_dtp";
                TextBox rpl = (TextBox)FindName(rplName);
                if (rpl != null)
                {
                    rpl.Text = date;
                }
            }

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }


        /// <summary>
        /// Handles the paired buttons ending in "50" and "51": for "btn_eng_05_50" the stem
        /// "btn_eng_05_" locates both "btn_eng_05_50" and "btn_eng_05_51", whichever one was
        /// clicked.
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            //50,51マークの反転処理
            Button btn = (Button)sender;
            Button rplBtn50 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button rplBtn51 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");
            //不適合写
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                // When ChkDicVal reports the clicked button's value as "1", both buttons of the
                // pair are reset through BindBtnContent with 0.
                Main_cls.BindBtnContent(rplBtn50, 0, this);
                Main_cls.BindBtnContent(rplBtn51, 0, this);
                //記録媒体を「－」に	戻す
                var rpl = (ComboBox)FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                rpl.SelectedIndex = 0;
                rpl.IsEnabled = false;
            }
            else
            {
                //自動チェックをおろす
                Main_cls.Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                // Otherwise the section's whole-section checkbox is cleared and Btn_50_51 applies
                // the pair's change.
                Main_cls.Btn_50_51(btn.Name, this);
            }
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// Registered through Sheet_Xaml.Init in the constructor; clears the whole-section checkbox
        /// for the combo's section, taken from characters 4–6 of its name.
        /// </summary>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            //変更を検知
            ComboBox comboBox = (ComboBox)sender;
            ///部署ごとの全体自動チェックを下ろす
            Main_cls.Unchk_ZentaiChkbox(comboBox.Name.Substring(4, 3), this);
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        private void AddValueToDic(string key, string value)
        {
            // Replaces Wk_btn with whatever dictionary Main_cls returns rather than editing the
            // current one.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;

                // "btn_print02" prints the draft record sheet and "btn_print01" prints the final
                // one; other button names do nothing.
                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                    return;
                }
                else if (btn.Name == "btn_print01")
                {
                    // Set only for the final print, so any window Closing raised during it skips
                    // the exit prompt; it is reset after printing and also in the catch block.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                    return;
                }
            }
            catch (Exception err)
            {
                // Any exception ends the handler with the flag restored to false.
                SkipConfirmation = false;
                return;
            }
            return;
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult continueSub = MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？",
                "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (continueSub == MessageBoxResult.No)
            {
                return;
            }
            // Set before CloseForm so Window_Closing neither asks again nor calls
            // Application.Shutdown, which lets the title screen return instead of the application
            // exiting.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
            return;
        }

        /// <summary>
        /// Shared by the temporary-save ("btn_print04") and header-export ("btn_print03") buttons:
        /// the button name selects the prompt text, is passed to Print_CSV, and selects the
        /// completion message.
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            string outputstr = "";
            string caption = "";
            switch (btn.Name)
            {
                case "btn_print04":
                    outputstr = "検査記録表の情報を一時保存します。" + System.Environment.NewLine + "よろしいですか？";
                    caption = "一時保存";
                    break;

                case "btn_print03":
                    outputstr = "表題部の情報を出力します。" + System.Environment.NewLine + "よろしいですか？";
                    caption = "表題部出力";
                    break;
            }

            MessageBoxResult continueSub = MessageBox.Show(outputstr,
              caption, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (continueSub == MessageBoxResult.No)
            {
                return;
            }

            var result = Main_cls.Print_CSV(btn.Name, this);
            // A false result from Print_CSV skips the completion message.
            if (!result) { return; }

            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;

                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }
        }

        /// <summary>
        /// After confirmation, HyodaiShow handles the header import; answering No leaves the sheet
        /// unchanged.
        /// </summary>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + System.Environment.NewLine + "よろしいですか？", "表題部取込",
                     MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            Main_cls.HyodaiShow(this);
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            Main_cls.Chk_gainai_click(chk, this);
        }

        /// <summary>
        /// Enter opens the calendar drop-down and, if a date is already selected, copies it to the
        /// companion "txt_…_dtp" box using the same name slicing as dtp_hyo; other keys are passed
        /// through untouched.
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker item = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                item.IsDropDownOpen = true;
                if (item.SelectedDate != null)
                {
                    string date = Main_cls.Dtp_Change(item.SelectedDate.Value);
                    string rplName = "txt_" + item.Name.Substring(4, 9) + "_dtp";
                    TextBox rpl = (TextBox)FindName(rplName);
                    if (rpl != null)
                    {
                        rpl.Text = date;
                    }
                }

                var tbc = (TabControl)FindName("tbc_0001");
                var tbi = tbc.SelectedItem as TabItem;
                tbi.Tag = "Checked";
            }
        }

        /// <summary>
        /// Key-up and lost-focus on the companion date text boxes are both handed to Main_cls with
        /// the window.
        /// </summary>
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox item = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(item, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox item = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(item, this);
        }

        /// <summary>
        /// Without SkipConfirmation the user is asked first: No cancels the close, while Yes shuts
        /// down the whole application, not just this window.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + System.Environment.NewLine + "よろしいですか？", "アプリ終了",
                        MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                System.Windows.Application.Current.Shutdown();
            }
        }

        #endregion Main

        /// <summary>
        /// Recomputes the scroll height on every resize, the same call the constructor makes after
        /// InitializeComponent.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        #region kigo

        /// <summary>
        /// Lost-focus and key-up on the symbol text boxes are passed to Main_cls; key-up also
        /// passes the released key.
        /// </summary>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Main_cls.Txt_LostFocus(textBox);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Main_cls.Txt_KeyUp(textBox, e.Key);
        }
        #endregion kigo

        #region 検査記録表情報

        #region grd_khn

        /// <summary>
        /// Loaded can fire again when the grid is shown again; seeding only when both the grid and
        /// the collection are empty keeps the five default rows (indexes 0–4) from being added
        /// twice.
        /// </summary>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int i in Enumerable.Range(0, 5))
                {
                    // Add new item to SimpleCollection at the top
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }
        /// <summary>
        /// datepicker calenderでの日付の選択と同時にタグを変更
        /// </summary>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            // Selecting a date in the calendar marks the tab changed, but closing with no date
            // does not; the date format is applied in both cases.
            DatePicker item = (DatePicker)sender;

            //変更を検知
            if (item.SelectedDate.HasValue)
            {
                var tbi = tbc_0001.SelectedItem as TabItem;
                tbi.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        // 追加ボタンのクリックイベントハンドラ
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The add-row menu forwards the collection and grid so Main_cls can insert into the
            // same collection the grid is bound to.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs RowHeaderSett for the whole grid each time any row is loaded.
            Main_cls.RowHeaderSett(dt_grd);
        }

        #endregion grd_khn

        #endregion 検査記録表情報

    }
}
