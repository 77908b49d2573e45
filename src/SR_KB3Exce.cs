/*
 * Produces the report 3 output. It copies the Excel template chosen by args.gstno, runs the
 * SRKB3Function totals, fills the 総括表 sheet from the cover-tab controls and the args totals,
 * writes zeros into a few cells on other sheets, and hands the workbook to SR_KB3Print.combinepdf
 * with the target file name. Each step returns an error string, and the first non-empty one is
 * returned at once. Any exception becomes one generic message, and an empty string means success.
 */
using System;
using System.IO;
using System.Windows;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace renbevia
{
    public partial class SR_KB3
    {
        /// <summary>
        /// 様式3作成処理
        /// </summary>
        /// <param name="filename">出力ファイル名（PDFファイルがあったら削除する）</param>
        /// <returns>エラーメッセージ Or ""</returns>
        public string CreateReport03(String filename)
        {
            // All file, totalization and cell work sits in one try, so any exception, from a
            // missing sheet row to a null IsChecked, ends up as the generic message in the catch.
            try
            {
                // 既存のPDFファイルがあったら削除する
                if (File.Exists(filename)) File.Delete(filename);

                // Timestamp to the second, used to name the working copy; two calls within the
                // same second produce the same name, and the second File.Copy then throws.
                string strTemplete_date = Convert.ToString(DateTime.Now.ToString("yyyyMMddHHmmss"));

                string err_message      = "";   // エラーメッセージ

                // テンプレートファイル
                string template_rep = System.IO.Directory.GetCurrentDirectory();
                // gstno 1 to 15 each pick template 03-01 to 03-15. Any other value leaves
                // template_rep as the bare current-directory path.
                switch (args.gstno)
                {
                    case  1: template_rep += "/報告第03－01号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  2: template_rep += "/報告第03－02号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  3: template_rep += "/報告第03－03号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  4: template_rep += "/報告第03－04号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  5: template_rep += "/報告第03－05号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  6: template_rep += "/報告第03－06号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  7: template_rep += "/報告第03－07号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  8: template_rep += "/報告第03－08号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case  9: template_rep += "/報告第03－09号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case 10: template_rep += "/報告第03－10号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case 11: template_rep += "/報告第03－11号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case 12: template_rep += "/報告第03－12号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case 13: template_rep += "/報告第03－13号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case 14: template_rep += "/報告第03－14号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    case 15: template_rep += "/報告第03－15号（家計に直接影響を及ぼす燃料油価格激変緩和措置）.xlsx"; break;
                    // For an unmatched gstno the path is a directory. File.Exists returns false
                    // for a directory, so the method returns the template-not-found message.
                    default: break;
                }

                // テンプレートファイルが見つからなかったらエラーメッセージを返す
                if (false == File.Exists(template_rep))
                    return "テンプレートファイルが見つかりません。";

                // テンプレートファイルの複製
                string template_worksheet = System.IO.Directory.GetCurrentDirectory() + "/" + strTemplete_date + "_KB3.xlsx";
                // File.Copy without overwrite throws if the copy already exists; the template
                // itself is only read.
                System.IO.File.Copy(template_rep, template_worksheet);

                /////////////////////////////////////////////////////////
                // 特例計算の集計をしておく
                var sr_data = new SRKB3Function();
                // Each aggregation returns an empty string on success. Anything else is passed
                // straight back, before any workbook is opened.
                err_message = sr_data.S_Totalization();
                if(err_message != "")
                    return err_message;

                // Maps gstno to the two SR_Total arguments. gstno 1 and 2 both use 10 and differ
                // only in the second value, 50 or 51; gstno 12 uses 34 and gstno 13 uses 24. For
                // example, gstno 4 calls SR_Total(13, 50).
                switch (args.gstno)
                {
                    case  1: err_message = sr_data.SR_Total(10, 50); break;
                    case  2: err_message = sr_data.SR_Total(10, 51); break;
                    case  3: err_message = sr_data.SR_Total(11, 50); break;
                    case  4: err_message = sr_data.SR_Total(13, 50); break;
                    case  5: err_message = sr_data.SR_Total(14, 50); break;
                    case  6: err_message = sr_data.SR_Total(16, 50); break;
                    case  7: err_message = sr_data.SR_Total(18, 50); break;
                    case  8: err_message = sr_data.SR_Total(19, 50); break;
                    case  9: err_message = sr_data.SR_Total(21, 50); break;
                    case 10: err_message = sr_data.SR_Total(22, 50); break;
                    case 11: err_message = sr_data.SR_Total(23, 50); break;
                    case 12: err_message = sr_data.SR_Total(34, 50); break;
                    case 13: err_message = sr_data.SR_Total(24, 50); break;
                    case 14: err_message = sr_data.SR_Total(17, 50); break;
                    case 15: err_message = sr_data.SR_Total(26, 50); break;
                    default: break;
                }
                if(err_message != "")
                    return err_message;

                /////////////////////////////////////////////////////////
                // 別表２の集計をしておく
                err_message = sr_data.S_Totalization2();
                if(err_message != "")
                    return err_message;

                // The second pass runs on the same sr_data instance after S_Totalization2. Only
                // gstno 1 makes the extra SR_Total(10, 51) call; for gstno 2 that pair was already
                // used in the first pass.
                switch (args.gstno)
                {
                    case  1: err_message = sr_data.SR_Total(10, 51); break;
                    default: break;
                }
                if(err_message != "")
                    return err_message;

                /////////////////////////////////////////////////////////
                // 元請との契約
                var moto = new SRKB3Function();
                // The prime-contractor totals use a separate SRKB3Function instance, so no
                // instance state carries over from sr_data.
                err_message = moto.MotoTotal();
                if(err_message != "")
                    return err_message;

                // Uses the same first arguments as the SR_Total switch, with 70 in place of 50,
                // except gstno 2, which uses 71. For example, gstno 4 calls MT_Total(13, 70).
                switch (args.gstno)
                {
                    case  1: err_message = moto.MT_Total(10, 70); break;
                    case  2: err_message = moto.MT_Total(10, 71); break;
                    case  3: err_message = moto.MT_Total(11, 70); break;
                    case  4: err_message = moto.MT_Total(13, 70); break;
                    case  5: err_message = moto.MT_Total(14, 70); break;
                    case  6: err_message = moto.MT_Total(16, 70); break;
                    case  7: err_message = moto.MT_Total(18, 70); break;
                    case  8: err_message = moto.MT_Total(19, 70); break;
                    case  9: err_message = moto.MT_Total(21, 70); break;
                    case 10: err_message = moto.MT_Total(22, 70); break;
                    case 11: err_message = moto.MT_Total(23, 70); break;
                    case 12: err_message = moto.MT_Total(34, 70); break;
                    case 13: err_message = moto.MT_Total(24, 70); break;
                    case 14: err_message = moto.MT_Total(17, 70); break;
                    case 15: err_message = moto.MT_Total(26, 70); break;
                    default: break;
                }
                if(err_message != "")
                    return err_message;

                /////////////////////////////////////////////////////////
                // ワークシートにコピー（テンプレートファイルの複製（マージして Close））
                System.IO.FileStream st = System.IO.File.Open(template_worksheet, FileMode.Open);
                XSSFWorkbook workbook = new XSSFWorkbook(st);

                ///////////////////////////////////////////////////////////////////////////////////
                {
                    string jigyousyo     = txt_hyo_01_01.Text;
                    // IsChecked is bool?, so the cast throws when it is null, and that lands in
                    // the catch.
                    bool   tokusyu_kyoka = (bool)chk_hyo_01_02.IsChecked;
                    string gyousyu       = txt_hyo_01_03.Text;
                    // With no date selected the cast throws InvalidOperationException, which is
                    // also caught and turned into the generic failure.
                    DateTime biteikanryo = (DateTime)dtp_hyo_01_01.SelectedDate;
                    // Gives the year, a dot, then the month without a leading zero, followed by
                    // the culture's date separator; with / as separator, a third-month date gives
                    // the year followed by .3/.
                    string bitei         = (string)((DateTime)biteikanryo).ToString("yyyy") + "." + (string)((DateTime)biteikanryo).ToString("M/");
                    string mitumori      = txt_hyo_01_14.Text; // 見積額
                    string keiyaku       = txt_hyo_01_15.Text; // 契約額
                    bool   kanjo         = (bool)chk_hyo_01_16.IsChecked;
                    string jigyousyo2    = txt_hyo_01_17.Text;
                    string tantousya     = txt_hyo_01_06.Text; // 代表者名
                    bool   sii_kokuban   = (bool)chk_hyo_01_07.IsChecked;
                    string sii_kaisya    = txt_hyo_01_08.Text; // 軽油特例特定数量
                    string hantei_date   = txt_hyo_01_01_dtp.Text;
                    string yomikomisya   = txt_hyo_01_09.Text;    // 読込者
                    string tantousya_yakushoku = txt_hyo_01_11.Text;  // 役職
                    string cyousasya     = txt_hyo_01_12.Text;  // 調査者
                    string toiawase      = txt_hyo_01_13.Text;  // 照合者
                    string himoduke      = txt_hyo_01_22.Text;  // 紐付番号

                    // GetSheet returns null if the template has no sheet with this name, and the
                    // first row access would then throw.
                    XSSFSheet sheet = workbook.GetSheet("総括表") as XSSFSheet;
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(3 - 1) as XSSFRow; XSSFCell cell = row.GetCell(19 - 1) as XSSFCell; cell.SetCellValue(jigyousyo); } // 事業者名
                                                         // 特例法認定を受けた事業者か？
                    if (tokusyu_kyoka == true)
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(7 - 1) as XSSFRow; XSSFCell cell = row.GetCell(22 - 1) as XSSFCell; cell.SetCellValue("（レ点は　☑ ）"); }
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(9 - 1) as XSSFRow; XSSFCell cell = row.GetCell(38 - 1) as XSSFCell; cell.SetCellValue(bitei); } // 特例認定日
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(13 - 1) as XSSFRow; XSSFCell cell = row.GetCell(7 - 1) as XSSFCell; cell.SetCellValue(gyousyu); } // 認定を受けた業種

                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(15 - 1) as XSSFRow; XSSFCell cell = row.GetCell(16 - 1) as XSSFCell; cell.SetCellValue(mitumori); } // 見積額
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(15 - 1) as XSSFRow; XSSFCell cell = row.GetCell(26 - 1) as XSSFCell; cell.SetCellValue(keiyaku); } // 契約額
                                                                                                                                                                                        // 「\」のチェックボックスはつけるか、つけないかをCheckBoxの制御で行う

                    // 金融機関等の調査で、所在地が異なる場合の所在地
                    if (kanjo == true)
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(17 - 1) as XSSFRow; XSSFCell cell = row.GetCell(4 - 1) as XSSFCell; cell.SetCellValue(jigyousyo2); }

                    // 代表者名
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(21 - 1) as XSSFRow; XSSFCell cell = row.GetCell(17 - 1) as XSSFCell; cell.SetCellValue(tantousya); }

                    // 軽油の品目で認定を受けた事業者かどうか？
                    if (sii_kokuban == true)
                    {
                        { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(22 - 1) as XSSFRow; XSSFCell cell = row.GetCell(22 - 1) as XSSFCell; cell.SetCellValue("（レ点は　☑ ）"); }
                        { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(23 - 1) as XSSFRow; XSSFCell cell = row.GetCell(6 - 1) as XSSFCell; cell.SetCellValue(sii_kaisya); }
                    }

                    // 申請書受理日
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(24 - 1) as XSSFRow; XSSFCell cell = row.GetCell(15 - 1) as XSSFCell; cell.SetCellValue(hantei_date); }

                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(24 - 1) as XSSFRow; XSSFCell cell = row.GetCell(35 - 1) as XSSFCell; cell.SetCellValue(yomikomisya); } // 読込者
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(25 - 1) as XSSFRow; XSSFCell cell = row.GetCell(44 - 1) as XSSFCell; cell.SetCellValue(tantousya_yakushoku); } // 役職
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(26 - 1) as XSSFRow; XSSFCell cell = row.GetCell(35 - 1) as XSSFCell; cell.SetCellValue(cyousasya); } // 担当者
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(27 - 1) as XSSFRow; XSSFCell cell = row.GetCell(35 - 1) as XSSFCell; cell.SetCellValue(toiawase); } // 照合者
                    { sheet.ForceFormulaRecalculation = true; XSSFRow row = sheet.GetRow(28 - 1) as XSSFRow; XSSFCell cell = row.GetCell(40 - 1) as XSSFCell; cell.SetCellValue(himoduke); } // 紐付番号

                    // 特例計算の集計
                    sheet.ForceFormulaRecalculation = true;
                    // ForceFormulaRecalculation tells the spreadsheet application to recalculate
                    // formulas when the file is opened. Rows and columns are written one-based and
                    // shifted by one for NPOI's zero-based indexes, so row 47, column 7 is index
                    // 46, 6, which is cell G47. GetRow and GetCell return null for rows or cells
                    // missing from the template.
                    sheet.GetRow(47 - 1).GetCell( 7 - 1).SetCellValue(args.s01_98); // 合計 ⑨25年度改訂標準契約書（B）（R6.4.1～以降）
                    sheet.GetRow(47 - 1).GetCell(14 - 1).SetCellValue(args.s02_98); // 合計 ⑧25年度改訂標準契約書（A）（R6.4.1～以降）
                    sheet.GetRow(47 - 1).GetCell(21 - 1).SetCellValue(args.s03_98); // 合計 ④特定（ア～オ）合計
                    sheet.GetRow(47 - 1).GetCell(29 - 1).SetCellValue(args.s04_98); // 合計 ④特定　と　⑧25年度改訂標準契約書（A）（R6.4.1～以降）の差額
                    sheet.GetRow(47 - 1).GetCell(36 - 1).SetCellValue(args.s06_98); // 合計 契約の解除
                    sheet.GetRow(47 - 1).GetCell(43 - 1).SetCellValue(args.s08_98); // 合計 大臣への報告
                    sheet.GetRow(47 - 1).GetCell(51 - 1).SetCellValue(args.s09_98); // 合計 ①元請との契約

                    // Row 49 takes the _99 values for the first three totals and row 50 takes the
                    // others. All args values are read only after every totalization call above
                    // has returned empty.
                    sheet.GetRow(49 - 1).GetCell(17 - 1).SetCellValue(args.s01_99); // 当該契約数量  ⑨25年度改訂標準契約書（B）（R6.4.1～以降）
                    sheet.GetRow(49 - 1).GetCell(25 - 1).SetCellValue(args.s02_99); // 当該契約数量  ⑧25年度改訂標準契約書（A）（R6.4.1～以降）
                    sheet.GetRow(49 - 1).GetCell(32 - 1).SetCellValue(args.s03_99); // 当該契約数量  ④特定（ア～オ）合計

                    sheet.GetRow(50 - 1).GetCell(29 - 1).SetCellValue(args.s04_99); // 従来の契約数量 ④特定　と　⑧25年度改訂標準契約書（A）（R6.4.1～以降）の差額
                    sheet.GetRow(50 - 1).GetCell(36 - 1).SetCellValue(args.s06_99); // 従来の契約数量 契約の解除
                    sheet.GetRow(50 - 1).GetCell(44 - 1).SetCellValue(args.s08_99); // 従来の契約数量 大臣への報告
                    sheet.GetRow(50 - 1).GetCell(51 - 1).SetCellValue(args.s09_99); // 従来の契約数量 ①元請との契約
                }

                // 入力された時だけ
                // 様式3-20 34ページ空白の場合にパージエラーになるため、空白の場合、立米入力欄に「0」を入れておく
                if(ukewatasisya_jpg_fullpath != ""){
                    // A null ukewatasisya_jpg_fullpath also passes the != "" test. The zeros go to
                    // column G of rows 6, 26, 46, 66 and 86, twenty rows apart.
                    XSSFSheet sheet34 = workbook.GetSheet("様式3-34") as XSSFSheet;
                    { sheet34.ForceFormulaRecalculation = true; XSSFRow row = sheet34.GetRow(6 - 1) as XSSFRow; XSSFCell cell = row.GetCell(7 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet34.ForceFormulaRecalculation = true; XSSFRow row = sheet34.GetRow(26 - 1) as XSSFRow; XSSFCell cell = row.GetCell(7 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet34.ForceFormulaRecalculation = true; XSSFRow row = sheet34.GetRow(46 - 1) as XSSFRow; XSSFCell cell = row.GetCell(7 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet34.ForceFormulaRecalculation = true; XSSFRow row = sheet34.GetRow(66 - 1) as XSSFRow; XSSFCell cell = row.GetCell(7 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet34.ForceFormulaRecalculation = true; XSSFRow row = sheet34.GetRow(86 - 1) as XSSFRow; XSSFCell cell = row.GetCell(7 - 1) as XSSFCell; cell.SetCellValue(0); }
                }

                // Only gstno 4 zeroes row 78 of sheet 様式3-24, at six columns from 26 to 60.
                if (args.gstno == 4) // 13号の時だけ
                {
                    // 様式3-24 1ページに「3　変更」を行わないため
                    XSSFSheet sheet24 = workbook.GetSheet("様式3-24") as XSSFSheet;
                    { sheet24.ForceFormulaRecalculation = true; XSSFRow row = sheet24.GetRow(78 - 1) as XSSFRow; XSSFCell cell = row.GetCell(26 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet24.ForceFormulaRecalculation = true; XSSFRow row = sheet24.GetRow(78 - 1) as XSSFRow; XSSFCell cell = row.GetCell(36 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet24.ForceFormulaRecalculation = true; XSSFRow row = sheet24.GetRow(78 - 1) as XSSFRow; XSSFCell cell = row.GetCell(42 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet24.ForceFormulaRecalculation = true; XSSFRow row = sheet24.GetRow(78 - 1) as XSSFRow; XSSFCell cell = row.GetCell(48 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet24.ForceFormulaRecalculation = true; XSSFRow row = sheet24.GetRow(78 - 1) as XSSFRow; XSSFCell cell = row.GetCell(54 - 1) as XSSFCell; cell.SetCellValue(0); }
                    { sheet24.ForceFormulaRecalculation = true; XSSFRow row = sheet24.GetRow(78 - 1) as XSSFRow; XSSFCell cell = row.GetCell(60 - 1) as XSSFCell; cell.SetCellValue(0); }
                }


                // モデルとのマージ完了、ファイルを閉じる
                st.Close();


                /////////////////////////////////////////////////////////
                // 印刷設定
                SR_KB3Print sr_print = new SR_KB3Print();
                // print_init runs before combinepdf on the same new SR_KB3Print instance.
                sr_print.print_init();
                // combinepdf receives the in-memory workbook and the caller's file name; a
                // non-empty result is returned unchanged.
                err_message = sr_print.combinepdf(workbook, filename);
                if(err_message != "")
                    return err_message;
            }
            catch (Exception)
            {
                // エラーメッセージ返却
                return "印刷に失敗しました。";
            }
            // An empty string tells the caller that every step succeeded.
            return "";
        }
    }
}
