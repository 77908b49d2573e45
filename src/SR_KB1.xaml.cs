/*
 * Code-behind for a tabbed WPF inspection-record window that forwards almost every user action to
 * static helpers on Main_cls and marks the current tab as edited by setting its Tag to "Checked".
 * The constructor copies the work data held on MainWindow into static properties, builds the
 * lookup tables, starts an optional auto-save timer and registers each tab's Grid by its header
 * text in Grd_list. Many handlers find related controls by slicing the sender's Name, so controls
 * must keep the fixed "xxx_ccc_rr_nn" naming layout. The first tab selection loads uploaded data,
 * and later selections run the input check instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace renbevia
{
    public partial class SR_KB1 : Window
    {
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call must run first so the native window handle exists before its style is
            // read.
            base.OnSourceInitialized(e);
            var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            int value = GetWindowLong(hwnd, GWL_STYLE);
            // Clears WS_MAXIMIZEBOX (0x00010000) from the style read with GWL_STYLE (-16), so the
            // title bar's maximize button no longer works; the constructor maximizes the window
            // itself.
            value &= ~0x00010000;
            SetWindowLong(hwnd, GWL_STYLE, value);
        }
        /// <summary>
        /// Button-state dictionary shared with Main_cls. The constructor reuses Main_cls.Wk_btn
        /// when it exists, and AddValueToDic replaces it with whatever Main_cls returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// These static values are overwritten from MainWindow by each constructor call, so every
        /// open instance sees the values of the most recently created window.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Inverse of Cont: both tables must hold the same 14 pairs, 0 to 13, or lookups in one
        /// direction will miss.
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }
        public Dictionary<string, string> Kaishu { get; set; }
        public Dictionary<string, string> Koufu { get; set; }
        // コントロールで名前を取得できるようにDictionaryに設定
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Maps each three-letter category code to its index, for example "eng" to 1 and "khn" to
        /// 13. It is static, so it is shared by all instances.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public bool IsFirstGridRowLoad = true;
        public bool SkipConfirmation = false;
        private const int GWL_STYLE = -16;

        /// <summary>
        /// The tab selected last, kept static and reset to null in the constructor. A null value
        /// tells tbc_0001_SelectionChanged_1 that no tab has been shown yet in this window.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        /// <summary>
        /// Auto-save timer. A new one is created per window, and each tick saves through the same
        /// Print_CSV path as the temporary-save button.
        /// </summary>
        public static DispatcherTimer timer;

        public static ObservableCollection<Main_cls.SimpleClass> _SimpleCollection = null;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Rows bound to dt_grd. The getter creates an empty collection on demand, so assigning
        /// null, as the constructor does, simply yields a fresh empty collection on the next read.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                if (_SimpleCollection == null)
                    _SimpleCollection = new ObservableCollection<Main_cls.SimpleClass>();
                return _SimpleCollection;
            }
            set
            {
                _SimpleCollection = value;
            }
        }
        /// <summary>
        /// Field copies and lookup tables are set before InitializeComponent, and control setup
        /// comes after it, because named controls such as cmb_eng_09_02 and grd_hyo are null until
        /// InitializeComponent has run.
        /// </summary>
        public SR_KB1()
        {
            lastSelectedItem = null;
            SimpleCollection = null;
            // Keeps an existing Main_cls.Wk_btn so button states survive, and falls back to an
            // empty dictionary only when none exists.
            Wk_btn = (Main_cls.Wk_btn != null) ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            //検査番号に対して
            Cont = new Dictionary<string, int>
            {
                { "hyo",0 },
                { "eng",1 },
                { "drk",2 },
                { "yua",3 },
                { "sok",4 },
                { "anz",5 },
                { "sti",6 },
                { "dsk",7 },
                { "sei",8 },
                { "dyu",9 },
                { "dst",10 },
                { "gas",11 },
                { "jgy",12 },
                { "khn",13 },

            };

            //検査番号に対して
            Cont_rev = new Dictionary<int, string>
            {
                { 0,"hyo" },
                { 1,"eng" },
                { 2,"drk" },
                { 3,"yua" },
                { 4,"sok" },
                { 5,"anz" },
                { 6,"sti" },
                { 7,"dsk" },
                { 8,"sei" },
                { 9,"dyu" },
                { 10,"dst" },
                { 11,"gas" },
                { 12,"jgy" },
                { 13,"khn" },


            };
            // Maps an entry symbol to its display label. The empty key maps to an empty label so
            // that a blank entry still resolves, and some labels span two lines through
            // Environment.NewLine.
            Kaishu = new Dictionary<string, string>
            {
                { "", "" },
                { "×", "×：交換" },
                { "⭙", "⭙：分解" + Environment.NewLine + "　　交換" },
                { "△", "△：修理" },
                { "Ａ", "Ａ：調整" },
                { "Ｔ", "Ｔ：締付" },
                { "Ｃ", "Ｃ：清掃" },
                { "Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水" },
                { "－", "－：該当" + Environment.NewLine + "　　なし" },
            };
            // Identity map: each key is also its display text.
            Koufu = new Dictionary<string, string>
            {
                { "建荷協", "建荷協" },
                { "建機工", "建機工" },
                { "日本クレーン協会", "日本クレーン協会" },
                { "ボイラークレーン協会", "ボイラークレーン協会" },
            };
            InitializeComponent();
            // Needs the controls from InitializeComponent, and is called again from
            // Window_SizeChanged.
            Main_cls.SetScrollHeight(this);
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // タイマーでイベントが発生した時に実行する処理
            timer.Tick += new EventHandler((sender, e) =>
            {
                // Saves under the button name "btn_print04" without the confirmation and
                // completion dialogs that Button4_Click shows.
                Main_cls.Print_CSV("btn_print04", this);
            });
            // The timer only starts when the AutoSave setting is exactly "0"; any other value
            // leaves auto-save off.
            if (MainWindow.AutoSave == "0") timer.Start();
            // Binding against the window itself exposes properties such as SimpleCollection,
            // Kaishu and Koufu to the XAML.
            DataContext = this;
            // Each of the six cmb_eng_09_0x boxes gets the same four choices, with the empty entry
            // at index 0.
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
            cmb_eng_09_07.Items.Add("");
            cmb_eng_09_07.Items.Add("〇");
            cmb_eng_09_07.Items.Add("×");
            cmb_eng_09_07.Items.Add("－");
            // The window is maximized first, and SizeToContent is then set to follow the content.
            this.WindowState = System.Windows.WindowState.Maximized;
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            // Keys are the tab header texts, including the "\n" breaks, so they must match each
            // header Label's Content exactly; the check for "事業者への\n要請等" in
            // tbc_0001_SelectionChanged_1 relies on the same text.
            Grd_list = new Dictionary<string, Grid>
            {
                {"表題部",grd_hyo },
                {"エンジン",grd_eng },
                {"上部旋回体\n動力伝達装置",grd_drk },
                {"上部旋回体\n油圧装置",grd_yua },
                {"上部旋回体\n操作",grd_sok },
                {"上部旋回体\n安全装置",grd_anz },
                {"上部旋回体\n車体関係",grd_sti },
                {"下部旋回体\n走行装置",grd_dsk },
                {"下部旋回体\n制動",grd_sei },
                {"下部旋回体\n油圧装置",grd_dyu },
                {"下部旋回体\n車体",grd_dst },
                {"排ガス\n装置",grd_gas },
                {"事業者への\n要請等",grd_jgy },
                {"記録表情報",grd_khn },
            };
        }
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event that also bubbles up from ComboBoxes and
            // DataGrids inside the tabs, so only changes raised by the TabControl itself are
            // handled.
            if (e.Source is TabControl)
            {
                // On every change after the first, the input of the tabs is checked; only the very
                // first selection after construction takes the else branch.
                if (lastSelectedItem != null)
                {
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    // First display: uploaded data is bound, and then the three header fields are
                    // filled from MainWindow's values only where they are still empty, so loaded
                    // values are kept.
                    Main_cls.BindUploadData(this);
                    txt_hyo_01_11.Text = (txt_hyo_01_11.Text == "") ? Gyosha_No : txt_hyo_01_11.Text;
                    txt_hyo_01_12.Text = (txt_hyo_01_12.Text == "") ? Gyosha_Address : txt_hyo_01_12.Text;
                    txt_hyo_01_22.Text = (txt_hyo_01_22.Text == "") ? Gyosha_Name : txt_hyo_01_22.Text;
                    if (Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }

                // Expects every tab header to be a Label; otherwise l is null and reading
                // l.Content throws.
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                Label l = lastSelectedItem.Header as Label;
                string s = l.Content.ToString();
                // Opening that particular tab shows the collected error list.
                if (s == "事業者への\n要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        private void cmb_hyo_01_13_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cmb = (System.Windows.Controls.ComboBox)sender;
            // The border is found by appending "_border" to the combo's name, for example
            // cmb_hyo_01_13 gives cmb_hyo_01_13_border. It must exist, or setting BorderBrush
            // throws.
            Border brd = (Border)this.FindName(cmb.Name + "_border");
            brd.BorderBrush = Brushes.LightGray;

        }

        /// <summary>
        /// Marking the stylus event handled stops WPF from promoting it to the matching mouse
        /// events.
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // ペンデバイスによるタッチで押された場所を取得する
            Point p = e.GetPosition(RootGrid);

            // マウスイベントの発生を抑止
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {

            // A mouse event that carries a StylusDevice was promoted from pen input, so it is
            // ignored here.
            if (e.StylusDevice != null)
            {
                return;
            }

            // マウスがクリックされた場所を取得する。
            // Gridや独自UserControlの上などに、はみ出した形で表示した要素は動かない点に注意。
            Point p = e.GetPosition(RootGrid);
        }

        /// <summary>
        /// タッチパネルや、Microsoftが開発を終了させたWindows7 ManipulationAPIを使用していない独自パネルで操作する場合のイベント
        /// </summary>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // タッチで押された位置を取得
            TouchPoint tp = e.GetTouchPoint(RootGrid);
        }

        /// <summary>
        /// The template's editable TextBox only exists once the template is applied, so the length
        /// limit is set in Loaded and is skipped when the combo is not editable.
        /// </summary>
        private void cmb_hyo_01_13_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                // ComboBox内のTextBoxコントロールを探す
                TextBox textBox = comboBox.Template.FindName("PART_EditableTextBox", comboBox) as TextBox;
                if (textBox != null)
                {
                    // 入力制限を設定搬器製造番号
                    textBox.MaxLength = 30;
                }
            }
        }
        /// <summary>
        /// Main_cls handles the change first. Characters 4 to 6 of the name give the category, for
        /// example "txt_krn_01_02" gives "krn", so names shorter than seven characters would make
        /// Substring throw.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Textbox_Change(txt);

            //クレーンの判定も含む
            if (txt.Text != "")
            {

                if (txt.Name.Substring(4, 3) == "krn")
                {
                    Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
                }
            }

            TabControl tc = (TabControl)this.FindName("tbc_0001");
            // Marks the current tab as edited only when a tab is selected; the other handlers
            // assume one is.
            if (tc.SelectedItem != null)
            {
                var ti = tc.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
        }
        /// <summary>
        /// Same flow as Txt_TextChanged for combo boxes, but without the null check on the selected
        /// tab.
        /// </summary>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            var ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }
        /// <summary>
        /// Handles a pair of buttons whose names differ only in the last two digits, 50 and 51.
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            // Dropping the last two characters and appending "50" or "51" finds both buttons of
            // the pair, for example btn_eng_05_51 gives btn_eng_05_50 and btn_eng_05_51.
            Button btn_50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button btn_51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");
            // When the stored value for the clicked button is "1", both buttons are reset to
            // content 0 and the matching combo is cleared and locked; otherwise Main_cls toggles
            // them.
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn_50, 0, this);
                Main_cls.BindBtnContent(btn_51, 0, this);
                // Substring(4, Length - 6) keeps the middle of the name: for "btn_eng_05_51" (13
                // characters) it takes "eng_05_", giving "cmb_eng_05_52".
                var cmbName1 = "cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52";
                var cmb1 = (ComboBox)this.FindName(cmbName1);
                cmb1.SelectedIndex = 0;
                cmb1.IsEnabled = false;
            }
            else
            {
                Main_cls.Btn_50_51(btn.Name, this);
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            var ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        //エンジンタイプのチェックを行う 
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // Radio-button highlights in stp_elecControl are reset to LightGray before the check
            // runs again and sets new ones.
            var queryResults1 = stp_elecControl.Children.OfType<RadioButton>();
            foreach (RadioButton rb in queryResults1)
            {
                rb.BorderBrush = Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            var ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// Checkbox names are sliced as "chk_ccc_rr…": for example "chk_eng_05_00" gives the
        /// category "eng" and the row "05".
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            var chk = (CheckBox)sender;
            var cName = chk.Name;
            var cate = cName.Substring(4, 3);
            var rev = cName.Substring(8, 2);
            //画面内部チェックの場合
            if (rev == "05" && cate == "eng")
            {
                // Checking or unchecking a row-05 box in "eng" clears chk_eng_0003, which would
                // otherwise lock the row-05 buttons through Chk_Checked.
                if (chk_eng_0003.IsChecked == true)
                {
                    chk_eng_0003.IsChecked = false;
                }
            }
            // Checking applies the box's own effect, while unchecking clears the whole category
            // and row.
            if (chk.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(cate, rev, this);
            }

            // Only rows 01, 02, 03 and 18 of "eng" feed ABC_Error, so changing any other row does
            // not re-run it.
            if (rev == "01" || rev == "02" || rev == "03" || rev == "18")
            {
                if (cate == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            var ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lbl_errmessage.Content = "";
                lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
                var btn = (Button)sender;
                // Names follow the same layout as the checkboxes: for example "btn_eng_01_02"
                // gives the category "eng" and the row "01".
                var cate = btn.Name.Substring(4, 3);
                var rev = btn.Name.Substring(8, 2);

                // Any button change first unchecks the category's overall checkbox and only then
                // applies the new button state.
                Main_cls.Unchk_ZentaiChkbox(cate, this);
                Main_cls.Btn_Change(btn, this);
                if (rev == "01" || rev == "02" || rev == "03" || rev == "18")
                {
                    if (cate == "eng")
                    {
                        Main_cls.ABC_Error(this);
                    }
                }
                // Uses lastSelectedItem rather than tbc_0001.SelectedItem; if no tab has been
                // selected yet it is null, and the exception is discarded by the empty catch.
                lastSelectedItem.Tag = "Checked";
            }
            catch (Exception)
            {

            }
        }
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            // The category comes from characters 4 to 6 of the checkbox name, as in the other
            // handlers.
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(chk.Name, this);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            var ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// Handler for chk_eng_0003. Whichever way it is toggled, cmb_eng_05_52 is reset and
        /// locked, and the two row-05 checkboxes are cleared.
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            var cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;
            img_eng_0003.Visibility = (chk_eng_0003.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
            if (chk_eng_05_00.IsChecked == true)
            {
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }
            // Walks btn_eng_05_01 to btn_eng_05_03. Building the name by string concatenation only
            // works for the single digits 1 to 3.
            foreach (int rev in Enumerable.Range(1, 3))
            {
                Button btn = (Button)this.FindName("btn_eng_05_0" + rev.ToString());
                var btn_name = btn.Name;
                Main_cls.BindBtnContent(btn, 0, this);
                // When the box is checked, each button is locked with the stored value "5" and the
                // pair is bound to contents 1 and 4; when it is cleared, the buttons are unlocked,
                // the value "0" is stored and the pair is reset to 0.
                if (chk_eng_0003.IsChecked == true)
                {
                    btn.IsEnabled = false;
                    AddValueToDic(btn_name, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                }
                else
                {
                    btn.IsEnabled = true;
                    AddValueToDic(btn_name, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            TabControl tc = (TabControl)this.FindName("tbc_0001");
            var ti = tc.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            var dtp = (DatePicker)sender;
            if (dtp.Name != "")
            {
                if (dtp.SelectedDate.HasValue)
                {
                    string dateText = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                    // Substring(4, 9) takes the core of the name, for example "dtp_hyo_01_05"
                    // gives "hyo_01_05", and so the text box "txt_hyo_01_05_dtp". Names shorter
                    // than 13 characters make it throw.
                    string txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)this.FindName(txtName);
                    if (txt != null)
                    {
                        txt.Text = dateText;
                    }
                }
                // The tab is marked even when no date is selected, as long as the picker has a
                // name.
                TabControl tc = (TabControl)this.FindName("tbc_0001");
                var ti = tc.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
        }

        private void AddValueToDic(string key, string value)
        {
            // Keeps the static Wk_btn pointing at the dictionary that Main_cls returns after the
            // update.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);

                }
                else if (btn.Name == "btn_print01")
                {
                    // Suppresses the close prompt in Window_Closing while printing the final
                    // record, in case Main_Print closes the window. The flag is cleared afterwards
                    // and also in the catch, so a failed print does not leave it set.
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
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // Left set so the window can close without the exit prompt, and without the Shutdown
            // that Window_Closing would call after a Yes.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            string msg = "";
            string caption = "";
            // Only btn_print04 and btn_print03 get texts; any other name would show an empty
            // prompt.
            switch (btn.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    caption = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    caption = "表題部出力";
                    break;
            }
            if (MessageBox.Show(msg, caption, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            // When Print_CSV reports failure, no completion message is shown.
            if (!Main_cls.Print_CSV(btn.Name, this))
            {
                return;
            }
            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました。", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // Runs only after the user answers Yes to the confirmation.
            Main_cls.HyodaiShow(this);
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var dtp = (DatePicker)sender;
            // PreviewKeyDown runs before the picker's own text box handles the key, so Enter opens
            // the calendar.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            var box = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(box, this);

        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            var box = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(box, this);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without the skip flag the user must confirm; Yes shuts down the whole application
            // rather than only this window. With the flag set, the window closes without a prompt
            // and without calling Shutdown.
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    App.Current.Shutdown();
                }
            }
        }
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            Main_cls.Chk_gainai_click(chk, this);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);
        }
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }
        /// <summary>
        /// Keeps the scroll height in step with the window size.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again, for example when the grid's tab is shown again, so the five
            // seed rows (indexes 0 to 4) are added only when both the grid and the collection are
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
            var dtp = (DatePicker)sender;
            // Only an actual date selection marks the tab, but the date format is applied in every
            // case.
            if (dtp.SelectedDate.HasValue)
            {
                TabItem ti = tbc_0001.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Raised for each row being loaded, and each time the headers of the whole grid are
            // set again.
            Main_cls.RowHeaderSett(dt_grd);

        }

        private void cmb_TextChanged(object sender, TextChangedEventArgs e)
        {
            var cmb = (ComboBox)sender;
            // Typing in the combo drops any list selection, so the typed text is no longer tied to
            // a list item.
            cmb.SelectedIndex = -1;
        }
    }
}
