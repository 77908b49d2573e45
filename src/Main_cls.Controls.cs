/*
 * Static handlers for a WPF entry window's controls. Each one takes the window and finds related
 * controls by names built from the clicked control's name, such as btn_xxx_yy_zz, grd_xxx_yy_01
 * and chk_xxx_yy_11, so renaming a control can silently break the handler that reaches it. Buttons
 * hold a numeric code (0 to 5) that is checked with ChkDicVal, stored with AddValueToDic and
 * passed to BindBtnContent. Btn_Change, Grp_checked and Chk_Checkbox cascade those codes to other
 * buttons, checkboxes, combos, text boxes and lamp images. MainWindow.Input_type picks the
 * device-specific branches. CloseForm stops that device's timer and returns to a fresh MainWindow.
 */
using NPOI.HSSF.UserModel;
using NPOI.POIFS.NIO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using static renbevia.MainWindow;

namespace renbevia
{
    public partial class Main_cls : System.Windows.Window
    {
        public static System.Windows.Window prt_active;
        /// <summary>
        /// These flags are static, so one value is shared by every window of this class. CloseForm
        /// does not reset them, so they keep their values when the user returns to MainWindow.
        /// </summary>
        public static bool IsNew { get; set; }

        public static bool IsKari { get; set; }

        public static bool IsSei { get; set; }

        public static bool IsSkip { get; set; }

        public static bool Matagari1 { get; set; }

        public static bool Matagari2 { get; set; }

        /// <summary>
        /// Stops the timer of the screen class chosen by MainWindow.Input_type, clears the shared
        /// file date, PDF name, Seizo_no and button-value dictionary, then opens a new MainWindow
        /// and closes cls. An Input_type not in the list falls to default and stops no timer.
        /// </summary>
        public static void CloseForm(Window cls)
        {
            // Only the timer that matches the current Input_type is stopped; the timers of the
            // other screen classes are left untouched.
            switch (MainWindow.Input_type)
            {
                case "SR-ECC":
                    SR_ECC.timer.Stop();
                    break;
                case "SR-LE":
                    SR_LE.timer.Stop();
                    break;
                case "SR-GB":
                    SR_GB.timer.Stop();
                    break;
                case "SR-GR":
                    SR_GR.timer.Stop();
                    break;
                case "SR-GL":
                    SR_GL.timer.Stop();
                    break;
                case "SR-LB":
                    SR_LB.timer.Stop();
                    break;
                case "SR-LR":
                    SR_LR.timer.Stop();
                    break;
                case "SR-HT":
                    SR_HT.timer.Stop();
                    break;
                case "SR-HL":
                    SR_HL.timer.Stop();
                    break;
                case "SR-EHC":
                    SR_EHC.timer.Stop();
                    break;
                case "SR-ETC":
                    SR_ETC.timer.Stop();
                    break;
                case "SR-ENG":
                    SR_ENG.timer.Stop();
                    break;
                case "SR-EB":
                    SR_EB.timer.Stop();
                    break;
                case "SR-RR":
                    SR_RR.timer.Stop();
                    break;
                case "SR-RV":
                    SR_RV.timer.Stop();
                    break;
                case "SR-KL":
                    SR_KL.timer.Stop();
                    break;
                case "SR-KJ":
                    SR_KJ.timer.Stop();
                    break;
                case "SR-GG":
                    SR_GG.timer.Stop();
                    break;
                case "SR-KB1":
                    SR_KB1.timer.Stop();
                    break;
                case "SR-CP":
                    SR_CP.timer.Stop();
                    break;
                case "SR-FA":
                    SR_FA.timer.Stop();
                    break;
                case "SR-EHW":
                    SR_EHW.timer.Stop();
                    break;
                case "SR-FP":
                    SR_FP.timer.Stop();
                    break;
                case "SR-EL":
                    SR_EL.timer.Stop();
                    break;
                case "SR-FV":
                    SR_FV.timer.Stop();
                    break;
                case "SR-ES":
                    SR_ES.timer.Stop();
                    break;
                case "SR-FB":
                    SR_FB.timer.Stop();
                    break;
                case "SR-OB3":
                    SR_OB3.timer.Stop();
                    break;
                case "SR-FHH":
                    SR_FHH.timer.Stop();
                    break;
                case "SR-KB3":
                    SR_KB3.timer.Stop();
                    break;
                case "SR-OB1":
                    SR_OB1.timer.Stop();
                    break;
                case "SR-FD":
                    SR_FD.timer.Stop();
                    break;
                case "SR-FHD":
                    SR_FHD.timer.Stop();
                    break;
                default:
                    break;
            }
            File_date = "";
            Pdf_name = "";
            Seizo_no = "";
            // A new dictionary replaces the old one, so no button code recorded on this window is
            // seen by the next window that reads Wk_btn.
            Wk_btn = new Dictionary<string, string>();
            var mw = new MainWindow();
            // SkipConfirmation is reset before the new MainWindow is shown, so the next screen
            // starts from the default confirmation behaviour.
            MainWindow.SkipConfirmation = false;
            // The new window is shown before cls is closed, so one window stays open throughout
            // the switch.
            mw.Show();
            cls.Close();
        }

