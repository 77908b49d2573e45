/*
 * Sets up an input window that removes its title-bar system menu, copies operator and branch
 * values from MainWindow into its own static properties, and builds lookup tables that link
 * section keys, indices, grids and mark symbols. Nearly every UI event is forwarded to Main_cls
 * helpers, and after an edit the selected tab's Tag is set to "Checked". The static fields are
 * shared by every SR_EB instance, so the constructor resets them first. The first tab selection
 * binds uploaded data, and later selections run input checks. SkipConfirmation decides whether
 * closing asks for confirmation and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using NPOI.XWPF.UserModel;

namespace renbevia
{
    /// <summary>
    /// SR_EB.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_EB : Window
    {
        public double winWidth;

        /// <summary>
        /// Static, so every SR_EB instance shares it; the constructor overwrites it with
        /// MainWindow.Seizo_no each time a window is built.
        /// </summary>
        public static string Seizo_no { get; set; }

        /// <summary>
        /// These five statics are copied from MainWindow in the constructor; Gyosha_No,
        /// Gyosha_Address and Gyosha_Name later fill three 表題部 text boxes on the first tab
        /// selection, but only where those boxes are still empty.
        /// </summary>
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }

        /// <summary>
        /// Filled from MainWindow.Shibu and passed to Sheet_Xaml.Init.
        /// </summary>
        public Dictionary<string,string> Shibu{get;set;}

        /// <summary>
        /// Inverse of Cont with the same twelve pairs, e.g. 8 → "sgo" where Cont has "sgo" → 8; a
        /// change to one table must be mirrored in the other.
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }

        /// <summary>
        /// Maps each mark symbol to its display text; the empty key maps to an empty label, and
        /// NewLine plus a full-width space indent splits some labels over two lines.
        /// </summary>
        public Dictionary<string,string> Kaishu { get; set; }


        /// <summary>
        /// Static button-value dictionary; it starts as Main_cls.Wk_btn or an empty dictionary and
        /// is replaced by whatever Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string,string> Wk_btn { get; set; }

        /// <summary>
        /// Maps the Japanese section titles to the named grids; it is built at the end of the
        /// constructor, so it is valid only after InitializeComponent.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }

        /// <summary>
        /// ボタン当のグリッドのインデックス
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }

        /// <summary>
        /// Stays null until the first TabControl selection; tbc_0001_SelectionChanged_1 uses that
        /// null state to pick its first-load branch.
        /// </summary>
        public static TabItem lastSelectedItem;
        /// <summary>
        /// A new timer is created for every window, and the static field then points at the newest
        /// one.
        /// </summary>
        public static DispatcherTimer timer;//20220421
        /// <summary>
        /// GWL_STYLE is the Win32 index for a window's style bits, and WS_SYSMENU is the style bit
        /// for the title-bar system menu.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;

        /// <summary>
        /// タイトルのタスク
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _SimpleCollection;

        /// <summary>
        /// Lazily creates an empty collection on first read, so setting it to null (as the
        /// constructor does) gives the next reader a fresh empty collection instead of the rows
        /// from a previous window.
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

            set
            {
                _SimpleCollection = value;
            }
        }

        /// <summary>
        /// The native handle exists only from this point on, so the style change cannot be made in
        /// the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            int dwStyle = GetWindowLong(hWnd, GWL_STYLE);

            // Clears only the system-menu bit, e.g. a style of 0x10CF0000 becomes 0x10CE0000; the
            // window then shows no system menu or caption close button.
            dwStyle &= ~WS_SYSMENU;

            SetWindowLong(hWnd, GWL_STYLE, dwStyle);
        }

        /// <summary>
        /// Win32 calls that read and write the window style bits used in OnSourceInitialized.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public bool IsFirstGridRowLoad = true;

        /// <summary>
        /// When true, Window_Closing neither prompts nor shuts the application down; it is set
        /// around the final print and before returning to the title.
        /// </summary>
        public bool SkipConfirmation = false;

        /// <summary>
        /// 初回の起動
        /// </summary>
        public SR_EB()
        {
            // The statics still hold the previous window's state, so they are cleared before any
            // handler can run.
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

            // Short section keys mapped to their indices 0–11, e.g. "hon" → 1; Cont_rev below
            // holds the reverse lookup.
            Cont = new Dictionary<string, int>
            {
                { "hyo" , 0},
                { "hon" , 1},
                { "brk" , 2},
                { "yua" , 3},
                { "sra" , 4},
                { "hjo" , 5},
                { "ssa" , 6},
                { "anz" , 7},
                { "sgo" , 8},
                { "gas" , 9},
                { "jgy" , 10},
                { "khn" , 11}
            };

            Cont_rev = new Dictionary<int, string>
            {
                { 0, "hyo" },
                { 1, "hon" },
                { 2, "brk" },
                { 3, "yua" },
                { 4, "sra" },
                { 5, "hjo" },
                { 6, "ssa" },
                { 7, "anz" },
                { 8, "sgo" },
                { 9, "gas" },
                { 10, "jgy" },
                { 11, "khn" },
            };
            
            Kaishu = new Dictionary<string,string>
            {
                {"", "" },
                { "×","×：交換" },
                { "⭙","⭙：分解" + Environment.NewLine + "　　交換" },
                { "△","△：修理" },
                { "Ａ","Ａ：調整" },
                { "Ｔ","Ｔ：締付" },
                { "Ｃ","Ｃ：清掃" },
                { "Ｌ","Ｌ：給油" + Environment.NewLine + "　　水" },
                { "－","－：該当" + Environment.NewLine + "　　なし" }
            };

            // InitializeComponent must run first, because Sheet_Xaml.Init, SetScrollHeight and
            // Grd_list all use the named elements it creates.
            InitializeComponent();
            Sheet_Xaml.Init(this, Kaishu, Shibu, true, null);

            // Sets the initial scroll height; Window_SizeChanged recomputes it on every resize.
            Main_cls.SetScrollHeight(this);

            #region 20220421_自動保存
            //timer
            timer = new DispatcherTimer();
            // The setting is read as minutes, e.g. "5" gives a tick every five minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Autosave uses the same "btn_print04" path as the temporary-save button, but it
                // shows no confirmation or completion message and ignores the result.
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer starts only when AutoSave is exactly "0"; any other value leaves it
            // created but stopped.
            if (MainWindow.AutoSave == "0") timer.Start();
            #endregion

            // Binds the XAML against this window, so properties such as SimpleCollection are
            // reachable from bindings.
            this.DataContext = this;
            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;

            // The keys are the section titles as text, each paired with the grid that holds that
            // section.
            Grd_list = new Dictionary<string, Grid>
            {
                { "表題部" , grd_hyo},
                { "ブレーカ本体", grd_hon},
                { "ブラケット等" , grd_brk},
                { "油圧装置（油圧式）" , grd_yua},
                { "空圧装置（空圧式）", grd_sra},
                { "表示" , grd_hjo},
                { "操作" , grd_ssa},
                { "安全車体", grd_anz},
                { "その他" , grd_oth},
                { "総合" , grd_sgo},
                { "事業者へ要請等" , grd_jgy},   
                { "記録表情報" , grd_khn}
            };
        }

        /// <summary>
        /// SelectionChanged is a routed event that also bubbles up from child ComboBoxes and
        /// DataGrids; checking e.Source limits the handler to real tab switches.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    //入力チェック
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    // Runs only on the first tab switch: it binds the uploaded data and then fills
                    // the three operator fields only where they are still blank, so data already
                    // entered is kept.
                    Main_cls.BindUploadData(this);

                    //検査記録表情報タブにEB工業者情報
                    #region
                    txt_hyo_01_11.Text = txt_hyo_01_11.Text == "" ? Gyosha_No : txt_hyo_01_11.Text;
                    txt_hyo_01_12.Text = txt_hyo_01_12.Text == "" ? Gyosha_Address : txt_hyo_01_12.Text;
                    txt_hyo_01_22.Text = txt_hyo_01_22.Text == "" ? Gyosha_Name : txt_hyo_01_22.Text;
                    #endregion
                }

                // Set after the branch above, so the first-load branch runs only once per window.
                lastSelectedItem = this.tbc_0001.SelectedItem as TabItem;

                // The tab header must be a Label; any other header makes lbl null, and the next
                // line throws.
                Label lbl = lastSelectedItem.Header as Label;

                string tcnm = lbl.Content.ToString();

                if (tcnm == "事業者へ要請等")
                {
                    // Switching to the 事業者へ要請等 tab rebuilds its error list.
                    Main_cls.ShowErrList(this);
                }

            }
        }

        /// <summary>
        /// ペンでタッチ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point pt = e.GetPosition(RootGrid);

            // Marking the event handled stops the StylusDown event from reaching handlers further
            // along its route.
            e.Handled = true;
        }

        /// <summary>
        /// マウスホールド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from a stylus carry a StylusDevice, so pen input is skipped
            // here and only real mouse presses continue.
            if (e.StylusDevice != null)
            {
                return;
            }
            //マウスポジション
            Point pt = e.GetPosition(RootGrid);
        }

        /// <summary>
        /// 指でタッチ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint ptp = e.GetTouchPoint(RootGrid);
        }

        #region TextChanged
        /// <summary>
        /// テキストが変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // After the helper processes the text, the current tab is flagged; the null check
            // covers TextChanged firing while no tab is selected.
            Main_cls.Textbox_Change(txt);

            TabControl tc = (TabControl)FindName("tbc_0001");
            if (tc.SelectedItem != null)
            {
                TabItem item = tc.SelectedItem as TabItem;
                item.Tag = "Checked";
            }
        }

        /// <summary>
        /// コンボボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Unlike Txt_TextChanged, this handler does not check for a selected tab, so it needs
            // a tab to be selected.
            Main_cls.Combo_Change(cmb);

            TabControl tc = (TabControl)FindName("tbc_0001");

            TabItem item = tc.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        /// <summary>
        /// 該当なしボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;

            // Strips the last two characters to find the sibling pair, e.g. "btn_hon_01_50" gives
            // "btn_hon_01_50" and "btn_hon_01_51", whichever of the two was clicked.
            var btn50 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            var btn51 = (Button)FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            //ボタンを更新
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);
                // For "btn_hon_01_50" (length 13), Substring(4, 7) is "hon_01_", so the combo box
                // looked up is "cmb_hon_01_52"; it must exist, or the next line throws.
                ComboBox cmb = (ComboBox)FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");

                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }
            else
            {
                Main_cls.Btn_50_51(btn.Name, this);
            }

            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem item = tc.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        /// <summary>
        /// 総合チェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            //メッセージを初期化
            lbl_errmessage.Content = "";
            // FindResource throws if the "NmlMsg" style is missing, so the message is reset before
            // any other work.
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

            CheckBox chk = (CheckBox)sender;
            string nm = chk.Name;

            //該当項目　例）hon_01_11
            string grpnm = nm.Substring(4, 3);

            //チェックボックスの名前より該当grdの番号を取得
            string gn = nm.Substring(8, 2);
            // Checking goes to Chk_Checkbox; unchecking passes the group and number so
            // Unchk_Checkbox can work on that row's group.
            if (chk.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {

                //全てのボタンがチェックはずれた場合総合をはずす
                Main_cls.Unchk_Checkbox(grpnm, gn, this);
            }

            TabControl tc = (TabControl)FindName("tbc_0001");
            //タグを追加する（行追加のほうにも行う）
            TabItem item = tc.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        /// <summary>
        /// チェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Any exception in this block is caught and discarded, so a failed click has no
            // further effect and the tab may stay unflagged.
            try
            {
                lbl_errmessage.Content = "";
                lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

                Button btn = (Button)sender;

                // For "btn_hon_01_11", key is "hon" and index is "01".
                string key = btn.Name.Substring(4, 3);
                string index = btn.Name.Substring(8, 2);

                // The overall checkbox for the group is cleared before Btn_Change updates the
                // clicked button.
                Main_cls.Unchk_ZentaiChkbox(key, this);

                Main_cls.Btn_Change(btn, this);

                // Before the first tab selection lastSelectedItem is null, so this throws and ends
                // in the catch below.
                lastSelectedItem.Tag = "Checked";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        ///グループのチェックボックスはチェックされたら
        ///総合文を変更
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            // Same order as Button_Click: the group's overall checkbox is cleared first, then
            // Main_cls.Grp_checked handles the group checkbox.
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);

            Main_cls.Grp_checked(chk.Name, this);

            TabControl tc = (TabControl)FindName("tbc_0001");
            //タグを追加する（行追加のほうにも行う）
            TabItem item = tc.SelectedItem as TabItem;
            item.Tag = "Checked";
        }

        /// <summary>
        /// 日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;

            // Date pickers with no name are ignored completely, and the tab is not flagged for
            // them.
            if (dtp.Name != "")
            {
                if (dtp.SelectedDate.HasValue)
                {

                    string dtpstr = Main_cls.Dtp_Change(dtp.SelectedDate.Value);

                    // "dtp_hyo_01_01" becomes "txt_hyo_01_01_dtp"; the name needs at least 13
                    // characters, and if no matching text box exists nothing is written.
                    string txtnm = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";

                    TextBox txt = (TextBox)FindName(txtnm);
                    if (txt != null)
                    {
                        txt.Text = dtpstr;

                    }

                }

                TabControl tc = (TabControl)FindName("tbc_0001");
                //タグを追加する（行追加のほうにも行う）

                TabItem item = tc.SelectedItem as TabItem;
                // The tab is flagged even when no date was selected.
                item.Tag = "Checked";
            }
        }
        #endregion

        /// <summary>
        /// 所属機能を追加するボタン
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void AddValueToDic(string key, string value)
        {
            // Replaces the static Wk_btn with the dictionary returned by Main_cls.AddValueToDic.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        /// <summary>
        /// 印刷⇒検査記録表（仮）・検査記録表（本）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                // btn_print02 prints the provisional record and btn_print01 the final one; other
                // names do nothing.
                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {
                    // If Main_Print closes this window, Window_Closing sees the flag and neither
                    // prompts nor shuts down; the flag is reset afterward.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Resetting the flag here means a failed print still leaves later closes prompting
                // for confirmation.
                SkipConfirmation = false;
                return;
            }
        }

        /// <summary>
        /// 出力⇒タイトルに戻る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // Answering No leaves the window open and changes nothing.
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // Set before CloseForm so Window_Closing skips both the prompt and
            // Application.Current.Shutdown; the flag is not reset afterward.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        /// <summary>
        /// 出力⇒一時保存,表題部出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;

            // Remain empty for any other button name, in which case the confirmation box shows no
            // text or caption.
            string str = "";
            string cp = "";

            switch (btn.Name)
            {
                case "btn_print04":
                    str = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    cp = "一時保存";
                    break;
                case "btn_print03":
                    str = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    cp = "表題部出力";
                    break;
            }

            if (MessageBox.Show(str, cp, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // When Print_CSV returns false, no completion message is shown.
            if (!Main_cls.Print_CSV(btn.Name, this))
            {
                return;
            }

            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました。", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
        }

        /// <summary>
        /// 入力⇒表取込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }
            // Runs only after the user confirms the import of the 表題部 data.
            Main_cls.HyodaiShow(this);
        }

        /// <summary>
        /// DatePickerをEnterで押せる処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;

            if (e.Key == Key.Return)
            {
                // Enter opens the calendar drop-down, so a date can be picked from the keyboard.
                dtp.IsDropDownOpen = true;
            }
        }

        ////デートピッカー用
        private void txt_dtp_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Typed dates are handed to the helper on each key release and again on losing focus.
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Without the skip flag, answering No cancels the close; answering Yes shuts down the
            // whole application, not just this window.
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                Application.Current.Shutdown();
            }
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            // The helper receives the checkbox and this window.
            Main_cls.Chk_gainai_click(chk, this);
        }

        /// <summary>
        /// キーが離れました
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;

            // The released key is passed along with the text box.
            Main_cls.Txt_KeyUp(txtbox, e.Key);
        }

        /// <summary>
        /// フォーカスが離れました
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;
            Main_cls.Txt_LostFocus(txtbox);
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recomputed on every resize, because the scroll area depends on the window size.
            Main_cls.SetScrollHeight(this);
        }

        /// <summary>
        /// タイトル表が読み込まれたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so the five seed rows (indices 0–4) are added only
            // when both the grid and the collection are empty, which avoids duplicate rows.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }

        /// <summary>
        /// カレンダーが閉じられたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dt = (DatePicker)sender;

            if (dt.SelectedDate.HasValue)
            {
                // The tab is flagged only when a date was picked, but the date format is applied
                // in every case.
                TabItem item = tbc_0001.SelectedItem as TabItem;
                item.Tag = "Checked";
            }

            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        /// <summary>
        /// 右クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The right-click menu works on the shared SimpleCollection and the dt_grd grid.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        /// <summary>
        /// 行ヘッダー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Called for every row as it loads, each time with the whole grid.
            Main_cls.RowHeaderSett(dt_grd);
        }

        /// <summary>
        /// 表見出し、検査記録表チェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            // Keeps chk_hyo_03_01 and chk_hyo_03_02 exclusive, so exactly one stays checked; the
            // checked box is stored as "0" and the other as "1". Example: checking 03_01 unchecks
            // 03_02 and stores 03_01 → "0", 03_02 → "1".
            CheckBox chk = (CheckBox)sender;

            var syutyu = (CheckBox)FindName("chk_hyo_03_02");

            if (chk.Name == "chk_hyo_03_01")
            {
                if (chk.IsChecked == true)
                {
                    syutyu.IsChecked = false;

                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(syutyu.Name, "1");
                }
                else
                {
                    syutyu.IsChecked = true;

                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(syutyu.Name, "0");
                }


            }
            else
            {
                // Any sender other than chk_hyo_03_01 is treated as chk_hyo_03_02, and unchecking
                // it re-checks 03_01.
                var kantatta = (CheckBox)FindName("chk_hyo_03_01");

                if (chk.IsChecked == true)
                {
                    kantatta.IsChecked = false;

                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(kantatta.Name, "1");
                }
                else
                {
                    kantatta.IsChecked = true;

                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(kantatta.Name, "0");
                }
            }
        }
    }
}
