/*
 * A WPF inspection-record window: the constructor copies header values from MainWindow's static
 * properties, builds lookup tables, fills combo boxes and starts an optional auto-save timer.
 * Almost every event handler hands the actual work to Main_cls, passing this window so Main_cls
 * can reach its named controls. Most handlers then set the selected tab's Tag to "Checked" to mark
 * it as edited. Many handlers derive a section code and item id from fixed character positions in
 * the sender's control name. SkipConfirmation, set by the print and back buttons, decides whether
 * Window_Closing asks before closing and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

namespace renbevia
{
    public partial class SR_GR : Window
    {
        //Clsで定義した値をこのページへ渡すためのプロパティ宣言
        public static string Seizo_no { get; set; }
        /// <summary>
        /// These properties are static, so each new SR_GR overwrites the values for every instance;
        /// the constructor refills them from MainWindow.
        /// </summary>
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Shared row source for the dt_grd data grid, kept static so Main_cls code and this window
        /// use the same collection.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                // Created lazily: after the constructor sets it to null, the next read makes a new
                // empty collection, which dt_grd_Loaded then sees as empty and seeds.
                return _simpleCollection ?? (_simpleCollection = new System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass>());
            }
            set
            {
                _simpleCollection = value;
            }
        }

        /// <summary>
        /// Button-state dictionary keyed by control name; AddValueToDic replaces this reference
        /// with whatever Main_cls.AddValueToDic returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Cont and Cont_rev are inverse maps between the 14 three-letter section codes and 0..13;
        /// an entry added to one must be added to the other. The codes are the ones cut from
        /// control names by Substring(4, 3), e.g. "btn_eng_05_01" gives "eng".
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps each repair symbol to its label text; some labels include Environment.NewLine so
        /// the legend text wraps onto an indented second line. The empty key maps to the empty
        /// string.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The window handle exists only once the HwndSource is created, which is why this
            // style change runs here and not in the constructor.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            int Style = GetWindowLong(hwnd, GWL_STYLE);
            // Clears the single style bit 65536 (2^16) and leaves all other style bits unchanged,
            // then writes the style back through SetWindowLong.
            Style = Style & ~65536;
            SetWindowLong(hwnd, GWL_STYLE, Style);
        }

        public SR_GR()
        {
            // Clearing lastSelectedItem makes the first tab selection in this window take the load
            // branch of tbc_0001_SelectionChanged_1 rather than running the input check.
            lastSelectedItem = null;
            SimpleCollection = null;
            //選択されたｻﾌﾞシートの退避用
            Wk_btn = Main_cls.Wk_btn ?? new Dictionary<string, string>();

            // Header values come from MainWindow's static properties at construction time; later
            // changes there are not seen here.
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            Cont = new Dictionary<string, int>
            {
                {"hyo",0 },{"eng",1 },{"drk",2 },{"sok",3 },{"ssa",4 },{"sei",5 }
                ,{"sag",6 },{"ndi",7 },{"yua",8 },{"anz",9 },{"sgo",10 },{"gas",11 }
                ,{"jgy",12 },{"khn",13 }
            };

            Cont_rev = new Dictionary<int,string>
            {
                { 0,"hyo" },{ 1,"eng" },{ 2,"drk" },{ 3,"sok" },{ 4,"ssa" },{ 5,"sei" }
                ,{ 6,"sag" },{ 7,"ndi" },{ 8,"yua" },{ 9,"anz" },{ 10,"sgo" },{ 11,"gas" }
                ,{ 12,"jgy" },{ 13,"khn" }
            };

            Kaishu = new Dictionary<string, string>
            {
                { "" ,"" },{"×","×：交換" },{"⭙","⭙：分解" + Environment.NewLine + "　　交換" },{"△","△：修理" }
                ,{ "Ａ","Ａ：調整" },{ "Ｔ","Ｔ：締付" },{ "Ｃ","Ｃ：清掃" },{ "Ｌ","Ｌ：給油" + Environment.NewLine + "　　水" },{ "－","－：該当" + Environment.NewLine + "　　なし" }
            };

            // InitializeComponent must run before any line that uses a named control; the combo
            // boxes and the grid fields in Grd_list would still be null before it.
            InitializeComponent();
            Main_cls.SetScrollHeight(this);
            timer = new System.Windows.Threading.DispatcherTimer();
            // タイマーの時間を設定（自動保存間隔）
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer is created in every case but runs only when AutoSave is exactly "0".
            if (MainWindow.AutoSave == "0") timer.Start();

            // Bindings in the XAML resolve against this window's own properties, such as
            // SimpleCollection.
            this.DataContext = this;

            // Each of the six cmb_eng_09 combos gets the same four choices, with the blank entry
            // at index 0.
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

            this.WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;

            // Keys are the tab caption texts, the same kind of string tbc_0001_SelectionChanged_1
            // reads from a tab's Label header (e.g. "事業者へ要請等").
            Grd_list = new Dictionary<string, Grid>
            {
                {"表題部",grd_hyo }
                ,{ "エンジン",grd_eng }
                ,{ "動力伝達装置",grd_drk }
                ,{ "走行装置",grd_sok }
                ,{ "操作",grd_ssa }
                ,{ "制動装置",grd_sei }
                ,{ "荷台",grd_ndi }
                ,{ "油圧装置",grd_yua }
                ,{ "安全装置・車体関係等",grd_anz }
                ,{ "総合",grd_sgo }
                ,{ "排ガス装置",grd_gas }
                ,{ "事業者へ要請等",grd_jgy }
                ,{ "記録表情報",grd_khn }
            };
        }
        /// <summary>
        /// ﾀｲﾄﾙ＆各点検項目選択時のｲﾍﾞﾝﾄ
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a bubbling routed event, so selections inside combo boxes or the
            // data grid on a tab also arrive here; checking that the source is the TabControl
            // keeps only real tab switches.
            if (e.Source is TabControl) //タブアイテム全体のイベントが複数回通ってしまうのを回避
            {
                // On every tab switch after the first, Main_cls.InputCheck runs first. The first
                // switch instead loads data with BindUploadData and, for a new record, applies the
                // engine-type display rules.
                if (lastSelectedItem != null)
                {
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    Main_cls.BindUploadData(this);
                    if (Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }

                // 現在のタブアイテムをlastSelectedItemに保存する
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                // Assumes every tab header is a Label; its caption decides whether the error list
                // is shown for the requests tab.
                Label lbl = lastSelectedItem.Header as Label;
                string tagname = lbl.Content.ToString();
                if (tagname == "事業者へ要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }
        /// <summary>
        /// 画面上ｸﾘｯｸ位置取得ｲﾍﾞﾝﾄ
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point clickPoint = e.GetPosition(RootGrid);
            // Marking the stylus event handled stops it from routing further past RootGrid.
            e.Handled = true;
        }
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A mouse event promoted from pen input carries a StylusDevice, so pen input returns
            // here and only real mouse clicks continue.
            if (e.StylusDevice != null)
            {
                return;
            }
            Point clickPoint = e.GetPosition(RootGrid);
        }
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            var touchPoint = e.GetTouchPoint(RootGrid);
        }
        /// <summary>
        /// Buttonクリック時のｲﾍﾞﾝﾄ
        /// 1=下限値、2=正常、3=上限値、クリア=""、未記入=×にて、ﾎﾞﾀﾝの文字列を変更する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            //ｲﾍﾞﾝﾄに応じて、送信元のｵﾌﾞｼﾞｪｸﾄを取得
            Button btn = (Button)sender;

            //送信元ﾎﾞﾀﾝの名称から判定対象列ｵﾌﾞｼﾞｪｸﾄに変換
            var cont = btn.Name.Substring(4, 3);
            // Names follow a fixed layout: prefix, section code at characters 4–6, id at 8–9;
            // "btn_eng_01_03" gives cont "eng" and id "01". A name shorter than 10 characters
            // throws here.
            var id = btn.Name.Substring(8, 2);

            // ふりかえり列のチェックを外す
            Main_cls.Unchk_ZentaiChkbox(cont, this);

            //クリックされたチェックボックスのふりかえり列を除く列へ名称表示を行う。
            Main_cls.Btn_Change(btn, this);

            //使用限度があるのはイ、ロ、ハ列のみ
            if (id == "01" || id == "02" || id == "03" || id=="20")
            {
                //エンジンのみ
                if (cont == "eng")
                {
                    // The limit check only applies to engine-section buttons with id 01, 02, 03 or
                    // 20.
                    Main_cls.ABC_Error(this);
                }
            }
            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            // Flags the current tab as edited; most handlers below end with the same three steps.
            selected_item.Tag = "Checked";
        }
        /// <summary>
        /// ｺﾝﾎﾞﾎﾞｯｸｽ値変更時ｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            //ｲﾍﾞﾝﾄに応じて、送信元のｵﾌﾞｼﾞｪｸﾄを取得
            ComboBox cmb = (ComboBox)sender;
            // The whole value change is handled by Main_cls.Combo_Change; this handler only adds
            // the edited flag.
            Main_cls.Combo_Change(cmb);
            
            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }
        /// <summary>
        /// 車両系作動油温度(T)､(℃)が「－」になった場合、該当の値で入力する
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // Looks up the combo named "cmb_eng_05_52", sets it back to its first entry and
            // disables it.
            ComboBox cmb_eng_09_52 = (ComboBox)this.FindName("cmb_eng_05_52");
            cmb_eng_09_52.SelectedIndex = 0;
            cmb_eng_09_52.IsEnabled = false;

            //「該当なし」ﾁｪｯｸ付にしたなら表示し、外したなら非表示にする
            img_eng_0003.Visibility = chk_eng_0003.IsChecked.GetValueOrDefault() ? Visibility.Visible : Visibility.Hidden;

            //「検査が・・・」ﾁｪｯｸ時ともう一つのﾁｪｯｸをはずす
            if (chk_eng_05_00.IsChecked.GetValueOrDefault()) { chk_eng_05_00.IsChecked = false; }
            // Both "05_00" and "05_11" boxes are cleared whenever this handler runs, whichever way
            // chk_eng_0003 is set.
            if (chk_eng_05_11.IsChecked.GetValueOrDefault()) { chk_eng_05_11.IsChecked = false; }

            //該当欄をﾃﾞﾌｫﾙﾄ値に戻す
            foreach (var i in Enumerable.Range(1, 3))
            {
                // i runs 1..3, giving btn_eng_05_01, btn_eng_05_02 and btn_eng_05_03.
                Button b = (Button)this.FindName("btn_eng_05_0" + i);
                string nm = b.Name;

                //ﾃﾞﾌｫﾙﾄ値に戻す
                Main_cls.BindBtnContent(b, 0, this);

                // When chk_eng_0003 is checked, each button is disabled with stored value "5" and
                // the 50/51 buttons get contents 1 and 4; when unchecked, the buttons are
                // re-enabled with "0" and 50/51 reset to 0. The 50/51 updates repeat on all three
                // passes with the same result.
                if (chk_eng_0003.IsChecked.GetValueOrDefault())
                {
                    b.IsEnabled = false;
                    AddValueToDic(nm, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    b.IsEnabled = true;
                    AddValueToDic(nm, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }
            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }

        /// <summary>
        /// 記録表表示時ﾃｷｽﾄ入力時ｲﾍﾞﾝﾄ
        /// 半角大文字変換
        /// 半角→全角変換
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // Only text boxes whose id part is "00" go through Textbox_Change; e.g.
            // "txt_hyo_00_01" does.
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }
            // ふりかえり列のﾁｪｯｸを外す
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            var ctl = (TabControl)this.FindName("tbc_0001");
            // Unlike the other handlers, this one checks for a selected tab before setting the
            // edited flag.
            if (ctl.SelectedItem != null)
            {
                var selected_item = ctl.SelectedItem as TabItem;
                selected_item.Tag = "Checked";
            }
        }
        /// <summary>
        /// ﾃﾞｨｾﾞﾙ車の場合、(1～3)、※O出回原動機回転数(min―1)、
        /// ｱｲﾄﾞﾙ回転数(min―1)、停止時の最高回転数(min―1)ﾁｪｯｸ時
        ///   ｱｲﾄﾞﾙ回転数(min―1)、停止時の回転数(min―1)へ：不能 
        ///  (6)（富士、きら星）、※(6)(JA07B,C,D、6K)へ：－
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            CheckBox cb = (CheckBox)sender;
            string nm = cb.Name;
            string cont = nm.Substring(4, 3);
            string id = nm.Substring(8, 2);

            // Checking any engine box with id 05 clears the chk_eng_0003 check box.
            if (id == "05" && cont == "eng")
            {
                if (chk_eng_0003.IsChecked.GetValueOrDefault()) { chk_eng_0003.IsChecked = false; } //ﾁｪｯｸ該当なしﾁｪｯｸを外す
            }

            // 凡例チェックボックス外部の場合
            if (cb.IsChecked.GetValueOrDefault())
            {
                Main_cls.Chk_Checkbox(cb, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(cont, id, this);
            }

            //使用限度があるのはイ、ロ、ハ列のみ
            if (id == "01" || id == "02" || id == "03" || id == "20")
            {
                //エンジンのみ
                if (cont == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }
        /// <summary>
        /// ｸﾞﾙｰﾌﾟﾁｪｯｸﾎﾞｯｸｽﾁｪｯｸ時ｲﾍﾞﾝﾄ
        /// 振り返りﾁｪｯｸｽﾎﾞﾂｸﾗｽ以外の全てのﾁｪｯｸﾎﾞｯｸｽにﾁｪｯｸ。ﾎﾞﾀﾝの表記値を合わせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;

            // ふりかえり列のﾁｪｯｸを外す
            Main_cls.Unchk_ZentaiChkbox(cb.Name.Substring(4, 3), this);
            // The group-check logic lives in Main_cls.Grp_checked, which gets the whole check box
            // name.
            Main_cls.Grp_checked(cb.Name, this);

            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }
        /// <summary>
        /// ﾘｺｰﾄﾞ表示時の日付ﾋﾟｯｶｰ値変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            //ｲﾍﾞﾝﾄに応じて、送信元のｵﾌﾞｼﾞｪｸﾄを取得
            DatePicker dtp = (DatePicker)sender;

            //選択値がnull以外なら
            if (dtp.SelectedDate != null)
            {
                //西暦→和暦変換を行い日付ﾋﾟｯｶｰの値を（txt_hyo_xx_dtpへ連動させる）
                string dt = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                // For "dtp_hyo_01_01", Substring(4, 9) is "hyo_01_01", so the converted date goes
                // to "txt_hyo_01_01_dtp"; when no such text box exists nothing is written.
                string txt_nm = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                TextBox txt = (TextBox)this.FindName(txt_nm);
                if (txt != null)
                {
                    txt.Text = dt;
                }
            }
            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }
        /// <summary>
        /// 50,51ﾎﾞﾀﾝ選択時
        /// 1   下限値超過
        /// 2   正常
        /// 3   上限値超過
        /// 空白  クリア
        /// 未記入 未記入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            //ｲﾍﾞﾝﾄに応じて、送信元のｵﾌﾞｼﾞｪｸﾄを取得
            Button btn = (Button)sender;
            // 指定した文字列からボタンと数字を抽出
            Button tgt_btn = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button tgt_btn2 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            // When Main_cls.ChkDicVal(btn.Name, "1", true) is true, both buttons return to content
            // 0 and the paired 52 combo is cleared and disabled; otherwise Btn_50_51 sets the
            // button text.
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                //ﾃﾞﾌｫﾙﾄ値に戻す
                Main_cls.BindBtnContent(tgt_btn, 0, this);
                Main_cls.BindBtnContent(tgt_btn2, 0, this);
                // For "btn_eng_05_51" (13 characters) Substring(4, 7) is "eng_05_", giving
                // "cmb_eng_05_52".
                ComboBox cmb = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }
            else
            {
                // ふりかえりのﾁｪｯｸを外す
                Main_cls.Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                //ﾁｪｯｸ文言の文字列に変更する
                Main_cls.Btn_50_51(btn.Name, this);
            }

            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }
        /// <summary>
        /// ｴﾝｼﾞﾝ形式の差異による表示制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            // Every radio button in stp_elecControl gets a light-gray border before
            // Main_cls.Check_EngType applies the display rules.
            var controls = stp_elecControl.Children.OfType<RadioButton>();
            foreach (var control in controls)
            {
                control.BorderBrush = (SolidColorBrush)Brushes.LightGray;
            }

            Main_cls.Check_EngType(this);

            // ふりかえりのﾁｪｯｸを外す
            Main_cls.Unchk_ZentaiChkbox("eng", this);
            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            // ふりかえりのﾁｪｯｸを外す
            Main_cls.Unchk_ZentaiChkbox(combo.Name.Substring(4, 3), this);

            var ctl = (TabControl)this.FindName("tbc_0001");
            var selected_item = ctl.SelectedItem as TabItem;
            selected_item.Tag = "Checked";
        }
        /// <summary>
        /// 連想配列に格納する
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void AddValueToDic(string key, string value)
        {
            // Wk_btn is replaced by the dictionary Main_cls returns, not updated in place here.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                // Only btn_print02 and btn_print01 do anything; other button names fall through
                // silently.
                if (btn.Name== "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if(btn.Name== "btn_print01")
                {
                    // SkipConfirmation is true only while the final ("本") record prints, so
                    // Window_Closing skips its prompt during that call; the provisional print
                    // leaves the flag untouched.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Any exception from printing is swallowed here; the flag is still reset so a
                // later close asks again.
                SkipConfirmation = false;

            }
        }
        /// <summary>
        /// 検査表示から戻るﾎﾞﾀﾝｲﾍﾞﾝﾄ
        /// ｵｰﾙｸﾘｱと表示クリアを行い
        /// 前の画面（ﾒﾆｭｰ一覧表示）へ戻る
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // Set before CloseForm so Window_Closing neither asks again nor calls Shutdown; the
            // flag stays true afterwards.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }
        /// <summary>
        /// 一時保存・表題部出力ﾎﾞﾀﾝｸﾘｯｸ時ｲﾍﾞﾝﾄ
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            string msg = "";
            string cpt = "";

            // Only btn_print04 (temporary save) and btn_print03 (title export) set a message; any
            // other name leaves msg and cpt empty and shows a blank dialog.
            switch (btn.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    cpt = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    cpt = "表題部出力";
                    break;
            }

            if (MessageBox.Show(msg, cpt, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            // A false result from Print_CSV stops here with no success message; the auto-save
            // timer calls the same method.
            if (Main_cls.Print_CSV(btn.Name, this) == false)
            {
                return;
            }

            switch (btn.Name)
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
        /// 表題部のﾃﾞｰﾀ取込ﾎﾞﾀﾝｸﾘｯｸ時ｲﾍﾞﾝﾄ
        /// 表題部項目に対応するｺﾝﾄﾛｰﾙが検索され
        /// 対応するﾃｷｽﾄが存在する場合に
        /// そのﾃﾞｰﾀが表示される。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo,MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }
            // The title-section import into matching controls is done entirely by
            // Main_cls.HyodaiShow after the user confirms.
            Main_cls.HyodaiShow(this);
        }
        /// <summary>
        /// 「該当なし」チェック時ｲﾍﾞﾝﾄ
        /// 他のﾁｪｯｸﾎﾞｯｸｽにﾁｪｯｸがあれば外す。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Main_cls.Chk_gainai_click gets the clicked box and this window and does all the
            // work.
            Main_cls.Chk_gainai_click(cb, this);
        }
        /// <summary>
        /// 日付ﾋﾟｯｶｰ表示時Enterで
        /// ドロップダウンｶﾚﾝﾀﾞｰを表示させる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // Enter opens the calendar and copies the current date to the paired text box, as
            // dtp_hyo does; other keys pass on unchanged because e.Handled is never set.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;


                //選択値がnull以外なら
                if (dtp.SelectedDate != null)
                {
                    //西暦→和暦変換を行い日付ﾋﾟｯｶｰの値を（txt_hyo_xx_dtpへ連動させる）
                    string dt = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                    string txt_nm = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)this.FindName(txt_nm);
                    if (txt != null)
                    {
                        txt.Text = dt;
                    }
                }
                var ctl2 = (TabControl)this.FindName("tbc_0001");
                var selected_item = ctl2.SelectedItem as TabItem;
                selected_item.Tag = "Checked";
            }
        }
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Key-by-key handling of the date text box is left to Main_cls.Txt_dtp_KeyUp.
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }
        /// <summary>
        /// 日付ﾃｷｽﾄﾎﾞｯｸｽ編集完了時に日付ﾋﾟｯｶｰと日付ﾃｷｽﾄの値の整合性ﾁｪｯｸを行なう
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            //ｲﾍﾞﾝﾄに応じて、送信元のｵﾌﾞｼﾞｪｸﾄを取得
            TextBox txt = (TextBox)sender;
            // Main_cls.Txt_dtp_LostFocus checks that the date text and the date picker agree once
            // editing ends.
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }
        /// <summary>
        /// ウィンドウクローズ時の処理
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Without SkipConfirmation, answering No cancels the close, and Yes shuts down the
            // whole application, not just this window. With the flag set, the window closes
            // without a prompt or a Shutdown call.
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                App.Current.Shutdown();
            }
        }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Same scroll-height calculation the constructor runs once; repeated here so it
            // follows each resize.
            Main_cls.SetScrollHeight(this);
        }
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Text box validation on focus loss and per-key handling below are both left to
            // Main_cls.
            Main_cls.Txt_LostFocus(txt);
        }
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);
        }
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the grid re-enters the visual tree, so the five seed rows
            // (i = 0..4) are added only when both the grid and the collection are empty.
            if (dt_grd.Items.Count == 0
                &&
                SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate != null)
            {
                // The tab is flagged only when a date was picked; ApplyDateFormat runs whether or
                // not one was.
                var ctl = tbc_0001.SelectedItem as TabItem;
                ctl.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Menu commands act on the shared collection and grid through Main_cls.MenuItem_Click.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs for every row as it loads and passes the whole grid, so row headers are reset
            // on each call.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