        #region 必須ー日時(テキストボックス)の入力チェッククラス
        /// <summary>
        /// Keeps a DatePicker in step with a date text box. The picker name is built from
        /// underscore segments 1 to 3 of the text box name, so txt_krn_14_01_dtp maps to
        /// dtp_krn_14_01. A name with fewer than four segments throws IndexOutOfRangeException.
        /// </summary>
        public static void Txt_dtp_KeyUp(TextBox txt, Window cls)
        {
            string wk_dtp_name = "dtp_" + txt.Name.Split('_')[1] + "_" + txt.Name.Split('_')[2] + "_" + txt.Name.Split('_')[3];

            // テキスト変換
            DateTime wk_dtp_time = StringtoDate(txt.Text);

            // 変換したテキストをデートピッカーに設定
            DatePicker wk_dtp = (DatePicker)cls.FindName(wk_dtp_name);
            // A result equal to default(DateTime) is taken as "no date", so the picker is cleared
            // rather than set to 0001-01-01.
            if (wk_dtp_time == new DateTime())
            {
                wk_dtp.SelectedDate = null;
                return;
            }
            wk_dtp.SelectedDate = wk_dtp_time;
        }
        #endregion

        #region 任意ー日時（テキストボックス）の入力チェックメソッド
        /// <summary>
        /// Accepts text in one of two exact ja-JP forms: Gregorian yyyy年MM月dd日, or the Japanese
        /// calendar with a literal 令和 prefix and a two-digit era year. Any other text is erased.
        /// Text containing "─" is kept, because that is the placeholder that Chk_gainai_click
        /// writes.
        /// </summary>
        public static void Txt_dtp_LostFocus(TextBox txt, Window cls)
        {
            // 和暦、西暦の２通りを指定させる

            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("ja-JP", true);
            bool chk_rtn = false;


            // 西暦の形式チェック
            cultureInfo.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
            // The Calendar is set to Gregorian before this parse and to Japanese before the next
            // one. The same CultureInfo is reused, so the parse order matters: yyyy is read as a
            // Gregorian year here and yy as a Reiwa year below.
            if (DateTime.TryParseExact(txt.Text, "yyyy年MM月dd日", cultureInfo, System.Globalization.DateTimeStyles.None, out DateTime resultSeireki))
            {
                chk_rtn = true;
            }

            // 和暦の形式チェック
            cultureInfo.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
            // Example: 令和05年04月01日 parses only under JapaneseCalendar. Text such as 2023/04/01
            // fails both parses because TryParseExact demands the exact pattern.
            if (DateTime.TryParseExact(txt.Text, "令和yy年MM月dd日", cultureInfo, System.Globalization.DateTimeStyles.None, out DateTime resultWareki))
            {
                chk_rtn = true;
            }

            // マッチしない場合、
            if (!chk_rtn)
            {
                var v = (TextBox)cls.FindName(txt.Name);
                // Only text that is neither valid date form nor a "─" placeholder is cleared.
                if (!v.Text.Contains("─"))
                {

                    v.Text = "";
                }
            }
        }
        #endregion


