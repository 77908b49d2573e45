/*
 * Connects the SR_KL window's controls to a small set of shared event handlers in one pass. Window
 * lifetime events, pointer input on three grids, and the text boxes, check boxes, date pickers,
 * radio buttons, combo boxes, buttons and data grid are each subscribed group by group. Because
 * dozens of controls share one handler, each handler has to tell its source apart through the
 * sender argument. The named controls are fields that WPF sets in InitializeComponent, so this
 * must run after that. It must also run only once, because every += adds the handler again and it
 * would then run once per subscription.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace renbevia
{
     
    /// <summary>
    /// Interaction logic for SR_KL.xaml
    /// </summary>
    public partial class SR_KL : Window
    {

        /// <summary>
        /// Only adds subscriptions and never removes any, so the subscriptions last as long as the
        /// window and its controls do.
        /// </summary>
        private void AttachEventHandlers()
        {
            // Closing is raised before the window closes and can be cancelled through its
            // CancelEventArgs, unlike Closed.
            Closing += Window_Closing;
            // SizeChanged is raised whenever the actual size changes, including the first layout
            // pass, so the handler cannot assume a user resize.
            SizeChanged += Window_SizeChanged;

            // The same three handlers serve the root grid and the two inner grids, so the handlers
            // see all three as sender.
            foreach (var grid in new[] { RootGrid, grd_hyo, grd_eng })
            {
                // WPF promotes an unhandled pen tap to touch and then to mouse events, so one tap
                // may reach more than one of these three handlers unless an earlier one marks the
                // event handled.
                grid.StylusDown += RootGrid_StylusDown;
                grid.TouchDown += RootGrid_TouchDown;
                grid.MouseDown += RootGrid_MouseDown;
            }

            // SelectionChanged is a bubbling routed event, so selection changes in combo boxes
            // inside the tabs also reach this handler, and only e.Source or e.OriginalSource
            // distinguishes them from a tab switch.
            tbc_0001.SelectionChanged += tbc_0001_SelectionChanged_1;

            // Every box in this array gets the same three handlers. A box added here is validated
            // and tracked like the others, and one left out gets none of this handling.
            foreach (var txt in new[]
            {
                txt_hyo_01_01, txt_hyo_01_02, txt_hyo_01_03, txt_hyo_01_04, txt_hyo_01_15, txt_hyo_01_16,
                txt_hyo_01_17, txt_hyo_01_14, txt_hyo_01_06, txt_hyo_01_07, txt_hyo_01_08, txt_hyo_01_09,
                txt_hyo_01_11, txt_hyo_01_12, txt_hyo_01_22, txt_hyo_01_13, txt_hyo_01_20,
                txt_eng_18_01, txt_eng_18_02,
                txt_eng_06_01, txt_eng_06_03, txt_eng_06_02, txt_eng_06_04,
                txt_eng_07_02, txt_eng_07_03, txt_eng_07_04, txt_eng_07_05, txt_eng_07_06, txt_eng_07_07,
                txt_eng_08_02, txt_eng_08_03, txt_eng_08_04, txt_eng_08_05, txt_eng_08_06, txt_eng_08_07,
                txt_drk_00_01, txt_drk_00_02, txt_drk_00_03,
                txt_sok_00_01, txt_sok_00_02, txt_sok_00_03,
                txt_soj_00_01, txt_soj_00_02, txt_soj_00_03,
                txt_sei_01_01, txt_sei_00_01, txt_sei_00_02, txt_sei_00_03,
                txt_anz_00_01, txt_anz_00_02, txt_anz_00_03,
                txt_jgy_34_01, txt_jgy_34_02, txt_jgy_01_01,
                txt_hyo_02_03, txt_hyo_02_04
            })
            {
                txt.KeyUp += Txt_KeyUp;
                txt.LostFocus += Txt_LostFocus;
                // TextChanged also fires when code assigns Text, so a handler that writes back to
                // a box in this list runs again for its own change.
                txt.TextChanged += Txt_TextChanged;
            }

            // These three boxes get key and focus handling but no TextChanged, so their edits are
            // seen only on key release or when focus leaves.
            foreach (var txt in new[] { txt_eng_00_01, txt_eng_00_02, txt_eng_00_03 })
            {
                txt.KeyUp += Txt_KeyUp;
                txt.LostFocus += Txt_LostFocus;
            }

            // Click fires only on user interaction, not when IsChecked is set in code, so
            // programmatic checks on these five boxes skip chk_gainai_click.
            foreach (var chk in new[] { chk_hyo_01_02, chk_hyo_01_04, chk_hyo_01_16, chk_hyo_01_05, chk_hyo_01_07 })
            {
                chk.Click += chk_gainai_click;
            }

            // CalendarClosed fires only when the drop-down calendar closes, so a date typed into a
            // picker's own text area does not reach dtp_hyo.
            foreach (var dtp in new[] { dtp_hyo_01_05, dtp_hyo_01_01, dtp_hyo_02_01 })
            {
                dtp.CalendarClosed += dtp_hyo;
                // PreviewKeyDown tunnels, so this handler sees each key before the date picker's
                // inner text box processes it and can stop it by setting Handled.
                dtp.PreviewKeyDown += dtp_PreviewKeyDown;
            }

            // Each date picker has a companion text box with the shared focus-loss and key
            // handlers, so a date can be entered either way.
            txt_hyo_01_05_dtp.LostFocus += txt_dtp_LostFocus;
            txt_hyo_01_05_dtp.KeyUp += txt_dtp_KeyUp;
            txt_hyo_01_01_dtp.LostFocus += txt_dtp_LostFocus;
            // For this one box the handler is attached to KeyDown rather than KeyUp, so it runs
            // when the key is pressed and before the typed character reaches the box's Text.
            txt_hyo_01_01_dtp.KeyDown += txt_dtp_KeyUp;
            txt_hyo_02_01_dtp.LostFocus += txt_dtp_LostFocus;
            txt_hyo_02_01_dtp.KeyUp += txt_dtp_KeyUp;

            // btn_print03 and btn_print04 share Button4_Click, and further down btn_print01 and
            // btn_print02 share Button_Err_Click, so each pair behaves identically unless the
            // handler checks sender.
            btn_print03.Click += Button4_Click;
            btn_inpurt01.Click += Button5_Click;
            btn_print04.Click += Button4_Click;
            btn_print01.Click += Button_Err_Click;
            btn_print02.Click += Button_Err_Click;
            // btn_back is the only button here wired to Button2_Click.
            btn_back.Click += Button2_Click;

            // Each row in these sections has a pair of check boxes ending in _11 and _00, and
            // every box in every pair goes to Chk_Checked3. Any coupling between the two boxes of
            // a pair therefore has to come from that handler's use of the sender name. As
            // elsewhere, Click is not raised when IsChecked is set in code.
            foreach (var chk in new[]
            {
                chk_eng_01_11, chk_eng_01_00, chk_eng_02_11, chk_eng_02_00, chk_eng_18_11, chk_eng_18_00,
                chk_eng_03_11, chk_eng_03_00, chk_eng_04_11, chk_eng_04_00, chk_eng_05_11, chk_eng_05_00,
                chk_eng_06_11, chk_eng_06_00, chk_eng_07_11, chk_eng_07_00, chk_eng_08_11, chk_eng_08_00,
                chk_eng_09_11, chk_eng_09_00, chk_eng_10_11, chk_eng_10_00, chk_eng_11_11, chk_eng_11_00,
                chk_eng_12_11, chk_eng_12_00, chk_eng_13_11, chk_eng_13_00, chk_eng_14_11, chk_eng_14_00,
                chk_eng_15_11, chk_eng_15_00, chk_eng_16_11, chk_eng_16_00,
                chk_drk_01_11, chk_drk_01_00, chk_drk_02_11, chk_drk_02_00, chk_drk_03_11, chk_drk_03_00,
                chk_drk_04_11, chk_drk_04_00, chk_drk_05_11, chk_drk_05_00, chk_drk_06_11, chk_drk_06_00,
                chk_drk_07_11, chk_drk_07_00, chk_drk_08_11, chk_drk_08_00,
                chk_sok_01_11, chk_sok_01_00, chk_sok_02_11, chk_sok_02_00, chk_sok_03_11, chk_sok_03_00,
                chk_sok_04_11, chk_sok_04_00, chk_sok_05_11, chk_sok_05_00, chk_sok_06_11, chk_sok_06_00,
                chk_sok_07_11, chk_sok_07_00,
                chk_soj_01_11, chk_soj_01_00, chk_soj_02_11, chk_soj_02_00, chk_soj_03_11, chk_soj_03_00,
                chk_soj_04_11, chk_soj_04_00, chk_soj_05_11, chk_soj_05_00,
                chk_sei_01_11, chk_sei_01_00, chk_sei_02_11, chk_sei_02_00, chk_sei_03_11, chk_sei_03_00,
                chk_sei_04_11, chk_sei_04_00, chk_sei_05_11, chk_sei_05_00, chk_sei_06_11, chk_sei_06_00,
                chk_sei_07_11, chk_sei_07_00, chk_sei_08_11, chk_sei_08_00, chk_sei_09_11, chk_sei_09_00,
                chk_sei_10_11, chk_sei_10_00, chk_sei_11_11, chk_sei_11_00, chk_sei_12_11, chk_sei_12_00,
                chk_sei_13_11, chk_sei_13_00,
                chk_anz_01_11, chk_anz_01_00, chk_anz_02_11, chk_anz_02_00, chk_anz_03_11, chk_anz_03_00,
                chk_anz_04_11, chk_anz_04_00, chk_anz_05_11, chk_anz_05_00, chk_anz_06_11, chk_anz_06_00,
                chk_anz_07_11, chk_anz_07_00, chk_anz_08_11, chk_anz_08_00, chk_anz_09_11, chk_anz_09_00,
                chk_anz_10_11, chk_anz_10_00, chk_anz_11_11, chk_anz_11_00, chk_anz_12_11, chk_anz_12_00,
                chk_anz_13_11, chk_anz_13_00,
                chk_gas_01_11, chk_gas_01_00
            })
            {
                chk.Click += Chk_Checked3;
            }

            // chk_eng_0003 is the only control wired to Chk_Checked.
            chk_eng_0003.Click += Chk_Checked;

            // These eight check boxes across the eng and sei sections share grp_checked.
            foreach (var chk in new[]
            {
                chk_eng_12_01, chk_eng_13_01, chk_sei_06_01,
                chk_sei_09_01, chk_sei_09_02, chk_sei_09_03, chk_sei_12_01, chk_sei_12_02
            })
            {
                chk.Click += grp_checked;
            }

            // Children.OfType enumerates the panel's direct children at the time of this call, so
            // radio buttons nested in another container or added to the panel later get no
            // handler.
            foreach (var radio in stp_selective.Children.OfType<RadioButton>())
            {
                radio.Click += Check_EngType;
            }
            // The second panel's radio buttons and chk_0004 below feed the same Check_EngType, so
            // that handler runs for a click in either panel or on the check box.
            foreach (var radio in stp_elecControl.Children.OfType<RadioButton>())
            {
                radio.Click += Check_EngType;
            }
            // The check box shares Check_EngType with the radio buttons, so that handler is
            // reached by both RadioButton and CheckBox senders.
            chk_0004.Click += Check_EngType;

            // Unlike Click, SelectionChanged also fires when SelectedIndex or SelectedItem is set
            // in code, so filling or resetting these combo boxes from code runs
            // Cmb_SelectionChanged. Most are the _52 combo of a row, but cmb_eng_09_01 through
            // cmb_eng_09_06 belong to one eng row.
            foreach (var cmb in new[]
            {
                cmb_eng_01_52, cmb_eng_02_52, cmb_eng_18_52, cmb_eng_03_52, cmb_eng_04_52, cmb_eng_05_52,
                cmb_eng_06_52, cmb_eng_07_52, cmb_eng_08_52,
                cmb_eng_09_01, cmb_eng_09_02, cmb_eng_09_03, cmb_eng_09_04, cmb_eng_09_05, cmb_eng_09_06,
                cmb_eng_09_52, cmb_eng_10_52, cmb_eng_11_52, cmb_eng_12_52, cmb_eng_13_52, cmb_eng_14_52,
                cmb_eng_15_52, cmb_eng_16_52, cmb_eng_00_52,
                cmb_drk_01_52, cmb_drk_02_52, cmb_drk_03_52, cmb_drk_04_52, cmb_drk_05_52, cmb_drk_06_52,
                cmb_drk_07_52, cmb_drk_08_52, cmb_drk_00_52,
                cmb_sok_01_52, cmb_sok_02_52, cmb_sok_03_52, cmb_sok_04_52, cmb_sok_05_52, cmb_sok_06_52,
                cmb_sok_07_52, cmb_sok_00_52,
                cmb_soj_01_52, cmb_soj_02_52, cmb_soj_03_52, cmb_soj_04_52, cmb_soj_05_52, cmb_soj_00_52,
                cmb_sei_01_52, cmb_sei_02_52, cmb_sei_03_52, cmb_sei_04_52, cmb_sei_05_52, cmb_sei_06_52,
                cmb_sei_07_52, cmb_sei_08_52, cmb_sei_09_52, cmb_sei_10_52, cmb_sei_11_52, cmb_sei_12_52,
                cmb_sei_13_52, cmb_sei_00_52,
                cmb_anz_01_52, cmb_anz_02_52, cmb_anz_03_52, cmb_anz_04_52, cmb_anz_05_52, cmb_anz_06_52,
                cmb_anz_07_52, cmb_anz_08_52, cmb_anz_09_52, cmb_anz_10_52, cmb_anz_11_52, cmb_anz_12_52,
                cmb_anz_13_52, cmb_anz_00_52,
                cmb_gas_01_52
            })
            {
                cmb.SelectionChanged += Cmb_SelectionChanged;
            }

            // The _50 and _51 buttons of six sections (eng, drk, sok, soj, sei, anz) share
            // btn_50_51_Click. The handler can only tell section and button apart through sender.
            foreach (var btn in new[]
            {
                btn_eng_00_50, btn_eng_00_51, btn_drk_00_50, btn_drk_00_51, btn_sok_00_50, btn_sok_00_51,
                btn_soj_00_50, btn_soj_00_51, btn_sei_00_50, btn_sei_00_51, btn_anz_00_50, btn_anz_00_51
            })
            {
                btn.Click += btn_50_51_Click;
            }

            // Splitting the Button_Click subscriptions into one array per section changes nothing
            // at run time. Every button in these arrays ends up with the same single handler.
            foreach (var btn in new[]
            {
                btn_eng_01_01, btn_eng_01_02, btn_eng_01_03, btn_eng_01_04, btn_eng_01_06, btn_eng_01_07, btn_eng_01_08,
                btn_eng_02_01, btn_eng_02_02, btn_eng_02_05, btn_eng_02_06, btn_eng_02_07,
                btn_eng_18_01, btn_eng_18_02, btn_eng_18_06,
                btn_eng_03_01, btn_eng_03_02, btn_eng_03_03, btn_eng_03_04, btn_eng_03_06, btn_eng_03_07, btn_eng_03_08,
                btn_eng_04_01, btn_eng_04_02, btn_eng_04_03, btn_eng_04_04, btn_eng_04_05, btn_eng_04_06, btn_eng_04_07, btn_eng_04_08,
                btn_eng_05_01, btn_eng_05_02, btn_eng_05_03,
                btn_eng_06_06,
                btn_eng_07_01, btn_eng_07_08,
                btn_eng_08_01, btn_eng_08_08,
                btn_eng_09_01, btn_eng_09_08, btn_eng_09_09,
                btn_eng_10_01, btn_eng_10_02, btn_eng_10_03, btn_eng_10_04, btn_eng_10_05, btn_eng_10_06,
                btn_eng_11_01, btn_eng_11_02, btn_eng_11_03, btn_eng_11_04, btn_eng_11_05, btn_eng_11_06, btn_eng_11_07, btn_eng_11_08,
                btn_eng_12_01, btn_eng_12_02, btn_eng_12_03, btn_eng_12_04, btn_eng_12_05, btn_eng_12_07,
                btn_eng_13_01, btn_eng_13_02, btn_eng_13_03, btn_eng_13_04, btn_eng_13_05, btn_eng_13_07,
                btn_eng_14_01, btn_eng_14_02, btn_eng_14_03, btn_eng_14_04, btn_eng_14_05, btn_eng_14_06, btn_eng_14_07,
                btn_eng_14_08, btn_eng_14_09, btn_eng_14_10, btn_eng_14_11, btn_eng_14_12, btn_eng_14_13, btn_eng_14_14,
                btn_eng_14_15, btn_eng_14_16, btn_eng_14_17, btn_eng_14_18, btn_eng_14_19, btn_eng_14_20, btn_eng_14_21,
                btn_eng_15_01, btn_eng_15_02, btn_eng_15_03, btn_eng_15_04, btn_eng_15_05, btn_eng_15_06, btn_eng_15_07,
                btn_eng_15_08, btn_eng_15_09,
                btn_eng_16_01, btn_eng_16_02, btn_eng_16_03, btn_eng_16_04, btn_eng_16_05, btn_eng_16_06, btn_eng_16_07,
                btn_eng_16_08, btn_eng_16_09, btn_eng_16_10
            })
            {
                btn.Click += Button_Click;
            }

            // Some buttons in this and the following sections end in _ksh. They are subscribed
            // exactly like the others, so any different treatment has to come from Button_Click
            // inspecting the sender.
            foreach (var btn in new[]
            {
                btn_drk_01_01, btn_drk_01_02, btn_drk_01_03, btn_drk_01_04, btn_drk_01_05, btn_drk_01_06, btn_drk_01_07,
                btn_drk_01_08, btn_drk_01_09,
                btn_drk_02_01_ksh, btn_drk_02_02_ksh, btn_drk_02_03, btn_drk_02_04, btn_drk_02_05, btn_drk_02_06,
                btn_drk_03_01, btn_drk_03_02, btn_drk_03_03, btn_drk_03_04, btn_drk_03_05, btn_drk_03_06, btn_drk_03_07,
                btn_drk_03_08,
                btn_drk_04_01, btn_drk_04_02, btn_drk_04_03, btn_drk_04_04, btn_drk_04_05, btn_drk_04_06, btn_drk_04_07,
                btn_drk_04_08, btn_drk_04_09, btn_drk_04_10, btn_drk_04_11,
                btn_drk_05_01, btn_drk_05_02, btn_drk_05_03, btn_drk_05_04, btn_drk_05_05, btn_drk_05_06, btn_drk_05_07,
                btn_drk_05_08,
                btn_drk_06_01, btn_drk_06_02, btn_drk_06_03, btn_drk_06_04, btn_drk_06_05, btn_drk_06_06,
                btn_drk_07_01, btn_drk_07_02, btn_drk_07_03, btn_drk_07_04, btn_drk_07_05, btn_drk_07_06, btn_drk_07_07,
                btn_drk_07_08,
                btn_drk_08_01, btn_drk_08_02, btn_drk_08_03, btn_drk_08_04, btn_drk_08_05, btn_drk_08_06
            })
            {
                btn.Click += Button_Click;
            }

            // The sok buttons also go to Button_Click, and row numbers are not contiguous within a
            // row, so a button missing from an array here gets no click handling.
            foreach (var btn in new[]
            {
                btn_sok_01_01, btn_sok_01_02, btn_sok_01_03, btn_sok_01_04, btn_sok_01_05, btn_sok_01_06, btn_sok_01_07,
                btn_sok_02_01_ksh, btn_sok_02_02_ksh, btn_sok_02_03, btn_sok_02_04, btn_sok_02_05, btn_sok_02_06,
                btn_sok_02_07,
                btn_sok_03_01, btn_sok_03_02, btn_sok_03_03, btn_sok_03_04, btn_sok_03_05, btn_sok_03_06, btn_sok_03_07,
                btn_sok_03_08, btn_sok_03_09, btn_sok_03_10, btn_sok_03_11, btn_sok_03_12, btn_sok_03_13, btn_sok_03_14,
                btn_sok_03_15, btn_sok_03_16, btn_sok_03_17, btn_sok_03_18,
                btn_sok_04_01, btn_sok_04_02, btn_sok_04_03, btn_sok_04_04, btn_sok_04_05, btn_sok_04_06, btn_sok_04_07,
                btn_sok_04_08, btn_sok_04_09, btn_sok_04_10,
                btn_sok_05_01, btn_sok_05_02, btn_sok_05_03, btn_sok_05_04, btn_sok_05_05, btn_sok_05_06, btn_sok_05_07,
                btn_sok_05_08, btn_sok_05_09, btn_sok_05_10, btn_sok_05_11, btn_sok_05_12, btn_sok_05_13, btn_sok_05_14,
                btn_sok_05_15, btn_sok_05_16, btn_sok_05_17, btn_sok_05_18,
                btn_sok_06_01_ksh, btn_sok_06_02_ksh, btn_sok_06_03, btn_sok_06_04, btn_sok_06_05, btn_sok_06_06,
                btn_sok_07_01_ksh, btn_sok_07_02_ksh, btn_sok_07_03, btn_sok_07_04, btn_sok_07_05, btn_sok_07_06,
                btn_sok_07_07, btn_sok_07_08, btn_sok_07_09, btn_sok_07_10
            })
            {
                btn.Click += Button_Click;
            }

            // The soj section buttons follow the same pattern and handler.
            foreach (var btn in new[]
            {
                btn_soj_01_01, btn_soj_01_02, btn_soj_01_03, btn_soj_01_04, btn_soj_01_05, btn_soj_01_06, btn_soj_01_07,
                btn_soj_01_08,
                btn_soj_02_01, btn_soj_02_02, btn_soj_02_03, btn_soj_02_04, btn_soj_02_05,
                btn_soj_03_01_ksh, btn_soj_03_02_ksh, btn_soj_03_03_ksh, btn_soj_03_04, btn_soj_03_05, btn_soj_03_06,
                btn_soj_03_07, btn_soj_03_08, btn_soj_03_09, btn_soj_03_10, btn_soj_03_11, btn_soj_03_12, btn_soj_03_13,
                btn_soj_03_14,
                btn_soj_04_01, btn_soj_04_02, btn_soj_04_03, btn_soj_04_04,
                btn_soj_05_01, btn_soj_05_02, btn_soj_05_03, btn_soj_05_04, btn_soj_05_05, btn_soj_05_06, btn_soj_05_07,
                btn_soj_05_08, btn_soj_05_09
            })
            {
                btn.Click += Button_Click;
            }

            // The sei section buttons are subscribed the same way. Within a row the suffix numbers
            // can skip values, as in row 06 and row 11.
            foreach (var btn in new[]
            {
                btn_sei_01_01, btn_sei_01_02, btn_sei_01_03, btn_sei_01_04, btn_sei_01_05, btn_sei_01_06,
                btn_sei_02_01, btn_sei_02_02, btn_sei_02_03, btn_sei_02_04, btn_sei_02_05, btn_sei_02_06, btn_sei_02_07,
                btn_sei_03_01, btn_sei_03_02, btn_sei_03_03, btn_sei_03_04,
                btn_sei_04_01_ksh, btn_sei_04_02_ksh, btn_sei_04_03_ksh, btn_sei_04_04, btn_sei_04_05, btn_sei_04_06,
                btn_sei_04_07, btn_sei_04_08, btn_sei_04_09,
                btn_sei_05_01_ksh, btn_sei_05_02_ksh, btn_sei_05_03, btn_sei_05_04, btn_sei_05_05, btn_sei_05_06,
                btn_sei_05_07, btn_sei_05_08, btn_sei_05_09, btn_sei_05_10, btn_sei_05_11,
                btn_sei_06_01, btn_sei_06_02, btn_sei_06_03, btn_sei_06_04, btn_sei_06_06, btn_sei_06_07,
                btn_sei_07_01, btn_sei_07_02, btn_sei_07_03, btn_sei_07_04, btn_sei_07_05, btn_sei_07_07, btn_sei_07_08,
                btn_sei_08_01, btn_sei_08_02, btn_sei_08_03, btn_sei_08_04, btn_sei_08_05, btn_sei_08_06,
                btn_sei_09_01_ksh, btn_sei_09_02_ksh, btn_sei_09_03, btn_sei_09_04, btn_sei_09_05, btn_sei_09_06,
                btn_sei_09_07, btn_sei_09_08, btn_sei_09_09, btn_sei_09_10, btn_sei_09_11, btn_sei_09_12, btn_sei_09_13,
                btn_sei_09_14,
                btn_sei_10_01, btn_sei_10_02, btn_sei_10_03, btn_sei_10_04, btn_sei_10_05, btn_sei_10_06,
                btn_sei_11_01_ksh, btn_sei_11_02_ksh, btn_sei_11_03, btn_sei_11_04, btn_sei_11_05, btn_sei_11_06,
                btn_sei_11_07, btn_sei_11_08, btn_sei_11_09, btn_sei_11_11, btn_sei_11_12, btn_sei_11_13, btn_sei_11_14,
                btn_sei_12_01_ksh, btn_sei_12_02_ksh, btn_sei_12_03, btn_sei_12_04, btn_sei_12_05, btn_sei_12_06,
                btn_sei_12_07, btn_sei_12_08, btn_sei_12_09, btn_sei_12_10, btn_sei_12_11, btn_sei_12_12, btn_sei_12_13,
                btn_sei_13_01, btn_sei_13_02
            })
            {
                btn.Click += Button_Click;
            }

            // The anz buttons and the gas row share this last array and the same Button_Click
            // handler.
            foreach (var btn in new[]
            {
                btn_anz_01_01_ksh, btn_anz_01_02_ksh, btn_anz_01_03, btn_anz_01_04, btn_anz_01_05, btn_anz_01_06,
                btn_anz_02_01_ksh, btn_anz_02_02_ksh, btn_anz_02_03_ksh, btn_anz_02_04, btn_anz_02_05, btn_anz_02_06,
                btn_anz_02_07, btn_anz_02_08, btn_anz_02_09,
                btn_anz_03_01_ksh, btn_anz_03_02_ksh, btn_anz_03_03, btn_anz_03_04, btn_anz_03_05, btn_anz_03_06,
                btn_anz_03_07,
                btn_anz_04_01, btn_anz_04_02, btn_anz_04_03, btn_anz_04_04,
                btn_anz_05_01_ksh, btn_anz_05_02_ksh, btn_anz_05_03, btn_anz_05_04, btn_anz_05_05, btn_anz_05_06,
                btn_anz_05_07, btn_anz_05_08, btn_anz_05_09, btn_anz_05_10, btn_anz_05_11, btn_anz_05_12, btn_anz_05_13,
                btn_anz_06_01, btn_anz_06_02, btn_anz_06_03, btn_anz_06_04, btn_anz_06_05, btn_anz_06_06, btn_anz_06_07,
                btn_anz_06_08, btn_anz_06_09, btn_anz_06_10, btn_anz_06_11, btn_anz_06_12,
                btn_anz_07_01, btn_anz_07_02, btn_anz_07_03, btn_anz_07_04, btn_anz_07_05, btn_anz_07_06,
                btn_anz_08_01, btn_anz_08_02, btn_anz_08_03, btn_anz_08_04, btn_anz_08_05,
                btn_anz_09_01_ksh, btn_anz_09_02_ksh, btn_anz_09_03, btn_anz_09_04, btn_anz_09_05, btn_anz_09_06,
                btn_anz_09_07,
                btn_anz_10_01, btn_anz_10_02, btn_anz_10_03,
                btn_anz_11_01_ksh, btn_anz_11_02_ksh, btn_anz_11_03_ksh, btn_anz_11_04_ksh, btn_anz_11_05_ksh,
                btn_anz_11_06, btn_anz_11_07, btn_anz_11_08, btn_anz_11_09, btn_anz_11_10, btn_anz_11_11,
                btn_anz_12_01, btn_anz_12_02,
                btn_anz_13_01_ksh, btn_anz_13_02_ksh, btn_anz_13_03, btn_anz_13_04, btn_anz_13_05, btn_anz_13_06,
                btn_anz_13_07,
                btn_gas_01_01, btn_gas_01_02, btn_gas_01_03, btn_gas_01_04, btn_gas_01_05, btn_gas_01_06, btn_gas_01_07,
                btn_gas_01_08, btn_gas_01_09, btn_gas_01_10
            })
            {
                btn.Click += Button_Click;
            }

            // LoadingRow fires as each row container is generated. With row virtualization it
            // fires again when containers are reused for other items while scrolling, so the
            // handler runs more often than there are rows.
            dt_grd.LoadingRow += DataGrid_LoadingRow;
            // Loaded can fire more than once if the grid leaves and re-enters the visual tree, for
            // example when its tab is switched away and back.
            dt_grd.Loaded += dt_grd_Loaded;
            // The grid may have no context menu, and this check then skips wiring menu items
            // without throwing.
            if (dt_grd.ContextMenu != null)
            {
                // OfType keeps only MenuItem entries, so separators and other item types are
                // skipped. Only top-level items are wired, and items in submenus get no handler.
                foreach (var item in dt_grd.ContextMenu.Items.OfType<MenuItem>())
                {
                    item.Click += MenuItem_Click;
                }
            }

            // These three buttons reuse the context menu's MenuItem_Click, so that handler
            // receives both Button and MenuItem senders and must work from either.
            btn_upper.Click += MenuItem_Click;
            btn_lower.Click += MenuItem_Click;
            btn_delete.Click += MenuItem_Click;
        }
    }
    

}
