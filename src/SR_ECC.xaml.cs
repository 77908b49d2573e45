/*
 * Runs the tabbed data-entry window for an inspection record and forwards almost all of its work
 * to Main_cls. The constructor copies header values from MainWindow into static properties and
 * builds lookup dictionaries. It then fills the electrical-system combo boxes, starts an optional
 * auto-save timer and maps each tab title to its Grid. The first tab selection binds uploaded data
 * and fills blank header fields; each later selection runs the input check. Most control handlers
 * set the selected TabItem's Tag to "Checked" to mark that tab as edited. SkipConfirmation is
 * shared by the save, return-to-title and closing handlers to control whether closing asks the
 * user first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Runtime.Remoting.Messaging;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using renbevia;
using static renbevia.Main_cls;
using Wpf = System.Windows.Controls;

namespace renbevia
{
    /// <summary>
    /// SR_ECC.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_ECC : Window
    {
        /// <summary>製造番号、現在はCKK9999-9999のみOK</summary>
        public static string Seizo_no { get; set; }
        /// <summary>型式認定番号、トレーラーは空白("")、建設機械は記⇒半角","</summary>
        public static string Gyosha_No { get; set; }
        /// <summary>事業場所在地、16前後</summary>
        public static string Gyosha_Address { get; set; }
        /// <summary>事業場名称、18前後</summary>
        public static string Gyosha_Name { get; set; }
        /// <summary>機体番号、17前後</summary>
        public static string Kain_No { get; set; }
        /// <summary>記録表の部署指定</summary>
        public static string Selected_Shibu { get; set; }

        /// <summary>
        /// 記録表の部署指定Dictionary(key:指定の概中類小、value:表題部ソート順位)
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// データベース(DB_epplus.cs)でData_codeを検索する際必要のDictionary(key:連番、vlue:カテゴリ)
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }

        /// <summary>
        /// 保安点検リストで使用(key:文字or空白、value:実際に入力するString)
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// 表題部・運転手の資格を表示するのみIniでの入力情報から変換するので配布には不要かと思われる
        /// </summary>
        public Dictionary<string, string> Koufu { get; set; }
        /// <summary>一時保存のBackgroundImageを格納するDictionary</summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>記録表情報を格納するDictionary(key:Grid名、value:Grid Element)</summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>編集時間を格納するDictionary</summary>
        public static Dictionary<string, int> Cont { get; set; }
        /// <summary>
        /// Creates an empty collection on first read if none is set. Because the property is
        /// static, every instance of this window shares the same rows until the constructor resets
        /// it.
        /// </summary>
        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            get
            {
                if (_SimpleCollection == null)
                    _SimpleCollection = new ObservableCollection<SimpleClass>();
                return _SimpleCollection;
            }
            set { _SimpleCollection = value; }
        }

        /// <summary>
        /// A window handle exists only from this point, so the Win32 style can't be changed
        /// earlier. Clearing WS_SYSMENU removes the system menu together with its close box.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // ウィンドウハンドルを取得
            IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            // 現在のウィンドウスタイルを取得
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // ×ボタンを非表示に
            style = style & ~(0x00010000); // 0x00010000⇒WS_SYSMENU
            // ウィンドウスタイルを上書き
            SetWindowLong(hwnd, GWL_STYLE, style);
        }
        // Scroll位置をリセットする際使用
        public bool IsFirstGridRowLoad = true;

        /// <summary>
        /// SR_ECC.xaml.cs コンストラクタ
        /// </summary>
        public SR_ECC()
        {
            //static変数の初期化
            lastSelectedItem = null;
            // Dropping any rows left by an earlier window means the getter hands back a new empty
            // collection, which dt_grd_Loaded then seeds.
            SimpleCollection = null;
            // Keeps the dictionary Main_cls already holds, or starts empty. AddValueToDic later
            // replaces it with whatever Main_cls returns.
            Wk_btn = Main_cls.Wk_btn ?? new Dictionary<string, string>();

            // These header values are copied once at construction, so later reassignments of the
            // MainWindow statics don't reach this window. Shibu, being a dictionary, refers to the
            // same object as MainWindow.Shibu.
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            //並び順を表す数字に合わせ、左右両方の表題部データカテゴリの対になるDictionaryを作成
            Cont = new Dictionary<string, int>
                {
                    {"hyo", 0},{"eng", 1},{"sok", 2},{"sei", 3},{"sag", 4},{"yua", 5},{"ssa", 6},{"anz", 7},{"kur", 8},{"sgo", 9},{"gas", 10},{"jgy", 11},{"khn", 12}
                };
            // Inverse of Cont: a code maps to its sort index and back, e.g. "sag" → 4 → "sag". An
            // entry added to one dictionary must be added to the other, or a round trip fails with
            // KeyNotFoundException.
            Cont_rev = new Dictionary<int, string>
                {
                    {0, "hyo"},{1, "eng"},{2, "sok"},{3, "sei"},{4, "sag"},{5, "yua"},{6, "ssa"},{7, "anz"},{8, "kur"},{9, "sgo"},{10, "gas"},{11, "jgy"},{12, "khn"}
                };

            // The empty key lets an unselected mark resolve to an empty string. Longer labels are
            // split with Environment.NewLine, and a full-width space indent lines up the second
            // line under the first.
            Kaishu = new Dictionary<string, string>
                {
                    { "", "" },//根幹部選択しない場合
                    { "×", "×：交換" },
                    { "⭙", "⭙：分解" + Environment.NewLine + "　　交換"},//記録上ない
                    { "△", "△：修理" },
                    { "Ａ", "Ａ：調整" },
                    { "Ｔ", "Ｔ：締付" },
                    { "Ｃ", "Ｃ：清掃" },
                    { "Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水" },
                    { "－", "－：該当" + Environment.NewLine + "　　なし" },
                };

            // Each key maps to itself, so a lookup succeeds only for exactly these four names.
            Koufu = new Dictionary<string, string>
                {
                    {"建荷協", "建荷協"},{"建機工","建機工"},{"日本クレーン協会", "日本クレーン協会"},{"ボイラークレーン協会", "ボイラークレーン協会"}
                };

            // Named controls such as grd_hyo and cmb_eng_09_02 are null until InitializeComponent
            // runs, so every step below must come after it.
            InitializeComponent();

            // Also called from Window_SizeChanged, so the scroll height follows every resize.
            Main_cls.SetScrollHeight(this);

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += delegate {
                // Uses the same button name as the temporary-save button, but skips that button's
                // confirmation and completion dialogs.
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer starts only when AutoSave is the string "0". Any other value leaves it
            // created but stopped.
            if (MainWindow.AutoSave == "0") timer.Start();

            // XAML bindings resolve against this window's own properties, such as
            // SimpleCollection.
            this.DataContext = this;

            //電気系統。combboxでセットしてるのでxamlから消す
            cmb_eng_09_02.Items.Add("");//blank
            // Each of the six combo boxes gets the same four items in the same order. Index 0 is
            // the blank entry, so SelectedIndex 0 means no mark.
            cmb_eng_09_02.Items.Add("〇");//circle
            cmb_eng_09_02.Items.Add("×");//cross
            cmb_eng_09_02.Items.Add("－");//dash

            cmb_eng_09_03.Items.Add("");//blank
            cmb_eng_09_03.Items.Add("〇");//circle
            cmb_eng_09_03.Items.Add("×");//cross
            cmb_eng_09_03.Items.Add("－");//dash

            cmb_eng_09_04.Items.Add("");//blank
            cmb_eng_09_04.Items.Add("〇");//circle
            cmb_eng_09_04.Items.Add("×");//cross
            cmb_eng_09_04.Items.Add("－");//dash

            cmb_eng_09_05.Items.Add("");//blank
            cmb_eng_09_05.Items.Add("〇");//circle
            cmb_eng_09_05.Items.Add("×");//cross
            cmb_eng_09_05.Items.Add("－");//dash

            cmb_eng_09_06.Items.Add("");//blank
            cmb_eng_09_06.Items.Add("〇");//circle
            cmb_eng_09_06.Items.Add("×");//cross
            cmb_eng_09_06.Items.Add("－");//dash

            cmb_eng_09_07.Items.Add("");//blank
            cmb_eng_09_07.Items.Add("〇");//circle
            cmb_eng_09_07.Items.Add("×");//cross
            cmb_eng_09_07.Items.Add("－");//dash

            this.WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;
            // Keys are the tab titles, and each value is the Grid holding that tab's controls. The
            // dictionary is static, so each new window overwrites it.
            Grd_list = new Dictionary<string, Grid>
            {
                {"表題部", grd_hyo},{ "エンジン", grd_eng},{ "走行装置", grd_sok},
                { "制動", grd_sei},{ "作業装置", grd_sag},{ "油圧装置", grd_yua},
                { "操作", grd_ssa},{ "安全装置車体関係等", grd_anz},{ "クレーン装置", grd_krn},
                { "総合", grd_sgo},{ "排ガス装置", grd_gas},{ "事業者へ要請等", grd_jgy},
                { "記録表情報", grd_khn}
            };

        }

        /// <summary>
        /// タブ選択時
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Nested selectors such as combo boxes and the DataGrid also raise a bubbling
            // SelectionChanged. This filter lets only the tab control's own event through.
            if (e.Source is TabControl)
            {
                // lastSelectedItem is reset to null in the constructor, so the else branch runs
                // only on the first tab selection of this window.
                if (lastSelectedItem != null)
                {
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    // Only fields left empty after binding are filled from the header values, so
                    // uploaded values are kept.
                    Main_cls.BindUploadData(this);

                    txt_hyo_01_11.Text = txt_hyo_01_11.Text == "" ? Gyosha_No: txt_hyo_01_11.Text;//型式認定番号
                    txt_hyo_01_12.Text = txt_hyo_01_12.Text == "" ? Gyosha_Address: txt_hyo_01_12.Text;//事業場所在地
                    txt_hyo_01_22.Text = txt_hyo_01_22.Text == "" ? Gyosha_Name: txt_hyo_01_22.Text;//事業場名称

                    // The engine-type adjustment runs only for a new record, not for one loaded
                    // from upload data.
                    if (Main_cls.IsNew) //初回のみ
                    {
                        Main_cls.Check_EngType(this);//検査対象者を建・建機工・建荷協リストの指定に基づき変更
                    }
                }

                // Updated after the branch above, so the next selection takes the input-check
                // path. The header must be a Label, or lb is null and the next step throws.
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                Label lb = lastSelectedItem.Header as Label;

                //事業者へ要請等タブ選択時
                string kuni = lb.Content.ToString();
                if (kuni == "事業者へ要請等")
                {
                    // Opening the requests-to-operator tab shows the error list.
                    Main_cls.ShowErrList(this);
                }
            }
        }

        /// <summary>
        /// 架装年月色設定イベント
        /// </summary>
        private void cmb_hyo_01_13_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox CMB = (ComboBox)sender;
            // Depends on a Border named after the combo box with "_border" appended, e.g.
            // "cmb_hyo_01_13_border". A missing Border gives a null reference on the next line.
            Border brd = (Border)this.FindName(CMB.Name + "_border");
            brd.BorderBrush = Brushes.LightGray;
        }

        /// <summary>
        /// Stylus(タッチペン)系Down処理
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point clientPoint = e.GetPosition(RootGrid); // 子階層のGridは指定不可。内部的にPointイベントが発生
            // Stops the stylus press from routing any further.
            e.Handled = true;
        }

        /// <summary>
        /// マウス系Down処理
        /// </summary>
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from stylus input carry a StylusDevice. Returning here means
            // only genuine mouse presses continue.
            if (e.StylusDevice != null)
            {
                // StylusをUpしてくるので（画面端の場合）、（フォーカス時は即発生） Alt+Tab 画面遷移後 or マウスキー入力でマウスダウンイベント発生
                return;
            }

            Point clientPoint = e.GetPosition(RootGrid); // 子階層のGridは指定不可。内部的にPointイベントが発生
        }

        /// <summary>
        /// マルチタッチ系Down処理
        /// </summary>
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint tp = e.GetTouchPoint(RootGrid); // 子階層のGridは指定不可。内部的にPointイベントが発生
        }

        private void cmb_hyo_01_13_Loaded(object sender, RoutedEventArgs e)
        {
            var comboBox = (ComboBox)sender;

            if (comboBox != null)
            {
                // The editable text part exists only once the template is applied, which Loaded
                // guarantees. A non-editable template yields null and is left alone.
                TextBox textbox = comboBox.Template.FindName("PART_EditableTextBox", comboBox) as TextBox;

                if (textbox != null)
                {
                    // Limits typed text to 8 characters.
                    textbox.MaxLength = 8;
                }
            }
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Textbox_Change(txt);

            if (txt.Text != "")
            {
                // Control names follow "txt_" + three-letter category code, e.g. "txt_krn_01_02" →
                // "krn". Names shorter than 7 characters would make Substring throw.
                if (txt.Name.Substring(4, 3) == "krn")
                {
                    // Non-empty text on the crane tab unchecks that tab's whole-tab checkbox.
                    Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
                }
            }

            TabControl tcl = (TabControl)this.FindName("tbc_0001");
            // Marking is skipped when no tab is selected.
            if (tcl.SelectedItem != null)
            {
                dynamic ti = tcl.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            Combo_Change(cmb);

            TabControl tcl = (TabControl)this.FindName("tbc_0001");
            // Unlike Txt_TextChanged, there is no null check here, so ti must be a selected
            // TabItem.
            dynamic ti = tcl.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn50;
            Button btn51;

            Button btn = (Button)sender;

            // Sibling names are built by replacing the last two characters, e.g. "btn_eng_05_01" →
            // "btn_eng_05_50" and "btn_eng_05_51".
            btn50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            btn51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);

                // For "btn_eng_05_01", Substring(4, 7) gives "eng_05_", so the combo is
                // "cmb_eng_05_52".
                ComboBox cmb = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                // When the stored value matches "1", both sibling buttons return to content 0 and
                // the combo is reset to the blank item and disabled.
                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }
            else
            {
                Main_cls.Btn_50_51(btn.Name, this);
            }

            TabControl tcl = (TabControl)this.FindName("tbc_0001");
            dynamic ti = tcl.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            //エンジン電気系統DockPanle検査状態RadioボタンのBackgroundImageを初期化
            var rbtn_iterator = stp_elecControl.Children.OfType<RadioButton>();
            // Resets every radio button's border in the electrical panel before Main_cls applies
            // the engine type.
            foreach (RadioButton child in rbtn_iterator)
            {
                child.BorderBrush = Brushes.LightGray;
            }

            Main_cls.Check_EngType(this);

            // Changing the engine type unchecks the engine tab's whole-tab checkbox.
            Main_cls.Unchk_ZentaiChkbox("eng", this);

            TabControl tcl = (TabControl)this.FindName("tbc_0001");
            dynamic ti = tcl.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";//初期化
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;

            CheckBox chk = (CheckBox)sender;

            string name = chk.Name;
            // Names follow "chk_" + category + "_" + item number, e.g. "chk_eng_05_..." gives type
            // "eng" and strno "05".
            string type = name.Substring(4, 3);
            string strno = name.Substring(8, 2);

            if (strno == "05" && type == "eng")
            {
                // Checking or unchecking engine item 05 clears the chk_eng_0003 checkbox.
                if (chk_eng_0003.IsChecked.GetValueOrDefault())
                {
                    chk_eng_0003.IsChecked = false;//警報装置
                }
            }

            if (chk.IsChecked.GetValueOrDefault())
            {
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(type, strno, this);
            }

            // Engine items 01, 02, 03 and 18 re-run ABC_Error after each change.
            if (strno == "01" || strno == "02" ||strno == "03" || strno == "18")
            {
                if (type == "eng")
                {
                    ABC_Error(this);
                }
            }

            var tcl = (TabControl)this.FindName("tbc_0001");
            var ti = tcl.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Every exception in this handler is caught and discarded, so a failure leaves the
            // screen as it was with no message.
            try
            {
                lbl_errmessage.Content = "";//初期化
                lbl_errmessage.Style = FindResource("NmlMsg") as Style;

                Button bn = (Button)sender;
                string type = bn.Name.Substring(4, 3);
                string strno = bn.Name.Substring(8, 2);

                Unchk_ZentaiChkbox(type, this);
                Main_cls.Btn_Change(bn, this);

                if (strno == "01" || strno == "02" || strno == "03" || strno == "18")
                {
                    if (type == "eng")
                    {
                        ABC_Error(this);
                    }
                }

                // Uses lastSelectedItem instead of querying the tab control. It is null before the
                // first tab selection, and the resulting exception is caught below.
                lastSelectedItem.Tag = "Checked";

            }
            catch (Exception)
            {
            }
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            // Unchecks the whole-tab checkbox for the checkbox's category before the group logic
            // runs.
            Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
            Grp_checked(chk.Name, this);

            TabControl tcl = (TabControl)this.FindName("tbc_0001");
            TabItem ti = tcl.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // Each change here returns the item-05 combo to its blank entry and disables it,
            // whatever the checkbox state.
            var cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;

            // The image follows chk_eng_0003: visible when it is checked, hidden otherwise.
            img_eng_0003.Visibility = chk_eng_0003.IsChecked.GetValueOrDefault() ? Visibility.Visible : Visibility.Hidden;

            if (chk_eng_05_00.IsChecked.GetValueOrDefault())
            {
                chk_eng_05_00.IsChecked = false;//連結緩衝装置
            }

            if (chk_eng_05_11.IsChecked.GetValueOrDefault())
            {
                chk_eng_05_11.IsChecked = false;//スリップ止め措置
            }

            // i runs 1 to 3, so the affected buttons are btn_eng_05_01, btn_eng_05_02 and
            // btn_eng_05_03.
            foreach (var i in Enumerable.Range(1, 3))
            {
                Button btn;
                btn = (Button)this.FindName("btn_eng_05_0" + i.ToString());
                //初期化
                Main_cls.BindBtnContent(btn, 0, this);
                string btnName = btn.Name;

                // Checked: each button is disabled, its stored value becomes "5", and the 50/51
                // buttons get contents 1 and 4. Unchecked: each is re-enabled with "0" and both
                // 50/51 go back to 0.
                if (chk_eng_0003.IsChecked.GetValueOrDefault())
                {
                    btn.IsEnabled = false;

                    AddValueToDic(btnName, "5");

                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                }
                else
                {
                    btn.IsEnabled = true;
                    AddValueToDic(btnName, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            var tcl = (TabControl)this.FindName("tbc_0001");
            var ti = tcl.SelectedItem as TabItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// 検査日色設定
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;

            // DatePickers without a name are skipped entirely, including the tab marking.
            if (dtp.Name != "")
            {
                if (dtp.SelectedDate != null)
                {
                    string gengo = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);

                    // Picker names map to a text box name, e.g. "dtp_hyo_01_05" →
                    // "txt_hyo_01_05_dtp". Names shorter than 13 characters make Substring throw.
                    string cmb_name = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)this.FindName(cmb_name);

                    if (txt != null)
                    {
                        txt.Text = gengo;
                    }
                }
                var tcl = (TabControl)this.FindName("tbc_0001");
                var ti = tcl.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
        }
        private void AddValueToDic(string key, string value)
        {
            // Replaces the static dictionary with the one Main_cls returns rather than changing it
            // in place.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        /// <summary>
        /// 本保存押下時処理
        /// </summary>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;

                if (btn.Name == "btn_print02")//仮保存クリック?
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01") // 本保存クリック?
                {
                    // Set only around the final save, so a close triggered during printing skips
                    // the exit prompt. It is reset afterwards and in the catch, so a failed save
                    // doesn't leave the prompt suppressed.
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

        /// <summary>
        /// タイトルへ戻る
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // メッセージボックスで確認
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine +"よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return; // 「いいえ」：画面維持
            }
            // Left true so Window_Closing neither asks nor calls Application.Current.Shutdown
            // while CloseForm closes this window.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);

            return;
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;

            string msg = "";
            string caption = "";

            // Any other button name leaves msg and caption empty, so the confirmation dialog shows
            // blank.
            switch (btn.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    caption = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    caption = "表題部出力";
                    break;
                default:
                    break;
            }

            // メッセージボックスで確認
            if (MessageBox.Show(msg, caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return; // 「いいえ」：画面維持
            }

            // A false result stops here without the completion message. The auto-save timer calls
            // the same method.
            if (!Main_cls.Print_CSV(btn.Name, this))
            {
                return; // エラー時：画面維持
            }

            switch (btn.Name)
            {
                case "btn_print04": //検査記録表の一時保存
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03": //表題部出力
                    MessageBox.Show("表題部の出力が完了しました。", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                default:
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            // メッセージボックスで確認
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return; // 「いいえ」：画面維持
            }

            Main_cls.HyodaiShow(this);
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;

            // Enter opens the calendar drop-down instead of requiring a click.
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true; // Trueで表示
            }
        }

        /// <summary>
        /// 編集可能なテキストボックスキーアップ
        /// </summary>
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(txt, this);
        }
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }

        /// <summary>
        /// 終了処理(本アプリ)
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // When SkipConfirmation is true, the close goes ahead without a prompt and without
            // calling Shutdown here.
            if (!SkipConfirmation)
            {
                // メッセージボックスで確認
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine +"よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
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
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Main_cls.Txt_LostFocus(txt);
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Main_cls.SetScrollHeight(this);
        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Seeds five rows (i = 0 to 4) only when both the grid and the collection are empty.
            // Because Loaded can fire again on tab switches, this check stops rows from being
            // duplicated.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }

        /// <summary>
        /// 日付クリックイベント
        /// </summary>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            // The tab is marked only when a date was chosen, but the date format is applied either
            // way.
            if (dtp.SelectedDate != null)   // 日付を入力したとき
            {
                dynamic ti = tbc_0001.SelectedItem as TabItem;
                ti.Tag = "Checked";
            }
           ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Called for every row as it loads, and it renumbers the headers of the whole grid
            // each time.
            Main_cls.RowHeaderSett(dt_grd);
        }

        private void cmb_TextChanged(object sender, TextChangedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Any typed edit drops the current selection.
            cmb.SelectedIndex = -1;
        }
    }
}
