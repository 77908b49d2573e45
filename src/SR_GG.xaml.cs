/*
 * Runs one inspection-record form window. The constructor copies identifiers from MainWindow into
 * static properties, builds lookup tables, sets up an optional auto-save timer and fills fixed
 * combo boxes. Most control events then forward to a Main_cls helper and set the selected tab's
 * Tag to "Checked". Static properties such as Wk_btn, Grd_list and SimpleCollection are shared by
 * every instance of this window and are reset each time the constructor runs. The first tab
 * SelectionChanged performs data binding, and later ones run input checks. SkipConfirmation links
 * the print, back-to-title and closing handlers, so the exit prompt and application shutdown
 * happen only on an ordinary close.
 */
using renbevia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using Microsoft.Win32;
using System.Windows.Interop;

namespace renbevia
{
    /// <summary>
    /// SR_GG.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_GG : Window
    {
        #region properties
        /// <summary>
        /// These static identifiers are overwritten from MainWindow on every construction, so any
        /// code that reads them through SR_GG sees the values of the most recently created window.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        /// <summary>
        /// Per-instance reference taken from MainWindow.Shibu in the constructor, not a copy built
        /// here.
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Store of control states keyed by control name. AddValueToDic replaces the whole
        /// reference with whatever Main_cls.AddValueToDic returns, so callers must re-read it
        /// rather than keep an old reference.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Static map from each tab title to its content Grid, filled after InitializeComponent
        /// because the grid fields are null before that.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Cont and Cont_rev are mirror images over the same 14 pairs: Cont["sok"] is 3 and
        /// Cont_rev[3] is "sok". Editing one without the other breaks the round trip.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps a single repair symbol to its display label. Some labels span two lines through
        /// Environment.NewLine, and the empty key maps to an empty label.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }
        #endregion

        /// <summary>
        /// Lazily created: the getter builds a new empty collection whenever the backing field is
        /// null, so assigning null (as the constructor does) makes the next read start from an
        /// empty list.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                return _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>());
            }
            set
            {
                _simpleCollection = value;
            }
        }

        #region override intRefCountervent()
        /// <summary>
        /// The native window handle exists only once the source is initialized, so the style edit
        /// cannot be done in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var hWnd = new WindowInteropHelper(this).Handle;
            int value = GetWindowLong(hWnd, GWL_STYLE);
            // Clears only bit 0x10000 of the style value read back, leaving all other bits. For
            // example, 0x14CF0000 becomes 0x14CE0000.
            value = value & ~0x10000;
            SetWindowLong(hWnd, GWL_STYLE, value);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Dictionaries are built before InitializeComponent, but every step that touches named
        /// controls (SetScrollHeight, the combo boxes, Grd_list) must stay after it, because those
        /// fields are null until then.
        /// </summary>
        public SR_GG()
        {
            // A null lastSelectedItem makes the first tab SelectionChanged take the initialization
            // branch instead of the input check.
            lastSelectedItem = null;
            SimpleCollection = null;
            //新規初期化
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            //ID
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Each of the 14 short keys corresponds to one position, 0 to 13, in the same order as
            // the Grd_list entries below.
            Cont = new Dictionary<string, int>()
            {
                { "hyo", 0},{ "eng", 1},{ "drk", 2},{ "sok", 3},{ "soj", 4},{ "sei", 5},{ "mov", 6}
                ,{ "yua", 7},{ "ssa", 8},{ "anz", 9},{ "sgo", 10},{ "gas", 11},{ "jgy", 12},{ "khn", 13}
            };
            Cont_rev = new Dictionary<int, string>()
            {
                { 0, "hyo"},{ 1, "eng"},{ 2, "drk"},{ 3, "sok"},{ 4, "soj"},{ 5, "sei"},{ 6, "mov"}
                ,{ 7, "yua"},{ 8, "ssa"},{ 9, "anz"},{ 10, "sgo"},{ 11, "gas"},{ 12, "jgy"},{ 13, "khn"}
            };
            Kaishu = new Dictionary<string, string>()
            {
                {"",""},{"×","×：交換"},
                {"⭙","⭙：分解" + Environment.NewLine + "　　交換"},{"△","△：修理"},
                {"Ａ","Ａ：調整"}, {"Ｔ", "Ｔ：締付"}, {"Ｃ", "Ｃ：清掃"},{"Ｌ","Ｌ：給油" + Environment.NewLine + "　　水"}
                , {"－","－：該当" + Environment.NewLine + "　　なし" } };

            // Loads the XAML and assigns the named control fields used from here on.
            InitializeComponent();
            // メインウィンドウサイズのオートリサイズ設定
            Main_cls.SetScrollHeight(this);

            // インスタンスを生成
            timer = new System.Windows.Threading.DispatcherTimer();
            // tickイベントハンドラを登録
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                //定期的に実行したい処理
                //ファイルの保存
                Main_cls.Print_CSV("btn_print04", this);
            };
            // 指定した間隔で処理が実行されて行く
            if (MainWindow.AutoSave == "0") timer.Start();

            // Lets XAML bindings resolve against this window's properties.
            this.DataContext = this;

            //スロットル制御装置
            cmb_eng_09_01.Items.Add("");
            // All six combo boxes receive the same four entries with the blank at index 0, so
            // SelectedIndex 0 means nothing chosen.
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

            // Starts maximized, and SizeToContent then sizes the window to its content whenever it
            // is restored.
            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;
            // オートリサイズ設定初期化
            Grd_list = new Dictionary<string, Grid> {
                { "表題部",grd_hyo},{"エンジン",grd_eng},{ "動力伝達装置",grd_drk},{"走行装置",grd_sok},
                { "操縦装置",grd_soj }, {"制動装置",grd_sei },{"作動装置",grd_mov },{ "油圧装置",grd_yua},
                { "操作",grd_ssa },{"安全装置・車体関係等",grd_anz},{"総合",grd_sgo},{ "排ガス装置",grd_gas},
                { "事業者への要請等",grd_jgy },{"記録表情報",grd_khn}
            };


        }
        #endregion

        #region event intRefCountervent_tbs_0001
        /// <summary>
        /// タブ変更時イベント
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from combo boxes, date pickers and grids inside the
            // tabs, so only events raised by a TabControl itself are handled here.
            if (e.Source is System.Windows.Controls.TabControl)
            {
                // Any tab change after the first one runs the input check with false as its second
                // argument.
                if (lastSelectedItem != null)
                {
                    //入力チェックを行う
                    Main_cls.InputCheck(this, false);
                }
                else //初期化処理
                {
                    // First-time path: records the tab, then binds uploaded data, and checks the
                    // engine type only when Main_cls.IsNew is true.
                    lastSelectedItem = (System.Windows.Controls.TabItem)tbc_0001.SelectedItem;
                    Main_cls.BindUploadData(this);
                    if (Main_cls.IsNew == true)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }
                // Updated on both paths so that lastSelectedItem always holds the tab now shown.
                lastSelectedItem = (System.Windows.Controls.TabItem)tbc_0001.SelectedItem;

                // The cast requires every tab header to be a Label; any other header type throws
                // InvalidCastException here.
                var txt_header = (System.Windows.Controls.Label)lastSelectedItem.Header;
                string txt = txt_header.Content.ToString();
                // Arriving on the tab whose header reads "事業者への要請等" shows the error list through
                // ShowErrList.
                if (txt == "事業者への要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }
        #endregion

        #region event intRefCountervent_RootGrid
        /// <summary>
        /// ルートグリッド何かのデバイスで押下時呼出しイベント
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // Stylusイベントのデフォルト動作を抑止
            var pt = e.GetPosition(RootGrid);
            // Marking the stylus event handled stops it from routing further through the tree.
            e.Handled = true;
        }

        /// <summary>
        ///マウス、指で押下時
        /// </summary>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // タッチ・ペン由来のイベントの場合、後続処理を抜ける
            if (e.StylusDevice != null) { return; }
            // Mouse events promoted from touch or pen carry a StylusDevice and return above, so
            // only real mouse presses reach this point.
            var pt = e.GetPosition(RootGrid);
        }

        /// <summary>
        /// タッチパネルで押下時呼出しイベント
        /// </summary>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            var pt = e.GetTouchPoint(RootGrid);

        }
        #endregion

        #region event intRefCountervent_btn
        /// <summary>
        ///ボタンクリック時イベント
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // エラーメッセージ削除
            lbl_errmessage.Content = "";
            // FindResource throws if the "NmlMsg" style is not found in the resource lookup.
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

            Button btn = (Button)sender;
            //WKに登録 
            string prefix = btn.Name.Substring(4, 3);
            // Button names are parsed by position: "btn_eng_05_01" gives prefix "eng" (characters
            // 4 to 6) and number "05" (characters 8 and 9). Names shorter than 10 characters throw
            // ArgumentOutOfRangeException.
            string number = btn.Name.Substring(8, 2);

            // Clears the section-wide check for this prefix before Btn_Change applies the new
            // button state.
            Main_cls.Unchk_ZentaiChkbox(prefix, this);
            Main_cls.Btn_Change(btn, this);

            // Only engine buttons numbered 01, 02 or 03 trigger the ABC_Error check.
            if (number == "01" || number == "02" || number == "03")
            {
                if (prefix == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            // The flag goes on whichever tab is selected at the time of the event.
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_cmb
        /// <summary>
        /// コンボボックス選択変更時
        /// </summary>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // コンボボックス
            ComboBox cmb = (ComboBox)sender;
            //データ改修
            Main_cls.Combo_Change(cmb);

            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            // Combo_Change runs first, then the selected tab is flagged.
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_chk

        /// <summary>
        /// chk_画像イベント
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // 単位用コンボボックス
            var cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            // Resets the unit combo to its first entry and locks it each time this handler runs,
            // whether the box was checked or unchecked.
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;

            // 画像表示非表示
            var img = (Image)this.FindName("img_eng_0003");
            var chk = (CheckBox)this.FindName("chk_eng_0003");
            // The image follows the state of chk_eng_0003 read from the tree, not the sender.
            // Hidden still reserves layout space, unlike Collapsed.
            if (chk.IsChecked == true)
            {
                img.Visibility = Visibility.Visible;
            }
            else
            {
                img.Visibility = Visibility.Hidden;
            }
            //非チェック
            if (chk_eng_05_00.IsChecked == true)
            {
                // The two boxes are cleared only when checked, so unchecked boxes are not set
                // again.
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }
            // 連続測定データ
            for (int i = 1; i <= 3; i++)
            {
                // Visits btn_eng_05_01 to btn_eng_05_03. Each is first reset to content state 0,
                // then disabled with value "5" stored when the image box is checked, or enabled
                // with "0" stored otherwise.
                var btn = (Button)this.FindName("btn_eng_05_0" + i);
                string keyName = btn.Name;
                Main_cls.BindBtnContent(btn, 0, this);
                if (chk.IsChecked == true)
                {
                    btn.IsEnabled = false;
                    // Writing through AddValueToDic replaces Wk_btn with the dictionary returned
                    // by Main_cls.
                    AddValueToDic(keyName, "5");
                    //全角、半角選択
                    var btn50 = (Button)this.FindName("btn_eng_05_50");
                    var btn51 = (Button)this.FindName("btn_eng_05_51");
                    // 全角
                    Main_cls.BindBtnContent(btn50, 1, this);
                    // 半角
                    Main_cls.BindBtnContent(btn51, 4, this);
                    // The 50/51 buttons are set to states 1 and 4 and the section-wide check is
                    // cleared on each of the three passes, so they end in those states.
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    btn.IsEnabled = true;
                    // In the unchecked case, the 50/51 buttons are both reset to content state 0
                    // on each pass.
                    AddValueToDic(keyName, "0");
                    // 全角、半角選択
                    var btn50s = (Button)this.FindName("btn_eng_05_50");
                    var btn51s = (Button)this.FindName("btn_eng_05_51");
                    Main_cls.BindBtnContent(btn50s, 0, this);
                    Main_cls.BindBtnContent(btn51s, 0, this);
                }
            }

            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_txt
        /// <summary>
        /// テキスト変更時
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The sender must be a TextBox whose name is at least 10 characters long. Characters 8
            // and 9 equal to "00" route the text to Textbox_Change, and a non-empty text in an
            // "eng" box clears the engine section-wide check.
            TextBox txt = (TextBox)sender;

            // 承認印テキスト
            if (txt.Name.Substring(8, 2) == "00")
            {
                //データ改修
                Main_cls.Textbox_Change(txt);
            }
            //全体チェックの非チェック状態
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox("eng", this);
            }

            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_chk3
        /// <summary>
        /// チェックボックスチェック時
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            // エラーメッセージ削除
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

            var chk = (CheckBox)sender;
            var chk_name = chk.Name;
            // Same positional parsing as Button_Click: "chk_eng_05_03" yields "eng" and "05".
            var prefix = chk_name.Substring(4, 3);
            var number = chk_name.Substring(8, 2);

            // Changing any engine check box numbered 05 unchecks chk_eng_0003, which keeps the
            // image option and the 05 boxes from being on together.
            if (number == "05" && prefix == "eng")
            {
                var img0003 = (CheckBox)this.FindName("chk_eng_0003");
                // 画像表示非表示
                if (img0003.IsChecked == true)
                {
                    img0003.IsChecked = false;
                }
            }
            // Checking and unchecking go to different helpers; unchecking passes only the parsed
            // prefix and number, not the box itself.
            if (chk.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(prefix, number, this);
            }

            // Same trigger as in Button_Click: engine boxes numbered 01 to 03 re-run ABC_Error
            // after the state change.
            if (number == "01" || number == "02" || number == "03")
            {
                if (prefix == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_grp
        /// <summary>
        /// 全体チェックボックスチェック時
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            // The section-wide state is cleared first, then Grp_checked applies the group change
            // using the full box name.
            var chk = (CheckBox)sender;
            //データ修正
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            //関連するチェックボックス・ボタンを全てチェック
            Main_cls.Grp_checked(chk.Name, this);
            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_dtp
        /// <summary>
        /// 日付データ変更時
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            // The text box is updated only when a date is selected. The tab is flagged even when
            // the date is cleared.
            var cmb = (DatePicker)sender;
            //テキストボックスの文字挿入
            if(cmb.SelectedDate.HasValue == true)
            {
                string dt = Main_cls.Dtp_Change((DateTime)cmb.SelectedDate);
                // Characters 4 to 12 of the picker name select its text box: a name shaped like
                // "dtp_hyo_01_02" targets "txt_hyo_01_02_dtp". A name shorter than 13 characters
                // throws here.
                string txt_name = "txt_" + cmb.Name.Substring(4, 9) + "_dtp";
                var txt = (TextBox)this.FindName(txt_name);
                // Pickers without a matching text box are skipped silently.
                if(txt != null)
                {
                    txt.Text = dt;
                }
            }
            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_btn_50_51
        /// <summary>
        /// btn全、半角切替押下時
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            // Both partner buttons are found by replacing the last two characters: from
            // "btn_eng_05_50" the prefix "btn_eng_05_" yields "btn_eng_05_50" and "btn_eng_05_51".
            var btn50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            var btn51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            //ボタン押下時、50がチェックされている場合

            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                // When ChkDicVal finds value "1" for the pressed button, both buttons are reset to
                // state 0 and the unit combo is locked.
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);

                // The combo name takes the middle of the button name: "btn_eng_05_51" has length
                // 13, so Substring(4, 7) gives "eng_05_" and the combo is "cmb_eng_05_52".
                var cmb = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }
            else
            {
                //全体チェックの非チェック状態
                Main_cls.Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                //btn選択時処理
                Main_cls.Btn_50_51(btn.Name, this);
            }

            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_Check_EngType
        /// <summary>
        /// エンジン形式識別記号チェック時
        /// </summary>
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // Only radio buttons that are direct children of stp_elecControl are reset to
            // LightGray borders before Check_EngType re-evaluates the selection.
            var radioButtons = stp_elecControl.Children.OfType<RadioButton>();
            foreach (var rb in radioButtons)
            {
                rb.BorderBrush = Brushes.LightGray;
            }
            //区分チェック時処理
            Main_cls.Check_EngType(this);
            //全体チェックの非チェック状態
            Main_cls.Unchk_ZentaiChkbox("eng", this);

            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_cmb_DropDownClosed
        /// <summary>
        /// 一定箇所のコンボボックス変更時
        /// </summary>
        private void cmb_DropDownClosed(object sender, System.EventArgs e)
        {
            // DropDownClosed fires each time the list closes, even when the selection did not
            // change, so the tab is flagged on any open and close.
            var cmb = (ComboBox)sender;
            //全体チェックの非チェック状態
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);
            // タブに変更フラグを立てる
            System.Windows.Controls.TabControl tab1_0001 = (TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tab1_0001.SelectedItem;
            tabSelect.Tag = "Checked";
        }
        #endregion

        #region event intRefCountervent_AddValueToDic
        /// <summary>
        /// Wk_btnに対する格納用関数 Add用
        /// </summary>
        private void AddValueToDic(string key, string value)
        {
            // Keeps this window's static Wk_btn pointing at the dictionary Main_cls returns after
            // each insert.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }
        #endregion

        #region event intRefCountervent_Button_Err
        /// <summary>
        /// 検査記録表・プレビュー・ボタン押下時
        /// </summary>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from printing is caught and discarded, so the window stays open and
            // usable.
            try
            {
                var btn = (System.Windows.Controls.Button)sender;
                if (btn.Name == "btn_print02")
                {
                    //仮検印
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {
                    // While this flag is true, Window_Closing skips its prompt and the application
                    // shutdown for any close that happens during the final print.
                    SkipConfirmation = true;
                    //本検印
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Resets the flag on failure as well, so a later close prompts again.
                SkipConfirmation = false;
                //次処理への影響無し
            }
        }
        #endregion

        #region event intRefCountervent_Button_Ctrl
        /// <summary>
        /// btn処理
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            // Only "btn_print04" and "btn_print03" set a message. Any other sender reaches the
            // confirmation with an empty message and title.
            var btn = (System.Windows.Controls.Button)sender;

            string msg = "";
            string title = "";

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
                default:
                    break;
            }

            //実行しても良いか確認
            if (MessageBox.Show(msg, title,
                            MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // When Print_CSV returns false, the handler ends without the completion message.
            if (!Main_cls.Print_CSV(((System.Windows.Controls.Button)sender).Name, this))
            {
                return;
            }

            // The completion message is chosen by the same button names as the confirmation above.
            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                default:
                    break;
            }
        }
        #endregion

        #region event intRefCountervent_Button_Can
        /// <summary>
        /// タイトルへ戻る押下時イベント
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る",
                            MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            // Set before CloseForm so that Window_Closing neither asks again nor shuts down the
            // application. It is not reset afterwards.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        #endregion



        #region event intRefCountervent_Button_Set
        /// <summary>
        /// 取込ボタン押下時イベント
        /// </summary>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込",
                            MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                // Declining returns before the title-import screen is shown.
                return;
            }
            // 表題部取込画面呼出
            Main_cls.HyodaiShow(this);
        }
        #endregion

        #region event intRefCountervent_dtp_PreviewKeyDown
        /// <summary>
        /// DatePickerでEnter押下時、カレンダーを開く
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // Only Enter opens the calendar; other keys pass through to the picker unhandled.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;
            }
        }
        #endregion

        #region event intRefCountervent_txt_dtp_KeyUp
        /// <summary>
        /// 日付用テキストボックスキーアップ時
        /// </summary>
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Both date text box handlers pass the window so the helper can reach related
            // controls.
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }

        #endregion

        #region event intRefCountervent_txt_dtp_LostFocus
        /// <summary>
        /// 日付用テキストボックスフォーカス外れ時
        /// </summary>
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }
        #endregion


        #region event intRefCountervent_chk_gainai_click
        /// <summary>
        /// 内外輪式選択時
        /// </summary>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = (System.Windows.Controls.CheckBox)sender;
            Main_cls.Chk_gainai_click(chk, this);
        }
        #endregion


        #region event intRefCountervent_Txt
        /// <summary>
        /// テキストボックスキーアップ時
        /// </summary>
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);
        }
        #endregion

        #region event intRefCountervent_Txt_LostFocus
        /// <summary>
        /// テキストボックスフォーカス外れ時
        /// </summary>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }

        #endregion

        #region event intRefCountervent_Window_Closing
        /// <summary>
        /// ウィンドウ終了時
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // A close after the back-to-title path or during the final print skips both the prompt
            // and the shutdown.
            if (SkipConfirmation == false)
            {
                //実行しても良いか確認
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了",
                                MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    // Cancelling keeps the window open.
                    e.Cancel = true;
                    return;
                }
                // Confirming ends the whole application, not only this window.
                Application.Current.Shutdown();
            }
        }
        #endregion

        #region event intRefCountervent_Window_SizeChanged
        /// <summary>
        /// スクロールビューサイズAutoリサイズ設定
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Re-runs the same scroll-height calculation done in the constructor, so the scroll
            // area follows the window size.
            Main_cls.SetScrollHeight(this);
        }
        #endregion

        #region event intRefCountervent_dt_grd_Loaded
        ///データグリッド読み込み
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Collectionが初期化される前にLoadedが起こった時に対応
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                //初期5行分作成
                for (int i = 0; i < 5; i++)
                {
                    // Adds five starter rows with indices 0 to 4, only when both the grid and the
                    // collection are empty, so a reload does not add duplicates.
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }
        #endregion

        #region イベント_カレンダー閉じるボタン押下
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var dtp = (DatePicker)sender;
            //テキストボックスの文字挿入
            if (dtp.SelectedDate.HasValue == true)
            {
                // タブに変更フラグを立てる
                System.Windows.Controls.TabItem tabSelect = (System.Windows.Controls.TabItem)tbc_0001.SelectedItem;
                // The tab is flagged only when the calendar closes with a date selected.
                // ApplyDateFormat runs in every case.
                tabSelect.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        #endregion

        #region event intRefCountervent_MenuItem_Click
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Passes the shared collection and the grid, so menu actions act on the same rows the
            // grid shows.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        #endregion

        #region event intRefCountervent_DataGrid_LoadingRow
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs on the whole grid once for each row being loaded, not only on the row in the
            // event.
            Main_cls.RowHeaderSett(dt_grd);
        }
        #endregion

        #region event intRefCountervent_Chk_kind_Click
        /// <summary>
        /// Keeps chk_hyo_03_01 and chk_hyo_03_02 as an exclusive pair where exactly one is checked:
        /// checking either unchecks the other, and unchecking either checks the other. Setting
        /// IsChecked from code does not raise Click, so this handler does not re-enter.
        /// </summary>
        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            var chk_other = (CheckBox)this.FindName("chk_hyo_03_02");
            if (chk.Name == "chk_hyo_03_01")
            {
                if (chk.IsChecked == true)
                {
                    chk_other.IsChecked = false;
                    // The checked box is stored as "0" and its partner as "1". For example,
                    // checking 03_01 stores 03_01="0" and 03_02="1".
                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(chk_other.Name, "1");
                }
                else
                {
                    // Unchecking reverses the stored pair, so the box that ends up checked is
                    // always the one stored as "0".
                    chk_other.IsChecked = true;
                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(chk_other.Name, "0");
                }
            }
            else
            {
                // When 03_02 is the sender, the partner lookup switches to 03_01 and the same
                // mapping applies.
                chk_other = (CheckBox)this.FindName("chk_hyo_03_01");
                if (chk.IsChecked == true)
                {
                    chk_other.IsChecked = false;
                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(chk_other.Name, "1");
                }
                else
                {
                    chk_other.IsChecked = true;
                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(chk_other.Name, "0");
                }
            }
        }

        #endregion

        private void chk_sei_12_01_Checked(object sender, RoutedEventArgs e)
        {

        }
    }
}
