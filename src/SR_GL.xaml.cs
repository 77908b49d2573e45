/*
 * Code-behind for a maximized, multi-tab record-entry window. The constructor copies shared values
 * from MainWindow, builds lookup dictionaries, fills combo boxes, maps tab header texts to grids
 * and may start an autosave timer. Most event handlers read a section code and an item number at
 * fixed positions in the sender's control name, pass the work to Main_cls, and then set the
 * selected tab's Tag to "Checked". The SkipConfirmation flag connects the close, back-to-title and
 * final-print paths, so only an ordinary close asks the user and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;

namespace renbevia
{
    /// <summary>
    /// SR_GL.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_GL : Window
    {
        /// <summary>
        /// Set to true around the back-to-title and final-print paths so that Window_Closing shows
        /// no prompt and skips the shutdown. At its default of false, a plain close asks the user
        /// first and then ends the whole application.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// A null value means no tab selection has been handled yet. The constructor resets it so
        /// that the first SelectionChanged of every new window runs the initial binding branch
        /// again.
        /// </summary>
        public static TabItem lastSelectedItem = null;
        /// <summary>
        /// Static, so the constructor of each new window replaces it with a new timer instance.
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
        /// Static values copied from MainWindow in the constructor, so each opening of this window
        /// takes the values current at that moment.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        public static Dictionary<string, string> Wk_btn { get; set; }
        public Dictionary<string, string> Kaishu { get; set; }
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Cont and Cont_rev map the same fourteen codes to the indexes 0 to 13 in opposite
        /// directions, so they have to be changed together.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }

        /// <summary>
        /// The native window handle exists only from this event onward, so the style change cannot
        /// be done in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            //最大化ボタンを非表示に 
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            // GWL_STYLE selects the window-style value for both the read and the write.
            int style = GetWindowLong(hWnd, GWL_STYLE);
            // 0x00010000 is the Win32 WS_MAXIMIZEBOX flag. ANDing with its complement clears only
            // that bit and keeps every other style bit.
            style = style & ~0x00010000;
            SetWindowLong(hWnd, GWL_STYLE, style);
        }
        #region
        /// <summary>
        /// The order of steps matters: shared state and dictionaries are set up first,
        /// InitializeComponent then creates the named controls, and only after that can
        /// cmb_eng_09_xx and grd_xxx be used.
        /// </summary>
        public SR_GL()
        {
            lastSelectedItem = null;
            // Setting the collection to null makes the next read of SimpleCollection create a new
            // empty collection, so each window starts without rows left over from an earlier
            // window.
            SimpleCollection = null;
            // Reuses the dictionary already held by Main_cls when there is one; otherwise it
            // starts an empty one. The property is static, so all instances share the reference.
            if (Main_cls.Wk_btn != null)
            {
                Wk_btn = Main_cls.Wk_btn;
            }
            else
            {
                Wk_btn = new Dictionary<string, string>();
            }
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Section code to index, for example "sok" gives 3, and Cont_rev[3] gives "sok" back.
            Cont = new Dictionary<string, int>()
            {
                {"hyo",0}
                ,{"eng",1}
                ,{"drk",2}
                ,{"sok",3}
                ,{"soj",4}
                ,{"sei",5}
                ,{"sag",6}
                ,{"yua",7}
                ,{"ssa",8}
                ,{"anz",9}
                ,{"sgo",10}
                ,{"gas",11}
                ,{"jgy",12}
                ,{"khn",13}
            };
            Cont_rev = new Dictionary<int, string>()
            {
                {0,"hyo"}
                ,{1,"eng" }
                ,{2,"drk"}
                ,{3,"sok"}
                ,{4,"soj"}
                ,{5,"sei" }
                ,{6,"sag" }
                ,{7,"yua" }
                ,{8,"ssa" }
                ,{9,"anz" }
                ,{10,"sgo" }
                ,{11,"gas" }
                ,{12,"jgy" }
                ,{13,"khn"}


            };
            // Maps a symbol to its display label. The empty key maps to an empty label, and the
            // longer labels are split over two lines with Environment.NewLine and indented with a
            // full-width space.
            Kaishu = new Dictionary<string, string>()
            {
                {"","" } 
                ,{"×","×：交換"}
                ,{"⭙","⭙：分解"+Environment.NewLine+"　　交換" }
                ,{"△","△：修理" }
                ,{"Ａ","Ａ：調整" }
                ,{"Ｔ","Ｔ：締付" }
                ,{"Ｃ","Ｃ：清掃" }
                ,{"Ｌ","Ｌ：給油"+Environment.NewLine+"　　水"}
                ,{"－","－：該当"+Environment.NewLine+"　　なし"}
            };
            InitializeComponent();
            // Called after InitializeComponent because it works on this window. Window_SizeChanged
            // calls it again on every resize.
            Main_cls.SetScrollHeight(this);
            timer = new DispatcherTimer();
            // AutoSaveTime is read as a number of minutes: "5" gives a five-minute interval and
            // "0.5" gives thirty seconds.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Each tick saves through the same Print_CSV call that the temporary-save button uses,
            // but without its confirmation and completion message boxes.
            timer.Tick += (sender, e) =>
            {
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer starts only when AutoSave is exactly "0". For any other value it is
            // created and stays stopped.
            if (MainWindow.AutoSave == "0") timer.Start();
            // Makes XAML bindings resolve against this window's own properties.
            this.DataContext = this;
            // The six combo boxes cmb_eng_09_01 to cmb_eng_09_06 get the same four entries, with
            // the empty string at index 0.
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
            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;
            // Keys are the tab header texts. Each one maps to the grid that holds that tab's
            // inputs.
            Grd_list = new Dictionary<string, Grid>()
            {
                {"表題部",grd_hyo}
                ,{"エンジン",grd_eng }
                ,{"動力伝達装置",grd_drk}
                ,{"走行装置",grd_sok}
                ,{"操縦装置",grd_soj}
                ,{"制動装置",grd_sei }
                ,{"作業装置",grd_sag }
                ,{"油圧装置",grd_yua }
                ,{"操作",grd_ssa }
                ,{"安全装置・車体関係等",grd_anz }
                ,{"総合",grd_sgo }
                ,{"排ガス装置",grd_gas }
                ,{"事業者へ要請等",grd_jgy }
                ,{"記録表情報",grd_khn }
            };
        }
        #endregion

        /// <summary>
        /// The getter creates the collection on first read, so it never returns null. The setter
        /// assigns only when the reference actually changes.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get { return _simpleCollection ?? (_simpleCollection = new System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass>()); }
            set
            {
                if (_simpleCollection != value)
                {
                    _simpleCollection = value;
                }
            }
        }
        /// <summary>
        /// SelectionChanged also bubbles up from ComboBoxes and DataGrids inside the tabs, and the
        /// Source check limits handling to the TabControl itself. On the first selection the
        /// uploaded data is bound, and for new records the engine type is also checked. On later
        /// selections InputCheck(this, false) runs instead.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl )
            {
                if (lastSelectedItem != null)
                {
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    Main_cls.BindUploadData(this);
                    if (Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }
                // Records the current tab after either branch so the next change compares against
                // it.
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // The tab headers are assumed to be Labels. The header text "事業者へ要請等" triggers the
                // error list.
                Label tstContent = lastSelectedItem.Header as Label;
                string content = tstContent.Content.ToString();
                if (content == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        /// <summary>
        /// Marking the event handled stops it from routing to other stylus handlers.
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            var pos = e.GetPosition(RootGrid);
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A mouse event promoted from stylus input carries a StylusDevice, so such events
            // return here and only real mouse input goes further.
            if (e.StylusDevice != null)
                return;
            var pos = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            var pos = e.GetTouchPoint(RootGrid);
        }



        /// <summary>
        /// Button names are laid out as "btn_" + a 3-character section + "_" + a 2-digit item. For
        /// example, "btn_eng_03" gives id "eng" and num "03". A name shorter than 10 characters
        /// makes Substring throw.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error message and restores the normal style before the new input
            // is processed.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;
            Button button = (Button)sender;
            string id = button.Name.Substring(4,3);
            string num = button.Name.Substring(8, 2);
            Main_cls.Unchk_ZentaiChkbox(id, this);
            Main_cls.Btn_Change(button, this);
            // Items 01, 02, 03 and 20 of the eng section run ABC_Error after Btn_Change, so the
            // check sees the state after the button has changed.
            if (num == "01" || num == "02" || num == "03" || num == "20")
            {
                if (id=="eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl tbcTest = (TabControl)FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            // The string "Checked" in Tag marks the tab as edited. The TabControl is assumed to
            // have a selected item.
            tstContent.Tag = "Checked";
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);
            TabControl tbcTest = (TabControl)FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        /// <summary>
        /// Uses chk_eng_0003 as the switch. The 52 combo is reset and disabled, and both companion
        /// checkboxes 05_00 and 05_11 are cleared.
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //エンジン側の「型式不明」チェックボックスがチェックされた場合の共通処理
            ComboBox comboBox = (ComboBox)this.FindName("cmb_eng_05_52");
            comboBox.SelectedIndex = 0;
            comboBox.IsEnabled = false;
            // Hidden keeps the image's layout space when the checkbox is off.
            img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? Visibility.Visible : Visibility.Hidden;
            if (chk_eng_05_00.IsChecked == true)
            {
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }
            // Range(1, 3) yields 1, 2 and 3, giving btn_eng_05_01 to btn_eng_05_03.
            foreach (int i in Enumerable.Range(1, 3))
            {
                Button btn_eng_05 = (Button)FindName("btn_eng_05_0" + i);
                string num = btn_eng_05.Name;
                Main_cls.BindBtnContent(btn_eng_05, 0, this);
                if (chk_eng_0003.IsChecked == true)
                {
                    btn_eng_05.IsEnabled = false;
                    // When checked, each button is disabled and its entry in Wk_btn is set to "5";
                    // otherwise the button is re-enabled and set to "0". Buttons 50 and 51 are
                    // rebound on every pass and end in the same state.
                    AddValueToDic(num, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    btn_eng_05.IsEnabled = true;
                    AddValueToDic(num, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Names with "00" at positions 8 and 9, such as "txt_eng_00…", go to Textbox_Change.
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }
            //テキストボックスの値が変更されたら「検査データは全て～」にチェックを付けない処理
            if (txt.Text != "" && txt.Name.Substring(4,3)=="eng")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;
            CheckBox chk = (CheckBox)sender;
            string chk_name = chk.Name;
            //区分
            string ku = chk_name.Substring(4,3);
            string num = chk_name.Substring(8, 2);
            // For item 05 of the eng section, chk_eng_0003 is cleared first, so the two options
            // are not both checked.
            if (num == "05" && ku == "eng")
            {
                if (chk_eng_0003.IsChecked == true)
                {
                    chk_eng_0003.IsChecked = false;
                }
            }
            // A checked box is handled as a whole by Chk_Checkbox. An unchecked box is handled by
            // its section and item number.
            if (chk.IsChecked==true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(ku, num, this);
            }
            if (num == "01" || num == "02" || num == "03" || num == "20")
            {
                if (ku == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            string name = chk.Name;
            Main_cls.Unchk_ZentaiChkbox(name.Substring(4, 3), this);
            Main_cls.Grp_checked(name, this);
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate != null)
            {
                string chgDate = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                // The companion text box name takes the nine characters that follow "dtp_". For
                // example, "dtp_hyo_01_02" gives "txt_hyo_01_02_dtp". If no such box exists, the
                // date is not copied.
                string txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                TextBox txt = (TextBox)FindName(txtName);
                if (txt != null)
                {
                    txt.Text = chgDate;
                }

            }
            // The tab is marked as edited even when no date was selected.
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            // Sibling names are built by replacing the last two characters. For example,
            // "btn_eng_05_50" gives "btn_eng_05_50" and "btn_eng_05_51".
            Button btn_50 = (Button)FindName(button.Name.Substring(0, button.Name.Length-2) + "50");
            Button btn_51 = (Button)FindName(button.Name.Substring(0, button.Name.Length - 2) + "51");
            // When ChkDicVal returns true, both buttons go back to content 0 and the matching 52
            // combo is reset and disabled. For example, "btn_eng_05_50" has length 13, so
            // Substring(4, 7) is "eng_05_" and the combo is "cmb_eng_05_52".
            if (Main_cls.ChkDicVal(button.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn_50, 0,this);
                Main_cls.BindBtnContent(btn_51, 0,this);
                ComboBox comboBox= (ComboBox)this.FindName("cmb_" + button.Name.Substring(4,button.Name.Length-6) + "52");
                comboBox.SelectedIndex = 0;
                comboBox.IsEnabled = false;
            }
            else
            {
                Main_cls.Unchk_ZentaiChkbox(button.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(button.Name, this);
            }
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // The border of every radio button in stp_elecControl is reset to LightGray before
            // Main_cls.Check_EngType runs, so earlier highlighting does not carry over.
            IEnumerable<RadioButton> radioButtons = stp_elecControl.Children.OfType<RadioButton>();
            foreach (RadioButton rb in radioButtons)
            {
                rb.BorderBrush = System.Windows.Media.Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox comboBox= (ComboBox)sender;
            Main_cls.Unchk_ZentaiChkbox(comboBox.Name.Substring(4, 3), this);
            TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
            TabItem tstContent = tbcTest.SelectedItem as TabItem;
            tstContent.Tag = "Checked";
        }

        private void AddValueToDic(string key, string value)
        {
            // Replaces the static Wk_btn with the dictionary that Main_cls returns.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        /// <summary>
        /// btn_print02 prints the provisional record and btn_print01 the final one. Any other name
        /// does nothing.
        /// </summary>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = (Button)sender;
                if (button.Name=="btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if(button.Name == "btn_print01")
                {
                    // SkipConfirmation stays true only while the final print runs, so any close
                    // started during it skips the exit prompt. The catch resets the flag and
                    // reports nothing more.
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

        /// <summary>
        /// Answering No keeps the window open. Answering Yes sets the flag so that Window_Closing
        /// neither asks again nor shuts the application down.
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning)== MessageBoxResult.No)
            {
                return;
            }
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            string msg = "";
            string caption = "";
            string btn_name = button.Name;
            // The message and caption are chosen by button name. Any other name leaves both empty.
            switch (btn_name)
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

            if (MessageBox.Show(msg, caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            // When Print_CSV returns false, no completion message is shown.
            if (!Main_cls.Print_CSV(button.Name, this))
            {
                return;
            }
            switch (btn_name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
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
        /// Only the Enter key is handled. It opens the calendar and copies the current date in the
        /// same way as dtp_hyo.
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;
                if (dtp.SelectedDate != null)
                {
                    string chgDate = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                    string txtName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)FindName(txtName);
                    if (txt != null)
                    {
                        txt.Text = chgDate;
                    }

                }
                TabControl tbcTest = (TabControl)this.FindName("tbc_0001");
                TabItem tstContent = tbcTest.SelectedItem as TabItem;
                tstContent.Tag = "Checked";
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt_dtp = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(txt_dtp, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt_dtp = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt_dtp, this);
        }

        /// <summary>
        /// When the flag is false, the user is asked. No cancels the close, and Yes ends the whole
        /// application rather than only this window. When the flag is true, the window closes
        /// silently without calling Shutdown.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                };
                Application.Current.Shutdown();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);

        }

        /// <summary>
        /// Seeds five rows, for i from 0 to 4, only when both the grid and the collection are
        /// empty. A later Loaded event therefore adds no duplicate rows.
        /// </summary>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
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
            DatePicker dtp = (DatePicker)sender;
            // The tab is marked as edited only when a date was picked, but the date format is
            // applied in either case.
            if (dtp.SelectedDate.HasValue)
            {
                TabItem tstContent = tbc_0001.SelectedItem as TabItem;
                tstContent.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The row headers are refreshed through Main_cls each time a row is loaded.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }

}
