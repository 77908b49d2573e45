/*
 * Runs the inspection record window, a tab control whose twelve sections each map to a grid and a
 * three-letter key used inside control names such as chk_eng_05_00. The constructor copies session
 * values from MainWindow's statics, builds the lookup tables, fills fixed combo choices and may
 * start an autosave timer. Event handlers pass the work to Main_cls and then set the current tab's
 * Tag to "Checked". The first tab selection, detected by lastSelectedItem still being null, loads
 * uploaded data; later selections run input checks. Closing asks for confirmation unless
 * SkipConfirmation is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using renbevia;
using System.Windows.Input;

namespace renbevia
{
    public partial class SR_EHC : Window
    {
        /// <summary>
        /// Set to true around the final print and before CloseForm so Window_Closing does not
        /// prompt; the print path resets it to false even when printing throws.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Null means the first tab selection has not happened yet; the constructor resets it so a
        /// new window repeats the first-load path.
        /// </summary>
        public static TabItem lastSelectedItem = null;
        /// <summary>
        /// Static autosave timer; each Tick writes the same temporary save as the btn_print04
        /// button.
        /// </summary>
        public static DispatcherTimer timer;
        /// <summary>
        /// Backing field for SimpleCollection, which fills it on first read.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _SimpleCollection;
        /// <summary>
        /// Win32 index for reading and writing a window's style bits.
        /// </summary>
        const int GWL_STYLE = -16;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The window handle exists only once the source is initialized, so the style change is
        /// made here rather than in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            //最小化最大化の表示
            IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hWnd, GWL_STYLE);
            // Only this one bit is cleared; all other style bits are written back unchanged.
            style = style & ~0x10000; // Remove maximize button
            SetWindowLong(hWnd, GWL_STYLE, style);
        }
        
        /// <summary>
        /// Reading it while the backing field is null creates an empty collection. The constructor
        /// assigns null, so each new window starts with no grid rows.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                return _SimpleCollection ?? (_SimpleCollection = new ObservableCollection<Main_cls.SimpleClass>());
            }

            set
            {
                _SimpleCollection = value;
            }
        }

        //product id
        public static string Seizo_no{ get; set; }
        /// <summary>
        /// Copied from MainWindow in the constructor; on the first tab selection they fill header
        /// text boxes that are still empty.
        /// </summary>
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Index-to-key inverse of Cont; both tables must list the same twelve pairs.
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps each repair symbol to its display label; the empty key keeps a blank choice valid.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// Button-state table, replaced wholesale by whatever Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Keys are the tab captions; the same caption text is compared in the tab selection
        /// handler.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        public static Dictionary<string, int> Cont { get; set; }

        public bool IsFirstGridRowLoad = true;

        public SR_EHC()
        {
            // Clears statics left by an earlier window so its last tab and grid rows do not carry
            // over.
            lastSelectedItem = null;
            SimpleCollection = null;
            // Reuses Main_cls's button-state table when it has one, otherwise starts empty.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Keys are the three-letter section segment found at offset 4 of control names; for
            // example "sei" is section 3.
            Cont = new Dictionary<string, int>()
            {
                {"hyo",0},
                {"eng",1},
                {"sok",2},
                {"sei",3},
                {"sag",4},
                {"yua",5},
                {"ssa",6},
                {"anz",7},
                {"sgo",8},
                {"gas",9},
                {"jgy",10},
                {"khn",11}
            };
            // For example, Cont["sei"] is 3 and Cont_rev[3] is "sei"; adding a section means
            // adding it to both tables.
            Cont_rev = new Dictionary<int, string>()
            {
                {0,"hyo"},
                {1,"eng"},
                {2,"sok"},
                {3,"sei"},
                {4,"sag"},
                {5,"yua"},
                {6,"ssa"},
                {7,"anz"},
                {8,"sgo"},
                {9,"gas"},
                {10,"jgy"},
                {11,"khn"}
            };
            // Two-line labels use Environment.NewLine followed by a full-width space to indent the
            // second line.
            Kaishu = new Dictionary<string, string>()
            {
                {"","" },
                {"×","×：交換" },
                {"⭙","⭙：分解" + Environment.NewLine + "　　交換" },
                {"△","△：修理" },
                {"Ａ","Ａ：調整" },
                {"Ｔ","Ｔ：締付" },
                {"Ｃ","Ｃ：清掃" },
                {"Ｌ","Ｌ：給油" + Environment.NewLine + "　　水" },
                {"－","－：該当" + Environment.NewLine + "　　なし" }
            };

            // Named controls such as cmb_eng_09_01 and grd_hyo are null until this call, so every
            // use of them comes after it.
            InitializeComponent();

            // Also run on every size change, in Window_SizeChanged.
            Main_cls.SetScrollHeight(this);

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(System.Convert.ToDouble(MainWindow.AutoSaveTime));
            // Calls the same Print_CSV path as the temporary save button, but shows no
            // confirmation dialog and ignores the returned result.
            timer.Tick += (sender, e) => Main_cls.Print_CSV("btn_print04",this); ; 
            // Only the value "0" starts autosave; any other value leaves the timer stopped.
            if (MainWindow.AutoSave == "0") timer.Start();
            // XAML bindings resolve against this window's own properties, such as SimpleCollection
            // and Shibu.
            this.DataContext = this;
            // The six combos get the same four choices, with the blank choice at index 0.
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

            //画面最大化
            this.WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;

            // Captions must match the tab header labels, and the grids must exist, so this table
            // is built after InitializeComponent.
            Grd_list = new Dictionary<string, Grid>()
            {
                {"表題部", grd_hyo},
                {"エンジン", grd_eng},
                {"走行装置", grd_sok},
                {"制動", grd_sei},
                {"作業装置", grd_sag},
                {"油圧装置", grd_yua},
                {"操作", grd_ssa},
                {"安全装置車体関係等", grd_anz},
                {"総合", grd_sgo},
                {"排ガス装置", grd_gas},
                {"事業者へ要請等", grd_jgy},
                {"記録表情報", grd_khn},
            };
        }

        /// <summary>
        /// SelectionChanged also bubbles up from combos and grids inside the tabs, so only events
        /// raised by the TabControl itself are handled.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    // This branch runs on every tab switch after the first, validating input
                    // without the first-load binding.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    Main_cls.BindUploadData(this);
                    // Only empty boxes get the MainWindow defaults; text loaded by BindUploadData
                    // is kept.
                    txt_hyo_01_11.Text = txt_hyo_01_11.Text == "" ? Gyosha_No : txt_hyo_01_11.Text;
                    txt_hyo_01_12.Text = txt_hyo_01_12.Text == "" ? Gyosha_Address : txt_hyo_01_12.Text;
                    txt_hyo_01_22.Text = txt_hyo_01_22.Text == "" ? Gyosha_Name : txt_hyo_01_22.Text;
                    // The engine-type check runs here only when Main_cls marks the record as new.
                    if (Main_cls.IsNew)
                    {
                          Main_cls.Check_EngType(this);
                    }
                }

                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // The tab header is assumed to be a Label, and its text is compared with the
                // caption of the requests-to-operator tab to show the error list.
                Label selectedItem = lastSelectedItem.Header as Label;
                string content = selectedItem.Content.ToString();
                if (content == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point touchpanelPoint = e.GetPosition(RootGrid);
            // Marks stylus presses on the root grid as handled so they stop routing there.
            e.Handled = true;
        }
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A non-null StylusDevice means this mouse event was promoted from a stylus press, so
            // it is ignored.
            if (e.StylusDevice != null)
            {
                return;
            }
            //フォーム座標で取得
            Point touchpanelPoint = e.GetPosition(RootGrid);
        }
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            //フォーム座標で取得
            TouchPoint touchpanelPoint = e.GetTouchPoint(RootGrid);
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txb = (TextBox)sender;
            Main_cls.Textbox_Change(txb);
            TabControl targetControl = (TabControl)FindName("tbc_0001");
            // Only marks the tab when one is selected.
            if (targetControl.SelectedItem != null)
            {
                TabItem tab = targetControl.SelectedItem as TabItem;
                tab.Tag = "Checked";
            }
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);
            TabControl targetControl = (TabControl)FindName("tbc_0001");
            TabItem tab = targetControl.SelectedItem as TabItem;
            tab.Tag = "Checked";
        }

        /// <summary>
        /// Derives the paired button and combo names from the sender's name. For btn_eng_05_50,
        /// dropping the last two characters gives btn_eng_05_, so the pair is btn_eng_05_50 and
        /// btn_eng_05_51, and Substring(4, 13 - 6) gives eng_05_, so the combo is cmb_eng_05_52.
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btnName = (Button)sender;
            Button btn50 = (Button)FindName(btnName.Name.Substring(0, btnName.Name.Length - 2) + "50");
            Button btn51 = (Button)FindName(btnName.Name.Substring(0, btnName.Name.Length - 2) + "51");
            // When ChkDicVal matches this button's entry against "1", both buttons are bound to
            // content 0 and the combo is cleared and disabled; otherwise Btn_50_51 applies the
            // change.
            if (Main_cls.ChkDicVal(btnName.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);
                ComboBox cmbName = (ComboBox)FindName("cmb_" + btnName.Name.Substring(4, btnName.Name.Length - 6) + "52");
                cmbName.SelectedIndex = 0;
                cmbName.IsEnabled = false;
            }
            else
            {
                Main_cls.Btn_50_51(btnName.Name, this);
            }
            TabControl targetControl = (TabControl)FindName("tbc_0001");
            TabItem tab = targetControl.SelectedItem as TabItem;
            tab.Tag = "Checked";
        }

        /// <summary>
        /// Clears the highlight borders on the engine-type radio buttons, then re-runs the
        /// engine-type check and clears the engine section's whole-section checkbox.
        /// </summary>
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            var radioButtons = stp_elecControl.Children.OfType<RadioButton>();
            foreach (RadioButton radio in radioButtons)
            {
                radio.BorderBrush = System.Windows.Media.Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            TabControl targetControl = (TabControl)FindName("tbc_0001");
            TabItem tab = targetControl.SelectedItem as TabItem;
            tab.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;
            var chk = (CheckBox)sender;
            var chkname = chk.Name;
            // For chk_eng_05_00, Substring(4, 3) is "eng" and Substring(8, 2) is "05".
            var shibuName = chkname.Substring(4, 3);
            var contName = chkname.Substring(8, 2);

            // The item-05 boxes and chk_eng_0003 exclude each other: this clears chk_eng_0003, and
            // Chk_Checked clears chk_eng_05_00 and chk_eng_05_11.
            if (contName == "05" && shibuName == "eng")
            {
                if (chk_eng_0003.IsChecked.GetValueOrDefault())
                    chk_eng_0003.IsChecked = false;
            }

            if (chk.IsChecked.GetValueOrDefault())
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(shibuName, contName, this);
            }

            // Engine items 01, 02, 03 and 18 feed ABC_Error, so it is re-run whenever one of them
            // changes.
            if (contName == "01" || contName == "02" || contName == "03" || contName == "18")
            {
                if (shibuName == "eng")
                    Main_cls.ABC_Error(this);
            }

            TabControl targetControl = (TabControl)FindName("tbc_0001");
            TabItem tab = targetControl.SelectedItem as TabItem;
            tab.Tag = "Checked";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lbl_errmessage.Content = "";
                lbl_errmessage.Style = FindResource("NmlMsg") as Style;
                var btn = (Button)sender;
                // Same name parsing as in Chk_Checked3, so button names must keep the
                // prefix_xxx_nn layout.
                var shibuName = btn.Name.Substring(4, 3);
                var contName = btn.Name.Substring(8, 2);
                Main_cls.Unchk_ZentaiChkbox(shibuName, this);
                Main_cls.Btn_Change(btn, this);

                if (contName == "01" || contName == "02" || contName == "03" || contName == "18")
                {
                    if (shibuName == "eng")
                        Main_cls.ABC_Error(this);
                }
                // Uses the tab recorded by the selection handler, which is set once the first tab
                // selection has run.
                lastSelectedItem.Tag = "Checked";
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Clears the section's whole-section checkbox before Grp_checked applies the group change.
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(chk.Name, this);
            TabControl targetControl = (TabControl)FindName("tbc_0001");
            TabItem tab = targetControl.SelectedItem as TabItem;
            tab.Tag = "Checked";
        }

        /// <summary>
        /// chk_eng_0003 controls all of engine item 05. When checked, buttons 01 to 03 are disabled
        /// with state "5" and buttons 50 and 51 show contents 1 and 4. When cleared, they are
        /// re-enabled with "0" and all show 0. In both cases the 52 combo is reset and disabled.
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {

            var cmbName = (ComboBox)this.FindName("cmb_eng_05_52");
            cmbName.SelectedIndex = 0;
            cmbName.IsEnabled = false;
            img_eng_0003.Visibility = chk_eng_0003.IsChecked.GetValueOrDefault() ? Visibility.Visible : Visibility.Hidden;
            if (chk_eng_05_00.IsChecked.GetValueOrDefault())
            {
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked.GetValueOrDefault())
            {
                chk_eng_05_11.IsChecked = false;
            }
            // Range(1, 3) yields 1, 2 and 3, giving btn_eng_05_01 to btn_eng_05_03.
            foreach (int i in Enumerable.Range(1, 3)) {
                Button btnName = (Button)FindName("btn_eng_05_0" + i);
                string keyName = btnName.Name;

                Main_cls.BindBtnContent(btnName, 0, this);
                if (chk_eng_0003.IsChecked.GetValueOrDefault())
                {
                    btnName.IsEnabled = false;
                    AddValueToDic(keyName, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                }
                else
                {
                    btnName.IsEnabled = true;
                    AddValueToDic(keyName, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }
            TabControl targetControl = (TabControl)FindName("tbc_0001");
            TabItem tab = targetControl.SelectedItem as TabItem;
            tab.Tag = "Checked";
        }

        /// <summary>
        /// Copies the formatted date into the paired text box. For dtp_hyo_01_05, Substring(4, 9)
        /// gives hyo_01_05, so the target is txt_hyo_01_05_dtp, and any name shorter than 13
        /// characters throws. The tab is marked even when no date is selected.
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.Name != "")
            {
                if (dtp.SelectedDate.HasValue)
                {
                    var tmp = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                    var dtpName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)FindName(dtpName);
                    if (txt != null)
                    {
                        txt.Text = tmp;
                    }
                }
                TabControl targetControl = (TabControl)FindName("tbc_0001");
                TabItem tab = targetControl.SelectedItem as TabItem;
                tab.Tag = "Checked";
            }
        }

        /// <summary>
        /// Keeps the window's static table pointing at the dictionary Main_cls returns.
        /// </summary>
        private void AddValueToDic(string key, string value)
        {
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        /// <summary>
        /// btn_print02 prints the provisional record. btn_print01 prints the final record with
        /// SkipConfirmation set, so a close during printing skips the exit prompt. The catch resets
        /// the flag.
        /// </summary>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btnName = (Button)sender;
                if (btnName.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                if (btnName.Name == "btn_print01")
                {
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception ex)
            { SkipConfirmation = false; }
        }

        //タイトルに戻るボタン
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る",
            MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // Lets the close done by CloseForm bypass the exit prompt in Window_Closing.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        //csvファイル作成・表題部出力ボタン
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            // Shared by btn_print04 (temporary save) and btn_print03 (header output); the sender's
            // name selects the dialog text and the success message.
            var btnName = (Button)sender;
            var message = "";
            var caption = "";
            switch (btnName.Name)
            {
                case "btn_print04":
                    message = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    caption = "一時保存";
                    break;
                case "btn_print03":
                    message = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    caption = "表題部出力";
                    break;
            }
            if (MessageBox.Show(message, caption,
                MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // When Print_CSV returns false, no success message is shown.
            if (!Main_cls.Print_CSV(btnName.Name, this))
            {
                return;
            }
            switch (btnName.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。",
                    "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました。",
                    "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }
        }

        //補完機能
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            // Confirms, then HyodaiShow imports the header section.
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込",
            MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            Main_cls.HyodaiShow(this);
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // Enter opens the calendar drop-down instead of committing typed text.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }

        /// <summary>
        /// When SkipConfirmation is false, answering No cancels the close and answering Yes shuts
        /// down the whole application. When it is true, the window closes with no prompt and no
        /// Shutdown call.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            //閉じるボタン押下時に振り分けメッセージ表示
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了",
                    MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true; //Cancel Close action
                    return;
                }
                Application.Current.Shutdown();
            };
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            // Checkbox handling is done by Main_cls.Chk_gainai_click.
            Main_cls.Chk_gainai_click(chk, this);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Only the text box and the key are passed on, not the window.
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the scroll area's height in step with the new window size.
            Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Seeds five rows (i = 0 to 4) only when both the grid and the collection are empty,
            // so loading the grid again adds no duplicates.
            if(dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                for(var i = 0; i < 5; i++)
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // Marks the tab only when a date was chosen; the date format is applied either way.
            if (dtp.SelectedDate.HasValue)
            {
                TabItem tab = tbc_0001.SelectedItem as TabItem;
                tab.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Gives Main_cls the shared collection and the grid so the menu action can change the
            // rows.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are recomputed on every row load, not only for the new row.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
