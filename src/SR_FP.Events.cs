/*
 * Wires the window's named controls to their handlers in one pass: window lifetime and resize,
 * pointer input on two grids, tab changes, input and date fields, check boxes, combo boxes, report
 * and action buttons, and the list grid with its context menu. Controls are gathered into arrays
 * by role so that a whole group shares one handler, which has to use its sender to tell which
 * control raised the event. ConnectEvents keeps no state of its own and only adds subscriptions,
 * so it must run once, after the XAML-named control fields have been set.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace renbevia
{
    /// <summary>
    /// SR_FP.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_FP : Window
    {

        /// <summary>
        /// 画面上のコントロールにイベントを割り当てる
        /// </summary>
        private void ConnectEvents()
        {
            // Every subscription in this method uses +=, so a second call would attach each
            // handler again and every event would then run it twice. Each control field must
            // already be set from the XAML; a null entry would throw NullReferenceException at its
            // own line and leave every control after it unwired. Closing is raised before the
            // window closes, and its CancelEventArgs lets the handler keep the window open.
            Closing += Window_Closing;
            // SizeChanged is raised on the first layout pass as well as on each later resize, so
            // the handler also runs once when the window is first shown.
            SizeChanged += Window_SizeChanged;

            // Both grids share the same three pointer handlers. WPF promotes unhandled stylus and
            // touch input to mouse events, so one tap can reach the stylus or touch handler and
            // then RootGrid_MouseDown as well unless an earlier handler marks it handled. If
            // grd_hyo sits inside RootGrid, a MouseDown on grd_hyo also bubbles up to RootGrid's
            // subscription, so the handler runs twice for one press.
            foreach (Grid grd in new[] { RootGrid, grd_hyo })
            {
                grd.StylusDown += RootGrid_StylusDown;
                grd.TouchDown += RootGrid_TouchDown;
                grd.MouseDown += RootGrid_MouseDown;
            }

            // SelectionChanged is a bubbling routed event, so a selection change in a ComboBox or
            // DataGrid placed inside this TabControl also arrives here, with that control as
            // e.OriginalSource, not only a tab switch.
            tbc_0001.SelectionChanged += tbc_0001_SelectionChanged_1;

            //入力テキストボックス
            TextBox[] txts =
            {
                txt_hyo_01_01, txt_hyo_01_02, txt_hyo_01_03, txt_hyo_01_17, txt_hyo_01_15, txt_hyo_01_16,
                txt_hyo_01_14, txt_hyo_01_06, txt_hyo_01_07, txt_hyo_01_08, txt_hyo_01_09, txt_hyo_01_11,
                txt_hyo_01_12, txt_hyo_01_22, txt_hyo_01_13, txt_hyo_01_20,
                txt_xxa_00_01, txt_xxa_00_02, txt_xxa_00_03,
                txt_xxb_00_01, txt_xxb_00_02, txt_xxb_00_03,
                txt_ssa_00_01, txt_ssa_00_02, txt_ssa_00_03,
                txt_xxc_00_01, txt_xxc_00_02, txt_xxc_00_03,
                txt_xxd_00_01, txt_xxd_00_02, txt_xxd_00_03,
                txt_jgy_34_01, txt_jgy_34_02, txt_jgy_01_01,
                txt_hyo_02_03, txt_hyo_02_04
            };
            // Each listed box gets key, focus-loss and text-change handlers. TextChanged also
            // fires when code assigns Text, whereas KeyUp needs a real key release while the box
            // has focus.
            foreach (TextBox txt in txts)
            {
                txt.KeyUp += Txt_KeyUp;
                txt.LostFocus += Txt_LostFocus;
                txt.TextChanged += Txt_TextChanged;
            }
            // These three boxes get the key and focus handlers but not Txt_TextChanged, so edits
            // to them, typed or assigned from code, never reach that handler.
            foreach (TextBox txt in new[] { txt_yua_00_01, txt_yua_00_02, txt_yua_00_03 })
            {
                txt.KeyUp += Txt_KeyUp;
                txt.LostFocus += Txt_LostFocus;
            }

            // Click is raised by the user toggling the box, not by assigning IsChecked in code, so
            // code that changes these four boxes does not re-enter chk_gainai_click.
            foreach (CheckBox chk in new[] { chk_hyo_01_02, chk_hyo_01_16, chk_hyo_01_05, chk_hyo_01_07 })
            {
                chk.Click += chk_gainai_click;
            }

            //日付入力
            foreach (DatePicker dtp in new[] { dtp_hyo_01_05, dtp_hyo_01_01, dtp_hyo_02_01 })
            {
                // CalendarClosed fires only when the drop-down calendar closes, so a date typed
                // straight into the picker does not reach dtp_hyo through this event.
                // PreviewKeyDown tunnels, so dtp_PreviewKeyDown sees each key before the picker's
                // own text box handles it.
                dtp.CalendarClosed += dtp_hyo;
                dtp.PreviewKeyDown += dtp_PreviewKeyDown;
            }
            // Each picker above has a companion text box with the _dtp suffix, listed in the same
            // order. These get their own focus-loss and key handlers, separate from the general
            // input boxes.
            foreach (TextBox txt in new[] { txt_hyo_01_05_dtp, txt_hyo_01_01_dtp, txt_hyo_02_01_dtp })
            {
                txt.LostFocus += txt_dtp_LostFocus;
                txt.KeyUp += txt_dtp_KeyUp;
            }

            // Print buttons 03 and 04 share Button4_Click, and print buttons 01 and 02 share
            // Button_Err_Click, so each of those handlers serves two buttons and learns which one
            // was pressed only through sender.
            btn_print03.Click += Button4_Click;
            btn_print04.Click += Button4_Click;
            btn_inpurt01.Click += Button5_Click;
            btn_print01.Click += Button_Err_Click;
            btn_print02.Click += Button_Err_Click;
            btn_back.Click += Button2_Click;

            // Checked and Unchecked both go to grp_checked, so the handler runs on either change
            // and has to read IsChecked to know which one happened. Unlike Click, these events
            // also fire when code sets IsChecked. Values set in XAML before this method runs raise
            // nothing here, because the handler is not attached yet.
            foreach (CheckBox chk in new[] { chk_aug_16_01, chk_aug_16_02, chk_yua_02_01, chk_yua_04_01 })
            {
                chk.Checked += grp_checked;
                chk.Unchecked += grp_checked;
            }

            // Twelve buttons, a _50 and a _51 for each of six groups, share btn_50_51_Click, which
            // learns the group and role only through sender.
            Button[] btn50s =
            {
                btn_xxa_00_50, btn_xxa_00_51, btn_xxb_00_50, btn_xxb_00_51,
                btn_yua_00_50, btn_yua_00_51, btn_ssa_00_50, btn_ssa_00_51,
                btn_xxc_00_50, btn_xxc_00_51, btn_xxd_00_50, btn_xxd_00_51
            };
            foreach (Button btn in btn50s)
            {
                btn.Click += btn_50_51_Click;
            }

            //カテゴリごとの一括チェック
            CheckBox[] chks =
            {
                chk_aug_01_11, chk_aug_01_00, chk_aug_02_11, chk_aug_02_00, chk_aug_03_11, chk_aug_03_00,
                chk_aug_04_11, chk_aug_04_00, chk_aug_05_11, chk_aug_05_00, chk_aug_06_11, chk_aug_06_00,
                chk_aug_07_11, chk_aug_07_00, chk_aug_08_11, chk_aug_08_00, chk_aug_09_11, chk_aug_09_00,
                chk_aug_10_11, chk_aug_10_00, chk_aug_11_11, chk_aug_11_00, chk_aug_13_11, chk_aug_13_00,
                chk_aug_14_11, chk_aug_14_00, chk_aug_15_11, chk_aug_15_00, chk_aug_16_11, chk_aug_16_00,
                chk_aug_17_11, chk_aug_17_00, chk_aug_18_11, chk_aug_18_00, chk_aug_19_11, chk_aug_19_00,
                chk_aug_20_11, chk_aug_20_00, chk_aug_21_11, chk_aug_21_00, chk_aug_23_11, chk_aug_23_00,
                chk_aug_24_11, chk_aug_24_00,
                chk_yua_01_11, chk_yua_01_00, chk_yua_02_11, chk_yua_02_00, chk_yua_03_11, chk_yua_03_00,
                chk_yua_04_11, chk_yua_04_00, chk_yua_05_11, chk_yua_05_00, chk_yua_06_11, chk_yua_06_00,
                chk_yua_08_11, chk_yua_08_00, chk_yua_09_11, chk_yua_09_00, chk_yua_10_11, chk_yua_10_00,
                chk_yua_11_11, chk_yua_11_00, chk_yua_12_11, chk_yua_12_00, chk_yua_13_11, chk_yua_13_00,
                chk_yua_14_11, chk_yua_14_00,
                chk_ssa_01_11, chk_ssa_01_00,
                chk_snk_01_11, chk_snk_01_00, chk_snk_02_11, chk_snk_02_00, chk_snk_03_11, chk_snk_03_00,
                chk_snk_04_11, chk_snk_04_00, chk_snk_05_11, chk_snk_05_00, chk_snk_06_11, chk_snk_06_00,
                chk_snk_07_11, chk_snk_07_00, chk_snk_08_11, chk_snk_08_00, chk_snk_10_11, chk_snk_10_00,
                chk_snk_11_11, chk_snk_11_00, chk_snk_12_11, chk_snk_12_00, chk_snk_13_11, chk_snk_13_00,
                chk_snk_14_11, chk_snk_14_00,
                chk_kst_01_11, chk_kst_01_00, chk_kst_02_11, chk_kst_02_00, chk_kst_03_11, chk_kst_03_00,
                chk_kst_04_11, chk_kst_04_00, chk_kst_05_11, chk_kst_05_00, chk_kst_06_11, chk_kst_06_00,
                chk_kst_07_11, chk_kst_07_00, chk_kst_08_11, chk_kst_08_00,
                chk_sgo_01_11, chk_sgo_01_00
            };
            // Each category contributes a pair of boxes ending in _11 and _00, and all of them
            // share Chk_Checked3 through Click. Because setting IsChecked from code does not raise
            // Click, a handler that checks other boxes in bulk does not trigger itself again.
            foreach (CheckBox chk in chks)
            {
                chk.Click += Chk_Checked3;
            }

            ComboBox[] cmbs =
            {
                cmb_aug_01_52, cmb_aug_02_52, cmb_aug_03_52, cmb_aug_04_52, cmb_aug_05_52, cmb_aug_06_52,
                cmb_aug_07_52, cmb_aug_08_52, cmb_aug_09_52, cmb_aug_10_52, cmb_aug_11_52, cmb_xxa_00_52,
                cmb_aug_13_52, cmb_aug_14_52, cmb_aug_15_52, cmb_aug_16_52, cmb_aug_17_52, cmb_aug_18_52,
                cmb_aug_19_52, cmb_aug_20_52, cmb_aug_21_52, cmb_xxb_00_52, cmb_aug_23_52, cmb_aug_24_52,
                cmb_yua_01_52, cmb_yua_02_52, cmb_yua_03_52, cmb_yua_04_52, cmb_yua_05_52, cmb_yua_06_52,
                cmb_yua_08_52, cmb_yua_09_52, cmb_yua_10_52, cmb_yua_11_52, cmb_yua_12_52, cmb_yua_13_52,
                cmb_yua_14_52, cmb_yua_00_52,
                cmb_ssa_01_52, cmb_ssa_00_52,
                cmb_snk_01_52, cmb_snk_02_52, cmb_snk_03_52, cmb_snk_04_52, cmb_snk_05_52, cmb_snk_06_52,
                cmb_snk_07_52, cmb_snk_08_52, cmb_xxc_00_52, cmb_snk_10_52, cmb_snk_11_52, cmb_snk_12_52,
                cmb_snk_13_52, cmb_snk_14_52, cmb_xxd_00_52,
                cmb_kst_01_52, cmb_kst_02_52, cmb_kst_03_52, cmb_kst_04_52, cmb_kst_05_52, cmb_kst_06_52,
                cmb_kst_07_52, cmb_kst_08_52,
                cmb_sgo_01_52
            };
            // Unlike Click, SelectionChanged also fires when SelectedItem or SelectedIndex is
            // changed from code. For combos placed inside tbc_0001, the same event also bubbles up
            // to tbc_0001_SelectionChanged_1 unless Cmb_SelectionChanged marks it handled.
            foreach (ComboBox cmb in cmbs)
            {
                cmb.SelectionChanged += Cmb_SelectionChanged;
            }

            //帳票ボタン
            Button[] btns =
            {
                btn_aug_01_01, btn_aug_01_02, btn_aug_01_03, btn_aug_01_04, btn_aug_01_05, btn_aug_01_06, btn_aug_01_07,
                btn_aug_01_08, btn_aug_01_09, btn_aug_01_10, btn_aug_01_11, btn_aug_01_12, btn_aug_01_13,
                btn_aug_02_01, btn_aug_02_02, btn_aug_02_03, btn_aug_02_04, btn_aug_02_05, btn_aug_02_06, btn_aug_02_07,
                btn_aug_03_01, btn_aug_03_02, btn_aug_03_03, btn_aug_03_04, btn_aug_03_05, btn_aug_03_06, btn_aug_03_07,
                btn_aug_03_08, btn_aug_03_09, btn_aug_03_10, btn_aug_03_11, btn_aug_03_12,
                btn_aug_04_01, btn_aug_04_02, btn_aug_04_03, btn_aug_04_04, btn_aug_04_05, btn_aug_04_06, btn_aug_04_07,
                btn_aug_04_08, btn_aug_04_09, btn_aug_04_10, btn_aug_04_11, btn_aug_04_12, btn_aug_04_13,
                btn_aug_05_01, btn_aug_05_02, btn_aug_05_03, btn_aug_05_04, btn_aug_05_05, btn_aug_05_06, btn_aug_05_07,
                btn_aug_06_01, btn_aug_06_02, btn_aug_06_03, btn_aug_06_04, btn_aug_06_05, btn_aug_06_06, btn_aug_06_07,
                btn_aug_06_08, btn_aug_06_09, btn_aug_06_10,
                btn_aug_07_01, btn_aug_07_02, btn_aug_07_03, btn_aug_07_04, btn_aug_07_05, btn_aug_07_06,
                btn_aug_08_01, btn_aug_08_02, btn_aug_08_03, btn_aug_08_04, btn_aug_08_05, btn_aug_08_06, btn_aug_08_07,
                btn_aug_08_08, btn_aug_08_09, btn_aug_08_10, btn_aug_08_11,
                btn_aug_09_01, btn_aug_09_02, btn_aug_09_03, btn_aug_09_04, btn_aug_09_05, btn_aug_09_06, btn_aug_09_07,
                btn_aug_09_08, btn_aug_09_09, btn_aug_09_10, btn_aug_09_11, btn_aug_09_12, btn_aug_09_13, btn_aug_09_14,
                btn_aug_09_15, btn_aug_09_16,
                btn_aug_10_01, btn_aug_10_02, btn_aug_10_03, btn_aug_10_04, btn_aug_10_05, btn_aug_10_06, btn_aug_10_07,
                btn_aug_10_08,
                btn_aug_11_01, btn_aug_11_02, btn_aug_11_03,
                btn_aug_13_01, btn_aug_13_02, btn_aug_13_03, btn_aug_13_04, btn_aug_13_05, btn_aug_13_06, btn_aug_13_07,
                btn_aug_13_08, btn_aug_13_09, btn_aug_13_10, btn_aug_13_11, btn_aug_13_12, btn_aug_13_13, btn_aug_13_14,
                btn_aug_13_15, btn_aug_13_16,
                btn_aug_14_01, btn_aug_14_02, btn_aug_14_03, btn_aug_14_04, btn_aug_14_05, btn_aug_14_06, btn_aug_14_07,
                btn_aug_15_01_ksh, btn_aug_15_02_ksh,
                btn_aug_15_01, btn_aug_15_02, btn_aug_15_03, btn_aug_15_04, btn_aug_15_05, btn_aug_15_06,
                btn_aug_16_01, btn_aug_16_02, btn_aug_16_03, btn_aug_16_04, btn_aug_16_05, btn_aug_16_06, btn_aug_16_07,
                btn_aug_16_08, btn_aug_16_09, btn_aug_16_10, btn_aug_16_11, btn_aug_16_12, btn_aug_16_13, btn_aug_16_14,
                btn_aug_16_15, btn_aug_16_16,
                btn_aug_17_01_ksh, btn_aug_17_02_ksh, btn_aug_17_03_ksh,
                btn_aug_17_01, btn_aug_17_02, btn_aug_17_03, btn_aug_17_04, btn_aug_17_05, btn_aug_17_06, btn_aug_17_07,
                btn_aug_17_08, btn_aug_17_09, btn_aug_17_10, btn_aug_17_11, btn_aug_17_12, btn_aug_17_13, btn_aug_17_14,
                btn_aug_17_15, btn_aug_17_16, btn_aug_17_17, btn_aug_17_18, btn_aug_17_19, btn_aug_17_20, btn_aug_17_21,
                btn_aug_17_22, btn_aug_17_23, btn_aug_17_24, btn_aug_17_25, btn_aug_17_26, btn_aug_17_27,
                btn_aug_18_01, btn_aug_18_02, btn_aug_18_03, btn_aug_18_04, btn_aug_18_05, btn_aug_18_06, btn_aug_18_07,
                btn_aug_18_08, btn_aug_18_09, btn_aug_18_10, btn_aug_18_11, btn_aug_18_12, btn_aug_18_13, btn_aug_18_14,
                btn_aug_18_15,
                btn_aug_19_01, btn_aug_19_02, btn_aug_19_03, btn_aug_19_04, btn_aug_19_05,
                btn_aug_20_01, btn_aug_20_02, btn_aug_20_03, btn_aug_20_04, btn_aug_20_05, btn_aug_20_06, btn_aug_20_07,
                btn_aug_20_08, btn_aug_20_09, btn_aug_20_10, btn_aug_20_11,
                btn_aug_21_01, btn_aug_21_02, btn_aug_21_03, btn_aug_21_04, btn_aug_21_05, btn_aug_21_06, btn_aug_21_07,
                btn_aug_21_08, btn_aug_21_09, btn_aug_21_10, btn_aug_21_11,
                btn_aug_23_01, btn_aug_23_02, btn_aug_23_03, btn_aug_23_04, btn_aug_23_05, btn_aug_23_06, btn_aug_23_07,
                btn_aug_24_01, btn_aug_24_02, btn_aug_24_03,

                btn_yua_01_01, btn_yua_01_02, btn_yua_01_03, btn_yua_01_04, btn_yua_01_05, btn_yua_01_06, btn_yua_01_07,
                btn_yua_01_08,
                btn_yua_02_01, btn_yua_02_02, btn_yua_02_03, btn_yua_02_10, btn_yua_02_11,
                btn_yua_03_01_ksh, btn_yua_03_02_ksh, btn_yua_03_03_ksh,
                btn_yua_03_04, btn_yua_03_05, btn_yua_03_06, btn_yua_03_07, btn_yua_03_08, btn_yua_03_09, btn_yua_03_10,
                btn_yua_03_11,
                btn_yua_04_01, btn_yua_04_02, btn_yua_04_03, btn_yua_04_04, btn_yua_04_05, btn_yua_04_06, btn_yua_04_07,
                btn_yua_04_08, btn_yua_04_09, btn_yua_04_10,
                btn_yua_05_01, btn_yua_05_02, btn_yua_05_03, btn_yua_05_04, btn_yua_05_07, btn_yua_05_08, btn_yua_05_09,
                btn_yua_06_01, btn_yua_06_02, btn_yua_06_03, btn_yua_06_04, btn_yua_06_05, btn_yua_06_06, btn_yua_06_07,
                btn_yua_06_08, btn_yua_06_09, btn_yua_06_10, btn_yua_06_11,
                btn_yua_08_01, btn_yua_08_02, btn_yua_08_03, btn_yua_08_04, btn_yua_08_05, btn_yua_08_06, btn_yua_08_07,
                btn_yua_08_08, btn_yua_08_09, btn_yua_08_10, btn_yua_08_11,
                btn_yua_09_01, btn_yua_09_02, btn_yua_09_03, btn_yua_09_04, btn_yua_09_05, btn_yua_09_06, btn_yua_09_07,
                btn_yua_09_08, btn_yua_09_09, btn_yua_09_10, btn_yua_09_11,
                btn_yua_10_01, btn_yua_10_02, btn_yua_10_03, btn_yua_10_04, btn_yua_10_05, btn_yua_10_06, btn_yua_10_07,
                btn_yua_10_08, btn_yua_10_09, btn_yua_10_10, btn_yua_10_11,
                btn_yua_11_01, btn_yua_11_02, btn_yua_11_03, btn_yua_11_04, btn_yua_11_05,
                btn_yua_12_01, btn_yua_12_02, btn_yua_12_04, btn_yua_12_05,
                btn_yua_13_01, btn_yua_13_02, btn_yua_13_03, btn_yua_13_04,
                btn_yua_14_01, btn_yua_14_02, btn_yua_14_03, btn_yua_14_04,

                btn_ssa_01_01_ksh, btn_ssa_01_02_ksh, btn_ssa_01_03_ksh,
                btn_ssa_01_01, btn_ssa_01_02, btn_ssa_01_03, btn_ssa_01_04, btn_ssa_01_05,

                btn_snk_01_01, btn_snk_01_02, btn_snk_01_03, btn_snk_01_04,
                btn_snk_02_01_ksh, btn_snk_02_02_ksh,
                btn_snk_02_01, btn_snk_02_02, btn_snk_02_03, btn_snk_02_04, btn_snk_02_05, btn_snk_02_06, btn_snk_02_07,
                btn_snk_02_08, btn_snk_02_09, btn_snk_02_10,
                btn_snk_03_01, btn_snk_03_02, btn_snk_03_03, btn_snk_03_04, btn_snk_03_05, btn_snk_03_06,
                btn_snk_04_01, btn_snk_04_02, btn_snk_04_03, btn_snk_04_04, btn_snk_04_05, btn_snk_04_06, btn_snk_04_07,
                btn_snk_04_08, btn_snk_04_09, btn_snk_04_10, btn_snk_04_11,
                btn_snk_05_01_ksh, btn_snk_05_02_ksh,
                btn_snk_05_01, btn_snk_05_02, btn_snk_05_03, btn_snk_05_04, btn_snk_05_05, btn_snk_05_06, btn_snk_05_07,
                btn_snk_06_01_ksh, btn_snk_06_02_ksh,
                btn_snk_06_01, btn_snk_06_02, btn_snk_06_03, btn_snk_06_04, btn_snk_06_05, btn_snk_06_06,
                btn_snk_07_01_ksh, btn_snk_07_02_ksh, btn_snk_07_03_ksh,
                btn_snk_07_01, btn_snk_07_02, btn_snk_07_03, btn_snk_07_04, btn_snk_07_05, btn_snk_07_06,
                btn_snk_08_01_ksh, btn_snk_08_02_ksh,
                btn_snk_08_01, btn_snk_08_02, btn_snk_08_03, btn_snk_08_04,
                btn_snk_10_01_ksh, btn_snk_10_02_ksh, btn_snk_10_03_ksh,
                btn_snk_10_01, btn_snk_10_02, btn_snk_10_03, btn_snk_10_04, btn_snk_10_05, btn_snk_10_06,
                btn_snk_11_01, btn_snk_11_02, btn_snk_11_03, btn_snk_11_04, btn_snk_11_05,
                btn_snk_12_01_ksh, btn_snk_12_02_ksh,
                btn_snk_12_01, btn_snk_12_02, btn_snk_12_03, btn_snk_12_04, btn_snk_12_05,
                btn_snk_13_01, btn_snk_13_02, btn_snk_13_03,
                btn_snk_14_01, btn_snk_14_02, btn_snk_14_03, btn_snk_14_04,

                btn_kst_01_01, btn_kst_01_02, btn_kst_01_03, btn_kst_01_04, btn_kst_01_05, btn_kst_01_06, btn_kst_01_07,
                btn_kst_01_08, btn_kst_01_09,
                btn_kst_02_01, btn_kst_02_02, btn_kst_02_03, btn_kst_02_04, btn_kst_02_05, btn_kst_02_06, btn_kst_02_07,
                btn_kst_02_08, btn_kst_02_09, btn_kst_02_10, btn_kst_02_11, btn_kst_02_12,
                btn_kst_03_01_ksh, btn_kst_03_02_ksh, btn_kst_03_03_ksh,
                btn_kst_03_01, btn_kst_03_02, btn_kst_03_03, btn_kst_03_04, btn_kst_03_05,
                btn_kst_04_01_ksh, btn_kst_04_02_ksh,
                btn_kst_04_01, btn_kst_04_02, btn_kst_04_03, btn_kst_04_04, btn_kst_04_05,
                btn_kst_05_01, btn_kst_05_02, btn_kst_05_03,
                btn_kst_06_01_ksh, btn_kst_06_02_ksh, btn_kst_06_03_ksh, btn_kst_06_04_ksh, btn_kst_06_05_ksh,
                btn_kst_06_01, btn_kst_06_02, btn_kst_06_03, btn_kst_06_04, btn_kst_06_05, btn_kst_06_06,
                btn_kst_07_01, btn_kst_07_02,
                btn_kst_08_01_ksh, btn_kst_08_02_ksh,
                btn_kst_08_01, btn_kst_08_02, btn_kst_08_03, btn_kst_08_04, btn_kst_08_05,

                btn_sgo_01_01, btn_sgo_01_02, btn_sgo_01_03, btn_sgo_01_04, btn_sgo_01_05, btn_sgo_01_06, btn_sgo_01_07
            };
            foreach (Button btn in btns)
            {
                // Every report button shares Button_Click, so the handler tells them apart only
                // through sender. A button that exists in the XAML but is missing from this array
                // does nothing when pressed, and one listed twice runs the handler twice per
                // press.
                btn.Click += Button_Click;
            }

            //一覧の表組
            dt_grd.LoadingRow += DataGrid_LoadingRow;
            // LoadingRow, attached on the line above, is raised each time a row container is
            // prepared; with row virtualization this includes rows scrolled back into view, not
            // only the first fill. Loaded can be raised more than once, for example each time a
            // hosting tab is reselected and the grid re-enters the visual tree.
            dt_grd.Loaded += dt_grd_Loaded;
            // A grid without a context menu is skipped. The menu's Items are read only once, here,
            // so entries added later get no handler.
            if (dt_grd.ContextMenu != null)
            {
                // OfType keeps only MenuItem entries and skips separators and other objects.
                // Submenu items nested under a MenuItem are not visited, so only top-level entries
                // are wired.
                foreach (MenuItem item in dt_grd.ContextMenu.Items.OfType<MenuItem>())
                {
                    item.Click += MenuItem_Click;
                }
            }
            // These three buttons share MenuItem_Click with the context-menu entries, so the
            // handler's sender is a Button in these cases and a MenuItem otherwise.
            btn_upper.Click += MenuItem_Click;
            btn_lower.Click += MenuItem_Click;
            btn_delete.Click += MenuItem_Click;
        }
    }
}
