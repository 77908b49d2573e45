/*
 * Code-behind for a maximized, tabbed entry window. The constructor copies session values from
 * MainWindow into static properties, builds lookup tables, fills fixed combo boxes, starts an
 * optional autosave timer and maps tab header texts to their grids. Most control handlers read a
 * group code and an item code out of the sender's name, hand the work to Main_cls, and then tag
 * the selected tab with "Checked" to mark it as edited. The first tab selection loads data and
 * later ones run Main_cls.InputCheck. SkipConfirmation lets printing and return-to-title close the
 * window without the exit prompt that Window_Closing otherwise shows before shutting the
 * application down.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Interop;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace renbevia
{
    /// <summary>
    /// sr_hl.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_HL : Window
    {
        #region プロパティ

        /// <summary>
        /// Static copies of MainWindow values, overwritten by every constructor call, so they
        /// always hold the values of the window built most recently.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }

        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }

        /// <summary>
        /// Replaced wholesale by AddValueToDic with whatever Main_cls.AddValueToDic returns, so it
        /// is never edited in place here.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Maps a three-letter group code to a tab position, for example "eng" to 1; Cont_rev holds
        /// the same 15 pairs inverted, so any change must be made in both tables.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }

        /// <summary>
        /// Keyed by a single mark; each value repeats the mark before a label, some split over two
        /// lines with Environment.NewLine and a full-width indent, and the empty key maps to an
        /// empty string.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        /// <summary>
        /// While true, Window_Closing returns at once without asking the user to confirm exit.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Style index used with GetWindowLong and SetWindowLong to read and write the window's
        /// style bits.
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// Null until this window's first tab selection; tbc_0001_SelectionChanged_1 uses null to
        /// tell the data-loading first selection from later ones, so the constructor resets it.
        /// </summary>
        public static TabItem lastSelectedItem = null;

        /// <summary>
        /// Static, so each new window replaces the field with its own timer.
        /// </summary>
        public static DispatcherTimer timer;

        public static ObservableCollection<Main_cls.SimpleClass> _simpleCollection = null;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                // Lazily creates an empty collection on first read, so setting it to null makes
                // the next read return a fresh, empty collection.
                return _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>());
            }
            set
            {
                _simpleCollection = value;
            }
        }

        #endregion

        #region メソッド
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // The window handle exists only once the source is initialized, which is why the style
            // change is done here rather than in the constructor.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;

            // Read, clear one bit, write back: this keeps every other style bit the window already
            // had.
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // 最大化ボタンを無効化
            style &= ~0x00010000;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }
        #endregion
        public SR_HL()
        {

            // These statics outlive any single window, so they are cleared before a new window
            // starts using them.
            lastSelectedItem = null;

            SimpleCollection = null;

            // Falls back to an empty dictionary when Main_cls has none yet, so later lookups never
            // meet a null.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();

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
                {"ddk",2},
                {"kho",3},
                {"kku",4},
                {"sag",5},
                {"yua",6},
                {"ssa",7},
                {"anz",8},
                {"out",9},
                {"sti",10},
                {"sgo",11},
                {"gas",12},
                {"jgy",13},
                {"khn",14}
            };

            Cont_rev = new Dictionary<int, string>
            {
                {0,"hyo"},
                {1,"eng"},
                {2,"ddk"},
                {3,"kho"},
                {4,"kku"},
                {5,"sag"},
                {6,"yua"},
                {7,"ssa"},
                {8,"anz"},
                {9,"out"},
                {10,"sti"},
                {11,"sgo"},
                {12,"gas"},
                {13,"jgy"},
                {14,"khn"}
            };

            Kaishu = new Dictionary<string, string>
            {
                {"","" },
                {"×","×：交換" },
                {"⭙","⭙：分解" + Environment.NewLine + "　　交換" },
                {"△","△：修理" },
                {"Ａ","Ａ：調整" },
                {"Ｔ","Ｔ：締付" },
                {"Ｃ","Ｃ：清掃" },
                {"Ｌ","Ｌ：給油" + Environment.NewLine + "　　水" },
                {"－","－：該当" + Environment.NewLine + "　　なし" },
            };

            // Must run before any named control (the combo boxes, grd_hyo and the rest) is
            // touched, because those fields are null until the XAML is loaded.
            InitializeComponent();

            Main_cls.SetScrollHeight(this);

            //DBを更新するタイマーを開始
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Autosave calls the same Print_CSV path as the save button btn_print04, but without
            // its confirmation prompt or success message.
            timer.Tick += (sender, e) =>
            {
                //自動保存
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer runs only when AutoSave is exactly "0"; any other value leaves it stopped.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Binding in the XAML resolves against this window's own properties, such as
            // SimpleCollection.
            this.DataContext = this;

            //ドロップダウンリスト値追加
            cmb_eng_09_01.Items.Add("");
            // All six combo boxes get the same four entries, with the blank entry at index 0.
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

            Grd_list = new Dictionary<string, Grid>
            {
                {"表題部",grd_hyo },
                {"エンジン\n(D・G)",grd_eng },
                {"電動機",grd_ddk },
                {"下部走行\n体(ホイール)",grd_kho },
                {"下部走行\n体(クローラ)",grd_kku },
                {"作業装置",grd_sag },
                {"油圧装置",grd_yua },
                {"操作",grd_ssa },
                {"安全装置",grd_anz },
                {"アウト\nリガー",grd_out },
                {"車体関係",grd_sti },
                {"総合",grd_sgo },
                {"排ガス\n装置",grd_gas },
                {"事業者へ\n要請等",grd_jgy },
                {"記録表\n情報",grd_khn },
            };
        }

        #region イベント

        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from combo boxes and grids inside the tabs, so only
            // events raised by the TabControl itself are handled.
            if (e.Source is TabControl)
            {
                // Every selection after the first validates input; the first one loads the data
                // instead and, for a new record, runs the engine-type setup.
                if (lastSelectedItem != null)
                {
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    //点検記録表の初回表示データー取得
                    Main_cls.BindUploadData(this);

                    //【点検表】の初回表示
                    if (Main_cls.IsNew)
                        Main_cls.Check_EngType(this);
                }

                lastSelectedItem = tbc_0001.SelectedItem as TabItem;

                // Assumes every tab header is a Label; any other header type gives a null here and
                // throws on the next line.
                Label lb = lastSelectedItem.Header as Label;

                string taball = lb.Content.ToString();

                // Opening this one tab refreshes its error list every time it is selected.
                if (taball == "事業者へ\n要請等")
                {
                    Main_cls.ShowErrList(this);
                }
            }
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // 座標を取得
            Point pt = e.GetPosition(RootGrid);

            // イベントは処理済みとする
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from stylus input carry a StylusDevice, so they are ignored
            // here and only real mouse clicks go on.
            if (e.StylusDevice != null)
            {
                // スタイラスからのイベントの場合、何もしない
                return;
            }
            // 座標を取得
            Point pt = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // 座標を取得
            TouchPoint pt = e.GetTouchPoint(RootGrid);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

            Button btn = (Button)sender;

            //表示リストのキー
            string Bunrui_Name = btn.Name.Substring(4, 3);

            //釦の名前から部品番号を抽出
            string Code_Name = btn.Name.Substring(8, 2);

            //該当事業区分以外のチェックを外す
            Main_cls.Unchk_ZentaiChkbox(Bunrui_Name, this);

            //釦の状態を変更
            Main_cls.Btn_Change(btn, this);

            //部品コードが１２０３２１の場合に、かつエンジングループ場合
            if (Code_Name == "01" || Code_Name == "02" || Code_Name == "03" || Code_Name == "21")
            {
                if (Bunrui_Name == "eng")
                    //エンジンエラーチェック処理
                    Main_cls.ABC_Error(this);
            }

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {

            ComboBox cmb = (ComboBox)sender;

            Main_cls.Combo_Change(cmb);

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";
        }

        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //ＲＰＭ確認不可の場合、値取得が「非同期」の為,先にチェック等を入れた後に再チェックしている
            //ＲＰＭ確認不可チェック時は、「定格回転数(回/min)」「最高回転数(回/min)」はブランクとする
            ComboBox cmb_WK = (ComboBox)this.FindName("cmb_eng_05_52");
            // The combo is reset to its first (blank) entry and disabled on every call, whatever
            // the state of chk_eng_0003.
            cmb_WK.SelectedIndex = 0;
            cmb_WK.IsEnabled = false;

            //画像表示・非表示
            img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? Visibility.Visible : Visibility.Hidden;

            //RPメータ２個とEPSモードはチェックを外す
            if (chk_eng_05_00.IsChecked == true)
                chk_eng_05_00.IsChecked = false;

            if (chk_eng_05_11.IsChecked == true)
                chk_eng_05_11.IsChecked = false;

            //定格回転数、最大回転数、RPM、EPSモード釦の処理
            foreach (int i in Enumerable.Range(1, 4))
            {
                //i値の一致した釦を取得
                Button btn_WK = (Button)this.FindName("btn_eng_05_0" + i);
                string btn_Name = btn_WK.Name;

                //釦の内容変更
                Main_cls.BindBtnContent(btn_WK, 0, this);

                if (chk_eng_0003.IsChecked == true)
                {
                    //chk_eng_0003がチェックされている場合,文書作成時[５：点検対象外]
                    btn_WK.IsEnabled = false;
                    // Stores "5" for this button name when chk_eng_0003 is checked and "0"
                    // otherwise, replacing Wk_btn each time.
                    AddValueToDic(btn_Name, "5");
                    // These two calls do not depend on i, so repeating them on each pass leaves
                    // the same final content.
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);

                    //釦の背景色変更,ドロップダウンリストの項目をブランクにする
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    //上記以外の場合,文書作成時[０：点検なし]
                    btn_WK.IsEnabled = true;
                    AddValueToDic(btn_Name, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {

            TextBox txt = (TextBox)sender;

            //部品番号が00の場合のみ
            if (txt.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(txt);
            }

            //チェック漏れの処理
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            //画面表示初期化
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

            CheckBox chk = (CheckBox)sender;

            //チェックボックスの名前
            string Name = chk.Name;

            //EPSモードを除く（※）場合
            //※chk_eng_05_11以外（RPM記録不可の場合のみ使用のチェックの場合）行わない
            //釦の名前から部品番号を抽出
            string Bunrui_Name = Name.Substring(4, 3);
            string Code_Name = Name.Substring(8, 2);

            // Checking or unchecking an "eng" item-05 box always clears chk_eng_0003, the other
            // side of the exclusion kept in Chk_Checked.
            if (Code_Name == "05" && Bunrui_Name == "eng")
            {

                //ＲＰＭ確認不可チェック時位は「定格回転数(回/min)」「最高回転数(回/min)」はブランクとする
                if (chk_eng_0003.IsChecked == true)
                    chk_eng_0003.IsChecked = false;
            }

            // A check runs Chk_Checkbox on this box; an uncheck clears by group and item code
            // through Unchk_Checkbox.
            if ((bool)chk.IsChecked)
            {
                //チェックがついた場合 チェックされた名前を取得し、かぶった部分のチェックボックをはずし、自分自身をtrueにする
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                Main_cls.Unchk_Checkbox(Bunrui_Name, Code_Name, this);
            }

            //部品コードが１２０３２１の場合に、かつエンジングループ場合
            if (Code_Name == "01" || Code_Name == "02" || Code_Name == "03" || Code_Name == "21")
            {
                if (Bunrui_Name == "eng")
                    //エンジンエラーチェック処理
                    Main_cls.ABC_Error(this);
            }
            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {

            CheckBox chk = (CheckBox)sender;

            //文書作成対象以外のチェックを外す
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);

            //日付の場合の処理 各項目１日目を設定する
            Main_cls.Grp_checked(chk.Name, this);

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";
        }

        /// <summary>
        /// 表題部以外の日付選択変更
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {

            DatePicker dtp = (DatePicker)sender;

            // With no date chosen, the paired text box is left as it is, but the tab is still
            // marked as edited.
            if (dtp.SelectedDate.HasValue)
            {

                string str_wk = Main_cls.Dtp_Change(dtp.SelectedDate.Value);

                // Builds the paired text box name from nine characters of the picker's name:
                // "dtp_sag_01_02" gives "txt_sag_01_02_dtp".
                string txt_name = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";

                TextBox txt_WK = (TextBox)this.FindName(txt_name);

                // FindName returns null when no text box has that name, and then nothing is
                // written.
                if (txt_WK != null) { txt_WK.Text = str_wk; }
            }

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";
        }

        /// <summary>
        /// エンジン種類チェック時
        /// </summary>
        private void Check_EngType(object sender, RoutedEventArgs e)
        {

            //stp_elecControl内のラジオボタンの枠線の色をデフォルトに戻す
            var rdos = stp_elecControl.Children.OfType<RadioButton>();

            // Every radio button in stp_elecControl gets the default LightGray border back before
            // the engine-type logic runs again.
            foreach (RadioButton rdo in rdos)
            {
                rdo.BorderBrush = Brushes.LightGray;
            }

            //エンジン種類チェック時処理
            Main_cls.Check_EngType(this);

            //文書作成対象以外のチェックを外す
            Main_cls.Unchk_ZentaiChkbox("eng", this);

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";

        }

        private void cmb_DropDownClosed(object sender, EventArgs e)
        {

            ComboBox cmb = (ComboBox)sender;

            //文書作成対象以外のチェックを外す
            Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);

            //編集されたフラグ
            TabControl tbc_WK = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_WK = tbc_WK.SelectedItem as TabItem;
            tbi_WK.Tag = "Checked";

        }
        private void AddValueToDic(string key, string value)
        {
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        #endregion

        #region ユーザーコントロール用
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                Button btn = (Button)sender;

                // btn_print02 prints the provisional record and btn_print01 the final one; any
                // other button name does nothing.
                if (btn.Name == "btn_print02")
                {

                    //帳票出力準備処理
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {

                    // The flag stays true only while Main_Print runs, so a close raised during
                    // printing skips the exit prompt.
                    SkipConfirmation = true;

                    //帳票出力準備処理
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
            //タイトルに戻る処理
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？",
                "タイトルに戻る",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            // Set before CloseForm so the Closing event it raises does not show a second prompt;
            // the flag is not reset afterwards.
            SkipConfirmation = true;

            Main_cls.CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {

            Button btn = (Button)sender;

            //saveの場合
            string Msg_Text = "";
            string Btn_Text = "";

            // The name picks the prompt text; the second switch picks the matching success
            // message.
            switch (btn.Name)
            {
                case "btn_print04":
                    Msg_Text = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    Btn_Text = "一時保存";
                    break;
                case "btn_print03":
                    Msg_Text = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    Btn_Text = "表題部出力";
                    break;
                default:
                    break;
            }
            //実行確認メッセージ
            if (MessageBox.Show(Msg_Text,
                Btn_Text,
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            //ファイル出力処理
            if (Main_cls.Print_CSV(btn.Name, this) == false)
                return;

            switch (btn.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。",
                        "検査記録表保存",
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました",
                        "表題部出力",
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                    break;
                default:
                    return;
            }

        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            //表題部の情報を取込みます
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？",
          "表題部取込",
          MessageBoxButton.YesNo,
          MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return;
            }

            //表題部の情報を取込む
            Main_cls.HyodaiShow(this);
        }

        private void dtp_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

            DatePicker dtp = (DatePicker)sender;
            //改行された場合
            if (e.Key == System.Windows.Input.Key.Return)
            {
                //カレンダー表示する
                dtp.IsDropDownOpen = true;
            }
        }

        private void txt_dtp_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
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
        /// 該当なしチェック処理
        /// </summary>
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

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (SkipConfirmation)
                return;
            else
            {
                //実行確認メッセージ
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                     "アプリ終了",
                     MessageBoxButton.YesNo,
                     MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    // Cancelling keeps the window open; answering Yes shuts down the whole
                    // application, not just this window.
                    e.Cancel = true;
                    return;
                }

                //アプリケーション終了処理
                System.Windows.Application.Current.Shutdown();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Scroll height is worked out again from the new window size, as the constructor does
            // once at startup.
            Main_cls.SetScrollHeight(this);
        }
        #endregion

        #region データグリッド 【事業者への要請等】
        /// <summary>
        /// データグリッドのロード時
        /// </summary>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once; seeding five rows (indexes 0 to 4) only while both
            // the grid and the collection are empty keeps rows from being duplicated.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }

        }

        /// <summary>
        /// カレンダークローズ時
        /// </summary>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;

            // Only a chosen date marks the tab as edited; the date format is applied even when
            // none was chosen.
            if (dtp.SelectedDate.HasValue)
            {

                //編集されたフラグ
                TabItem tbi_WK = tbc_0001.SelectedItem as TabItem;
                tbi_WK.Tag = "Checked";
            }

            //日付入力可能桁数取得
            Main_cls.ApplyDateFormat((DatePicker)sender);

        }


        #region データグリッドの編集削除追加メニューのイベント
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The shared SimpleCollection and dt_grd are passed so that edits, deletes and
            // additions from the menu change the grid's bound rows.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }
        /// <summary>
        /// 行ヘッダ設定処理
        /// </summary>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs once for each row loaded and applies the headers to the whole grid every time.
            Main_cls.RowHeaderSett(dt_grd);
        }
        #endregion

        #endregion データグリッド
    }
}
