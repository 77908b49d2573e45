/*
 * Wires the controls of an inspection-record window to static helpers in Main_cls, which are
 * imported with using static and handed this window as a parameter. The constructor copies
 * operator details from MainWindow into static properties, builds lookup tables, creates the
 * controls, starts optional auto-save and fills combo boxes. Most input handlers take a group code
 * and an item number from fixed positions in the sender's Name, call a Main_cls helper, then mark
 * the selected tab. Static state such as Wk_btn, SimpleCollection, lastSelectedItem and timer
 * outlives any one window, so the constructor resets it. SkipConfirmation lets a close that the
 * code starts bypass the exit prompt in Window_Closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static renbevia.Main_cls;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Threading;

namespace renbevia
{
    /// <summary>
    /// SR_KL.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_KL : Window
    {
        /// <summary>
        /// Set to true only around the final print and before CloseForm, so Window_Closing returns
        /// without its prompt and without calling Shutdown; it is reset after the print and again
        /// in the catch.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Null means no tab selection has been handled since this window was built, and the first
        /// SelectionChanged uses that to load data instead of checking input.
        /// </summary>
        public static TabItem lastSelectedItem = null;
        /// <summary>
        /// Static, so each new window replaces the previous instance's timer reference with a new
        /// one.
        /// </summary>
        public static DispatcherTimer timer;
        /// <summary>
        /// 表示コレクション
        /// </summary>
        public static ObservableCollection<SimpleClass> _simpleCollection;

        // フォームのスタイルを取得する
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        // フォームのスタイルを設定する
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // スタイルを追加する値
        const int GWL_STYLE = -16;                //hWndのスタイルを変更する

        /*** 事業者 ***/
        // 製造番号
        public static string Seizo_no
        {
            get; set;
        }
        // 認定番号
        public static string Gyosha_No
        {
            get; set;
        }
        // 住所
        public static string Gyosha_Address
        {
            get; set;
        }
        // 名称
        public static string Gyosha_Name
        {
            get; set;
        }
        public static string Kain_No
        {
            get; set;
        }
        // 支部
        public Dictionary<string, string> Shibu
        {
            get; set;
        }
        // 選択された支部
        public static string Selected_Shibu
        {
            get; set;
        }

        /*** Btn ***/
        // ボタンの値保持
        public static Dictionary<string, string> Wk_btn
        {
            get; set;
        }

        /*** 画面 ***/
        // 表題部・エンジン・動力伝達装置・走行装置・操縦装置・制動装置・車体・安全装置・排ガス装置・事業者への要請等
        public static Dictionary<string, Grid> Grd_list { get; set; }
        // 連番辞書
        public static Dictionary<string, int> Cont { get; set; }
        // 連番逆辞書
        public Dictionary<int, string> Cont_rev { get; set; }
        // 改修作業辞書
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// Lazy getter: after the constructor assigns null, the next read creates a fresh empty
        /// collection, which dt_grd_Loaded then seeds.
        /// </summary>
        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            get
            {
                return _simpleCollection ?? (_simpleCollection = new ObservableCollection<SimpleClass>());
            }
            set
            {
                _simpleCollection = value;
            }
        }

        /// <summary>
        /// The window handle exists only once the source is initialized, so the style is edited
        /// here rather than in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr handle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            int style = GetWindowLong(handle, GWL_STYLE);
            // Bitwise AND with the complement clears that single bit and keeps every other style
            // bit, e.g. 0x00CF0000 becomes 0x00CE0000.
            style &= ~0x00010000; // 最大化ボタンを無効化
            SetWindowLong(handle, GWL_STYLE, style);
        }
        /// <summary>
        /// SR_KL ウィンドウの初期化を行います。
        /// コンストラクタ内では、データ保持リストの初期化、UIコンポーネントのセットアップ、
        /// タイマー設定、DataContext の設定、ComboBox の選択肢の追加、および画面最大化・
        /// サイズ自動調整の設定を行っています。
        /// </summary>
        public SR_KL()
        {
            // These statics survive from any earlier SR_KL window, so they are cleared before the
            // new instance uses them.
            lastSelectedItem = null;
            SimpleCollection = null;
            // Wk_btnの初期化を追加
            Wk_btn = Main_cls.Wk_btn ?? new Dictionary<string, string>();

            // 事業者
            Gyosha_No = MainWindow.Gyosha_No;
            // Strings are taken as they stand now, so a later reassignment in MainWindow does not
            // reach this window; Shibu is a dictionary reference, so the same dictionary is
            // shared.
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            // Maps the three-letter group code cut from control names (characters 4 to 6) to a tab
            // index, e.g. "eng" gives 1 and "khn" gives 9.
            Cont = new Dictionary<string, int>{
                {"hyo",0},{"eng",1},{"drk",2},{"sok",3},{"soj",4},
                {"sei",5},{"anz",6},{"gas",7},{"jgy",8},{"khn",9}
            };
            // Exact inverse of Cont; a group added to one must be added to the other with the same
            // index.
            Cont_rev = new Dictionary<int, string>{
                {0,"hyo"},{1,"eng"},{2,"drk"},{3,"sok"},{4,"soj"},
                {5,"sei"},{6,"anz"},{7,"gas"},{8,"jgy"},{9,"khn"}
            };
            // Maps a repair symbol to its caption; the "" key keeps the blank state valid, and
            // captions split with Environment.NewLine use full-width spaces to indent the second
            // line.
            Kaishu = new Dictionary<string, string>{
                {"",""},{"×", "×：交換"},
                {"⭙", "⭙：分解" + Environment.NewLine + "　　交換"},
                {"△", "△：修理"},{"Ａ", "Ａ：調整"}, { "Ｔ", "Ｔ：締付"},
                { "Ｃ", "Ｃ：清掃"},
                {"Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水"},
            { "－", "－：該当" + Environment.NewLine + "　　なし"},
            };
            // Fields for named XAML elements such as cmb_eng_09_01 and grd_hyo are assigned here,
            // so every step below that uses them must come after this call.
            InitializeComponent();
            AttachEventHandlers();

            // Runs once for the starting size; Window_SizeChanged repeats it on every resize.
            SetScrollHeight(this);

            // Tick runs on the UI thread and calls Print_CSV with "btn_print04", the same key as
            // the temporary-save button, but shows neither its confirmation nor its completion
            // message. The interval is in minutes, e.g. an AutoSaveTime of 5 gives five minutes,
            // and the timer starts only when AutoSave equals "0".
            timer = new DispatcherTimer();

            // 自動保存のインターバルを設定
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));

            // タイマーが発動したときのイベントを設定
            timer.Tick += (sender, e) =>
            {
                // 自動保存メソッドを呼び出す
                Print_CSV("btn_print04", this);
            };

            // タイマーを開始
            if (MainWindow.AutoSave == "0") timer.Start();

            // Bindings without an explicit source resolve against this window's own properties.
            this.DataContext = this;

            // combobox追加
            this.cmb_eng_09_01.Items.Add("");
            // Each of the six cmb_eng_09 combos receives the same four entries in the same order,
            // so index 0 is always the blank entry.
            this.cmb_eng_09_01.Items.Add("〇");
            this.cmb_eng_09_01.Items.Add("×");
            this.cmb_eng_09_01.Items.Add("－");
            this.cmb_eng_09_02.Items.Add("");
            this.cmb_eng_09_02.Items.Add("〇");
            this.cmb_eng_09_02.Items.Add("×");
            this.cmb_eng_09_02.Items.Add("－");
            this.cmb_eng_09_03.Items.Add("");
            this.cmb_eng_09_03.Items.Add("〇");
            this.cmb_eng_09_03.Items.Add("×");
            this.cmb_eng_09_03.Items.Add("－");
            this.cmb_eng_09_04.Items.Add("");
            this.cmb_eng_09_04.Items.Add("〇");
            this.cmb_eng_09_04.Items.Add("×");
            this.cmb_eng_09_04.Items.Add("－");
            this.cmb_eng_09_05.Items.Add("");
            this.cmb_eng_09_05.Items.Add("〇");
            this.cmb_eng_09_05.Items.Add("×");
            this.cmb_eng_09_05.Items.Add("－");
            this.cmb_eng_09_06.Items.Add("");
            this.cmb_eng_09_06.Items.Add("〇");
            this.cmb_eng_09_06.Items.Add("×");
            this.cmb_eng_09_06.Items.Add("－");


            // 画面最大化と画面サイズいっぱいのフォームサイズの設定
            WindowState = WindowState.Maximized;
            // フォームサイズを画面いっぱいに設定
            SizeToContent = SizeToContent.WidthAndHeight;

            // 画面リストの作成
            Grd_list = new Dictionary<string, Grid>
            {
                {"表題部", grd_hyo },
                {"エンジン", grd_eng },
                {"動力伝達装置", grd_drk },
                {"走行装置", grd_sok },
                {"操縦装置", grd_soj },
                {"制動装置", grd_sei },
                {"車体・安全装置", grd_anz },
                {"排ガス装置", grd_gas },
                {"事業者への要請等", grd_jgy },
                {"記録表情報", grd_khn }
            };
        }

        /// <summary>
        /// Handles the SelectionChanged event of the TabControl.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // 最初のチェック：イベントが自身のUI要素からのものであることを確認
            if (e.Source is TabControl)
            {
                // UI のタブ切替処理前に、もし既に以前選択されたタブがある場合は入力チェックを実施
                if (lastSelectedItem != null)
                {
                    // 入力チェック
                    InputCheck(this, false);
                }
                else
                {
                    // First selection after construction: there is no previous tab to validate, so
                    // upload data is bound instead. The e.Source check above is needed because
                    // SelectionChanged bubbles up from nested ComboBox and DataGrid controls.
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    // 初回選択時の場合、以下の処理を実行
                    BindUploadData(this);
                    // エンジン種別の確認処理
                    if (IsNew)
                    {
                        // The engine type check runs on first display only for a new record.
                        Main_cls.Check_EngType(this);
                    }
                }

                // 現在選択されたタブ情報を取得して保持
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;

                // Each tab header is expected to be a Label, and its Content text decides which
                // tab was entered.
                Label header = lastSelectedItem.Header as Label;

                var tabName = header.Content.ToString();
                if (tabName == "事業者への要請等")
                {
                    // Runs on every entry into this tab, so the error list reflects the current
                    // input each time.
                    ShowErrList(this);
                }
            }
        }

        /// <summary>
        /// Handles the StylusDown event of the RootGrid.
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // ディスプレイから座標を取得
            Point p = e.GetPosition(RootGrid);
            // Marks the stylus press as handled so it stops routing to parent elements.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the MouseDown event of the RootGrid.
        /// </summary>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // もし、マウスイベントがペン座標として変換された場合は処理を終了させる
            if (e.StylusDevice != null) return;

            // クリック位置の座標取得
            Point p = e.GetPosition(RootGrid);
        }

        /// <summary>
        /// Handles the TouchDown event of the RootGrid.
        /// </summary>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // 接触座標の取得
            TouchPoint p = e.GetTouchPoint(RootGrid);
        }
        /// <summary>
        /// 記録表・検査記録表ボタンのクリック時の処理（チェック確認用）
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // *** エラーメッセージの削除 ***
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

            Button btnSender = (Button)sender;
            // Name slicing, e.g. "btn_eng_02_…" gives group "eng" from characters 4 to 6 and num
            // "02" from characters 8 to 9; a name shorter than 10 characters makes Substring
            // throw.
            string group = btnSender.Name.Substring(4, 3);
            string num = btnSender.Name.Substring(8, 2);

            // その列の全体チェックボックスのチェック解除
            Unchk_ZentaiChkbox(group, this);

            // ボタン切替
            Btn_Change(btnSender, this);

            // 選択状態チェック（ABC評価）
            if (num == "01" || num == "02" || num == "03")
            {
                if (group == "eng")
                {
                    // ABC validation runs only for items 01 to 03 of the engine group.
                    ABC_Error(this);
                }
            }

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;

            // Most input handlers end this way, tagging the tab shown at the moment of the edit as
            // "Checked".
            tabItem.Tag = "Checked";
        }
        /// <summary>
        /// 差異・指摘事項備考コンボボックスの値変更時の処理
        /// </summary>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // コンボボックス変更検知
            Combo_Change(cmb);

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;

            tabItem.Tag = "Checked";
        }
        /// <summary>
        /// エンジン区分アルコール系チェックボックスチェック時の処理
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // エンジン区分チェック時
            // 不適合区分コンボを非活性
            ComboBox cmb_eng_05_52 = (ComboBox)FindName("cmb_eng_05_52");
            // The fitness-category combo is reset to its blank first entry and disabled on every
            // call, whether the box was checked or unchecked.
            cmb_eng_05_52.SelectedIndex = 0;
            cmb_eng_05_52.IsEnabled = false;

            // 検査員画像の表示切替
            if (chk_eng_0003.IsChecked == true)
            {
                // Hidden rather than Collapsed keeps the image's layout space, so nearby controls
                // do not shift.
                img_eng_0003.Visibility = Visibility.Visible;
            }
            else
            {
                img_eng_0003.Visibility = Visibility.Hidden;
            }

            // ディーゼル・ガソリンエンジンのアルコール系チェックボックスのチェック解除
            if (chk_eng_05_00.IsChecked == true)
            {
                // When the engine-type box is toggled, the two diesel and gasoline alcohol boxes
                // are cleared.
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }

            TabControl tabMain;
            TabItem tabItem;

            // Visits btn_eng_05_01 to btn_eng_05_03, resetting each to display state 0 before
            // applying the checked or unchecked values.
            foreach (int i in Enumerable.Range(1, 3))
            {
                Button btn = (Button)FindName("btn_eng_05_0" + i);
                string btnName = btn.Name;

                // エンジン系ボタンを全て初期表示に変更
                BindBtnContent(btn, 0, this);

                if (chk_eng_0003.IsChecked == true)
                {
                    // Checked: each button is locked with stored value "5", the repair button
                    // shows state 1 and the fitness button shows state 4.
                    btn.IsEnabled = false;
                    // エンジン系ボタンの値を固定
                    AddValueToDic(btnName, "5");
                    // 改修作業を変更
                    BindBtnContent(btn_eng_05_50, 1, this);
                    // 適合判定を変更
                    BindBtnContent(btn_eng_05_51, 4, this);
                    // その列の全体チェックボックスのチェック解除
                    Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    // Unchecked: the buttons are unlocked, their stored value goes back to "0"
                    // through AddValueToDic, which replaces Wk_btn with the helper's result, and
                    // buttons 50 and 51 return to state 0.
                    btn.IsEnabled = true;
                    AddValueToDic(btnName, "0");
                    BindBtnContent(btn_eng_05_50, 0, this);
                    BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            // コントロールのチェック
            tabMain = (TabControl)FindName("tbc_0001");
            tabItem = tabMain.SelectedItem as TabItem;
            tabItem.Tag = "Checked";
        }
        /// <summary>
        /// 対象欄のTextBox変更時の処理
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // 対象欄の場合はボタンチェック変更する
            if (txt.Name.Substring(8, 2) == "00")
            {
                // Only boxes whose characters 8 to 9 are "00" (e.g. "txt_eng_00_…") drive button
                // state.
                Textbox_Change(txt);
            }
            // その列の全体チェックボックスのチェック解除
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                // The group-wide checkbox is cleared only for engine boxes, and only when the text
                // is not empty.
                Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;

            tabItem.Tag = "Checked";
        }
        /// <summary>
        /// チェックボックスチェック時の処理
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            // *** エラーメッセージの削除 ***
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

            CheckBox chkSender = (CheckBox)sender;
            string chkname = chkSender.Name;
            string group = chkname.Substring(4, 3);
            string num = chkname.Substring(8, 2);
            // Any engine item numbered 05 clears the engine-type box at chk_eng_0003.
            if (num == "05" && group == "eng")
            {
                if (chk_eng_0003.IsChecked == true)
                {
                    // エンジン区分のチェック解除
                    chk_eng_0003.IsChecked = false;
                }
            }

            // Checking applies the box through Chk_Checkbox; unchecking instead clears the
            // group-wide checkbox of that column through Unchk_Checkbox.
            if (chkSender.IsChecked == true)
            {
                // CheckBox切替
                Chk_Checkbox(chkSender, this);
            }
            else
            {
                // 空白のある列の全体チェックボックスのチェック解除
                Unchk_Checkbox(group, num, this);
            }
            // 選択状態チェック（ABC評価）
            if (num == "01" || num == "02" || num == "03")
            {
                if (group == "eng")
                {
                    ABC_Error(this);
                }
            }

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;

            tabItem.Tag = "Checked";
        }
        /// <summary>
        /// 全体チェックボックスのチェック時の処理
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            var chkSender = (CheckBox)sender;
            Unchk_ZentaiChkbox(chkSender.Name.Substring(4, 3), this);
            // The group-wide boxes are cleared first, then Grp_checked receives the full name
            // rather than the sliced code.
            Grp_checked(chkSender.Name, this);

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;

            tabItem.Tag = "Checked";
        }

        /// <summary>
        /// 表題部の日付変更処理
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtpSender = (DatePicker)sender;
            // 和暦の取得
            if (dtpSender.SelectedDate != null)
            {
                // Converts the picked date through Dtp_Change into the display string; a cleared
                // picker leaves the text box untouched.
                string convertDetapicker = Dtp_Change((DateTime)dtpSender.SelectedDate);
                // Takes nine characters after "dtp_", e.g. "dtp_hyo_01_02" maps to
                // "txt_hyo_01_02_dtp"; a picker name shorter than 13 characters makes Substring
                // throw.
                string name = "txt_" + dtpSender.Name.Substring(4, 9) + "_dtp";
                TextBox txtbox = (TextBox)FindName(name);

                // nullチェック
                if (txtbox != null)
                {
                    // A picker with no matching text box only marks the tab.
                    txtbox.Text = convertDetapicker;
                }
            }
            // コントロールのチェック

            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;
            tabItem.Tag = "Checked";
        }

        /// <summary>
        /// 50または51ボタンのクリック時処理
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            var senderBtn = (Button)sender;
            // Swaps the last two characters of the sender's name, e.g. "btn_eng_05_51" gives
            // "btn_eng_05_50" and "btn_eng_05_51", so either button finds its partner.
            Button btn50 = (Button)FindName(senderBtn.Name.Substring(0, senderBtn.Name.Length - 2) + "50");
            Button btn51 = (Button)FindName(senderBtn.Name.Substring(0, senderBtn.Name.Length - 2) + "51");


            // When ChkDicVal holds for this button and "1", the pair is reset instead of advanced.
            if (ChkDicVal(senderBtn.Name, "1", true))
            {
                // 両ボタンを初期表示に戻し、52のコンボボックスを非活性にする
                BindBtnContent(btn50, 0, this);
                BindBtnContent(btn51, 0, this);
                // Cuts the "btn_" prefix and the last two digits, e.g. "btn_eng_05_51" (length 13)
                // gives "eng_05_" and then "cmb_eng_05_52".
                ComboBox cmb51 = (ComboBox)FindName("cmb_" + senderBtn.Name.Substring(4, senderBtn.Name.Length - 6) + "52");
                cmb51.SelectedIndex = 0;
                cmb51.IsEnabled = false;
            }
            else
            {
                // 普通はボタン切替
                Unchk_ZentaiChkbox(senderBtn.Name.Substring(4, 3), this);
                Btn_50_51(senderBtn.Name, this);
            }

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;
            tabItem.Tag = "Checked";
        }
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // 表題部のエンジン区分の値取得

            IEnumerable<RadioButton> rbtnList = this.stp_elecControl.Children.OfType<RadioButton>();
            foreach (RadioButton rbtn in rbtnList)
            {
                // Radio borders are reset to LightGray before the check so highlighting from an
                // earlier check does not linger.
                rbtn.BorderBrush = Brushes.LightGray;
            }

            // Qualified with Main_cls because this handler's own name hides the imported static
            // method of the same name.
            Main_cls.Check_EngType(this);

            // その列の全体チェックボックスのチェック解除
            Unchk_ZentaiChkbox("eng", this);

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;

            tabItem.Tag = "Checked";
        }
        /// <summary>
        /// コンボボックスのドロップダウンを閉じた時の処理
        /// </summary>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmbSender = (ComboBox)sender;
            // その列の全体チェックボックスのチェック解除
            Unchk_ZentaiChkbox(cmbSender.Name.Substring(4, 3), this);

            // コントロールのチェック
            TabControl tabMain = (TabControl)FindName("tbc_0001");
            TabItem tabItem = tabMain.SelectedItem as TabItem;
            tabItem.Tag = "Checked";
        }
        /// <summary>
        /// ボタンの値保持処理
        /// </summary>
        private void AddValueToDic(string key, string value)
        {
            // リストに要素を追加
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        /// <summary>
        /// エラーチェック&印刷処理
        /// </summary>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // "btn_print02" prints the provisional record; "btn_print01" prints the final one
                // with the exit prompt suppressed during the print.
                Button btnSender = (Button)sender;
                // エラーチェック処理
                if (btnSender.Name == "btn_print02")
                {
                    Main_Print("検査記録表（仮）", this);
                }
                else if (btnSender.Name == "btn_print01")
                {
                    SkipConfirmation = true;
                    Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Resets the flag if printing throws, so a later close still asks for
                // confirmation.
                SkipConfirmation = false;

            }
        }
        /// <summary>
        /// タイトルに戻るボタンの処理
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？",
                "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // Set before CloseForm so Window_Closing neither asks a second time nor shuts the
            // application down.
            SkipConfirmation = true;
            CloseForm(this);
        }

        /// <summary>
        /// エクスポートボタンの処理
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btnSender = (Button)sender;
            string confirmmsg = "", cptnmsg = "";

            // Sets the confirmation text for the two export buttons; the same two names select the
            // completion message below.
            switch (btnSender.Name)
            {
                case "btn_print04":
                    confirmmsg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    cptnmsg = "一時保存";
                    break;
                case "btn_print03":
                    confirmmsg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    cptnmsg = "表題部出力";
                    break;
            }
            if (MessageBox.Show(confirmmsg, cptnmsg, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // EXPORT実行処理

            if (!Main_cls.Print_CSV(btnSender.Name, this))
            {
                // When Print_CSV reports failure, the method ends without a completion message.
                return;
            }

            switch (btnSender.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }
        }
        /// <summary>
        /// 表題部取込ボタンの処理
        /// </summary>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？",
                "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                // Answering No cancels the import before HyodaiShow runs.
                return;
            }
            // グリッド連携処理
            HyodaiShow(this);
        }

        /// <summary>
        /// DatePickerでEnter時に動く
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtpSender = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                // Preview handling sees Enter before the picker's own text box does, and opens the
                // calendar.
                dtpSender.IsDropDownOpen = true; // カレンダーを強制的に開く
            }
        }

        /// <summary>
        /// These handlers cast the sender and pass it straight to the matching Main_cls helper,
        /// with this window or the pressed key where the helper takes one.
        /// </summary>
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtSender = (TextBox)sender;
            Txt_dtp_KeyUp(txtSender, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txtSender = (TextBox)sender;
            Txt_dtp_LostFocus(txtSender, this);
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chkSender = (CheckBox)sender;
            Chk_gainai_click(chkSender, this);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtSender = (TextBox)sender;
            Main_cls.Txt_KeyUp(txtSender, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txtSender = (TextBox)sender;
            Main_cls.Txt_LostFocus(txtSender);
        }

        /// <summary>
        /// Handles the Closing event of the Window.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (SkipConfirmation) // true の場合、MessageBox をスキップ
            {
                return;
            }

            if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                // Cancelling keeps the window open.
                e.Cancel = true;
            }
            else
            {
                // Shutdown ends the whole application, not only this window.
                System.Windows.Application.Current.Shutdown();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Seeds five rows (i from 0 to 4) only when both the grid and the collection are
            // empty, so reloading a grid that already has rows adds nothing.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                {
                    AddToCollection(SimpleCollection, i);
                }
            }
        }
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var sendr = (DatePicker)sender;
            if (sendr.SelectedDate != null)
            {
                // The tab is marked only when a date was actually chosen, while the date format is
                // applied either way.
                TabItem tabItem = tbc_0001.SelectedItem as TabItem;
                tabItem.Tag = "Checked";
            }
            ApplyDateFormat((DatePicker)sender);
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Passes the shared static collection and this window's grid to the menu helper.
            Main_cls.MenuItem_Click(SR_KL.SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs for every row the grid loads, so row headers are refreshed as rows appear.
            RowHeaderSett(dt_grd);
        }
    }
}
