// ========================================
// 画　　面：SR_CP.Xaml
// 概　　要：送りメイン
// 対応画面：001251
// ----------------------------------------
// 操作説明：
// ＜＜＜サブ機能＞＞＞
// ００：取得ボタン⇒網かけボタンを活性化する。
// ００：解除ボタン⇒網かけボタンを非活性化する。
// 　　　　　ＯＫボタンのＥｎａｂｌｅ属性を
// 　　　　　活性化する。解除メソッドを発火する。
// ＯＫ
// キャンセル
// ＤａｔａＧｒｉｄ下限値、上限値
// ----------------------------------------
// ========================================
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Runtime.InteropServices;

using Microsoft.WindowsAPICodePack.Shell;
using NPOI.HSSF.Record;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Threading;

using System.Runtime;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using static Microsoft.WindowsAPICodePack.Shell.PropertySystem.SystemProperties.System;
using static Main_cls.Get_cls;


namespace renbevia
{
    /// <summary>
    /// SR_CP.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_CP : Window
    {
        //定義　事とめ条件無しフラグ
        public bool SkipConfirmation = false;
        /// <summary>
        /// Holds the window's width as read in Window_Loaded; it stays 0 until then and is the base
        /// for sizing scroll_0000.
        /// </summary>
        public double winWidth = 0;

        //前回選択tabitemを保持
        public static TabItem lastSelectedItem;

        //メッセージ表示消去用
        public static DispatcherTimer timer;

        //送りマーク伺い用リストコレクション
        public static ObservableCollection<Main_cls.SimpleClass> _SimpleCollection;


        //ウインドウスタイル変更用
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Paired with GetWindowLong in Window_Loaded: the style is read, one bit is cleared, and
        /// the result is written back.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// GWL_STYLE selects the window style word, and WS_SYSMENU is its system-menu bit, which
        /// controls the title-bar icon and the caption buttons, including close.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x10000;

        public SR_CP()
        {
            InitializeComponent();
        }


        // 画面表示後の処理
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // The view model is looked up by pattern match, so a DataContext of any other type
            // skips this step.
            if (this.DataContext is Main_cls.renbevia_001251 main_wc)
            {
                main_wc.Get_Frz_Init();
            }
            //送りマーク　リスト探しなおし
            Main_cls.Get_Okuri.Check_Img(SR_CP._SimpleCollection, cmn_cls.cmn._list0007goback);
            //すでに請求送り終わりを反映する
            if (App.Current.Windows.OfType<renbevia.MW_SR_FIN>().FirstOrDefault() is renbevia.MW_SR_FIN win_fin && win_fin.tbcSimpleStats.SelectedIndex == 3)
            {
                // This step runs only when an MW_SR_FIN window is open with tab index 3 of
                // tbcSimpleStats selected; otherwise the collection keeps only the Check_Img pass
                // above.
                if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_R_CKdata)
                {
                    // The checked item from the view model is passed together with the constant
                    // "1", and _SimpleCollection is passed by ref, so the shared static collection
                    // may be replaced rather than only edited.
                    string aaa = Seikyu_Print_R_CKdata.Ra_syrdate_itemChecked;
                    string bbb = "1";
                    Main_cls.Get_Okuri.Okuri_Img_SetRe_Zennkai(cmn_cls.cmn._strrows, ref SR_CP._SimpleCollection, aaa, bbb);
                }
            }
        }




        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //ウインドウスタイルからビットを外す処理

            IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            // The handle exists because Loaded fires after the native window is created, so this
            // read gets the live style.
            int value = GetWindowLong(hwnd, GWL_STYLE);
            // The style is written back only if the bit is set, so a window that already lacks the
            // system menu is left untouched.
            if ((value & WS_SYSMENU) != 0)
            {
                // Clearing only this bit keeps every other style flag; without the system menu the
                // title bar shows no close button.
                SetWindowLong(hwnd, GWL_STYLE, value & ~WS_SYSMENU);
            }



            winWidth = this.Width;

            // The scroll area is 45 less than the window width, e.g. a width of 1000 gives 955.
            scroll_0000.Width = winWidth - 45;



            
            //ピン入力だとデータコンテキストによりページがリサイズされるため、コード側にだしたほうがいいかな。
            this.tbi_0001.Width = 90;
            this.tbi_0002.Width = 90;
            this.tbi_0003.Width = 90;
            this.tbi_0004.Width = 90;
            this.tbi_0005.Width = 90;
            this.tbi_0006.Width = 90;
            this.tbi_0007.Width = 90;
            this.tbi_0008.Width = 90;

            // lastSelectedItem is static, so it carries the last tab across instances of this
            // window; it is null on first use, and then the XAML default tab stays selected.
            if (lastSelectedItem != null)
            {
                // Selecting the first tab before the stored one makes the final assignment a real
                // change whenever the stored tab is a different one, so selection-change handling
                // runs for it.
                tbc_0001.SelectedItem = this.tbi_0001;
                tbc_0001.SelectedItem = lastSelectedItem;
            }

            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata)
            {
                // Column widths are recomputed on a change to Ra_drop_width, and also when
                // PropertyName is null or empty, which by INotifyPropertyChanged convention means
                // every property changed.
                PropertyChangedEventHandler handlerHeightYoushiki = (sender3, e3) =>
                {
                    if (e3.PropertyName == null || e3.PropertyName == "" || e3.PropertyName == "Ra_drop_width")
                    {

                        DataGridHelper.AdjustColumnWidths(this.dt_grd, GetColumnWidthMappings());
                    }
                };
                // The lambda is attached to the view model, so later changes to it resize dt_grd
                // for as long as the view model raises events.
                Seikyu_Print_555_CKdata.PropertyChanged += handlerHeightYoushiki;
            }



        }


        private void window_loadet(object sender, RoutedEventArgs e)
        {
        }

        private void window_loadet1(object sender, EventArgs e)
        {
        }


        //２０２５年１２月２２日
        //送り伺い項目選択関連
        //項目選択１１横網掛け　一番下行
        private void chk_f11_11_Checked(object sender, RoutedEventArgs e)
        {
       
            // The grid is restyled only when Get_aa returns true for this checkbox; this
            // bottom-row handler passes element 7 of Ra_nyu_tran_list, while the upper-row handler
            // passes element 8.
            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata
                                && Main_cls.Get_nwchk.Get_aa((int)SmlStsMk.mtb_chk, (int)enmT_Md.SHI,(CheckBox)sender, Seikyu_Print_555_CKdata, Seikyu_Print_555_CKdata.Ra_nyu_tran_list[7]))
            {
                Main_cls.Get_nwchk.Chk_SSa_lst_col_amount_Hyouji(Seikyu_Print_555_CKdata);
                // The cell takes the shared highlight brush, and Tag "ok" marks it as selected, to
                // be read elsewhere.
                grd_ssa_09_02.Background = Main_cls.Get_nwchk._Okuri_Back;
                grd_ssa_09_02.Tag = "ok";

                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();

                //簡易明細欄 金額自動対応
                Get_fin.TumitateKeisan_SyonamiHanei(Seikyu_Print_555_CKdata);
            }
        }

        /// <summary>
        /// This mirrors the checked handler, using Get_naa and the same list element 7, and it
        /// undoes the highlight.
        /// </summary>
        private void chk_f11_11_UnChecked(object sender, RoutedEventArgs e)
        {

            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata
                                && Main_cls.Get_nwchk.Get_naa((int)SmlStsMk.mtb_chk, (int)enmT_Md.SHI, (CheckBox)sender, Seikyu_Print_555_CKdata, Seikyu_Print_555_CKdata.Ra_nyu_tran_list[7]))
            {

                Main_cls.Get_nwchk.Chk_SSa_lst_col_amount_Hyouji(Seikyu_Print_555_CKdata);
                // The original look is restored by copying the background of cmb_ssa_09_52, not a
                // stored brush, and the Tag is cleared to "".
                grd_ssa_09_02.Background = this.cmb_ssa_09_52.Background;
                grd_ssa_09_02.Tag = "";

                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();

                //簡易明細欄 金額自動対応
                Get_fin.TumitateKeisan_SyonamiHanei(Seikyu_Print_555_CKdata);
            }
        }



        //送り伺い項目選択関連
        //項目選択ー１１上網掛け受取印押印確認
        private void chk_f12_11_Checked(object sender, RoutedEventArgs e)
        {
            // This is the upper-row variant: it uses element 8 and Chk_SSa_col_Hyouji, and it does
            // not call TumitateKeisan_SyonamiHanei, so the summary amounts are not recalculated
            // here.
            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata
                && Main_cls.Get_nwchk.Get_aa((int)SmlStsMk.mtb_chk, (int)enmT_Md.SHI, (CheckBox)sender, Seikyu_Print_555_CKdata, Seikyu_Print_555_CKdata.Ra_nyu_tran_list[8]))
            {
                Main_cls.Get_nwchk.Chk_SSa_col_Hyouji(Seikyu_Print_555_CKdata);
                grd_ssa_09_01.Background = Main_cls.Get_nwchk._Okuri_Back;
                grd_ssa_09_01.Tag = "ok";

                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();
            }
        }

        private void chk_f12_11_UnChecked(object sender, RoutedEventArgs e)
        {

            // This mirrors chk_f12_11_Checked with Get_naa and restores grd_ssa_09_01 the same way
            // the bottom-row handler restores grd_ssa_09_02.
            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata
                && Main_cls.Get_nwchk.Get_naa((int)SmlStsMk.mtb_chk, (int)enmT_Md.SHI, (CheckBox)sender, Seikyu_Print_555_CKdata, Seikyu_Print_555_CKdata.Ra_nyu_tran_list[8]))
            {
                Main_cls.Get_nwchk.Chk_SSa_col_Hyouji(Seikyu_Print_555_CKdata);
                grd_ssa_09_01.Background = this.cmb_ssa_09_52.Background;
                grd_ssa_09_01.Tag = "";

                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();
            }
        }




        // 送り伺い項目移動　簡易明細欄
        //右下網かけ送り処理
        private void btn_yua_19_50_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata)
            {
                // The 19 passed here is the same value the matching back handler passes to
                // Get_SimpleScreenBack, so the move and back buttons act on the same entry.
                Main_cls.Get_nwchk.Get_SimpleScreenMove(Seikyu_Print_555_CKdata, 19);
                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();
            }    
        }

        //右下網かけ戻し処理　簡易明細欄
        private void btn_yua_19_51_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata)
            {
                Main_cls.Get_nwchk.Get_SimpleScreenBack(Seikyu_Print_555_CKdata, 19);
                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();
            }
        }

        /// <summary>
        /// 送り伺い簡易明細欄「前回項目」ボタンをセット
        /// </summary>
        private void btn_ssa_09_50_Click(object sender, RoutedEventArgs e)
        {
            // All six 前回項目 button handlers share only two helpers, so behaviour changes for any of
            // those buttons belong in Okuri_Zenkai_Move or Okuri_Zenkai_Back.
            Okuri_Zenkai_Move();
        }

        /// <summary>
        /// 簡易明細送り伺い「前回項目」戻し処理
        /// </summary>
        private void btn_ssa_09_51_Click(object sender, RoutedEventArgs e)
        {
            Okuri_Zenkai_Back();
        }

        /// <summary>
        /// 送り伺い情報取得「前回項目」ボタンをセット
        /// </summary>
        private void btn_yua_09_50_Click(object sender, RoutedEventArgs e)
        {
            Okuri_Zenkai_Move();
        }

        /// <summary>
        /// 送り伺い情報取得「前回項目」戻し処理
        /// </summary>
        private void btn_yua_09_51_Click(object sender, RoutedEventArgs e)
        {
            Okuri_Zenkai_Back();
        }

        /// <summary>
        /// 送り伺い情報取得「前回項目」ボタンをセット
        /// </summary>
        private void btn_ssa_09_03_Click(object sender, RoutedEventArgs e)
        {
            Okuri_Zenkai_Move();
        }

        /// <summary>
        /// 送り伺い情報取得「前回項目」戻し処理
        /// </summary>
        private void btn_ssa_09_04_Click(object sender, RoutedEventArgs e)
        {
            Okuri_Zenkai_Back();
        }

        /// <summary>
        /// SwitchuModePage is called before the move, so the move runs with the page mode already
        /// set on the view model.
        /// </summary>
        private void Okuri_Zenkai_Move()
        {
            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata)
            {
                Get_Mode_Initial_Info.SwitchuModePage(Seikyu_Print_555_CKdata);

                // The move takes the shared row data, the view model's scroll visibility, this
                // window and the shared goback list; unlike Okuri_Zenkai_Back, it also passes
                // _strrows.
                Main_cls.Get_Okuri.Get_ZenkaiScreenMove(cmn_cls.cmn._strrows, Seikyu_Print_555_CKdata, Seikyu_Print_555_CKdata.scroll_Visibility, this, cmn_cls.cmn._list0007goback);
                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();
            }
        }

        private void Okuri_Zenkai_Back()
        {
            if (this.DataContext is Main_cls.renbevia_001251 Seikyu_Print_555_CKdata)
            {
                // The same mode switch runs first here too, so the move and back paths start from
                // the same page mode.
                Get_Mode_Initial_Info.SwitchuModePage(Seikyu_Print_555_CKdata);

                Main_cls.Get_Okuri.Get_ZenkaiScreenBack(Seikyu_Print_555_CKdata, Seikyu_Print_555_CKdata.scroll_Visibility, this, cmn_cls.cmn._list0007goback);
                ((IDisposable)Seikyu_Print_555_CKdata).Dispose();
            }
        }
    }
}
