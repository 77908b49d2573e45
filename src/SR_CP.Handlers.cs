/*
 * Runs the inspection-record window: it copies session values from MainWindow into static
 * properties, builds lookup tables linking section keys, indexes and grids, and forwards nearly
 * every UI event to static Main_cls helpers, passing this window. Most input handlers then set the
 * selected TabItem's Tag to "Checked" after delegating. A DispatcherTimer calls Main_cls.Print_CSV
 * with "btn_print04" on a fixed interval, but only when MainWindow.AutoSave is "0".
 * SkipConfirmation is shared state: code sets it before closing or final printing, so that
 * Window_Closing skips its exit prompt while it is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Runtime.InteropServices;

namespace renbevia
{
    /// <summary>
    /// SR_CP.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_CP : Window
    {
        //定義　事とめ条件無しフラグ
        public bool SkipConfirmation = false;
        public double winWidth = 0;

        //前回選択tabitemを保持
        public static TabItem lastSelectedItem;

        //メッセージ表示消去用
        public static DispatcherTimer timer;

        //送りマーク伺い用リストコレクション
        public static ObservableCollection<Main_cls.SimpleClass> _SimpleCollection;


        //ウインドウスタイル変更用
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Paired with GetWindowLong in OnSourceInitialized to read, change and write back the
        /// window style word.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// GWL_STYLE is the Win32 index that selects the window style in Get/SetWindowLong.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;

        /// <summary>
        /// These static properties are filled from MainWindow in the constructor, so every SR_CP
        /// instance and Main_cls see the same values.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        public Dictionary<string, string> Kaishu { get; set; }
        public Dictionary<string, string> Koufu { get; set; }
        public static Dictionary<string, string> Wk_btn { get; set; }

        public static Dictionary<string, Grid> Grd_list { get; set; }
        public static Dictionary<string, int> Cont { get; set; }

        /// <summary>
        /// Lazily creates an empty collection on first read, so assigning null (as the constructor
        /// does) resets it and the next read yields a fresh empty collection.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection {
            get
            {
                if (_SimpleCollection == null)
                {
                    _SimpleCollection = new ObservableCollection<Main_cls.SimpleClass>();
                }
                return _SimpleCollection;
            }
            set { _SimpleCollection = value; }
        }

        /// <summary>
        /// The HWND exists only from this point on; taking the handle earlier, in the constructor,
        /// would give IntPtr.Zero.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // スタイルプロパティを取得し、スタイルオプションを反映
            base.OnSourceInitialized(e);
            IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;

            int iStyle = GetWindowLong(hWnd, GWL_STYLE);
            // Clears the style bit 0x00010000, the same value held in WS_SYSMENU, and leaves all
            // other style bits unchanged.
            iStyle &= ~0x00010000;
            SetWindowLong(hWnd, GWL_STYLE, iStyle);
        }

        public bool IsFirstGridRowLoad = true;

        public SR_CP()
        {
            // Resetting the static tab marker makes the first tab SelectionChanged take the
            // initial-binding path instead of InputCheck.
            lastSelectedItem = null;
            SimpleCollection = null;

            // Falls back to a new empty dictionary when Main_cls.Wk_btn is null, so later lookups
            // never see null.
            Wk_btn = Main_cls.Wk_btn ?? new Dictionary<string, string>();

            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            // コントロールグリッドコンテナ（画面遷移用）
            Cont = new Dictionary<string, int>(){
                { "hyo", 0 },
                { "bom", 1 },
                { "yua", 2 },
                { "ssa", 3 },
                { "snk", 4 },
                { "sti", 5 },
                { "sgo", 6 },
                { "jgy", 7 },
                { "khn", 8 }
            };

            // コントロールグリッドコンテナ（画面遷移用）
            Cont_rev = new Dictionary<int, string>(){
                { 0, "hyo" },
                { 1, "bom" },
                { 2, "yua" },
                { 3, "ssa" },
                { 4, "snk" },
                { 5, "sti" },
                { 6, "sgo" },
                { 7, "jgy" },
                { 8, "khn" }
            };

            // 要検査事項　別名定義（kaishu）
            Kaishu = new Dictionary<string, string>()
            {
                {"", ""},
                {"×", "×：交換" },
                {"⭙", "⭙：分解" + Environment.NewLine + "　　交換" },
                {"△", "△：修理" },
                {"Ａ", "Ａ：調整" },
                {"Ｔ", "Ｔ：締付" },
                {"Ｃ", "Ｃ：清掃" },
                {"Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水" },
                {"－", "－：該当" + Environment.NewLine + "　　なし" },
            };

            // 要検査事項　別名定義（koufu）
            Koufu = new Dictionary<string, string>()
            {
                {"建荷協", "建荷協"},
                {"建機工", "建機工" },
                {"日本クレーン協会", "日本クレーン協会" },
                {"ボイラークレーン協会", "ボイラークレーン協会" },
            };

            // Must run before SetScrollHeight and before Grd_list is built, because named elements
            // such as grd_hyo are null until XAML is loaded.
            InitializeComponent();
            Main_cls.SetScrollHeight(this);

            // メインタイマー
            timer = new DispatcherTimer();
            // AutoSaveTime is read as minutes, so a value of 5 gives a 5-minute autosave interval.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Uses the same save path as the btn_print04 button, but without the confirmation
                // and completion dialogs.
                Main_cls.Print_CSV("btn_print04", this);
            };
            if (MainWindow.AutoSave == "0") timer.Start();

            // Binding to the window itself lets XAML bindings reach properties such as Kaishu,
            // Koufu and SimpleCollection.
            this.DataContext = this;
            WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;

            // Maps each section's Japanese display name to its Grid; the grid fields exist only
            // because InitializeComponent has already run.
            Grd_list = new Dictionary<string, Grid>(){
                { "表題部", grd_hyo },
                { "作業装置", grd_bom },
                { "油圧装置", grd_yua },
                { "操作装置", grd_ssa },
                { "安全装置・車体関係等", grd_snk },
                { "車体関係等", grd_sti },
                { "総合", grd_sgo },
                { "事業者への要請等", grd_jgy },
                { "記録表情報", grd_khn }
            };
        }

        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from ComboBoxes and DataGrids inside the tabs, so
            // this check limits handling to the tab control's own changes.
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    // On every tab switch after the first, the input is validated with the false
                    // argument.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    // On the first change only, the selected tab is recorded and the uploaded data
                    // is bound, with no input check.
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    Main_cls.BindUploadData(this);
                }

                lastSelectedItem = tbc_0001.SelectedItem as TabItem;

                // Requires every TabItem header to be a Label; the error list is shown only when
                // the "事業者への要請等" tab is entered.
                Label headerLb_get = lastSelectedItem.Header as Label;
                string wkstr_get = headerLb_get.Content.ToString();
                if (wkstr_get == "事業者への要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        private void cmb_hyo_01_13_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = (ComboBox)sender;
            // Requires a Border named after the combo box plus "_border"; a selection change
            // resets its brush to LightGray.
            var cb_border = (Border)this.FindName(cb.Name + "_border");
            cb_border.BorderBrush = Brushes.LightGray;
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point location = e.GetPosition(RootGrid);
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from pen input carry a StylusDevice, so pen taps are ignored
            // here and handled only by StylusDown.
            if (e.StylusDevice != null)
            {
                return;
            }
            Point location = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint location = e.GetTouchPoint(RootGrid);
        }

        private void cmb_hyo_01_13_Loaded(object sender, RoutedEventArgs e)
        {
            var cb = (ComboBox)sender;
            if (cb != null)
            {
                // PART_EditableTextBox is the standard name of the text part in an editable
                // ComboBox template; the template exists by the time Loaded fires.
                var textBox = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;
                if (textBox != null)
                {
                    // Limits typed text to 30 characters, because MaxLength on the ComboBox itself
                    // does not reach its inner text box.
                    textBox.MaxLength = 30;
                }
            }
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Textbox_Change(txt);
            // Names follow a prefix-category pattern: "txt_krn_05" gives category "krn", and only
            // non-empty text in that category clears the category's overall checkbox. Names
            // shorter than 7 characters throw here.
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "krn")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            if (tbc.SelectedItem != null)
            {
                TabItem si = tbc.SelectedItem as TabItem;
                si.Tag = "Checked";
            }
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Main_cls.Combo_Change(cmb);
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem si = tbc.SelectedItem as TabItem;
            si.Tag = "Checked";
        }

        /// <summary>
        /// Handles a 50/51 button pair and its 52 combo box, all derived from the clicked button's
        /// name.
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            // Swaps the last two characters of the name: "btn_bom_01_50" gives "btn_bom_01_50" and
            // "btn_bom_01_51".
            var btn_50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            var btn_51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            // When the dictionary check with "1" succeeds, both buttons are cleared to 0 and the
            // matching combo is reset and locked; otherwise Main_cls toggles the pair.
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn_50, 0, this);
                Main_cls.BindBtnContent(btn_51, 0, this);

                // For "btn_bom_01_50" (13 characters), Substring(4, 7) is "bom_01_", which gives
                // "cmb_bom_01_52".
                var cmb_index = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                cmb_index.SelectedIndex = 0;
                cmb_index.IsEnabled = false;
            }
            else
            {
                Main_cls.Btn_50_51(btn.Name, this);
            }

            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem si = tbc.SelectedItem as TabItem;
            si.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            // Any earlier error text is cleared and the normal message style restored before the
            // new state is applied.
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            CheckBox cb = (CheckBox)sender;
            string wkName = cb.Name;

            string wkCate = wkName.Substring(4, 3);
            // With a name like "chk_eng_01", characters 4–6 give the category "eng" and characters
            // 8–9 give the item index "01".
            string wkIndex = wkName.Substring(8, 2);

            // A null IsChecked (indeterminate) is treated the same as unchecked.
            if (cb.IsChecked ?? false) Main_cls.Chk_Checkbox(cb, this);
            else Main_cls.Unchk_Checkbox(wkCate, wkIndex, this);

            // Only engine items 01, 02, 03 and 18 rerun ABC_Error, so the combined error for those
            // items is refreshed after each change.
            if (wkIndex == "01" || wkIndex == "02" || wkIndex == "03" || wkIndex == "18")
            {
                if (wkCate == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem si = tbc.SelectedItem as TabItem;
            si.Tag = "Checked";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lbl_errmessage.Content = "";
                lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
                Button btn = (Button)sender;

                // Uses the same name layout as the checkbox handler: "btn_eng_02" gives category
                // "eng" and index "02".
                string category = btn.Name.Substring(4, 3);
                string index = btn.Name.Substring(8, 2);

                // The category's overall checkbox is cleared before the button state changes, so
                // both never stay selected together.
                Main_cls.Unchk_ZentaiChkbox(category, this);
                Main_cls.Btn_Change(btn, this);

                if (index == "01" || index == "02" || index == "03" || index == "18")
                {
                    if (category == "eng")
                    {
                        Main_cls.ABC_Error(this);
                    }
                }

                // Uses the tab stored by SelectionChanged instead of querying tbc_0001. Any
                // exception in this handler, including one from a null tab, is discarded, and the
                // click then has no further effect.
                lastSelectedItem.Tag = "Checked";
            }
            catch (Exception)
            {
            }
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Clears the category's overall checkbox first, then lets Main_cls apply the group's
            // checked state.
            Main_cls.Unchk_ZentaiChkbox(cb.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(cb.Name, this);

            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem si = tbc.SelectedItem as TabItem;
            si.Tag = "Checked";
        }

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            var dtp = (DatePicker)sender;
            if (dtp.Name != "")
            {
                if (dtp.SelectedDate != null)
                {
                    string wkdate = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                    // Takes 9 characters after the prefix: "dtp_hyo_01_05" targets the text box
                    // "txt_hyo_01_05_dtp", which is filled only if it exists.
                    string wktxt = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    var txt = (TextBox)this.FindName(wktxt);
                    if (txt != null) txt.Text = wkdate;
                }
                TabControl tbc = (TabControl)this.FindName("tbc_0001");
                TabItem si = tbc.SelectedItem as TabItem;
                si.Tag = "Checked";
            }
        }

        void AddValueToDic(string key, string value)
        {
            // Replaces the static Wk_btn with the dictionary Main_cls returns, so all readers see
            // the updated map.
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
                    // While this flag is set, Window_Closing does not prompt during the final
                    // print.
                    SkipConfirmation = true; // 印刷時は確認ダイアログスキップ
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Clears the flag on failure as well, so a thrown print does not leave the exit
                // prompt disabled.
                SkipConfirmation = false;
            }
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？",
                    "タイトルに戻る",
                    System.Windows.MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation)
                == MessageBoxResult.No) return;
            // Set only after the user answers Yes, so the close started by CloseForm does not ask
            // a second time.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            string btn_message = "";
            string btn_title = "";
            // A button name not listed here leaves the message and title empty, but the dialog is
            // still shown.
            switch (btn.Name)
            {
                case "btn_print04":
                    btn_message = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    btn_title = "一時保存";
                    break;

                case "btn_print03":
                    btn_message = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    btn_title = "表題部出力";
                    break;
            }
            if (MessageBox.Show(btn_message, btn_title,
                                    System.Windows.MessageBoxButton.YesNo,
                                    MessageBoxImage.Exclamation)
                                == MessageBoxResult.No) return;

            // btn_print必要な処理を行う
            if (!Main_cls.Print_CSV(btn.Name, this)) return;

            // 保存メッセージを表示する
            switch (btn.Name)
            {
                // Reached only when Print_CSV returned true, so a failed save shows no completion
                // message.
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました。", "表題部出力",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込",
                                    System.Windows.MessageBoxButton.YesNo,
                                    MessageBoxImage.Exclamation)
                                == MessageBoxResult.No) return;
            // Runs the title-section import only after the user confirms.
            Main_cls.HyodaiShow(this);
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var dtp = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                // Pressing Enter opens the calendar instead of moving on, so dates can be picked
                // from the keyboard.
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

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the flag is set, the window closes with no prompt and without calling Shutdown.
            if (!SkipConfirmation) // スキップ可能に
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                                        "アプリ終了",
                                        System.Windows.MessageBoxButton.YesNo,
                                        MessageBoxImage.Exclamation)
                                    == MessageBoxResult.No)
                {
                    // Answering No cancels the close and leaves the window open.
                    e.Cancel = true;
                    return;
                }

                // Answering Yes ends the whole application, not just this window.
                Application.Current.Shutdown();
            }
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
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

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example when the grid re-enters the visual tree.
            // Seeding only when both the grid and the collection are empty stops rows from being
            // added twice.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var n in Enumerable.Range(0, 5))
                {
                    // Adds five starter rows, for n = 0 through 4.
                    Main_cls.AddToCollection(SimpleCollection, n);
                }
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var cmb_date = (DatePicker)sender;
            if (cmb_date.SelectedDate != null)
            {
                // Marks the tab only when a date was actually chosen; the format is applied either
                // way.
                var tbc = tbc_0001.SelectedItem as TabItem;
                tbc.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Recalculates the row headers for the whole grid each time a row loads, so the
            // numbering stays in step with the rows.
            Main_cls.RowHeaderSett(dt_grd);
        }

        private void cmb_TextChanged(object sender, TextChangedEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Typing clears the current selection, so the typed text is not tied to a list item;
            // -1 means no item is selected.
            cb.SelectedIndex = -1;
        }
    }
}
