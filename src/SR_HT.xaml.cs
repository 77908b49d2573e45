/*
 * Code-behind for a maximized inspection-record window whose tabs each hold one input grid. The
 * constructor copies shared values from MainWindow and Main_cls, fills lookup tables and combo
 * items, and starts an optional auto-save timer. Most handlers cut a section code and item number
 * out of the sender's name, pass the work to the static helpers imported from Main_cls, and then
 * tag the selected tab "Checked" to record that it was edited. The static fields lastSelectedItem,
 * SimpleCollection, Wk_btn, Grd_list and Cont outlive a single window, so the constructor resets
 * or replaces them. SkipConfirmation decides whether closing the window asks the user first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Threading;
using static renbevia.Main_cls;
using Microsoft.Win32;

namespace renbevia
{
    /// <summary>
    /// SR_HT.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_HT : Window
    {
        /// <summary>
        /// Static copies of MainWindow's values, taken once in the constructor; later changes to
        /// MainWindow are not picked up.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Working button-state map, kept in step with Main_cls.Wk_btn by the constructor and
        /// AddValueToDic.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Maps tab header text, including its embedded "\n", to the grid shown under that tab;
        /// filled at the end of the constructor.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Section code to index (0..12); Cont_rev below is its exact inverse, and the two must be
        /// edited together.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps a mark symbol to its display label; the empty key maps to an empty label.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        /// <summary>
        /// When true, Window_Closing lets the window close without asking; the print and
        /// return-to-title paths set it.
        /// </summary>
        public bool SkipConfirmation = false;
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Null until the tab control first raises a selection change, which
        /// tbc_0001_SelectionChanged_1 uses to tell the first selection from later ones.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        /// <summary>
        /// Auto-save timer created in the constructor; it is static, so the newest window's timer
        /// replaces the reference to any earlier one.
        /// </summary>
        public static DispatcherTimer timer;

        public static ObservableCollection<SimpleClass> _simpleCollection = null;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Lazily creates the collection when it is read while null, so assigning null forces a
        /// fresh, empty collection on the next read.
        /// </summary>
        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            get { return _simpleCollection ?? (_simpleCollection = new ObservableCollection<SimpleClass>()); }
            set { _simpleCollection = value; }
        }

        /// <summary>
        /// Clears the 0x10000 bit of the window style (GWL_STYLE) and writes it back; this needs a
        /// native handle, which exists by OnSourceInitialized but not in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var hWnd = new WindowInteropHelper(this).Handle;
            var value = GetWindowLong(hWnd, GWL_STYLE);
            value &= ~0x000010000;
            SetWindowLong(hWnd, GWL_STYLE, value);
        }
        public SR_HT()
        {
            // Both statics would otherwise keep the previous window's tab and grid rows; nulling
            // SimpleCollection makes its getter build a new collection.
            lastSelectedItem = null;
            SimpleCollection = null;

            // Falls back to an empty map so later dictionary calls never see null.
            Wk_btn = Main_cls.Wk_btn ?? new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;

            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            Cont = new Dictionary<string, int>
            {
                { "hyo", 0 },
                { "eng", 1 },
                { "ddk", 2 },
                { "sag", 3 },
                { "yua", 4 },
                { "ssa", 5 },
                { "anz", 6 },
                { "out", 7 },
                { "ksh", 8 },
                { "kbu", 9 },
                { "sgo", 10 },
                { "jgy", 11 },
                { "khn", 12 }
            };

            Cont_rev = new Dictionary<int, string>
            {
                { 0, "hyo" },
                { 1, "eng" },
                { 2, "ddk" },
                { 3, "sag" },
                { 4, "yua" },
                { 5, "ssa" },
                { 6, "anz" },
                { 7, "out" },
                { 8, "ksh" },
                { 9, "kbu" },
                { 10, "sgo" },
                { 11, "jgy" },
                { 12, "khn" }
            };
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
                { "－", "－：該当" + Environment.NewLine + "　　なし" }
            };



            // InitializeComponent must run before SetScrollHeight and before any named control
            // such as cmb_eng_09_01 is touched.
            InitializeComponent();
            SetScrollHeight(this);
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(System.Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Auto-save reuses the temporary-save path of btn_print04 but skips the
                // confirmation and result boxes shown in Button4_Click.
                Print_CSV("btn_print04", this);
            };
            // The timer runs only when the AutoSave setting is the string "0".
            if (MainWindow.AutoSave == "0") timer.Start();

            // Points XAML bindings at this window's own properties, such as SimpleCollection.
            this.DataContext = this;

            // The four cmb_eng_09 combos get the same choices in the same order, so index 0 is
            // always the blank entry.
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

            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;

            // Keys must match the tab header label text exactly, including the "\n" line breaks,
            // because headers are compared as strings elsewhere, as in the selection handler.
            Grd_list = new Dictionary<string, Grid> { { "表題部", grd_hyo }, { "作業用動力\n（ エンジン）", grd_eng }, { "作業用動力\n（電動機）", grd_ddk }, { "作業装置", grd_sag }, { "油圧装置", grd_yua }, { "操作", grd_ssa }, { "安全装置", grd_anz }, { "アウトリガー", grd_out }, { "高所作業車体関係", grd_ksh }, { "下部走行体車体関係", grd_kbu }, { "総合", grd_sgo }, { "事業者へ\n要請等", grd_jgy }, { "記録表\n情報", grd_khn } };

        }

        /// <summary>
        /// Reacts only when the TabControl itself is the source; SelectionChanged also bubbles up
        /// from ComboBoxes and other selectors inside the tabs.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl)
            {
                // A later tab switch validates the entries with InputCheck; the first selection
                // instead loads uploaded data and, for a new record, applies the engine-type
                // rules.
                if (lastSelectedItem != null)
                {
                    InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    BindUploadData(this);
                    if (IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // The header is expected to be a Label; its text decides whether the error list is
                // shown for the requests tab.
                Label lb = lastSelectedItem.Header as Label;
                if (lb.Content.ToString() == "事業者へ\n要請等")
                {
                    ShowErrList(this);
                }
            }
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            var p = e.GetPosition(RootGrid);
            e.Handled = true;
        }
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from a stylus carry a StylusDevice and are ignored here, so a
            // pen tap is not handled twice.
            if (e.StylusDevice != null) return;

            var p = e.GetPosition(RootGrid);
        }
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            var p = e.GetTouchPoint(RootGrid);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)(FindResource("NmlMsg"));
            Button btn = (Button)sender;
            // Button names follow a fixed layout: for example "btn_eng_01" gives the section code
            // "eng" from positions 4..6 and the item "01" from positions 8..9; a name shorter than
            // 10 characters would throw.
            string cont_name = btn.Name.Substring(4, 3);
            string btn_no = btn.Name.Substring(8, 2);
            Unchk_ZentaiChkbox(cont_name, this);
            Btn_Change(btn, this);

            // Only engine items 01, 02, 03 and 21 trigger the ABC_Error check after the button
            // state changes.
            if (btn_no == "01" || btn_no == "02" || btn_no == "03" || btn_no == "21")
            {
                if (cont_name == "eng")
                {
                    ABC_Error(this);
                }
            }
            // Every edit handler ends this way, marking the current tab as edited with the
            // "Checked" tag.
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Combo_Change(cmb);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        /// <summary>
        /// Runs when chk_eng_0003 is toggled: it resets and disables the cmb_eng_05_52 combo, shows
        /// or hides img_eng_0003 and clears chk_eng_05_00 and chk_eng_05_11.
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;
            img_eng_0003.Visibility = chk_eng_0003.IsChecked.GetValueOrDefault() ? Visibility.Visible : Visibility.Hidden;
            if (chk_eng_05_00.IsChecked.GetValueOrDefault()) chk_eng_05_00.IsChecked = false;
            if (chk_eng_05_11.IsChecked.GetValueOrDefault()) chk_eng_05_11.IsChecked = false;

            // For btn_eng_05_01..03: content is reset to 0 first; when checked, each button is
            // disabled and stored as "5", and buttons 50/51 get contents 1 and 4; when unchecked,
            // they are re-enabled, stored as "0", and 50/51 are reset to 0.
            foreach (var x in Enumerable.Range(1, 3))
            {
                var btn_0x = (Button)this.FindName("btn_eng_05_0" + x.ToString());
                string btn_name = btn_0x.Name;
                BindBtnContent(btn_0x, 0, this);
                if (chk_eng_0003.IsChecked.GetValueOrDefault())
                {
                    btn_0x.IsEnabled = false;
                    AddValueToDic(btn_name, "5");
                    BindBtnContent(btn_eng_05_50, 1, this);
                    BindBtnContent(btn_eng_05_51, 4, this);
                    Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    btn_0x.IsEnabled = true;
                    AddValueToDic(btn_name, "0");
                    BindBtnContent(btn_eng_05_50, 0, this);
                    BindBtnContent(btn_eng_05_51, 0, this);
                }
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Only item "00" text boxes go through Textbox_Change; non-empty text in any engine
            // box also clears the section's overall check box.
            if (txt.Name.Substring(8, 2) == "00")
            {
                Textbox_Change(txt);
            }
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)(FindResource("NmlMsg"));
            var chk = (CheckBox)sender;
            string chk_name = chk.Name;
            string cont_name = chk_name.Substring(4, 3);
            string btn_no = chk_name.Substring(8, 2);
            // Checking runs Chk_Checkbox with the whole box, while unchecking needs only the
            // section and item parsed from the name.
            if (chk.IsChecked.GetValueOrDefault())
            {
                Chk_Checkbox(chk, this);
            }
            else
            {
                Unchk_Checkbox(cont_name, btn_no, this);
            }

            if (btn_no == "01" || btn_no == "02" || btn_no == "03" || btn_no == "21")
            {
                if (cont_name == "eng")
                {
                    ABC_Error(this);
                }
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            // The overall check box is cleared first, and then the group logic runs on the full
            // check box name.
            Grp_checked(chk.Name, this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            var txb = (DatePicker)sender;
            if (txb.SelectedDate.HasValue)
            {
                string val = Dtp_Change(txb.SelectedDate.Value);
                // The paired text box name is built from nine characters after "dtp_": e.g.
                // "dtp_hyo_01_02" gives "txt_hyo_01_02_dtp"; if no box has that name, no text is
                // written.
                string txt_name = "txt_" + txb.Name.Substring(4, 9) + "_dtp";
                TextBox new_txt = (TextBox)this.FindName(txt_name);
                if (new_txt != null)
                {
                    new_txt.Text = val;
                }
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            // The sibling buttons share the pressed button's name minus its last two characters:
            // "btn_eng_05_50" gives "btn_eng_05_50" and "btn_eng_05_51".
            Button btn_50 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button btn_51 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");
            // When ChkDicVal holds for the pressed button and "1", both buttons go back to content
            // 0 and the matching combo, e.g. "cmb_eng_05_52" from Substring(4, Length - 6), is
            // reset to its first item and disabled; otherwise Btn_50_51 applies the change.
            if (ChkDicVal(btn.Name, "1", true))
            {
                BindBtnContent(btn_50, 0, this);
                BindBtnContent(btn_51, 0, this);
                var cmb52 = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                cmb52.SelectedIndex = 0;
                cmb52.IsEnabled = false;
            }
            else
            {
                Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                Btn_50_51(btn.Name, this);
            }
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // Radio button borders are reset to LightGray before Main_cls.Check_EngType evaluates
            // the engine type again.
            var rbs = stp_elecControl.Children.OfType<RadioButton>();
            foreach (var rb in rbs)
            {
                rb.BorderBrush = Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Unchk_ZentaiChkbox("eng", this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
            selectedTabItem.Tag = "Checked";
        }
        private void AddValueToDic(string key, string value)
        {
            // Stores the map returned by Main_cls so this window's static Wk_btn stays in step
            // with the shared one.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                if (btn.Name == "btn_print02")
                {
                    Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {
                    // The final print sets SkipConfirmation only while Main_Print runs, so a close
                    // started during printing skips the exit prompt; the catch resets the flag and
                    // discards the exception.
                    SkipConfirmation = true;
                    Main_Print("検査記録表（本）", this);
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
            if (System.Windows.MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // Set before CloseForm so Window_Closing does not ask a second time after the user has
            // already confirmed.
            SkipConfirmation = true;
            CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            string msg = "";
            string cp = "";
            // Any other button name leaves the message and caption empty, and the dialog is still
            // shown.
            switch (btn.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    cp = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    cp = "表題部出力";
                    break;
            }
            if (System.Windows.MessageBox.Show(msg, cp, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // A failed Print_CSV returns quietly, without the completion message.
            if (!Print_CSV(btn.Name, this))
            {
                return;
            }

            switch (btn.Name)
            {
                case "btn_print04":
                    System.Windows.MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    System.Windows.MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // Loads the title-section data into this window after the user confirms.
            Main_cls.HyodaiShow(this);
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dp = (DatePicker)sender;
            if (e.Key == Key.Enter)
            {
                // Enter opens the calendar drop-down, so a date can be picked from the keyboard.
                dp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tx = (TextBox)sender;
            Txt_dtp_KeyUp(tx, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tx = (TextBox)sender;
            Txt_dtp_LostFocus(tx, this);
        }
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox tx = (CheckBox)sender;
            Chk_gainai_click(tx, this);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Key key = e.Key;
            Main_cls.Txt_KeyUp(txt, key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing paths that already confirmed skip the prompt; otherwise "No" cancels the
            // close and "Yes" shuts down the whole application, not just this window.
            if (SkipConfirmation)
            {
                return;
            }
            if (System.Windows.MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                System.Windows.Application.Current.Shutdown();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Scroll heights depend on the window size, so they are recomputed on every resize as
            // well as once in the constructor.
            SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Seeds five starting rows (i = 0..4) only when both the grid and the collection are
            // empty, so later Loaded events, such as returning to the tab, do not add duplicates.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                    AddToCollection(SimpleCollection, i);
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var picker = (DatePicker)sender;
            // The tab is marked edited only if a date was chosen; the format is applied even when
            // the calendar closes with no selection.
            if (picker.SelectedDate.HasValue)
            {
                TabItem selectedTabItem = tbc_0001.SelectedItem as TabItem;
                selectedTabItem.Tag = "Checked";
            }
            ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The shared collection and grid are passed so Main_cls can change the rows behind the
            // menu command.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are refreshed on every row load so they stay in step after rows are
            // added or removed.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
