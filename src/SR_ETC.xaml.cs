/*
 * Code-behind for a maximized WPF window that holds a tabbed form (tbc_0001) with one Grid per
 * section, a DataGrid (dt_grd) and a row of print, save and import buttons. The constructor copies
 * shared values from MainWindow's static members, builds the lookup tables, initializes the sheet
 * through Sheet_Xaml.Init and can start an auto-save timer. Most handlers pass the sender and this
 * window to a Main_cls method, then set the selected TabItem's Tag to "Checked" to mark that tab
 * as edited. The first tab selection binds uploaded data, and later selections run
 * Main_cls.InputCheck. Closing asks for confirmation and shuts the application down unless
 * SkipConfirmation is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Runtime.InteropServices;

namespace renbevia
{
    public partial class SR_ETC : Window
    {
        /// <summary>
        /// When true, Window_Closing neither prompts nor calls Application.Current.Shutdown.
        /// Button2_Click sets it before closing, and the final print sets it only for the duration
        /// of the print.
        /// </summary>
        public bool SkipConfirmation;
        public double winWidth;
        /// <summary>
        /// Static and reset to null by each constructor. Null means no tab selection has been
        /// handled yet, which sends the first SelectionChanged down the one-time data-binding path.
        /// </summary>
        public static TabItem lastSelectedItem;
        /// <summary>
        /// Static, so each new window replaces the reference with its own timer.
        /// </summary>
        public static DispatcherTimer timer;
        /// <summary>
        /// These static copies are refreshed from MainWindow every time the window is constructed.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }

        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Inverse of Cont, mapping the tab index back to its three-letter code.
        /// </summary>
        public Dictionary<int, string> Cont_rev { get; set; }
        public Dictionary<string, string> Kaishu { get; set; }
        /// <summary>
        /// Static, and replaced wholesale by AddValueToDic with whatever Main_cls.AddValueToDic
        /// returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        /// <summary>
        /// Keys are the tab header texts, and each value is the section Grid for that tab.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list { get; set; }
        public static Dictionary<string, int> Cont { get; set; }

        public static ObservableCollection<Main_cls.SimpleClass> _SimpleCollection;
        /// <summary>
        /// Created lazily. Assigning null makes the next read create a fresh empty collection, and
        /// the constructor relies on this to clear rows left by an earlier window.
        /// </summary>
        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                if (_SimpleCollection == null)
                    _SimpleCollection = new ObservableCollection<Main_cls.SimpleClass>();
                return _SimpleCollection;
            }
            set
            {
                _SimpleCollection = value;
            }
        }

        /// <summary>
        /// Win32 index of the window style value, and the style bit that gives the title bar its
        /// system menu and caption buttons.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;
        [DllImport("user32.dll")] private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")] private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Runs here because the HWND does not exist until the source is initialized. Clearing
        /// WS_SYSMENU removes the title bar's system menu and its close, minimize and maximize
        /// buttons.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            // Clears only the 0x10000 bit and leaves every other style bit as it was.
            style &= ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        public bool IsFirstGridRowLoad = true;
        public SR_ETC()
        {
            // Resets static state so values from an earlier instance of this window do not carry
            // over.
            lastSelectedItem = null;
            SimpleCollection = null;
            // Falls back to an empty dictionary when Main_cls has none yet.
            Wk_btn = Main_cls.Wk_btn != null ? Main_cls.Wk_btn : new Dictionary<string, string>();

            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;

            // Maps each section code to a tab index from 0 to 11, in the same order as the grids
            // listed in Grd_list (grd_hyo first, grd_khn last).
            Cont = new Dictionary<string, int>
            {
                {"hyo",0},
                {"jge",1},
                {"snk",2},
                {"yua",3},
                {"stu",4},
                {"hjo",5},
                {"ssa",6},
                {"anz",7},
                {"oth",8},
                {"sgo",9},
                {"jgy",10},
                {"khn",11}
            };

            Cont_rev = new Dictionary<int, string>
            {
                {0,"hyo"},
                {1,"jge"},
                {2,"snk"},
                {3,"yua"},
                {4,"stu"},
                {5,"hjo"},
                {6,"ssa"},
                {7,"anz"},
                {8,"oth"},
                {9,"sgo"},
                {10,"jgy"},
                {11,"khn"},
            };

            // Maps each mark to its display label. The empty key allows a blank choice, and
            // Environment.NewLine plus a full-width space splits the longer labels over two
            // indented lines.
            Kaishu = new Dictionary<string, string>()
            {
                { "", "" },
                { "×", "×：交換" },
                { "⭙", "⭙：分解" + Environment.NewLine +"　　交換" },
                { "△", "△：修理" },
                { "Ａ", "Ａ：調整" },
                { "Ｔ", "Ｔ：締付" },
                { "Ｃ", "Ｃ：清掃" },
                { "Ｌ", "Ｌ：給油" + Environment.NewLine +"　　水" },
                { "－", "－：該当" + Environment.NewLine +"　　なし" }
            };

            // Must come before Sheet_Xaml.Init and Grd_list, because named controls such as
            // grd_hyo are null until the XAML is loaded.
            InitializeComponent();
            Sheet_Xaml.Init(this, Kaishu, Shibu, true, null);

            Main_cls.SetScrollHeight(this);

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Uses the same name as the temporary-save button, but without that button's
                // confirmation and result messages.
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer is started only when the AutoSave setting is "0".
            if (MainWindow.AutoSave == "0") timer.Start();


            // Makes XAML bindings resolve against this window's own properties, such as
            // SimpleCollection.
            this.DataContext = this;
            WindowState = System.Windows.WindowState.Maximized;
            SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

            Grd_list = new Dictionary<string, Grid> { 
                { "表題部", grd_hyo },  
                { "上下フレーム等", grd_jge }, 
                { "旋回装置", grd_snk },
                { "油圧装置", grd_yua },
                { "圧砕・切断部", grd_stu },
                { "表示", grd_hjo },
                { "操作", grd_ssa },
                { "安全車体", grd_anz },
                { "その他", grd_oth },
                { "総合", grd_sgo },
                { "事業者へ要請等", grd_jgy },
                { "記録表情報", grd_khn } 
            };
        }

        /// <summary>
        /// SelectionChanged is a routed event, so it also bubbles up from ComboBoxes, DataGrids and
        /// DatePickers inside the tabs. The Source check keeps those from being treated as tab
        /// changes.
        /// </summary>
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source is TabControl)
            {
                if (lastSelectedItem != null)
                {
                    // Every selection after the first runs Main_cls.InputCheck, passing false.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    // Only on the first selection: data is bound first, then each of the three
                    // header fields is filled from the stored value only if it is still empty. A
                    // field that already holds "123" keeps it.
                    Main_cls.BindUploadData(this);
                    this.txt_hyo_01_11.Text = this.txt_hyo_01_11.Text == "" ? Gyosha_No : this.txt_hyo_01_11.Text;
                    this.txt_hyo_01_12.Text = this.txt_hyo_01_12.Text == "" ? Gyosha_Address : this.txt_hyo_01_12.Text;
                    this.txt_hyo_01_22.Text = this.txt_hyo_01_22.Text == "" ? Gyosha_Name : this.txt_hyo_01_22.Text;
                }

                // Assumes every tab header is a Label, because the header's Content is read as the
                // tab name.
                lastSelectedItem = (TabItem)((TabControl)sender).SelectedItem;
                var tag = lastSelectedItem.Header as Label;
                var str = tag.Content.ToString();

                // Opening the tab with this header also calls Main_cls.ShowErrList.
                if (str == "事業者へ要請等")
                    Main_cls.ShowErrList(this);
            }
        }

        /// <summary>
        /// Marking the stylus event as handled stops it from routing any further.
        /// </summary>
        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point p = e.GetPosition(RootGrid);
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events promoted from a stylus return early, so pen input is dealt with only in
            // the stylus handler.
            if (e.StylusDevice != null)
                return;
            Point p = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint p = e.GetTouchPoint(RootGrid);
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            //テキストボックスを変更したら対象タブにタグチェックを付ける処理
            var targetButton = (TabControl)this.FindName("tbc_0001");
            Main_cls.Textbox_Change((TextBox)sender);

            // The tab is marked only when one is selected, because text can change before any tab
            // is selected.
            if(targetButton.SelectedItem != null)
            {
                var tabItemButton = (TabItem)targetButton.SelectedItem;
                tabItemButton.Tag = "Checked";
            }
        }

        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var targetButton = (TabControl)this.FindName("tbc_0001");

            Main_cls.Combo_Change((ComboBox)sender);
            var tabItemButton = (TabItem)targetButton.SelectedItem;
            tabItemButton.Tag = "Checked";
        }

        /// <summary>
        /// The partner buttons are found by replacing the last two characters of the clicked
        /// button's name. For example, "btn_jge_01_51" gives "btn_jge_01_50" and "btn_jge_01_51".
        /// </summary>
        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            var border = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
            var border2 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

            // When Main_cls.ChkDicVal returns true, both buttons are reset with BindBtnContent and
            // the matching combo is set to its first item and disabled. Otherwise the toggle is
            // left to Main_cls.Btn_50_51.
            if (Main_cls.ChkDicVal(btn.Name, "1", true))
            {
                Main_cls.BindBtnContent(border, 0, this);
                Main_cls.BindBtnContent(border2, 0, this);

                // Substring(4, Length - 6) takes "jge_01_" from "btn_jge_01_50" (length 13, so
                // Substring(4, 7)), which gives "cmb_jge_01_52".
                ComboBox target = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
                target.SelectedIndex = 0;
                target.IsEnabled = false;
            }
            else
                Main_cls.Btn_50_51(btn.Name, this);

            var targetButton = (TabControl)this.FindName("tbc_0001");
            var tabItemButton = (TabItem)targetButton.SelectedItem;
            tabItemButton.Tag = "Checked";
        }

        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error message and restores the normal message style before the
            // new state is applied.
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

            var chk = (CheckBox)sender;
            var name = chk.Name;
            // Names follow the pattern "chk_jge_01...": characters 4–6 are the group code ("jge")
            // and characters 8–9 are the item number ("01"), so a name needs at least 10
            // characters.
            var grp = name.Substring(4, 3);
            var idx = name.Substring(8, 2);

            if (chk.IsChecked == true)
            {
                //チェックボックス二つ以上のタブではC有りが選択不可となるよう制御
                Main_cls.Chk_Checkbox(chk, this);
            }
            else
            {
                //チェック外れたのが全体チェックボックスじゃない場合、全範囲チェックボックスは無条件で解除
                Main_cls.Unchk_Checkbox(grp, idx, this);
            }


            var targetButton = (TabControl)this.FindName("tbc_0001");
            var tabItemButton = (TabItem)targetButton.SelectedItem;
            tabItemButton.Tag = "Checked";
        }

        /// <summary>
        /// Any exception from these steps, including a null lastSelectedItem, is caught and
        /// ignored, so a failure shows no message.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                lbl_errmessage.Content = "";
                lbl_errmessage.Style = (Style)this.FindResource("NmlMsg");

                var btn = (Button)sender;
                var grp = btn.Name.Substring(4, 3);
                var idx = btn.Name.Substring(8, 2);

                // The group's overall checkbox is cleared before Main_cls.Btn_Change applies the
                // button's new state.
                Main_cls.Unchk_ZentaiChkbox(grp, this);

                Main_cls.Btn_Change(btn, this);
                lastSelectedItem.Tag = "Checked";
            }
            catch (Exception)
            {

            }
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            // Characters 4–6 of the checkbox name give the group code, for example "jge" from
            // "chk_jge_...".
            Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);

            Main_cls.Grp_checked(chk.Name, this);

            var targetButton = (TabControl)this.FindName("tbc_0001");
            var tabItemButton = (TabItem)targetButton.SelectedItem;
            tabItemButton.Tag = "Checked";
        }

        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            var dtp = (DatePicker)sender;

            // Unnamed pickers skip both the text update and the tab marking.
            if (dtp.Name != "")
            {
                if (dtp.SelectedDate.HasValue)
                {
                    var str_date = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
                    // Characters 4–12 of the picker name are reused, so "dtp_hyo_02_05" updates
                    // "txt_hyo_02_05_dtp". The name needs at least 13 characters, and a missing
                    // text box is skipped.
                    var name = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                    var txt = (TextBox)this.FindName(name);

                    if (txt != null)
                        txt.Text = str_date;
                }
                var targetButton = (TabControl)this.FindName("tbc_0001");
                var tabItemButton = (TabItem)targetButton.SelectedItem;
                tabItemButton.Tag = "Checked";
            }
        }
        private void AddValueToDic(string key, string value)
        {
            // Replaces the static Wk_btn with the dictionary returned from Main_cls, not just one
            // entry.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }
        #region 下部ボタン
        /// <summary>
        /// 下部ボタンの設定
        /// </summary>
        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = (Button)sender;

                if (btn.Name == "btn_print02")
                {
                    Main_cls.Main_Print("検査記録表（仮）", this);
                }
                else if (btn.Name == "btn_print01")
                {
                    // SkipConfirmation stays true only while printing, so a close raised during
                    // the print skips the prompt. It is cleared afterwards, and in the catch block
                    // if printing throws.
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
        /// 前画面へ戻る
        /// </summary>
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // Choosing Yes sets SkipConfirmation before CloseForm, so Window_Closing neither
            // prompts again nor shuts the application down.
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return;
            SkipConfirmation = true;
            Main_cls.CloseForm(this);
        }

        /// <summary>
        /// 各種ボタンイベント
        /// </summary>
        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            var msg = "";
            var cap = "";
            // Only btn_print04 and btn_print03 set a message. Any other name would show the prompt
            // with an empty text and caption.
            switch (button.Name)
            {
                case "btn_print04":
                    msg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    cap = "一時保存";
                    break;
                case "btn_print03":
                    msg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    cap = "表題部出力";
                    break;
                default:
                    break;
            }

            if (MessageBox.Show(
                  msg,
                  cap,
                  MessageBoxButton.YesNo,
                  MessageBoxImage.Warning) == MessageBoxResult.No)
                return;


            // A false result from Print_CSV ends the handler without the completion message.
            if (!Main_cls.Print_CSV(button.Name,this))
                return;

            switch (button.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました。", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                default:
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return;
            // Main_cls.HyodaiShow runs only after the user confirms.
            Main_cls.HyodaiShow(this);
        }
        #endregion




        #region 日付、テキストボックス絡みのイベント
        /// <summary>
        /// DatePickerのEnterキー押下
        /// </summary>
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var dtp = (DatePicker)sender;

            // Enter opens the calendar drop-down instead of moving focus.
            if (e.Key == Key.Return)
                dtp.IsDropDownOpen = true;
        }

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;

            Main_cls.Txt_dtp_KeyUp(txt, this);
        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)sender;
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }
        #endregion

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //タブで制御した場合に強制的に閉じるタイミングで確認メッセージ出ないように制御
            if (!SkipConfirmation)
            {
                if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                // Choosing Yes ends the whole application, not just this window. When
                // SkipConfirmation is true the window closes without either the prompt or the
                // shutdown.
                Application.Current.Shutdown();
            }
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;

            Main_cls.Chk_gainai_click(chk, this);
        }


        #region グリッドイベント
        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;

            // Only the text box and the pressed key are passed on, not this window.
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)sender;

            Main_cls.Txt_LostFocus(txt);
        }
        #endregion

        /// <summary>
        /// 画面リサイズ時イベント
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recalculates the scroll area with the same call the constructor makes, so it tracks
            // the new window size.
            Main_cls.SetScrollHeight(this);
        }

        #region dt_grdイベント
        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded more than once. Seeding rows 0 to 4 only when both the grid and
            // the collection are empty keeps repeated loads from adding duplicate rows.
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (var i in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, i);
                }
            }
        }
        #endregion

        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            var dtp = (DatePicker)sender;
            // The tab is marked only when a date was picked, but the date format is applied in
            // either case.
            if (dtp.SelectedDate.HasValue)
            {
                var tabItem = tbc_0001.SelectedItem as TabItem;
                tabItem.Tag = "Checked";
            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Called for every row that loads, and it passes the whole grid rather than the single
            // row.
            Main_cls.RowHeaderSett(dt_grd);
        }

        private void Chk_kind_Click(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            var targetButtonNumber1 = "";
            var targetButtonNumber2 = "";
            var targetButtonNumber3 = "";
            // The three chk_hyo_03 boxes act like radio buttons. targetButtonNumber1 is the
            // clicked box and the other two are its partners, so clicking "chk_hyo_03_02" clears
            // 01 and 03. Any other sender leaves the numbers empty.
            if (chk.Name == "chk_hyo_03_01")
            {
                targetButtonNumber1 = "01";
                targetButtonNumber2 = "02";
                targetButtonNumber3 = "03";
            }
            if (chk.Name == "chk_hyo_03_02")
            {
                targetButtonNumber1 = "02";
                targetButtonNumber2 = "01";
                targetButtonNumber3 = "03";
            }
            if (chk.Name == "chk_hyo_03_03")
            {
                targetButtonNumber1 = "03";
                targetButtonNumber2 = "02";
                targetButtonNumber3 = "01";
            }
            var chk1 = (CheckBox)this.FindName("chk_hyo_03_" + targetButtonNumber1);
            var chk2 = (CheckBox)this.FindName("chk_hyo_03_" + targetButtonNumber2);
            var chk3 = (CheckBox)this.FindName("chk_hyo_03_" + targetButtonNumber3);
            // Checking a box clears the other two and records "0" for it and "1" for each of the
            // others. Unchecking records "1" only for the clicked box.
            if (chk1.IsChecked == true)
            {
                chk2.IsChecked = false;
                chk3.IsChecked = false;
                AddValueToDic(chk1.Name, "0");
                AddValueToDic(chk2.Name, "1");
                AddValueToDic(chk3.Name, "1");
            }
            else
            {
                AddValueToDic(chk1.Name, "1");
            }
        }
    }
}
