/*
 * A settings window that copies MainWindow's static configuration into its own static properties
 * and edits them. The constructor copies the values and makes the window its own DataContext.
 * Click handlers then rewrite the string codes. Setting_Click validates the auto-save time and
 * Psw, writes 26 values through Main_cls.SettKankyo to a CSV under the roaming AppData folder,
 * rebuilds MainWindow.kishu_list and opens a fresh MainWindow. Both exit paths set
 * SkipConfirmation before Close, because Window_Closing otherwise asks whether to shut down the
 * whole application.
 */
using Microsoft.Win32;
using NPOI.OpenXmlFormats.Dml;
using NPOI.XSSF.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace renbevia
{
    /// <summary>
    /// Setting_Menu.xaml の相互作用ロジック
    /// </summary>
    public partial class Setting_Menu : Window
    {
        /// <summary>
        /// Set to true by the Back and Save paths just before Close, so Window_Closing neither
        /// prompts nor calls Application.Current.Shutdown.
        /// </summary>
        public bool SkipConfirmation = false; // 確認スキップ用
        /// <summary>
        /// These working values are static, so every Setting_Menu instance shares them. Each
        /// constructor overwrites most of them from MainWindow, but AutoSave and Psw_umu are only
        /// assigned in Setting_Click.
        /// </summary>
        public static string Hyodai_FilePath { get; set; }
        public static string PDF_FilePath_sei { get; set; }
        public static string PDF_FilePath_fuku { get; set; }
        public static string PDF_FilePath_kari { get; set; }
        public static string Save_FilePath { get; set; }
        public static string Excel_FilePath { get; set; }
        public static string Setting_FilePath { get; set; }
        public static string Select_Reki { get; set; }
        public static string Select_PrintTimes { get; set; }
        public static string Gyosha_No { get; set; }
        public static string Gyosha_Address { get; set; }
        public static string Gyosha_Name { get; set; }
        public static string Select_Jigyo { get; set; }
        public static string AutoSave { get; set; }
        public static string AutoSaveTime { get; set; }
        public static string Psw { get; set; }
        public static string Kishu_01 { get; set; }
        public static string Kishu_02 { get; set; }
        public static string Kishu_03 { get; set; }
        public static string Kishu_04 { get; set; }
        public static string Kishu_05 { get; set; }
        public static string Kishu_06 { get; set; }
        public static string Kishu_07 { get; set; }
        public static string Psw_umu { get; set; }
        public static string Kain_No { get; set; }
        /// <summary>
        /// The only instance-level value. It is assigned the same Dictionary object that
        /// MainWindow.Shibu refers to, not a copy, so changes to its entries are visible through
        /// both.
        /// </summary>
        public Dictionary<string, string> Shibu { get; set; }
        public static string Selected_Shibu { get; set; }
        public static string Version { get; set; }
        /// <summary>
        /// The two flags use an inverted code: they are true when MainWindow stored "0". On save
        /// they are turned back into "0" (enabled) or "1" as AutoSave and Psw_umu.
        /// </summary>
        public static bool IsSetSaveTime { get; set; }
        public static bool IsSetPsw { get; set; }


        /// <summary>
        /// Derived once in the constructor from the string codes. The radio and checkbox handlers
        /// later update only Select_Reki, Select_PrintTimes and Select_Jigyo, not these booleans.
        /// </summary>
        public static bool Select_EngReki { get; set; }
        public static bool Select_JpnReki { get; set; }
        public static bool Select_Print1 { get; set; }
        public static bool Select_Print2 { get; set; }

        public static bool Select_JigyoUse { get; set; }

        // ウィンドウハンドルが作成された時に呼ばれるイベント
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Runs once the native window handle exists, since the style bits can only be read and
            // written through that handle. It clears the WS_SYSMENU bit from the GWL_STYLE value
            // with the imported user32 calls.
            base.OnSourceInitialized(e);

            // WindowInteropHelper を使って、ウィンドウのウィンドウハンドルを取得する
            var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;

            // ウィンドウスタイルを取得
            var windowStyle = GetWindowLong(hwnd, GWL_STYLE);

            // ウィンドウスタイルから WS_SYSMENU を取り除く
            windowStyle &= ~WS_SYSMENU;

            // スタイルを適用
            SetWindowLong(hwnd, GWL_STYLE, windowStyle);
        }
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;
        // 以下２つの関数を import する
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// Every value is copied, and DataContext is set, before InitializeComponent, so the XAML
        /// sees the current values when it loads. For example, Select_Reki "和暦" gives
        /// Select_EngReki false and Select_JpnReki true. Any value other than the two era strings
        /// leaves both flags false.
        /// </summary>
        public Setting_Menu()
        {
            Kishu_01 = MainWindow.kishu_01;
            Kishu_02 = MainWindow.kishu_02;
            Kishu_03 = MainWindow.kishu_03;
            Kishu_04 = MainWindow.kishu_04;
            Kishu_05 = MainWindow.kishu_05;
            Kishu_06 = MainWindow.kishu_06;
            Kishu_07 = MainWindow.kishu_07;
            Hyodai_FilePath = MainWindow.Hyodai_FilePath;
            PDF_FilePath_sei = MainWindow.PDF_FilePath_sei;
            PDF_FilePath_fuku = MainWindow.PDF_FilePath_fuku;
            PDF_FilePath_kari = MainWindow.PDF_FilePath_kari;
            Save_FilePath = MainWindow.Save_FilePath;
            Gyosha_No = MainWindow.Gyosha_No;
            Gyosha_Address = MainWindow.Gyosha_Address;
            Excel_FilePath = MainWindow.Excel_FilePath;
            Setting_FilePath = MainWindow.Setting_FilePath;
            Gyosha_Name = MainWindow.Gyosha_Name;

            Kain_No = MainWindow.Kain_No;
            Shibu = MainWindow.Shibu;
            Selected_Shibu = MainWindow.Selected_Shibu;
            Version = MainWindow.version;

            Select_Reki = MainWindow.Select_Reki;
            Select_EngReki = Select_Reki == ("西暦") ? true : false;
            Select_JpnReki = Select_Reki == ("和暦") ? true : false;

            Select_PrintTimes = MainWindow.Select_PrintTimes;
            Select_Print1 = MainWindow.Select_PrintTimes == "1";
            Select_Print2 = MainWindow.Select_PrintTimes == "2";
            Select_PrintTimes = MainWindow.Select_PrintTimes;

            Select_Jigyo = MainWindow.Select_Jigyo;
            Select_JigyoUse = MainWindow.Select_Jigyo == ("1");


            // The "0" code from MainWindow means enabled for both Psw_um and AutoSave; any other
            // value, including null, gives false.
            IsSetPsw = MainWindow.Psw_um == ("0") ? true : false;
            Psw = MainWindow.Psw;
            IsSetSaveTime = MainWindow.AutoSave == ("0") ? true : false;
            AutoSaveTime = MainWindow.AutoSaveTime;
            this.WindowState = WindowState.Maximized;
            this.DataContext = this;
            InitializeComponent();
        }

        /// <summary>
        /// チェックボックスと対象のテキストボックスのActivate制御する
        /// 対象のテキストボックスはチェックボックスと同一グループにおく
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_Txt_Activate_Click(object sender, RoutedEventArgs e)
        {
            
            // The sender's direct parent must be a StackPanel, or the cast throws. Every TextBox
            // among its children is enabled or disabled together with the checkbox.
            var chk = (CheckBox)sender;
            var stk = (StackPanel)chk.Parent;

            foreach(UIElement item in stk.Children)
            {
                var txt = item as TextBox;
                if (txt != null)
                {
                    if(chk.IsChecked == true)
                    {
                        txt.IsEnabled = true;

                    }else
                    {
                        txt.IsEnabled = false;
                        // Unchecking auto-save puts the box back to "20", the same default that
                        // Setting_Click writes when AutoSaveTime is empty.
                        if (txt.Name == "txt_hyo_select_008")
                        {
                            txt.Text = "20";
                        }
                    }
                 }
            }

        }

        private void Rdo_Reki_Select(object sender, RoutedEventArgs e)
        {
            var rdo = (RadioButton)sender;
            // Only the exact content "西暦表示" selects "西暦"; any other radio in this group maps to
            // "和暦".
            if(rdo.Content.ToString() == "西暦表示")
            {
                Select_Reki = "西暦";
            }
            else
            {
                Select_Reki = "和暦";
            }
        }

        private void Rdo_PrintTimes_Select(object sender, RoutedEventArgs e)
        {
            var rdo = (RadioButton)sender;
            // Only the exact content "正のみ１部印刷" gives "1"; every other radio gives "2", matching
            // the constructor, which tests for "1" and "2".
            if (rdo.Content.ToString() == "正のみ１部印刷")
            {
                Select_PrintTimes = "1";
            }
            else
            {
                Select_PrintTimes = "2";
            }
        }

        private void Chk_Jigyo_Select(object sender, RoutedEventArgs e)
        {
            var chk = (CheckBox)sender;
            // IsChecked is a nullable bool, so an indeterminate state also falls through to "2".
            // The constructor treats only "1" as in use.
            if(chk.IsChecked == true)
            {
                Select_Jigyo = "1";
            }
            else
            {
                Select_Jigyo = "2";

            }
        }

        private void Btn_Folder_Click(object sender, RoutedEventArgs e)
        {
            var btn = (Button)sender;
            // The last three characters of the button name pick its TextBox, e.g. a button named
            // "btn_006" targets "txt_hyo_select_006". Such a TextBox must exist, or txt is null
            // and reading its Text throws.
            var txt_folder = "txt_hyo_select_" + btn.Name.Substring(btn.Name.Length - 3);
            var txt = (TextBox)FindName(txt_folder);
            var dlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog("フォルダ選択");
            dlg.IsFolderPicker = true;
            dlg.InitialDirectory = txt.Text;
            var rslt = dlg.ShowDialog();
            // Cancelling the dialog leaves the TextBox text unchanged.
            if( rslt == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                txt.Text = dlg.FileName;
            }
        }

        private void Btn_Back_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written to the CSV on this path; the next Setting_Menu constructor
            // reloads the static values from MainWindow.
            var mn = new MainWindow();
            mn.Show();
            SkipConfirmation = true; // スキップ確認フラグをTrueにして確認を行わないようにする
            this.Close();
        }

        private void Setting_Click(object sender, RoutedEventArgs e)
        {
            // 自動保存時間または　漏れの入力チェック
            if (IsSetSaveTime == true && AutoSaveTime == "")
            {
                MessageBox.Show("自動保存の時間を設定してください。", "自動保存時間入力エラー", MessageBoxButton.OK, MessageBoxImage.Hand);
                txt_hyo_select_008.Focus();
                return;
            }
            else if(AutoSaveTime != "" && Main_cls.IsNumber(AutoSaveTime) == false)
            {
                MessageBox.Show("自動保存の時間には数字を入力してください。", "自動保存時間入力エラー", MessageBoxButton.OK, MessageBoxImage.Hand);
                txt_hyo_select_008.Text = "";
                txt_hyo_select_008.Focus();
                return;
            }
            else if(AutoSaveTime != "" && (int.Parse(AutoSaveTime.Trim()) < 1 || int.Parse(AutoSaveTime.Trim()) > 120))
            {
                MessageBox.Show("自動保存の時間には(１～１２０)の値を入力してください。", "自動保存時間入力エラー", MessageBoxButton.OK, MessageBoxImage.Hand);
                txt_hyo_select_008.Text = "";
                txt_hyo_select_008.Focus();
                return;
            }

            // パスワード入力チェック
            if(IsSetPsw == true && Psw == "")
            {
                MessageBox.Show("パスワードを設定してください。", "パスワード設定エラー", MessageBoxButton.OK, MessageBoxImage.Hand);
                txt_hyo_select_009.Focus();
                return;
            }

            // パスワード半角英数字チェック
            var password = false;
            // Rejects Psw if any character is in UnicodeCategory.OtherLetter, such as kanji or
            // kana. An empty Psw with IsSetPsw false runs the loop zero times and passes.
            for (int index = 0; index < Psw.Length; index++)
            {
                if(System.Char.GetUnicodeCategory(Psw[index]) == System.Globalization.UnicodeCategory.OtherLetter)
                {
                    password = true;
                    break;
                }
            }
            

            if (password == true)
            {
                MessageBox.Show("半角英数字で入力してください。", "パスワード設定エラー", MessageBoxButton.OK, MessageBoxImage.Warning);
                txt_hyo_select_009.Text = "";
                txt_hyo_select_009.Focus();
                return;
            }


            // Asked only after every check has passed; No leaves the window open with all edits
            // kept.
            var rslt = MessageBox.Show("環境設定の内容を保存します。よろしいですか？", "環境設定の保存", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if(rslt == MessageBoxResult.No)
            {
                return;
            }

            try
            {
                // 設定ファイルパス作成
                var set_kankyo_file = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dorvofen\\Brasatix_kankyo.csv";
                // The default folder sits under the user's Personal (Documents) folder. Each path
                // below gets the default when its current static value is "", and otherwise takes
                // the TextBox text. For example, Excel_FilePath "" with the box reading "D:\out"
                // saves the default.
                var ini_data = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ";

                // 検査記録表設計書フォルダ出力ファイルパス
                Hyodai_FilePath = Hyodai_FilePath == "" ? ini_data : txt_hyo_select_001.Text;
                // 検査記録表正フォルダ出力ファイルパス
                PDF_FilePath_sei = PDF_FilePath_sei == "" ? ini_data : txt_hyo_select_002.Text;
                // 検査記録表副フォルダ出力ファイルパス
                PDF_FilePath_fuku = PDF_FilePath_fuku == "" ? ini_data : txt_hyo_select_010.Text;
                // 検査記録表仮フォルダ出力ファイルパス
                PDF_FilePath_kari = PDF_FilePath_kari == "" ? ini_data : txt_hyo_select_011.Text;
                // 一時保存ファイルパス
                Save_FilePath = Save_FilePath == "" ? ini_data : txt_hyo_select_003.Text;
                //　Excel出力フォルダパス
                Excel_FilePath = Excel_FilePath == "" ? ini_data : txt_hyo_select_006.Text;
                // 設定保存フォルダパス
                Setting_FilePath = Setting_FilePath == "" ? ini_data : txt_hyo_select_007.Text;
                // 自動保存
                AutoSave = IsSetSaveTime == true ? "0" : "1";
                // パスワードの有無
                Psw_umu = IsSetPsw == true ? "0" : "1";
                // 自動保存時間
                AutoSaveTime = AutoSaveTime == "" ? "20" : AutoSaveTime;

                // 事業所住所・情報の改行を保存時「[ln]」に変換
                Gyosha_Address = Gyosha_Address.Replace(Environment.NewLine, "[ln]");
                // Newlines become "[ln]" so a multi-line address or name stays in one field. The
                // saveset array fixes the position of all 26 values in the file: paths first, then
                // the option codes, Psw, Kain_No, Selected_Shibu, Kishu_01–06, the three Gyosha
                // values, Select_Jigyo, and Kishu_07 last.
                Gyosha_Name = Gyosha_Name.Replace(Environment.NewLine, "[ln]");

                // 保存情報作成
                string[] saveset = { Hyodai_FilePath, PDF_FilePath_sei, PDF_FilePath_fuku, PDF_FilePath_kari, Save_FilePath, Excel_FilePath,Setting_FilePath, Select_Reki, Select_PrintTimes, AutoSave, AutoSaveTime, Psw ,Psw_umu ,Kain_No ,Selected_Shibu,Kishu_01, Kishu_02, Kishu_03, Kishu_04, Kishu_05, Kishu_06, Gyosha_No, Gyosha_Address, Gyosha_Name, Select_Jigyo, Kishu_07 };
                
                // 出力チェック
                if(Main_cls.SettKankyo(set_kankyo_file, saveset) == null)
                {
                    // A null result from Main_cls.SettKankyo counts as a failed write. The method
                    // returns with the window open, and MainWindow.kishu_list is not rebuilt.
                    MessageBox.Show($"対象の環境設定ファイルが何らかの原因により更新不可となっています。" + Environment.NewLine + "PC再起動後、再度設定してください。", "ファイル出力エラー", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // メインで使う機種選択肢辞書の作成
                MainWindow.kishu_list = new Dictionary<string, string>() {
                    {"kishu_select_01", Kishu_01},
                    {"kishu_select_02", Kishu_02},
                    {"kishu_select_03", Kishu_03},
                    {"kishu_select_04", Kishu_04},
                    {"kishu_select_05", Kishu_05},
                    {"kishu_select_06", Kishu_06},
                    {"kishu_select_07", Kishu_07}};
            }
            catch (Exception)
            {
                // Rethrowing keeps the original exception, so no new MainWindow is opened and this
                // window is not closed.
                throw;
            }

            // Reached only after a successful write, so the new MainWindow starts after kishu_list
            // has already been replaced.
            var mn = new MainWindow();
            mn.Show();
            SkipConfirmation = true; // スキップ確認フラグをTrueにして確認を行わないようにする
            this.Close();
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            var txt = (TextBox)sender;
            // Key handling for each wired TextBox is delegated to Main_cls.Txt_KeyUp with the
            // pressed key.
            Main_cls.Txt_KeyUp(txt, e.Key);
        }

        private void Txt_LostFocus(object sender, RoutedEventArgs e)
        {
            var txt = (TextBox)sender;
            // Focus-loss handling is delegated to Main_cls.Txt_LostFocus for the TextBox that lost
            // focus.
            Main_cls.Txt_LostFocus(txt);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A close that does not come from Back or Save is treated as quitting the application.
            // No cancels the close, and Yes shuts down the whole application rather than only this
            // window.
            if (!SkipConfirmation)
            {
                var result = MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (result == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                System.Windows.Application.Current.Shutdown();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Sets both limits to the same value, pinning the scroll area to the primary screen
            // height minus 200 whatever the window size. For example, a 1080-pixel-high screen
            // gives 880.
            this.scrl.MaxHeight = SystemParameters.PrimaryScreenHeight - 200;
            this.scrl.MinHeight = SystemParameters.PrimaryScreenHeight - 200;
        }
    }
}
