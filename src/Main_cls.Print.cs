/*
 * Builds the record PDFs for the current input window. Main_Print asks the user to confirm, takes
 * a snapshot of the window's values into the shared Wk_btn dictionary and reshapes some entries.
 * It then exports the ActiveReports layout to one or two PDFs, which iTextSharp can
 * password-protect, writes spreadsheet data and deletes working files. The report gets its data on
 * demand: SetPdfDataSource attaches Runtime_LocateDataSource, which calls InitializeMyDataSet,
 * which uses Set_Column and Get_Prt_Btn to turn Wk_btn, prt_active and the static flags IsKari,
 * IsSei and IsSkip into a single-row DataTable. So the flags and Wk_btn must be set before each
 * export, and the key renumbering done for printing is undone afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Document;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        /// <summary>
        /// Fills one report row from Wk_btn. Six fixed columns come from static flags; then each
        /// key gets a value, with button and checkbox states turned into tokens for the layout and
        /// text copied over. Any exception makes it return null instead of the row. Every key must
        /// already exist as a column, so Set_Column has to run on the row's table first.
        /// </summary>
        private static DataRow Get_Prt_Btn(DataRow dr)
        {
            try
            {
                // IsKari sets both columns in opposite ways, so exactly one of IsKari and IsHon
                // holds text. The pdfType mark checks IsKari before IsSei, so IsSei only matters
                // when IsKari is false.
                dr["IsKari"] = IsKari ? "kari" : "";
                dr["IsHon"] = IsKari ? "" : "hon";
                dr["pdfType"] = IsKari ? "【仮】" : IsSei ? "【正】" : "【副】";
                dr["version"] = MainWindow.version;
                // The time the row is built, in the current culture's default pattern; this is
                // when the report engine asks for its data.
                dr["cur_date"] = DateTime.Now.ToString();

                // IsSkip comes from the yes/no dialog in Main_Print; the layout sees either "skip"
                // or "no".
                dr["IsSkip"] = IsSkip ? "skip" : "no";

                string s_key = "";
                string s_key2 = "";

                string wk_btn_tgt = "";

                foreach (KeyValuePair<string, string> KeyLabel in Wk_btn)
                {

                    // Empty keys are skipped. The first three characters choose the kind of entry;
                    // the last two are kept for the checkbox filter below.
                    if (KeyLabel.Key.Length > 0)
                    {
                        s_key = KeyLabel.Key.Substring(0, 3);
                        s_key2 = KeyLabel.Key.Substring(KeyLabel.Key.Length - 2, 2);
                        if ((s_key == "btn"))
                        {
                            Int32 wk_ln = 0;
                            string wk_key = KeyLabel.Key;
                            // A btn key is split on underscores. When its third segment is longer
                            // than two characters and the key has four segments, that segment is
                            // cut to two characters to get the control name. Example:
                            // "btn_abc_123_4" looks up "btn_abc_12_4", while the row column still
                            // uses the full key.
                            wk_ln = wk_key.Split(new char[] { '_' })[2].Length;
                            if (wk_ln > 2)
                            {
                                if (wk_key.Split(new char[] { '_' }).Length == 4)
                                {
                                    wk_key = wk_key.Split(new char[] { '_' })[0].ToString() + "_" + wk_key.Split(new char[] { '_' })[1].ToString() + "_" + wk_key.Split(new char[] { '_' })[2].Substring(0, 2) + "_" + wk_key.Split(new char[] { '_' })[3].ToString();
                                }
                            }

                            // The control is looked up in prt_active, the window Main_Print
                            // stored. A key with no matching button gets nothing written, so its
                            // column keeps its default DBNull.
                            Button Obj = ((System.Windows.Controls.Button)(prt_active.FindName(wk_key)));

                            if (Obj != null)
                            {
                                string labelName2 = "";
                                // The button's content is treated as a Grid. The first Label in it
                                // gives the text whose length sizes the token, and a non-empty Tag
                                // takes precedence over Content.
                                foreach (var child in ((Grid)Obj.Content).Children)
                                {
                                    if (child is Label label)
                                    {
                                        if (label.Tag != null)
                                        {
                                            labelName2 = label.Tag.ToString() != "" ? label.Tag.ToString() : label.Content.ToString();
                                        }
                                        else
                                        {
                                            labelName2 = label.Content.ToString();
                                        }
                                        break;
                                    }
                                }
                                string w_str = "";
                                // Label length picks a width suffix. Labels of 3 to 10 characters
                                // give "_3word" to "_10word", longer ones are capped at "_10word",
                                // and 0 to 2 characters leave it empty for the value cases below
                                // to settle.
                                if (labelName2.Length == 3 || labelName2.Length == 4 || labelName2.Length == 5 || labelName2.Length == 6 || labelName2.Length == 7 || labelName2.Length == 8 || labelName2.Length == 9 || labelName2.Length == 10)
                                {
                                    w_str = "_" + labelName2.Length.ToString() + "word";
                                }
                                if ((labelName2.Length > 10))
                                {
                                    w_str = "_10word";
                                }


                                // Report prefix. For SR-HL, the three characters after "btn_"
                                // choose rpt2 or rpt3, and "sag" keys are decided by the
                                // characters at positions 8 and 9 ("01" gives rpt2). SR-KJ always
                                // uses rpt2; other types use rpt.
                                if (MainWindow.Input_type == "SR-HL")
                                {
                                    string s_key4 = KeyLabel.Key.Substring(4, 3);
                                    switch (s_key4)
                                    {
                                        case "hyo":
                                        case "eng":
                                        case "ddk":
                                        case "kho":
                                        case "kku":
                                            wk_btn_tgt = "rpt2";
                                            break;
                                        case "sag":
                                            wk_btn_tgt = KeyLabel.Key.Substring(8, 2) == "01" ? "rpt2" : "rpt3";
                                            break;
                                        default:
                                            wk_btn_tgt = "rpt3";
                                            break;
                                    }
                                }
                                else if (MainWindow.Input_type == "SR-KJ")
                                {
                                    wk_btn_tgt = "rpt2";
                                }
                                else
                                {
                                    wk_btn_tgt = "rpt";
                                }
                                // The stored value chooses the token. Example: value "2", label
                                // "ABCDE" and type SR-FP give "rpt_NG_5word". Value "1" on a
                                // button whose name ends in 50 or 51 gives "rpt_OK_2". Unknown
                                // values are copied unchanged.
                                switch (KeyLabel.Value)
                                {
                                    case "1":
                                        {
                                            if (Obj.Name.Substring(Obj.Name.Length - 2, 2) == "50" || Obj.Name.Substring(Obj.Name.Length - 2, 2) == "51")
                                            {
                                                dr[KeyLabel.Key] = wk_btn_tgt + "_OK_2";
                                            }
                                            else
                                            {
                                                dr[KeyLabel.Key] = wk_btn_tgt + "_OK";
                                            }
                                            break;
                                        }
                                    case "2":
                                        {
                                            // A one-character label would otherwise get no suffix,
                                            // so the NG token uses the two-character width for it.
                                            if (labelName2.Length == 1)
                                            {
                                                w_str = "_2word";
                                            }
                                            dr[KeyLabel.Key] = wk_btn_tgt + "_NG" + w_str;
                                            break;
                                        }
                                    case "3":
                                        {
                                            // For SR-EB, SR-ENG and SR-ETC a short label still
                                            // gets a suffix: buttons whose names end in 50 or 51
                                            // get "_1word", and two-character labels get "_2word".
                                            // Other types keep the plain "_PASS" token for short
                                            // labels.
                                            if (MainWindow.Input_type == "SR-EB" || MainWindow.Input_type == "SR-ENG" || MainWindow.Input_type == "SR-ETC")
                                            {
                                                if (w_str == "")
                                                {
                                                    if (Obj.Name.Substring(Obj.Name.Length - 2, 2) == "50" || Obj.Name.Substring(Obj.Name.Length - 2, 2) == "51")
                                                    {
                                                        w_str = "_1word";
                                                    }
                                                    else if (labelName2.Length == 2)
                                                    {
                                                        w_str = "_2word";
                                                    }
                                                }
                                            }
                                            else if (w_str == "")
                                            {
                                                w_str = "";
                                            }


                                            dr[KeyLabel.Key] = wk_btn_tgt + "_PASS" + w_str;
                                            break;
                                        }
                                    default:
                                        {
                                            dr[KeyLabel.Key] = KeyLabel.Value;
                                            break;
                                        }
                                }
                            }

                        }
                        else if (s_key == "chk" && s_key2 != "00" && s_key2 != "11")
                        {
                            // Checkbox keys ending in 00 or 11 skip this branch and are copied as
                            // text below. The prefix follows the same SR-HL rule as buttons, but
                            // SR-KJ is not special-cased here, so it gets rpt.
                            if (MainWindow.Input_type == "SR-HL")
                            {
                                string s_key4 = KeyLabel.Key.Substring(4, 3);
                                switch (s_key4)
                                {
                                    case "hyo":
                                    case "eng":
                                    case "ddk":
                                    case "kho":
                                    case "kku":
                                        wk_btn_tgt = "rpt2";
                                        break;
                                    case "sag":
                                        wk_btn_tgt = KeyLabel.Key.Substring(8, 2) == "01" ? "rpt2" : "rpt3";
                                        break;
                                    default:
                                        wk_btn_tgt = "rpt3";
                                        break;
                                }
                            }
                            else
                            {
                                wk_btn_tgt = "rpt";
                            }

                            if (s_key == "chk")
                            {
                                // In the hyo group a checked value "1" becomes a PASS token. In
                                // other groups a value "0" becomes a one-character NG token. Any
                                // other value clears the cell.
                                if (KeyLabel.Key.Substring(4, 3) == "hyo")
                                {
                                    switch (KeyLabel.Value)
                                    {
                                        case "1":
                                            dr[KeyLabel.Key] = wk_btn_tgt + "_Pass_2word";
                                            break;
                                        default:
                                            dr[KeyLabel.Key] = "";
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (KeyLabel.Value)
                                    {
                                        case "0":
                                            dr[KeyLabel.Key] = wk_btn_tgt + "_NG_1word";
                                            break;
                                        default:
                                            dr[KeyLabel.Key] = "";
                                            break;
                                    }

                                }
                                //表本紙チェックboxならば 文字入力保持
                                switch (KeyLabel.Key)
                                {
                                    // These five checkboxes keep their raw value, replacing the
                                    // token written just above.
                                    case "chk_eng_0002":
                                    case "chk_drk_0002":
                                    case "chk_sok_0002":
                                    case "chk_soj_0002":
                                    case "chk_sei_0002":
                                        dr[KeyLabel.Key] = KeyLabel.Value;
                                        break;
                                }
                            }
                            else
                            {
                                switch (KeyLabel.Value)
                                {
                                    case "0":
                                        dr[KeyLabel.Key] = wk_btn_tgt + "_OK";
                                        break;
                                    case "":
                                        dr[KeyLabel.Key] = "";
                                        break;
                                    default:
                                        dr[KeyLabel.Key] = "";
                                        break;
                                }
                            }

                        }
                        else
                        {
                            // Remaining entries are copied as text and trimmed. txt_jgy_01_01 is
                            // left untrimmed, so its leading and trailing spaces and line breaks
                            // reach the report.
                            if (KeyLabel.Key == "txt_jgy_01_01")
                            {
                                dr[KeyLabel.Key] = KeyLabel.Value;
                            }
                            else
                            {
                                dr[KeyLabel.Key] = KeyLabel.Value.Trim();
                            }

                        }

                    }

                }


                return dr;
            }
            catch (Exception)
            {
                // On any failure the caller gets null rather than the row.
                return null;
            }
        }

        /// <summary>
        /// Builds the table the report binds to as DataSet1: columns first, then exactly one row
        /// filled by Get_Prt_Btn, so the layout reads a single record.
        /// </summary>
        private static DataTable InitializeMyDataSet()
        {

            try
            {
                //DataTableの生成
                DataTable dt = new DataTable();

                dt.Clear();

                dt = Set_Column(dt);

                //データを作成
                DataRow dr = dt.NewRow();
                // The row is created from dt after Set_Column, so every Wk_btn key is already a
                // valid column for Get_Prt_Btn's assignments.
                dr = Get_Prt_Btn(dr);

                dt.Rows.Add(dr);
                return dt;
            }
            catch (Exception)
            {
                // Exceptions pass unchanged to the report engine's data request.
                throw;
            }


        }

        /// <summary>
        /// Adds one string column per Wk_btn key, in dictionary order, then the six columns
        /// Get_Prt_Btn fills from flags. A Wk_btn key equal to one of those six names would make
        /// Columns.Add throw DuplicateNameException, which is rethrown.
        /// </summary>
        private static DataTable Set_Column(DataTable dt)
        {
            try
            {
                foreach (KeyValuePair<string, string> KeyLabel in Wk_btn)
                {
                    dt.Columns.Add(KeyLabel.Key);
                }

                //追加変数は後から追加する
                dt.Columns.Add("IsKari");
                dt.Columns.Add("IsHon");
                dt.Columns.Add("pdfType");
                dt.Columns.Add("version");
                dt.Columns.Add("cur_date");
                dt.Columns.Add("IsSkip");
                return dt;
            }
            catch (Exception)
            {
                throw;
            }


        }


        /// <summary>
        /// Reports whether the file can be opened for exclusive read-write access. Any failure
        /// counts as locked, so a missing file or a bad path also returns true. The test stream is
        /// closed in finally either way.
        /// </summary>
        public static bool IsFileLocked(string path)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch
            {
                return true;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            return false;
        }


        /// <summary>
        /// Runs one print request for window cls, choosing the branch by the exact text of
        /// pdf_type. Any unmatched value gets only the common steps and a single IsKari export.
        /// Returns false when the user cancels or a step fails, and true after the PDFs are written
        /// and opened. Static state such as Wk_btn, prt_active, IsKari, IsSei, IsSkip and Matagari2
        /// is set here and read later by the report callbacks.
        /// </summary>
        public static bool Main_Print(string pdf_type, Window cls)
        {
            ///<summary>
            ///帳票項目設定
            ///</summary>
            String wk_pdf_2 = ""; //副検査記録表（正本以外ＰＤＦ）名
            string wk_fun_name = "保存"; //Excel書き込みFunction名

            // Both access flags are cleared, so only values set during this call shape the message
            // and the writes below. A value of "1" later skips the matching write.
            MainWindow.wk_AccessError1 = "";
            MainWindow.wk_AccessError2 ="";




            Wk_btn["txt_jgy_51_01"] = "";
            // Template output path: the Documents folder, two fixed subfolders, then File_date and
            // Input_type joined directly, followed by Pdf_name and Seizo_no separated by
            // underscores. GetPdfNameByType keeps only the file name from this path and places it
            // in the configured folder.
            string Save_FileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + "検査記録表データ" + "\\" + "記録表PDF";
            string pdf_file = MainWindow.File_date + MainWindow.Input_type + "_" + MainWindow.Pdf_name + "_" + MainWindow.Seizo_no;
            Save_FileName = Path.Combine(Save_FileName, pdf_file + ".pdf");

            if (pdf_type == "検査記録表（本）")                     //Excelファイル書き込み確認
            {
                if (!CheckExcelAccess(wk_fun_name))
                {
                    return false;
                }
                string wk_msg1 = "";
                // The four combinations of the two flags produce the status text added to the
                // confirmation; values other than "" or "1" leave it empty.
                if(MainWindow.wk_AccessError1== "1" && MainWindow.wk_AccessError2 == "1")
                {
                    wk_msg1 = "検査台帳ファイル更新出来ません。" +" "+ "表題部一覧ファイル更新出来ません。";
                }
                else if (MainWindow.wk_AccessError1 == "1" && MainWindow.wk_AccessError2 == "")
                {
                    wk_msg1 = "検査台帳ファイル更新出来ません。" + " " + "表題部一覧ファイル更新します。";
                }
                else if (MainWindow.wk_AccessError1 == "" && MainWindow.wk_AccessError2 == "1")
                {
                    wk_msg1 = "検査台帳ファイル更新します。" + " " + "表題部一覧ファイル更新出来ません。";
                }
                else if (MainWindow.wk_AccessError1 == "" && MainWindow.wk_AccessError2 == "")
                {
                    wk_msg1 = "検査台帳ファイル更新します。" + " " + "表題部一覧ファイル更新します。";
                }


                //PDFの本を作る前にエラーチェック確認を入れる。
                if (!InputCheck(cls, true))     //帳票出力ボタンからのチェック
                {
                    // A failed input check still allows printing: the errors are shown and the
                    // confirmation carries an extra warning line. Answering No in either dialog
                    // cancels with a notice and returns false.
                    ShowErrMsg(true, cls);
                    if (MessageBox.Show("本）検査記録表発行します。" + Environment.NewLine + "一時保存ファイルは消去されます。" + Environment.NewLine + "よろしいですか？" + Environment.NewLine + "記録表に未記入等のある可能性があります。" + Environment.NewLine + Environment.NewLine + wk_msg1, "ＰＤＦ作成　本）検査記録表", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                    {
                        MessageBox.Show("検査記録表PDFファイル作成を中止しました。", "PDFファイル作成中止", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                }
                else
                {
                    ShowErrMsg(false, cls);
                    if (MessageBox.Show("検査記録表発行します。" + Environment.NewLine + "一時保存ファイルは消去されます。" + Environment.NewLine + "よろしいですか？" + Environment.NewLine + Environment.NewLine + wk_msg1, "ＰＤＦ作成　本）検査記録表", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                    {
                        MessageBox.Show("検査記録表PDFファイル作成を中止しました。", "PDFファイル作成中止", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                }



            }
            else if (pdf_type == "検査記録表（仮）")
            {
                //仮PDFの作成

                if (MessageBox.Show("記録表確認します。" + Environment.NewLine + "よろしいですか？", "記録表確認", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    MessageBox.Show("検査記録表PDFファイル作成を中止しました。", "PDFファイル作成中止", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            else if (pdf_type == "検査記録表")
            {
                // For this value a fixed-pattern name is appended under the template path. Only
                // its last segment is used later, e.g. type SR-FP ends up as
                // "SR-FP_xxx_xxx_xxx.pdf" in the target folder.
                Save_FileName = Path.Combine(Save_FileName,MainWindow.Input_type + "_xxx_xxx_xxx.pdf");
            }


            //現在の情報を辞書型としてクラス変数へ返す
            Wk_btn = null;
            // Wk_btn is replaced by a fresh snapshot of the window, and prt_active records the
            // window so Get_Prt_Btn can find its buttons by name during export.
            Wk_btn = GetValueOfEle(cls);
            prt_active = cls;

            //自動入力項目を未入力とみなして帳票入力情報をStringに返す
            string wk_str_txt_01 = "";

            // The layout file is found in the process working directory; for example, type SR-FP
            // reads SR-FP-01.rdlx there.
            string Curr_Dir = Directory.GetCurrentDirectory();


            //帳票REPファイル読み込み、帳票登録
            String rdl_path = Curr_Dir + "\\" + MainWindow.Input_type + "-01.rdlx";

            //ActiveReports帳票設定

            ShowErrList(cls);

            Matagari2 = false;

            // Per-type line limit for the first text block, used only when Select_Jigyo is "1".
            // Types not listed keep 0, which turns off the split below.
            int top2Retu = 0;

            if (MainWindow.Select_Jigyo == "1")
            {
                switch (MainWindow.Input_type)
                {
                    case "SR-FP":
                    case "SR-FV":
                        top2Retu = 2;
                        break;
                    case "SR-EB":
                    case "SR-GB":
                    case "SR-FA":
                    case "SR-EL":
                    case "SR-ES":
                    case "SR-FHH":
                    case "SR-FHD":
                        top2Retu = 3;
                        break;
                    case "SR-GR":
                    case "SR-ENG":
                    case "SR-ETC":
                        top2Retu = 4;
                        break;
                    case "SR-KL":
                    case "SR-KJ":
                    case "SR-KB1":
                    case "SR-OB3":
                    case "SR-KB3":
                        top2Retu = 5;
                        break;
                    case "SR-FD":
                        top2Retu = 6;
                        break;
                    case "SR-EHC":
                        top2Retu = 7;
                        break;
                    case "SR-EHW":
                        top2Retu = 8;
                        break;
                    default:
                        break;
                }
            }

            // Per-type shift for renumbering entries before export. A value of 0 (unlisted types)
            // turns off both renumbering passes, which also need Select_Jigyo "1".
            int ok_NG_up = 0;
            switch (MainWindow.Input_type)
                {
                case "SR-FP":
                    ok_NG_up = 2;
                    break;
                case "SR-GB":
                case "SR-GR":
                case "SR-KJ":
                case "SR-FV":
                    ok_NG_up = 3;
                    break;
                case "SR-EB":
                case "SR-OB3":
                    ok_NG_up = 4;
                    break;
                case "SR-FA":
                case "SR-KB3":
                case "SR-KB1":
                    ok_NG_up = 5;
                    break;
                case "SR-KL":
                case "SR-ENG":
                case "SR-ETC":
                    ok_NG_up = 6;
                    break;
                case "SR-EHW":
                case "SR-FHH":
                    ok_NG_up = 8;
                    break;
                case "SR-EHC":
                case "SR-FHD":
                    ok_NG_up = 10;
                    break;
                case "SR-ES":
                    ok_NG_up = 11;
                    break;
                case "SR-FD":
                    ok_NG_up = 17;
                    break;
                default:
                    break;
                }




            //補修指示有り every
            if (Wk_btn["txt_jgy_01_01"].Length > 0)
            {
                // Counts display lines in txt_jgy_01_01: each "\r" ends a line, and each run of 50
                // characters without one counts as a wrapped line. At the top2Retu-th line end,
                // the text up to that index moves to txt_jgy_51_01, the rest stays, and Matagari2
                // is set. The original is kept in wk_str_txt_01 so it can be restored after
                // export.
                if (top2Retu > 0)
                {
                    String kaigyoMoji = "\r";
                    Int32 okQty = 0;
                    Int32 ngCount = 0;
                    Int32 kaigyoNo = 0;
                    wk_str_txt_01 = Wk_btn["txt_jgy_01_01"];
                    for (Int32 i = 0; i <= Wk_btn["txt_jgy_01_01"].Length - 1; i++)
                    {
                        if (Wk_btn["txt_jgy_01_01"].Substring(i, 1) == kaigyoMoji)
                        {
                            okQty += 1;
                            // Together with the loop increment this skips three characters, "\r\n"
                            // plus the next line's first character, which is why ngCount restarts
                            // at 1. Example with top2Retu 2 and "AAA\r\nBBB\r\nCCC": breaks at 3
                            // and 8, the second stops at index 10, giving "AAA\r\nBBB\r\n" and
                            // "CCC".
                            i += 2;
                            ngCount = 1;
                        }
                        else
                        {
                            if (ngCount >= 50)
                            {
                                okQty += 1;
                                ngCount = 1;
                            }
                            else
                            {
                                ngCount += 1;
                            }
                        }
                        if (okQty >= top2Retu)
                        {
                            kaigyoNo = i;
                            break;
                        }
                    }
                    // kaigyoNo stays 0 when the limit is never reached. Then the whole text moves
                    // to txt_jgy_51_01 and txt_jgy_01_01 is emptied.
                    if (kaigyoNo != 0)
                    {
                        AddValueToDic("txt_jgy_51_01", Wk_btn["txt_jgy_01_01"].Substring(0, kaigyoNo));
                        Wk_btn["txt_jgy_01_01"] = Wk_btn["txt_jgy_01_01"].Substring(kaigyoNo);
                        Matagari2 = true;
                    }
                    else
                    {
                        AddValueToDic("txt_jgy_51_01", Wk_btn["txt_jgy_01_01"]);
                        Wk_btn["txt_jgy_01_01"] = "";
                    }
                }
            }

            // IsSkip is reset on each run. With Select_Jigyo "1" the dialog appears only when
            // txt_jgy_01_02 and txt_jgy_01_03 are both empty, because && evaluates the MessageBox
            // last. Yes sets the flag that Get_Prt_Btn writes as "skip".
            IsSkip = false;

            if (MainWindow.Select_Jigyo == "1")
            {
                if (Wk_btn["txt_jgy_01_02"] == "" && Wk_btn["txt_jgy_01_03"] == "" && MessageBox.Show("この機械は補修箇所がありません。" + Environment.NewLine + "「事業者への要請及び補修措置」の頁の印刷を省略することができます。" + Environment.NewLine + Environment.NewLine + "はい(Y)、　「事業者への要請及び補修措置」の頁を省略して印刷します" + Environment.NewLine + "いいえ(N)、「事業者への要請及び補修措置」の頁を省略せずに印刷します", "「事業者への要請及び補修措置」の省略確認", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    IsSkip = true;
                }
            }
            else
            {
                // Here top2Retu is 0, so no split ran, and txt_jgy_51_01 gets a fixed reference
                // text instead.
                AddValueToDic("txt_jgy_51_01", "別途 様式SR - ZC - 03Ａ参照");

            }



            // Range(2, 34) yields 2 through 35, and 34 is skipped. Each present, non-empty key
            // such as "txt_jgy_05_03_dtp_rpt" is parsed with StringtoDate and rewritten in
            // GetDateFormat()'s pattern for MainWindow's culture.
            foreach (var wkCount in Enumerable.Range(2, 34))
            {
                if (wkCount != 34)
                {
                    string keyIndexW03 = "txt_jgy_" + wkCount.ToString("00") + "_03_dtp_rpt";
                    if (Wk_btn.ContainsKey(keyIndexW03))
                    {
                        if (Wk_btn[keyIndexW03] != "")
                        {
                            string wk_str2;
                            wk_str2 = "";
                            DateTime wk_date = StringtoDate(Wk_btn[keyIndexW03]);
                            CultureInfo culture = MainWindow.GetCulture();
                            wk_str2 = wk_date.ToString(GetDateFormat(), culture);

                            AddValueToDic(keyIndexW03, wk_str2);
                            //検査年月日項目追加
                        }
                    }
                }
            }




            if (MainWindow.Select_Jigyo == "1")
            {
                if (ok_NG_up != 0)
                {
                    foreach (var wkCount2 in Enumerable.Range(2, 34))
                    {
                        if (wkCount2 != 34)
                        {
                            int wkCount4;
                            // Forward renumbering with shift ok_NG_up. Sources 2 to ok_NG_up+1 go
                            // to 52 and up, later ones move down by the shift, and 35 moves one
                            // further because 34 is never used. Example with shift 3: 2-4 go to
                            // 52-54, 5-33 to 2-30, and 35 to 31.
                            if (wkCount2 <= ok_NG_up + 1)
                            {
                                wkCount4 = wkCount2 + 50;
                            }
                            else
                            {
                                wkCount4 = wkCount2 - ok_NG_up;
                                if (wkCount2 == 35)
                                {
                                    wkCount4 = wkCount4 - 1;
                                }
                            }

                            ChangeHosyuKey(wkCount2, wkCount4);
                        }
                    }
                }
            }

            String wk_pdf_1 = "";//検査記録表（本・仮ＰＤＦ）名

            // The exporter is disposed on every path out of this block, including the early
            // returns.
            using (PdfExport pdfExport = new PdfExport())
            {
                if (pdf_type == "検査記録表（本）")
                {

                    string rpt_str2 = "";
                    // Psw_um "1" exports plain PDFs. Any other value shows a notice and goes
                    // through an encrypted copy.
                    if (MainWindow.Psw_um == "1")
                    {
                        IsKari = false;
                        // txt_hyo_01_09 is saved for WriteExcelData and then blanked before export
                        // for each listed type, so the printed report leaves it out; unlisted
                        // types keep it.
                        rpt_str2 = Wk_btn["txt_hyo_01_09"];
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
                                Wk_btn["txt_hyo_01_09"] = "";
                                break;
                        }


                        try
                        {
                            // Select_PrintTimes "1" gives one copy with IsSei true; any other
                            // value adds a second copy with IsSei false. Each copy needs its own
                            // SetPdfDataSource and name after the flag changes, because both the
                            // data row and the target folder read IsSei.
                            if (MainWindow.Select_PrintTimes == "1")
                            {
                                IsSei = true;
                                PageDocument PdfDocument_Res = SetPdfDataSource(rdl_path);

                                wk_pdf_1 = GetPdfNameByType(Save_FileName);

                                pdfExport.Export(PdfDocument_Res, wk_pdf_1);
                            }
                            else
                            {
                                IsSei = true;
                                PageDocument PdfDocument_Res = SetPdfDataSource(rdl_path);
                                wk_pdf_1 = GetPdfNameByType(Save_FileName);
                                pdfExport.Export(PdfDocument_Res, wk_pdf_1);
                                IsSei = false;
                                PdfDocument_Res = SetPdfDataSource(rdl_path);

                                wk_pdf_2 = GetPdfNameByType(Save_FileName);
                                pdfExport.Export(PdfDocument_Res, wk_pdf_2);

                            }
                        }
                        catch (System.IO.IOException)
                        {
                            // Exporting over a PDF that is open elsewhere raises IOException. The
                            // user is told to close it, and the run ends with false.
                            MessageBox.Show("対象のPDFファイルが既に開かれています。" + Environment.NewLine + "対象のPDFファイルを閉じてから再度PDF作成を実行してください。", "ファイル出力エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                        try
                        {
                            // A spreadsheet write runs only when its access flag is empty. A write
                            // that returns false ends the run before the working files are
                            // removed.
                            if (MainWindow.wk_AccessError1 == "")
                            {
                                if (WriteExcelData(rpt_str2, cls) == false)
                                {
                                    return false;
                                }
                            }

                            if (MainWindow.wk_AccessError2 == "")
                            {
                                if (WriteHyoData(cls) == false)//正本の表紙取込チェック
                                {
                                    return false;
                                }
                            }


                            // Exceptions from the writes or from CloseForm are discarded here, so
                            // the flow goes on to cleanup.
                            CloseForm(cls);
                        }
                        catch (Exception)
                        {
                        }
                        //正本データ等作成成功後に残っている一時ファイルを削除
                        try
                        {
                            // GetPath resolves the working-data folder, and an empty result ends
                            // the run with false even though the PDFs exist. Then the CSV named
                            // like the PDF and the file in MainWindow.Readfile are deleted if
                            // present.
                            string w_dl_wau = GetPath(MainWindow.Save_FilePath, false);
                            if (w_dl_wau == "")
                            {
                                return false;
                            }

                            string clearfile;
                            clearfile = Path.Combine(w_dl_wau, pdf_file + ".csv");
                            if (File.Exists(clearfile))
                            {
                                File.Delete(clearfile);
                            }

                            if (File.Exists(MainWindow.Readfile))
                            {
                                File.Delete(MainWindow.Readfile);
                            }


                        }
                        catch (System.IO.IOException)
                        {
                            // If deletion fails with IOException, the PDFs are still announced and
                            // opened. The method then returns false and skips Print_Log and the
                            // key restoration.
                            CloseForm(cls);
                            MessageBox.Show(pdf_type + "の印刷が完了しました。", "検査記録表印刷完了", MessageBoxButton.OK, MessageBoxImage.Information);
                            Process.Start(wk_pdf_1);
                            if (MainWindow.Select_PrintTimes != "1")
                            {
                                Process.Start(wk_pdf_2);
                            }
                            return false;
                        }
                        // Logs the bare base name: the text after the last backslash, cut at
                        // ".pdf". Example: "C:\a\b\X_1.pdf" logs "X_1". Save_FileName here is
                        // still the template, not the prefixed output name.
                        Print_Log(Save_FileName.Substring(Save_FileName.LastIndexOf(@"\") + 1, Save_FileName.Length - (Save_FileName.LastIndexOf(@"\") + 1)).Split(new string[] { ".pdf" }, StringSplitOptions.None)[0]);
                    }
                    else
                    {
                        // The notice has only an OK button. The branch below builds each copy by
                        // exporting an unencrypted temporary file and saving it again with
                        // password protection.
                        if (MessageBox.Show("PDFファイルにパスワードを設定します。" + Environment.NewLine + Environment.NewLine + "注意：正）検査記録表PDFファイルを作成すると" + Environment.NewLine + "一時保存ファイルは削除されます。" + Environment.NewLine + Environment.NewLine + "また、パスワードの再設定もできませんので、" + Environment.NewLine + "パスワードは忘れないようにしてください。", "パスワード設定確認", MessageBoxButton.OK, MessageBoxImage.Warning) == MessageBoxResult.OK)
                        {
                            IsKari = false;
                            rpt_str2 = Wk_btn["txt_hyo_01_09"];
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
                                    Wk_btn["txt_hyo_01_09"] = "";
                                    break;
                            }


                            try
                            {

                                String path_tmp = "";
                                //一時PDFファイルの保存先フォルダがない場合は作成
                                Directory.CreateDirectory(Path.GetDirectoryName(Save_FileName));
                                if (MainWindow.Select_PrintTimes == "1")
                                {
                                    IsSei = true;
                                    PageDocument PdfDocument_Res = SetPdfDataSource(rdl_path);

                                    // Every copy reuses one name, the template with ".pdf"
                                    // replaced by "_sample.tmp". Each export overwrites it, and
                                    // Main_Print_tmp writes the protected file under the final
                                    // name.
                                    path_tmp = Save_FileName.Split(new string[] { ".pdf" }, StringSplitOptions.None)[0] + "_sample" + ".tmp";
                                    pdfExport.Export(PdfDocument_Res, path_tmp);

                                    wk_pdf_1 = GetPdfNameByType(Save_FileName);
                                    Main_Print_tmp(path_tmp, wk_pdf_1);
                                }
                                else
                                {
                                    IsSei = true;
                                    PageDocument PdfDocument_Res = SetPdfDataSource(rdl_path);

                                    path_tmp = Save_FileName.Split(new string[] { ".pdf" }, StringSplitOptions.None)[0] + "_sample" + ".tmp";

                                    pdfExport.Export(PdfDocument_Res, path_tmp);

                                    wk_pdf_1 = GetPdfNameByType(Save_FileName);
                                    Main_Print_tmp(path_tmp, wk_pdf_1);


                                    IsSei = false;
                                    PdfDocument_Res = SetPdfDataSource(rdl_path);

                                    path_tmp = Save_FileName.Split(new string[] { ".pdf" }, StringSplitOptions.None)[0] + "_sample" + ".tmp";
                                    pdfExport.Export(PdfDocument_Res, path_tmp);
                                    wk_pdf_2 = GetPdfNameByType(Save_FileName);
                                    Main_Print_tmp(path_tmp, wk_pdf_2);
                                }
                                // The single temporary file is removed after the last copy is
                                // encrypted.
                                File.Delete(path_tmp);
                                //一時PDFファイルを削除

                            }
                            catch (System.IO.IOException)
                            {
                                // On IOException the leftover temporary file is deleted before the
                                // message, so it does not stay behind after the failed attempt.
                                if (File.Exists(Save_FileName.Split(new string[] { ".pdf" }, StringSplitOptions.None)[0] + "_sample" + ".tmp"))
                                {
                                    File.Delete(Save_FileName.Split(new string[] { ".pdf" }, StringSplitOptions.None)[0] + "_sample" + ".tmp");
                                }

                                MessageBox.Show("対象のPDFファイルが既に開かれています。" + Environment.NewLine + "対象のPDFファイルを閉じてから再度PDF作成を実行してください。", "ファイル出力エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }

                            try
                            {
                                // Unlike the unprotected branch, both writes here run whatever the
                                // access flags hold.
                                if (WriteExcelData(rpt_str2, cls) == false)
                                {
                                    return false;
                                }

                                if (WriteHyoData(cls) == false)//正本の表紙取込チェック
                                {
                                    return false;
                                }




                                CloseForm(cls);
                            }
                            catch (Exception)
                            {
                            }

                            //正本データ等作成成功後に残っている一時ファイルを削除
                            try
                            {
                                // Same cleanup and IOException handling as the unprotected branch,
                                // including returning false when no folder is resolved.
                                string w_dl_wau = GetPath(MainWindow.Save_FilePath, false);
                                if (w_dl_wau == "")
                                {
                                    return false;
                                }
                                string clearfile;
                                clearfile = Path.Combine(w_dl_wau, pdf_file + ".csv");
                                if (File.Exists(clearfile))
                                {
                                    File.Delete(clearfile);
                                }

                                if (File.Exists(MainWindow.Readfile))
                                {
                                    File.Delete(MainWindow.Readfile);
                                }
                            }
                            catch (System.IO.IOException)
                            {
                                CloseForm(cls);
                                MessageBox.Show(pdf_type + "の印刷が完了しました。", "検査記録表印刷完了", MessageBoxButton.OK, MessageBoxImage.Information);
                                Process.Start(wk_pdf_1);
                                if (MainWindow.Select_PrintTimes != "1")
                                {
                                    Process.Start(wk_pdf_2);
                                }
                                return false;
                            }

                            Print_Log(Save_FileName.Substring(Save_FileName.LastIndexOf(@"\") + 1, Save_FileName.Length - (Save_FileName.LastIndexOf(@"\") + 1)).Split(new string[] { ".pdf" }, StringSplitOptions.None)[0]);
                        }
                    }

                }
                else
                {
                    try
                    {

                        // Every pdf_type other than "検査記録表（本）" lands here. IsKari makes the row
                        // and the folder use the kari variants, and Save_FileName becomes the real
                        // output path, which is opened below.
                        IsKari = true;



                        //Runtime_Data のための設定
                        PageDocument PdfDocument_Res = SetPdfDataSource(rdl_path);

                        Save_FileName = GetPdfNameByType(Save_FileName);
                        pdfExport.Export(PdfDocument_Res, Save_FileName);
                    }
                    catch (System.IO.IOException)
                    {
                        MessageBox.Show("対象のPDFファイルが既に開かれています。" + Environment.NewLine + "対象のPDFファイルを閉じてから再度PDF作成を実行してください。", "ファイル出力エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                        // The IOException is rethrown after the message, so the caller gets the
                        // exception instead of false.
                        throw;
                    }

                }

            }



            // Reached only when no earlier return fired. Process.Start opens each written PDF in
            // the shell's associated viewer: one or two files, depending on Select_PrintTimes.
            MessageBox.Show(pdf_type + "の印刷が完了しました。", "検査記録表印刷完了", MessageBoxButton.OK, MessageBoxImage.Information);
            if (IsKari)
            {
                Process.Start(Save_FileName);
            }
            else
            {
                if (MainWindow.Select_PrintTimes == "1")
                {
                    Process.Start(wk_pdf_1);
                }
                else
                {
                    Process.Start(wk_pdf_1);
                    Process.Start(wk_pdf_2);
                }
            }


            if (MainWindow.Select_Jigyo == "1")
            {
                if (ok_NG_up != 0)
                {
                    // Undoes the renumbering. Indexes run from 35 down to 2, each moving up by
                    // ok_NG_up, with 34 bumped to 35; the descending order reaches each higher
                    // target before its own source. Example with shift 3: 31 goes to 35, 30 to 33,
                    // and 2 to 5.
                    foreach (var wkCount in Enumerable.Reverse(Enumerable.Range(2, 34)))
                    {

                        int wkCount3 = wkCount + ok_NG_up;
                            if (wkCount3 == 34)
                            {
                                wkCount3 += 1;
                            }

                        ChangeHosyuKey(wkCount, wkCount3);
                    }

                    // Range(52, 70) covers 52 through 121, each moved back down by 50 (e.g. 52 to
                    // 2, 54 to 4). This returns the entries the forward pass placed at 52 and up.
                    foreach (var wkCount in Enumerable.Range(52, 70))
                    {
                        int wkCount5 = wkCount - 50;

                        ChangeHosyuKey(wkCount, wkCount5);
                    }
                }
            }

            // wk_str_txt_01 is set only when the split ran, so the full text is put back only in
            // that case.
            if (wk_str_txt_01 != "")
            {
                Wk_btn["txt_jgy_01_01"] = wk_str_txt_01;
            }



            return true;
        }

        /// <summary>
        /// Reads the temporary PDF and writes it to path with 128-bit encryption, MainWindow.Psw as
        /// both user and owner password, and printing as the only permission. FileMode.Create
        /// replaces an existing file, and a target open elsewhere raises IOException to Main_Print.
        /// </summary>
        private static void Main_Print_tmp(string path_sample, string path)
        {
            using (Stream fs0 = new FileStream(path_sample, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (Stream fs1 = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    PdfReader read = new PdfReader(fs0);
                    PdfEncryptor.Encrypt(read, fs1, true, MainWindow.Psw, MainWindow.Psw, PdfWriter.ALLOW_PRINTING);
                }
            }
        }

        /// <summary>
        /// Builds the output path from the flags: IsKari picks the kari folder and prefix;
        /// otherwise IsSei picks sei or fuku. Only the last backslash-separated segment of
        /// file_name is kept. For example, "...\X.pdf" with IsSei true becomes the folder resolved
        /// from PDF_FilePath_sei plus "\正_X.pdf".
        /// </summary>
        private static string GetPdfNameByType(string file_name)
        {
            string temp = "";
            string Save_Path = GetPath(IsKari ? MainWindow.PDF_FilePath_kari : IsSei ? MainWindow.PDF_FilePath_sei : MainWindow.PDF_FilePath_fuku, false);
            string[] temp2 = file_name.Split(new string[] { "\\" }, StringSplitOptions.None);
            temp = Save_Path + "\\" + (IsKari ? "仮_" : IsSei ? "正_" : "副_") + temp2[temp2.Length - 1];
            return temp;
        }

        /// <summary>
        /// Loads the layout from file_name and attaches Runtime_LocateDataSource. The data is built
        /// when the report engine asks for it during export, using the flags and Wk_btn as they
        /// stand at that moment.
        /// </summary>
        private static PageDocument SetPdfDataSource(string file_name)
        {
            System.IO.FileInfo RdlxFileInfo1 = new System.IO.FileInfo(file_name);
            PageReport PageReport_Sample = new PageReport(RdlxFileInfo1);
            PageDocument PageDocument_Sample = new PageDocument(PageReport_Sample);

            PageDocument_Sample.LocateDataSource += new LocateDataSourceEventHandler(Runtime_LocateDataSource);

            return PageDocument_Sample;
        }


        /// <summary>
        /// Supplies InitializeMyDataSet's one-row table only for the dataset named DataSet1; a
        /// request for any other name leaves args.Data unset.
        /// </summary>
        private static void Runtime_LocateDataSource(object sender, LocateDataSourceEventArgs args)
        {
            if (args.DataSetName == "DataSet1")
            {
                //Runtime_DataのDataSource設定
                //DataTableの生成
                args.Data = InitializeMyDataSet();
            }
        }

    }




}
