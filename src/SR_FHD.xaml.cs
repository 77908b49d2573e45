/*
 * Drives a full-screen WPF inspection-record window with several tabs. The constructor copies
 * shared values from MainWindow's static members, builds the lookup tables and calls
 * Sheet_Xaml.Init, and can start an auto-save timer. Most event handlers read keys from fixed
 * positions in control names (for example "btn_eng_01_10" gives container "eng" and tab key "01"),
 * pass the work to Main_cls, and then set the selected tab's Tag to "Checked" to mark it as
 * edited. Closing is controlled by SkipConfirmation: the print and return-to-title paths set it so
 * that Window_Closing neither prompts nor shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace renbevia
{
    /// <summary>
    /// SR_FHD.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_FHD : Window
    {
        /// <summary>
        /// Set to true only around the final print and the return-to-title close, so that
        /// Window_Closing lets the window close without a prompt and without calling
        /// Application.Current.Shutdown.
        /// </summary>
        public bool SkipConfirmation = false;
        //dictionary値用のプロパティ化
        public static string Seizo_no { get; set; }
        /// <summary>
        /// These static copies of MainWindow's values are refreshed by each new SR_FHD constructor,
        /// so the latest window's values are the ones that persist.
        /// </summary>
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Starts as Main_cls.Wk_btn, or as an empty dictionary when that is null, and
        /// AddValueToDic replaces it with whatever Main_cls returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Maps each tab's header text to its Grid, in the same order as the indices in Cont.
        /// </summary>
        public static Dictionary<string, System.Windows.Controls.Grid> Grd_list { get; set; }
        /// <summary>
        /// Cont and Cont_rev are exact inverses, so for example "nen" maps to 2 and 2 maps back to
        /// "nen"; any change must be made in both.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// Null means no tab has been shown yet, which makes the first SelectionChanged do the
        /// initial binding instead of running the input check. The constructor resets it because
        /// the field is static.
        /// </summary>
        public static System.Windows.Controls.TabItem lastSelectedItem;
        /// <summary>
        /// Static, so each constructed window replaces the reference with its own timer.
        /// </summary>
        public static System.Windows.Threading.DispatcherTimer timer;
        //20190308datagridサンプル

        public static System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass> _simpleCollection;

        public static System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                // Created lazily on first read. Because the constructor assigns null, the next
                // read on a new window produces a fresh empty collection instead of the rows left
                // by an earlier window.
                return _simpleCollection ?? (_simpleCollection
                    = new System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass>());
                //とりあえずnewしちゃった
            }
            set
            {
                _simpleCollection = value as System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass>;
            }
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        //SetWindowLong関数
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        //ウィンドウスタイル「SysMenu」の値
        private const int GWL_STYLE = -16;
        /// <summary>
        /// Clearing bit 16 (0x00010000) removes the title-bar system menu together with its caption
        /// buttons, so the window can only be left through Button2_Click or a closing that
        /// Window_Closing confirms.
        /// </summary>
        private const int WS_SYSMENU = 0x00010000;
        //フォームのソースが初期化された後に呼び出されるイベント
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call comes first. The window handle from WindowInteropHelper exists only
            // once the source is initialized, so the style cannot be changed any earlier.
            base.OnSourceInitialized(e);

            //このフォームのウィンドウ ハンドルを取得
            IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            //現在のスタイルを取得する
            int style = GetWindowLong(hWnd, GWL_STYLE);
            //style更新
            style &= ~WS_SYSMENU; //WS_SYSMENUの消去
            //フォームに新しいスタイルを設定する
            SetWindowLong(hWnd, GWL_STYLE, style);
        }

        public SR_FHD()
        {
            lastSelectedItem = null;
            SimpleCollection = null;
            // Reuses the Main_cls dictionary when it exists, so button state carries over into
            // this window.
            Wk_btn = (Main_cls.Wk_btn != null) ? Main_cls.Wk_btn : new Dictionary<string, string>();
            //dictionary値をプロパティにセット・・・呼び方がGrd_listと違って紛らわしい
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // The three-letter keys are the same container codes read from control names by
            // Substring(4, 3), and they match the grd_xxx grid names.
            Cont = new Dictionary<string, int>()
            {
                {"hyo", 0}
                ,{"ham", 1}
                ,{"nen", 2}
                ,{"jun", 3}
                ,{"huz", 4}
                ,{"sgo", 5}
                ,{"jgy", 6}
                ,{"khn", 7}
            };
            // Reverse lookup from a tab index back to its container code.
            Cont_rev = new Dictionary<int, string>()
            {
                {0, "hyo"}
                ,{1, "ham"}
                ,{2, "nen"}
                ,{3, "jun"}
                ,{4, "huz"}
                ,{5, "sgo"}
                ,{6, "jgy"}
                ,{7, "khn"}
            };
            //Enumを使うよりはDictionaryを使用する主義
            Kaishu = new Dictionary<string, string>()
            {
                {"",""}
                ,{"×","×：交換"}
                ,{"⭙","⭙：分解" + Environment.NewLine + "　　交換"}
                ,{"△","△：修理"}
                ,{"Ａ","Ａ：調整"}
                ,{"Ｔ","Ｔ：締付"}
                ,{"Ｃ","Ｃ：清掃"}
                ,{"Ｌ","Ｌ：給油" + Environment.NewLine + "　　水"}
                ,{"－","－：該当" + Environment.NewLine + "　　なし"}
            };


            // InitializeComponent must run before Sheet_Xaml.Init and before Grd_list is built,
            // because the named controls such as grd_hyo are null until it returns.
            InitializeComponent();
            // cmb_DropDownClosed is passed in as the handler, so combo boxes set up by the sheet
            // code report back through it.
            Sheet_Xaml.Init(this, Kaishu, Shibu, false, cmb_DropDownClosed);
            //高さ調整
            Main_cls.SetScrollHeight(this);


            //タイマーの生成
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            // Each tick calls Print_CSV with the same name as the manual temporary-save button, so
            // it follows that save path without the confirmation dialogs of Button4_Click.
            timer.Tick += (sender, e) =>
            {
                //一定時間経過するごとに一時保存
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer starts only when AutoSave is exactly "0"; any other value leaves auto-save
            // off.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Setting DataContext to the window itself lets XAML bind directly to this window's
            // properties, such as SimpleCollection.
            DataContext = this;
            WindowState = WindowState.Maximized;
            SizeToContent = SizeToContent.WidthAndHeight;
            // Built last, after InitializeComponent has assigned the grd_* fields. The keys are
            // the tab header texts; "事業者へ要請等" is the same header text that the selection handler
            // compares against.
            Grd_list = new Dictionary<string, Grid>()
            {
                {"表題部",grd_hyo }
                ,{"ハンマー本体",grd_ham }
                ,{"燃料装置",grd_nen }
                ,{"潤滑装置",grd_jun }
                ,{"付属装置",grd_huz }
                ,{"総合",grd_sgo }
                ,{"事業者へ要請等",grd_jgy }
                ,{"記録表情報",grd_khn }
            };
        }
        /// <summary>
        /// Fires for the initial tab selection and for every later tab switch. The first call fills
        /// the header tab, and later calls check the inputs of the tab being left.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            //セレクションチェンジはタブコントロール以外でも発火するので必ずタブコントロールかチェックで警告を抑止
            if (e.Source is TabControl)
            {
                //再表示のときはインプットチェックをスキップ
                if (lastSelectedItem != null)
                {
                    // Passes false to Main_cls.InputCheck, which runs on every tab switch after
                    // the first.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    //初回のみ表題部に事業所情報を表示
                    Main_cls.BindUploadData(this);
                    //sr_FHDから表題部に移動したときに入力あったら保持
                    txt_hyo_01_11.Text = (txt_hyo_01_11.Text == "") ?  Gyosha_No : txt_hyo_01_11.Text;
                    // Each business field is filled from the MainWindow copy only when it is
                    // empty, so text already typed or bound by BindUploadData is kept.
                    txt_hyo_01_12.Text = (txt_hyo_01_12.Text == "") ? Gyosha_Address : txt_hyo_01_12.Text;
                    txt_hyo_01_22.Text = (txt_hyo_01_22.Text == "") ? Gyosha_Name : txt_hyo_01_22.Text;
                }
                // Recording the new tab here is what turns later calls into the InputCheck branch.
                lastSelectedItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
                //事業者へ要請等を選択したらエラーリストを出力
                var ls = lastSelectedItem.Header as Label;
                // Assumes every tab header is a Label; any other header type makes ls null.
                string ss = ls.Content.ToString();
                if (ss == "事業者へ要請等")
                {
                    // Opening the tab whose header is "事業者へ要請等" shows the collected error list
                    // every time, not just the first time.
                    Main_cls.ShowErrList(this);
                }
            }
        }
        //スタイラス専用処理
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // Marking the stylus event handled stops it from travelling further up the tree.
            Point ptInClient = e.GetPosition(this.RootGrid);
            e.Handled = true;
        }
        //マウス処理共有できた
        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // WPF also raises mouse events promoted from pen input, and these carry a non-null
            // StylusDevice. Returning here leaves pen input to the stylus handler.
            if (e.StylusDevice != null)
            {
                return;
            }
            Point ptInClient = e.GetPosition(this.RootGrid);
        }
        //タッチ専用処理
        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // タッチされた座標の位置を取得
            TouchPoint ptInClient = e.GetTouchPoint(this.RootGrid);
        }

        /// <summary>
        /// Handles the sheet's marking buttons. The error message is cleared first, then the
        /// whole-section checkbox for the container is unchecked, and then the button's state is
        /// changed.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //エラーメッセージ消去
            lbl_errmessage.Content = "";
            // Switches the message label back to the normal style resource, in case an earlier
            // error had restyled it.
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;
            //変換
            System.Windows.Controls.Button s = (System.Windows.Controls.Button)sender;
            // Requires names of at least 10 characters in the form xxx_ccc_tt…. For
            // "btn_eng_02_31" this gives containerKey "eng" and tabKey "02"; a shorter name throws
            // ArgumentOutOfRangeException.
            string containerKey = s.Name.Substring(4, 3);
            string tabKey = s.Name.Substring(8, 2);
            Main_cls.Unchk_ZentaiChkbox(containerKey, this);
            Main_cls.Btn_Change(s, this);

            // ABC_Error is re-run only for the eng container on tab keys 01, 02, 03 and 20.
            // Changes anywhere else do not trigger it.
            if (tabKey == "01" || tabKey == "02" || tabKey == "03" || tabKey == "20")
            {
                if (containerKey == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            // Marks the current tab as edited. This needs a tab to be selected, because ti is null
            // otherwise.
            ti.Tag = "Checked";
        }
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            //SelectionChangedでもRoutedEventArgsがいけるのか・・・・
            System.Windows.Controls.ComboBox s = (System.Windows.Controls.ComboBox)sender;
            // The combo box logic is handed entirely to Main_cls.Combo_Change; this handler only
            // adds the edited mark.
            Main_cls.Combo_Change(s);
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";
        }
        /// <summary>
        /// Whichever control raises this, it always resets the fixed combo box cmb_eng_05_52 to its
        /// first entry and disables it, so no value can be chosen while the box is checked.
        /// </summary>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //端子事故だけ
            System.Windows.Controls.ComboBox s = (System.Windows.Controls.ComboBox)this.FindName("cmb_eng_05_52");
            s.SelectedIndex = 0;
            s.IsEnabled = false;
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";
        }
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox name = (TextBox)sender;
            // Characters 8–9 give the tab key, so a name such as "txt_xxx_00_…" gets the extra
            // Textbox_Change handling. The name must be at least 10 characters long.
            if (name.Name.Substring(8, 2) == "00")
            {
                Main_cls.Textbox_Change(name);
            }

            // Only non-empty text in the eng container clears that container's whole-section
            // checkbox; clearing a box does not.
            if (name.Text != "")
            {
                if (name.Name.Substring(4, 3) == "eng")
                {
                    Main_cls.Unchk_ZentaiChkbox(name.Name.Substring(4, 3), this);
                }
            }
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";
        }

        /// <summary>
        /// Shared by the checkbox Checked and Unchecked events. The name is split into container
        /// and tab keys the same way Button_Click does it.
        /// </summary>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            //エラーメッセージ消去
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as Style;
            System.Windows.Controls.CheckBox s = (System.Windows.Controls.CheckBox)sender;
            string name = (string)s.Name;
            string containerKey = name.Substring(4, 3);
            string tabKey = name.Substring(8, 2);
            // IsChecked is a nullable bool, so an indeterminate (null) state takes the unchecked
            // branch.
            if (s.IsChecked == true)
            {
                Main_cls.Chk_Checkbox(s, this);
            }
            else
            {
                // Unchecking passes the keys taken from the name rather than the control, so
                // Main_cls finds the related controls by key.
                Main_cls.Unchk_Checkbox(containerKey, tabKey, this);
            }
            if (tabKey == "01" || tabKey == "02" || tabKey == "03" || tabKey == "20")
            {
                if (containerKey == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            //各記録用タグ追加処理
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";
        }
        /// <summary>
        /// Unchecks the container's whole-section checkbox before Grp_checked runs, so the group
        /// logic sees the section as no longer fully checked.
        /// </summary>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox s = (System.Windows.Controls.CheckBox)sender;
            string name = (string)s.Name;
            Main_cls.Unchk_ZentaiChkbox(name.Substring(4, 3), this);
            Main_cls.Grp_checked(name, this);

            //各記録用タグ追加処理
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";
        }
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.DatePicker s = (System.Windows.Controls.DatePicker)sender;
            // With no date selected, the paired text box is left as it is, but the tab is still
            // marked as edited.
            if (s.SelectedDate != null)
            {
                //dtp変更時の処理
                string txtDate = Main_cls.Dtp_Change(s.SelectedDate.Value);
                // Characters 4–12 of the picker name form the text box name; for example
                // "dtp_hyo_01_11" becomes "txt_hyo_01_11_dtp". A missing text box gives null from
                // FindName and is skipped.
                string txtName = "txt_" + s.Name.Substring(4, 9) + "_dtp";
                System.Windows.Controls.TextBox txt = (System.Windows.Controls.TextBox)FindName(txtName);
                if (txt != null)
                {
                    txt.Text = txtDate;
                }
            }
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";

        }
        /// <summary>
        /// Handles a pair of buttons whose names differ only in their last two digits, "50" and
        /// "51", plus a combo box ending in "52" in the same row.
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = (System.Windows.Controls.Button)sender;
            // Replacing the last two characters finds both buttons of the pair, for example
            // "btn_eng_05_51" gives "btn_eng_05_50" and "btn_eng_05_51", whichever of them was
            // clicked.
            System.Windows.Controls.Button btn50 = (System.Windows.Controls.Button)this.FindName(button.Name.Substring(0, button.Name.Length - 2) + "50");
            System.Windows.Controls.Button btn51 = (System.Windows.Controls.Button)this.FindName(button.Name.Substring(0, button.Name.Length - 2) + "51");

            // When ChkDicVal returns true for this name with "1", both buttons are set back to
            // content 0, and the row's combo box is reset and locked.
            if (Main_cls.ChkDicVal(button.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);
                // Length - 6 keeps the middle part of the name; for "btn_eng_05_50" (13
                // characters) Substring(4, 7) is "eng_05_", which gives "cmb_eng_05_52".
                System.Windows.Controls.ComboBox cb52 = (System.Windows.Controls.ComboBox)this.FindName("cmb_" + button.Name.Substring(4, button.Name.Length - 6) + "52");
                cb52.SelectedIndex = 0;
                cb52.IsEnabled = false;
            }
            else
            {
                // Otherwise the section's whole-section checkbox is cleared first, and then
                // Btn_50_51 applies the click.
                Main_cls.Unchk_ZentaiChkbox(button.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(button.Name, this);
            }

            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";
        }
        /// <summary>
        /// Wired in through Sheet_Xaml.Init. Closing a drop-down counts as an edit even when the
        /// value does not change.
        /// </summary>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            System.Windows.Controls.ComboBox s = (System.Windows.Controls.ComboBox)sender;
            Main_cls.Unchk_ZentaiChkbox(s.Name.Substring(4, 3), this);
            System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
            System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
            ti.Tag = "Checked";

        }
        /// <summary>
        /// Replaces the static Wk_btn with the dictionary that Main_cls returns, so every reader of
        /// SR_FHD.Wk_btn sees the updated map.
        /// </summary>
        private void AddValueToDic(string key, string value)
        {
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }
        /// <summary>
        /// Runs the provisional print for btn_print02 and the final print for btn_print01. Other
        /// names do nothing.
        /// </summary>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Controls.Button s = (System.Windows.Controls.Button)sender;
                if (s.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if ( s.Name == "btn_print01")
                {
                    // The flag is raised only for the final print, so a window close started
                    // inside Main_Print goes ahead without the exit prompt.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // After a failed print the flag is reset so that the next close prompts again, and
                // the exception goes no further.
                SkipConfirmation = false;
            }
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？",
                "タイトルに戻る",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                //キャンセルされたら何もしない
                return;
            }
            // Set before CloseForm so that Window_Closing neither asks a second time nor shuts the
            // whole application down.
            SkipConfirmation = true;
            Main_cls.CloseForm(this);

        }
        /// <summary>
        /// One handler serves two buttons. The name chooses the confirmation text, the Print_CSV
        /// mode and the completion message.
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button btn = sender as System.Windows.Controls.Button;
            string msg = "";
            string caption = "";
            // Any other button name leaves msg and caption empty, and the dialog is then shown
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
            }
            if (MessageBox.Show(msg,
                caption,
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                //キャンセルされたら何もしない
                return;
            }
            // When Print_CSV returns false, the method ends without a completion message.
            if (!Main_cls.Print_CSV(
                btn.Name, this))
                return;

            switch (btn.Name)
            {
                case "btn_print04":
                    System.Windows.MessageBox.Show("検査記録表の情報を保存しました。",
                        "検査記録表保存",
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    System.Windows.MessageBox.Show("表題部の出力が完了しました",
                        "表題部出力",
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation and then has Main_cls.HyodaiShow load the header-section data into
        /// this window.
        /// </summary>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？",
                "表題部取込",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                //キャンセルされたら何もしない
                return;
            }
            Main_cls.HyodaiShow(this);
        }
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox s = (System.Windows.Controls.CheckBox)sender;
            Main_cls.Chk_gainai_click(s, this);
        }

        /// <summary>
        /// Pressing Return opens the calendar and copies the current date into the paired text box,
        /// using the same name rule as dtp_hyo.
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            System.Windows.Controls.DatePicker s = (System.Windows.Controls.DatePicker)sender;
            if (e.Key == Key.Return)
            {
                s.IsDropDownOpen = true;
                if (s.SelectedDate != null)
                {
                    //dtp変更時の処理
                    string txtDate = Main_cls.Dtp_Change(s.SelectedDate.Value);
                    string txtName = "txt_" + s.Name.Substring(4, 9) + "_dtp";
                    System.Windows.Controls.TextBox txt = (System.Windows.Controls.TextBox)FindName(txtName);
                    if (txt != null)
                    {
                        txt.Text = txtDate;
                    }
                }
                System.Windows.Controls.TabControl tbc = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
                System.Windows.Controls.TabItem ti = tbc.SelectedItem as System.Windows.Controls.TabItem;
                ti.Tag = "Checked";
            }
        }
        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            System.Windows.Controls.TextBox s = (System.Windows.Controls.TextBox)sender;
            Main_cls.Txt_dtp_KeyUp(s, this);
        }
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox s = (System.Windows.Controls.TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(s, this);
        }
        /// <summary>
        /// Prompts only when SkipConfirmation is false. A Yes ends the whole application, not just
        /// this window, and a No cancels the close.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!this.SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                "アプリ終了",
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    //キャンセルされたら何もしない
                    e.Cancel = true;
                    // Cancelling here keeps the window open and skips the Shutdown call.
                    return;
                }
                Application.Current.Shutdown();
            }
        }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recomputes the scroll area height on every resize, just as the constructor does once
            // at startup.
            Main_cls.SetScrollHeight(this);
        }
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox s = (System.Windows.Controls.TextBox)sender;
            Main_cls.Txt_LostFocus(s);
        }
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            System.Windows.Controls.TextBox s = (System.Windows.Controls.TextBox)sender;
            Main_cls.Txt_KeyUp(s, e.Key);
        }

        /// <summary>
        /// Loaded can fire more than once, so the five starter rows (i = 0 to 4) are added only
        /// when both the grid and the collection are empty.
        /// </summary>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection,i);
                }
            }
        }

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.DatePicker s = (System.Windows.Controls.DatePicker)sender;
            if (s.SelectedDate != null)
            {
                // The tab is marked as edited only when the calendar closes with a date selected,
                // while the date format is applied every time.
                System.Windows.Controls.TabItem ti = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
                ti.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((System.Windows.Controls.DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Passes the shared collection and the grid to Main_cls, which handles the menu
            // command.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Runs for each row as it loads, and re-applies the row headers across the whole grid.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
