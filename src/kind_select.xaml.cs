/*
 * Shows one button per kind that the settings enable and routes the choice onward. The constructor
 * packs the enabled entries of MainWindow.kishu_list, in enumeration order, into the front of
 * three static seven-slot arrays and marks the remaining slots hidden; then it sets itself as
 * DataContext. A button click stores that button's Tag in MainWindow.Kishu_type and opens
 * model_select. Other buttons go back to a fresh MainWindow or print. As in MainWindow,
 * SkipConfirmation is set before each code-driven Close so the closing prompt is skipped.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace renbevia
{
    /// <summary>
    /// kind_select.xaml の相互作用ロジック
    /// </summary>
    public partial class kind_select : Window
    {
        /// <summary>
        /// Same style-bit removal as in MainWindow: clearing WS_SYSMENU hides the title-bar system
        /// menu and close button.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;

        /// <summary>
        /// Parallel seven-slot arrays: slot n holds the image path, key and visibility for the n-th
        /// enabled kind. Hidden slots keep null image and key.
        /// </summary>
        public static string[] Image { get; set; }
        public static string[] InputType { get; set; }
        public static string[] Visible { get; set; }

        /// <summary>
        /// Unlike MainWindow's, this flag is an instance field, so each kind_select starts with it
        /// false.
        /// </summary>
        public bool SkipConfirmation;

        public double winWidth;

        //閉じるボタンの非表示
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The handle is only available once the source is initialized.
            IntPtr windowHandle = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(windowHandle, GWL_STYLE);
            style = style & ~WS_SYSMENU;
            SetWindowLong(windowHandle, GWL_STYLE, style);
        }

        public kind_select()
        {
            Image = new string[7];
            InputType = new string[7];
            Visible = new string[7];
            int j = 0;
            // j counts enabled entries, so they are packed without gaps. For example, with only 01
            // and 03 set to "True", slot 0 gets 01, slot 1 gets 03, and j ends at 2.
            foreach (var item in MainWindow.kishu_list)
            {
                if (item.Value == "True")
                {
                    switch (item.Key)
                    {
                        case "kishu_select_01":
                            Image[j] = "/img/kishu_select_01.png";
                            InputType[j] = item.Key;
                            Visible[j] = "Visible";
                            break;

                        case "kishu_select_02":
                            Image[j] = "/img/kishu_select_02.png";
                            InputType[j] = item.Key;
                            Visible[j] = "Visible";
                            break;

                        case "kishu_select_03":
                            Image[j] = "/img/kishu_select_03.png";
                            InputType[j] = item.Key;
                            Visible[j] = "Visible";
                            break;

                        case "kishu_select_04":
                            Image[j] = "/img/kishu_select_04.png";
                            InputType[j] = item.Key;
                            Visible[j] = "Visible";
                            break;

                        case "kishu_select_05":
                            Image[j] = "/img/kishu_select_05.png";
                            InputType[j] = item.Key;
                            Visible[j] = "Visible";
                            break;

                        case "kishu_select_06":
                            Image[j] = "/img/kishu_select_06.png";
                            InputType[j] = item.Key;
                            Visible[j] = "Visible";
                            break;

                        case "kishu_select_07":
                            Image[j] = "/img/kishu_select_07.png";
                            InputType[j] = item.Key;
                            Visible[j] = "Visible";
                            break;
                    }
                    j++;
                }
            }

            // Marks slots j to 6 as hidden; when all seven kinds are enabled, j is 7 and the range
            // is empty.
            foreach (var item in Enumerable.Range(j, (7 - j)))
            {
                Visible[item] = "Hidden";
            }

            InitializeComponent();
            this.WindowState = WindowState.Maximized;
            this.SizeToContent = SizeToContent.WidthAndHeight;
            // The arrays are filled before the window makes itself its own DataContext.
            this.DataContext = this;
            // Marks the next input as new; MainWindow sets this back to false.
            Main_cls.IsNew = true;

            var buttons = grd_kindselect.Children.OfType<Button>();
            double cnt = 0;
            foreach (var item in Visible)
            {
                if(item == "Visible")
                {
                    cnt++;
                }
            }
            // Caps the scroll area at the primary screen height minus 130, e.g. 1080 gives 950, so
            // the rest of the content scrolls.
            scroll_kindselect.MaxHeight = System.Windows.SystemParameters.PrimaryScreenHeight - 130;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var wk = (Button)sender;
            // Tag must be set on every kind button, because ToString on a null Tag throws.
            MainWindow.Kishu_type = wk.Tag.ToString();
            model_select selectWin = new model_select();
            selectWin.Show();
            SkipConfirmation = true;
            Close();
        }

        private void Button2_Click(object sender, RoutedEventArgs e)
        {
            // Going back builds a new MainWindow, which re-runs the expiry check and reloads the
            // settings.
            MainWindow selectWin = new MainWindow();
            selectWin.Show();
            SkipConfirmation = true;
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception from printing is caught and shown as a file output error, and the
                // window stays open.
                Main_cls.Main_Print("検査記録表", this);

            }
            catch (Exception)
            {
                MessageBox.Show("ファイルが出力できませんでした。", "ファイル出力エラー", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Only user-started closes reach the prompt; Yes shuts down the whole application.
            if (!SkipConfirmation)
            {
                var wk = MessageBox.Show(
                                "本アプリを終了します。" + Environment.NewLine + "よろしいですか？",
                                "アプリ終了",
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Warning);

                if (wk == MessageBoxResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    Application.Current.Shutdown();
                }
            }
        }
    }
}
