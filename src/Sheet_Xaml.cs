/*
 * Prepares the parts of a XAML-built window in one pass over its logical tree. Elements walks the
 * tree depth first, and Init adjusts each part by its name pattern. Check buttons get their
 * content wrapped as a Grid holding a Label. Repair-category combos get the given items, the
 * drop-down handler and a number in tree order. The branch combo gets its items, unnamed tab grids
 * are handed to Sheet_Layout.Sheet, and listed text boxes get a maximum length as their Tag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace renbevia
{
    /// <summary>
    /// XAMLで作成した検査記録表画面（SR_FHD, SR_ES, SR_ENG, SR_FV, SR_FHH, SR_EB, SR_ETC, SR_EL）の画面部品の初期設定
    /// Main_clsが読む値（チェックボタンのグリッド＞ラベル、改修区分コンボボックスの項目とタグ、テキストボックスの最大文字数）を設定する
    /// </summary>
    public static class Sheet_Xaml
    {
        /// <summary>
        /// 表題部一覧から取込むテキストボックスの最大文字数（GetDataByMaxlengthの桁数、取込先はSetHyodaiData）
        /// SR-ECC、SR-EHC、SR-ETC、SR-ENG、SR-EB
        /// </summary>
        private static readonly Dictionary<string, int> Hyo_len_ecc = new Dictionary<string, int>
        {
            { "txt_hyo_01_06", 50 }, { "txt_hyo_01_01", 30 }, { "txt_hyo_01_02", 20 }, { "txt_hyo_01_15", 20 },
            { "txt_hyo_01_16", 10 }, { "txt_hyo_01_03", 10 }, { "txt_hyo_01_05", 5 }, { "txt_hyo_01_08", 50 },
            { "txt_hyo_01_14", 50 }, { "txt_hyo_01_07", 20 }
        };

        /// <summary>
        /// 表題部一覧から取込むテキストボックスの最大文字数（上記以外の機種）
        /// </summary>
        private static readonly Dictionary<string, int> Hyo_len = new Dictionary<string, int>
        {
            { "txt_hyo_01_06", 50 }, { "txt_hyo_01_01", 30 }, { "txt_hyo_01_03", 20 }, { "txt_hyo_01_15", 20 },
            { "txt_hyo_01_02", 10 }, { "txt_hyo_01_17", 10 }, { "txt_hyo_01_04", 6 }, { "txt_hyo_01_16", 5 },
            { "txt_hyo_01_08", 50 }, { "txt_hyo_01_14", 50 }, { "txt_hyo_01_07", 20 }
        };

        /// <summary>
        /// 画面部品の初期設定（InitializeComponentの後に呼ぶ）
        /// </summary>
        /// <param name="wnd">検査記録表画面</param>
        /// <param name="kaishu">改修区分（cmb_*_52の項目）</param>
        /// <param name="shibu">支部（cmb_hyo_01_21の項目）</param>
        /// <param name="ecc">表題部一覧の取込先がSR-ECCと同じ機種ならtrue</param>
        /// <param name="dropDownClosed">cmb_*_52のドロップダウンクローズ時の処理（画面で未設定の場合）</param>
        public static void Init(Window wnd, IDictionary kaishu, IDictionary shibu, bool ecc, System.EventHandler dropDownClosed)
        {
            // err_id counts every matching "_52" combo in tree order, starting at 1. It increases
            // even when a combo keeps a Tag set in XAML, so each number reflects the combo's
            // position.
            int err_id = 0;
            foreach (FrameworkElement ele in Elements(wnd))
            {
                // チェックボタン・判定ボタン：内容はグリッド＞ラベル（項目名）
                if (ele is Button btn && Regex.IsMatch(btn.Name, @"^btn_[a-z]{3}_\d\d_\d\d(_ksh|_k\d\d)?$") && !(btn.Content is Grid))
                {
                    if (btn.Content == null || btn.Content is string)
                    {
                        Grid grd = new Grid();
                        // Characters 11 and 12 are the second number pair. For example,
                        // "btn_abc_01_02" gives "02". Only empty or string content is wrapped, and
                        // other kinds of content are left as they are.
                        grd.Children.Add(new Label { Content = btn.Content ?? btn.Name.Substring(11, 2) });
                        btn.Content = grd;
                    }
                }

                if (ele is ComboBox cmb)
                {
                    // 改修区分：項目は改修区分、タグはエラーID（照合番号）
                    if (Regex.IsMatch(cmb.Name, @"^cmb_[a-z]{3}_\d\d_52(_k\d\d)?$"))
                    {
                        if (cmb.ItemsSource == null)
                        {
                            // WPF throws when ItemsSource is set while Items already holds
                            // entries. Items typed in XAML are therefore cleared first.
                            cmb.Items.Clear();
                        }
                        cmb.ItemsSource = kaishu;
                        cmb.DisplayMemberPath = "Value";
                        cmb.SelectedValuePath = "Key";
                        if (dropDownClosed != null)
                        {
                            cmb.DropDownClosed += dropDownClosed;
                        }
                        err_id++;
                        if (cmb.Tag == null)
                        {
                            cmb.Tag = err_id;
                        }
                    }
                    // 支部
                    if (cmb.Name == "cmb_hyo_01_21" && cmb.Items.Count == 0)
                    {
                        cmb.ItemsSource = shibu;
                        cmb.DisplayMemberPath = "Value";
                        cmb.SelectedValuePath = "Key";
                    }
                }

                // 部品が直接並ぶタブのグリッド（行の指定なし）：簡易配置
                if (ele is Grid sec && Regex.IsMatch(sec.Name, @"^grd_[a-z]{3}$") && sec.RowDefinitions.Count == 0)
                {
                    Sheet_Layout.Sheet(sec);
                }

                // 表題部一覧から取込むテキストボックスの最大文字数
                if (ele is TextBox txt && (ecc ? Hyo_len_ecc : Hyo_len).ContainsKey(txt.Name))
                {
                    // This overwrites any Tag the box already had. The table is chosen by ecc on
                    // each check.
                    txt.Tag = (ecc ? Hyo_len_ecc : Hyo_len)[txt.Name];
                }
            }
        }

        /// <summary>
        /// 画面の部品を順に取得（論理ツリー）
        /// </summary>
        private static IEnumerable<FrameworkElement> Elements(DependencyObject parent)
        {
            // Only FrameworkElement children are returned and descended into. A child that is not
            // a FrameworkElement is skipped, and nothing beneath it is visited. The walk is lazy,
            // so each parent is yielded before its children are read.
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                if (child is FrameworkElement ele)
                {
                    yield return ele;
                    foreach (FrameworkElement ele2 in Elements(ele))
                    {
                        yield return ele2;
                    }
                }
            }
        }
    }
}
