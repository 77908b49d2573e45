/*
 * Static helpers for a data-entry window: they size each tab's scroll area to the screen, build
 * two error summaries from combo boxes and their related check buttons, show or clear an error
 * banner, record the chosen engine radio button, and format dates in Western or Japanese era
 * style. ShowErrList first refreshes Wk_btn through GetValueOfEle, then reads that dictionary and
 * ChkDicVal. ShowErrList and Check_EngType write their results back through AddValueToDic under
 * control names.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Documents;
using System.Diagnostics.Eventing.Reader;
using Drawing = System.Drawing;

namespace renbevia
{
    public partial class Main_cls : Window
    {
        #region 画面スクロール調整
        /// <summary>
        /// 画面スクロール調整
        /// </summary>
        public static void SetScrollHeight(Window cls)
        {
            TabControl tbc_0001 = (TabControl)cls.FindName("tbc_0001");

            foreach (TabItem ti in tbc_0001.Items)
            {
                // The last four characters of each tab name pick its ScrollViewer; for example, a
                // tab named ti_0003 maps to scroll_0003. A tab name shorter than four characters
                // makes Substring throw.
                string val = "scroll_" + ti.Name.Substring(ti.Name.Length - 4, 4);
                ScrollViewer wk_sc = (ScrollViewer)cls.FindName(val);
                switch (MainWindow.Input_type)
                {
                    case "SR-HL":
                    case "SR-HT":
                    case "SR-KJ":
                    case "SR-FB":
                    case "SR-KB1":
                    case "SR-KB3":
                    case "SR-OB1":
                    case "SR-OB3":
                        // The listed input types get 24 pixels less height than the rest; on a
                        // 1080-pixel-high screen that is 810 against 834. Setting MinHeight and
                        // MaxHeight to the same value pins the height.
                        wk_sc.MaxHeight = SystemParameters.PrimaryScreenHeight - 270;
                        wk_sc.MinHeight = SystemParameters.PrimaryScreenHeight - 270;
                        break;
                    default:
                        wk_sc.MaxHeight = SystemParameters.PrimaryScreenHeight - 246;
                        wk_sc.MinHeight = SystemParameters.PrimaryScreenHeight - 246;
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// ABC入力チェック
        /// </summary>
        public static bool ABC_Error(Window cls)
        {
            //戻り値
            bool result = true;

            return result;
        }

        /// <summary>
        /// 判定結果と誤謬欠落事項表示
        /// </summary>
        public static void ShowErrList(Window cls)
        {
            // Refreshes Wk_btn before the loop below reads it.
            GetValueOfEle(cls);
            List<int> intList6 = new List<int>();
            List<int> intList7 = new List<int>();
            List<string> strList6 = new List<string>();
            List<string> strList7 = new List<string>();

            // Keys are read by position: in a key shaped like cmb_aaa_bb_52, characters 4 to 10
            // (aaa_bb_) name the group and characters 10 to 12 must be _52.
            foreach (KeyValuePair<string, string> cmb in Wk_btn)
            {
                //選択コンボボックスの場合は処理対象とする
                if (cmb.Key.StartsWith("cmb_") && cmb.Key.Substring(10, 3) == "_52" && cmb.Value != "8")         //追加、修正のみチェック
                {
                    //ボタンのインデックス名を取得する
                    string strWk = "btn_" + cmb.Key.Substring(4, 7);

                    //申告者本人確認欄のチェックボックスの値を順に取得していき、項目名(ラベルのコンテンツ)を取得する。
                    prt_active = cls;
                    string value = "";
                    for (int i = 1; i < 10; i++)
                    {
                        // Builds btn_aaa_bb_01_ksh through btn_aaa_bb_09_ksh. For each checked
                        // button, only the first Label inside its Grid contributes text, with line
                        // breaks removed and followed by the 、 separator.
                        string key = strWk + string.Format("{0:00}", i) + "_ksh";
                        if (ChkDicVal(key, "2", true)) //2：チェック状態が選択されてたら
                        {
                            //ボタンのインスタンスが理解できないので、親オブジェクトから検索してキャストする。
                            Button wkBtn = (Button)prt_active.FindName(key);
                            //ラベルのコンテンツが抽出できたら数珠つなぎにして呼出元に文字列を返す。
                            if (wkBtn != null)
                            {
                                foreach (object obj in ((Grid)wkBtn.Content).Children)
                                {
                                    if (obj is Label label)
                                    {
                                        value += label.Content.ToString().Replace("\r", "").Replace("\n", "") + "、";
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //末尾の区切り文字を削除
                    if (value.Length > 0)
                    {
                        value = value.Substring(0, value.Length - 1);
                    }

                    // A combo value of 0 takes the else branch, and its result goes to the second
                    // pair of lists; any other value except 8 goes to the first pair. Numeric tags
                    // are collected as IDs, and other tags become messages with the joined label
                    // text appended.
                    if (cmb.Value != "0")
                    {
                        //コンボボックスが発見できたら
                        ComboBox wkCmb = (ComboBox)cls.FindName(cmb.Key);
                        if (wkCmb != null)
                        {
                            //タグからエラーID取得
                            int integerWk;
                            string WK_ERR_ID = wkCmb.Tag.ToString();
                            //取得エラーIDが数値の場合、integer型のリストに保存する。
                            if (Int32.TryParse(WK_ERR_ID, out integerWk))
                            {
                                intList6.Add(int.Parse(wkCmb.Tag.ToString()));
                            }
                            else //文字列なら、エラーメッセージとしてstring型のリストに保存する。
                            {
                                strList6.Add(wkCmb.Tag.ToString() + value);
                            }
                        }
                    }
                    else
                    {
                        //ボタンのインデックス名を取得する
                        string strWk_2 = cmb.Key;
                        // Replace swaps every occurrence of cmb in the key, not just the prefix.
                        strWk_2 = strWk_2.Replace("cmb", "btn");
                        //項番を選択されている項目の項番から「すべて選択」の項番に変更する。
                        string strWk_3 = strWk_2.Substring(4, 9);
                        // For btn_aaa_bb_52, this turns aaa_bb_52 into aaa_bb_51, giving
                        // btn_aaa_bb_51. The state of that button decides whether this entry is
                        // listed.
                        string strWk_4 = strWk_2.Substring(4, 7) + "51";
                        strWk_2 = strWk_2.Replace(strWk_3, strWk_4);

                        //値が「未入力」を指す場合は、取引金融情報の「すべて」を指すボタンを探し、値を取得する。
                        if (ChkDicVal(strWk_2, "1", true)) //1：チェック状態が未チェックなら
                        {
                            ComboBox wkCmb = (ComboBox)cls.FindName(cmb.Key);
                            if (wkCmb != null)
                            {
                                int integerWk;
                                string WK_ERR_ID = wkCmb.Tag.ToString();
                                //取得エラーIDが数値の場合、integer型のリストに保存する。
                                if (Int32.TryParse(WK_ERR_ID, out integerWk))
                                {
                                    intList7.Add(int.Parse(wkCmb.Tag.ToString()));
                                }
                                else //文字列なら、エラーメッセージとしてstring型のリストに保存する。
                                {
                                    strList7.Add(wkCmb.Tag.ToString() + value);
                                }

                            }
                        }
                    }
                }
            }

            //テキストボックスのイネーブルの状態を検知し、true以外ならtrueに変更する。
            TextBox txtWk = (TextBox)cls.FindName("txt_jgy_01_02");
            TextBox txtWk2 = (TextBox)cls.FindName("txt_jgy_01_03");
            // Both boxes stay enabled but read-only, so the summaries can be seen and selected yet
            // not edited.
            txtWk.IsEnabled = true;
            txtWk.IsReadOnly = true;
            txtWk2.IsEnabled = true;
            txtWk2.IsReadOnly = true;

            //空文字削除
            while (strList7.Contains(""))
            {
                // Empty entries arise when a tag and the label text are both empty. They must be
                // removed before the loops below, which call Substring(0, 1) and would throw on an
                // empty string.
                strList7.Remove("");
            }
            while (strList6.Contains(""))
            {
                strList6.Remove("");
            }

            //リストをソートする
            intList6.Sort();
            // Integers sort numerically, so 3 precedes 12; strings use the current culture's
            // comparison.
            strList6.Sort();
            intList7.Sort();
            strList7.Sort();

            // Sorting happens before the prefix is stripped, so order follows the original tag
            // text. A full-width space becomes an ASCII space, and one leading 0 or A is dropped;
            // for example, A料金 becomes 料金.
            for (int pos = 0; pos < strList6.Count; pos++)
            {
                strList6[pos] = strList6[pos].Replace("　", " ");
                if (strList6[pos].Substring(0, 1) == "0" || strList6[pos].Substring(0, 1) == "A")
                {
                    strList6[pos] = strList6[pos].Substring(1, strList6[pos].Length - 1);
                }
            }
            // Applies the same normalisation to the list shown in txt_jgy_01_02.
            for (int pos = 0; pos < strList7.Count; pos++)
            {
                strList7[pos] = strList7[pos].Replace("　", " ");
                if (strList7[pos].Substring(0, 1) == "0" || strList7[pos].Substring(0, 1) == "A")
                {
                    strList7[pos] = strList7[pos].Substring(1, strList7[pos].Length - 1);
                }
            }

            //テキストボックスにエラーリストを表示する。
            txtWk.Text = strList7.Any() ? string.Join(", ", strList7.ToArray()) + ", " + string.Join(", ", intList7.ToArray())
                                     : string.Join(", ", intList7.ToArray());
            // Messages come first, then IDs; for instance, messages [X] and IDs [3, 12] give X, 3,
            // 12. The second pair of lists fills txt_jgy_01_02, and the first pair fills
            // txt_jgy_01_03.
            txtWk2.Text = strList6.Any() ? string.Join(", ", strList6.ToArray()) + ", " + string.Join(", ", intList6.ToArray())
                                     : string.Join(", ", intList6.ToArray());

            //テキストボックスの値をディクショナリに保存する
            AddValueToDic("txt_jgy_01_02", txtWk.Text);
            // Writes both summaries back through AddValueToDic, keyed by the text boxes' names.
            AddValueToDic("txt_jgy_01_03", txtWk2.Text);
        }

        /// <summary>
        /// エラーメッセージ表示（true：入力エラーあり、false：エラーなし）
        /// </summary>
        public static void ShowErrMsg(bool err, Window cls)
        {
            Label lbl_errmessage = (Label)cls.FindName("lbl_errmessage");
            lbl_errmessage.Content = err ? "未入力・未チェックの項目があります。赤色の項目を確認してください。" : "";
            // The style resource key follows the same flag. FindResource throws if neither the
            // window resources nor the application resources define it.
            lbl_errmessage.Style = cls.FindResource(err ? "ErrMsg" : "NmlMsg") as Style;
        }

        /// <summary>
        /// エンジン種別（stp_elecControl のラジオボタン）の選択を検査項目に反映
        /// </summary>
        public static void Check_EngType(Window cls)
        {
            StackPanel stp = (StackPanel)cls.FindName("stp_elecControl");
            // If the panel is missing, the method returns without calling AddValueToDic.
            if (stp == null)
            {
                return;
            }

            string engType = "";
            foreach (RadioButton rdo in stp.Children.OfType<RadioButton>())
            {
                // If several radio buttons are checked, the last one wins; if none is checked, the
                // empty string is stored. A null IsChecked counts as unchecked.
                engType = rdo.IsChecked.GetValueOrDefault() ? rdo.Content.ToString() : engType;
            }
            // The value is keyed by the panel's own name, stp_elecControl.
            AddValueToDic(stp.Name, engType);
        }

        /// <summary>
        /// 日付を文字列で返却
        /// </summary>
        public static string Dtp_Change(DateTime target)
        {
            string result; // 戻り値
            // Any time after this instant, such as 2019-05-01 00:00, takes the Reiwa branch;
            // 2019-04-30 12:00 falls through to the era-name format.
            DateTime reiwaDay = new DateTime(2019, 4, 30, 23, 59, 59); // 令和開始日

            // Only the exact string 西暦 selects Western dates; any other value gives Japanese-era
            // text. In the era formats, gg and yy are filled from the current culture's calendar,
            // while 令和 in the second format is literal text.
            if (MainWindow.Select_Reki == "西暦")
            {
                //西暦表記
                result = target.ToString("yyyy年MM月dd日");
            }
            else if (target > reiwaDay)
            {
                //令和表記
                result = target.ToString("令和yy年MM月dd日");
            }
            else
            {
                //和暦表記
                result = target.ToString("ggyy年MM月dd日");
            }
            return result;
        }
    }
}
