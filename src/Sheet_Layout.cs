/*
 * Arranges screen parts that already exist into grid rows and columns, and never changes their
 * names or parents. Root splits the window grid into a tab row above and a row of side-by-side
 * controls below. For each tab whose content is a ScrollViewer holding a Grid, Root passes that
 * grid to Sheet. Sheet gives each run of parts with the same key its own row, and sends any grid
 * inside a Border to Line, which lines the grid's children up left to right. Fit gives an input
 * box a minimum width so it can still be seen when empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace renbevia
{
    /// <summary>
    /// コードで作成する検査記録表画面の簡易配置（Sheet_View で作成した画面部品の行・列だけを決める）
    /// 部品の親子関係・名前は変えない
    /// </summary>
    public static class Sheet_Layout
    {
        /// <summary>
        /// 画面全体：上にタブ、下にボタン・メッセージを横に並べる
        /// </summary>
        public static void Root(Grid root)
        {
            // Row 0 takes the remaining height for the TabControl, which is given no row and so
            // stays in row 0. Row 1 sizes to the buttons and message placed below.
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            int col = 0;
            foreach (UIElement child in root.Children)
            {
                if (child is TabControl tbc)
                {
                    // The span is the child count, which is never less than the columns this loop
                    // adds. For example, a tab plus 3 other children gives 3 auto columns, 1 star
                    // column and a span of 4.
                    Grid.SetColumnSpan(tbc, root.Children.Count);
                    foreach (object item in tbc.Items)
                    {
                        if (item is TabItem tbi && tbi.Content is ScrollViewer scroll && scroll.Content is Grid grd)
                        {
                            scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                            Sheet(grd);
                        }
                    }
                    // The tab is not counted in col, so the first non-tab child gets column 0.
                    continue;
                }
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                Grid.SetRow(child, 1);
                Grid.SetColumn(child, col++);
            }
            // タブを画面の幅にする列（XAMLの画面と同じく横にスクロール）
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }

        /// <summary>
        /// タブの中のグリッド：点検項目（枠付きグリッド grd_*_border あり）は項目番号ごとに1行、それ以外は部品ごとに1行
        /// </summary>
        public static void Sheet(Grid grd)
        {
            // This is true if any Border's name starts with "grd_". In that case rows are grouped
            // by item number instead of by whole name.
            bool items = false;
            foreach (UIElement child in grd.Children)
            {
                items |= child is Border border && border.Name.StartsWith("grd_");
            }
            string key = null;
            int row = -1;
            int col = 0;
            foreach (UIElement child in grd.Children)
            {
                string name = (child as FrameworkElement).Name;
                // Characters 4 to 9 are the item part of the name. For example,
                // "grd_abc_01_border" and "btn_abc_01_02" both give "abc_01" and share a row. A
                // name shorter than 10 characters, or a sheet without item borders, uses the whole
                // name as the key.
                string wk_key = items && name.Length >= 10 ? name.Substring(4, 6) : name;
                // The key is compared only with the previous child, so a key that comes back after
                // a different one starts a new row. The first child always starts row 0 because
                // key begins as null.
                if (wk_key != key)
                {
                    key = wk_key;
                    row++;
                    col = 0;
                    grd.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }
                // Only enough auto columns are added to reach the widest row.
                while (grd.ColumnDefinitions.Count <= col)
                {
                    grd.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                }
                Grid.SetRow(child, row);
                Grid.SetColumn(child, col++);
                Fit(child);
                if (child is Border border && border.Child is Grid inner)
                {
                    Line(inner);
                }
            }
        }

        /// <summary>
        /// 枠付きグリッドの中：左から順に並べる
        /// </summary>
        private static void Line(Grid grd)
        {
            int col = 0;
            foreach (UIElement child in grd.Children)
            {
                // One auto column is added per child, and no rows are set, so every child sits in
                // row 0.
                grd.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                Grid.SetColumn(child, col++);
                Fit(child);
            }
        }

        /// <summary>
        /// 空の入力欄が見えなくならないよう最小幅を付ける
        /// </summary>
        private static void Fit(UIElement child)
        {
            // The 80 is applied only while MinWidth is still 0, the WPF default, so any minimum
            // set beforehand is kept.
            if ((child is TextBox || child is ComboBox || child is DatePicker) && ((FrameworkElement)child).MinWidth == 0)
            {
                ((FrameworkElement)child).MinWidth = 80;
            }
        }
    }
}
