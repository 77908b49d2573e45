/*
 * Lets the user pick a CSV record file, checks its name and a per-user log of already-used names,
 * and reads its "key###->###value" lines into the shared Wk_btn dictionary. Entries whose key
 * lacks a known plain prefix are AES-decrypted, and a few keys also update MainWindow statics. The
 * same AES helpers encrypt names written to the log by Print_Log. The rest are form helpers: date
 * checks and formats, a settings writer, row editing for a DataGrid of SimpleClass items,
 * byte-based text length limits, and renaming of row-numbered keys in Wk_btn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Windows.Documents;
using System.ComponentModel.Design;
using System.Collections.ObjectModel;

using Microsoft.Win32.SafeHandles;
using NPOI.SS.UserModel;
using System.Security.Cryptography.Xml;
using Microsoft.Win32;
using System.Windows.Input;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        public static string GetCSVData(string csvType)
        {
            // Wk_btn is created on first use here so GetCSVData_ can add entries without a null
            // check.
            if (Wk_btn == null) Wk_btn = new Dictionary<string, string>();

            // A full record ("all") starts in the save folder; any other type, such as "hyo",
            // starts in the Hyodai folder.
            string initialDirectory = csvType == "all" ? MainWindow.Save_FilePath : MainWindow.Hyodai_FilePath;

            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                InitialDirectory = initialDirectory,
                Title = "Open CSV File",
                Filter = "CSV Files (*.csv)|*.csv"
            };

            // ShowDialog returns a nullable bool, so a closed or cancelled dialog counts as false
            // and yields "".
            if (openFileDialog.ShowDialog().GetValueOrDefault())
            {
                string file = openFileDialog.FileName; //フルパスファイル名

                //ファイル名が取得できる場合
                if (file != "")
                {
                    // ファイルを取得してチェック
                    string name = file.Substring(file.LastIndexOf("\\") + 1, file.Length - (file.LastIndexOf("\\") + 1));
                    // Everything from the first ".csv" on is dropped, e.g.
                    // "12345678901SR-LE_Kensa_A_777.csv" gives "12345678901SR-LE_Kensa_A_777".
                    name = name.Split(new string[] { ".csv" }, StringSplitOptions.None)[0];
                    // The returned model string is empty whenever any check or read fails, and
                    // every failure has already shown its own message.
                    string input_type = GetCSVData_(file, name, csvType);
                    if (input_type == "") return "";
                    if (csvType == "all")
                    {
                        MainWindow.Readfile = file;
                        // The first 11 characters of the first segment are taken;
                        // CheckReadFileName has already required at least 11, so Substring cannot
                        // run short. In the example this gives "12345678901".
                        MainWindow.File_date = name.Split('_')[0].Substring(0, 11);
                        // Drops everything up to and including the first underscore, so the
                        // example becomes "Kensa_A_777".
                        MainWindow.Pdf_name = name.Remove(0, name.IndexOf("_") + 1);
                        // If the rest ends with "_" plus the current Seizo_no (say "777"), exactly
                        // that suffix is cut, giving "Kensa_A"; otherwise everything from the last
                        // underscore is cut. Seizo_no may just have been set from the file's
                        // txt_hyo_01_15 entry.
                        MainWindow.Pdf_name = MainWindow.Pdf_name.Remove(MainWindow.Pdf_name.EndsWith("_" + MainWindow.Seizo_no) ? MainWindow.Pdf_name.Length - ("_" + MainWindow.Seizo_no).Length : MainWindow.Pdf_name.LastIndexOf("_"));
                    }
                    return input_type;
                }
                else
                {
                    return "";
                }
            }
            else return "";
        }

        /// <summary>
        /// Validates the file name, refuses names already in the log, then parses the file line by
        /// line into Wk_btn. It returns the model part of the name, or "" after a message box on
        /// any failure.
        /// </summary>
        public static string GetCSVData_(string readfile, string name, string csvType)
        {
            // First underscore segment, e.g. "12345678901SR-LE". Only an "all" read stores it in
            // MainWindow.Input_type, and CheckReadFileName compares "hyo" reads against that
            // shared value.
            string input_type = name.Split('_')[0];
            if (csvType == "all")
            {
                MainWindow.Input_type = input_type;
            }

            //ファイルチェック
            if (!CheckReadFileName(name, input_type, csvType))
            {
                System.Windows.MessageBox.Show("選択したファイルが該当機種の様式と異なります。" + Environment.NewLine + "正しいファイルを選択してください。", "ファイル様式エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return "";
            }
            // Log entries are base names without folder or extension, so the same name read from a
            // different folder is also refused.
            if (!CheckLogData(name))
            {
                System.Windows.MessageBox.Show("選択したファイルで既に本）検査記録表が作成されています。" + Environment.NewLine + "改ざんされた恐れがあるため読み込みできません。" + Environment.NewLine + "正しいファイルを選択してください。", "ファイル改ざんエラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return "";
            }
            // The 11-character prefix is removed, leaving the model, e.g. "SR-LE"; the name check
            // guarantees the length.
            input_type = input_type.Substring(11, input_type.Length - 11);
            try
            {
                using (StreamReader sr = new StreamReader(readfile, Encoding.GetEncoding("shift_jis")))
                {
                    // Holds the last key read so that a line without the separator can be appended
                    // to that key's value.
                    string keyName = "";
                    while (sr.EndOfStream == false)
                    {
                        string line = sr.ReadLine();

                        //「###->###」で分割して配列に入れる
                        //0列名、１列変数
                        string[] values = line.Split(new string[] { "###->###" }, StringSplitOptions.None);

                        //要素"2"ある場合新規追加
                        if (values.Length == 2)
                        {
                            string hoshuKey = "";
                            string hoshuValue = "";
                            // Keys with one of these prefixes, and "filename", are stored as plain
                            // text. Any other line must have both its key and its value as Base64
                            // AES text.
                            try
                            {
                                // 平文のキーでない場合は列名と変数を復号する
                                if (!values[0].StartsWith("btn") && !values[0].StartsWith("chk") && !values[0].StartsWith("cmb")
                                    && !values[0].StartsWith("dtp") && !values[0].StartsWith("stp") && !values[0].StartsWith("tbi")
                                    && !values[0].StartsWith("txt") && !values[0].StartsWith("filename"))
                                {
                                    hoshuKey = DecryptString("YOUR_32_CHARACTER_ENCRYPTION_KEY", values[0]);
                                    hoshuValue = DecryptString("YOUR_32_CHARACTER_ENCRYPTION_KEY", values[1]);
                                }
                                else
                                {
                                    hoshuKey = values[0];
                                    hoshuValue = values[1];
                                }
                            }
                            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)   // 暗号化された行が壊れている場合も様式エラーとする
                            {
                                System.Windows.MessageBox.Show("選択したファイル内が該当機種の様式と異なります", "読み込むエラー", MessageBoxButton.OK, MessageBoxImage.Error);
                                return "";
                            }
                            // In a full record, a "filename" entry must equal the file's own base
                            // name; a copied or renamed file fails here, even after its other
                            // entries were added.
                            if ((csvType == "all" && hoshuKey == "filename") && (hoshuValue != name))
                            {
                                System.Windows.MessageBox.Show("選択したファイルが複製されたファイルか、" + Environment.NewLine + "リネームされたファイルの可能性があります。" + Environment.NewLine + Environment.NewLine + "改ざんされた恐れがあるため読み込みできません。" + Environment.NewLine + "正しいファイルを選択してください。", "ファイル改ざんエラー", MessageBoxButton.OK, MessageBoxImage.Error);
                                return "";
                            }
                            // The result of AddValueToDic replaces Wk_btn, and keyName is updated
                            // so that continuation lines attach to this key.
                            Wk_btn = AddValueToDic(hoshuKey, hoshuValue);
                            keyName = hoshuKey;

                            // These keys are copied into MainWindow statics as they are read. An
                            // empty text value, or "0" for the combo, keeps the earlier value
                            // instead of clearing it.
                            switch (hoshuKey)
                            {
                                case "txt_hyo_01_11":
                                    MainWindow.Gyosha_No = hoshuValue != "" ? hoshuValue : MainWindow.Gyosha_No;
                                    break;

                                case "txt_hyo_01_12":
                                    MainWindow.Gyosha_Address = hoshuValue != "" ? hoshuValue : MainWindow.Gyosha_Address;
                                    break;

                                case "txt_hyo_01_22":
                                    MainWindow.Gyosha_Name = hoshuValue != "" ? hoshuValue : MainWindow.Gyosha_Name;
                                    break;

                                case "txt_hyo_01_20":
                                    MainWindow.Kain_No = hoshuValue != "" ? hoshuValue : MainWindow.Kain_No;
                                    break;

                                case "cmb_hyo_01_21":
                                    MainWindow.Selected_Shibu = hoshuValue != "0" ? hoshuValue : MainWindow.Selected_Shibu;
                                    break;

                                case "txt_hyo_01_15":
                                    MainWindow.Seizo_no = hoshuValue != "" ? hoshuValue : MainWindow.Seizo_no;
                                    break;
                            }
                        }
                        //要素が"１"ある場合
                        else if (values.Length == 1)
                        {
                            // A line without the separator before any key is a format error. Lines
                            // that split into three or more parts match neither branch and are
                            // skipped.
                            if (keyName == "")
                            {
                                System.Windows.MessageBox.Show("選択したファイル内が該当機種の様式と異なります", "読み込むエラー", MessageBoxButton.OK, MessageBoxImage.Error);
                                return "";
                            }
                            // Continuation lines rebuild multi-line values: "a" followed by the
                            // line "b" becomes "a\r\nb". An empty line adds an empty line to the
                            // value.
                            Wk_btn = AddValueToDic(keyName, Wk_btn[keyName] + '\r' + '\n' + values[0]);
                        }
                    }
                }
            }
            catch (IOException)
            {
                System.Windows.MessageBox.Show("ファイルがアクセスできませんでした。", "ファイルオープンエラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return "";
            }
            return input_type;
        }

        /// <summary>
        /// Accepts a name only if it has at least three underscore segments, with the second and
        /// third non-empty, and a first segment of 11 or more characters whose remainder is a
        /// listed model. "hyo" needs the second segment "Hyodai" and a model equal to
        /// MainWindow.Input_type; "all" must not be "Hyodai".
        /// </summary>
        public static bool CheckReadFileName(string name, string input_type, string csvType) // 読み込みファイル名チェック
        {
            if ((name.Split('_').Length < 3) ||
                (input_type.Length < 11) ||
                (name.Split('_')[1] == "") ||
                (name.Split('_')[2] == ""))
            {
                return false;
            }
            // A first segment of exactly 11 characters leaves an empty model, which is not in the
            // list and so is rejected.
            input_type = input_type.Substring(11, input_type.Length - 11);

            // 読み込み可能な機種リスト
            List<string> validTypeList = new List<string>
            {
                "SR-ECC",
                "SR-LE",
                "SR-GR",
                "SR-GB",
                "SR-GL",
                "SR-LB",
                "SR-LR",
                "SR-HL",
                "SR-HT",
                "SR-EHC",
                "SR-ETC",
                "SR-ENG",
                "SR-EB",
                "SR-RR",
                "SR-RV",
                "SR-KL",
                "SR-KJ",
                "SR-GG",
                "SR-KB1",
                "SR-CP",
                "SR-FA",
                "SR-EHW",
                "SR-FP",
                "SR-EL",
                "SR-FV",
                "SR-ES",
                "SR-FB",
                "SR-OB3",
                "SR-FHH",
                "SR-KB3",
                "SR-OB1",
                "SR-FD",
                "SR-FHD"
            };

            // 機種がリストに無い場合は読み込まない
            if (!validTypeList.Contains(input_type))
            {
                return false;
            }
            if (csvType == "hyo" && name.Split('_')[1] != "Hyodai")
            {
                return false;
            }
            if (csvType == "hyo" && MainWindow.Input_type != input_type)
            {
                return false;
            }
            if (csvType == "all" && name.Split('_')[1] == "Hyodai")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends the encrypted base name as one line of the per-user log that CheckLogData reads.
        /// Any exception, such as a missing folder or a locked file, shows a message, and both
        /// paths return true.
        /// </summary>
        public static bool Print_Log(string filename)  // ログファイルを出力
        {
            try
            {
                // This folder under the roaming application data path is not created here, so
                // WriteAllText needs it to exist.
                string selected = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dorvofen\\Brasatix_log.csv";
                string encrypted_filename = EncryptString("YOUR_32_CHARACTER_ENCRYPTION_KEY", filename);   // Encryption
                if (!System.IO.File.Exists(selected))
                {
                    System.IO.File.WriteAllText(selected, encrypted_filename + Environment.NewLine);
                }
                else
                {
                    System.IO.File.AppendAllText(selected, encrypted_filename + Environment.NewLine);
                }
                return true;
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show("対象のログファイルが既に開かれていますので、" + Environment.NewLine + "保存できませんでした。", "ファイル出力エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return true;
            }
        }


        /// <summary>
        /// Returns false if any log line decrypts to the given base name, and true otherwise. An
        /// absent log is first created empty, which makes the first read succeed.
        /// </summary>
        public static bool CheckLogData(string readfilename)  // ログファイルを確認してログに無い場合にのみ読み込ませる
        {
            string selected = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\dorvofen\\Brasatix_log.csv"; // Selected location file which names as Brasatix_log.csv
            if (!System.IO.File.Exists(selected))
            {
                System.IO.FileStream fs = System.IO.File.Create(selected);
                fs.Close();
            }
            // Every line is decrypted with the same key that Print_Log uses, so a line written by
            // other means would not decrypt to a match.
            var lines = System.IO.File.ReadAllLines(selected); // read all CSV file
            foreach (var line in lines)
            {
                string decrypted = DecryptString("YOUR_32_CHARACTER_ENCRYPTION_KEY", line);   // Decryption
                if (decrypted == readfilename)  // when match name
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// AES-encrypts the text's UTF-8 bytes with the default mode and padding, using a 16-byte
        /// IV, and returns Base64. DecryptString reverses this with the same key and IV.
        /// </summary>
        public static string EncryptString(string key, string plainText)
        {
            byte[] iv = new byte[16]; // Initialization vector
            byte[] array;

            using (Aes aes = Aes.Create())
            {
                // The key's UTF-8 bytes become the AES key, so they must total 16, 24 or 32 bytes
                // or the assignment throws.
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = iv;

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream memoryStream = new MemoryStream()) // Memory stream
                {
                    using (CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter streamWriter = new StreamWriter((Stream)cryptoStream)) // Streamwriter is a class used to write a sequential series of characters to a file
                        {
                            streamWriter.Write(plainText); // Writes raw data to the current stream
                        }

                        // This read comes after the writer's using block because disposing the
                        // writer flushes the final padded block through the CryptoStream; an
                        // earlier read would miss it.
                        array = memoryStream.ToArray();
                    }
                }
            }
            return Convert.ToBase64String(array);
        }

        /// <summary>
        /// Reverses EncryptString. Text that is not Base64 throws FormatException, and wrong data
        /// or key throws CryptographicException; GetCSVData_ catches both.
        /// </summary>
        public static string DecryptString(string key, string cipherText)
        {
            byte[] iv = new byte[16]; // Initialization vector
            byte[] buffer = Convert.FromBase64String(cipherText);

            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = iv;

                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream memoryStream = new MemoryStream(buffer)) // Memory stream
                {
                    using (CryptoStream cryptoStream = new CryptoStream((Stream)memoryStream, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader streamReader = new StreamReader((Stream)cryptoStream)) // StreamReader is designed for character input in a particular Encoding, whereas the Stream class is designed for byte input and output.
                        {
                            return streamReader.ReadToEnd(); // reads all characters from the current position to the end of the stream
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when int.Parse succeeds. "12" and "-3" pass, while "1.5", "", null and values
        /// beyond the int range throw and give false.
        /// </summary>
        public static bool IsNumber(string p_Value) //文字列が数値かどうかを調べる
        {
            try
            {
                return int.Parse(p_Value).GetType().Equals(typeof(int));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True only if the text matches one of four exact ja-JP patterns: two Gregorian ones,
        /// tried first, then two with the literal 令和 prefix read with the Japanese calendar.
        /// Impossible days fail TryParseExact and give false.
        /// </summary>
        public static bool IsValidDate(string dt)
        {
            try
            {
                /**
             * CultureInfo  ：コンピュータのオペレーティングシステム上に プレゼンスを確立している言語と、その言語が使われている環境または文化圏 
             * true         ：To use the Japanese calendar by default, set the useUserOverride parameter to true when you create the CultureInfo object. 
             *               The JapaneseCalendar will reflect changes based on what is stored in HKCU\Control Panel\International\Calendars\TwoDigitYearMax.
             * locale       ：使用言語文化
             */
                var locale = new CultureInfo("ja-JP", true);
                DateTime result;

                // 西暦日付文字列が正常に解析するかチェックする
                locale.DateTimeFormat.Calendar = new GregorianCalendar();     // カレンダを設置する
                if (System.DateTime.TryParseExact(dt, "yyyy年MM月dd日", locale, DateTimeStyles.None, out result) ||    // 年月日区切りに解析するかチェックする
                    System.DateTime.TryParseExact(dt, "yyyy/MM/dd", locale, DateTimeStyles.None, out result))          // スラッシュ区切りに解析するかチェックする
                {
                    return true;
                }

                // 和暦日付文字列が正常に解析するかチェックする
                locale.DateTimeFormat.Calendar = new JapaneseCalendar();    // カレンダを設置する
                if (System.DateTime.TryParseExact(dt, "令和yy年MM月dd日", locale, DateTimeStyles.None, out result) ||    // 年月日区切りに解析するかチェックする
                    System.DateTime.TryParseExact(dt, "令和yy/MM/dd", locale, DateTimeStyles.None, out result))          // スラッシュ区切りに解析するかチェックする
                {
                    return true;
                }

                return false;
            }
            catch (Exception)   // 例外すべて
            {
                return false;
            }
        }

        /// <summary>
        /// Writes data[0] through data[25], one per line in Shift_JIS, overwriting both the file at
        /// path and Brasatix_kankyo.csv in the folder named by data[6]. Returns data on success, or
        /// null on any exception, including an array shorter than 26.
        /// </summary>
        public static string[] SettKankyo(string path, string[] data)
        {
            try
            {
                if (!File.Exists(path))
                {
                    FileStream fs = File.Create(path);
                    fs.Close();
                }
                // data[6] is used as a folder path and is created first so the second copy can be
                // written.
                if (!Directory.Exists(data[6]))
                {
                    Directory.CreateDirectory(data[6]);
                }
                if (!File.Exists(data[6] + "\\Brasatix_kankyo.csv"))
                {
                    FileStream fs = File.Create(data[6] + "\\Brasatix_kankyo.csv");
                    fs.Close();
                }
                var sjisEnc = Encoding.GetEncoding("Shift_JIS");

                // Writeio
                var streamWriter = new StreamWriter(path, false, sjisEnc);
                foreach (var n in Enumerable.Range(0, 26))
                {
                    streamWriter.WriteLine(data[n]);
                }
                streamWriter.Close();

                streamWriter = new StreamWriter(data[6] + "\\Brasatix_kankyo.csv", false, sjisEnc);
                foreach (var n in Enumerable.Range(0, 26))
                {
                    streamWriter.WriteLine(data[n]);
                }
                streamWriter.Close();

                return data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // DatePickerに和暦西暦の表示変換を適用する
        public static void ApplyDateFormat(DatePicker datePicker)
        {
            // バインディングを作成する
            var bindingPath = new Binding("SelectedDate")
            {
                RelativeSource = new RelativeSource { AncestorType = typeof(DatePicker) },      // 同じコントロール同士での監視を行うための宣言
                ConverterParameter = new Tuple<DatePicker, string>(datePicker, GetDateFormat()),     // 基本フォーマットを保持する
                ConverterCulture = MainWindow.GetCulture(),     // コンバートに渡す CultureInfo を設定する
                StringFormat = GetDateFormat(),     // SelectedDate監視の文字列フォーマット
            };

            // テンプレート内のTextBoxの取得
            TextBox textBox = GetTemplateTextBox(datePicker);

            // PART_TextBox TextBox に対して監視対象の条件を適用する
            textBox.SetBinding(TextBox.TextProperty, bindingPath);
        }

        /// <summary>
        /// Only the exact value "西暦" gives the Gregorian pattern; any other Select_Reki value gives
        /// the 令和 pattern. Both patterns are among those that IsValidDate accepts.
        /// </summary>
        private static string GetDateFormat()
        {
            // 和暦選択で表示設定を変更
            if (MainWindow.Select_Reki == "西暦")
            {
                return "yyyy年MM月dd日";
            }
            else
            {
                return "令和yy年MM月dd日";
            }
        }

        // Textboxを取得する
        private static TextBox GetTemplateTextBox(Control control)
        {
            // The template is applied first so that FindName can locate PART_TextBox. A missing
            // part, or one that is not a TextBox, gives null.
            control.ApplyTemplate();
            return control?.Template?.FindName("PART_TextBox", control) as TextBox;
        }

        /// <summary>
        /// One row of the list that AddToCollection and MenuItem_Click edit, holding four string
        /// cells.
        /// </summary>
        public class SimpleClass
        {
            public string Jgy_01 { get; set; }
            public string Jgy_02 { get; set; }
            public string Jgy_03 { get; set; }
            public string Jgy_04 { get; set; }
        }

        /// <summary>
        /// Inserts a row with four empty cells. position must be from 0 to Count, or Insert throws.
        /// The same collection is returned.
        /// </summary>
        public static ObservableCollection<SimpleClass> AddToCollection(ObservableCollection<SimpleClass> SimpleCollection, int position)  //「試験方法その他の項目リスト」へ追加
        {
            SimpleCollection.Insert(position, new SimpleClass() { Jgy_01 = "", Jgy_02 = "", Jgy_03 = "", Jgy_04 = "" });
            return SimpleCollection;
        }

        /// <summary>
        /// Deletes the selected row or inserts a blank row above or below it, then renumbers the
        /// row headers. The action comes from the sender Button's name or the clicked MenuItem's
        /// name.
        /// </summary>
        public static void MenuItem_Click(ObservableCollection<SimpleClass> SimpleCollection, System.Windows.Controls.DataGrid dt_grd, object sender, RoutedEventArgs e) //行追加（上、下、削除）
        {
            if (dt_grd.SelectedItem == null)
            {
                System.Windows.MessageBox.Show("一つの行を選んでください。", "行選択エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            else
            {
                DataGridRow selected_row = (DataGridRow)dt_grd.ItemContainerGenerator.ContainerFromItem(dt_grd.SelectedItem);  //選択した行(DataGridRow)を取得　依存関係プロパティに他のプロパティにかかわらずターゲット プロパティの値が変わるか否かを把握するために，DependencyObject を ContainerFromItem Key DataGridRow

                string positionstr;
                Button buttonitem = sender as Button;
                if (buttonitem != null)
                {
                    // A button name with its first four characters removed, e.g. "btn_upper"
                    // becomes "upper".
                    positionstr = buttonitem.Name.Substring(4, buttonitem.Name.Length - 4);   // Button name 位置の合わせするため、行ボタン名から“btn_”を除去する
                }
                else
                {
                    MenuItem menuitem = e.OriginalSource as MenuItem;
                    positionstr = menuitem.Name;
                }

                if (positionstr == "delete")
                {
                    int? index = dt_grd.SelectedIndex;                                 //行を削除する前の行数をキープ
                    SimpleCollection.RemoveAt((int)index);
                    // After a delete, the same index stays selected, so the next row moves into
                    // the selection.
                    dt_grd.SelectedIndex = (int)index >= 0 ? (int)index : 0;
                    if (dt_grd.Items.Count == 0)                                       //一行項目もなければ追加 
                    {
                        // At least one row remains, so a later add still has a row to select.
                        AddToCollection(SimpleCollection, 0);
                    }
                }
                else
                {
                    // Adding stops at 33 rows.
                    if (dt_grd.Items.Count >= 33)                              //最大行数を超えないようにチェック
                    {
                        System.Windows.MessageBox.Show("行数が最大に達しています。" + Environment.NewLine + "これ以上行を追加できません。", "行追加エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // With the selected row at index 2, "upper" inserts at 2, pushing the
                    // selection down, and any other name inserts at 3.
                    int x = positionstr == "upper" ? selected_row.GetIndex() : (selected_row.GetIndex() + 1);     //上ボタン押下は現在行の位置に挿入　下ボタン押下は次に行に挿入
                    AddToCollection(SimpleCollection, x);                   //位置
                }
                RowHeaderSett(dt_grd);   //「試験方法その他の項目リスト」設定
            }
        }

        /// <summary>
        /// Numbers the row headers from 2, e.g. three rows get 2, 3 and 4. Items that have no
        /// generated row container are skipped and do not use up a number.
        /// </summary>
        public static void RowHeaderSett(System.Windows.Controls.DataGrid dataGrid)  //「試験方法その他の項目リスト」の行ヘッダー設定
        {
            int n = 2;              //「試験方法その他の項目リスト」の行は2行目から表示する
            foreach (var item in dataGrid.ItemsSource)
            {
                if (dataGrid.ItemContainerGenerator.ContainerFromItem(item) is DataGridRow)
                {
                    DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                    row.Header = n;
                    n++;
                }
            }
        }

        /// <summary>
        /// On each key release, text beyond Tag times two Shift_JIS bytes is cut, with each CRLF
        /// allowed two extra bytes. When the cut follows Back or Delete, a space is added after the
        /// cut text, and the caret moves to the end.
        /// </summary>
        public static void Txt_KeyUp(System.Windows.Controls.TextBox txtbox, Key key)   // 文字数制限　行の最後はスペースを入れる
        {
            // Tag holds the limit in characters; a null Tag converts to 0. Tag "10" gives 20
            // bytes.
            int maxbytes = Convert.ToInt32(txtbox.Tag) * 2; // Get total max length and convert to bytes length
            int tmpBytes = CheckOccurrences(txtbox.Text, "\r\n");
            // With one line break the limit becomes 22 bytes, so the break's own two bytes do not
            // use up the text limit.
            maxbytes += (tmpBytes * 2); // \r\n 2バイトで計算する

            Encoding enc = Encoding.GetEncoding(932); // 日本語は2バイトのエリアコード
            string strVal = GetSubstringByByte(txtbox.Text, enc, maxbytes); // この関数ではバイトの文字数を確認する

            if (txtbox.Text != strVal)  // if the max byte length is over then add space
            {
                switch (key)
                {
                    case Key.Back:
                    case Key.Delete:
                        txtbox.Text = strVal + " ";
                        break;
                    default:
                        txtbox.Text = strVal;
                        break;
                }

                // Move the cursor pointer/focus the last place
                txtbox.SelectionStart = txtbox.Text.Length;
            }
        }

        /// <summary>
        /// Applies the same byte limit as Txt_KeyUp when focus leaves, but only cuts, with no added
        /// space.
        /// </summary>
        public static void Txt_LostFocus(System.Windows.Controls.TextBox txtbox)    // 文字数制限
        {
            int maxbytes = Convert.ToInt32(txtbox.Tag) * 2; // Get total max length and convert to bytes length
            int tmpBytes = CheckOccurrences(txtbox.Text, "\r\n");
            maxbytes += (tmpBytes * 2); // \r\n 2バイトで計算する

            Encoding enc = Encoding.GetEncoding(932); // 日本語は2バイトのエリアコード
            string strVal = GetSubstringByByte(txtbox.Text, enc, maxbytes); // この関数ではバイトの文字数を確認する

            if (txtbox.Text != strVal)  // if the max byte length is over then cut
            {
                txtbox.Text = strVal;

                // Move the cursor pointer/focus the last place
                txtbox.SelectionStart = txtbox.Text.Length;
            }
        }

        /// <summary>
        /// Counts non-overlapping matches, e.g. "a\r\nb\r\n" has 2 matches of "\r\n". An empty
        /// pattern would not advance pos.
        /// </summary>
        public static int CheckOccurrences(string str1, string pattern)
        {
            int cnt = 0;
            int pos = 0;
            while ((pos = str1.IndexOf(pattern, pos)) != -1)
            {
                pos += pattern.Length;
                cnt++;
            }
            return cnt;
        }

        /// <summary>
        /// Returns the longest prefix whose encoded length fits within size bytes, without
        /// splitting a two-byte character.
        /// </summary>
        public static string GetSubstringByByte(string value, Encoding encoding, int size)  // 受入指摘事項　文字列の長さをチェックし、利用可能なすべての文字をバイト単位で入手する
        {
            // Text that already fits is returned as it is.
            if (encoding.GetByteCount(value) <= size)
            {
                return value;
            }
            byte[] encodingBytes = encoding.GetBytes(value);
            // 2バイト文字の途中で切れた場合はその文字を含めない（flush しないデコーダは途中のバイトを出力しない）
            char[] chars = new char[size];
            // A decoder call that does not flush holds back a trailing lead byte. For Shift_JIS
            // "あい" (4 bytes) with size 3, only あ is returned. size chars are enough because each
            // char needs at least one byte.
            return new string(chars, 0, encoding.GetDecoder().GetChars(encodingBytes, 0, size, chars, 0, false));
        }

        // 木型／試験治工具等使用リストにて対象場所号詰めを行った場合
        public static void ChangeHosyuKey(int index, int new_index)
        {
            // Moves each of the five keys of row index, when present, to the same key for
            // new_index; index 5 to 4 turns "txt_jgy_05_01" into "txt_jgy_04_01". When shifting
            // several rows, each target should be moved out before it is reused.
            var value = "";
            if (Wk_btn.ContainsKey("txt_jgy_" + index.ToString("00") + "_01"))
            {
                value = Wk_btn["txt_jgy_" + index.ToString("00") + "_01"];
                Wk_btn.Remove("txt_jgy_" + index.ToString("00") + "_01");
                AddValueToDic("txt_jgy_" + new_index.ToString("00") + "_01", value);
            }
            if (Wk_btn.ContainsKey("txt_jgy_" + index.ToString("00") + "_02"))
            {
                value = Wk_btn["txt_jgy_" + index.ToString("00") + "_02"];
                Wk_btn.Remove("txt_jgy_" + index.ToString("00") + "_02");
                AddValueToDic("txt_jgy_" + new_index.ToString("00") + "_02", value);
            }
            if (Wk_btn.ContainsKey("txt_jgy_" + index.ToString("00") + "_03_dtp"))
            {
                value = Wk_btn["txt_jgy_" + index.ToString("00") + "_03_dtp"];
                Wk_btn.Remove("txt_jgy_" + index.ToString("00") + "_03_dtp");
                AddValueToDic("txt_jgy_" + new_index.ToString("00") + "_03_dtp", value);
            }
            if (Wk_btn.ContainsKey("txt_jgy_" + index.ToString("00") + "_03_dtp_rpt"))
            {
                value = Wk_btn["txt_jgy_" + index.ToString("00") + "_03_dtp_rpt"];
                Wk_btn.Remove("txt_jgy_" + index.ToString("00") + "_03_dtp_rpt");
                AddValueToDic("txt_jgy_" + new_index.ToString("00") + "_03_dtp_rpt", value);
            }
            if (Wk_btn.ContainsKey("txt_jgy_" + index.ToString("00") + "_04"))
            {
                value = Wk_btn["txt_jgy_" + index.ToString("00") + "_04"];
                Wk_btn.Remove("txt_jgy_" + index.ToString("00") + "_04");
                AddValueToDic("txt_jgy_" + new_index.ToString("00") + "_04", value);
            }
        }
    }
}
