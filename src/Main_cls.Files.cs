/*
 * Static helpers on Main_cls that handle the file side of the input forms: finding the latest date
 * among certain entered date fields, copying an Excel template, making sure a save folder exists,
 * and writing the form's values to an encrypted CSV. Print_CSV is the main path. It stores the
 * window's current values into the Wk_btn of the form type named by MainWindow.Input_type, asks
 * GetPath for the folder that matches the pressed button, then writes each key/value pair through
 * EncryptString in Shift_JIS. GetPath can change MainWindow.Save_FilePath and rewrite the settings
 * CSV, so it touches shared state beyond its argument.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NPOI.OpenXmlFormats.Dml;
using renbevia;
using static renbevia.MainWindow;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        /// <summary>
        /// 報酬日の最大日付取得
        /// </summary>
        /// <param name="maxDate">最大取得報酬日</param>
        /// <return></return>
        public static DateTime GetMaxHoshuDate(DateTime maxDate)
        {
            // Returns the larger of the caller's maxDate and every qualifying date in Wk_btn; if
            // no entry qualifies, maxDate comes back unchanged. Any exception is rethrown as is.
            try
            {
                // 画面に登録されている報酬日を取得
                foreach (var item in Wk_btn)
                {
                    // Keys shorter than three characters make Substring throw, and the catch below
                    // passes that on.
                    string key = item.Key;

                    //下記のtxt_jgy_【数値２桁】_dtpのみ判定
                    if (key.Substring(0, 3) != "txt")
                        continue;

                    // For example, "txt_jgy_05_dtp" splits into txt, jgy, 05, dtp; a key with
                    // fewer than three parts throws here.
                    var splitKey = key.Split('_');
                    // Parsing and reformatting drops leading zeros, so "05" becomes "5"; a
                    // non-numeric third part throws.
                    var num = Convert.ToInt32(splitKey[2]).ToString("0");

                    // 事業所情報から報酬日のみ対象としてあげる
                    bool flg = splitKey[1] == "jgy"
                            && Enumerable.Range(02, 34).Contains(Convert.ToInt32(num))
                            && splitKey[2] != "34"
                            && key.Substring(key.Length - 3, 3) == "dtp" //社屋DTPの日付をとってしまうので
                            && item.Value.Trim().Length != 0;

                    // Enumerable.Range(2, 34) covers 2 through 35. "txt_jgy_05_dtp" with a
                    // non-blank value qualifies. "txt_jgy_34_dtp" is rejected by the string check,
                    // and keys that do not end in "dtp" are skipped.
                    if(flg)
                    {
                        DateTime hdate = StringtoDate(item.Value);
                        // Keeps the later date, so the order in which entries are visited does not
                        // change the result.
                        maxDate = maxDate < hdate ? hdate: maxDate;
                    }
                }
                return maxDate;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Excelファイルを作成する
        /// </summary>
        /// <param name="fileSheet">書込み対象ファイル名</param>
        /// <param name="fileTemplate">テンプレートファイル名</param>
        /// <param name="fileTarget">変更後ファイル名</param>
        public static void CreateWSheet(string fileSheet, string fileTemplate, string fileTarget)
        {
            // Only the copy is attempted, and any exception, such as an existing target file, is
            // discarded silently, so callers get no sign of failure; fileSheet is not used.
            try
            {
                //コピー
                System.IO.File.Copy(fileTemplate, fileTarget);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 保存先フォルダがない場合、フォルダを作る。
        /// <param name="p">保存先フォルダパス</param>
        /// <param name="IsSaveSetting">「環境設定」を更新するならtrue</param>
        /// </summary>
        public static String GetPath(String p, Boolean IsSaveSetting)
        {
            //保存先フォルダがない場合
            if (!Directory.Exists(p))
            {
                // The folder is created before the user is asked, so it exists even if the answer
                // is No; No makes the method return "", which callers treat as cancel.
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }

                // Blocks until the user chooses Yes or No.
                MessageBoxResult mres = MessageBox.Show("保存先フォルダが存在しないため、" + Environment.NewLine + "ドキュメントの「検査記録表データ」フォルダに作成します。" + Environment.NewLine + "よろしいですか？" + Environment.NewLine + "環境設定画面で保存先フォルダを確認してください。", "保存先エラー", 
                                                        MessageBoxButton.YesNo,
                                                        MessageBoxImage.Exclamation);

                //「いいえ」を押したら作成しない
                if (mres == MessageBoxResult.No)
                    return "";

                //固定ファイルパス
                if (IsSaveSetting)
                {
                    // The fixed fallback folder under the user's Documents folder becomes the new
                    // save location stored in MainWindow.
                    string _path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\検査記録表データ";

                    MainWindow.Save_FilePath = _path;

                    // SettKankyo receives these values in this order, so adding or moving an entry
                    // shifts the position of every later value.
                    var kankyo = new string[]
                    {
                        MainWindow.Hyodai_FilePath,
                        MainWindow.PDF_FilePath_sei,
                        MainWindow.PDF_FilePath_fuku,
                        MainWindow.PDF_FilePath_kari,
                        MainWindow.Save_FilePath,
                        MainWindow.Excel_FilePath,
                        MainWindow.Setting_FilePath, //CSV保存パス
                        MainWindow.Select_Reki,
                        MainWindow.Select_PrintTimes,
                        MainWindow.AutoSave,
                        MainWindow.AutoSaveTime,
                        MainWindow.Psw,
                        MainWindow.Psw_um,
                        MainWindow.Kain_No,
                        MainWindow.Selected_Shibu,
                        //↓確認画面で選択した事業所情報
                        MainWindow.kishu_01,
                        MainWindow.kishu_02,
                        MainWindow.kishu_03,
                        MainWindow.kishu_04,
                        MainWindow.kishu_05,
                        MainWindow.kishu_06,
                        MainWindow.Gyosha_No,
                        MainWindow.Gyosha_Address.Replace(Environment.NewLine, "[ln]"),
                        MainWindow.Gyosha_Name.Replace(Environment.NewLine, "[ln]"),
                        MainWindow.Select_Jigyo,   //事業所手動選択時は、0,選択時は1
                        MainWindow.kishu_07       //事業所選択に変更があるか
                    };

                    // The settings file lives under the roaming ApplicationData folder, not under
                    // the save folder.
                    string m_filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dorvofen\\Brasatix_kankyo.csv";
                    SettKankyo(m_filePath, kankyo);
                }
            }
            // Returns the original p, not the fallback folder, even when Save_FilePath was just
            // changed.
            return p;
        }

        /// <summary>
        /// **CSVの出力**
        /// </summary>
        /// <param name="btn_name">呼んできたボタンの名前</param>
        /// <param name="cls">対象画面</param>
        public static Boolean Print_CSV(string btn_name, System.Windows.Window cls)
        {
            // Returns true once the CSV is written, and false if the user declines folder creation
            // or if any step throws.
            try
            {
                //CSVデータ保存

                string file_path = "";                   //下書きCSVファイル
                StringBuilder sb;                        //ファイルに書き込む文字
                string pswd;                             //暗号化キー文字
                string pdf_name;                         //保存名

                //入力の種類によって分岐
                switch (MainWindow.Input_type)
                {
                    // Each case stores the values read from cls by GetValueOfEle into the Wk_btn
                    // of the form class that matches Input_type; an unmatched Input_type stores
                    // nothing and the method carries on.
                    case "SR-ECC":
                        SR_ECC.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-LE":
                        SR_LE.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-GR":
                        SR_GR.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-GB":
                        SR_GB.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-GL":
                        SR_GL.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-LB":
                        SR_LB.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-LR":
                        SR_LR.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-HT":
                        SR_HT.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-HL":
                        SR_HL.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-EHC":
                        SR_EHC.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-ETC":
                        SR_ETC.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-ENG":
                        SR_ENG.Wk_btn = GetValueOfEle(cls);
                        break;

                    case "SR-EB":
                        SR_EB.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-RR":
                        SR_RR.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-RV":
                        SR_RV.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-KL":
                        SR_KL.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-KJ":
                        SR_KJ.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-GG":
                        SR_GG.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-KB1":
                        SR_KB1.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-CP":
                        SR_CP.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-FA":
                        SR_FA.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-EHW":
                        SR_EHW.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-FP":
                        SR_FP.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-EL":
                        SR_EL.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-FV":
                        SR_FV.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-ES":
                        SR_ES.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-FB":
                        SR_FB.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-OB3":
                        SR_OB3.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-FHH":
                        SR_FHH.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-KB3":
                        SR_KB3.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-OB1":
                        SR_OB1.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-FD":
                        SR_FD.Wk_btn = GetValueOfEle(cls);
                        break;
                    case "SR-FHD":
                        SR_FHD.Wk_btn = GetValueOfEle(cls);
                        break;
                }

                //ドキュメントデータ保存
                if (btn_name == "btn_print04")
                {
                    // Only the save button passes true, so only it may reset Save_FilePath and
                    // rewrite the settings file.
                    string wPath = GetPath(MainWindow.Save_FilePath, true);
                    if (wPath == "")
                        return false;

                    // With File_date "D", Input_type "SR-LE", Pdf_name "A" and Seizo_no "12", this
                    // gives "DSR-LE_A_12.csv".
                    file_path = Path.Combine(wPath, MainWindow.File_date + MainWindow.Input_type + "_" + MainWindow.Pdf_name + "_" + MainWindow.Seizo_no + ".csv");
                }
                //表題部出力
                else if (btn_name == "btn_print03")
                {
                    string wPath = GetPath(MainWindow.Hyodai_FilePath, false);
                    if (wPath == "")
                        return false;

                    // With the same values the title file is "DSR-LE_Hyodai_A_12.csv", so the two
                    // outputs never share a name.
                    file_path = Path.Combine(wPath, MainWindow.File_date + MainWindow.Input_type + "_Hyodai_" + MainWindow.Pdf_name + "_" + MainWindow.Seizo_no + ".csv");
                }

                sb = new StringBuilder();

                //フォルダパス取得
                if (!Directory.Exists(Path.GetDirectoryName(file_path)))
                {
                    //ファイルの作成
                    File.Create(file_path);
                }

                pswd = "YOUR_32_CHARACTER_ENCRYPTION_KEY";
                // Builds the same name as the CSV file without ".csv", adding "Hyodai_" only for
                // btn_print03.
                pdf_name = MainWindow.File_date + MainWindow.Input_type + "_" + ((btn_name == "btn_print03") ? "Hyodai_" : "") + MainWindow.Pdf_name + "_" + MainWindow.Seizo_no;

                // The first row pairs the encrypted word "filename" with the encrypted base name;
                // every row uses "###->###" between the encrypted key and the encrypted value.
                sb.AppendLine(EncryptString(pswd, "filename") + "###->###" + EncryptString(pswd, pdf_name));

                foreach (var item in Wk_btn)
                {
                    // btn_print04 writes every entry; btn_print03 writes only keys that contain
                    // "_hyo_", in the order Wk_btn yields them.
                    if (btn_name == "btn_print04" || item.Key.Contains("_hyo_"))
                    {
                        //「仮保存」ボタンからの保存の場合、「表題部出力」ボタンからは表題部の項目
                        sb.AppendLine(EncryptString(pswd, item.Key) + "###->###" + EncryptString(pswd, item.Value));
                    }

                    var wTab = (TabControl)cls.FindName("tbc_0001");
                }
                // WriteAllText replaces any existing file with the same name, and the text is
                // encoded as Shift_JIS.
                System.IO.File.WriteAllText(file_path, sb.ToString(), Encoding.GetEncoding("shift_jis"));
                return true;
            }
            catch (Exception)
            {
                //一時保存を上書きしようとしている場合
                if (btn_name == "btn_print04")
                {
                    // A file that is already open is the only cause this message names, and it is
                    // shown for btn_print04 only; other buttons fail without a message.
                    MessageBox.Show("対象の一時保存ファイルが既に開かれています。" + Environment.NewLine + "対象の一時保存ファイルを閉じてから再度一時保存してください。", "ファイル出力エラー"
                                    , MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // Every failure ends here, so callers see false with no exception details.
                return false;
            }
        }
    }
}
