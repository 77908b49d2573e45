/*
 * Builds the whole window in code rather than from markup. InitializeComponent creates a root grid
 * holding a tab control, then calls one Init_ method per tab. Each Init_ method fills a stack of
 * tab, scroll viewer and grid with named check boxes, framed button grids, text boxes and combo
 * boxes, and InitializeComponent then adds the footer controls and hands the root grid to
 * Sheet_Layout.Root. Every control passes through Named, which sets its Name and registers it in
 * the window's name scope, so names must be unique. The factory helpers attach the shared
 * handlers, take captions and length limits from two static maps, and number the repair combo
 * boxes in creation order through cmb_no.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Win32;

namespace renbevia
{
    public partial class SR_LR : Window
    {
        #region【　画面部品　】

        /// <summary>
        /// Root of the visual tree. InitializeComponent registers it, makes it the window's Content
        /// and gives it the stylus, touch and mouse handlers. It then adds the tab control, the
        /// footer buttons and the error label as direct children before passing the grid to
        /// Sheet_Layout.Root.
        /// </summary>
        internal Grid RootGrid;
        /// <summary>
        /// Filled only through Tab, which appends each new TabItem to Items. Because the Init_
        /// methods run in a fixed order, a tab's index equals its place in that order: tbi_0000 is
        /// at index 0 and tbi_0014 at index 14. Its SelectionChanged handler is attached before any
        /// tab is added, so it sees every later selection change.
        /// </summary>
        internal TabControl tbc_0001;

        // tbi_0000
        internal TabItem tbi_0000;
        /// <summary>
        /// Each scroll_ field holds exactly one tab grid as its Content, set in Tab. The grid, not
        /// the scroll viewer, is the parent passed to every factory call of that tab, and the same
        /// pattern repeats for all fifteen tabs.
        /// </summary>
        internal ScrollViewer scroll_0000;
        internal Grid grd_hyo;
        /// <summary>
        /// These two buttons take their captions from Btn_text, so their names must match its keys
        /// character for character. A name missing from the map falls into Btn's numbered-label
        /// branch. A 12-character name such as btn_inpurt01 would make Substring(11, 2) throw
        /// ArgumentOutOfRangeException there, because index 11 plus 2 passes the end.
        /// </summary>
        internal Button btn_print03, btn_inpurt01;
        /// <summary>
        /// Txt stores a maximum length in Tag only for names listed in Txt_length. txt_hyo_01_09,
        /// _11, _12, _13, _20 and _22 therefore get a null Tag. txt_hyo_01_01_dtp is created with
        /// Put instead of Txt, so it gets neither a Tag nor the three Txt_ handlers.
        /// </summary>
        internal TextBox txt_hyo_01_01, txt_hyo_01_02, txt_hyo_01_03, txt_hyo_01_04, txt_hyo_01_15, txt_hyo_01_16, txt_hyo_01_17, txt_hyo_01_06,
            txt_hyo_01_14, txt_hyo_01_07, txt_hyo_01_08, txt_hyo_01_01_dtp, txt_hyo_01_09, txt_hyo_01_11, txt_hyo_01_12, txt_hyo_01_20,
            txt_hyo_01_13, txt_hyo_01_22;
        /// <summary>
        /// All five check boxes of the first tab report to chk_gainai_click, which receives the
        /// clicked box as its sender.
        /// </summary>
        internal CheckBox chk_hyo_01_02, chk_hyo_01_04, chk_hyo_01_16, chk_hyo_01_07, chk_hyo_01_11;
        /// <summary>
        /// Both labels are created with Put and get no handler and no content in this file.
        /// </summary>
        internal Label lbl_hyo_01_14, lbl_hyo_01_20;
        /// <summary>
        /// The only picker on the first tab. Dtp wires its calendar-close and key handlers, while
        /// the txt_hyo_01_01_dtp text box beside it carries its own txt_dtp_ handlers.
        /// </summary>
        internal DatePicker dtp_hyo_01_01;
        /// <summary>
        /// Built directly with Put and bound to Shibu. Unlike the repair combo boxes, it has no
        /// cmb_no number in Tag and no SelectionChanged or DropDownClosed handler.
        /// </summary>
        internal ComboBox cmb_hyo_01_21;

        // tbi_0001
        internal TabItem tbi_0001;
        internal ScrollViewer scroll_0001;
        /// <summary>
        /// grd_ddo, the tab grid, holds the borders. Each _01 or _02 grid is reachable in the tree
        /// only as the Child of the field with the same name plus _border, which Box creates and
        /// adds to the tab grid first.
        /// </summary>
        internal Grid grd_ddo, grd_ddo_01_01, grd_ddo_01_02, grd_ddo_02_01, grd_ddo_02_02;
        /// <summary>
        /// The two combo borders exist because Init_Ddo and Init_Seg are the only methods that
        /// build their repair combo boxes with CmbBox. The other tabs use Cmb and declare no combo
        /// borders.
        /// </summary>
        internal Border grd_ddo_01_01_border, grd_ddo_01_02_border, cmb_ddo_01_52_border, grd_ddo_02_01_border, grd_ddo_02_02_border, cmb_ddo_02_52_border;
        /// <summary>
        /// In each row, the _11 and _00 check boxes sit on grd_ddo itself rather than inside a
        /// framed grid, and both use Chk_Checked3.
        /// </summary>
        internal CheckBox chk_ddo_01_11, chk_ddo_01_00, chk_ddo_02_11, chk_ddo_02_00;
        /// <summary>
        /// The _ksh suffix never reaches a caption. Btn reads only characters 11 and 12 of the
        /// name, so btn_ddo_01_01_ksh shows 01 and btn_ddo_01_03 shows 03.
        /// </summary>
        internal Button btn_ddo_01_01_ksh, btn_ddo_01_02_ksh, btn_ddo_01_03, btn_ddo_01_04, btn_ddo_01_05, btn_ddo_01_06, btn_ddo_01_50, btn_ddo_01_51;
        /// <summary>
        /// Row 02 splits its fifteen numbered buttons ten and five between grd_ddo_02_01 and
        /// grd_ddo_02_02. btn_ddo_02_50 and _51 are created with no click handler.
        /// </summary>
        internal Button btn_ddo_02_01_ksh, btn_ddo_02_02_ksh, btn_ddo_02_03, btn_ddo_02_04, btn_ddo_02_05, btn_ddo_02_06, btn_ddo_02_07, btn_ddo_02_08,
            btn_ddo_02_09, btn_ddo_02_10, btn_ddo_02_11, btn_ddo_02_12, btn_ddo_02_13, btn_ddo_02_14, btn_ddo_02_15, btn_ddo_02_50, btn_ddo_02_51;
        /// <summary>
        /// These two combo boxes take cmb_no numbers 1 and 2, the first numbers handed out in the
        /// whole window.
        /// </summary>
        internal ComboBox cmb_ddo_01_52, cmb_ddo_02_52;

        // tbi_0002
        internal TabItem tbi_0002;
        internal ScrollViewer scroll_0002;
        /// <summary>
        /// Rows 01 to 08 each have an _01 and an _02 grid of buttons. Row 00 has two framed grids
        /// that hold text boxes instead of buttons, and it has no check boxes.
        /// </summary>
        internal Grid grd_seg, grd_seg_01_01, grd_seg_01_02, grd_seg_02_01, grd_seg_02_02, grd_seg_03_01, grd_seg_03_02, grd_seg_04_01, grd_seg_04_02,
            grd_seg_05_01, grd_seg_05_02, grd_seg_06_01, grd_seg_06_02, grd_seg_07_01, grd_seg_07_02, grd_seg_00_01, grd_seg_00_02, grd_seg_08_01, grd_seg_08_02;
        /// <summary>
        /// Eighteen grid borders: one for each _01 or _02 grid of rows 00 to 08.
        /// </summary>
        internal Border grd_seg_01_01_border, grd_seg_01_02_border, grd_seg_02_01_border, grd_seg_02_02_border, grd_seg_03_01_border, grd_seg_03_02_border,
            grd_seg_04_01_border, grd_seg_04_02_border, grd_seg_05_01_border, grd_seg_05_02_border, grd_seg_06_01_border, grd_seg_06_02_border,
            grd_seg_07_01_border, grd_seg_07_02_border, grd_seg_00_01_border, grd_seg_00_02_border, grd_seg_08_01_border, grd_seg_08_02_border;
        /// <summary>
        /// One border per repair combo, nine in all. The combos inside them take cmb_no numbers 3
        /// to 11 in creation order.
        /// </summary>
        internal Border cmb_seg_01_52_border, cmb_seg_02_52_border, cmb_seg_03_52_border, cmb_seg_04_52_border, cmb_seg_05_52_border, cmb_seg_06_52_border,
            cmb_seg_07_52_border, cmb_seg_00_52_border, cmb_seg_08_52_border;
        /// <summary>
        /// Row 00 has no check boxes, so these sixteen cover rows 01 to 08, two per row.
        /// </summary>
        internal CheckBox chk_seg_01_11, chk_seg_01_00, chk_seg_02_11, chk_seg_02_00, chk_seg_03_11, chk_seg_03_00, chk_seg_04_11, chk_seg_04_00,
            chk_seg_05_11, chk_seg_05_00, chk_seg_06_11, chk_seg_06_00, chk_seg_07_11, chk_seg_07_00, chk_seg_08_11, chk_seg_08_00;
        internal Button btn_seg_01_01_ksh, btn_seg_01_02_ksh, btn_seg_01_03, btn_seg_01_04, btn_seg_01_05, btn_seg_01_06, btn_seg_01_07, btn_seg_01_08,
            btn_seg_01_09, btn_seg_01_10, btn_seg_01_11, btn_seg_01_12, btn_seg_01_13, btn_seg_01_50, btn_seg_01_51;
        /// <summary>
        /// Row 02 is the only row of this tab with three _ksh buttons. The caption is still taken
        /// from characters 11 and 12, so btn_seg_02_03_ksh shows 03.
        /// </summary>
        internal Button btn_seg_02_01_ksh, btn_seg_02_02_ksh, btn_seg_02_03_ksh, btn_seg_02_04, btn_seg_02_05, btn_seg_02_06, btn_seg_02_07, btn_seg_02_08,
            btn_seg_02_09, btn_seg_02_10, btn_seg_02_11, btn_seg_02_12, btn_seg_02_50, btn_seg_02_51;
        /// <summary>
        /// From row 03 onward the numbered buttons carry no _ksh suffix. The label rule is the same
        /// either way.
        /// </summary>
        internal Button btn_seg_03_01, btn_seg_03_02, btn_seg_03_03, btn_seg_03_04, btn_seg_03_05, btn_seg_03_50, btn_seg_03_51;
        internal Button btn_seg_04_01, btn_seg_04_02, btn_seg_04_03, btn_seg_04_04, btn_seg_04_05, btn_seg_04_06, btn_seg_04_50, btn_seg_04_51;
        internal Button btn_seg_05_01, btn_seg_05_02, btn_seg_05_03, btn_seg_05_50, btn_seg_05_51;
        internal Button btn_seg_06_01, btn_seg_06_02, btn_seg_06_03, btn_seg_06_04, btn_seg_06_05, btn_seg_06_06, btn_seg_06_07, btn_seg_06_50, btn_seg_06_51;
        internal Button btn_seg_07_01, btn_seg_07_02, btn_seg_07_03, btn_seg_07_04, btn_seg_07_05, btn_seg_07_50, btn_seg_07_51;
        /// <summary>
        /// Among this tab's _50/_51 buttons, only these two get a handler, btn_50_51_Click. The
        /// per-row _50 and _51 buttons are created with null.
        /// </summary>
        internal Button btn_seg_00_50, btn_seg_00_51;
        internal Button btn_seg_08_01, btn_seg_08_02, btn_seg_08_03, btn_seg_08_04, btn_seg_08_05, btn_seg_08_06, btn_seg_08_50, btn_seg_08_51;
        /// <summary>
        /// txt_seg_05_01 and _02 sit inside grd_seg_05_01 between its buttons, and the three _00
        /// boxes fill the row 00 grids. None of them appears in Txt_length, so all five get a null
        /// Tag.
        /// </summary>
        internal TextBox txt_seg_05_01, txt_seg_05_02, txt_seg_00_01, txt_seg_00_02, txt_seg_00_03;
        internal ComboBox cmb_seg_01_52, cmb_seg_02_52, cmb_seg_03_52, cmb_seg_04_52, cmb_seg_05_52, cmb_seg_06_52, cmb_seg_07_52, cmb_seg_00_52, cmb_seg_08_52;

        // tbi_0003
        internal TabItem tbi_0003;
        internal ScrollViewer scroll_0003;
        internal Grid grd_jdn, grd_jdn_01_01, grd_jdn_01_02;
        internal Border grd_jdn_01_01_border, grd_jdn_01_02_border;
        /// <summary>
        /// chk_jdn_01_01 is the only check box on this tab placed inside a framed grid. It uses its
        /// own handler, chk_jdn_01_01_Click, instead of Chk_Checked3.
        /// </summary>
        internal CheckBox chk_jdn_01_11, chk_jdn_01_00, chk_jdn_01_01;
        internal Button btn_jdn_01_01, btn_jdn_01_02, btn_jdn_01_03, btn_jdn_01_04, btn_jdn_01_05, btn_jdn_01_06, btn_jdn_01_07, btn_jdn_01_08,
            btn_jdn_01_09, btn_jdn_01_10, btn_jdn_01_11, btn_jdn_01_12, btn_jdn_01_13, btn_jdn_01_50, btn_jdn_01_51;
        /// <summary>
        /// Created empty. Nothing in this file sets its Source.
        /// </summary>
        internal Image img_jdn_01_01;
        internal TextBox txt_jdn_01_01;
        /// <summary>
        /// No border field goes with this combo because Init_Jdn builds it with Cmb. From this tab
        /// on, every repair combo is a direct child of the tab grid.
        /// </summary>
        internal ComboBox cmb_jdn_01_52;

        // tbi_0004
        internal TabItem tbi_0004;
        internal ScrollViewer scroll_0004;
        /// <summary>
        /// grd_btr_00_01 has no _00_02 partner, so all three footer text boxes of this tab sit in
        /// that one grid.
        /// </summary>
        internal Grid grd_btr, grd_btr_01_01, grd_btr_01_02, grd_btr_00_01;
        internal Border grd_btr_01_01_border, grd_btr_01_02_border, grd_btr_00_01_border;
        internal CheckBox chk_btr_01_11, chk_btr_01_00;
        internal Button btn_btr_01_01, btn_btr_01_02, btn_btr_01_03, btn_btr_01_04, btn_btr_01_05, btn_btr_01_06, btn_btr_01_07, btn_btr_01_08,
            btn_btr_01_09, btn_btr_01_10, btn_btr_01_11, btn_btr_01_12, btn_btr_01_13, btn_btr_01_14, btn_btr_01_15, btn_btr_01_16,
            btn_btr_01_50, btn_btr_01_51, btn_btr_00_50, btn_btr_00_51;
        /// <summary>
        /// txt_btr_01_01 to _04 are children of grd_btr_01_01, created between btn_btr_01_03 and
        /// btn_btr_01_04, so they share that grid with the buttons.
        /// </summary>
        internal TextBox txt_btr_01_01, txt_btr_01_02, txt_btr_01_03, txt_btr_01_04, txt_btr_00_01, txt_btr_00_02, txt_btr_00_03;
        internal ComboBox cmb_btr_01_52, cmb_btr_00_52;

        // tbi_0005
        internal TabItem tbi_0005;
        internal ScrollViewer scroll_0005;
        internal Grid grd_drk, grd_drk_01_01, grd_drk_01_02, grd_drk_00_01, grd_drk_00_02;
        internal Border grd_drk_01_01_border, grd_drk_01_02_border, grd_drk_00_01_border, grd_drk_00_02_border;
        internal CheckBox chk_drk_01_11, chk_drk_01_00;
        internal Button btn_drk_01_01, btn_drk_01_02, btn_drk_01_03, btn_drk_01_04, btn_drk_01_05, btn_drk_01_06, btn_drk_01_07, btn_drk_01_08,
            btn_drk_01_50, btn_drk_01_51, btn_drk_00_50, btn_drk_00_51;
        /// <summary>
        /// Split two and one: txt_drk_00_01 and _02 go into grd_drk_00_01, and txt_drk_00_03 into
        /// grd_drk_00_02. The same split is used on the other tabs that have a row 00 with two
        /// grids.
        /// </summary>
        internal TextBox txt_drk_00_01, txt_drk_00_02, txt_drk_00_03;
        internal ComboBox cmb_drk_01_52, cmb_drk_00_52;

        // tbi_0006
        internal TabItem tbi_0006;
        internal ScrollViewer scroll_0006;
        /// <summary>
        /// Two check-sheet rows plus row 00. Row 00 is created last on this tab, whereas tbi_0008
        /// and tbi_0011 create it second.
        /// </summary>
        internal Grid grd_sok, grd_sok_01_01, grd_sok_01_02, grd_sok_02_01, grd_sok_02_02, grd_sok_00_01, grd_sok_00_02;
        internal Border grd_sok_01_01_border, grd_sok_01_02_border, grd_sok_02_01_border, grd_sok_02_02_border, grd_sok_00_01_border, grd_sok_00_02_border;
        internal CheckBox chk_sok_01_11, chk_sok_01_00, chk_sok_02_11, chk_sok_02_00;
        internal Button btn_sok_01_01, btn_sok_01_02, btn_sok_01_03, btn_sok_01_04, btn_sok_01_05, btn_sok_01_06, btn_sok_01_07, btn_sok_01_08,
            btn_sok_01_09, btn_sok_01_10, btn_sok_01_11, btn_sok_01_12, btn_sok_01_50, btn_sok_01_51;
        internal Button btn_sok_02_01, btn_sok_02_02, btn_sok_02_03, btn_sok_02_04, btn_sok_02_05, btn_sok_02_06, btn_sok_02_07, btn_sok_02_50, btn_sok_02_51;
        internal Button btn_sok_00_50, btn_sok_00_51;
        internal TextBox txt_sok_00_01, txt_sok_00_02, txt_sok_00_03;
        internal ComboBox cmb_sok_01_52, cmb_sok_02_52, cmb_sok_00_52;

        // tbi_0007
        internal TabItem tbi_0007;
        internal ScrollViewer scroll_0007;
        /// <summary>
        /// Five check-sheet rows plus row 00, which is created after row 05.
        /// </summary>
        internal Grid grd_soj, grd_soj_01_01, grd_soj_01_02, grd_soj_02_01, grd_soj_02_02, grd_soj_03_01, grd_soj_03_02, grd_soj_04_01, grd_soj_04_02,
            grd_soj_05_01, grd_soj_05_02, grd_soj_00_01, grd_soj_00_02;
        internal Border grd_soj_01_01_border, grd_soj_01_02_border, grd_soj_02_01_border, grd_soj_02_02_border, grd_soj_03_01_border, grd_soj_03_02_border,
            grd_soj_04_01_border, grd_soj_04_02_border, grd_soj_05_01_border, grd_soj_05_02_border, grd_soj_00_01_border, grd_soj_00_02_border;
        internal CheckBox chk_soj_01_11, chk_soj_01_00, chk_soj_02_11, chk_soj_02_00, chk_soj_03_11, chk_soj_03_00, chk_soj_04_11, chk_soj_04_00,
            chk_soj_05_11, chk_soj_05_00;
        internal Button btn_soj_01_01, btn_soj_01_02, btn_soj_01_03, btn_soj_01_04, btn_soj_01_05, btn_soj_01_06, btn_soj_01_07, btn_soj_01_08,
            btn_soj_01_09, btn_soj_01_10, btn_soj_01_50, btn_soj_01_51;
        internal Button btn_soj_02_01, btn_soj_02_02, btn_soj_02_03, btn_soj_02_04, btn_soj_02_05, btn_soj_02_06, btn_soj_02_07, btn_soj_02_08,
            btn_soj_02_09, btn_soj_02_10, btn_soj_02_11, btn_soj_02_50, btn_soj_02_51;
        internal Button btn_soj_03_01, btn_soj_03_02, btn_soj_03_03, btn_soj_03_04, btn_soj_03_05, btn_soj_03_06, btn_soj_03_50, btn_soj_03_51;
        internal Button btn_soj_04_01, btn_soj_04_02, btn_soj_04_03, btn_soj_04_04, btn_soj_04_05, btn_soj_04_06, btn_soj_04_07, btn_soj_04_08,
            btn_soj_04_09, btn_soj_04_10, btn_soj_04_11, btn_soj_04_12, btn_soj_04_13, btn_soj_04_14, btn_soj_04_15, btn_soj_04_16,
            btn_soj_04_50, btn_soj_04_51;
        internal Button btn_soj_05_01, btn_soj_05_02, btn_soj_05_03, btn_soj_05_04, btn_soj_05_05, btn_soj_05_50, btn_soj_05_51;
        internal Button btn_soj_00_50, btn_soj_00_51;
        /// <summary>
        /// txt_soj_03_01 and _02 are inside grd_soj_03_01. The _00 boxes are inside the row 00
        /// grids.
        /// </summary>
        internal TextBox txt_soj_03_01, txt_soj_03_02, txt_soj_00_01, txt_soj_00_02, txt_soj_00_03;
        internal ComboBox cmb_soj_01_52, cmb_soj_02_52, cmb_soj_03_52, cmb_soj_04_52, cmb_soj_05_52, cmb_soj_00_52;

        // tbi_0008
        internal TabItem tbi_0008;
        internal ScrollViewer scroll_0008;
        /// <summary>
        /// Created in the order 01, 00, 02 to 07, so the grid's Children order, and with it the
        /// default keyboard Tab order, differs from the numeric order of the names.
        /// </summary>
        internal Grid grd_sei, grd_sei_01_01, grd_sei_01_02, grd_sei_00_01, grd_sei_00_02, grd_sei_02_01, grd_sei_02_02, grd_sei_03_01, grd_sei_03_02,
            grd_sei_04_01, grd_sei_04_02, grd_sei_05_01, grd_sei_05_02, grd_sei_06_01, grd_sei_06_02, grd_sei_07_01, grd_sei_07_02;
        internal Border grd_sei_01_01_border, grd_sei_01_02_border, grd_sei_00_01_border, grd_sei_00_02_border, grd_sei_02_01_border, grd_sei_02_02_border,
            grd_sei_03_01_border, grd_sei_03_02_border, grd_sei_04_01_border, grd_sei_04_02_border, grd_sei_05_01_border, grd_sei_05_02_border,
            grd_sei_06_01_border, grd_sei_06_02_border, grd_sei_07_01_border, grd_sei_07_02_border;
        internal CheckBox chk_sei_01_11, chk_sei_01_00, chk_sei_02_11, chk_sei_02_00, chk_sei_03_11, chk_sei_03_00, chk_sei_04_11, chk_sei_04_00,
            chk_sei_05_11, chk_sei_05_00, chk_sei_06_11, chk_sei_06_00, chk_sei_07_11, chk_sei_07_00;
        internal Button btn_sei_01_01, btn_sei_01_02, btn_sei_01_03, btn_sei_01_04, btn_sei_01_05, btn_sei_01_06, btn_sei_01_07, btn_sei_01_08,
            btn_sei_01_09, btn_sei_01_10, btn_sei_01_11, btn_sei_01_12, btn_sei_01_50, btn_sei_01_51;
        internal Button btn_sei_00_50, btn_sei_00_51;
        internal Button btn_sei_02_01_ksh, btn_sei_02_02_ksh, btn_sei_02_03_ksh, btn_sei_02_04, btn_sei_02_05, btn_sei_02_06, btn_sei_02_07, btn_sei_02_08,
            btn_sei_02_09, btn_sei_02_50, btn_sei_02_51;
        internal Button btn_sei_03_01_ksh, btn_sei_03_02_ksh, btn_sei_03_03, btn_sei_03_04, btn_sei_03_05, btn_sei_03_06, btn_sei_03_07, btn_sei_03_08,
            btn_sei_03_09, btn_sei_03_10, btn_sei_03_11, btn_sei_03_50, btn_sei_03_51;
        internal Button btn_sei_04_01, btn_sei_04_02, btn_sei_04_03, btn_sei_04_04, btn_sei_04_05, btn_sei_04_06, btn_sei_04_07, btn_sei_04_08,
            btn_sei_04_09, btn_sei_04_50, btn_sei_04_51;
        internal Button btn_sei_05_01_ksh, btn_sei_05_02_ksh, btn_sei_05_03, btn_sei_05_04, btn_sei_05_05, btn_sei_05_06, btn_sei_05_07, btn_sei_05_08,
            btn_sei_05_09, btn_sei_05_10, btn_sei_05_11, btn_sei_05_12, btn_sei_05_13, btn_sei_05_14, btn_sei_05_15, btn_sei_05_16,
            btn_sei_05_50, btn_sei_05_51;
        internal Button btn_sei_06_01, btn_sei_06_02, btn_sei_06_03, btn_sei_06_04, btn_sei_06_05, btn_sei_06_06, btn_sei_06_07, btn_sei_06_50, btn_sei_06_51;
        internal Button btn_sei_07_01_ksh, btn_sei_07_02_ksh, btn_sei_07_03, btn_sei_07_04, btn_sei_07_05, btn_sei_07_06, btn_sei_07_07, btn_sei_07_08,
            btn_sei_07_09, btn_sei_07_10, btn_sei_07_11, btn_sei_07_12, btn_sei_07_13, btn_sei_07_14, btn_sei_07_15, btn_sei_07_16,
            btn_sei_07_50, btn_sei_07_51;
        /// <summary>
        /// None of these three boxes appears in Txt_length, so each gets a null Tag.
        /// </summary>
        internal TextBox txt_sei_00_01, txt_sei_00_02, txt_sei_00_03;
        internal ComboBox cmb_sei_01_52, cmb_sei_00_52, cmb_sei_02_52, cmb_sei_03_52, cmb_sei_04_52, cmb_sei_05_52, cmb_sei_06_52, cmb_sei_07_52;

        // tbi_0009
        internal TabItem tbi_0009;
        internal ScrollViewer scroll_0009;
        /// <summary>
        /// Four check-sheet rows plus row 00, created last.
        /// </summary>
        internal Grid grd_nyk, grd_nyk_01_01, grd_nyk_01_02, grd_nyk_02_01, grd_nyk_02_02, grd_nyk_03_01, grd_nyk_03_02, grd_nyk_04_01, grd_nyk_04_02,
            grd_nyk_00_01, grd_nyk_00_02;
        internal Border grd_nyk_01_01_border, grd_nyk_01_02_border, grd_nyk_02_01_border, grd_nyk_02_02_border, grd_nyk_03_01_border, grd_nyk_03_02_border,
            grd_nyk_04_01_border, grd_nyk_04_02_border, grd_nyk_00_01_border, grd_nyk_00_02_border;
        internal CheckBox chk_nyk_01_11, chk_nyk_01_00, chk_nyk_02_11, chk_nyk_02_00, chk_nyk_03_11, chk_nyk_03_00, chk_nyk_04_11, chk_nyk_04_00;
        internal Button btn_nyk_01_01, btn_nyk_01_02, btn_nyk_01_03, btn_nyk_01_04, btn_nyk_01_05, btn_nyk_01_06, btn_nyk_01_07, btn_nyk_01_08,
            btn_nyk_01_09, btn_nyk_01_10, btn_nyk_01_11, btn_nyk_01_12, btn_nyk_01_13, btn_nyk_01_14, btn_nyk_01_15, btn_nyk_01_16,
            btn_nyk_01_50, btn_nyk_01_51;
        internal Button btn_nyk_02_01_ksh, btn_nyk_02_02_ksh, btn_nyk_02_03_ksh, btn_nyk_02_04, btn_nyk_02_05, btn_nyk_02_06, btn_nyk_02_07, btn_nyk_02_08,
            btn_nyk_02_09, btn_nyk_02_10, btn_nyk_02_11, btn_nyk_02_12, btn_nyk_02_13, btn_nyk_02_14, btn_nyk_02_15, btn_nyk_02_16,
            btn_nyk_02_17, btn_nyk_02_18, btn_nyk_02_19, btn_nyk_02_50, btn_nyk_02_51;
        internal Button btn_nyk_03_01_ksh, btn_nyk_03_02_ksh, btn_nyk_03_03, btn_nyk_03_04, btn_nyk_03_05, btn_nyk_03_06, btn_nyk_03_07, btn_nyk_03_08,
            btn_nyk_03_09, btn_nyk_03_10, btn_nyk_03_11, btn_nyk_03_12, btn_nyk_03_13, btn_nyk_03_14, btn_nyk_03_50, btn_nyk_03_51;
        internal Button btn_nyk_04_01, btn_nyk_04_02, btn_nyk_04_03, btn_nyk_04_04, btn_nyk_04_05, btn_nyk_04_06, btn_nyk_04_07, btn_nyk_04_08,
            btn_nyk_04_09, btn_nyk_04_10, btn_nyk_04_11, btn_nyk_04_50, btn_nyk_04_51;
        internal Button btn_nyk_00_50, btn_nyk_00_51;
        /// <summary>
        /// txt_nyk_01_01 sits inside grd_nyk_01_01 among the numbered buttons.
        /// </summary>
        internal TextBox txt_nyk_01_01, txt_nyk_00_01, txt_nyk_00_02, txt_nyk_00_03;
        internal ComboBox cmb_nyk_01_52, cmb_nyk_02_52, cmb_nyk_03_52, cmb_nyk_04_52, cmb_nyk_00_52;

        // tbi_0010
        internal TabItem tbi_0010;
        internal ScrollViewer scroll_0010;
        internal Grid grd_yua, grd_yua_01_01, grd_yua_01_02, grd_yua_02_01, grd_yua_02_02, grd_yua_03_01, grd_yua_03_02, grd_yua_04_01, grd_yua_04_02,
            grd_yua_05_01, grd_yua_05_02, grd_yua_06_01, grd_yua_06_02, grd_yua_07_01, grd_yua_07_02, grd_yua_00_01, grd_yua_00_02;
        internal Border grd_yua_01_01_border, grd_yua_01_02_border, grd_yua_02_01_border, grd_yua_02_02_border, grd_yua_03_01_border, grd_yua_03_02_border,
            grd_yua_04_01_border, grd_yua_04_02_border, grd_yua_05_01_border, grd_yua_05_02_border, grd_yua_06_01_border, grd_yua_06_02_border,
            grd_yua_07_01_border, grd_yua_07_02_border, grd_yua_00_01_border, grd_yua_00_02_border;
        /// <summary>
        /// chk_yua_01_01 is the odd one here. It sits inside grd_yua_01_01, uses grp_checked rather
        /// than Chk_Checked3, and carries a list of button names in Tag.
        /// </summary>
        internal CheckBox chk_yua_01_11, chk_yua_01_00, chk_yua_01_01, chk_yua_02_11, chk_yua_02_00, chk_yua_03_11, chk_yua_03_00, chk_yua_04_11,
            chk_yua_04_00, chk_yua_05_11, chk_yua_05_00, chk_yua_06_11, chk_yua_06_00, chk_yua_07_11, chk_yua_07_00;
        /// <summary>
        /// Like img_jdn_01_01, this image is created with Put and has no Source set in this file.
        /// </summary>
        internal Image img_yua_01_01;
        internal Button btn_yua_01_01_ksh, btn_yua_01_02_ksh, btn_yua_01_03, btn_yua_01_04, btn_yua_01_05, btn_yua_01_06, btn_yua_01_07, btn_yua_01_08,
            btn_yua_01_09, btn_yua_01_10, btn_yua_01_50, btn_yua_01_51;
        internal Button btn_yua_02_01_ksh, btn_yua_02_02_ksh, btn_yua_02_03, btn_yua_02_04, btn_yua_02_05, btn_yua_02_06, btn_yua_02_07, btn_yua_02_08,
            btn_yua_02_09, btn_yua_02_10, btn_yua_02_11, btn_yua_02_50, btn_yua_02_51;
        internal Button btn_yua_03_01_ksh, btn_yua_03_02_ksh, btn_yua_03_03, btn_yua_03_04, btn_yua_03_05, btn_yua_03_06, btn_yua_03_07, btn_yua_03_08,
            btn_yua_03_09, btn_yua_03_10, btn_yua_03_50, btn_yua_03_51;
        internal Button btn_yua_04_01, btn_yua_04_02, btn_yua_04_03, btn_yua_04_04, btn_yua_04_05, btn_yua_04_06, btn_yua_04_07, btn_yua_04_08,
            btn_yua_04_09, btn_yua_04_10, btn_yua_04_11, btn_yua_04_12, btn_yua_04_13, btn_yua_04_14, btn_yua_04_50, btn_yua_04_51;
        internal Button btn_yua_05_01_ksh, btn_yua_05_02_ksh, btn_yua_05_03, btn_yua_05_04, btn_yua_05_05, btn_yua_05_06, btn_yua_05_50, btn_yua_05_51;
        internal Button btn_yua_06_01, btn_yua_06_02, btn_yua_06_03, btn_yua_06_04, btn_yua_06_05, btn_yua_06_06, btn_yua_06_07, btn_yua_06_08,
            btn_yua_06_09, btn_yua_06_10, btn_yua_06_50, btn_yua_06_51;
        internal Button btn_yua_07_01, btn_yua_07_02, btn_yua_07_03, btn_yua_07_04, btn_yua_07_05, btn_yua_07_06, btn_yua_07_07, btn_yua_07_08,
            btn_yua_07_50, btn_yua_07_51;
        internal Button btn_yua_00_50, btn_yua_00_51;
        /// <summary>
        /// Row 05 holds four text boxes and row 06 two, all inside their _01 grids. The _00 boxes
        /// fill the row 00 grids.
        /// </summary>
        internal TextBox txt_yua_05_01, txt_yua_05_02, txt_yua_05_03, txt_yua_05_04, txt_yua_06_01, txt_yua_06_02, txt_yua_00_01, txt_yua_00_02, txt_yua_00_03;
        internal ComboBox cmb_yua_01_52, cmb_yua_02_52, cmb_yua_03_52, cmb_yua_04_52, cmb_yua_05_52, cmb_yua_06_52, cmb_yua_07_52, cmb_yua_00_52;

        // tbi_0011
        internal TabItem tbi_0011;
        internal ScrollViewer scroll_0011;
        /// <summary>
        /// Row 00 is created right after row 01, so its combo takes number 48 and rows 02 to 09
        /// follow.
        /// </summary>
        internal Grid grd_anz, grd_anz_01_01, grd_anz_01_02, grd_anz_00_01, grd_anz_00_02, grd_anz_02_01, grd_anz_02_02, grd_anz_03_01, grd_anz_03_02,
            grd_anz_04_01, grd_anz_04_02, grd_anz_05_01, grd_anz_05_02, grd_anz_06_01, grd_anz_06_02, grd_anz_07_01, grd_anz_07_02,
            grd_anz_08_01, grd_anz_08_02, grd_anz_09_01, grd_anz_09_02;
        internal Border grd_anz_01_01_border, grd_anz_01_02_border, grd_anz_00_01_border, grd_anz_00_02_border, grd_anz_02_01_border, grd_anz_02_02_border,
            grd_anz_03_01_border, grd_anz_03_02_border, grd_anz_04_01_border, grd_anz_04_02_border, grd_anz_05_01_border, grd_anz_05_02_border,
            grd_anz_06_01_border, grd_anz_06_02_border, grd_anz_07_01_border, grd_anz_07_02_border, grd_anz_08_01_border, grd_anz_08_02_border,
            grd_anz_09_01_border, grd_anz_09_02_border;
        internal CheckBox chk_anz_01_11, chk_anz_01_00, chk_anz_02_11, chk_anz_02_00, chk_anz_03_11, chk_anz_03_00, chk_anz_04_11, chk_anz_04_00,
            chk_anz_05_11, chk_anz_05_00, chk_anz_06_11, chk_anz_06_00, chk_anz_07_11, chk_anz_07_00, chk_anz_08_11, chk_anz_08_00,
            chk_anz_09_11, chk_anz_09_00;
        internal Button btn_anz_01_01_ksh, btn_anz_01_02_ksh, btn_anz_01_03, btn_anz_01_04, btn_anz_01_05, btn_anz_01_06, btn_anz_01_07,
            btn_anz_01_50, btn_anz_01_51;
        internal Button btn_anz_00_50, btn_anz_00_51;
        internal Button btn_anz_02_01, btn_anz_02_02, btn_anz_02_03, btn_anz_02_04, btn_anz_02_05, btn_anz_02_06, btn_anz_02_07, btn_anz_02_08,
            btn_anz_02_09, btn_anz_02_10, btn_anz_02_50, btn_anz_02_51;
        internal Button btn_anz_03_01_ksh, btn_anz_03_02_ksh, btn_anz_03_03, btn_anz_03_04, btn_anz_03_05, btn_anz_03_06, btn_anz_03_07, btn_anz_03_08,
            btn_anz_03_50, btn_anz_03_51;
        internal Button btn_anz_04_01, btn_anz_04_02, btn_anz_04_03, btn_anz_04_04, btn_anz_04_50, btn_anz_04_51;
        internal Button btn_anz_05_01_ksh, btn_anz_05_02_ksh, btn_anz_05_03, btn_anz_05_04, btn_anz_05_05, btn_anz_05_06, btn_anz_05_07, btn_anz_05_08,
            btn_anz_05_50, btn_anz_05_51;
        internal Button btn_anz_06_01_ksh, btn_anz_06_02_ksh, btn_anz_06_03_ksh, btn_anz_06_04, btn_anz_06_05, btn_anz_06_06, btn_anz_06_07, btn_anz_06_08,
            btn_anz_06_09, btn_anz_06_50, btn_anz_06_51;
        internal Button btn_anz_07_01_ksh, btn_anz_07_02_ksh, btn_anz_07_03_ksh, btn_anz_07_04, btn_anz_07_05, btn_anz_07_06, btn_anz_07_07, btn_anz_07_08,
            btn_anz_07_09, btn_anz_07_10, btn_anz_07_11, btn_anz_07_12, btn_anz_07_13, btn_anz_07_50, btn_anz_07_51;
        internal Button btn_anz_08_01, btn_anz_08_02, btn_anz_08_03, btn_anz_08_04, btn_anz_08_50, btn_anz_08_51;
        internal Button btn_anz_09_01_ksh, btn_anz_09_02_ksh, btn_anz_09_03, btn_anz_09_04, btn_anz_09_05, btn_anz_09_50, btn_anz_09_51;
        internal TextBox txt_anz_00_01, txt_anz_00_02, txt_anz_00_03;
        internal ComboBox cmb_anz_01_52, cmb_anz_00_52, cmb_anz_02_52, cmb_anz_03_52, cmb_anz_04_52, cmb_anz_05_52, cmb_anz_06_52, cmb_anz_07_52,
            cmb_anz_08_52, cmb_anz_09_52;

        // tbi_0012
        internal TabItem tbi_0012;
        internal ScrollViewer scroll_0012;
        /// <summary>
        /// The smallest check-sheet tab: a single row with two framed grids and one combo, which is
        /// the last to be created and gets cmb_no 57.
        /// </summary>
        internal Grid grd_sgo, grd_sgo_01_01, grd_sgo_01_02;
        internal Border grd_sgo_01_01_border, grd_sgo_01_02_border;
        internal CheckBox chk_sgo_01_11, chk_sgo_01_00;
        internal Button btn_sgo_01_01, btn_sgo_01_02, btn_sgo_01_03, btn_sgo_01_04, btn_sgo_01_05, btn_sgo_01_06, btn_sgo_01_07, btn_sgo_01_08,
            btn_sgo_01_50, btn_sgo_01_51;
        internal ComboBox cmb_sgo_01_52;

        // tbi_0013
        internal TabItem tbi_0013;
        internal ScrollViewer scroll_0013;
        /// <summary>
        /// This tab has no framed grids or check-sheet rows. Its grid holds text boxes, a DataGrid
        /// and three row buttons.
        /// </summary>
        internal Grid grd_jgy;
        /// <summary>
        /// txt_jgy_34_01, _34_02 and _01_01 come from Txt. txt_jgy_01_02 and _01_03 come from Put,
        /// so they have no Txt_ handlers.
        /// </summary>
        internal TextBox txt_jgy_34_01, txt_jgy_34_02, txt_jgy_01_02, txt_jgy_01_01, txt_jgy_01_03;
        /// <summary>
        /// Gets its columns from Sheet_View.Jgy_Columns and a three-item context menu, both set up
        /// in Init_Jgy.
        /// </summary>
        internal DataGrid dt_grd;
        /// <summary>
        /// These buttons share MenuItem_Click with the context-menu items of dt_grd.
        /// </summary>
        internal Button btn_upper, btn_lower, btn_delete;

        // tbi_0014
        internal TabItem tbi_0014;
        internal ScrollViewer scroll_0014;
        internal Grid grd_khn;
        /// <summary>
        /// Despite the hyo in their names, these fields are built by Init_Khn on grd_khn, the last
        /// tab, not on the first tab.
        /// </summary>
        internal TextBox txt_hyo_02_03, txt_hyo_02_04, txt_hyo_02_01_dtp;
        internal Button btn_print01;
        /// <summary>
        /// Wired by Dtp like dtp_hyo_01_01, so both pickers share dtp_hyo and dtp_PreviewKeyDown.
        /// </summary>
        internal DatePicker dtp_hyo_02_01;

        /// <summary>
        /// Footer buttons on RootGrid, outside every tab. btn_print04 shares Button4_Click with
        /// btn_print03, and btn_print02 shares Button_Err_Click with btn_print01.
        /// </summary>
        internal Button btn_back, btn_print04, btn_print02;
        /// <summary>
        /// Created empty on RootGrid, outside the tabs, so it stays in place whichever tab is
        /// selected.
        /// </summary>
        internal Label lbl_errmessage;

        #endregion

        #region【　初期設定　】

        /// <summary>
        /// 画面部品の作成
        /// </summary>
        public void InitializeComponent()
        {
            NameScope.SetNameScope(this, new NameScope());
            this.Closing += Window_Closing;
            this.SizeChanged += Window_SizeChanged;

            RootGrid = Named("RootGrid", new Grid());
            Touchable(RootGrid);
            this.Content = RootGrid;

            tbc_0001 = Put(RootGrid, "tbc_0001", new TabControl());
            tbc_0001.SelectionChanged += tbc_0001_SelectionChanged_1;

            Init_Hyo();
            Init_Ddo();
            Init_Seg();
            Init_Jdn();
            Init_Btr();
            Init_Drk();
            Init_Sok();
            Init_Soj();
            Init_Sei();
            Init_Nyk();
            Init_Yua();
            Init_Anz();
            Init_Sgo();
            Init_Jgy();
            Init_Khn();

            btn_back = Btn(RootGrid, "btn_back", Button2_Click);
            lbl_errmessage = Put(RootGrid, "lbl_errmessage", new Label());
            btn_print04 = Btn(RootGrid, "btn_print04", Button4_Click);
            btn_print02 = Btn(RootGrid, "btn_print02", Button_Err_Click);
            // 簡易配置
            Sheet_Layout.Root(RootGrid);
        }

        /// <summary>
        /// Runs first among the Init_ methods, so its tab is index 0. It fills the first tab with
        /// free-form fields: text boxes, check boxes, a date picker with a companion text box, two
        /// labels and a combo bound to Shibu. Unlike the check-sheet tabs, it creates no framed
        /// grids.
        /// </summary>
        private void Init_Hyo()
        {
            // Tab appends to tbc_0001.Items, so the tab control must already exist.
            // InitializeComponent creates it before calling any Init_ method.
            grd_hyo = Tab("tbi_0000", "scroll_0000", "grd_hyo", out tbi_0000, out scroll_0000);
            // Only RootGrid, this grid and grd_ddo get Touchable. StylusDown, TouchDown and
            // MouseDown bubble, so a press here reaches the handler on grd_hyo first and then the
            // same handler on RootGrid, unless the first call marks the event handled. Presses on
            // the other tabs reach only RootGrid.
            Touchable(grd_hyo);

            // Same handler as btn_print04 on the footer, so Button4_Click is reached from two
            // different buttons.
            btn_print03 = Btn(grd_hyo, "btn_print03", Button4_Click);
            // The caption comes from Btn_text, and the click goes to Button5_Click.
            btn_inpurt01 = Btn(grd_hyo, "btn_inpurt01", Button5_Click);
            // Txt finds this name in Txt_length, so Tag holds the int 30. Code that reads Tag must
            // unbox it as int.
            txt_hyo_01_01 = Txt(grd_hyo, "txt_hyo_01_01");
            // Each chk_hyo_ box is created just before the text box with the same number. Children
            // order here is also the default keyboard Tab order when no TabIndex is set.
            chk_hyo_01_02 = Chk(grd_hyo, "chk_hyo_01_02", chk_gainai_click);
            txt_hyo_01_02 = Txt(grd_hyo, "txt_hyo_01_02");
            // Gets Tag 20 from Txt_length, the same limit as txt_hyo_01_15 and txt_hyo_01_07.
            txt_hyo_01_03 = Txt(grd_hyo, "txt_hyo_01_03");
            chk_hyo_01_04 = Chk(grd_hyo, "chk_hyo_01_04", chk_gainai_click);
            // Gets Tag 6, the smallest limit in Txt_length.
            txt_hyo_01_04 = Txt(grd_hyo, "txt_hyo_01_04");
            txt_hyo_01_15 = Txt(grd_hyo, "txt_hyo_01_15");
            chk_hyo_01_16 = Chk(grd_hyo, "chk_hyo_01_16", chk_gainai_click);
            // Gets Tag 5.
            txt_hyo_01_16 = Txt(grd_hyo, "txt_hyo_01_16");
            txt_hyo_01_17 = Txt(grd_hyo, "txt_hyo_01_17");
            // Gets Tag 50, the largest limit in Txt_length, shared with txt_hyo_01_08 and
            // txt_hyo_01_14.
            txt_hyo_01_06 = Txt(grd_hyo, "txt_hyo_01_06");
            // Created with Put, so it is named and registered but gets no handler.
            lbl_hyo_01_14 = Put(grd_hyo, "lbl_hyo_01_14", new Label());
            txt_hyo_01_14 = Txt(grd_hyo, "txt_hyo_01_14");
            chk_hyo_01_07 = Chk(grd_hyo, "chk_hyo_01_07", chk_gainai_click);
            txt_hyo_01_07 = Txt(grd_hyo, "txt_hyo_01_07");
            txt_hyo_01_08 = Txt(grd_hyo, "txt_hyo_01_08");
            // Dtp subscribes to CalendarClosed and PreviewKeyDown. Because PreviewKeyDown tunnels,
            // dtp_PreviewKeyDown sees keys before the picker's own text box does.
            dtp_hyo_01_01 = Dtp(grd_hyo, "dtp_hyo_01_01");
            // Built with Put rather than Txt, so none of Txt_KeyUp, Txt_LostFocus or
            // Txt_TextChanged fire for it. Only the two handlers added next are attached.
            txt_hyo_01_01_dtp = Put(grd_hyo, "txt_hyo_01_01_dtp", new TextBox());
            // LostFocus and KeyUp both go to the txt_dtp_ pair, which are separate from the Txt_
            // handlers used by ordinary text boxes.
            txt_hyo_01_01_dtp.LostFocus += txt_dtp_LostFocus;
            txt_hyo_01_01_dtp.KeyUp += txt_dtp_KeyUp;
            // Not in Txt_length, so Tag stays null. Any reader of Tag has to handle that case.
            txt_hyo_01_09 = Txt(grd_hyo, "txt_hyo_01_09");
            chk_hyo_01_11 = Chk(grd_hyo, "chk_hyo_01_11", chk_gainai_click);
            txt_hyo_01_11 = Txt(grd_hyo, "txt_hyo_01_11");
            txt_hyo_01_12 = Txt(grd_hyo, "txt_hyo_01_12");
            lbl_hyo_01_20 = Put(grd_hyo, "lbl_hyo_01_20", new Label());
            txt_hyo_01_20 = Txt(grd_hyo, "txt_hyo_01_20");
            // Created with Put instead of Cmb, so Kaishu_Items never runs for it. It gets no
            // cmb_no number and no handlers.
            cmb_hyo_01_21 = Put(grd_hyo, "cmb_hyo_01_21", new ComboBox());
            // The combo keeps the collection object it receives here. If the Shibu field were
            // later given a new collection, this combo would not see it, and Shibu must already
            // hold its items when InitializeComponent runs.
            cmb_hyo_01_21.ItemsSource = Shibu;
            // The items must expose properties named Key and Value, as KeyValuePair entries do.
            // The box shows Value and SelectedValue returns Key. These paths are resolved by name
            // at run time, so a mismatch shows blank entries instead of failing to compile.
            cmb_hyo_01_21.DisplayMemberPath = "Value";
            cmb_hyo_01_21.SelectedValuePath = "Key";
            txt_hyo_01_13 = Txt(grd_hyo, "txt_hyo_01_13");
            // The last control of the first tab. Not in Txt_length, so its Tag is null.
            txt_hyo_01_22 = Txt(grd_hyo, "txt_hyo_01_22");
        }

        /// <summary>
        /// Two check-sheet rows built to the pattern the later tabs repeat. Each row has a pair of
        /// Chk_Checked3 boxes, two framed grids of numbered buttons, two buttons with no handler
        /// and a framed repair combo.
        /// </summary>
        private void Init_Ddo()
        {
            grd_ddo = Tab("tbi_0001", "scroll_0001", "grd_ddo", out tbi_0001, out scroll_0001);
            // Along with grd_hyo and RootGrid, one of only three grids that get the stylus, touch
            // and mouse handlers directly.
            Touchable(grd_ddo);

            // The _11 and _00 boxes share one handler, so Chk_Checked3 has to tell them apart from
            // the sender.
            chk_ddo_01_11 = Chk(grd_ddo, "chk_ddo_01_11", Chk_Checked3);
            chk_ddo_01_00 = Chk(grd_ddo, "chk_ddo_01_00", Chk_Checked3);
            // Box adds grd_ddo_01_01_border to grd_ddo and places the new grid inside it as its
            // Child. The returned grid is the parent for the next three buttons.
            grd_ddo_01_01 = Box(grd_ddo, "grd_ddo_01_01", out grd_ddo_01_01_border);
            // Not in Btn_text, so the caption is a Label inside a Grid showing characters 11 and
            // 12 of the name: 01.
            btn_ddo_01_01_ksh = Btn(grd_ddo_01_01, "btn_ddo_01_01_ksh", Button_Click);
            btn_ddo_01_02_ksh = Btn(grd_ddo_01_01, "btn_ddo_01_02_ksh", Button_Click);
            btn_ddo_01_03 = Btn(grd_ddo_01_01, "btn_ddo_01_03", Button_Click);
            // The second framed grid of row 01. Its buttons continue the numbering at 04, and
            // their captions read 04 to 06.
            grd_ddo_01_02 = Box(grd_ddo, "grd_ddo_01_02", out grd_ddo_01_02_border);
            btn_ddo_01_04 = Btn(grd_ddo_01_02, "btn_ddo_01_04", Button_Click);
            btn_ddo_01_05 = Btn(grd_ddo_01_02, "btn_ddo_01_05", Button_Click);
            btn_ddo_01_06 = Btn(grd_ddo_01_02, "btn_ddo_01_06", Button_Click);
            // Passing null skips the Click subscription in Btn, so this button does nothing when
            // pressed unless code elsewhere wires it.
            btn_ddo_01_50 = Btn(grd_ddo, "btn_ddo_01_50", null);
            btn_ddo_01_51 = Btn(grd_ddo, "btn_ddo_01_51", null);
            // First call to Kaishu_Items in the window, so cmb_no goes from 0 to 1 and this
            // combo's Tag is 1.
            cmb_ddo_01_52 = CmbBox(grd_ddo, "cmb_ddo_01_52", out cmb_ddo_01_52_border);

            // Row 02 starts here with its own pair of check boxes. Both are again wired to
            // Chk_Checked3.
            chk_ddo_02_11 = Chk(grd_ddo, "chk_ddo_02_11", Chk_Checked3);
            chk_ddo_02_00 = Chk(grd_ddo, "chk_ddo_02_00", Chk_Checked3);
            grd_ddo_02_01 = Box(grd_ddo, "grd_ddo_02_01", out grd_ddo_02_01_border);
            // Caption 01 again. Captions repeat across rows because they are cut from the name,
            // not counted.
            btn_ddo_02_01_ksh = Btn(grd_ddo_02_01, "btn_ddo_02_01_ksh", Button_Click);
            btn_ddo_02_02_ksh = Btn(grd_ddo_02_01, "btn_ddo_02_02_ksh", Button_Click);
            btn_ddo_02_03 = Btn(grd_ddo_02_01, "btn_ddo_02_03", Button_Click);
            btn_ddo_02_04 = Btn(grd_ddo_02_01, "btn_ddo_02_04", Button_Click);
            btn_ddo_02_05 = Btn(grd_ddo_02_01, "btn_ddo_02_05", Button_Click);
            btn_ddo_02_06 = Btn(grd_ddo_02_01, "btn_ddo_02_06", Button_Click);
            btn_ddo_02_07 = Btn(grd_ddo_02_01, "btn_ddo_02_07", Button_Click);
            btn_ddo_02_08 = Btn(grd_ddo_02_01, "btn_ddo_02_08", Button_Click);
            btn_ddo_02_09 = Btn(grd_ddo_02_01, "btn_ddo_02_09", Button_Click);
            btn_ddo_02_10 = Btn(grd_ddo_02_01, "btn_ddo_02_10", Button_Click);
            grd_ddo_02_02 = Box(grd_ddo, "grd_ddo_02_02", out grd_ddo_02_02_border);
            // First button of the second grid in row 02, captioned 11 from characters 11 and 12 of
            // btn_ddo_02_11.
            btn_ddo_02_11 = Btn(grd_ddo_02_02, "btn_ddo_02_11", Button_Click);
            btn_ddo_02_12 = Btn(grd_ddo_02_02, "btn_ddo_02_12", Button_Click);
            btn_ddo_02_13 = Btn(grd_ddo_02_02, "btn_ddo_02_13", Button_Click);
            btn_ddo_02_14 = Btn(grd_ddo_02_02, "btn_ddo_02_14", Button_Click);
            btn_ddo_02_15 = Btn(grd_ddo_02_02, "btn_ddo_02_15", Button_Click);
            btn_ddo_02_50 = Btn(grd_ddo, "btn_ddo_02_50", null);
            btn_ddo_02_51 = Btn(grd_ddo, "btn_ddo_02_51", null);
            // The second numbered combo in the window: Tag 2.
            cmb_ddo_02_52 = CmbBox(grd_ddo, "cmb_ddo_02_52", out cmb_ddo_02_52_border);
        }

        /// <summary>
        /// The busiest check-sheet tab: rows 01 to 07, then row 00, then row 08. Every repair combo
        /// here uses CmbBox, so each has a border field. This grid does not get Touchable, so
        /// presses here reach only the handlers on RootGrid by bubbling.
        /// </summary>
        private void Init_Seg()
        {
            // Index 2 in tbc_0001, after tbi_0000 and tbi_0001.
            grd_seg = Tab("tbi_0002", "scroll_0002", "grd_seg", out tbi_0002, out scroll_0002);

            chk_seg_01_11 = Chk(grd_seg, "chk_seg_01_11", Chk_Checked3);
            chk_seg_01_00 = Chk(grd_seg, "chk_seg_01_00", Chk_Checked3);
            // Box returns only the inner grid. The border reaches the caller through the out
            // parameter, which is how the _border field gets filled.
            grd_seg_01_01 = Box(grd_seg, "grd_seg_01_01", out grd_seg_01_01_border);
            // Caption 01. The _ksh suffix has no effect on the label.
            btn_seg_01_01_ksh = Btn(grd_seg_01_01, "btn_seg_01_01_ksh", Button_Click);
            btn_seg_01_02_ksh = Btn(grd_seg_01_01, "btn_seg_01_02_ksh", Button_Click);
            btn_seg_01_03 = Btn(grd_seg_01_01, "btn_seg_01_03", Button_Click);
            btn_seg_01_04 = Btn(grd_seg_01_01, "btn_seg_01_04", Button_Click);
            btn_seg_01_05 = Btn(grd_seg_01_01, "btn_seg_01_05", Button_Click);
            btn_seg_01_06 = Btn(grd_seg_01_01, "btn_seg_01_06", Button_Click);
            btn_seg_01_07 = Btn(grd_seg_01_01, "btn_seg_01_07", Button_Click);
            btn_seg_01_08 = Btn(grd_seg_01_01, "btn_seg_01_08", Button_Click);
            btn_seg_01_09 = Btn(grd_seg_01_01, "btn_seg_01_09", Button_Click);
            // Row 01's second grid holds buttons 10 to 13, captioned the same.
            grd_seg_01_02 = Box(grd_seg, "grd_seg_01_02", out grd_seg_01_02_border);
            btn_seg_01_10 = Btn(grd_seg_01_02, "btn_seg_01_10", Button_Click);
            btn_seg_01_11 = Btn(grd_seg_01_02, "btn_seg_01_11", Button_Click);
            btn_seg_01_12 = Btn(grd_seg_01_02, "btn_seg_01_12", Button_Click);
            btn_seg_01_13 = Btn(grd_seg_01_02, "btn_seg_01_13", Button_Click);
            btn_seg_01_50 = Btn(grd_seg, "btn_seg_01_50", null);
            btn_seg_01_51 = Btn(grd_seg, "btn_seg_01_51", null);
            // Tag 3: two combos were numbered in Init_Ddo before this one.
            cmb_seg_01_52 = CmbBox(grd_seg, "cmb_seg_01_52", out cmb_seg_01_52_border);

            chk_seg_02_11 = Chk(grd_seg, "chk_seg_02_11", Chk_Checked3);
            chk_seg_02_00 = Chk(grd_seg, "chk_seg_02_00", Chk_Checked3);
            grd_seg_02_01 = Box(grd_seg, "grd_seg_02_01", out grd_seg_02_01_border);
            btn_seg_02_01_ksh = Btn(grd_seg_02_01, "btn_seg_02_01_ksh", Button_Click);
            btn_seg_02_02_ksh = Btn(grd_seg_02_01, "btn_seg_02_02_ksh", Button_Click);
            btn_seg_02_03_ksh = Btn(grd_seg_02_01, "btn_seg_02_03_ksh", Button_Click);
            btn_seg_02_04 = Btn(grd_seg_02_01, "btn_seg_02_04", Button_Click);
            btn_seg_02_05 = Btn(grd_seg_02_01, "btn_seg_02_05", Button_Click);
            btn_seg_02_06 = Btn(grd_seg_02_01, "btn_seg_02_06", Button_Click);
            btn_seg_02_07 = Btn(grd_seg_02_01, "btn_seg_02_07", Button_Click);
            btn_seg_02_08 = Btn(grd_seg_02_01, "btn_seg_02_08", Button_Click);
            btn_seg_02_09 = Btn(grd_seg_02_01, "btn_seg_02_09", Button_Click);
            grd_seg_02_02 = Box(grd_seg, "grd_seg_02_02", out grd_seg_02_02_border);
            btn_seg_02_10 = Btn(grd_seg_02_02, "btn_seg_02_10", Button_Click);
            btn_seg_02_11 = Btn(grd_seg_02_02, "btn_seg_02_11", Button_Click);
            btn_seg_02_12 = Btn(grd_seg_02_02, "btn_seg_02_12", Button_Click);
            btn_seg_02_50 = Btn(grd_seg, "btn_seg_02_50", null);
            btn_seg_02_51 = Btn(grd_seg, "btn_seg_02_51", null);
            // Tag 4.
            cmb_seg_02_52 = CmbBox(grd_seg, "cmb_seg_02_52", out cmb_seg_02_52_border);

            chk_seg_03_11 = Chk(grd_seg, "chk_seg_03_11", Chk_Checked3);
            chk_seg_03_00 = Chk(grd_seg, "chk_seg_03_00", Chk_Checked3);
            grd_seg_03_01 = Box(grd_seg, "grd_seg_03_01", out grd_seg_03_01_border);
            // From row 03 the buttons have plain numbered names. btn_seg_03_01 shows 01.
            btn_seg_03_01 = Btn(grd_seg_03_01, "btn_seg_03_01", Button_Click);
            btn_seg_03_02 = Btn(grd_seg_03_01, "btn_seg_03_02", Button_Click);
            btn_seg_03_03 = Btn(grd_seg_03_01, "btn_seg_03_03", Button_Click);
            grd_seg_03_02 = Box(grd_seg, "grd_seg_03_02", out grd_seg_03_02_border);
            btn_seg_03_04 = Btn(grd_seg_03_02, "btn_seg_03_04", Button_Click);
            btn_seg_03_05 = Btn(grd_seg_03_02, "btn_seg_03_05", Button_Click);
            btn_seg_03_50 = Btn(grd_seg, "btn_seg_03_50", null);
            btn_seg_03_51 = Btn(grd_seg, "btn_seg_03_51", null);
            // Tag 5.
            cmb_seg_03_52 = CmbBox(grd_seg, "cmb_seg_03_52", out cmb_seg_03_52_border);

            chk_seg_04_11 = Chk(grd_seg, "chk_seg_04_11", Chk_Checked3);
            chk_seg_04_00 = Chk(grd_seg, "chk_seg_04_00", Chk_Checked3);
            grd_seg_04_01 = Box(grd_seg, "grd_seg_04_01", out grd_seg_04_01_border);
            btn_seg_04_01 = Btn(grd_seg_04_01, "btn_seg_04_01", Button_Click);
            btn_seg_04_02 = Btn(grd_seg_04_01, "btn_seg_04_02", Button_Click);
            btn_seg_04_03 = Btn(grd_seg_04_01, "btn_seg_04_03", Button_Click);
            grd_seg_04_02 = Box(grd_seg, "grd_seg_04_02", out grd_seg_04_02_border);
            btn_seg_04_04 = Btn(grd_seg_04_02, "btn_seg_04_04", Button_Click);
            btn_seg_04_05 = Btn(grd_seg_04_02, "btn_seg_04_05", Button_Click);
            btn_seg_04_06 = Btn(grd_seg_04_02, "btn_seg_04_06", Button_Click);
            btn_seg_04_50 = Btn(grd_seg, "btn_seg_04_50", null);
            btn_seg_04_51 = Btn(grd_seg, "btn_seg_04_51", null);
            // Tag 6.
            cmb_seg_04_52 = CmbBox(grd_seg, "cmb_seg_04_52", out cmb_seg_04_52_border);

            chk_seg_05_11 = Chk(grd_seg, "chk_seg_05_11", Chk_Checked3);
            chk_seg_05_00 = Chk(grd_seg, "chk_seg_05_00", Chk_Checked3);
            grd_seg_05_01 = Box(grd_seg, "grd_seg_05_01", out grd_seg_05_01_border);
            // Row 05 interleaves buttons and text boxes in one grid, each button created just
            // before its text box, which also sets their default Tab order.
            btn_seg_05_01 = Btn(grd_seg_05_01, "btn_seg_05_01", Button_Click);
            // Not in Txt_length, so Tag is null. The three Txt_ handlers are still attached.
            txt_seg_05_01 = Txt(grd_seg_05_01, "txt_seg_05_01");
            btn_seg_05_02 = Btn(grd_seg_05_01, "btn_seg_05_02", Button_Click);
            txt_seg_05_02 = Txt(grd_seg_05_01, "txt_seg_05_02");
            grd_seg_05_02 = Box(grd_seg, "grd_seg_05_02", out grd_seg_05_02_border);
            btn_seg_05_03 = Btn(grd_seg_05_02, "btn_seg_05_03", Button_Click);
            btn_seg_05_50 = Btn(grd_seg, "btn_seg_05_50", null);
            btn_seg_05_51 = Btn(grd_seg, "btn_seg_05_51", null);
            // Tag 7.
            cmb_seg_05_52 = CmbBox(grd_seg, "cmb_seg_05_52", out cmb_seg_05_52_border);

            chk_seg_06_11 = Chk(grd_seg, "chk_seg_06_11", Chk_Checked3);
            chk_seg_06_00 = Chk(grd_seg, "chk_seg_06_00", Chk_Checked3);
            grd_seg_06_01 = Box(grd_seg, "grd_seg_06_01", out grd_seg_06_01_border);
            btn_seg_06_01 = Btn(grd_seg_06_01, "btn_seg_06_01", Button_Click);
            btn_seg_06_02 = Btn(grd_seg_06_01, "btn_seg_06_02", Button_Click);
            btn_seg_06_03 = Btn(grd_seg_06_01, "btn_seg_06_03", Button_Click);
            btn_seg_06_04 = Btn(grd_seg_06_01, "btn_seg_06_04", Button_Click);
            btn_seg_06_05 = Btn(grd_seg_06_01, "btn_seg_06_05", Button_Click);
            grd_seg_06_02 = Box(grd_seg, "grd_seg_06_02", out grd_seg_06_02_border);
            btn_seg_06_06 = Btn(grd_seg_06_02, "btn_seg_06_06", Button_Click);
            btn_seg_06_07 = Btn(grd_seg_06_02, "btn_seg_06_07", Button_Click);
            btn_seg_06_50 = Btn(grd_seg, "btn_seg_06_50", null);
            btn_seg_06_51 = Btn(grd_seg, "btn_seg_06_51", null);
            // Tag 8.
            cmb_seg_06_52 = CmbBox(grd_seg, "cmb_seg_06_52", out cmb_seg_06_52_border);

            chk_seg_07_11 = Chk(grd_seg, "chk_seg_07_11", Chk_Checked3);
            chk_seg_07_00 = Chk(grd_seg, "chk_seg_07_00", Chk_Checked3);
            grd_seg_07_01 = Box(grd_seg, "grd_seg_07_01", out grd_seg_07_01_border);
            btn_seg_07_01 = Btn(grd_seg_07_01, "btn_seg_07_01", Button_Click);
            btn_seg_07_02 = Btn(grd_seg_07_01, "btn_seg_07_02", Button_Click);
            grd_seg_07_02 = Box(grd_seg, "grd_seg_07_02", out grd_seg_07_02_border);
            btn_seg_07_03 = Btn(grd_seg_07_02, "btn_seg_07_03", Button_Click);
            btn_seg_07_04 = Btn(grd_seg_07_02, "btn_seg_07_04", Button_Click);
            btn_seg_07_05 = Btn(grd_seg_07_02, "btn_seg_07_05", Button_Click);
            btn_seg_07_50 = Btn(grd_seg, "btn_seg_07_50", null);
            btn_seg_07_51 = Btn(grd_seg, "btn_seg_07_51", null);
            // Tag 9, the last combo of the numbered rows 01 to 07 on this tab.
            cmb_seg_07_52 = CmbBox(grd_seg, "cmb_seg_07_52", out cmb_seg_07_52_border);

            // Row 00 has no check boxes and no numbered buttons. Its two framed grids hold two
            // text boxes and one text box.
            grd_seg_00_01 = Box(grd_seg, "grd_seg_00_01", out grd_seg_00_01_border);
            txt_seg_00_01 = Txt(grd_seg_00_01, "txt_seg_00_01");
            txt_seg_00_02 = Txt(grd_seg_00_01, "txt_seg_00_02");
            grd_seg_00_02 = Box(grd_seg, "grd_seg_00_02", out grd_seg_00_02_border);
            txt_seg_00_03 = Txt(grd_seg_00_02, "txt_seg_00_03");
            // Row 00's _50 and _51 buttons both go to btn_50_51_Click, so the handler has to tell
            // them apart from the sender.
            btn_seg_00_50 = Btn(grd_seg, "btn_seg_00_50", btn_50_51_Click);
            btn_seg_00_51 = Btn(grd_seg, "btn_seg_00_51", btn_50_51_Click);
            // Tag 10. Row 00 is numbered before row 08 because it is created first.
            cmb_seg_00_52 = CmbBox(grd_seg, "cmb_seg_00_52", out cmb_seg_00_52_border);

            // Row 08 is created after row 00, so the grid's Children order differs from the
            // numeric order of the names.
            chk_seg_08_11 = Chk(grd_seg, "chk_seg_08_11", Chk_Checked3);
            chk_seg_08_00 = Chk(grd_seg, "chk_seg_08_00", Chk_Checked3);
            grd_seg_08_01 = Box(grd_seg, "grd_seg_08_01", out grd_seg_08_01_border);
            btn_seg_08_01 = Btn(grd_seg_08_01, "btn_seg_08_01", Button_Click);
            btn_seg_08_02 = Btn(grd_seg_08_01, "btn_seg_08_02", Button_Click);
            btn_seg_08_03 = Btn(grd_seg_08_01, "btn_seg_08_03", Button_Click);
            grd_seg_08_02 = Box(grd_seg, "grd_seg_08_02", out grd_seg_08_02_border);
            btn_seg_08_04 = Btn(grd_seg_08_02, "btn_seg_08_04", Button_Click);
            btn_seg_08_05 = Btn(grd_seg_08_02, "btn_seg_08_05", Button_Click);
            btn_seg_08_06 = Btn(grd_seg_08_02, "btn_seg_08_06", Button_Click);
            btn_seg_08_50 = Btn(grd_seg, "btn_seg_08_50", null);
            btn_seg_08_51 = Btn(grd_seg, "btn_seg_08_51", null);
            // Tag 11, the last CmbBox in the window. Every later repair combo comes from Cmb.
            cmb_seg_08_52 = CmbBox(grd_seg, "cmb_seg_08_52", out cmb_seg_08_52_border);
        }

        /// <summary>
        /// One check-sheet row whose first grid also holds an image, an extra check box and a text
        /// box. Its repair combo is built with Cmb, so it has no border.
        /// </summary>
        private void Init_Jdn()
        {
            grd_jdn = Tab("tbi_0003", "scroll_0003", "grd_jdn", out tbi_0003, out scroll_0003);

            // These two check boxes are direct children of grd_jdn, unlike chk_jdn_01_01, which
            // goes inside the framed grid.
            chk_jdn_01_11 = Chk(grd_jdn, "chk_jdn_01_11", Chk_Checked3);
            chk_jdn_01_00 = Chk(grd_jdn, "chk_jdn_01_00", Chk_Checked3);
            grd_jdn_01_01 = Box(grd_jdn, "grd_jdn_01_01", out grd_jdn_01_01_border);
            btn_jdn_01_01 = Btn(grd_jdn_01_01, "btn_jdn_01_01", Button_Click);
            btn_jdn_01_02 = Btn(grd_jdn_01_01, "btn_jdn_01_02", Button_Click);
            btn_jdn_01_03 = Btn(grd_jdn_01_01, "btn_jdn_01_03", Button_Click);
            btn_jdn_01_04 = Btn(grd_jdn_01_01, "btn_jdn_01_04", Button_Click);
            btn_jdn_01_05 = Btn(grd_jdn_01_01, "btn_jdn_01_05", Button_Click);
            btn_jdn_01_06 = Btn(grd_jdn_01_01, "btn_jdn_01_06", Button_Click);
            btn_jdn_01_07 = Btn(grd_jdn_01_01, "btn_jdn_01_07", Button_Click);
            btn_jdn_01_08 = Btn(grd_jdn_01_01, "btn_jdn_01_08", Button_Click);
            // Created with Put, so it is registered by name but has no source or handler here.
            img_jdn_01_01 = Put(grd_jdn_01_01, "img_jdn_01_01", new Image());
            // The only check box created with chk_jdn_01_01_Click. It lives inside grd_jdn_01_01,
            // between btn_jdn_01_08 and btn_jdn_01_09.
            chk_jdn_01_01 = Chk(grd_jdn_01_01, "chk_jdn_01_01", chk_jdn_01_01_Click);
            btn_jdn_01_09 = Btn(grd_jdn_01_01, "btn_jdn_01_09", Button_Click);
            // Not in Txt_length, so Tag is null.
            txt_jdn_01_01 = Txt(grd_jdn_01_01, "txt_jdn_01_01");
            // The second grid holds buttons 10 to 13.
            grd_jdn_01_02 = Box(grd_jdn, "grd_jdn_01_02", out grd_jdn_01_02_border);
            btn_jdn_01_10 = Btn(grd_jdn_01_02, "btn_jdn_01_10", Button_Click);
            btn_jdn_01_11 = Btn(grd_jdn_01_02, "btn_jdn_01_11", Button_Click);
            btn_jdn_01_12 = Btn(grd_jdn_01_02, "btn_jdn_01_12", Button_Click);
            btn_jdn_01_13 = Btn(grd_jdn_01_02, "btn_jdn_01_13", Button_Click);
            btn_jdn_01_50 = Btn(grd_jdn, "btn_jdn_01_50", null);
            btn_jdn_01_51 = Btn(grd_jdn, "btn_jdn_01_51", null);
            // Cmb puts the combo straight into grd_jdn and runs Kaishu_Items, so it gets Tag 12.
            cmb_jdn_01_52 = Cmb(grd_jdn, "cmb_jdn_01_52");
        }

        /// <summary>
        /// One check-sheet row whose first grid mixes buttons with four text boxes, then row 00
        /// with a single framed grid of three text boxes.
        /// </summary>
        private void Init_Btr()
        {
            grd_btr = Tab("tbi_0004", "scroll_0004", "grd_btr", out tbi_0004, out scroll_0004);

            chk_btr_01_11 = Chk(grd_btr, "chk_btr_01_11", Chk_Checked3);
            chk_btr_01_00 = Chk(grd_btr, "chk_btr_01_00", Chk_Checked3);
            grd_btr_01_01 = Box(grd_btr, "grd_btr_01_01", out grd_btr_01_01_border);
            btn_btr_01_01 = Btn(grd_btr_01_01, "btn_btr_01_01", Button_Click);
            btn_btr_01_02 = Btn(grd_btr_01_01, "btn_btr_01_02", Button_Click);
            btn_btr_01_03 = Btn(grd_btr_01_01, "btn_btr_01_03", Button_Click);
            // The four text boxes come between btn_btr_01_03 and btn_btr_01_04, which fixes their
            // place in the Children order of grd_btr_01_01.
            txt_btr_01_01 = Txt(grd_btr_01_01, "txt_btr_01_01");
            txt_btr_01_02 = Txt(grd_btr_01_01, "txt_btr_01_02");
            txt_btr_01_03 = Txt(grd_btr_01_01, "txt_btr_01_03");
            txt_btr_01_04 = Txt(grd_btr_01_01, "txt_btr_01_04");
            btn_btr_01_04 = Btn(grd_btr_01_01, "btn_btr_01_04", Button_Click);
            btn_btr_01_05 = Btn(grd_btr_01_01, "btn_btr_01_05", Button_Click);
            btn_btr_01_06 = Btn(grd_btr_01_01, "btn_btr_01_06", Button_Click);
            btn_btr_01_07 = Btn(grd_btr_01_01, "btn_btr_01_07", Button_Click);
            btn_btr_01_08 = Btn(grd_btr_01_01, "btn_btr_01_08", Button_Click);
            btn_btr_01_09 = Btn(grd_btr_01_01, "btn_btr_01_09", Button_Click);
            btn_btr_01_10 = Btn(grd_btr_01_01, "btn_btr_01_10", Button_Click);
            btn_btr_01_11 = Btn(grd_btr_01_01, "btn_btr_01_11", Button_Click);
            // The second grid continues with buttons 12 to 16.
            grd_btr_01_02 = Box(grd_btr, "grd_btr_01_02", out grd_btr_01_02_border);
            btn_btr_01_12 = Btn(grd_btr_01_02, "btn_btr_01_12", Button_Click);
            btn_btr_01_13 = Btn(grd_btr_01_02, "btn_btr_01_13", Button_Click);
            btn_btr_01_14 = Btn(grd_btr_01_02, "btn_btr_01_14", Button_Click);
            btn_btr_01_15 = Btn(grd_btr_01_02, "btn_btr_01_15", Button_Click);
            btn_btr_01_16 = Btn(grd_btr_01_02, "btn_btr_01_16", Button_Click);
            btn_btr_01_50 = Btn(grd_btr, "btn_btr_01_50", null);
            btn_btr_01_51 = Btn(grd_btr, "btn_btr_01_51", null);
            // Tag 13.
            cmb_btr_01_52 = Cmb(grd_btr, "cmb_btr_01_52");

            // Row 00 here has one framed grid only, with no grd_btr_00_02.
            grd_btr_00_01 = Box(grd_btr, "grd_btr_00_01", out grd_btr_00_01_border);
            txt_btr_00_01 = Txt(grd_btr_00_01, "txt_btr_00_01");
            txt_btr_00_02 = Txt(grd_btr_00_01, "txt_btr_00_02");
            txt_btr_00_03 = Txt(grd_btr_00_01, "txt_btr_00_03");
            // Same shared handler as every other row 00 _50/_51 pair.
            btn_btr_00_50 = Btn(grd_btr, "btn_btr_00_50", btn_50_51_Click);
            btn_btr_00_51 = Btn(grd_btr, "btn_btr_00_51", btn_50_51_Click);
            // Tag 14.
            cmb_btr_00_52 = Cmb(grd_btr, "cmb_btr_00_52");
        }

        /// <summary>
        /// One check-sheet row, then row 00 with two framed grids.
        /// </summary>
        private void Init_Drk()
        {
            grd_drk = Tab("tbi_0005", "scroll_0005", "grd_drk", out tbi_0005, out scroll_0005);

            chk_drk_01_11 = Chk(grd_drk, "chk_drk_01_11", Chk_Checked3);
            chk_drk_01_00 = Chk(grd_drk, "chk_drk_01_00", Chk_Checked3);
            grd_drk_01_01 = Box(grd_drk, "grd_drk_01_01", out grd_drk_01_01_border);
            // Buttons 01 to 05 go in the first grid and 06 to 08 in the second.
            btn_drk_01_01 = Btn(grd_drk_01_01, "btn_drk_01_01", Button_Click);
            btn_drk_01_02 = Btn(grd_drk_01_01, "btn_drk_01_02", Button_Click);
            btn_drk_01_03 = Btn(grd_drk_01_01, "btn_drk_01_03", Button_Click);
            btn_drk_01_04 = Btn(grd_drk_01_01, "btn_drk_01_04", Button_Click);
            btn_drk_01_05 = Btn(grd_drk_01_01, "btn_drk_01_05", Button_Click);
            grd_drk_01_02 = Box(grd_drk, "grd_drk_01_02", out grd_drk_01_02_border);
            btn_drk_01_06 = Btn(grd_drk_01_02, "btn_drk_01_06", Button_Click);
            btn_drk_01_07 = Btn(grd_drk_01_02, "btn_drk_01_07", Button_Click);
            btn_drk_01_08 = Btn(grd_drk_01_02, "btn_drk_01_08", Button_Click);
            btn_drk_01_50 = Btn(grd_drk, "btn_drk_01_50", null);
            btn_drk_01_51 = Btn(grd_drk, "btn_drk_01_51", null);
            // Tag 15.
            cmb_drk_01_52 = Cmb(grd_drk, "cmb_drk_01_52");

            // Row 00 puts two text boxes in grd_drk_00_01 and one in grd_drk_00_02.
            grd_drk_00_01 = Box(grd_drk, "grd_drk_00_01", out grd_drk_00_01_border);
            txt_drk_00_01 = Txt(grd_drk_00_01, "txt_drk_00_01");
            txt_drk_00_02 = Txt(grd_drk_00_01, "txt_drk_00_02");
            grd_drk_00_02 = Box(grd_drk, "grd_drk_00_02", out grd_drk_00_02_border);
            txt_drk_00_03 = Txt(grd_drk_00_02, "txt_drk_00_03");
            btn_drk_00_50 = Btn(grd_drk, "btn_drk_00_50", btn_50_51_Click);
            btn_drk_00_51 = Btn(grd_drk, "btn_drk_00_51", btn_50_51_Click);
            // Tag 16.
            cmb_drk_00_52 = Cmb(grd_drk, "cmb_drk_00_52");
        }

        /// <summary>
        /// Two check-sheet rows, then row 00, created last on this tab.
        /// </summary>
        private void Init_Sok()
        {
            grd_sok = Tab("tbi_0006", "scroll_0006", "grd_sok", out tbi_0006, out scroll_0006);

            chk_sok_01_11 = Chk(grd_sok, "chk_sok_01_11", Chk_Checked3);
            chk_sok_01_00 = Chk(grd_sok, "chk_sok_01_00", Chk_Checked3);
            grd_sok_01_01 = Box(grd_sok, "grd_sok_01_01", out grd_sok_01_01_border);
            // Row 01 splits its twelve buttons seven and five between its grids.
            btn_sok_01_01 = Btn(grd_sok_01_01, "btn_sok_01_01", Button_Click);
            btn_sok_01_02 = Btn(grd_sok_01_01, "btn_sok_01_02", Button_Click);
            btn_sok_01_03 = Btn(grd_sok_01_01, "btn_sok_01_03", Button_Click);
            btn_sok_01_04 = Btn(grd_sok_01_01, "btn_sok_01_04", Button_Click);
            btn_sok_01_05 = Btn(grd_sok_01_01, "btn_sok_01_05", Button_Click);
            btn_sok_01_06 = Btn(grd_sok_01_01, "btn_sok_01_06", Button_Click);
            btn_sok_01_07 = Btn(grd_sok_01_01, "btn_sok_01_07", Button_Click);
            grd_sok_01_02 = Box(grd_sok, "grd_sok_01_02", out grd_sok_01_02_border);
            btn_sok_01_08 = Btn(grd_sok_01_02, "btn_sok_01_08", Button_Click);
            btn_sok_01_09 = Btn(grd_sok_01_02, "btn_sok_01_09", Button_Click);
            btn_sok_01_10 = Btn(grd_sok_01_02, "btn_sok_01_10", Button_Click);
            btn_sok_01_11 = Btn(grd_sok_01_02, "btn_sok_01_11", Button_Click);
            btn_sok_01_12 = Btn(grd_sok_01_02, "btn_sok_01_12", Button_Click);
            btn_sok_01_50 = Btn(grd_sok, "btn_sok_01_50", null);
            btn_sok_01_51 = Btn(grd_sok, "btn_sok_01_51", null);
            // Tag 17.
            cmb_sok_01_52 = Cmb(grd_sok, "cmb_sok_01_52");

            chk_sok_02_11 = Chk(grd_sok, "chk_sok_02_11", Chk_Checked3);
            chk_sok_02_00 = Chk(grd_sok, "chk_sok_02_00", Chk_Checked3);
            // Row 02 splits its seven buttons four and three.
            grd_sok_02_01 = Box(grd_sok, "grd_sok_02_01", out grd_sok_02_01_border);
            btn_sok_02_01 = Btn(grd_sok_02_01, "btn_sok_02_01", Button_Click);
            btn_sok_02_02 = Btn(grd_sok_02_01, "btn_sok_02_02", Button_Click);
            btn_sok_02_03 = Btn(grd_sok_02_01, "btn_sok_02_03", Button_Click);
            btn_sok_02_04 = Btn(grd_sok_02_01, "btn_sok_02_04", Button_Click);
            grd_sok_02_02 = Box(grd_sok, "grd_sok_02_02", out grd_sok_02_02_border);
            btn_sok_02_05 = Btn(grd_sok_02_02, "btn_sok_02_05", Button_Click);
            btn_sok_02_06 = Btn(grd_sok_02_02, "btn_sok_02_06", Button_Click);
            btn_sok_02_07 = Btn(grd_sok_02_02, "btn_sok_02_07", Button_Click);
            btn_sok_02_50 = Btn(grd_sok, "btn_sok_02_50", null);
            btn_sok_02_51 = Btn(grd_sok, "btn_sok_02_51", null);
            // Tag 18.
            cmb_sok_02_52 = Cmb(grd_sok, "cmb_sok_02_52");

            // Row 00 uses the same two-and-one text box split as tbi_0005.
            grd_sok_00_01 = Box(grd_sok, "grd_sok_00_01", out grd_sok_00_01_border);
            txt_sok_00_01 = Txt(grd_sok_00_01, "txt_sok_00_01");
            txt_sok_00_02 = Txt(grd_sok_00_01, "txt_sok_00_02");
            grd_sok_00_02 = Box(grd_sok, "grd_sok_00_02", out grd_sok_00_02_border);
            txt_sok_00_03 = Txt(grd_sok_00_02, "txt_sok_00_03");
            btn_sok_00_50 = Btn(grd_sok, "btn_sok_00_50", btn_50_51_Click);
            btn_sok_00_51 = Btn(grd_sok, "btn_sok_00_51", btn_50_51_Click);
            // Tag 19.
            cmb_sok_00_52 = Cmb(grd_sok, "cmb_sok_00_52");
        }

        /// <summary>
        /// Five check-sheet rows, then row 00. Only row 03 holds text boxes among its buttons.
        /// </summary>
        private void Init_Soj()
        {
            grd_soj = Tab("tbi_0007", "scroll_0007", "grd_soj", out tbi_0007, out scroll_0007);

            chk_soj_01_11 = Chk(grd_soj, "chk_soj_01_11", Chk_Checked3);
            chk_soj_01_00 = Chk(grd_soj, "chk_soj_01_00", Chk_Checked3);
            grd_soj_01_01 = Box(grd_soj, "grd_soj_01_01", out grd_soj_01_01_border);
            // Plain numbered names throughout this tab. Captions read 01 upward in each row.
            btn_soj_01_01 = Btn(grd_soj_01_01, "btn_soj_01_01", Button_Click);
            btn_soj_01_02 = Btn(grd_soj_01_01, "btn_soj_01_02", Button_Click);
            btn_soj_01_03 = Btn(grd_soj_01_01, "btn_soj_01_03", Button_Click);
            btn_soj_01_04 = Btn(grd_soj_01_01, "btn_soj_01_04", Button_Click);
            btn_soj_01_05 = Btn(grd_soj_01_01, "btn_soj_01_05", Button_Click);
            btn_soj_01_06 = Btn(grd_soj_01_01, "btn_soj_01_06", Button_Click);
            grd_soj_01_02 = Box(grd_soj, "grd_soj_01_02", out grd_soj_01_02_border);
            btn_soj_01_07 = Btn(grd_soj_01_02, "btn_soj_01_07", Button_Click);
            btn_soj_01_08 = Btn(grd_soj_01_02, "btn_soj_01_08", Button_Click);
            btn_soj_01_09 = Btn(grd_soj_01_02, "btn_soj_01_09", Button_Click);
            btn_soj_01_10 = Btn(grd_soj_01_02, "btn_soj_01_10", Button_Click);
            btn_soj_01_50 = Btn(grd_soj, "btn_soj_01_50", null);
            btn_soj_01_51 = Btn(grd_soj, "btn_soj_01_51", null);
            // Tag 20.
            cmb_soj_01_52 = Cmb(grd_soj, "cmb_soj_01_52");

            chk_soj_02_11 = Chk(grd_soj, "chk_soj_02_11", Chk_Checked3);
            chk_soj_02_00 = Chk(grd_soj, "chk_soj_02_00", Chk_Checked3);
            grd_soj_02_01 = Box(grd_soj, "grd_soj_02_01", out grd_soj_02_01_border);
            btn_soj_02_01 = Btn(grd_soj_02_01, "btn_soj_02_01", Button_Click);
            btn_soj_02_02 = Btn(grd_soj_02_01, "btn_soj_02_02", Button_Click);
            btn_soj_02_03 = Btn(grd_soj_02_01, "btn_soj_02_03", Button_Click);
            btn_soj_02_04 = Btn(grd_soj_02_01, "btn_soj_02_04", Button_Click);
            btn_soj_02_05 = Btn(grd_soj_02_01, "btn_soj_02_05", Button_Click);
            btn_soj_02_06 = Btn(grd_soj_02_01, "btn_soj_02_06", Button_Click);
            btn_soj_02_07 = Btn(grd_soj_02_01, "btn_soj_02_07", Button_Click);
            grd_soj_02_02 = Box(grd_soj, "grd_soj_02_02", out grd_soj_02_02_border);
            btn_soj_02_08 = Btn(grd_soj_02_02, "btn_soj_02_08", Button_Click);
            btn_soj_02_09 = Btn(grd_soj_02_02, "btn_soj_02_09", Button_Click);
            btn_soj_02_10 = Btn(grd_soj_02_02, "btn_soj_02_10", Button_Click);
            btn_soj_02_11 = Btn(grd_soj_02_02, "btn_soj_02_11", Button_Click);
            btn_soj_02_50 = Btn(grd_soj, "btn_soj_02_50", null);
            btn_soj_02_51 = Btn(grd_soj, "btn_soj_02_51", null);
            // Tag 21.
            cmb_soj_02_52 = Cmb(grd_soj, "cmb_soj_02_52");

            chk_soj_03_11 = Chk(grd_soj, "chk_soj_03_11", Chk_Checked3);
            chk_soj_03_00 = Chk(grd_soj, "chk_soj_03_00", Chk_Checked3);
            grd_soj_03_01 = Box(grd_soj, "grd_soj_03_01", out grd_soj_03_01_border);
            btn_soj_03_01 = Btn(grd_soj_03_01, "btn_soj_03_01", Button_Click);
            btn_soj_03_02 = Btn(grd_soj_03_01, "btn_soj_03_02", Button_Click);
            btn_soj_03_03 = Btn(grd_soj_03_01, "btn_soj_03_03", Button_Click);
            // The two text boxes follow btn_soj_03_03 inside grd_soj_03_01. Neither is in
            // Txt_length.
            txt_soj_03_01 = Txt(grd_soj_03_01, "txt_soj_03_01");
            txt_soj_03_02 = Txt(grd_soj_03_01, "txt_soj_03_02");
            grd_soj_03_02 = Box(grd_soj, "grd_soj_03_02", out grd_soj_03_02_border);
            btn_soj_03_04 = Btn(grd_soj_03_02, "btn_soj_03_04", Button_Click);
            btn_soj_03_05 = Btn(grd_soj_03_02, "btn_soj_03_05", Button_Click);
            btn_soj_03_06 = Btn(grd_soj_03_02, "btn_soj_03_06", Button_Click);
            btn_soj_03_50 = Btn(grd_soj, "btn_soj_03_50", null);
            btn_soj_03_51 = Btn(grd_soj, "btn_soj_03_51", null);
            // Tag 22.
            cmb_soj_03_52 = Cmb(grd_soj, "cmb_soj_03_52");

            chk_soj_04_11 = Chk(grd_soj, "chk_soj_04_11", Chk_Checked3);
            chk_soj_04_00 = Chk(grd_soj, "chk_soj_04_00", Chk_Checked3);
            grd_soj_04_01 = Box(grd_soj, "grd_soj_04_01", out grd_soj_04_01_border);
            // Row 04 has the most buttons on this tab: eleven in its first grid and five in its
            // second.
            btn_soj_04_01 = Btn(grd_soj_04_01, "btn_soj_04_01", Button_Click);
            btn_soj_04_02 = Btn(grd_soj_04_01, "btn_soj_04_02", Button_Click);
            btn_soj_04_03 = Btn(grd_soj_04_01, "btn_soj_04_03", Button_Click);
            btn_soj_04_04 = Btn(grd_soj_04_01, "btn_soj_04_04", Button_Click);
            btn_soj_04_05 = Btn(grd_soj_04_01, "btn_soj_04_05", Button_Click);
            btn_soj_04_06 = Btn(grd_soj_04_01, "btn_soj_04_06", Button_Click);
            btn_soj_04_07 = Btn(grd_soj_04_01, "btn_soj_04_07", Button_Click);
            btn_soj_04_08 = Btn(grd_soj_04_01, "btn_soj_04_08", Button_Click);
            btn_soj_04_09 = Btn(grd_soj_04_01, "btn_soj_04_09", Button_Click);
            btn_soj_04_10 = Btn(grd_soj_04_01, "btn_soj_04_10", Button_Click);
            btn_soj_04_11 = Btn(grd_soj_04_01, "btn_soj_04_11", Button_Click);
            grd_soj_04_02 = Box(grd_soj, "grd_soj_04_02", out grd_soj_04_02_border);
            btn_soj_04_12 = Btn(grd_soj_04_02, "btn_soj_04_12", Button_Click);
            btn_soj_04_13 = Btn(grd_soj_04_02, "btn_soj_04_13", Button_Click);
            btn_soj_04_14 = Btn(grd_soj_04_02, "btn_soj_04_14", Button_Click);
            btn_soj_04_15 = Btn(grd_soj_04_02, "btn_soj_04_15", Button_Click);
            btn_soj_04_16 = Btn(grd_soj_04_02, "btn_soj_04_16", Button_Click);
            btn_soj_04_50 = Btn(grd_soj, "btn_soj_04_50", null);
            btn_soj_04_51 = Btn(grd_soj, "btn_soj_04_51", null);
            // Tag 23.
            cmb_soj_04_52 = Cmb(grd_soj, "cmb_soj_04_52");

            chk_soj_05_11 = Chk(grd_soj, "chk_soj_05_11", Chk_Checked3);
            chk_soj_05_00 = Chk(grd_soj, "chk_soj_05_00", Chk_Checked3);
            grd_soj_05_01 = Box(grd_soj, "grd_soj_05_01", out grd_soj_05_01_border);
            btn_soj_05_01 = Btn(grd_soj_05_01, "btn_soj_05_01", Button_Click);
            btn_soj_05_02 = Btn(grd_soj_05_01, "btn_soj_05_02", Button_Click);
            btn_soj_05_03 = Btn(grd_soj_05_01, "btn_soj_05_03", Button_Click);
            grd_soj_05_02 = Box(grd_soj, "grd_soj_05_02", out grd_soj_05_02_border);
            btn_soj_05_04 = Btn(grd_soj_05_02, "btn_soj_05_04", Button_Click);
            btn_soj_05_05 = Btn(grd_soj_05_02, "btn_soj_05_05", Button_Click);
            btn_soj_05_50 = Btn(grd_soj, "btn_soj_05_50", null);
            btn_soj_05_51 = Btn(grd_soj, "btn_soj_05_51", null);
            // Tag 24.
            cmb_soj_05_52 = Cmb(grd_soj, "cmb_soj_05_52");

            // Row 00 follows the two-and-one text box split.
            grd_soj_00_01 = Box(grd_soj, "grd_soj_00_01", out grd_soj_00_01_border);
            txt_soj_00_01 = Txt(grd_soj_00_01, "txt_soj_00_01");
            txt_soj_00_02 = Txt(grd_soj_00_01, "txt_soj_00_02");
            grd_soj_00_02 = Box(grd_soj, "grd_soj_00_02", out grd_soj_00_02_border);
            txt_soj_00_03 = Txt(grd_soj_00_02, "txt_soj_00_03");
            btn_soj_00_50 = Btn(grd_soj, "btn_soj_00_50", btn_50_51_Click);
            btn_soj_00_51 = Btn(grd_soj, "btn_soj_00_51", btn_50_51_Click);
            // Tag 25.
            cmb_soj_00_52 = Cmb(grd_soj, "cmb_soj_00_52");
        }

        /// <summary>
        /// Row 01, then row 00, then rows 02 to 07. The order of the Init calls and of these blocks
        /// decides both the Children order and the combo numbers.
        /// </summary>
        private void Init_Sei()
        {
            grd_sei = Tab("tbi_0008", "scroll_0008", "grd_sei", out tbi_0008, out scroll_0008);

            chk_sei_01_11 = Chk(grd_sei, "chk_sei_01_11", Chk_Checked3);
            chk_sei_01_00 = Chk(grd_sei, "chk_sei_01_00", Chk_Checked3);
            grd_sei_01_01 = Box(grd_sei, "grd_sei_01_01", out grd_sei_01_01_border);
            // Row 01 has plain numbered names, while rows 02, 03, 05 and 07 start with _ksh
            // buttons.
            btn_sei_01_01 = Btn(grd_sei_01_01, "btn_sei_01_01", Button_Click);
            btn_sei_01_02 = Btn(grd_sei_01_01, "btn_sei_01_02", Button_Click);
            btn_sei_01_03 = Btn(grd_sei_01_01, "btn_sei_01_03", Button_Click);
            btn_sei_01_04 = Btn(grd_sei_01_01, "btn_sei_01_04", Button_Click);
            btn_sei_01_05 = Btn(grd_sei_01_01, "btn_sei_01_05", Button_Click);
            btn_sei_01_06 = Btn(grd_sei_01_01, "btn_sei_01_06", Button_Click);
            btn_sei_01_07 = Btn(grd_sei_01_01, "btn_sei_01_07", Button_Click);
            grd_sei_01_02 = Box(grd_sei, "grd_sei_01_02", out grd_sei_01_02_border);
            btn_sei_01_08 = Btn(grd_sei_01_02, "btn_sei_01_08", Button_Click);
            btn_sei_01_09 = Btn(grd_sei_01_02, "btn_sei_01_09", Button_Click);
            btn_sei_01_10 = Btn(grd_sei_01_02, "btn_sei_01_10", Button_Click);
            btn_sei_01_11 = Btn(grd_sei_01_02, "btn_sei_01_11", Button_Click);
            btn_sei_01_12 = Btn(grd_sei_01_02, "btn_sei_01_12", Button_Click);
            btn_sei_01_50 = Btn(grd_sei, "btn_sei_01_50", null);
            btn_sei_01_51 = Btn(grd_sei, "btn_sei_01_51", null);
            // Tag 26.
            cmb_sei_01_52 = Cmb(grd_sei, "cmb_sei_01_52");

            // Row 00 is created second on this tab, straight after row 01.
            grd_sei_00_01 = Box(grd_sei, "grd_sei_00_01", out grd_sei_00_01_border);
            txt_sei_00_01 = Txt(grd_sei_00_01, "txt_sei_00_01");
            txt_sei_00_02 = Txt(grd_sei_00_01, "txt_sei_00_02");
            grd_sei_00_02 = Box(grd_sei, "grd_sei_00_02", out grd_sei_00_02_border);
            txt_sei_00_03 = Txt(grd_sei_00_02, "txt_sei_00_03");
            // btn_sei_00_50 and _51 share btn_50_51_Click, while the per-row pairs on this tab get
            // null.
            btn_sei_00_50 = Btn(grd_sei, "btn_sei_00_50", btn_50_51_Click);
            btn_sei_00_51 = Btn(grd_sei, "btn_sei_00_51", btn_50_51_Click);
            // Tag 27, so row 00's combo is numbered before those of rows 02 to 07.
            cmb_sei_00_52 = Cmb(grd_sei, "cmb_sei_00_52");

            chk_sei_02_11 = Chk(grd_sei, "chk_sei_02_11", Chk_Checked3);
            chk_sei_02_00 = Chk(grd_sei, "chk_sei_02_00", Chk_Checked3);
            grd_sei_02_01 = Box(grd_sei, "grd_sei_02_01", out grd_sei_02_01_border);
            // Caption 01 from characters 11 and 12. The three _ksh buttons of this row show 01, 02
            // and 03.
            btn_sei_02_01_ksh = Btn(grd_sei_02_01, "btn_sei_02_01_ksh", Button_Click);
            btn_sei_02_02_ksh = Btn(grd_sei_02_01, "btn_sei_02_02_ksh", Button_Click);
            btn_sei_02_03_ksh = Btn(grd_sei_02_01, "btn_sei_02_03_ksh", Button_Click);
            btn_sei_02_04 = Btn(grd_sei_02_01, "btn_sei_02_04", Button_Click);
            btn_sei_02_05 = Btn(grd_sei_02_01, "btn_sei_02_05", Button_Click);
            btn_sei_02_06 = Btn(grd_sei_02_01, "btn_sei_02_06", Button_Click);
            btn_sei_02_07 = Btn(grd_sei_02_01, "btn_sei_02_07", Button_Click);
            grd_sei_02_02 = Box(grd_sei, "grd_sei_02_02", out grd_sei_02_02_border);
            btn_sei_02_08 = Btn(grd_sei_02_02, "btn_sei_02_08", Button_Click);
            btn_sei_02_09 = Btn(grd_sei_02_02, "btn_sei_02_09", Button_Click);
            btn_sei_02_50 = Btn(grd_sei, "btn_sei_02_50", null);
            btn_sei_02_51 = Btn(grd_sei, "btn_sei_02_51", null);
            // Tag 28.
            cmb_sei_02_52 = Cmb(grd_sei, "cmb_sei_02_52");

            chk_sei_03_11 = Chk(grd_sei, "chk_sei_03_11", Chk_Checked3);
            chk_sei_03_00 = Chk(grd_sei, "chk_sei_03_00", Chk_Checked3);
            grd_sei_03_01 = Box(grd_sei, "grd_sei_03_01", out grd_sei_03_01_border);
            // Row 03 has two _ksh buttons, followed by plain names from 03.
            btn_sei_03_01_ksh = Btn(grd_sei_03_01, "btn_sei_03_01_ksh", Button_Click);
            btn_sei_03_02_ksh = Btn(grd_sei_03_01, "btn_sei_03_02_ksh", Button_Click);
            btn_sei_03_03 = Btn(grd_sei_03_01, "btn_sei_03_03", Button_Click);
            btn_sei_03_04 = Btn(grd_sei_03_01, "btn_sei_03_04", Button_Click);
            btn_sei_03_05 = Btn(grd_sei_03_01, "btn_sei_03_05", Button_Click);
            btn_sei_03_06 = Btn(grd_sei_03_01, "btn_sei_03_06", Button_Click);
            btn_sei_03_07 = Btn(grd_sei_03_01, "btn_sei_03_07", Button_Click);
            btn_sei_03_08 = Btn(grd_sei_03_01, "btn_sei_03_08", Button_Click);
            grd_sei_03_02 = Box(grd_sei, "grd_sei_03_02", out grd_sei_03_02_border);
            btn_sei_03_09 = Btn(grd_sei_03_02, "btn_sei_03_09", Button_Click);
            btn_sei_03_10 = Btn(grd_sei_03_02, "btn_sei_03_10", Button_Click);
            btn_sei_03_11 = Btn(grd_sei_03_02, "btn_sei_03_11", Button_Click);
            btn_sei_03_50 = Btn(grd_sei, "btn_sei_03_50", null);
            btn_sei_03_51 = Btn(grd_sei, "btn_sei_03_51", null);
            // Tag 29.
            cmb_sei_03_52 = Cmb(grd_sei, "cmb_sei_03_52");

            chk_sei_04_11 = Chk(grd_sei, "chk_sei_04_11", Chk_Checked3);
            chk_sei_04_00 = Chk(grd_sei, "chk_sei_04_00", Chk_Checked3);
            grd_sei_04_01 = Box(grd_sei, "grd_sei_04_01", out grd_sei_04_01_border);
            btn_sei_04_01 = Btn(grd_sei_04_01, "btn_sei_04_01", Button_Click);
            btn_sei_04_02 = Btn(grd_sei_04_01, "btn_sei_04_02", Button_Click);
            btn_sei_04_03 = Btn(grd_sei_04_01, "btn_sei_04_03", Button_Click);
            btn_sei_04_04 = Btn(grd_sei_04_01, "btn_sei_04_04", Button_Click);
            btn_sei_04_05 = Btn(grd_sei_04_01, "btn_sei_04_05", Button_Click);
            btn_sei_04_06 = Btn(grd_sei_04_01, "btn_sei_04_06", Button_Click);
            btn_sei_04_07 = Btn(grd_sei_04_01, "btn_sei_04_07", Button_Click);
            grd_sei_04_02 = Box(grd_sei, "grd_sei_04_02", out grd_sei_04_02_border);
            btn_sei_04_08 = Btn(grd_sei_04_02, "btn_sei_04_08", Button_Click);
            btn_sei_04_09 = Btn(grd_sei_04_02, "btn_sei_04_09", Button_Click);
            btn_sei_04_50 = Btn(grd_sei, "btn_sei_04_50", null);
            btn_sei_04_51 = Btn(grd_sei, "btn_sei_04_51", null);
            // Tag 30.
            cmb_sei_04_52 = Cmb(grd_sei, "cmb_sei_04_52");

            chk_sei_05_11 = Chk(grd_sei, "chk_sei_05_11", Chk_Checked3);
            chk_sei_05_00 = Chk(grd_sei, "chk_sei_05_00", Chk_Checked3);
            grd_sei_05_01 = Box(grd_sei, "grd_sei_05_01", out grd_sei_05_01_border);
            // Row 05 has sixteen buttons: eleven in its first grid and five in its second.
            // btn_sei_05_16 shows 16.
            btn_sei_05_01_ksh = Btn(grd_sei_05_01, "btn_sei_05_01_ksh", Button_Click);
            btn_sei_05_02_ksh = Btn(grd_sei_05_01, "btn_sei_05_02_ksh", Button_Click);
            btn_sei_05_03 = Btn(grd_sei_05_01, "btn_sei_05_03", Button_Click);
            btn_sei_05_04 = Btn(grd_sei_05_01, "btn_sei_05_04", Button_Click);
            btn_sei_05_05 = Btn(grd_sei_05_01, "btn_sei_05_05", Button_Click);
            btn_sei_05_06 = Btn(grd_sei_05_01, "btn_sei_05_06", Button_Click);
            btn_sei_05_07 = Btn(grd_sei_05_01, "btn_sei_05_07", Button_Click);
            btn_sei_05_08 = Btn(grd_sei_05_01, "btn_sei_05_08", Button_Click);
            btn_sei_05_09 = Btn(grd_sei_05_01, "btn_sei_05_09", Button_Click);
            btn_sei_05_10 = Btn(grd_sei_05_01, "btn_sei_05_10", Button_Click);
            btn_sei_05_11 = Btn(grd_sei_05_01, "btn_sei_05_11", Button_Click);
            grd_sei_05_02 = Box(grd_sei, "grd_sei_05_02", out grd_sei_05_02_border);
            btn_sei_05_12 = Btn(grd_sei_05_02, "btn_sei_05_12", Button_Click);
            btn_sei_05_13 = Btn(grd_sei_05_02, "btn_sei_05_13", Button_Click);
            btn_sei_05_14 = Btn(grd_sei_05_02, "btn_sei_05_14", Button_Click);
            btn_sei_05_15 = Btn(grd_sei_05_02, "btn_sei_05_15", Button_Click);
            btn_sei_05_16 = Btn(grd_sei_05_02, "btn_sei_05_16", Button_Click);
            btn_sei_05_50 = Btn(grd_sei, "btn_sei_05_50", null);
            btn_sei_05_51 = Btn(grd_sei, "btn_sei_05_51", null);
            // Tag 31.
            cmb_sei_05_52 = Cmb(grd_sei, "cmb_sei_05_52");

            chk_sei_06_11 = Chk(grd_sei, "chk_sei_06_11", Chk_Checked3);
            chk_sei_06_00 = Chk(grd_sei, "chk_sei_06_00", Chk_Checked3);
            grd_sei_06_01 = Box(grd_sei, "grd_sei_06_01", out grd_sei_06_01_border);
            btn_sei_06_01 = Btn(grd_sei_06_01, "btn_sei_06_01", Button_Click);
            btn_sei_06_02 = Btn(grd_sei_06_01, "btn_sei_06_02", Button_Click);
            btn_sei_06_03 = Btn(grd_sei_06_01, "btn_sei_06_03", Button_Click);
            btn_sei_06_04 = Btn(grd_sei_06_01, "btn_sei_06_04", Button_Click);
            grd_sei_06_02 = Box(grd_sei, "grd_sei_06_02", out grd_sei_06_02_border);
            btn_sei_06_05 = Btn(grd_sei_06_02, "btn_sei_06_05", Button_Click);
            btn_sei_06_06 = Btn(grd_sei_06_02, "btn_sei_06_06", Button_Click);
            btn_sei_06_07 = Btn(grd_sei_06_02, "btn_sei_06_07", Button_Click);
            btn_sei_06_50 = Btn(grd_sei, "btn_sei_06_50", null);
            btn_sei_06_51 = Btn(grd_sei, "btn_sei_06_51", null);
            // Tag 32.
            cmb_sei_06_52 = Cmb(grd_sei, "cmb_sei_06_52");

            chk_sei_07_11 = Chk(grd_sei, "chk_sei_07_11", Chk_Checked3);
            chk_sei_07_00 = Chk(grd_sei, "chk_sei_07_00", Chk_Checked3);
            grd_sei_07_01 = Box(grd_sei, "grd_sei_07_01", out grd_sei_07_01_border);
            // Row 07 has the same sixteen-button split as row 05, with two leading _ksh buttons.
            btn_sei_07_01_ksh = Btn(grd_sei_07_01, "btn_sei_07_01_ksh", Button_Click);
            btn_sei_07_02_ksh = Btn(grd_sei_07_01, "btn_sei_07_02_ksh", Button_Click);
            btn_sei_07_03 = Btn(grd_sei_07_01, "btn_sei_07_03", Button_Click);
            btn_sei_07_04 = Btn(grd_sei_07_01, "btn_sei_07_04", Button_Click);
            btn_sei_07_05 = Btn(grd_sei_07_01, "btn_sei_07_05", Button_Click);
            btn_sei_07_06 = Btn(grd_sei_07_01, "btn_sei_07_06", Button_Click);
            btn_sei_07_07 = Btn(grd_sei_07_01, "btn_sei_07_07", Button_Click);
            btn_sei_07_08 = Btn(grd_sei_07_01, "btn_sei_07_08", Button_Click);
            btn_sei_07_09 = Btn(grd_sei_07_01, "btn_sei_07_09", Button_Click);
            btn_sei_07_10 = Btn(grd_sei_07_01, "btn_sei_07_10", Button_Click);
            btn_sei_07_11 = Btn(grd_sei_07_01, "btn_sei_07_11", Button_Click);
            btn_sei_07_12 = Btn(grd_sei_07_01, "btn_sei_07_12", Button_Click);
            grd_sei_07_02 = Box(grd_sei, "grd_sei_07_02", out grd_sei_07_02_border);
            btn_sei_07_13 = Btn(grd_sei_07_02, "btn_sei_07_13", Button_Click);
            btn_sei_07_14 = Btn(grd_sei_07_02, "btn_sei_07_14", Button_Click);
            btn_sei_07_15 = Btn(grd_sei_07_02, "btn_sei_07_15", Button_Click);
            btn_sei_07_16 = Btn(grd_sei_07_02, "btn_sei_07_16", Button_Click);
            btn_sei_07_50 = Btn(grd_sei, "btn_sei_07_50", null);
            btn_sei_07_51 = Btn(grd_sei, "btn_sei_07_51", null);
            // Tag 33, the last combo on this tab.
            cmb_sei_07_52 = Cmb(grd_sei, "cmb_sei_07_52");
        }

        /// <summary>
        /// Four check-sheet rows, then row 00. Row 01 holds a text box among its buttons.
        /// </summary>
        private void Init_Nyk()
        {
            grd_nyk = Tab("tbi_0009", "scroll_0009", "grd_nyk", out tbi_0009, out scroll_0009);

            chk_nyk_01_11 = Chk(grd_nyk, "chk_nyk_01_11", Chk_Checked3);
            chk_nyk_01_00 = Chk(grd_nyk, "chk_nyk_01_00", Chk_Checked3);
            grd_nyk_01_01 = Box(grd_nyk, "grd_nyk_01_01", out grd_nyk_01_01_border);
            btn_nyk_01_01 = Btn(grd_nyk_01_01, "btn_nyk_01_01", Button_Click);
            btn_nyk_01_02 = Btn(grd_nyk_01_01, "btn_nyk_01_02", Button_Click);
            btn_nyk_01_03 = Btn(grd_nyk_01_01, "btn_nyk_01_03", Button_Click);
            btn_nyk_01_04 = Btn(grd_nyk_01_01, "btn_nyk_01_04", Button_Click);
            btn_nyk_01_05 = Btn(grd_nyk_01_01, "btn_nyk_01_05", Button_Click);
            btn_nyk_01_06 = Btn(grd_nyk_01_01, "btn_nyk_01_06", Button_Click);
            btn_nyk_01_07 = Btn(grd_nyk_01_01, "btn_nyk_01_07", Button_Click);
            btn_nyk_01_08 = Btn(grd_nyk_01_01, "btn_nyk_01_08", Button_Click);
            // Sits after btn_nyk_01_08 inside grd_nyk_01_01 and gets a null Tag.
            txt_nyk_01_01 = Txt(grd_nyk_01_01, "txt_nyk_01_01");
            btn_nyk_01_09 = Btn(grd_nyk_01_01, "btn_nyk_01_09", Button_Click);
            btn_nyk_01_10 = Btn(grd_nyk_01_01, "btn_nyk_01_10", Button_Click);
            // btn_nyk_01_16 is created before btn_nyk_01_11, so in grd_nyk_01_01 it comes between
            // _10 and _11 in Children and default Tab order even though its number is higher.
            btn_nyk_01_16 = Btn(grd_nyk_01_01, "btn_nyk_01_16", Button_Click);
            btn_nyk_01_11 = Btn(grd_nyk_01_01, "btn_nyk_01_11", Button_Click);
            // The second grid holds buttons 12 to 15, so grd_nyk_01_01 ends up with twelve buttons
            // and grd_nyk_01_02 with four.
            grd_nyk_01_02 = Box(grd_nyk, "grd_nyk_01_02", out grd_nyk_01_02_border);
            btn_nyk_01_12 = Btn(grd_nyk_01_02, "btn_nyk_01_12", Button_Click);
            btn_nyk_01_13 = Btn(grd_nyk_01_02, "btn_nyk_01_13", Button_Click);
            btn_nyk_01_14 = Btn(grd_nyk_01_02, "btn_nyk_01_14", Button_Click);
            btn_nyk_01_15 = Btn(grd_nyk_01_02, "btn_nyk_01_15", Button_Click);
            btn_nyk_01_50 = Btn(grd_nyk, "btn_nyk_01_50", null);
            btn_nyk_01_51 = Btn(grd_nyk, "btn_nyk_01_51", null);
            // Tag 34.
            cmb_nyk_01_52 = Cmb(grd_nyk, "cmb_nyk_01_52");

            chk_nyk_02_11 = Chk(grd_nyk, "chk_nyk_02_11", Chk_Checked3);
            chk_nyk_02_00 = Chk(grd_nyk, "chk_nyk_02_00", Chk_Checked3);
            grd_nyk_02_01 = Box(grd_nyk, "grd_nyk_02_01", out grd_nyk_02_01_border);
            // Row 02 is the largest row in the window: nineteen buttons, fifteen in the first grid
            // and four in the second.
            btn_nyk_02_01_ksh = Btn(grd_nyk_02_01, "btn_nyk_02_01_ksh", Button_Click);
            btn_nyk_02_02_ksh = Btn(grd_nyk_02_01, "btn_nyk_02_02_ksh", Button_Click);
            btn_nyk_02_03_ksh = Btn(grd_nyk_02_01, "btn_nyk_02_03_ksh", Button_Click);
            btn_nyk_02_04 = Btn(grd_nyk_02_01, "btn_nyk_02_04", Button_Click);
            btn_nyk_02_05 = Btn(grd_nyk_02_01, "btn_nyk_02_05", Button_Click);
            btn_nyk_02_06 = Btn(grd_nyk_02_01, "btn_nyk_02_06", Button_Click);
            btn_nyk_02_07 = Btn(grd_nyk_02_01, "btn_nyk_02_07", Button_Click);
            btn_nyk_02_08 = Btn(grd_nyk_02_01, "btn_nyk_02_08", Button_Click);
            btn_nyk_02_09 = Btn(grd_nyk_02_01, "btn_nyk_02_09", Button_Click);
            btn_nyk_02_10 = Btn(grd_nyk_02_01, "btn_nyk_02_10", Button_Click);
            btn_nyk_02_11 = Btn(grd_nyk_02_01, "btn_nyk_02_11", Button_Click);
            btn_nyk_02_12 = Btn(grd_nyk_02_01, "btn_nyk_02_12", Button_Click);
            btn_nyk_02_13 = Btn(grd_nyk_02_01, "btn_nyk_02_13", Button_Click);
            btn_nyk_02_14 = Btn(grd_nyk_02_01, "btn_nyk_02_14", Button_Click);
            btn_nyk_02_15 = Btn(grd_nyk_02_01, "btn_nyk_02_15", Button_Click);
            grd_nyk_02_02 = Box(grd_nyk, "grd_nyk_02_02", out grd_nyk_02_02_border);
            btn_nyk_02_16 = Btn(grd_nyk_02_02, "btn_nyk_02_16", Button_Click);
            btn_nyk_02_17 = Btn(grd_nyk_02_02, "btn_nyk_02_17", Button_Click);
            btn_nyk_02_18 = Btn(grd_nyk_02_02, "btn_nyk_02_18", Button_Click);
            btn_nyk_02_19 = Btn(grd_nyk_02_02, "btn_nyk_02_19", Button_Click);
            btn_nyk_02_50 = Btn(grd_nyk, "btn_nyk_02_50", null);
            btn_nyk_02_51 = Btn(grd_nyk, "btn_nyk_02_51", null);
            // Tag 35.
            cmb_nyk_02_52 = Cmb(grd_nyk, "cmb_nyk_02_52");

            chk_nyk_03_11 = Chk(grd_nyk, "chk_nyk_03_11", Chk_Checked3);
            chk_nyk_03_00 = Chk(grd_nyk, "chk_nyk_03_00", Chk_Checked3);
            grd_nyk_03_01 = Box(grd_nyk, "grd_nyk_03_01", out grd_nyk_03_01_border);
            btn_nyk_03_01_ksh = Btn(grd_nyk_03_01, "btn_nyk_03_01_ksh", Button_Click);
            btn_nyk_03_02_ksh = Btn(grd_nyk_03_01, "btn_nyk_03_02_ksh", Button_Click);
            btn_nyk_03_03 = Btn(grd_nyk_03_01, "btn_nyk_03_03", Button_Click);
            btn_nyk_03_04 = Btn(grd_nyk_03_01, "btn_nyk_03_04", Button_Click);
            btn_nyk_03_05 = Btn(grd_nyk_03_01, "btn_nyk_03_05", Button_Click);
            btn_nyk_03_06 = Btn(grd_nyk_03_01, "btn_nyk_03_06", Button_Click);
            btn_nyk_03_07 = Btn(grd_nyk_03_01, "btn_nyk_03_07", Button_Click);
            btn_nyk_03_08 = Btn(grd_nyk_03_01, "btn_nyk_03_08", Button_Click);
            btn_nyk_03_09 = Btn(grd_nyk_03_01, "btn_nyk_03_09", Button_Click);
            btn_nyk_03_10 = Btn(grd_nyk_03_01, "btn_nyk_03_10", Button_Click);
            btn_nyk_03_11 = Btn(grd_nyk_03_01, "btn_nyk_03_11", Button_Click);
            grd_nyk_03_02 = Box(grd_nyk, "grd_nyk_03_02", out grd_nyk_03_02_border);
            btn_nyk_03_12 = Btn(grd_nyk_03_02, "btn_nyk_03_12", Button_Click);
            btn_nyk_03_13 = Btn(grd_nyk_03_02, "btn_nyk_03_13", Button_Click);
            btn_nyk_03_14 = Btn(grd_nyk_03_02, "btn_nyk_03_14", Button_Click);
            btn_nyk_03_50 = Btn(grd_nyk, "btn_nyk_03_50", null);
            btn_nyk_03_51 = Btn(grd_nyk, "btn_nyk_03_51", null);
            // Tag 36.
            cmb_nyk_03_52 = Cmb(grd_nyk, "cmb_nyk_03_52");

            chk_nyk_04_11 = Chk(grd_nyk, "chk_nyk_04_11", Chk_Checked3);
            chk_nyk_04_00 = Chk(grd_nyk, "chk_nyk_04_00", Chk_Checked3);
            grd_nyk_04_01 = Box(grd_nyk, "grd_nyk_04_01", out grd_nyk_04_01_border);
            btn_nyk_04_01 = Btn(grd_nyk_04_01, "btn_nyk_04_01", Button_Click);
            btn_nyk_04_02 = Btn(grd_nyk_04_01, "btn_nyk_04_02", Button_Click);
            btn_nyk_04_03 = Btn(grd_nyk_04_01, "btn_nyk_04_03", Button_Click);
            btn_nyk_04_04 = Btn(grd_nyk_04_01, "btn_nyk_04_04", Button_Click);
            btn_nyk_04_05 = Btn(grd_nyk_04_01, "btn_nyk_04_05", Button_Click);
            btn_nyk_04_06 = Btn(grd_nyk_04_01, "btn_nyk_04_06", Button_Click);
            btn_nyk_04_07 = Btn(grd_nyk_04_01, "btn_nyk_04_07", Button_Click);
            grd_nyk_04_02 = Box(grd_nyk, "grd_nyk_04_02", out grd_nyk_04_02_border);
            btn_nyk_04_08 = Btn(grd_nyk_04_02, "btn_nyk_04_08", Button_Click);
            btn_nyk_04_09 = Btn(grd_nyk_04_02, "btn_nyk_04_09", Button_Click);
            btn_nyk_04_10 = Btn(grd_nyk_04_02, "btn_nyk_04_10", Button_Click);
            btn_nyk_04_11 = Btn(grd_nyk_04_02, "btn_nyk_04_11", Button_Click);
            btn_nyk_04_50 = Btn(grd_nyk, "btn_nyk_04_50", null);
            btn_nyk_04_51 = Btn(grd_nyk, "btn_nyk_04_51", null);
            // Tag 37.
            cmb_nyk_04_52 = Cmb(grd_nyk, "cmb_nyk_04_52");

            // Row 00 is created last on this tab, with the usual two-and-one text box split.
            grd_nyk_00_01 = Box(grd_nyk, "grd_nyk_00_01", out grd_nyk_00_01_border);
            txt_nyk_00_01 = Txt(grd_nyk_00_01, "txt_nyk_00_01");
            txt_nyk_00_02 = Txt(grd_nyk_00_01, "txt_nyk_00_02");
            grd_nyk_00_02 = Box(grd_nyk, "grd_nyk_00_02", out grd_nyk_00_02_border);
            txt_nyk_00_03 = Txt(grd_nyk_00_02, "txt_nyk_00_03");
            btn_nyk_00_50 = Btn(grd_nyk, "btn_nyk_00_50", btn_50_51_Click);
            btn_nyk_00_51 = Btn(grd_nyk, "btn_nyk_00_51", btn_50_51_Click);
            // Tag 38.
            cmb_nyk_00_52 = Cmb(grd_nyk, "cmb_nyk_00_52");
        }

        /// <summary>
        /// Seven check-sheet rows, then row 00. Row 01 adds a grp_checked check box and an image,
        /// and rows 05 and 06 mix text boxes among their buttons.
        /// </summary>
        private void Init_Yua()
        {
            grd_yua = Tab("tbi_0010", "scroll_0010", "grd_yua", out tbi_0010, out scroll_0010);

            chk_yua_01_11 = Chk(grd_yua, "chk_yua_01_11", Chk_Checked3);
            chk_yua_01_00 = Chk(grd_yua, "chk_yua_01_00", Chk_Checked3);
            grd_yua_01_01 = Box(grd_yua, "grd_yua_01_01", out grd_yua_01_01_border);
            btn_yua_01_01_ksh = Btn(grd_yua_01_01, "btn_yua_01_01_ksh", Button_Click);
            btn_yua_01_02_ksh = Btn(grd_yua_01_01, "btn_yua_01_02_ksh", Button_Click);
            btn_yua_01_03 = Btn(grd_yua_01_01, "btn_yua_01_03", Button_Click);
            btn_yua_01_04 = Btn(grd_yua_01_01, "btn_yua_01_04", Button_Click);
            btn_yua_01_05 = Btn(grd_yua_01_01, "btn_yua_01_05", Button_Click);
            // The only check box wired to grp_checked. It receives itself as sender, which gives
            // that handler access to the Tag set next.
            chk_yua_01_01 = Chk(grd_yua_01_01, "chk_yua_01_01", grp_checked);
            // Plain text naming the three buttons created just below, separated by commas.
            // Renaming one of those buttons leaves this list stale, since nothing ties the string
            // to the fields.
            chk_yua_01_01.Tag = "btn_yua_01_06,btn_yua_01_07,btn_yua_01_08";
            // Created with Put, with no Source or handler in this file.
            img_yua_01_01 = Put(grd_yua_01_01, "img_yua_01_01", new Image());
            // The three buttons named in chk_yua_01_01's Tag are created here, after the check
            // box, but before any click can happen.
            btn_yua_01_06 = Btn(grd_yua_01_01, "btn_yua_01_06", Button_Click);
            btn_yua_01_07 = Btn(grd_yua_01_01, "btn_yua_01_07", Button_Click);
            btn_yua_01_08 = Btn(grd_yua_01_01, "btn_yua_01_08", Button_Click);
            grd_yua_01_02 = Box(grd_yua, "grd_yua_01_02", out grd_yua_01_02_border);
            btn_yua_01_09 = Btn(grd_yua_01_02, "btn_yua_01_09", Button_Click);
            btn_yua_01_10 = Btn(grd_yua_01_02, "btn_yua_01_10", Button_Click);
            btn_yua_01_50 = Btn(grd_yua, "btn_yua_01_50", null);
            btn_yua_01_51 = Btn(grd_yua, "btn_yua_01_51", null);
            // Tag 39.
            cmb_yua_01_52 = Cmb(grd_yua, "cmb_yua_01_52");

            chk_yua_02_11 = Chk(grd_yua, "chk_yua_02_11", Chk_Checked3);
            chk_yua_02_00 = Chk(grd_yua, "chk_yua_02_00", Chk_Checked3);
            grd_yua_02_01 = Box(grd_yua, "grd_yua_02_01", out grd_yua_02_01_border);
            btn_yua_02_01_ksh = Btn(grd_yua_02_01, "btn_yua_02_01_ksh", Button_Click);
            btn_yua_02_02_ksh = Btn(grd_yua_02_01, "btn_yua_02_02_ksh", Button_Click);
            btn_yua_02_03 = Btn(grd_yua_02_01, "btn_yua_02_03", Button_Click);
            btn_yua_02_04 = Btn(grd_yua_02_01, "btn_yua_02_04", Button_Click);
            btn_yua_02_05 = Btn(grd_yua_02_01, "btn_yua_02_05", Button_Click);
            btn_yua_02_06 = Btn(grd_yua_02_01, "btn_yua_02_06", Button_Click);
            btn_yua_02_07 = Btn(grd_yua_02_01, "btn_yua_02_07", Button_Click);
            btn_yua_02_08 = Btn(grd_yua_02_01, "btn_yua_02_08", Button_Click);
            grd_yua_02_02 = Box(grd_yua, "grd_yua_02_02", out grd_yua_02_02_border);
            btn_yua_02_09 = Btn(grd_yua_02_02, "btn_yua_02_09", Button_Click);
            btn_yua_02_10 = Btn(grd_yua_02_02, "btn_yua_02_10", Button_Click);
            btn_yua_02_11 = Btn(grd_yua_02_02, "btn_yua_02_11", Button_Click);
            btn_yua_02_50 = Btn(grd_yua, "btn_yua_02_50", null);
            btn_yua_02_51 = Btn(grd_yua, "btn_yua_02_51", null);
            // Tag 40.
            cmb_yua_02_52 = Cmb(grd_yua, "cmb_yua_02_52");

            chk_yua_03_11 = Chk(grd_yua, "chk_yua_03_11", Chk_Checked3);
            chk_yua_03_00 = Chk(grd_yua, "chk_yua_03_00", Chk_Checked3);
            grd_yua_03_01 = Box(grd_yua, "grd_yua_03_01", out grd_yua_03_01_border);
            btn_yua_03_01_ksh = Btn(grd_yua_03_01, "btn_yua_03_01_ksh", Button_Click);
            btn_yua_03_02_ksh = Btn(grd_yua_03_01, "btn_yua_03_02_ksh", Button_Click);
            btn_yua_03_03 = Btn(grd_yua_03_01, "btn_yua_03_03", Button_Click);
            btn_yua_03_04 = Btn(grd_yua_03_01, "btn_yua_03_04", Button_Click);
            btn_yua_03_05 = Btn(grd_yua_03_01, "btn_yua_03_05", Button_Click);
            btn_yua_03_06 = Btn(grd_yua_03_01, "btn_yua_03_06", Button_Click);
            grd_yua_03_02 = Box(grd_yua, "grd_yua_03_02", out grd_yua_03_02_border);
            btn_yua_03_07 = Btn(grd_yua_03_02, "btn_yua_03_07", Button_Click);
            btn_yua_03_08 = Btn(grd_yua_03_02, "btn_yua_03_08", Button_Click);
            btn_yua_03_09 = Btn(grd_yua_03_02, "btn_yua_03_09", Button_Click);
            btn_yua_03_10 = Btn(grd_yua_03_02, "btn_yua_03_10", Button_Click);
            btn_yua_03_50 = Btn(grd_yua, "btn_yua_03_50", null);
            btn_yua_03_51 = Btn(grd_yua, "btn_yua_03_51", null);
            // Tag 41.
            cmb_yua_03_52 = Cmb(grd_yua, "cmb_yua_03_52");

            chk_yua_04_11 = Chk(grd_yua, "chk_yua_04_11", Chk_Checked3);
            chk_yua_04_00 = Chk(grd_yua, "chk_yua_04_00", Chk_Checked3);
            grd_yua_04_01 = Box(grd_yua, "grd_yua_04_01", out grd_yua_04_01_border);
            btn_yua_04_01 = Btn(grd_yua_04_01, "btn_yua_04_01", Button_Click);
            btn_yua_04_02 = Btn(grd_yua_04_01, "btn_yua_04_02", Button_Click);
            btn_yua_04_03 = Btn(grd_yua_04_01, "btn_yua_04_03", Button_Click);
            btn_yua_04_04 = Btn(grd_yua_04_01, "btn_yua_04_04", Button_Click);
            btn_yua_04_05 = Btn(grd_yua_04_01, "btn_yua_04_05", Button_Click);
            btn_yua_04_06 = Btn(grd_yua_04_01, "btn_yua_04_06", Button_Click);
            btn_yua_04_07 = Btn(grd_yua_04_01, "btn_yua_04_07", Button_Click);
            btn_yua_04_08 = Btn(grd_yua_04_01, "btn_yua_04_08", Button_Click);
            btn_yua_04_09 = Btn(grd_yua_04_01, "btn_yua_04_09", Button_Click);
            btn_yua_04_10 = Btn(grd_yua_04_01, "btn_yua_04_10", Button_Click);
            btn_yua_04_11 = Btn(grd_yua_04_01, "btn_yua_04_11", Button_Click);
            grd_yua_04_02 = Box(grd_yua, "grd_yua_04_02", out grd_yua_04_02_border);
            btn_yua_04_12 = Btn(grd_yua_04_02, "btn_yua_04_12", Button_Click);
            btn_yua_04_13 = Btn(grd_yua_04_02, "btn_yua_04_13", Button_Click);
            btn_yua_04_14 = Btn(grd_yua_04_02, "btn_yua_04_14", Button_Click);
            btn_yua_04_50 = Btn(grd_yua, "btn_yua_04_50", null);
            btn_yua_04_51 = Btn(grd_yua, "btn_yua_04_51", null);
            // Tag 42.
            cmb_yua_04_52 = Cmb(grd_yua, "cmb_yua_04_52");

            chk_yua_05_11 = Chk(grd_yua, "chk_yua_05_11", Chk_Checked3);
            chk_yua_05_00 = Chk(grd_yua, "chk_yua_05_00", Chk_Checked3);
            grd_yua_05_01 = Box(grd_yua, "grd_yua_05_01", out grd_yua_05_01_border);
            btn_yua_05_01_ksh = Btn(grd_yua_05_01, "btn_yua_05_01_ksh", Button_Click);
            btn_yua_05_02_ksh = Btn(grd_yua_05_01, "btn_yua_05_02_ksh", Button_Click);
            btn_yua_05_03 = Btn(grd_yua_05_01, "btn_yua_05_03", Button_Click);
            // Text boxes and buttons alternate in grd_yua_05_01: two boxes after btn_yua_05_03 and
            // two after btn_yua_05_04.
            txt_yua_05_01 = Txt(grd_yua_05_01, "txt_yua_05_01");
            txt_yua_05_02 = Txt(grd_yua_05_01, "txt_yua_05_02");
            btn_yua_05_04 = Btn(grd_yua_05_01, "btn_yua_05_04", Button_Click);
            txt_yua_05_03 = Txt(grd_yua_05_01, "txt_yua_05_03");
            txt_yua_05_04 = Txt(grd_yua_05_01, "txt_yua_05_04");
            grd_yua_05_02 = Box(grd_yua, "grd_yua_05_02", out grd_yua_05_02_border);
            btn_yua_05_05 = Btn(grd_yua_05_02, "btn_yua_05_05", Button_Click);
            btn_yua_05_06 = Btn(grd_yua_05_02, "btn_yua_05_06", Button_Click);
            btn_yua_05_50 = Btn(grd_yua, "btn_yua_05_50", null);
            btn_yua_05_51 = Btn(grd_yua, "btn_yua_05_51", null);
            // Tag 43.
            cmb_yua_05_52 = Cmb(grd_yua, "cmb_yua_05_52");

            chk_yua_06_11 = Chk(grd_yua, "chk_yua_06_11", Chk_Checked3);
            chk_yua_06_00 = Chk(grd_yua, "chk_yua_06_00", Chk_Checked3);
            grd_yua_06_01 = Box(grd_yua, "grd_yua_06_01", out grd_yua_06_01_border);
            btn_yua_06_01 = Btn(grd_yua_06_01, "btn_yua_06_01", Button_Click);
            btn_yua_06_02 = Btn(grd_yua_06_01, "btn_yua_06_02", Button_Click);
            btn_yua_06_03 = Btn(grd_yua_06_01, "btn_yua_06_03", Button_Click);
            btn_yua_06_04 = Btn(grd_yua_06_01, "btn_yua_06_04", Button_Click);
            btn_yua_06_05 = Btn(grd_yua_06_01, "btn_yua_06_05", Button_Click);
            // One text box after btn_yua_06_05 and one after btn_yua_06_06, all in the first grid
            // of row 06.
            txt_yua_06_01 = Txt(grd_yua_06_01, "txt_yua_06_01");
            btn_yua_06_06 = Btn(grd_yua_06_01, "btn_yua_06_06", Button_Click);
            txt_yua_06_02 = Txt(grd_yua_06_01, "txt_yua_06_02");
            grd_yua_06_02 = Box(grd_yua, "grd_yua_06_02", out grd_yua_06_02_border);
            btn_yua_06_07 = Btn(grd_yua_06_02, "btn_yua_06_07", Button_Click);
            btn_yua_06_08 = Btn(grd_yua_06_02, "btn_yua_06_08", Button_Click);
            btn_yua_06_09 = Btn(grd_yua_06_02, "btn_yua_06_09", Button_Click);
            btn_yua_06_10 = Btn(grd_yua_06_02, "btn_yua_06_10", Button_Click);
            btn_yua_06_50 = Btn(grd_yua, "btn_yua_06_50", null);
            btn_yua_06_51 = Btn(grd_yua, "btn_yua_06_51", null);
            // Tag 44.
            cmb_yua_06_52 = Cmb(grd_yua, "cmb_yua_06_52");

            chk_yua_07_11 = Chk(grd_yua, "chk_yua_07_11", Chk_Checked3);
            chk_yua_07_00 = Chk(grd_yua, "chk_yua_07_00", Chk_Checked3);
            grd_yua_07_01 = Box(grd_yua, "grd_yua_07_01", out grd_yua_07_01_border);
            btn_yua_07_01 = Btn(grd_yua_07_01, "btn_yua_07_01", Button_Click);
            btn_yua_07_02 = Btn(grd_yua_07_01, "btn_yua_07_02", Button_Click);
            btn_yua_07_03 = Btn(grd_yua_07_01, "btn_yua_07_03", Button_Click);
            btn_yua_07_04 = Btn(grd_yua_07_01, "btn_yua_07_04", Button_Click);
            grd_yua_07_02 = Box(grd_yua, "grd_yua_07_02", out grd_yua_07_02_border);
            btn_yua_07_05 = Btn(grd_yua_07_02, "btn_yua_07_05", Button_Click);
            btn_yua_07_06 = Btn(grd_yua_07_02, "btn_yua_07_06", Button_Click);
            btn_yua_07_07 = Btn(grd_yua_07_02, "btn_yua_07_07", Button_Click);
            btn_yua_07_08 = Btn(grd_yua_07_02, "btn_yua_07_08", Button_Click);
            btn_yua_07_50 = Btn(grd_yua, "btn_yua_07_50", null);
            btn_yua_07_51 = Btn(grd_yua, "btn_yua_07_51", null);
            // Tag 45.
            cmb_yua_07_52 = Cmb(grd_yua, "cmb_yua_07_52");

            // Row 00, created after row 07, with the two-and-one text box split.
            grd_yua_00_01 = Box(grd_yua, "grd_yua_00_01", out grd_yua_00_01_border);
            txt_yua_00_01 = Txt(grd_yua_00_01, "txt_yua_00_01");
            txt_yua_00_02 = Txt(grd_yua_00_01, "txt_yua_00_02");
            grd_yua_00_02 = Box(grd_yua, "grd_yua_00_02", out grd_yua_00_02_border);
            txt_yua_00_03 = Txt(grd_yua_00_02, "txt_yua_00_03");
            btn_yua_00_50 = Btn(grd_yua, "btn_yua_00_50", btn_50_51_Click);
            btn_yua_00_51 = Btn(grd_yua, "btn_yua_00_51", btn_50_51_Click);
            // Tag 46.
            cmb_yua_00_52 = Cmb(grd_yua, "cmb_yua_00_52");
        }

        /// <summary>
        /// Row 01, then row 00, then rows 02 to 09: ten repair combos in all, the most of any tab.
        /// </summary>
        private void Init_Anz()
        {
            grd_anz = Tab("tbi_0011", "scroll_0011", "grd_anz", out tbi_0011, out scroll_0011);

            chk_anz_01_11 = Chk(grd_anz, "chk_anz_01_11", Chk_Checked3);
            chk_anz_01_00 = Chk(grd_anz, "chk_anz_01_00", Chk_Checked3);
            grd_anz_01_01 = Box(grd_anz, "grd_anz_01_01", out grd_anz_01_01_border);
            // Caption 01. Rows 01, 03, 05, 06, 07 and 09 start with _ksh buttons.
            btn_anz_01_01_ksh = Btn(grd_anz_01_01, "btn_anz_01_01_ksh", Button_Click);
            btn_anz_01_02_ksh = Btn(grd_anz_01_01, "btn_anz_01_02_ksh", Button_Click);
            btn_anz_01_03 = Btn(grd_anz_01_01, "btn_anz_01_03", Button_Click);
            btn_anz_01_04 = Btn(grd_anz_01_01, "btn_anz_01_04", Button_Click);
            btn_anz_01_05 = Btn(grd_anz_01_01, "btn_anz_01_05", Button_Click);
            grd_anz_01_02 = Box(grd_anz, "grd_anz_01_02", out grd_anz_01_02_border);
            btn_anz_01_06 = Btn(grd_anz_01_02, "btn_anz_01_06", Button_Click);
            btn_anz_01_07 = Btn(grd_anz_01_02, "btn_anz_01_07", Button_Click);
            btn_anz_01_50 = Btn(grd_anz, "btn_anz_01_50", null);
            btn_anz_01_51 = Btn(grd_anz, "btn_anz_01_51", null);
            // Tag 47.
            cmb_anz_01_52 = Cmb(grd_anz, "cmb_anz_01_52");

            // Row 00 comes second on this tab, as on tbi_0008.
            grd_anz_00_01 = Box(grd_anz, "grd_anz_00_01", out grd_anz_00_01_border);
            txt_anz_00_01 = Txt(grd_anz_00_01, "txt_anz_00_01");
            txt_anz_00_02 = Txt(grd_anz_00_01, "txt_anz_00_02");
            grd_anz_00_02 = Box(grd_anz, "grd_anz_00_02", out grd_anz_00_02_border);
            txt_anz_00_03 = Txt(grd_anz_00_02, "txt_anz_00_03");
            btn_anz_00_50 = Btn(grd_anz, "btn_anz_00_50", btn_50_51_Click);
            btn_anz_00_51 = Btn(grd_anz, "btn_anz_00_51", btn_50_51_Click);
            // Tag 48.
            cmb_anz_00_52 = Cmb(grd_anz, "cmb_anz_00_52");

            chk_anz_02_11 = Chk(grd_anz, "chk_anz_02_11", Chk_Checked3);
            chk_anz_02_00 = Chk(grd_anz, "chk_anz_02_00", Chk_Checked3);
            grd_anz_02_01 = Box(grd_anz, "grd_anz_02_01", out grd_anz_02_01_border);
            btn_anz_02_01 = Btn(grd_anz_02_01, "btn_anz_02_01", Button_Click);
            btn_anz_02_02 = Btn(grd_anz_02_01, "btn_anz_02_02", Button_Click);
            btn_anz_02_03 = Btn(grd_anz_02_01, "btn_anz_02_03", Button_Click);
            btn_anz_02_04 = Btn(grd_anz_02_01, "btn_anz_02_04", Button_Click);
            btn_anz_02_05 = Btn(grd_anz_02_01, "btn_anz_02_05", Button_Click);
            btn_anz_02_06 = Btn(grd_anz_02_01, "btn_anz_02_06", Button_Click);
            btn_anz_02_07 = Btn(grd_anz_02_01, "btn_anz_02_07", Button_Click);
            btn_anz_02_08 = Btn(grd_anz_02_01, "btn_anz_02_08", Button_Click);
            grd_anz_02_02 = Box(grd_anz, "grd_anz_02_02", out grd_anz_02_02_border);
            btn_anz_02_09 = Btn(grd_anz_02_02, "btn_anz_02_09", Button_Click);
            btn_anz_02_10 = Btn(grd_anz_02_02, "btn_anz_02_10", Button_Click);
            btn_anz_02_50 = Btn(grd_anz, "btn_anz_02_50", null);
            btn_anz_02_51 = Btn(grd_anz, "btn_anz_02_51", null);
            // Tag 49.
            cmb_anz_02_52 = Cmb(grd_anz, "cmb_anz_02_52");

            chk_anz_03_11 = Chk(grd_anz, "chk_anz_03_11", Chk_Checked3);
            chk_anz_03_00 = Chk(grd_anz, "chk_anz_03_00", Chk_Checked3);
            grd_anz_03_01 = Box(grd_anz, "grd_anz_03_01", out grd_anz_03_01_border);
            btn_anz_03_01_ksh = Btn(grd_anz_03_01, "btn_anz_03_01_ksh", Button_Click);
            btn_anz_03_02_ksh = Btn(grd_anz_03_01, "btn_anz_03_02_ksh", Button_Click);
            btn_anz_03_03 = Btn(grd_anz_03_01, "btn_anz_03_03", Button_Click);
            btn_anz_03_04 = Btn(grd_anz_03_01, "btn_anz_03_04", Button_Click);
            btn_anz_03_05 = Btn(grd_anz_03_01, "btn_anz_03_05", Button_Click);
            btn_anz_03_06 = Btn(grd_anz_03_01, "btn_anz_03_06", Button_Click);
            grd_anz_03_02 = Box(grd_anz, "grd_anz_03_02", out grd_anz_03_02_border);
            btn_anz_03_07 = Btn(grd_anz_03_02, "btn_anz_03_07", Button_Click);
            btn_anz_03_08 = Btn(grd_anz_03_02, "btn_anz_03_08", Button_Click);
            btn_anz_03_50 = Btn(grd_anz, "btn_anz_03_50", null);
            btn_anz_03_51 = Btn(grd_anz, "btn_anz_03_51", null);
            // Tag 50.
            cmb_anz_03_52 = Cmb(grd_anz, "cmb_anz_03_52");

            chk_anz_04_11 = Chk(grd_anz, "chk_anz_04_11", Chk_Checked3);
            chk_anz_04_00 = Chk(grd_anz, "chk_anz_04_00", Chk_Checked3);
            grd_anz_04_01 = Box(grd_anz, "grd_anz_04_01", out grd_anz_04_01_border);
            // Row 04 is among the smallest rows: two buttons per grid.
            btn_anz_04_01 = Btn(grd_anz_04_01, "btn_anz_04_01", Button_Click);
            btn_anz_04_02 = Btn(grd_anz_04_01, "btn_anz_04_02", Button_Click);
            grd_anz_04_02 = Box(grd_anz, "grd_anz_04_02", out grd_anz_04_02_border);
            btn_anz_04_03 = Btn(grd_anz_04_02, "btn_anz_04_03", Button_Click);
            btn_anz_04_04 = Btn(grd_anz_04_02, "btn_anz_04_04", Button_Click);
            btn_anz_04_50 = Btn(grd_anz, "btn_anz_04_50", null);
            btn_anz_04_51 = Btn(grd_anz, "btn_anz_04_51", null);
            // Tag 51.
            cmb_anz_04_52 = Cmb(grd_anz, "cmb_anz_04_52");

            chk_anz_05_11 = Chk(grd_anz, "chk_anz_05_11", Chk_Checked3);
            chk_anz_05_00 = Chk(grd_anz, "chk_anz_05_00", Chk_Checked3);
            grd_anz_05_01 = Box(grd_anz, "grd_anz_05_01", out grd_anz_05_01_border);
            btn_anz_05_01_ksh = Btn(grd_anz_05_01, "btn_anz_05_01_ksh", Button_Click);
            btn_anz_05_02_ksh = Btn(grd_anz_05_01, "btn_anz_05_02_ksh", Button_Click);
            btn_anz_05_03 = Btn(grd_anz_05_01, "btn_anz_05_03", Button_Click);
            btn_anz_05_04 = Btn(grd_anz_05_01, "btn_anz_05_04", Button_Click);
            btn_anz_05_05 = Btn(grd_anz_05_01, "btn_anz_05_05", Button_Click);
            btn_anz_05_06 = Btn(grd_anz_05_01, "btn_anz_05_06", Button_Click);
            grd_anz_05_02 = Box(grd_anz, "grd_anz_05_02", out grd_anz_05_02_border);
            btn_anz_05_07 = Btn(grd_anz_05_02, "btn_anz_05_07", Button_Click);
            btn_anz_05_08 = Btn(grd_anz_05_02, "btn_anz_05_08", Button_Click);
            btn_anz_05_50 = Btn(grd_anz, "btn_anz_05_50", null);
            btn_anz_05_51 = Btn(grd_anz, "btn_anz_05_51", null);
            // Tag 52.
            cmb_anz_05_52 = Cmb(grd_anz, "cmb_anz_05_52");

            chk_anz_06_11 = Chk(grd_anz, "chk_anz_06_11", Chk_Checked3);
            chk_anz_06_00 = Chk(grd_anz, "chk_anz_06_00", Chk_Checked3);
            grd_anz_06_01 = Box(grd_anz, "grd_anz_06_01", out grd_anz_06_01_border);
            btn_anz_06_01_ksh = Btn(grd_anz_06_01, "btn_anz_06_01_ksh", Button_Click);
            btn_anz_06_02_ksh = Btn(grd_anz_06_01, "btn_anz_06_02_ksh", Button_Click);
            btn_anz_06_03_ksh = Btn(grd_anz_06_01, "btn_anz_06_03_ksh", Button_Click);
            btn_anz_06_04 = Btn(grd_anz_06_01, "btn_anz_06_04", Button_Click);
            btn_anz_06_05 = Btn(grd_anz_06_01, "btn_anz_06_05", Button_Click);
            btn_anz_06_06 = Btn(grd_anz_06_01, "btn_anz_06_06", Button_Click);
            btn_anz_06_07 = Btn(grd_anz_06_01, "btn_anz_06_07", Button_Click);
            grd_anz_06_02 = Box(grd_anz, "grd_anz_06_02", out grd_anz_06_02_border);
            btn_anz_06_08 = Btn(grd_anz_06_02, "btn_anz_06_08", Button_Click);
            btn_anz_06_09 = Btn(grd_anz_06_02, "btn_anz_06_09", Button_Click);
            btn_anz_06_50 = Btn(grd_anz, "btn_anz_06_50", null);
            btn_anz_06_51 = Btn(grd_anz, "btn_anz_06_51", null);
            // Tag 53.
            cmb_anz_06_52 = Cmb(grd_anz, "cmb_anz_06_52");

            chk_anz_07_11 = Chk(grd_anz, "chk_anz_07_11", Chk_Checked3);
            chk_anz_07_00 = Chk(grd_anz, "chk_anz_07_00", Chk_Checked3);
            grd_anz_07_01 = Box(grd_anz, "grd_anz_07_01", out grd_anz_07_01_border);
            btn_anz_07_01_ksh = Btn(grd_anz_07_01, "btn_anz_07_01_ksh", Button_Click);
            btn_anz_07_02_ksh = Btn(grd_anz_07_01, "btn_anz_07_02_ksh", Button_Click);
            btn_anz_07_03_ksh = Btn(grd_anz_07_01, "btn_anz_07_03_ksh", Button_Click);
            btn_anz_07_04 = Btn(grd_anz_07_01, "btn_anz_07_04", Button_Click);
            btn_anz_07_05 = Btn(grd_anz_07_01, "btn_anz_07_05", Button_Click);
            btn_anz_07_06 = Btn(grd_anz_07_01, "btn_anz_07_06", Button_Click);
            btn_anz_07_07 = Btn(grd_anz_07_01, "btn_anz_07_07", Button_Click);
            btn_anz_07_08 = Btn(grd_anz_07_01, "btn_anz_07_08", Button_Click);
            btn_anz_07_09 = Btn(grd_anz_07_01, "btn_anz_07_09", Button_Click);
            grd_anz_07_02 = Box(grd_anz, "grd_anz_07_02", out grd_anz_07_02_border);
            btn_anz_07_10 = Btn(grd_anz_07_02, "btn_anz_07_10", Button_Click);
            btn_anz_07_11 = Btn(grd_anz_07_02, "btn_anz_07_11", Button_Click);
            btn_anz_07_12 = Btn(grd_anz_07_02, "btn_anz_07_12", Button_Click);
            btn_anz_07_13 = Btn(grd_anz_07_02, "btn_anz_07_13", Button_Click);
            btn_anz_07_50 = Btn(grd_anz, "btn_anz_07_50", null);
            btn_anz_07_51 = Btn(grd_anz, "btn_anz_07_51", null);
            // Tag 54.
            cmb_anz_07_52 = Cmb(grd_anz, "cmb_anz_07_52");

            chk_anz_08_11 = Chk(grd_anz, "chk_anz_08_11", Chk_Checked3);
            chk_anz_08_00 = Chk(grd_anz, "chk_anz_08_00", Chk_Checked3);
            grd_anz_08_01 = Box(grd_anz, "grd_anz_08_01", out grd_anz_08_01_border);
            btn_anz_08_01 = Btn(grd_anz_08_01, "btn_anz_08_01", Button_Click);
            btn_anz_08_02 = Btn(grd_anz_08_01, "btn_anz_08_02", Button_Click);
            grd_anz_08_02 = Box(grd_anz, "grd_anz_08_02", out grd_anz_08_02_border);
            btn_anz_08_03 = Btn(grd_anz_08_02, "btn_anz_08_03", Button_Click);
            btn_anz_08_04 = Btn(grd_anz_08_02, "btn_anz_08_04", Button_Click);
            btn_anz_08_50 = Btn(grd_anz, "btn_anz_08_50", null);
            btn_anz_08_51 = Btn(grd_anz, "btn_anz_08_51", null);
            // Tag 55.
            cmb_anz_08_52 = Cmb(grd_anz, "cmb_anz_08_52");

            chk_anz_09_11 = Chk(grd_anz, "chk_anz_09_11", Chk_Checked3);
            chk_anz_09_00 = Chk(grd_anz, "chk_anz_09_00", Chk_Checked3);
            grd_anz_09_01 = Box(grd_anz, "grd_anz_09_01", out grd_anz_09_01_border);
            btn_anz_09_01_ksh = Btn(grd_anz_09_01, "btn_anz_09_01_ksh", Button_Click);
            btn_anz_09_02_ksh = Btn(grd_anz_09_01, "btn_anz_09_02_ksh", Button_Click);
            btn_anz_09_03 = Btn(grd_anz_09_01, "btn_anz_09_03", Button_Click);
            grd_anz_09_02 = Box(grd_anz, "grd_anz_09_02", out grd_anz_09_02_border);
            btn_anz_09_04 = Btn(grd_anz_09_02, "btn_anz_09_04", Button_Click);
            btn_anz_09_05 = Btn(grd_anz_09_02, "btn_anz_09_05", Button_Click);
            btn_anz_09_50 = Btn(grd_anz, "btn_anz_09_50", null);
            btn_anz_09_51 = Btn(grd_anz, "btn_anz_09_51", null);
            // Tag 56.
            cmb_anz_09_52 = Cmb(grd_anz, "cmb_anz_09_52");
        }

        /// <summary>
        /// One check-sheet row with four buttons in each framed grid.
        /// </summary>
        private void Init_Sgo()
        {
            grd_sgo = Tab("tbi_0012", "scroll_0012", "grd_sgo", out tbi_0012, out scroll_0012);

            chk_sgo_01_11 = Chk(grd_sgo, "chk_sgo_01_11", Chk_Checked3);
            chk_sgo_01_00 = Chk(grd_sgo, "chk_sgo_01_00", Chk_Checked3);
            grd_sgo_01_01 = Box(grd_sgo, "grd_sgo_01_01", out grd_sgo_01_01_border);
            btn_sgo_01_01 = Btn(grd_sgo_01_01, "btn_sgo_01_01", Button_Click);
            btn_sgo_01_02 = Btn(grd_sgo_01_01, "btn_sgo_01_02", Button_Click);
            btn_sgo_01_03 = Btn(grd_sgo_01_01, "btn_sgo_01_03", Button_Click);
            btn_sgo_01_04 = Btn(grd_sgo_01_01, "btn_sgo_01_04", Button_Click);
            grd_sgo_01_02 = Box(grd_sgo, "grd_sgo_01_02", out grd_sgo_01_02_border);
            btn_sgo_01_05 = Btn(grd_sgo_01_02, "btn_sgo_01_05", Button_Click);
            btn_sgo_01_06 = Btn(grd_sgo_01_02, "btn_sgo_01_06", Button_Click);
            btn_sgo_01_07 = Btn(grd_sgo_01_02, "btn_sgo_01_07", Button_Click);
            btn_sgo_01_08 = Btn(grd_sgo_01_02, "btn_sgo_01_08", Button_Click);
            btn_sgo_01_50 = Btn(grd_sgo, "btn_sgo_01_50", null);
            btn_sgo_01_51 = Btn(grd_sgo, "btn_sgo_01_51", null);
            // Tag 57, the last call to Kaishu_Items in InitializeComponent, so 57 is the final
            // value of cmb_no.
            cmb_sgo_01_52 = Cmb(grd_sgo, "cmb_sgo_01_52");
        }

        /// <summary>
        /// A tab with no check-sheet rows. It holds text boxes, a DataGrid with a three-item
        /// context menu, and three buttons that share that menu's handler.
        /// </summary>
        private void Init_Jgy()
        {
            grd_jgy = Tab("tbi_0013", "scroll_0013", "grd_jgy", out tbi_0013, out scroll_0013);

            // Both _34_ boxes and txt_jgy_01_01 come from Txt, so they get the shared handlers.
            // None is in Txt_length.
            txt_jgy_34_01 = Txt(grd_jgy, "txt_jgy_34_01");
            txt_jgy_34_02 = Txt(grd_jgy, "txt_jgy_34_02");
            // Created with Put, so no Tag and no Txt_ handlers, unlike its neighbours created with
            // Txt.
            txt_jgy_01_02 = Put(grd_jgy, "txt_jgy_01_02", new TextBox());
            txt_jgy_01_01 = Txt(grd_jgy, "txt_jgy_01_01");
            txt_jgy_01_03 = Put(grd_jgy, "txt_jgy_01_03", new TextBox());

            // Added to grd_jgy before its context menu and columns are set up. Those steps only
            // change properties, so their order relative to Put does not matter.
            dt_grd = Put(grd_jgy, "dt_grd", new DataGrid());
            // LoadingRow runs for each row container the grid generates, and Loaded runs once the
            // grid is in the tree.
            dt_grd.LoadingRow += DataGrid_LoadingRow;
            dt_grd.Loaded += dt_grd_Loaded;

            // Built empty, filled in one loop and labelled in a second loop below.
            ContextMenu menu = new ContextMenu();
            // Creates exactly three items, all wired to MenuItem_Click. The two arrays below must
            // also have three entries each, or the second loop would index past their end.
            for (int i = 0; i < 3; i++)
            {
                MenuItem item = new MenuItem();
                item.Click += MenuItem_Click;
                menu.Items.Add(item);
            }
            // Attached before the items get their names. That is harmless, because a menu only
            // opens later in response to user input.
            dt_grd.ContextMenu = menu;

            // 行の追加・削除メニュー（Main_cls.MenuItem_Click は名前で判定）
            string[] menu_name = { "upper", "lower", "delete" };
            // The captions match the Btn_text entries for btn_upper, btn_lower and btn_delete, so
            // the menu and the buttons read the same.
            string[] menu_text = { "上に行追加", "下に行追加", "行削除" };
            for (int i = 0; i < 3; i++)
            {
                ((MenuItem)menu.Items[i]).Name = menu_name[i];
                ((MenuItem)menu.Items[i]).Header = menu_text[i];
            }

            // 列（照合No.／補修箇所及び不具合状況／実施年月日／補修実施内容）
            Sheet_View.Jgy_Columns(this, dt_grd, SimpleCollection, Txt_KeyUp, Txt_LostFocus, DatePicker_CalendarClosed);

            // The buttons carry a btn_ prefix while the menu items use the bare names, so
            // MenuItem_Click receives different Name values from the two sources. Their Name is
            // set by Named, whereas the menu items' Name is set directly and never registered.
            btn_upper = Btn(grd_jgy, "btn_upper", MenuItem_Click);
            btn_lower = Btn(grd_jgy, "btn_lower", MenuItem_Click);
            btn_delete = Btn(grd_jgy, "btn_delete", MenuItem_Click);
        }

        /// <summary>
        /// The last tab, index 14. It holds two text boxes, a print button and a date picker with
        /// its companion text box.
        /// </summary>
        private void Init_Khn()
        {
            grd_khn = Tab("tbi_0014", "scroll_0014", "grd_khn", out tbi_0014, out scroll_0014);

            // Not in Txt_length, so Tag is null, even though the name shares the txt_hyo_ prefix
            // with the first tab's boxes.
            txt_hyo_02_03 = Txt(grd_khn, "txt_hyo_02_03");
            txt_hyo_02_04 = Txt(grd_khn, "txt_hyo_02_04");
            // Shares Button_Err_Click with btn_print02 on the footer, and takes its caption from
            // Btn_text.
            btn_print01 = Btn(grd_khn, "btn_print01", Button_Err_Click);
            // Wired by Dtp like dtp_hyo_01_01, so both pickers report to dtp_hyo on calendar
            // close.
            dtp_hyo_02_01 = Dtp(grd_khn, "dtp_hyo_02_01");
            // Mirrors txt_hyo_01_01_dtp on the first tab: created with Put and given only the
            // txt_dtp_ pair of handlers.
            txt_hyo_02_01_dtp = Put(grd_khn, "txt_hyo_02_01_dtp", new TextBox());
            txt_hyo_02_01_dtp.LostFocus += txt_dtp_LostFocus;
            txt_hyo_02_01_dtp.KeyUp += txt_dtp_KeyUp;
        }

        #endregion

        #region【　画面部品の作成処理　】

        /// <summary>
        /// 改修コンボボックスのエラーID（作成順の番号）
        /// </summary>
        private int cmb_no = 0;

        /// <summary>
        /// 入力欄の最大文字数（表題部一覧の取込：Main_cls.GetDataByMaxlength、SetHyodaiData）
        /// </summary>
        private static readonly Dictionary<string, int> Txt_length = new Dictionary<string, int>()
        {
            { "txt_hyo_01_06", 50 },
            { "txt_hyo_01_01", 30 },
            { "txt_hyo_01_03", 20 },
            { "txt_hyo_01_15", 20 },
            { "txt_hyo_01_02", 10 },
            { "txt_hyo_01_17", 10 },
            { "txt_hyo_01_04", 6 },
            { "txt_hyo_01_16", 5 },
            { "txt_hyo_01_08", 50 },
            { "txt_hyo_01_14", 50 },
            { "txt_hyo_01_07", 20 }
        };

        /// <summary>
        /// 点検ボタン以外のボタンの表示
        /// </summary>
        private static readonly Dictionary<string, string> Btn_text = new Dictionary<string, string>()
        {
            { "btn_print01", "検査記録表（本）" },
            { "btn_print02", "検査記録表（仮）" },
            { "btn_print03", "表題部出力" },
            { "btn_print04", "一時保存" },
            { "btn_inpurt01", "表題部取込" },
            { "btn_back", "タイトルに戻る" },
            { "btn_upper", "上に行追加" },
            { "btn_lower", "下に行追加" },
            { "btn_delete", "行削除" }
        };

        /// <summary>
        /// 名前を付けて画面に登録する
        /// </summary>
        private T Named<T>(string name, T element) where T : FrameworkElement
        {
            // RegisterName does not set Name, so both steps are needed. Setting Name alone would
            // leave FindName unable to find the element.
            element.Name = name;
            // Registers in the name scope set on the window at the start of InitializeComponent. A
            // name registered twice throws ArgumentException, so every name passed to the helpers
            // must be unique across all tabs.
            RegisterName(name, element);
            // Returns the same instance with its own type, so callers can assign it straight to a
            // typed field.
            return element;
        }

        /// <summary>
        /// 名前を付けて親パネルに追加する
        /// </summary>
        private T Put<T>(Panel parent, string name, T element) where T : FrameworkElement
        {
            // Registers the element and adds it to parent.Children. An element can have only one
            // parent, which is why Box and CmbBox use Named for the child they place inside a
            // Border instead.
            parent.Children.Add(Named(name, element));
            return element;
        }

        /// <summary>
        /// タッチ・マウス操作の設定
        /// </summary>
        private void Touchable(Grid grd)
        {
            // Attaches the same three handlers to the given grid. Since these events bubble, a
            // grid nested inside another Touchable grid raises each handler once per grid unless
            // it is marked handled.
            grd.StylusDown += RootGrid_StylusDown;
            grd.TouchDown += RootGrid_TouchDown;
            grd.MouseDown += RootGrid_MouseDown;
        }

        /// <summary>
        /// タブ（タブ ＞ スクロール ＞ グリッド）の作成
        /// </summary>
        private Grid Tab(string tabName, string scrollName, string gridName, out TabItem tab, out ScrollViewer scroll)
        {
            // Tab, scroll viewer and grid are all registered by name, giving the tbi_, scroll_ and
            // grd_ fields three findable names per tab.
            tab = Named(tabName, new TabItem());
            scroll = Named(scrollName, new ScrollViewer());
            Grid grd = Named(gridName, new Grid());
            // ScrollViewer and TabItem each hold a single Content, so the grid is nested by
            // assignment rather than added to a Children list.
            scroll.Content = grd;
            tab.Content = scroll;
            // Appending here is what gives the tab its index. Calling Tab before tbc_0001 is
            // assigned would throw NullReferenceException.
            tbc_0001.Items.Add(tab);
            // Returns the grid because it, not the TabItem, is the parent of every control on the
            // tab.
            return grd;
        }

        /// <summary>
        /// 枠付きグリッドの作成
        /// </summary>
        private Grid Box(Panel parent, string name, out Border border)
        {
            // The border is the element added to parent, under the grid's name plus _border. For
            // "grd_ddo_01_01" this registers "grd_ddo_01_01_border".
            border = Put(parent, name + "_border", new Border());
            // Named, not Put, because Border holds a single Child instead of a Children
            // collection.
            Grid grd = Named(name, new Grid());
            border.Child = grd;
            // Returns the inner grid, which becomes the parent for that box's buttons and text
            // boxes.
            return grd;
        }

        private TextBox Txt(Panel parent, string name)
        {
            TextBox txt = Put(parent, name, new TextBox());
            // Only the eleven txt_hyo_01_ names in Txt_length get a Tag. For example,
            // "txt_hyo_01_04" gets the int 6, and any other name leaves Tag null.
            if (Txt_length.ContainsKey(name))
            {
                txt.Tag = Txt_length[name];
            }
            // These three handlers are the same for every text box made here. Text boxes made with
            // Put get none of them.
            txt.KeyUp += Txt_KeyUp;
            txt.LostFocus += Txt_LostFocus;
            txt.TextChanged += Txt_TextChanged;
            return txt;
        }

        private Button Btn(Panel parent, string name, RoutedEventHandler click)
        {
            Button btn = Put(parent, name, new Button());
            // Names in Btn_text get a plain string caption. Every other button gets a Grid holding
            // a Label.
            if (Btn_text.ContainsKey(name))
            {
                btn.Content = Btn_text[name];
            }
            else
            {
                // 点検ボタン：グリッド＞ラベル（項番）
                Grid grd = new Grid();
                // Substring(11, 2) takes characters 11 and 12. For "btn_sei_05_16" that is "16",
                // and for "btn_ddo_01_01_ksh" it is "01". Any name shorter than 13 characters that
                // is missing from Btn_text throws ArgumentOutOfRangeException here.
                grd.Children.Add(new Label { Content = name.Substring(11, 2) });
                // The label's Grid is not registered by name, so only the button itself can be
                // found with FindName.
                btn.Content = grd;
            }
            // The per-row _50/_51 buttons pass null. A routed event's add accessor goes through
            // AddHandler, which rejects a null handler, so subscribing without this check would
            // throw.
            if (click != null)
            {
                btn.Click += click;
            }
            // Returns the button whether or not a handler was attached.
            return btn;
        }

        private CheckBox Chk(Panel parent, string name, RoutedEventHandler click)
        {
            CheckBox chk = Put(parent, name, new CheckBox());
            // Unlike Btn, there is no null check here. A routed event's add accessor rejects a
            // null handler, so every caller of Chk must pass a real one, as all the Init_ methods
            // do.
            chk.Click += click;
            return chk;
        }

        private ComboBox Cmb(Panel parent, string name)
        {
            // Put adds the combo straight to parent, so it gets no border. CmbBox is the framed
            // alternative.
            ComboBox cmb = Put(parent, name, new ComboBox());
            // Subscribed before Kaishu_Items sets ItemsSource, so this handler is already attached
            // when the items arrive.
            cmb.SelectionChanged += Cmb_SelectionChanged;
            // Runs once per combo, so each Cmb or CmbBox call uses up one cmb_no number.
            Kaishu_Items(cmb);
            return cmb;
        }

        /// <summary>
        /// 枠付きコンボボックスの作成
        /// </summary>
        private ComboBox CmbBox(Panel parent, string name, out Border border)
        {
            // Same layout as Box: the border is added to parent under name plus _border, and the
            // combo goes inside it.
            border = Put(parent, name + "_border", new Border());
            // Named, not Put, because the combo goes into Border.Child rather than into a panel's
            // Children.
            ComboBox cmb = Named(name, new ComboBox());
            cmb.SelectionChanged += Cmb_SelectionChanged;
            // The number is drawn here, so a CmbBox combo and a Cmb combo share one sequence.
            Kaishu_Items(cmb);
            // The border gets its child after the combo is fully set up, so the parent already
            // holds the border while the combo is still being configured.
            border.Child = cmb;
            return cmb;
        }

        /// <summary>
        /// 改修コンボボックスの設定（選択肢はKaishu、タグはエラーID：作成順の番号）
        /// </summary>
        private void Kaishu_Items(ComboBox cmb)
        {
            // Every repair combo shares the same Kaishu collection object. Its items must expose
            // Key and Value, as with Shibu on the first tab.
            cmb.ItemsSource = Kaishu;
            cmb.DisplayMemberPath = "Value";
            cmb.SelectedValuePath = "Key";
            // Pre-increment, so the first combo gets 1, not 0. cmb_no is an instance field
            // starting at 0 and is never reset, so reordering Init_ calls or row blocks renumbers
            // every later combo, and the last combo in InitializeComponent gets 57.
            cmb.Tag = ++cmb_no;
            // DropDownClosed is attached alongside SelectionChanged, so closing the list raises
            // cmb_DropDownClosed even when the selection does not change.
            cmb.DropDownClosed += cmb_DropDownClosed;
        }

        private DatePicker Dtp(Panel parent, string name)
        {
            // Registered and added like any other control. Both pickers, dtp_hyo_01_01 and
            // dtp_hyo_02_01, are created here.
            DatePicker dtp = Put(parent, name, new DatePicker());
            // Both pickers share dtp_hyo, so the handler has to tell them apart from the sender.
            dtp.CalendarClosed += dtp_hyo;
            // A tunnelling event, so dtp_PreviewKeyDown runs before the picker's own text box
            // handles the key and can mark it handled.
            dtp.PreviewKeyDown += dtp_PreviewKeyDown;
            return dtp;
        }

        #endregion
    }
}
