/*
 * Code-behind for a maximized WPF window built around the tab control tbc_0001. The constructor
 * resets the static state left by any earlier instance, copies values from MainWindow into static
 * properties, builds lookup dictionaries and, when MainWindow.AutoSave is "0", starts a timer that
 * saves through Print_CSV. Most input handlers read a section code from characters 4–6 of the
 * sender's name and an item number from characters 8–9, pass the work to Main_cls helpers, and
 * then set the selected tab's Tag to "Checked". SkipConfirmation links the print and
 * return-to-title buttons with Window_Closing, which otherwise asks before closing and shuts the
 * application down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using static renbevia.Main_cls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Security.Policy;

namespace renbevia
{
    /// <summary>
    /// SR_FP.xaml の相互作用ロジック
    /// </summary>

    public partial class SR_FP : Window
    {
        /// <summary>
        /// When true, Window_Closing shows no prompt and does not call Shutdown. Button2_Click sets
        /// it before CloseForm, and Button_Err_Click sets it only for the duration of the "本"
        /// print.
        /// </summary>
        public bool SkipConfirmation = false;
        /// <summary>
        /// Null until the first tab selection, so the selection handler can tell the first
        /// selection, which binds uploaded data, from later ones, which run InputCheck. Because it
        /// is static, the constructor clears it for each new window.
        /// </summary>
        public static TabItem lastSelectedItem = null;
        /// <summary>
        /// Static, so each constructor replaces the reference with a new timer.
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

        public static string Seizo_no { get; set; }

        /// <summary>
        /// These static copies are filled from MainWindow in the constructor, so reading them
        /// through SR_FP returns the values of the most recently constructed window.
        /// </summary>
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }

        public Dictionary<string, string> Shibu { get; set; }
        public static Dictionary<string, string> Wk_btn { get; set; }
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Section code to tab index, 0 through 8. Cont_rev holds the inverse, so a new section
        /// must be added to both, e.g. "snk"→4 and 4→"snk".
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        public Dictionary<string, string> Kaishu { get; set; }

        /// <summary>
        /// Setting null, as the constructor does, makes the next get return a fresh empty
        /// collection, which lets dt_grd_Loaded see a count of 0 and seed rows again.
        /// </summary>
        public static ObservableCollection<SimpleClass> SimpleCollection
        {
            get
            {
                if (_simpleCollection == null)
                {
                    _simpleCollection = new ObservableCollection<SimpleClass>();
                }
                return _simpleCollection;
            }
            set
            {
                _simpleCollection = value;
            }
        }

        /// <summary>
        /// Runs once the native window handle exists, which is why the style is changed here and
        /// not in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var handle = new WindowInteropHelper(this).Handle;
            // Reads the current style so that only the one bit below is cleared and every other
            // style bit is written back unchanged.
            int style = GetWindowLong(handle, GWL_STYLE);

            // WS_MAXIMIZEBOXフラグを無効にする
            style = style & ~0x00010000;

            SetWindowLong(handle, GWL_STYLE, style);
        }


        /// <summary>
        /// Statics are reset before InitializeComponent, but Grd_list is built last because the
        /// grd_* fields stay null until InitializeComponent has run.
        /// </summary>
        public SR_FP()
        {
            lastSelectedItem = null;
            SimpleCollection = null;
            // Falls back to an empty dictionary so later lookups on Wk_btn never meet a null
            // reference.
            Wk_btn= Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Same mapping that the Cont property comment describes; keep it in step with Cont_rev
            // below.
            Cont = new Dictionary<string, int>
            {
                {"hyo",0},
                {"aug",1},
                {"yua",2},
                {"ssa",3},
                {"snk",4},
                {"kst",5},
                {"sgo",6},
                {"jgy",7},
                {"khn",8},
            };
            Cont_rev = new Dictionary<int, string>
            {
                {0,"hyo" },
                {1,"aug" },
                {2,"yua" },
                {3,"ssa" },
                {4,"snk" },
                {5,"kst" },
                {6,"sgo" },
                {7,"jgy" },
                {8,"khn" },
            };
            // Maps a symbol to its label text. Some labels use Environment.NewLine plus full-width
            // spaces to indent a second line, and the empty key maps to an empty label so a blank
            // value still has an entry.
            Kaishu = new Dictionary<string, string>
            {
                {"","" },{"×","×：交換" },{"⭙","⭙：分解"+Environment.NewLine+"　　交換" },{"△","△：修理" },
                {"Ａ","Ａ：調整" }, {"Ｔ","Ｔ：締付" }, {"Ｃ","Ｃ：清掃" }, {"Ｌ","Ｌ：給油"+Environment.NewLine+"　　水" },{"－","－：該当"+Environment.NewLine+"　　なし" },
            };
            InitializeComponent();
            ConnectEvents();
            Main_cls.SetScrollHeight(this);
            timer = new DispatcherTimer();
            // The interval is in minutes, so a value of 5 gives a tick every five minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Saves under the same name that Button4_Click uses for temporary save, but shows no
            // confirmation or completion box, and ignores the result.
            timer.Tick += (sender, e) =>
            {
                //自動保存
                Print_CSV("btn_print04", this);
            };
            // Any value other than "0" leaves the timer created but stopped.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Lets XAML bindings resolve against this window's own properties, such as
            // SimpleCollection and Shibu.
            this.DataContext = this;
            WindowState = WindowState.Maximized; // 画面の最大化
            SizeToContent = SizeToContent.WidthAndHeight;
            // Keys are tab captions. "事業者へ要請等" is also the text the selection handler compares
            // against the tab header.
            Grd_list = new Dictionary<string, Grid>
            {
                {"表題部",grd_hyo },{"作業装置",grd_aug }, {"油圧装置",grd_yua }, {"操作装置",grd_ssa }, {"安全装置・車体関係等",grd_snk },
                {"下部走行車体関係等",grd_kst }, {"総合",grd_sgo }, {"事業者へ要請等",grd_jgy }, {"記録表情報",grd_khn }
            };

        }
        /// <summary>
        /// SelectionChanged bubbles up from ComboBoxes and DataGrids inside the tabs, so the
        /// e.Source check limits the save-and-switch logic to real tab changes.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl)
            {

                // SelectedItem already points at the new tab here, while lastSelectedItem still
                // holds the tab being left.
                if (lastSelectedItem != null)
                {
                    // lastSelectedItemにデータ保存処理
                    InputCheck(this, false);
                }
                else
                {
                    // First selection only: record the tab and bind uploaded data instead of
                    // running an input check.
                    lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                    BindUploadData(this);
                    var tit = IsNew;
                }
                // From here on the new tab is current. Its Header must be a Label with non-null
                // Content, or the next two lines throw.
                lastSelectedItem = tbc_0001.SelectedItem as TabItem;
                Label lbl = lastSelectedItem.Header as Label;
                string tabname = lbl.Content.ToString();
                // Opening this tab refreshes the error list shown on it.
                if (tabname == "事業者へ要請等")
                {
                    ShowErrList(this);
                }
            }
        }
        /// <summary>
        /// Marks stylus presses as handled so they stop routing further.
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point pointDown = e.GetPosition(this.RootGrid);
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A non-null StylusDevice means this mouse event was promoted from stylus input, which
            // StylusDown already handled.
            if (e.StylusDevice != null)
                return;
            Point pointDown = e.GetPosition(this.RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint pointDown = e.GetTouchPoint(this.RootGrid); // 座標取得

        }
        /// <summary>
        /// Sender names follow a fixed layout. For example, "btn_eng_01_xx" gives tb "eng" and
        /// tb_mei "01". Names shorter than 10 characters make Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
            Button btn = (Button)sender; // 選択した項目番号(ボタンオブジェクト)

            string tb = btn.Name.Substring(4, 3);// aug,sgoを取得
            string tb_mei = btn.Name.Substring(8, 2);// 002から00だけ取る
            // 0.5と5.1が入っているときに非活性になる奴を実行する
            Unchk_ZentaiChkbox(tb, this);

            Btn_Change(btn, this);
            //装置のみ実行
            if (tb_mei == "01" || tb_mei == "02" || tb_mei == "03" || tb_mei == "20")
            {
                // ABC_Error runs only for the eng section, and only for items 01, 02, 03 and 20.
                if (tb == "eng")
                {
                    ABC_Error(this);
                }
            }
            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";

        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Combo_Change(cmb);
            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        /// <summary>
        /// Ignores the sender. Any checkbox wired here resets cmb_eng_05_52 to its first entry and
        /// disables it.
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            ComboBox cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;
            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox Txt = (TextBox)sender;
            // Textbox_Change runs only for item number "00". The Substring call needs names of at
            // least 10 characters.
            if (Txt.Name.Substring(8, 2) == "00")
            {
                Textbox_Change(Txt);
            }
            //テキストボックスが入力された時、チェックボックスを有効化なら実行する
            if (Txt.Text != "")
            {
                if (Txt.Name.Substring(4, 3) == "eng")
                {
                    Unchk_ZentaiChkbox(Txt.Name.Substring(4, 3), this);
                }

            }

            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        /// <summary>
        /// Same name decoding as Button_Click.
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            // エラーテキスト初期化

            lbl_errmessage.Content = "";
            lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;

            CheckBox chk = (CheckBox)sender; // 選択した項目番号(ボタンオブジェクト)
            string chk_nm = chk.Name;
            string tb = chk_nm.Substring(4, 3);// aug,sgoを取得
            string tb_mei = chk_nm.Substring(8, 2);// 002から00だけ取る
            // IsChecked is nullable, so an indeterminate (null) state takes the else branch just
            // as unchecked does.
            if (chk.IsChecked == true)
            {
                Chk_Checkbox(chk, this);


            }
            else
            {
                Unchk_Checkbox(tb, tb_mei, this);

            }

            //装置のみ実行
            if (tb_mei == "01" || tb_mei == "02" || tb_mei == "03" || tb_mei == "20")
            {
                if (tb == "eng")
                {
                    ABC_Error(this);
                }
            }
            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        /// <summary>
        /// Unchk_ZentaiChkbox runs on the section code before Grp_checked receives the full control
        /// name.
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)

        {
            CheckBox chk = (CheckBox)sender;
            // 0.5、5.1チェック時全部非活性
            Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);

            Grp_checked(chk.Name, this);

            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        /// <summary>
        /// Copies the picked date into the matching text box. For example, "dtp_hyo_01_01" →
        /// Substring(4,9) "hyo_01_01" → "txt_hyo_01_01_dtp". Names shorter than 13 characters
        /// throw, and a missing text box is skipped silently.
        /// </summary>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;
            if (dtp.SelectedDate.HasValue)
            {
                // キーボード入力をhyo欄に表示する
                string date = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                string txt_nm = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                TextBox txt = (TextBox)this.FindName(txt_nm);
                if (txt != null)
                {
                    txt.Text = date;
                }


            }
            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        /// <summary>
        /// The sibling buttons are found by replacing the last two characters of the name. For
        /// example, "btn_eng_05_50" gives "btn_eng_05_50" and "btn_eng_05_51", and the combo
        /// becomes "cmb_" + "eng_05_" + "52" = "cmb_eng_05_52".
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {

            Button btn = (Button)sender;
            Button btn50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            Button btn51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            // When the dictionary holds "1" for this button, both buttons are reset to content 0
            // and the 52 combo is cleared and disabled. Otherwise the section is refreshed and
            // Main_cls.Btn_50_51 takes over.
            if (Main_cls.ChkDicVal(btn.Name, "1", true)) //btnチェック済み取消ボタン部分
            {
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);

                //5.2非活性
                ComboBox cmb = (ComboBox)this.FindName("cmb_" + (btn.Name.Substring(4, btn.Name.Length - 6) + "52"));
                // The combo must exist under the derived name, otherwise this line throws
                // NullReferenceException.
                cmb.SelectedIndex = 0;
                cmb.IsEnabled = false;
            }

            else //btn未チェックの時、中の項目を活性化する
            {
                Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(btn.Name, this);
            }

            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }

        /// <summary>
        /// DropDownClosed fires even when the selection did not change, so closing the list alone
        /// still refreshes the section and marks the tab.
        /// </summary>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            //コンボボックスが選択された時、チェックボックスを有効化なら実行する
            ComboBox Cmb = (ComboBox)sender;
            Unchk_ZentaiChkbox(Cmb.Name.Substring(4, 3), this);

            //発生有無で有を選択したときにタブをチェック済みにする
            TabControl tbc = (TabControl)this.FindName("tbc_0001");
            TabItem selectedTab = tbc.SelectedItem as TabItem;
            selectedTab.Tag = "Checked";
        }


        // 辞書に追加するメソッド
        private void AddValueToDic(string key, string value)
        {
            // Replaces Wk_btn with whatever dictionary Main_cls.AddValueToDic returns, rather than
            // changing the current one.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                // Button names other than btn_print02 and btn_print01 do nothing.
                if (btn.Name == "btn_print02")
                {
                    Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {
                    // Closing the window while the final print runs then skips the exit prompt.
                    // The flag is cleared afterward, and the catch also clears it when the print
                    // throws.
                    SkipConfirmation = true;
                    Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                SkipConfirmation = false;
                // エラーが発生しても何もしない
            }
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
            {
                return;
            }
            // Suppresses the exit prompt that Window_Closing would otherwise show once CloseForm
            // closes this window.
            SkipConfirmation = true;
            CloseForm(this);
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            string messader = "";
            string title = "";
            switch (btn.Name)
            {
                case "btn_print04":
                    messader = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    title = "一時保存";
                    break;
                case "btn_print03":
                    messader = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    title = "表題部出力";
                    break;
            }
            if (System.Windows.MessageBox.Show(messader, title, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
            {
                return;
            }

            // When Print_CSV returns false, no completion message is shown.
            if (!Print_CSV(btn.Name, this)) { return; }
            switch (btn.Name)
            {
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
            {
                return;
            }
            HyodaiShow(this);
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            Chk_gainai_click(chk, this);
        }

        /// <summary>
        /// Only the Enter key is acted on. Other keys continue to the DatePicker untouched, and the
        /// tab is marked only on Enter.
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enterキーが押された場合のみ、カレンダーを開く
            DatePicker dtp = (DatePicker)sender;
            if (e.Key == Key.Return)
            {
                dtp.IsDropDownOpen = true;


                if (dtp.SelectedDate.HasValue)
                {
                    // キーボード入力をhyo欄に表示する
                    string date = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                    // Uses the same text box naming as dtp_hyo.
                    string txt_nm = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    TextBox txt = (TextBox)this.FindName(txt_nm);
                    if (txt != null)
                    {
                        txt.Text = date;
                    }


                }
                //発生有無で有を選択したときにタブをチェック済みにする
                TabControl tbc = (TabControl)this.FindName("tbc_0001");
                TabItem selectedTab = tbc.SelectedItem as TabItem;
                selectedTab.Tag = "Checked";

            }
        }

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

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // SkipConfirmation が false の場合に確認メッセージを表示
            if (!SkipConfirmation)
            {
                // MessageBoxで確認を求める
                if (System.Windows.MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
                {
                    // キャンセルが選択された場合はウィンドウを閉じない
                    e.Cancel = true;
                }
                else
                {
                    // 「はい」が選択された場合はプログラムを終了
                    App.Current.Shutdown();
                }
            }

        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Same recalculation as in the constructor, repeated after every resize.
            Main_cls.SetScrollHeight(this);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox item = (TextBox)sender;
            Main_cls.Txt_LostFocus(item);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox item = (TextBox)sender;
            Main_cls.Txt_KeyUp(item, e.Key);
        }
        /// <summary>
        /// Loaded can fire again when the grid's tab is shown again. Seeding only when both the
        /// grid and the collection are empty keeps five rows (items 0 to 4) from being added twice.
        /// </summary>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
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
            var item = (DatePicker)sender;
            // Unlike dtp_hyo, the tab is marked only when a date was actually chosen. The format
            // is applied in every case.
            if (item .SelectedDate.HasValue)
            {
                TabItem selectedTab = tbc_0001.SelectedItem as TabItem;
                selectedTab.Tag = "Checked";
            }
            //formatを合わせるメソッド発動
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Passes the shared collection and the grid so Main_cls can change the rows behind the
            // menu command.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
            
        }

        /// <summary>
        /// Runs for every row that loads and resets the headers of the whole grid each time.
        /// </summary>
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            //行ヘッダを氏名三列目と項目へ
            Main_cls.RowHeaderSett(dt_grd);
        }
    }

}
