/*
 * Code-behind for an inspection-record window whose tabs each hold one equipment section of the
 * record. The constructor copies shared values from MainWindow, builds the section-code and grid
 * lookup tables, fills the fixed combo boxes and starts an optional auto-save timer. Nearly every
 * handler passes its control to a matching Main_cls routine and then sets the selected tab's Tag
 * to "Checked" to mark that tab as edited. Handlers take the section code and item number out of
 * fixed positions in control names, so renamed controls break the lookups. SkipConfirmation is
 * shared between the print, return-to-title and closing handlers to decide whether closing asks
 * the user first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Data.Odbc;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using NPOI.Util;
using System.CodeDom;

namespace renbevia
{
    /// <summary>
    /// SR_OB1.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_OB1 : Window
    {
        /// <summary>
        /// Static, so these values are seen by Main_cls routines and by any later SR_OB1 instance;
        /// the constructor overwrites them with MainWindow's current values each time a window is
        /// built.
        /// </summary>
        public static string Seizo_no { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Kain_No { get; set; }
        public static string Selected_Shibu { get; set; }
        public Dictionary<string, string> Shibu { get; set; }
        /// <summary>
        /// Per-button state values keyed by button name; AddValueToDic replaces the whole
        /// dictionary with the one Main_cls returns.
        /// </summary>
        public static Dictionary<string, string> Wk_btn { get; set; }
        public static Dictionary<string, Grid> Grd_list { get; set; }
        /// <summary>
        /// Maps each three-letter section code used in control names to its tab index; Cont_rev is
        /// its exact inverse, so both tables must change together.
        /// </summary>
        public static Dictionary<string, int> Cont { get; set; }
        public Dictionary<int, string> Cont_rev { get; set; }
        /// <summary>
        /// Maps each repair symbol to the label text shown for it; some labels contain
        /// Environment.NewLine plus full-width spaces so the second line stays indented.
        /// </summary>
        public Dictionary<string, string> Kaishu { get; set; }

        public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
        {
            get
            {
                // Created lazily, so after the constructor sets it to null the first read yields a
                // fresh empty collection instead of rows left by an earlier window.
                return _simpleCollection ?? (_simpleCollection = new ObservableCollection<Main_cls.SimpleClass>());
            }
            set
            {
                _simpleCollection = value;
            }
        }
        #region "全面クリック用"

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            // Reads the native style of this window, clears bit 0x00010000 and writes it back; the
            // handle exists only from OnSourceInitialized onward, which is why this runs here and
            // not in the constructor.
            int nowStyle = GetWindowLong(hWnd, GWL_STYLE);
            nowStyle &= ~0x00010000;
            SetWindowLong(hWnd, GWL_STYLE, nowStyle);
        }

        private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Point point = e.GetPosition(RootGrid);
            // Marking the stylus event handled stops it from going on to other handlers as
            // ordinary input.
            e.Handled = true;
        }

        private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse events that a stylus raises are ignored here, so pen input reaches only the
            // stylus handler.
            if (e.StylusDevice != null)
            {
                return;
            }
            Point point = e.GetPosition(RootGrid);
        }

        private void RootGrid_TouchDown(object sender, TouchEventArgs e)
        {
            TouchPoint point = e.GetTouchPoint(RootGrid);
        }
        #endregion
        public SR_OB1()
        {
            // Null makes the first tab SelectionChanged bind the uploaded data instead of running
            // the input check.
            lastSelectedItem = null;
            SimpleCollection = null;

            // Falls back to an empty dictionary when Main_cls has no button state yet, so later
            // lookups never see null.
            Wk_btn = Main_cls.Wk_btn is not null ? Main_cls.Wk_btn : (new Dictionary<string, string>());
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Gyosha_Name = MainWindow.Gyosha_Name;
            Seizo_no = MainWindow.Seizo_no;
            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            Cont = new Dictionary<string, int>()
            {
                {"hyo", 0},
                {"eng", 1},
                {"drk", 2},
                {"win", 3},
                {"wss", 4},
                {"bom", 5},
                {"tub", 6},
                {"snk", 7},
                {"mov", 8},
                {"wir", 9},
                {"yua", 10},
                {"ssa", 11},
                {"anz", 12 },
                {"sgo", 13},
                {"gas", 14},
                {"jgy", 15},
                {"khn", 16 }
            };
            Cont_rev = new Dictionary<int, string>()
            {
                {0, "hyo"},
                {1, "eng"},
                {2, "drk"},
                {3, "win"},
                {4, "wss"},
                {5, "bom"},
                {6, "tub"},
                {7, "snk"},
                {8, "mov"},
                {9, "wir"},
                {10, "yua"},
                {11, "ssa"},
                {12 ,"anz"},
                {13,"sgo"},
                {14, "gas" },
                {15,"jgy"},
                {16,"khn"}
            };
            Kaishu = new Dictionary<string, string>()
            {
                {"", ""},
                {"×", "×：交換" },
                {"⭙", "⭙：分解" + Environment.NewLine + "　　交換"},
                {"△", "△：修理"},
                {"Ａ", "Ａ：調整"},
                {"Ｔ", "Ｔ：締付"},
                {"Ｃ", "Ｃ：清掃"},
                {"Ｌ", "Ｌ：給油" + Environment.NewLine + "　　水"},
                {"－", "－：該当" + Environment.NewLine + "　　なし"},
            };

            // Named controls such as cmb_eng_09_01 and grd_hyo exist only after
            // InitializeComponent, so every step that uses them must come after this call.
            InitializeComponent();
            Main_cls.SetScrollHeight(this);
            // 自動一時保存処理
            timer = new DispatcherTimer();
            // The interval is MainWindow.AutoSaveTime in minutes; for example "5" saves every five
            // minutes.
            timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
            timer.Tick += (sender, e) =>
            {
                // Auto-save uses the same "btn_print04" path as the temporary-save button but
                // skips the confirmation and completion dialogs shown in Button4_Click.
                Main_cls.Print_CSV("btn_print04", this);
            };
            // The timer is started only when MainWindow.AutoSave equals "0".
            if (MainWindow.AutoSave == "0") timer.Start();

            // The window binds to itself, so XAML bindings resolve against these properties, such
            // as SimpleCollection.
            this.DataContext = this;

            // The six cmb_eng_09 combos share four choices: blank, 〇, × and －; index 0 is the
            // blank.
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

            // Keys are the tab header texts, including the embedded "\n" line breaks, and must
            // match the Label content of each tab header character for character.
            Grd_list = new Dictionary<string, Grid>()
            {
                {"表題部", grd_hyo},
                {"エンジン", grd_eng},
                {"動力伝達\n装置", grd_drk},
                {"ウインチ", grd_win},
                {"ウインチ\n操作装置", grd_wss},
                {"ブーム", grd_bom},
                {"チュービング\n装置", grd_tub},
                {"旋回装置", grd_snk},
                {"作業装置", grd_mov},
                {"ワイヤ\nロープ", grd_wir},
                {"油圧装置", grd_yua},
                {"操作", grd_ssa},
                {"安全装置・\n車体関係等", grd_anz},
                {"総合", grd_sgo},
                {"排ガス装置", grd_gas},
                {"事業者へ\n要請等", grd_jgy},
                {"記録表\n情報", grd_khn}
            };

        }

        #region  "TabControl"
        private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from ComboBoxes and DataGrids inside the tabs, so only
            // events raised by a TabControl itself are handled.
            if (e.Source is TabControl)
            {
                if (lastSelectedItem is not null)
                {
                    // Runs on every tab change after the first and checks the input of the window.
                    Main_cls.InputCheck(this, false);
                }
                else
                {
                    lastSelectedItem = this.tbc_0001.SelectedItem as TabItem;
                    // The first selection loads the uploaded data into the controls, and for a new
                    // record it then sets up the engine-type display.
                    Main_cls.BindUploadData(this);
                    if(Main_cls.IsNew)
                    {
                        Main_cls.Check_EngType(this);
                    }
                }

                // ユーザーが選択したタブを取得
                lastSelectedItem = this.tbc_0001.SelectedItem as TabItem;

                // The header must be a Label; its content is compared below using the same "\n"
                // form as the Grd_list keys.
                Label Select_tabItempanel = lastSelectedItem.Header as Label;
                string selected_Hdr = Select_tabItempanel.Content.ToString();

                if (selected_Hdr == "事業者へ\n要請等")
                {
                    // Opening the "requests to the operator" tab refreshes the error list shown
                    // there.
                    Main_cls.ShowErrList(this);
                }
            }
        }
        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as System.Windows.Style;

            Button button = (Button)sender;

            // Button names follow "btn_sec_nn": for "btn_eng_02" this gives id_sec "eng" and num
            // "02"; names shorter than ten characters throw.
            string id_sec = button.Name.Substring(4, 3);    //chk_eng_xx
            string num = button.Name.Substring(8, 2);    //チェック数字

            //編集後のため改修不要。中身としては全面チェックボックスをアンチェックしている挙動
            Main_cls.Unchk_ZentaiChkbox(id_sec, this);

            // The whole-section checkbox is unchecked first, and the button's state is changed
            // after it.
            Main_cls.Btn_Change(button, this);
            //隣接エラーチェック
            if (num == "01" || num == "02" || num == "03" || num == "20")
            {
                // Engine items 01, 02, 03 and 20 affect each other, so a change to any of them
                // runs the adjacency error check again.
                if (id_sec == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }
            //タブ選択されているタブの取得方法
            TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
            //ユーザーが選択中のタブ
            var select_TabItem = tbc1.SelectedItem as TabItem;
            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            select_TabItem.Tag = "Checked";
        }


        private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
        {

            ComboBox comboBox = (ComboBox)sender;
            Main_cls.Combo_Change(comboBox);

            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }

        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            //チェックされたら運転時間コンボボックスを空白で入力不可に
            var cmb = (ComboBox)this.FindName("cmb_eng_05_52");
            // Index 0 is the blank entry, so running-time mode clears and locks the combo
            // cmb_eng_05_52.
            cmb.SelectedIndex = 0;
            cmb.IsEnabled = false;

            //チェックされたら運転時間画像をは表示
            img_eng_0003.Visibility = (chk_eng_0003.IsChecked ?? false) ? Visibility.Visible : Visibility.Hidden;

            //運転不能のタグが付いたら合否判定ボタン使用不可
            if (chk_eng_05_00.IsChecked ?? false)
            {
                // The checkboxes chk_eng_05_00 and chk_eng_05_11 are cleared so they cannot stay
                // checked at the same time as running-time mode.
                chk_eng_05_00.IsChecked = false;
            }
            if (chk_eng_05_11.IsChecked ?? false)
            {
                chk_eng_05_11.IsChecked = false;
            }

            // Covers buttons btn_eng_05_01 to btn_eng_05_03; each is reset to content 0 before its
            // enabled state is chosen.
            foreach (int i in Enumerable.Range(1, 3))
            {
                Button b = (Button)(this.FindName("btn_eng_05_0" + i.ToString()));
                string x = b.Name;
                Main_cls.BindBtnContent(b, 0, this);
                if (chk_eng_0003.IsChecked ?? false)
                {
                    b.IsEnabled = false;
                    // While chk_eng_0003 is checked, each of the three buttons is disabled and
                    // stored as "5", and btn_eng_05_50 and btn_eng_05_51 get contents 1 and 4.
                    AddValueToDic(x, "5");
                    Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 4, this);
                    Main_cls.Unchk_ZentaiChkbox("eng", this);
                }
                else
                {
                    b.IsEnabled = true;
                    // When chk_eng_0003 is unchecked, each button is enabled again and stored as
                    // "0", and btn_eng_05_50 and btn_eng_05_51 go back to content 0.
                    AddValueToDic(x, "0");
                    Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
                    Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
                }
            }

            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = (TextBox)(sender);

            //区分「所見等」のテキストボックスの入力時コンボボックス表示非表示
            if (txt.Name.Substring(8, 2) == "00") { Main_cls.Textbox_Change(txt); }

            // Only non-empty text in the engine section unchecks the whole-section checkbox, so
            // clearing a box leaves it unchanged.
            if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
            {
                Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
            }
            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            select_TabItem.Tag = "Checked";
        }
        private void Chk_Checked3(object sender, RoutedEventArgs e)
        {

            lbl_errmessage.Content = "";
            lbl_errmessage.Style = FindResource("NmlMsg") as System.Windows.Style;
            CheckBox check = (CheckBox)sender;
            string cbox = check.Name;
            string id_sec = cbox.Substring(4, 3);   //chk_eng_xx
            string num = cbox.Substring(8, 2);      //チェック数字

            // Engine checkbox 05 and chk_eng_0003 exclude each other, so checking or clearing
            // chk_eng_05 first turns off running-time mode.
            if (num == "05")
            {
                if (id_sec == "eng")
                {
                    if (chk_eng_0003.IsChecked ?? false)
                    {
                        //運転時間が選択されている場合は無効化
                        chk_eng_0003.IsChecked = false;
                    }
                }
            }

            // The same handler serves both check and uncheck and branches on the new state.
            if (check.IsChecked ?? false)
            {
                //あるチェックボックスにチェックを入れるとき時に実行する処理
                Main_cls.Chk_Checkbox(check, this);

            }
            else
            {
                //あるチェックボックス系を外したときに実行する処理
                Main_cls.Unchk_Checkbox(id_sec, num, this);

            }


            //隣接エラーチェック
            if (num == "01" || num == "02" || num == "03" || num == "20")
            {
                if (id_sec == "eng")
                {
                    Main_cls.ABC_Error(this);
                }
            }

            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }

        private void grp_checked(object sender, RoutedEventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            // Characters 4 to 6 of the name give the section code, and that section's
            // whole-section checkbox is cleared before the group logic runs.
            Main_cls.Unchk_ZentaiChkbox(check.Name.Substring(4, 3), this);

            Main_cls.Grp_checked(check.Name, this);

            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }

        #region "合否判定ボタンクリック時処理"
        private void dtp_hyo(object sender, RoutedEventArgs e)
        {
            DatePicker dtp = (DatePicker)sender;

            // Nothing is written when the picker has no date, but the tab is still marked edited.
            if (dtp.SelectedDate.HasValue)
            {
                //マスターページ妥協の和暦関数の様な物
                string date = Main_cls.Dtp_Change(dtp.SelectedDate.Value);
                //入力値を妥協する挙動
                string txt_name = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
                var hyo_name = (TextBox)this.FindName(txt_name);
                if (hyo_name is not null) { hyo_name.Text = date; }
            }

            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }

        private void btn_50_51_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            // The last two digits of the name are replaced: "btn_eng_05_50" gives "btn_eng_05_50"
            // and "btn_eng_05_51", so either button of the pair finds both.
            Button btn50 = (Button)this.FindName(button.Name.Substring(0, button.Name.Length - 2) + "50");
            Button btn51 = (Button)this.FindName(button.Name.Substring(0, button.Name.Length - 2) + "51");

            // When the stored value for this button is "1", both buttons are reset to content 0.
            if (Main_cls.ChkDicVal(button.Name, "1", true))
            {
                Main_cls.BindBtnContent(btn50, 0, this);
                Main_cls.BindBtnContent(btn51, 0, this);
                // For a 13-character name such as "btn_eng_05_50" this takes "eng_05_" and finds
                // "cmb_eng_05_52", which is then blanked and disabled.
                var cb = (ComboBox)this.FindName("cmb_" + button.Name.Substring(4, button.Name.Length - 6) + "52");
                cb.SelectedIndex = 0;
                cb.IsEnabled = false;
            }
            else
            {
                Main_cls.Unchk_ZentaiChkbox(button.Name.Substring(4, 3), this);
                // Otherwise the section's whole-section checkbox is cleared and the pair logic for
                // the clicked button runs.
                Main_cls.Btn_50_51(button.Name, this);
            }

            var tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }
        #endregion

        private void Check_EngType(object sender, RoutedEventArgs e)
        {
            var rbs = stp_elecControl.Children.OfType<RadioButton>();
            //変更前初期化
            foreach (RadioButton rb in rbs)
            {
                // Every radio border goes back to LightGray before Main_cls.Check_EngType applies
                // its own styling for the chosen type.
                rb.BorderBrush = Brushes.LightGray;
            }
            Main_cls.Check_EngType(this);
            Main_cls.Unchk_ZentaiChkbox("eng", this);

            //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
            var tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }

        private void cmb_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            string id_sec = cmb.Name.Substring(4, 3);   //chk_eng_xx";
            // Closing the drop-down counts as an edit even when the selection did not change.
            Main_cls.Unchk_ZentaiChkbox(id_sec, this);


            var tbc1 = (TabControl)(this.FindName("tbc_0001"));
            var select_TabItem = tbc1.SelectedItem as TabItem;
            select_TabItem.Tag = "Checked";
        }

        #region "危険判定代用メソッド群"
        private void AddValueToDic(string key, string value)
        {
            // The dictionary returned by Main_cls becomes the new static Wk_btn.
            Wk_btn = Main_cls.AddValueToDic(key, value);
        }


        #endregion

        private void Button_Err_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = (Button)sender;
                if (button.Name == "btn_print02") { Main_cls.Main_Print("検査記録表（仮）", this); }
                else if (button.Name == "btn_print01")
                {
                    // SkipConfirmation is true only during the final print, so if printing closes
                    // the window, Window_Closing neither asks nor shuts the application down.
                    SkipConfirmation = true;
                    Main_cls.Main_Print("検査記録表（本）", this);
                    SkipConfirmation = false;
                }
            }
            catch (Exception)
            {
                // An exception from printing is caught here; the only step taken is to reset the
                // flag so later closes ask again.
                SkipConfirmation = false;
            }

        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // タイトルに戻る処理
            if (MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                // The flag is set before closing, so Window_Closing lets the window close without
                // a prompt and without shutting down the application.
                SkipConfirmation = true;
                Main_cls.CloseForm(this);
            }
        }

        private void Button4_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            string dlgname = "";
            string title = "";
            // Only btn_print04 and btn_print03 set the dialog text; any other button name shows an
            // empty dialog.
            switch (button.Name)
            {
                case "btn_print04":
                    dlgname = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
                    title = "一時保存";
                    break;
                case "btn_print03":
                    dlgname = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
                    title = "表題部出力";
                    break;
            }

            var result = MessageBox.Show(dlgname, title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            //処理を抜ける
            if (result == MessageBoxResult.No)
            {
                return;
            }

            //バリデート用処理　Falseで処理終了
            if (!Main_cls.Print_CSV(button.Name, this)) { return; }

            switch (button.Name)
            {
                case "btn_print04":
                    MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
                case "btn_print03":
                    MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
                default:
                    break;
            }
        }

        private void Button5_Click(object sender, RoutedEventArgs e)
        {
            var result = MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.No)
            {
                return;
            }
            // Only a Yes answer reaches the import of the title-section data.
            Main_cls.HyodaiShow(this);
        }

        private void chk_gainai_click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            // The click and this window are passed to Main_cls.Chk_gainai_click.
            Main_cls.Chk_gainai_click(chk, this);
        }


        #region "datepicker 関係"
        private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DatePicker datePicker = (DatePicker)sender;
            //エンターでカレンダーを表示する機能
            if (e.Key == Key.Return)
            {
                // Enter opens the calendar and, when a date is already selected, writes it to the
                // paired text box in the same way as dtp_hyo.
                datePicker.IsDropDownOpen = true;

                if (datePicker.SelectedDate.HasValue)
                {
                    string date = Main_cls.Dtp_Change(datePicker.SelectedDate.Value);
                    string txt_name = "txt_" + datePicker.Name.Substring(4, 9) + "_dtp";
                    var hyo_name = (TextBox)this.FindName(txt_name);
                    if (hyo_name is not null) { hyo_name.Text = date; }
                }

                //テーマがタブ内のテーマは編集されているとどんな状態でもフラグを立てる
                TabControl tbc1 = (TabControl)(this.FindName("tbc_0001"));
                var select_TabItem = tbc1.SelectedItem as TabItem;
                // Only Enter marks the tab as edited; other keys pass through unhandled.
                select_TabItem.Tag = "Checked";
            }
        }
        #endregion

        private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // Key input typed into a date text box is handled by Main_cls.Txt_dtp_KeyUp.
            Main_cls.Txt_dtp_KeyUp(txt, this);


        }

        private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // Leaving a date text box passes it to Main_cls.Txt_dtp_LostFocus.
            Main_cls.Txt_dtp_LostFocus(txt, this);
        }


        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without SkipConfirmation the user is asked; No cancels the close, and Yes ends the
            // whole application, not just this window.
            if (!SkipConfirmation)
            {
                var result = MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                //処理を抜ける
                if (result == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                Application.Current.Shutdown();
            }

        }
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The scroll height is recalculated here and in the constructor, so scroll regions
            // follow the window size.
            Main_cls.SetScrollHeight(this);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // The text box is passed to Main_cls.Txt_LostFocus when it loses focus.
            Main_cls.Txt_LostFocus(txt);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // Only the key value, not the full event, is passed to Main_cls.Txt_KeyUp.
            Main_cls.Txt_KeyUp(txt, e.Key);

        }

        private void dt_grd_Loaded(object sender, RoutedEventArgs e)
        {
            //親を読み込んだ直後処理
            if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
            {
                foreach (int number in Enumerable.Range(0, 5))
                {
                    Main_cls.AddToCollection(SimpleCollection, number);
                }
            }
        }
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker datePicker = (DatePicker)sender;
            // The tab is marked edited only when a date was picked, but the date format is applied
            // in either case.
            if (datePicker.SelectedDate.HasValue)
            {
                TabControl tbc1 = (TabControl)tbc_0001;
                var select_TabItem = tbc1.SelectedItem as TabItem;
                select_TabItem.Tag = "Checked";

            }
            Main_cls.ApplyDateFormat((DatePicker)sender);
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Context-menu actions get the shared collection and the grid, so row changes go
            // through the bound collection.
            Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers of the whole grid are set again each time a row loads, keeping their
            // numbering in step with rows that were added or removed.
            Main_cls.RowHeaderSett(dt_grd);
        }
    }
}
