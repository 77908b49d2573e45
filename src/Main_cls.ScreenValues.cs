/*
 * Reads the current values and enabled states of a WPF input window's controls into a string
 * dictionary for the active input type. GetValueOfEle first points the shared static fields
 * Grd_list, lastSelectedItem and Wk_btn at the screen class chosen by MainWindow.Input_type. It
 * then walks the tab items, the panels in Grd_list and the panels reached through named Borders,
 * recording each control under its name plus suffixes such as _dis, _txt and _y/_m/_d. For several
 * input types it then passes fixed groups of grid names to MergeBtn. Last, GetGridData reads the
 * work-record DataGrid, whose rows come from GetDataGridRows, into txt_jgy_ keys after removing
 * their earlier entries. The dictionary returned is Wk_btn, so the switch must run before anything
 * below reads or edits it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        //画面の項目の値を取得する
        public static Dictionary<string, string> GetValueOfEle(Window cls)
        {
            // Any exception here reaches the caller unchanged through the bare rethrow at the end.
            // That includes a failed cast, or a null tbc_0001 when FindName finds no such element.
            // GetGridData is the only step that swallows its own errors.
            try
            {
                // Every case copies the same three members from the screen class matching the
                // input type into this class's static fields, which the rest of this method and
                // GetGridData read. An input type with no case keeps whatever those fields held
                // from the previous call.
                switch (MainWindow.Input_type)
                {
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
                    case "SR-ECC":
                        Grd_list = SR_ECC.Grd_list;
                        lastSelectedItem = SR_ECC.lastSelectedItem;
                        Wk_btn = SR_ECC.Wk_btn;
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
                    case "SR-KB1":
                        Grd_list = SR_KB1.Grd_list;
                        lastSelectedItem = SR_KB1.lastSelectedItem;
                        Wk_btn = SR_KB1.Wk_btn;
                        break;
                    case "SR-OB1":
                        Grd_list = SR_OB1.Grd_list;
                        lastSelectedItem = SR_OB1.lastSelectedItem;
                        Wk_btn = SR_OB1.Wk_btn;
                        break;
                    case "SR-EHW":
                        Grd_list = SR_EHW.Grd_list;
                        lastSelectedItem = SR_EHW.lastSelectedItem;
                        Wk_btn = SR_EHW.Wk_btn;
                        break;
                    case "SR-OB3":
                        Grd_list = SR_OB3.Grd_list;
                        lastSelectedItem = SR_OB3.lastSelectedItem;
                        Wk_btn = SR_OB3.Wk_btn;
                        break;
                    case "SR-KB3":
                        Grd_list = SR_KB3.Grd_list;
                        lastSelectedItem = SR_KB3.lastSelectedItem;
                        Wk_btn = SR_KB3.Wk_btn;
                        break;
                    case "SR-FHH":
                        Grd_list = SR_FHH.Grd_list;
                        lastSelectedItem = SR_FHH.lastSelectedItem;
                        Wk_btn = SR_FHH.Wk_btn;
                        break;
                    default:
                        break;
                }

                //TabControlの子要素をループ
                TabControl tbc_0001 = (TabControl)cls.FindName("tbc_0001");
                // The foreach cast expects every item of tbc_0001 to be a TabItem. Tabs are
                // visited in their display order.
                foreach (TabItem tbc in tbc_0001.Items)
                {
                    //TabItemが持つtagがnullじゃなかったら
                    if (tbc.Tag != null)
                    {
                        // A tab with a null Tag adds nothing. Otherwise the Tag's string form is
                        // stored under the tab's Name.
                        AddValueToDic(tbc.Name, tbc.Tag.ToString());
                    }
                }

                //Gridの子要素をループし値を取得する
                foreach (var item in Grd_list)
                {
                    // Each Grd_list entry is used through its Value, a panel whose direct Children
                    // are inspected. Deeper nesting is reached only through the Border lookups
                    // below. The type tests are separate ifs, but none of the WPF classes tested
                    // derives from another (CheckBox and RadioButton are ToggleButtons, not
                    // Buttons), so each child matches at most one branch.
                    foreach (var item2 in item.Value.Children)
                    {
                        if (item2 is Button)
                        {
                            Button btn = item2 as Button;
                            // Buttons record only a _dis flag, never a value, and only when the
                            // name has at least 13 characters; shorter names record nothing.
                            if (!btn.IsEnabled && btn.Name.Length >= 13)
                            {
                                // Characters 8 to 12 of the name are compared. In btn_hyo_00_50,
                                // for example, index 8 is the first 0 of 00_50, so that button is
                                // excluded, as is one with 00_51 at that position. Every other
                                // qualifying disabled button gets "disabled".
                                if (btn.Name.Substring(8, 5) != "00_50" && btn.Name.Substring(8, 5) != "00_51")
                                {
                                    AddValueToDic(btn.Name + "_dis", "disabled");
                                }
                            }
                            else if (btn.Name.Length >= 13)
                            {
                                // The enabled case writes an empty string, so every qualifying
                                // button gets a _dis key either way.
                                if (btn.Name.Substring(8, 5) != "00_50" && btn.Name.Substring(8, 5) != "00_51")
                                {
                                    AddValueToDic(btn.Name + "_dis", "");
                                }
                            }
                        }
                        if (item2 is TextBox)
                        {
                            TextBox tex = item2 as TextBox;
                            // A text box with an empty name takes the else branch and stores its
                            // text under the empty key.
                            if (tex.Name.Length > 0)
                            {
                                // Names ending in dtp are date text boxes. Besides the raw text
                                // they get year, month and day parts under _y, _m and _d.
                                if (tex.Name.Substring(tex.Name.Length - 3, 3) == "dtp")
                                {
                                    // The raw text is stored even when it is not a valid date.
                                    AddValueToDic(tex.Name, tex.Text);
                                    //値がDateTimeだったら
                                    if (DateTime.TryParse(tex.Text, out _))
                                    {
                                        // TryParse and Convert.ToDateTime both use the current
                                        // culture, so any text accepted by TryParse converts here
                                        // without error.
                                        DateTime dt = Convert.ToDateTime(tex.Text);
                                        // The year is taken as the first four characters of the
                                        // text, not from dt.Year, so this relies on the text
                                        // starting with a four-digit year. Month and day come from
                                        // the parsed value and are padded with "00", so month 4
                                        // becomes "04".
                                        AddValueToDic(tex.Name + "_y", tex.Text.Substring(0, 4));
                                        AddValueToDic(tex.Name + "_m", dt.Month.ToString("00"));
                                        AddValueToDic(tex.Name + "_d", dt.Day.ToString("00"));
                                    }
                                    else
                                    {
                                        // For an unparsable date an extra key is set to empty. Its
                                        // name is "dtp" plus this name without its first three and
                                        // last four characters. For example, txt_abc_dtp (11
                                        // characters) gives Substring(3, 4) = "_abc" and the key
                                        // dtp_abc.
                                        AddValueToDic("dtp" + tex.Name.Substring(3, tex.Name.Length - 7), "");
                                        // Text containing the ─ character is treated as a
                                        // placeholder: the year gets two dashes and month and day
                                        // get one each. Any other unparsable text, including empty
                                        // text, leaves all three parts empty.
                                        if (tex.Text.Contains("─"))
                                        {
                                            AddValueToDic(tex.Name + "_y", "──");
                                            AddValueToDic(tex.Name + "_m", "─");
                                            AddValueToDic(tex.Name + "_d", "─");
                                        }
                                        else
                                        {
                                            AddValueToDic(tex.Name + "_y", "");
                                            AddValueToDic(tex.Name + "_m", "");
                                            AddValueToDic(tex.Name + "_d", "");
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-date text boxes record their text and a _dis flag of
                                    // "disabled" or "".
                                    AddValueToDic(tex.Name, tex.Text);
                                    AddValueToDic(tex.Name + "_dis", !tex.IsEnabled ? "disabled" : "");
                                }
                            }
                            else
                            {
                                AddValueToDic(tex.Name, tex.Text);
                                AddValueToDic(tex.Name + "_dis", !tex.IsEnabled ? "disabled" : "");
                            }
                        }
                        if (item2 is CheckBox)
                        {
                            CheckBox chk = item2 as CheckBox;
                            // The stored value is inverted from IsChecked: checked gives "0",
                            // while unchecked and the indeterminate null state both give "1".
                            AddValueToDic(chk.Name, chk.IsChecked.GetValueOrDefault() ? "0" : "1");
                            AddValueToDic(chk.Name + "_dis", !chk.IsEnabled ? "disabled" : "");
                        }
                        if (item2 is DatePicker)
                        {
                            DatePicker dpk = item2 as DatePicker;
                            // A nullable DateTime's ToString gives an empty string when no date is
                            // selected. Otherwise it gives the date in the current culture's
                            // default format.
                            AddValueToDic(dpk.Name, dpk.SelectedDate.ToString());
                            AddValueToDic(dpk.Name + "_dis", !dpk.IsEnabled ? "disabled" : "");
                        }
                        if (item2 is ComboBox)
                        {
                            ComboBox cmb = item2 as ComboBox;
                            // No selection (-1) is stored as 0, which cannot be told apart from
                            // selecting the first item.
                            AddValueToDic(cmb.Name, (cmb.SelectedIndex == -1 ? 0 : cmb.SelectedIndex).ToString());
                            // _txt takes the combo's Text for cmb_hyo_01_13 only under SR-ECC, and
                            // for cmb_hyo_01_21 under any type. Every other combo, including
                            // cmb_hyo_01_13 under other types, stores SelectedValue's string, or
                            // empty when it is null.
                            if (cmb.Name == "cmb_hyo_01_13" && MainWindow.Input_type == "SR-ECC")
                            {
                                AddValueToDic(cmb.Name + "_txt", cmb.Text);
                            }
                            else if (cmb.Name == "cmb_hyo_01_21")
                            {
                                AddValueToDic(cmb.Name + "_txt", cmb.Text);
                            }
                            else
                            {
                                AddValueToDic(cmb.Name + "_txt", cmb.SelectedValue != null ? cmb.SelectedValue.ToString() : "");
                            }
                        }
                        if (item2 is Border)
                        {
                            Border brd = item2 as Border;
                            // Borders act as markers. Their first three characters pick the kind
                            // of element to look up, and the target name is the border's name
                            // minus its last seven characters. Borders with an empty name, or a
                            // prefix other than grd, stp or cmb, add nothing.
                            if (brd.Name.Length > 0)
                            {
                                if (brd.Name.Substring(0, 3) == "grd")
                                {
                                    // For example, a border named grd_yua_02 plus a
                                    // seven-character suffix such as _border looks up the element
                                    // grd_yua_02 on the window. A null result or an unnamed grid
                                    // is skipped.
                                    Grid grd = (Grid)cls.FindName(brd.Name.Substring(0, brd.Name.Length - 7));
                                    if (grd != null && grd.Name.Length > 0)
                                    {
                                        // Inside the looked-up grid, text boxes and check boxes
                                        // are recorded as in the main loop. Combo boxes differ:
                                        // they store Text under _txt, not SelectedValue, and get
                                        // no _dis flag.
                                        IEnumerable<TextBox> grd_TextBoxes = grd.Children.OfType<TextBox>();
                                        foreach (TextBox cc2 in grd_TextBoxes)
                                        {
                                            AddValueToDic(cc2.Name, cc2.Text);
                                            AddValueToDic(cc2.Name + "_dis", !cc2.IsEnabled ? "disabled" : "");
                                        }
                                        IEnumerable<ComboBox> grd_ComboBoxes = grd.Children.OfType<ComboBox>();
                                        foreach (ComboBox cc2 in grd_ComboBoxes)
                                        {
                                            AddValueToDic(cc2.Name, (cc2.SelectedIndex == -1 ? 0 : cc2.SelectedIndex).ToString());
                                            AddValueToDic(cc2.Name + "_txt", cc2.Text);
                                        }
                                        IEnumerable<CheckBox> grd_CheckBoxes = grd.Children.OfType<CheckBox>();
                                        foreach (CheckBox cc2 in grd_CheckBoxes)
                                        {
                                            AddValueToDic(cc2.Name, cc2.IsChecked.GetValueOrDefault() ? "0" : "1");
                                            AddValueToDic(cc2.Name + "_dis", !cc2.IsEnabled ? "disabled" : "");
                                        }
                                        // Buttons follow the same 13-character rule and
                                        // 00_50/00_51 exclusion as above, writing only the _dis
                                        // flag.
                                        IEnumerable<Button> grd_Buttons = grd.Children.OfType<Button>();
                                        foreach (Button cc3 in grd_Buttons)
                                        {
                                            if (cc3.Name.Length >= 13 && cc3.Name.Substring(8, 5) != "00_50" && cc3.Name.Substring(8, 5) != "00_51")
                                            {
                                                AddValueToDic(cc3.Name + "_dis", !cc3.IsEnabled ? "disabled" : "");
                                            }
                                        }
                                    }
                                }
                                if (brd.Name.Substring(0, 3) == "stp")
                                {
                                    // An stp border names a StackPanel of RadioButtons. The whole
                                    // group yields one value, stored under the panel's name.
                                    StackPanel stp = (StackPanel)cls.FindName(brd.Name.Substring(0, brd.Name.Length - 7));
                                    if (stp != null)
                                    {
                                        IEnumerable<RadioButton> stp_radios = stp.Children.OfType<RadioButton>();
                                        string radioContent = "";
                                        foreach (RadioButton cc2 in stp_radios)
                                        {
                                            // Each checked radio overwrites radioContent, so if
                                            // more than one is checked the last in child order
                                            // wins. With none checked the value stays empty.
                                            radioContent = cc2.IsChecked.GetValueOrDefault() ? cc2.Content.ToString() : radioContent;
                                        }
                                        AddValueToDic(stp.Name, radioContent);
                                    }
                                }
                                if (brd.Name.Substring(0, 3) == "cmb")
                                {
                                    string wk_name = brd.Name.Substring(0, brd.Name.Length - 7);
                                    // A cmb border names a ComboBox, stored with its index (-1 as
                                    // 0) under its name and its Text under _txt.
                                    ComboBox cmb = (ComboBox)cls.FindName(wk_name);
                                    if (cmb != null)
                                    {
                                        AddValueToDic(cmb.Name, (cmb.SelectedIndex == -1 ? 0 : cmb.SelectedIndex).ToString());
                                        AddValueToDic(cmb.Name + "_txt", cmb.Text);
                                    }
                                }
                            }
                        }
                    }
                }

                // These blocks run after every control has been collected. Each passes fixed
                // groups of two to four grid names, together with the window, to MergeBtn. Input
                // types without a block here make no MergeBtn call.
                if (MainWindow.Input_type == "SR-ECC")
                {
                    // The pair grd_sok_01 and grd_sok_02 is passed under SR-ECC, SR-GL, SR-EHC,
                    // SR-GB and SR-KB3, so a change to that pair touches all five types.
                    string[] No1_wariList = new string[] { "grd_sok_01", "grd_sok_02" };
                    MergeBtn(No1_wariList, cls);
                }
                if (MainWindow.Input_type == "SR-GL")
                {
                    string[] No2_wariList = new string[] { "grd_soj_02", "grd_soj_03", "grd_soj_04", "grd_soj_05" };
                    MergeBtn(No2_wariList, cls);
                    string[] No3_wariList = new string[] { "grd_sei_02", "grd_sei_03", "grd_sei_04" };
                    MergeBtn(No3_wariList, cls);
                    string[] No4_wariList = new string[] { "grd_sei_11", "grd_sei_12" };
                    MergeBtn(No4_wariList, cls);
                    string[] No6_wariList = new string[] { "grd_yua_02", "grd_yua_03" };
                    MergeBtn(No6_wariList, cls);
                    string[] No6_1wariList = new string[] { "grd_yua_06", "grd_yua_07" };
                    MergeBtn(No6_1wariList, cls);
                    string[] No7_wariList = new string[] { "grd_anz_03", "grd_anz_04" };
                    MergeBtn(No7_wariList, cls);
                    string[] No7_1wariList = new string[] { "grd_anz_10", "grd_anz_11" };
                    MergeBtn(No7_1wariList, cls);
                    string[] No7_2wariList = new string[] { "grd_sok_01", "grd_sok_02" };
                    MergeBtn(No7_2wariList, cls);
                }

                if (MainWindow.Input_type == "SR-HL")
                {
                    string[] No2_wariList = new string[] { "grd_kku_01", "grd_kku_02" };
                    MergeBtn(No2_wariList, cls);
                    string[] No3_wariList = new string[] { "grd_yua_04", "grd_yua_05" };
                    MergeBtn(No3_wariList, cls);
                    string[] No4_wariList = new string[] { "grd_anz_01", "grd_anz_02", "grd_anz_03", "grd_anz_04" };
                    MergeBtn(No4_wariList, cls);
                    string[] No5_wariList = new string[] { "grd_anz_05", "grd_anz_06", "grd_anz_07" };
                    MergeBtn(No5_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-EHC")
                {
                    string[] No5_wariList = new string[] { "grd_yua_02", "grd_yua_03" };
                    MergeBtn(No5_wariList, cls);
                    string[] No6_wariList = new string[] { "grd_yua_04", "grd_yua_05" };
                    MergeBtn(No6_wariList, cls);
                    string[] No9_wariList = new string[] { "grd_yua_07", "grd_yua_08" };
                    MergeBtn(No9_wariList, cls);
                    string[] No10_wariList = new string[] { "grd_anz_05", "grd_anz_06", "grd_anz_07" };
                    MergeBtn(No10_wariList, cls);
                    string[] No12_wariList = new string[] { "grd_anz_10", "grd_anz_11" };
                    MergeBtn(No12_wariList, cls);
                    string[] No13_wariList = new string[] { "grd_anz_13", "grd_anz_14" };
                    MergeBtn(No13_wariList, cls);
                    string[] No14_wariList = new string[] { "grd_sok_01", "grd_sok_02" };
                    MergeBtn(No14_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-GB")
                {
                    string[] No3_wariList = new string[] { "grd_drk_04", "grd_drk_05" };
                    MergeBtn(No3_wariList, cls);
                    string[] No6_wariList = new string[] { "grd_sok_01", "grd_sok_02" };
                    MergeBtn(No6_wariList, cls);
                    string[] No7_wariList = new string[] { "grd_sei_02", "grd_sei_03", "grd_sei_04" };
                    MergeBtn(No7_wariList, cls);
                    string[] No9_wariList = new string[] { "grd_yua_02", "grd_yua_03" };
                    MergeBtn(No9_wariList, cls);
                    string[] No9_2wariList = new string[] { "grd_yua_09", "grd_yua_10", "grd_yua_11" };
                    MergeBtn(No9_2wariList, cls);
                    string[] No10_wariList = new string[] { "grd_anz_02", "grd_anz_03", "grd_anz_04" };
                    MergeBtn(No10_wariList, cls);
                    string[] No10_2wariList = new string[] { "grd_anz_05", "grd_anz_06" };
                    MergeBtn(No10_2wariList, cls);
                    string[] No10_3wariList = new string[] { "grd_anz_11", "grd_anz_12" };
                    MergeBtn(No10_3wariList, cls);
                }

                if (MainWindow.Input_type == "SR-HT")
                {
                    string[] No3_wariList = new string[] { "grd_yua_04", "grd_yua_05" };
                    MergeBtn(No3_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-GG")
                {
                    string[] No3_wariList = new string[] { "grd_yua_02", "grd_yua_03" };
                    MergeBtn(No3_wariList, cls);
                    string[] No6_wariList = new string[] { "grd_anz_03", "grd_anz_04" };
                    MergeBtn(No6_wariList, cls);
                    string[] No8_wariList = new string[] { "grd_anz_09", "grd_anz_10" };
                    MergeBtn(No8_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-KB1")
                {
                    string[] No5_10_wariList = new string[] { "grd_drk_06", "grd_drk_07", "grd_drk_08", "grd_drk_09" };
                    MergeBtn(No5_10_wariList, cls);
                    string[] No8_wariList = new string[] { "grd_yua_08", "grd_yua_09" };
                    MergeBtn(No8_wariList, cls);
                    string[] No9_wariList = new string[] { "grd_yua_11", "grd_yua_12", "grd_yua_13" };
                    MergeBtn(No9_wariList, cls);
                    string[] No9_1wariList = new string[] { "grd_sti_05", "grd_sti_06" };
                    MergeBtn(No9_1wariList, cls);
                    string[] No9_2wariList = new string[] { "grd_sti_07", "grd_sti_08" };
                    MergeBtn(No9_2wariList, cls);
                    string[] No9_3wariList = new string[] { "grd_sti_09", "grd_sti_10" };
                    MergeBtn(No9_3wariList, cls);
                    string[] No9_4wariList = new string[] { "grd_dsk_01", "grd_dsk_02" };
                    MergeBtn(No9_4wariList, cls);
                    string[] No9_5wariList = new string[] { "grd_sei_01", "grd_sei_02" };
                    MergeBtn(No9_5wariList, cls);
                    string[] No9_6wariList = new string[] { "grd_dyu_03", "grd_dyu_04" };
                    MergeBtn(No9_6wariList, cls);
                    string[] No15_wariList = new string[] { "grd_yua_02", "grd_yua_03" };
                    MergeBtn(No15_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-CP")
                {
                    string[] No3_wariList = new string[] { "grd_yua_02", "grd_yua_03" };
                    MergeBtn(No3_wariList, cls);
                    string[] No7_wariList = new string[] { "grd_yua_12", "grd_yua_13" };
                    MergeBtn(No7_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-ES")
                {
                    string[] No4_wariList = new string[] { "grd_yua_03", "grd_yua_04" };
                    MergeBtn(No4_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-KB3")
                {
                    string[] No7_wariList = new string[] { "grd_drk_16", "grd_drk_17", "grd_drk_18", "grd_drk_19" };
                    MergeBtn(No7_wariList, cls);
                    string[] No12_wariList = new string[] { "grd_sti_06", "grd_sti_07" };
                    MergeBtn(No12_wariList, cls);
                    string[] No13_wariList = new string[] { "grd_sti_08", "grd_sti_09" };
                    MergeBtn(No13_wariList, cls);
                    string[] No14_wariList = new string[] { "grd_sti_10", "grd_sti_11" };
                    MergeBtn(No14_wariList, cls);
                    string[] No15_wariList = new string[] { "grd_sok_01", "grd_sok_02" };
                    MergeBtn(No15_wariList, cls);
                    string[] No20_wariList = new string[] { "grd_sei_02", "grd_sei_03" };
                    MergeBtn(No20_wariList, cls);
                }

                if (MainWindow.Input_type == "SR-OB1")
                {
                    string[] No21_wariList = new string[] { "grd_anz_06", "grd_anz_07" };
                    MergeBtn(No21_wariList, cls);
                    string[] No27_wariList = new string[] { "grd_anz_11", "grd_anz_12" };
                    MergeBtn(No27_wariList, cls);
                    string[] No30_wariList = new string[] { "grd_anz_15", "grd_anz_16" };
                    MergeBtn(No30_wariList, cls);
                    string[] No35_wariList = new string[] { "grd_yua_02", "grd_yua_03" };
                    MergeBtn(No35_wariList, cls);
                }

                // If the window has no dt_grd, FindName returns null. GetGridData then fails on
                // its first access inside its own try block and returns without changes, so the
                // call below never passes an error back to the caller.
                DataGrid dt_grd = (DataGrid)cls.FindName("dt_grd");
                GetGridData(dt_grd);

                // The result is Wk_btn as bound by the switch, which GetGridData has also edited
                // directly through Remove.
                return Wk_btn;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// DataGridの各行の情報を取得する(別箇所の作業記録最終頁(作業の記録)印刷に使用する)
        /// </summary>
        public static IEnumerable<DataGridRow> GetDataGridRows(DataGrid grid)
        {
            // Rows are produced lazily. A null ItemsSource yields an empty sequence rather than an
            // error.
            var itemsSource = grid.ItemsSource;
            if (null == itemsSource)
            {
                yield break;
            }
            foreach (var item in itemsSource)
            {
                // ContainerFromItem returns null for items whose row has not been generated, for
                // example rows scrolled out of view under UI virtualization. Only generated rows
                // are yielded, so there can be fewer rows than items.
                if (grid.ItemContainerGenerator.ContainerFromItem(item) is DataGridRow row)
                {
                    yield return row;
                }
            }
        }

        /// <summary>
        /// 作業記録最終頁(作業の記録)の値取得
        /// </summary>
        public static void GetGridData(System.Windows.Controls.DataGrid dt_grd)
        {
            // Every exception in this block is swallowed. A failure partway through leaves the
            // keys removed below missing for any row not yet reached, and the caller sees no
            // error.
            try
            {
                // The sequence is lazy, so ToList here and the foreach below each enumerate it and
                // look up the containers again.
                var dataGridRows = GetDataGridRows(dt_grd);
                if (dataGridRows.ToList().Count == 0)
                {
                    // With no generated rows the method returns before the removal loop, so any
                    // existing txt_jgy_ entries stay as they were.
                    return;
                }

                //2～35行目（34行目は合計行に値取得なしのためスキップ）
                foreach (int wk_cnt in Enumerable.Range(2, 34))
                {
                    // Enumerable.Range(2, 34) yields 2 through 35, and 34 is skipped. That leaves
                    // 33 row numbers, each losing five keys named with a two-digit number, e.g.
                    // txt_jgy_05_01 through txt_jgy_05_04.
                    if (wk_cnt != 34)
                    {
                        // Earlier values for these keys are removed from Wk_btn before the rows
                        // are read again. A row number with no matching grid row ends with none of
                        // its keys.
                        Wk_btn.Remove("txt_jgy_" + wk_cnt.ToString("00") + "_01");
                        Wk_btn.Remove("txt_jgy_" + wk_cnt.ToString("00") + "_02");
                        Wk_btn.Remove("txt_jgy_" + wk_cnt.ToString("00") + "_03_dtp");
                        Wk_btn.Remove("txt_jgy_" + wk_cnt.ToString("00") + "_03_dtp_rpt");
                        Wk_btn.Remove("txt_jgy_" + wk_cnt.ToString("00") + "_04");
                    }
                }

                foreach (DataGridRow rowItem in dataGridRows)
                {
                    //2～35行目（34行目は合計行に値取得なしのためスキップ）
                    int i2 = Convert.ToInt32(rowItem.Header);
                    // The row header gives the key number, with 34 shifted to 35. So the row
                    // headed 34 writes txt_jgy_35_..., while the row headed 5 writes
                    // txt_jgy_05_.... A null header converts to 0. A non-numeric header throws,
                    // and the catch then ends the loop with the remaining rows unread.
                    i2 = (i2 == 34) ? 35 : i2;
                    foreach (DataGridColumn dtc in dt_grd.Columns)
                    {
                        // Text cells are routed by column header: 照合No. goes to _01, 補修箇所及び不具合状況
                        // to _02 and 補修実施内容 to _04. Any other header, or a null one (compared as
                        // ""), is ignored.
                        if (dtc.GetCellContent(rowItem) is TextBlock column1)
                        {
                            switch (dtc.Header != null ? dtc.Header.ToString() : "")
                            {
                                case "照合No.":
                                    AddValueToDic("txt_jgy_" + i2.ToString("00") + "_01", column1.Text);
                                    break;
                                case "補修箇所及び不具合状況":
                                    AddValueToDic("txt_jgy_" + i2.ToString("00") + "_02", column1.Text);
                                    break;
                                case "補修実施内容":
                                    AddValueToDic("txt_jgy_" + i2.ToString("00") + "_04", column1.Text);
                                    break;
                            }
                        }

                        // Template cells arrive as a ContentPresenter. The DatePicker named dpick
                        // is looked up in its ContentTemplate. If dpick is not found, the next
                        // line throws and the catch ends processing.
                        if (dtc.GetCellContent(rowItem) is ContentPresenter column2)
                        {
                            var pic = (DatePicker)column2.ContentTemplate.FindName("dpick", column2);
                            // A selected date is turned into text by Dtp_Change and stored under
                            // _03_dtp_rpt. With no date, both _03 keys get an empty string.
                            string date_str = pic.SelectedDate.HasValue ? Dtp_Change(pic.SelectedDate.Value) : "";
                            AddValueToDic("txt_jgy_" + i2.ToString("00") + "_03_dtp_rpt", date_str);
                            // When MainWindow.Select_Reki is 和暦, the _03_dtp value is re-parsed
                            // from the Dtp_Change text with the current culture and reformatted.
                            // Otherwise _03_dtp gets the same text as _03_dtp_rpt.
                            if (MainWindow.Select_Reki == "和暦")
                            {
                                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP", true);
                                // Because this ja-JP culture's calendar is set to Gregorian, yyyy
                                // produces the Gregorian year, not a Japanese era year.
                                culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
                                // A parsed date in month 4 on day 5 comes out as the four-digit
                                // year followed by 年04月05日, with month and day always two digits.
                                if (date_str != "") date_str = Convert.ToDateTime(date_str).ToString("yyyy年MM月dd日", culture);
                            }
                            AddValueToDic("txt_jgy_" + i2.ToString("00") + "_03_dtp", date_str);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
