/*
 * Code-behind for a maximized inspection-record window that gathers session values from
 * MainWindow, builds lookup tables and starts an optional auto-save timer, then answers input
 * events. Nearly every input handler slices the sender's Name to get a three-letter section code
 * (characters 4–6) and a two-digit item number (characters 8–9), passes the control to a Main_cls
 * routine and then tags the selected TabItem "Checked". The first tab selection binds uploaded
 * data and later ones run InputCheck. SkipConfirmation is shared by the print, return-to-title and
 * closing handlers and decides whether closing asks the user and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows.Input;
using System.Runtime.InteropServices;

namespace renbevia
{
    /// <summary>
    /// Interaction logic for SR_LB.xaml
    /// </summary>
    public partial class SR_LB : Window
    {
        /// <summary>
        /// When true, Window_Closing lets the window close with no prompt and no
        /// Application.Shutdown; Button_Err_Click sets it only for the duration of the "本" print,
        /// while Button2_Click leaves it set.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Win32 index for the window style word, used with GetWindowLong/SetWindowLong in
        /// OnSourceInitialized.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Static, so it is shared by every SR_LB instance; the constructor resets it to null, and
        /// null tells the tab handler that no tab has been selected yet in this window.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        /// <summary>
        /// Replaced in each constructor; its Tick passes "btn_print04" to Print_CSV, the same name
        /// the temporary-save button uses, but without that button's confirm and done dialogs.
        /// </summary>
        public static DispatcherTimer timer;

        /// <summary>
        /// Backing field for SimpleCollection; setting it to null makes the next getter call create
        /// a fresh empty collection.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _simpleCollection = null;

        /// <summary>
        /// 32-bit style accessors from user32, enough for reading and writing the GWL_STYLE flags.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        #region Properties & Variables
        /// <summary>
        /// Static copies of MainWindow values, assigned in the constructor each time the window is
        /// built.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }

        /// <summary>
        /// Assigned the same dictionary object as MainWindow.Shibu, so changes through either
        /// reference are visible to both.
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Takes Main_cls.Wk_btn when it exists; otherwise a new empty dictionary is used here and
        /// Main_cls.Wk_btn stays null.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Section code to tab index; the codes match the grd_xxx grid names and the characters 4–6
        /// of control names.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        /// <summary>
        /// Exact inverse of Cont, e.g. Cont["sei"] is 8 and Cont_rev[8] is "sei"; adding a section
        /// means adding it to both tables.
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps each marker symbol to its display label, which repeats the symbol, a colon and
        /// text, some wrapped onto a second line indented with full-width spaces; the empty key
        /// maps to an empty label.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            // Lazily creates the collection on first read, so callers never see null.
            get { return _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>()); }
            set { _simpleCollection = value; }
        }
        #endregion

        #region Full Screen mode Handling
        /// <summary>
        /// Runs once the native window handle exists, which is the earliest point the style bits
        /// can be changed.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var hwnd = new WindowInteropHelper(this).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);
            // ANDing with the complement clears only the 0x00010000 bit and keeps every other
            // style flag, so the maximize button is disabled while the window still opens
            // maximized from the constructor.
            value &= ~0x00010000; // &= ~WS_MAXIMIZEBOX
            SetWindowLong(hwnd, GWL_STYLE, value);
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SR_LB()
        {
            // Clears static state left by a previous SR_LB instance before anything reads it.
            lastSelectedItem = null;
            SimpleCollection = null;
            Wk_btn = (Main_cls.Wk_btn != null) ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Index order here must match Cont_rev and the order of Grd_list entries, e.g. "hyo" 0
            // pairs with "表題部" and grd_hyo.
            Cont = new Dictionary<string, int>() {
                { "hyo", 0 },
                { "ddo", 1 },
                { "seg", 2 },
                { "jdn", 3 },
                { "btr", 4 },
                { "drk", 5 },
                { "sok", 6 },
                { "soj", 7 },
                { "sei", 8 },
                { "nyk", 9 },
                { "yua", 10 },
                { "anz", 11 },
                { "sgo", 12 },
                { "jgy", 13 },
                { "khn", 14 }
            };
            Cont_rev = new Dictionary<int, string>() {
                { 0, "hyo" },
                { 1, "ddo" },
                { 2, "seg" },
                { 3, "jdn" },
                { 4, "btr" },
                { 5, "drk" },
                { 6, "sok" },
                { 7, "soj" },
                { 8, "sei" },
                { 9, "nyk" },
                { 10, "yua" },
                { 11, "anz" },
                { 12, "sgo" },
                { 13, "jgy" },
                { 14, "khn" },
            };
            // The first entry gives a blank option whose label is also blank.
            Kaishu = new Dictionary<string, string>() {
                { "", "" },
                { "×", "×：交換" },
                { "⭙", "⭙：分解" + Environment.NewLine + "　　交換" },
                { "△", "△：修理" },
                { "Ａ", "Ａ：調整" },
                { "Ｔ", "Ｔ：締付" },
                { "Ｃ", "Ｃ：清掃" },
                { "Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水" },
                { "－", "－：該当" + Environment.NewLine + "　　なし" }
            };
            // Creates the named controls; Grd_list is filled only after this call because grd_hyo
            // and the other grid fields are null until then.
            InitializeComponent();
            Main_cls.SetScrollHeight(this);
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) => { Main_cls.Print_CSV("btn_print04", this); };
            // The timer starts only when AutoSave is exactly "0"; any other value leaves auto-save
            // stopped.
            if (MainWindow.AutoSave == "0") timer.Start();
            // XAML bindings resolve against this window's properties such as Shibu and Kaishu.
            DataContext = this;
            
            WindowState = System.Windows.WindowState.Maximized;
            SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            // Keys are the section titles; the value is the grid holding that section's inputs.
            Grd_list = new Dictionary<string, Grid>() {
                { "表題部", grd_hyo },
                { "電動機", grd_ddo },
                { "制御装置", grd_seg },
                { "充電装置", grd_jdn },
                { "バッテリー", grd_btr },
                { "動力伝達装置", grd_drk },
                { "走行装置", grd_sok },
                { "操縦装置", grd_soj },
                { "制動装置", grd_sei },
                { "荷役装置", grd_nyk },
                { "油圧装置", grd_yua },
                { "車体・安全装置等", grd_anz },
                { "総合", grd_sgo },
                { "事業者へ要請等", grd_jgy },
                { "記録表情報", grd_khn }
            };
        }

        #region Eventhandlers
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event that also bubbles up from ComboBoxes and
            // DataGrids inside the tabs, so only the TabControl's own event is handled.
            if(e.Source is TabControl)
            {
                // After the first selection, each tab switch runs InputCheck; the very first
                // selection instead binds uploaded data once.
                if (null != lastSelectedItem)
                    Main_cls.InputCheck(this, false);
                else
                {
                    lastSelectedItem = (TabItem)tbc_0001.SelectedItem;
                    Main_cls.BindUploadData(this);
                }
                // Remembers the new tab; its Header must be a Label or the cast below throws.
                lastSelectedItem = (TabItem)tbc_0001.SelectedItem;
                Label tabHeader = (Label)lastSelectedItem.Header;
                string item = tabHeader.Content.ToString();
                // Reaching the requests tab refreshes the error list shown there.
                if (item== "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // Pen only
            Point pt = e.GetPosition(RootGrid);
            // Marking the stylus press handled stops it from being routed any further.
            e.Handled = true;
        }
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.StylusDevice != null)
            {
                // When Pen is used, MouseDown fires also so that we return here.
                return;
            }
            // Mouse or Touch
            Point pt = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // Touch only
            TouchPoint pt = e.GetTouchPoint(RootGrid);
        }

        /// <summary>
        /// Clears any error message and restores the normal message style before the button change
        /// is processed.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)FindResource("NmlMsg");
            Button button = (Button)sender;
            // For a name like "btn_ddo_03_01" this gives "ddo"; names shorter than 10 characters
            // make Substring throw.
            string Shubetu = button.Name.Substring(4, 3);
            string item = button.Name.Substring(8, 2);
            // Unchk_ZentaiChkbox runs before Btn_Change for the same section code.
            Main_cls.Unchk_ZentaiChkbox(Shubetu, this);
            Main_cls.Btn_Change(button, this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            // Marks the current tab as edited; every input handler below ends the same way.
            tabItem.Tag = "Checked";
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            tabItem.Tag = "Checked";
        }
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Only controls whose characters 8–9 are "00", e.g. "txt_ddo_00_01", go to
            // Textbox_Change.
            if (txt.Name.Substring(8, 2) == "00")
                Main_cls.Textbox_Change(txt);
            // Only non-empty text in the "ddo" section triggers the section-wide uncheck.
            if (txt.Text!="" && txt.Name.Substring(4, 3)=="ddo")
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            tabItem.Tag = "Checked";
        }
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)FindResource("NmlMsg");
            CheckBox chk = (CheckBox)sender;
            string Chk_Name = chk.Name;
            string Shubetu = Chk_Name.Substring(4, 3);
            string item = Chk_Name.Substring(8, 2);

            // IsChecked is a nullable bool, so an indeterminate (null) state takes the uncheck
            // branch.
            if (chk.IsChecked==true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(Shubetu, item, this);
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            tabItem.Tag = "Checked";
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // The section-wide uncheck runs before the group update.
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(chk.Name, this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            tabItem.Tag = "Checked";
        }

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate.HasValue)
            {
                var SelectedDate = dtp.SelectedDate.Value;
                string dtp_str = Main_cls.Dtp_Change(SelectedDate);
                // The date picker name maps to its text box, e.g. "dtp_hyo_01_02" gives
                // "hyo_01_02" and then "txt_hyo_01_02_dtp"; a missing text box is ignored.
                string txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                TextBox inputBox = (TextBox)this.FindName(txtName);
                if (inputBox != null)
                {
                    inputBox.Text = dtp_str;
                }
            }
            // The tab is tagged even when no date is selected.
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            tabItem.Tag = "Checked";
        }
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn50_clk = (Button)sender;
            // Either button of the pair finds both by replacing its last two characters, e.g.
            // "btn_ddo_05_51" gives "btn_ddo_05_50" and "btn_ddo_05_51".
            Button btn50 = (Button)this.FindName(btn50_clk.Name.Substring(0, btn50_clk.Name.Length-2) + "50");
            Button btn51 = (Button)this.FindName(btn50_clk.Name.Substring(0, btn50_clk.Name.Length-2) + "51");
            // When ChkDicVal for the clicked name and "1" returns true, both buttons go back to
            // content index 0 and the paired combo is reset and locked.
            if (Main_cls.ChkDicVal(btn50_clk.Name,"1", true))
            {
                Main_cls.BindBtnContent(btn50, 0,this);
                Main_cls.BindBtnContent(btn51, 0,this);
                // Substring(4, Length-6) on "btn_ddo_05_50" gives "ddo_05_", so the combo is
                // "cmb_ddo_05_52"; a missing combo makes the next line throw.
                ComboBox cmb = (ComboBox)this.FindName("cmb_" + btn50_clk.Name.Substring(4, btn50_clk.Name.Length-6) + "52");
                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }
            else
            {
                Main_cls.Unchk_ZentaiChkbox(btn50_clk.Name.Substring(4,3), this);
                Main_cls.Btn_50_51(btn50_clk.Name, this);
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            tabItem.Tag = "Checked";
        }
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Closing a drop-down runs the section-wide uncheck even when the selection did not
            // change.
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tabItem = (TabItem)tabControl.SelectedItem;
            tabItem.Tag = "Checked";
        }
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            // Only "btn_print01" and "btn_print02" do anything; other names fall through silently.
            try
            {
                Button button_c = (Button)sender;
                if (button_c.Name == "btn_print02")
                    Main_cls.Main_Print("検査記録表（仮）", this);
                else if (button_c.Name == "btn_print01")
                {
                    // The closing prompt is suppressed only while the final print runs and is
                    // turned back on afterwards.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }

            }
            catch (Exception)
            {
                // Exceptions from either print are discarded here, but the flag is reset so a
                // failed print does not leave the closing prompt disabled.
                SkipConfirmation = false;
            }
        }
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // タイトルに戻る機能
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return;
            // Stays set, so if the window closes, Window_Closing neither prompts nor shuts the
            // application down.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            string msg = "";
            string hdr = "";
            // Only the two print buttons set a message; any other name still shows the dialog with
            // empty text.
            switch (button.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    hdr = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    hdr = "表題部出力";
                    break;
            }
            if (MessageBox.Show(msg, hdr, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return;
            // A false result from Print_CSV skips the completion message.
            if (!Main_cls.Print_CSV(button.Name, this))
                return;
            switch (button.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            // 表題部取込機能
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return;
            // Runs only after the user confirms the import.
            Main_cls.HyodaiShow(this);
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // Enter opens the calendar and copies the current date into the paired text box the
            // same way dtp_hyo does; other keys pass through untouched.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;
                if (dtp.SelectedDate.HasValue)
                {
                    var SelectedDate = dtp.SelectedDate.Value;
                    string dtp_str = Main_cls.Dtp_Change(SelectedDate);
                    string txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox inputBox = (TextBox)this.FindName(txtName);
                    if (inputBox != null)
                    {
                        inputBox.Text = dtp_str;
                    }
                }
                TabControl tabControl = (TabControl)this.FindName("tbc_0001");
                TabItem tabItem = (TabItem)tabControl.SelectedItem;
                tabItem.Tag = "Checked";
            }
        }
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Date-text key handling is left entirely to Main_cls.
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Only the key pressed is passed along, not the window.
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }



        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            Main_cls.Chk_gainai_click(chk, this);
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without the flag, choosing No cancels the close, and Yes shuts down the whole
            // application, not only this window.
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                Application.Current.Shutdown();
            }
        }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
                // Scroll height is recalculated on every resize, as it is once in the constructor.
                Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Five rows (i = 0 to 4) are seeded only when both the grid and the collection are
            // empty, so loading the grid again does not add duplicate rows.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count==0)
            {
                foreach (int i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // The tab is tagged only when a date was picked, but the format is applied on every
            // calendar close.
            if (dtp.SelectedDate.HasValue)
            {
                TabItem tabItem = (TabItem)tbc_0001.SelectedItem;
                tabItem.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((System.Windows.Controls.DatePicker)sender);
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Row add and remove actions go through Main_cls using the shared collection and the
            // grid.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are recalculated as each row loads.
            Main_cls.RowHeaderSett(dt_grd);
        }

        private void chk_jdn_01_01_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Hidden rather than Collapsed, so the image keeps its layout space when not shown.
            img_jdn_01_01.Visibility = (chk.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
            // Checking this box clears the sibling boxes 01_00 (with its item reset) and 01_11.
            if ((chk_jdn_01_00.IsChecked == true))
            {
                chk_jdn_01_00.IsChecked = false;
                Main_cls.Unchk_Checkbox("jdn", "01", this);
            };
            if ((chk_jdn_01_11.IsChecked == true))
            {
                chk_jdn_01_11.IsChecked = false;
            }

            Button btn = (Button)this.FindName("btn_jdn_01_09");
            TextBox txt = (TextBox)this.FindName("txt_jdn_01_01");
            string txt_name = btn.Name;
            string btn_name = txt.Name;
            // The button's content is reset to index 0 before either branch runs.
            Main_cls.BindBtnContent(btn, 0, this);
            // When checked, btn_jdn_01_09 and txt_jdn_01_01 are disabled and "5" and " " are
            // recorded; when unchecked, both are enabled again and "0" and " " are recorded; the
            // text box is blanked to a single space either way.
            if ((chk_jdn_01_01.IsChecked == true))
            {
                btn.IsEnabled = false;
                Main_cls.AddValueToDic(txt_name, "5");
                txt.IsEnabled = false;
                txt.Text = " ";
                Main_cls.AddValueToDic(btn_name, " ");
            }
            else
            {
                btn.IsEnabled = true;
                Main_cls.AddValueToDic(txt_name, "0");
                txt.IsEnabled = true;
                txt.Text = " ";
                Main_cls.AddValueToDic(btn_name, " ");
            }
        }

        #endregion
    }
}
