/*
 * Shows heading records in a WPF grid so the user can pick one, with the title-bar system menu
 * removed. Before the window is constructed, the static keylist and biglist must already be
 * filled. The constructor uses the first row of keylist as the column names, adds each non-empty,
 * non-duplicate biglist row as a dynamic object, and sorts the grid by name and by previous
 * inspection date. On selection, the displayed cell text of the chosen row goes to
 * Main_cls.SetHyodaiData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interop;

namespace renbevia
{
    /// <summary>
    /// Hyodai_Menu.xaml の相互作用ロジック
    /// </summary>
    public partial class Hyodai_Menu : Window
    {
        /// <summary>
        /// These are the Win32 index of the window style and the system-menu flag. Clearing the
        /// flag removes the title-bar menu and its close button.
        /// </summary>
        const int GWL_STYLE = -16;
        const int WS_SYSMENU = 0x00010000;
        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        //表題部AXISデータ
        public static List<List<string>> keylist;
        //表題部明細データ
        public static List<List<string>> biglist;
        //表題部のKEYと明細データ用テーブル
        public static DataTable dt;
        //表題部明細データ ソート後
        public static List<List<string>> sorted_biglist;
        //重複チェック用
        public static List<string> mergeList;

        /// <summary>
        /// The window handle only exists from this point on, so the style change is made here and
        /// not in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            var hwnd = new WindowInteropHelper(this).Handle;
            var style = GetWindowLong(hwnd, GWL_STYLE);
            style &= ~(WS_SYSMENU);
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        public Hyodai_Menu()
        {
            // The duplicate list is reset for each new window, so duplicates are only checked
            // within this window's rows. dt is kept if it was already set.
            mergeList = new List<string>();
            sorted_biglist = new List<List<string>>() { };
            dt = dt == null ? new System.Data.DataTable() : dt;

            InitializeComponent();

            // keylist[0] must exist. Each name in it serves both as the header and as the binding
            // path, which matches the property keys set below.
            foreach (var col in keylist[0])
            {
                DataGridTextColumn column = new DataGridTextColumn();
                column.Header = col.ToString();
                column.Binding = new Binding(col.ToString());
                dt_grd.Columns.Add(column);
            }

            foreach (var line in biglist)
            {
                if (line.Count != 0)
                {
                    // The key joins every field except those at indexes 12 and 14, each followed
                    // by "###". For example, fields a and b give "a###b###", so rows that differ
                    // only at 12 or 14 are dropped as duplicates.
                    var d = "";
                    int iddd = 0;
                    foreach (var word in line.ToList())
                    {
                        switch (iddd)
                        {
                            case 12: break;
                            case 14: break;
                            default:
                                d = d + word + "###";
                                break;
                        }
                        iddd++;
                    }
                    if (!mergeList.Contains(d))
                    {
                        mergeList.Add(d);

                        dynamic exObject = new ExpandoObject();
                        foreach (var key in keylist[0])
                        {
                            var i = 0;
                            // Field i is stored under the i-th column name, stopping after 15
                            // fields. keylist[0] therefore needs at least as many names as fields
                            // copied.
                            foreach (var word in line.ToList())
                            {
                                if (i >= 15)
                                {
                                    break;
                                }
                                ((IDictionary<string, object>)exObject)[keylist[0][i]] = word;
                                i++;
                            }
                        }
                        dt_grd.Items.Add(exObject);
                    }
                }
            }
            // These sort keys must be among the column names, or the rows carry no such property.
            dt_grd.Items.SortDescriptions.Add(new SortDescription("氏名又は名称", ListSortDirection.Ascending));
            dt_grd.Items.SortDescriptions.Add(new SortDescription("前回検査年月日", ListSortDirection.Descending));

            this.WindowState = WindowState.Maximized;
        }

        // キャンセルボタン押下
        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btn_select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //行が選択されていない場合、メッセージダイアログ表示し終了する
                if (this.dt_grd.SelectedIndex >= 0)
                {
                    List<string> line = new List<string>();
                    // Scrolling the row into view realizes its container. With a virtualized grid,
                    // ContainerFromIndex can return null for an off-screen row.
                    this.dt_grd.UpdateLayout();
                    this.dt_grd.ScrollIntoView(this.dt_grd.Items[dt_grd.SelectedIndex]);
                    DataGridRow dgrow = (DataGridRow)dt_grd.ItemContainerGenerator.ContainerFromIndex(dt_grd.SelectedIndex);
                    foreach (DataGridTextColumn column in dt_grd.Columns)
                    {
                        // Only text cells are read, in column order, so the list follows the
                        // keylist[0] order.
                        if (column.GetCellContent(dgrow) is TextBlock)
                        {
                            TextBlock cellContent = column.GetCellContent(dgrow) as TextBlock;
                            line.Add(cellContent.Text);
                        }
                    }
                    if (line.Count != 0)
                    {
                        Main_cls.SetHyodaiData(line);
                    }

                    System.Windows.MessageBox.Show("表題部の取込が完了しました。"
                        , "表題部取込完了"
                        , MessageBoxButton.OK
                        , MessageBoxImage.Information);

                    Close();
                }
                else
                {
                    System.Windows.MessageBox.Show("一行を選択してください。");
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception and keeps its original stack trace.
                throw;
            }
        }
    }
}
