/*
 * Clears the inspection-record form's controls and moves title-section data between the shared
 * Wk_btn dictionary and two Excel workbooks: the inspection ledger and the title-section list.
 * CheckExcelAccess runs first. It resolves each workbook's folder and copies a template from the
 * working directory when a file is absent. If a file is locked it asks whether to go on, storing a
 * Yes in MainWindow.wk_AccessError1 or wk_AccessError2. WriteExcelData and WriteHyoData each
 * append one row below the sheet's last row, writing every cell through WriteCell, and then
 * rewrite the whole file. GetHyodaiData flattens Wk_btn into a fixed 15-slot list and
 * SetHyodaiData reads the same slot layout back. Chk_ZentaiChkbox works on the children of one
 * Grid and reaches related controls by trimming and rebuilding their names before looking them up
 * on the window.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Media;
using Microsoft.Win32;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        #region 検査記録表用

        /// <summary>
        /// Chk_ZentaiChkbox　検査記録表全体の存在チェック
        /// </summary>
        /// <param name="IsClearCheck">チェックのクリア：true、項目のクリア：false</param>
        #region [Chk_ZentaiChkbox　検査記録表全体の存在チェック]

        public static bool Chk_ZentaiChkbox(Window cls, Grid grd, bool IsClearCheck)
        {
            // With IsClearCheck true only error highlighting is undone: borders go back to light
            // gray and button captions are rebound from Wk_btn, while entered text, selections and
            // enabled states are kept. With false, the else branch also empties, re-enables and
            // unchecks the inputs. Both branches reach the single return of true.
            if (IsClearCheck)
            {
                // Only direct children of grd are visited. Controls nested deeper, such as those
                // inside the paged grids, are reached by looking their names up on the window cls
                // with FindName.
                foreach (object ob1 in grd.Children)
                {
                    if (ob1 is TextBox)     // Textboxは色のみ戻す
                    {
                        TextBox tb = ob1 as TextBox;
                        tb.BorderBrush = Brushes.LightGray;
                    }
                    if (ob1 is Border)
                    {
                        Border bd = ob1 as Border;
                        // A named Border carries the name of the control it frames plus seven
                        // trailing characters. The first three characters pick the control kind,
                        // and the name without its last seven characters is passed to FindName. A
                        // named Border therefore needs at least seven characters. Unnamed Borders
                        // are skipped.
                        if (bd.Name.Length > 0)
                        {
                            if (bd.Name.Substring(0, 3) == "grd")
                            {
                                // For a Border whose name is "grd_x_01" followed by seven
                                // characters, FindName is called with "grd_x_01". A null result
                                // skips the Border.
                                Grid grd1 = (Grid)cls.FindName(bd.Name.Substring(0, bd.Name.Length - 7));
                                if (grd1 != null)
                                {
                                    // ボタン2ページ分取り込み
                                    if (grd1.Name.Substring(grd1.Name.Length - 2) == "01" && grd1.Name.Length > 0)
                                    {
                                        Grid Page1 = (Grid)cls.FindName(grd1.Name.Substring(0, grd1.Name.Length - 2) + "01");
                                        Grid Page2 = (Grid)cls.FindName(grd1.Name.Substring(0, grd1.Name.Length - 2) + "02");
                                        var childrenPage1TextForButton = Page1.Children.OfType<Button>();
                                        var childrenPage2TextForButton = Page2.Children.OfType<Button>();
                                        var childrenTextForButton = childrenPage1TextForButton.Concat(childrenPage2TextForButton);
                                        foreach (Button tbtn in childrenTextForButton)     // ボタンは初期化
                                        {
                                            // Each button's caption is rebound from the button's
                                            // Wk_btn entry, parsed as an integer, or from 0 when
                                            // the button has no entry. A stored value that is not
                                            // an integer makes Int32.Parse throw out of this
                                            // method.
                                            BindBtnContent(tbtn, Wk_btn.ContainsKey(tbtn.Name) ? Int32.Parse(Wk_btn[tbtn.Name]) : 0, cls);
                                        }
                                    }
                                }
                            }
                            else if (bd.Name.Substring(0, 3) == "cmb")
                            {
                                string headName = bd.Name.Substring(0, bd.Name.Length - 7);
                                // Combo Borders whose control name ends in "52" are left as they
                                // are. For the rest, only the Border colour is reset, and only
                                // when the named ComboBox exists; the selection is not touched.
                                if (headName.Substring(headName.Length - 2) != "52")
                                {
                                    ComboBox cmb = (ComboBox)cls.FindName(headName);
                                    if (cmb != null)     // コンボを初期化
                                    {
                                        bd.BorderBrush = Brushes.LightGray;
                                    }
                                }
                            }
                            else if (bd.Name.Substring(0, 3) == "txt")
                            {
                                // A text Border's colour is reset only when its named TextBox
                                // exists, and the text itself is kept in this branch.
                                string headName = bd.Name.Substring(0, bd.Name.Length - 7);
                                TextBox txt = (TextBox)cls.FindName(headName);
                                if (txt != null)     // テキストボックスは初期化
                                {
                                    bd.BorderBrush = Brushes.LightGray;
                                }
                            }
                        }
                    }
                }
                ShowErrMsg(false, cls);
            }
            else
            {
                // Full reset: every input reachable from grd is emptied or set back to its first
                // or unchecked entry, and most of them are re-enabled.
                foreach (object ob1 in grd.Children)
                {
                    if (ob1 is TextBox)     // テキストボックスは初期化
                    {
                        TextBox tb = ob1 as TextBox;
                        tb.BorderBrush = Brushes.LightGray;
                        // Direct TextBox children get a full-width space, whereas the TextBoxes on
                        // the paged grids below are set to an empty string.
                        tb.Text = "　";
                    }
                    if (ob1 is Border)     // テキストボックス、コンボボックスは初期化
                    {
                        Border bd = ob1 as Border;
                        if (bd.Name.Length > 0)
                        {
                            if (bd.Name.Substring(0, 3) == "grd")
                            {
                                Grid grd1 = (Grid)cls.FindName(bd.Name.Substring(0, bd.Name.Length - 7));
                                if(grd1 != null)
                                {
                                    if(grd1.Name.Substring(grd1.Name.Length-2)=="01" && grd1.Name.Length>0)
                                    {
                                        Grid Page1 = (Grid)cls.FindName(grd1.Name.Substring(0, grd1.Name.Length - 2) + "01");
                                        Grid Page2 = (Grid)cls.FindName(grd1.Name.Substring(0, grd1.Name.Length - 2) + "02");
                                        // Both pages' TextBoxes are emptied and re-enabled. Their
                                        // buttons are then rebound from Wk_btn as in the
                                        // clear-only branch and re-enabled.
                                        var childrenPage1TextBox = Page1.Children.OfType<TextBox>();
                                        var childrenPage2TextBox = Page2.Children.OfType<TextBox>();
                                        var childrenTextBox = childrenPage1TextBox.Concat(childrenPage2TextBox);
                                        foreach (TextBox tb in childrenTextBox)     // テキストボックスは初期化
                                        {
                                            tb.Text = "";
                                            tb.IsEnabled = true;
                                            tb.BorderBrush = Brushes.LightGray;
                                        }
                                        var childrenPage1TextForButton = Page1.Children.OfType<Button>();
                                        var childrenPage2TextForButton = Page2.Children.OfType<Button>();
                                        var childrenTextForButton = childrenPage1TextForButton.Concat(childrenPage2TextForButton);
                                        foreach (Button tbtn in childrenTextForButton)     // ボタンは初期化
                                        {
                                            BindBtnContent(tbtn, Wk_btn.ContainsKey(tbtn.Name)? Int32.Parse(Wk_btn[tbtn.Name]) : 0, cls);
                                            tbtn.IsEnabled = true;
                                        }
                                        // ComboBoxes and CheckBoxes are taken from grd1, which is
                                        // the same grid Page1 resolves to, so those on the "02"
                                        // page are not reset by this step.
                                        var childrenPage1RadioButton = grd1.Children.OfType<ComboBox>();
                                        foreach (ComboBox cmb in childrenPage1RadioButton)     // コンボボックスは初期化
                                        {
                                            cmb.SelectedIndex = 0;
                                            cmb.IsEnabled = true;
                                        }
                                        var childrenPage1CheckBox = grd1.Children.OfType<CheckBox>();
                                        foreach (CheckBox chkItem in childrenPage1CheckBox)     // チェックボックスは初期化
                                        {
                                            chkItem.IsChecked = false;
                                            // A CheckBox that has a Tag is also passed by name to
                                            // Grp_checked after being unchecked.
                                            if (chkItem.Tag != null)
                                                Grp_checked(chkItem.Name, cls);
                                        }
                                        // The two companion CheckBoxes are named from the six
                                        // characters of Page1's name that start at index 4. For a
                                        // page grid named "grd_abcdef_01" they are "chk_abcdef_11"
                                        // and "chk_abcdef_00". Either one is skipped when FindName
                                        // does not find it.
                                        CheckBox chk1 = (CheckBox)cls.FindName("chk_" + Page1.Name.Substring(4, 6) + "_11");
                                        CheckBox chk2 = (CheckBox)cls.FindName("chk_" + Page1.Name.Substring(4, 6) + "_00");
                                        if(chk1 != null)
                                        {
                                            chk1.IsChecked = false;
                                            chk1.IsEnabled = true;
                                        }
                                        if(chk2 != null)
                                        {
                                            chk2.IsChecked = false;
                                            chk2.IsEnabled = true;
                                        }
                                    }
                                }
                            }
                            else if (bd.Name.Substring(0, 3) == "stp")
                            {
                                // For a StackPanel Border, every RadioButton inside the panel is
                                // unchecked and its border colour is reset.
                                StackPanel stp = (StackPanel)cls.FindName(bd.Name.Substring(0, bd.Name.Length - 7));
                                if (stp != null)     // ラジオボタンは初期化
                                {
                                    var childrenPage1RadioButton = stp.Children.OfType<RadioButton>();
                                    foreach (RadioButton rad in childrenPage1RadioButton)
                                    {
                                        rad.IsChecked = false;
                                        rad.BorderBrush = Brushes.LightGray;
                                    }
                                }
                            }
                        }
                    }
                    if (ob1 is Button)     // 検査記録表コードボタンは条件による初期化
                    {
                        Button btn = ob1 as Button;
                        // Buttons whose names end in "50" or "51" get "0" stored through
                        // AddValueToDic and their caption rebound to 0. They stay enabled only
                        // when characters 8–9 of the name are "00", so "btn_abc_00_50" is enabled
                        // and "btn_abc_01_50" is disabled.
                        if (btn.Name.Substring(btn.Name.Length - 2, 2) == "50" || btn.Name.Substring(btn.Name.Length - 2, 2) == "51")
                        {
                            AddValueToDic(btn.Name, "0");
                            BindBtnContent(btn, 0, cls);
                            btn.IsEnabled = (btn.Name.Substring(8, 2) == "00") ? true : false;
                        }
                    }
                    // Each ComboBox directly under grd goes back to its first entry and is
                    // disabled. The ComboBoxes inside the paged grids are left enabled instead.
                    if (ob1 is ComboBox)     // 表題部検査日コンボ
                    {
                        ComboBox cmb = ob1 as ComboBox;
                        cmb.IsEnabled = false;
                        cmb.SelectedIndex = 0;
                    }
                }
                // 項目8のダミーボタンの初期化
                Button btn1 = (Button)cls.FindName("btn_eng_19_01");
                // The controls from here on are looked up on the whole window rather than within
                // grd, so they are reset whichever grid is passed in. Each one is skipped when
                // FindName returns null.
                if (btn1 != null)
                {
                    BindBtnContent(btn1, 0, cls);
                }

                // 大容量油圧（項目9にはない）
                Image img = (Image)cls.FindName("img_0004");
                if (img != null)
                {
                    img.Visibility = Visibility.Hidden;
                }
                CheckBox chk = (CheckBox)cls.FindName("chk_0004");
                if (chk != null)
                {
                    chk.IsEnabled = true;
                }
                // 旋回拘束
                CheckBox chk_chk = (CheckBox)cls.FindName("chk_eng_0001");
                Image img_chk1 = (Image)cls.FindName("img_eng_0003");
                Image img_chk2 = (Image)cls.FindName("img_eng_0002");
                // chk_0004 is unchecked and both images hidden only when chk_eng_0001 exists and
                // is checked. chk_0004 has already been re-enabled just above.
                if(chk!= null && chk_chk != null)
                {
                    if (chk_chk.IsChecked == true)
                    {
                        if (chk != null)
                        {
                            chk.IsChecked = false;
                        }
                        if (img_chk1 != null)
                        {
                            img_chk1.Visibility = Visibility.Hidden;
                        }
                        if (img_chk2 != null)
                        {
                            img_chk2.Visibility = Visibility.Hidden;
                        }
                    }
                }
            }

            // This is the only return and it gives true; controls that are not found are skipped
            // without any signal to the caller.
            return true;
        }

        #endregion

        /// <summary>
        /// CheckExcelAccess　エクセルファイルのアクセスチェック
        /// </summary>
        #region [Chk_Excel　エクセルファイルのアクセスチェック]

        public static bool CheckExcelAccess(string wk_flg)
        {
            // True means processing may go on, possibly with one or both workbooks flagged through
            // the access-error fields. Any exception, whether from path resolution, template
            // copying or the lock test, returns false without a message.
            try
            {
                //台帳のパスチェック
                string filePath = "";
                // The ledger is checked only when wk_flg is "保存"; for any other flag, only the
                // title-section list below is checked.
                if (wk_flg == "保存")
                {
                    // An empty string from GetPath means no folder is available, and the check
                    // fails at once.
                    filePath = GetPath(MainWindow.Excel_FilePath, false);
                    if (filePath == "")
                    {
                        return false;
                    }
                    filePath = Path.Combine(filePath, "特定自主検査_検査台帳.xlsx");
                    if (!File.Exists(filePath))
                    {
                        // A missing ledger is first created from the template of the same name in
                        // the current working directory, so the lock test has a file to open.
                        CreateWSheet("特定自主検査検査台帳", Directory.GetCurrentDirectory() + "\\特定自主検査_検査台帳.xlsx", filePath);
                    }
                    // If the file is locked, the user chooses what happens next. No shows a
                    // cancellation notice and returns false. Yes continues and records the choice
                    // by setting MainWindow.wk_AccessError1 to "1".
                    if (IsFileLocked(filePath))
                    {
                        if (System.Windows.MessageBox.Show("検査台帳ファイルのアクセスエラーです。以下の原因が考えられます。" + Environment.NewLine +
                        "①対象ファイルが既に開かれている可能性があります。" + Environment.NewLine +
                        "②Officeがインストールされていないかバージョンが古い可能性があります。" + Environment.NewLine +
                        "「はい」を押下すると検査台帳ファイルの更新は行いませんが、処理を継続します。", "ファイルチェック　検査台帳", System.Windows.MessageBoxButton.YesNo,System.Windows.MessageBoxImage.Exclamation)
                            == MessageBoxResult.No)
                        {
                            System.Windows.MessageBox.Show("検査記録表PDFファイル作成を中止しました。", "PDFファイル作成中止", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                            return false;
                        }
                        else
                        {
                            MainWindow.wk_AccessError1 = "1";
                        }
                    }
                }
                //表題部のパスチェック
                filePath = GetPath(MainWindow.Hyodai_FilePath, false);
                if (filePath == "")
                {
                    return false;
                }
                filePath = Path.Combine(filePath, "検査記録表_表題部一覧.xlsx");
                if (!File.Exists(filePath))
                {
                    CreateWSheet("検査記録表_表題部一覧", Directory.GetCurrentDirectory() + "\\検査記録表_表題部一覧.xlsx", filePath);
                }
                if (IsFileLocked(filePath))
                {
                    // With the flag "表示", a locked list is a hard error with no option to
                    // continue. Other flags get the same Yes/No choice as the ledger, with Yes
                    // recorded in wk_AccessError2.
                    if (wk_flg == "表示")
                    {
                        System.Windows.MessageBox.Show("表題部一覧ファイルのアクセスエラーです。以下の原因が考えられます。" + Environment.NewLine +
                        "①対象ファイルが既に開かれている可能性があります。" + Environment.NewLine +
                        "②Officeがインストールされていないかバージョンが古い可能性があります。", "ファイルアクセスエラー", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        return false;
                    }
                    if (System.Windows.MessageBox.Show("表題部一覧ファイルのアクセスエラーです。以下の原因が考えられます。" + Environment.NewLine +
                        "①対象ファイルが既に開かれている可能性があります。" + Environment.NewLine +
                        "②Officeがインストールされていないかバージョンが古い可能性があります。" + Environment.NewLine +
                        "「はい」を押下すると表題部一覧ファイルの更新は行いませんが、処理を継続します。", "ファイルチェック　表題部一覧", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation)
                        == MessageBoxResult.No)
                    {
                        System.Windows.MessageBox.Show("検査記録表PDFファイル作成を中止しました。", "PDFファイル作成中止", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        return false;
                    }
                    else
                    {
                        MainWindow.wk_AccessError2 = "1";
                    }
                }
                // Reaching here means every checked file was free, or the user chose to continue
                // past each locked one.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// WriteExcelData　検査台帳へ記録ファイル出力
        /// </summary>
        #region [WriteExcelData　検査台帳へ記録ファイル出力]

        public static bool WriteExcelData(string txt_hyo_01_09_tmp, Window cls)
        {
            // Appends one row for the current record to the ledger sheet and saves the workbook
            // over the same file. Without a folder it returns false quietly. On any exception it
            // shows an error message and returns false.
            try
            {
                string filePath = "";
                filePath = GetPath(MainWindow.Excel_FilePath, false);
                if (filePath == "")
                {
                    return false;
                }
                filePath = Path.Combine(filePath, "特定自主検査_検査台帳.xlsx");
                // ファイルが無い場合は新規作成
                if (!File.Exists(filePath))
                {
                    System.Windows.MessageBox.Show("所定フォルダに特定自主検査_検査台帳ファイルが存在しないため、" + Environment.NewLine +
                        "新規にファイルを作成します", "ファイル作成", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    CreateWSheet("特定自主検査検査台帳", Directory.GetCurrentDirectory() + "\\特定自主検査_検査台帳.xlsx", filePath);
                }
                //存在するシートを参照する
                IWorkbook book = WorkbookFactory.Create(@filePath);
                // 特定自主検査台帳シートの指定
                ISheet uSheet = book.GetSheet("特定自主検査検査台帳");
                // A new font is created on each call and applied to every cell this method writes.
                IFont font = book.CreateFont();
                font.FontHeightInPoints = 8;
                font.FontName = "ＭＳ 明朝";
                // データ行数の取得
                int max_row_index = 0;
                // When the sheet has rows, the loop leaves max_row_index at LastRowNum, so the new
                // row lands one below the last one: with LastRowNum 5, data goes to row 6. If the
                // loop body never runs, max_row_index stays 0 and the data lands in row 1.
                for (var row_index = 0; row_index <= uSheet.LastRowNum; row_index++)
                {
                    max_row_index = row_index;
                }
                // 表題部の記録日は履歴の最大又は型式毎の最新の項目9の日付を取得
                DateTime maxHoshuDate = GetMaxHoshuDate(new DateTime(1990, 01, 01));
                string hoshuDate = Dtp_Change(maxHoshuDate);
                TextBox txt = (TextBox)cls.FindName("txt_jgy_01_02");
                // Any non-blank text in txt_jgy_01_02 also blanks the record date. That TextBox
                // must be found on cls, since its Text is read without a null check.
                hoshuDate = (txt.Text.Trim() == "") ? hoshuDate : "";
                hoshuDate = (maxHoshuDate == new DateTime(1990, 1, 1)) ? "" : hoshuDate;

                // Columns 0–9 come from Wk_btn, and a missing key is written as an empty string.
                WriteCell(font, uSheet, max_row_index + 1, 0, Wk_btn.ContainsKey("txt_hyo_01_06") ? Wk_btn["txt_hyo_01_06"] : "");
                WriteCell(font, uSheet, max_row_index + 1, 1, Wk_btn.ContainsKey("txt_hyo_01_14") ? Wk_btn["txt_hyo_01_14"] : "");
                // 使用者名称は機体の場合と原動機の場合がある
                if (MainWindow.Input_type == "SR-ECC" || MainWindow.Input_type == "SR-EHC" || MainWindow.Input_type == "SR-ETC"
                    || MainWindow.Input_type == "SR-ENG" || MainWindow.Input_type == "SR-EB")
                {
                    // For SR-ECC, SR-EHC, SR-ETC, SR-ENG and SR-EB, the user-name column takes
                    // txt_hyo_01_02; every other type uses txt_hyo_01_03. This matches the key
                    // each type gets in SetHyodaiData.
                    WriteCell(font, uSheet, max_row_index + 1, 2, Wk_btn.ContainsKey("txt_hyo_01_02") ? Wk_btn["txt_hyo_01_02"] : "");
                }
                else
                {
                    WriteCell(font, uSheet, max_row_index + 1, 2, Wk_btn.ContainsKey("txt_hyo_01_03") ? Wk_btn["txt_hyo_01_03"] : "");
                }
                WriteCell(font, uSheet, max_row_index + 1, 3, Wk_btn.ContainsKey("txt_hyo_01_15") ? "'" + Wk_btn["txt_hyo_01_15"] : "");
                // Column 4 takes the txt_hyo_01_09_tmp argument instead of the dictionary value,
                // and only when Wk_btn has the key txt_hyo_01_09.
                WriteCell(font, uSheet, max_row_index + 1, 4, Wk_btn.ContainsKey("txt_hyo_01_09") ? txt_hyo_01_09_tmp : "");
                WriteCell(font, uSheet, max_row_index + 1, 5, Wk_btn.ContainsKey("txt_hyo_01_01_dtp") ? Wk_btn["txt_hyo_01_01_dtp"] : "");
                WriteCell(font, uSheet, max_row_index + 1, 6, hoshuDate);
                WriteCell(font, uSheet, max_row_index + 1, 7, Wk_btn.ContainsKey("txt_hyo_02_03") ? "'" + Wk_btn["txt_hyo_02_03"] : "");
                WriteCell(font, uSheet, max_row_index + 1, 8, Wk_btn.ContainsKey("txt_hyo_02_01_dtp") ? Wk_btn["txt_hyo_02_01_dtp"] : "");
                WriteCell(font, uSheet, max_row_index + 1, 9, Wk_btn.ContainsKey("txt_hyo_02_04") ? "'" + Wk_btn["txt_hyo_02_04"] : "");

                // FileMode.Create truncates the existing file, and the whole workbook, old rows
                // included, is written back. An error here lands in the catch.
                using (FileStream outputStream = new FileStream(filePath, FileMode.Create))
                {
                    book.Write(outputStream);
                }
                return true;
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show("表題部一覧ファイルのアクセスエラーです。以下の原因が考えられます。" + Environment.NewLine +
                    "①対象ファイルが既に開かれている可能性があります。" + Environment.NewLine +
                    "②Officeがインストールされていないかバージョンが古い可能性があります。", "ファイル出力エラー", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
        }
        /// <summary>
        /// WriteCell　セルデータ取込み
        /// </summary>
        public static void WriteCell(IFont font, ISheet sheet, int rowIndex, int columnIndex, string value)
        {
            // 指定したシートの行オブジェクトを取得
            IRow row = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
            // 指定した列の指定した行にあるセルオブジェクトを取得
            ICell cell = row.GetCell(columnIndex) ?? row.CreateCell(columnIndex);

            // セルに値を入れる
            cell.SetCellValue(value);
            // Rows and cells that already exist are reused, so any earlier value at that position
            // is overwritten. The font is set on the cell's existing style object; styles belong
            // to the workbook and can be shared, so other cells using that style get this font as
            // well.
            cell.CellStyle.SetFont(font);
        }
        #endregion

        #region [WriteHyoData　表題部一覧ファイル出力]

        /// <summary>
        /// Appends the values from GetHyodaiData as one row of the title-section list, in columns 0
        /// to 14, and rewrites the file. It follows the same steps as WriteExcelData: resolve the
        /// folder, create the file from the template if it is absent, find the row after the last
        /// one and write with an 11-point font.
        /// </summary>
        public static bool WriteHyoData(Window cls)
        {
            try
            {
                //表題部のパスチェック
                string filePath = "";
                filePath = GetPath(MainWindow.Hyodai_FilePath, false);
                if (filePath == "")
                {
                    return false;
                }
                filePath = Path.Combine(filePath, "検査記録表_表題部一覧.xlsx");
                if (!File.Exists(filePath))
                {
                    System.Windows.MessageBox.Show("所定フォルダに検査記録表表題部一覧ファイルが存在しないため、" + Environment.NewLine +
                        "新規にファイルを作成します", "ファイル作成", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    CreateWSheet("検査記録表_表題部一覧", Directory.GetCurrentDirectory() + "\\検査記録表_表題部一覧.xlsx", filePath);
                }
                //存在するシートを参照する
                IWorkbook book = WorkbookFactory.Create(@filePath);
                // 表題部一覧シートの指定
                ISheet uSheet = book.GetSheet("検査記録表_表題部一覧");
                IFont font = book.CreateFont();
                font.FontHeightInPoints = 11;
                font.FontName = "ＭＳ Ｐゴシック";
                // データ行数の取得
                int max_row_index = 0;
                for (var row_index = 0; row_index <= uSheet.LastRowNum; row_index++)
                {
                    max_row_index = row_index;
                }
                // The list has to hold at least 15 entries. A shorter one, such as the list
                // produced for an Input_type missing from GetHyodaiData's type switch, throws when
                // indexed; the catch then shows the access message and returns false.
                List<string> list_data = GetHyodaiData();
                WriteCell(font, uSheet, max_row_index + 1, 0, list_data[0]);
                WriteCell(font, uSheet, max_row_index + 1, 1, list_data[1]);
                WriteCell(font, uSheet, max_row_index + 1, 2, list_data[2]);
                WriteCell(font, uSheet, max_row_index + 1, 3, list_data[3]);
                WriteCell(font, uSheet, max_row_index + 1, 4, list_data[4]);
                WriteCell(font, uSheet, max_row_index + 1, 5, list_data[5]);
                WriteCell(font, uSheet, max_row_index + 1, 6, list_data[6]);
                WriteCell(font, uSheet, max_row_index + 1, 7, list_data[7]);
                WriteCell(font, uSheet, max_row_index + 1, 8, list_data[8]);
                WriteCell(font, uSheet, max_row_index + 1, 9, list_data[9]);
                WriteCell(font, uSheet, max_row_index + 1, 10, list_data[10]);
                WriteCell(font, uSheet, max_row_index + 1, 11, list_data[11]);
                WriteCell(font, uSheet, max_row_index + 1, 12, list_data[12]);
                WriteCell(font, uSheet, max_row_index + 1, 13, list_data[13]);
                WriteCell(font, uSheet, max_row_index + 1, 14, list_data[14]);

                // As in the ledger write, the file is truncated and the full workbook, with the
                // new row, is saved in its place.
                using (FileStream outputStream = new FileStream(filePath, FileMode.Create))
                {
                    book.Write(outputStream);
                }
                return true;
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show("表題部一覧ファイルのアクセスエラーです。以下の原因が考えられます。" + Environment.NewLine +
                    "①対象ファイルが既に開かれている可能性があります。" + Environment.NewLine +
                    "②Officeがインストールされていないかバージョンが古い可能性があります。", "ファイル出力エラー", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
        }
        /// <summary>
        /// SetHyodaiData　表題部一覧データをグローバル項目に設定
        /// </summary>
        /// <param name="data">表題部一覧データ</param>
        public static void SetHyodaiData(List<string> data)
        {
            // Loads one title-list row into Wk_btn, reading the slots in the order GetHyodaiData
            // writes them. Any exception, such as a list with fewer than 15 entries, is swallowed,
            // and keys assigned before the failing index keep their new values.
            try
            {
                // 機種または製造番号が異なる場合、管理番号、機械管理者選任日（和暦）、機械管理者名以外をクリアする
                if (data[1] != MainWindow.Input_type || data[5] != MainWindow.Seizo_no)
                {
                    // Slot 1 holds the type code and slot 5 the serial number. When either differs
                    // from the current MainWindow values, every slot except 0, 13 and 14 is
                    // blanked. The blanking writes into the caller's own list object, so the
                    // caller sees the emptied slots afterwards.
                    System.Windows.MessageBox.Show("「機種」または同一機種でも「製造番号」が異なるため、" + Environment.NewLine +
                        "「使用者住所」、「氏名又は名称」、「機械管理者名」のみを取り込みます。", "取込内容", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    foreach (var idx in Enumerable.Range(0, 15))
                    {
                        switch (idx)
                        {
                            case 0:
                            case 13:
                            case 14:
                                break;
                            default:
                                data[idx] = "";
                                break;
                        }
                    }

                }
                // SR-ECC, SR-EHC, SR-ETC, SR-ENG and SR-EB use a different slot order from all
                // other types, and each branch mirrors the matching branch of GetHyodaiData. For
                // example, slot 4 maps to txt_hyo_01_02 for these five types but to txt_hyo_01_03
                // for the rest. Slot 12, the inspection date, is not read back in either branch.
                switch (MainWindow.Input_type)
                {
                    case "SR-ECC":
                    case "SR-EHC":
                    case "SR-ETC":
                    case "SR-ENG":
                    case "SR-EB":
                        Wk_btn["txt_hyo_01_06"] = data[0];     // 管理番号
                        Wk_btn["txt_hyo_01_01"] = data[3];     // 使用者住所
                        Wk_btn["txt_hyo_01_02"] = data[4];     // 使用者名称
                        Wk_btn["txt_hyo_01_15"] = data[5];     // 製造番号
                        Wk_btn["txt_hyo_01_16"] = data[6];     // 年式
                        Wk_btn["txt_hyo_01_03"] = data[7];     // 使用者名称（2行目）
                        Wk_btn["txt_hyo_01_05"] = data[9];     // 職名
                        Wk_btn["txt_hyo_01_08"] = data[11];     // 機械管理者選任日DTP
                        Wk_btn["txt_hyo_01_14"] = data[13];     // 機械管理者選任日DTP:和暦
                        Wk_btn["txt_hyo_01_07"] = data[14];     // 機械管理者名
                        break;
                    default:
                        Wk_btn["txt_hyo_01_06"] = data[0];     // 管理番号
                        Wk_btn["txt_hyo_01_01"] = data[3];     // 使用者住所
                        Wk_btn["txt_hyo_01_03"] = data[4];     // 使用者名称
                        Wk_btn["txt_hyo_01_15"] = data[5];     // 製造番号
                        Wk_btn["txt_hyo_01_02"] = data[6];     // 使用者名称（2行目）
                        Wk_btn["txt_hyo_01_17"] = data[7];     // 国IC
                        // Slots 8 and 9 are kept only when they begin with "───". Anything else,
                        // including an empty string, is stored as "": "───x" is kept and "abc"
                        // becomes "".
                        Wk_btn["txt_hyo_01_04"] = data[8].IndexOf("───") == 0 ? data[8] : "";       // 受検者
                        Wk_btn["txt_hyo_01_16"] = data[9].IndexOf("───") == 0 ? data[9] : "";       // 年式
                        Wk_btn["txt_hyo_01_08"] = data[11];     // 機械管理者選任日DTP
                        Wk_btn["txt_hyo_01_14"] = data[13];     // 機械管理者選任日DTP:和暦
                        Wk_btn["txt_hyo_01_07"] = data[14];     // 機械管理者名
                        break;
                }
                // Slot 10 applies to every type, but only when it is non-empty, so an empty slot
                // leaves any existing txt_hyo_01_05_dtp untouched, while a non-empty value not
                // starting with "───" clears it. GetHyodaiData puts "" here for the five types
                // above, so rows it produced for them never change this key.
                if (data[10] != "") Wk_btn["txt_hyo_01_05_dtp"] = data[10].IndexOf("───") == 0 ? data[10] : "";    // 記録日
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// GetHyodaiData　グローバル項目から表題部一覧データを取得
        /// </summary>
        public static List<string> GetHyodaiData()
        {
            // Builds the list in a fixed order: slot 0 is the management number, slot 1 the type
            // code and slot 2 the category name for that code. Twelve type-dependent slots follow,
            // giving 15 in all for a listed type.
            try
            {
                List<string> Hyodai_Data = new List<string>();
                Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_06") ? Wk_btn["txt_hyo_01_06"] : "");     // 管理番号
                Hyodai_Data.Add(MainWindow.Input_type);     // 機種
                // 種目
                switch (MainWindow.Input_type)
                {
                    // An Input_type not listed here falls to default and adds nothing. The list
                    // then ends with 14 entries, and every later value sits one slot lower than
                    // the layout SetHyodaiData reads.
                    case "SR-ECC":
                        Hyodai_Data.Add("クレーン機能付き油圧ショベル（クローラ式）");
                        break;
                    case "SR-EHC":
                        Hyodai_Data.Add("油圧ショベル（クローラ式）");
                        break;
                    case "SR-ETC":
                        Hyodai_Data.Add("鉄骨切断機及びコンクリート圧砕機");
                        break;
                    case "SR-ENG":
                        Hyodai_Data.Add("解体用つかみ機");
                        break;
                    case "SR-EB":
                        Hyodai_Data.Add("ブレーカ");
                        break;
                    case "SR-GB":
                        Hyodai_Data.Add("ブル・ドーザートラクター・ショベル（クローラ式）");
                        break;
                    case "SR-GR":
                        Hyodai_Data.Add("不整地運搬車");
                        break;
                    case "SR-GL":
                        Hyodai_Data.Add("トラクター・ショベル（ホイール式）");
                        break;
                    case "SR-HT":
                        Hyodai_Data.Add("高所作業車（トラック式）");
                        break;
                    case "SR-HL":
                        Hyodai_Data.Add("高所作業車");
                        break;
                    case "SR-LB":
                        Hyodai_Data.Add("バッテリー式フォークリフト");
                        break;
                    case "SR-LE":
                        Hyodai_Data.Add("エンジン式フォークリフト");
                        break;
                    case "SR-LR":
                        Hyodai_Data.Add("リーチ式フォークリフト");
                        break;
                    case "SR-RR":
                        Hyodai_Data.Add("ロードローラー及びタイヤローラー");
                        break;
                    case "SR-RV":
                        Hyodai_Data.Add("振動ローラー");
                        break;
                    case "SR-KL":
                        Hyodai_Data.Add("下部走行体【トラック式】");
                        break;
                    case "SR-KJ":
                        Hyodai_Data.Add("ジブ､リーダー､ワイヤロープ");
                        break;
                    case "SR-GG":
                        Hyodai_Data.Add("モータ･グレーダー");
                        break;
                    case "SR-KB1":
                        Hyodai_Data.Add("油圧式共通機体");
                        break;
                    case "SR-CP":
                        Hyodai_Data.Add("コンクリートポンプ車");
                        break;
                    case "SR-FA":
                        Hyodai_Data.Add("アース･オーガー");
                        break;
                    case "SR-EHW":
                        Hyodai_Data.Add("油圧ショベル【ホイール式】");
                        break;
                    case "SR-FP":
                        Hyodai_Data.Add("建柱車");
                        break;
                    case "SR-EL":
                        Hyodai_Data.Add("特定解体用機械");
                        break;
                    case "SR-FV":
                        Hyodai_Data.Add("振動パイルハンマー");
                        break;
                    case "SR-ES":
                        Hyodai_Data.Add("クラムシェル");
                        break;
                    case "SR-FB":
                        Hyodai_Data.Add("硬質地盤油圧式くい圧入機");
                        break;
                    case "SR-OB3":
                        Hyodai_Data.Add("分離型せん孔機");
                        break;
                    case "SR-FHH":
                        Hyodai_Data.Add("油圧パイルハンマー");
                        break;
                    case "SR-KB3":
                        Hyodai_Data.Add("機械式共通機体");
                        break;
                    case "SR-OB1":
                        Hyodai_Data.Add("一体型せん孔機");
                        break;
                    case "SR-FD":
                        Hyodai_Data.Add("アース･ドリル");
                        break;
                    case "SR-FHD":
                        Hyodai_Data.Add("ディーゼルパイルハンマー");
                        break;
                    default:
                        break;
                }
                // 使用者住所、使用者、製造番号、年式、その他使用者
                switch (MainWindow.Input_type)
                {
                    // For these five types, slots 8 and 10 are empty strings and slot 9 holds
                    // txt_hyo_01_05. Other types use slots 8–10 for txt_hyo_01_04, txt_hyo_01_16
                    // and txt_hyo_01_05_dtp. Each branch adds exactly 12 entries.
                    case "SR-ECC":
                    case "SR-EHC":
                    case "SR-ETC":
                    case "SR-ENG":
                    case "SR-EB":
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_01") ? Wk_btn["txt_hyo_01_01"] : "");     // 使用者住所
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_02") ? Wk_btn["txt_hyo_01_02"] : "");     // 使用者名称
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_15") ? Wk_btn["txt_hyo_01_15"] : "");     // 製造番号
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_16") ? Wk_btn["txt_hyo_01_16"] : "");     // 年式
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_03") ? Wk_btn["txt_hyo_01_03"] : "");     // 使用者名称（2行目）
                        Hyodai_Data.Add("");                                                                     // 受検者
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_05") ? Wk_btn["txt_hyo_01_05"] : "");     // 職名
                        Hyodai_Data.Add("");                                                                     // 年式
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_08") ? Wk_btn["txt_hyo_01_08"] : "");     // 機械管理者選任日DTP
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_01_dtp") ? Wk_btn["txt_hyo_01_01_dtp"] : "");     // 検査日
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_14") ? Wk_btn["txt_hyo_01_14"] : "");     // 機械管理者選任日DTP:和暦
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_07") ? Wk_btn["txt_hyo_01_07"] : "");     // 機械管理者名
                        break;
                    default:
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_01") ? Wk_btn["txt_hyo_01_01"] : "");     // 使用者住所
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_03") ? Wk_btn["txt_hyo_01_03"] : "");     // 使用者名称
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_15") ? Wk_btn["txt_hyo_01_15"] : "");     // 製造番号
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_02") ? Wk_btn["txt_hyo_01_02"] : "");     // 使用者名称（2行目）
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_17") ? Wk_btn["txt_hyo_01_17"] : "");     // 国IC
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_04") ? Wk_btn["txt_hyo_01_04"] : "");     // 受検者
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_16") ? Wk_btn["txt_hyo_01_16"] : "");     // 年式
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_05_dtp") ? Wk_btn["txt_hyo_01_05_dtp"] : "");     // 記録日
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_08") ? Wk_btn["txt_hyo_01_08"] : "");     // 機械管理者選任日DTP
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_01_dtp") ? Wk_btn["txt_hyo_01_01_dtp"] : "");     // 検査日
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_14") ? Wk_btn["txt_hyo_01_14"] : "");     // 機械管理者選任日DTP:和暦
                        Hyodai_Data.Add(Wk_btn.ContainsKey("txt_hyo_01_07") ? Wk_btn["txt_hyo_01_07"] : "");     // 機械管理者名
                        break;
                }
                // Missing keys become empty strings, so the list's length depends only on whether
                // the type code was matched above, not on what Wk_btn holds.
                return Hyodai_Data;

            }
            catch (Exception)
            {
                // Any exception is rethrown to the caller unchanged, so callers such as
                // WriteHyoData handle it themselves.
                throw;
            }
        }
        #endregion

        #endregion
    }
}
