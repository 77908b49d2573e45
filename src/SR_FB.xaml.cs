/*
 * Drives a tabbed inspection-record window of fourteen sections. The constructor copies session
 * values from MainWindow into static properties, builds section-code and header-to-grid lookups,
 * fills the engine-control combo boxes and may start an auto-save timer. Most handlers take a
 * three-letter section code from characters 4–6 of the sender's name and a two-digit timing code
 * from characters 8–9. They pass the work to Main_cls and then tag the selected tab "Checked".
 * State is shared through static members such as Wk_btn, Grd_list, Cont, SimpleCollection and
 * lastSelectedItem, so a second window overwrites the first. SkipConfirmation decides whether
 * closing asks first and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using renbevia;
namespace renbevia
{
    /// <summary>
    /// SR_FB.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_FB : System.Windows.Window
    {
        //NOTE : ScreenClick
        #region Attributes

        public static string Seizo_no { get; set; }
        /// <summary>
        /// Session values are copied from MainWindow in the constructor; being static, they hold
        /// whatever the most recently constructed window copied.
        /// </summary>
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        /// <summary>
        /// Assigned from MainWindow.Shibu in the constructor, next to the copied Selected_Shibu
        /// string.
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Per-button state keyed by control name, e.g. "btn_eng_05_01" mapped to "5" or "0" by
        /// Chk_Checked; it reuses Main_cls.Wk_btn when that exists, otherwise starts empty, and is
        /// replaced by whatever Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Maps each tab header text to its section grid, with "\n" where a header wraps; it is
        /// filled only after InitializeComponent, because the grid fields are null before that.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Section code to position 0–13; Cont_rev holds the same fourteen pairs inverted, so both
        /// tables must be edited together.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps each repair-mark symbol to its caption text, some split over two lines with
        /// Environment.NewLine; the empty key maps to an empty caption so an unset mark still has
        /// an entry.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        /// <summary>
        /// When true, Window_Closing neither asks for confirmation nor calls
        /// Application.Current.Shutdown; it is raised before CloseForm and around the final print,
        /// and reset after that print.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Index passed to GetWindowLong/SetWindowLong to read and write the window's style bits.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Null means no tab selection has been handled yet in this window; the first
        /// SelectionChanged uses that to run the one-time data binding.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        /// <summary>
        /// Static, so each new window replaces the reference, while each tick handler keeps the
        /// window that created it.
        /// </summary>
        public static DispatcherTimer timer;

        public static ObservableCollection<Main_cls.SimpleClass> _simpleCollection = null;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Created lazily on first read, so assigning null, as the constructor does, yields a fresh
        /// empty collection on the next access.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get => _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>());
            set => _simpleCollection = value;
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // The native handle only exists from OnSourceInitialized onward, which is why the
            // style is changed here and not in the constructor.
            var hWnd = new WindowInteropHelper(this).Handle;
            var value = GetWindowLong(hWnd, GWL_STYLE);

            // Clears only that one style bit and keeps all others; writing the value back with
            // SetWindowLong applies it to the live window.
            value = value & ~0x00010000;

            SetWindowLong(hWnd, GWL_STYLE, value);

        }
        #endregion

        //NOTE : ScreenOpenClose

        #region WindowSwithMethod
        public SR_FB()
        {
            // Static state from an earlier window is reset so the first-selection binding runs
            // again and the record grid starts empty; Wk_btn then reuses Main_cls.Wk_btn when
            // present.
            lastSelectedItem = null;
            SimpleCollection = null;

            //既存データがあれば読み込む
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            // These string values are read once here, so a later reassignment in MainWindow does
            // not reach this window.
            Gyosha_No = MainWindow.Gyosha_No;


            Gyosha_Address = MainWindow.Gyosha_Address;

            Gyosha_Name = MainWindow.Gyosha_Name;

            Seizo_no = MainWindow.Seizo_no;

            Kain_No = MainWindow.Kain_No;

            Shibu = MainWindow.Shibu;

            Selected_Shibu = MainWindow.Selected_Shibu;

            // Indices 0–13 line up with the order of the grids listed in Grd_list below, e.g.
            // "eng" is 6 and grd_eng is the seventh entry.
            Cont = new Dictionary<string, int>() {
                    {"hyo",0},
                    {"aug",1 },
                    {"tsm",2 },
                    {"fra",3 },
                    {"hon",4 },
                    {"kad",5 },
                    {"eng",6 },
                    {"yua",7 },
                    {"den",8 },
                    {"tsg",9 },
                    {"anz",10 },
                    {"sgo",11 },
                    {"jgy",12 },
                    {"khn",13 },
                };


            // Reverse lookup of Cont, from index back to section code, e.g. 6 gives "eng".
            Cont_rev = new Dictionary<int, string> {
                    {0,"hyo"},
                    {1,"aug"},
                    {2,"tsm"},
                    {3,"fra"},
                    {4,"hon"},
                    {5,"kad"},
                    {6,"eng"},
                    {7,"yua"},
                    {8,"den"},
                    {9,"tsg"},
                    {10,"anz"},
                    {11,"sgo"},
                    {12,"jgy"},
                    {13,"khn"},

                };

            // Keys are the marks as typed, including full-width letters, so lookups must use
            // exactly the same characters.
            Kaishu = new Dictionary<string, string> {
                    { "","" },
                    { "×","×：交換"},
                    { "⭙","⭙：分解"+Environment.NewLine+"　　交換"},
                    { "△","△：修理"},
                    { "Ａ","Ａ：調整"},
                    { "Ｔ","Ｔ：締付"},
                    { "Ｃ","Ｃ：清掃"},
                    { "Ｌ","Ｌ：給油"+Environment.NewLine+"　　水" },
                    { "－","－：該当"+Environment.NewLine+"　　なし" },

                };

            
            
            //TabControlの初期化処理
            InitializeComponent();
            // Runs after InitializeComponent because it needs the named controls;
            // Window_SizeChanged calls it again on every resize.
            Main_cls.SetScrollHeight(this);

            //自動保存間隔おきで保存処理発動
            timer= new DispatcherTimer();
            // AutoSaveTime is read as a number of minutes, e.g. "5" gives a tick every five
            // minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Each tick saves through the same Print_CSV path as the temporary-save button
            // "btn_print04", but without that button's confirmation and completion dialogs.
            timer.Tick += (sender, e) => {Main_cls.Print_CSV("btn_print04", this);};
            // The timer starts only when MainWindow.AutoSave is "0"; any other value leaves
            // auto-save off.
            if (MainWindow.AutoSave == "0") timer.Start();

            //dt_grdにBindingContextに自身のUI要素をBindingする処理
            this.DataContext = this;

            //エンジン制御選択コンボボックスのアイテムの追加
            cmb_eng_09_01.Items.Add("");
            // Each of the six cmb_eng_09_xx boxes gets the same four choices, with the empty
            // string at index 0 as the blank state.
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

            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;

            // Built after InitializeComponent so every grid reference is non-null; the keys are
            // the header captions, with "\n" where a caption wraps.
            Grd_list = new Dictionary<string, Grid>() {
                    {"表題部",grd_hyo },
                    {"オーガー装置",grd_aug },
                    {"圧入機本体\n爪",grd_tsm },
                    {"圧入機本体\n主構成フレーム",grd_fra },
                    {"圧入機本体",grd_hon },
                    {"反力架台",grd_kad },
                    {"パワーユニット",grd_eng },
                    {"油圧装置",grd_yua },
                    {"電気機器",grd_den },
                    {"つり具",grd_tsg },
                    {"安全装置・車体関係等",grd_anz },
                    {"総合",grd_sgo },
                    {"事業者へ要請等",grd_jgy },
                    {"記録表情報",grd_khn },
                };
        }


        #endregion

        //NOTE : ScreensClient

        #region ScreenClick

        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from combo boxes and grids inside the tabs, so only
            // events whose source is a TabControl are treated as tab switches.
            if (e.Source is System.Windows.Controls.TabControl)
            {
                if (lastSelectedItem != null)
                {
                    // InputCheck runs while lastSelectedItem still points at the tab being left,
                    // because the field is only reassigned after this branch.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    //最初にタブ制御を呼び出した場合
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    // One-time path: upload data is bound the first time a selection is handled,
                    // and the engine-type check runs only when Main_cls.IsNew is true.
                    Main_cls.BindUploadData(this);
                    if (Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }

                //TabItemを変更しているので
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // Every tab header must be a Label; any other header makes lblControl null and the
                // next line throws.
                System.Windows.Controls.Label lblControl = lastSelectedItem.Header as System.Windows.Controls.Label;
                string tbControlName = lblControl.Content.ToString();

                // Main_cls.ShowErrList runs each time this tab becomes selected, including the
                // very first selection.
                if (tbControlName == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        #region タッチ反応テスト
        private void RootGrid_StylusDown(object sender, System.Windows.Input.StylusDownEventArgs e)
        {
            Point point = e.GetPosition(RootGrid);
            // Marking the stylus event handled stops it routing further up from RootGrid.
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Mouse events promoted from a stylus carry a StylusDevice, so returning for them
            // keeps pen input from being handled twice.
            if (e.StylusDevice != null) return;
            Point point = e.GetPosition(RootGrid);
        }
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint point = e.GetTouchPoint(RootGrid);
        }
        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Any earlier error message is cleared and the normal message style restored before
            // this click is processed.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;

            System.Windows.Controls.Button btnControl = (System.Windows.Controls.Button)sender;
            // Button names follow "btn_sss_tt_nn", e.g. "btn_eng_01_03" gives section "eng" and
            // timing "01"; a name shorter than ten characters makes Substring throw.
            string contNm = btnControl.Name.Substring(4, 3);
            string timingNm = btnControl.Name.Substring(8, 2); //00,01
            // Editing any item clears its section's Zentai checkbox through
            // Main_cls.Unchk_ZentaiChkbox.
            Main_cls.Unchk_ZentaiChkbox(contNm, this);

            //ボタンの色変更
            Main_cls.Btn_Change(btnControl, this);

            //エンジン制御の点検種類が変更された場合NGアラートを表示
            if (timingNm == "01" || timingNm == "02" || timingNm == "03" || timingNm == "20")
            {
                // Only engine-section timings 01, 02, 03 and 20 trigger Main_cls.ABC_Error;
                // Chk_Checked3 applies the same condition.
                if (contNm == "eng")
                {
                    Main_cls.ABC_Error(this);
                }

            }

            // Marks the selected tab "Checked"; a tab must be selected, otherwise tbc_item is null
            // and setting Tag throws.
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";

        }

        /// <summary>
        /// スピードメーターコンボボックス選択時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.ComboBox cmbControl = (System.Windows.Controls.ComboBox)sender;
            // Main_cls.Combo_Change does the combo-specific work; this handler only adds the tab
            // tagging.
            Main_cls.Combo_Change(cmbControl);
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";

        }

        /// <summary>
        /// 5.0該当なしチェックボックス処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //エンジン-始動装置/半自動機（2）スピードメーターをリモコン駆動にチェックをつけた在直、不在はチェックを外す。
            System.Windows.Controls.ComboBox cmbControl = (System.Windows.Controls.ComboBox) this.FindName("cmb_eng_05_52");

            // cmb_eng_05_52 is reset to its first item and disabled on every check or uncheck of
            // this box, whichever state results.
            cmbControl.SelectedIndex = 0;

            cmbControl.IsEnabled = false;

            // The image is shown while chk_eng_0003 is checked and hidden, with its space kept,
            // otherwise.
            img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            // chk_eng_05_00 and chk_eng_05_11 are cleared so neither stays checked together with
            // this box.
            if (chk_eng_05_00.IsChecked == true)
            {
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }

            //ループカウンタ
            foreach (int Ctrnum in Enumerable.Range(1, 3))
            {
                // Range(1, 3) yields 1, 2 and 3, addressing btn_eng_05_01 through btn_eng_05_03.
                System.Windows.Controls.Button btnControl = (System.Windows.Controls.Button)this.FindName("btn_eng_05_0" + Ctrnum.ToString());
                string btnNm = btnControl.Name;
                // Each button's content is first reset with value 0 before the branch below sets
                // its state.
                Main_cls.BindBtnContent(btnControl, 0, this);
                // When checked, the three buttons are locked and stored as "5" in Wk_btn, and
                // btn_eng_05_50/51 get content 1 and 4; when unchecked, they are re-enabled,
                // stored as "0", and 50/51 are reset to 0.
                if (chk_eng_0003.IsChecked == true)
                {
                    btnControl.IsEnabled = false;
                    AddValueToDic(btnNm, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);

                }
                else
                {
                    btnControl.IsEnabled = true;
                    AddValueToDic(btnNm, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }

            }

            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";

        }

        /// <summary>
        /// 入力値変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            System.Windows.Controls.TextBox txtControl = (System.Windows.Controls.TextBox)sender;
            // Only timing-"00" boxes, e.g. "txt_hyo_00_02", go through Main_cls.Textbox_Change.
            if (txtControl.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txtControl);
            }

            // Non-empty text in an engine-section box clears the engine Zentai checkbox; emptying
            // the box does not restore it.
            if (txtControl.Text != "")
            {
                if (txtControl.Name.Substring(4, 3) == "eng")
                {
                    Main_cls.Unchk_ZentaiChkbox(txtControl.Name.Substring(4, 3), this);
                }
            }

            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";

        }

        /// <summary>
        /// 「良」「否」「不要」各チェック時に起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;
            System.Windows.Controls.CheckBox chkControl = (System.Windows.Controls.CheckBox)sender;
            string chkNm = chkControl.Name;
            string contNm = chkNm.Substring(4, 3);
            // Same name layout as the buttons: "chk_eng_05_01" yields section "eng" and timing
            // "05".
            string timingNm = chkNm.Substring(8, 2); //00,01

            // Checking any timing-05 engine box clears chk_eng_0003, mirroring Chk_Checked, which
            // clears chk_eng_05_00 and chk_eng_05_11.
            if (timingNm == "05" && contNm == "eng")
            {
                if (chk_eng_0003.IsChecked == true)
                {
                    chk_eng_0003.IsChecked = false;
                }
            }


            // One handler serves both states: checking passes the control itself to Main_cls,
            // unchecking passes only section and timing.
            if (chkControl.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(chkControl, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(contNm, timingNm, this);
            }

            //エンジン制御の点検種類が変更された場合NGアラートを表示
            if (timingNm == "01" || timingNm == "02" || timingNm == "03" || timingNm == "20")
            {
                if (contNm == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";

        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chkControl = (System.Windows.Controls.CheckBox)sender;
            string chkNm = chkControl.Name;
            string contNm = chkNm.Substring(4, 3);
            // The section's Zentai box is cleared before Main_cls.Grp_checked applies the group
            // logic for this checkbox name.
            Main_cls.Unchk_ZentaiChkbox(contNm, this);
            Main_cls.Grp_checked(chkNm, this);
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";

        }

        #region 表題部

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.DatePicker dtpControl = (System.Windows.Controls.DatePicker)sender;

            // With no date selected, the text box is left unchanged, but the tab is still tagged.
            if (dtpControl.SelectedDate.HasValue)
            {
                string dtpString = Main_cls.Dtp_Change(dtpControl.SelectedDate.Value);

                // Substring(4, 9) keeps the part after "dtp_", e.g. "dtp_hyo_00_01" becomes
                // "txt_hyo_00_01_dtp"; the DatePicker name must have at least 13 characters.
                string txtNm = "txt_" + dtpControl.Name.Substring(4, 9) + "_dtp";
                System.Windows.Controls.TextBox txtControl = (System.Windows.Controls.TextBox)this.FindName(txtNm);

                //nullチェック
                if (txtControl != null)
                {
                    txtControl.Text = dtpString;
                }
            }

            //チェックイベント
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";
        }
        #endregion

        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            //関連の無いボタンを解除
            System.Windows.Controls.Button btnControl = (System.Windows.Controls.Button)sender;
            // Sibling buttons are found by swapping the last two characters, e.g. "btn_eng_05_51"
            // gives "btn_eng_05_50" and "btn_eng_05_51".
            System.Windows.Controls.Button btn50 = (System.Windows.Controls.Button)this.FindName(btnControl.Name.Substring(0, btnControl.Name.Length - 2) + "50");
            System.Windows.Controls.Button btn51 = (System.Windows.Controls.Button)this.FindName(btnControl.Name.Substring(0, btnControl.Name.Length - 2) + "51");

            //押したボタンが押下状態の場合
            if (Main_cls.ChkDicVal(btnControl.Name, "1", true))
            {
                // When Main_cls.ChkDicVal reports the pressed button already holds "1", both 50
                // and 51 are reset to 0, so pressing a pressed button releases the pair.
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);

                //解除はControlで処理
                System.Windows.Controls.ComboBox cmbControl = (System.Windows.Controls.ComboBox)this.FindName("cmb_" + btnControl.Name.Substring(4, btnControl.Name.Length - 6) + "52");
                // The combo name drops "btn_" and the last two characters: for "btn_eng_05_51",
                // Substring(4, 13 - 6) is "eng_05_", giving "cmb_eng_05_52", which is reset to its
                // first item and disabled.
                cmbControl.SelectedIndex = 0;
                cmbControl.IsEnabled = false;
            }
            else
            {
                // Otherwise the section's Zentai box is cleared and Main_cls.Btn_50_51 handles the
                // press.
                Main_cls.Unchk_ZentaiChkbox(btnControl.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(btnControl.Name, this);

            }

            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";
        }

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            //チェックボックスの選択表示を消去
            IEnumerable<System.Windows.Controls.RadioButton> radioButtons = stp_elecControl.Children.OfType<System.Windows.Controls.RadioButton>();
            // Only direct children of stp_elecControl are reached, because Children lists just
            // that level; their borders go light gray before the engine-type check.
            foreach (System.Windows.Controls.RadioButton rb in radioButtons)
            {
                rb.BorderBrush= System.Windows.Media.Brushes.LightGray;
            }

            Main_cls.Check_EngType(this);

            Main_cls.Unchk_ZentaiChkbox("eng", this);

            //チェックイベント
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";
        }

        /// <summary>
        /// コンボボックス選択イベントが起こった際に起動する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            System.Windows.Controls.ComboBox cmbControl = (System.Windows.Controls.ComboBox)sender;
            Main_cls.Unchk_ZentaiChkbox(cmbControl.Name.Substring(4, 3), this);
            //チェックイベント
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";
        }

        /// <summary>
        /// Routed through Main_cls so that the static Wk_btn points at the dictionary Main_cls
        /// returns after each update.
        /// </summary>
        private void AddValueToDic(string key, string value)
        {
            Wk_btn=Main_cls.AddValueToDic(key, value);

        }

        /// <summary>
        /// 記録表、検査表を出力する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            // Exceptions from either print end the handler quietly, and SkipConfirmation is reset
            // in the catch so a failed final print does not leave closing unconfirmed.
            try
            {

                System.Windows.Controls.Button Btn = (System.Windows.Controls.Button)sender;
                if (Btn.Name == "btn_print02")
                {
                    //記録表の出力
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }else if (Btn.Name == "btn_print01")
                {
                    // Only the final print raises SkipConfirmation, so a close of this window
                    // during Main_Print skips the confirmation dialog and the Shutdown call.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;

                }

            }
            catch (Exception)
            {
                SkipConfirmation = false;
                return;
            }
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // No keeps the window open; Yes raises SkipConfirmation before Main_cls.CloseForm, so
            // Window_Closing neither asks again nor shuts the application down.
            if (System.Windows.MessageBox.Show(
                "タイトルに戻ります。" + Environment.NewLine + "よろしいですか？",
                "タイトルに戻る",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning)== MessageBoxResult.No)
            {
                return;
            }
            SkipConfirmation = true;
            Main_cls.CloseForm(this);

        }

        /// <summary>
        /// 一時保存処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button Btn = (System.Windows.Controls.Button)sender;

            string messages = "";
            string caption = "";

            // The button name picks the prompt text; for names other than btn_print04 and
            // btn_print03 the prompt shows with empty text and caption, and Print_CSV still
            // receives the name.
            switch (Btn.Name)
            {
                case "btn_print04":
                    messages = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    caption = "一時保存";
                    break;
                case "btn_print03":
                    messages = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    caption = "表題部出力";
                    break;
                default:

                    break;

            }
            if (System.Windows.MessageBox.Show(
                   messages,
                   caption,
                   MessageBoxButton.YesNo,
                   MessageBoxImage.Exclamation) == MessageBoxResult.No)
               {
                   return;
               }

               // A false result from Print_CSV ends the handler without any completion message.
               if (!Main_cls.Print_CSV(Btn.Name, this))
               {
                   return;
               }

               switch (Btn.Name)
            {
                case "btn_print04":
                    System.Windows.MessageBox.Show(
                    "検査記録表の情報を保存しました。",
                    "検査記録表保存",
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    System.Windows.MessageBox.Show(
                    "表題部の出力が完了しました",
                    "表題部出力",
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
                    break;
                default:

                    break;

            }


        }
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            // Main_cls.HyodaiShow runs only after a Yes answer.
            if (System.Windows.MessageBox.Show(
                   "表題部の情報を取込みます。"+Environment.NewLine+"よろしいですか？",
                   "表題部取込",
                   MessageBoxButton.YesNo,
                   MessageBoxImage.Exclamation)==MessageBoxResult.No)
            {
                return;
            }
            Main_cls.HyodaiShow(this);

        }


        #region 内外装等の基準不適合時処理

        /// <summary>
        /// 基準不適合および特に基準要なしのチェックボックスで、検査対象従属物が存在しないチェックボックスによるイベントの排他制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            // All of the exclusive-choice logic lives in Main_cls.Chk_gainai_click; this handler
            // only casts the sender.
            System.Windows.Controls.CheckBox chkControl = (System.Windows.Controls.CheckBox)sender;
            Main_cls.Chk_gainai_click(chkControl, this);
        }

        #endregion

        #region dateキー入力制御

        /// <summary>
        /// Enterキーが入力されたときにドロップダウンを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.DatePicker dtpControl = (System.Windows.Controls.DatePicker)sender;

            // Only Return opens the calendar, copies the formatted date and tags the tab; other
            // keys are not marked handled and pass through.
            if (e.Key == Key.Return)
            {
                dtpControl.IsDropDownOpen = true;

                if (dtpControl.SelectedDate.HasValue)
                {
                    string dtpString = Main_cls.Dtp_Change(dtpControl.SelectedDate.Value);

                // Same name mapping as dtp_hyo, from "dtp_xxx_nn_nn" to "txt_xxx_nn_nn_dtp".
                string txtNm = "txt_" + dtpControl.Name.Substring(4, 9) + "_dtp";
                    System.Windows.Controls.TextBox txtControl = (System.Windows.Controls.TextBox)this.FindName(txtNm);

                    //nullチェック
                    if (txtControl != null)
                    {
                        txtControl.Text = dtpString;
                    }
                }

            //チェックイベント
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
            tbc_item.Tag = "Checked";
        }

        }

        /// <summary>
        /// 日付テキストのキー入力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            // The section code is not parsed here; Main_cls.Txt_dtp_KeyUp receives the box and
            // this window and does all checking.
            System.Windows.Controls.TextBox txt = (System.Windows.Controls.TextBox)sender;
            //エラーハンドリング
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }

        /// <summary>
        /// 日付テキストのフォーカス喪失時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox txt = (System.Windows.Controls.TextBox)sender;
            //エラーハンドリング
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }
        #endregion

        /// <summary>
        /// ウィンドウを閉じようとした際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With SkipConfirmation false, No cancels the close and Yes shuts the whole
            // application down, not just this window; with it true, the window closes without a
            // dialog and Shutdown is not called here.
            if (!SkipConfirmation)
            {
                if (System.Windows.MessageBox.Show(
                "本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                "アプリ終了",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.No
                )
                {
                    e.Cancel = true;
                    return;
                }

                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        /// <summary>
        /// テキストボックスに半角アルファベットを入力不可とする処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox tb = (System.Windows.Controls.TextBox)sender;
            Main_cls.Txt_LostFocus(tb);
        }

        private void Txt_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.TextBox tb = (System.Windows.Controls.TextBox)sender;
            // Only the pressed key is passed on; Main_cls.Txt_KeyUp decides what happens to the
            // text box.
            Main_cls.Txt_KeyUp(tb, e.Key);

        }
        #endregion

        //NOTE : Controles

        #region 記録表



        /// <summary>
        ///起動した際、イベントフォームで何も記録されていなければ、
        /// エラー記録5行まで記載する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Rows 0 to 4 are seeded only when both the grid and SimpleCollection are empty, so
            // loading again with existing rows adds none.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int Ctr in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, Ctr);
                }
            }

        }

        /// <summary>
        /// カレンダーを閉じた際に日付の書式を適用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.DatePicker dtpControl = (System.Windows.Controls.DatePicker)sender;
            // The tab is tagged only when a date was picked, while the date format is applied
            // either way.
            if (dtpControl.SelectedDate.HasValue)
            {
                //チェックイベント
                System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
                System.Windows.Controls.TabItem tbc_item = tbc.SelectedItem as System.Windows.Controls.TabItem;
                tbc_item.Tag = "Checked";

            }

            Main_cls.ApplyDateFormat((System.Windows.Controls.DatePicker)sender);

        }

        /// <summary>
        /// 記録表入力用行追加・削除メニュー。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Adding and removing rows works on the shared SimpleCollection, the same collection
            // dt_grd_Loaded seeds.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        /// <summary>
        /// データグリッドの行を追加したり削除したりしても、連番が適切に配置されるようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Called once per loaded row, so each load renumbers the whole grid rather than just
            // the new row.
            Main_cls.RowHeaderSett(dt_grd);
        }


        #endregion


    }
}
