/*
 * Code-behind for a maximized WPF window whose tab control holds the inputs of an inspection
 * record, with most checking, binding, printing and saving handed to the static Main_cls. The
 * constructor copies shared values from MainWindow into static properties, builds code lookup
 * tables, fills six combo boxes and can start an auto-save timer. The first tab selection then
 * loads data, and each later selection runs an input check instead. Control names follow a
 * prefix_code_column_row pattern such as btn_eng_05_01, and handlers cut those names with
 * Substring to get the section code and column they pass on. Most edit handlers end by setting the
 * selected TabItem's Tag to "Checked", and SkipConfirmation lets the print and return-to-title
 * paths close the window without the exit prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using renbevia;
using System.Collections.ObjectModel;

namespace renbevia
{
    /// <summary>
    /// SR_GB.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_GB : Window
    {
        /// <summary>
        /// Set to true by the final-print and return-to-title paths so Window_Closing returns at
        /// once without asking; the print path resets it afterwards, also when Main_Print throws.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Static, so it outlives any one window; the constructor sets it to null so that the first
        /// SelectionChanged of a new window takes the data-loading branch rather than the
        /// input-check branch.
        /// </summary>
        public static TabItem lastSelectedItem = null;
        /// <summary>
        /// Static auto-save timer that each constructor creates anew; its Tick handler captures the
        /// window that created it.
        /// </summary>
        public static DispatcherTimer timer;
        /// <summary>
        /// 表示コレクション
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _simpleCollection;
        /// <summary>
        /// 製造番号
        /// </summary>
        public static string Seizo_no { get; set; }
        /// <summary>
        /// 業者Ｎｏ
        /// </summary>
        public static string Gyosha_No { get; set; }
        /// <summary>
        /// 住所
        /// </summary>
        public static string Gyosha_Address { get; set; }
        /// <summary>
        /// 業者名
        /// </summary>
        public static string Gyosha_Name { get; set; }
        /// <summary>
        /// 記録No
        /// </summary>
        public static string Kain_No { get; set; }

        /// <summary>
        /// 選択部署
        /// </summary>
        public static string Selected_Shibu { get; set; }
        /// <summary>
        /// 部署
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// 項目
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// 改修
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// ボタン活性
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// グリッドリスト
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Table
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        /// <summary>
        /// 画面データのコレクション
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            // Lazily creates an empty collection on first read, so after the constructor assigns
            // null the next access, for example in dt_grd_Loaded, gets a fresh empty collection
            // instead of rows left by an earlier window.
            get { return _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>()); }
            set { _simpleCollection = value; }
        }

        // フォームの×を非表示にしない
        // DLLインポート
        // <summary>
        // フォームのスタイルを取得する
        // </summary>
        // <param name="hWnd"></param>
        // <param name="nIndex"></param>
        // <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        // <summary>
        // フォームのスタイルを設定する
        // </summary>
        // <param name="hWnd"></param>
        // <param name="nIndex"></param>
        // <param name="dwNewLong"></param>
        // <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        // スタイルを追加する値
        const int GWL_STYLE = -16;                //hWndのスタイルを変更する

        // <summary>
        // ウインドウハンドルが取得された時のメソッド
        // </summary>
        // <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call runs first, and OnSourceInitialized is where the window's HwndSource
            // exists, so the handle read below is valid. The style is read, one bit is cleared and
            // the result is written back, so all other style bits are kept.
            base.OnSourceInitialized(e);

            // ウインドウハンドル取得
            var hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            // フォームのスタイルを取得
            int oldl = GetWindowLong(hWnd, GWL_STYLE);

            // ウインドウコマンドを編集
            oldl &= ~0x10000;        //最大化ボタンのビットを消す

            // ウインドウスタイルを設定
            SetWindowLong(hWnd, GWL_STYLE, oldl);
        }


        /// <summary>
        /// 初期化
        /// </summary>
        public SR_GB()
        {
            // グローバル変数を初期化
            lastSelectedItem = null;
            SimpleCollection = null;
            // Starts from the dictionary Main_cls already holds, or from an empty one if that is
            // null; AddValueToDic later replaces this reference with whatever Main_cls returns.
            Wk_btn = Main_cls.Wk_btn ?? new Dictionary<string, string>();
            // These strings are copied once at construction, so a later reassignment of
            // MainWindow's properties is not reflected here; Shibu is copied as a reference to the
            // same dictionary.
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Maps the fourteen section codes used inside control names (the three letters after
            // the prefix, e.g. "eng" in btn_eng_05_01) to indexes 0–13; Cont_rev below is its
            // exact inverse, so Cont_rev[Cont["sag"]] goes through 6 and returns "sag".
            Cont = new Dictionary<string, int>
            {{"hyo",0},{"eng",1},{"drk",2},{"sok",3},
             {"soj",4},{"sei",5},{"sag",6},{"yua",7},{"ssa",8},
             {"anz",9},{"sgo",10},{"gas",11},{"jgy",12},{"khn",13}};
            Cont_rev = new Dictionary<int, string>
            {{0,"hyo"},{1,"eng"},{2,"drk"},{3,"sok"},
             {4,"soj"},{5,"sei"},{6,"sag"},{7,"yua"},{8,"ssa"},
             {9,"anz"},{10,"sgo"},{11,"gas"},{12,"jgy"},{13,"khn"}};
            // Maps each mark to its display text; the empty key maps to empty text, and two-word
            // entries put a newline plus two full-width spaces between the words so the second
            // line is indented.
            Kaishu = new Dictionary<string, string>{{"","" },{ "×","×："+"交換"}, {"⭙","⭙："+"分解"+Environment.NewLine+"　　"+"交換"}, {"△","△："+"修理"},
                                {"Ａ","Ａ："+"調整"},{ "Ｔ","Ｔ："+"締付"},{ "Ｃ","Ｃ："+"清掃"},{ "Ｌ","Ｌ："+"給油"+Environment.NewLine+"　　"+"水"},{ "－","－："+"該当"+Environment.NewLine+"　　"+"なし"}};

            // コンポーネント初期化
            InitializeComponent();
            // スクロールエリアの高さを設定
            Main_cls.SetScrollHeight(this);

            // タイマーのセットと開始
            timer = new DispatcherTimer();
            // AutoSaveTime is converted to a double and read as minutes, so a setting of 5 gives a
            // tick every five minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Each tick calls Print_CSV with the temporary-save button's name, so auto-save
            // follows the btn_print04 path of Button4_Click but shows neither its confirmation nor
            // its completion message box.
            timer.Tick += (s, e) => Main_cls.Print_CSV("btn_print04", this);
            // The timer runs only when the AutoSave setting is exactly the string "0"; any other
            // value leaves it created but stopped.
            if (MainWindow.AutoSave == "0") timer.Start();

            // コンボボックス初期設定
            DataContext = this;
            // Each of the six cmb_eng_09_xx combo boxes gets the same four choices in the same
            // order, so index 0 is the blank entry in every one of them.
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

            // グリッドリスト
            Grd_list = new Dictionary<string, Grid> { { "表題部", grd_hyo }, { "エンジン", grd_eng }, { "動力伝達装置", grd_drk }, { "走行装置", grd_sok } , { "制動装置", grd_sei}
                                                    , { "作業装置", grd_sag },{ "油圧装置", grd_yua },{ "操作", grd_ssa} , { "安全装置・車体関係等", grd_anz},{ "総合", grd_sgo}
                                                    , { "排ガス装置", grd_gas },{ "事業者へ要請等", grd_jgy }, { "記録表情報", grd_khn}};
        }

        /// <summary>
        /// タブ選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a routed event, so selection changes in combo boxes, the data
            // grid or other selectors inside the tabs bubble up here; only events raised by a
            // TabControl are handled.
            if (!(e.Source is TabControl))
            {
                return;
            }

            // 最終選択記録を自分自身で更新されないようにチェック
            if (lastSelectedItem != null)
            {
                // チェックボックス処理
                Main_cls.InputCheck(this, false);
            }

            // 最終選択記録処理
            else {
                // Reached only on the first tab selection after construction; every later
                // selection runs Main_cls.InputCheck(this, false) instead. The tab is recorded
                // before loading so that any selection raised during the load takes the
                // input-check branch.
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                //データ取込
                Main_cls.BindUploadData(this);                

                //エンジン区分チェック
                if (Main_cls.IsNew)
                {
                    // On first load the engine-type check runs only for a new record; the
                    // Check_EngType handler below calls it again on demand.
                    Main_cls.Check_EngType(this);
                }
            }

            // Updated on every selection, so from here on it refers to the newly selected tab,
            // whichever branch ran.
            lastSelectedItem = tbc_0001.SelectedItem as TabItem;

            //リストを表示
            Label lbl = lastSelectedItem.Header as Label;
            // Assumes each tab header is a Label whose Content names the section; the name is
            // compared as exact text.
            string str = lbl.Content.ToString();
            // Main_cls.ShowErrList is called each time the 事業者へ要請等 tab is selected, not only the
            // first time.
            if (str.Equals("事業者へ要請等"))
            {
                Main_cls.ShowErrList(this);
            }
        }

        /// <summary>
        /// マウスを押した瞬間にペンを検出するデバイスが接続されているかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // Marks the stylus press handled, so handlers further along this routed event's route
            // that do not ask for handled events skip it.
            Point pt;

            // マウス情報取得
            pt = e.GetPosition(RootGrid);

            //Controlの他イベントへ拡大しない
            e.Handled = true;
        }
        /// <summary>
        /// マウスを押した瞬間に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A mouse event promoted from pen or touch input carries a non-null StylusDevice, so
            // only presses from a real mouse get past the return below.
            Point pt;

            // タブレットデバイス（ペン入力）
            if (e.StylusDevice != null)
            {
                return;
            }

            // マウスデバイス
            // マウス情報取得
            pt = e.GetPosition(RootGrid);
        }

        /// <summary>
        /// マウスを押し下げた時発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // マウス情報取得
            TouchPoint pt = e.GetTouchPoint(RootGrid);
        }

        /// <summary>
        /// 申請ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error text and restores the normal message style before this
            // button's own checks run.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)FindResource("NmlMsg");
            Button b = (Button)sender;
            // Button names follow btn_ccc_nn_mm: for btn_eng_01_03, index 4 for 3 characters gives
            // "eng" and index 8 for 2 gives "01". A name shorter than ten characters makes
            // Substring throw.
            string cont = b.Name.Substring(4, 3);
            string col = b.Name.Substring(8, 2);

            // 全体チェック項目のチェックを外す
            Main_cls.Unchk_ZentaiChkbox(cont, this);
            // ボタン変更
            Main_cls.Btn_Change(b, this);

            // Only columns 01, 02, 03 and 20 of the eng section start the ABC check; Chk_Checked3
            // repeats the same rule.
            if (col == "01" || col == "02" || col == "03" || col == "20")
            {
                // ABCチェック
                if (cont == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
      
            // Tags the selected tab "Checked"; most handlers below end the same way and, like this
            // one, assume a tab is selected.
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// コンボボックス変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Main_cls.Combo_Change receives only the combo box, not the window, unlike most
            // Main_cls calls here.
            ComboBox cmb = (ComboBox)sender;
            //入力チェック
            Main_cls.Combo_Change(cmb);
            TabControl tc = (TabControl)this.FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// エンジン判定チェックボックスオン時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // Resets cmb_eng_05_52 to its first entry and disables it each time this handler runs,
            // whether chk_eng_0003 is now checked or unchecked.
            ComboBox cmb = (ComboBox)FindName("cmb_eng_05_52");
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;
            img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? Visibility.Visible : Visibility.Hidden;
			// Setting IsChecked in code raises that check box's own Checked or Unchecked event, so
			// any handler wired to it runs as well.
			if (chk_eng_05_00.IsChecked == true)
			{
				chk_eng_05_00.IsChecked = false;
			}
            if (chk_eng_05_11.IsChecked == true)
            {
                chk_eng_05_11.IsChecked = false;
            }
            // Builds the names btn_eng_05_01 to btn_eng_05_03 from Range(1, 3). Each button is
            // first reset to content 0, then either disabled with "5" stored under its name, or
            // enabled with "0" stored, depending on chk_eng_0003.
            foreach (int i in Enumerable.Range(1, 3))
            {
                Button btn = (Button)FindName("btn_eng_05_0" + i.ToString());
                string key = btn.Name;
                //ボタン初期化
                Main_cls.BindBtnContent(btn,0,this);
                if (chk_eng_0003.IsChecked == true)
                {
                    btn.IsEnabled = false;
                    AddValueToDic(key, "5");
                    // These calls sit inside the loop, so when the box is checked btn_eng_05_50
                    // and btn_eng_05_51 are set to contents 1 and 4 three times with the same
                    // values.
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    btn.IsEnabled = true;
                    AddValueToDic(key, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// 輪重テキストボックス入力時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Index 8 for 2 characters is the column part of names like txt_eng_00_01, so only
            // column 00 text boxes go through Textbox_Change.
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }
            // Only non-empty text in the eng section clears that section's overall check box;
            // emptying a text box leaves it alone.
            if(txt.Text != "" && txt.Name.Substring(4,3) == "eng")
            {
                //テキストを入力したらチェックを外す
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }

            TabControl tc = (TabControl)FindName("tbc_0001");
            // Unlike the other handlers, this one tags the tab only when a tab is selected.
            if (tc.SelectedItem != null)
            {
                TabItem ti = (TabItem)tc.SelectedItem;
                ti.Tag = "Checked";
            }
        }

        /// <summary>
        /// チェックボックスオン時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)FindResource("NmlMsg");
            CheckBox Check = (CheckBox)sender;
            string box_name = Check.Name;
            string cont = box_name.Substring(4, 3);
            string col = box_name.Substring(8, 2);
            // Checking or unchecking any column 05 check box of the eng section unchecks
            // chk_eng_0003, while Chk_Checked unchecks chk_eng_05_00 and chk_eng_05_11, so the two
            // exclude each other.
            if(col == "05" && cont == "eng")
			{
				if (chk_eng_0003.IsChecked == true)
				{
					chk_eng_0003.IsChecked = false;
				}
			}
            // The two paths take different arguments: Chk_Checkbox gets the box itself,
            // Unchk_Checkbox only its section code and column.
            if (Check.IsChecked == true)
            {
                // チェック時
                Main_cls.Chk_Checkbox(Check, this);
            }
            else
            {
                // チェックを外した時
                Main_cls.Unchk_Checkbox(cont, col, this);
            }

            if (col == "01" || col == "02" || col == "03" || col == "20")
            {
                // ABCチェック
                if (cont == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// グループ化チェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox Check = (CheckBox)sender;
            string box_name = Check.Name;
            // Only the section code is taken from the name, e.g. "sei" from a name such as
            // chk_sei_04_01; the full name goes to Main_cls.Grp_checked.
            string cont = box_name.Substring(4, 3);

            // 全体チェック項目のチェックを外す
            Main_cls.Unchk_ZentaiChkbox(cont, this);

            // 制動,油圧の場合
            Main_cls.Grp_checked(box_name, this);

            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// Handles a date change on a picker; a cleared date (SelectedDate null) writes nothing,
        /// but the tab is still tagged.
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate != null)
            {
                string dt = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                // The text box name comes from the picker's: for dtp_hyo_01_02, index 4 for 9
                // characters is "hyo_01_02", giving txt_hyo_01_02_dtp; if no such text box exists
                // nothing is written.
                string txt_name = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                TextBox txt = (TextBox)this.FindName(txt_name);
                if (txt != null)
                {
                    txt.Text = dt;
                }
            }
            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// Handles a row's 50 and 51 buttons: the sibling names come from dropping the last two
        /// characters, so clicking btn_eng_05_51 finds btn_eng_05_50 and btn_eng_05_51.
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            Button b50 = (Button)FindName(b.Name.Substring(0, b.Name.Length - 2) + "50");
            Button b51 = (Button)FindName(b.Name.Substring(0, b.Name.Length - 2) + "51");

			// If Main_cls.ChkDicVal reports "1" for the clicked button's name, both buttons go
			// back to content 0 and the row's 52 combo box is reset and disabled; otherwise the
			// section's overall check box is cleared and Btn_50_51 applies the change.
			if (Main_cls.ChkDicVal(b.Name, "1", true))
			{
				Main_cls.BindBtnContent(b50, 0, this);
				Main_cls.BindBtnContent(b51, 0, this);
				// For a 13-character name such as btn_eng_05_51, index 4 for 13 − 6 = 7 characters
				// gives "eng_05_", so the combo box is cmb_eng_05_52.
				ComboBox cb = (ComboBox)FindName("cmb_" + b.Name.Substring(4, (b.Name.Length - 6)) + "52");
				cb.SelectedIndex = 0;
				cb.IsEnabled = false;
			}
			else
			{
                // 全体チェック項目のチェックを外す
                Main_cls.Unchk_ZentaiChkbox(b.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(b.Name, this);
			}
            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";

        }


        /// <summary>
        /// エンジン区分判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // ラベルの枠線をデフォルトに
            IEnumerable<RadioButton> radios = stp_elecControl.Children.OfType<RadioButton>();
            // Only direct children of stp_elecControl are reset; radio buttons nested deeper in
            // the panel keep their border.
            foreach (RadioButton radio in radios)
            {
                radio.BorderBrush = Brushes.LightGray;
            }

            // エンジン区分判定
            Main_cls.Check_EngType(this);

            {
                // 全体チェック項目のチェックを外す
                Main_cls.Unchk_ZentaiChkbox("eng", this);
            }
            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";
        }
       
        /// <summary>
        /// 軸距２コンボボックスDropDownClosed時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            // Runs whenever a drop-down closes, whether or not the selection changed, and clears
            // the overall check box of the section named in the combo box's name.
            ComboBox cmb = (ComboBox)sender;
            // 全体チェック項目のチェックを外す
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);

            TabControl tc = (TabControl)FindName("tbc_0001");
            TabItem ti = (TabItem)tc.SelectedItem;
            ti.Tag = "Checked";

        }

        /// <summary>
        /// ディクショナリに値を追加
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void AddValueToDic(string key, string value)
        {
            // Replaces the static Wk_btn reference with the dictionary Main_cls.AddValueToDic
            // returns, rather than adding to the current one here.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        /// <summary>
        /// 検査記録表印刷クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button Print = (Button)sender;
                // btn_print02 prints the provisional record and btn_print01 the final one; any
                // other button name does nothing.
                if (Print.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (Print.Name == "btn_print01")
				{
                    // Raised only around the final print, so if the window closes during
                    // Main_Print, Window_Closing skips its exit prompt; it is lowered right after.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Any exception from printing is swallowed here with no message; the flag is
                // lowered so a later close still asks for confirmation.
                SkipConfirmation = false;
            }
        }

        /// <summary>
        /// タイトルへ戻るクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // After Yes, SkipConfirmation is set before CloseForm, so the close neither shows the
            // exit prompt nor shuts the application down; the flag is not reset afterwards.
            MessageBoxResult result = MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.No)
            {
                //「いいえ」が選択された時
                return;
            }

            // スキップ
            SkipConfirmation = true;

            // 共通処理
            Main_cls.CloseForm(this);
        }
        /// <summary>
        /// 保存クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            string mess = "";
            string caption = "";
            // Only btn_print04 (temporary save) and btn_print03 (title-section output) set a
            // message; any other name leaves both texts empty but still shows the Yes/No box.
            switch (b.Name)
            {
                case "btn_print04":
                    mess = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    caption = "一時保存";
                    break;
                case "btn_print03":
                    mess = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    caption = "表題部出力";
                    break;
            }
            MessageBoxResult result = MessageBox.Show(mess, caption, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.No)
            {
                //「いいえ」が選択された時
                return;
            }
            // 保存
            if (!Main_cls.Print_CSV(b.Name, this))
            {
                // When Print_CSV returns false, the completion message is not shown.
                return;
            }
            switch (b.Name)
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
        /// 取込クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.No)
            {
                //「いいえ」が選択された時
                return;
            }
            Main_cls.HyodaiShow(this);
        }

        /// <summary>
        /// 該当有無のチェック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            Main_cls.Chk_gainai_click(chk, this);
        }

        /// <summary>
        /// Enter opens the calendar and copies the picker's selected date into the companion
        /// txt_..._dtp text box by the same name rule as dtp_hyo; other keys are left alone.
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                // テキスト変更時の処理を実行する
                dtp.IsDropDownOpen = true;
                if (dtp.SelectedDate != null)
                {
                    string dt = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                    string txt_name = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)this.FindName(txt_name);
                    if (txt != null)
                    {
                        txt.Text = dt;
                    }
                }
                TabControl tc = (TabControl)FindName("tbc_0001");
                TabItem ti = (TabItem)tc.SelectedItem;
                ti.Tag = "Checked";
            }
        }

        /// <summary>
        /// Textboxのキー押下
        /// </summary>
        /// <param name="sender"></param>
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(txtbox, this);
        }
        /// <summary>
        /// Textboxのフォーカスを失った時
        /// </summary>
        /// <param name="sender"></param>
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txtbox, this);
        }

        /// <summary>
        /// ウインドウが閉じる時発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // With SkipConfirmation set, the window closes without a prompt and without Shutdown.
            if (SkipConfirmation)
			{
                return;
			}
            // Yes calls Application.Current.Shutdown, ending the whole application rather than
            // only this window; No cancels the close.
            MessageBoxResult result = MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (result == MessageBoxResult.No)
            {
                //「いいえ」が選択された時
                e.Cancel = true;
                return;
            }
            //「はい」が選択された時
            Application.Current.Shutdown();
        }

        /// <summary>
        /// ウィンドウサイズ変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recomputes the scroll area height on every size change, the same call the
            // constructor makes after InitializeComponent.
            Main_cls.SetScrollHeight(this);
        }

        /// <summary>
        /// Textboxのフォーカスを失った時
        /// </summary>
        /// <param name="sender"></param>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;
            Main_cls.Txt_LostFocus(txtbox);
        }

        /// <summary>
        /// Textboxのキー押下
        /// </summary>
        /// <param name="sender"></param>
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;
            // Only the key is passed on, not the event arguments, so Main_cls cannot mark the
            // event handled.
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        /// <summary>
        /// データグリッドロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Adds five rows (indexes 0–4) only when both the grid and the collection are empty,
            // so reloading the grid once rows exist adds nothing.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                // コレクションに行を追加
                foreach (int index in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, index);
                }
            }
        }

        /// <summary>
        /// datepicker選択変更時（カレンダーから選択した時）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtepicker = (DatePicker)sender;
            if (dtepicker.SelectedDate != null)
            {
                // Tags the tab only when a date is selected; closing the calendar without one
                // leaves the tag alone, while ApplyDateFormat runs either way.
                TabItem ti = tbc_0001.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        /// <summary>
        /// 右クリックメニュークリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        /// <summary>
        /// 行追加時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs for each row as it loads, and each time it receives the whole grid rather than
            // the single row in e.
            Main_cls.RowHeaderSett(dt_grd);
        }

        /// <summary>
        /// 側排後面方向チェック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            CheckBox chk2 = (CheckBox)FindName("chk_hyo_03_02");
            // Keeps chk_hyo_03_01 and chk_hyo_03_02 mutually exclusive with exactly one checked:
            // checking one unchecks the other, and unchecking it checks the other. Wk_btn stores
            // the opposite of the check state, so checking 03_01 records "0" for 03_01 and "1" for
            // 03_02.
            if(chk.Name == "chk_hyo_03_01")
            {
                if (chk.IsChecked == true)
                {
                    chk2.IsChecked = false;
                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(chk2.Name, "1");
                }
                else
                {
                    chk2.IsChecked = true;
                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(chk2.Name, "0");
                }
            }
            else
            {
                // For any other clicked box, chk_hyo_03_01 becomes the partner; this branch
                // assumes the sender is chk_hyo_03_02.
                chk2 = (CheckBox)FindName("chk_hyo_03_01");
                if (chk.IsChecked == true)
                {
                    chk2.IsChecked = false;
                    AddValueToDic(chk.Name, "0");
                    AddValueToDic(chk2.Name, "1");
                }
                else
                {
                    chk2.IsChecked = true;
                    AddValueToDic(chk.Name, "1");
                    AddValueToDic(chk2.Name, "0");
                }
            }
            return;
        }

    }
}
