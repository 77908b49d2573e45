/*
 * Builds the whole window in code instead of from markup. InitializeComponent attaches each
 * field's handlers, then calls InitializeView, which names every part, places it on its tab grid
 * and sets captions, tags and item sources; Sheet_Layout.Root is then given RootGrid once every
 * part is in place. The window is one TabControl with twelve tabs, each a Grid inside a
 * ScrollViewer. Most inspection items follow one pattern: a _11/_00 checkbox pair, two bordered
 * grids of numbered buttons, separate _50/_51 buttons, and a combo box filled from Kaishu. Those
 * combo boxes share the cmb_no counter, so the number each one gets depends on the order of the
 * calls below.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using static renbevia.Sheet_View;
using WF = System.Windows.Forms;
using WC = System.Windows.Controls;

namespace renbevia
{
    /// <summary>
    /// SR_KB3.xaml の相互作用ロジック
    /// </summary>
    public partial class SR_KB3 : Window
    {
        #region 画面部品
        // 共通
        internal WC.Grid RootGrid = new WC.Grid();
        /// <summary>
        /// The only TabControl in the window. AddTab appends the twelve TabItems to it in the order
        /// hyo, eng, drk, ssa, anz, sti, sok, sei, kst, gas, jgy, khn, so SelectedIndex 0 is the
        /// hyo tab and 11 is the khn tab. Its SelectionChanged is the routed Selector event, so
        /// tbc_0001_SelectionChanged_1 is also reached when a ComboBox or the DataGrid inside a tab
        /// changes selection and that event bubbles up to the TabControl.
        /// </summary>
        internal WC.TabControl tbc_0001 = new WC.TabControl();
        /// <summary>
        /// The number in each name equals the tab's position, because AddTab is called for them in
        /// that numeric order. Each tab's Content is the ScrollViewer with the same number, and
        /// that viewer's Content is the matching grd_ grid.
        /// </summary>
        internal WC.TabItem tbi_0000 = new WC.TabItem(), tbi_0001 = new WC.TabItem(), tbi_0002 = new WC.TabItem(), tbi_0003 = new WC.TabItem(), tbi_0004 = new WC.TabItem(), tbi_0005 = new WC.TabItem(), tbi_0006 = new WC.TabItem(), tbi_0007 = new WC.TabItem(), tbi_0008 = new WC.TabItem(), tbi_0009 = new WC.TabItem(), tbi_0010 = new WC.TabItem(), tbi_0011 = new WC.TabItem();
        /// <summary>
        /// One ScrollViewer per tab, paired by position with the tab and the grid. It wraps the
        /// whole tab grid, so content taller than the window scrolls inside the tab.
        /// </summary>
        internal WC.ScrollViewer scroll_0000 = new WC.ScrollViewer(), scroll_0001 = new WC.ScrollViewer(), scroll_0002 = new WC.ScrollViewer(), scroll_0003 = new WC.ScrollViewer(), scroll_0004 = new WC.ScrollViewer(), scroll_0005 = new WC.ScrollViewer(), scroll_0006 = new WC.ScrollViewer(), scroll_0007 = new WC.ScrollViewer(), scroll_0008 = new WC.ScrollViewer(), scroll_0009 = new WC.ScrollViewer(), scroll_0010 = new WC.ScrollViewer(), scroll_0011 = new WC.ScrollViewer();
        /// <summary>
        /// The twelve tab grids that almost every other part is placed on. Only grd_hyo and
        /// grd_eng, together with RootGrid, receive the stylus, touch and mouse-down handlers; the
        /// other ten grids get none of them. grd_khn holds txt_hyo_02_03, txt_hyo_02_04,
        /// btn_print01, dtp_hyo_02_01 and its text box, even though most of those carry hyo names.
        /// </summary>
        internal WC.Grid grd_hyo = new WC.Grid(), grd_eng = new WC.Grid(), grd_drk = new WC.Grid(), grd_ssa = new WC.Grid(), grd_anz = new WC.Grid(), grd_sti = new WC.Grid(), grd_sok = new WC.Grid(), grd_sei = new WC.Grid(), grd_kst = new WC.Grid(), grd_gas = new WC.Grid(), grd_jgy = new WC.Grid(), grd_khn = new WC.Grid();
        /// <summary>
        /// Window-wide command buttons. btn_print03 and btn_print04 share Button4_Click,
        /// btn_print01 and btn_print02 share Button_Err_Click, btn_inpurt01 goes to Button5_Click
        /// and btn_back to Button2_Click. They are placed on different parents: btn_back,
        /// btn_print04 and btn_print02 on RootGrid, btn_print03 and btn_inpurt01 on grd_hyo, and
        /// btn_print01 on grd_khn.
        /// </summary>
        internal WC.Button btn_print01 = new WC.Button(), btn_print02 = new WC.Button(), btn_print03 = new WC.Button(), btn_print04 = new WC.Button(), btn_inpurt01 = new WC.Button(), btn_back = new WC.Button();
        /// <summary>
        /// Placed on RootGrid beside btn_back and btn_print04 rather than on a tab grid, so it
        /// belongs to no single tab.
        /// </summary>
        internal WC.Label lbl_errmessage = new WC.Label();

        // 表紙
        internal WC.TextBox txt_hyo_01_01 = new WC.TextBox(), txt_hyo_01_02 = new WC.TextBox(), txt_hyo_01_03 = new WC.TextBox(), txt_hyo_01_06 = new WC.TextBox(), txt_hyo_01_07 = new WC.TextBox(), txt_hyo_01_08 = new WC.TextBox(), txt_hyo_01_09 = new WC.TextBox(), txt_hyo_01_11 = new WC.TextBox(), txt_hyo_01_12 = new WC.TextBox(), txt_hyo_01_13 = new WC.TextBox(), txt_hyo_01_14 = new WC.TextBox(), txt_hyo_01_15 = new WC.TextBox(), txt_hyo_01_16 = new WC.TextBox(), txt_hyo_01_17 = new WC.TextBox(), txt_hyo_01_20 = new WC.TextBox(), txt_hyo_01_22 = new WC.TextBox();
        /// <summary>
        /// Declared with the cover-page fields but placed on grd_khn, the last tab. Both are still
        /// registered through SetTextEvents together with the cover-page text boxes.
        /// </summary>
        internal WC.TextBox txt_hyo_02_03 = new WC.TextBox(), txt_hyo_02_04 = new WC.TextBox();
        /// <summary>
        /// Text boxes paired with dtp_hyo_01_01 and dtp_hyo_02_01. They bypass SetTextEvents and
        /// get txt_dtp_LostFocus and txt_dtp_KeyUp instead. CreateReport03 copies
        /// txt_hyo_01_01_dtp.Text, not the picker's SelectedDate, into the summary-sheet cell
        /// labelled as the application receipt date.
        /// </summary>
        internal WC.TextBox txt_hyo_01_01_dtp = new WC.TextBox(), txt_hyo_02_01_dtp = new WC.TextBox();
        /// <summary>
        /// Both pickers share dtp_hyo for CalendarClosed and dtp_PreviewKeyDown for key presses.
        /// CreateReport03 casts dtp_hyo_01_01.SelectedDate to DateTime, so with no date picked that
        /// cast throws and the report call returns its generic failure message.
        /// </summary>
        internal WC.DatePicker dtp_hyo_01_01 = new WC.DatePicker(), dtp_hyo_02_01 = new WC.DatePicker();
        /// <summary>
        /// All three share chk_gainai_click. CreateReport03 casts each IsChecked to bool.
        /// chk_hyo_01_02 decides whether the tick text is written to the special-certification
        /// cell. chk_hyo_01_16 decides whether txt_hyo_01_17 is written. chk_hyo_01_07 decides
        /// whether the diesel tick text and txt_hyo_01_08 are written.
        /// </summary>
        internal WC.CheckBox chk_hyo_01_02 = new WC.CheckBox(), chk_hyo_01_07 = new WC.CheckBox(), chk_hyo_01_16 = new WC.CheckBox();
        /// <summary>
        /// Placed on grd_hyo with no handlers attached; InitializeView sets no captions for them.
        /// </summary>
        internal WC.Label lbl_hyo_01_14 = new WC.Label(), lbl_hyo_01_20 = new WC.Label(), lbl_hyo_01_21 = new WC.Label();
        /// <summary>
        /// Filled from Shibu, showing each item's Value and using its Key as SelectedValue, so
        /// Shibu's items are expected to expose Key and Value properties, as dictionary entries do.
        /// Unlike the Kaishu combo boxes, it gets no SelectionChanged handler.
        /// </summary>
        internal WC.ComboBox cmb_hyo_01_21 = new WC.ComboBox();

        // eng
        internal WC.CheckBox chk_eng_01_11 = new WC.CheckBox(), chk_eng_01_00 = new WC.CheckBox(), chk_eng_02_11 = new WC.CheckBox(), chk_eng_02_00 = new WC.CheckBox(), chk_eng_18_11 = new WC.CheckBox(), chk_eng_18_00 = new WC.CheckBox(), chk_eng_03_11 = new WC.CheckBox(), chk_eng_03_00 = new WC.CheckBox(), chk_eng_04_11 = new WC.CheckBox(), chk_eng_04_00 = new WC.CheckBox(), chk_eng_05_11 = new WC.CheckBox(), chk_eng_05_00 = new WC.CheckBox(), chk_eng_06_11 = new WC.CheckBox(), chk_eng_06_00 = new WC.CheckBox(), chk_eng_07_11 = new WC.CheckBox(), chk_eng_07_00 = new WC.CheckBox(), chk_eng_08_11 = new WC.CheckBox(), chk_eng_08_00 = new WC.CheckBox();
        /// <summary>
        /// Second half of the eng applicable/not-applicable pairs. For each item number, the _11
        /// box and the _00 box both go to Chk_Checked3 through SetCheckEvents. Item numbers run 01,
        /// 02, 18, then 03 to 16, which is also the order in which the items are placed on grd_eng.
        /// </summary>
        internal WC.CheckBox chk_eng_09_11 = new WC.CheckBox(), chk_eng_09_00 = new WC.CheckBox(), chk_eng_10_11 = new WC.CheckBox(), chk_eng_10_00 = new WC.CheckBox(), chk_eng_11_11 = new WC.CheckBox(), chk_eng_11_00 = new WC.CheckBox(), chk_eng_12_11 = new WC.CheckBox(), chk_eng_12_00 = new WC.CheckBox(), chk_eng_13_11 = new WC.CheckBox(), chk_eng_13_00 = new WC.CheckBox(), chk_eng_14_11 = new WC.CheckBox(), chk_eng_14_00 = new WC.CheckBox(), chk_eng_15_11 = new WC.CheckBox(), chk_eng_15_00 = new WC.CheckBox(), chk_eng_16_11 = new WC.CheckBox(), chk_eng_16_00 = new WC.CheckBox();
        /// <summary>
        /// chk_eng_0003 goes to Chk_Checked. chk_0004 goes to Check_EngType, the same handler as
        /// the four type radio buttons. chk_eng_12_01 and chk_eng_13_01 call grp_checked on Click,
        /// which fires only on user interaction. chk_eng_12_01 also calls chk_eng_12_01_Checked
        /// whenever it becomes checked, including when IsChecked is set from code.
        /// </summary>
        internal WC.CheckBox chk_eng_0003 = new WC.CheckBox(), chk_0004 = new WC.CheckBox(), chk_eng_12_01 = new WC.CheckBox(), chk_eng_13_01 = new WC.CheckBox();
        /// <summary>
        /// Images placed right after the checkbox they belong to; no Source is assigned during
        /// setup.
        /// </summary>
        internal WC.Image img_eng_0002 = new WC.Image(), img_eng_0003 = new WC.Image(), img_eng_12_01 = new WC.Image(), img_eng_13_01 = new WC.Image();
        /// <summary>
        /// Borders whose Child is the matching StackPanel. Both are placed on grd_eng after item 05
        /// and before the type checkboxes and images.
        /// </summary>
        internal WC.Border stp_selective_border = new WC.Border(), stp_elecControl_border = new WC.Border();
        /// <summary>
        /// AddTypeRadios gives each panel exactly two RadioButtons. The radios have no GroupName,
        /// so WPF groups them by parent panel: the two in one panel exclude each other, but not the
        /// two in the other panel.
        /// </summary>
        internal WC.StackPanel stp_selective = new WC.StackPanel(), stp_elecControl = new WC.StackPanel();
        /// <summary>
        /// One border per half of an eng item: _01 wraps the first button grid and _02 the second.
        /// Each border is placed on grd_eng, and its Child is the grid with the same name minus the
        /// _border suffix.
        /// </summary>
        internal WC.Border grd_eng_01_01_border = new WC.Border(), grd_eng_01_02_border = new WC.Border(), grd_eng_02_01_border = new WC.Border(), grd_eng_02_02_border = new WC.Border(), grd_eng_18_01_border = new WC.Border(), grd_eng_18_02_border = new WC.Border(), grd_eng_03_01_border = new WC.Border(), grd_eng_03_02_border = new WC.Border(), grd_eng_04_01_border = new WC.Border(), grd_eng_04_02_border = new WC.Border(), grd_eng_05_01_border = new WC.Border(), grd_eng_05_02_border = new WC.Border(), grd_eng_06_01_border = new WC.Border(), grd_eng_06_02_border = new WC.Border(), grd_eng_07_01_border = new WC.Border(), grd_eng_07_02_border = new WC.Border(), grd_eng_08_01_border = new WC.Border(), grd_eng_08_02_border = new WC.Border();
        /// <summary>
        /// Borders for eng items 09 to 16. Same pairing as above: one border per half, and each
        /// border's Child is the named grid.
        /// </summary>
        internal WC.Border grd_eng_09_01_border = new WC.Border(), grd_eng_09_02_border = new WC.Border(), grd_eng_10_01_border = new WC.Border(), grd_eng_10_02_border = new WC.Border(), grd_eng_11_01_border = new WC.Border(), grd_eng_11_02_border = new WC.Border(), grd_eng_12_01_border = new WC.Border(), grd_eng_12_02_border = new WC.Border(), grd_eng_13_01_border = new WC.Border(), grd_eng_13_02_border = new WC.Border(), grd_eng_14_01_border = new WC.Border(), grd_eng_14_02_border = new WC.Border(), grd_eng_15_01_border = new WC.Border(), grd_eng_15_02_border = new WC.Border(), grd_eng_16_01_border = new WC.Border(), grd_eng_16_02_border = new WC.Border();
        /// <summary>
        /// Borders around the eng Kaishu combo boxes. Only the eng tab wraps its combo boxes this
        /// way; every other tab puts its combo boxes straight onto the tab grid.
        /// </summary>
        internal WC.Border cmb_eng_01_52_border = new WC.Border(), cmb_eng_02_52_border = new WC.Border(), cmb_eng_18_52_border = new WC.Border(), cmb_eng_03_52_border = new WC.Border(), cmb_eng_04_52_border = new WC.Border(), cmb_eng_05_52_border = new WC.Border(), cmb_eng_06_52_border = new WC.Border(), cmb_eng_07_52_border = new WC.Border(), cmb_eng_08_52_border = new WC.Border(), cmb_eng_09_52_border = new WC.Border(), cmb_eng_10_52_border = new WC.Border(), cmb_eng_11_52_border = new WC.Border(), cmb_eng_12_52_border = new WC.Border(), cmb_eng_13_52_border = new WC.Border(), cmb_eng_14_52_border = new WC.Border(), cmb_eng_15_52_border = new WC.Border(), cmb_eng_16_52_border = new WC.Border();
        /// <summary>
        /// Button grids for the eng items. Each grid is the Child of its border and also the parent
        /// passed to PutBtn and Put for that half's buttons, text boxes, combo boxes or group
        /// checkbox.
        /// </summary>
        internal WC.Grid grd_eng_01_01 = new WC.Grid(), grd_eng_01_02 = new WC.Grid(), grd_eng_02_01 = new WC.Grid(), grd_eng_02_02 = new WC.Grid(), grd_eng_18_01 = new WC.Grid(), grd_eng_18_02 = new WC.Grid(), grd_eng_03_01 = new WC.Grid(), grd_eng_03_02 = new WC.Grid(), grd_eng_04_01 = new WC.Grid(), grd_eng_04_02 = new WC.Grid(), grd_eng_05_01 = new WC.Grid(), grd_eng_05_02 = new WC.Grid(), grd_eng_06_01 = new WC.Grid(), grd_eng_06_02 = new WC.Grid(), grd_eng_07_01 = new WC.Grid(), grd_eng_07_02 = new WC.Grid(), grd_eng_08_01 = new WC.Grid(), grd_eng_08_02 = new WC.Grid();
        /// <summary>
        /// Grids for eng items 09 to 16. The _02 grid is the parent for the second run of buttons
        /// in each item.
        /// </summary>
        internal WC.Grid grd_eng_09_01 = new WC.Grid(), grd_eng_09_02 = new WC.Grid(), grd_eng_10_01 = new WC.Grid(), grd_eng_10_02 = new WC.Grid(), grd_eng_11_01 = new WC.Grid(), grd_eng_11_02 = new WC.Grid(), grd_eng_12_01 = new WC.Grid(), grd_eng_12_02 = new WC.Grid(), grd_eng_13_01 = new WC.Grid(), grd_eng_13_02 = new WC.Grid(), grd_eng_14_01 = new WC.Grid(), grd_eng_14_02 = new WC.Grid(), grd_eng_15_01 = new WC.Grid(), grd_eng_15_02 = new WC.Grid(), grd_eng_16_01 = new WC.Grid(), grd_eng_16_02 = new WC.Grid();
        /// <summary>
        /// Kaishu combo boxes for the eng items. Kaishu_Items numbers them 1 to 17 in placement
        /// order: 01 gets 1, 02 gets 2, 18 gets 3, 03 gets 4, and so on up to 16, which gets 17.
        /// </summary>
        internal WC.ComboBox cmb_eng_01_52 = new WC.ComboBox(), cmb_eng_02_52 = new WC.ComboBox(), cmb_eng_18_52 = new WC.ComboBox(), cmb_eng_03_52 = new WC.ComboBox(), cmb_eng_04_52 = new WC.ComboBox(), cmb_eng_05_52 = new WC.ComboBox(), cmb_eng_06_52 = new WC.ComboBox(), cmb_eng_07_52 = new WC.ComboBox(), cmb_eng_08_52 = new WC.ComboBox(), cmb_eng_09_52 = new WC.ComboBox(), cmb_eng_10_52 = new WC.ComboBox(), cmb_eng_11_52 = new WC.ComboBox(), cmb_eng_12_52 = new WC.ComboBox(), cmb_eng_13_52 = new WC.ComboBox(), cmb_eng_14_52 = new WC.ComboBox(), cmb_eng_15_52 = new WC.ComboBox(), cmb_eng_16_52 = new WC.ComboBox();
        /// <summary>
        /// Six combo boxes inside grd_eng_09_01. They share Cmb_SelectionChanged with the Kaishu
        /// boxes but are never passed to Kaishu_Items, so they get no item source, no Tag number
        /// and no DropDownClosed handler.
        /// </summary>
        internal WC.ComboBox cmb_eng_09_01 = new WC.ComboBox(), cmb_eng_09_02 = new WC.ComboBox(), cmb_eng_09_03 = new WC.ComboBox(), cmb_eng_09_04 = new WC.ComboBox(), cmb_eng_09_05 = new WC.ComboBox(), cmb_eng_09_06 = new WC.ComboBox();
        /// <summary>
        /// Text inputs in grd_eng_18_01. Like the 06, 07 and 08 boxes below, they are wired through
        /// SetTextEvents for KeyUp, LostFocus and TextChanged.
        /// </summary>
        internal WC.TextBox txt_eng_18_01 = new WC.TextBox(), txt_eng_18_02 = new WC.TextBox();
        /// <summary>
        /// Item 06 has four text boxes and a single check button, btn_eng_06_02, all in
        /// grd_eng_06_01; grd_eng_06_02 is left empty.
        /// </summary>
        internal WC.TextBox txt_eng_06_01 = new WC.TextBox(), txt_eng_06_02 = new WC.TextBox(), txt_eng_06_03 = new WC.TextBox(), txt_eng_06_04 = new WC.TextBox();
        /// <summary>
        /// Item 07's six text boxes share grd_eng_07_01 with btn_eng_07_01; btn_eng_07_02 is the
        /// only button in the second half.
        /// </summary>
        internal WC.TextBox txt_eng_07_01 = new WC.TextBox(), txt_eng_07_02 = new WC.TextBox(), txt_eng_07_03 = new WC.TextBox(), txt_eng_07_04 = new WC.TextBox(), txt_eng_07_05 = new WC.TextBox(), txt_eng_07_06 = new WC.TextBox();
        /// <summary>
        /// Item 08 repeats the item 07 shape: six text boxes and btn_eng_08_01 in the first grid,
        /// and btn_eng_08_02 alone in the second.
        /// </summary>
        internal WC.TextBox txt_eng_08_01 = new WC.TextBox(), txt_eng_08_02 = new WC.TextBox(), txt_eng_08_03 = new WC.TextBox(), txt_eng_08_04 = new WC.TextBox(), txt_eng_08_05 = new WC.TextBox(), txt_eng_08_06 = new WC.TextBox();
        /// <summary>
        /// Check buttons for eng item 01. PutBtn labels each button with the two characters at
        /// index 11 of its name, so btn_eng_01_03 shows 03 and btn_eng_01_50 shows 50. Every button
        /// here except the _50 and _51 ones goes to Button_Click through SetButtonEvents.
        /// </summary>
        internal WC.Button btn_eng_01_01 = new WC.Button(), btn_eng_01_02 = new WC.Button(), btn_eng_01_03 = new WC.Button(), btn_eng_01_04 = new WC.Button(), btn_eng_01_05 = new WC.Button(), btn_eng_01_06 = new WC.Button(), btn_eng_01_07 = new WC.Button(), btn_eng_01_50 = new WC.Button(), btn_eng_01_51 = new WC.Button();
        /// <summary>
        /// Item 02 has five check buttons: 01 to 03 in the first grid and 04 and 05 in the second.
        /// </summary>
        internal WC.Button btn_eng_02_01 = new WC.Button(), btn_eng_02_02 = new WC.Button(), btn_eng_02_03 = new WC.Button(), btn_eng_02_04 = new WC.Button(), btn_eng_02_05 = new WC.Button(), btn_eng_02_50 = new WC.Button(), btn_eng_02_51 = new WC.Button();
        /// <summary>
        /// Item 18 has three check buttons; 01 and 02 share the first grid with the two item-18
        /// text boxes.
        /// </summary>
        internal WC.Button btn_eng_18_01 = new WC.Button(), btn_eng_18_02 = new WC.Button(), btn_eng_18_03 = new WC.Button(), btn_eng_18_50 = new WC.Button(), btn_eng_18_51 = new WC.Button();
        /// <summary>
        /// Item 03 has seven check buttons, split four and three.
        /// </summary>
        internal WC.Button btn_eng_03_01 = new WC.Button(), btn_eng_03_02 = new WC.Button(), btn_eng_03_03 = new WC.Button(), btn_eng_03_04 = new WC.Button(), btn_eng_03_05 = new WC.Button(), btn_eng_03_06 = new WC.Button(), btn_eng_03_07 = new WC.Button(), btn_eng_03_50 = new WC.Button(), btn_eng_03_51 = new WC.Button();
        /// <summary>
        /// Item 04 has eight check buttons, four in each half.
        /// </summary>
        internal WC.Button btn_eng_04_01 = new WC.Button(), btn_eng_04_02 = new WC.Button(), btn_eng_04_03 = new WC.Button(), btn_eng_04_04 = new WC.Button(), btn_eng_04_05 = new WC.Button(), btn_eng_04_06 = new WC.Button(), btn_eng_04_07 = new WC.Button(), btn_eng_04_08 = new WC.Button(), btn_eng_04_50 = new WC.Button(), btn_eng_04_51 = new WC.Button();
        /// <summary>
        /// Item 05 has three check buttons, split two and one.
        /// </summary>
        internal WC.Button btn_eng_05_01 = new WC.Button(), btn_eng_05_02 = new WC.Button(), btn_eng_05_03 = new WC.Button(), btn_eng_05_50 = new WC.Button(), btn_eng_05_51 = new WC.Button();
        /// <summary>
        /// btn_eng_19_01 is placed by PutBtn inside a grid created during setup and is left out of
        /// SetButtonEvents, so it has no Click handler. Item 06's row starts at btn_eng_06_02;
        /// there is no btn_eng_06_01.
        /// </summary>
        internal WC.Button btn_eng_19_01 = new WC.Button(), btn_eng_06_02 = new WC.Button(), btn_eng_06_50 = new WC.Button(), btn_eng_06_51 = new WC.Button();
        /// <summary>
        /// Item 07 has one check button per half.
        /// </summary>
        internal WC.Button btn_eng_07_01 = new WC.Button(), btn_eng_07_02 = new WC.Button(), btn_eng_07_50 = new WC.Button(), btn_eng_07_51 = new WC.Button();
        /// <summary>
        /// Item 08 has the same one-per-half button layout as item 07.
        /// </summary>
        internal WC.Button btn_eng_08_01 = new WC.Button(), btn_eng_08_02 = new WC.Button(), btn_eng_08_50 = new WC.Button(), btn_eng_08_51 = new WC.Button();
        /// <summary>
        /// Item 09 numbers its check buttons 01, 03 and 04. Buttons 01 and 03 share grd_eng_09_01
        /// with the six combo boxes.
        /// </summary>
        internal WC.Button btn_eng_09_01 = new WC.Button(), btn_eng_09_03 = new WC.Button(), btn_eng_09_04 = new WC.Button(), btn_eng_09_50 = new WC.Button(), btn_eng_09_51 = new WC.Button();
        /// <summary>
        /// Item 10 has six check buttons, three per half.
        /// </summary>
        internal WC.Button btn_eng_10_01 = new WC.Button(), btn_eng_10_02 = new WC.Button(), btn_eng_10_03 = new WC.Button(), btn_eng_10_04 = new WC.Button(), btn_eng_10_05 = new WC.Button(), btn_eng_10_06 = new WC.Button(), btn_eng_10_50 = new WC.Button(), btn_eng_10_51 = new WC.Button();
        /// <summary>
        /// Item 11 has eight check buttons, four per half.
        /// </summary>
        internal WC.Button btn_eng_11_01 = new WC.Button(), btn_eng_11_02 = new WC.Button(), btn_eng_11_03 = new WC.Button(), btn_eng_11_04 = new WC.Button(), btn_eng_11_05 = new WC.Button(), btn_eng_11_06 = new WC.Button(), btn_eng_11_07 = new WC.Button(), btn_eng_11_08 = new WC.Button(), btn_eng_11_50 = new WC.Button(), btn_eng_11_51 = new WC.Button();
        /// <summary>
        /// Item 12 has no 06. Buttons 01 to 03 sit in the first grid with the group checkbox; 04,
        /// 05 and 07 sit in the second.
        /// </summary>
        internal WC.Button btn_eng_12_01 = new WC.Button(), btn_eng_12_02 = new WC.Button(), btn_eng_12_03 = new WC.Button(), btn_eng_12_04 = new WC.Button(), btn_eng_12_05 = new WC.Button(), btn_eng_12_07 = new WC.Button(), btn_eng_12_50 = new WC.Button(), btn_eng_12_51 = new WC.Button();
        /// <summary>
        /// Item 13 has six check buttons; the first three are the members named in chk_eng_13_01's
        /// Tag.
        /// </summary>
        internal WC.Button btn_eng_13_01 = new WC.Button(), btn_eng_13_02 = new WC.Button(), btn_eng_13_03 = new WC.Button(), btn_eng_13_04 = new WC.Button(), btn_eng_13_05 = new WC.Button(), btn_eng_13_06 = new WC.Button(), btn_eng_13_50 = new WC.Button(), btn_eng_13_51 = new WC.Button();
        /// <summary>
        /// Item 14 is the largest eng item, with 21 check buttons: 01 to 11 in the first grid and
        /// 12 to 21 in the second.
        /// </summary>
        internal WC.Button btn_eng_14_01 = new WC.Button(), btn_eng_14_02 = new WC.Button(), btn_eng_14_03 = new WC.Button(), btn_eng_14_04 = new WC.Button(), btn_eng_14_05 = new WC.Button(), btn_eng_14_06 = new WC.Button(), btn_eng_14_07 = new WC.Button(), btn_eng_14_08 = new WC.Button(), btn_eng_14_09 = new WC.Button(), btn_eng_14_10 = new WC.Button(), btn_eng_14_11 = new WC.Button();
        internal WC.Button btn_eng_14_12 = new WC.Button(), btn_eng_14_13 = new WC.Button(), btn_eng_14_14 = new WC.Button(), btn_eng_14_15 = new WC.Button(), btn_eng_14_16 = new WC.Button(), btn_eng_14_17 = new WC.Button(), btn_eng_14_18 = new WC.Button(), btn_eng_14_19 = new WC.Button(), btn_eng_14_20 = new WC.Button(), btn_eng_14_21 = new WC.Button(), btn_eng_14_50 = new WC.Button(), btn_eng_14_51 = new WC.Button();
        /// <summary>
        /// Item 15 has nine check buttons, split five and four.
        /// </summary>
        internal WC.Button btn_eng_15_01 = new WC.Button(), btn_eng_15_02 = new WC.Button(), btn_eng_15_03 = new WC.Button(), btn_eng_15_04 = new WC.Button(), btn_eng_15_05 = new WC.Button(), btn_eng_15_06 = new WC.Button(), btn_eng_15_07 = new WC.Button(), btn_eng_15_08 = new WC.Button(), btn_eng_15_09 = new WC.Button(), btn_eng_15_50 = new WC.Button(), btn_eng_15_51 = new WC.Button();
        /// <summary>
        /// Item 16 has ten check buttons, five per half.
        /// </summary>
        internal WC.Button btn_eng_16_01 = new WC.Button(), btn_eng_16_02 = new WC.Button(), btn_eng_16_03 = new WC.Button(), btn_eng_16_04 = new WC.Button(), btn_eng_16_05 = new WC.Button(), btn_eng_16_06 = new WC.Button(), btn_eng_16_07 = new WC.Button(), btn_eng_16_08 = new WC.Button(), btn_eng_16_09 = new WC.Button(), btn_eng_16_10 = new WC.Button(), btn_eng_16_50 = new WC.Button(), btn_eng_16_51 = new WC.Button();

        // drk
        internal WC.CheckBox chk_drk_01_11 = new WC.CheckBox(), chk_drk_01_00 = new WC.CheckBox(), chk_drk_02_11 = new WC.CheckBox(), chk_drk_02_00 = new WC.CheckBox(), chk_drk_03_11 = new WC.CheckBox(), chk_drk_03_00 = new WC.CheckBox(), chk_drk_04_11 = new WC.CheckBox(), chk_drk_04_00 = new WC.CheckBox(), chk_drk_05_11 = new WC.CheckBox(), chk_drk_05_00 = new WC.CheckBox(), chk_drk_06_11 = new WC.CheckBox(), chk_drk_06_00 = new WC.CheckBox(), chk_drk_07_11 = new WC.CheckBox(), chk_drk_07_00 = new WC.CheckBox(), chk_drk_08_11 = new WC.CheckBox(), chk_drk_08_00 = new WC.CheckBox(), chk_drk_09_11 = new WC.CheckBox(), chk_drk_09_00 = new WC.CheckBox(), chk_drk_10_11 = new WC.CheckBox(), chk_drk_10_00 = new WC.CheckBox();
        /// <summary>
        /// drk applicable/not-applicable pairs for items 11 to 19. As on the eng tab, both boxes of
        /// each pair go to Chk_Checked3. drk items run in plain numeric order, 01 to 19.
        /// </summary>
        internal WC.CheckBox chk_drk_11_11 = new WC.CheckBox(), chk_drk_11_00 = new WC.CheckBox(), chk_drk_12_11 = new WC.CheckBox(), chk_drk_12_00 = new WC.CheckBox(), chk_drk_13_11 = new WC.CheckBox(), chk_drk_13_00 = new WC.CheckBox(), chk_drk_14_11 = new WC.CheckBox(), chk_drk_14_00 = new WC.CheckBox(), chk_drk_15_11 = new WC.CheckBox(), chk_drk_15_00 = new WC.CheckBox(), chk_drk_16_11 = new WC.CheckBox(), chk_drk_16_00 = new WC.CheckBox(), chk_drk_17_11 = new WC.CheckBox(), chk_drk_17_00 = new WC.CheckBox(), chk_drk_18_11 = new WC.CheckBox(), chk_drk_18_00 = new WC.CheckBox(), chk_drk_19_11 = new WC.CheckBox(), chk_drk_19_00 = new WC.CheckBox();
        /// <summary>
        /// Group checkboxes for drk 06, 07, 13 and 14, plus chk_sti_03_01. Unlike chk_eng_12_01,
        /// these call grp_checked on Checked and Unchecked, so the handler also runs when IsChecked
        /// is changed by code, not only on a click. Each checkbox's Tag lists its member buttons by
        /// name.
        /// </summary>
        internal WC.CheckBox chk_drk_06_01 = new WC.CheckBox(), chk_drk_07_01 = new WC.CheckBox(), chk_drk_13_01 = new WC.CheckBox(), chk_drk_14_01 = new WC.CheckBox();
        /// <summary>
        /// InitializeView places each image directly after its group checkbox, in the same grid.
        /// </summary>
        internal WC.Image img_drk_06_01 = new WC.Image(), img_drk_07_01 = new WC.Image(), img_drk_13_01 = new WC.Image(), img_drk_14_01 = new WC.Image();
        /// <summary>
        /// Borders for the two halves of each drk item. drk combo boxes have no border of their
        /// own.
        /// </summary>
        internal WC.Border grd_drk_01_01_border = new WC.Border(), grd_drk_01_02_border = new WC.Border(), grd_drk_02_01_border = new WC.Border(), grd_drk_02_02_border = new WC.Border(), grd_drk_03_01_border = new WC.Border(), grd_drk_03_02_border = new WC.Border(), grd_drk_04_01_border = new WC.Border(), grd_drk_04_02_border = new WC.Border(), grd_drk_05_01_border = new WC.Border(), grd_drk_05_02_border = new WC.Border(), grd_drk_06_01_border = new WC.Border(), grd_drk_06_02_border = new WC.Border(), grd_drk_07_01_border = new WC.Border(), grd_drk_07_02_border = new WC.Border(), grd_drk_08_01_border = new WC.Border(), grd_drk_08_02_border = new WC.Border(), grd_drk_09_01_border = new WC.Border(), grd_drk_09_02_border = new WC.Border(), grd_drk_10_01_border = new WC.Border(), grd_drk_10_02_border = new WC.Border();
        internal WC.Border grd_drk_11_01_border = new WC.Border(), grd_drk_11_02_border = new WC.Border(), grd_drk_12_01_border = new WC.Border(), grd_drk_12_02_border = new WC.Border(), grd_drk_13_01_border = new WC.Border(), grd_drk_13_02_border = new WC.Border(), grd_drk_14_01_border = new WC.Border(), grd_drk_14_02_border = new WC.Border(), grd_drk_15_01_border = new WC.Border(), grd_drk_15_02_border = new WC.Border(), grd_drk_16_01_border = new WC.Border(), grd_drk_16_02_border = new WC.Border(), grd_drk_17_01_border = new WC.Border(), grd_drk_17_02_border = new WC.Border(), grd_drk_18_01_border = new WC.Border(), grd_drk_18_02_border = new WC.Border(), grd_drk_19_01_border = new WC.Border(), grd_drk_19_02_border = new WC.Border();
        /// <summary>
        /// drk button grids. Each one is the Child of its border and the parent passed to PutBtn
        /// for that half.
        /// </summary>
        internal WC.Grid grd_drk_01_01 = new WC.Grid(), grd_drk_01_02 = new WC.Grid(), grd_drk_02_01 = new WC.Grid(), grd_drk_02_02 = new WC.Grid(), grd_drk_03_01 = new WC.Grid(), grd_drk_03_02 = new WC.Grid(), grd_drk_04_01 = new WC.Grid(), grd_drk_04_02 = new WC.Grid(), grd_drk_05_01 = new WC.Grid(), grd_drk_05_02 = new WC.Grid(), grd_drk_06_01 = new WC.Grid(), grd_drk_06_02 = new WC.Grid(), grd_drk_07_01 = new WC.Grid(), grd_drk_07_02 = new WC.Grid(), grd_drk_08_01 = new WC.Grid(), grd_drk_08_02 = new WC.Grid(), grd_drk_09_01 = new WC.Grid(), grd_drk_09_02 = new WC.Grid(), grd_drk_10_01 = new WC.Grid(), grd_drk_10_02 = new WC.Grid();
        /// <summary>
        /// Grids for drk items 11 to 19, paired with the borders declared above.
        /// </summary>
        internal WC.Grid grd_drk_11_01 = new WC.Grid(), grd_drk_11_02 = new WC.Grid(), grd_drk_12_01 = new WC.Grid(), grd_drk_12_02 = new WC.Grid(), grd_drk_13_01 = new WC.Grid(), grd_drk_13_02 = new WC.Grid(), grd_drk_14_01 = new WC.Grid(), grd_drk_14_02 = new WC.Grid(), grd_drk_15_01 = new WC.Grid(), grd_drk_15_02 = new WC.Grid(), grd_drk_16_01 = new WC.Grid(), grd_drk_16_02 = new WC.Grid(), grd_drk_17_01 = new WC.Grid(), grd_drk_17_02 = new WC.Grid(), grd_drk_18_01 = new WC.Grid(), grd_drk_18_02 = new WC.Grid(), grd_drk_19_01 = new WC.Grid(), grd_drk_19_02 = new WC.Grid();
        /// <summary>
        /// drk Kaishu combo boxes. All 17 eng boxes are set up first, so these get 18 to 36: drk 01
        /// gets 18 and drk 19 gets 36.
        /// </summary>
        internal WC.ComboBox cmb_drk_01_52 = new WC.ComboBox(), cmb_drk_02_52 = new WC.ComboBox(), cmb_drk_03_52 = new WC.ComboBox(), cmb_drk_04_52 = new WC.ComboBox(), cmb_drk_05_52 = new WC.ComboBox(), cmb_drk_06_52 = new WC.ComboBox(), cmb_drk_07_52 = new WC.ComboBox(), cmb_drk_08_52 = new WC.ComboBox(), cmb_drk_09_52 = new WC.ComboBox(), cmb_drk_10_52 = new WC.ComboBox();
        /// <summary>
        /// Kaishu combo boxes for drk 11 to 19, numbered 28 to 36.
        /// </summary>
        internal WC.ComboBox cmb_drk_11_52 = new WC.ComboBox(), cmb_drk_12_52 = new WC.ComboBox(), cmb_drk_13_52 = new WC.ComboBox(), cmb_drk_14_52 = new WC.ComboBox(), cmb_drk_15_52 = new WC.ComboBox(), cmb_drk_16_52 = new WC.ComboBox(), cmb_drk_17_52 = new WC.ComboBox(), cmb_drk_18_52 = new WC.ComboBox(), cmb_drk_19_52 = new WC.ComboBox();
        /// <summary>
        /// drk 01 numbers its buttons 01, 02, 15, 16 and 17; the labels follow those names.
        /// </summary>
        internal WC.Button btn_drk_01_01 = new WC.Button(), btn_drk_01_02 = new WC.Button(), btn_drk_01_15 = new WC.Button(), btn_drk_01_16 = new WC.Button(), btn_drk_01_17 = new WC.Button(), btn_drk_01_50 = new WC.Button(), btn_drk_01_51 = new WC.Button();
        /// <summary>
        /// The _ksh buttons are placed first in an item's first grid. PutBtn reads only the two
        /// characters at index 11, so btn_drk_02_01_ksh shows the same label, 01, as btn_drk_02_01.
        /// </summary>
        internal WC.Button btn_drk_02_01_ksh = new WC.Button(), btn_drk_02_02_ksh = new WC.Button(), btn_drk_02_01 = new WC.Button(), btn_drk_02_02 = new WC.Button(), btn_drk_02_03 = new WC.Button(), btn_drk_02_04 = new WC.Button(), btn_drk_02_05 = new WC.Button(), btn_drk_02_06 = new WC.Button(), btn_drk_02_07 = new WC.Button(), btn_drk_02_08 = new WC.Button(), btn_drk_02_50 = new WC.Button(), btn_drk_02_51 = new WC.Button();
        /// <summary>
        /// drk 03 has four check buttons, two per half.
        /// </summary>
        internal WC.Button btn_drk_03_01 = new WC.Button(), btn_drk_03_02 = new WC.Button(), btn_drk_03_03 = new WC.Button(), btn_drk_03_04 = new WC.Button(), btn_drk_03_50 = new WC.Button(), btn_drk_03_51 = new WC.Button();
        /// <summary>
        /// drk 04 has eleven check buttons: 01 to 06, then 07 to 11.
        /// </summary>
        internal WC.Button btn_drk_04_01 = new WC.Button(), btn_drk_04_02 = new WC.Button(), btn_drk_04_03 = new WC.Button(), btn_drk_04_04 = new WC.Button(), btn_drk_04_05 = new WC.Button(), btn_drk_04_06 = new WC.Button(), btn_drk_04_07 = new WC.Button(), btn_drk_04_08 = new WC.Button(), btn_drk_04_09 = new WC.Button(), btn_drk_04_10 = new WC.Button(), btn_drk_04_11 = new WC.Button(), btn_drk_04_50 = new WC.Button(), btn_drk_04_51 = new WC.Button();
        /// <summary>
        /// drk 05 has two _ksh buttons and eight numbered buttons; 05 to 08 go in the second grid.
        /// </summary>
        internal WC.Button btn_drk_05_01_ksh = new WC.Button(), btn_drk_05_02_ksh = new WC.Button(), btn_drk_05_01 = new WC.Button(), btn_drk_05_02 = new WC.Button(), btn_drk_05_03 = new WC.Button(), btn_drk_05_04 = new WC.Button(), btn_drk_05_05 = new WC.Button(), btn_drk_05_06 = new WC.Button(), btn_drk_05_07 = new WC.Button(), btn_drk_05_08 = new WC.Button(), btn_drk_05_50 = new WC.Button(), btn_drk_05_51 = new WC.Button();
        /// <summary>
        /// drk 06 has eleven numbered buttons. The first six are the group members listed in
        /// chk_drk_06_01's Tag.
        /// </summary>
        internal WC.Button btn_drk_06_01 = new WC.Button(), btn_drk_06_02 = new WC.Button(), btn_drk_06_03 = new WC.Button(), btn_drk_06_04 = new WC.Button(), btn_drk_06_05 = new WC.Button(), btn_drk_06_06 = new WC.Button(), btn_drk_06_07 = new WC.Button(), btn_drk_06_08 = new WC.Button(), btn_drk_06_09 = new WC.Button(), btn_drk_06_10 = new WC.Button(), btn_drk_06_11 = new WC.Button(), btn_drk_06_50 = new WC.Button(), btn_drk_06_51 = new WC.Button();
        /// <summary>
        /// drk 07 has two _ksh buttons and five numbered buttons; only 01 to 03 belong to the
        /// group.
        /// </summary>
        internal WC.Button btn_drk_07_01_ksh = new WC.Button(), btn_drk_07_02_ksh = new WC.Button(), btn_drk_07_01 = new WC.Button(), btn_drk_07_02 = new WC.Button(), btn_drk_07_03 = new WC.Button(), btn_drk_07_04 = new WC.Button(), btn_drk_07_05 = new WC.Button(), btn_drk_07_50 = new WC.Button(), btn_drk_07_51 = new WC.Button();
        /// <summary>
        /// drk 08 has three _ksh buttons, so labels 01 to 03 appear twice in its first grid.
        /// </summary>
        internal WC.Button btn_drk_08_01_ksh = new WC.Button(), btn_drk_08_02_ksh = new WC.Button(), btn_drk_08_03_ksh = new WC.Button(), btn_drk_08_01 = new WC.Button(), btn_drk_08_02 = new WC.Button(), btn_drk_08_03 = new WC.Button(), btn_drk_08_04 = new WC.Button(), btn_drk_08_05 = new WC.Button(), btn_drk_08_06 = new WC.Button(), btn_drk_08_07 = new WC.Button(), btn_drk_08_50 = new WC.Button(), btn_drk_08_51 = new WC.Button();
        /// <summary>
        /// drk 09 has two _ksh buttons and seven numbered buttons: 01 to 04, then 05 to 07.
        /// </summary>
        internal WC.Button btn_drk_09_01_ksh = new WC.Button(), btn_drk_09_02_ksh = new WC.Button(), btn_drk_09_01 = new WC.Button(), btn_drk_09_02 = new WC.Button(), btn_drk_09_03 = new WC.Button(), btn_drk_09_04 = new WC.Button(), btn_drk_09_05 = new WC.Button(), btn_drk_09_06 = new WC.Button(), btn_drk_09_07 = new WC.Button(), btn_drk_09_50 = new WC.Button(), btn_drk_09_51 = new WC.Button();
        /// <summary>
        /// drk 10 has eight check buttons, four per half.
        /// </summary>
        internal WC.Button btn_drk_10_01 = new WC.Button(), btn_drk_10_02 = new WC.Button(), btn_drk_10_03 = new WC.Button(), btn_drk_10_04 = new WC.Button(), btn_drk_10_05 = new WC.Button(), btn_drk_10_06 = new WC.Button(), btn_drk_10_07 = new WC.Button(), btn_drk_10_08 = new WC.Button(), btn_drk_10_50 = new WC.Button(), btn_drk_10_51 = new WC.Button();
        /// <summary>
        /// drk 11 has seven check buttons: 01 to 04, then 05 to 07.
        /// </summary>
        internal WC.Button btn_drk_11_01 = new WC.Button(), btn_drk_11_02 = new WC.Button(), btn_drk_11_03 = new WC.Button(), btn_drk_11_04 = new WC.Button(), btn_drk_11_05 = new WC.Button(), btn_drk_11_06 = new WC.Button(), btn_drk_11_07 = new WC.Button(), btn_drk_11_50 = new WC.Button(), btn_drk_11_51 = new WC.Button();
        /// <summary>
        /// drk 12 has three check buttons, split two and one.
        /// </summary>
        internal WC.Button btn_drk_12_01 = new WC.Button(), btn_drk_12_02 = new WC.Button(), btn_drk_12_03 = new WC.Button(), btn_drk_12_50 = new WC.Button(), btn_drk_12_51 = new WC.Button();
        /// <summary>
        /// drk 13 has eight check buttons; 01 to 04 are the group members.
        /// </summary>
        internal WC.Button btn_drk_13_01 = new WC.Button(), btn_drk_13_02 = new WC.Button(), btn_drk_13_03 = new WC.Button(), btn_drk_13_04 = new WC.Button(), btn_drk_13_05 = new WC.Button(), btn_drk_13_06 = new WC.Button(), btn_drk_13_07 = new WC.Button(), btn_drk_13_08 = new WC.Button(), btn_drk_13_50 = new WC.Button(), btn_drk_13_51 = new WC.Button();
        /// <summary>
        /// drk 14 has two _ksh buttons and six numbered buttons; its group covers 01 to 03.
        /// </summary>
        internal WC.Button btn_drk_14_01_ksh = new WC.Button(), btn_drk_14_02_ksh = new WC.Button(), btn_drk_14_01 = new WC.Button(), btn_drk_14_02 = new WC.Button(), btn_drk_14_03 = new WC.Button(), btn_drk_14_04 = new WC.Button(), btn_drk_14_05 = new WC.Button(), btn_drk_14_06 = new WC.Button(), btn_drk_14_50 = new WC.Button(), btn_drk_14_51 = new WC.Button();
        /// <summary>
        /// drk 15 has four _ksh buttons and sixteen numbered buttons, eight in each grid.
        /// </summary>
        internal WC.Button btn_drk_15_01_ksh = new WC.Button(), btn_drk_15_02_ksh = new WC.Button(), btn_drk_15_03_ksh = new WC.Button(), btn_drk_15_04_ksh = new WC.Button(), btn_drk_15_01 = new WC.Button(), btn_drk_15_02 = new WC.Button(), btn_drk_15_03 = new WC.Button(), btn_drk_15_04 = new WC.Button(), btn_drk_15_05 = new WC.Button(), btn_drk_15_06 = new WC.Button(), btn_drk_15_07 = new WC.Button(), btn_drk_15_08 = new WC.Button();
        internal WC.Button btn_drk_15_09 = new WC.Button(), btn_drk_15_10 = new WC.Button(), btn_drk_15_11 = new WC.Button(), btn_drk_15_12 = new WC.Button(), btn_drk_15_13 = new WC.Button(), btn_drk_15_14 = new WC.Button(), btn_drk_15_15 = new WC.Button(), btn_drk_15_16 = new WC.Button(), btn_drk_15_50 = new WC.Button(), btn_drk_15_51 = new WC.Button();
        /// <summary>
        /// drk 16 jumps from 03 to 09, so its labels read 01, 02, 03, 09 and 10.
        /// </summary>
        internal WC.Button btn_drk_16_01 = new WC.Button(), btn_drk_16_02 = new WC.Button(), btn_drk_16_03 = new WC.Button(), btn_drk_16_09 = new WC.Button(), btn_drk_16_10 = new WC.Button(), btn_drk_16_50 = new WC.Button(), btn_drk_16_51 = new WC.Button();
        /// <summary>
        /// drk 17 has only 01, 09 and 10, plus the separate _50 and _51 buttons.
        /// </summary>
        internal WC.Button btn_drk_17_01 = new WC.Button(), btn_drk_17_09 = new WC.Button(), btn_drk_17_10 = new WC.Button(), btn_drk_17_50 = new WC.Button(), btn_drk_17_51 = new WC.Button();
        /// <summary>
        /// drk 18 starts with a _ksh pair, has no plain 01, 02 or 08, and ends at 10.
        /// </summary>
        internal WC.Button btn_drk_18_01_ksh = new WC.Button(), btn_drk_18_02_ksh = new WC.Button(), btn_drk_18_03 = new WC.Button(), btn_drk_18_04 = new WC.Button(), btn_drk_18_05 = new WC.Button(), btn_drk_18_06 = new WC.Button(), btn_drk_18_07 = new WC.Button(), btn_drk_18_09 = new WC.Button(), btn_drk_18_10 = new WC.Button(), btn_drk_18_50 = new WC.Button(), btn_drk_18_51 = new WC.Button();
        /// <summary>
        /// drk 19 starts with a _ksh pair and then numbered buttons 03 to 10.
        /// </summary>
        internal WC.Button btn_drk_19_01_ksh = new WC.Button(), btn_drk_19_02_ksh = new WC.Button(), btn_drk_19_03 = new WC.Button(), btn_drk_19_04 = new WC.Button(), btn_drk_19_05 = new WC.Button(), btn_drk_19_06 = new WC.Button(), btn_drk_19_07 = new WC.Button(), btn_drk_19_08 = new WC.Button(), btn_drk_19_09 = new WC.Button(), btn_drk_19_10 = new WC.Button(), btn_drk_19_50 = new WC.Button(), btn_drk_19_51 = new WC.Button();

        // ssa
        internal WC.CheckBox chk_ssa_01_11 = new WC.CheckBox(), chk_ssa_01_00 = new WC.CheckBox();
        /// <summary>
        /// ssa has a single item, numbered 01, with the usual two-border layout.
        /// </summary>
        internal WC.Border grd_ssa_01_01_border = new WC.Border(), grd_ssa_01_02_border = new WC.Border();
        /// <summary>
        /// The two ssa button grids, each the Child of the border with the same name.
        /// </summary>
        internal WC.Grid grd_ssa_01_01 = new WC.Grid(), grd_ssa_01_02 = new WC.Grid();
        /// <summary>
        /// Gets Kaishu number 37, right after drk 19's 36.
        /// </summary>
        internal WC.ComboBox cmb_ssa_01_52 = new WC.ComboBox();
        /// <summary>
        /// Three _ksh buttons, labelled 01 to 03, come before btn_ssa_01_01 and _02 in the first
        /// grid; _03 and _04 go in the second.
        /// </summary>
        internal WC.Button btn_ssa_01_01_ksh = new WC.Button(), btn_ssa_01_02_ksh = new WC.Button(), btn_ssa_01_03_ksh = new WC.Button(), btn_ssa_01_01 = new WC.Button(), btn_ssa_01_02 = new WC.Button(), btn_ssa_01_03 = new WC.Button(), btn_ssa_01_04 = new WC.Button(), btn_ssa_01_50 = new WC.Button(), btn_ssa_01_51 = new WC.Button();

        // anz
        internal WC.CheckBox chk_anz_01_11 = new WC.CheckBox(), chk_anz_01_00 = new WC.CheckBox(), chk_anz_02_11 = new WC.CheckBox(), chk_anz_02_00 = new WC.CheckBox(), chk_anz_03_11 = new WC.CheckBox(), chk_anz_03_00 = new WC.CheckBox(), chk_anz_04_11 = new WC.CheckBox(), chk_anz_04_00 = new WC.CheckBox(), chk_anz_05_11 = new WC.CheckBox(), chk_anz_05_00 = new WC.CheckBox(), chk_anz_06_11 = new WC.CheckBox(), chk_anz_06_00 = new WC.CheckBox();
        /// <summary>
        /// Borders for anz items 01 to 06. Their combo boxes are placed directly on grd_anz.
        /// </summary>
        internal WC.Border grd_anz_01_01_border = new WC.Border(), grd_anz_01_02_border = new WC.Border(), grd_anz_02_01_border = new WC.Border(), grd_anz_02_02_border = new WC.Border(), grd_anz_03_01_border = new WC.Border(), grd_anz_03_02_border = new WC.Border(), grd_anz_04_01_border = new WC.Border(), grd_anz_04_02_border = new WC.Border(), grd_anz_05_01_border = new WC.Border(), grd_anz_05_02_border = new WC.Border(), grd_anz_06_01_border = new WC.Border(), grd_anz_06_02_border = new WC.Border();
        /// <summary>
        /// Borders for two extra areas on the anz tab, anz_00 and anx_00. Each wraps a grid of text
        /// boxes rather than buttons.
        /// </summary>
        internal WC.Border grd_anz_00_01_border = new WC.Border(), grd_anz_00_02_border = new WC.Border(), grd_anx_00_01_border = new WC.Border(), grd_anx_00_02_border = new WC.Border();
        /// <summary>
        /// Button grids for anz items 01 to 06.
        /// </summary>
        internal WC.Grid grd_anz_01_01 = new WC.Grid(), grd_anz_01_02 = new WC.Grid(), grd_anz_02_01 = new WC.Grid(), grd_anz_02_02 = new WC.Grid(), grd_anz_03_01 = new WC.Grid(), grd_anz_03_02 = new WC.Grid(), grd_anz_04_01 = new WC.Grid(), grd_anz_04_02 = new WC.Grid(), grd_anz_05_01 = new WC.Grid(), grd_anz_05_02 = new WC.Grid(), grd_anz_06_01 = new WC.Grid(), grd_anz_06_02 = new WC.Grid();
        /// <summary>
        /// Grids that hold the anz_00 and anx_00 text boxes.
        /// </summary>
        internal WC.Grid grd_anz_00_01 = new WC.Grid(), grd_anz_00_02 = new WC.Grid(), grd_anx_00_01 = new WC.Grid(), grd_anx_00_02 = new WC.Grid();
        /// <summary>
        /// Two boxes go in each _00_01 grid and one in each _00_02 grid; all six are wired through
        /// SetTextEvents.
        /// </summary>
        internal WC.TextBox txt_anz_00_01 = new WC.TextBox(), txt_anz_00_02 = new WC.TextBox(), txt_anz_00_03 = new WC.TextBox(), txt_anx_00_01 = new WC.TextBox(), txt_anx_00_02 = new WC.TextBox(), txt_anx_00_03 = new WC.TextBox();
        /// <summary>
        /// Kaishu numbers: anz 01 to 06 get 38 to 43, cmb_anz_00_52 gets 44 and cmb_anx_99_52 gets
        /// 45. The numbers follow InitializeView's placement order, not the order in this
        /// declaration or in SetComboEvents.
        /// </summary>
        internal WC.ComboBox cmb_anz_01_52 = new WC.ComboBox(), cmb_anz_02_52 = new WC.ComboBox(), cmb_anz_03_52 = new WC.ComboBox(), cmb_anz_04_52 = new WC.ComboBox(), cmb_anz_05_52 = new WC.ComboBox(), cmb_anz_06_52 = new WC.ComboBox(), cmb_anz_00_52 = new WC.ComboBox(), cmb_anx_99_52 = new WC.ComboBox();
        /// <summary>
        /// Page buttons. These four, together with the sti, sok, sei and kst _00_50/_00_51 buttons,
        /// are the only _50/_51 buttons that InitializeComponent gives a Click handler,
        /// btn_50_51_Click.
        /// </summary>
        internal WC.Button btn_anz_00_50 = new WC.Button(), btn_anz_00_51 = new WC.Button(), btn_anx_99_50 = new WC.Button(), btn_anx_99_51 = new WC.Button();
        /// <summary>
        /// anz 01 has eleven check buttons: 01 to 06, then 07 to 11.
        /// </summary>
        internal WC.Button btn_anz_01_01 = new WC.Button(), btn_anz_01_02 = new WC.Button(), btn_anz_01_03 = new WC.Button(), btn_anz_01_04 = new WC.Button(), btn_anz_01_05 = new WC.Button(), btn_anz_01_06 = new WC.Button(), btn_anz_01_07 = new WC.Button(), btn_anz_01_08 = new WC.Button(), btn_anz_01_09 = new WC.Button(), btn_anz_01_10 = new WC.Button(), btn_anz_01_11 = new WC.Button(), btn_anz_01_50 = new WC.Button(), btn_anz_01_51 = new WC.Button();
        /// <summary>
        /// anz 02 has fourteen check buttons, seven per half.
        /// </summary>
        internal WC.Button btn_anz_02_01 = new WC.Button(), btn_anz_02_02 = new WC.Button(), btn_anz_02_03 = new WC.Button(), btn_anz_02_04 = new WC.Button(), btn_anz_02_05 = new WC.Button(), btn_anz_02_06 = new WC.Button(), btn_anz_02_07 = new WC.Button(), btn_anz_02_08 = new WC.Button(), btn_anz_02_09 = new WC.Button(), btn_anz_02_10 = new WC.Button(), btn_anz_02_11 = new WC.Button(), btn_anz_02_12 = new WC.Button(), btn_anz_02_13 = new WC.Button(), btn_anz_02_14 = new WC.Button(), btn_anz_02_50 = new WC.Button(), btn_anz_02_51 = new WC.Button();
        /// <summary>
        /// anz 03 has a _ksh pair and seven numbered buttons: 01 to 04, then 05 to 07.
        /// </summary>
        internal WC.Button btn_anz_03_01_ksh = new WC.Button(), btn_anz_03_02_ksh = new WC.Button(), btn_anz_03_01 = new WC.Button(), btn_anz_03_02 = new WC.Button(), btn_anz_03_03 = new WC.Button(), btn_anz_03_04 = new WC.Button(), btn_anz_03_05 = new WC.Button(), btn_anz_03_06 = new WC.Button(), btn_anz_03_07 = new WC.Button(), btn_anz_03_50 = new WC.Button(), btn_anz_03_51 = new WC.Button();
        /// <summary>
        /// anz 04 has eight check buttons, four per half.
        /// </summary>
        internal WC.Button btn_anz_04_01 = new WC.Button(), btn_anz_04_02 = new WC.Button(), btn_anz_04_03 = new WC.Button(), btn_anz_04_04 = new WC.Button(), btn_anz_04_05 = new WC.Button(), btn_anz_04_06 = new WC.Button(), btn_anz_04_07 = new WC.Button(), btn_anz_04_08 = new WC.Button(), btn_anz_04_50 = new WC.Button(), btn_anz_04_51 = new WC.Button();
        /// <summary>
        /// anz 05 has six check buttons, three per half.
        /// </summary>
        internal WC.Button btn_anz_05_01 = new WC.Button(), btn_anz_05_02 = new WC.Button(), btn_anz_05_03 = new WC.Button(), btn_anz_05_04 = new WC.Button(), btn_anz_05_05 = new WC.Button(), btn_anz_05_06 = new WC.Button(), btn_anz_05_50 = new WC.Button(), btn_anz_05_51 = new WC.Button();
        /// <summary>
        /// anz 06 has a _ksh pair and numbered buttons 01 to 03, then 04 and 05.
        /// </summary>
        internal WC.Button btn_anz_06_01_ksh = new WC.Button(), btn_anz_06_02_ksh = new WC.Button(), btn_anz_06_01 = new WC.Button(), btn_anz_06_02 = new WC.Button(), btn_anz_06_03 = new WC.Button(), btn_anz_06_04 = new WC.Button(), btn_anz_06_05 = new WC.Button(), btn_anz_06_50 = new WC.Button(), btn_anz_06_51 = new WC.Button();

        // sti
        internal WC.CheckBox chk_sti_01_11 = new WC.CheckBox(), chk_sti_01_00 = new WC.CheckBox(), chk_sti_02_11 = new WC.CheckBox(), chk_sti_02_00 = new WC.CheckBox(), chk_sti_03_11 = new WC.CheckBox(), chk_sti_03_00 = new WC.CheckBox(), chk_sti_04_11 = new WC.CheckBox(), chk_sti_04_00 = new WC.CheckBox(), chk_sti_05_11 = new WC.CheckBox(), chk_sti_05_00 = new WC.CheckBox(), chk_sti_06_11 = new WC.CheckBox(), chk_sti_06_00 = new WC.CheckBox();
        /// <summary>
        /// sti applicable/not-applicable pairs for items 07 to 12. Every box goes to Chk_Checked3.
        /// </summary>
        internal WC.CheckBox chk_sti_07_11 = new WC.CheckBox(), chk_sti_07_00 = new WC.CheckBox(), chk_sti_08_11 = new WC.CheckBox(), chk_sti_08_00 = new WC.CheckBox(), chk_sti_09_11 = new WC.CheckBox(), chk_sti_09_00 = new WC.CheckBox(), chk_sti_10_11 = new WC.CheckBox(), chk_sti_10_00 = new WC.CheckBox(), chk_sti_11_11 = new WC.CheckBox(), chk_sti_11_00 = new WC.CheckBox(), chk_sti_12_11 = new WC.CheckBox(), chk_sti_12_00 = new WC.CheckBox();
        /// <summary>
        /// The only sti group checkbox. Its Tag names btn_sti_03_01 to btn_sti_03_07, and it uses
        /// the Checked/Unchecked wiring of SetGroupCheckEvents.
        /// </summary>
        internal WC.CheckBox chk_sti_03_01 = new WC.CheckBox();
        /// <summary>
        /// Image placed right after chk_sti_03_01 in grd_sti_03_01.
        /// </summary>
        internal WC.Image img_sti_03_01 = new WC.Image();
        /// <summary>
        /// Borders for sti items 01 to 06, one per half.
        /// </summary>
        internal WC.Border grd_sti_01_01_border = new WC.Border(), grd_sti_01_02_border = new WC.Border(), grd_sti_02_01_border = new WC.Border(), grd_sti_02_02_border = new WC.Border(), grd_sti_03_01_border = new WC.Border(), grd_sti_03_02_border = new WC.Border(), grd_sti_04_01_border = new WC.Border(), grd_sti_04_02_border = new WC.Border(), grd_sti_05_01_border = new WC.Border(), grd_sti_05_02_border = new WC.Border(), grd_sti_06_01_border = new WC.Border(), grd_sti_06_02_border = new WC.Border();
        /// <summary>
        /// Borders for sti items 07 to 12, plus the two borders of the sti_00 text area.
        /// </summary>
        internal WC.Border grd_sti_07_01_border = new WC.Border(), grd_sti_07_02_border = new WC.Border(), grd_sti_08_01_border = new WC.Border(), grd_sti_08_02_border = new WC.Border(), grd_sti_09_01_border = new WC.Border(), grd_sti_09_02_border = new WC.Border(), grd_sti_10_01_border = new WC.Border(), grd_sti_10_02_border = new WC.Border(), grd_sti_11_01_border = new WC.Border(), grd_sti_11_02_border = new WC.Border(), grd_sti_12_01_border = new WC.Border(), grd_sti_12_02_border = new WC.Border(), grd_sti_00_01_border = new WC.Border(), grd_sti_00_02_border = new WC.Border();
        /// <summary>
        /// Button grids for sti items 01 to 06.
        /// </summary>
        internal WC.Grid grd_sti_01_01 = new WC.Grid(), grd_sti_01_02 = new WC.Grid(), grd_sti_02_01 = new WC.Grid(), grd_sti_02_02 = new WC.Grid(), grd_sti_03_01 = new WC.Grid(), grd_sti_03_02 = new WC.Grid(), grd_sti_04_01 = new WC.Grid(), grd_sti_04_02 = new WC.Grid(), grd_sti_05_01 = new WC.Grid(), grd_sti_05_02 = new WC.Grid(), grd_sti_06_01 = new WC.Grid(), grd_sti_06_02 = new WC.Grid();
        /// <summary>
        /// Button grids for sti items 07 to 12, plus the grids of the sti_00 text area.
        /// </summary>
        internal WC.Grid grd_sti_07_01 = new WC.Grid(), grd_sti_07_02 = new WC.Grid(), grd_sti_08_01 = new WC.Grid(), grd_sti_08_02 = new WC.Grid(), grd_sti_09_01 = new WC.Grid(), grd_sti_09_02 = new WC.Grid(), grd_sti_10_01 = new WC.Grid(), grd_sti_10_02 = new WC.Grid(), grd_sti_11_01 = new WC.Grid(), grd_sti_11_02 = new WC.Grid(), grd_sti_12_01 = new WC.Grid(), grd_sti_12_02 = new WC.Grid(), grd_sti_00_01 = new WC.Grid(), grd_sti_00_02 = new WC.Grid();
        /// <summary>
        /// Two boxes go in grd_sti_00_01 and one in grd_sti_00_02; all three are wired through
        /// SetTextEvents.
        /// </summary>
        internal WC.TextBox txt_sti_00_01 = new WC.TextBox(), txt_sti_00_02 = new WC.TextBox(), txt_sti_00_03 = new WC.TextBox();
        /// <summary>
        /// sti Kaishu numbers are 46 to 57 for items 01 to 12, then 58 for cmb_sti_00_52.
        /// </summary>
        internal WC.ComboBox cmb_sti_01_52 = new WC.ComboBox(), cmb_sti_02_52 = new WC.ComboBox(), cmb_sti_03_52 = new WC.ComboBox(), cmb_sti_04_52 = new WC.ComboBox(), cmb_sti_05_52 = new WC.ComboBox(), cmb_sti_06_52 = new WC.ComboBox(), cmb_sti_07_52 = new WC.ComboBox(), cmb_sti_08_52 = new WC.ComboBox(), cmb_sti_09_52 = new WC.ComboBox(), cmb_sti_10_52 = new WC.ComboBox(), cmb_sti_11_52 = new WC.ComboBox(), cmb_sti_12_52 = new WC.ComboBox(), cmb_sti_00_52 = new WC.ComboBox();
        /// <summary>
        /// Page buttons for the sti _00 area, handled by btn_50_51_Click.
        /// </summary>
        internal WC.Button btn_sti_00_50 = new WC.Button(), btn_sti_00_51 = new WC.Button();
        /// <summary>
        /// sti 01 has a _ksh pair and seven numbered buttons: 01 to 04, then 05 to 07.
        /// </summary>
        internal WC.Button btn_sti_01_01_ksh = new WC.Button(), btn_sti_01_02_ksh = new WC.Button(), btn_sti_01_01 = new WC.Button(), btn_sti_01_02 = new WC.Button(), btn_sti_01_03 = new WC.Button(), btn_sti_01_04 = new WC.Button(), btn_sti_01_05 = new WC.Button(), btn_sti_01_06 = new WC.Button(), btn_sti_01_07 = new WC.Button(), btn_sti_01_50 = new WC.Button(), btn_sti_01_51 = new WC.Button();
        /// <summary>
        /// sti 02 has four _ksh buttons and thirteen numbered buttons. 01 to 07 share the first
        /// grid with the _ksh buttons.
        /// </summary>
        internal WC.Button btn_sti_02_01_ksh = new WC.Button(), btn_sti_02_02_ksh = new WC.Button(), btn_sti_02_03_ksh = new WC.Button(), btn_sti_02_04_ksh = new WC.Button(), btn_sti_02_01 = new WC.Button(), btn_sti_02_02 = new WC.Button(), btn_sti_02_03 = new WC.Button(), btn_sti_02_04 = new WC.Button(), btn_sti_02_05 = new WC.Button(), btn_sti_02_06 = new WC.Button(), btn_sti_02_07 = new WC.Button(), btn_sti_02_08 = new WC.Button();
        internal WC.Button btn_sti_02_09 = new WC.Button(), btn_sti_02_10 = new WC.Button(), btn_sti_02_11 = new WC.Button(), btn_sti_02_12 = new WC.Button(), btn_sti_02_13 = new WC.Button(), btn_sti_02_50 = new WC.Button(), btn_sti_02_51 = new WC.Button();
        /// <summary>
        /// sti 03 has a _ksh pair and thirteen numbered buttons; the first seven are the group
        /// members.
        /// </summary>
        internal WC.Button btn_sti_03_01_ksh = new WC.Button(), btn_sti_03_02_ksh = new WC.Button(), btn_sti_03_01 = new WC.Button(), btn_sti_03_02 = new WC.Button(), btn_sti_03_03 = new WC.Button(), btn_sti_03_04 = new WC.Button(), btn_sti_03_05 = new WC.Button(), btn_sti_03_06 = new WC.Button(), btn_sti_03_07 = new WC.Button();
        internal WC.Button btn_sti_03_08 = new WC.Button(), btn_sti_03_09 = new WC.Button(), btn_sti_03_10 = new WC.Button(), btn_sti_03_11 = new WC.Button(), btn_sti_03_12 = new WC.Button(), btn_sti_03_13 = new WC.Button(), btn_sti_03_50 = new WC.Button(), btn_sti_03_51 = new WC.Button();
        /// <summary>
        /// sti 04 has ten check buttons, five per half.
        /// </summary>
        internal WC.Button btn_sti_04_01 = new WC.Button(), btn_sti_04_02 = new WC.Button(), btn_sti_04_03 = new WC.Button(), btn_sti_04_04 = new WC.Button(), btn_sti_04_05 = new WC.Button(), btn_sti_04_06 = new WC.Button(), btn_sti_04_07 = new WC.Button(), btn_sti_04_08 = new WC.Button(), btn_sti_04_09 = new WC.Button(), btn_sti_04_10 = new WC.Button(), btn_sti_04_50 = new WC.Button(), btn_sti_04_51 = new WC.Button();
        /// <summary>
        /// sti 05 has three check buttons, split two and one.
        /// </summary>
        internal WC.Button btn_sti_05_01 = new WC.Button(), btn_sti_05_02 = new WC.Button(), btn_sti_05_03 = new WC.Button(), btn_sti_05_50 = new WC.Button(), btn_sti_05_51 = new WC.Button();
        /// <summary>
        /// sti 06 has no 04; it has 01 to 03, then 05 and 06.
        /// </summary>
        internal WC.Button btn_sti_06_01 = new WC.Button(), btn_sti_06_02 = new WC.Button(), btn_sti_06_03 = new WC.Button(), btn_sti_06_05 = new WC.Button(), btn_sti_06_06 = new WC.Button(), btn_sti_06_50 = new WC.Button(), btn_sti_06_51 = new WC.Button();
        /// <summary>
        /// sti 07 has six check buttons, three per half.
        /// </summary>
        internal WC.Button btn_sti_07_01 = new WC.Button(), btn_sti_07_02 = new WC.Button(), btn_sti_07_03 = new WC.Button(), btn_sti_07_04 = new WC.Button(), btn_sti_07_05 = new WC.Button(), btn_sti_07_06 = new WC.Button(), btn_sti_07_50 = new WC.Button(), btn_sti_07_51 = new WC.Button();
        /// <summary>
        /// sti 08 has a _ksh pair, then 01 and 02, then 03 and 04.
        /// </summary>
        internal WC.Button btn_sti_08_01_ksh = new WC.Button(), btn_sti_08_02_ksh = new WC.Button(), btn_sti_08_01 = new WC.Button(), btn_sti_08_02 = new WC.Button(), btn_sti_08_03 = new WC.Button(), btn_sti_08_04 = new WC.Button(), btn_sti_08_50 = new WC.Button(), btn_sti_08_51 = new WC.Button();
        /// <summary>
        /// sti 09 has only 01, 02 and 04.
        /// </summary>
        internal WC.Button btn_sti_09_01 = new WC.Button(), btn_sti_09_02 = new WC.Button(), btn_sti_09_04 = new WC.Button(), btn_sti_09_50 = new WC.Button(), btn_sti_09_51 = new WC.Button();
        /// <summary>
        /// sti 10 has three _ksh buttons, and its numbered buttons run from 04 to 10 only.
        /// </summary>
        internal WC.Button btn_sti_10_01_ksh = new WC.Button(), btn_sti_10_02_ksh = new WC.Button(), btn_sti_10_03_ksh = new WC.Button(), btn_sti_10_04 = new WC.Button(), btn_sti_10_05 = new WC.Button(), btn_sti_10_06 = new WC.Button(), btn_sti_10_07 = new WC.Button(), btn_sti_10_08 = new WC.Button(), btn_sti_10_09 = new WC.Button(), btn_sti_10_10 = new WC.Button(), btn_sti_10_50 = new WC.Button(), btn_sti_10_51 = new WC.Button();
        /// <summary>
        /// sti 11 has 01, 08, 09 and 10.
        /// </summary>
        internal WC.Button btn_sti_11_01 = new WC.Button(), btn_sti_11_08 = new WC.Button(), btn_sti_11_09 = new WC.Button(), btn_sti_11_10 = new WC.Button(), btn_sti_11_50 = new WC.Button(), btn_sti_11_51 = new WC.Button();
        /// <summary>
        /// sti 12 has a _ksh pair, then 01 and 02, then 03 and 04.
        /// </summary>
        internal WC.Button btn_sti_12_01_ksh = new WC.Button(), btn_sti_12_02_ksh = new WC.Button(), btn_sti_12_01 = new WC.Button(), btn_sti_12_02 = new WC.Button(), btn_sti_12_03 = new WC.Button(), btn_sti_12_04 = new WC.Button(), btn_sti_12_50 = new WC.Button(), btn_sti_12_51 = new WC.Button();

        // sok
        internal WC.CheckBox chk_sok_01_11 = new WC.CheckBox(), chk_sok_01_00 = new WC.CheckBox(), chk_sok_02_11 = new WC.CheckBox(), chk_sok_02_00 = new WC.CheckBox(), chk_sok_03_11 = new WC.CheckBox(), chk_sok_03_00 = new WC.CheckBox(), chk_sok_04_11 = new WC.CheckBox(), chk_sok_04_00 = new WC.CheckBox(), chk_sok_05_11 = new WC.CheckBox(), chk_sok_05_00 = new WC.CheckBox(), chk_sok_06_11 = new WC.CheckBox(), chk_sok_06_00 = new WC.CheckBox(), chk_sok_07_11 = new WC.CheckBox(), chk_sok_07_00 = new WC.CheckBox();
        /// <summary>
        /// Borders for sok items 01 to 05.
        /// </summary>
        internal WC.Border grd_sok_01_01_border = new WC.Border(), grd_sok_01_02_border = new WC.Border(), grd_sok_02_01_border = new WC.Border(), grd_sok_02_02_border = new WC.Border(), grd_sok_03_01_border = new WC.Border(), grd_sok_03_02_border = new WC.Border(), grd_sok_04_01_border = new WC.Border(), grd_sok_04_02_border = new WC.Border(), grd_sok_05_01_border = new WC.Border(), grd_sok_05_02_border = new WC.Border();
        /// <summary>
        /// Borders for sok 06 and 07, plus the two borders of the sok_00 text area.
        /// </summary>
        internal WC.Border grd_sok_06_01_border = new WC.Border(), grd_sok_06_02_border = new WC.Border(), grd_sok_07_01_border = new WC.Border(), grd_sok_07_02_border = new WC.Border(), grd_sok_00_01_border = new WC.Border(), grd_sok_00_02_border = new WC.Border();
        /// <summary>
        /// Button grids for sok items 01 to 05.
        /// </summary>
        internal WC.Grid grd_sok_01_01 = new WC.Grid(), grd_sok_01_02 = new WC.Grid(), grd_sok_02_01 = new WC.Grid(), grd_sok_02_02 = new WC.Grid(), grd_sok_03_01 = new WC.Grid(), grd_sok_03_02 = new WC.Grid(), grd_sok_04_01 = new WC.Grid(), grd_sok_04_02 = new WC.Grid(), grd_sok_05_01 = new WC.Grid(), grd_sok_05_02 = new WC.Grid();
        /// <summary>
        /// Button grids for sok 06 and 07, plus the sok_00 text grids.
        /// </summary>
        internal WC.Grid grd_sok_06_01 = new WC.Grid(), grd_sok_06_02 = new WC.Grid(), grd_sok_07_01 = new WC.Grid(), grd_sok_07_02 = new WC.Grid(), grd_sok_00_01 = new WC.Grid(), grd_sok_00_02 = new WC.Grid();
        /// <summary>
        /// Text boxes of the sok_00 area: two in its first grid and one in its second.
        /// </summary>
        internal WC.TextBox txt_sok_00_01 = new WC.TextBox(), txt_sok_00_02 = new WC.TextBox(), txt_sok_00_03 = new WC.TextBox();
        /// <summary>
        /// sok Kaishu numbers are 59 to 65 for items 01 to 07 and 66 for the _00 box.
        /// </summary>
        internal WC.ComboBox cmb_sok_01_52 = new WC.ComboBox(), cmb_sok_02_52 = new WC.ComboBox(), cmb_sok_03_52 = new WC.ComboBox(), cmb_sok_04_52 = new WC.ComboBox(), cmb_sok_05_52 = new WC.ComboBox(), cmb_sok_06_52 = new WC.ComboBox(), cmb_sok_07_52 = new WC.ComboBox(), cmb_sok_00_52 = new WC.ComboBox();
        /// <summary>
        /// Page buttons for the sok _00 area, handled by btn_50_51_Click.
        /// </summary>
        internal WC.Button btn_sok_00_50 = new WC.Button(), btn_sok_00_51 = new WC.Button();
        /// <summary>
        /// sok 01 starts its numbered buttons at 03 after two _ksh buttons, so labels 01 and 02
        /// appear only on the _ksh buttons.
        /// </summary>
        internal WC.Button btn_sok_01_01_ksh = new WC.Button(), btn_sok_01_02_ksh = new WC.Button(), btn_sok_01_03 = new WC.Button(), btn_sok_01_04 = new WC.Button(), btn_sok_01_05 = new WC.Button(), btn_sok_01_06 = new WC.Button(), btn_sok_01_07 = new WC.Button(), btn_sok_01_08 = new WC.Button(), btn_sok_01_09 = new WC.Button();
        internal WC.Button btn_sok_01_10 = new WC.Button(), btn_sok_01_11 = new WC.Button(), btn_sok_01_12 = new WC.Button(), btn_sok_01_13 = new WC.Button(), btn_sok_01_14 = new WC.Button(), btn_sok_01_15 = new WC.Button(), btn_sok_01_50 = new WC.Button(), btn_sok_01_51 = new WC.Button();
        /// <summary>
        /// sok 02 uses the same numbering as sok 01: _ksh 01 and 02, then 03 to 15.
        /// </summary>
        internal WC.Button btn_sok_02_01_ksh = new WC.Button(), btn_sok_02_02_ksh = new WC.Button(), btn_sok_02_03 = new WC.Button(), btn_sok_02_04 = new WC.Button(), btn_sok_02_05 = new WC.Button(), btn_sok_02_06 = new WC.Button(), btn_sok_02_07 = new WC.Button(), btn_sok_02_08 = new WC.Button(), btn_sok_02_09 = new WC.Button();
        internal WC.Button btn_sok_02_10 = new WC.Button(), btn_sok_02_11 = new WC.Button(), btn_sok_02_12 = new WC.Button(), btn_sok_02_13 = new WC.Button(), btn_sok_02_14 = new WC.Button(), btn_sok_02_15 = new WC.Button(), btn_sok_02_50 = new WC.Button(), btn_sok_02_51 = new WC.Button();
        /// <summary>
        /// sok 03 has fifteen numbered buttons: 01 to 08, then 09 to 15.
        /// </summary>
        internal WC.Button btn_sok_03_01 = new WC.Button(), btn_sok_03_02 = new WC.Button(), btn_sok_03_03 = new WC.Button(), btn_sok_03_04 = new WC.Button(), btn_sok_03_05 = new WC.Button(), btn_sok_03_06 = new WC.Button(), btn_sok_03_07 = new WC.Button(), btn_sok_03_08 = new WC.Button(), btn_sok_03_09 = new WC.Button(), btn_sok_03_10 = new WC.Button();
        internal WC.Button btn_sok_03_11 = new WC.Button(), btn_sok_03_12 = new WC.Button(), btn_sok_03_13 = new WC.Button(), btn_sok_03_14 = new WC.Button(), btn_sok_03_15 = new WC.Button(), btn_sok_03_50 = new WC.Button(), btn_sok_03_51 = new WC.Button();
        /// <summary>
        /// sok 04 has nine check buttons: 01 to 05, then 06 to 09.
        /// </summary>
        internal WC.Button btn_sok_04_01 = new WC.Button(), btn_sok_04_02 = new WC.Button(), btn_sok_04_03 = new WC.Button(), btn_sok_04_04 = new WC.Button(), btn_sok_04_05 = new WC.Button(), btn_sok_04_06 = new WC.Button(), btn_sok_04_07 = new WC.Button(), btn_sok_04_08 = new WC.Button(), btn_sok_04_09 = new WC.Button(), btn_sok_04_50 = new WC.Button(), btn_sok_04_51 = new WC.Button();
        /// <summary>
        /// sok 05 has the same nine-button split as sok 04.
        /// </summary>
        internal WC.Button btn_sok_05_01 = new WC.Button(), btn_sok_05_02 = new WC.Button(), btn_sok_05_03 = new WC.Button(), btn_sok_05_04 = new WC.Button(), btn_sok_05_05 = new WC.Button(), btn_sok_05_06 = new WC.Button(), btn_sok_05_07 = new WC.Button(), btn_sok_05_08 = new WC.Button(), btn_sok_05_09 = new WC.Button(), btn_sok_05_50 = new WC.Button(), btn_sok_05_51 = new WC.Button();
        /// <summary>
        /// sok 06 has three _ksh buttons and numbered buttons 01 to 08.
        /// </summary>
        internal WC.Button btn_sok_06_01_ksh = new WC.Button(), btn_sok_06_02_ksh = new WC.Button(), btn_sok_06_03_ksh = new WC.Button(), btn_sok_06_01 = new WC.Button(), btn_sok_06_02 = new WC.Button(), btn_sok_06_03 = new WC.Button(), btn_sok_06_04 = new WC.Button(), btn_sok_06_05 = new WC.Button(), btn_sok_06_06 = new WC.Button(), btn_sok_06_07 = new WC.Button(), btn_sok_06_08 = new WC.Button(), btn_sok_06_50 = new WC.Button(), btn_sok_06_51 = new WC.Button();
        /// <summary>
        /// sok 07 has a _ksh pair and numbered buttons 01 to 06.
        /// </summary>
        internal WC.Button btn_sok_07_01_ksh = new WC.Button(), btn_sok_07_02_ksh = new WC.Button(), btn_sok_07_01 = new WC.Button(), btn_sok_07_02 = new WC.Button(), btn_sok_07_03 = new WC.Button(), btn_sok_07_04 = new WC.Button(), btn_sok_07_05 = new WC.Button(), btn_sok_07_06 = new WC.Button(), btn_sok_07_50 = new WC.Button(), btn_sok_07_51 = new WC.Button();

        // sei
        internal WC.CheckBox chk_sei_01_11 = new WC.CheckBox(), chk_sei_01_00 = new WC.CheckBox(), chk_sei_02_11 = new WC.CheckBox(), chk_sei_02_00 = new WC.CheckBox(), chk_sei_03_11 = new WC.CheckBox(), chk_sei_03_00 = new WC.CheckBox();
        /// <summary>
        /// Borders for sei items 01 to 03 and the sei_00 text area.
        /// </summary>
        internal WC.Border grd_sei_01_01_border = new WC.Border(), grd_sei_01_02_border = new WC.Border(), grd_sei_02_01_border = new WC.Border(), grd_sei_02_02_border = new WC.Border(), grd_sei_03_01_border = new WC.Border(), grd_sei_03_02_border = new WC.Border(), grd_sei_00_01_border = new WC.Border(), grd_sei_00_02_border = new WC.Border();
        /// <summary>
        /// Grids for sei items 01 to 03 and for the sei_00 text area.
        /// </summary>
        internal WC.Grid grd_sei_01_01 = new WC.Grid(), grd_sei_01_02 = new WC.Grid(), grd_sei_02_01 = new WC.Grid(), grd_sei_02_02 = new WC.Grid(), grd_sei_03_01 = new WC.Grid(), grd_sei_03_02 = new WC.Grid(), grd_sei_00_01 = new WC.Grid(), grd_sei_00_02 = new WC.Grid();
        /// <summary>
        /// Text boxes of the sei_00 area, wired through SetTextEvents.
        /// </summary>
        internal WC.TextBox txt_sei_00_01 = new WC.TextBox(), txt_sei_00_02 = new WC.TextBox(), txt_sei_00_03 = new WC.TextBox();
        /// <summary>
        /// sei Kaishu numbers are 67 to 69 for items 01 to 03 and 70 for cmb_sei_00_52.
        /// </summary>
        internal WC.ComboBox cmb_sei_01_52 = new WC.ComboBox(), cmb_sei_02_52 = new WC.ComboBox(), cmb_sei_03_52 = new WC.ComboBox(), cmb_sei_00_52 = new WC.ComboBox();
        /// <summary>
        /// Page buttons for the sei _00 area, handled by btn_50_51_Click.
        /// </summary>
        internal WC.Button btn_sei_00_50 = new WC.Button(), btn_sei_00_51 = new WC.Button();
        /// <summary>
        /// sei 01 has four check buttons, two per half.
        /// </summary>
        internal WC.Button btn_sei_01_01 = new WC.Button(), btn_sei_01_02 = new WC.Button(), btn_sei_01_03 = new WC.Button(), btn_sei_01_04 = new WC.Button(), btn_sei_01_50 = new WC.Button(), btn_sei_01_51 = new WC.Button();
        /// <summary>
        /// sei 02 uses 01, 06 and 07 only.
        /// </summary>
        internal WC.Button btn_sei_02_01 = new WC.Button(), btn_sei_02_06 = new WC.Button(), btn_sei_02_07 = new WC.Button(), btn_sei_02_50 = new WC.Button(), btn_sei_02_51 = new WC.Button();
        /// <summary>
        /// sei 03 has a _ksh pair and numbered buttons 03 to 07.
        /// </summary>
        internal WC.Button btn_sei_03_01_ksh = new WC.Button(), btn_sei_03_02_ksh = new WC.Button(), btn_sei_03_03 = new WC.Button(), btn_sei_03_04 = new WC.Button(), btn_sei_03_05 = new WC.Button(), btn_sei_03_06 = new WC.Button(), btn_sei_03_07 = new WC.Button(), btn_sei_03_50 = new WC.Button(), btn_sei_03_51 = new WC.Button();

        // kst
        internal WC.CheckBox chk_kst_01_11 = new WC.CheckBox(), chk_kst_01_00 = new WC.CheckBox(), chk_kst_02_11 = new WC.CheckBox(), chk_kst_02_00 = new WC.CheckBox();
        /// <summary>
        /// Borders for kst items 01 and 02 and the kst_00 text area.
        /// </summary>
        internal WC.Border grd_kst_01_01_border = new WC.Border(), grd_kst_01_02_border = new WC.Border(), grd_kst_02_01_border = new WC.Border(), grd_kst_02_02_border = new WC.Border(), grd_kst_00_01_border = new WC.Border(), grd_kst_00_02_border = new WC.Border();
        /// <summary>
        /// Grids for kst items 01 and 02 and for the kst_00 text area.
        /// </summary>
        internal WC.Grid grd_kst_01_01 = new WC.Grid(), grd_kst_01_02 = new WC.Grid(), grd_kst_02_01 = new WC.Grid(), grd_kst_02_02 = new WC.Grid(), grd_kst_00_01 = new WC.Grid(), grd_kst_00_02 = new WC.Grid();
        /// <summary>
        /// Text boxes of the kst_00 area, wired through SetTextEvents.
        /// </summary>
        internal WC.TextBox txt_kst_00_01 = new WC.TextBox(), txt_kst_00_02 = new WC.TextBox(), txt_kst_00_03 = new WC.TextBox();
        /// <summary>
        /// kst Kaishu numbers are 71 and 72 for items 01 and 02 and 73 for cmb_kst_00_52.
        /// </summary>
        internal WC.ComboBox cmb_kst_01_52 = new WC.ComboBox(), cmb_kst_02_52 = new WC.ComboBox(), cmb_kst_00_52 = new WC.ComboBox();
        /// <summary>
        /// Page buttons for the kst _00 area, handled by btn_50_51_Click.
        /// </summary>
        internal WC.Button btn_kst_00_50 = new WC.Button(), btn_kst_00_51 = new WC.Button();
        /// <summary>
        /// kst 01 has six check buttons, three per half.
        /// </summary>
        internal WC.Button btn_kst_01_01 = new WC.Button(), btn_kst_01_02 = new WC.Button(), btn_kst_01_03 = new WC.Button(), btn_kst_01_04 = new WC.Button(), btn_kst_01_05 = new WC.Button(), btn_kst_01_06 = new WC.Button(), btn_kst_01_50 = new WC.Button(), btn_kst_01_51 = new WC.Button();
        /// <summary>
        /// kst 02 has five check buttons, split three and two.
        /// </summary>
        internal WC.Button btn_kst_02_01 = new WC.Button(), btn_kst_02_02 = new WC.Button(), btn_kst_02_03 = new WC.Button(), btn_kst_02_04 = new WC.Button(), btn_kst_02_05 = new WC.Button(), btn_kst_02_50 = new WC.Button(), btn_kst_02_51 = new WC.Button();

        // gas
        internal WC.CheckBox chk_gas_01_11 = new WC.CheckBox(), chk_gas_01_00 = new WC.CheckBox();
        /// <summary>
        /// gas has a single item, with the usual two-border layout.
        /// </summary>
        internal WC.Border grd_gas_01_01_border = new WC.Border(), grd_gas_01_02_border = new WC.Border();
        /// <summary>
        /// The two gas button grids.
        /// </summary>
        internal WC.Grid grd_gas_01_01 = new WC.Grid(), grd_gas_01_02 = new WC.Grid();
        /// <summary>
        /// Gets Kaishu number 74, the last one handed out.
        /// </summary>
        internal WC.ComboBox cmb_gas_01_52 = new WC.ComboBox();
        /// <summary>
        /// gas 01 has ten check buttons, five per half.
        /// </summary>
        internal WC.Button btn_gas_01_01 = new WC.Button(), btn_gas_01_02 = new WC.Button(), btn_gas_01_03 = new WC.Button(), btn_gas_01_04 = new WC.Button(), btn_gas_01_05 = new WC.Button(), btn_gas_01_06 = new WC.Button(), btn_gas_01_07 = new WC.Button(), btn_gas_01_08 = new WC.Button(), btn_gas_01_09 = new WC.Button(), btn_gas_01_10 = new WC.Button(), btn_gas_01_50 = new WC.Button(), btn_gas_01_51 = new WC.Button();

        // 事業所一覧
        internal WC.TextBox txt_jgy_34_01 = new WC.TextBox(), txt_jgy_34_02 = new WC.TextBox(), txt_jgy_01_01 = new WC.TextBox(), txt_jgy_01_02 = new WC.TextBox(), txt_jgy_01_03 = new WC.TextBox();
        /// <summary>
        /// Work-record table on the jgy tab, bound to SimpleCollection with four columns built in
        /// code. Of the jgy text boxes declared above, txt_jgy_34_01, _34_02 and _01_01 are wired
        /// through SetTextEvents; txt_jgy_01_02 gets only its own TextChanged handler, and
        /// txt_jgy_01_03 gets no handler.
        /// </summary>
        internal WC.DataGrid dt_grd = new WC.DataGrid();
        /// <summary>
        /// These three buttons and the three context-menu items of dt_grd all go to MenuItem_Click.
        /// </summary>
        internal WC.Button btn_upper = new WC.Button(), btn_lower = new WC.Button(), btn_delete = new WC.Button();
        #endregion

        #region 画面部品の生成
        /// <summary>
        /// 画面部品の配置とイベントの設定
        /// </summary>
        public void InitializeComponent()
        {
            // ウィンドウ
            this.Closing += Window_Closing;
            this.SizeChanged += Window_SizeChanged;

            // タブ構成
            this.Content = RootGrid;
            RootGrid.Children.Add(tbc_0001);
            AddTab(tbi_0000, scroll_0000, grd_hyo);
            AddTab(tbi_0001, scroll_0001, grd_eng);
            AddTab(tbi_0002, scroll_0002, grd_drk);
            AddTab(tbi_0003, scroll_0003, grd_ssa);
            AddTab(tbi_0004, scroll_0004, grd_anz);
            AddTab(tbi_0005, scroll_0005, grd_sti);
            AddTab(tbi_0006, scroll_0006, grd_sok);
            AddTab(tbi_0007, scroll_0007, grd_sei);
            AddTab(tbi_0008, scroll_0008, grd_kst);
            AddTab(tbi_0009, scroll_0009, grd_gas);
            AddTab(tbi_0010, scroll_0010, grd_jgy);
            AddTab(tbi_0011, scroll_0011, grd_khn);
            tbc_0001.SelectionChanged += tbc_0001_SelectionChanged_1;

            // タッチ・マウス操作
            SetGridEvents(RootGrid, grd_hyo, grd_eng);

            // 印刷・取込・戻る
            btn_print03.Click += Button4_Click;
            btn_print04.Click += Button4_Click;
            btn_inpurt01.Click += Button5_Click;
            btn_print01.Click += Button_Err_Click;
            btn_print02.Click += Button_Err_Click;
            btn_back.Click += Button2_Click;

            // 表紙
            chk_hyo_01_02.Click += chk_gainai_click;
            chk_hyo_01_16.Click += chk_gainai_click;
            chk_hyo_01_07.Click += chk_gainai_click;
            dtp_hyo_01_01.CalendarClosed += dtp_hyo;
            dtp_hyo_01_01.PreviewKeyDown += dtp_PreviewKeyDown;
            dtp_hyo_02_01.CalendarClosed += dtp_hyo;
            dtp_hyo_02_01.PreviewKeyDown += dtp_PreviewKeyDown;
            txt_hyo_01_01_dtp.LostFocus += txt_dtp_LostFocus;
            txt_hyo_01_01_dtp.KeyUp += txt_dtp_KeyUp;
            txt_hyo_02_01_dtp.LostFocus += txt_dtp_LostFocus;
            txt_hyo_02_01_dtp.KeyUp += txt_dtp_KeyUp;

            // 個別のチェックボックス
            chk_eng_0003.Click += Chk_Checked;
            chk_0004.Click += Check_EngType;
            chk_eng_12_01.Click += grp_checked;
            chk_eng_12_01.Checked += chk_eng_12_01_Checked;
            chk_eng_13_01.Click += grp_checked;
            SetGroupCheckEvents(chk_drk_06_01, chk_drk_07_01, chk_drk_13_01, chk_drk_14_01, chk_sti_03_01);

            // 種別のラジオボタン
            AddTypeRadios(stp_selective);
            AddTypeRadios(stp_elecControl);

            // 前後ページ
            foreach (var button in new[] { btn_anz_00_50, btn_anz_00_51, btn_anx_99_50, btn_anx_99_51, btn_sti_00_50, btn_sti_00_51, btn_sok_00_50, btn_sok_00_51, btn_sei_00_50, btn_sei_00_51, btn_kst_00_50, btn_kst_00_51 })
            {
                button.Click += btn_50_51_Click;
            }

            // 事業所一覧
            dt_grd.LoadingRow += DataGrid_LoadingRow;
            dt_grd.Loaded += dt_grd_Loaded;
            var menu = new WC.ContextMenu();
            for (int i = 0; i < 3; i++)
            {
                var item = new WC.MenuItem();
                item.Click += MenuItem_Click;
                menu.Items.Add(item);
            }
            dt_grd.ContextMenu = menu;
            btn_upper.Click += MenuItem_Click;
            btn_lower.Click += MenuItem_Click;
            btn_delete.Click += MenuItem_Click;

            // 入力欄
            SetTextEvents(txt_hyo_01_01, txt_hyo_01_02, txt_hyo_01_03, txt_hyo_01_15, txt_hyo_01_16, txt_hyo_01_17, txt_hyo_01_14, txt_hyo_01_06, txt_hyo_01_07, txt_hyo_01_08, txt_hyo_01_09, txt_hyo_01_11, txt_hyo_01_12, txt_hyo_01_22, txt_hyo_01_13, txt_hyo_01_20, txt_hyo_02_03, txt_hyo_02_04);
            SetTextEvents(txt_eng_18_01, txt_eng_18_02, txt_eng_06_01, txt_eng_06_02, txt_eng_06_03, txt_eng_06_04, txt_eng_07_01, txt_eng_07_02, txt_eng_07_03, txt_eng_07_04, txt_eng_07_05, txt_eng_07_06, txt_eng_08_01, txt_eng_08_02, txt_eng_08_03, txt_eng_08_04, txt_eng_08_05, txt_eng_08_06);
            SetTextEvents(txt_anz_00_01, txt_anz_00_02, txt_anz_00_03, txt_anx_00_01, txt_anx_00_02, txt_anx_00_03, txt_sti_00_01, txt_sti_00_02, txt_sti_00_03, txt_sok_00_01, txt_sok_00_02, txt_sok_00_03, txt_sei_00_01, txt_sei_00_02, txt_sei_00_03, txt_kst_00_01, txt_kst_00_02, txt_kst_00_03);
            SetTextEvents(txt_jgy_34_01, txt_jgy_34_02, txt_jgy_01_01);

            // 該当・非該当チェック
            SetCheckEvents(chk_eng_01_11, chk_eng_01_00, chk_eng_02_11, chk_eng_02_00, chk_eng_18_11, chk_eng_18_00, chk_eng_03_11, chk_eng_03_00, chk_eng_04_11, chk_eng_04_00, chk_eng_05_11, chk_eng_05_00, chk_eng_06_11, chk_eng_06_00, chk_eng_07_11, chk_eng_07_00, chk_eng_08_11, chk_eng_08_00);
            SetCheckEvents(chk_eng_09_11, chk_eng_09_00, chk_eng_10_11, chk_eng_10_00, chk_eng_11_11, chk_eng_11_00, chk_eng_12_11, chk_eng_12_00, chk_eng_13_11, chk_eng_13_00, chk_eng_14_11, chk_eng_14_00, chk_eng_15_11, chk_eng_15_00, chk_eng_16_11, chk_eng_16_00);
            SetCheckEvents(chk_drk_01_11, chk_drk_01_00, chk_drk_02_11, chk_drk_02_00, chk_drk_03_11, chk_drk_03_00, chk_drk_04_11, chk_drk_04_00, chk_drk_05_11, chk_drk_05_00, chk_drk_06_11, chk_drk_06_00, chk_drk_07_11, chk_drk_07_00, chk_drk_08_11, chk_drk_08_00, chk_drk_09_11, chk_drk_09_00, chk_drk_10_11, chk_drk_10_00);
            SetCheckEvents(chk_drk_11_11, chk_drk_11_00, chk_drk_12_11, chk_drk_12_00, chk_drk_13_11, chk_drk_13_00, chk_drk_14_11, chk_drk_14_00, chk_drk_15_11, chk_drk_15_00, chk_drk_16_11, chk_drk_16_00, chk_drk_17_11, chk_drk_17_00, chk_drk_18_11, chk_drk_18_00, chk_drk_19_11, chk_drk_19_00);
            SetCheckEvents(chk_ssa_01_11, chk_ssa_01_00, chk_anz_01_11, chk_anz_01_00, chk_anz_02_11, chk_anz_02_00, chk_anz_03_11, chk_anz_03_00, chk_anz_04_11, chk_anz_04_00, chk_anz_05_11, chk_anz_05_00, chk_anz_06_11, chk_anz_06_00);
            SetCheckEvents(chk_sti_01_11, chk_sti_01_00, chk_sti_02_11, chk_sti_02_00, chk_sti_03_11, chk_sti_03_00, chk_sti_04_11, chk_sti_04_00, chk_sti_05_11, chk_sti_05_00, chk_sti_06_11, chk_sti_06_00, chk_sti_07_11, chk_sti_07_00, chk_sti_08_11, chk_sti_08_00, chk_sti_09_11, chk_sti_09_00, chk_sti_10_11, chk_sti_10_00, chk_sti_11_11, chk_sti_11_00, chk_sti_12_11, chk_sti_12_00);
            SetCheckEvents(chk_sok_01_11, chk_sok_01_00, chk_sok_02_11, chk_sok_02_00, chk_sok_03_11, chk_sok_03_00, chk_sok_04_11, chk_sok_04_00, chk_sok_05_11, chk_sok_05_00, chk_sok_06_11, chk_sok_06_00, chk_sok_07_11, chk_sok_07_00);
            SetCheckEvents(chk_sei_01_11, chk_sei_01_00, chk_sei_02_11, chk_sei_02_00, chk_sei_03_11, chk_sei_03_00, chk_kst_01_11, chk_kst_01_00, chk_kst_02_11, chk_kst_02_00, chk_gas_01_11, chk_gas_01_00);

            // コンボボックス
            SetComboEvents(cmb_eng_01_52, cmb_eng_02_52, cmb_eng_18_52, cmb_eng_03_52, cmb_eng_04_52, cmb_eng_05_52, cmb_eng_06_52, cmb_eng_07_52, cmb_eng_08_52, cmb_eng_09_52, cmb_eng_10_52, cmb_eng_11_52, cmb_eng_12_52, cmb_eng_13_52, cmb_eng_14_52, cmb_eng_15_52, cmb_eng_16_52);
            SetComboEvents(cmb_eng_09_01, cmb_eng_09_02, cmb_eng_09_03, cmb_eng_09_04, cmb_eng_09_05, cmb_eng_09_06);
            SetComboEvents(cmb_drk_01_52, cmb_drk_02_52, cmb_drk_03_52, cmb_drk_04_52, cmb_drk_05_52, cmb_drk_06_52, cmb_drk_07_52, cmb_drk_08_52, cmb_drk_09_52, cmb_drk_10_52, cmb_drk_11_52, cmb_drk_12_52, cmb_drk_13_52, cmb_drk_14_52, cmb_drk_15_52, cmb_drk_16_52, cmb_drk_17_52, cmb_drk_18_52, cmb_drk_19_52);
            SetComboEvents(cmb_ssa_01_52, cmb_anz_01_52, cmb_anz_02_52, cmb_anz_03_52, cmb_anz_00_52, cmb_anz_04_52, cmb_anz_05_52, cmb_anz_06_52, cmb_anx_99_52);
            SetComboEvents(cmb_sti_01_52, cmb_sti_02_52, cmb_sti_03_52, cmb_sti_04_52, cmb_sti_05_52, cmb_sti_06_52, cmb_sti_07_52, cmb_sti_08_52, cmb_sti_09_52, cmb_sti_10_52, cmb_sti_11_52, cmb_sti_12_52, cmb_sti_00_52);
            SetComboEvents(cmb_sok_01_52, cmb_sok_02_52, cmb_sok_03_52, cmb_sok_04_52, cmb_sok_05_52, cmb_sok_06_52, cmb_sok_07_52, cmb_sok_00_52);
            SetComboEvents(cmb_sei_01_52, cmb_sei_02_52, cmb_sei_03_52, cmb_sei_00_52, cmb_kst_01_52, cmb_kst_02_52, cmb_kst_00_52, cmb_gas_01_52);

            // 判定ボタン
            SetButtonEvents(btn_eng_01_01, btn_eng_01_02, btn_eng_01_03, btn_eng_01_04, btn_eng_01_05, btn_eng_01_06, btn_eng_01_07, btn_eng_02_01, btn_eng_02_02, btn_eng_02_03, btn_eng_02_04, btn_eng_02_05, btn_eng_18_01, btn_eng_18_02, btn_eng_18_03);
            SetButtonEvents(btn_eng_03_01, btn_eng_03_02, btn_eng_03_03, btn_eng_03_04, btn_eng_03_05, btn_eng_03_06, btn_eng_03_07, btn_eng_04_01, btn_eng_04_02, btn_eng_04_03, btn_eng_04_04, btn_eng_04_05, btn_eng_04_06, btn_eng_04_07, btn_eng_04_08);
            SetButtonEvents(btn_eng_05_01, btn_eng_05_02, btn_eng_05_03, btn_eng_06_02, btn_eng_07_01, btn_eng_07_02, btn_eng_08_01, btn_eng_08_02, btn_eng_09_01, btn_eng_09_03, btn_eng_09_04);
            SetButtonEvents(btn_eng_10_01, btn_eng_10_02, btn_eng_10_03, btn_eng_10_04, btn_eng_10_05, btn_eng_10_06, btn_eng_11_01, btn_eng_11_02, btn_eng_11_03, btn_eng_11_04, btn_eng_11_05, btn_eng_11_06, btn_eng_11_07, btn_eng_11_08);
            SetButtonEvents(btn_eng_12_01, btn_eng_12_02, btn_eng_12_03, btn_eng_12_04, btn_eng_12_05, btn_eng_12_07, btn_eng_13_01, btn_eng_13_02, btn_eng_13_03, btn_eng_13_04, btn_eng_13_05, btn_eng_13_06);
            SetButtonEvents(btn_eng_14_01, btn_eng_14_02, btn_eng_14_03, btn_eng_14_04, btn_eng_14_05, btn_eng_14_06, btn_eng_14_07, btn_eng_14_08, btn_eng_14_09, btn_eng_14_10, btn_eng_14_11, btn_eng_14_12, btn_eng_14_13, btn_eng_14_14, btn_eng_14_15, btn_eng_14_16, btn_eng_14_17, btn_eng_14_18, btn_eng_14_19, btn_eng_14_20, btn_eng_14_21);
            SetButtonEvents(btn_eng_15_01, btn_eng_15_02, btn_eng_15_03, btn_eng_15_04, btn_eng_15_05, btn_eng_15_06, btn_eng_15_07, btn_eng_15_08, btn_eng_15_09, btn_eng_16_01, btn_eng_16_02, btn_eng_16_03, btn_eng_16_04, btn_eng_16_05, btn_eng_16_06, btn_eng_16_07, btn_eng_16_08, btn_eng_16_09, btn_eng_16_10);

            SetButtonEvents(btn_drk_01_01, btn_drk_01_02, btn_drk_01_15, btn_drk_01_16, btn_drk_01_17, btn_drk_02_01_ksh, btn_drk_02_02_ksh, btn_drk_02_01, btn_drk_02_02, btn_drk_02_03, btn_drk_02_04, btn_drk_02_05, btn_drk_02_06, btn_drk_02_07, btn_drk_02_08);
            SetButtonEvents(btn_drk_03_01, btn_drk_03_02, btn_drk_03_03, btn_drk_03_04, btn_drk_04_01, btn_drk_04_02, btn_drk_04_03, btn_drk_04_04, btn_drk_04_05, btn_drk_04_06, btn_drk_04_07, btn_drk_04_08, btn_drk_04_09, btn_drk_04_10, btn_drk_04_11);
            SetButtonEvents(btn_drk_05_01_ksh, btn_drk_05_02_ksh, btn_drk_05_01, btn_drk_05_02, btn_drk_05_03, btn_drk_05_04, btn_drk_05_05, btn_drk_05_06, btn_drk_05_07, btn_drk_05_08);
            SetButtonEvents(btn_drk_06_01, btn_drk_06_02, btn_drk_06_03, btn_drk_06_04, btn_drk_06_05, btn_drk_06_06, btn_drk_06_07, btn_drk_06_08, btn_drk_06_09, btn_drk_06_10, btn_drk_06_11);
            SetButtonEvents(btn_drk_07_01_ksh, btn_drk_07_02_ksh, btn_drk_07_01, btn_drk_07_02, btn_drk_07_03, btn_drk_07_04, btn_drk_07_05, btn_drk_08_01_ksh, btn_drk_08_02_ksh, btn_drk_08_03_ksh, btn_drk_08_01, btn_drk_08_02, btn_drk_08_03, btn_drk_08_04, btn_drk_08_05, btn_drk_08_06, btn_drk_08_07);
            SetButtonEvents(btn_drk_09_01_ksh, btn_drk_09_02_ksh, btn_drk_09_01, btn_drk_09_02, btn_drk_09_03, btn_drk_09_04, btn_drk_09_05, btn_drk_09_06, btn_drk_09_07, btn_drk_10_01, btn_drk_10_02, btn_drk_10_03, btn_drk_10_04, btn_drk_10_05, btn_drk_10_06, btn_drk_10_07, btn_drk_10_08);
            SetButtonEvents(btn_drk_11_01, btn_drk_11_02, btn_drk_11_03, btn_drk_11_04, btn_drk_11_05, btn_drk_11_06, btn_drk_11_07, btn_drk_12_01, btn_drk_12_02, btn_drk_12_03, btn_drk_13_01, btn_drk_13_02, btn_drk_13_03, btn_drk_13_04, btn_drk_13_05, btn_drk_13_06, btn_drk_13_07, btn_drk_13_08);
            SetButtonEvents(btn_drk_14_01_ksh, btn_drk_14_02_ksh, btn_drk_14_01, btn_drk_14_02, btn_drk_14_03, btn_drk_14_04, btn_drk_14_05, btn_drk_14_06);
            SetButtonEvents(btn_drk_15_01_ksh, btn_drk_15_02_ksh, btn_drk_15_03_ksh, btn_drk_15_04_ksh, btn_drk_15_01, btn_drk_15_02, btn_drk_15_03, btn_drk_15_04, btn_drk_15_05, btn_drk_15_06, btn_drk_15_07, btn_drk_15_08, btn_drk_15_09, btn_drk_15_10, btn_drk_15_11, btn_drk_15_12, btn_drk_15_13, btn_drk_15_14, btn_drk_15_15, btn_drk_15_16);
            SetButtonEvents(btn_drk_16_01, btn_drk_16_02, btn_drk_16_03, btn_drk_16_09, btn_drk_16_10, btn_drk_17_01, btn_drk_17_09, btn_drk_17_10);
            SetButtonEvents(btn_drk_18_01_ksh, btn_drk_18_02_ksh, btn_drk_18_03, btn_drk_18_04, btn_drk_18_05, btn_drk_18_06, btn_drk_18_07, btn_drk_18_09, btn_drk_18_10, btn_drk_19_01_ksh, btn_drk_19_02_ksh, btn_drk_19_03, btn_drk_19_04, btn_drk_19_05, btn_drk_19_06, btn_drk_19_07, btn_drk_19_08, btn_drk_19_09, btn_drk_19_10);

            SetButtonEvents(btn_ssa_01_01_ksh, btn_ssa_01_02_ksh, btn_ssa_01_03_ksh, btn_ssa_01_01, btn_ssa_01_02, btn_ssa_01_03, btn_ssa_01_04);

            SetButtonEvents(btn_anz_01_01, btn_anz_01_02, btn_anz_01_03, btn_anz_01_04, btn_anz_01_05, btn_anz_01_06, btn_anz_01_07, btn_anz_01_08, btn_anz_01_09, btn_anz_01_10, btn_anz_01_11);
            SetButtonEvents(btn_anz_02_01, btn_anz_02_02, btn_anz_02_03, btn_anz_02_04, btn_anz_02_05, btn_anz_02_06, btn_anz_02_07, btn_anz_02_08, btn_anz_02_09, btn_anz_02_10, btn_anz_02_11, btn_anz_02_12, btn_anz_02_13, btn_anz_02_14);
            SetButtonEvents(btn_anz_03_01_ksh, btn_anz_03_02_ksh, btn_anz_03_01, btn_anz_03_02, btn_anz_03_03, btn_anz_03_04, btn_anz_03_05, btn_anz_03_06, btn_anz_03_07, btn_anz_04_01, btn_anz_04_02, btn_anz_04_03, btn_anz_04_04, btn_anz_04_05, btn_anz_04_06, btn_anz_04_07, btn_anz_04_08);
            SetButtonEvents(btn_anz_05_01, btn_anz_05_02, btn_anz_05_03, btn_anz_05_04, btn_anz_05_05, btn_anz_05_06, btn_anz_06_01_ksh, btn_anz_06_02_ksh, btn_anz_06_01, btn_anz_06_02, btn_anz_06_03, btn_anz_06_04, btn_anz_06_05);

            SetButtonEvents(btn_sti_01_01_ksh, btn_sti_01_02_ksh, btn_sti_01_01, btn_sti_01_02, btn_sti_01_03, btn_sti_01_04, btn_sti_01_05, btn_sti_01_06, btn_sti_01_07);
            SetButtonEvents(btn_sti_02_01_ksh, btn_sti_02_02_ksh, btn_sti_02_03_ksh, btn_sti_02_04_ksh, btn_sti_02_01, btn_sti_02_02, btn_sti_02_03, btn_sti_02_04, btn_sti_02_05, btn_sti_02_06, btn_sti_02_07, btn_sti_02_08, btn_sti_02_09, btn_sti_02_10, btn_sti_02_11, btn_sti_02_12, btn_sti_02_13);
            SetButtonEvents(btn_sti_03_01_ksh, btn_sti_03_02_ksh, btn_sti_03_01, btn_sti_03_02, btn_sti_03_03, btn_sti_03_04, btn_sti_03_05, btn_sti_03_06, btn_sti_03_07, btn_sti_03_08, btn_sti_03_09, btn_sti_03_10, btn_sti_03_11, btn_sti_03_12, btn_sti_03_13);
            SetButtonEvents(btn_sti_04_01, btn_sti_04_02, btn_sti_04_03, btn_sti_04_04, btn_sti_04_05, btn_sti_04_06, btn_sti_04_07, btn_sti_04_08, btn_sti_04_09, btn_sti_04_10, btn_sti_05_01, btn_sti_05_02, btn_sti_05_03);
            SetButtonEvents(btn_sti_06_01, btn_sti_06_02, btn_sti_06_03, btn_sti_06_05, btn_sti_06_06, btn_sti_07_01, btn_sti_07_02, btn_sti_07_03, btn_sti_07_04, btn_sti_07_05, btn_sti_07_06);
            SetButtonEvents(btn_sti_08_01_ksh, btn_sti_08_02_ksh, btn_sti_08_01, btn_sti_08_02, btn_sti_08_03, btn_sti_08_04, btn_sti_09_01, btn_sti_09_02, btn_sti_09_04);
            SetButtonEvents(btn_sti_10_01_ksh, btn_sti_10_02_ksh, btn_sti_10_03_ksh, btn_sti_10_04, btn_sti_10_05, btn_sti_10_06, btn_sti_10_07, btn_sti_10_08, btn_sti_10_09, btn_sti_10_10, btn_sti_11_01, btn_sti_11_08, btn_sti_11_09, btn_sti_11_10);
            SetButtonEvents(btn_sti_12_01_ksh, btn_sti_12_02_ksh, btn_sti_12_01, btn_sti_12_02, btn_sti_12_03, btn_sti_12_04);

            SetButtonEvents(btn_sok_01_01_ksh, btn_sok_01_02_ksh, btn_sok_01_03, btn_sok_01_04, btn_sok_01_05, btn_sok_01_06, btn_sok_01_07, btn_sok_01_08, btn_sok_01_09, btn_sok_01_10, btn_sok_01_11, btn_sok_01_12, btn_sok_01_13, btn_sok_01_14, btn_sok_01_15);
            SetButtonEvents(btn_sok_02_01_ksh, btn_sok_02_02_ksh, btn_sok_02_03, btn_sok_02_04, btn_sok_02_05, btn_sok_02_06, btn_sok_02_07, btn_sok_02_08, btn_sok_02_09, btn_sok_02_10, btn_sok_02_11, btn_sok_02_12, btn_sok_02_13, btn_sok_02_14, btn_sok_02_15);
            SetButtonEvents(btn_sok_03_01, btn_sok_03_02, btn_sok_03_03, btn_sok_03_04, btn_sok_03_05, btn_sok_03_06, btn_sok_03_07, btn_sok_03_08, btn_sok_03_09, btn_sok_03_10, btn_sok_03_11, btn_sok_03_12, btn_sok_03_13, btn_sok_03_14, btn_sok_03_15);
            SetButtonEvents(btn_sok_04_01, btn_sok_04_02, btn_sok_04_03, btn_sok_04_04, btn_sok_04_05, btn_sok_04_06, btn_sok_04_07, btn_sok_04_08, btn_sok_04_09, btn_sok_05_01, btn_sok_05_02, btn_sok_05_03, btn_sok_05_04, btn_sok_05_05, btn_sok_05_06, btn_sok_05_07, btn_sok_05_08, btn_sok_05_09);
            SetButtonEvents(btn_sok_06_01_ksh, btn_sok_06_02_ksh, btn_sok_06_03_ksh, btn_sok_06_01, btn_sok_06_02, btn_sok_06_03, btn_sok_06_04, btn_sok_06_05, btn_sok_06_06, btn_sok_06_07, btn_sok_06_08);
            SetButtonEvents(btn_sok_07_01_ksh, btn_sok_07_02_ksh, btn_sok_07_01, btn_sok_07_02, btn_sok_07_03, btn_sok_07_04, btn_sok_07_05, btn_sok_07_06);

            SetButtonEvents(btn_sei_01_01, btn_sei_01_02, btn_sei_01_03, btn_sei_01_04, btn_sei_02_01, btn_sei_02_06, btn_sei_02_07, btn_sei_03_01_ksh, btn_sei_03_02_ksh, btn_sei_03_03, btn_sei_03_04, btn_sei_03_05, btn_sei_03_06, btn_sei_03_07);
            SetButtonEvents(btn_kst_01_01, btn_kst_01_02, btn_kst_01_03, btn_kst_01_04, btn_kst_01_05, btn_kst_01_06, btn_kst_02_01, btn_kst_02_02, btn_kst_02_03, btn_kst_02_04, btn_kst_02_05);
            SetButtonEvents(btn_gas_01_01, btn_gas_01_02, btn_gas_01_03, btn_gas_01_04, btn_gas_01_05, btn_gas_01_06, btn_gas_01_07, btn_gas_01_08, btn_gas_01_09, btn_gas_01_10);

            // 画面部品の名前・登録・配置
            InitializeView();
            // 簡易配置
            Sheet_Layout.Root(RootGrid);
        }

        // タブの追加
        private void AddTab(WC.TabItem tab, WC.ScrollViewer scroll, WC.Grid grid)
        {
            // Builds the nesting TabItem > ScrollViewer > Grid for one tab.
            scroll.Content = grid;
            tab.Content = scroll;
            // Items.Add appends, so the order of the AddTab calls fixes each tab's index, from 0
            // for grd_hyo to 11 for grd_khn.
            tbc_0001.Items.Add(tab);
        }

        // 種別のラジオボタン（2個）の追加
        private void AddTypeRadios(WC.StackPanel panel)
        {
            // Exactly two radios per panel. InitializeView later casts Children[0] and Children[1]
            // to RadioButton and sets their captions, so this must run first, and with fewer than
            // two children that indexing would throw.
            for (int i = 0; i < 2; i++)
            {
                // No GroupName is set, so the radios group by their parent panel.
                var radio = new WC.RadioButton();
                // Each radio shares Check_EngType with chk_0004, so that handler is reached from
                // four radios and one checkbox.
                radio.Click += Check_EngType;
                // Children are kept in creation order. The first radio becomes ディーゼル in
                // stp_elecControl and 1 in stp_selective; the second becomes ハイブリッド or 2.
                panel.Children.Add(radio);
            }
        }

        // タッチ・マウス操作のイベント設定
        private void SetGridEvents(params WC.Grid[] grids)
        {
            // Called once, with RootGrid, grd_hyo and grd_eng.
            foreach (var grid in grids)
            {
                grid.StylusDown += RootGrid_StylusDown;
                grid.TouchDown += RootGrid_TouchDown;
                // MouseDown bubbles, and grd_hyo and grd_eng sit inside RootGrid, so a press
                // inside them raises RootGrid_MouseDown on the inner grid and again on RootGrid
                // unless the first call marks it Handled. WPF also promotes stylus and touch input
                // to mouse events, so a single tap can reach more than one of these handlers.
                grid.MouseDown += RootGrid_MouseDown;
            }
        }

        // 入力欄のイベント設定
        private void SetTextEvents(params WC.TextBox[] boxes)
        {
            // Used for the cover-page, eng, _00-area and jgy text boxes; each box gets the same
            // three handlers.
            foreach (var box in boxes)
            {
                box.KeyUp += Txt_KeyUp;
                box.LostFocus += Txt_LostFocus;
                // TextChanged fires for every change, including text set from code, while KeyUp
                // follows only a key release on the keyboard.
                box.TextChanged += Txt_TextChanged;
            }
        }

        // 該当・非該当チェックのイベント設定
        private void SetCheckEvents(params WC.CheckBox[] checks)
        {
            foreach (var check in checks)
            {
                // Click is used rather than Checked, so setting IsChecked from code does not reach
                // Chk_Checked3.
                check.Click += Chk_Checked3;
            }
        }

        // グループチェックのイベント設定
        private void SetGroupCheckEvents(params WC.CheckBox[] checks)
        {
            foreach (var check in checks)
            {
                // Checked and Unchecked both route to grp_checked, so it runs for changes made by
                // the user and by code alike.
                check.Checked += grp_checked;
                check.Unchecked += grp_checked;
            }
        }

        // コンボボックスのイベント設定
        private void SetComboEvents(params WC.ComboBox[] combos)
        {
            foreach (var combo in combos)
            {
                // Only SelectionChanged is attached here; Kaishu_Items adds DropDownClosed to the
                // Kaishu boxes separately.
                combo.SelectionChanged += Cmb_SelectionChanged;
            }
        }

        // 判定ボタンのイベント設定
        private void SetButtonEvents(params WC.Button[] buttons)
        {
            foreach (var button in buttons)
            {
                // Button_Click is shared by every check button passed in. The _50 and _51 buttons
                // and btn_eng_19_01 are never passed here.
                button.Click += Button_Click;
            }
        }

        // 点検ボタンの配置（内容はグリッド＞ラベル（項番））
        private WC.Button PutBtn(WC.Panel parent, string name, WC.Button btn)
        {
            // Put places the button on the given parent under the given name; PutBtn then replaces
            // the button's Content with a Grid holding a single Label.
            Put(this, parent, name, btn);
            var grd = new WC.Grid();
            // Index 11 is the first character after the section code and item number. In
            // btn_eng_01_03, characters 0 to 10 are btn_eng_01_, so the label is 03. In
            // btn_drk_15_04_ksh the _ksh suffix falls outside the two characters, so the label is
            // 04. A name shorter than 13 characters would throw ArgumentOutOfRangeException.
            grd.Children.Add(new WC.Label { Content = name.Substring(11, 2) });
            // The new Grid replaces any earlier Content, so a caption set on the button before
            // this call is lost.
            btn.Content = grd;
            // Returns the same button, which lets PutBtn be used inside another expression.
            return btn;
        }

        // 改修コンボボックスのエラーID（作成順の番号）
        private int cmb_no = 0;

        // 改修コンボボックスの設定（選択肢はKaishu、タグはエラーID）
        private WC.ComboBox Kaishu_Items(WC.ComboBox cmb)
        {
            // Every Kaishu box shares the one Kaishu collection as its ItemsSource.
            cmb.ItemsSource = Kaishu;
            cmb.DisplayMemberPath = "Value";
            // Value is displayed and Key becomes SelectedValue, so Kaishu items are expected to
            // have Key and Value properties.
            cmb.SelectedValuePath = "Key";
            // Pre-increment, so the first box set up gets Tag 1, not 0. The counter is never
            // reset: numbers continue across all tabs, and inserting a new box shifts every later
            // box's number up by one.
            cmb.Tag = ++cmb_no;
            // Adds DropDownClosed on top of the SelectionChanged handler that SetComboEvents
            // attaches to the same boxes.
            cmb.DropDownClosed += cmb_DropDownClosed;
            // Returning the box lets the call wrap Named(...) or Put(...) inline.
            return cmb;
        }

        /// <summary>
        /// 画面部品の名前・登録・配置（宣言済みの部品をタブのグリッドに置く）
        /// </summary>
        private void InitializeView()
        {
            // A fresh NameScope is attached to the window before any Named or Put call, and each
            // of those calls receives this window as its first argument.
            NameScope.SetNameScope(this, new NameScope());

            // タブ構成
            Named(this, "RootGrid", RootGrid);
            // The layout containers use Named rather than Put, because the tree they form was
            // already assembled by InitializeComponent and AddTab.
            Named(this, "tbc_0001", tbc_0001);
            Named(this, "tbi_0000", tbi_0000);
            Named(this, "tbi_0001", tbi_0001);
            Named(this, "tbi_0002", tbi_0002);
            Named(this, "tbi_0003", tbi_0003);
            Named(this, "tbi_0004", tbi_0004);
            Named(this, "tbi_0005", tbi_0005);
            Named(this, "tbi_0006", tbi_0006);
            Named(this, "tbi_0007", tbi_0007);
            Named(this, "tbi_0008", tbi_0008);
            Named(this, "tbi_0009", tbi_0009);
            Named(this, "tbi_0010", tbi_0010);
            Named(this, "tbi_0011", tbi_0011);
            // Scroll viewers follow the same 0000 to 0011 numbering as the tabs.
            Named(this, "scroll_0000", scroll_0000);
            Named(this, "scroll_0001", scroll_0001);
            Named(this, "scroll_0002", scroll_0002);
            Named(this, "scroll_0003", scroll_0003);
            Named(this, "scroll_0004", scroll_0004);
            Named(this, "scroll_0005", scroll_0005);
            Named(this, "scroll_0006", scroll_0006);
            Named(this, "scroll_0007", scroll_0007);
            Named(this, "scroll_0008", scroll_0008);
            Named(this, "scroll_0009", scroll_0009);
            Named(this, "scroll_0010", scroll_0010);
            Named(this, "scroll_0011", scroll_0011);
            // Tab grids, named in tab order from grd_hyo to grd_khn.
            Named(this, "grd_hyo", grd_hyo);
            Named(this, "grd_eng", grd_eng);
            Named(this, "grd_drk", grd_drk);
            Named(this, "grd_ssa", grd_ssa);
            Named(this, "grd_anz", grd_anz);
            Named(this, "grd_sti", grd_sti);
            Named(this, "grd_sok", grd_sok);
            Named(this, "grd_sei", grd_sei);
            Named(this, "grd_kst", grd_kst);
            Named(this, "grd_gas", grd_gas);
            Named(this, "grd_jgy", grd_jgy);
            Named(this, "grd_khn", grd_khn);

            // 印刷・一時保存・戻る
            Put(this, RootGrid, "btn_back", btn_back).Content = "タイトルに戻る";
            // The error label is placed directly on RootGrid with the other window-wide parts.
            Put(this, RootGrid, "lbl_errmessage", lbl_errmessage);
            // Captioned as a temporary save, yet it shares Button4_Click with btn_print03.
            Put(this, RootGrid, "btn_print04", btn_print04).Content = "一時保存";
            // Captioned as the provisional record sheet; it shares Button_Err_Click with
            // btn_print01 on the khn tab.
            Put(this, RootGrid, "btn_print02", btn_print02).Content = "検査記録表（仮）";

            // 表紙
            Put(this, grd_hyo, "btn_print03", btn_print03).Content = "表題部出力";
            // Import button on the cover tab, handled by Button5_Click.
            Put(this, grd_hyo, "btn_inpurt01", btn_inpurt01).Content = "表題部取込";
            // On these cover-page text boxes the Tag is an int; txt_hyo_01_01 gets 30.
            Put(this, grd_hyo, "txt_hyo_01_01", txt_hyo_01_01).Tag = 30;
            Put(this, grd_hyo, "txt_hyo_01_02", txt_hyo_01_02).Tag = 10;
            Put(this, grd_hyo, "txt_hyo_01_03", txt_hyo_01_03).Tag = 20;
            Put(this, grd_hyo, "txt_hyo_01_06", txt_hyo_01_06).Tag = 50;
            Put(this, grd_hyo, "txt_hyo_01_07", txt_hyo_01_07).Tag = 20;
            Put(this, grd_hyo, "txt_hyo_01_08", txt_hyo_01_08).Tag = 50;
            // txt_hyo_01_09, _11, _12, _13, _20 and _22 are placed without a Tag, so theirs stays
            // null. CreateReport03 still copies _09, _11, _12, _13 and _22 into the summary sheet.
            Put(this, grd_hyo, "txt_hyo_01_09", txt_hyo_01_09);
            Put(this, grd_hyo, "txt_hyo_01_11", txt_hyo_01_11);
            Put(this, grd_hyo, "txt_hyo_01_12", txt_hyo_01_12);
            Put(this, grd_hyo, "txt_hyo_01_13", txt_hyo_01_13);
            Put(this, grd_hyo, "txt_hyo_01_14", txt_hyo_01_14).Tag = 50;
            Put(this, grd_hyo, "txt_hyo_01_15", txt_hyo_01_15).Tag = 20;
            // txt_hyo_01_16 has the smallest Tag on the tab, 5.
            Put(this, grd_hyo, "txt_hyo_01_16", txt_hyo_01_16).Tag = 5;
            Put(this, grd_hyo, "txt_hyo_01_17", txt_hyo_01_17).Tag = 10;
            Put(this, grd_hyo, "txt_hyo_01_20", txt_hyo_01_20);
            Put(this, grd_hyo, "txt_hyo_01_22", txt_hyo_01_22);
            // The date text box is placed before its picker on this tab; on the khn tab the order
            // is reversed.
            Put(this, grd_hyo, "txt_hyo_01_01_dtp", txt_hyo_01_01_dtp);
            Put(this, grd_hyo, "dtp_hyo_01_01", dtp_hyo_01_01);
            Put(this, grd_hyo, "chk_hyo_01_02", chk_hyo_01_02);
            Put(this, grd_hyo, "chk_hyo_01_07", chk_hyo_01_07);
            Put(this, grd_hyo, "chk_hyo_01_16", chk_hyo_01_16);
            Put(this, grd_hyo, "lbl_hyo_01_14", lbl_hyo_01_14);
            Put(this, grd_hyo, "lbl_hyo_01_20", lbl_hyo_01_20);
            Put(this, grd_hyo, "lbl_hyo_01_21", lbl_hyo_01_21);
            // ItemsSource is set on the box that Put returns; the display and value paths are set
            // on the next two lines.
            Put(this, grd_hyo, "cmb_hyo_01_21", cmb_hyo_01_21).ItemsSource = Shibu;
            cmb_hyo_01_21.DisplayMemberPath = "Value";
            cmb_hyo_01_21.SelectedValuePath = "Key";

            // eng
            // 01
            Put(this, grd_eng, "chk_eng_01_11", chk_eng_01_11);
            // Each item starts with its _11 and _00 checkboxes placed directly on the tab grid.
            Put(this, grd_eng, "chk_eng_01_00", chk_eng_01_00);
            // Named returns the inner grid, so it can become the border's Child in the same
            // statement; the buttons below are then put into that inner grid.
            Put(this, grd_eng, "grd_eng_01_01_border", grd_eng_01_01_border).Child = Named(this, "grd_eng_01_01", grd_eng_01_01);
            // btn_eng_01_01 to _04 form the first half and show labels 01 to 04.
            PutBtn(grd_eng_01_01, "btn_eng_01_01", btn_eng_01_01);
            PutBtn(grd_eng_01_01, "btn_eng_01_02", btn_eng_01_02);
            PutBtn(grd_eng_01_01, "btn_eng_01_03", btn_eng_01_03);
            PutBtn(grd_eng_01_01, "btn_eng_01_04", btn_eng_01_04);
            // Second half of item 01: buttons 05 to 07.
            Put(this, grd_eng, "grd_eng_01_02_border", grd_eng_01_02_border).Child = Named(this, "grd_eng_01_02", grd_eng_01_02);
            PutBtn(grd_eng_01_02, "btn_eng_01_05", btn_eng_01_05);
            PutBtn(grd_eng_01_02, "btn_eng_01_06", btn_eng_01_06);
            PutBtn(grd_eng_01_02, "btn_eng_01_07", btn_eng_01_07);
            // The _50 and _51 buttons go on grd_eng itself, outside both borders, and PutBtn
            // labels them 50 and 51.
            PutBtn(grd_eng, "btn_eng_01_50", btn_eng_01_50);
            PutBtn(grd_eng, "btn_eng_01_51", btn_eng_01_51);
            // Kaishu_Items gives this box Tag 1, the first value of cmb_no.
            Put(this, grd_eng, "cmb_eng_01_52_border", cmb_eng_01_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_01_52", cmb_eng_01_52));
            // 02
            Put(this, grd_eng, "chk_eng_02_11", chk_eng_02_11);
            Put(this, grd_eng, "chk_eng_02_00", chk_eng_02_00);
            // Item 02 puts three buttons in the first grid and two in the second.
            Put(this, grd_eng, "grd_eng_02_01_border", grd_eng_02_01_border).Child = Named(this, "grd_eng_02_01", grd_eng_02_01);
            PutBtn(grd_eng_02_01, "btn_eng_02_01", btn_eng_02_01);
            PutBtn(grd_eng_02_01, "btn_eng_02_02", btn_eng_02_02);
            PutBtn(grd_eng_02_01, "btn_eng_02_03", btn_eng_02_03);
            Put(this, grd_eng, "grd_eng_02_02_border", grd_eng_02_02_border).Child = Named(this, "grd_eng_02_02", grd_eng_02_02);
            PutBtn(grd_eng_02_02, "btn_eng_02_04", btn_eng_02_04);
            PutBtn(grd_eng_02_02, "btn_eng_02_05", btn_eng_02_05);
            PutBtn(grd_eng, "btn_eng_02_50", btn_eng_02_50);
            PutBtn(grd_eng, "btn_eng_02_51", btn_eng_02_51);
            // Tag 2.
            Put(this, grd_eng, "cmb_eng_02_52_border", cmb_eng_02_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_02_52", cmb_eng_02_52));
            // 18
            Put(this, grd_eng, "chk_eng_18_11", chk_eng_18_11);
            Put(this, grd_eng, "chk_eng_18_00", chk_eng_18_00);
            Put(this, grd_eng, "grd_eng_18_01_border", grd_eng_18_01_border).Child = Named(this, "grd_eng_18_01", grd_eng_18_01);
            // Item 18 puts its two text boxes ahead of its buttons in the first grid.
            Put(this, grd_eng_18_01, "txt_eng_18_01", txt_eng_18_01);
            Put(this, grd_eng_18_01, "txt_eng_18_02", txt_eng_18_02);
            PutBtn(grd_eng_18_01, "btn_eng_18_01", btn_eng_18_01);
            PutBtn(grd_eng_18_01, "btn_eng_18_02", btn_eng_18_02);
            // The second half of item 18 holds only btn_eng_18_03.
            Put(this, grd_eng, "grd_eng_18_02_border", grd_eng_18_02_border).Child = Named(this, "grd_eng_18_02", grd_eng_18_02);
            PutBtn(grd_eng_18_02, "btn_eng_18_03", btn_eng_18_03);
            PutBtn(grd_eng, "btn_eng_18_50", btn_eng_18_50);
            PutBtn(grd_eng, "btn_eng_18_51", btn_eng_18_51);
            // Item 18 is placed third, so it gets Tag 3 even though its number is 18.
            Put(this, grd_eng, "cmb_eng_18_52_border", cmb_eng_18_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_18_52", cmb_eng_18_52));
            // 03
            Put(this, grd_eng, "chk_eng_03_11", chk_eng_03_11);
            Put(this, grd_eng, "chk_eng_03_00", chk_eng_03_00);
            // Item 03 has 01 to 04 in the first half and 05 to 07 in the second.
            Put(this, grd_eng, "grd_eng_03_01_border", grd_eng_03_01_border).Child = Named(this, "grd_eng_03_01", grd_eng_03_01);
            PutBtn(grd_eng_03_01, "btn_eng_03_01", btn_eng_03_01);
            PutBtn(grd_eng_03_01, "btn_eng_03_02", btn_eng_03_02);
            PutBtn(grd_eng_03_01, "btn_eng_03_03", btn_eng_03_03);
            PutBtn(grd_eng_03_01, "btn_eng_03_04", btn_eng_03_04);
            Put(this, grd_eng, "grd_eng_03_02_border", grd_eng_03_02_border).Child = Named(this, "grd_eng_03_02", grd_eng_03_02);
            PutBtn(grd_eng_03_02, "btn_eng_03_05", btn_eng_03_05);
            PutBtn(grd_eng_03_02, "btn_eng_03_06", btn_eng_03_06);
            PutBtn(grd_eng_03_02, "btn_eng_03_07", btn_eng_03_07);
            PutBtn(grd_eng, "btn_eng_03_50", btn_eng_03_50);
            PutBtn(grd_eng, "btn_eng_03_51", btn_eng_03_51);
            // Tag 4.
            Put(this, grd_eng, "cmb_eng_03_52_border", cmb_eng_03_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_03_52", cmb_eng_03_52));
            // 04
            Put(this, grd_eng, "chk_eng_04_11", chk_eng_04_11);
            Put(this, grd_eng, "chk_eng_04_00", chk_eng_04_00);
            // Item 04 has four buttons in each half.
            Put(this, grd_eng, "grd_eng_04_01_border", grd_eng_04_01_border).Child = Named(this, "grd_eng_04_01", grd_eng_04_01);
            PutBtn(grd_eng_04_01, "btn_eng_04_01", btn_eng_04_01);
            PutBtn(grd_eng_04_01, "btn_eng_04_02", btn_eng_04_02);
            PutBtn(grd_eng_04_01, "btn_eng_04_03", btn_eng_04_03);
            PutBtn(grd_eng_04_01, "btn_eng_04_04", btn_eng_04_04);
            Put(this, grd_eng, "grd_eng_04_02_border", grd_eng_04_02_border).Child = Named(this, "grd_eng_04_02", grd_eng_04_02);
            PutBtn(grd_eng_04_02, "btn_eng_04_05", btn_eng_04_05);
            PutBtn(grd_eng_04_02, "btn_eng_04_06", btn_eng_04_06);
            PutBtn(grd_eng_04_02, "btn_eng_04_07", btn_eng_04_07);
            PutBtn(grd_eng_04_02, "btn_eng_04_08", btn_eng_04_08);
            PutBtn(grd_eng, "btn_eng_04_50", btn_eng_04_50);
            PutBtn(grd_eng, "btn_eng_04_51", btn_eng_04_51);
            // Tag 5.
            Put(this, grd_eng, "cmb_eng_04_52_border", cmb_eng_04_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_04_52", cmb_eng_04_52));
            // 05
            Put(this, grd_eng, "chk_eng_05_11", chk_eng_05_11);
            Put(this, grd_eng, "chk_eng_05_00", chk_eng_05_00);
            // Item 05 has two buttons, then one.
            Put(this, grd_eng, "grd_eng_05_01_border", grd_eng_05_01_border).Child = Named(this, "grd_eng_05_01", grd_eng_05_01);
            PutBtn(grd_eng_05_01, "btn_eng_05_01", btn_eng_05_01);
            PutBtn(grd_eng_05_01, "btn_eng_05_02", btn_eng_05_02);
            Put(this, grd_eng, "grd_eng_05_02_border", grd_eng_05_02_border).Child = Named(this, "grd_eng_05_02", grd_eng_05_02);
            PutBtn(grd_eng_05_02, "btn_eng_05_03", btn_eng_05_03);
            PutBtn(grd_eng, "btn_eng_05_50", btn_eng_05_50);
            PutBtn(grd_eng, "btn_eng_05_51", btn_eng_05_51);
            // Tag 6; item 05 is the last eng item placed before the type selectors.
            Put(this, grd_eng, "cmb_eng_05_52_border", cmb_eng_05_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_05_52", cmb_eng_05_52));
            // 型式・種別
            Put(this, grd_eng, "stp_selective_border", stp_selective_border).Child = Named(this, "stp_selective", stp_selective);
            // Like stp_selective just before it, the electric-control panel is wrapped in a border
            // placed on grd_eng after item 05.
            Put(this, grd_eng, "stp_elecControl_border", stp_elecControl_border).Child = Named(this, "stp_elecControl", stp_elecControl);
            // chk_eng_0003 and chk_0004 are placed together with their images; their Click
            // handlers were attached in InitializeComponent.
            Put(this, grd_eng, "chk_eng_0003", chk_eng_0003);
            Put(this, grd_eng, "img_eng_0003", img_eng_0003);
            Put(this, grd_eng, "chk_0004", chk_0004);
            Put(this, grd_eng, "img_eng_0002", img_eng_0002);
            // 項目8のダミーボタン（イベントなし）の枠・判定・改修欄（入力チェック対象外のため非表示）
            PutBtn(Put(this, grd_eng, "grd_eng_19_01", new WC.Grid()), "btn_eng_19_01", btn_eng_19_01);
            // The dummy grids are created here with no field. Put returns the first one, and
            // PutBtn uses it as the parent of btn_eng_19_01.
            Put(this, grd_eng, "grd_eng_19_02", new WC.Grid());
            // These collapsed buttons are new objects with no field, so they can be reached only
            // by name or by walking grd_eng's children.
            PutBtn(grd_eng, "btn_eng_19_50", new WC.Button { Visibility = Visibility.Collapsed });
            PutBtn(grd_eng, "btn_eng_19_51", new WC.Button { Visibility = Visibility.Collapsed });
            // This combo box skips Kaishu_Items, so it takes no number from cmb_no, and item 06
            // below still gets 7.
            Put(this, grd_eng, "cmb_eng_19_52", new WC.ComboBox { Visibility = Visibility.Collapsed });
            // 06
            Put(this, grd_eng, "chk_eng_06_11", chk_eng_06_11);
            Put(this, grd_eng, "chk_eng_06_00", chk_eng_06_00);
            Put(this, grd_eng, "grd_eng_06_01_border", grd_eng_06_01_border).Child = Named(this, "grd_eng_06_01", grd_eng_06_01);
            // Item 06 places its four text boxes and its one button in the first grid.
            Put(this, grd_eng_06_01, "txt_eng_06_01", txt_eng_06_01);
            Put(this, grd_eng_06_01, "txt_eng_06_02", txt_eng_06_02);
            Put(this, grd_eng_06_01, "txt_eng_06_03", txt_eng_06_03);
            Put(this, grd_eng_06_01, "txt_eng_06_04", txt_eng_06_04);
            PutBtn(grd_eng_06_01, "btn_eng_06_02", btn_eng_06_02);
            // The second grid of item 06 is created and left empty.
            Put(this, grd_eng, "grd_eng_06_02_border", grd_eng_06_02_border).Child = Named(this, "grd_eng_06_02", grd_eng_06_02);
            PutBtn(grd_eng, "btn_eng_06_50", btn_eng_06_50);
            PutBtn(grd_eng, "btn_eng_06_51", btn_eng_06_51);
            // Tag 7.
            Put(this, grd_eng, "cmb_eng_06_52_border", cmb_eng_06_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_06_52", cmb_eng_06_52));
            // 07
            Put(this, grd_eng, "chk_eng_07_11", chk_eng_07_11);
            Put(this, grd_eng, "chk_eng_07_00", chk_eng_07_00);
            Put(this, grd_eng, "grd_eng_07_01_border", grd_eng_07_01_border).Child = Named(this, "grd_eng_07_01", grd_eng_07_01);
            // Six text boxes for item 07 are placed before btn_eng_07_01.
            Put(this, grd_eng_07_01, "txt_eng_07_01", txt_eng_07_01);
            Put(this, grd_eng_07_01, "txt_eng_07_02", txt_eng_07_02);
            Put(this, grd_eng_07_01, "txt_eng_07_03", txt_eng_07_03);
            Put(this, grd_eng_07_01, "txt_eng_07_04", txt_eng_07_04);
            Put(this, grd_eng_07_01, "txt_eng_07_05", txt_eng_07_05);
            Put(this, grd_eng_07_01, "txt_eng_07_06", txt_eng_07_06);
            PutBtn(grd_eng_07_01, "btn_eng_07_01", btn_eng_07_01);
            Put(this, grd_eng, "grd_eng_07_02_border", grd_eng_07_02_border).Child = Named(this, "grd_eng_07_02", grd_eng_07_02);
            PutBtn(grd_eng_07_02, "btn_eng_07_02", btn_eng_07_02);
            PutBtn(grd_eng, "btn_eng_07_50", btn_eng_07_50);
            PutBtn(grd_eng, "btn_eng_07_51", btn_eng_07_51);
            // Tag 8.
            Put(this, grd_eng, "cmb_eng_07_52_border", cmb_eng_07_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_07_52", cmb_eng_07_52));
            // 08
            Put(this, grd_eng, "chk_eng_08_11", chk_eng_08_11);
            Put(this, grd_eng, "chk_eng_08_00", chk_eng_08_00);
            Put(this, grd_eng, "grd_eng_08_01_border", grd_eng_08_01_border).Child = Named(this, "grd_eng_08_01", grd_eng_08_01);
            // Item 08 repeats the item 07 layout.
            Put(this, grd_eng_08_01, "txt_eng_08_01", txt_eng_08_01);
            Put(this, grd_eng_08_01, "txt_eng_08_02", txt_eng_08_02);
            Put(this, grd_eng_08_01, "txt_eng_08_03", txt_eng_08_03);
            Put(this, grd_eng_08_01, "txt_eng_08_04", txt_eng_08_04);
            Put(this, grd_eng_08_01, "txt_eng_08_05", txt_eng_08_05);
            Put(this, grd_eng_08_01, "txt_eng_08_06", txt_eng_08_06);
            PutBtn(grd_eng_08_01, "btn_eng_08_01", btn_eng_08_01);
            Put(this, grd_eng, "grd_eng_08_02_border", grd_eng_08_02_border).Child = Named(this, "grd_eng_08_02", grd_eng_08_02);
            PutBtn(grd_eng_08_02, "btn_eng_08_02", btn_eng_08_02);
            PutBtn(grd_eng, "btn_eng_08_50", btn_eng_08_50);
            PutBtn(grd_eng, "btn_eng_08_51", btn_eng_08_51);
            // Tag 9.
            Put(this, grd_eng, "cmb_eng_08_52_border", cmb_eng_08_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_08_52", cmb_eng_08_52));
            // 09
            Put(this, grd_eng, "chk_eng_09_11", chk_eng_09_11);
            Put(this, grd_eng, "chk_eng_09_00", chk_eng_09_00);
            Put(this, grd_eng, "grd_eng_09_01_border", grd_eng_09_01_border).Child = Named(this, "grd_eng_09_01", grd_eng_09_01);
            // Item 09's first grid holds six combo boxes, placed without Kaishu_Items, followed by
            // buttons 01 and 03.
            Put(this, grd_eng_09_01, "cmb_eng_09_01", cmb_eng_09_01);
            Put(this, grd_eng_09_01, "cmb_eng_09_02", cmb_eng_09_02);
            Put(this, grd_eng_09_01, "cmb_eng_09_03", cmb_eng_09_03);
            Put(this, grd_eng_09_01, "cmb_eng_09_04", cmb_eng_09_04);
            Put(this, grd_eng_09_01, "cmb_eng_09_05", cmb_eng_09_05);
            Put(this, grd_eng_09_01, "cmb_eng_09_06", cmb_eng_09_06);
            PutBtn(grd_eng_09_01, "btn_eng_09_01", btn_eng_09_01);
            PutBtn(grd_eng_09_01, "btn_eng_09_03", btn_eng_09_03);
            Put(this, grd_eng, "grd_eng_09_02_border", grd_eng_09_02_border).Child = Named(this, "grd_eng_09_02", grd_eng_09_02);
            // Only btn_eng_09_04 goes in the second half of item 09.
            PutBtn(grd_eng_09_02, "btn_eng_09_04", btn_eng_09_04);
            PutBtn(grd_eng, "btn_eng_09_50", btn_eng_09_50);
            PutBtn(grd_eng, "btn_eng_09_51", btn_eng_09_51);
            // Tag 10.
            Put(this, grd_eng, "cmb_eng_09_52_border", cmb_eng_09_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_09_52", cmb_eng_09_52));
            // 10
            Put(this, grd_eng, "chk_eng_10_11", chk_eng_10_11);
            Put(this, grd_eng, "chk_eng_10_00", chk_eng_10_00);
            // Item 10 has 01 to 03, then 04 to 06.
            Put(this, grd_eng, "grd_eng_10_01_border", grd_eng_10_01_border).Child = Named(this, "grd_eng_10_01", grd_eng_10_01);
            PutBtn(grd_eng_10_01, "btn_eng_10_01", btn_eng_10_01);
            PutBtn(grd_eng_10_01, "btn_eng_10_02", btn_eng_10_02);
            PutBtn(grd_eng_10_01, "btn_eng_10_03", btn_eng_10_03);
            Put(this, grd_eng, "grd_eng_10_02_border", grd_eng_10_02_border).Child = Named(this, "grd_eng_10_02", grd_eng_10_02);
            PutBtn(grd_eng_10_02, "btn_eng_10_04", btn_eng_10_04);
            PutBtn(grd_eng_10_02, "btn_eng_10_05", btn_eng_10_05);
            PutBtn(grd_eng_10_02, "btn_eng_10_06", btn_eng_10_06);
            PutBtn(grd_eng, "btn_eng_10_50", btn_eng_10_50);
            PutBtn(grd_eng, "btn_eng_10_51", btn_eng_10_51);
            // Tag 11.
            Put(this, grd_eng, "cmb_eng_10_52_border", cmb_eng_10_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_10_52", cmb_eng_10_52));
            // 11
            Put(this, grd_eng, "chk_eng_11_11", chk_eng_11_11);
            Put(this, grd_eng, "chk_eng_11_00", chk_eng_11_00);
            // Item 11 has four buttons per half.
            Put(this, grd_eng, "grd_eng_11_01_border", grd_eng_11_01_border).Child = Named(this, "grd_eng_11_01", grd_eng_11_01);
            PutBtn(grd_eng_11_01, "btn_eng_11_01", btn_eng_11_01);
            PutBtn(grd_eng_11_01, "btn_eng_11_02", btn_eng_11_02);
            PutBtn(grd_eng_11_01, "btn_eng_11_03", btn_eng_11_03);
            PutBtn(grd_eng_11_01, "btn_eng_11_04", btn_eng_11_04);
            Put(this, grd_eng, "grd_eng_11_02_border", grd_eng_11_02_border).Child = Named(this, "grd_eng_11_02", grd_eng_11_02);
            PutBtn(grd_eng_11_02, "btn_eng_11_05", btn_eng_11_05);
            PutBtn(grd_eng_11_02, "btn_eng_11_06", btn_eng_11_06);
            PutBtn(grd_eng_11_02, "btn_eng_11_07", btn_eng_11_07);
            PutBtn(grd_eng_11_02, "btn_eng_11_08", btn_eng_11_08);
            PutBtn(grd_eng, "btn_eng_11_50", btn_eng_11_50);
            PutBtn(grd_eng, "btn_eng_11_51", btn_eng_11_51);
            // Tag 12.
            Put(this, grd_eng, "cmb_eng_11_52_border", cmb_eng_11_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_11_52", cmb_eng_11_52));
            // 12
            Put(this, grd_eng, "chk_eng_12_11", chk_eng_12_11);
            Put(this, grd_eng, "chk_eng_12_00", chk_eng_12_00);
            Put(this, grd_eng, "grd_eng_12_01_border", grd_eng_12_01_border).Child = Named(this, "grd_eng_12_01", grd_eng_12_01);
            // This Tag is a comma-separated string of button names, not a number. The names match
            // the three buttons placed just after it in the same grid, so renaming one of those
            // buttons means editing this string as well.
            Put(this, grd_eng_12_01, "chk_eng_12_01", chk_eng_12_01).Tag = "btn_eng_12_01,btn_eng_12_02,btn_eng_12_03";
            // The image is placed between the group checkbox and its buttons.
            Put(this, grd_eng_12_01, "img_eng_12_01", img_eng_12_01);
            PutBtn(grd_eng_12_01, "btn_eng_12_01", btn_eng_12_01);
            PutBtn(grd_eng_12_01, "btn_eng_12_02", btn_eng_12_02);
            PutBtn(grd_eng_12_01, "btn_eng_12_03", btn_eng_12_03);
            Put(this, grd_eng, "grd_eng_12_02_border", grd_eng_12_02_border).Child = Named(this, "grd_eng_12_02", grd_eng_12_02);
            PutBtn(grd_eng_12_02, "btn_eng_12_04", btn_eng_12_04);
            PutBtn(grd_eng_12_02, "btn_eng_12_05", btn_eng_12_05);
            // btn_eng_12_07 follows 05; there is no 06.
            PutBtn(grd_eng_12_02, "btn_eng_12_07", btn_eng_12_07);
            PutBtn(grd_eng, "btn_eng_12_50", btn_eng_12_50);
            PutBtn(grd_eng, "btn_eng_12_51", btn_eng_12_51);
            // Tag 13.
            Put(this, grd_eng, "cmb_eng_12_52_border", cmb_eng_12_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_12_52", cmb_eng_12_52));
            // 13
            Put(this, grd_eng, "chk_eng_13_11", chk_eng_13_11);
            Put(this, grd_eng, "chk_eng_13_00", chk_eng_13_00);
            Put(this, grd_eng, "grd_eng_13_01_border", grd_eng_13_01_border).Child = Named(this, "grd_eng_13_01", grd_eng_13_01);
            // Same group setup as item 12, covering btn_eng_13_01 to _03. This checkbox has only
            // the Click handler, with no extra Checked handler.
            Put(this, grd_eng_13_01, "chk_eng_13_01", chk_eng_13_01).Tag = "btn_eng_13_01,btn_eng_13_02,btn_eng_13_03";
            Put(this, grd_eng_13_01, "img_eng_13_01", img_eng_13_01);
            PutBtn(grd_eng_13_01, "btn_eng_13_01", btn_eng_13_01);
            PutBtn(grd_eng_13_01, "btn_eng_13_02", btn_eng_13_02);
            PutBtn(grd_eng_13_01, "btn_eng_13_03", btn_eng_13_03);
            Put(this, grd_eng, "grd_eng_13_02_border", grd_eng_13_02_border).Child = Named(this, "grd_eng_13_02", grd_eng_13_02);
            PutBtn(grd_eng_13_02, "btn_eng_13_04", btn_eng_13_04);
            PutBtn(grd_eng_13_02, "btn_eng_13_05", btn_eng_13_05);
            PutBtn(grd_eng_13_02, "btn_eng_13_06", btn_eng_13_06);
            PutBtn(grd_eng, "btn_eng_13_50", btn_eng_13_50);
            PutBtn(grd_eng, "btn_eng_13_51", btn_eng_13_51);
            // Tag 14.
            Put(this, grd_eng, "cmb_eng_13_52_border", cmb_eng_13_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_13_52", cmb_eng_13_52));
            // 14
            Put(this, grd_eng, "chk_eng_14_11", chk_eng_14_11);
            Put(this, grd_eng, "chk_eng_14_00", chk_eng_14_00);
            Put(this, grd_eng, "grd_eng_14_01_border", grd_eng_14_01_border).Child = Named(this, "grd_eng_14_01", grd_eng_14_01);
            // Item 14 puts eleven buttons, 01 to 11, in its first half.
            PutBtn(grd_eng_14_01, "btn_eng_14_01", btn_eng_14_01);
            PutBtn(grd_eng_14_01, "btn_eng_14_02", btn_eng_14_02);
            PutBtn(grd_eng_14_01, "btn_eng_14_03", btn_eng_14_03);
            PutBtn(grd_eng_14_01, "btn_eng_14_04", btn_eng_14_04);
            PutBtn(grd_eng_14_01, "btn_eng_14_05", btn_eng_14_05);
            PutBtn(grd_eng_14_01, "btn_eng_14_06", btn_eng_14_06);
            PutBtn(grd_eng_14_01, "btn_eng_14_07", btn_eng_14_07);
            PutBtn(grd_eng_14_01, "btn_eng_14_08", btn_eng_14_08);
            PutBtn(grd_eng_14_01, "btn_eng_14_09", btn_eng_14_09);
            PutBtn(grd_eng_14_01, "btn_eng_14_10", btn_eng_14_10);
            PutBtn(grd_eng_14_01, "btn_eng_14_11", btn_eng_14_11);
            // The second half of item 14 holds ten buttons, 12 to 21, so PutBtn labels on this
            // item run up to 21.
            Put(this, grd_eng, "grd_eng_14_02_border", grd_eng_14_02_border).Child = Named(this, "grd_eng_14_02", grd_eng_14_02);
            PutBtn(grd_eng_14_02, "btn_eng_14_12", btn_eng_14_12);
            PutBtn(grd_eng_14_02, "btn_eng_14_13", btn_eng_14_13);
            PutBtn(grd_eng_14_02, "btn_eng_14_14", btn_eng_14_14);
            PutBtn(grd_eng_14_02, "btn_eng_14_15", btn_eng_14_15);
            PutBtn(grd_eng_14_02, "btn_eng_14_16", btn_eng_14_16);
            PutBtn(grd_eng_14_02, "btn_eng_14_17", btn_eng_14_17);
            PutBtn(grd_eng_14_02, "btn_eng_14_18", btn_eng_14_18);
            PutBtn(grd_eng_14_02, "btn_eng_14_19", btn_eng_14_19);
            PutBtn(grd_eng_14_02, "btn_eng_14_20", btn_eng_14_20);
            PutBtn(grd_eng_14_02, "btn_eng_14_21", btn_eng_14_21);
            PutBtn(grd_eng, "btn_eng_14_50", btn_eng_14_50);
            PutBtn(grd_eng, "btn_eng_14_51", btn_eng_14_51);
            // Tag 15.
            Put(this, grd_eng, "cmb_eng_14_52_border", cmb_eng_14_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_14_52", cmb_eng_14_52));
            // 15
            Put(this, grd_eng, "chk_eng_15_11", chk_eng_15_11);
            Put(this, grd_eng, "chk_eng_15_00", chk_eng_15_00);
            Put(this, grd_eng, "grd_eng_15_01_border", grd_eng_15_01_border).Child = Named(this, "grd_eng_15_01", grd_eng_15_01);
            // Item 15 has 01 to 05, then 06 to 09.
            PutBtn(grd_eng_15_01, "btn_eng_15_01", btn_eng_15_01);
            PutBtn(grd_eng_15_01, "btn_eng_15_02", btn_eng_15_02);
            PutBtn(grd_eng_15_01, "btn_eng_15_03", btn_eng_15_03);
            PutBtn(grd_eng_15_01, "btn_eng_15_04", btn_eng_15_04);
            PutBtn(grd_eng_15_01, "btn_eng_15_05", btn_eng_15_05);
            Put(this, grd_eng, "grd_eng_15_02_border", grd_eng_15_02_border).Child = Named(this, "grd_eng_15_02", grd_eng_15_02);
            PutBtn(grd_eng_15_02, "btn_eng_15_06", btn_eng_15_06);
            PutBtn(grd_eng_15_02, "btn_eng_15_07", btn_eng_15_07);
            PutBtn(grd_eng_15_02, "btn_eng_15_08", btn_eng_15_08);
            PutBtn(grd_eng_15_02, "btn_eng_15_09", btn_eng_15_09);
            PutBtn(grd_eng, "btn_eng_15_50", btn_eng_15_50);
            PutBtn(grd_eng, "btn_eng_15_51", btn_eng_15_51);
            // Tag 16.
            Put(this, grd_eng, "cmb_eng_15_52_border", cmb_eng_15_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_15_52", cmb_eng_15_52));
            // 16
            Put(this, grd_eng, "chk_eng_16_11", chk_eng_16_11);
            Put(this, grd_eng, "chk_eng_16_00", chk_eng_16_00);
            Put(this, grd_eng, "grd_eng_16_01_border", grd_eng_16_01_border).Child = Named(this, "grd_eng_16_01", grd_eng_16_01);
            // Item 16 has five buttons per half.
            PutBtn(grd_eng_16_01, "btn_eng_16_01", btn_eng_16_01);
            PutBtn(grd_eng_16_01, "btn_eng_16_02", btn_eng_16_02);
            PutBtn(grd_eng_16_01, "btn_eng_16_03", btn_eng_16_03);
            PutBtn(grd_eng_16_01, "btn_eng_16_04", btn_eng_16_04);
            PutBtn(grd_eng_16_01, "btn_eng_16_05", btn_eng_16_05);
            Put(this, grd_eng, "grd_eng_16_02_border", grd_eng_16_02_border).Child = Named(this, "grd_eng_16_02", grd_eng_16_02);
            PutBtn(grd_eng_16_02, "btn_eng_16_06", btn_eng_16_06);
            PutBtn(grd_eng_16_02, "btn_eng_16_07", btn_eng_16_07);
            PutBtn(grd_eng_16_02, "btn_eng_16_08", btn_eng_16_08);
            PutBtn(grd_eng_16_02, "btn_eng_16_09", btn_eng_16_09);
            PutBtn(grd_eng_16_02, "btn_eng_16_10", btn_eng_16_10);
            PutBtn(grd_eng, "btn_eng_16_50", btn_eng_16_50);
            PutBtn(grd_eng, "btn_eng_16_51", btn_eng_16_51);
            // Tag 17, the last eng number; the drk tab continues from 18.
            Put(this, grd_eng, "cmb_eng_16_52_border", cmb_eng_16_52_border).Child = Kaishu_Items(Named(this, "cmb_eng_16_52", cmb_eng_16_52));

            // drk
            // 01
            Put(this, grd_drk, "chk_drk_01_11", chk_drk_01_11);
            Put(this, grd_drk, "chk_drk_01_00", chk_drk_01_00);
            // drk items keep the two-border layout but, unlike eng, put their combo boxes directly
            // on grd_drk.
            Put(this, grd_drk, "grd_drk_01_01_border", grd_drk_01_01_border).Child = Named(this, "grd_drk_01_01", grd_drk_01_01);
            // drk 01's first grid holds 01, 02 and 15; the labels follow those names.
            PutBtn(grd_drk_01_01, "btn_drk_01_01", btn_drk_01_01);
            PutBtn(grd_drk_01_01, "btn_drk_01_02", btn_drk_01_02);
            PutBtn(grd_drk_01_01, "btn_drk_01_15", btn_drk_01_15);
            Put(this, grd_drk, "grd_drk_01_02_border", grd_drk_01_02_border).Child = Named(this, "grd_drk_01_02", grd_drk_01_02);
            PutBtn(grd_drk_01_02, "btn_drk_01_16", btn_drk_01_16);
            PutBtn(grd_drk_01_02, "btn_drk_01_17", btn_drk_01_17);
            PutBtn(grd_drk, "btn_drk_01_50", btn_drk_01_50);
            PutBtn(grd_drk, "btn_drk_01_51", btn_drk_01_51);
            // Put returns the combo box placed on grd_drk, and Kaishu_Items then fills it, giving
            // Tag 18.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_01_52", cmb_drk_01_52));
            // 02
            Put(this, grd_drk, "chk_drk_02_11", chk_drk_02_11);
            Put(this, grd_drk, "chk_drk_02_00", chk_drk_02_00);
            Put(this, grd_drk, "grd_drk_02_01_border", grd_drk_02_01_border).Child = Named(this, "grd_drk_02_01", grd_drk_02_01);
            // The _ksh buttons come first in the grid; both btn_drk_02_01_ksh and btn_drk_02_01
            // show 01.
            PutBtn(grd_drk_02_01, "btn_drk_02_01_ksh", btn_drk_02_01_ksh);
            PutBtn(grd_drk_02_01, "btn_drk_02_02_ksh", btn_drk_02_02_ksh);
            PutBtn(grd_drk_02_01, "btn_drk_02_01", btn_drk_02_01);
            PutBtn(grd_drk_02_01, "btn_drk_02_02", btn_drk_02_02);
            PutBtn(grd_drk_02_01, "btn_drk_02_03", btn_drk_02_03);
            PutBtn(grd_drk_02_01, "btn_drk_02_04", btn_drk_02_04);
            Put(this, grd_drk, "grd_drk_02_02_border", grd_drk_02_02_border).Child = Named(this, "grd_drk_02_02", grd_drk_02_02);
            PutBtn(grd_drk_02_02, "btn_drk_02_05", btn_drk_02_05);
            PutBtn(grd_drk_02_02, "btn_drk_02_06", btn_drk_02_06);
            PutBtn(grd_drk_02_02, "btn_drk_02_07", btn_drk_02_07);
            PutBtn(grd_drk_02_02, "btn_drk_02_08", btn_drk_02_08);
            PutBtn(grd_drk, "btn_drk_02_50", btn_drk_02_50);
            PutBtn(grd_drk, "btn_drk_02_51", btn_drk_02_51);
            // Tag 19.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_02_52", cmb_drk_02_52));
            // 03
            Put(this, grd_drk, "chk_drk_03_11", chk_drk_03_11);
            Put(this, grd_drk, "chk_drk_03_00", chk_drk_03_00);
            Put(this, grd_drk, "grd_drk_03_01_border", grd_drk_03_01_border).Child = Named(this, "grd_drk_03_01", grd_drk_03_01);
            // drk 03 has two buttons per half.
            PutBtn(grd_drk_03_01, "btn_drk_03_01", btn_drk_03_01);
            PutBtn(grd_drk_03_01, "btn_drk_03_02", btn_drk_03_02);
            Put(this, grd_drk, "grd_drk_03_02_border", grd_drk_03_02_border).Child = Named(this, "grd_drk_03_02", grd_drk_03_02);
            PutBtn(grd_drk_03_02, "btn_drk_03_03", btn_drk_03_03);
            PutBtn(grd_drk_03_02, "btn_drk_03_04", btn_drk_03_04);
            PutBtn(grd_drk, "btn_drk_03_50", btn_drk_03_50);
            PutBtn(grd_drk, "btn_drk_03_51", btn_drk_03_51);
            // Tag 20.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_03_52", cmb_drk_03_52));
            // 04
            Put(this, grd_drk, "chk_drk_04_11", chk_drk_04_11);
            Put(this, grd_drk, "chk_drk_04_00", chk_drk_04_00);
            Put(this, grd_drk, "grd_drk_04_01_border", grd_drk_04_01_border).Child = Named(this, "grd_drk_04_01", grd_drk_04_01);
            // drk 04 has 01 to 06 in the first half and 07 to 11 in the second.
            PutBtn(grd_drk_04_01, "btn_drk_04_01", btn_drk_04_01);
            PutBtn(grd_drk_04_01, "btn_drk_04_02", btn_drk_04_02);
            PutBtn(grd_drk_04_01, "btn_drk_04_03", btn_drk_04_03);
            PutBtn(grd_drk_04_01, "btn_drk_04_04", btn_drk_04_04);
            PutBtn(grd_drk_04_01, "btn_drk_04_05", btn_drk_04_05);
            PutBtn(grd_drk_04_01, "btn_drk_04_06", btn_drk_04_06);
            Put(this, grd_drk, "grd_drk_04_02_border", grd_drk_04_02_border).Child = Named(this, "grd_drk_04_02", grd_drk_04_02);
            PutBtn(grd_drk_04_02, "btn_drk_04_07", btn_drk_04_07);
            PutBtn(grd_drk_04_02, "btn_drk_04_08", btn_drk_04_08);
            PutBtn(grd_drk_04_02, "btn_drk_04_09", btn_drk_04_09);
            PutBtn(grd_drk_04_02, "btn_drk_04_10", btn_drk_04_10);
            PutBtn(grd_drk_04_02, "btn_drk_04_11", btn_drk_04_11);
            PutBtn(grd_drk, "btn_drk_04_50", btn_drk_04_50);
            PutBtn(grd_drk, "btn_drk_04_51", btn_drk_04_51);
            // Tag 21.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_04_52", cmb_drk_04_52));
            // 05
            Put(this, grd_drk, "chk_drk_05_11", chk_drk_05_11);
            Put(this, grd_drk, "chk_drk_05_00", chk_drk_05_00);
            Put(this, grd_drk, "grd_drk_05_01_border", grd_drk_05_01_border).Child = Named(this, "grd_drk_05_01", grd_drk_05_01);
            // drk 05 places its two _ksh buttons, then 01 to 04; 05 to 08 go in the second half.
            PutBtn(grd_drk_05_01, "btn_drk_05_01_ksh", btn_drk_05_01_ksh);
            PutBtn(grd_drk_05_01, "btn_drk_05_02_ksh", btn_drk_05_02_ksh);
            PutBtn(grd_drk_05_01, "btn_drk_05_01", btn_drk_05_01);
            PutBtn(grd_drk_05_01, "btn_drk_05_02", btn_drk_05_02);
            PutBtn(grd_drk_05_01, "btn_drk_05_03", btn_drk_05_03);
            PutBtn(grd_drk_05_01, "btn_drk_05_04", btn_drk_05_04);
            Put(this, grd_drk, "grd_drk_05_02_border", grd_drk_05_02_border).Child = Named(this, "grd_drk_05_02", grd_drk_05_02);
            PutBtn(grd_drk_05_02, "btn_drk_05_05", btn_drk_05_05);
            PutBtn(grd_drk_05_02, "btn_drk_05_06", btn_drk_05_06);
            PutBtn(grd_drk_05_02, "btn_drk_05_07", btn_drk_05_07);
            PutBtn(grd_drk_05_02, "btn_drk_05_08", btn_drk_05_08);
            PutBtn(grd_drk, "btn_drk_05_50", btn_drk_05_50);
            PutBtn(grd_drk, "btn_drk_05_51", btn_drk_05_51);
            // Tag 22.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_05_52", cmb_drk_05_52));
            // 06
            Put(this, grd_drk, "chk_drk_06_11", chk_drk_06_11);
            Put(this, grd_drk, "chk_drk_06_00", chk_drk_06_00);
            Put(this, grd_drk, "grd_drk_06_01_border", grd_drk_06_01_border).Child = Named(this, "grd_drk_06_01", grd_drk_06_01);
            // Group Tag listing btn_drk_06_01 to _06. This box uses Checked/Unchecked, so setting
            // IsChecked from code also triggers grp_checked for this group.
            Put(this, grd_drk_06_01, "chk_drk_06_01", chk_drk_06_01).Tag = "btn_drk_06_01,btn_drk_06_02,btn_drk_06_03,btn_drk_06_04,btn_drk_06_05,btn_drk_06_06";
            Put(this, grd_drk_06_01, "img_drk_06_01", img_drk_06_01);
            PutBtn(grd_drk_06_01, "btn_drk_06_01", btn_drk_06_01);
            PutBtn(grd_drk_06_01, "btn_drk_06_02", btn_drk_06_02);
            PutBtn(grd_drk_06_01, "btn_drk_06_03", btn_drk_06_03);
            PutBtn(grd_drk_06_01, "btn_drk_06_04", btn_drk_06_04);
            PutBtn(grd_drk_06_01, "btn_drk_06_05", btn_drk_06_05);
            PutBtn(grd_drk_06_01, "btn_drk_06_06", btn_drk_06_06);
            Put(this, grd_drk, "grd_drk_06_02_border", grd_drk_06_02_border).Child = Named(this, "grd_drk_06_02", grd_drk_06_02);
            // btn_drk_06_07 to _11 make up the second half.
            PutBtn(grd_drk_06_02, "btn_drk_06_07", btn_drk_06_07);
            PutBtn(grd_drk_06_02, "btn_drk_06_08", btn_drk_06_08);
            PutBtn(grd_drk_06_02, "btn_drk_06_09", btn_drk_06_09);
            PutBtn(grd_drk_06_02, "btn_drk_06_10", btn_drk_06_10);
            PutBtn(grd_drk_06_02, "btn_drk_06_11", btn_drk_06_11);
            PutBtn(grd_drk, "btn_drk_06_50", btn_drk_06_50);
            PutBtn(grd_drk, "btn_drk_06_51", btn_drk_06_51);
            // Tag 23.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_06_52", cmb_drk_06_52));
            // 07
            Put(this, grd_drk, "chk_drk_07_11", chk_drk_07_11);
            Put(this, grd_drk, "chk_drk_07_00", chk_drk_07_00);
            Put(this, grd_drk, "grd_drk_07_01_border", grd_drk_07_01_border).Child = Named(this, "grd_drk_07_01", grd_drk_07_01);
            // In drk 07 the _ksh buttons are placed before the group checkbox and are not among
            // the names in its Tag.
            PutBtn(grd_drk_07_01, "btn_drk_07_01_ksh", btn_drk_07_01_ksh);
            PutBtn(grd_drk_07_01, "btn_drk_07_02_ksh", btn_drk_07_02_ksh);
            // The group covers btn_drk_07_01 to _03.
            Put(this, grd_drk_07_01, "chk_drk_07_01", chk_drk_07_01).Tag = "btn_drk_07_01,btn_drk_07_02,btn_drk_07_03";
            Put(this, grd_drk_07_01, "img_drk_07_01", img_drk_07_01);
            PutBtn(grd_drk_07_01, "btn_drk_07_01", btn_drk_07_01);
            PutBtn(grd_drk_07_01, "btn_drk_07_02", btn_drk_07_02);
            PutBtn(grd_drk_07_01, "btn_drk_07_03", btn_drk_07_03);
            Put(this, grd_drk, "grd_drk_07_02_border", grd_drk_07_02_border).Child = Named(this, "grd_drk_07_02", grd_drk_07_02);
            PutBtn(grd_drk_07_02, "btn_drk_07_04", btn_drk_07_04);
            PutBtn(grd_drk_07_02, "btn_drk_07_05", btn_drk_07_05);
            PutBtn(grd_drk, "btn_drk_07_50", btn_drk_07_50);
            PutBtn(grd_drk, "btn_drk_07_51", btn_drk_07_51);
            // Tag 24.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_07_52", cmb_drk_07_52));
            // 08
            Put(this, grd_drk, "chk_drk_08_11", chk_drk_08_11);
            Put(this, grd_drk, "chk_drk_08_00", chk_drk_08_00);
            Put(this, grd_drk, "grd_drk_08_01_border", grd_drk_08_01_border).Child = Named(this, "grd_drk_08_01", grd_drk_08_01);
            // drk 08 has three _ksh buttons; btn_drk_08_03_ksh and btn_drk_08_03 both show 03.
            PutBtn(grd_drk_08_01, "btn_drk_08_01_ksh", btn_drk_08_01_ksh);
            PutBtn(grd_drk_08_01, "btn_drk_08_02_ksh", btn_drk_08_02_ksh);
            PutBtn(grd_drk_08_01, "btn_drk_08_03_ksh", btn_drk_08_03_ksh);
            PutBtn(grd_drk_08_01, "btn_drk_08_01", btn_drk_08_01);
            PutBtn(grd_drk_08_01, "btn_drk_08_02", btn_drk_08_02);
            PutBtn(grd_drk_08_01, "btn_drk_08_03", btn_drk_08_03);
            PutBtn(grd_drk_08_01, "btn_drk_08_04", btn_drk_08_04);
            Put(this, grd_drk, "grd_drk_08_02_border", grd_drk_08_02_border).Child = Named(this, "grd_drk_08_02", grd_drk_08_02);
            PutBtn(grd_drk_08_02, "btn_drk_08_05", btn_drk_08_05);
            PutBtn(grd_drk_08_02, "btn_drk_08_06", btn_drk_08_06);
            PutBtn(grd_drk_08_02, "btn_drk_08_07", btn_drk_08_07);
            PutBtn(grd_drk, "btn_drk_08_50", btn_drk_08_50);
            PutBtn(grd_drk, "btn_drk_08_51", btn_drk_08_51);
            // Tag 25.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_08_52", cmb_drk_08_52));
            // 09
            Put(this, grd_drk, "chk_drk_09_11", chk_drk_09_11);
            Put(this, grd_drk, "chk_drk_09_00", chk_drk_09_00);
            Put(this, grd_drk, "grd_drk_09_01_border", grd_drk_09_01_border).Child = Named(this, "grd_drk_09_01", grd_drk_09_01);
            // drk 09 has two _ksh buttons, then 01 to 04; 05 to 07 go in the second half.
            PutBtn(grd_drk_09_01, "btn_drk_09_01_ksh", btn_drk_09_01_ksh);
            PutBtn(grd_drk_09_01, "btn_drk_09_02_ksh", btn_drk_09_02_ksh);
            PutBtn(grd_drk_09_01, "btn_drk_09_01", btn_drk_09_01);
            PutBtn(grd_drk_09_01, "btn_drk_09_02", btn_drk_09_02);
            PutBtn(grd_drk_09_01, "btn_drk_09_03", btn_drk_09_03);
            PutBtn(grd_drk_09_01, "btn_drk_09_04", btn_drk_09_04);
            Put(this, grd_drk, "grd_drk_09_02_border", grd_drk_09_02_border).Child = Named(this, "grd_drk_09_02", grd_drk_09_02);
            PutBtn(grd_drk_09_02, "btn_drk_09_05", btn_drk_09_05);
            PutBtn(grd_drk_09_02, "btn_drk_09_06", btn_drk_09_06);
            PutBtn(grd_drk_09_02, "btn_drk_09_07", btn_drk_09_07);
            PutBtn(grd_drk, "btn_drk_09_50", btn_drk_09_50);
            PutBtn(grd_drk, "btn_drk_09_51", btn_drk_09_51);
            // Tag 26.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_09_52", cmb_drk_09_52));
            // 10
            Put(this, grd_drk, "chk_drk_10_11", chk_drk_10_11);
            Put(this, grd_drk, "chk_drk_10_00", chk_drk_10_00);
            Put(this, grd_drk, "grd_drk_10_01_border", grd_drk_10_01_border).Child = Named(this, "grd_drk_10_01", grd_drk_10_01);
            // drk 10 has four buttons per half.
            PutBtn(grd_drk_10_01, "btn_drk_10_01", btn_drk_10_01);
            PutBtn(grd_drk_10_01, "btn_drk_10_02", btn_drk_10_02);
            PutBtn(grd_drk_10_01, "btn_drk_10_03", btn_drk_10_03);
            PutBtn(grd_drk_10_01, "btn_drk_10_04", btn_drk_10_04);
            Put(this, grd_drk, "grd_drk_10_02_border", grd_drk_10_02_border).Child = Named(this, "grd_drk_10_02", grd_drk_10_02);
            PutBtn(grd_drk_10_02, "btn_drk_10_05", btn_drk_10_05);
            PutBtn(grd_drk_10_02, "btn_drk_10_06", btn_drk_10_06);
            PutBtn(grd_drk_10_02, "btn_drk_10_07", btn_drk_10_07);
            PutBtn(grd_drk_10_02, "btn_drk_10_08", btn_drk_10_08);
            PutBtn(grd_drk, "btn_drk_10_50", btn_drk_10_50);
            PutBtn(grd_drk, "btn_drk_10_51", btn_drk_10_51);
            // Tag 27.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_10_52", cmb_drk_10_52));
            // 11
            Put(this, grd_drk, "chk_drk_11_11", chk_drk_11_11);
            Put(this, grd_drk, "chk_drk_11_00", chk_drk_11_00);
            Put(this, grd_drk, "grd_drk_11_01_border", grd_drk_11_01_border).Child = Named(this, "grd_drk_11_01", grd_drk_11_01);
            // drk 11 has 01 to 04, then 05 to 07.
            PutBtn(grd_drk_11_01, "btn_drk_11_01", btn_drk_11_01);
            PutBtn(grd_drk_11_01, "btn_drk_11_02", btn_drk_11_02);
            PutBtn(grd_drk_11_01, "btn_drk_11_03", btn_drk_11_03);
            PutBtn(grd_drk_11_01, "btn_drk_11_04", btn_drk_11_04);
            Put(this, grd_drk, "grd_drk_11_02_border", grd_drk_11_02_border).Child = Named(this, "grd_drk_11_02", grd_drk_11_02);
            PutBtn(grd_drk_11_02, "btn_drk_11_05", btn_drk_11_05);
            PutBtn(grd_drk_11_02, "btn_drk_11_06", btn_drk_11_06);
            PutBtn(grd_drk_11_02, "btn_drk_11_07", btn_drk_11_07);
            PutBtn(grd_drk, "btn_drk_11_50", btn_drk_11_50);
            PutBtn(grd_drk, "btn_drk_11_51", btn_drk_11_51);
            // Tag 28.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_11_52", cmb_drk_11_52));
            // 12
            Put(this, grd_drk, "chk_drk_12_11", chk_drk_12_11);
            Put(this, grd_drk, "chk_drk_12_00", chk_drk_12_00);
            Put(this, grd_drk, "grd_drk_12_01_border", grd_drk_12_01_border).Child = Named(this, "grd_drk_12_01", grd_drk_12_01);
            // drk 12 has two buttons, then one.
            PutBtn(grd_drk_12_01, "btn_drk_12_01", btn_drk_12_01);
            PutBtn(grd_drk_12_01, "btn_drk_12_02", btn_drk_12_02);
            Put(this, grd_drk, "grd_drk_12_02_border", grd_drk_12_02_border).Child = Named(this, "grd_drk_12_02", grd_drk_12_02);
            PutBtn(grd_drk_12_02, "btn_drk_12_03", btn_drk_12_03);
            PutBtn(grd_drk, "btn_drk_12_50", btn_drk_12_50);
            PutBtn(grd_drk, "btn_drk_12_51", btn_drk_12_51);
            // Tag 29.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_12_52", cmb_drk_12_52));
            // 13
            Put(this, grd_drk, "chk_drk_13_11", chk_drk_13_11);
            Put(this, grd_drk, "chk_drk_13_00", chk_drk_13_00);
            Put(this, grd_drk, "grd_drk_13_01_border", grd_drk_13_01_border).Child = Named(this, "grd_drk_13_01", grd_drk_13_01);
            // A group of four, btn_drk_13_01 to _04, all placed just after this checkbox.
            Put(this, grd_drk_13_01, "chk_drk_13_01", chk_drk_13_01).Tag = "btn_drk_13_01,btn_drk_13_02,btn_drk_13_03,btn_drk_13_04";
            Put(this, grd_drk_13_01, "img_drk_13_01", img_drk_13_01);
            PutBtn(grd_drk_13_01, "btn_drk_13_01", btn_drk_13_01);
            PutBtn(grd_drk_13_01, "btn_drk_13_02", btn_drk_13_02);
            PutBtn(grd_drk_13_01, "btn_drk_13_03", btn_drk_13_03);
            PutBtn(grd_drk_13_01, "btn_drk_13_04", btn_drk_13_04);
            Put(this, grd_drk, "grd_drk_13_02_border", grd_drk_13_02_border).Child = Named(this, "grd_drk_13_02", grd_drk_13_02);
            PutBtn(grd_drk_13_02, "btn_drk_13_05", btn_drk_13_05);
            PutBtn(grd_drk_13_02, "btn_drk_13_06", btn_drk_13_06);
            PutBtn(grd_drk_13_02, "btn_drk_13_07", btn_drk_13_07);
            PutBtn(grd_drk_13_02, "btn_drk_13_08", btn_drk_13_08);
            PutBtn(grd_drk, "btn_drk_13_50", btn_drk_13_50);
            PutBtn(grd_drk, "btn_drk_13_51", btn_drk_13_51);
            // Tag 30.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_13_52", cmb_drk_13_52));
            // 14
            Put(this, grd_drk, "chk_drk_14_11", chk_drk_14_11);
            Put(this, grd_drk, "chk_drk_14_00", chk_drk_14_00);
            Put(this, grd_drk, "grd_drk_14_01_border", grd_drk_14_01_border).Child = Named(this, "grd_drk_14_01", grd_drk_14_01);
            PutBtn(grd_drk_14_01, "btn_drk_14_01_ksh", btn_drk_14_01_ksh);
            PutBtn(grd_drk_14_01, "btn_drk_14_02_ksh", btn_drk_14_02_ksh);
            // The group covers btn_drk_14_01 to _03; the two _ksh buttons placed before it are not
            // in the list.
            Put(this, grd_drk_14_01, "chk_drk_14_01", chk_drk_14_01).Tag = "btn_drk_14_01,btn_drk_14_02,btn_drk_14_03";
            Put(this, grd_drk_14_01, "img_drk_14_01", img_drk_14_01);
            PutBtn(grd_drk_14_01, "btn_drk_14_01", btn_drk_14_01);
            PutBtn(grd_drk_14_01, "btn_drk_14_02", btn_drk_14_02);
            PutBtn(grd_drk_14_01, "btn_drk_14_03", btn_drk_14_03);
            Put(this, grd_drk, "grd_drk_14_02_border", grd_drk_14_02_border).Child = Named(this, "grd_drk_14_02", grd_drk_14_02);
            PutBtn(grd_drk_14_02, "btn_drk_14_04", btn_drk_14_04);
            PutBtn(grd_drk_14_02, "btn_drk_14_05", btn_drk_14_05);
            PutBtn(grd_drk_14_02, "btn_drk_14_06", btn_drk_14_06);
            PutBtn(grd_drk, "btn_drk_14_50", btn_drk_14_50);
            PutBtn(grd_drk, "btn_drk_14_51", btn_drk_14_51);
            // Tag 31.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_14_52", cmb_drk_14_52));
            // 15
            Put(this, grd_drk, "chk_drk_15_11", chk_drk_15_11);
            Put(this, grd_drk, "chk_drk_15_00", chk_drk_15_00);
            Put(this, grd_drk, "grd_drk_15_01_border", grd_drk_15_01_border).Child = Named(this, "grd_drk_15_01", grd_drk_15_01);
            // drk 15 opens with four _ksh buttons, labelled 01 to 04 just like the numbered
            // buttons 01 to 04 that follow.
            PutBtn(grd_drk_15_01, "btn_drk_15_01_ksh", btn_drk_15_01_ksh);
            PutBtn(grd_drk_15_01, "btn_drk_15_02_ksh", btn_drk_15_02_ksh);
            PutBtn(grd_drk_15_01, "btn_drk_15_03_ksh", btn_drk_15_03_ksh);
            PutBtn(grd_drk_15_01, "btn_drk_15_04_ksh", btn_drk_15_04_ksh);
            PutBtn(grd_drk_15_01, "btn_drk_15_01", btn_drk_15_01);
            PutBtn(grd_drk_15_01, "btn_drk_15_02", btn_drk_15_02);
            PutBtn(grd_drk_15_01, "btn_drk_15_03", btn_drk_15_03);
            PutBtn(grd_drk_15_01, "btn_drk_15_04", btn_drk_15_04);
            PutBtn(grd_drk_15_01, "btn_drk_15_05", btn_drk_15_05);
            PutBtn(grd_drk_15_01, "btn_drk_15_06", btn_drk_15_06);
            PutBtn(grd_drk_15_01, "btn_drk_15_07", btn_drk_15_07);
            PutBtn(grd_drk_15_01, "btn_drk_15_08", btn_drk_15_08);
            Put(this, grd_drk, "grd_drk_15_02_border", grd_drk_15_02_border).Child = Named(this, "grd_drk_15_02", grd_drk_15_02);
            // Second half of drk 15: 09 to 16.
            PutBtn(grd_drk_15_02, "btn_drk_15_09", btn_drk_15_09);
            PutBtn(grd_drk_15_02, "btn_drk_15_10", btn_drk_15_10);
            PutBtn(grd_drk_15_02, "btn_drk_15_11", btn_drk_15_11);
            PutBtn(grd_drk_15_02, "btn_drk_15_12", btn_drk_15_12);
            PutBtn(grd_drk_15_02, "btn_drk_15_13", btn_drk_15_13);
            PutBtn(grd_drk_15_02, "btn_drk_15_14", btn_drk_15_14);
            PutBtn(grd_drk_15_02, "btn_drk_15_15", btn_drk_15_15);
            PutBtn(grd_drk_15_02, "btn_drk_15_16", btn_drk_15_16);
            PutBtn(grd_drk, "btn_drk_15_50", btn_drk_15_50);
            PutBtn(grd_drk, "btn_drk_15_51", btn_drk_15_51);
            // Tag 32.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_15_52", cmb_drk_15_52));
            // 16
            Put(this, grd_drk, "chk_drk_16_11", chk_drk_16_11);
            Put(this, grd_drk, "chk_drk_16_00", chk_drk_16_00);
            Put(this, grd_drk, "grd_drk_16_01_border", grd_drk_16_01_border).Child = Named(this, "grd_drk_16_01", grd_drk_16_01);
            // drk 16 has 01 to 03, then 09 and 10.
            PutBtn(grd_drk_16_01, "btn_drk_16_01", btn_drk_16_01);
            PutBtn(grd_drk_16_01, "btn_drk_16_02", btn_drk_16_02);
            PutBtn(grd_drk_16_01, "btn_drk_16_03", btn_drk_16_03);
            Put(this, grd_drk, "grd_drk_16_02_border", grd_drk_16_02_border).Child = Named(this, "grd_drk_16_02", grd_drk_16_02);
            PutBtn(grd_drk_16_02, "btn_drk_16_09", btn_drk_16_09);
            PutBtn(grd_drk_16_02, "btn_drk_16_10", btn_drk_16_10);
            PutBtn(grd_drk, "btn_drk_16_50", btn_drk_16_50);
            PutBtn(grd_drk, "btn_drk_16_51", btn_drk_16_51);
            // Tag 33.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_16_52", cmb_drk_16_52));
            // 17
            Put(this, grd_drk, "chk_drk_17_11", chk_drk_17_11);
            Put(this, grd_drk, "chk_drk_17_00", chk_drk_17_00);
            Put(this, grd_drk, "grd_drk_17_01_border", grd_drk_17_01_border).Child = Named(this, "grd_drk_17_01", grd_drk_17_01);
            // drk 17 puts btn_drk_17_01 and _09 in the first grid and _10 alone in the second.
            PutBtn(grd_drk_17_01, "btn_drk_17_01", btn_drk_17_01);
            PutBtn(grd_drk_17_01, "btn_drk_17_09", btn_drk_17_09);
            Put(this, grd_drk, "grd_drk_17_02_border", grd_drk_17_02_border).Child = Named(this, "grd_drk_17_02", grd_drk_17_02);
            PutBtn(grd_drk_17_02, "btn_drk_17_10", btn_drk_17_10);
            PutBtn(grd_drk, "btn_drk_17_50", btn_drk_17_50);
            PutBtn(grd_drk, "btn_drk_17_51", btn_drk_17_51);
            // Tag 34.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_17_52", cmb_drk_17_52));
            // 18
            Put(this, grd_drk, "chk_drk_18_11", chk_drk_18_11);
            Put(this, grd_drk, "chk_drk_18_00", chk_drk_18_00);
            Put(this, grd_drk, "grd_drk_18_01_border", grd_drk_18_01_border).Child = Named(this, "grd_drk_18_01", grd_drk_18_01);
            // drk 18 has no plain 01 or 02 buttons; the _ksh pair carries those labels, followed
            // by 03 to 06.
            PutBtn(grd_drk_18_01, "btn_drk_18_01_ksh", btn_drk_18_01_ksh);
            PutBtn(grd_drk_18_01, "btn_drk_18_02_ksh", btn_drk_18_02_ksh);
            PutBtn(grd_drk_18_01, "btn_drk_18_03", btn_drk_18_03);
            PutBtn(grd_drk_18_01, "btn_drk_18_04", btn_drk_18_04);
            PutBtn(grd_drk_18_01, "btn_drk_18_05", btn_drk_18_05);
            PutBtn(grd_drk_18_01, "btn_drk_18_06", btn_drk_18_06);
            Put(this, grd_drk, "grd_drk_18_02_border", grd_drk_18_02_border).Child = Named(this, "grd_drk_18_02", grd_drk_18_02);
            // Second half of drk 18: 07, 09 and 10; there is no 08.
            PutBtn(grd_drk_18_02, "btn_drk_18_07", btn_drk_18_07);
            PutBtn(grd_drk_18_02, "btn_drk_18_09", btn_drk_18_09);
            PutBtn(grd_drk_18_02, "btn_drk_18_10", btn_drk_18_10);
            PutBtn(grd_drk, "btn_drk_18_50", btn_drk_18_50);
            PutBtn(grd_drk, "btn_drk_18_51", btn_drk_18_51);
            // Tag 35.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_18_52", cmb_drk_18_52));
            // 19
            Put(this, grd_drk, "chk_drk_19_11", chk_drk_19_11);
            Put(this, grd_drk, "chk_drk_19_00", chk_drk_19_00);
            Put(this, grd_drk, "grd_drk_19_01_border", grd_drk_19_01_border).Child = Named(this, "grd_drk_19_01", grd_drk_19_01);
            // drk 19 starts like drk 18: _ksh 01 and 02, then 03 to 06.
            PutBtn(grd_drk_19_01, "btn_drk_19_01_ksh", btn_drk_19_01_ksh);
            PutBtn(grd_drk_19_01, "btn_drk_19_02_ksh", btn_drk_19_02_ksh);
            PutBtn(grd_drk_19_01, "btn_drk_19_03", btn_drk_19_03);
            PutBtn(grd_drk_19_01, "btn_drk_19_04", btn_drk_19_04);
            PutBtn(grd_drk_19_01, "btn_drk_19_05", btn_drk_19_05);
            PutBtn(grd_drk_19_01, "btn_drk_19_06", btn_drk_19_06);
            Put(this, grd_drk, "grd_drk_19_02_border", grd_drk_19_02_border).Child = Named(this, "grd_drk_19_02", grd_drk_19_02);
            PutBtn(grd_drk_19_02, "btn_drk_19_07", btn_drk_19_07);
            PutBtn(grd_drk_19_02, "btn_drk_19_08", btn_drk_19_08);
            PutBtn(grd_drk_19_02, "btn_drk_19_09", btn_drk_19_09);
            PutBtn(grd_drk_19_02, "btn_drk_19_10", btn_drk_19_10);
            PutBtn(grd_drk, "btn_drk_19_50", btn_drk_19_50);
            PutBtn(grd_drk, "btn_drk_19_51", btn_drk_19_51);
            // Tag 36, the last drk number.
            Kaishu_Items(Put(this, grd_drk, "cmb_drk_19_52", cmb_drk_19_52));

            // ssa
            // 01
            Put(this, grd_ssa, "chk_ssa_01_11", chk_ssa_01_11);
            Put(this, grd_ssa, "chk_ssa_01_00", chk_ssa_01_00);
            Put(this, grd_ssa, "grd_ssa_01_01_border", grd_ssa_01_01_border).Child = Named(this, "grd_ssa_01_01", grd_ssa_01_01);
            // Three _ksh buttons, labelled 01 to 03, are placed before btn_ssa_01_01 and _02.
            PutBtn(grd_ssa_01_01, "btn_ssa_01_01_ksh", btn_ssa_01_01_ksh);
            PutBtn(grd_ssa_01_01, "btn_ssa_01_02_ksh", btn_ssa_01_02_ksh);
            PutBtn(grd_ssa_01_01, "btn_ssa_01_03_ksh", btn_ssa_01_03_ksh);
            PutBtn(grd_ssa_01_01, "btn_ssa_01_01", btn_ssa_01_01);
            PutBtn(grd_ssa_01_01, "btn_ssa_01_02", btn_ssa_01_02);
            Put(this, grd_ssa, "grd_ssa_01_02_border", grd_ssa_01_02_border).Child = Named(this, "grd_ssa_01_02", grd_ssa_01_02);
            PutBtn(grd_ssa_01_02, "btn_ssa_01_03", btn_ssa_01_03);
            PutBtn(grd_ssa_01_02, "btn_ssa_01_04", btn_ssa_01_04);
            PutBtn(grd_ssa, "btn_ssa_01_50", btn_ssa_01_50);
            PutBtn(grd_ssa, "btn_ssa_01_51", btn_ssa_01_51);
            // Tag 37.
            Kaishu_Items(Put(this, grd_ssa, "cmb_ssa_01_52", cmb_ssa_01_52));

            // anz
            // 01
            Put(this, grd_anz, "chk_anz_01_11", chk_anz_01_11);
            Put(this, grd_anz, "chk_anz_01_00", chk_anz_01_00);
            // anz 01 has 01 to 06, then 07 to 11.
            Put(this, grd_anz, "grd_anz_01_01_border", grd_anz_01_01_border).Child = Named(this, "grd_anz_01_01", grd_anz_01_01);
            PutBtn(grd_anz_01_01, "btn_anz_01_01", btn_anz_01_01);
            PutBtn(grd_anz_01_01, "btn_anz_01_02", btn_anz_01_02);
            PutBtn(grd_anz_01_01, "btn_anz_01_03", btn_anz_01_03);
            PutBtn(grd_anz_01_01, "btn_anz_01_04", btn_anz_01_04);
            PutBtn(grd_anz_01_01, "btn_anz_01_05", btn_anz_01_05);
            PutBtn(grd_anz_01_01, "btn_anz_01_06", btn_anz_01_06);
            Put(this, grd_anz, "grd_anz_01_02_border", grd_anz_01_02_border).Child = Named(this, "grd_anz_01_02", grd_anz_01_02);
            PutBtn(grd_anz_01_02, "btn_anz_01_07", btn_anz_01_07);
            PutBtn(grd_anz_01_02, "btn_anz_01_08", btn_anz_01_08);
            PutBtn(grd_anz_01_02, "btn_anz_01_09", btn_anz_01_09);
            PutBtn(grd_anz_01_02, "btn_anz_01_10", btn_anz_01_10);
            PutBtn(grd_anz_01_02, "btn_anz_01_11", btn_anz_01_11);
            PutBtn(grd_anz, "btn_anz_01_50", btn_anz_01_50);
            PutBtn(grd_anz, "btn_anz_01_51", btn_anz_01_51);
            // Tag 38.
            Kaishu_Items(Put(this, grd_anz, "cmb_anz_01_52", cmb_anz_01_52));
            // 02
            Put(this, grd_anz, "chk_anz_02_11", chk_anz_02_11);
            Put(this, grd_anz, "chk_anz_02_00", chk_anz_02_00);
            Put(this, grd_anz, "grd_anz_02_01_border", grd_anz_02_01_border).Child = Named(this, "grd_anz_02_01", grd_anz_02_01);
            // anz 02 has seven buttons per half.
            PutBtn(grd_anz_02_01, "btn_anz_02_01", btn_anz_02_01);
            PutBtn(grd_anz_02_01, "btn_anz_02_02", btn_anz_02_02);
            PutBtn(grd_anz_02_01, "btn_anz_02_03", btn_anz_02_03);
            PutBtn(grd_anz_02_01, "btn_anz_02_04", btn_anz_02_04);
            PutBtn(grd_anz_02_01, "btn_anz_02_05", btn_anz_02_05);
            PutBtn(grd_anz_02_01, "btn_anz_02_06", btn_anz_02_06);
            PutBtn(grd_anz_02_01, "btn_anz_02_07", btn_anz_02_07);
            Put(this, grd_anz, "grd_anz_02_02_border", grd_anz_02_02_border).Child = Named(this, "grd_anz_02_02", grd_anz_02_02);
            PutBtn(grd_anz_02_02, "btn_anz_02_08", btn_anz_02_08);
            PutBtn(grd_anz_02_02, "btn_anz_02_09", btn_anz_02_09);
            PutBtn(grd_anz_02_02, "btn_anz_02_10", btn_anz_02_10);
            PutBtn(grd_anz_02_02, "btn_anz_02_11", btn_anz_02_11);
            PutBtn(grd_anz_02_02, "btn_anz_02_12", btn_anz_02_12);
            PutBtn(grd_anz_02_02, "btn_anz_02_13", btn_anz_02_13);
            PutBtn(grd_anz_02_02, "btn_anz_02_14", btn_anz_02_14);
            PutBtn(grd_anz, "btn_anz_02_50", btn_anz_02_50);
            PutBtn(grd_anz, "btn_anz_02_51", btn_anz_02_51);
            // Tag 39.
            Kaishu_Items(Put(this, grd_anz, "cmb_anz_02_52", cmb_anz_02_52));
            // 03
            Put(this, grd_anz, "chk_anz_03_11", chk_anz_03_11);
            Put(this, grd_anz, "chk_anz_03_00", chk_anz_03_00);
            Put(this, grd_anz, "grd_anz_03_01_border", grd_anz_03_01_border).Child = Named(this, "grd_anz_03_01", grd_anz_03_01);
            // anz 03 has a _ksh pair, then 01 to 04; 05 to 07 go in the second grid.
            PutBtn(grd_anz_03_01, "btn_anz_03_01_ksh", btn_anz_03_01_ksh);
            PutBtn(grd_anz_03_01, "btn_anz_03_02_ksh", btn_anz_03_02_ksh);
            PutBtn(grd_anz_03_01, "btn_anz_03_01", btn_anz_03_01);
            PutBtn(grd_anz_03_01, "btn_anz_03_02", btn_anz_03_02);
            PutBtn(grd_anz_03_01, "btn_anz_03_03", btn_anz_03_03);
            PutBtn(grd_anz_03_01, "btn_anz_03_04", btn_anz_03_04);
            Put(this, grd_anz, "grd_anz_03_02_border", grd_anz_03_02_border).Child = Named(this, "grd_anz_03_02", grd_anz_03_02);
            PutBtn(grd_anz_03_02, "btn_anz_03_05", btn_anz_03_05);
            PutBtn(grd_anz_03_02, "btn_anz_03_06", btn_anz_03_06);
            PutBtn(grd_anz_03_02, "btn_anz_03_07", btn_anz_03_07);
            PutBtn(grd_anz, "btn_anz_03_50", btn_anz_03_50);
            PutBtn(grd_anz, "btn_anz_03_51", btn_anz_03_51);
            // Tag 40.
            Kaishu_Items(Put(this, grd_anz, "cmb_anz_03_52", cmb_anz_03_52));
            // 04
            Put(this, grd_anz, "chk_anz_04_11", chk_anz_04_11);
            Put(this, grd_anz, "chk_anz_04_00", chk_anz_04_00);
            Put(this, grd_anz, "grd_anz_04_01_border", grd_anz_04_01_border).Child = Named(this, "grd_anz_04_01", grd_anz_04_01);
            // anz 04 has four buttons per half.
            PutBtn(grd_anz_04_01, "btn_anz_04_01", btn_anz_04_01);
            PutBtn(grd_anz_04_01, "btn_anz_04_02", btn_anz_04_02);
            PutBtn(grd_anz_04_01, "btn_anz_04_03", btn_anz_04_03);
            PutBtn(grd_anz_04_01, "btn_anz_04_04", btn_anz_04_04);
            Put(this, grd_anz, "grd_anz_04_02_border", grd_anz_04_02_border).Child = Named(this, "grd_anz_04_02", grd_anz_04_02);
            PutBtn(grd_anz_04_02, "btn_anz_04_05", btn_anz_04_05);
            PutBtn(grd_anz_04_02, "btn_anz_04_06", btn_anz_04_06);
            PutBtn(grd_anz_04_02, "btn_anz_04_07", btn_anz_04_07);
            PutBtn(grd_anz_04_02, "btn_anz_04_08", btn_anz_04_08);
            PutBtn(grd_anz, "btn_anz_04_50", btn_anz_04_50);
            PutBtn(grd_anz, "btn_anz_04_51", btn_anz_04_51);
            // Tag 41.
            Kaishu_Items(Put(this, grd_anz, "cmb_anz_04_52", cmb_anz_04_52));
            // 05
            Put(this, grd_anz, "chk_anz_05_11", chk_anz_05_11);
            Put(this, grd_anz, "chk_anz_05_00", chk_anz_05_00);
            Put(this, grd_anz, "grd_anz_05_01_border", grd_anz_05_01_border).Child = Named(this, "grd_anz_05_01", grd_anz_05_01);
            // anz 05 has three buttons per half.
            PutBtn(grd_anz_05_01, "btn_anz_05_01", btn_anz_05_01);
            PutBtn(grd_anz_05_01, "btn_anz_05_02", btn_anz_05_02);
            PutBtn(grd_anz_05_01, "btn_anz_05_03", btn_anz_05_03);
            Put(this, grd_anz, "grd_anz_05_02_border", grd_anz_05_02_border).Child = Named(this, "grd_anz_05_02", grd_anz_05_02);
            PutBtn(grd_anz_05_02, "btn_anz_05_04", btn_anz_05_04);
            PutBtn(grd_anz_05_02, "btn_anz_05_05", btn_anz_05_05);
            PutBtn(grd_anz_05_02, "btn_anz_05_06", btn_anz_05_06);
            PutBtn(grd_anz, "btn_anz_05_50", btn_anz_05_50);
            PutBtn(grd_anz, "btn_anz_05_51", btn_anz_05_51);
            // Tag 42.
            Kaishu_Items(Put(this, grd_anz, "cmb_anz_05_52", cmb_anz_05_52));
            // 06
            Put(this, grd_anz, "chk_anz_06_11", chk_anz_06_11);
            Put(this, grd_anz, "chk_anz_06_00", chk_anz_06_00);
            Put(this, grd_anz, "grd_anz_06_01_border", grd_anz_06_01_border).Child = Named(this, "grd_anz_06_01", grd_anz_06_01);
            // anz 06 has a _ksh pair, then 01 to 03; 04 and 05 go in the second grid.
            PutBtn(grd_anz_06_01, "btn_anz_06_01_ksh", btn_anz_06_01_ksh);
            PutBtn(grd_anz_06_01, "btn_anz_06_02_ksh", btn_anz_06_02_ksh);
            PutBtn(grd_anz_06_01, "btn_anz_06_01", btn_anz_06_01);
            PutBtn(grd_anz_06_01, "btn_anz_06_02", btn_anz_06_02);
            PutBtn(grd_anz_06_01, "btn_anz_06_03", btn_anz_06_03);
            Put(this, grd_anz, "grd_anz_06_02_border", grd_anz_06_02_border).Child = Named(this, "grd_anz_06_02", grd_anz_06_02);
            PutBtn(grd_anz_06_02, "btn_anz_06_04", btn_anz_06_04);
            PutBtn(grd_anz_06_02, "btn_anz_06_05", btn_anz_06_05);
            PutBtn(grd_anz, "btn_anz_06_50", btn_anz_06_50);
            PutBtn(grd_anz, "btn_anz_06_51", btn_anz_06_51);
            // Tag 43.
            Kaishu_Items(Put(this, grd_anz, "cmb_anz_06_52", cmb_anz_06_52));
            // 00
            Put(this, grd_anz, "grd_anz_00_01_border", grd_anz_00_01_border).Child = Named(this, "grd_anz_00_01", grd_anz_00_01);
            // The anz_00 area holds text boxes instead of buttons: two in its first grid and one
            // in its second.
            Put(this, grd_anz_00_01, "txt_anz_00_01", txt_anz_00_01);
            Put(this, grd_anz_00_01, "txt_anz_00_02", txt_anz_00_02);
            Put(this, grd_anz, "grd_anz_00_02_border", grd_anz_00_02_border).Child = Named(this, "grd_anz_00_02", grd_anz_00_02);
            Put(this, grd_anz_00_02, "txt_anz_00_03", txt_anz_00_03);
            // These _00 buttons, labelled 50 and 51, are among those wired to btn_50_51_Click.
            PutBtn(grd_anz, "btn_anz_00_50", btn_anz_00_50);
            PutBtn(grd_anz, "btn_anz_00_51", btn_anz_00_51);
            // Tag 44, placed after all six anz items.
            Kaishu_Items(Put(this, grd_anz, "cmb_anz_00_52", cmb_anz_00_52));
            // anx_00（前後ページ）
            Put(this, grd_anz, "grd_anx_00_01_border", grd_anx_00_01_border).Child = Named(this, "grd_anx_00_01", grd_anx_00_01);
            // anx_00 repeats the anz_00 text layout on the same grd_anz.
            Put(this, grd_anx_00_01, "txt_anx_00_01", txt_anx_00_01);
            Put(this, grd_anx_00_01, "txt_anx_00_02", txt_anx_00_02);
            Put(this, grd_anz, "grd_anx_00_02_border", grd_anx_00_02_border).Child = Named(this, "grd_anx_00_02", grd_anx_00_02);
            Put(this, grd_anx_00_02, "txt_anx_00_03", txt_anx_00_03);
            // anx_99（前後ページ）
            PutBtn(grd_anz, "btn_anx_99_50", btn_anx_99_50);
            // anx_99 has buttons and a combo box but no text grid; its buttons also go to
            // btn_50_51_Click.
            PutBtn(grd_anz, "btn_anx_99_51", btn_anx_99_51);
            // Tag 45.
            Kaishu_Items(Put(this, grd_anz, "cmb_anx_99_52", cmb_anx_99_52));

            // sti
            // 01
            Put(this, grd_sti, "chk_sti_01_11", chk_sti_01_11);
            Put(this, grd_sti, "chk_sti_01_00", chk_sti_01_00);
            // sti 01 puts a _ksh pair and 01 to 04 in the first half, and 05 to 07 in the second.
            Put(this, grd_sti, "grd_sti_01_01_border", grd_sti_01_01_border).Child = Named(this, "grd_sti_01_01", grd_sti_01_01);
            PutBtn(grd_sti_01_01, "btn_sti_01_01_ksh", btn_sti_01_01_ksh);
            PutBtn(grd_sti_01_01, "btn_sti_01_02_ksh", btn_sti_01_02_ksh);
            PutBtn(grd_sti_01_01, "btn_sti_01_01", btn_sti_01_01);
            PutBtn(grd_sti_01_01, "btn_sti_01_02", btn_sti_01_02);
            PutBtn(grd_sti_01_01, "btn_sti_01_03", btn_sti_01_03);
            PutBtn(grd_sti_01_01, "btn_sti_01_04", btn_sti_01_04);
            Put(this, grd_sti, "grd_sti_01_02_border", grd_sti_01_02_border).Child = Named(this, "grd_sti_01_02", grd_sti_01_02);
            PutBtn(grd_sti_01_02, "btn_sti_01_05", btn_sti_01_05);
            PutBtn(grd_sti_01_02, "btn_sti_01_06", btn_sti_01_06);
            PutBtn(grd_sti_01_02, "btn_sti_01_07", btn_sti_01_07);
            PutBtn(grd_sti, "btn_sti_01_50", btn_sti_01_50);
            PutBtn(grd_sti, "btn_sti_01_51", btn_sti_01_51);
            // Tag 46.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_01_52", cmb_sti_01_52));
            // 02
            Put(this, grd_sti, "chk_sti_02_11", chk_sti_02_11);
            Put(this, grd_sti, "chk_sti_02_00", chk_sti_02_00);
            Put(this, grd_sti, "grd_sti_02_01_border", grd_sti_02_01_border).Child = Named(this, "grd_sti_02_01", grd_sti_02_01);
            // sti 02 places four _ksh buttons and then 01 to 07. A _ksh label and a numbered label
            // can match: btn_sti_02_03_ksh and btn_sti_02_03 both show 03.
            PutBtn(grd_sti_02_01, "btn_sti_02_01_ksh", btn_sti_02_01_ksh);
            PutBtn(grd_sti_02_01, "btn_sti_02_02_ksh", btn_sti_02_02_ksh);
            PutBtn(grd_sti_02_01, "btn_sti_02_03_ksh", btn_sti_02_03_ksh);
            PutBtn(grd_sti_02_01, "btn_sti_02_04_ksh", btn_sti_02_04_ksh);
            PutBtn(grd_sti_02_01, "btn_sti_02_01", btn_sti_02_01);
            PutBtn(grd_sti_02_01, "btn_sti_02_02", btn_sti_02_02);
            PutBtn(grd_sti_02_01, "btn_sti_02_03", btn_sti_02_03);
            PutBtn(grd_sti_02_01, "btn_sti_02_04", btn_sti_02_04);
            PutBtn(grd_sti_02_01, "btn_sti_02_05", btn_sti_02_05);
            PutBtn(grd_sti_02_01, "btn_sti_02_06", btn_sti_02_06);
            PutBtn(grd_sti_02_01, "btn_sti_02_07", btn_sti_02_07);
            Put(this, grd_sti, "grd_sti_02_02_border", grd_sti_02_02_border).Child = Named(this, "grd_sti_02_02", grd_sti_02_02);
            PutBtn(grd_sti_02_02, "btn_sti_02_08", btn_sti_02_08);
            PutBtn(grd_sti_02_02, "btn_sti_02_09", btn_sti_02_09);
            PutBtn(grd_sti_02_02, "btn_sti_02_10", btn_sti_02_10);
            PutBtn(grd_sti_02_02, "btn_sti_02_11", btn_sti_02_11);
            PutBtn(grd_sti_02_02, "btn_sti_02_12", btn_sti_02_12);
            PutBtn(grd_sti_02_02, "btn_sti_02_13", btn_sti_02_13);
            PutBtn(grd_sti, "btn_sti_02_50", btn_sti_02_50);
            PutBtn(grd_sti, "btn_sti_02_51", btn_sti_02_51);
            // Tag 47.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_02_52", cmb_sti_02_52));
            // 03
            Put(this, grd_sti, "chk_sti_03_11", chk_sti_03_11);
            Put(this, grd_sti, "chk_sti_03_00", chk_sti_03_00);
            Put(this, grd_sti, "grd_sti_03_01_border", grd_sti_03_01_border).Child = Named(this, "grd_sti_03_01", grd_sti_03_01);
            PutBtn(grd_sti_03_01, "btn_sti_03_01_ksh", btn_sti_03_01_ksh);
            PutBtn(grd_sti_03_01, "btn_sti_03_02_ksh", btn_sti_03_02_ksh);
            // The only sti group, with seven members, btn_sti_03_01 to _07, all placed right after
            // it in this grid.
            Put(this, grd_sti_03_01, "chk_sti_03_01", chk_sti_03_01).Tag = "btn_sti_03_01,btn_sti_03_02,btn_sti_03_03,btn_sti_03_04,btn_sti_03_05,btn_sti_03_06,btn_sti_03_07";
            Put(this, grd_sti_03_01, "img_sti_03_01", img_sti_03_01);
            PutBtn(grd_sti_03_01, "btn_sti_03_01", btn_sti_03_01);
            PutBtn(grd_sti_03_01, "btn_sti_03_02", btn_sti_03_02);
            PutBtn(grd_sti_03_01, "btn_sti_03_03", btn_sti_03_03);
            PutBtn(grd_sti_03_01, "btn_sti_03_04", btn_sti_03_04);
            PutBtn(grd_sti_03_01, "btn_sti_03_05", btn_sti_03_05);
            PutBtn(grd_sti_03_01, "btn_sti_03_06", btn_sti_03_06);
            PutBtn(grd_sti_03_01, "btn_sti_03_07", btn_sti_03_07);
            Put(this, grd_sti, "grd_sti_03_02_border", grd_sti_03_02_border).Child = Named(this, "grd_sti_03_02", grd_sti_03_02);
            PutBtn(grd_sti_03_02, "btn_sti_03_08", btn_sti_03_08);
            PutBtn(grd_sti_03_02, "btn_sti_03_09", btn_sti_03_09);
            PutBtn(grd_sti_03_02, "btn_sti_03_10", btn_sti_03_10);
            PutBtn(grd_sti_03_02, "btn_sti_03_11", btn_sti_03_11);
            PutBtn(grd_sti_03_02, "btn_sti_03_12", btn_sti_03_12);
            PutBtn(grd_sti_03_02, "btn_sti_03_13", btn_sti_03_13);
            PutBtn(grd_sti, "btn_sti_03_50", btn_sti_03_50);
            PutBtn(grd_sti, "btn_sti_03_51", btn_sti_03_51);
            // Tag 48.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_03_52", cmb_sti_03_52));
            // 04
            Put(this, grd_sti, "chk_sti_04_11", chk_sti_04_11);
            Put(this, grd_sti, "chk_sti_04_00", chk_sti_04_00);
            Put(this, grd_sti, "grd_sti_04_01_border", grd_sti_04_01_border).Child = Named(this, "grd_sti_04_01", grd_sti_04_01);
            // sti 04 has five buttons per half.
            PutBtn(grd_sti_04_01, "btn_sti_04_01", btn_sti_04_01);
            PutBtn(grd_sti_04_01, "btn_sti_04_02", btn_sti_04_02);
            PutBtn(grd_sti_04_01, "btn_sti_04_03", btn_sti_04_03);
            PutBtn(grd_sti_04_01, "btn_sti_04_04", btn_sti_04_04);
            PutBtn(grd_sti_04_01, "btn_sti_04_05", btn_sti_04_05);
            Put(this, grd_sti, "grd_sti_04_02_border", grd_sti_04_02_border).Child = Named(this, "grd_sti_04_02", grd_sti_04_02);
            PutBtn(grd_sti_04_02, "btn_sti_04_06", btn_sti_04_06);
            PutBtn(grd_sti_04_02, "btn_sti_04_07", btn_sti_04_07);
            PutBtn(grd_sti_04_02, "btn_sti_04_08", btn_sti_04_08);
            PutBtn(grd_sti_04_02, "btn_sti_04_09", btn_sti_04_09);
            PutBtn(grd_sti_04_02, "btn_sti_04_10", btn_sti_04_10);
            PutBtn(grd_sti, "btn_sti_04_50", btn_sti_04_50);
            PutBtn(grd_sti, "btn_sti_04_51", btn_sti_04_51);
            // Tag 49.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_04_52", cmb_sti_04_52));
            // 05
            Put(this, grd_sti, "chk_sti_05_11", chk_sti_05_11);
            Put(this, grd_sti, "chk_sti_05_00", chk_sti_05_00);
            Put(this, grd_sti, "grd_sti_05_01_border", grd_sti_05_01_border).Child = Named(this, "grd_sti_05_01", grd_sti_05_01);
            // sti 05 has two buttons, then one.
            PutBtn(grd_sti_05_01, "btn_sti_05_01", btn_sti_05_01);
            PutBtn(grd_sti_05_01, "btn_sti_05_02", btn_sti_05_02);
            Put(this, grd_sti, "grd_sti_05_02_border", grd_sti_05_02_border).Child = Named(this, "grd_sti_05_02", grd_sti_05_02);
            PutBtn(grd_sti_05_02, "btn_sti_05_03", btn_sti_05_03);
            PutBtn(grd_sti, "btn_sti_05_50", btn_sti_05_50);
            PutBtn(grd_sti, "btn_sti_05_51", btn_sti_05_51);
            // Tag 50.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_05_52", cmb_sti_05_52));
            // 06
            Put(this, grd_sti, "chk_sti_06_11", chk_sti_06_11);
            Put(this, grd_sti, "chk_sti_06_00", chk_sti_06_00);
            Put(this, grd_sti, "grd_sti_06_01_border", grd_sti_06_01_border).Child = Named(this, "grd_sti_06_01", grd_sti_06_01);
            // sti 06 has 01 to 03, then 05 and 06; there is no 04.
            PutBtn(grd_sti_06_01, "btn_sti_06_01", btn_sti_06_01);
            PutBtn(grd_sti_06_01, "btn_sti_06_02", btn_sti_06_02);
            PutBtn(grd_sti_06_01, "btn_sti_06_03", btn_sti_06_03);
            Put(this, grd_sti, "grd_sti_06_02_border", grd_sti_06_02_border).Child = Named(this, "grd_sti_06_02", grd_sti_06_02);
            PutBtn(grd_sti_06_02, "btn_sti_06_05", btn_sti_06_05);
            PutBtn(grd_sti_06_02, "btn_sti_06_06", btn_sti_06_06);
            PutBtn(grd_sti, "btn_sti_06_50", btn_sti_06_50);
            PutBtn(grd_sti, "btn_sti_06_51", btn_sti_06_51);
            // Tag 51.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_06_52", cmb_sti_06_52));
            // 07
            Put(this, grd_sti, "chk_sti_07_11", chk_sti_07_11);
            Put(this, grd_sti, "chk_sti_07_00", chk_sti_07_00);
            Put(this, grd_sti, "grd_sti_07_01_border", grd_sti_07_01_border).Child = Named(this, "grd_sti_07_01", grd_sti_07_01);
            // sti 07 has three buttons per half.
            PutBtn(grd_sti_07_01, "btn_sti_07_01", btn_sti_07_01);
            PutBtn(grd_sti_07_01, "btn_sti_07_02", btn_sti_07_02);
            PutBtn(grd_sti_07_01, "btn_sti_07_03", btn_sti_07_03);
            Put(this, grd_sti, "grd_sti_07_02_border", grd_sti_07_02_border).Child = Named(this, "grd_sti_07_02", grd_sti_07_02);
            PutBtn(grd_sti_07_02, "btn_sti_07_04", btn_sti_07_04);
            PutBtn(grd_sti_07_02, "btn_sti_07_05", btn_sti_07_05);
            PutBtn(grd_sti_07_02, "btn_sti_07_06", btn_sti_07_06);
            PutBtn(grd_sti, "btn_sti_07_50", btn_sti_07_50);
            PutBtn(grd_sti, "btn_sti_07_51", btn_sti_07_51);
            // Tag 52.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_07_52", cmb_sti_07_52));
            // 08
            Put(this, grd_sti, "chk_sti_08_11", chk_sti_08_11);
            Put(this, grd_sti, "chk_sti_08_00", chk_sti_08_00);
            Put(this, grd_sti, "grd_sti_08_01_border", grd_sti_08_01_border).Child = Named(this, "grd_sti_08_01", grd_sti_08_01);
            // sti 08 has a _ksh pair, 01 and 02, then 03 and 04.
            PutBtn(grd_sti_08_01, "btn_sti_08_01_ksh", btn_sti_08_01_ksh);
            PutBtn(grd_sti_08_01, "btn_sti_08_02_ksh", btn_sti_08_02_ksh);
            PutBtn(grd_sti_08_01, "btn_sti_08_01", btn_sti_08_01);
            PutBtn(grd_sti_08_01, "btn_sti_08_02", btn_sti_08_02);
            Put(this, grd_sti, "grd_sti_08_02_border", grd_sti_08_02_border).Child = Named(this, "grd_sti_08_02", grd_sti_08_02);
            PutBtn(grd_sti_08_02, "btn_sti_08_03", btn_sti_08_03);
            PutBtn(grd_sti_08_02, "btn_sti_08_04", btn_sti_08_04);
            PutBtn(grd_sti, "btn_sti_08_50", btn_sti_08_50);
            PutBtn(grd_sti, "btn_sti_08_51", btn_sti_08_51);
            // Tag 53.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_08_52", cmb_sti_08_52));
            // 09
            Put(this, grd_sti, "chk_sti_09_11", chk_sti_09_11);
            Put(this, grd_sti, "chk_sti_09_00", chk_sti_09_00);
            Put(this, grd_sti, "grd_sti_09_01_border", grd_sti_09_01_border).Child = Named(this, "grd_sti_09_01", grd_sti_09_01);
            // sti 09 has 01 and 02, then 04 alone.
            PutBtn(grd_sti_09_01, "btn_sti_09_01", btn_sti_09_01);
            PutBtn(grd_sti_09_01, "btn_sti_09_02", btn_sti_09_02);
            Put(this, grd_sti, "grd_sti_09_02_border", grd_sti_09_02_border).Child = Named(this, "grd_sti_09_02", grd_sti_09_02);
            PutBtn(grd_sti_09_02, "btn_sti_09_04", btn_sti_09_04);
            PutBtn(grd_sti, "btn_sti_09_50", btn_sti_09_50);
            PutBtn(grd_sti, "btn_sti_09_51", btn_sti_09_51);
            // Tag 54.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_09_52", cmb_sti_09_52));
            // 10
            Put(this, grd_sti, "chk_sti_10_11", chk_sti_10_11);
            Put(this, grd_sti, "chk_sti_10_00", chk_sti_10_00);
            Put(this, grd_sti, "grd_sti_10_01_border", grd_sti_10_01_border).Child = Named(this, "grd_sti_10_01", grd_sti_10_01);
            // sti 10 has no plain 01 to 03; the three _ksh buttons carry those labels, and the
            // numbered buttons start at 04.
            PutBtn(grd_sti_10_01, "btn_sti_10_01_ksh", btn_sti_10_01_ksh);
            PutBtn(grd_sti_10_01, "btn_sti_10_02_ksh", btn_sti_10_02_ksh);
            PutBtn(grd_sti_10_01, "btn_sti_10_03_ksh", btn_sti_10_03_ksh);
            PutBtn(grd_sti_10_01, "btn_sti_10_04", btn_sti_10_04);
            PutBtn(grd_sti_10_01, "btn_sti_10_05", btn_sti_10_05);
            PutBtn(grd_sti_10_01, "btn_sti_10_06", btn_sti_10_06);
            PutBtn(grd_sti_10_01, "btn_sti_10_07", btn_sti_10_07);
            Put(this, grd_sti, "grd_sti_10_02_border", grd_sti_10_02_border).Child = Named(this, "grd_sti_10_02", grd_sti_10_02);
            PutBtn(grd_sti_10_02, "btn_sti_10_08", btn_sti_10_08);
            PutBtn(grd_sti_10_02, "btn_sti_10_09", btn_sti_10_09);
            PutBtn(grd_sti_10_02, "btn_sti_10_10", btn_sti_10_10);
            PutBtn(grd_sti, "btn_sti_10_50", btn_sti_10_50);
            PutBtn(grd_sti, "btn_sti_10_51", btn_sti_10_51);
            // Tag 55.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_10_52", cmb_sti_10_52));
            // 11
            Put(this, grd_sti, "chk_sti_11_11", chk_sti_11_11);
            Put(this, grd_sti, "chk_sti_11_00", chk_sti_11_00);
            Put(this, grd_sti, "grd_sti_11_01_border", grd_sti_11_01_border).Child = Named(this, "grd_sti_11_01", grd_sti_11_01);
            PutBtn(grd_sti_11_01, "btn_sti_11_01", btn_sti_11_01);
            // sti 11 puts 01 and 08 in the first grid and 09 and 10 in the second.
            PutBtn(grd_sti_11_01, "btn_sti_11_08", btn_sti_11_08);
            Put(this, grd_sti, "grd_sti_11_02_border", grd_sti_11_02_border).Child = Named(this, "grd_sti_11_02", grd_sti_11_02);
            PutBtn(grd_sti_11_02, "btn_sti_11_09", btn_sti_11_09);
            PutBtn(grd_sti_11_02, "btn_sti_11_10", btn_sti_11_10);
            PutBtn(grd_sti, "btn_sti_11_50", btn_sti_11_50);
            PutBtn(grd_sti, "btn_sti_11_51", btn_sti_11_51);
            // Tag 56.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_11_52", cmb_sti_11_52));
            // 12
            Put(this, grd_sti, "chk_sti_12_11", chk_sti_12_11);
            Put(this, grd_sti, "chk_sti_12_00", chk_sti_12_00);
            Put(this, grd_sti, "grd_sti_12_01_border", grd_sti_12_01_border).Child = Named(this, "grd_sti_12_01", grd_sti_12_01);
            // sti 12 has a _ksh pair plus 01 and 02, then 03 and 04.
            PutBtn(grd_sti_12_01, "btn_sti_12_01_ksh", btn_sti_12_01_ksh);
            PutBtn(grd_sti_12_01, "btn_sti_12_02_ksh", btn_sti_12_02_ksh);
            PutBtn(grd_sti_12_01, "btn_sti_12_01", btn_sti_12_01);
            PutBtn(grd_sti_12_01, "btn_sti_12_02", btn_sti_12_02);
            Put(this, grd_sti, "grd_sti_12_02_border", grd_sti_12_02_border).Child = Named(this, "grd_sti_12_02", grd_sti_12_02);
            PutBtn(grd_sti_12_02, "btn_sti_12_03", btn_sti_12_03);
            PutBtn(grd_sti_12_02, "btn_sti_12_04", btn_sti_12_04);
            PutBtn(grd_sti, "btn_sti_12_50", btn_sti_12_50);
            PutBtn(grd_sti, "btn_sti_12_51", btn_sti_12_51);
            // Tag 57.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_12_52", cmb_sti_12_52));
            // 00
            Put(this, grd_sti, "grd_sti_00_01_border", grd_sti_00_01_border).Child = Named(this, "grd_sti_00_01", grd_sti_00_01);
            // The sti_00 text area has the same shape as anz_00.
            Put(this, grd_sti_00_01, "txt_sti_00_01", txt_sti_00_01);
            Put(this, grd_sti_00_01, "txt_sti_00_02", txt_sti_00_02);
            Put(this, grd_sti, "grd_sti_00_02_border", grd_sti_00_02_border).Child = Named(this, "grd_sti_00_02", grd_sti_00_02);
            Put(this, grd_sti_00_02, "txt_sti_00_03", txt_sti_00_03);
            PutBtn(grd_sti, "btn_sti_00_50", btn_sti_00_50);
            PutBtn(grd_sti, "btn_sti_00_51", btn_sti_00_51);
            // Tag 58, after all twelve sti items.
            Kaishu_Items(Put(this, grd_sti, "cmb_sti_00_52", cmb_sti_00_52));

            // sok
            // 01
            Put(this, grd_sok, "chk_sok_01_11", chk_sok_01_11);
            Put(this, grd_sok, "chk_sok_01_00", chk_sok_01_00);
            Put(this, grd_sok, "grd_sok_01_01_border", grd_sok_01_01_border).Child = Named(this, "grd_sok_01_01", grd_sok_01_01);
            // sok 01's _ksh 01 and 02 stand where numbered 01 and 02 would be; numbered buttons
            // run from 03 to 09 in this grid.
            PutBtn(grd_sok_01_01, "btn_sok_01_01_ksh", btn_sok_01_01_ksh);
            PutBtn(grd_sok_01_01, "btn_sok_01_02_ksh", btn_sok_01_02_ksh);
            PutBtn(grd_sok_01_01, "btn_sok_01_03", btn_sok_01_03);
            PutBtn(grd_sok_01_01, "btn_sok_01_04", btn_sok_01_04);
            PutBtn(grd_sok_01_01, "btn_sok_01_05", btn_sok_01_05);
            PutBtn(grd_sok_01_01, "btn_sok_01_06", btn_sok_01_06);
            PutBtn(grd_sok_01_01, "btn_sok_01_07", btn_sok_01_07);
            PutBtn(grd_sok_01_01, "btn_sok_01_08", btn_sok_01_08);
            PutBtn(grd_sok_01_01, "btn_sok_01_09", btn_sok_01_09);
            Put(this, grd_sok, "grd_sok_01_02_border", grd_sok_01_02_border).Child = Named(this, "grd_sok_01_02", grd_sok_01_02);
            // Second half of sok 01: 10 to 15.
            PutBtn(grd_sok_01_02, "btn_sok_01_10", btn_sok_01_10);
            PutBtn(grd_sok_01_02, "btn_sok_01_11", btn_sok_01_11);
            PutBtn(grd_sok_01_02, "btn_sok_01_12", btn_sok_01_12);
            PutBtn(grd_sok_01_02, "btn_sok_01_13", btn_sok_01_13);
            PutBtn(grd_sok_01_02, "btn_sok_01_14", btn_sok_01_14);
            PutBtn(grd_sok_01_02, "btn_sok_01_15", btn_sok_01_15);
            PutBtn(grd_sok, "btn_sok_01_50", btn_sok_01_50);
            PutBtn(grd_sok, "btn_sok_01_51", btn_sok_01_51);
            // Tag 59.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_01_52", cmb_sok_01_52));
            // 02
            Put(this, grd_sok, "chk_sok_02_11", chk_sok_02_11);
            Put(this, grd_sok, "chk_sok_02_00", chk_sok_02_00);
            Put(this, grd_sok, "grd_sok_02_01_border", grd_sok_02_01_border).Child = Named(this, "grd_sok_02_01", grd_sok_02_01);
            // sok 02 repeats sok 01's numbering.
            PutBtn(grd_sok_02_01, "btn_sok_02_01_ksh", btn_sok_02_01_ksh);
            PutBtn(grd_sok_02_01, "btn_sok_02_02_ksh", btn_sok_02_02_ksh);
            PutBtn(grd_sok_02_01, "btn_sok_02_03", btn_sok_02_03);
            PutBtn(grd_sok_02_01, "btn_sok_02_04", btn_sok_02_04);
            PutBtn(grd_sok_02_01, "btn_sok_02_05", btn_sok_02_05);
            PutBtn(grd_sok_02_01, "btn_sok_02_06", btn_sok_02_06);
            PutBtn(grd_sok_02_01, "btn_sok_02_07", btn_sok_02_07);
            PutBtn(grd_sok_02_01, "btn_sok_02_08", btn_sok_02_08);
            PutBtn(grd_sok_02_01, "btn_sok_02_09", btn_sok_02_09);
            Put(this, grd_sok, "grd_sok_02_02_border", grd_sok_02_02_border).Child = Named(this, "grd_sok_02_02", grd_sok_02_02);
            PutBtn(grd_sok_02_02, "btn_sok_02_10", btn_sok_02_10);
            PutBtn(grd_sok_02_02, "btn_sok_02_11", btn_sok_02_11);
            PutBtn(grd_sok_02_02, "btn_sok_02_12", btn_sok_02_12);
            PutBtn(grd_sok_02_02, "btn_sok_02_13", btn_sok_02_13);
            PutBtn(grd_sok_02_02, "btn_sok_02_14", btn_sok_02_14);
            PutBtn(grd_sok_02_02, "btn_sok_02_15", btn_sok_02_15);
            PutBtn(grd_sok, "btn_sok_02_50", btn_sok_02_50);
            PutBtn(grd_sok, "btn_sok_02_51", btn_sok_02_51);
            // Tag 60.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_02_52", cmb_sok_02_52));
            // 03
            Put(this, grd_sok, "chk_sok_03_11", chk_sok_03_11);
            Put(this, grd_sok, "chk_sok_03_00", chk_sok_03_00);
            Put(this, grd_sok, "grd_sok_03_01_border", grd_sok_03_01_border).Child = Named(this, "grd_sok_03_01", grd_sok_03_01);
            // sok 03 has 01 to 08, then 09 to 15.
            PutBtn(grd_sok_03_01, "btn_sok_03_01", btn_sok_03_01);
            PutBtn(grd_sok_03_01, "btn_sok_03_02", btn_sok_03_02);
            PutBtn(grd_sok_03_01, "btn_sok_03_03", btn_sok_03_03);
            PutBtn(grd_sok_03_01, "btn_sok_03_04", btn_sok_03_04);
            PutBtn(grd_sok_03_01, "btn_sok_03_05", btn_sok_03_05);
            PutBtn(grd_sok_03_01, "btn_sok_03_06", btn_sok_03_06);
            PutBtn(grd_sok_03_01, "btn_sok_03_07", btn_sok_03_07);
            PutBtn(grd_sok_03_01, "btn_sok_03_08", btn_sok_03_08);
            Put(this, grd_sok, "grd_sok_03_02_border", grd_sok_03_02_border).Child = Named(this, "grd_sok_03_02", grd_sok_03_02);
            PutBtn(grd_sok_03_02, "btn_sok_03_09", btn_sok_03_09);
            PutBtn(grd_sok_03_02, "btn_sok_03_10", btn_sok_03_10);
            PutBtn(grd_sok_03_02, "btn_sok_03_11", btn_sok_03_11);
            PutBtn(grd_sok_03_02, "btn_sok_03_12", btn_sok_03_12);
            PutBtn(grd_sok_03_02, "btn_sok_03_13", btn_sok_03_13);
            PutBtn(grd_sok_03_02, "btn_sok_03_14", btn_sok_03_14);
            PutBtn(grd_sok_03_02, "btn_sok_03_15", btn_sok_03_15);
            PutBtn(grd_sok, "btn_sok_03_50", btn_sok_03_50);
            PutBtn(grd_sok, "btn_sok_03_51", btn_sok_03_51);
            // Tag 61.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_03_52", cmb_sok_03_52));
            // 04
            Put(this, grd_sok, "chk_sok_04_11", chk_sok_04_11);
            Put(this, grd_sok, "chk_sok_04_00", chk_sok_04_00);
            Put(this, grd_sok, "grd_sok_04_01_border", grd_sok_04_01_border).Child = Named(this, "grd_sok_04_01", grd_sok_04_01);
            // sok 04 has 01 to 05, then 06 to 09.
            PutBtn(grd_sok_04_01, "btn_sok_04_01", btn_sok_04_01);
            PutBtn(grd_sok_04_01, "btn_sok_04_02", btn_sok_04_02);
            PutBtn(grd_sok_04_01, "btn_sok_04_03", btn_sok_04_03);
            PutBtn(grd_sok_04_01, "btn_sok_04_04", btn_sok_04_04);
            PutBtn(grd_sok_04_01, "btn_sok_04_05", btn_sok_04_05);
            Put(this, grd_sok, "grd_sok_04_02_border", grd_sok_04_02_border).Child = Named(this, "grd_sok_04_02", grd_sok_04_02);
            PutBtn(grd_sok_04_02, "btn_sok_04_06", btn_sok_04_06);
            PutBtn(grd_sok_04_02, "btn_sok_04_07", btn_sok_04_07);
            PutBtn(grd_sok_04_02, "btn_sok_04_08", btn_sok_04_08);
            PutBtn(grd_sok_04_02, "btn_sok_04_09", btn_sok_04_09);
            PutBtn(grd_sok, "btn_sok_04_50", btn_sok_04_50);
            PutBtn(grd_sok, "btn_sok_04_51", btn_sok_04_51);
            // Tag 62.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_04_52", cmb_sok_04_52));
            // 05
            Put(this, grd_sok, "chk_sok_05_11", chk_sok_05_11);
            Put(this, grd_sok, "chk_sok_05_00", chk_sok_05_00);
            Put(this, grd_sok, "grd_sok_05_01_border", grd_sok_05_01_border).Child = Named(this, "grd_sok_05_01", grd_sok_05_01);
            // sok 05 uses the same split as sok 04.
            PutBtn(grd_sok_05_01, "btn_sok_05_01", btn_sok_05_01);
            PutBtn(grd_sok_05_01, "btn_sok_05_02", btn_sok_05_02);
            PutBtn(grd_sok_05_01, "btn_sok_05_03", btn_sok_05_03);
            PutBtn(grd_sok_05_01, "btn_sok_05_04", btn_sok_05_04);
            PutBtn(grd_sok_05_01, "btn_sok_05_05", btn_sok_05_05);
            Put(this, grd_sok, "grd_sok_05_02_border", grd_sok_05_02_border).Child = Named(this, "grd_sok_05_02", grd_sok_05_02);
            PutBtn(grd_sok_05_02, "btn_sok_05_06", btn_sok_05_06);
            PutBtn(grd_sok_05_02, "btn_sok_05_07", btn_sok_05_07);
            PutBtn(grd_sok_05_02, "btn_sok_05_08", btn_sok_05_08);
            PutBtn(grd_sok_05_02, "btn_sok_05_09", btn_sok_05_09);
            PutBtn(grd_sok, "btn_sok_05_50", btn_sok_05_50);
            PutBtn(grd_sok, "btn_sok_05_51", btn_sok_05_51);
            // Tag 63.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_05_52", cmb_sok_05_52));
            // 06
            Put(this, grd_sok, "chk_sok_06_11", chk_sok_06_11);
            Put(this, grd_sok, "chk_sok_06_00", chk_sok_06_00);
            Put(this, grd_sok, "grd_sok_06_01_border", grd_sok_06_01_border).Child = Named(this, "grd_sok_06_01", grd_sok_06_01);
            // sok 06 has three _ksh buttons and 01 to 04, then 05 to 08.
            PutBtn(grd_sok_06_01, "btn_sok_06_01_ksh", btn_sok_06_01_ksh);
            PutBtn(grd_sok_06_01, "btn_sok_06_02_ksh", btn_sok_06_02_ksh);
            PutBtn(grd_sok_06_01, "btn_sok_06_03_ksh", btn_sok_06_03_ksh);
            PutBtn(grd_sok_06_01, "btn_sok_06_01", btn_sok_06_01);
            PutBtn(grd_sok_06_01, "btn_sok_06_02", btn_sok_06_02);
            PutBtn(grd_sok_06_01, "btn_sok_06_03", btn_sok_06_03);
            PutBtn(grd_sok_06_01, "btn_sok_06_04", btn_sok_06_04);
            Put(this, grd_sok, "grd_sok_06_02_border", grd_sok_06_02_border).Child = Named(this, "grd_sok_06_02", grd_sok_06_02);
            PutBtn(grd_sok_06_02, "btn_sok_06_05", btn_sok_06_05);
            PutBtn(grd_sok_06_02, "btn_sok_06_06", btn_sok_06_06);
            PutBtn(grd_sok_06_02, "btn_sok_06_07", btn_sok_06_07);
            PutBtn(grd_sok_06_02, "btn_sok_06_08", btn_sok_06_08);
            PutBtn(grd_sok, "btn_sok_06_50", btn_sok_06_50);
            PutBtn(grd_sok, "btn_sok_06_51", btn_sok_06_51);
            // Tag 64.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_06_52", cmb_sok_06_52));
            // 07
            Put(this, grd_sok, "chk_sok_07_11", chk_sok_07_11);
            Put(this, grd_sok, "chk_sok_07_00", chk_sok_07_00);
            Put(this, grd_sok, "grd_sok_07_01_border", grd_sok_07_01_border).Child = Named(this, "grd_sok_07_01", grd_sok_07_01);
            // sok 07 has a _ksh pair and 01 to 03, then 04 to 06.
            PutBtn(grd_sok_07_01, "btn_sok_07_01_ksh", btn_sok_07_01_ksh);
            PutBtn(grd_sok_07_01, "btn_sok_07_02_ksh", btn_sok_07_02_ksh);
            PutBtn(grd_sok_07_01, "btn_sok_07_01", btn_sok_07_01);
            PutBtn(grd_sok_07_01, "btn_sok_07_02", btn_sok_07_02);
            PutBtn(grd_sok_07_01, "btn_sok_07_03", btn_sok_07_03);
            Put(this, grd_sok, "grd_sok_07_02_border", grd_sok_07_02_border).Child = Named(this, "grd_sok_07_02", grd_sok_07_02);
            PutBtn(grd_sok_07_02, "btn_sok_07_04", btn_sok_07_04);
            PutBtn(grd_sok_07_02, "btn_sok_07_05", btn_sok_07_05);
            PutBtn(grd_sok_07_02, "btn_sok_07_06", btn_sok_07_06);
            PutBtn(grd_sok, "btn_sok_07_50", btn_sok_07_50);
            PutBtn(grd_sok, "btn_sok_07_51", btn_sok_07_51);
            // Tag 65.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_07_52", cmb_sok_07_52));
            // 00
            Put(this, grd_sok, "grd_sok_00_01_border", grd_sok_00_01_border).Child = Named(this, "grd_sok_00_01", grd_sok_00_01);
            // sok_00 text area: two boxes here and one in the second grid.
            Put(this, grd_sok_00_01, "txt_sok_00_01", txt_sok_00_01);
            Put(this, grd_sok_00_01, "txt_sok_00_02", txt_sok_00_02);
            Put(this, grd_sok, "grd_sok_00_02_border", grd_sok_00_02_border).Child = Named(this, "grd_sok_00_02", grd_sok_00_02);
            Put(this, grd_sok_00_02, "txt_sok_00_03", txt_sok_00_03);
            PutBtn(grd_sok, "btn_sok_00_50", btn_sok_00_50);
            PutBtn(grd_sok, "btn_sok_00_51", btn_sok_00_51);
            // Tag 66.
            Kaishu_Items(Put(this, grd_sok, "cmb_sok_00_52", cmb_sok_00_52));

            // sei
            // 01
            Put(this, grd_sei, "chk_sei_01_11", chk_sei_01_11);
            Put(this, grd_sei, "chk_sei_01_00", chk_sei_01_00);
            Put(this, grd_sei, "grd_sei_01_01_border", grd_sei_01_01_border).Child = Named(this, "grd_sei_01_01", grd_sei_01_01);
            // sei 01 has two buttons per half.
            PutBtn(grd_sei_01_01, "btn_sei_01_01", btn_sei_01_01);
            PutBtn(grd_sei_01_01, "btn_sei_01_02", btn_sei_01_02);
            Put(this, grd_sei, "grd_sei_01_02_border", grd_sei_01_02_border).Child = Named(this, "grd_sei_01_02", grd_sei_01_02);
            PutBtn(grd_sei_01_02, "btn_sei_01_03", btn_sei_01_03);
            PutBtn(grd_sei_01_02, "btn_sei_01_04", btn_sei_01_04);
            PutBtn(grd_sei, "btn_sei_01_50", btn_sei_01_50);
            PutBtn(grd_sei, "btn_sei_01_51", btn_sei_01_51);
            // Tag 67.
            Kaishu_Items(Put(this, grd_sei, "cmb_sei_01_52", cmb_sei_01_52));
            // 02
            Put(this, grd_sei, "chk_sei_02_11", chk_sei_02_11);
            Put(this, grd_sei, "chk_sei_02_00", chk_sei_02_00);
            Put(this, grd_sei, "grd_sei_02_01_border", grd_sei_02_01_border).Child = Named(this, "grd_sei_02_01", grd_sei_02_01);
            // sei 02 puts 01 and 06 in the first grid and 07 in the second.
            PutBtn(grd_sei_02_01, "btn_sei_02_01", btn_sei_02_01);
            PutBtn(grd_sei_02_01, "btn_sei_02_06", btn_sei_02_06);
            Put(this, grd_sei, "grd_sei_02_02_border", grd_sei_02_02_border).Child = Named(this, "grd_sei_02_02", grd_sei_02_02);
            PutBtn(grd_sei_02_02, "btn_sei_02_07", btn_sei_02_07);
            PutBtn(grd_sei, "btn_sei_02_50", btn_sei_02_50);
            PutBtn(grd_sei, "btn_sei_02_51", btn_sei_02_51);
            // Tag 68.
            Kaishu_Items(Put(this, grd_sei, "cmb_sei_02_52", cmb_sei_02_52));
            // 03
            Put(this, grd_sei, "chk_sei_03_11", chk_sei_03_11);
            Put(this, grd_sei, "chk_sei_03_00", chk_sei_03_00);
            Put(this, grd_sei, "grd_sei_03_01_border", grd_sei_03_01_border).Child = Named(this, "grd_sei_03_01", grd_sei_03_01);
            // sei 03 has a _ksh pair and 03 to 05, then 06 and 07.
            PutBtn(grd_sei_03_01, "btn_sei_03_01_ksh", btn_sei_03_01_ksh);
            PutBtn(grd_sei_03_01, "btn_sei_03_02_ksh", btn_sei_03_02_ksh);
            PutBtn(grd_sei_03_01, "btn_sei_03_03", btn_sei_03_03);
            PutBtn(grd_sei_03_01, "btn_sei_03_04", btn_sei_03_04);
            PutBtn(grd_sei_03_01, "btn_sei_03_05", btn_sei_03_05);
            Put(this, grd_sei, "grd_sei_03_02_border", grd_sei_03_02_border).Child = Named(this, "grd_sei_03_02", grd_sei_03_02);
            PutBtn(grd_sei_03_02, "btn_sei_03_06", btn_sei_03_06);
            PutBtn(grd_sei_03_02, "btn_sei_03_07", btn_sei_03_07);
            PutBtn(grd_sei, "btn_sei_03_50", btn_sei_03_50);
            PutBtn(grd_sei, "btn_sei_03_51", btn_sei_03_51);
            // Tag 69.
            Kaishu_Items(Put(this, grd_sei, "cmb_sei_03_52", cmb_sei_03_52));
            // 00
            Put(this, grd_sei, "grd_sei_00_01_border", grd_sei_00_01_border).Child = Named(this, "grd_sei_00_01", grd_sei_00_01);
            // sei_00 text area: two boxes in the first grid and one in the second.
            Put(this, grd_sei_00_01, "txt_sei_00_01", txt_sei_00_01);
            Put(this, grd_sei_00_01, "txt_sei_00_02", txt_sei_00_02);
            Put(this, grd_sei, "grd_sei_00_02_border", grd_sei_00_02_border).Child = Named(this, "grd_sei_00_02", grd_sei_00_02);
            Put(this, grd_sei_00_02, "txt_sei_00_03", txt_sei_00_03);
            PutBtn(grd_sei, "btn_sei_00_50", btn_sei_00_50);
            PutBtn(grd_sei, "btn_sei_00_51", btn_sei_00_51);
            // Tag 70.
            Kaishu_Items(Put(this, grd_sei, "cmb_sei_00_52", cmb_sei_00_52));

            // kst
            // 01
            Put(this, grd_kst, "chk_kst_01_11", chk_kst_01_11);
            Put(this, grd_kst, "chk_kst_01_00", chk_kst_01_00);
            Put(this, grd_kst, "grd_kst_01_01_border", grd_kst_01_01_border).Child = Named(this, "grd_kst_01_01", grd_kst_01_01);
            // kst 01 has three buttons per half.
            PutBtn(grd_kst_01_01, "btn_kst_01_01", btn_kst_01_01);
            PutBtn(grd_kst_01_01, "btn_kst_01_02", btn_kst_01_02);
            PutBtn(grd_kst_01_01, "btn_kst_01_03", btn_kst_01_03);
            Put(this, grd_kst, "grd_kst_01_02_border", grd_kst_01_02_border).Child = Named(this, "grd_kst_01_02", grd_kst_01_02);
            PutBtn(grd_kst_01_02, "btn_kst_01_04", btn_kst_01_04);
            PutBtn(grd_kst_01_02, "btn_kst_01_05", btn_kst_01_05);
            PutBtn(grd_kst_01_02, "btn_kst_01_06", btn_kst_01_06);
            PutBtn(grd_kst, "btn_kst_01_50", btn_kst_01_50);
            PutBtn(grd_kst, "btn_kst_01_51", btn_kst_01_51);
            // Tag 71.
            Kaishu_Items(Put(this, grd_kst, "cmb_kst_01_52", cmb_kst_01_52));
            // 02
            Put(this, grd_kst, "chk_kst_02_11", chk_kst_02_11);
            Put(this, grd_kst, "chk_kst_02_00", chk_kst_02_00);
            Put(this, grd_kst, "grd_kst_02_01_border", grd_kst_02_01_border).Child = Named(this, "grd_kst_02_01", grd_kst_02_01);
            // kst 02 has three buttons, then two.
            PutBtn(grd_kst_02_01, "btn_kst_02_01", btn_kst_02_01);
            PutBtn(grd_kst_02_01, "btn_kst_02_02", btn_kst_02_02);
            PutBtn(grd_kst_02_01, "btn_kst_02_03", btn_kst_02_03);
            Put(this, grd_kst, "grd_kst_02_02_border", grd_kst_02_02_border).Child = Named(this, "grd_kst_02_02", grd_kst_02_02);
            PutBtn(grd_kst_02_02, "btn_kst_02_04", btn_kst_02_04);
            PutBtn(grd_kst_02_02, "btn_kst_02_05", btn_kst_02_05);
            PutBtn(grd_kst, "btn_kst_02_50", btn_kst_02_50);
            PutBtn(grd_kst, "btn_kst_02_51", btn_kst_02_51);
            // Tag 72.
            Kaishu_Items(Put(this, grd_kst, "cmb_kst_02_52", cmb_kst_02_52));
            // 00
            Put(this, grd_kst, "grd_kst_00_01_border", grd_kst_00_01_border).Child = Named(this, "grd_kst_00_01", grd_kst_00_01);
            // kst_00 text area, laid out like the other _00 areas.
            Put(this, grd_kst_00_01, "txt_kst_00_01", txt_kst_00_01);
            Put(this, grd_kst_00_01, "txt_kst_00_02", txt_kst_00_02);
            Put(this, grd_kst, "grd_kst_00_02_border", grd_kst_00_02_border).Child = Named(this, "grd_kst_00_02", grd_kst_00_02);
            Put(this, grd_kst_00_02, "txt_kst_00_03", txt_kst_00_03);
            PutBtn(grd_kst, "btn_kst_00_50", btn_kst_00_50);
            PutBtn(grd_kst, "btn_kst_00_51", btn_kst_00_51);
            // Tag 73.
            Kaishu_Items(Put(this, grd_kst, "cmb_kst_00_52", cmb_kst_00_52));

            // gas
            // 01
            Put(this, grd_gas, "chk_gas_01_11", chk_gas_01_11);
            Put(this, grd_gas, "chk_gas_01_00", chk_gas_01_00);
            Put(this, grd_gas, "grd_gas_01_01_border", grd_gas_01_01_border).Child = Named(this, "grd_gas_01_01", grd_gas_01_01);
            // gas 01 has five buttons per half.
            PutBtn(grd_gas_01_01, "btn_gas_01_01", btn_gas_01_01);
            PutBtn(grd_gas_01_01, "btn_gas_01_02", btn_gas_01_02);
            PutBtn(grd_gas_01_01, "btn_gas_01_03", btn_gas_01_03);
            PutBtn(grd_gas_01_01, "btn_gas_01_04", btn_gas_01_04);
            PutBtn(grd_gas_01_01, "btn_gas_01_05", btn_gas_01_05);
            Put(this, grd_gas, "grd_gas_01_02_border", grd_gas_01_02_border).Child = Named(this, "grd_gas_01_02", grd_gas_01_02);
            PutBtn(grd_gas_01_02, "btn_gas_01_06", btn_gas_01_06);
            PutBtn(grd_gas_01_02, "btn_gas_01_07", btn_gas_01_07);
            PutBtn(grd_gas_01_02, "btn_gas_01_08", btn_gas_01_08);
            PutBtn(grd_gas_01_02, "btn_gas_01_09", btn_gas_01_09);
            PutBtn(grd_gas_01_02, "btn_gas_01_10", btn_gas_01_10);
            PutBtn(grd_gas, "btn_gas_01_50", btn_gas_01_50);
            PutBtn(grd_gas, "btn_gas_01_51", btn_gas_01_51);
            // Tag 74. This is the last number handed out, so cmb_no is 74 once setup is done.
            Kaishu_Items(Put(this, grd_gas, "cmb_gas_01_52", cmb_gas_01_52));

            // 事業者へ要請等
            Put(this, grd_jgy, "txt_jgy_34_01", txt_jgy_34_01);
            Put(this, grd_jgy, "txt_jgy_34_02", txt_jgy_34_02);
            Put(this, grd_jgy, "txt_jgy_01_01", txt_jgy_01_01);
            // Put returns the TextBox, so TextChanged is attached inline. This box is not in
            // SetTextEvents, so it gets no KeyUp or LostFocus handler.
            Put(this, grd_jgy, "txt_jgy_01_02", txt_jgy_01_02).TextChanged += txt_jgy_01_02_TextChanged;
            // Placed with no handler of any kind.
            Put(this, grd_jgy, "txt_jgy_01_03", txt_jgy_01_03);
            // The table's columns, item source and context-menu captions are set at the end of
            // InitializeView.
            Put(this, grd_jgy, "dt_grd", dt_grd);
            // The three button captions match the context-menu items, and all three buttons share
            // MenuItem_Click with those items.
            Put(this, grd_jgy, "btn_upper", btn_upper).Content = "上に行追加";
            Put(this, grd_jgy, "btn_lower", btn_lower).Content = "下に行追加";
            Put(this, grd_jgy, "btn_delete", btn_delete).Content = "行削除";

            // 記録表情報
            Put(this, grd_khn, "txt_hyo_02_03", txt_hyo_02_03);
            // Both are placed on the khn tab despite their hyo names.
            Put(this, grd_khn, "txt_hyo_02_04", txt_hyo_02_04);
            // The final record sheet button; it shares Button_Err_Click with btn_print02 on
            // RootGrid.
            Put(this, grd_khn, "btn_print01", btn_print01).Content = "検査記録表（本）";
            Put(this, grd_khn, "dtp_hyo_02_01", dtp_hyo_02_01);
            // On this tab the date text box is placed after its picker, the reverse of the
            // cover-tab order.
            Put(this, grd_khn, "txt_hyo_02_01_dtp", txt_hyo_02_01_dtp);

            // 種別のラジオボタンの表示（ハイブリッド/化石の選択、Main_cls はディーゼルに戻す）
            ((WC.RadioButton)stp_elecControl.Children[0]).Content = "ディーゼル";
            ((WC.RadioButton)stp_elecControl.Children[1]).Content = "ハイブリッド";
            ((WC.RadioButton)stp_selective.Children[0]).Content = "1";
            ((WC.RadioButton)stp_selective.Children[1]).Content = "2";

            // 作業記録の表：列（照合No.／補修箇所及び不具合状況／実施年月日／補修実施内容）とメニューの名前
            dt_grd.AutoGenerateColumns = false;
            // With CanUserAddRows off, the grid shows no blank new-item row, so rows appear only
            // when code adds them to SimpleCollection.
            dt_grd.CanUserAddRows = false;
            // SimpleCollection supplies the rows; its items need the properties Jgy_01 to Jgy_04
            // used by the bindings below.
            dt_grd.ItemsSource = SimpleCollection;
            // The style is based on whatever TextBox style TryFindResource returns. If none is
            // found, the cast gives null and the new style simply has no base.
            var style = new Style(typeof(WC.TextBox), (Style)TryFindResource(typeof(WC.TextBox)));   // 最大文字数（Tag）は既定の TextBox スタイル
            // The three text columns share this one style instance, so every cell editor gets the
            // setters that AddTextEventSetters adds.
            AddTextEventSetters(style);
            // The text columns bind to Jgy_01, Jgy_02 and Jgy_04; Jgy_03 is handled by the date
            // column.
            dt_grd.Columns.Add(new WC.DataGridTextColumn { Header = "照合No.", Binding = new Binding("Jgy_01"), EditingElementStyle = style });
            dt_grd.Columns.Add(new WC.DataGridTextColumn { Header = "補修箇所及び不具合状況", Binding = new Binding("Jgy_02"), EditingElementStyle = style });
            // A template column needs a factory-built visual tree, so the date column is a
            // FrameworkElementFactory named dpick.
            var dpick = new FrameworkElementFactory(typeof(WC.DatePicker), "dpick");
            // TwoWay with PropertyChanged pushes every change of the picker's Text into Jgy_03 at
            // once, instead of waiting for the cell to commit.
            dpick.SetBinding(WC.DatePicker.TextProperty, new Binding("Jgy_03") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            // The SelectedDateChanged event of every picker created from this template is routed
            // to DatePicker_CalendarClosed.
            dpick.AddHandler(WC.DatePicker.SelectedDateChangedEvent, new RoutedEventHandler(DatePicker_CalendarClosed));
            // Only a CellTemplate is set, so the DatePicker is shown and usable without the cell
            // entering edit mode.
            dt_grd.Columns.Add(new WC.DataGridTemplateColumn { Header = "実施年月日", CellTemplate = new DataTemplate { VisualTree = dpick } });
            dt_grd.Columns.Add(new WC.DataGridTextColumn { Header = "補修実施内容", Binding = new Binding("Jgy_04"), EditingElementStyle = style });
            // Names and captions are applied by index, so both arrays must follow the order of the
            // three MenuItems created in InitializeComponent: upper, lower, delete.
            string[] menu_name = { "upper", "lower", "delete" };
            string[] menu_text = { "上に行追加", "下に行追加", "行削除" };
            // Index i pairs menu item i with menu_name[i] and menu_text[i]; a menu with fewer than
            // three items would make the indexing throw.
            for (int i = 0; i < 3; i++)
            {
                ((WC.MenuItem)dt_grd.ContextMenu.Items[i]).Name = menu_name[i];
                ((WC.MenuItem)dt_grd.ContextMenu.Items[i]).Header = menu_text[i];
            }
        }
        #endregion


    }
}
