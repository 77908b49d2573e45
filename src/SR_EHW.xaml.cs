/*
 * This code-behind drives a tabbed inspection-record window: it builds lookup tables and shared
 * static state, then hands nearly every control event to static helpers on Main_cls, passing
 * itself so those helpers can reach its named controls. The constructor clears state left by an
 * earlier window, copies identifying values from MainWindow's static properties, builds the
 * section-code, repair-mark and tab-to-grid tables, and sets up an optional auto-save timer. Many
 * handlers slice the sender's Name at fixed positions (characters 4–6 as the section code, 8–9 as
 * the row code), so control names must follow that layout. Most edit handlers finish by setting
 * the selected tab's Tag to "Checked". SkipConfirmation is raised around the final print and the
 * return-to-title action so that Window_Closing can close without its exit prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace renbevia

{
    public partial class SR_EHW : Window

    {
        /// <summary>
        /// When true, Window_Closing closes without asking. Button_Err_Click raises it only while
        /// the final print runs, and Button2_Click raises it just before CloseForm.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Null means no tab switch has happened since the constructor ran. The first
        /// SelectionChanged uses this to bind loaded data once instead of running the input check.
        /// </summary>
        public static TabItem lastSelectedItem = null;
        /// <summary>
        /// Static, so a newly constructed window replaces the timer reference held by an earlier
        /// one.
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




        #region プロパティ

        /// <summary>
        /// 型式記号
        /// </summary>
        public static string Seizo_no { get; set; }

        /// <summary>
        /// 業者受付番号
        /// </summary>
        public static string Gyosha_No { get; set; }

        /// <summary>
        /// 整備事業場所在地
        /// </summary>
        public static string Gyosha_Address { get; set; }

        /// <summary>
        /// 整備事業名称
        /// </summary>
        public static string Gyosha_Name { get; set; }

        /// <summary>
        /// 車台番号
        /// </summary>
        public static string Kain_No { get; set; }

        /// <summary>
        /// 選択された部の名前
        /// </summary>
        public static string Selected_Shibu { get; set; }

        /// <summary>
        /// 部リスト
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }

        /// <summary>
        /// Values keyed by control name, stored as strings such as "0", "1" and "5". AddValueToDic
        /// replaces the whole reference with whatever Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }

        /// <summary>
        /// 検査記録表タブを順番で保つ
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }

        /// <summary>
        /// 部カウントのリスト
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }

        /// <summary>
        /// Inverse of Cont, built from the same fourteen pairs: Cont["eng"] is 1 and Cont_rev[1] is
        /// "eng". An entry changed in one table must also be changed in the other.
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }

        /// <summary>
        /// 改修のリスト
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }


        /// <summary>
        /// DataGridのItemSourceに設定するデータディクショナリ
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection    //シングルトンパターンで作成
        {
            // Lazy creation: on first read after the field becomes null, a new empty collection is
            // created and kept.
            get
            {
                return _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>());
            }
            set
            {
                // Null is accepted here, and the getter then creates a fresh collection on the
                // next read. The constructor relies on this to discard the previous window's rows.
                _simpleCollection = value;
            }
        }

        #endregion
        #region 開始コピー　End

        #region class

        /// <summary>
        /// Runs once the Win32 handle exists. This is the earliest point at which GetWindowLong and
        /// SetWindowLong can act on this window.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call comes first so that SourceInitialized subscribers still run before the
            // style is changed.
            base.OnSourceInitialized(e);

            // ウィンドウハンドル
            var hWnd = new WindowInteropHelper(this).Handle;

            // GWL_STYLE:Windows プロシージャの戻り値、ダイアログ ボックスの戻り値の型、
            // メッセージ、メッセージ パラメータ、ウィンドウのスタイルを表す整数の識別子
            int style = GetWindowLong(hWnd, GWL_STYLE);

            // 最大化ボタン非表示
            style &= ~0x0010000;

            // style を新しいスタイルに設定
            SetWindowLong(hWnd, GWL_STYLE, style);
        }


        /// <summary>
        /// Order matters here. Statics and plain tables are set before InitializeComponent, and
        /// anything that touches named controls (cmb_eng_09_xx, grd_xxx) comes after it, because
        /// those fields are only assigned by InitializeComponent.
        /// </summary>
        public SR_EHW()
        {
            //クリア用の処理
            lastSelectedItem = null;
            // Assigning null through the setter drops the previous window's rows. The getter later
            // creates an empty collection, for example when dt_grd_Loaded reads it.
            SimpleCollection = null;


            // Falls back to an empty dictionary when Main_cls.Wk_btn is null, so this window
            // always starts with a dictionary.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            
            // Maps the three-letter section codes embedded in control names (such as "eng" in
            // "btn_eng_05_01") to tab positions 0–13. Grd_list lists its grids in the same
            // sequence.
            Cont = new Dictionary<string, int>() {
                { "hyo",0 },
                { "eng",1 },
                { "drk",2 },
                { "sok",3 },
                { "soj",4 },
                { "sei",5 },
                { "mov",6 },
                { "yua",7 },
                { "ssa",8 },
                { "anz",9 },
                { "sgo",10 },
                { "gas",11 },
                { "jgy",12 },
                { "khn",13 }
            };

            // Built by hand as the exact reverse of Cont above.
            Cont_rev = new Dictionary<int, string>() {
                { 0,"hyo" },
                { 1,"eng" },
                { 2,"drk" },
                { 3,"sok" },
                { 4,"soj" },
                { 5,"sei" },
                { 6,"mov" },
                { 7,"yua" },
                { 8,"ssa" },
                { 9,"anz" },
                { 10,"sgo" },
                { 11,"gas" },
                { 12,"jgy" },
                { 13,"khn" }
            };

            // Maps each repair mark to its label. The empty key maps to an empty label, so a blank
            // selection still resolves. Two-part labels use Environment.NewLine followed by
            // full-width spaces, so the second word continues on an indented line.
            Kaishu = new Dictionary<string, string>() {
                { "","" },
                { "×","×：交換" },
                { "⭙","⭙：分解" + Environment.NewLine + "　　交換" },
                { "△","△：修理" },
                { "Ａ","Ａ：調整" },
                { "Ｔ","Ｔ：締付" },
                { "Ｃ","Ｃ：清掃" },
                { "Ｌ","Ｌ：給油" + Environment.NewLine + "　　水" },
                { "－","－：該当" + Environment.NewLine + "　　なし" }
            };

            // Creates every named control. Code below that uses cmb_…, grd_… or tbc_0001 must stay
            // after this call.
            InitializeComponent();
            // Also called on every SizeChanged, so the scroll area follows later resizes.
            Main_cls.SetScrollHeight(this);     //画面サイズに応じて表示領域を調整


            //自動一時保存
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // DispatcherTimer raises Tick on the UI thread, so Print_CSV can read this window's
            // controls directly. The auto-save passes the same name as the temporary-save button
            // but shows no confirmation or result dialogs.
            timer.Tick += (s, e) =>
            {
                Main_cls.Print_CSV("btn_print04",this);
            };
            // The interval and handler are always set, but the timer only starts when AutoSave is
            // "0". With any other value it stays idle.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Lets the XAML bindings resolve against this window's own properties, such as
            // SimpleCollection.
            this.DataContext = this;

            //プレビュー時に選択肢が出ないため後から追加
            cmb_eng_09_01.Items.Add("");
            // Each of the six combos gets the same four choices in the same order. The empty entry
            // sits at index 0, so setting SelectedIndex to 0 means a blank selection.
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

            //全画面表示
            this.WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;

            // Keys are the section titles and values are the grids created by InitializeComponent.
            // The entries follow Cont's code order: grd_hyo for "hyo", grd_eng for "eng", and so
            // on to grd_khn.
            Grd_list = new Dictionary<string, Grid>() {

                { "表題部",grd_hyo },
                { "エンジン",grd_eng },
                { "動力伝達装置",grd_drk },
                { "走行装置",grd_sok },
                { "操縦装置",grd_soj },
                { "制動装置",grd_sei },
                { "作業装置",grd_mov },
                { "油圧装置",grd_yua },
                { "操作",grd_ssa },
                { "安全装置・車体関係等",grd_anz },
                { "総合",grd_sgo },
                { "排ガス装置",grd_gas },
                { "事業者へ要請等",grd_jgy },
                { "記録表情報",grd_khn }

            };



        }

        #region register

        /// <summary>
        /// タブ変更時のイベント
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from nested selectors such as ComboBoxes inside the
            // tabs. Checking e.Source keeps those bubbled events from being treated as tab
            // switches.
            if (e.Source is TabControl)
            {
                // After the first switch, every tab change runs InputCheck with false before the
                // new tab is recorded.
                if (lastSelectedItem != null)
                {
                    // 必須チェック処理の実行
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    // Reached only on the first switch after construction, because
                    // lastSelectedItem is reset only in the constructor. It records the tab, binds
                    // the loaded data, and for a new record runs the engine-type check.
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    Main_cls.BindUploadData(this);
                    if (Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }

                // Both branches end with lastSelectedItem pointing at the newly selected tab.
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // Each TabItem header must be a Label with content. Otherwise lbl or its Content
                // is null and the next line throws.
                Label lbl = lastSelectedItem.Header as Label;
                string chk = lbl.Content.ToString();

                // Opening the requests-to-operator tab refreshes the error list, so it reflects
                // the checks run on the earlier tabs.
                if (chk == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }

            }
        }

        /// <summary>
        /// ペン入力時のイベントStylusDown追加用
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            //ペン入力座標取得
            var pos = e.GetPosition(RootGrid);
            // Marking the stylus press handled stops it from routing further up the element tree.
            e.Handled = true;   //ペン入力を消す・端末に認識させる
        }

        /// <summary>
        /// マウスクリック追加用
        /// </summary>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //ペン入力ならスキップ(ダブり防止)
            if (e.StylusDevice != null)
            {
                // WPF also raises mouse events for pen input, and those carry a StylusDevice.
                // Returning here keeps one pen tap from being handled twice.
                return;
            }
            //マウスクリック座標取得
            var pos = e.GetPosition(RootGrid);
        }

        /// <summary>
        /// タッチ入力追加用
        /// </summary>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            //タッチ入力座標取得 
            var pos = e.GetTouchPoint(RootGrid);
        }




        /// <summary>
        /// ボタン押下時の挙動
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            lbl_errmessage.Content = "";
            // The message label goes back to the normal style before this click can raise a new
            // error.
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

            var _thisObj = (Button)sender;
            // For a name such as "btn_eng_01_03", Substring(4,3) gives "eng" and Substring(8,2)
            // gives "01". Names shorter than ten characters throw ArgumentOutOfRangeException.
            string tab_name = _thisObj.Name.Substring(4, 3);
            string btn_name = _thisObj.Name.Substring(8, 2);
            Main_cls.Unchk_ZentaiChkbox(tab_name, this);

            Main_cls.Btn_Change(_thisObj, this);

            // ABC_Error runs only for rows 01–03 on the engine tab, and only after Btn_Change has
            // updated the clicked button.
            if (btn_name == "01" || btn_name == "02" || btn_name == "03")
            {
                //ボタンのエラーチェックを行う
                if (tab_name == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            // Setting the Tag to "Checked" marks the current tab as touched. The same three lines
            // end most of the handlers below, and SelectedItem must not be null at that point.
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";

        }

        /// <summary>
        /// コンボボックス変更時の挙動
        /// </summary>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var _thisObj = (ComboBox)sender;

            // The combo is passed on its own, without this window.
            Main_cls.Combo_Change(_thisObj);

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";

        }

        /// <summary>
        /// エンジン内スの輸入対象外車チェックボックス押下時
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {

            // Reads chk_eng_0003.IsChecked instead of assuming it is checked, so the same handler
            // can serve both checking and unchecking. It always clears and disables cmb_eng_05_52
            // first.
            var cmb = (ComboBox)FindName("cmb_eng_05_52");

            cmb.SelectedIndex = 0;

            cmb.IsEnabled = false;

            img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? Visibility.Visible : Visibility.Hidden;

            // Clears the row-05 boxes that conflict with chk_eng_0003. Chk_Checked3 does the
            // reverse and clears chk_eng_0003 when an engine row-05 box is checked.
            if (chk_eng_05_00.IsChecked == true)
            {
                chk_eng_05_00.IsChecked = false;
            }

            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }

            // Range(1, 3) yields 1, 2, 3, so the loop visits btn_eng_05_01, btn_eng_05_02 and
            // btn_eng_05_03.
            foreach (var item in Enumerable.Range(1, 3))
            {
                Button btn = (Button)FindName($"btn_eng_05_0{item}");
                var name = btn.Name;
                // Each button's content is reset to state 0 before the branch below decides its
                // enabled state.
                Main_cls.BindBtnContent(btn, 0, this);

                if (chk_eng_0003.IsChecked == true)
                {

                    btn.IsEnabled = false;
                    // While chk_eng_0003 is checked, each button is disabled and stored as "5".
                    // When it is unchecked, the button is re-enabled and stored as "0".
                    AddValueToDic(name, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {

                    btn.IsEnabled = true;
                    AddValueToDic(name, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);

                }


            }

            var tbc = (TabControl)FindName("tbc_0001");

            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";

        }

        /// <summary>
        /// テキストボックス変更時
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            var _thisObj = (TextBox)sender;
            // Only row code "00" goes through Textbox_Change; for example, "txt_eng_00_01" does
            // and "txt_eng_03_01" does not.
            if (_thisObj.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(_thisObj);
            }

            // Any non-empty text on the engine tab also calls Unchk_ZentaiChkbox, whatever the
            // row.
            if (_thisObj.Text != "")
            {
                if (_thisObj.Name.Substring(4, 3) == "eng")
                {
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
            }

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// チェックボックスチェック時の挙動
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {

            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;


            var _thisObj = (CheckBox)sender;
            string name = _thisObj.Name;
            string tab_name = name.Substring(4, 3);
            string row_name = name.Substring(8, 2);


            // Checking or unchecking any engine row-05 box clears chk_eng_0003. Setting IsChecked
            // here raises that box's own Checked or Unchecked events.
            if (row_name == "05")
            {
                if (tab_name == "eng")
                {
                    if (chk_eng_0003.IsChecked == true)
                    {
                        chk_eng_0003.IsChecked = false;
                    }
                }
            }


            // A checked box passes the box itself to Chk_Checkbox. An unchecked box passes only
            // its tab and row codes to Unchk_Checkbox.
            if (_thisObj.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(_thisObj, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(tab_name, row_name, this);
            }


            if (row_name == "01" || row_name == "02" || row_name == "03")
            {
                //ボタンのエラーチェックを行う
                if (tab_name == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";

        }

        /// <summary>
        /// グループボタンチェック時
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            var _thisObj = (CheckBox)sender;

            // Section code first, then the full name, so Grp_checked receives the whole control
            // name.
            Main_cls.Unchk_ZentaiChkbox(_thisObj.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(_thisObj.Name, this);

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// 表題部タブの日付関係
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {

            var dtp = (DatePicker)sender;
            if (dtp.SelectedDate.HasValue)
            {
                // For "dtp_hyo_01_01", Substring(4,9) is "hyo_01_01", so the target is
                // "txt_hyo_01_01_dtp". If no such textbox exists, it is skipped, and the tab is
                // marked either way.
                string date = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                string name = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                var tbox = (TextBox)FindName(name);
                if (tbox != null)
                {
                    tbox.Text = date;
                }
            }

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// 検査記録表エンジン三角ボタン
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            var _thisObj = (Button)sender;
            // Drops the last two characters of the clicked name and appends "50" or "51". For
            // example, "btn_eng_05_51" finds both btn_eng_05_50 and btn_eng_05_51, whichever of
            // the two was clicked.
            Button btn50 = (Button)FindName(_thisObj.Name.Substring(0, _thisObj.Name.Length - 2) + "50");
            Button btn51 = (Button)FindName(_thisObj.Name.Substring(0, _thisObj.Name.Length - 2) + "51");

            // When ChkDicVal matches "1" for this button, both buttons go back to state 0 and the
            // paired combo is cleared and disabled. Otherwise Btn_50_51 handles the change.
            if (Main_cls.ChkDicVal(_thisObj.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);

                // For a 13-character name such as "btn_eng_05_51", Substring(4, 7) is "eng_05_",
                // which gives "cmb_eng_05_52".
                var cmb = (ComboBox)FindName("cmb_" + _thisObj.Name.Substring(4, _thisObj.Name.Length - 6) + "52");
                cmb.SelectedIndex = 0;

                cmb.IsEnabled = false;
            }
            else
            {

                Main_cls.Unchk_ZentaiChkbox(_thisObj.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(_thisObj.Name, this);

            }

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// エンジン番号で変更
        /// </summary>
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // OfType only looks at direct Children of stp_elecControl, so radio buttons nested
            // deeper keep their border.
            var radioElement = stp_elecControl.Children.OfType<RadioButton>();

            foreach (var item in radioElement)
            {
                item.BorderBrush = Brushes.LightGray;
            }

            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);

            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";

        }

        /// <summary>
        /// コンボボックスドロップダウン閉じた時の挙動
        /// </summary>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            var _thisObj = (ComboBox)sender;

            // Only the section code, characters 4–6 of the combo name, is passed on.
            Main_cls.Unchk_ZentaiChkbox(_thisObj.Name.Substring(4, 3), this);

            //未チェックラベルの表示非表示
            var tbc = (TabControl)FindName("tbc_0001");
            var tbi = tbc.SelectedItem as TabItem;
            tbi.Tag = "Checked";
        }

        /// <summary>
        /// ボタン値をディクショナリに登録
        /// </summary>
        private void AddValueToDic(string key, string value)
        {
            // Keeps this window's static Wk_btn in step with the dictionary returned after each
            // update.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        #endregion
        #region Buttons

        //検査記錄表ーPDF(仮/本)出力
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            // btn_print02 prints the provisional record and btn_print01 the final one. Any other
            // button falls through without action. An exception resets SkipConfirmation and ends
            // the click silently, with no message shown.
            try
            {
                var btn = (Button)sender;
                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                    return;
                }
                else if (btn.Name == "btn_print01")
                {
                    // 完了ボタンクリック時のみ確認ダイアログを出さない
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    // 他の確認ダイヤログが出ないためFalseに戻しておく
                    SkipConfirmation = false;
                    return;
                }
            }
            catch (Exception)
            {
                SkipConfirmation = false;

            }

            return;

        }

        //戻るボタンクリックで検査記録表メニュー遷移
        private void Button2_Click(object sender, RoutedEventArgs e)
        {

            // Answering No leaves everything unchanged. Answering Yes raises SkipConfirmation, so
            // Window_Closing does not ask a second time if CloseForm closes this window.
            if (MessageBox.Show($"タイトルに戻ります。{Environment.NewLine}よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }


        //一時保存&改修CSV出力
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            var Btn = (System.Windows.Controls.Button)sender;

            string messagecontent = "";
            string messagetitle = "";

            string wk_btn_name = Btn.Name;
            // Only the two print buttons set the dialog text and title.
            switch (wk_btn_name)
            {
                case "btn_print04":
                    messagecontent = $"検査記録表の情報を一時保存します。{Environment.NewLine}よろしいですか？";
                    messagetitle = "一時保存";
                    break;

                case "btn_print03":
                    messagecontent = $"表題部の情報を出力します。{Environment.NewLine}よろしいですか？";
                    messagetitle = "表題部出力";
                    break;

            }

            if (MessageBox.Show(messagecontent, messagetitle, MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            //CSV出力処理
            var p = Main_cls.Print_CSV(Btn.Name, this);
            // When Print_CSV returns false, neither success dialog is shown.
            if (p == false) return;


            //ボタンによって表示するダイアログ内容を切り替える
            string btn = Btn.Name;
            if (btn == "btn_print04")
            {
                MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            else if (btn == "btn_print03")
            {
                MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
            }



        }

        //表題部取込
        private void Button5_Click(object sender, RoutedEventArgs e)
        {

            if (MessageBox.Show($"表題部の情報を取込みます。{Environment.NewLine}よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No)
            {
                return;
            }

            // Runs only after the user confirms the import.
            Main_cls.HyodaiShow(this);
        }

        #endregion

        #region DtpTxtChanged

        /// <summary>
        /// datepickerのプレビューキーイベント
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var _thisObj = (DatePicker)sender;
            // Enter opens the calendar drop-down instead of being passed on as a normal key press.
            if (e.Key == Key.Return)
            {
                _thisObj.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            var _thisObj = (TextBox)sender;
            // Both the textbox and this window are passed, so the helper can reach related
            // controls.
            Main_cls.Txt_dtp_KeyUp(_thisObj, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            var _thisObj = (TextBox)sender;

            Main_cls.Txt_dtp_LostFocus(_thisObj, this);
        }

        #endregion

        /// <summary>
        /// 車体番号チェックボックス
        /// </summary>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            var _thisObj = (CheckBox)sender;
            // The click is passed on as is; the helper reads the box's state.
            Main_cls.Chk_gainai_click(_thisObj, this);
        }

        #region KeyUp_ LostFocus

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            var _thisObj = (TextBox)sender;
            // Only the pressed key is passed along with the textbox.
            Main_cls.Txt_KeyUp(_thisObj, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            var _thisObj = (TextBox)sender;
            Main_cls.Txt_LostFocus(_thisObj);
        }

        #endregion

        #endregion

        #endregion

        #region ハンディセレクト30個まで登録そのまま貼り付け

        #region ウィンドウクローズ時処理

        /// <summary>
        ///ウィンドウクローズ時
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without SkipConfirmation the user is asked first. No cancels the close. Yes shuts
            // down the whole application, not just this window. With SkipConfirmation set, the
            // window closes quietly and Shutdown is not called.
            if (!SkipConfirmation)
            {
                if (MessageBox.Show($"本アプリを終了します。{Environment.NewLine}よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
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
        /// <summary>
        ///Window Size Changed
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        /// <summary>
        ///テーブル Loaded
        /// </summary>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the grid re-enters the visual tree. The double emptiness
            // check seeds the five starter rows (Idx 0–4) only once per fresh collection.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var Idx in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, Idx);
                }
            }

        }

        /// <summary>
        ///仕様等変更内容報告書 DtP 入力完了時
        /// </summary>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var dtPkr = (DatePicker)sender;

            // The tab is marked only when a date was actually chosen. ApplyDateFormat runs even
            // when the calendar closes without a selection.
            if (dtPkr.SelectedDate.HasValue)
            {
                var tbi = tbc_0001.SelectedItem as TabItem;
                tbi.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat(sender as DatePicker);
        }

        /// <summary>
        ///Menu アイテム クリック
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The shared collection and the grid are passed together, so the menu action can
            // change rows and refresh the view.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        /// <summary>
        ///Datagrid Row 読み込み
        /// </summary>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs once for each row that loads and passes the whole grid, not just e.Row.
            Main_cls.RowHeaderSett(dt_grd);
        }

        /// <summary>
        /// チェックボックス処理
        /// </summary>
        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            // The two boxes chk_hyo_03_01 and chk_hyo_03_02 act as an exclusive pair: after any
            // click, the other box takes the opposite state. The stored values are the inverse of
            // the check marks. For example, checking 03_01 stores 03_01="0" and 03_02="1", and
            // unchecking it stores 03_01="1" and 03_02="0". Setting IsChecked in code does not
            // raise Click, so the partner box's handler does not run in turn.
            CheckBox _thisObj = (CheckBox)sender;
            CheckBox chk = (CheckBox)FindName("chk_hyo_03_02");

            if (_thisObj.Name == "chk_hyo_03_01")
            {

                if (_thisObj.IsChecked == true)
                {
                    chk.IsChecked = false;
                    AddValueToDic(_thisObj.Name, "0");
                    AddValueToDic(chk.Name, "1");
                }
                else
                {
                    chk.IsChecked = true;
                    AddValueToDic(_thisObj.Name, "1");
                    AddValueToDic(chk.Name, "0");
                }
            }
            else
            {
                chk = (CheckBox)FindName("chk_hyo_03_01");
                if (_thisObj.IsChecked == true)
                {
                    chk.IsChecked = false;
                    AddValueToDic(_thisObj.Name, "0");
                    AddValueToDic(chk.Name, "1");

                }
                else
                {
                    chk.IsChecked = true;
                    AddValueToDic(_thisObj.Name, "1");
                    AddValueToDic(chk.Name, "0");
                }

            }
        }

        #endregion

        #endregion


    }
}
