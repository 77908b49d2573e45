/*
 * Builds screen parts in code and names each one, then places it in its parent. Named and Put
 * register every named part with the window, so later lookups by name find it. Tab, Box, Stp and
 * CmbBox produce the nesting that Sheet_Layout expects: a tab holds a ScrollViewer, which holds a
 * Grid, and each box is a Border named "name_border" around its inner part. Dt_grd builds a
 * work-record DataGrid through Jgy_Columns and adds a three-entry context menu whose clicks all go
 * to one handler.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace renbevia
{
    /// <summary>
    /// コードで作成する検査記録表画面（SR_GR, SR_GG, SR_OB1, SR_ECC, SR_KB3）の画面部品作成処理
    /// SR_LR.xaml.cs の作成処理と同じ作り方（名前を付けて画面に登録し、名前どおりの親に置く）
    /// </summary>
    public static class Sheet_View
    {
        /// <summary>
        /// 名前を付けて画面に登録する
        /// </summary>
        public static T Named<T>(Window wnd, string name, T element) where T : FrameworkElement
        {
            element.Name = name;
            // WPF name scopes throw when the same name is registered twice, so each name must be
            // unique within the window.
            wnd.RegisterName(name, element);
            return element;
        }

        /// <summary>
        /// 名前を付けて親パネルに追加する
        /// </summary>
        public static T Put<T>(Window wnd, Panel parent, string name, T element) where T : FrameworkElement
        {
            parent.Children.Add(Named(wnd, name, element));
            return element;
        }

        /// <summary>
        /// タブ（タブ ＞ スクロール ＞ グリッド）の作成　見出しはGrd_listのキー
        /// </summary>
        public static Grid Tab(Window wnd, TabControl tbc, string tabName, string scrollName, string gridName, string header)
        {
            // All three parts are registered by name. Sheet_Layout.Root only lays out a tab whose
            // Content is this ScrollViewer and whose ScrollViewer holds this Grid.
            TabItem tab = Named(wnd, tabName, new TabItem());
            ScrollViewer scroll = Named(wnd, scrollName, new ScrollViewer());
            Grid grd = Named(wnd, gridName, new Grid());
            tab.Header = new Label { Content = header };
            scroll.Content = grd;
            tab.Content = scroll;
            tbc.Items.Add(tab);
            return grd;
        }

        /// <summary>
        /// 枠付きグリッドの作成（名前_border ＞ グリッド）
        /// </summary>
        public static Grid Box(Window wnd, Panel parent, string name)
        {
            // With a name such as "grd_xxx_nn", the border's name starts with "grd_" and its Child
            // is a Grid. This is what makes Sheet_Layout.Sheet group rows by item and pass the
            // grid to Line.
            Border border = Put(wnd, parent, name + "_border", new Border());
            Grid grd = Named(wnd, name, new Grid());
            border.Child = grd;
            return grd;
        }

        /// <summary>
        /// 枠付きグリッドの作成（枠も返す）
        /// </summary>
        public static Grid Box(Window wnd, Panel parent, string name, out Border border)
        {
            Grid grd = Box(wnd, parent, name);
            // The earlier Box call set this grid as the Border's Child, so Parent is that Border.
            border = (Border)grd.Parent;
            return grd;
        }

        /// <summary>
        /// 枠付きスタックパネル（エンジン種別のラジオボタン）の作成
        /// </summary>
        public static StackPanel Stp(Window wnd, Panel parent, string name, out Border border, RoutedEventHandler click, params string[] items)
        {
            border = Put(wnd, parent, name + "_border", new Border());
            StackPanel stp = Named(wnd, name, new StackPanel { Orientation = Orientation.Horizontal });
            foreach (string item in items)
            {
                // The radio buttons get no name, and all of them share the one click handler. With
                // no GroupName set, WPF groups radio buttons by their parent panel, so only one in
                // this panel can be checked.
                RadioButton rdo = new RadioButton { Content = item };
                rdo.Click += click;
                stp.Children.Add(rdo);
            }
            border.Child = stp;
            return stp;
        }

        /// <summary>
        /// ボタンの作成　内容はグリッド＞ラベル（項目名）
        /// </summary>
        public static Button Btn(Window wnd, Panel parent, string name, string label, RoutedEventHandler click)
        {
            Button btn = Put(wnd, parent, name, new Button());
            if (label != null)
            {
                // The Grid holding a Label matches the button content that Sheet_Xaml.Init gives
                // XAML check buttons. A null label leaves the button with no content.
                Grid grd = new Grid();
                grd.Children.Add(new Label { Content = label });
                btn.Content = grd;
            }
            if (click != null)
            {
                btn.Click += click;
            }
            return btn;
        }

        /// <summary>
        /// テキストボックスの作成　タグは最大文字数
        /// </summary>
        public static TextBox Txt(Window wnd, Panel parent, string name, int length)
        {
            // The Tag holds the length as a boxed int. The TextBox's MaxLength is left unset.
            return Put(wnd, parent, name, new TextBox { Tag = length });
        }

        /// <summary>
        /// 枠付きコンボボックスの作成（名前_border ＞ コンボボックス）　タグはエラーID
        /// </summary>
        public static ComboBox CmbBox(Window wnd, Panel parent, string name, IDictionary items, object tag)
        {
            Border border = Put(wnd, parent, name + "_border", new Border());
            ComboBox cmb = Named(wnd, name, new ComboBox { Tag = tag });
            if (items != null)
            {
                // An IDictionary enumerates entries that expose Key and Value. Each entry
                // therefore shows its Value, and SelectedValue returns its Key. With null items
                // the combo stays empty.
                cmb.ItemsSource = items;
                cmb.DisplayMemberPath = "Value";
                cmb.SelectedValuePath = "Key";
            }
            border.Child = cmb;
            return cmb;
        }

        /// <summary>
        /// 作業記録の表（照合No.／補修箇所及び不具合状況／実施日／補修実施内容）と行の追加・削除メニュー
        /// </summary>
        public static DataGrid Dt_grd(Window wnd, Panel parent, string name, IEnumerable source, KeyEventHandler keyUp, RoutedEventHandler lostFocus,
            RoutedEventHandler dateChanged, RoutedEventHandler menuClick)
        {
            DataGrid dt_grd = Put(wnd, parent, name, new DataGrid());
            Jgy_Columns(wnd, dt_grd, source, keyUp, lostFocus, dateChanged);

            ContextMenu menu = new ContextMenu();
            foreach (var item in new[] { new[] { "upper", "上に行追加" }, new[] { "lower", "下に行追加" }, new[] { "delete", "行削除" } })
            {
                // The entries are not registered with the window. Their Name lets the shared
                // menuClick handler tell which entry was clicked.
                MenuItem menuItem = new MenuItem { Name = item[0], Header = item[1] };
                menuItem.Click += menuClick;
                menu.Items.Add(menuItem);
            }
            dt_grd.ContextMenu = menu;
            return dt_grd;
        }

        /// <summary>
        /// 作業記録の表の列（照合No.／補修箇所及び不具合状況／実施年月日（dpick）／補修実施内容）
        /// </summary>
        public static void Jgy_Columns(Window wnd, DataGrid dt_grd, IEnumerable source, KeyEventHandler keyUp, RoutedEventHandler lostFocus,
            RoutedEventHandler dateChanged)
        {
            // Columns are not generated from the source, so only the four columns below appear. No
            // blank new-item row is shown, so rows come only from the source.
            dt_grd.AutoGenerateColumns = false;
            dt_grd.CanUserAddRows = false;
            dt_grd.ItemsSource = source;

            // The style is based on the window's own TextBox style if there is one, and on no
            // style when the lookup finds none. The event setters hook keyUp and lostFocus onto
            // each editing TextBox of the three text columns.
            Style style = new Style(typeof(TextBox), (Style)wnd.TryFindResource(typeof(TextBox)));
            style.Setters.Add(new EventSetter(UIElement.KeyUpEvent, keyUp));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, lostFocus));
            dt_grd.Columns.Add(new DataGridTextColumn { Header = "照合No.", Binding = new Binding("Jgy_01"), EditingElementStyle = style });
            dt_grd.Columns.Add(new DataGridTextColumn { Header = "補修箇所及び不具合状況", Binding = new Binding("Jgy_02"), EditingElementStyle = style });

            FrameworkElementFactory dpick = new FrameworkElementFactory(typeof(DatePicker), "dpick");
            // The DatePicker is in the cell template, so it shows all the time, not only while
            // editing. Its text is written back to Jgy_03 on every change.
            dpick.SetBinding(DatePicker.TextProperty, new Binding("Jgy_03") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            dpick.AddHandler(DatePicker.SelectedDateChangedEvent, dateChanged);
            dt_grd.Columns.Add(new DataGridTemplateColumn { Header = "実施年月日", CellTemplate = new DataTemplate { VisualTree = dpick } });
            dt_grd.Columns.Add(new DataGridTextColumn { Header = "補修実施内容", Binding = new Binding("Jgy_04"), EditingElementStyle = style });
        }
    }
}
