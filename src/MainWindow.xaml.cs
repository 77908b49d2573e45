/*
 * Runs the start-up menu window. Its constructor checks an expiry date read from a file next to
 * the working directory, then loads a settings CSV into static fields that other windows read,
 * writing defaults first if the CSV is missing, and sets the thread culture from the calendar
 * setting. The buttons hand control to the kind-selection window, the settings menu, or a window
 * rebuilt from a temporarily saved file. Each Close call in this file is preceded by setting
 * SkipConfirmation, so Window_Closing lets the window go without asking. A close started any other
 * way asks the user first and, on Yes, shuts the whole application down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace renbevia
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The user32 GetWindowLong and SetWindowLong imports read and write the native window
        /// style; OnSourceInitialized uses them to strip the system-menu bit.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        /// <summary>
        /// GWL_STYLE is the Win32 index of the window style. WS_SYSMENU is the style bit for the
        /// title-bar system menu, whose removal also removes the close button.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;

        /// <summary>
        /// Set from the type code that Main_cls.GetCSVData returns; Btn_get_csv_Click switches on
        /// it to choose which window to rebuild.
        /// </summary>
        public static string Input_type { get; set; }

        public static string File_date { get; set; }

        public static string Pdf_name { get; set; }

        public static string Seizo_no { get; set; }

        public static string Readfile { get; set; }

        // 各パス
        public static string Hyodai_FilePath;         //表題部
        /// <summary>
        /// These path fields, like the other settings fields below, are overwritten on every
        /// MainWindow construction from the settings array (indexes 0–6 for folders).
        /// </summary>
        public static string PDF_FilePath_sei;
        public static string PDF_FilePath_fuku;
        public static string PDF_FilePath_kari;
        public static string Save_FilePath;

        /// <summary>
        /// The constructor takes Substring(4, 5) of this value, so it must keep a four-character
        /// prefix and have at least nine characters; here "Ver 2.5.1" yields "2.5.1", and a shorter
        /// value would throw ArgumentOutOfRangeException.
        /// </summary>
        public static string version = "Ver 2.5.1";

        //表示
        public static string Select_Reki;

        // 日本語対応
        public static string Select_PrintTimes;   // 印刷回数
        /// <summary>
        /// Comes from settings index 24 and falls back to "2" when that line is empty.
        /// </summary>
        public static string Select_Jigyo;        // 事業所番号

        //印刷データ
        public static string Gyosha_No;
        public static string Gyosha_Address;
        public static string Excel_FilePath;
        public static string Setting_FilePath;
        public static string AutoSave;
        public static string AutoSaveTime;
        public static string Psw;
        /// <summary>
        /// kishu_01 to kishu_06 come from indexes 15–20 and kishu_07 from index 25. kind_select
        /// shows a button only for a flag string exactly equal to "True".
        /// </summary>
        public static string kishu_01;
        public static string kishu_02;
        public static string kishu_03;
        public static string kishu_04;
        public static string kishu_05;
        public static string kishu_06;
        public static string kishu_07;
        public static string Psw_um;
        public static string Kain_No;
        public static string Selected_Shibu;
        public static string wk_AccessError1;
        public static string wk_AccessError2;
        public static string Gyosha_Name;
        public static Dictionary<string, string> Shibu { get; set; }

        public static string Kishu_type { get; set; }

        /// <summary>
        /// Filled at the end of the constructor with seven fixed keys mapped to the kishu flags;
        /// kind_select enumerates it to decide which buttons to show.
        /// </summary>
        public static Dictionary<string, string> kishu_list;

        /// <summary>
        /// Static and shared by every MainWindow instance. Nothing in this file sets it back to
        /// false, so once any programmatic close has set it, later MainWindow instances also close
        /// without the prompt.
        /// </summary>
        public static bool SkipConfirmation = false;

        //閉じるボタンの非表示
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The native handle only exists once the HWND source is initialized, which is why the
            // style change runs here and not in the constructor.
            IntPtr windowHandle = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(windowHandle, GWL_STYLE);
            // Clears only the WS_SYSMENU bit and keeps every other style bit as it was.
            style = style & ~WS_SYSMENU;
            SetWindowLong(windowHandle, GWL_STYLE, style);
        }


        public MainWindow()
        {
            InitializeComponent();
            // Worked example: "Ver 2.5.1".Substring(4, 5) is "2.5.1", so the label shows
            // "Ver.No.2.5.1".
            var version1 = version.Substring(4, 5);
            var version_no = "Ver.No." + version1;
            VersionNo.Text = version_no;

            //☆有効期限チェック
            var str_date = "";
            // Reads only the first line, as Shift_JIS text, and expects eight digits in yyyyMMdd
            // order. This runs outside the try block, so a missing file or an empty first line
            // throws straight out of the constructor.
            using (StreamReader sr1 = new StreamReader(Directory.GetCurrentDirectory() + "\\System.ED.dll", System.Text.Encoding.GetEncoding("shift_jis")))
            {
                str_date = sr1.ReadLine();
            }
            // Splits the digits into year, month and day and trims leading zeros for display only.
            // For example, month "04" and day "05" become "4" and "5", giving year + "年4月5日".
            string wk_datay = str_date.Substring(0, 4);
            string wk_datam = str_date.Substring(4, 2);
            string wk_dated = str_date.Substring(6, 2);
            wk_datam = wk_datam.TrimStart('0');
            wk_dated = wk_dated.TrimStart('0');
            string wk_datew = wk_datay + "年" + wk_datam + "月" + wk_dated + "日";

            expirationDate.Content = wk_datew;
            // Formats with the invariant culture so the digits are Gregorian and Western. This
            // also runs before CurrentCulture is switched at the end of the constructor, which may
            // select the Japanese calendar.
            var str_dateNow = DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);

            // Comparing yyyyMMdd as integers follows date order, because each later date is a
            // larger number. The expiry day itself still passes, and the check fails from the next
            // day on. Non-digit text makes int.Parse throw.
            if (int.Parse(str_dateNow) > int.Parse(str_date))
            {
                if(MessageBox.Show(
                        "ソフト起動有効期限が過ぎています。協会のホームページからアップデートファイルをインストールして下さい。" + Environment.NewLine
                            + version_no + "　有効期限：" + wk_datew,
                       "起動エラー",
                       MessageBoxButton.OK,
                       MessageBoxImage.Error) == MessageBoxResult.OK)
                {
                    // Setting the flag before Close stops Window_Closing from asking again;
                    // Shutdown then ends the application.
                    SkipConfirmation = true;
                    Close();
                    Application.Current.Shutdown();
                }
            }
            this.WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;
            // MainWindow resets this flag to false, kind_select sets it to true, and the restore
            // path below sets it false again before showing the rebuilt window.
            Main_cls.IsNew = false;
            // Keeps an existing Wk_btn dictionary across re-created MainWindows and only creates
            // one when none exists yet.
            Main_cls.Wk_btn = Main_cls.Wk_btn == null ? new Dictionary<string, string>() : Main_cls.Wk_btn;

            // Keys are numeric strings from "0" to "47", with "0" mapped to an empty name, so
            // lookups must use the string form, e.g. "13" and not 13.
            Shibu = new Dictionary<string, string>()
            {
                {"0","" },
                {"1","北海道" },
                {"2","青森" },
                {"3","岩手" },
                {"4","宮城" },
                {"5","秋田" },
                {"6","山形" },
                {"7","福島" },
                {"8","茨城" },
                {"9","栃木" },
                {"10","群馬" },
                {"11","埼玉" },
                {"12","千葉" },
                {"13","東京" },
                {"14","神奈川" },
                {"15","新潟" },
                {"16","富山" },
                {"17","石川" },
                {"18","福井" },
                {"19","山梨" },
                {"20","長野" },
                {"21","岐阜" },
                {"22","静岡" },
                {"23","愛知" },
                {"24","三重" },
                {"25","滋賀" },
                {"26","京都" },
                {"27","大阪" },
                {"28","兵庫" },
                {"29","奈良" },
                {"30","和歌山" },
                {"31","鳥取" },
                {"32","島根" },
                {"33","岡山" },
                {"34","広島" },
                {"35","山口" },
                {"36","徳島" },
                {"37","香川" },
                {"38","愛媛" },
                {"39","高知" },
                {"40","福岡" },
                {"41","佐賀" },
                {"42","長崎" },
                {"43","熊本" },
                {"44","大分" },
                {"45","宮崎" },
                {"46","鹿児島" },
                {"47","沖縄" },
            };
            try
            {
                // Twenty-six slots that all start as null. Their meanings follow the assignment
                // list after the loading block, and an index left null matters for the
                // older-layout check below.
                var wk = new string[26];
               
                //環境設定ファイル取込
                var wk_Pass = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dorvofen\\Brasatix_kankyo.csv";
                // Default is the root data folder; it replaces any empty folder line among indexes
                // 0–6.
                var Default = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ";
                var Hyodai = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ\\表題部";
                var PDF_sei = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ\\記録表PDF\\【正】記録表";
                var PDF_fuku = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ\\記録表PDF\\【副】記録表";
                var PDF_kari = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ\\記録表PDF\\仮記録表";
                var Save = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ\\一時保存ファイル";
                var Excel = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ\\検査台帳";
                var Setting = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ\\環境設定";
                // Default layout by index: 0–6 are folders, 7 is the calendar, 8 is print times
                // "1", 9 is auto-save "1", 12 is "1", 14 is branch "0", 15–20 and 25 are the kind
                // flags "True", and 24 is "2".
                var Wk = new string[] { Hyodai, PDF_sei, PDF_fuku, PDF_kari, Save, Excel, Setting, "西暦", "1", "1", "", "", "1", "", "0", "True", "True", "True", "True", "True", "True", "", "", "", "2", "True" };
                // Creates the settings file's parent folder when it is missing and does nothing
                // when it already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(wk_Pass));
                if (!File.Exists(wk_Pass))
                {
                    wk = Wk;
                    // On first run the default array is written out through Main_cls.SettKankyo
                    // and used as is.
                    Main_cls.SettKankyo(wk_Pass, wk);
                }
                else
                {
                    // The first pass only looks at line index 6, the settings folder, to decide
                    // which file the second pass reads.
                    int no = 0;
                    using (StreamReader sr = new StreamReader(wk_Pass, System.Text.Encoding.GetEncoding("shift_jis")))
                    {
                        // ストリームの末尾まで繰り返す
                        while (!sr.EndOfStream)
                        {
                            // ファイルから一行読み込む
                            var line = sr.ReadLine();

                            if (no == 6)
                            {
                                if (Directory.Exists(line))
                                {
                                    // If that folder exists, the second pass reads
                                    // Brasatix_kankyo.csv from it instead. If the folder exists
                                    // but the file does not, the StreamReader below throws and the
                                    // catch rethrows it.
                                    wk_Pass = line + "\\Brasatix_kankyo.csv";

                                }
                            }
                            no++;
                        }
                    }

                    int i = 0;
                    using (StreamReader sr = new StreamReader(wk_Pass, System.Text.Encoding.GetEncoding("shift_jis")))
                    {
                        // ストリームの末尾まで繰り返す
                        while (!sr.EndOfStream)
                        {
                            // ファイルから一行読み込む
                            var line = sr.ReadLine();
                            //フォルダ名
                            if (Enumerable.Range(0, 7).Contains(i))
                            {
                                // An empty folder line falls back to the root data folder, not to
                                // that entry's own default subfolder.
                                wk[i] = line == "" ? Default : line;
                            }
                            else
                            {
                                //暦年
                                if (i == 7) { wk[i] = line == "" ? "西暦" : line; }
                                //暦年以外
                                if ((i != 7) && i <= 25) { wk[i] = line == "" ? "" : line; }
                                //HT1計測器複数対応
                                if (i > 25) { i--; wk[i] = (wk[i] == null ? "" : wk[i]) + Environment.NewLine + (line == "" ? "" : line); }

                            }
                            // Lines past the 26th step i back to 25 and are appended to wk[25]
                            // after a newline, so i settles at 26. For example, 28 lines give
                            // wk[25] = line26 + NewLine + line27 + NewLine + line28, which then no
                            // longer equals "True" exactly.
                            i++;
                        }
                    }

                    
                    //初期データ
                    if (i < 25) wk = Wk;

                    //Windowsに保存されているデータのものが、古い台帳データの場合は、増えた箇所の項目は下記を反映させる
                    if (wk[25] == null)
                    {
                        // Fewer than 25 lines swaps in the whole default array, on the line above.
                        // Exactly 25 lines is the older layout: i ends at 25, the read values are
                        // kept, and wk[25] stays null, so the six flags 15–20 and index 25 are
                        // reset to their default "True".
                        wk[15] = Wk[15];wk[16] = Wk[16];wk[17] = Wk[17];wk[18] = Wk[18];wk[19] = Wk[19];wk[20] = Wk[20];wk[25] = Wk[25];
                    }
                    // Writes back to wk_Pass, which may be the redirected file, so an upgraded or
                    // defaulted layout is saved for the next start.
                    Main_cls.SettKankyo(wk_Pass, wk);
                }
                // From here every index from 0 to 25 is set, because at least 25 lines were read
                // or the defaults were used, so the Replace calls below never see null.
                Hyodai_FilePath = wk[0];
                PDF_FilePath_sei = wk[1];
                PDF_FilePath_fuku = wk[2];
                PDF_FilePath_kari = wk[3];
                Save_FilePath = wk[4];
                Excel_FilePath = wk[5];
                Setting_FilePath = wk[6];
                Select_Reki = wk[7];
                Select_PrintTimes = wk[8];
                AutoSave = wk[9];
                // An empty auto-save time falls back to "20".
                AutoSaveTime = wk[10] == "" ? "20" : wk[10];
                Psw = wk[11] == "" ? "" : wk[11];
                Psw_um = wk[12];
                Kain_No = wk[13];
                Selected_Shibu = wk[14];
                kishu_01 = wk[15];
                kishu_02 = wk[16];
                kishu_03 = wk[17];
                kishu_04 = wk[18];
                kishu_05 = wk[19];
                kishu_06 = wk[20];
                Gyosha_No = wk[21];
                Gyosha_Address = wk[22];
                Gyosha_Name = wk[23];
                Select_Jigyo = wk[24] == "" ? "2" : wk[24];
                kishu_07 = wk[25];

                // "[ln]" marks a line break inside a single CSV line, so multi-line addresses and
                // names survive a line-based file.
                Gyosha_Address = Gyosha_Address.Replace("[ln]", Environment.NewLine);
                Gyosha_Name = Gyosha_Name.Replace("[ln]", Environment.NewLine);

                kishu_list = new Dictionary<string, string>()
                {
                    {"kishu_select_01",kishu_01 },
                    {"kishu_select_02",kishu_02 },
                    {"kishu_select_03",kishu_03 },
                    {"kishu_select_04",kishu_04 },
                    {"kishu_select_05",kishu_05 },
                    {"kishu_select_06",kishu_06 },
                    {"kishu_select_07",kishu_07 },
                };

                // Sets the culture for the current thread, so later date formatting on the UI
                // thread follows the chosen calendar.
                System.Globalization.CultureInfo.CurrentCulture = GetCulture();
    }
            catch (Exception)
            {
                // Rethrows unchanged, so any settings failure propagates out of the constructor.
                throw;
            }
        }

        public static System.Globalization.CultureInfo GetCulture()
        {
            //日本語対応
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);

            // Only the exact string "西暦" selects the Gregorian calendar; any other value,
            // including an empty or null one, selects the Japanese era calendar. The culture is
            // built with user overrides enabled.
            if (Select_Reki == "西暦")
            {
                culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
            }
            else
            {
                culture.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
            }

            return culture;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Opens the kind-selection window first, then closes this one with the prompt
            // suppressed.
            kind_select selectWin = new kind_select();
            selectWin.Show();
            SkipConfirmation = true;
            Close();
        }
        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            // Same hand-off pattern as Button_Click, but to the settings menu.
            Setting_Menu settingWin = new Setting_Menu();
            settingWin.Show();
            SkipConfirmation = true;
            Close();
        }

        private void Button3_Click(object sender, RoutedEventArgs e)
        {
            var wk_next = MessageBox.Show(
                                "本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                                "アプリ終了",
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Warning);

            // On No the window stays open; on Yes the flag is set first so Close does not show the
            // same question a second time.
            if (wk_next == MessageBoxResult.No)
            {
                return;
            }
            else
            {
                SkipConfirmation = true;
                Close();
                Application.Current.Shutdown();
            }
        }

        private void Btn_get_csv_Click(object sender, RoutedEventArgs e)
        {
            var wk_next = MessageBox.Show(
                                "一時保存ファイルを取込みます。" + Environment.NewLine + "よろしいですか？",
                                "再開",
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Warning);

            if (wk_next == MessageBoxResult.No)
            {
                return;
            }

            // An empty return value means nothing was loaded, and the method then leaves
            // everything unchanged.
            Input_type = Main_cls.GetCSVData("all");
            if (Input_type != "")
            {
                // This plain Window is a placeholder. For a type code with no case below, this
                // blank Window is what gets shown after the main window closes.
                Window win = new Window();
                MessageBox.Show("一時保存ファイルの取込が完了しました。", "一時保存ファイルの取込完了", MessageBoxButton.OK, MessageBoxImage.Information);

                switch (Input_type)
                {
                    case "SR-ECC":
                        win = new SR_ECC();
                        // When the target window's static lastSelectedItem is null, BindUploadData
                        // is skipped, but the window is still shown afterwards.
                        if (SR_ECC.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);

                        break;

                    case "SR-LE":
                        win = new SR_LE();
                        if (SR_LE.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-GR":
                        win = new SR_GR();
                        if (SR_GR.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-GB":
                        win = new SR_GB();
                        if (SR_GB.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-GL":
                        win = new SR_GL();
                        if (SR_GL.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-LB":
                        win = new SR_LB();
                        if (SR_LB.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-LR":
                        win = new SR_LR();
                        if (SR_LR.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-HT":
                        win = new SR_HT();
                        if (SR_HT.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-HL":
                        win = new SR_HL();
                        if (SR_HL.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-EHC":
                        win = new SR_EHC();
                        if (SR_EHC.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-ETC":
                        win = new SR_ETC();
                        if (SR_ETC.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-ENG":
                        win = new SR_ENG();
                        if (SR_ENG.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-EB":
                        win = new SR_EB();
                        if (SR_EB.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-RR":
                        win = new SR_RR();
                        if (SR_RR.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-RV":
                        win = new SR_RV();
                        if (SR_RV.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-KL":
                        win = new SR_KL();
                        if (SR_KL.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-KJ":
                        win = new SR_KJ();
                        if (SR_KJ.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-GG":
                        win = new SR_GG();
                        if (SR_GG.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-KB1":
                        win = new SR_KB1();
                        if (SR_KB1.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-CP":
                        win = new SR_CP();
                        if (SR_CP.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-FA":
                        win = new SR_FA();
                        if (SR_FA.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-EHW":
                        win = new SR_EHW();
                        if (SR_EHW.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-FP":
                        win = new SR_FP();
                        if (SR_FP.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-EL":
                        win = new SR_EL();
                        if (SR_EL.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-FV":
                        win = new SR_FV();
                        if (SR_FV.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-ES":
                        win = new SR_ES();
                        if (SR_ES.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-FB":
                        win = new SR_FB();
                        if (SR_FB.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-OB3":
                        win = new SR_OB3();
                        if (SR_OB3.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-FHH":
                        win = new SR_FHH();
                        if (SR_FHH.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-KB3":
                        win = new SR_KB3();
                        if (SR_KB3.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-OB1":
                        win = new SR_OB1();
                        if (SR_OB1.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                    case "SR-FD":
                        win = new SR_FD();
                        if (SR_FD.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;
                    
                    case "SR-FHD":
                        win = new SR_FHD();
                        if (SR_FHD.lastSelectedItem == null) break;
                        Main_cls.BindUploadData(win);
                        break;

                }
                // The flag is set before Close so Window_Closing does not prompt; IsNew is set
                // false so the rebuilt window is treated as restored rather than new.
                SkipConfirmation = true;
                Close();
                Main_cls.IsNew = false;
                win.Show();
            }
        }

        private void Btn_help_Click(object sender, RoutedEventArgs e)
        {
            // Looks for the help file in the current working directory; when it is absent the
            // click does nothing.
            var CHMfile = Directory.GetCurrentDirectory() + "\\dorvofen_help.chm";
            if (File.Exists(CHMfile))
            {
                Process.Start(CHMfile);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Only closes not started by this window's own code reach the prompt. No cancels the
            // close, and Yes shuts down the whole application, not just this window.
            if (!SkipConfirmation)
            {
                var wk = MessageBox.Show(
                            "本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                            "アプリ終了",
                            MessageBoxButton.YesNo,
                            MessageBoxImage.Warning);

                if (wk == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    Application.Current.Shutdown();
                }
            }
        }
    }
}