        #region 誤操作制御
        /// <summary>
        /// For SR-LB and SR-LR only, it locks or unlocks the rest of a row when btn_seg_05_02 or
        /// btn_seg_06_05 is clicked. Btn_Change calls it before changing the clicked button's code,
        /// so it reacts to the code as it was before the click.
        /// </summary>
        public static void IsACseigyo(Button button, Window cls)
        {
            // 誤操作制御機能対象項目(SR-LB・SR-LR) → btn_seg_05_02 ,btn_seg_06_05
            List<string> pm_list = new List<string>() { "btn_seg_05_02", "btn_seg_06_05" };

            // 装置の判断
            if (MainWindow.Input_type == "SR-LB" || MainWindow.Input_type == "SR-LR")
            {

                // 誤操作制御対象項目の判定
                if (pm_list.Contains(button.Name))
                {
                    // Before-click code 0 or 1 becomes 1 or 2 after the click. In that case the
                    // row is locked: text boxes are cleared and disabled, and every other button
                    // is set to 5 and disabled.
                    if (ChkDicVal(button.Name, "0", true) || ChkDicVal(button.Name, "1", true))
                    {
                        // クリック対象項目の親グリッド取得
                        Grid o_grid = (Grid)button.Parent;

                        foreach (UIElement child in o_grid.Children)
                        {
                            // TextBox型に変換
                            TextBox child2 = child as TextBox;
                            if (child2 != null)
                            {
                                child2.Text = "";
                                child2.IsEnabled = false;
                                child2.BorderBrush = Brushes.LightGray;
                            }

                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null)
                            {
                                // The controlling buttons themselves are skipped, so the clicked
                                // button stays usable and can be cycled back later.
                                if (!pm_list.Contains(child3.Name))
                                {
                                    AddValueToDic(child3.Name, "5");
                                    BindBtnContent(child3, 5, cls);
                                    child3.IsEnabled = false;
                                }
                            }
                        }

                        // The companion grid name drops the last three characters of the parent
                        // name and appends _02, so a parent grd_seg_05_01 leads to grd_seg_05_02.
                        // Every button in that grid is locked as well.
                        Grid c_grid = (Grid)cls.FindName(o_grid.Name.Substring(0, o_grid.Name.Length - 3) + "_02");
                        foreach (UIElement child in c_grid.Children)
                        {
                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null)
                            {
                                AddValueToDic(child3.Name, "5");
                                BindBtnContent(child3, 5, cls);
                                child3.IsEnabled = false;
                            }

                        }

                    }
                    else if (ChkDicVal(button.Name, "2", true))
                    {
                        // クリック対象項目の親グリッド取得
                        Grid o_grid = (Grid)button.Parent;

                        foreach (UIElement child in o_grid.Children)
                        {
                            // TextBox型に変換
                            TextBox child2 = child as TextBox;
                            if (child2 != null)
                            {
                                child2.IsEnabled = true;
                                child2.BorderBrush = Brushes.LightGray;
                            }

                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null && !pm_list.Contains(child3.Name))
                            {
                                AddValueToDic(child3.Name, "0");
                                BindBtnContent(child3, 0, cls);
                                child3.IsEnabled = true;
                            }
                        }

                        Grid c_grid = (Grid)cls.FindName(o_grid.Name.Substring(0, o_grid.Name.Length - 3) + "_02");
                        foreach (UIElement child in c_grid.Children)
                        {
                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null)
                            {
                                AddValueToDic(child3.Name, "0");
                                BindBtnContent(child3, 0, cls);
                                child3.IsEnabled = true;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Links btn_soj_05_01 (SR-LB and SR-LE) or btn_soj_03_01 (SR-LR) to the button that ends
        /// in _03 in the same grid. Like IsACseigyo, it runs before the clicked button's code
        /// changes and checks the before-click value.
        /// </summary>
        public static void IsBtnStopa(Button button, Window cls)
        {
            // ——————————————————————————————————
            // SR-LB・SR-LE
            // ——————————————————————————————————
            // 誤操作制御機能対象項目 → btn_soj_05_01 : 連動先 btn_soj_05_03
            List<string> pm_list = new List<string>() { "btn_soj_05_01" };

            // 装置の判断
            if (MainWindow.Input_type == "SR-LB" || MainWindow.Input_type == "SR-LE")
            {

                // 誤操作制御対象項目の判定
                if (pm_list.Contains(button.Name))
                {
                    // Before-click code 2 becomes 3. Every text box in the grid is filled with
                    // "━", and the linked btn_soj_05_03 is forced to code 1.
                    if (ChkDicVal(button.Name, "2", true))
                    {
                        // クリック対象項目の親グリッド取得
                        Grid o_grid = (Grid)button.Parent;

                        foreach (UIElement child in o_grid.Children)
                        {

                            // TextBox型に変換
                            TextBox child2 = child as TextBox;
                            if (child2 != null)
                            {
                                child2.Text = "━";
                            }

                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null)
                            {
                                // The linked button is left enabled after its code is forced to 1,
                                // so the user can still change it.
                                if (child3.Name == "btn_soj_05_03")
                                {
                                    child3.IsEnabled = false;
                                    AddValueToDic(child3.Name, "1");
                                    BindBtnContent(child3, 1, cls);
                                    child3.IsEnabled = true;
                                }

                            }

                        }

                    }
                    else if (ChkDicVal(button.Name, "3", true))
                    {
                        // クリック対象項目の親グリッド取得
                        Grid o_grid = (Grid)button.Parent;

                        foreach (UIElement child in o_grid.Children)
                        {
                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null)
                            {
                                if (child3.Name == "btn_soj_05_03")
                                {
                                    AddValueToDic(child3.Name, "0");
                                    BindBtnContent(child3, 0, cls);
                                    child3.IsEnabled = true;
                                }

                            }

                        }

                    }
                }

            }

            // ——————————————————————————————————
            // SR-LR
            // ——————————————————————————————————
            // 誤操作制御機能対象項目 → btn_soj_03_01 : 連動先 btn_soj_03_03
            List<string> pm_list2 = new List<string>() { "btn_soj_03_01" };

            // 装置の判断
            if (MainWindow.Input_type == "SR-LR")
            {

                // 誤操作制御対象項目の判定
                if (pm_list2.Contains(button.Name))
                {
                    if (ChkDicVal(button.Name, "2", true))
                    {
                        // クリック対象項目の親グリッド取得
                        Grid o_grid = (Grid)button.Parent;

                        foreach (UIElement child in o_grid.Children)
                        {

                            // TextBox型に変換
                            TextBox child2 = child as TextBox;
                            if (child2 != null)
                            {
                                child2.Text = "━";
                            }

                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null)
                            {
                                if (child3.Name == "btn_soj_03_03")
                                {
                                    child3.IsEnabled = false;
                                    AddValueToDic(child3.Name, "1");
                                    BindBtnContent(child3, 1, cls);
                                    child3.IsEnabled = true;
                                }

                            }

                        }

                    }
                    else if (ChkDicVal(button.Name, "3", true))
                    {
                        // クリック対象項目の親グリッド取得
                        Grid o_grid = (Grid)button.Parent;

                        foreach (UIElement child in o_grid.Children)
                        {
                            // Button型に変換
                            Button child3 = child as Button;
                            if (child3 != null)
                            {
                                if (child3.Name == "btn_soj_03_03")
                                {
                                    AddValueToDic(child3.Name, "0");
                                    BindBtnContent(child3, 0, cls);
                                    child3.IsEnabled = true;
                                }

                            }

                        }

                    }
                }

            }
        }
        #endregion

