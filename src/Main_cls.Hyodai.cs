/*
 * Loads saved screen values into a WPF inspection form and lets the user pick title-block rows
 * from an Excel list. HyodaiShow reads the first worksheet of 検査記録表_表題部一覧.xlsx, trims each of its
 * 15 columns through GetDataByMaxlength, and hands the headings and rows to Hyodai_Menu through
 * that class's static fields before showing it modally. Once that dialog closes it calls
 * BindUploadData. BindUploadData copies the Wk_btn dictionary of the class chosen by
 * MainWindow.Input_type into the shared Wk_btn member, then walks its keys, using each key's
 * prefix to find a control on the window by name and set its value, enabled state or image. The
 * two methods share state only through static members, so MainWindow.Input_type must already be
 * set before either runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        /// <summary>
        /// Keys have the form prefix_name, and a trailing _dis marks an entry for the enabled state
        /// of the same control: the value "disabled" disables it and any other value enables it.
        /// Controls are found on the window passed in with FindName. Names that find no control are
        /// ignored, except dynamic txt_jgy rows. Exceptions in the btn and cmb branches end the
        /// method quietly, leaving later keys unbound. Exceptions raised anywhere else reach the
        /// caller.
        /// </summary>
        public static void BindUploadData(Window cls)
        {
            try
            {
                TextBox txt_seizo = (TextBox)cls.FindName("txt_hyo_01_15");
                // The manufacturing-number box keeps any text already present and falls back to
                // MainWindow.Seizo_no only when the box is empty. The txt branch below skips this
                // control, so stored data never overwrites it.
                txt_seizo.Text = txt_seizo.Text == "" ? MainWindow.Seizo_no : txt_seizo.Text;//製造番号
                // Each input type has its own class holding a Wk_btn dictionary. An Input_type
                // that matches no case leaves Wk_btn holding whatever it held before, so the
                // previous type's values would be bound.
                switch (MainWindow.Input_type)
                {
                    case "SR-LE":
                        Wk_btn = SR_LE.Wk_btn;
                        break;
                    case "SR-KB1":
                        Wk_btn = SR_KB1.Wk_btn;
                        break;
                    case "SR-GR":
                        Wk_btn = SR_GR.Wk_btn;
                        break;
                    case "SR-GB":
                        Wk_btn = SR_GB.Wk_btn;
                        break;
                    case "SR-GL":
                        Wk_btn = SR_GL.Wk_btn;
                        break;
                    case "SR-LB":
                        Wk_btn = SR_LB.Wk_btn;
                        break;
                    case "SR-LR":
                        Wk_btn = SR_LR.Wk_btn;
                        break;
                    case "SR-HT":
                        Wk_btn = SR_HT.Wk_btn;
                        break;
                    case "SR-OB1":
                        Wk_btn = SR_OB1.Wk_btn;
                        break;
                    case "SR-HL":
                        Wk_btn = SR_HL.Wk_btn;
                        break;
                    case "SR-EB":
                        Wk_btn = SR_EB.Wk_btn;
                        break;
                    case "SR-RR":
                        Wk_btn = SR_RR.Wk_btn;
                        break;
                    case "SR-RV":
                        Wk_btn = SR_RV.Wk_btn;
                        break;
                    case "SR-OB3":
                        Wk_btn = SR_OB3.Wk_btn;
                        break;
                    case "SR-KB3":
                        Wk_btn = SR_KB3.Wk_btn;
                        break;
                    case "SR-KL":
                        Wk_btn = SR_KL.Wk_btn;
                        break;
                    case "SR-KJ":
                        Wk_btn = SR_KJ.Wk_btn;
                        break;
                    case "SR-ECC":
                        Wk_btn = SR_ECC.Wk_btn;
                        break;
                    case "SR-ENG":
                        Wk_btn = SR_ENG.Wk_btn;
                        break;
                    case "SR-EHC":
                        Wk_btn = SR_EHC.Wk_btn;
                        break;
                    case "SR-GG":
                        Wk_btn = SR_GG.Wk_btn;
                        break;
                    case "SR-CP":
                        Wk_btn = SR_CP.Wk_btn;
                        break;
                    case "SR-FA":
                        Wk_btn = SR_FA.Wk_btn;
                        break;
                    case "SR-FP":
                        Wk_btn = SR_FP.Wk_btn;
                        break;
                    case "SR-EL":
                        Wk_btn = SR_EL.Wk_btn;
                        break;
                    case "SR-FV":
                        Wk_btn = SR_FV.Wk_btn;
                        break;
                    case "SR-ETC":
                        Wk_btn = SR_ETC.Wk_btn;
                        break;
                    case "SR-ES":
                        Wk_btn = SR_ES.Wk_btn;
                        break;
                    case "SR-FB":
                        Wk_btn = SR_FB.Wk_btn;
                        break;
                    case "SR-FD":
                        Wk_btn = SR_FD.Wk_btn;
                        break;
                    case "SR-EHW":
                        Wk_btn = SR_EHW.Wk_btn;
                        break;
                    case "SR-FHD":
                        Wk_btn = SR_FHD.Wk_btn;
                        break;
                    case "SR-FHH":
                        Wk_btn = SR_FHH.Wk_btn;
                        break;
                }
                // A dictionary with zero or one entries binds nothing at all, so even a single
                // stored value is not applied.
                if (Wk_btn.Count > 1)
                {
                    // Sorting by key puts a control's own entry ahead of its _dis partner, for
                    // example btn_x_01 before btn_x_01_dis, and puts jgy rows with two-digit
                    // numbers in ascending order.
                    var sorted = Wk_btn.OrderBy(key => key.Key);
                    Dictionary<string, string> sortedDic = new Dictionary<string, string>(Wk_btn);
                    sortedDic = sorted.ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);
                    List<string> jgylist = new List<string>();
                    foreach (KeyValuePair<string, string> keyItem in sortedDic)
                    {
                        string key;
                        // Drops the four-character _dis suffix to get the control name, so
                        // chk_0004_dis becomes chk_0004. A key shorter than three characters makes
                        // Substring throw, and that exception reaches the outer catch.
                        key = keyItem.Key.Substring(keyItem.Key.Length - 3, 3) == "dis" ? keyItem.Key.Substring(0, keyItem.Key.Length - 4) : keyItem.Key;

                        // A filename entry names no control, so it is skipped before the prefix
                        // switch.
                        if (key == "filename")
                        {
                            continue;
                        }

                        // The branch is chosen from the first three characters of the original
                        // key. Prefixes with no case fall through the switch and are ignored.
                        switch (keyItem.Key.Substring(0, 3))
                        {
                            case "btn":
                                try
                                {
                                    Button btn = (Button)cls.FindName(key);
                                    if (btn != null)
                                    {
                                        // A _dis entry only toggles IsEnabled. Any other value
                                        // must be an integer for BindBtnContent, and a non-numeric
                                        // value throws into the catch below.
                                        if (keyItem.Key.Substring(keyItem.Key.Length - 3, 3) == "dis")
                                        {
                                            btn.IsEnabled = keyItem.Value != "disabled";
                                        }
                                        else
                                        {
                                            BindBtnContent(btn, int.Parse(keyItem.Value), cls);
                                        }
                                    }
                                    break;
                                }
                                catch (Exception)
                                {
                                    // Returning here ends the whole binding pass, so every key
                                    // after a failing button entry in sorted order stays unbound.
                                    return;
                                }


                            case "txt":
                                try
                                {
                                    // This box was already filled from the manufacturing number at
                                    // the top of the method.
                                    if (key == "txt_hyo_01_15")
                                    {
                                        break;
                                    }
                                    // Date text boxes get their text from their DatePicker in the
                                    // dtp branch, so stored values for them are skipped. The one
                                    // exception is txt_hyo_01_05_dtp, which is written directly.
                                    if (key.Substring(key.Length - 3, 3) == "dtp" && key != "txt_hyo_01_05_dtp")
                                    {
                                        break;
                                    }
                                    var txt = (TextBox)cls.FindName(key);
                                    if (txt != null)
                                    {
                                        if (keyItem.Key.Substring(keyItem.Key.Length - 3, 3) == "dis")
                                        {
                                            txt.IsEnabled = keyItem.Value != "disabled";
                                        }
                                        else
                                        {
                                            txt.Text = keyItem.Value;
                                        }
                                    }
                                    else
                                    {
                                        // When no control has this name, the key is treated as
                                        // part of a dynamic jgy row, and its third underscore
                                        // segment is the row number: txt_jgy_05_02 gives "05",
                                        // which Biko turns into 5. If the third segment is missing
                                        // or not numeric, the Split index or Convert.ToInt32
                                        // throws, and the catch below rethrows it.
                                        string Biko = Convert.ToInt32(key.Split('_')[2]).ToString("0");
                                        // Enumerable.Range(2, 34) covers 2 to 35, and row 34 is
                                        // excluded by its segment text. jgylist records segments
                                        // already handled, so the four keys of one row create only
                                        // one SimpleClass.
                                        if (key.Split('_')[1] == "jgy" && Enumerable.Range(2, 34).Contains(Convert.ToInt32(Biko)) && key.Split('_')[2] != "34" && !jgylist.Contains(key.Split('_')[2]))
                                        {
                                            jgylist.Add(key.Split('_')[2]);
                                            // The row's four fields come from the keys _01, _02,
                                            // _03_dtp and _04 of the same number. Each field is
                                            // read from Wk_btn only when ChkDicVal(key, "", false)
                                            // returns true, and is left empty otherwise.
                                            SimpleClass jgy = new SimpleClass
                                            {
                                                Jgy_01 = ChkDicVal("txt_jgy_" + key.Split('_')[2] + "_01", "", false) ? Wk_btn["txt_jgy_" + key.Split('_')[2] + "_01"] : "",
                                                Jgy_02 = ChkDicVal("txt_jgy_" + key.Split('_')[2] + "_02", "", false) ? Wk_btn["txt_jgy_" + key.Split('_')[2] + "_02"] : "",
                                                Jgy_03 = ChkDicVal("txt_jgy_" + key.Split('_')[2] + "_03_dtp", "", false) ? Wk_btn["txt_jgy_" + key.Split('_')[2] + "_03_dtp"] : "",
                                                Jgy_04 = ChkDicVal("txt_jgy_" + key.Split('_')[2] + "_04", "", false) ? Wk_btn["txt_jgy_" + key.Split('_')[2] + "_04"] : ""
                                            };

                                            // The row is appended to the SimpleCollection of the
                                            // same input-type class that supplied Wk_btn. An
                                            // unmatched type drops the row.
                                            switch (MainWindow.Input_type)
                                            {
                                                case "SR-LE":
                                                    SR_LE.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-KB1":
                                                    SR_KB1.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-GR":
                                                    SR_GR.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-GB":
                                                    SR_GB.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-GL":
                                                    SR_GL.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-LB":
                                                    SR_LB.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-LR":
                                                    SR_LR.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-HT":
                                                    SR_HT.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-OB1":
                                                    SR_OB1.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-HL":
                                                    SR_HL.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-EB":
                                                    SR_EB.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-RR":
                                                    SR_RR.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-RV":
                                                    SR_RV.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-OB3":
                                                    SR_OB3.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-KB3":
                                                    SR_KB3.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-KL":
                                                    SR_KL.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-KJ":
                                                    SR_KJ.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-ECC":
                                                    SR_ECC.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-ENG":
                                                    SR_ENG.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-EHC":
                                                    SR_EHC.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-GG":
                                                    SR_GG.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-CP":
                                                    SR_CP.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-FA":
                                                    SR_FA.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-FP":
                                                    SR_FP.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-EL":
                                                    SR_EL.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-FV":
                                                    SR_FV.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-ETC":
                                                    SR_ETC.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-ES":
                                                    SR_ES.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-FB":
                                                    SR_FB.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-FD":
                                                    SR_FD.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-EHW":
                                                    SR_EHW.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-FHD":
                                                    SR_FHD.SimpleCollection.Add(jgy);
                                                    break;
                                                case "SR-FHH":
                                                    SR_FHH.SimpleCollection.Add(jgy);
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                }
                                catch (Exception)
                                {
                                    // Unlike the btn and cmb branches, a failure here is rethrown
                                    // and reaches the caller through the outer catch.
                                    throw;
                                }

                            case "cmb":
                                try
                                {
                                    string cmbName;
                                    // Both cmb_x and cmb_x_txt resolve to the same ComboBox name,
                                    // so a combo that has both keys is set once for each key.
                                    cmbName = key.Substring(key.Length - 4, 4) == "_txt" ? key.Substring(0, key.Length - 4) : key;
                                    var cmb = (ComboBox)cls.FindName(cmbName);
                                    if (cmb != null)
                                    {
                                        // For SR-ECC, cmb_hyo_01_13 takes free text from its _txt
                                        // entry. Every other combo takes SelectedIndex from the
                                        // integer stored under its plain name. If that plain key
                                        // is missing or not an integer, an exception ends the
                                        // method through the catch below.
                                        if ((cmb.Name == "cmb_hyo_01_13") && (MainWindow.Input_type == "SR-ECC"))
                                        {
                                            cmb.Text = Wk_btn[cmb.Name + "_txt"];
                                        }
                                        else
                                        {
                                            cmb.SelectedIndex = int.Parse(Wk_btn[cmb.Name]);
                                        }

                                        // Combos outside the hyo group follow a related button
                                        // flag. For example, cmb_jgy_02_03 gives Substring(4, 6) =
                                        // "jgy_02", so ChkDicVal checks btn_jgy_02_51 against "1"
                                        // and the result sets IsEnabled.
                                        if (cmb.Name.Substring(4, 3) != "hyo")
                                        {
                                            cmb.IsEnabled = ChkDicVal("btn_" + key.Substring(4, 6) + "_51", "1", true);
                                        }
                                    }
                                    break;
                                }
                                catch (Exception)
                                {
                                    return;
                                }

                            case "dtp":

                                // This branch has no try of its own, so a date that cannot be
                                // parsed propagates to the caller.
                                var dtp = (DatePicker)cls.FindName(key);
                                if (dtp != null)
                                {
                                    if (keyItem.Value != "")
                                    {
                                        DateTime result = new DateTime();

                                        //和暦判定
                                        bool isNumeric = Char.IsDigit(keyItem.Value[0]);
                                        // A value starting with a digit is parsed with the ja-JP
                                        // culture on a Gregorian calendar when Select_Reki is 和暦.
                                        // If that TryParse fails, result stays at DateTime's
                                        // default of 1 January 0001. Any other value goes through
                                        // DateTime.Parse in the current culture, which throws on
                                        // text it cannot read.
                                        if (MainWindow.Select_Reki == "和暦" & isNumeric)
                                        {
                                            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ja-JP");
                                            culture.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
                                            DateTime.TryParse(keyItem.Value, culture, System.Globalization.DateTimeStyles.AssumeLocal, out result);

                                        }
                                        else
                                        {
                                            result = DateTime.Parse(keyItem.Value);
                                        }
                                        dtp.SelectedDate = result;
                                    }

                                    // The paired text box name is built from the key's tail:
                                    // dtp_hyo_01_05 gives txt_hyo_01_05_dtp. That box shows the
                                    // selected date formatted by Dtp_Change.
                                    var txt = (TextBox)cls.FindName("txt_" + key.Substring(4, key.Length - 4) + "_dtp");
                                    if (txt != null && keyItem.Value != "")
                                    {
                                        txt.Text = Dtp_Change((DateTime)dtp.SelectedDate);
                                    }

                                    // If a chk_ box with the same tail is checked, the date text
                                    // is replaced by a dash line. This happens even when the
                                    // stored date is empty.
                                    var chk = (CheckBox)cls.FindName("chk_" + key.Substring(4, key.Length - 4));
                                    if (chk != null)
                                    {
                                        if (chk.IsChecked == true)
                                        {
                                            txt.Text = "────────";
                                        }
                                    }
                                }
                                break;

                            case "chk":
                                var checkbox = (CheckBox)cls.FindName(key);
                                if (checkbox != null)
                                {
                                    if (keyItem.Key.Substring(keyItem.Key.Length - 3, 3) == "dis")
                                    {
                                        checkbox.IsEnabled = keyItem.Value != "disabled";
                                        // chk_0004 always stays enabled, whatever its _dis entry
                                        // says.
                                        if (key == "chk_0004")
                                        {
                                            checkbox.IsEnabled = true;
                                        }
                                    }
                                    else
                                    {
                                        // Stored values use 0 for checked and 1 for unchecked.
                                        // origin encodes the current state the same way, so
                                        // IsChecked changes only when the stored value differs.
                                        string origin = checkbox.IsChecked == true ? "0" : "1";
                                        if (origin != keyItem.Value)
                                        {
                                            checkbox.IsChecked = keyItem.Value == "0";
                                            // Checking a box reveals the image named after it, for
                                            // example chk_0004 shows img_0004. Nothing here hides
                                            // an image when a box ends up unchecked.
                                            if (checkbox.IsChecked == true)
                                            {
                                                Image img = (Image)cls.FindName("img" + checkbox.Name.Substring(3, checkbox.Name.Length - 3));
                                                if (img != null)
                                                {
                                                    img.Visibility = Visibility.Visible;
                                                }

                                                //0004だけ0002も表示する
                                                if (key == "chk_0004")
                                                {
                                                    Image img2 = (Image)cls.FindName("img_eng_0002");
                                                    if (img2 != null)
                                                    {
                                                        img2.Visibility = Visibility.Visible;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                break;

                            case "stp":
                                var sp = (StackPanel)cls.FindName(key);
                                if (sp != null)
                                {
                                    // Radio buttons are matched by their Content text against the
                                    // stored value. If none match, the existing selection is left
                                    // as it was.
                                    var allRadioButton = sp.Children.OfType<RadioButton>();
                                    foreach (var rb in allRadioButton)
                                    {
                                        if (rb.Content.ToString() == keyItem.Value)
                                        {
                                            rb.IsChecked = true;
                                        }
                                    }
                                }
                                break;

                            case "tbi":
                                // The TabItem is looked up by the full key, and the value goes
                                // into Tag rather than being displayed.
                                var tbi = (TabItem)cls.FindName(keyItem.Key);
                                if (tbi != null)
                                {
                                    tbi.Tag = keyItem.Value;


                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the column headings, reads the title-block workbook into rows, shows Hyodai_Menu
        /// modally and then rebinds the window. It returns without showing the dialog when
        /// CheckExcelAccess fails or GetPath returns an empty path.
        /// </summary>
        public static void HyodaiShow(Window cls)
        {
            List<List<string>> biglist = new List<List<string>>() { };

            // A single heading row whose 15 entries line up with columns A to O of the sheet, and
            // with the 15 values stored for each data row.
            List<List<string>> keylist = new List<List<string>>() { new List<string>() };

            keylist[0].Add("氏名又は名称");
            keylist[0].Add("機種コード");
            keylist[0].Add("機種名");
            keylist[0].Add("メーカ名");
            keylist[0].Add("型式");
            keylist[0].Add("製造番号");
            keylist[0].Add("管理№");
            keylist[0].Add("性能");
            keylist[0].Add("走行距離");
            keylist[0].Add("稼働時間");
            keylist[0].Add("車検有効期間");
            keylist[0].Add("検査実施場所");
            keylist[0].Add("前回検査年月日");
            keylist[0].Add("使用者住所");
            keylist[0].Add("機械管理者氏名");


            //アクセスチェック 
            string filename = "表示";

            // Access is checked with the key 表示 before any file work. A false result ends the
            // method before the menu is shown.
            if(!CheckExcelAccess(filename))
            {
                return;
            }

            try
            {
                string path = "";
                path = GetPath(MainWindow.Hyodai_FilePath, false);
                if (path == "")
                {
                    return;
                }
                path = System.IO.Path.Combine(path, "検査記録表_表題部一覧.xlsx");

                // The workbook is opened read-only, and only its first worksheet part and that
                // part's first SheetData are read.
                using (var doc = SpreadsheetDocument.Open(path, false))
                {
                    
                    WorkbookPart workbookPart = doc.WorkbookPart;

                    WorksheetPart worksheetPart = workbookPart.WorksheetParts.First();
                    SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().First();

                    // Cells of shared-string type hold an index into this table. If a workbook
                    // lacks the table, that lookup throws into the empty catch below, and rows
                    // read up to that point are kept.
                    var sharedStringTable = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

                    string id;
                    var rows = sheetData.Descendants<Row>();
                    // The value -1 marks the first row, which is skipped as the header. After that
                    // row, wkInt is the index the next data row gets in biglist.
                    int wkInt = -1;
                    foreach (Row row in rows)
                    {
                        
                        if (wkInt == -1)
                        {
                            wkInt = 0;
                        }
                        else
                        {
                            // Every column from A to O starts empty, so cells the sheet omits
                            // still yield a value and each row keeps its 15 positions.
                            Dictionary<string, string> smallbox_dic = new Dictionary<string, string>() { { "A","" },{ "B", "" }, { "C", "" }, { "D", "" }, { "E", "" }, { "F", "" }, { "G", "" }, { "H", "" },
                                { "I", "" }, { "J", "" }, { "K", "" },{ "L", "" }, { "M", "" }, { "N", "" },{ "O", "" } };

                            for (int i = 0; i < row.Descendants<Cell>().Count(); i++)
                            {
                                var cell = row.Descendants<Cell>().ElementAt(i);
              
                                if (cell.DataType != null)
                                {
                                    if (cell.DataType == CellValues.SharedString)
                                    {
                                        var strInt = int.Parse(cell.CellValue.InnerText);
                                        // Only the first child's text of the shared string item is
                                        // used, so for an item split into several formatted runs
                                        // only the first run's text is taken.
                                        id = sharedStringTable.SharedStringTable.ElementAt(strInt).FirstChild.InnerText;
                                    }
                                    else
                                    {
                                        id = cell.InnerText;
                                    }
                                }
                                else
                                {
                                    id = cell.InnerText;
                                }

                                // Only the first character of the cell reference is used: C12
                                // gives C, which maps to column index 3. A two-letter column such
                                // as AB lands on A. A column after O gives an index
                                // GetDataByMaxlength has no limit for, and the resulting exception
                                // stops the read.
                                string col = cell.CellReference.ToString().Substring(0, 1);
                                smallbox_dic[col] = GetDataByMaxlength(id, col[0] - 'A' + 1);
                            }
                            biglist.Add(new List<string>());

                            foreach (KeyValuePair<string, string> small in smallbox_dic)
                            {
                                // Values are appended in the order the dictionary was built, A to
                                // O, so their positions match the headings in keylist.
                                biglist[wkInt].Add(small.Value);

                            }
                            wkInt++;
                        }

                    }

                }
            }
            catch (Exception)
            {
            }

            // Read errors are swallowed above, so the dialog still opens with whatever rows were
            // read, possibly none. Its data arrives through these static fields, which are set
            // before the dialog is constructed.
            Hyodai_Menu.keylist = keylist;
            Hyodai_Menu.biglist = biglist;
            Hyodai_Menu hyodai_Menu = new Hyodai_Menu();
            hyodai_Menu.ShowDialog();
            // This runs only after the modal dialog has closed, so the window is rebound from the
            // current Wk_btn source for the selected input type.
            BindUploadData(cls);
            return;
        }

        /// <summary>
        /// Trims a cell value to the limit of its 1-based column index by passing twice the limit
        /// as a byte count to GetSubstringByByte. For example, column 9 with limit 6 passes 12, and
        /// column 1 with limit 50 passes 100. Columns 2, 3, 11 and 13 have an empty limit and come
        /// back unchanged. An index outside 1 to 15 throws KeyNotFoundException.
        /// </summary>
        public static string GetDataByMaxlength(string txt,int col_index)
        {
            Dictionary<int, string> col_index_maxlength = new Dictionary<int, string>()
            { { 1, "50" },{ 2, "" },{ 3, "" },{ 4, "30" },{ 5, "20" },{ 6, "20" },{ 7, "10" },{ 8, "10" },{ 9, "6" },{ 10, "5" }
            ,{ 11, "" },{ 12, "50" },{ 13, "" },{ 14, "50" },{ 15, "20" } };
            // Code page 932 is Shift_JIS, in which a full-width character takes two bytes. This is
            // the reason each limit is doubled before the byte cut.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(932);

            if (col_index_maxlength[col_index] != "")
            {
                txt = GetSubstringByByte(txt, enc, Convert.ToInt32(col_index_maxlength[col_index]) * 2);


            }
            return txt;
        }
    }
}
