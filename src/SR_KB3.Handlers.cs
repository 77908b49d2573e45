/*
 * Event handlers and setup for a maximized WPF window whose twelve tab pages hold a record form;
 * most of the work is passed to static Main_cls methods, which receive this window. The
 * constructor copies caller-supplied values from MainWindow's static properties and builds lookup
 * tables keyed by three-letter section codes. It also fills fixed combo boxes, may start an
 * auto-save timer and titles the tabs. Control names follow a pattern such as btn_eng_05_01, so
 * handlers take the section code from characters 4–6 and the row from characters 8–9. Nearly every
 * input handler ends by tagging the selected TabItem "Checked" to record that the page was edited.
 * Closing asks for confirmation and shuts the application down, unless SkipConfirmation was set by
 * the print or return-to-title paths.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace renbevia
{
    public partial class SR_KB3 : Window
    {
        /// <summary>
        /// When true, Window_Closing lets the window close without the exit prompt and without
        /// shutting the application down; it is set around the final print and before returning to
        /// the title.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to read and write the window's style
        /// bits.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Static, so every instance shares it; the constructor resets it to null so the first
        /// SelectionChanged of a new window takes the initial-load branch.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        /// <summary>
        /// Auto-save timer; it is static and replaced each time a window is constructed.
        /// </summary>
        public static DispatcherTimer timer;

        /// <summary>
        /// Backing field for SimpleCollection; null means the next read creates a fresh empty
        /// collection.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _simpleCollection = null;

        /// <summary>
        /// Win32 calls used by OnSourceInitialized to edit the native window style.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Runs once the native window handle exists, which is the earliest point at which
        /// GetWindowLong can be called on it.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            var hwnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // Clears only the single bit 0x00010000 from the style just read; every other style
            // bit is written back unchanged.
            style &= ~0x00010000;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        //呼出し元から取得する値
        //製造者番号
        public static string Seizo_no { get; set; }
        //業者番号
        public static string Gyosha_No { get; set; }
        //字・地番
        public static string Gyosha_Address { get; set; }
        //業者名
        public static string Gyosha_Name { get; set; }
        //瑕疵番号
        public static string Kain_No { get; set; }
        //部署項目：辞書型argList
        public Dictionary<string, string> Shibu { get; set; }
        //選択中部署：コンボ選択肢のキー
        public static string Selected_Shibu { get; set; }

        //ボタン処理のため
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Maps each tab caption to its Grid; it is filled in the constructor after
        /// InitializeComponent, and its key order is also used to title the tabs.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Section code to tab index (hyo=0 … khn=11); Cont_rev is its exact inverse, so an entry
        /// added to one must be added to the other.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps a mark to the label shown for it; the empty key maps to empty text, and some labels
        /// wrap onto a second line through Environment.NewLine.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// Created lazily: a read while the field is null stores and returns a new empty
        /// collection, so callers never get null. Setting null, as the constructor does, drops the
        /// rows of any earlier window.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get { return _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>()); }
            set { _simpleCollection = value; }
        }

        //初期処理
        public SR_KB3()
        {
            // Static state is reset here because an earlier window may have left it set; a null
            // lastSelectedItem makes the first tab selection run the initial binding.
            lastSelectedItem = null;
            SimpleCollection = null;
            // Reuses Main_cls's button-value dictionary when one exists; otherwise it starts with
            // an empty one.
            Wk_btn = (Main_cls.Wk_btn != null) ? Main_cls.Wk_btn : new Dictionary<string, string>();
            // Caller-supplied values are read from MainWindow's static properties, so they must be
            // set before this window is constructed.
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            Cont = new Dictionary<string, int>
            {
                {"hyo",0},
                {"eng",1},
                {"drk",2},
                {"ssa",3},
                {"anz",4},
                {"sti",5},
                {"sok",6},
                {"sei",7},
                {"kst",8},
                {"gas",9},
                {"jgy",10},
                {"khn",11}
            };
            Cont_rev = new Dictionary<int, string>
            {
                {0,"hyo"},
                {1,"eng"},
                {2,"drk"},
                {3,"ssa"},
                {4,"anz"},
                {5,"sti"},
                {6,"sok"},
                {7,"sei"},
                {8,"kst"},
                {9,"gas"},
                {10,"jgy"},
                {11,"khn"},
            };
            Kaishu = new Dictionary<string, string>
            {
                {"","" },
                {"×","×：交換" },
                {"⭙","⭙：分解" +Environment.NewLine+"　　交換" },
                {"△","△：修理" },
                {"Ａ","Ａ：調整" },
                {"Ｔ","Ｔ：締付" },
                {"Ｃ","Ｃ：清掃" },
                {"Ｌ","Ｌ：給油" +Environment.NewLine+"　　水" },
                {"－","－：該当" + Environment.NewLine + "　　なし" }
            };
            // Must run before anything below that touches named controls (combo boxes, grids,
            // tbc_0001), because they are null until the markup is loaded.
            InitializeComponent();

            // 入力欄の高さ調整
            Main_cls.SetScrollHeight(this);

            // Each tick runs the same save path as the temporary-save button (btn_print04), but
            // without its confirmation and completion dialogs.
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                Main_cls.Print_CSV("btn_print04",this);
            };
            // Auto-save runs only when the AutoSave setting is exactly "0"; any other value leaves
            // the timer created but stopped.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Bindings in the markup resolve against this window's own properties.
            DataContext = this;
            //ドロップダウン空白
            cmb_eng_09_01.Items.Add("");
            // Each of cmb_eng_09_01 to cmb_eng_09_06 gets the same four choices in the same order,
            // so index 0 is always the blank entry.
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

            //ウィンドウのプロパティ設定
            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;

            //Grid
            Grd_list = new Dictionary<string, Grid>
            {
                { "表題部",grd_hyo},
                { "エンジン",grd_eng},
                { "上部旋回体\n動力伝達装置",grd_drk},
                { "上部旋回体\n操作",grd_ssa},
                { "上部旋回体\n安全装置",grd_anz},
                { "上部旋回体\n車体関係",grd_sti},
                { "下部走行体\n走行装置",grd_sok},
                { "下部走行体\n制動",grd_sei},
                { "下部走行体\n車体",grd_kst},
                { "排ガス装置",grd_gas},
                { "事業者へ要請等",grd_jgy},
                { "記録表情報",grd_khn},
            };

            // タブの見出し（Grd_listのキー、tbi_0000からの順）
            int tab_no = 0;
            // Titles tab i with the i-th Grd_list key, wrapped in a Label. This relies on the keys
            // enumerating in the order written and on tbc_0001 having at least twelve items;
            // otherwise Items[tab_no] throws. SelectionChanged later reads the header back as a
            // Label.
            foreach (string key in Grd_list.Keys)
            {
                ((TabItem)tbc_0001.Items[tab_no++]).Header = new Label { Content = key };
            }
        }

        //COM通知「TabControl.SelectionChanged」イベントが発生可能となったとき発生させます。
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            //イベントを発生させたオブジェクトがTabControlならば以下の処理を行います。
            if (e.Source is TabControl)
            {
                //lastSelectedItem の値が null でないならば以下の処理を行います。
                if (lastSelectedItem != null)
                {
                    // 入力チェック
                    Main_cls.InputCheck(this, false);
                }
                //lastSelectedItem の値が null ならば以下の処理を行います。
                else
                {
                    //lastSelectedItemにTab番号を格納します。
                    lastSelectedItem = (tbc_0001.SelectedItem as TabItem);

                    //入力情報チェック処理
                    Main_cls.BindUploadData(this);

                    //新規ならばELEC/HYBRIDチェック
                    if (Main_cls.IsNew)
                        Main_cls.Check_EngType(this);
                }

                //lastSelectedItemにTab番号を格納します。
                lastSelectedItem = (tbc_0001.SelectedItem as TabItem);

                //HyperlinkのNavigateを設定するためのデータグリッドが表示されているTabItemが選択されたとき処理を行います。
                var lbl = lastSelectedItem.Header as System.Windows.Controls.Label;
                // The enclosing block runs only when e.Source is a TabControl, because
                // SelectionChanged also bubbles up from combo boxes and grids inside the pages.
                // The header is assumed to be the Label set by the constructor; any other header
                // makes lbl null, and this line throws.
                var Tab = lbl.Content.ToString();
                // Matches on the caption rather than the index, so ShowErrList runs every time
                // that page becomes current, including when it is the first page shown.
                if (Tab == "事業者へ要請等")
                    Main_cls.ShowErrList(this);
            }
        }
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point P1 = e.GetPosition(RootGrid);

            // Marking the stylus press handled stops it from routing further up the element tree.
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from stylus input carry a StylusDevice, so only genuine mouse
            // presses continue past this line.
            if (e.StylusDevice != null) return;
            Point P1 = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint P1 = e.GetTouchPoint(RootGrid);
        }

        //ボタンクリック時関数
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //必須項目メッセージ初期化
            lbl_errmessage.Content = "";
            // Resets the message label to the normal style, so an earlier error highlight does not
            // linger after a new input.
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;

            var btn = (Button)sender;
            //ボタンの名前を分割
            var tab = btn.Name.Substring(4, 3);
            // For a name such as btn_eng_05_01, characters 4–6 give the section "eng" and
            // characters 8–9 give the row "05"; a name shorter than ten characters throws.
            var row = btn.Name.Substring(8, 2);

            //表題部以外の「全体」チェックを解除
            Main_cls.Unchk_ZentaiChkbox(tab, this);

            //ボタンを●表示にする
            Main_cls.Btn_Change(btn, this);

            //項番01,02,03,20で取おろし0以上入力でエラー対象に登録 
            if (row == "01" || row == "02" || row == "03" || row == "20")
                if (tab == "eng")
                    Main_cls.ABC_Error(this);

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = (TabControl)this.FindName("tbc_0001");
            // Marks the currently selected tab as edited. A tab must be selected, otherwise
            // selectedTab is null and the next line throws; the same lines end most handlers
            // below.
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }
        //コンボボックス時に実行
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Combo_Change receives only the combo box, not the window, unlike most Main_cls calls
            // here.
            var cmb = (ComboBox)sender;
            //変更後
            //コンボボックス変更時の処理
            Main_cls.Combo_Change(cmb);

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        //エンジン型式が特殊の場合
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //ハイブリッド/化石の選択を無選択にして編集不可
            var cmb_9_2 = (ComboBox)this.FindName("cmb_eng_05_52");
            // Index 0 resets the combo box to its first entry before it is locked.
            cmb_9_2.SelectedIndex = 0;
            cmb_9_2.IsEnabled = false;

            //チェック状態が変わったら警告表示/非表示
            img_eng_0003.Visibility = (chk_eng_0003.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;

            //排気量になんらかの値があればチェック状態時を解除
            if (chk_eng_05_00.IsChecked == true)
                chk_eng_05_00.IsChecked = false;
            if (chk_eng_05_11.IsChecked == true)
                chk_eng_05_11.IsChecked = false;

            //取替のボタンを有効 or 無効にする
            TabControl parentTabControl;
            // Runs for k = 1, 2, 3, that is btn_eng_05_01 to btn_eng_05_03. Each button is first
            // reset to its unselected display, then either locked with value "5" when chk_eng_0003
            // is checked, or re-enabled with value "0". The branch reads IsChecked itself, so the
            // same handler serves both states.
            foreach (int k in Enumerable.Range(1, 3))
            {
                //「取り替えた箇所」のボタン
                var btn = (Button)this.FindName("btn_eng_05_0" + k);
                // The button name is the key under which its value is stored in Wk_btn.
                string pre = btn.Name;
                //取り替えたボタン表示を未選択にする
                Main_cls.BindBtnContent(btn, 0, this);

                //型式が特殊の場合のみ
                if (chk_eng_0003.IsChecked == true)
                {
                    //取り替えたボタンを無効にする
                    btn.IsEnabled = false;
                    //ボタンとValue連携用Dictを更新
                    AddValueToDic(pre, "5");

                    //要点検・要整備と有未入力ボタン表示を更新
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);

                    //エンジン系の「全体」チェックを解除
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    //取り替えたボタンを有効にする
                    btn.IsEnabled = true;
                    //ボタンとValue連携用Dictを初期化
                    AddValueToDic(pre, "0");

                    //要点検・要整備と有未入力ボタン表示を初期化
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            //TabControlのTabItemの入力状態をアップデート
            parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        //テキストボックスをToggle
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Row "00" text boxes (characters 8–9 of the name) toggle through Textbox_Change. Any
            // non-empty text in an eng box clears that section's whole-section checkbox, while
            // clearing a box to empty leaves the checkbox alone.
            var txt = (TextBox)sender;

            //行数が「00」ならテキストボックスにToggleボタン操作する
            if (txt.Name.Substring(8, 2) == "00")
            {
                //Toggleボタン操作
                Main_cls.Textbox_Change(txt);
            }

            //エンジンテキスト変更時に制限エラー項目以外なら全体チェックを解除する為
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        //全体にチェック
        //欄内項目にチェック
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            //必須項目メッセージ初期化
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;

            var chk = (CheckBox)sender;
            var nam = chk.Name;
            //チェックボックスの値を「_」で分割
            string tab = nam.Substring(4, 3);
            // Same name split as Button_Click, so chk_eng_05_02 gives tab "eng" and row "05".
            string row = nam.Substring(8, 2);

            //「該当なし」と「型式が特殊」が連動のため
            if (row == "05" && tab == "eng")
            {
                // Any eng row-05 checkbox unchecks chk_eng_0003, since the two choices are linked;
                // the guard leaves it untouched when it is already unchecked.
                if (chk_eng_0003.IsChecked == true)
                    chk_eng_0003.IsChecked = false;
            }

            // The same handler serves both check and uncheck: checking passes the box itself,
            // while unchecking passes only the section and row codes.
            if (chk.IsChecked == true)
            {
                //チェックを入れる
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                //チェック外す
                Main_cls.Unchk_Checkbox(tab, row, this);
            }

            //項番01,02,03,20で取おろし0以上入力でエラー対象に登録 
            if (row == "01" || row == "02" || row == "03" || row == "20")
                if (tab == "eng")
                    Main_cls.ABC_Error(this);

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        //↓ここからグループチェックボックスの処理


        private void grp_checked(object sender, RoutedEventArgs e)
        {
            // Only the three section characters are needed to clear the whole-section checkbox;
            // the full name identifies the group for Grp_checked.
            var chk = (CheckBox)sender;

            //チェックボックス名の「_」以下を分割
            var nam = chk.Name.Substring(4, 3);

            //表題部以外の「全体」チェックを解除
            Main_cls.Unchk_ZentaiChkbox(nam, this);

            //グループチェックボックスの中の全CheckBoxにチェックを入れる
            Main_cls.Grp_checked(chk.Name, this);

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        //原動機製造年月日変更時にtextboxに連動
        /// <summary>
        /// 原動機製造年月日変更時にtextboxに連動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            //イベント引数senderの値をDatePickerの型にキャスト
            var dtp = (DatePicker)sender;

            // 日付の値を format
            if (dtp.SelectedDate.HasValue)
            {
                // Dtp_Change turns the picked date into the text written to the companion box.
                string val = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                // For a picker named dtp_hyo_01_01, characters 4–12 give hyo_01_01, so the target
                // is txt_hyo_01_01_dtp; a picker with no such box is skipped by the null check.
                string key = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                var tbx = (TextBox)this.FindName(key);

                if (tbx != null) tbx.Text = val;
            }

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            // The tab is marked edited even when the date was cleared.
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        //取替4ヶ所目のチェック不要漏れ確認ボタン及び、調整不要確認ボタン
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            //イベント引数senderの値をButtonの型にキャスト
            var btn = (Button)sender;

            //もう一つのボタン検索用文字列を作成
            var nam50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            // Both lookups replace the last two characters with 50 and 51, so btn_eng_05_50 and
            // btn_eng_05_51 each find btn_eng_05_50 and btn_eng_05_51, whichever was clicked.
            var nam51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            //値が「同じボタン」ならNULLにして表示戻す
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                //ボタンの表示をNULLに戻す
                Main_cls.BindBtnContent(nam50, 0, this);
                Main_cls.BindBtnContent(nam51, 0, this);

                //[「取替」が「不要」を選択]判定用コンボボックスを初期化
                var cmb = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                // Dropping four characters from the front and two from the end leaves the middle
                // part, so btn_eng_05_50 gives eng_05_ and the lookup is cmb_eng_05_52; if no such
                // combo box exists, FindName returns null and this line throws.
                cmb.SelectedIndex = 0;

                //操作不可に
                cmb.IsEnabled = false;
            }
            //値が「違うボタン」あるいは「NULL」ならNULLにして表示戻す
            else
            {
                //表題部以外の「全体」チェックを解除
                Main_cls.Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                //ボタンの表示をNULLに戻す
                Main_cls.Btn_50_51(btn.Name, this);
            }

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        // ELEC/HYBRID 切替
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // RadioButton BorderColor 調整
            var rdbtn = stp_elecControl.Children.OfType<RadioButton>();
            // Every radio button directly inside stp_elecControl gets a light gray border; radio
            // buttons nested deeper are not reached through Children.
            foreach (RadioButton rb in rdbtn)
            {
                rb.BorderBrush = Brushes.LightGray;
            }
            //教示用
            Main_cls.Check_EngType(this);
            //全体チェック
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            var nam = ((ComboBox)sender);

            // Characters 4–6 of the combo box name give the section whose whole-section checkbox
            // is cleared each time the drop-down closes, even when the selection did not change.
            var key = nam.Name.Substring(4, 3);
            Main_cls.Unchk_ZentaiChkbox(key, this);

            //TabControlのTabItemの入力状態をアップデート
            TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
            TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";

        }
    

        //辞書型変更
        /// <summary>
        /// Dictionary更新
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private void AddValueToDic(string key, string value)
        {
            // Stores whatever dictionary Main_cls.AddValueToDic returns as this window's Wk_btn.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }
        #region -------------------不具合表出力処理
        //不具合表ボタンクリックイベント
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = (Button)sender;
                // Only btn_print02 and btn_print01 are handled; any other sender does nothing.
                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）",this);
                }
                else if (btn.Name == "btn_print01")
                {
                    // Raised only for the length of the final print, so a close triggered during
                    // Main_Print skips the exit prompt; it is cleared afterwards.
                    SkipConfirmation = true;
                    //YESの場合の書き出し用関数
                    Main_cls.Main_Print("検査記録表（本）",this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Any exception is swallowed after the flag is cleared, so a failed print shows no
                // message here and does not leave the flag set.
                SkipConfirmation = false;

            }
        }

        #endregion



        //検査記録表タイトルへ戻すボタンイベント
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            //確認ダイアログ表示
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？"
                , "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                //「いいえ」が押されたとき
                return;
            }

            // Set before CloseForm, so the closing handler neither asks again nor shuts the
            // application down; it is not reset afterwards.
            SkipConfirmation = true;

            //YESの場合の書き出し用関数
            Main_cls.CloseForm(this);
        }


        #region -------------------csv出力関数
        //Csv出力ボタンクリックイベント
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            string msg = "";
            string cap = "";
            // Only btn_print04 and btn_print03 get a message and caption; any other sender would
            // show an empty dialog.
            switch (btn.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    cap = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    cap = "表題部出力";
                    break;
            }

            //確認ダイアログ表示
            if (MessageBox.Show(msg, cap, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                //「いいえ」が押されたとき
                return;
            }

            //YESの場合の書き出し用関数
            if (!Main_cls.Print_CSV(btn.Name,this))
                return;

            // Reached only when Print_CSV returned true; a false result returns above without any
            // completion message.
            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
            }
        }
        #endregion

        #region -------------------csv表題部取込関数
        //Csv取込ボタンクリックイベント
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            //確認ダイアログ表示
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？"
                , "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                //「いいえ」が押されたとき
                return;
            }
            Main_cls.HyodaiShow(this);
        }
        #endregion

        #region ------------------型式記載の有無処理 
        //型式記載の有無処理
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            var gainai = (CheckBox)sender;
            Main_cls.Chk_gainai_click(gainai, this);
        }
        #endregion
        //textbox->dtp関数
        private void dtp_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var dtp = (DatePicker)sender;

            // Enter opens the calendar and copies the current date to the companion text box in
            // the same way as dtp_hyo; other keys pass through untouched.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;

                //原動機製造年月日変更時にtextboxに連動

                // 日付の値を format
                if (dtp.SelectedDate.HasValue)
                {
                    string val = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                    string key = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    var tbx = (TextBox)this.FindName(key);

                    if (tbx != null) tbx.Text = val;
                }

                //TabControlのTabItemの入力状態をアップデート
                TabControl parentTabControl = ((TabControl)this.FindName("tbc_0001"));
                TabItem selectedTab = parentTabControl.SelectedItem as TabItem;
                selectedTab.Tag = "Checked";
            }
        }

        //履歴番号短縮元入力欄
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(txt,this);
        }

        //履歴番号短縮元入力欄
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }



        //Formが閉じられたときにアプリを終了する処理
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A close through the title button or the final print has SkipConfirmation set and
            // just closes this window; any other close asks first, and a Yes shuts the whole
            // application down.
            if (!SkipConfirmation)
            {
                //確認ダイアログ表示
                if (MessageBox.Show(
                    "本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                    "アプリ終了",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    // 「いいえ」が押されたとき
                    e.Cancel = true;
                    return;
                }

                // 「はい」が選ばれた場合はアプリ終了
                System.Windows.Application.Current.Shutdown();
            }
        }
        //ウインドウサイズ変更時の処理
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // 入力欄の高さ調整
            Main_cls.SetScrollHeight(this);
        }

        //テキストボックス
        //離れたときにデータを再フォーマットする
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            //イベント引数senderの値をTextBoxの型にキャスト
            var txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            //イベント引数senderの値をTextBoxの型にキャスト
            var txt = (TextBox)sender;
            // Passes only the key value, not the event, so Txt_KeyUp cannot mark the event
            // handled.
            Main_cls.Txt_KeyUp(txt,e.Key);
        }

        //項目欄再初期処理
        #region photoデータグリッド設定
        /// <summary>
        /// 表示時初期入力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again each time the grid re-enters the visual tree, for example when
            // its tab is revisited, so the five starter rows (k = 0 to 4) are added only when both
            // the grid and the collection are empty.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int k in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, k);
                }
            }
        }

        // DatePicker 選択後にフォーカスをはずす（明示的な日付のキーが有効に）
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var dp = (DatePicker)sender;

            // The tab is marked edited only when a date was actually picked; the date format is
            // applied either way.
            if (dp.SelectedDate.HasValue)
            {
                //値が入力されている場合、Checked
                TabItem selectedTab = tbc_0001.SelectedItem as TabItem;
                selectedTab.Tag = "Checked";
            }

            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        /// <summary>
        /// ContextMenuのメニューアイテムがクリックされたときのイベントハンドラ
        /// 行追加・削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection,dt_grd,sender,e);
        }

        /// <summary>
        /// 行ヘッダーに行番添付処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs once for each row as it loads and renumbers the whole grid each time, not just
            // e.Row.
            Main_cls.RowHeaderSett(dt_grd);
        }

        private void txt_jgy_01_02_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void chk_eng_12_01_Checked(object sender, RoutedEventArgs e)
        {

        }
        #endregion
    }
}
