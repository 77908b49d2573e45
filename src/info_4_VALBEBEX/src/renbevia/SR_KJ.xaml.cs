/*
 * A WPF window with a tab control of print and save pages. The constructor applies shared UI and
 * font settings to RootGrid, then queues a job for when the dispatcher is idle. That job switches
 * the DataContext to the table-print data and copies five-person entries from a JSON file into the
 * shared Hyo_info record. On Loaded, the window passes Fnc_4 to SK_ListUp's function-key handler
 * and strips the system-menu style. Fnc_4 then runs the save or print routine for the selected
 * tab. Closing is turned into hiding unless SkipConfirmation is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Collections.ObjectModel;
using Microsoft.WindowsAPICodePack.Shell;
using Main_cls;
using SR_KJ_cls;
using renbevia._003_sql_select;
using renbevia._005_SR_PDF;
using renbevia._004_Excel_PDF;
using NPOI.XWPF.UserModel;

namespace renbevia
{
    /// <summary>
    /// SR_KJ.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_KJ : System.Windows.Window
    {
        /// <summary>
        /// When false, Window_Closing cancels the close and collapses the window, so the same
        /// instance can be shown again; when true the window really closes.
        /// </summary>
        public bool SkipConfirmation; //Windowを閉じる時に OS 設定に基づいて自動検出させる設定
        /// <summary>
        /// Assigned back to the main window's Width on close; if never set it is 0.0, and that
        /// value is what gets assigned.
        /// </summary>
        public double winWidth; //Main画面のWindowのwidth値
        /// <summary>
        /// Static, so it is shared by every instance; Window_Activated restores a tab only while
        /// this is non-null.
        /// </summary>
        public static TabItem lastSelectedItem = null; //最後の選択Tabを戻すことを(今回未使用)
        
        public static System.Windows.Threading.DispatcherTimer timer =
            new System.Windows.Threading.DispatcherTimer();

        public static ObservableCollection<SimpleClass> _SimpleCollection;
        
        public SR_KJ()
        {
            this.DataContext = Column();

            this.DataContext = Main_cls.DAT.Column();

            // Must run before UI_patase and Font_size, because RootGrid is only created from the
            // XAML here.
            InitializeComponent();

            this.DataContext = Column();

            Main_cls.preferences.UI_patase(ref RootGrid);
            SR_Data.Font_size(ref RootGrid, SR_KJ_cls.cls_chg_item.Font_size);


            // This context is in effect at first layout; the idle-priority job below then replaces
            // it with Column_hyo().
            this.DataContext = Main_cls.DAT.Column();



            //ジョブ情報データを取得します。
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                // Runs after the constructor returns, once the dispatcher reaches ApplicationIdle,
                // so the window is fully built before bindings change.
                string file_ext_name;   //拡張子名
                string basename;
                string all;
                string declbl_sno_json = SR_KJ_cls.cls_chg_item.Rd_hyo_f;
                all = Main_cls.DAT.Split_file_name(declbl_sno_json, out file_ext_name, out basename);

                hyo_insatu_binding_fileselect();    //表印刷 フォルダー選択
                hyo_insatu_binding_file_5nin();     //表5人確認　JSON 読込

            }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }


        /// <summary>
        /// ジョブ情報データを取得します。
        /// </summary>
        void hyo_insatu_binding_file_5nin()
        {
            //JSON file 読込
            if (File.Exists(SR_KJ_cls.cls_chg_item.Rd_hyo_5_F))
            {
                //****  既存　ファイル　＞　表JSON編集
                SR_KJ_cls.cls_chg_item.Hyo_info_work = SR_KJ_Db.SK_JSON_Deserializ_DAT(SR_KJ_cls.cls_chg_item.Rd_hyo_5_F);

                //sns情報Tableへ、table値を移行
                for (int i = 0; i < 5; i++)
                {
                    // Copies slots 0 to 4 of ITEM39 to ITEM42 from the first deserialized record
                    // into Hyo_info[0]; both arrays need at least five elements. If the file is
                    // absent, Hyo_info keeps its values.
                    SR_KJ_cls.cls_chg_item.Hyo_info[0].ITEM39[i] = SR_KJ_cls.cls_chg_item.Hyo_info_work[0].ITEM39[i];
                    SR_KJ_cls.cls_chg_item.Hyo_info[0].ITEM40[i] = SR_KJ_cls.cls_chg_item.Hyo_info_work[0].ITEM40[i];
                    SR_KJ_cls.cls_chg_item.Hyo_info[0].ITEM41[i] = SR_KJ_cls.cls_chg_item.Hyo_info_work[0].ITEM41[i];
                    SR_KJ_cls.cls_chg_item.Hyo_info[0].ITEM42[i] = SR_KJ_cls.cls_chg_item.Hyo_info_work[0].ITEM42[i];
                }
            }
        }

        /// <summary>
        /// 表印刷  フォルダー選択 情報JSON ファイル名　読込表示
        /// </summary>
        void hyo_insatu_binding_fileselect()
        {
            // Replaces whatever DataContext the constructor set; the XAML bindings then resolve
            // against the table-print data.
            this.DataContext = SR_KJ_cls.cls_chg_item.Column_hyo();
        }


        //*全ListBoxクリア
        public void ListAllClear()
        {
            //グループ化
            CollectionViewSource _collection = (CollectionViewSource)this.FindResource("SimpleCollection");
            // FindResource throws if no "SimpleCollection" resource exists; clearing removes
            // grouping and sorting from that view.
            _collection.GroupDescriptions.Clear();
            _collection.SortDescriptions.Clear();

            this.DataContext = Column();

            this.DataContext = Main_cls.DAT.Column();
        }

        #region 拡張WindowStyleの「閉じるボックス非表示」
        // ウィンドウにWS_SYSMENUスタイルを設定する
        //　→閉じるアイコンを表示　ALT+F4で閉じることはできる
        private const int GWL_STYLE = -16; // スタイル変更のための定数。
        /// <summary>
        /// Style bit cleared in Window_Loaded; read and written through GWL_STYLE with the two
        /// user32 calls below.
        /// </summary>
        private const int WS_SYSMENU = 0x00010000; // この数値がないと　ボックスを非表示にします。
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        #endregion


        //Window表示時発生
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SK_ListUp SK = new SK_ListUp();
            // The tab control must be given to SK before the handler is registered with it.
            SK._TabControl = tbc_0001;

            //ファンクションキー ハンドラー
            SK.FunctionKeyHandler(true, tbc_0001, Fnc_4);

            //拡張WindowStyleの「閉じるボックス非表示」
            var hWnd = new WindowInteropHelper(this).Handle;
            var currentStyle = GetWindowLong(hWnd, GWL_STYLE);
            // The window handle exists only once the window is shown, so this runs in Loaded.
            // Example: style 0x16CF0000 & ~0x00010000 gives 0x16CE0000, which removes the system
            // menu and close box.
            SetWindowLong(hWnd, GWL_STYLE, currentStyle & ~WS_SYSMENU);
        }

        //Window表示時発生
        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation; SK.Rest decides which tab to reselect.
            SK_ListUp SK = new SK_ListUp();
            if (lastSelectedItem != null)
            {
                //画面Tabの休息を判断
                //最後に選択されていたタブアイテムを選択状態にする
                tbc_0001.SelectedItem = SK.Rest(tbc_0001);
            }
        }

        //Window終了時発生
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SkipConfirmation == false)
            {
                //セカンダリWindowを閉じる時、Main画面 Windowのwidth値を戻す
                var mainWindow = Application.Current.MainWindow;
                mainWindow.Width = winWidth;

                // Cancelling keeps the window object alive; only its visibility changes.
                e.Cancel = true;
                this.Visibility = Visibility.Collapsed;

                // Set after hiding so the caller knows to return to this table-print screen.
                Main_cls.Pararena.Hyo_insatu = 1;   //表印刷で この画面に戻る

            }
        }

        //Window終了時発生
        private void Window_Closed(object sender, EventArgs e)
        {
            // Clears the application's MainWindow reference when this window closes.
            Application.Current.MainWindow = null; //追加　メイン画面終了でエラーになったため　2019.09.15
        }


        /// <summary>
        /// The selected item is a single object, so at most one branch below matches; with no tab
        /// selected nothing runs.
        /// </summary>
        public void Fnc_4(Object sender, EventArgs e)   //印刷
        {
            if (tbc_0001.SelectedItem == tbi_0000)
            {
                print03_Click();
            }
            if (tbc_0001.SelectedItem == tbi_0001)
            {
                jla_save();
            }
            if (tbc_0001.SelectedItem == tbi_0002)
            {
                jbo_save();
            }
            if (tbc_0001.SelectedItem == tbi_0003)
            {
                jsi_save();
            }

            if (tbc_0001.SelectedItem == tbi_0004)
            {
                jhu_save();
            }
            if (tbc_0001.SelectedItem == tbi_0005)
            {
                jan_save();
            }
            if (tbc_0001.SelectedItem == tbi_0006)
            {
                rdr_save();
            }
            if (tbc_0001.SelectedItem == tbi_0007)
            {
                rca_save();
            }
            if (tbc_0001.SelectedItem == tbi_0008)
            {
                rbr_save();
            }
            if (tbc_0001.SelectedItem == tbi_0009)
            {
                rba_save();
            }
            if (tbc_0001.SelectedItem == tbi_0010)
            {
                rou_save();
            }

            if (tbc_0001.SelectedItem == tbi_0011)
            {
                ryu_save();
            }
            if (tbc_0001.SelectedItem == tbi_0012)
            {
                ran_save();
            }
            if (tbc_0001.SelectedItem == tbi_0013)
            {
                wir_save();
            }
            if (tbc_0001.SelectedItem == tbi_0014)
            {
                jgy_input();
            }

            if (tbc_0001.SelectedItem == tbi_0015)
            {
                khn_Excel_save();
            }

        }
    }
}
