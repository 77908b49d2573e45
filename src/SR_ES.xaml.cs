/*
 * A WPF inspection-record window with six tabbed grids. The constructor copies header values from
 * MainWindow into static properties and builds lookup tables. It then initialises the sheet
 * through Sheet_Xaml.Init and can start a timer that autosaves through Main_cls.Print_CSV. Most
 * handlers read a group id and a branch code from fixed positions in the sender's control name,
 * pass the work to Main_cls, and then set the selected tab's Tag to "Checked". SkipConfirmation
 * decides whether Window_Closing asks the user and then shuts the whole application down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Windows.Interop;

namespace renbevia
{
    /// <summary>
    /// SR_ES.xaml の相互作用ロジック
    /// </summary>
    /// 
    public partial class SR_ES : Window
    {
        /// <summary>
        /// Win32 call that reads a 32-bit window attribute; here it reads the style bits selected
        /// by GWL_STYLE.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Win32 call that writes the style value back after it has been modified.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Win32 index for the window style, and the style bit that shows the title bar system
        /// menu, including its close box.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x00010000;

        /// <summary>
        /// Runs once the native window exists; before this point the WindowInteropHelper handle
        /// would still be zero. Clearing WS_SYSMENU removes the system menu and the close box from
        /// the caption, so the window is left through its own buttons.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // ウィンドウハンドル取得
            IntPtr hWnd = new WindowInteropHelper(this).Handle;

            // 現在のスタイルを取得
            int style = GetWindowLong(hWnd, GWL_STYLE);

            // Clears only the system-menu bit and keeps every other style bit as read.
            style &= ~WS_SYSMENU;

            // 新しいスタイルを適用
            SetWindowLong(hWnd, GWL_STYLE, style);
        }

        /// <summary>
        /// 製造番号
        /// </summary>
        public static string Seizo_no { get; set; }
        /// <summary>
        /// 業者番号
        /// </summary>
        public static string Gyosha_No { get; set; }
        /// <summary>
        /// 業者住所
        /// </summary>
        public static string Gyosha_Address { get; set; }
        /// <summary>
        /// 業者氏名
        /// </summary>
        public static string Gyosha_Name { get; set; }
        /// <summary>
        /// 型
        /// </summary>
        public static string Kain_No { get; set; }
        /// <summary>
        /// 選択支部
        /// </summary>
        public static string Selected_Shibu { get; set; }
        /// <summary>
        /// 支部選択コンボボックス情報
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// 検査バリューパス
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }

        /// <summary>
        /// Tab that was selected before the latest change. A null value tells
        /// tbc_0001_SelectionChanged_1 that this is the first selection, so it binds upload data
        /// instead of running the input check. The constructor resets it to null so that each new
        /// window binds again.
        /// </summary>
        public static System.Windows.Controls.TabItem lastSelectedItem = null;

        /// <summary>
        /// 対象グリッドリストグローバル
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// グリッド順序グローバル
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        /// <summary>
        /// グリッド順序(逆)グローバル変数
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// 改修区分グローバル変数
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        /// <summary>
        /// Autosave timer held in a static field. Each new window assigns a fresh instance here.
        /// </summary>
        public static DispatcherTimer timer = null;

        // ダイアログを経ずに変更結果を終了した場合に確認しないようにするスイッチ
        public bool SkipConfirmation = false;

        /// <summary>
        /// 型式指定一覧データ
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> _simpleCollection = null; 
        /// <summary>
        /// Lazily created list behind the type-designation data grid. Setting it to null makes the
        /// next read return a new empty collection, which is how the constructor clears rows left
        /// by an earlier window.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                if (_simpleCollection == null)
                {
                    _simpleCollection = new ObservableCollection<Main_cls.SimpleClass>();
                }
                return _simpleCollection;
            }
            set { _simpleCollection = value; }
        }

        /// <summary>
        /// The order of steps matters. Kaishu and Shibu must exist before Sheet_Xaml.Init receives
        /// them. Grd_list can only be filled after InitializeComponent, because the grd_* fields
        /// are null until then.
        /// </summary>
        public SR_ES()
        {

            lastSelectedItem = null;
            SimpleCollection = null;
            // Reuses the dictionary reference held by Main_cls when there is one; otherwise it
            // starts with an empty dictionary, so Wk_btn is never null here.
            Wk_btn = (Main_cls.Wk_btn != null) ? Main_cls.Wk_btn : new Dictionary<string, string>();
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            // Maps each short grid key to its tab position 0 to 5. Cont_rev below is the exact
            // inverse, so both tables must change together when a grid is added or reordered.
            Cont = new Dictionary<string, int>
            {
                { "hyo", 0 },
                { "kik", 1 },
                { "yua", 2 },
                { "sgo", 3 },
                { "jgy", 4 },
                { "khn", 5 }
            };

            Cont_rev = new Dictionary<int, string>
                {
                    {0,"hyo"},
                    {1,"kik"},
                    {2,"yua"},
                    {3,"sgo"},
                    {4,"jgy"},
                    {5,"khn"}
                };

            // Maps each repair-class symbol to the label shown for it. The empty key maps to an
            // empty label so that a blank choice is possible. Some labels break onto a second line
            // indented with full-width spaces, for example "Ｌ" gives "Ｌ：給油", a newline, then the
            // indented "水".
            Kaishu = new Dictionary<string, string>
            {
                { "" , ""},
                { "×" ,"×：交換"},
                { "⭙" ,"⭙：分解" + Environment.NewLine + "　　交換"},
                { "△" ,"△：修理"},
                { "Ａ" ,"Ａ：調整"},
                { "Ｔ" ,"Ｔ：締付"},
                { "Ｃ" ,"Ｃ：清掃"},
                { "Ｌ" ,"Ｌ：給油" + Environment.NewLine + "　　水"},
                { "－" ,"－：該当"+ Environment.NewLine + "　　なし"}
            };

            InitializeComponent();
            // Hands this window's cmb_DropDownClosed to Sheet_Xaml.Init as the handler for combo
            // boxes it sets up.
            Sheet_Xaml.Init(this, Kaishu, Shibu, false, cmb_DropDownClosed);

            Main_cls.SetScrollHeight(this);


            timer = new DispatcherTimer();
            // The interval is MainWindow.AutoSaveTime read as minutes; a value of 5 gives a tick
            // every five minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Autosave uses the same Print_CSV path as the temporary-save button
                // "btn_print04", but shows no confirmation and no success message, and it ignores
                // the returned result.
                Main_cls.Print_CSV("btn_print04", this);

            };
            // The timer starts only when AutoSave is exactly the string "0"; for any other value
            // it is created but stays stopped.
            if (MainWindow.AutoSave == "0") timer.Start();

            // Bindings in the XAML resolve against this window's own properties.
            this.DataContext = this;

            // Maximises the window first, then lets it resize to its content.
            this.WindowState = WindowState.Maximized;
            SizeToContent = System.Windows.SizeToContent.WidthAndHeight; // gridのサイズによって大きさ変更


            // Keys are the tab header texts; tbc_0001_SelectionChanged_1 compares "事業者へ要請等"
            // against one of them. The entries follow the same order as Cont: hyo, kik, yua, sgo,
            // jgy, khn.
            Grd_list = new Dictionary<string, Grid>
            {
                { "表題部", grd_hyo },
                { "機械式", grd_kik },
                { "油圧式", grd_yua },
                { "総合", grd_sgo },
                { "事業者へ要請等", grd_jgy },
                { "記録表情報", grd_khn }
            };
        }

        /// <summary>
        /// SelectionChanged also bubbles up from child selectors such as combo boxes and the data
        /// grid, so the TabControl source check keeps them out. The first real change binds upload
        /// data; every later change runs Main_cls.InputCheck first and then records the new tab.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // 親コントロールで発生した場合のみ
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = this.tbc_0001.SelectedItem as TabItem;

                    Main_cls.BindUploadData(this);
                }
                // ここで、「以前選択していたタブ名」更新
                lastSelectedItem = this.tbc_0001.SelectedItem as TabItem;

                // Each tab header must be a Label whose content is the page title; the title is
                // then compared with the header texts used in Grd_list.
                Label due_label = lastSelectedItem.Header as System.Windows.Controls.Label;
                var page = due_label.Content.ToString();

                if (page == "事業者へ要請等")
                {
                    // Opening the requests-to-operator page refreshes the error list shown on it.
                    Main_cls.ShowErrList(this);
                }
            }
        }
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            // ペンによる指定位置(初期表示は左上が原点とされる)
            Point point_stylus = e.GetPosition(RootGrid);
            // Marks the stylus event as handled so it does not route any further.
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // ペンによるマウスイベントの場合は実行しない
            // ペンによる指定はTouchDownに流れる
            if (e.StylusDevice != null)
                return;
            else
            {
                // マウスによる指定位置(初期表示は左上が原点とされる)
                Point point_mouse = e.GetPosition(RootGrid);
            }
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            // タッチによる指定位置(初期表示は左上が原点とされる)
            System.Windows.Input.TouchPoint point = e.GetTouchPoint(RootGrid);

        }

        /// <summary>
        /// 検査記録表のボタンの検査結果を操作して各値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error text and returns the label to the normal message style
            // before the new result is applied.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

            Button target_btn = (Button)sender;
            // Button names follow a fixed layout. For example, "btn_eng_05_50" gives group "eng"
            // from positions 4 to 6 and branch "05" from positions 8 to 9, so a name needs at
            // least 10 characters.
            string btn_id = target_btn.Name.Substring(4, 3);
            string eda_cd = target_btn.Name.Substring(8, 2);

            // 全体欄チェックボックス解除
            Main_cls.Unchk_ZentaiChkbox(btn_id, this);

            // 検査結果ボタン変更
            Main_cls.Btn_Change(target_btn, this);

            // Besides branches 01 to 03 named in the comment below, branch 20 also triggers the
            // ABC check, and only buttons in the "eng" group do so.
            if (eda_cd == "01" || eda_cd == "02" || eda_cd == "03" || eda_cd == "20")
            {
                // 枝番号01～03で、検査結果操作を行っていた場合
                //　⇒ABC項目の処理を実行                
                if (btn_id == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            // tbc_0002 is just a local name for the tbc_0001 control. The "Checked" tag marks the
            // current tab as edited; the same three lines end most handlers here.
            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// コンボボックスのセレクションチェンジ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ComboBox target_cmb = (ComboBox)sender;

            // 結果、コメント変更
            Main_cls.Combo_Change(target_cmb);

            // Marks the current tab as edited after the combo box result has been applied.
            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// 検査記録表チェックボックスのチェックを操作して各値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // Whichever checkbox raised the event, the fixed combo box cmb_eng_05_52 is reset to
            // its first item and disabled.
            ComboBox target_cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            target_cmb.SelectedIndex = 0;
            target_cmb.IsEnabled = false;

            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// テキストチェンジ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox target_txt = (TextBox)sender;

            // Only text boxes whose branch is "00", as in "txt_eng_00_xx", update the defect
            // count.
            if (target_txt.Name.Substring(8, 2) == "00")
            {
                // 枝番号00の場合
                // 欠点数変更
                Main_cls.Textbox_Change(target_txt);
            }
            // Non-empty text in an "eng" field clears that group's whole-column checkbox; clearing
            // a field leaves the checkbox as it is.
            if (target_txt.Text != "" && target_txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(target_txt.Name.Substring(4, 3), this);
            }
            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// 検査記録表チェックボックスのチェックを操作して各値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

            CheckBox target_chk = (CheckBox)sender;
            string name = target_chk.Name;
            string btn_id = name.Substring(4, 3);
            string eda_cd = name.Substring(8, 2);

            // IsChecked is nullable, and the cast needs a two-state checkbox; a null value would
            // throw here. A checked box is passed on whole, while an unchecked box is passed on as
            // its group and branch codes.
            if ((bool)target_chk.IsChecked)
            {
                // チェックボックスがチェック状態の場合
                Main_cls.Chk_Checkbox(target_chk, this);
            }
            else
            {
                // チェックボックスがチェックしていない状態の場合
                Main_cls.Unchk_Checkbox(btn_id, eda_cd, this);
            }

            // Uses the same branch and group rule as Button_Click: branches 01, 02, 03 or 20 in
            // the "eng" group rerun the ABC check.
            if (eda_cd == "01" || eda_cd == "02" || eda_cd == "03" || eda_cd == "20")
            {
                // 枝番号01～03で、検査結果操作を行っていた場合
                //　⇒ABC項目の処理を実行
                if (btn_id == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// 検査記録表チェックボックスの（5.欠点の有無）全体にチェックを入れた場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox target_chk = (CheckBox)sender;

            // Clears the group's whole-column boxes first, then lets Grp_checked apply the full
            // checkbox name. Reversing these two calls could undo the new check.
            Main_cls.Unchk_ZentaiChkbox(target_chk.Name.Substring(4, 3), this);
            Main_cls.Grp_checked(target_chk.Name, this);

            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// カレンダーコントロールクローズ時の発火イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker target_dtp = (DatePicker)sender;

            
            if(target_dtp.SelectedDate != null)
            {
                // The companion text box name is built from nine characters after "dtp_". For
                // example, "dtp_hyo_01_02" gives "txt_hyo_01_02_dtp".
                string target_dtp_name = "txt_" + target_dtp.Name.Substring(4, 9) + "_dtp";
                    DateTime datetime = (DateTime)target_dtp.SelectedDate;
                    string result = Main_cls.Dtp_Change(datetime);

                    TextBox target_text = (TextBox)this.FindName(target_dtp_name);

                    // A date picker with no matching text box is allowed; it only marks the tab.
                    if (target_text != null)
                    {
                        target_text.Text = result;
                    }
            }

            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";

        }

        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button btn_ctrl = (Button)sender;
            // Drops the last two characters of the clicked name and appends 50 or 51, so
            // "btn_eng_05_50" and "btn_eng_05_51" each find both buttons of the pair.
            Button btn_50 = (Button)this.FindName(btn_ctrl.Name.Substring(0, btn_ctrl.Name.Length - 2) + "50");
            Button btn_51 = (Button)this.FindName(btn_ctrl.Name.Substring(0, btn_ctrl.Name.Length - 2) + "51");

            // When ChkDicVal returns true for this button with "1", both buttons are reset to
            // content 0 and the paired 52 combo box is cleared and locked. Otherwise the pair is
            // toggled through Btn_50_51.
            if (Main_cls.ChkDicVal(btn_ctrl.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn_50, 0, this);
                Main_cls.BindBtnContent(btn_51, 0, this);

                // For "btn_eng_05_50", which has 13 characters, Substring(4, 7) is "eng_05_",
                // giving "cmb_eng_05_52".
                ComboBox target_combo = (ComboBox)this.FindName("cmb_" + btn_ctrl.Name.Substring(4, btn_ctrl.Name.Length - 6) + "52");
                target_combo.SelectedIndex = 0;
                target_combo.IsEnabled = false;
            }
            else
            {
                // 全体欄チェックボックス解除
                Main_cls.Unchk_ZentaiChkbox(btn_ctrl.Name.Substring(4, 3), this);
                Main_cls.Btn_50_51(btn_ctrl.Name, this);
            }

            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// コンボボックスドロップクローズ時の発火イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            // Registered through Sheet_Xaml.Init rather than in this file. Closing a combo box's
            // drop-down clears its group's whole-column checkbox.
            ComboBox target_cmb = (ComboBox)sender;

            // 全体欄チェックボックス解除
            Main_cls.Unchk_ZentaiChkbox(target_cmb.Name.Substring(4, 3), this);

            TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
            TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
            tbi_active.Tag = "Checked";
        }

        /// <summary>
        /// ディクショナリに値を追加します。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void AddValueToDic(string key, string value)
        {
            // Replaces the Wk_btn reference with the dictionary returned by
            // Main_cls.AddValueToDic.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }

        /// <summary>
        /// 検査記録表の出力ボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button print_btn = (Button)sender;

                // "btn_print02" prints the provisional record and "btn_print01" prints the final
                // one; any other name does nothing.
                if (print_btn.Name == "btn_print02") //出力ボタンが「検査記録票（仮）」だった場合の動作
                    Main_cls.Main_Print("検査記録表（仮）", this);
                else if (print_btn.Name == "btn_print01")//出力ボタンが「検査記録票（本物）」だった場合の動作
                {
                    // The flag is raised only while the final record prints, so a window close
                    // caused inside Main_Print skips the exit prompt. It is lowered again
                    // afterwards.
                    this.SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    this.SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // Every exception is swallowed here; the flag is reset so that a later close still
                // asks for confirmation.
                SkipConfirmation = false;
                // ボタンタグがNullの時に発生する為、何もしない
            }

        }

        /// <summary>
        /// 戻るボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // Answering No leaves the form untouched.
            if (System.Windows.MessageBox.Show("タイトルに戻ります。" + System.Environment.NewLine +
                        "よろしいですか？",
                        "タイトルに戻る",
                        System.Windows.MessageBoxButton.YesNo,
                        System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
            {
                //処理をやめて、何もせず終了
                return;
            }

            //終了時に出力する警告メッセージを出力しない。
            this.SkipConfirmation = true;
            // SkipConfirmation is already true at this point, so Window_Closing neither prompts
            // nor shuts down the application when CloseForm closes this window.
            Main_cls.CloseForm(this);
        }

        /// <summary>
        /// 保存ボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            //処理を実行
            Button btn = (Button)sender;
            // Button names other than the two below leave the message and caption empty, and the
            // dialog still appears.
            string message = "", caption = "";
            switch (btn.Name)
            {
                case "btn_print04":
                    message = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    caption = "一時保存";
                    break;
                case "btn_print03":
                    message = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    caption = "表題部出力";
                    break;
            }

            // 確認メッセージ出力
            if (System.Windows.MessageBox.Show(message, caption,
                   System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
            {
                return;
            }

            // Print実行
            if (!Main_cls.Print_CSV(btn.Name, this))
            {
                // When Print_CSV returns false, no success message is shown.
                return;
            }

            // The completion message matches the button that started the save or export.
            switch (btn.Name)
            {
                case "btn_print04":
                    System.Windows.MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    System.Windows.MessageBox.Show("表題部の出力が完了しました", "表題部出力", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    break;
            }

        }

        /// <summary>
        /// 表題部取込ボタンクリック時に表題部取込ダイアログを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            //// 確認メッセージ出力
            if (System.Windows.MessageBox.Show("表題部の情報を取込みます。" + System.Environment.NewLine +
            "よろしいですか？",
            "表題部取込",
            System.Windows.MessageBoxButton.YesNo,
            System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
            {
                return;
            }

            // Runs only after the user confirms with Yes.
            Main_cls.HyodaiShow(this);
        }

        /// <summary>
        /// 外内区分チェック時のチェック相関関係
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // Main_cls.Chk_gainai_click applies the linked check states from this checkbox.
            Main_cls.Chk_gainai_click(checkBox, this);
        }

        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker target_dtp = (DatePicker)sender;

            // Only the Enter key acts. It opens the calendar and copies the current date into the
            // companion text box, following the same name rule as dtp_hyo. The tab is marked only
            // on Enter.
            if (e.Key == Key.Return)
            {
                target_dtp.IsDropDownOpen = true;

                if (target_dtp.SelectedDate != null)
                {
                    string target_dtp_name = "txt_" + target_dtp.Name.Substring(4, 9) + "_dtp";
                    DateTime datetime = (DateTime)target_dtp.SelectedDate;
                    string result = Main_cls.Dtp_Change(datetime);

                    TextBox target_text = (TextBox)this.FindName(target_dtp_name);

                    if (target_text != null)
                    {
                        target_text.Text = result;
                    }
                }

                TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
                TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
                tbi_active.Tag = "Checked";
            }
        }

        /// <summary>
        /// 指定年月日テキストボックスキーリリース時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_dtp_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox target_txt = (TextBox)sender;
            // Main_cls.Txt_dtp_KeyUp handles each key release in the designated-date text box.
            Main_cls.Txt_dtp_KeyUp(target_txt, this);
        }

        /// <summary>
        /// 指定年月日テキストボックスがフォーカスを失った時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox target_txt = (TextBox)sender;
            // Main_cls.Txt_dtp_LostFocus handles the same text box when it loses focus.
            Main_cls.Txt_dtp_LostFocus(target_txt, this);
        }

        /// <summary>
        /// ウインドウを閉じたときに終了メッセージを出す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without the skip flag, No cancels the close, and Yes ends the whole application
            // rather than only this window. With the flag set, the window closes quietly and the
            // application keeps running.
            if (this.SkipConfirmation == false)
            {
                // 確認メッセージ出力
                if (System.Windows.MessageBox.Show("本アプリを終了します。" + System.Environment.NewLine +
                    "よろしいですか？",
                    "アプリ終了",
                    System.Windows.MessageBoxButton.YesNo,
                    System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                System.Windows.Application.Current.Shutdown();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recomputes the scroll area height for the new window size, as the constructor does
            // for the first layout.
            Main_cls.SetScrollHeight(this);
        }

        /// <summary>
        /// テキストボックスがフォーカスを失った時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox target_txt = (TextBox)sender;
            // Main_cls.Txt_LostFocus handles the text box when it loses focus.
            Main_cls.Txt_LostFocus(target_txt);
        }

        /// <summary>
        /// テキストボックスキーが押された時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox target_txt = (TextBox)sender;
            var key = e.Key;
            // Passes the released key so that Main_cls can react to particular keys.
            Main_cls.Txt_KeyUp(target_txt, key);
        }

        /// <summary>
        /// 型式指定一覧データグリッド初回ロード時に発火のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example when the tab is shown again. Seeding
            // only when both the grid and the collection are empty adds the five starting rows, i
            // from 0 to 4, just once.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }

        /// <summary>
        /// 据付完了年月日の編集確定時の発火イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePicker_CalendarClosed(object sender ,RoutedEventArgs e)//型式指定のセル値変更時の発火イベント
        {
            DatePicker dtp = (DatePicker)sender;
            // Only an actual date selection marks the tab as edited, but the date format is
            // reapplied in both cases.
            if(dtp.SelectedDate != null)
            {
                TabControl tbc_0002 = (TabControl)this.FindName("tbc_0001");
                TabItem tbi_active = (TabItem)tbc_0002.SelectedItem;
                tbi_active.Tag = "Checked";
            }

            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        /// <summary>
        /// 型式指定行削除、行追加（上下）、を選択した時の発火イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Row removal and row insertion above or below act on SimpleCollection, which the grid
            // shows.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        /// <summary>
        /// 型式指定一覧のヘッダーに番号を振る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // Renumbers every row header of dt_grd each time a row loads, so numbers stay in order
            // after rows are inserted or removed.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
