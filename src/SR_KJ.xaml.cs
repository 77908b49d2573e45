/*
 * Drives a WPF inspection-record window whose tabs each hold one section Grid, keyed by a
 * three-letter section code. The constructor resets shared static state, copies identification
 * values from MainWindow, builds the lookup dictionaries and starts an optional autosave timer.
 * Almost every control handler passes the change to a Main_cls helper and then sets the current
 * tab's Tag to "Checked". SkipConfirmation decides whether closing asks the user first and shuts
 * down the whole application.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows.Threading;


namespace renbevia
{
    public partial class SR_KJ : Window
    {
        /// <summary>
        /// Window_Closing reads this flag: when true the window closes with no prompt and no
        /// Shutdown call. The return-to-title path and the final print set it before acting.
        /// </summary>
        public bool SkipConfirmation; //Windowを閉じる時に OS 設定に基づいて自動検出させる設定
        public double winWidth; //Main画面のWindowのwidth値
        /// <summary>
        /// Static, so it is shared by every SR_KJ instance; the constructor sets it back to null.
        /// The first tab change after that sees null and binds uploaded data once; later changes
        /// run the input check instead.
        /// </summary>
        public static TabItem lastSelectedItem = null; //最後の選択Tabを戻すことを(今回未使用)
        
        /// <summary>
        /// Static and replaced by each constructor call, so only the newest window's timer is held
        /// here.
        /// </summary>
        public static System.Windows.Threading.DispatcherTimer timer =
            new System.Windows.Threading.DispatcherTimer();

        /// <summary>
        /// Backing field for SimpleCollection; it stays null until the getter first runs.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _SimpleCollection;

        /// <summary>
        /// Index that tells GetWindowLong and SetWindowLong to read or write the window style bits.
        /// </summary>
        private const int GWL_STYLE = -16;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The native handle exists only once the source is initialized, so the style change is
        /// made here and not in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(System.EventArgs e)
        {
            base.OnSourceInitialized(e);
            nint handle = (new WindowInteropHelper(this)).Handle;
            int value = GetWindowLong(handle, GWL_STYLE);
            // The mask clears only bit 0x00010000 and keeps every other style bit. For example,
            // 0x16CF0000 becomes 0x16CE0000. unchecked is needed because the literal is larger
            // than int.MaxValue.
            value &= unchecked((int)0xfffeffff);
            SetWindowLong(handle, GWL_STYLE, value);
        }
 
        //制造番号
        public static string Seizo_no { get; set; }
        //業者NO
        public static string Gyosha_No { get; set; }
        //業者住所
        public static string Gyosha_Address { get; set; }
        //業者名
        public static string Gyosha_Name { get; set; }
        //管轄NO
        public static string Kain_No { get; set; }
        //選択文部キー
        public static string Selected_Shibu { get; set; }
        //文部格納
        public Dictionary<string, string> Shibu { get; set; }
        //コンボ辞書(検査カウント)
        public Dictionary<int, string> Cont_rev { get; set; }
        //回数文系辞書
        public Dictionary<string, string> Kaishu { get; set; }
        //不適合系辞書
        public Dictionary<string, string> Koufu { get; set; }
        //ボタン辞書
        public static Dictionary<string, string> Wk_btn { get; set; }
        //クレーン_リスト
        public static Dictionary<string, Grid> Grd_list { get; set; }
        //検査カウント
        public static Dictionary<string, int> Cont { get; set; }

        /// <summary>
        /// Lazy getter: once the field is set to null, the next read creates and stores a new empty
        /// collection.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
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
        /// Steps run in order: reset statics, copy MainWindow values, build the dictionaries,
        /// InitializeComponent, start the timer and size the window, then build Grd_list.
        /// </summary>
        public SR_KJ()
        {
            //参照渡し防止
            lastSelectedItem = null;
            // This goes through the setter; the next read of SimpleCollection, such as in
            // dt_grd_Loaded, then gets a fresh empty collection.
            SimpleCollection = null; //これも入れないと新規用の検査記録表を開いても旧データが残ったままになる
            // Falls back to a new empty dictionary when Main_cls.Wk_btn is null. Otherwise both
            // names refer to the same dictionary object, so changes through one show through the
            // other.
            Wk_btn = (Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>());
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            // Maps each section code to a number from 0 to 15, in the same order as Grd_list.
            // Cont_rev must stay its exact inverse, so a new section needs an entry in both.
            Cont = new Dictionary<string, int>
            {
                { "hyo", 0 },
                { "jla", 1 },
                { "jbo", 2 },
                { "jsi", 3 },
                { "jhu", 4 },
                { "jan", 5 },
                { "rdr", 6 },
                { "rca", 7 },
                { "rbr", 8 },
                { "rba", 9 },
                { "rou", 10 },
                { "ryu", 11 },
                { "ran", 12 },
                { "wir", 13 },
                { "jgy", 14 },
                { "khn", 15 },
            };
            Cont_rev = new Dictionary<int, string>
            {
                { 0, "hyo" },
                { 1, "jla" },
                { 2, "jbo" },
                { 3, "jsi" },
                { 4, "jhu" },
                { 5, "jan" },
                { 6, "rdr" },
                { 7, "rca" },
                { 8, "rbr" },
                { 9, "rba" },
                { 10, "rou" },
                { 11, "ryu" },
                { 12, "ran" },
                { 13, "wir" },
                { 14, "jgy" },
                { 15, "khn" },
            };

            // Maps a repair symbol to its display label. The empty key maps to an empty label.
            // Some labels have a line break so they wrap onto a second line.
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
            // Key and value are the same text in each entry.
            Koufu = new Dictionary<string, string>()
            {
                { "建荷協", "建荷協" },
                { "建機工", "建機工" },
                { "日本クレーン協会", "日本クレーン協会" },
                { "ボイラークレーン協会", "ボイラークレーン協会" },
            };
            // Must run before Grd_list is built below, because the named grids such as grd_hyo are
            // only assigned here.
            InitializeComponent();
            // Scroll height is set once here and again on every size change.
            Main_cls.SetScrollHeight(this);
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Each tick runs the same CSV save as the temporary-save button. It skips both of
            // Button4_Click's dialogs, and its result is ignored.
            timer.Tick += (sender, e) => { Main_cls.Print_CSV("btn_print04", this); };
            // The timer starts only when AutoSave is the string "0". Any other value leaves it
            // created but stopped.
            if (MainWindow.AutoSave == "0") timer.Start();
            // XAML bindings such as the DataGrid's SimpleCollection resolve against this window's
            // own properties.
            DataContext = this;

            this.WindowState = WindowState.Maximized;
            // The window is maximized first; SizeToContent then lets its size follow its content.
            SizeToContent = SizeToContent.WidthAndHeight;
            //グリッドリスト
            Grd_list = new Dictionary<string, Grid>
            {
                { "表題部", grd_hyo },
                { "ジブ・ラチス\n構造ジブ", grd_jla },
                { "ジブ・ボックス\n構造ジブ", grd_jbo },
                { "ジブ・\nシーブ", grd_jsi },
                { "ジブ・\nフックブロック", grd_jhu },
                { "ジブ・\n安全装置", grd_jan },
                { "リーダー・\n本体", grd_rdr },
                { "リーダー・\nキャッチホーク", grd_rca },
                { "リーダー・\nブラケット", grd_rbr },
                { "リーダー・\nバックステー", grd_rba },
                { "リーダー・\nアウトリガー", grd_rou },
                { "リーダー・\n油圧装置", grd_ryu },
                { "リーダー・\n安全", grd_ran },
                { "ワイヤロープ", grd_wir },
                { "事業者への\n要請等", grd_jgy },
                { "記録表情報", grd_khn },
            };
        }

        /// <summary>
        /// SelectionChanged bubbles up from nested selectors such as combo boxes and the DataGrid.
        /// The Source test keeps only changes raised by a TabControl itself.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    Main_cls.BindUploadData(this);
                }
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // Each tab header must be a Label; any other header makes l null and the next line
                // throws.
                Label l = lastSelectedItem.Header as Label; //dynamicの型推論を変更し、Labelにキャストしてるからアクセスできる
                string t_name = l.Content.ToString();
                // The header text is compared with its embedded "\n", the same string used as the
                // Grd_list key for grd_jgy.
                if(t_name == "事業者への\n要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }

        }

        private void cmb_hyo_01_13_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox sen = (ComboBox)sender;

            // Every combo that uses this handler needs a Border named after it plus "_border"; its
            // brush is reset to light gray on each selection.
            Border bor = (Border)this.FindName(sen.Name + "_border");
            bor.BorderBrush = Brushes.LightGray;
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point clickPoint = e.GetPosition(RootGrid);

            // Marking the event handled stops it from reaching any later handlers on its route.
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from stylus input carry a StylusDevice and return at once.
            if (e.StylusDevice != null) { return; }
            var p = e.GetPosition(this.RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            var p = e.GetTouchPoint(this.RootGrid);
        }

        private void cmb_hyo_01_13_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox != null)
            {
                // Only an editable ComboBox template has this part. A read-only combo yields null
                // and keeps no length limit; otherwise typed text is capped at 30 characters.
                TextBox textBox = (TextBox)comboBox.Template.FindName("PART_EditableTextBox", comboBox);
                if (textBox != null)
                {
                    textBox.MaxLength = 30;
                }
            }
        }

        //編集された項目はETCや記事の色を変える
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox s = (TextBox)sender;

            Main_cls.Textbox_Change(s);

            if (s.Text != "")
            {
                // Names follow a four-character prefix and a three-letter section code:
                // "txt_krn_05" gives "krn". A name shorter than seven characters throws here. Only
                // non-empty text in the krn section clears that section's whole-section checkbox.
                if (s.Name.Substring(4, 3) == "krn")
                {
                    Main_cls.Unchk_ZentaiChkbox(s.Name.Substring(4, 3), this);
                }
            }

            TabControl main = (TabControl)FindName("tbc_0001");
            TabItem mi;
            if (main.SelectedItem != null)
            {
                mi = main.SelectedItem as TabItem;
                // A Tag of "Checked" marks the tab as edited. Every handler below that changes
                // input sets it the same way.
                mi.Tag = "Checked";
            }

        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox s = (ComboBox)sender;

            Main_cls.Combo_Change(s);

            TabControl main = (TabControl)FindName("tbc_0001");

            // This assumes a tab is selected; with no selection mi is null and the next line
            // throws.
            TabItem mi = main.SelectedItem as TabItem;
            mi.Tag = "Checked";
        }
        
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button wbtn = (Button)sender;

            // The last two characters are dropped and 50 or 51 is added to find the button pair.
            // For example, "btn_jla_01_50" gives "btn_jla_01_50" and "btn_jla_01_51".
            Button b50 = (Button)FindName(wbtn.Name.Substring(0, wbtn.Name.Length - 2) + "50");
            Button b51 = (Button)FindName(wbtn.Name.Substring(0, wbtn.Name.Length - 2) + "51");

            // When ChkDicVal matches "1", both buttons are reset and the paired combo is set to
            // index 0 and disabled. Otherwise Main_cls.Btn_50_51 works out the new state.
            if (Main_cls.ChkDicVal(wbtn.Name, "1", true))
            {
                Main_cls.BindBtnContent(b50, 0, this);
                Main_cls.BindBtnContent(b51, 0, this);
                // Substring(4, Length - 6) keeps the middle of the name: "btn_jla_01_50" has 13
                // characters, so this takes 7, "jla_01_", and the combo is "cmb_jla_01_52".
                ComboBox b52 = (ComboBox)this.FindName("cmb_" + wbtn.Name.Substring(4, wbtn.Name.Length - 6) + "52");
                b52.SelectedIndex = 0;
                b52.IsEnabled = false;
            }
            else
            {
                Main_cls.Btn_50_51(wbtn.Name, this);
            }

            TabControl main = (TabControl) FindName("tbc_0001");

            TabItem mi = main.SelectedItem as TabItem;
            mi.Tag = "Checked";

        }

        //↓ここからChk系のメソッド
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error text and sets the message label back to its normal style
            // before the new state is handled.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

            CheckBox s = (CheckBox)sender;
            string t_name = s.Name;

            // Section code and two-digit item number: "chk_eng_18" gives "eng" and "18". The name
            // needs at least ten characters.
            string t_v1 = t_name.Substring(4, 3);
            string t_v2 = t_name.Substring(8, 2);
            if (s.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(s, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(t_v1, t_v2, this);
            }
            //2.人間工学検査チェックエラー表示
            if (t_v2 == "01" || t_v2 == "02" || t_v2 == "03" || t_v2 == "18")
            {
                // ABC_Error is run again only for eng items 01, 02, 03 and 18.
                if (t_v1 == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            TabControl main = (TabControl)FindName("tbc_0001");

            TabItem mi = main.SelectedItem as TabItem;
            mi.Tag = "Checked";

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lbl_errmessage.Content = "";
                lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

                Button btn = (Button)sender;
                string p_name = btn.Name;

                string t_v1 = p_name.Substring(4, 3);
                string t_v2 = p_name.Substring(8, 2);

                // Pressing any item button clears the whole-section checkbox for that section
                // before Btn_Change updates the button.
                Main_cls.Unchk_ZentaiChkbox(t_v1, this);

                Main_cls.Btn_Change(btn, this);

                // Marks lastSelectedItem, which the tab handler keeps equal to the selected tab;
                // before the first tab change it is null and the error is swallowed.
                lastSelectedItem.Tag = "Checked";
            }
            catch (Exception)
            {

            }
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox s = (CheckBox)sender;

            Main_cls.Unchk_ZentaiChkbox(s.Name.Substring(4, 3), this);

            // The whole-section checkbox is cleared before Grp_checked applies the group change.
            Main_cls.Grp_checked(s.Name, this);

            TabControl main = (TabControl)FindName("tbc_0001");

            TabItem mi = main.SelectedItem as TabItem;
            mi.Tag = "Checked";

        }



        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker d = (DatePicker)sender;
            // Pickers with no name are skipped entirely, including the tab mark.
            if(d.Name != "")
            {
                if (d.SelectedDate != null)
                {
                    string t_v = Main_cls.Dtp_Change(d.SelectedDate.Value);
                    // Substring(4, 9) takes the code and item part: "dtp_hyo_01_05" gives
                    // "hyo_01_05", so the target is "txt_hyo_01_05_dtp". Clearing the date leaves
                    // that text box as it was.
                    string t_name = "txt_" + d.Name.Substring(4, 9) + "_dtp";
                    TextBox t_txt = (TextBox)this.FindName(t_name);
                    if (t_txt != null)
                    {
                        t_txt.Text = t_v;
                    }

                }
                TabControl main = (TabControl)FindName("tbc_0001");

                TabItem mi = main.SelectedItem as TabItem;
                mi.Tag = "Checked";
            }
        }

        private void AddValueToDic(string key, string value)
        {
            // Wk_btn is replaced by whatever dictionary Main_cls returns, so both references stay
            // the same after each change.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button sen = (Button)sender;
                if (sen.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (sen.Name == "btn_print01")
                {
                    // While the final print runs, the flag is set so that a close of this window
                    // inside Main_Print skips the exit prompt. It is cleared afterwards and also
                    // when printing throws.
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
            if (System.Windows.MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            else
            {
                // The title-return prompt has already been answered, so the flag stops
                // Window_Closing from asking a second time.
                SkipConfirmation = true;
                Main_cls.CloseForm(this);
            }
        }

        
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button s_btn = (Button)sender;
            string t_body = "";
            string t_cap = "";
            // Picks the prompt text by button name; any other name leaves an empty prompt.
            switch (s_btn.Name)
            {
                case "btn_print04":
                    t_body = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    t_cap = "一時保存";
                    break;
                case "btn_print03":
                    t_body = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    t_cap = "表題部出力";
                    break;
            }
            if (System.Windows.MessageBox.Show(t_body, t_cap, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // When Print_CSV returns false, no success message is shown.
            if (Main_cls.Print_CSV(s_btn.Name, this) == false)
            {
                return;
            }

            switch (s_btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました。", "表題部出力", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    break;
                default:
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            else
            {
                // HyodaiShow runs only after the user answers Yes.
                Main_cls.HyodaiShow(this);
            }
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dp = (DatePicker)sender;

            if (e.Key == Key.Return)
            {
                // Enter opens the calendar drop-down instead of moving the caret or focus.
                dp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            Main_cls.Txt_dtp_KeyUp(tb, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            Main_cls.Txt_dtp_LostFocus(tb, this);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SkipConfirmation == false)
            {
                // Answering No cancels the close. Answering Yes shuts down the whole application,
                // not only this window.
                if (System.Windows.MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    System.Windows.Application.Current.Shutdown();
                }
            }
        }
        
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;

            // Main_cls.Chk_gainai_click handles the whole click, given the checkbox and this
            // window.
            Main_cls.Chk_gainai_click(cb, this);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox sen = (TextBox)sender;
            Main_cls.Txt_KeyUp(sen, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            Main_cls.Txt_LostFocus(tb);
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The scroll area is sized again whenever the window size changes.
            Main_cls.SetScrollHeight(this);
        }

        public bool IsFirstGridRowLoad = true;


        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            //災害１件目～５件目までを5行分出力
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var item in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, item);
                }
            }
        }


        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate != null)
            {
                // The tab is marked only when a date was actually chosen. ApplyDateFormat below
                // runs either way.
                TabItem mi = tbc_0001.SelectedItem as TabItem;
                mi.Tag = "Checked";
            }

            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The row commands act on the shared SimpleCollection and this window's grid.
            Main_cls.MenuItem_Click(SimpleCollection, this.dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are set again for the whole grid each time a row loads.
            Main_cls.RowHeaderSett(this.dt_grd);
        }

        private void cmb_TextChanged(object sender, TextChangedEventArgs e)
        {
            var obj = (ComboBox)sender;
            // Typing into an editable combo clears its selection, so the typed text is no longer
            // tied to a list item.
            obj.SelectedIndex = -1;
        }

        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            CheckBox ckb = (CheckBox)sender;
            CheckBox ckb2 = (CheckBox)this.FindName(ckb.Name);
            if(ckb2.IsChecked == true)
            {
                // A checked box is stored as "0" and an unchecked one as "1".
                AddValueToDic(ckb2.Name, "0");
            }
            else
            {
                AddValueToDic(ckb2.Name, "1");
            }

            // After the click, each of the three chk_hyo_03 keys is added with "1" if it is still
            // missing. Existing values are left as they are.
            if (Main_cls.Wk_btn.ContainsKey("chk_hyo_03_01") == false)
            {
                AddValueToDic("chk_hyo_03_01", "1");
            }
            if (Main_cls.Wk_btn.ContainsKey("chk_hyo_03_02") == false)
            {
                AddValueToDic("chk_hyo_03_02", "1");
            }
            if (Main_cls.Wk_btn.ContainsKey("chk_hyo_03_03") == false)
            {
                AddValueToDic("chk_hyo_03_03", "1");
            }
        }
    }


}
