/*
 * Validates the input tabs of a WPF window, painting missing or inconsistent inputs red and
 * returning whether the checked tab or tabs passed. InputCheck is the entry point. It copies
 * Grd_list, lastSelectedItem and Wk_btn from the class that matches MainWindow.Input_type, drops
 * tabs whose caption GetNoChkGrd lists, and runs CheckInput on one tab's Grid or on every Grid.
 * CheckInput walks a grid's direct children and uses Border name prefixes (grd, cmb, stp) to find
 * the control group each border frames, calling IsErrorInGrid for button groups and
 * KensaDateCheck, which parses dates through StringtoDate. CheckInput reads the current tab
 * caption from the shared lastSelectedItem, so InputCheck must set it before each call.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using System.Globalization;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        /// <summary>
        /// Tab whose Label header names the grid being checked; CheckInput reads its caption to
        /// choose which rules apply, and InputCheck overwrites it from the per-type class and again
        /// for each tab when checking all tabs.
        /// </summary>
        public static TabItem lastSelectedItem;


        /// <summary>
        /// Maps a tab's header caption to the Grid holding that tab's controls; InputCheck fills it
        /// from the class for the current input type and, when checking all tabs, pairs its entries
        /// with tabs by position.
        /// </summary>
        public static Dictionary<string, Grid> Grd_list
        {
            get;
            set;
        }

        /// <summary>
        /// Maps a button name to a stored value held as text; CheckInput parses it with int.Parse
        /// before passing it to BindBtnContent, so each value must be a valid integer or the parse
        /// throws.
        /// </summary>
        public static Dictionary<string, string> Wk_btn
        {
            get;
            set;
        }

        /// <summary>
        /// Turns date text into a DateTime at midnight, accepting slash-separated, Western 年月日 and
        /// 令和 era forms; text that IsValidDate rejects yields default(DateTime), 0001-01-01,
        /// instead of an exception.
        /// </summary>
        public static DateTime StringtoDate(string dt)
        {
            if (!IsValidDate(dt))
            {
                return new DateTime();
            }

            // Without 年 the text is read as year/month/day; for example "2021/4/5" splits into
            // 2021, 4 and 5.
            if (dt.Split('年').Count() == 1)
            {
                int y = int.Parse(dt.Split('/')[0]);
                int m = int.Parse(dt.Split('/')[1]);
                int d = int.Parse(dt.Split('/')[2]);
                return new DateTime(y, m, d);
            }
            else
            {

                // A numeric part before 年 means a Western year: for "2021年4月5日" gg is "2021", yy
                // is "4月5日" which gives month 4, and mm is the text after 月, "5日", which gives day
                // 5.
                if (IsNumber(dt.Split('年')[0]))
                {
                    string gg = dt.Split('年')[0];
                    string yy = dt.Split('年')[1];
                    string mm = dt.Split('月')[1];
                    int y = int.Parse(gg);
                    int m = int.Parse(yy.Split('月')[0]);
                    int d = int.Parse(mm.Split('日')[0]);
                    return new DateTime(y, m, d);
                }
                else
                {
                    // Otherwise the text is parsed as an era date: the format needs the literal 令和
                    // followed by yy, MM and dd fields, and the year is interpreted through the
                    // JapaneseCalendar set on the culture; text that does not match this pattern
                    // makes ParseExact throw.
                    var ci = new CultureInfo("ja-JP", true);
                    ci.DateTimeFormat.Calendar = new JapaneseCalendar();
                    DateTime output = DateTime.ParseExact(dt, "令和yy年MM月dd日", ci);
                    // Rebuilt from year, month and day alone, so any time part is dropped.
                    return new DateTime(output.Year, output.Month, output.Day);
                }
            }
        }

        /// <summary>
        /// Checks the date in txt_hyo_01_01_dtp against the latest date from GetMaxHoshuDate and
        /// against the optional date in txt_hyo_02_01_dtp; returns false when the first box is
        /// empty or the dates are out of order, and true otherwise.
        /// </summary>
        public static bool KensaDateCheck(Window cls)
        {
            TextBox txt_01_08 = (TextBox)cls.FindName("txt_hyo_01_01_dtp");
            if (txt_01_08.Text == "")
            {
                return false;
            }

            // If the text fails IsValidDate this is 0001-01-01, which is earlier than any real
            // date and so passes every comparison below.
            DateTime beforeDT = StringtoDate(txt_01_08.Text);

            // 1990-01-01 is passed in and compared afterwards, so a return equal to that value
            // counts as no date and the upper-bound test is skipped.
            DateTime maxShuDT = GetMaxHoshuDate(new DateTime(1990, 1, 1));
            if (!DateTime.Equals(maxShuDT, new DateTime(1990, 1, 1)))
            {
                // Example: a first date of 2021/6/1 with a latest date of 2021/5/1 fails here.
                if (beforeDT > maxShuDT)
                {
                    return false;
                }
            }

            // The second date is optional; when present it must not be earlier than either the
            // first date or the latest date. With first 2021/4/1, latest 2021/5/1 and second
            // 2021/4/20, the last test fails because 5/1 is after 4/20.
            TextBox txt_02_10 = (TextBox)cls.FindName("txt_hyo_02_01_dtp");
            if (txt_02_10.Text != "")
            {
                DateTime afterDT = StringtoDate(txt_02_10.Text);

                if (beforeDT > afterDT)
                {
                    return false;
                }

                if (maxShuDT > afterDT)
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Validates the direct children of one tab's Grid, colouring each checked control red or
        /// light gray, then runs the date check on the heading tabs and reports the outcome through
        /// ShowErrMsg; returns true only when nothing failed. lastSelectedItem must already be the
        /// tab for grd, because its Label caption decides both the text-box rule and the date
        /// check.
        /// </summary>
        public static bool CheckInput(Window cls, Grid grd)
        {
            bool failed = false;
            bool failed_notice = false;
            // The header must be a Label; any other header leaves Lc null and the next line
            // throws, which InputCheck turns into false.
            Label Lc = lastSelectedItem.Header as Label;
            string wk_cont = Lc.Content.ToString();
            var col = grd.Children;

            // Only direct children are inspected; deeper controls are reached through the Border
            // naming rules below, which look them up with FindName.
            foreach (var item in col)
            {
                // Reset for each child, because it only records whether the current button group
                // has a 02 button matching "0".
                bool failed_kensa_limit = false;
                
                TabItem tbi_0000_w = (TabItem)cls.FindName("tbi_0000");
                bool wk_boo = tbi_0000_w.Background == Brushes.Red;

                // Plain text boxes are checked only on the 表題部 tab; the border is reset first so
                // that a box filled in since the last check loses its red mark.
                if (item is TextBox && wk_cont == "表題部")
                {
                    TextBox textBox = item as TextBox;
                    textBox.BorderBrush = Brushes.LightGray;
                    // Disabled boxes are never flagged, however empty.
                    if (textBox.Text == "" && textBox.IsEnabled)
                    {
                        // For the listed input types txt_hyo_01_13 may stay empty: the continue
                        // applies to the enclosing foreach, so that box keeps its gray border and
                        // failed is not set. Any other box, or any other type, falls through to
                        // the red marking.
                        switch (MainWindow.Input_type)
                        {
                            case "SR-ECC":
                            case "SR-EHC":
                            case "SR-ETC":
                            case "SR-ENG":
                            case "SR-KB1":
                            case "SR-OB1":
                            case "SR-EHW":
                            case "SR-OB3":
                            case "SR-KB3":
                            case "SR-FHH":
                            case "SR-FHD":
                            case "SR-LE":
                            case "SR-GR":
                            case "SR-LR":
                            case "SR-RR":
                            case "SR-GB":
                            case "SR-LB":
                            case "SR-EB":
                            case "SR-FB":
                            case "SR-GL":
                            case "SR-HL":
                            case "SR-KL":
                            case "SR-EL":
                            case "SR-HT":
                            case "SR-RV":
                            case "SR-FV":
                            case "SR-KJ":
                            case "SR-GG":
                            case "SR-CP":
                            case "SR-FP":
                            case "SR-FA":
                            case "SR-ES":
                            case "SR-FD":
                                if (textBox.Name.ToString() == "txt_hyo_01_13")
                                {
                                    continue;
                                }
                                break;
                                
                        }

                        textBox.BorderBrush = Brushes.Red;
                        failed = true;
                        wk_boo = true;
                    }
                }

                // Borders mark control groups; the first three letters of the border name pick the
                // rule (grd, cmb or stp), and the target control's name is derived from the
                // border's name.
                if (item is Border)
                {
                    bool wk_chk1 = false;
                    bool wk_chk2 = false;

                    Border bdr = item as Border;

                    if (bdr.Name.Length > 0)
                    {
                        // Group rule: the grid name is the border name minus its last seven
                        // characters, and the rule skips names with 00 at characters 8–9. A grd
                        // border name shorter than ten characters makes this Substring throw.
                        if (bdr.Name.Substring(0, 3) == "grd" && bdr.Name.Substring(8, 2) != "00")
                        {
                            Grid grd_w = (Grid)cls.FindName(bdr.Name.Substring(0, bdr.Name.Length - 7));
                            // Only a grid ending in 01 triggers the check, and it is always
                            // checked together with its sibling grid ending in 02.
                            if (grd_w != null && grd_w.Name.Substring(grd_w.Name.Length - 2) == "01" && grd_w.Name.Length > 0)
                            {
                                // wk_chk1 and wk_chk2 record whether IsErrorInGrid finds a "2"
                                // match among the buttons of the 01 grid and of the 02 grid.
                                wk_chk1 = IsErrorInGrid(grd_w.Name.Substring(0, grd_w.Name.Length - 2) + "01", cls);
                                wk_chk2 = IsErrorInGrid(grd_w.Name.Substring(0, grd_w.Name.Length - 2) + "02", cls);
                                Grid grd1 = (Grid)cls.FindName(grd_w.Name.Substring(0, grd_w.Name.Length - 2) + "01");
                                Grid grd2 = (Grid)cls.FindName(grd_w.Name.Substring(0, grd_w.Name.Length - 2) + "02");

                                // Empty enabled text boxes in the 01 grid fail, with whitespace
                                // counting as empty, except names whose characters 4–9 are eng_06,
                                // eng_07 or eng_08; for example txt_eng_07_01 yields "eng_07" and
                                // may stay empty.
                                IEnumerable<TextBox> txt_w = grd1.Children.OfType<TextBox>();
                                foreach (TextBox wk_txt in txt_w)
                                {
                                    if (wk_txt.Text.Trim() == "" && wk_txt.IsEnabled)
                                    {
                                        if (wk_txt.Name.Substring(4, 6) == "eng_06" || wk_txt.Name.Substring(4, 6) == "eng_07" || wk_txt.Name.Substring(4, 6) == "eng_08")
                                        {
                                            wk_txt.BorderBrush = Brushes.LightGray;
                                        }
                                        else
                                        {
                                            wk_txt.BorderBrush = Brushes.Red;
                                            failed = true;
                                        }                                        
                                    }
                                    else
                                    {
                                        wk_txt.BorderBrush = Brushes.LightGray;
                                    }
                                }

                                // Buttons in both grids are rebound from Wk_btn first, so their
                                // displayed content matches the stored values before they are
                                // judged; a 02 button with no stored value is bound with 0, while
                                // a 01 button with no value is left untouched.
                                IEnumerable<Button> btn = grd1.Children.OfType<Button>();
                                IEnumerable<Button> btn_s = grd2.Children.OfType<Button>();
                                foreach (Button wk_btn_1 in btn)
                                {
                                    if (Wk_btn.ContainsKey(wk_btn_1.Name))
                                    {
                                        BindBtnContent(wk_btn_1, int.Parse(Wk_btn[wk_btn_1.Name]), cls);
                                    }
                                }

                                foreach (Button wk_btn_2 in btn_s)
                                {
                                    if (Wk_btn.ContainsKey(wk_btn_2.Name))
                                    {
                                        BindBtnContent(wk_btn_2, int.Parse(Wk_btn[wk_btn_2.Name]), cls);
                                    }
                                    else
                                    {
                                        BindBtnContent(wk_btn_2, 0, cls);
                                    }
                                }

                                // A 01 button whose name ends in ksh is never marked here; every
                                // other 01 button that ChkDicVal matches against "0" fails and
                                // gets the ChkNg style.
                                foreach (Button wk_btn_1 in btn)
                                {
                                    if (wk_btn_1.Name.Substring(wk_btn_1.Name.Length - 3) != "ksh")
                                    {
                                        if (ChkDicVal(wk_btn_1.Name, "0", true))
                                        {
                                            failed = true;
                                            wk_btn_1.Style = cls.FindResource("ChkNg") as Style;
                                        }
                                    }
                                }

                                // Haishi_Ari stays true only when no 02 button matches "5"; the
                                // 02-grid rules below run only when at least one does.
                                bool Haishi_Ari = true;
                                foreach (Button wk_btn_2 in btn_s)
                                {
                                    if (ChkDicVal(wk_btn_2.Name, "5", false))
                                    {
                                        Haishi_Ari = false;
                                    }
                                }
                                if (!Haishi_Ari)
                                {
                                    // When some 02 button matches "5", at least one 02 button must
                                    // also match "0"; if none does, every 02 button is marked
                                    // ChkNg.
                                    foreach (Button wk_btn_2 in btn_s)
                                    {
                                        if (ChkDicVal(wk_btn_2.Name, "0", false))
                                        {
                                            failed_kensa_limit = true;
                                        }
                                    }
                                    if (!failed_kensa_limit)
                                    {
                                        foreach (Button wk_btn_2 in btn_s)
                                        {
                                            failed = true;
                                            wk_btn_2.Style = cls.FindResource("ChkNg") as Style;
                                        }
                                    }

                                    // Still inside that branch, a "2" match in the 01 grid with
                                    // none in the 02 grid also marks every 02 button.
                                    if (wk_chk1 && !wk_chk2)
                                    {
                                        foreach (Button wk_btn_2 in btn_s)
                                        {
                                            failed = true;
                                            wk_btn_2.Style = cls.FindResource("ChkNg") as Style;
                                        }
                                    }
                                }

                                // The reverse case, a "2" match only in the 02 grid, marks every
                                // non-ksh 01 button whatever the "5" test found; the single &
                                // gives the same result as && here because both operands are plain
                                // bools.
                                if (!wk_chk1 & wk_chk2)
                                {
                                    foreach (Button wk_btn_1 in btn)
                                    {
                                        if (wk_btn_1.Name.Substring(wk_btn_1.Name.Length - 3) != "ksh")
                                        {
                                            failed = true;
                                            wk_btn_1.Style = cls.FindResource("ChkNg") as Style;
                                        }
                                    }

                                }
                            }

                        }

                        // Combo rule: the combo box name is the border name minus seven
                        // characters, and names ending in 52 are exempt.
                        if (bdr.Name.Substring(0, 3) == "cmb")
                        {
                            string wk_cmb_name = bdr.Name.Substring(0, bdr.Name.Length - 7);
                            if (wk_cmb_name.Substring(wk_cmb_name.Length - 2) != "52")
                            {
                                ComboBox cmb = (ComboBox)cls.FindName(wk_cmb_name);
                                if (cmb != null)
                                {
                                    bdr.BorderBrush = Brushes.LightGray;
                                    // A combo counts as unfilled only when index 0 is selected and
                                    // its text is empty; any other index passes.
                                    if (cmb.SelectedIndex == 0 && cmb.Text == "")
                                    {
                                        bdr.BorderBrush = Brushes.Red;
                                        failed = true;
                                    }
                                }
                            }

                        }
                        // Radio rule: the StackPanel name is the first two underscore-separated
                        // parts of the border name, so a border named stp_a_b gives stp_a. The
                        // group passes when any of its radio buttons is checked, and all its
                        // buttons are coloured red or gray together.
                        if (bdr.Name.Substring(0, 3) == "stp")
                        {
                            bool tmp_okng = false;
                            string stp_name = bdr.Name.Split('_')[0] + "_" + bdr.Name.Split('_')[1];
                            StackPanel stp = (StackPanel)cls.FindName(stp_name);
                            IEnumerable<RadioButton> rdb_1 = stp.Children.OfType<RadioButton>();
                            foreach (RadioButton item_rdb in rdb_1)
                            {

                                // GetValueOrDefault treats an indeterminate (null) state as
                                // unchecked.
                                if (item_rdb.IsChecked.GetValueOrDefault())
                                {
                                    tmp_okng = true;
                                }
                            }
                            if (!tmp_okng)
                            {
                                foreach (RadioButton item_rdb in rdb_1)
                                {
                                    item_rdb.BorderBrush = Brushes.Red;
                                }
                                failed = true;
                            }
                            else
                            {
                                foreach (RadioButton item_rdb in rdb_1)
                                {
                                    item_rdb.BorderBrush = Brushes.LightGray;
                                }
                            }



                        }
                    }
                }
            }

            // These lookups run after the loop, so the date result below is applied after every
            // child has been coloured.
            TextBox txt_01_08 = (TextBox)cls.FindName("txt_hyo_01_01_dtp");
            TabItem tbi_0000 = (TabItem)cls.FindName("tbi_0000");
            DataGrid dt_grd = (DataGrid)cls.FindName("dt_grd");
            GetGridData(dt_grd);

            // The date check runs only on the 表題部 tab, tabs whose caption contains 事業者へ, and the
            // 記録表情報 tab; its result colours txt_hyo_01_01_dtp and the first tab tbi_0000,
            // whichever tab is being checked.
            if (wk_cont == "表題部" || wk_cont .Contains("事業者へ") || wk_cont == "記録表情報")
            {
                if (!KensaDateCheck(cls))
                {
                    txt_01_08.BorderBrush = Brushes.Red;
                    tbi_0000.Background = Brushes.Red;
                    failed = true;
                }
                else
                {
                    txt_01_08.BorderBrush = Brushes.LightGray;
                    tbi_0000.Background = Brushes.LightGray;
                }
            }

            // ShowErrMsg receives the outcome on both paths: true after a failure and false after
            // a pass.
            if (failed || failed_notice)
            {
                ShowErrMsg(true, cls);
                return false;
            }
            else
            {
                ShowErrMsg(false, cls);
                return true;
            }
        }

        /// <summary>
        /// Builds the list of tab captions to skip: each chk_xxx_0001 checkbox that exists on the
        /// window and is not unchecked adds the captions of the tabs it covers. IsChecked != false
        /// counts both checked and indeterminate (null) as set. The captions must equal the tab
        /// header Label text, embedded line breaks included, because InputCheck matches them
        /// exactly.
        /// </summary>
        public static List<string> GetNoChkGrd(Window cls)
        {
            List<string> noChkGrd = new List<string>();

            List<string> chk_grd = new List<string>
            {
                "chk_eng_0001", "chk_krn_0001", "chk_ddk_0001", "chk_snk_0001", "chk_yua_0001", "chk_sra_0001", "chk_kho_0001", "chk_kku_0001", "chk_den_0001", "chk_kis_0001", "chk_huz_0001", "chk_jbo_0001", "chk_jsi_0001", "chk_rdr_0001", "chk_rou_0001", "chk_ryu_0001", "chk_ran_0001", "chk_bom_0001", "chk_kad_0001", "chk_kik_0001"
            };

            foreach (string wk_name in chk_grd)
            {
                // FindName returns null for a name the window does not register, so a checkbox
                // absent from the current form adds nothing.
                CheckBox wk_chk = (CheckBox)cls.FindName(wk_name);
                if (wk_chk != null)
                {
                    if (wk_chk.IsChecked != false)
                    {
                        switch (wk_name)
                        {
                            // One checkbox can add several captions; a caption that is not in the
                            // current Grd_list matches nothing and has no effect.
                            case "chk_eng_0001":
                                noChkGrd.Add("エンジン");
                                noChkGrd.Add("作業用動力\n（ エンジン）");
                                noChkGrd.Add("エンジン\n(D・G)");
                                break;
                            case "chk_krn_0001":
                                noChkGrd.Add("クレーン装置");
                                break;
                            case "chk_ddk_0001":
                                noChkGrd.Add("作業用動力\n（電動機）");
                                noChkGrd.Add("電動機");
                                break;
                            case "chk_snk_0001":
                                noChkGrd.Add("旋回装置");
                                noChkGrd.Add("安全装置・車体関係等");
                                break;
                            case "chk_yua_0001":
                                noChkGrd.Add("油圧装置（油圧式）");
                                noChkGrd.Add("油圧装置");
                                noChkGrd.Add("油圧式");
                                break;
                            case "chk_sra_0001":
                                noChkGrd.Add("空圧装置（空圧式）");
                                break;
                            case "chk_kho_0001":
                                noChkGrd.Add("下部走行\n体(ホイール)");
                                break;
                            case "chk_kku_0001":
                                noChkGrd.Add("下部走行\n体(クローラ)");
                                break;
                            case "chk_den_0001":
                                noChkGrd.Add("電動機／E");
                                noChkGrd.Add("電動式");
                                break;
                            case "chk_kis_0001":
                                noChkGrd.Add("起振機");
                                break;
                            case "chk_huz_0001":
                                noChkGrd.Add("付属装置");
                                break;
                            case "chk_jbo_0001":
                                noChkGrd.Add("ジブ・\nボックス構造ジブ");
                                break;
                            case "chk_jsi_0001":
                                noChkGrd.Add("ジブ・シーブ");
                                break;
                            case "chk_rdr_0001":
                                noChkGrd.Add("リーダー・\n本体");
                                break;
                            case "chk_rou_0001":
                                noChkGrd.Add("リーダー・\nアウトリガー");
                                break;
                            case "chk_ryu_0001":
                                noChkGrd.Add("リーダー・\n油圧装置");
                                break;
                            case "chk_ran_0001":
                                noChkGrd.Add("リーダー・\n安全");
                                break;
                            case "chk_bom_0001":
                                noChkGrd.Add("作業装置");
                                break;
                            case "chk_kad_0001":
                                noChkGrd.Add("架台装置");
                                break;
                            case "chk_kik_0001":
                                noChkGrd.Add("機械式");
                                break;
                        }
                    }
                }
            }
            return noChkGrd;
        }

        /// <summary>
        /// Entry point: validates the current tab, or every tab when IsCheckAll is true, and
        /// returns whether all checked tabs passed. Any exception thrown during the check, such as
        /// a failed cast or a missing control, is caught and reported as false.
        /// </summary>
        public static bool InputCheck(Window cls, bool IsCheckAll)
        {
            try
            {
                bool succeded = true;
                List<string> chkGrdNames = GetNoChkGrd(cls);
                string def;
                def = MainWindow.Input_type;
                // Copies the shared state from the class for the current input type; a type not
                // listed here leaves the values from the previous call in place.
                switch (def)
                {
                    case "SR-ECC":
                        Grd_list = SR_ECC.Grd_list;
                        lastSelectedItem = SR_ECC.lastSelectedItem;
                        Wk_btn = SR_ECC.Wk_btn;
                        break;
                    case "SR-LE":
                        Grd_list = SR_LE.Grd_list;
                        lastSelectedItem = SR_LE.lastSelectedItem;
                        Wk_btn = SR_LE.Wk_btn;
                        break;
                    case "SR-GR":
                        Grd_list = SR_GR.Grd_list;
                        lastSelectedItem = SR_GR.lastSelectedItem;
                        Wk_btn = SR_GR.Wk_btn;
                        break;
                    case "SR-GB":
                        Grd_list = SR_GB.Grd_list;
                        lastSelectedItem = SR_GB.lastSelectedItem;
                        Wk_btn = SR_GB.Wk_btn;
                        break;
                    case "SR-GL":
                        Grd_list = SR_GL.Grd_list;
                        lastSelectedItem = SR_GL.lastSelectedItem;
                        Wk_btn = SR_GL.Wk_btn;
                        break;
                    case "SR-LB":
                        Grd_list = SR_LB.Grd_list;
                        lastSelectedItem = SR_LB.lastSelectedItem;
                        Wk_btn = SR_LB.Wk_btn;
                        break;
                    case "SR-LR":
                        Grd_list = SR_LR.Grd_list;
                        lastSelectedItem = SR_LR.lastSelectedItem;
                        Wk_btn = SR_LR.Wk_btn;
                        break;
                    case "SR-HT":
                        Grd_list = SR_HT.Grd_list;
                        lastSelectedItem = SR_HT.lastSelectedItem;
                        Wk_btn = SR_HT.Wk_btn;
                        break;
                    case "SR-HL":
                        Grd_list = SR_HL.Grd_list;
                        lastSelectedItem = SR_HL.lastSelectedItem;
                        Wk_btn = SR_HL.Wk_btn;
                        break;
                    case "SR-EHC":
                        Grd_list = SR_EHC.Grd_list;
                        lastSelectedItem = SR_EHC.lastSelectedItem;
                        Wk_btn = SR_EHC.Wk_btn;
                        break;
                    case "SR-ETC":
                        Grd_list = SR_ETC.Grd_list;
                        lastSelectedItem = SR_ETC.lastSelectedItem;
                        Wk_btn = SR_ETC.Wk_btn;
                        break;
                    case "SR-ENG":
                        Grd_list = SR_ENG.Grd_list;
                        lastSelectedItem = SR_ENG.lastSelectedItem;
                        Wk_btn = SR_ENG.Wk_btn;
                        break;
                    case "SR-EB":
                        Grd_list = SR_EB.Grd_list;
                        lastSelectedItem = SR_EB.lastSelectedItem;
                        Wk_btn = SR_EB.Wk_btn;
                        break;
                    case "SR-RR":
                        Grd_list = SR_RR.Grd_list;
                        lastSelectedItem = SR_RR.lastSelectedItem;
                        Wk_btn = SR_RR.Wk_btn;
                        break;
                    case "SR-RV":
                        Grd_list = SR_RV.Grd_list;
                        lastSelectedItem = SR_RV.lastSelectedItem;
                        Wk_btn = SR_RV.Wk_btn;
                        break;
                    case "SR-KL":
                        Grd_list = SR_KL.Grd_list;
                        lastSelectedItem = SR_KL.lastSelectedItem;
                        Wk_btn = SR_KL.Wk_btn;
                        break;
                    case "SR-KJ":
                        Grd_list = SR_KJ.Grd_list;
                        lastSelectedItem = SR_KJ.lastSelectedItem;
                        Wk_btn = SR_KJ.Wk_btn;
                        break;
                    case "SR-GG":
                        Grd_list = SR_GG.Grd_list;
                        lastSelectedItem = SR_GG.lastSelectedItem;
                        Wk_btn = SR_GG.Wk_btn;
                        break;
                    case "SR-KB1":
                        Grd_list = SR_KB1.Grd_list;
                        lastSelectedItem = SR_KB1.lastSelectedItem;
                        Wk_btn = SR_KB1.Wk_btn;
                        break;
                    case "SR-CP":
                        Grd_list = SR_CP.Grd_list;
                        lastSelectedItem = SR_CP.lastSelectedItem;
                        Wk_btn = SR_CP.Wk_btn;
                        break;
                    case "SR-FA":
                        Grd_list = SR_FA.Grd_list;
                        lastSelectedItem = SR_FA.lastSelectedItem;
                        Wk_btn = SR_FA.Wk_btn;
                        break;
                    case "SR-EHW":
                        Grd_list = SR_EHW.Grd_list;
                        lastSelectedItem = SR_EHW.lastSelectedItem;
                        Wk_btn = SR_EHW.Wk_btn;
                        break;
                    case "SR-FP":
                        Grd_list = SR_FP.Grd_list;
                        lastSelectedItem = SR_FP.lastSelectedItem;
                        Wk_btn = SR_FP.Wk_btn;
                        break;
                    case "SR-EL":
                        Grd_list = SR_EL.Grd_list;
                        lastSelectedItem = SR_EL.lastSelectedItem;
                        Wk_btn = SR_EL.Wk_btn;
                        break;
                    case "SR-FV":
                        Grd_list = SR_FV.Grd_list;
                        lastSelectedItem = SR_FV.lastSelectedItem;
                        Wk_btn = SR_FV.Wk_btn;
                        break;
                    case "SR-ES":
                        Grd_list = SR_ES.Grd_list;
                        lastSelectedItem = SR_ES.lastSelectedItem;
                        Wk_btn = SR_ES.Wk_btn;
                        break;
                    case "SR-FB":
                        Grd_list = SR_FB.Grd_list;
                        lastSelectedItem = SR_FB.lastSelectedItem;
                        Wk_btn = SR_FB.Wk_btn;
                        break;
                    case "SR-OB3":
                        Grd_list = SR_OB3.Grd_list;
                        lastSelectedItem = SR_OB3.lastSelectedItem;
                        Wk_btn = SR_OB3.Wk_btn;
                        break;
                    case "SR-FHH":
                        Grd_list = SR_FHH.Grd_list;
                        lastSelectedItem = SR_FHH.lastSelectedItem;
                        Wk_btn = SR_FHH.Wk_btn;
                        break;
                    case "SR-KB3":
                        Grd_list = SR_KB3.Grd_list;
                        lastSelectedItem = SR_KB3.lastSelectedItem;
                        Wk_btn = SR_KB3.Wk_btn;
                        break;
                    case "SR-OB1":
                        Grd_list = SR_OB1.Grd_list;
                        lastSelectedItem = SR_OB1.lastSelectedItem;
                        Wk_btn = SR_OB1.Wk_btn;
                        break;
                    case "SR-FD":
                        Grd_list = SR_FD.Grd_list;
                        lastSelectedItem = SR_FD.lastSelectedItem;
                        Wk_btn = SR_FD.Wk_btn;
                        break;
                    case "SR-FHD":
                        Grd_list = SR_FHD.Grd_list;
                        lastSelectedItem = SR_FHD.lastSelectedItem;
                        Wk_btn = SR_FHD.Wk_btn;
                        break;
                }

                // These early exits apply even when IsCheckAll is true: a current tab tagged
                // UnChecked, or one whose caption is on the skip list, makes the method return
                // false without checking anything, graying the tab in the second case.
                if (lastSelectedItem != null)
                {

                    Label Lc = lastSelectedItem.Header as Label;
                    if (lastSelectedItem.Tag.ToString() == "UnChecked")
                    {
                        return false;
                    }

                    if (chkGrdNames.Contains(Lc.Content.ToString()))
                    {
                        lastSelectedItem.Background = Brushes.LightGray;
                        return false;
                    }
                }

                if (IsCheckAll)
                {
                    // Grd_list entries are matched to tabs by position: the i-th entry is paired
                    // with "tbi_00" plus i as two digits, so i = 3 gives tbi_0003, and the
                    // dictionary order must follow the tab numbering.
                    int i = 0;
                    foreach (KeyValuePair<string, Grid> pair in Grd_list)
                    {
                        // lastSelectedItem is reassigned before each CheckInput call because
                        // CheckInput reads the tab caption from it; after the loop it is left on
                        // the last tab.
                        lastSelectedItem = (TabItem)cls.FindName("tbi_00" + i.ToString("00"));
                        if (chkGrdNames.Contains(pair.Key))
                        {
                            lastSelectedItem.Background = Brushes.LightGray;
                        }
                        else
                        {
                            // Every tab is checked even after a failure, so every failing tab is
                            // marked red, and the results are combined with AND.
                            bool result = CheckInput(cls, pair.Value);
                            if (!result)
                            {
                                lastSelectedItem.Background = Brushes.Red;
                            }
                            succeded = succeded && result;
                        }
                        i++;
                    }
                }
                else
                {
                    // Only the current tab is checked, looked up by its caption; a caption missing
                    // from Grd_list throws KeyNotFoundException, which the catch turns into false.
                    Label Lc = lastSelectedItem.Header as Label;
                    succeded = CheckInput(cls, Grd_list[Lc.Content.ToString()]);
                }

                return succeded;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true as soon as any button in the named grid matches ChkDicVal with "2"; a grid
        /// that is not found counts as having no error. For SR-ECC, four listed ksh buttons are
        /// left out of the search.
        /// </summary>
        public static bool IsErrorInGrid(string grd_name, Window cls)
        {
            Grid grd = (Grid)cls.FindName(grd_name);
            if (grd != null)
            {
                IEnumerable<Button> wk_btn_1 = grd.Children.OfType<Button>();
                foreach (Button wk_btn in wk_btn_1)
                {
                    if (MainWindow.Input_type == "SR-ECC")
                    {
                        if ((wk_btn.Name != "btn_krn_14_01_ksh") && (wk_btn.Name != "btn_krn_14_02_ksh") && (wk_btn.Name != "btn_krn_19_06_ksh") && (wk_btn.Name != "btn_krn_19_07_ksh"))
                        {
                            if (ChkDicVal(wk_btn.Name, "2", true))
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (ChkDicVal(wk_btn.Name, "2", true))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the section checkbox chk_xxx_0001 for the section code wk_cont: Unchk_Checkbox is
        /// called with "00" while the box is still checked, and the box is unchecked afterwards.
        /// Nothing happens when the checkbox is missing or already unchecked.
        /// </summary>
        public static void Unchk_ZentaiChkbox(string wk_cont, Window cls)
        {
            TabControl tbc_0001 = (TabControl)cls.FindName("tbc_0001");
            TabItem wk_tbi = tbc_0001.SelectedItem as TabItem;

            // For the codes eng, drk, sok, soj and sei, the presence of a second checkbox
            // chk_xxx_0002 on the window ends the method before anything is cleared.
            if (wk_cont == "eng" || wk_cont == "drk" || wk_cont == "sok" || wk_cont == "soj" || wk_cont == "sei")
            {
                CheckBox wk_nextchkbox1 = (CheckBox)cls.FindName("chk_" + wk_cont + "_0002");
                if (wk_nextchkbox1 != null)
                {
                    return;
                }
            }

            CheckBox wk_chkbox = (CheckBox)cls.FindName("chk_" + wk_cont + "_0001");
            if (wk_chkbox != null)
            {
                // An indeterminate (null) box counts as unchecked and is left alone.
                if (wk_chkbox.IsChecked.GetValueOrDefault())
                {
                    Unchk_Checkbox(wk_cont, "00", cls);

                    wk_chkbox.IsChecked = false;
                }
            }
        }
    }
}
