/*
 * Code-behind for an inspection-record window built around the tab control tbc_0001, whose tabs
 * hold one Grid per section; most event handlers pass work to static helpers on Main_cls and then
 * flag the current tab as edited. Several handlers read parts of the control's Name to pick a
 * section code and a display number. State is shared through static members (lastSelectedItem,
 * Wk_btn, Grd_list, Cont, the timer and the row collection), and the constructor resets or refills
 * them, so each new window starts over. The constructor copies values from MainWindow before
 * InitializeComponent. The first tab selection loads saved data. Closing is gated by
 * SkipConfirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Runtime.InteropServices;

namespace renbevia
{
    /// <summary>
    /// SR_OB3.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_OB3 : Window
    {
        /// <summary>
        /// When true, Window_Closing neither asks for confirmation nor shuts the application down.
        /// It is set around the final print and before the return to the title screen, and cleared
        /// again after printing.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Win32 index for the window style, passed to GetWindowLong and SetWindowLong in
        /// OnSourceInitialized.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Null means the tab control has not yet raised a selection, and
        /// tbc_0001_SelectionChanged_1 uses that to run its one-time loading. The constructor
        /// resets it because the field is static and would otherwise carry over from an earlier
        /// window.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        /// <summary>
        /// Static auto-save timer, replaced by each new window. Its Tick saves with the same button
        /// name as the temporary-save button, but without a prompt.
        /// </summary>
        public static DispatcherTimer timer;

        /// <summary>
        /// Backing field for SimpleCollection. It is set to null in the constructor so that the
        /// getter creates a fresh empty collection.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _simpleCollection = null;

        /// <summary>
        /// Win32 calls used to read and rewrite the native window style. They need a real window
        /// handle, so they run only from OnSourceInitialized.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Header values copied from MainWindow in the constructor. They are static, so every
        /// instance and any helper reads the latest copy.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }

        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Button-state values keyed by control name. AddValueToDic replaces this whole reference
        /// with the dictionary that Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Section grids keyed by section title, filled after InitializeComponent so the named
        /// grids already exist.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Section code to index. Cont_rev holds the exact inverse (for example "eng" maps to 6 and
        /// 6 maps back to "eng"), so both must be edited together.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps a repair symbol to its display label, which is the symbol, a colon and text. Some
        /// labels break onto a second line indented with full-width spaces. The empty key maps to
        /// an empty label for the blank choice.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }
        #region プロパティ
        /// <summary>
        /// プロパティのやつ
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            // Lazily creates the collection on first read, so callers never get null even after
            // the setter has stored null.
            get
            {
                if (_simpleCollection == null)
                    _simpleCollection
                        = new ObservableCollection<Main_cls.SimpleClass>();
                return _simpleCollection;
            }
            set
            {
                _simpleCollection = value;
            }
        }
        #endregion

        /// <summary>
        /// Removes the maximize box from the native window style. This runs here because the window
        /// handle does not exist until the source is initialized.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // The handle is valid at this point because base.OnSourceInitialized has already run.
            IntPtr handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            int style = GetWindowLong(handle, GWL_STYLE);
            // Clears only that one style bit, leaving the other style flags unchanged.
            style &= ~0x00010000; // Remove WS_MAXIMIZEBOX
            SetWindowLong(handle, GWL_STYLE, style);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SR_OB3()
        {
            // These statics are reset first, so state from an earlier window does not leak in.
            // Because the fields are set before InitializeComponent, any handler that fires while
            // the XAML loads already sees them.
            lastSelectedItem = null;
            SimpleCollection = null;
            // Reuses the shared dictionary from Main_cls when there is one, and otherwise starts
            // empty.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            //メインウィンドウからデータを引き継ぐ
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            Cont = new Dictionary<string, int> { { "hyo", 0 }, { "haj", 1 }, { "pus", 2 }, { "rev", 3 }, { "hor", 4 }, { "yua", 5 }, { "eng", 6 }, { "ham", 7 }, { "anz", 8 }, { "sgo", 9 }, { "jgy", 10 }, { "khn", 11 } };
            Cont_rev = new Dictionary<int, string> { { 0, "hyo" }, { 1, "haj" }, { 2, "pus" }, { 3, "rev" }, { 4, "hor" }, { 5, "yua" }, { 6, "eng" }, { 7, "ham" }, { 8, "anz" }, { 9, "sgo" }, { 10, "jgy" }, { 11, "khn" } };
            Kaishu = new Dictionary<string, string>
            {
                {"","" },
                {"×","×：交換"},
                {"⭙","⭙：分解" +Environment.NewLine+"　　交換"},
                {"△","△：修理"},
                {"Ａ","Ａ：調整"},
                {"Ｔ","Ｔ：締付"},
                {"Ｃ","Ｃ：清掃"},
                {"Ｌ","Ｌ：給油"+Environment.NewLine +"　　水"},
                {"－","－：該当"+Environment.NewLine +"　　なし"}
            };

            // Named controls such as grd_hyo and cmb_eng_09_01 can be used only after this call.
            this.InitializeComponent();
            // Sets the scroll height once at startup. Window_SizeChanged repeats it on each
            // resize.
            Main_cls.SetScrollHeight(this);
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                Main_cls.Print_CSV("btn_print04", this);

            };
            // Auto-save runs only when the setting is "0". For any other value the timer exists
            // but never ticks.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Binds XAML expressions to this window, which exposes SimpleCollection and the
            // dictionaries.
            this.DataContext = this;

            // The six combo boxes cmb_eng_09_01 to 06 get the same four choices, with the blank at
            // index 0 as the unselected state.
            cmb_eng_09_01.Items.Add("");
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

            // Opens maximized. OnSourceInitialized removes the maximize box, so the button no
            // longer appears.
            this.WindowState = WindowState.Maximized;//メイン画面表示
            this.SizeToContent = SizeToContent.WidthAndHeight;

            // Keys are section titles, and two of them contain a newline. A lookup must use the
            // exact same string, including the "\n".
            Grd_list = new Dictionary<string, Grid> {
                { "表題部" , grd_hyo },
                { "把持装置" , grd_haj },
                { "押込み・\n引抜き装置" , grd_pus },
                { "回転駆動装置" , grd_rev },
                { "水平調整装置" , grd_hor },
                { "油圧装置" , grd_yua },
                { "パワーユニット" , grd_eng },
                { "ハンマーグラブ" , grd_ham },
                { "安全装置・\n車体関係等" , grd_anz },
                { "総合" , grd_sgo },
                { "事業者へ要請等" , grd_jgy },
                { "記録表情報" , grd_khn }
            };

        }

        #region イベント
        /// <summary>
        /// タブ遷移で何かする処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so selections in child ComboBoxes or DataGrids
            // bubble up to this handler. Checking Source limits the work to real tab switches.
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    // On every later tab switch, the inputs are validated; the false argument is
                    // passed through to InputCheck.
                    Main_cls.InputCheck(this, false);
                }
                else //初回だけ
                {
                    // First selection only: the tab is recorded before loading, so the null check
                    // does not pass again if loading raises another selection.
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    //ここで表題部の情報読み込むやつ
                    Main_cls.BindUploadData(this);
                    // Engine-type setup runs only for a new record. Records loaded from saved data
                    // keep their own state.
                    if (Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // Assumes each tab header is a Label. Any other header type makes lbl null, and
                // reading Content then throws.
                Label lbl = lastSelectedItem.Header as Label;
                string name = lbl.Content.ToString();
                // Opening the tab for requests to the business owner refreshes the error list
                // shown there.
                if (name == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        /// <summary>
        /// Marks stylus presses on the root grid as handled so that they stop routing further.
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point stylusPoint = e.GetPosition(this.RootGrid);
            e.Handled = true;
        }
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from stylus input carry a StylusDevice and are skipped here.
            if (e.StylusDevice != null)
            {
                return;
            }
            Point stylusPoint = e.GetPosition(this.RootGrid);
        }
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint touchPoint = e.GetTouchPoint(this.RootGrid);
        }
        #endregion

        #region controlイベント（テンプレートのときに必要な見出しボタンとそれに対応するチェックボックス用）

        /// <summary>
        /// ボタンクリック（見出しボタン）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error message and restores the normal message style before the
            // click is processed.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            Button btn = (Button)sender;//呼び出し元
            // The control name is parsed by position. For "btn_eng_05_01", Substring(4,3) gives
            // the section "eng" and Substring(8,2) gives the display number "05". A name shorter
            // than ten characters makes Substring throw.
            string name = btn.Name.Substring(4, 3);
            string view_no = btn.Name.Substring(8, 2);
            Main_cls.Unchk_ZentaiChkbox(name, this);
            Main_cls.Btn_Change(btn, this);
            // Only display numbers 01, 02, 03 and 20 in section "eng" trigger the ABC_Error check.
            // The same rule is used in Chk_Checked3.
            if(view_no == "01" || view_no == "02" || view_no == "03" || view_no == "20")
            {
                if (name == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            // Marks the current tab as edited, as the other edit handlers in this window do.
            ti.Tag = "Checked";
        }

        /// <summary>
        /// コンボボックスに選択肢が決まっているやつ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox sndr = (ComboBox)sender;//呼び出し元
            // Main_cls.Combo_Change handles the combo box value before the current tab is marked
            // as edited.
            Main_cls.Combo_Change(sndr);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }
        /// <summary>
        /// 装着装置なし（チェックボックスにチェックあり）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //主原動機MFG選択部分外す
            ComboBox cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            // Resets the MFG combo box cmb_eng_05_52 to its first item and disables it. This
            // happens whether the box is being checked or cleared.
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;
            //選択順修理の見出しボタン_0003（図形）
            img_eng_0003.Visibility = (chk_eng_0003.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;

            //装着装置なしがチェックされていれば、原動機形式と適用時間チェックボックスからチェックを解除
            if (chk_eng_05_00.IsChecked == true)
            {
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }

            //装着装置なしがチェックされていれば、05_01～05_03のボタンを無効にする
            foreach (var i in Enumerable.Range(1, 3))
            {
                Button btn_1 = (Button)this.FindName("btn_eng_05_0" + i);
                string key = btn_1.Name;
                Main_cls.BindBtnContent(btn_1, 0, this);  // 値を bind する
                if (chk_eng_0003.IsChecked == true)  // チェックされている場合
                {
                    btn_1.IsEnabled = false;
                    // Checked: each button is disabled and its stored value becomes "5", and
                    // buttons 50 and 51 are bound with 1 and 4. Cleared: each button is enabled
                    // again, its value becomes "0", and buttons 50 and 51 go back to 0.
                    AddValueToDic(key, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);  // 値を bind する
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);  // 値を bind する
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    btn_1.IsEnabled = true;
                    AddValueToDic(key, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);  // 値を bind する
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);  // 値を bind する
                }                
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }
        /// <summary>
        /// テキストボックスが編集された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            //表示番号が00のテキスト欄は変換処理を行う
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }
            // Only non-empty text in section "eng" clears the overall check box.
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }
        /// <summary>
        /// チェックボックスのチェック有りの場合・チェック解除の場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            CheckBox chk = (CheckBox)sender;//呼び出し元
            string nam = chk.Name;
            string name = nam.Substring(4, 3);
            string view_no = nam.Substring(8, 2);
            // Any section "eng", display 05 check box clears chk_eng_0003. This is the reverse of
            // Chk_Checked, which clears 05_00 and 05_11.
            if (view_no == "05" && name == "eng")
            {
                //装着装置なしにチェックが入っているならチェックを解除する
                if(chk_eng_0003.IsChecked == true)
                {
                    chk_eng_0003.IsChecked = false;
                }
            }
            //チェックがされていたら
            if (chk.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            //チェックされていない場合
            else
            {
                Main_cls.Unchk_Checkbox(name, view_no, this);
            }
            if (view_no == "01" || view_no == "02" || view_no == "03" || view_no == "20")
            {
                if (name == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        ///<summary>
        ///事前清掃状態不良等 チェック
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk_grp = (CheckBox)sender;
            // Clears the overall check box for the section taken from the name, then passes the
            // full name to Grp_checked.
            Main_cls.Unchk_ZentaiChkbox(chk_grp.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(chk_grp.Name, this);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            //変更された場合は
            if (dtp.SelectedDate != null)
            {
                string dtpstr = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                //txt_eng_0016_dtp
                string txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                //dtp選択日付をtextboxに保存
                TextBox txt_dtp = (TextBox)this.FindName(txtName);
                // FindName returns null when no text box has that name, and the date is then not
                // copied.
                if(txt_dtp != null)
                {
                    txt_dtp.Text = dtpstr;
                }
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// 50or51 ボタンクリック（パワーユニット）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button sndr = (Button)sender;//呼び出し元
            // The last two characters of the sender name are replaced. For "btn_eng_05_50", this
            // finds btn_eng_05_50 and btn_eng_05_51.
            Button btn_50 = (Button)this.FindName(sndr.Name.Substring(0, sndr.Name.Length - 2) + "50");
            Button btn_51 = (Button)this.FindName(sndr.Name.Substring(0, sndr.Name.Length - 2) + "51");
            // When the stored value is "1", both buttons are reset and the MFG combo box is
            // disabled. Otherwise Btn_50_51 applies the click.
            if (Main_cls.ChkDicVal(sndr.Name, "1", true))  // 値が1ならボタンの表示を初期化する
            {
                Main_cls.BindBtnContent(btn_50, 0, this);  // 値を bind する
                Main_cls.BindBtnContent(btn_51, 0, this);  // 値を bind する
                //主原動機MFG選択部分外す
                ComboBox cmb = (ComboBox)this.FindName("cmb_" + sndr.Name.Substring(4, sndr.Name.Length - 6) + "52");
                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }
            else
            {
                Main_cls.Unchk_ZentaiChkbox(sndr.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(sndr.Name, this);
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // Resets the border of every radio button in stp_elecControl to light gray before
            // Check_EngType sets the new state.
            IEnumerable<RadioButton> radioButtons = stp_elecControl.Children.OfType<RadioButton>();
            foreach(RadioButton rdb in radioButtons)
            {
                rdb.BorderBrush = Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Closing any drop-down clears its section's overall check box, even if the selection
            // did not change.
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// wk_btnに値入れるやつ（内部の処理は別クラスに関数化）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void AddValueToDic(string key, string value)
        {
            // Keeps the static Wk_btn pointing at the dictionary that Main_cls now holds.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        #endregion

        #region コンテンツエラーリスト
        /// <summary>
        /// エラーリスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                // btn_print02 prints the provisional record. btn_print01 prints the final record,
                // with SkipConfirmation raised so that a Closing raised while Main_Print runs does
                // not ask for confirmation.
                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {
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

        #endregion

        #region ステータスバー
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            //メインウィンドウに戻る
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            string msg = "";
            string title = "";
            //キーによって別の情報が出ないようにSwitch文でキーによって変える
            switch (btn.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    title = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    title = "表題部出力";
                    break;
            }
            if (MessageBox.Show(msg, title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            //保存が完了したとき
            if (Main_cls.Print_CSV(btn.Name, this))
            {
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
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            //表題部から情報の取り込み
            Main_cls.HyodaiShow(this);
        }
        #endregion

        #region 機内・機外
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Main_cls.Chk_gainai_click receives both the clicked check box and this window.
            Main_cls.Chk_gainai_click(chk,this);
        }
        #endregion

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // Enter opens the calendar and copies the current date into the matching text box,
            // using the same name rule as dtp_hyo. Other keys pass through unchanged.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;
                if (dtp.SelectedDate != null)
                {
                    string dtpstr = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                    //txt_eng_0016_dtp
                    string txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    //dtp選択日付をtextboxに保存
                    TextBox txt_dtp = (TextBox)this.FindName(txtName);
                    if (txt_dtp != null)
                    {
                        txt_dtp.Text = dtpstr;
                    }
                }
                TabControl tc = (TabControl)this.FindName("tbc_0001");
                TabItem ti = tc.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt_dtp = (TextBox)sender;
            // Key handling for the date text box is done entirely in Main_cls, which also gets
            // this window.
            Main_cls.Txt_dtp_KeyUp(txt_dtp, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt_dtp = (TextBox)sender;
            // Main_cls.Txt_dtp_LostFocus receives the text box and this window when focus leaves
            // it.
            Main_cls.Txt_dtp_LostFocus(txt_dtp, this);
        }

        /// <summary>
        /// Xボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //メニューに戻る処理では行わない
            if(!SkipConfirmation)
            {
                //MessageBoxで「終了してもよろしいですか」
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                //アプリケーションを終了
                Application.Current.Shutdown();
            }
        }

        //サイズ変更時のイベント
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recomputes the scroll height from the new window size.
            Main_cls.SetScrollHeight(this);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Main_cls.Txt_LostFocus gets only the text box. Unlike the date handlers, no window
            // is passed.
            Main_cls.Txt_LostFocus(txt);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Passes the pressed key along with the text box to Main_cls.Txt_KeyUp.
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the grid re-enters the visual tree. The double empty
            // check makes the five starting rows (cnt 0 to 4) get added only once.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var cnt in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, cnt);
                }
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate != null)
            {
                // The tab is marked as edited only when a date was picked. The format is applied
                // either way.
                TabItem ti = tbc_0001.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Context-menu actions on the grid go to Main_cls with the shared row collection and
            // the grid.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs for each row that loads and passes the whole grid, so the row headers are set
            // again every time.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