        #region OKNG表示(ボタン)のクリック処理
        /// <summary>
        /// Moves a button one step through its code cycle: 0→1 (0→2 for names ending in ksh), 1→2,
        /// 2→3, 3→0 and 4→1. The branches are else-if, so each click takes exactly one step. A
        /// button with code 5, or with no matching code, keeps its value. After the step, Btn_50_51
        /// is called for the button.
        /// </summary>
        public static void Btn_Change(Button button, Window cls)
        {
            string btn_name = button.Name;

            // The chk_..._11 and chk_..._00 checkboxes of the same row are found from the six
            // characters after "btn_", so btn_krn_14_01_ksh maps to chk_krn_14_11 and
            // chk_krn_14_00. Either may be null.
            CheckBox chk_tag = (CheckBox)cls.FindName("chk_" + btn_name.Substring(4, 6) + "_11");
            CheckBox chk_tag2 = (CheckBox)cls.FindName("chk_" + btn_name.Substring(4, 6) + "_00");

            // 誤操作制御
            IsACseigyo(button, cls);
            IsBtnStopa(button, cls);

            // ボタンのクリック処理を実行
            if (ChkDicVal(btn_name, "0", true))
            {
                // ksh項目
                if (btn_name.Substring(btn_name.Length - 3) == "ksh")
                {
                    AddValueToDic(btn_name, "2");
                    BindBtnContent(button, 2, cls);
                }
                else
                {
                    AddValueToDic(btn_name, "1");
                    BindBtnContent(button, 1, cls);
                }
            }
            else if (ChkDicVal(btn_name, "1", true))
            {
                // 異常なしにチェックが入っていたら外しておく
                if (chk_tag?.IsChecked == true)
                {
                    chk_tag.IsChecked = false;
                }

                AddValueToDic(btn_name, "2");
                BindBtnContent(button, 2, cls);
            }
            else if (ChkDicVal(btn_name, "2", true))
            {
                AddValueToDic(btn_name, "3");
                BindBtnContent(button, 3, cls);
            }
            else if (ChkDicVal(btn_name, "3", true))
            {
                AddValueToDic(btn_name, "0");
                BindBtnContent(button, 0, cls);
            }
            else if (ChkDicVal(btn_name, "4", true))
            {
                AddValueToDic(btn_name, "1");
                BindBtnContent(button, 1, cls);
            }

            // ksh項目による連動処理
            if (btn_name.Substring(btn_name.Length - 3) == "ksh")
            {
                Grid grd1 = (Grid)cls.FindName("grd_" + btn_name.Substring(4, 6) + "_01");
                Grid grd2 = (Grid)cls.FindName("grd_" + btn_name.Substring(4, 6) + "_02");
                var ctrl1 = grd1.Children.OfType<Button>();
                var ctrl2 = grd2.Children.OfType<Button>();
                var all_ctrl = ctrl1.Concat(ctrl2);

                // ksh項目が1つでも「2」の場合は異常なし・該当なしのチェックを無効にする
                var chk_ctrl = grd1.Children.OfType<CheckBox>();

                bool is_checked = false;
                foreach (Button b in all_ctrl)
                {
                    if (b.Name.Substring(b.Name.Length - 3) == "ksh")
                    {
                        if (ChkDicVal(b.Name, "2", true))
                        {
                            is_checked = true;
                        }
                    }
                    else
                    {
                        // A non-ksh button is enabled when any checkbox with a non-null Tag either
                        // does not list it or lists it while unchecked. Untagged checkboxes have
                        // no effect. If the grid has checkboxes but none is tagged, the button's
                        // state is left as it is.
                        if (chk_ctrl.Count() > 0)
                        {
                            foreach (CheckBox c in chk_ctrl)
                            {
                                if (c.Tag != null)
                                {
                                    string[] tag_name = c.Tag.ToString().Split(',');
                                    if (!tag_name.Contains(b.Name))
                                    {
                                        // OK/NG OFF制御対象ではない
                                        b.IsEnabled = true;
                                    }
                                    else
                                    {
                                        // OK/NG OFF制御対象
                                        if (c.IsChecked == false)
                                        {
                                            // チェックが入っていない場合は活性化
                                            b.IsEnabled = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            b.IsEnabled = true;
                        }
                    }
                }
                // With any ksh at code 2, both row checkboxes are unchecked and disabled. With
                // none, they are enabled again, and a box that was checked stays checked because
                // !false is true.
                if (chk_tag != null)
                {
                    if (chk_tag.IsChecked == true)
                    {
                        chk_tag.IsChecked = !is_checked;
                    }
                    chk_tag.IsEnabled = !is_checked;
                }
                if (chk_tag2 != null)
                {
                    if (chk_tag2.IsChecked == true)
                    {
                        chk_tag2.IsChecked = !is_checked;
                    }
                    chk_tag2.IsEnabled = !is_checked;
                }
            }

            // For SR-ECC, these four ksh buttons skip the Btn_50_51 call; every other button, and
            // every button on other devices, gets it.
            if (MainWindow.Input_type == "SR-ECC")
            {
                if (btn_name != "btn_krn_14_01_ksh" && btn_name != "btn_krn_14_02_ksh" && btn_name != "btn_krn_19_06_ksh" && btn_name != "btn_krn_19_07_ksh")
                {
                    Btn_50_51(btn_name, cls);
                }
            }
            else
            {
                Btn_50_51(btn_name, cls);
            }
        }
        #endregion

        #region 各条件一律チェックボタンクリック時(チェックボックス)
        /// <summary>
        /// Handles a group ("一律") checkbox whose Tag lists button names separated by commas.
        /// Checking it sets each listed button to 5 and disables it; unchecking resets each to 0
        /// and enables it. Btn_50_51 is called per name.
        /// </summary>
        public static void Grp_checked(string chk_name, Window cls)
        {
            CheckBox chk_box = (CheckBox)cls.FindName(chk_name);
            if (chk_box != null)
            {


                // ネーミングルール
                // 一律のチェックボックス：chk_鍵035_01
                // 対象ボタン：btn_鍵035_01_01,btn_鍵035_01_03,btn_鍵035_01_04
                //             btn_鍵035_01_05
                string grp_val = chk_box.Tag.ToString();
                string[] stArray = grp_val.Split(",".ToCharArray());

                foreach (string grp_name in stArray)
                {
                    if (chk_box.IsChecked == true)
                    {
                        // FindName is cast straight to Button, so every name in the Tag must
                        // resolve to a Button in cls.
                        Button btn_grp = (Button)cls.FindName(grp_name);
                        AddValueToDic(grp_name, "5");
                        BindBtnContent(btn_grp, 5, cls);
                        btn_grp.IsEnabled = false;
                    }
                    else
                    {
                        Button btn_grp = (Button)cls.FindName(grp_name);
                        AddValueToDic(grp_name, "0");
                        BindBtnContent(btn_grp, 0, cls);
                        btn_grp.IsEnabled = true;
                    }

                    Btn_50_51(grp_name, cls);

                }

                // 〇✕未対処が選択された場合は
                // 合せて、すべて問題ないのチェックを外す
                CheckBox chk_box2 = (CheckBox)cls.FindName("chk_" + chk_name.Substring(4, 6) + "_00");
                CheckBox chk_box3 = (CheckBox)cls.FindName("chk_" + chk_name.Substring(4, 6) + "_11");
                if (chk_box2 != null)
                {
                    // When the _00 (該当なし) box was checked, it is cleared and the buttons of both
                    // row grids are re-enabled. Buttons listed in this group's Tag are skipped, so
                    // they keep the state set just above.
                    if (chk_box2.IsChecked == true)
                    {
                        chk_box2.IsChecked = false;

                        // 「項目の有無」チェックグリッドを取得
                        Grid grd1 = (Grid)cls.FindName("grd_" + chk_name.Substring(4, 6) + "_01");
                        Grid grd2 = (Grid)cls.FindName("grd_" + chk_name.Substring(4, 6) + "_02");

                        var ctrl1 = grd1.Children.OfType<Button>();
                        var ctrl2 = grd2.Children.OfType<Button>();
                        var all_ctrl = Enumerable.Empty<Button>();

                        // IEnumerableを結合
                        all_ctrl = all_ctrl.Concat(ctrl1.Concat(ctrl2));

                        // 一律項目以外は活性化
                        foreach (Button b in all_ctrl)
                        {
                            if (Array.IndexOf(stArray, b.Name) > -1)
                            {
                            }
                            else
                            {
                                b.IsEnabled = true;
                            }
                        }
                    }
                }

                // The _11 box is unchecked on every call, whether the group box was checked or
                // unchecked.
                if (chk_box3 != null)
                {
                    chk_box3.IsChecked = false;
                }

                // 一律ランプ表示
                Image img_grp = (Image)cls.FindName("img" + chk_box.Name.Substring(3, chk_box.Name.Length - 3));
                if (img_grp != null)
                {
                    img_grp.Visibility = chk_box.IsChecked == true ? Visibility.Visible : Visibility.Hidden;
                }
            }
        }
        #endregion

        #region コンボボックス変更(コンボボックス)
        /// <summary>
        /// Stores the selected index as text. A combo with no selection stores "-1".
        /// </summary>
        public static void Combo_Change(ComboBox Cobbox)
        {
            string cob_name = Cobbox.Name;
            AddValueToDic(cob_name, Cobbox.SelectedIndex.ToString());
        }
        #endregion

        #region テキスト変更(テキストボックス)
        /// <summary>
        /// Stores the raw text on every call and resets the border to LightGray, the same colour
        /// the other handlers use for a neutral border.
        /// </summary>
        public static void Textbox_Change(TextBox txtbox)
        {
            string txt_name = txtbox.Name;
            AddValueToDic(txt_name, txtbox.Text);
            txtbox.BorderBrush = Brushes.LightGray;
        }
        #endregion

        #region 項目の有無チェック
        /// <summary>
        /// Handles a row checkbox. A 13-character name (chk_xxx_yy_zz, where zz is 00 for 該当なし or
        /// 11 for 異常なし) applies to one row of up to 51 positions. Any other length, such as
        /// chk_eng_0001, applies to the whole grd_xxx grid.
        /// </summary>
        public static void Chk_Checkbox(CheckBox chkbox2, Window cls)
        {
            // ネーミングルール→ chk_\d{3}_\d{2}_\d{2}

            string wk_chk_name = chkbox2.Name;
            // Example: chk_krn_14_11 gives wk_cont krn and wk_cont2 14. chk_eng_0001 gives eng and
            // 00, because Substring(8,2) reads the first two digits of 0001.
            string wk_cont = wk_chk_name.Substring(4, 3);
            string wk_cont2 = wk_chk_name.Substring(8, 2);

            // The confirmation dialog appears only for 13-character names whose row _50 button
            // satisfies ChkDicVal(..., "0", false). Its text and title come from zz (00 or 11).
            if (wk_chk_name.Length == 13 &&
                ChkDicVal("btn_" + wk_cont + "_" + wk_cont2 + "_50", "0", false))
            {

                MessageBoxResult wk_result = MessageBox.Show((wk_chk_name.Substring(11, 2) == "00" ? "該当なしにします。" : "異常なしにします。") +
                     Environment.NewLine + "よろしいですか？",
                     wk_chk_name.Substring(11, 2) == "00" ? "該当なし" : "異常なし",
                     MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                // Cancel unchecks the box and returns before any other control is touched.
                if (wk_result == MessageBoxResult.Cancel)
                {
                    chkbox2.IsChecked = false;
                    return;
                }
            }

            // 条件 or 外観チェックシートの振分
            CheckBox chkbox_cond = (CheckBox)cls.FindName("chk_eng_0001");
            CheckBox chkbox_outv = (CheckBox)cls.FindName("chk_eng_0002");

            // This block runs only when both chk_eng_0001 and chk_eng_0002 exist in the window.
            // Those two are mutually exclusive. The row's other checkboxes in grd_xxx_yy_01 are
            // unchecked, and every lamp there is hidden, including the lamp of the box just
            // clicked.
            if (chkbox_outv != null && chkbox_cond != null)
            {
                // どちらかのチェックが入った場合は
                // もう一方のチェックをはずす。

                if (chkbox_cond != null && wk_chk_name == "chk_eng_0001")
                {
                    chkbox_outv.IsChecked = false;
                }
                if (chkbox_cond != null && wk_chk_name == "chk_eng_0002")
                {
                    chkbox_cond.IsChecked = false;
                }

                // チェックボタンの親グリッド取得
                Grid grd_tar = (Grid)cls.FindName("grd_" + wk_cont + "_" + wk_cont2 + "_01");
                if (grd_tar != null)
                {
                    // 配下のチェックボックス取得
                    var ctrl = grd_tar.Children.OfType<CheckBox>();

                    foreach (CheckBox ctrl2 in ctrl)
                    {
                        if (ctrl2.Name != chkbox2.Name)
                        {
                            ctrl2.IsChecked = false;
                        }

                        // ランプ表示
                        Image img = (Image)cls.FindName("img" + ctrl2.Name.Substring(3, ctrl2.Name.Length - 3));
                        if (img != null)
                        {
                            img.Visibility = Visibility.Hidden;
                        }
                    }
                }
            }

            if (wk_chk_name.Length == 13)
            {


                // 異常なし・該当なしがクリックされた時
                CheckBox chkbox_chg = (CheckBox)cls.FindName(wk_chk_name.Substring(0, wk_chk_name.Length - 2) + (wk_chk_name.Substring(11, 2) == "00" ? "11" : "00"));
                if (chkbox_chg != null)
                {
                    if ((bool)chkbox_chg.IsChecked)
                    {
                        chkbox_chg.IsChecked = false;
                    }
                }

                // Z全体ボタンのクリックOFF
                Unchk_ZentaiChkbox(wk_cont, cls);

                // 各項目の設定
                for (int i = 1; i < 52; i++)
                {
                    // ボタンネーミングルール
                    // ボタン：btn_\d{3}_\d{2}_\d{2}
                    string wk_btn = "btn_" + wk_cont + "_" + wk_cont2 + "_" + i.ToString("00");
                    string wk_txt = "txt_" + wk_cont + "_" + wk_cont2 + "_" + i.ToString("00");
                    Button wk_button = (Button)cls.FindName(wk_btn);
                    TextBox wk_text = (TextBox)cls.FindName(wk_txt);
                    ComboBox wk_combo = (ComboBox)cls.FindName("cmb_" + wk_cont + "_" + wk_cont2 + "_52");
                    CheckBox wk_chk_name_box = (CheckBox)cls.FindName("chk_" + wk_cont + "_" + wk_cont2 + "_" + i.ToString("00"));

                    // 該当なし項目
                    if (wk_chk_name.Substring(11, 2) == "00")
                    {
                        if (wk_button != null)
                        {
                            if (wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "50" || wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "51")
                            {
                                AddValueToDic(wk_btn, "3");
                                BindBtnContent(wk_button, 3, cls);
                                wk_button.IsEnabled = false;
                            }
                            else
                            {
                                AddValueToDic(wk_btn, "4");
                                BindBtnContent(wk_button, 4, cls);
                                wk_button.IsEnabled = false;
                            }
                        }

                        wk_combo.IsEnabled = false;
                        wk_combo.SelectedIndex = 8;

                        if (wk_text != null)
                        {
                            // The text is set to a single space rather than empty, and the same
                            // space is stored with AddValueToDic.
                            wk_text.Text = " ";
                            AddValueToDic(wk_txt, " ");
                            wk_text.IsEnabled = false;
                            wk_text.BorderBrush = Brushes.LightGray;
                        }

                        if (wk_chk_name_box != null)
                        {
                            // Row checkboxes other than the _11 one are unchecked, disabled and
                            // have their lamps hidden.
                            if (wk_chk_name_box.Name.Substring(11, 2) != "11")
                            {
                                wk_chk_name_box.IsChecked = false;
                                wk_chk_name_box.IsEnabled = false;

                                // ランプ表示
                                Image img = (Image)cls.FindName("img" + wk_chk_name_box.Name.Substring(3, wk_chk_name_box.Name.Length - 3));
                                if (img != null)
                                {
                                    img.Visibility = Visibility.Hidden;
                                }
                            }
                        }
                    }

                    // 異常なし項目
                    if (wk_chk_name.Substring(11, 2) == "11")
                    {
                        if (wk_button != null)
                        {

                            if (i == 51 || i == 52)
                            {
                                BindBtnContent(wk_button, i == 50 ? 1 : 4, cls);
                            }
                            else
                            {
                                AddValueToDic(wk_btn, "1");
                                BindBtnContent(wk_button, 1, cls);
                            }
                            // Positions 50 and 51 end up disabled and all other row buttons
                            // enabled. The combo goes back to index 0 but stays disabled.
                            wk_button.IsEnabled = !(i == 50 || i == 51 ? true : false);
                        }

                        wk_combo.IsEnabled = false;
                        wk_combo.SelectedIndex = 0;

                        if (wk_text != null)
                        {
                            wk_text.IsEnabled = true;
                            wk_text.BorderBrush = Brushes.LightGray;
                        }

                        // Unlike the 該当なし case, the other row checkboxes are unchecked but left
                        // enabled.
                        if (wk_chk_name_box != null)
                        {
                            if (wk_chk_name_box.Name.Substring(11, 2) != "11")
                            {
                                wk_chk_name_box.IsChecked = false;
                                wk_chk_name_box.IsEnabled = true;

                                // ランプ表示
                                Image img = (Image)cls.FindName("img" + wk_chk_name_box.Name.Substring(3, wk_chk_name_box.Name.Length - 3));
                                if (img != null)
                                {
                                    img.Visibility = Visibility.Hidden;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // 現在のチェックボックスの親グリッド名取得
                string grp_name = "grd_" + wk_cont;
                // Group case: for a name like chk_eng_0001, this resolves grd_eng. A missing grid
                // makes the foreach below throw.
                Grid grp_box = (Grid)cls.FindName(grp_name);

                // 「条件」or「外観チェックシートの場合」
                switch (MainWindow.Input_type)
                {
                    case "SR-LE":
                    case "SR-GL":
                    case "SR-RR":
                    case "SR-RV":
                        // On SR-LE, SR-GL, SR-RR and SR-RV, chk_eng_0002 only runs
                        // Chk_ZentaiChkbox and ShowErrMsg(false, cls). No buttons or combos in the
                        // grid are changed.
                        if (wk_chk_name == "chk_eng_0002")
                        {
                            Chk_ZentaiChkbox(cls, grp_box, false);
                            ShowErrMsg(false, cls);
                        }
                        else
                        {
                            // Z全体チェック機能
                            Chk_ZentaiChkbox(cls, grp_box, false);

                            foreach (object child in grp_box.Children)
                            {
                                // ボタンネーミングルール
                                // \d{3}_\d{2}_\d{2}
                                if (child is Button)
                                {
                                    Button wk_button = child as Button;

                                    wk_cont2 = wk_chk_name.Substring(8, 2);

                                    // 異常なし項目
                                    if (wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "50" || wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "51")
                                    {
                                        if (wk_button.Name.Split('_')[2] != "00")
                                        {
                                            AddValueToDic(wk_button.Name, "3");
                                            BindBtnContent(wk_button, 3, cls);
                                            wk_button.IsEnabled = false;
                                        }

                                    }
                                }

                                if (child is ComboBox)
                                {
                                    ComboBox wk_combo = child as ComboBox;
                                    // Combos follow the same "00" exemption and are otherwise
                                    // disabled with SelectedIndex 8.
                                    if (wk_combo.Name.Split('_')[2] != "00")
                                    {
                                        wk_combo.IsEnabled = false;
                                        wk_combo.SelectedIndex = 8;
                                    }
                                }
                            }
                        }
                        break;
                    // All other device types do the same work as the non-0002 branch above, for
                    // either engine checkbox.
                    default:
                        // Z全体チェック機能
                        Chk_ZentaiChkbox(cls, grp_box, false);

                        foreach (object child in grp_box.Children)
                        {
                            // ボタンネーミングルール
                            // \d{3}_\d{2}_\d{2}
                            if (child is Button)
                            {
                                Button wk_button = child as Button;

                                wk_cont2 = wk_chk_name.Substring(8, 2);

                                // 異常なし項目
                                if (wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "50" || wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "51")
                                {
                                    if (wk_button.Name.Split('_')[2] != "00")
                                    {
                                        AddValueToDic(wk_button.Name, "3");
                                        BindBtnContent(wk_button, 3, cls);
                                        wk_button.IsEnabled = false;
                                    }

                                }
                            }

                            if (child is ComboBox)
                            {
                                ComboBox wk_combo = child as ComboBox;
                                if (wk_combo.Name.Split('_')[2] != "00")
                                {
                                    wk_combo.IsEnabled = false;
                                    wk_combo.SelectedIndex = 8;
                                }
                            }
                        }

                        break;
                }
            }
        }
        #endregion

        #region 項目のチェックをOFFにする(チェックボックス)
        /// <summary>
        /// Undoes what Chk_Checkbox set. When wk_cont2 is not "00", it resets row positions 01 to
        /// 51. When it is "00", it resets every _50 and _51 button in grd_{wk_cont} and then
        /// selects the ディーゼル radio button.
        /// </summary>
        public static void Unchk_Checkbox(string wk_cont, string wk_cont2, Window cls)
        {
            //  条件値・外観チェックシートの場合
            if (wk_cont2 != "00")
            {
                for (int i = 1; i < 52; i++)
                {
                    try
                    {
                        // ボタンネーミングルール
                        // ボタン：btn_\d{3}_\d{2}_\d{2}
                        string wk_btn = "btn_" + wk_cont + "_" + wk_cont2 + "_" + i.ToString("00");
                        Button wk_button = (Button)cls.FindName(wk_btn);

                        string wk_txt = "txt_" + wk_cont + "_" + wk_cont2 + "_" + i.ToString("00");
                        TextBox wk_text = (TextBox)cls.FindName(wk_txt);

                        if (wk_button != null)
                        {
                            // Each existing row button gets code 0. Positions 50 and 51 end up
                            // disabled and the rest enabled, as in the 異常なし layout.
                            AddValueToDic(wk_button.Name, "0");
                            if (i == 50 || i == 51)
                            {
                                BindBtnContent(wk_button, 0, cls);
                            }
                            else
                            {
                                BindBtnContent(wk_button, 0, cls);
                            }
                            wk_button.IsEnabled = !(i == 50 || i == 51 ? true : false);
                        }

                        // コンボボックス(その他)の操作
                        // コンボボックス(その他)ネーミングルール
                        // \d{3}_\d{2}_\d{2}
                        ComboBox wk_combo = (ComboBox)cls.FindName("cmb_" + wk_cont + "_" + wk_cont2 + "_52");
                        // The _52 combo is looked up again on every position and reset to index 0
                        // and disabled.
                        wk_combo.SelectedIndex = 0;
                        wk_combo.IsEnabled = false;

                        // 任意入力できるように設定
                        if (wk_text != null)
                        {
                            wk_text.IsEnabled = true;
                        }

                        // 任意入力できるように設定
                        CheckBox wk_check = (CheckBox)cls.FindName("chk_" + wk_cont + "_" + wk_cont2 + "_" + i.ToString("00"));
                        if (wk_check != null)
                        {
                            wk_check.IsEnabled = true;
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
            else
            {
                // 現在のチェックボックスの親グリッド名取得
                string grp_name = "grd_" + wk_cont;
                Grid grp_box = (Grid)cls.FindName(grp_name);

                // Buttonの活性化
                foreach (object child in grp_box.Children)
                {
                    // ボタンネーミングルール
                    // \d{3}_\d{2}_\d{2}
                    if (child is Button)
                    {
                        Button wk_button = child as Button;

                        // 異常なし項目
                        if (wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "50" || wk_button.Name.Substring(wk_button.Name.Length - 2, 2) == "51")
                        {
                            AddValueToDic(wk_button.Name, "0");
                            BindBtnContent(wk_button, 0, cls);
                            // Only buttons whose characters 8 and 9 read "00" (for example
                            // btn_eng_00_50) are re-enabled. The others are reset to 0 but keep
                            // their enabled state.
                            if (wk_button.Name.Substring(8, 2) == "00")
                            {
                                wk_button.IsEnabled = true;
                            }
                        }

                    }

                    if (child is ComboBox)
                    {
                        ComboBox wk_combo = child as ComboBox;
                        wk_combo.IsEnabled = false;
                        wk_combo.SelectedIndex = 0;
                    }
                }

                //ディーゼルに設定を戻す。
                foreach (object child in grp_box.Children)
                {
                    // ボーダーネーミングルール
                    // stp_\d{3}_\d{2}_\d{2}
                    if (child is Border)
                    {
                        Border wk_button = child as Border;
                        string wk_box_name;
                        // Unnamed borders are skipped. For names starting with "stp", the
                        // StackPanel name is the border name with its last seven characters
                        // removed.
                        if (wk_button.Name.Length > 0)
                        {
                            // stpという文字列で始まるか
                            if (wk_button.Name.Substring(0, 3) == "stp")
                            {
                                wk_box_name = wk_button.Name.Substring(0, wk_button.Name.Length - 7);
                                StackPanel wk_stacpanel = (StackPanel)cls.FindName(wk_box_name);
                                if (wk_stacpanel != null)
                                {
                                    var ctrl1 = wk_stacpanel.Children.OfType<RadioButton>();
                                    foreach (RadioButton wk_radiobtn in ctrl1)
                                    {
                                        // Each radio button whose content is ディーゼル is checked, and
                                        // Check_EngType runs once per match.
                                        if (wk_radiobtn.Content.ToString() == "ディーゼル")
                                        {
                                            wk_radiobtn.IsChecked = true;
                                            Check_EngType(cls);
                                            
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 不具合内容
        /// <summary>
        /// Fills or clears a dash placeholder in the text box paired with a checkbox. The box is
        /// txt_ plus the nine characters after "chk_", falling back to the same name with _dtp
        /// appended.
        /// </summary>
        public static void Chk_gainai_click(CheckBox chk, Window cls)
        {
            //chk名の整形
            TextBox txt = (TextBox)cls.FindName("txt_" + chk.Name.Substring(4, 9));
            //日時項目なら
            if(txt == null)
            {
                txt = (TextBox)cls.FindName("txt_" + chk.Name.Substring(4, 9) + "_dtp");
            }
            string suuji = "";
            // The Tag of the text box gives the placeholder length. A null Tag converts to 0 and
            // gives an empty placeholder. A non-numeric Tag throws FormatException.
            int tagsuu = Convert.ToInt32(txt.Tag);
            //10を超える場合は10文字にする
            if (tagsuu > 10)
            {
                suuji = "──────────";
            }
            else
            {
                for (int i = 0; i < tagsuu; i++)
                {
                    suuji += "─";
                }
            }
            //setする。
            txt.Text = chk.IsChecked == true ? suuji : "";

        }
        #endregion
    }
}
