/*
 * A WPF window holding a tabbed inspection form, one grid per section, whose event handlers mostly
 * forward to Main_cls, passing the window itself so the shared routines can find its named
 * controls. The constructor resets the class's static state, copies the shared values from
 * MainWindow, builds the lookup tables and starts the autosave timer. The first TabControl
 * selection binds the loaded data; later selections run the input check. Edit handlers finish by
 * tagging the selected tab "Checked". SkipConfirmation decides whether closing the window asks the
 * user and shuts down the whole application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using renbevia;
using static renbevia.Main_cls;
using System.Windows.Controls.Primitives;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.ComponentModel;
using System.Windows.Threading;
using System.Collections.ObjectModel;

namespace renbevia
{
    /// <summary>
    /// SR_LE.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_LE : Window
    {
        /// <summary>
        /// Set to true before closes and final prints that must not trigger the exit prompt in
        /// Window_Closing; Button_Err_Click resets it afterwards, including when printing throws.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Win32 index for the window style word, read and written through GetWindowLong and
        /// SetWindowLong.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Static, so it outlives the window; the constructor resets it to null, and null marks
        /// that the first TabControl selection has not been handled yet.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        public static string Seizo_no
        {
            get; set;
        }
        public static string Gyosha_No
        {
            get; set;
        }
        public static string Gyosha_Address
        {
            get; set;
        }
        public static string Gyosha_Name
        {
            get; set;
        }
        public static string Kain_No
        {
            get; set;
        }

        public static string Selected_Shibu
        {
            get; set;
        }

        public Dictionary<string, string> Shibu
        {
            get; set;
        }

        /// <summary>
        /// Static working dictionary: the constructor reuses Main_cls.Wk_btn or starts empty, and
        /// AddValueToDic replaces it with whatever Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn
        {
            get; set;
        }
        /// <summary>
        /// Maps each tab heading to its grid; filled after InitializeComponent because the named
        /// grids only exist from then on.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list
        {
            get; set;
        }
        /// <summary>
        /// Section code to index 0 to 12; Cont_rev below is its exact inverse, so an entry added to
        /// one must also be added to the other.
        /// </summary>
        public static Dictionary<string, int> Cont
        {
            get; set;
        }
        public Dictionary<int, string> Cont_rev
        {
            get; set;
        }
        public Dictionary<string, string> Kaishu
        {
            get; set;
        }

        /// <summary>
        /// Static, so each new window replaces the previous timer reference.
        /// </summary>
        public static DispatcherTimer timer;

        public static ObservableCollection<SimpleClass> _simpleCollection = null;
        /// <summary>
        /// Created lazily on first get, so assigning null (as the constructor does) makes the next
        /// read return a fresh empty collection.
        /// </summary>
        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            get
            {
                if (_simpleCollection == null)
                    _simpleCollection = new ObservableCollection<SimpleClass>();

                return _simpleCollection;
            }
            set
            {
                _simpleCollection = value;
            }
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The native handle exists only once the source is initialized, so the style edit happens
        /// here and not in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hWnd, GWL_STYLE);
            // Clears the 0x00010000 bit (WS_MAXIMIZEBOX) so the title bar offers no maximize
            // button; the constructor still opens the window maximized.
            style = style & (~0x00010000); //WS_MAXIMIZEBOX
            SetWindowLong(hWnd, GWL_STYLE, style);
        }
        /// <summary>
        /// Static state is reset before anything else so values left by an earlier window are not
        /// carried over.
        /// </summary>
        public SR_LE()
        {
            lastSelectedItem = null;
            SimpleCollection = null;
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            Cont = new Dictionary<string, int>() {
                { "hyo",0},
                { "eng",1},
                { "drk",2},
                { "sok",3},
                { "soj",4},
                { "sei",5},
                { "nyk",6},
                { "yua",7},
                { "anz",8},
                { "sgo",9},
                { "gas",10 },
                { "jgy",11 },
                { "khn",12 }};
            Cont_rev = new Dictionary<int, string>() {
                { 0,"hyo"},
                { 1,"eng"},
                { 2,"drk"},
                { 3,"sok"},
                { 4,"soj"},
                { 5,"sei"},
                { 6,"nyk"},
                { 7,"yua"},
                { 8,"anz"},
                { 9,"sgo"},
                { 10, "gas"},
                { 11, "jgy"},
                { 12, "khn"}};
            Kaishu = new Dictionary<string, string>() {
                { "","" },
                { "×","×：交換" },
                { "⭙","⭙：分解" + Environment.NewLine + "\u3000\u3000交換" },
                { "△","△：修理" },
                { "Ａ","Ａ：調整" },
                { "Ｔ","Ｔ：締付" },
                { "Ｃ","Ｃ：清掃" },
                { "Ｌ","Ｌ：給油" + Environment.NewLine + "\u3000\u3000水" },
                { "－","－：該当" + Environment.NewLine + "\u3000\u3000なし" }

            };

            // Must run before any named control (combos, grids) is touched below.
            this.InitializeComponent();

            Main_cls.SetScrollHeight(this);
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Autosave takes the same Print_CSV path as the temporary-save button, but without
                // its confirmation and result dialogs.
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer runs only when AutoSave is "0"; for any other value it is created but
            // never started.
            if (MainWindow.AutoSave == "0") timer.Start();
            // Makes the window's own properties the binding source for the XAML.
            this.DataContext = this;

            //コンボボックス生成
            cmb_eng_09_01.Items.Add("");
            // The six cmb_eng_09 combos get the same four choices, with index 0 a blank entry.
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

            this.WindowState = System.Windows.WindowState.Maximized;
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            Grd_list = new Dictionary<string, Grid>() {
                    {"表題部",grd_hyo},
                    {"エンジン",grd_eng},
                    {"動力伝達装置",grd_drk},
                    {"走行装置",grd_sok},
                    {"操縦装置",grd_soj},
                    {"制動装置",grd_sei},
                    {"荷役装置",grd_nyk},
                    { "油圧装置",grd_yua},
                    { "安全装置・車体関係等",grd_anz },
                    {"総合",grd_sgo },
                    {"排ガス装置",grd_gas },
                    { "事業者へ要請等",grd_jgy },
                    { "記録表情報",grd_khn } };

        }

        /// <summary>
        /// Marks stylus-down as handled so it does not keep routing.
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            System.Windows.Point position = e.GetPosition(RootGrid);
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A non-null StylusDevice means the mouse event was promoted from pen or touch input,
            // and this handler ignores those.
            if (e.StylusDevice != null)
                return;

            System.Windows.Point position = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            System.Windows.Input.TouchPoint position = e.GetTouchPoint(RootGrid);
        }

        /// <summary>
        /// SelectionChanged bubbles up from child selectors such as ComboBoxes and DataGrids, so
        /// the Source test limits this to the TabControl's own tab switches.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    // Every tab switch after the first runs the input check.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    // First selection: remember the tab, bind the data, and for a new record run
                    // the engine-type check once.
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    Main_cls.BindUploadData(this);
                    if (Main_cls.IsNew) //新規ならば
                    {
                        Main_cls.Check_EngType(this);
                    }
                }
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // The heading is read from a Label inside the tab header, and the error list is
                // shown only for the "事業者へ要請等" tab.
                var header = lastSelectedItem.Header as Label;
                var tabName = header.Content.ToString();
                if (tabName == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }

        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                // btn_print02 prints the provisional record; btn_print01 prints the final one with
                // the exit prompt suppressed for the duration.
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
                // Exceptions are swallowed here, so a failed print only restores the flag.
                SkipConfirmation = false;
            }
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            var result = MessageBox.Show($"タイトルに戻ります。{Environment.NewLine}よろしいですか？",
                         "タイトルに戻る",
                         MessageBoxButton.YesNo,
                         MessageBoxImage.Warning);
            if (result == MessageBoxResult.No)
            {
                return;
            }
            // Set before CloseForm so Window_Closing neither prompts again nor shuts down the
            // application.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            string message = "";
            string title = "";
            // Chooses the confirmation text by button name; any other name leaves message and
            // title empty.
            switch (btn.Name)
            {
                case "btn_print04":
                    message = $"検査記録表の情報を一時保存します。{Environment.NewLine}よろしいですか？";
                    title = "一時保存";
                    break;
                case "btn_print03":
                    message = $"表題部の情報を出力します。{Environment.NewLine}よろしいですか？";
                    title = "表題部出力";
                    break;
            }
            var result = MessageBox.Show(message,
                         title,
                         MessageBoxButton.YesNo,
                         MessageBoxImage.Warning);
            if (result == MessageBoxResult.No)
            {
                return;
            }
            // A false result from Print_CSV ends here, so the success message appears only after a
            // successful write.
            if (!Main_cls.Print_CSV(btn.Name, this))
            {
                return;
            }
            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存",
                         MessageBoxButton.OK,
                         MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力",
                         MessageBoxButton.OK,
                         MessageBoxImage.Information);
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            var result = MessageBox.Show($"表題部の情報を取込みます。{Environment.NewLine}よろしいですか？",
                         "表題部取込",
                         MessageBoxButton.YesNo,
                         MessageBoxImage.Warning);
            if (result == MessageBoxResult.No)
            {
                return;
            }
            // Runs the heading import only after the user confirms.
            Main_cls.HyodaiShow(this);
        }

        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Control names follow "prefix_section_group_item", so characters 4 to 6 are the
            // section code, e.g. "cmb_eng_09_01" gives "eng".
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            // Tags the selected tab "Checked"; most edit handlers below end the same way.
            tabitem.Tag = "Checked";
        }
        private void dtp_hyo(Object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate != null)
            {
                string yourDate = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                // Characters 4 to 12 of the picker name build the text box name, e.g.
                // "dtp_hyo_01_01" gives "txt_hyo_01_01_dtp"; a missing text box is skipped.
                string txtname = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                TextBox txtbox = (TextBox)this.FindName(txtname);
                if (txtbox != null)
                {
                    txtbox.Text = yourDate;
                }
            }

            // The tab is tagged even when the date was cleared.
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            Button btn = (Button)sender;
            // For "btn_eng_05_01", hc is "eng" and numc is the group "05".
            string hc = btn.Name.Substring(4, 3);
            string numc = btn.Name.Substring(8, 2);
            Main_cls.Unchk_ZentaiChkbox(hc, this);
            Main_cls.Btn_Change(btn, this);
            // Only engine groups 01 to 03 trigger ABC_Error after the button change.
            if (numc == "01" || numc == "02" || numc == "03")
            {
                if (hc == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void AddValueToDic(string key, string value)
        {
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            // Removing the last two characters gives the group prefix, e.g. "btn_eng_05_51" yields
            // "btn_eng_05_50" and "btn_eng_05_51".
            Button targetBtn50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button targetBtn51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            // When ChkDicVal matches "1" for this button, both buttons reset to content 0 and the
            // group's 52 combo returns to its first item and is locked; otherwise the shared
            // toggle logic runs.
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                Main_cls.BindBtnContent(targetBtn50, 0, this);
                Main_cls.BindBtnContent(targetBtn51, 0, this);
                // Substring(4, Length - 6) keeps "eng_05_" from "btn_eng_05_50", giving
                // "cmb_eng_05_52".
                ComboBox targetCmb = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                targetCmb.SelectedIndex = 0;
                targetCmb.IsEnabled = false;
            }
            else
            {
                Main_cls.Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(btn.Name, this);
            }

            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            // The error label is cleared and restyled before the checkbox is processed.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            CheckBox chk = (CheckBox)sender;
            string chkname = chk.Name;
            string hc = chkname.Substring(4, 3);
            string numc = chkname.Substring(8, 2);

            // A change to an engine group 05 checkbox first unchecks chk_eng_0003.
            if (numc == "05" && hc == "eng")
            {
                if (chk_eng_0003.IsChecked == true)
                {
                    chk_eng_0003.IsChecked = false;
                }
            }

            // Checking passes the checkbox itself, while unchecking passes only the section and
            // group codes.
            if (chk.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(hc, numc, this);
            }

            if (numc == "01" || numc == "02" || numc == "03")
            {
                if (hc == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // Every radio button in stp_elecControl gets its border reset to LightGray before the
            // engine-type check runs.
            IEnumerable<RadioButton> radioList = stp_elecControl.Children.OfType<RadioButton>();
            foreach (var r in radioList)
            {
                r.BorderBrush = System.Windows.Media.Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // Only a picked date tags the tab, but the date format is applied either way.
            if (dtp.SelectedDate != null)
            {
                TabItem tabitem = tbc_0001.SelectedItem as TabItem;
                tabitem.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Characters 8 and 9 hold the group, so only group "00" text boxes run Textbox_Change;
            // names shorter than ten characters would throw here.
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }
            // Non-empty text in an engine field clears the section's overall checkbox.
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // The group 05 combo is reset and locked whether chk_eng_0003 is being checked or
            // unchecked.
            ComboBox cmb_52 = (ComboBox)this.FindName("cmb_eng_05_52");
            cmb_52.SelectedIndex = 0;
            cmb_52.IsEnabled = false;
            // The image follows the checkbox: shown when checked, hidden (space still reserved)
            // otherwise.
            this.img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? Visibility.Visible : Visibility.Hidden;
            if (((CheckBox)chk_eng_05_00).IsChecked == true)
            {
                chk_eng_05_00.IsChecked = false;
            }

            if (((CheckBox)chk_eng_05_11).IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }

            // Runs over btn_eng_05_01 to btn_eng_05_03; checked locks each one with value "5" and
            // sets buttons 50 and 51 to contents 1 and 4, unchecked unlocks them with "0" and sets
            // 50 and 51 back to 0.
            foreach (var i in Enumerable.Range(1, 3))
            {
                Button targetBtn = (Button)this.FindName("btn_eng_05_0" + i);
                string btnName = targetBtn.Name;
                Main_cls.BindBtnContent(targetBtn, 0, this);
                if (((CheckBox)chk_eng_0003).IsChecked == true)
                {
                    targetBtn.IsEnabled = false;
                    AddValueToDic(btnName, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    targetBtn.IsEnabled = true;
                    AddValueToDic(btnName, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void grp_checked(Object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Clears the section's overall checkbox, then applies the group logic by checkbox
            // name.
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(chk.Name, this);
            TabControl tbcon = (TabControl)this.FindName("tbc_0001");
            TabItem tabitem = tbcon.SelectedItem as TabItem;
            tabitem.Tag = "Checked";
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Unlike the other checkbox handlers, this one leaves the tab Tag untouched.
            Main_cls.Chk_gainai_click(chk, this);
        }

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

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                // Enter in a date picker opens its calendar drop-down.
                dtp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Date text typed by hand is handed to Main_cls with the window so it can update the
            // matching controls.
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With SkipConfirmation false, No cancels the close and Yes shuts down the whole
            // application; with it true the window simply closes.
            if (SkipConfirmation == false)
            {
                if (MessageBox.Show($@"本アプリを終了します。{Environment.NewLine}よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                Application.Current.Shutdown();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recomputes the scroll height on each resize, just as the constructor does once at
            // startup.
            Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Seeds five rows (i from 0 to 4) only when both the grid and the collection are
            // empty, so loading again does not add duplicates.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Context-menu actions work on the shared collection and the grid together.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are reset every time a row loads.
            Main_cls.RowHeaderSett(dt_grd);
        }

        private void txt_jgy_01_01_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void chk_hyo_01_11_Checked(object sender, RoutedEventArgs e)
        {

        }

    }
}
