/*
 * Drives a maximized WPF inspection-record window whose tabs are keyed by the section codes hyo,
 * bom, anz, oth, jgy and khn. The constructor copies shared values from MainWindow's static
 * properties, builds lookup tables, initializes the sheet through Sheet_Xaml.Init and may start an
 * autosave timer; many event handlers then hand the real work to Main_cls helpers. Handlers read
 * meaning from control names by position: "btn_bom_03_02" gives section Substring(4,3) = "bom" and
 * number Substring(8,2) = "03", so renaming a control changes its behaviour. Button states live in
 * the static Wk_btn dictionary keyed by control name, and many input handlers mark the selected
 * tab by setting its Tag to "Checked", while a later tab change runs InputCheck.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using static renbevia.Main_cls;


namespace renbevia
{
    /// <summary>
    /// SR_EL.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_EL : Window
    {
        /// <summary>
        /// When true, Window_Closing lets the window close without the exit prompt and without
        /// calling Application.Current.Shutdown; Button2_Click sets it before CloseForm, and
        /// Button_Err_Click holds it true only while the final print runs.
        /// </summary>
        public bool SkipConfirmation = false;

        // 直前に選択されていたタブを保持する変数
        public static TabItem lastSelectedItem;

        // 自動保存タイマー
        public static DispatcherTimer timer;

        // フィールド
        public static string Seizo_no { get; set; }
        /// <summary>
        /// These static copies are refreshed from MainWindow on each constructor call, so they hold
        /// the values current when this window was opened.
        /// </summary>
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }

        /// <summary>
        /// Copied from MainWindow.Selected_Shibu alongside the Shibu table below; this class never
        /// reassigns either after construction.
        /// </summary>
        public static string Selected_Shibu { get; set; }

        /// <summary>
        /// Instance table handed to Sheet_Xaml.Init together with Kaishu when the sheet is built.
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }


        // ボタンの状態管理用
        public static Dictionary<string, string> Wk_btn { get; set; }

        // 画面切替用
        public static Dictionary<string, Grid> Grd_list { get; set; }
        // 画面切替用
        public static Dictionary<string, int> Cont { get; set; }
        // 画面切替用
        public Dictionary<int, string> Cont_rev { get; set; }

        // 改修要請等一覧用
        public Dictionary<string, string> Kaishu { get; set; }


        // SimpleCollectionプロパティ
        public static ObservableCollection<SimpleClass> _simpleCollection;
        /// <summary>
        /// The getter creates an empty collection the first time it is read while the backing field
        /// is null, so the constructor's assignment of null makes the next reader, such as
        /// dt_grd_Loaded, start from a fresh collection.
        /// </summary>
        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            get => _simpleCollection ?? (_simpleCollection = new ObservableCollection<SimpleClass>());
            set => _simpleCollection = value;
        }


        #region アクティブ化ウィンドウタイトル消し

        /// <summary>
        /// Win32 style calls used only by OnSourceInitialized to edit the window's style bits.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// GWL_STYLE selects the window style value; WS_SYSMENU is the bit that gives the title bar
        /// its system menu and caption buttons.
        /// </summary>
        const int GWL_STYLE = (-16);
        const int WS_SYSMENU = 0x00010000;

        /// <summary>
        /// The native handle exists only from this point on, so the style change cannot be made in
        /// the constructor; clearing WS_SYSMENU hides the system menu together with the minimize,
        /// maximize and close buttons on the title bar.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            int ws = GetWindowLong(hWnd, GWL_STYLE);
            // Only the WS_SYSMENU bit is cleared; every other style bit read by GetWindowLong is
            // written back unchanged.
            ws &= ~WS_SYSMENU;
            SetWindowLong(hWnd, GWL_STYLE, ws);
        }
        #endregion

        /// <summary>
        /// 画面初期表示
        /// </summary>
        #region 画面初期表示
        public SR_EL()
        {

            // フィールド初期化
            lastSelectedItem = null;
            // Resetting the static collection here keeps rows from a previously opened SR_EL
            // instance from carrying over, because the getter will build a new empty collection.
            SimpleCollection = null;
            // Reuses Main_cls.Wk_btn when it exists so button states stay shared with Main_cls;
            // otherwise starts with an empty dictionary.
            Wk_btn = Main_cls.Wk_btn == null ? new Dictionary<string, string>() : Main_cls.Wk_btn;

            // Snapshot of the values chosen on MainWindow; later changes there are not seen here
            // until a new SR_EL is constructed.
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            // 画面切替用
            Cont = new Dictionary<string, int>()
            { { "hyo", 0 },{ "bom", 1 }, { "anz", 2 }, { "oth", 3 }, { "jgy", 4 }, { "khn", 5 } };
            // 画面切替用
            Cont_rev = new Dictionary<int, string>()
            { { 0, "hyo" },{ 1, "bom" }, { 2, "anz" }, { 3, "oth" }, { 4, "jgy" }, { 5, "khn" } };
            // 改修要請等一覧用
            Kaishu = new Dictionary<string, string>()
            { { "", "" }, { "×", "×：交換" }, { "⭙", "⭙：分解" + Environment.NewLine + "　　交換" },{ "△", "△：修理" },
                { "Ａ", "Ａ：調整" },{ "Ｔ", "Ｔ：締付" },{ "Ｃ", "Ｃ：清掃" }, { "Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水" },
                { "－", "－：該当" + Environment.NewLine + "　　なし" } };

            // Must run before Sheet_Xaml.Init and before Grd_list is filled, because named
            // controls such as grd_hyo and tbc_0001 exist only after the XAML is loaded.
            InitializeComponent();
            // Receives the Kaishu code table, where each key maps to its display text (for example
            // "△" to "△：修理"), and the Shibu table.
            Sheet_Xaml.Init(this, Kaishu, Shibu, false, null);


            // スクロールバーの表示アルゴ設定
            Main_cls.SetScrollHeight(this);

            // 一定間隔で自動保存する処理
            timer = new DispatcherTimer();
            // 保存間隔設定
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Tickイベントハンドラを登録（保存間隔経過後に呼ばれる）
            timer.Tick += new EventHandler((sender, e) =>
            {
                // Each tick saves through the same Print_CSV path as the temporary-save button
                // btn_print04, but without Button4_Click's confirmation and completion dialogs;
                // the timer starts only when MainWindow.AutoSave is "0", and the interval is
                // MainWindow.AutoSaveTime in minutes, so a value of 5 saves every five minutes.
                Main_cls.Print_CSV("btn_print04", this);
            });
            // タイマーを開始
            if (MainWindow.AutoSave == "0") timer.Start();


            // Bindings in the XAML that have no explicit source resolve against this window's
            // properties, such as SimpleCollection.
            DataContext = this;

            // 初期表示はウィンドウMax
            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;

            // 画面切替用
            Grd_list = new Dictionary<string, Grid>() {
                {"表題部",grd_hyo},{"ブーム等",grd_bom},{"安全装置",grd_anz},{"その他",grd_oth},{"事業者へ要請等",grd_jgy},{"記録表情報",grd_khn}
            };



        }
        #endregion

        /// <summary>
        /// SelectionChanged is a routed event that also bubbles up from ComboBoxes and DataGrids
        /// inside the tabs, so only events whose Source is the TabControl itself are treated as tab
        /// changes.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // TabControlがソースで、イベントがSelectionChangedであることを確認
            if (e.Source is TabControl)
            {

                // 直前に選択されていたタブがnullでない場合（前回のタブが存在する場合）
                if (lastSelectedItem != null)
                {
                    // Runs for every tab change after the first; at this point lastSelectedItem
                    // still refers to the tab being left, because it is updated only after this
                    // branch.
                    InputCheck(this, false);

                }
                else // 直前に選択されていたタブがnullの場合（アプリを開いて最初のタブ選択時）
                {
                    // On the first tab selection after construction, when the constructor has
                    // reset lastSelectedItem to null, default values are loaded through
                    // BindUploadData instead of InputCheck running.
                    lastSelectedItem = (TabItem)tbc_0001.SelectedItem;

                    // 画面デフォルト値設定
                    BindUploadData(this);

                }

                // 直前に選択されていたタブを更新
                lastSelectedItem = (TabItem)tbc_0001.SelectedItem;

                // 「事業者へ要請等」のタブで保護制御とエラー一覧表示
                if (lastSelectedItem.Header is Label label2)
                {
                    string headerContent;
                    headerContent = label2.Content.ToString();
                    // Only the tab whose Label header reads exactly "事業者へ要請等" triggers
                    // ShowErrList; headers that are not Label controls fail the pattern match and
                    // are skipped.
                    if (headerContent == "事業者へ要請等")
                    {
                        ShowErrList(this);

                    }
                }


            }


        }




        /// <summary>
        /// スタイラスデバイスでのタップ
        /// コントロールのestnabler
        /// </summary>
        /// <param name="e"></param>
        #region グリッドのペン、指タップイベント

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // StylusDownイベントの座標を取得
            Point stylusPosition = e.GetPosition(this.RootGrid);

            // イベントを処理済みとマーク
            e.Handled = true;
        }

        /// <summary>
        /// Mouse events promoted from stylus or touch input carry a non-null StylusDevice, so they
        /// return early and only real mouse clicks reach the rest of the method.
        /// </summary>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // StylusDevice が null の場合、タッチではなくマウスによるクリックが発生したことを示す
            if (e.StylusDevice != null)
            {
                return; // タッチの場合は何もしない（既に RootGrid_StylusDown で処理）
            }

            // マウスのクリック座標を取得
            Point stylusPosition = e.GetPosition(this.RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // タッチペンの座標を取得
            TouchPoint touchPoint = e.GetTouchPoint(this.RootGrid);
        }

        #endregion





        #region 各ボタンの処理　選択時（管理No用）

        /// <summary>
        /// Name layout is positional: for "btn_eng_01_02" the section is Substring(4,3) = "eng" and
        /// the number Substring(8,2) = "01"; a name shorter than ten characters makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            // エラーメッセージ初期化
            lbl_errmessage.Content = "";
            // Clears any previous message and restores the NmlMsg style, so a message from an
            // earlier action does not stay on screen.
            lbl_errmessage.Style = (Style)FindResource("NmlMsg");

            // クリックされたボタンを取得
            Button clickedButton = (Button)sender;
            // ボタンの名前を取得
            string buttonName = clickedButton.Name;
            // 区分名を取得
            string kbn = buttonName.Substring(4, 3);
            // 番号を取得
            string bnum = buttonName.Substring(8, 2);

            // チェックボックスをクリア
            Unchk_ZentaiChkbox(kbn, this);

            // クリックされたら該当ボタンと他のボタンを切り替える
            Main_cls.Btn_Change(clickedButton, this);


            // ABC入力時のエラーメッセージ出力
            if (bnum == "01" || bnum == "02" || bnum == "03" || bnum == "20")
            {
                // ABC_Error runs only for the eng section with numbers 01, 02, 03 or 20; "eng"
                // with "20" runs it, while "bom" with "01" does not.
                if (kbn == "eng")
                {
                    ABC_Error(this);
                }
            }

            // 選択中のタブアイテムを取得
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            // tbi is used without a null check, so a tab must be selected when a button is
            // clicked.
            TabItem tbi = (TabItem)tabControl.SelectedItem;

            // タブの文言をタグに保持して入力チェックに利用する
            tbi.Tag = "Checked";


            // 検査結果でボタン連携
            if (kbn == "bom")
            {
                if (bnum == "03" || bnum == "04" || bnum == "05")
                {
                    // Only bom numbers 03 to 05 propagate to the inspection-result buttons;
                    // SetKensaKekka receives the full button name because it needs the seven
                    // characters after "btn_".
                    SetKensaKekka(clickedButton.Name);
                }
            }



        }

        /// <summary>
        /// コンボボックスの変更時を監視するイベント（改修要請等一覧）
        /// </summary>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // 変更されたコンボボックスを取得
            ComboBox clickedCmb = (ComboBox)sender;
            // 入力判定
            Combo_Change(clickedCmb);

            // 選択中のタブアイテムを取得
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            // Combo_Change processes the new selection before the tab is marked, in the same order
            // as the other input handlers.
            TabItem tbi = (TabItem)tabControl.SelectedItem;

            // タブの文言をタグに保持して入力チェックに利用する
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// テキストボックスの変更を監視
        /// </summary>

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // Names must be at least ten characters long; only controls whose number field
            // Substring(8,2) is "00", such as "txt_eng_00_01", go through Textbox_Change.
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }

            // テキストボックスが空値以外かつ管理番号関連の項目なら
            // 該当区分の全体チェックボックスのチェックを解除
            if (txt.Text != "")
            {
                // Typing clears the whole-section checkbox only in the eng section and only when
                // the text is non-empty, so emptying a box leaves that checkbox as it was.
                if (txt.Name.Substring(4, 3) == "eng")
                {
                    Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
                }
            }

            // 選択中のタブアイテムを取得
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tbi = (TabItem)tabControl.SelectedItem;

            // タブの文言をタグに保持して入力チェックに利用する
            tbi.Tag = "Checked";

        }
        #endregion

        /// <summary>
        /// チェックボックスのチェック指定時の全0販売
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region 他のチェックボックスのチェックを外す（管理No用）
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {

            // エラーメッセージ初期化
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)FindResource("NmlMsg");

            // チェックされたチェックボックスを取得
            CheckBox checkbox = (CheckBox)sender;
            // 区分名を取得
            string buttonName = checkbox.Name;
            // Same positional parsing as Button_Click: "chk_bom_04_01" gives kbn_name "bom" and
            // bnum_name "04".
            string kbn_name = buttonName.Substring(4, 3);
            //　連番を取得
            string bnum_name = buttonName.Substring(8, 2);

            // チェック状態を確認
            if (checkbox.IsChecked == true)
            {
                //　チェックボックスをチェック状態時
                Chk_Checkbox(checkbox, this);

            }
            else
            {
                // チェックを除いた時は、該当区分の0ボタンを押下
                Unchk_Checkbox(kbn_name, bnum_name, this);


            }

            // 選択中のタブアイテムを取得
            TabControl tabControl = (TabControl)FindName("tbc_0001");
            TabItem tbi = (TabItem)tabControl.SelectedItem;

            // タブの文言をタグに保持して入力チェックに利用する
            tbi.Tag = "Checked";

            // 検査結果でボタン連携
            if (kbn_name == "bom")
            {
                if (bnum_name == "03" || bnum_name == "04" || bnum_name == "05")
                {
                    // Unchecking a bom 03 to 05 checkbox reruns SetKensaKekka just as checking one
                    // does, so the dependent result buttons follow both transitions.
                    SetKensaKekka(buttonName);
                }
            }


        }
        #endregion

        /// <summary>
        /// チェックボックスが押された時の挙動
        /// チェックボックス名（管理NO）前提の条件式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region 他のチェックボックスのチェックを外す（全体）
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox clickedCheckBox = (CheckBox)sender;


            // Runs before Grp_checked, which receives the full checkbox name rather than just the
            // section code.
            Main_cls.Unchk_ZentaiChkbox(clickedCheckBox.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(clickedCheckBox.Name, this);

            // 選択中のタブアイテムを取得
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tbi = (TabItem)tabControl.SelectedItem;

            // タブの文言をタグに保持して入力チェックに利用する
            tbi.Tag = "Checked";
        }
        #endregion





        /// <summary>
        /// 表題部の日付入力用のdatepickerのイベント
        /// 完了ボタンが押された時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        #region 表題部の日付入力用のdatepickerのイベント
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {

            // ボタンの取得
            DatePicker dtp = (DatePicker)sender;

            // 空白でない場合
            if (dtp.SelectedDate.HasValue)
            {

                // 日付データ取得
                string date = Dtp_Change(dtp.SelectedDate.Value);

                // テキストボックスの取得
                string txtname = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                // The paired text box name is built from nine characters of the picker name, so
                // "dtp_hyo_01_02" becomes "txt_hyo_01_02_dtp"; FindName returns null when no such
                // box exists, and the check below then does nothing.
                TextBox txt = (TextBox)this.FindName(txtname);

                // テキストボックス空欄でない場合、テキストボックスの値編集
                if (txt != null)
                {
                    txt.Text = date;
                }


            }

            // 選択中のタブアイテムを取得
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            // The tab is marked even when no date is selected.
            TabItem tbi = (TabItem)tabControl.SelectedItem;

            // タブの文言をタグに保持して入力チェックに利用する
            tbi.Tag = "Checked";
        }

        #endregion


        /// <summary>
        /// 事業者へ要請等100_０と100_１のボタン切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        #region 事業者へ要請等100_０と100_１のボタン切り替え処理
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {

            // ボタンの取得
            Button button = (Button)sender;

            // 切替参照用のボタンの取得（番号、該当特記）
            Button button50 = (Button)this.FindName(button.Name.Substring(0, button.Name.Length - 2) + "50");
            // Both partner names replace the last two characters of the clicked name, so clicking
            // either "btn_bom_03_50" or "btn_bom_03_51" resolves the same pair "btn_bom_03_50" and
            // "btn_bom_03_51".
            Button button51 = (Button)this.FindName(button.Name.Substring(0, button.Name.Length - 2) + "51");

            // 記号取得
            if (ChkDicVal(button.Name, "1", true))
            {
                // 全てに素材記号0なら（切替不可時）
                BindBtnContent(button50, 0, this);
                // When ChkDicVal returns true for the clicked name, both partners are bound to
                // state 0 instead of being toggled.
                BindBtnContent(button51, 0, this);

                // The combo name drops "btn_" and the last two characters: for "btn_bom_03_50" (13
                // characters) Substring(4,7) is "bom_03_", giving "cmb_bom_03_52"; the combo must
                // exist, because it is used without a null check.
                ComboBox cmb = (ComboBox)this.FindName("cmb_" + button.Name.Substring(4, button.Name.Length - 6) + "52");
                cmb.SelectedIndex = 0;
                // The combo is reset to its first item and locked while both buttons are at 0.
                cmb.IsEnabled = false;

            }
            else
            {
                // 全体チェックボックスの解除
                Unchk_ZentaiChkbox(button.Name.Substring(4, 3), this);

                // 管理NOの切替
                Btn_50_51(button.Name, this);

            }


            // 選択中のタブアイテムを取得
            TabControl tabControl = (TabControl)this.FindName("tbc_0001");
            TabItem tbi = (TabItem)tabControl.SelectedItem;

            // タブの文言をタグに保持して入力チェックに利用する
            tbi.Tag = "Checked";
        }

        #endregion


        /// <summary>
        /// Wk_btnのボタン押下済み確認用メソッド
        /// (Wk_btnに辞書情報なかったら、Valueに"0"を入れた状態でDic登録)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>

        #region Wk_btn.AddValueToDicを呼び出す

        private void AddValueToDic(String key, String value)
        {
            // Stores whatever dictionary Main_cls.AddValueToDic returns in Wk_btn, so later reads
            // in this window go through that result.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }
        #endregion




        #region ボタンのクリックイベント
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            // クリックされたボタンを取得
            try
            {
                // Only btn_print02 and btn_print01 are handled; any other sender does nothing.
                Button clickedButton = (Button)sender;

                // 仮印刷ボタン
                if (clickedButton.Name == "btn_print02")
                {
                    // 検査記録表を印刷する(仮判スイッチ:ON)
                    Main_cls.Main_Print("検査記録表（仮）", this);

                }
                // 本印刷ボタン
                else if (clickedButton.Name == "btn_print01")
                {
                        // 検査記録表を印刷する(仮判スイッチ:OFF)
                        SkipConfirmation = true;
                        // While Main_Print runs, Window_Closing skips its prompt; the flag is
                        // cleared again on a normal return.
                        Main_cls.Main_Print("検査記録表（本）", this);
                        SkipConfirmation = false;

                }
            }
            catch (Exception)
            {
                // An exception from either print is swallowed here, and the flag is reset so the
                // exit prompt applies again afterwards.
                SkipConfirmation = false;

            }


        }

        /// <summary>
        /// タイトルに戻るボタンクリック時
        /// （終了メッセージ画面なしで画面遷移）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {

            // Choosing No leaves the window open and the flag unchanged.
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // Set before CloseForm so that if CloseForm raises Window_Closing, that handler
            // neither asks again nor calls Application.Current.Shutdown.
            SkipConfirmation = true;

            CloseForm(this);
        }

        /// <summary>
        /// データ出力を押下時
        /// CSVファイル出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button clickedButton = (Button)sender;

            // 出力種類によるそれぞれの問い合わせ文言
            string messeageStr = "";
            string captionStr = "";

            // btn_print04 is the temporary save and btn_print03 the title-part export; the prompt
            // text and caption are chosen by button name.
            switch (clickedButton.Name)
            {
                case "btn_print04":
                    // 仮保存時
                    messeageStr = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    captionStr = "一時保存";
                    break;
                case "btn_print03":
                    // 表題部出力時
                    messeageStr = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    captionStr = "表題部出力";
                    break;
                default:
                    break;
            }

            // メッセージボックスの表示
            if (MessageBox.Show(messeageStr, captionStr,
                              MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // 入力情報。出力(true:CSV出力完了)
            if (Main_cls.Print_CSV(clickedButton.Name, this) == false)
            {
                // A false result from Print_CSV ends the method here without any completion
                // message.
                return;
            }

            // それぞれメッセージボックスを表示
            switch (clickedButton.Name)
            {
                case "btn_print04":
                    // 仮保存時
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    // 表題部出力時

                    break;
                default:
                    break;
            }
        }


        #endregion

        /// <summary>
        /// 表題部より入力情報を取り込む処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {

            // メッセージボックスの表示
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込",
                              MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }


            // 表題部情報表示
            HyodaiShow(this);
        }

        /// <summary>
        /// チェックは外に用チェックボックスクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox clickedCheckBox = (CheckBox)sender;

            // チェックボックスクリック時、表記変更
            Chk_gainai_click(clickedCheckBox, this);
        }



        /// <summary>
        /// Pressing Return opens the calendar and, if a date is already selected, copies it to the
        /// paired text box the same way dtp_hyo does; other keys do nothing here.
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // キーイベントを検知した場合
            if (e.Key == Key.Return)
            {
                // cast

                DatePicker dtp = (DatePicker)sender;
                // カレンダーを開く
                dtp.IsDropDownOpen = true;

                // 完了ボタン押下時
                //　日付入力更新
                // 空白でない場合
                if (dtp.SelectedDate.HasValue)
                {

                    // 日付データ取得
                    string date = Dtp_Change(dtp.SelectedDate.Value);

                    // テキストボックスの取得
                    string txtname = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    // Same name mapping as dtp_hyo: "dtp_hyo_01_02" gives "txt_hyo_01_02_dtp".
                    TextBox txt = (TextBox)this.FindName(txtname);

                    // テキストボックス空欄でない場合、テキストボックスの値編集
                    if (txt != null)
                    {
                        txt.Text = date;
                    }


                }

                // 選択中のタブアイテムを取得
                TabControl tabControl = (TabControl)this.FindName("tbc_0001");
                // Unlike in dtp_hyo, the tab is marked only inside the Return branch.
                TabItem tbi = (TabItem)tabControl.SelectedItem;

                // タブの文言をタグに保持して入力チェックに利用する
                tbi.Tag = "Checked";



            }

        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Txt_dtp_KeyUp(txt, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Txt_dtp_LostFocus(txt, this);


        }


        /// <summary>
        /// 起動中アプリケーションのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        #region 起動中アプリケーションのクリックイベント

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Skipped entirely when SkipConfirmation is true; the window then closes without
            // Application.Current.Shutdown being called here.
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了",
                              MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
                {
                    // Cancelling keeps the window and the application running.
                    e.Cancel = true;


                }
                else
                {
                    // Shutdown ends the whole application, not just this window.
                    Application.Current.Shutdown();
                }
            }

        }


        #endregion

        /// <summary>
        /// 「アプリ名上書き」スクロールバー表示アルゴ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region スクロールバー表示アルゴ設定
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {

            // scrollviewerの設定
            Main_cls.SetScrollHeight(this);

        }
        #endregion

        /// <summary>
        /// 文字の入力がなくなったら、空文字の時、先頭複数入力時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        #region テキストボックスの変更を監視
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {

            TextBox textbox = (TextBox)sender;
            Main_cls.Txt_LostFocus(textbox);
        }

        #endregion

        /// <summary>
        /// キーボード押下を検知
        /// </summary>

        #region キーボード押下を検知
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            Main_cls.Txt_KeyUp(textbox, e.Key);
        }
        #endregion

        // Load Window and create 5 initial items
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the grid re-enters the visual tree, for example after
            // switching tabs, so rows are seeded only when both the grid and the shared collection
            // are empty.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                {
                    // Indices 0 to 4 are passed, giving five initial rows.
                    AddToCollection(SimpleCollection, i);
                }
            }
        }


        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {

            // 選択中のタブアイテムを取得
            DatePicker dtp = (DatePicker)sender;
            // The tab is marked as edited only when the closed calendar has a date, but
            // ApplyDateFormat runs either way.
            if (dtp.SelectedDate.HasValue)
            {
                TabItem tbi = (TabItem)tbc_0001.SelectedItem;

                // タブの文言をタグに保持して入力チェックに利用する
                tbi.Tag = "Checked";
            }


            // カスタムテキストボックスに置き換え文字列を表示する
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }


        // Menu item click handler
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        // Number row header DataTemplate
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Called as each row loads; the whole grid is passed rather than the row in e.
            Main_cls.RowHeaderSett(dt_grd);
        }

        // Check to uncheck
        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            CheckBox clickedChkbox = (CheckBox)sender;
            CheckBox chkbox;
            // chk_hyo_03_01 and chk_hyo_03_02 act as a pair, and any sender other than
            // chk_hyo_03_01 is paired with chk_hyo_03_01. Clicking one sets the other to the
            // opposite state, and Wk_btn records "0" for the box that ends up checked and "1" for
            // the other; checking chk_hyo_03_02 unchecks chk_hyo_03_01 and stores 02 = "0", 01 =
            // "1".
            if (clickedChkbox.Name == "chk_hyo_03_01")
            {
                chkbox = (CheckBox)this.FindName("chk_hyo_03_02");
                if (clickedChkbox.IsChecked == true)
                {
                    chkbox.IsChecked = false;
                    AddValueToDic(clickedChkbox.Name, "0");
                    AddValueToDic(chkbox.Name, "1");
                }
                else
                {
                    // Unchecking the clicked box checks its partner, so after a click the pair
                    // never ends with both cleared.
                    chkbox.IsChecked = true;
                    AddValueToDic(clickedChkbox.Name, "1");
                    AddValueToDic(chkbox.Name, "0");
                }
            }
            else
            {
                chkbox = (CheckBox)this.FindName("chk_hyo_03_01");
                if (clickedChkbox.IsChecked == true)
                {
                    chkbox.IsChecked = false;
                    AddValueToDic(clickedChkbox.Name, "0");
                    AddValueToDic(chkbox.Name, "1");
                }
                else
                {
                    chkbox.IsChecked = true;
                    AddValueToDic(clickedChkbox.Name, "1");
                    AddValueToDic(chkbox.Name, "0");
                }
            }
        }

        /// <summary>
        /// 検査結果のボタンを設定
        /// </summary>
        /// <param name="sender_name"></param>
        private void SetKensaKekka(string sender_name)
        {
            // The seven characters after "btn_" form the prefix: "btn_bom_03_02" gives "bom_03_",
            // so the loop looks for "btn_bom_03_13" to "btn_bom_03_15" and their partners
            // "btn_bom_03_50_k13" to "btn_bom_03_50_k15"; a name shorter than eleven characters
            // makes Substring throw.
            string kbn = sender_name.Substring(4, 7);


            for (int k = 13; k <= 15; k++)
            {
                Button wkbtn14 = null;
                Button wkbtn50_k14 = null;
                string wkbtn = "btn_" + kbn + k.ToString("00");
                string wkbtn50 = "btn_" + kbn + "50_k" + k.ToString("00");

                wkbtn14 = (Button)this.FindName(wkbtn);
                wkbtn50_k14 = (Button)this.FindName(wkbtn50);
                // A result button is updated only when both it and its _50_k partner exist, so any
                // of the numbers 13 to 15 without that pair are skipped.
                if (wkbtn14 != null && wkbtn50_k14 != null)
                {
                    EditKensaKekka(wkbtn14);
                }
            }

        }

        /// <summary>
        /// 検査結果と関連したボタンを更新
        /// </summary>
        /// <param name="button"></param>
        private void EditKensaKekka(Button button)
        {
            // For "btn_bom_03_13" this gives kanri_no "bom_03" and num "13", from which the
            // partner names "btn_bom_03_50_k13", "btn_bom_03_51_k13" and "cmb_bom_03_52_k13" are
            // built.
            string kanri_no = button.Name.Substring(4, 6);
            string num = button.Name.Substring(11, 2);

            string button50 = "btn_" + kanri_no + "_50_k" + num;
            Button wkbtn50 = (Button)this.FindName(button50);
            string button51 = "btn_" + kanri_no + "_51_k" + num;
            Button wkbtn51 = (Button)this.FindName(button51);

            ComboBox cmb = (ComboBox)this.FindName("cmb_" + kanri_no + "_52_k" + num);
            // The combo must exist, because it is used without a null check; it starts disabled on
            // its first item, only cases "0" and "2" below can re-enable it, and cases "3" and "4"
            // select item 8.
            cmb.IsEnabled = false;
            cmb.SelectedIndex = 0;

            // 検査結果のデフォルト
            int beforenum = 0;
            // Both stay 0 when the button's state matches no case, so both partners are then bound
            // to 0.
            int nownum = 0;

            // ボタンの状態を最新化
            Wk_btn = Main_cls.Wk_btn;

            // キー登録がない場合初期入力
            if (Wk_btn.ContainsKey(button.Name) == false)
            {
                // Seeds the button and both partners with "0" so the lookup below finds the key; a
                // first use therefore takes the "0" case.
                AddValueToDic(button.Name, "0");
                AddValueToDic(button50, "0");
                AddValueToDic(button51, "0");
            }
            switch (Wk_btn[button.Name])
            {
                // 合格
                case "0":
                    // State "0" copies the section-level values stored under "btn_bom_03_50" and
                    // "btn_bom_03_51" (no _k suffix) and mirrors whether "cmb_bom_03_52" is
                    // enabled; those keys must be present and hold integers, or the indexer or
                    // int.Parse throws.
                    beforenum = int.Parse(Wk_btn["btn_" + kanri_no + "_50"]);
                    nownum = int.Parse(Wk_btn["btn_" + kanri_no + "_51"]);
                    ComboBox cmb2 = (ComboBox)this.FindName("cmb_" + kanri_no + "_52");
                    cmb.IsEnabled = cmb2.IsEnabled ? true : false;
                    break;
                // 未実施
                case "1":
                    // State "1" uses the fixed pair 1 and 4, leaving the combo disabled.
                    beforenum = 1;
                    nownum = 4;
                    break;
                // ×
                case "2":
                    // State "2" uses 4 and 1 and is the only fixed case that enables the combo.
                    beforenum = 4;
                    nownum = 1;
                    cmb.IsEnabled = true;
                    break;
                // 保式順守事項
                case "3":
                    // States "3" and "4" both use 3 and 3 and select combo item 8 while leaving
                    // the combo disabled.
                    beforenum = 3;
                    nownum = 3;
                    cmb.SelectedIndex = 8;
                    break;
                // 事業者で自主検査
                case "4":
                    beforenum = 3;
                    nownum = 3;
                    cmb.SelectedIndex = 8;
                    break;
            }

            // Each partner's state is stored in Wk_btn before its content is bound, for every case
            // including the unmatched default of 0.
            AddValueToDic(button50, beforenum.ToString());
            BindBtnContent(wkbtn50, beforenum, this);
            AddValueToDic(button51, nownum.ToString());
            BindBtnContent(wkbtn51, nownum, this);
        }

    }




}
