/*
 * Code-behind for a maximized WPF window that edits an inspection record split across tabs. The
 * constructor copies header values from MainWindow's static properties into this class's statics,
 * builds the lookup tables, starts an optional auto-save timer, fills the fixed combo boxes and
 * maps each tab header to its grid. Most input handlers read a three-letter group code and a
 * two-digit item number out of the sending control's name, pass the control and the window to a
 * Main_cls helper, and then set the selected tab's Tag to "Checked". Much of the state is static
 * and outlives any one window, so the constructor resets it. Closing asks for confirmation unless
 * SkipConfirmation is set, and the print and return-to-title paths set it.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Threading;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using TextBox = System.Windows.Controls.TextBox;
using DataGrid = System.Windows.Controls.DataGrid;

namespace renbevia
{
	/// <summary>
	/// Interaction logic for SR_RV.xaml
	/// </summary>
	public partial class SR_RV : System.Windows.Window
	{
		/// <summary>
		/// When true, Window_Closing neither asks for confirmation nor calls Shutdown.
		/// Button2_Click sets it, and Button_Err_Click holds it true only while the final print
		/// runs.
		/// </summary>
		public bool SkipConfirmation = false;
		/// <summary>
		/// Null means the tab control has not yet raised a selection since the constructor reset
		/// it. The first selection binds uploaded data instead of running the input check.
		/// </summary>
		public static TabItem lastSelectedItem = null;
		public static DispatcherTimer timer;
		/// <summary>
		/// 表示コレクション
		/// </summary>
		public static System.Collections.ObjectModel.ObservableCollection<Main_cls.SimpleClass> _simpleCollection;

		// フォームのスタイルを取得する
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		// フォームのスタイルを設定する
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		// スタイルを追加する値
		const int GWL_STYLE = -16;                //hWndのスタイルを変更する

		/// <summary>
		/// Static copies of MainWindow's values, refreshed each time the constructor runs.
		/// </summary>
		public static string Seizo_no { get; set; }
		public static string Gyosha_No { get; set; }
		public static string Gyosha_Address { get; set; }
		public static string Gyosha_Name { get; set; }
		public static string Kain_No { get; set; }
		public Dictionary<string, string> Shibu { get; set; }
		public static string Selected_Shibu { get; set; }
		public static Dictionary<string, string> Wk_btn { get; set; }
		public static Dictionary<string, System.Windows.Controls.Grid> Grd_list { get; set; }
		/// <summary>
		/// Group code to index. The codes are the letters at positions 4-6 of control names,
		/// numbered 0-14 in the same order as the grids in Grd_list. Cont_rev holds the exact
		/// inverse, so the two must be edited together.
		/// </summary>
		public static Dictionary<string, int> Cont { get; set; }
		public Dictionary<int, string> Cont_rev { get; set; }
		/// <summary>
		/// Symbol to label text. Longer labels break with NewLine and continue after full-width
		/// spaces so the second line lines up under the text. The empty key maps to an empty label.
		/// </summary>
		public Dictionary<string, string> Kaishu { get; set; }

		public static ObservableCollection<Main_cls.SimpleClass> SimpleCollection
		{
			// Lazily creates an empty collection on first read, so the constructor's null
			// assignment leaves a fresh collection for the next reader.
			get => _simpleCollection ??= new ObservableCollection<Main_cls.SimpleClass>();
			set => _simpleCollection = value;
		}

		// ウィンドウスタイルを変更するためのイベント
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			// The window handle exists only once the source is initialized, which is why the style
			// is changed here rather than in the constructor.
			var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
			int style = GetWindowLong(hwnd, GWL_STYLE);
			style = style & (~0x10000); // 最大化ボタンを非表示
			SetWindowLong(hwnd, GWL_STYLE, style);
		}

		public SR_RV()
        {
			// Statics survive from any previous window, so they are cleared before the new form is
			// built.
			lastSelectedItem = null;
			SimpleCollection = null;
			// Falls back to an empty dictionary when Main_cls has none yet.
			Wk_btn = Main_cls.Wk_btn ?? new Dictionary<string, string>();
			Gyosha_No = MainWindow.Gyosha_No;
			Gyosha_Address = MainWindow.Gyosha_Address;
			Gyosha_Name = MainWindow.Gyosha_Name;
			Seizo_no = MainWindow.Seizo_no;
			Kain_No = MainWindow.Kain_No;
			Shibu = MainWindow.Shibu;
			Selected_Shibu = MainWindow.Selected_Shibu;
			Cont = new Dictionary<string, int>() {
				{"hyo",0 },
				{"eng",1 },
				{"drk",2 },
				{"sdo",3 },
				{"sok",4 },
				{"soj",5 },
				{"sei",6 },
				{"sag",7 },
				{"yua",8 },
				{"ssa",9 },
				{"anz",10 },
				{"sgo",11},
				{"gas",12},
				{"jgy",13 },
				{"khn",14 }
			};
			Cont_rev = new Dictionary<int, string>() {
				{0,"hyo" },
				{1,"eng" },
				{2,"drk" },
				{3,"sdo" },
				{4,"sok" },
				{5,"soj" },
				{6,"sei" },
				{7,"sag" },
				{8,"yua" },
				{9,"ssa" },
				{10,"anz" },
				{11,"sgo"},
				{12,"gas"},
				{13,"jgy" },
				{14,"khn" }
			};
			Kaishu = new Dictionary<string, string>()
			{
				{ "", "" },
				{ "×","×：交換" },
				{ "⭙","⭙：分解"+Environment.NewLine+"　　交換" },
				{ "△","△：修理" },
				{ "Ａ","Ａ：調整" },
				{ "Ｔ","Ｔ：締付" },
				{ "Ｃ","Ｃ：清掃" },
				{ "Ｌ","Ｌ：給油"+Environment.NewLine+"　　水" },
				{ "－","－：該当"+Environment.NewLine+"　　なし" }
			};


			// Named controls such as cmb_eng_09_01 and grd_hyo are null until this runs, so every
			// line below that touches them must come after it.
			InitializeComponent();
			Main_cls.SetScrollHeight(this);
			timer = new DispatcherTimer();
			// AutoSaveTime is read as minutes, so a value of 5 gives a five-minute interval.
			timer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(MainWindow.AutoSaveTime));
			// Each tick performs the same call as the temporary-save button but shows no dialogs
			// and ignores the result.
			timer.Tick += (sender, e) => { Main_cls.Print_CSV("btn_print04",this); };
			// Auto-save runs only when the setting equals "0"; otherwise the timer is created but
			// never started.
			if (MainWindow.AutoSave == "0") timer.Start();

            // Lets XAML bindings resolve against this window's properties, such as
            // SimpleCollection and Kaishu.
            DataContext = this;

			// Each of the six combos gets the same four choices, with the blank one first so index
			// 0 means no selection.
			cmb_eng_09_01.Items.Add("");
			cmb_eng_09_01.Items.Add("〇");
			cmb_eng_09_01.Items.Add("×");
			cmb_eng_09_01.Items.Add("－");
			cmb_eng_09_02.Items.Add("");
			cmb_eng_09_02.Items.Add("〇");
			cmb_eng_09_02.Items.Add("×");
			cmb_eng_09_02.Items.Add("－");
			cmb_eng_09_03.Items.Add("");
			cmb_eng_09_03.Items.Add("〇");
			cmb_eng_09_03.Items.Add("×");
			cmb_eng_09_03.Items.Add("－");
			cmb_eng_09_04.Items.Add("");
			cmb_eng_09_04.Items.Add("〇");
			cmb_eng_09_04.Items.Add("×");
			cmb_eng_09_04.Items.Add("－");
			cmb_eng_09_05.Items.Add("");
			cmb_eng_09_05.Items.Add("〇");
			cmb_eng_09_05.Items.Add("×");
			cmb_eng_09_05.Items.Add("－");
			cmb_eng_09_06.Items.Add("");
			cmb_eng_09_06.Items.Add("〇");
			cmb_eng_09_06.Items.Add("×");
			cmb_eng_09_06.Items.Add("－");
			this.WindowState = WindowState.Maximized;
			SizeToContent = SizeToContent.WidthAndHeight;
			// Keys are the tab header texts, the same strings the selection handler compares a
			// tab's Label header against.
			Grd_list = new Dictionary<string, Grid>()
			{
				{"表題部",grd_hyo},
				{"エンジン",grd_eng},
				{"動力伝達装置",grd_drk},
				{"振動装置",grd_sdo},
				{"走行装置",grd_sok},
				{"操縦装置",grd_soj},
				{"制動装置",grd_sei},
				{"作業装置",grd_sag},
				{"油圧装置",grd_yua},
				{"操作",grd_ssa},
				{"安全装置・車体関係等",grd_anz},
				{"総合",grd_sgo},
				{"排ガス装置",grd_gas},
				{"事業者へ要請等",grd_jgy},
				{"記録表情報",grd_khn}
			};

        }

		private void tbc_0001_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
		{
			// SelectionChanged also bubbles up from child selectors such as combo boxes and the
			// data grid. This check ignores those and reacts only to the tab control itself.
			if (e.Source is TabControl)
			{

				if (lastSelectedItem != null)
				{

					// Every tab change after the first runs the input check with false.
					Main_cls.InputCheck(this, false);
				}
				else
				{
					// The first selection binds the uploaded data and, for a new record, runs the
					// engine-type check.
					lastSelectedItem = tbc_0001.SelectedItem as TabItem;
					Main_cls.BindUploadData(this);
					if (Main_cls.IsNew)
						Main_cls.Check_EngType(this);
				}
				lastSelectedItem = tbc_0001.SelectedItem as TabItem;
				// Each tab header must be a Label; any other header makes this cast null and the
				// next line throw.
				var headerLabel = lastSelectedItem.Header as Label;
				string selected_header = headerLabel.Content.ToString();
				if (selected_header == "事業者へ要請等")
				{
					Main_cls.ShowErrList(this);
                }
			}
		}


		private void RootGrid_StylusDown(object sender, StylusDownEventArgs e)
		{
			// Marking the event handled stops it from reaching later handlers on its route.
			System.Windows.Point point = e.GetPosition(this.RootGrid);
			e.Handled = true;
		}

		private void RootGrid_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// We should ignore this event when it is from touch screen
			if (e.StylusDevice != null) return;
			System.Windows.Point point = e.GetPosition(this.RootGrid);
		}

		private void RootGrid_TouchDown(object sender, TouchEventArgs e)
		{
			System.Windows.Input.TouchPoint point = e.GetTouchPoint(this.RootGrid);

		}
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			lbl_errmessage.Content = "";
			lbl_errmessage.Style = this.FindResource("NmlMsg") as System.Windows.Style;

			Button btn = (Button)sender;
			// Names follow the pattern btn_ggg_nn. For example, "btn_eng_02_..." gives grp "eng"
			// and num "02". A name shorter than 10 characters throws.
			string grp = btn.Name.Substring(4, 3);
			string num = btn.Name.Substring(8, 2);
			// The group's overall checkbox is cleared before the button state changes, and the ABC
			// error check runs afterwards, only for engine items 01-03.
			Main_cls.Unchk_ZentaiChkbox(grp, this);

			Main_cls.Btn_Change(btn, this);

			if (num == "01" || num == "02" || num == "03")
			{
				if (grp == "eng")
				{
					Main_cls.ABC_Error(this);
				}
			}





			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			// SelectedItem must be a TabItem, or this line throws; the same holds for every
			// handler that sets the Tag.
			tabItem.Tag = "Checked";
		}

		private void Cmb_SelectionChanged(object sender, RoutedEventArgs e)
		{
			
			System.Windows.Controls.ComboBox cmb = (System.Windows.Controls.ComboBox)sender;
			Main_cls.Combo_Change(cmb);

			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";

		}

		private void Chk_Checked(object sender, RoutedEventArgs e)
		{
			// The item 52 combo is reset to blank and disabled whether the remark box is being
			// checked or unchecked.
			ComboBox cmb04_52 = (ComboBox)this.FindName("cmb_eng_05_52");
			cmb04_52.SelectedIndex = 0;
			cmb04_52.IsEnabled = false;


			// 備考画像の表示
			img_eng_0003.Visibility = chk_eng_0003.IsChecked == true ? Visibility.Visible : Visibility.Hidden;
			// Checking or unchecking the remark box always clears chk_eng_05_00 and chk_eng_05_11.
			if (chk_eng_05_00.IsChecked == true)
			{
				chk_eng_05_00.IsChecked = false;
			}
			if (chk_eng_05_11.IsChecked == true)
			{
				chk_eng_05_11.IsChecked = false;
			}
			// Handles btn_eng_05_01 to btn_eng_05_03. Each one has its content reset to state 0
			// before the branch decides whether it is locked.
			foreach (int index in Enumerable.Range(1, 3))
			{
				// bug fix : bind button text on checked value
				Button btn = (Button)this.FindName("btn_eng_05_0" + index.ToString());
				string btnName = btn.Name;
				Main_cls.BindBtnContent(btn, 0, this);

				if (chk_eng_0003.IsChecked == true)
				{
					btn.IsEnabled = false;
					// While the remark is checked, each of the three buttons is disabled and
					// recorded as "5". Buttons 50 and 51 get states 1 and 4; unchecking restores
					// "0", enables the buttons and resets 50 and 51.
					AddValueToDic(btnName, "5");
					Main_cls.BindBtnContent(btn_eng_05_50, 1, this);
					Main_cls.BindBtnContent(btn_eng_05_51, 4, this);

					// 項目備考にチェックが入ったら全体所見をクリア
					Main_cls.Unchk_ZentaiChkbox("eng", this);
				}
				else
				{
					btn.IsEnabled = true;
					AddValueToDic(btnName, "0");
					Main_cls.BindBtnContent(btn_eng_05_50, 0, this);
					Main_cls.BindBtnContent(btn_eng_05_51, 0, this);
				}
			}

			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";

		}

		private void Txt_TextChanged(object sender, TextChangedEventArgs e)
		{
			
			TextBox txt = (TextBox)sender;

			// Only free-text boxes whose item number is "00" go through Textbox_Change.
			if (txt.Name.Substring(8, 2) == "00")
			{
				// textfield文字数カウントバグ対応
				Main_cls.Textbox_Change(txt);
			}

			// エンジン以外は変更なし
			if (txt.Text != "" && txt.Name.Substring(4, 3) == "eng")
			{
				// 項目備考に入力があれば全体所見はクリア
				Main_cls.Unchk_ZentaiChkbox(txt.Name.Substring(4, 3), this);
			}

			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";
		}

		private void Chk_Checked3(object sender, RoutedEventArgs e)
		{
			lbl_errmessage.Content = "";
			lbl_errmessage.Style = this.FindResource("NmlMsg") as System.Windows.Style;

			CheckBox chk = (CheckBox)sender;
			string input = chk.Name;
			string grp = input.Substring(4, 3);
			string num = input.Substring(8, 2);


			// Checking engine item 05 first clears the engine remark checkbox.
			if (num == "05")
			{
				if (grp == "eng")
				{
					if (chk_eng_0003.IsChecked == true)
					{
						chk_eng_0003.IsChecked = false;
					}
				}
			}

			// Casting a null IsChecked throws, so this assumes the checkbox is not three-state.
			if ((bool)chk.IsChecked)
			{
				Main_cls.Chk_Checkbox(chk, this);
			}
			else
			{
				Main_cls.Unchk_Checkbox(grp, num, this);
			}


			if (num == "01" || num == "02" || num == "03")
			{
				if (grp == "eng")
				{
					Main_cls.ABC_Error(this);
				}
			}


			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";
		}

		private void grp_checked(object sender, RoutedEventArgs e)
		{
			
			// 全体所見のチェックが入った場合
			CheckBox chk = (CheckBox)sender;
			// Clears the group's overall checkbox and then hands the full checkbox name to
			// Grp_checked.
			Main_cls.Unchk_ZentaiChkbox(chk.Name.Substring(4, 3), this);
			Main_cls.Grp_checked(chk.Name, this);

			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";
		}

		private void dtp_hyo(object sender, RoutedEventArgs e)
		{

			// ボタンの有り無しによる分岐、テキストボックスへの反映
			var dtp = (System.Windows.Controls.DatePicker)sender;

			if (dtp.SelectedDate != null)
			{
				string date = Main_cls.Dtp_Change((DateTime)dtp.SelectedDate);
				// For "dtp_hyo_01_02", the nine characters from position 4 are "hyo_01_02", giving
				// "txt_hyo_01_02_dtp". FindName returns null when no such box exists, and the date
				// is then not copied.
				string textName = "txt_" + dtp.Name.Substring(4, 9) + "_dtp";
				System.Windows.Controls.TextBox txt = (System.Windows.Controls.TextBox)this.FindName(textName);
				// test紐づいていないっぽいのでnull追加
				if (txt != null)
				{
					txt.Text = date;
				}
			}



			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";
		}

		private void btn_50_51_Click(object sender, RoutedEventArgs e)
		{
			Button btn = (Button)sender;
			// Finds both sibling buttons by swapping the last two characters. For "btn_eng_05_50"
			// the prefix "btn_eng_05_" gives btn_eng_05_50 and btn_eng_05_51.
			Button btn50 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "50");
			Button btn51 = (Button)this.FindName(btn.Name.Substring(0, btn.Name.Length - 2) + "51");

			// 01 以外の２項にしか項目備考は来ない
			if (Main_cls.ChkDicVal(btn.Name, "1", true))
			{
				Main_cls.BindBtnContent(btn50, 0, this);
				Main_cls.BindBtnContent(btn51, 0, this);

				// For a 13-character name such as "btn_eng_05_50", Substring(4, 7) is "eng_05_",
				// giving "cmb_eng_05_52".
				ComboBox cmb_btn052 = (ComboBox)this.FindName("cmb_" + btn.Name.Substring(4, btn.Name.Length - 6) + "52");
				cmb_btn052.SelectedIndex = 0;
				cmb_btn052.IsEnabled = false;
			}
			else
			{
				// 項目備考にチェックが入ったら全体所見をクリア
				Main_cls.Unchk_ZentaiChkbox(btn.Name.Substring(4, 3), this);
				Main_cls.Btn_50_51(btn.Name, this);
			}

			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";
		}

		private void Check_EngType(object sender, RoutedEventArgs e)
		{
			// The radio buttons in stp_elecControl have their borders reset to light gray before
			// the engine-type check runs.
			IEnumerable<RadioButton> radioButtons = stp_elecControl.Children.OfType<RadioButton>();

			foreach (RadioButton rb in radioButtons)
			{
				rb.BorderBrush = System.Windows.Media.Brushes.LightGray;
			}

			Main_cls.Check_EngType(this);
			Main_cls.Unchk_ZentaiChkbox("eng", this);


			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";

		}
		private void cmb_DropDownClosed(object sender, EventArgs e)
		{
			ComboBox cmb = (ComboBox)sender;
			// Closing any combo's drop-down clears the overall checkbox of that combo's group.
			Main_cls.Unchk_ZentaiChkbox(cmb.Name.Substring(4, 3), this);
			// 左のタブとオーバーラップするバグ解消のため
			System.Windows.Controls.TabControl tbc_0001 = (System.Windows.Controls.TabControl)this.FindName("tbc_0001");
			System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
			tabItem.Tag = "Checked";
		}

		private void AddValueToDic(string key, string value)
		{

			// Replaces the static reference with the dictionary Main_cls returns, so Wk_btn
			// follows whatever instance Main_cls holds.
			Wk_btn = Main_cls.AddValueToDic(key, value);
		}

		private void Button_Err_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				var btn_print = (System.Windows.Controls.Button)sender;
				// Any other button name does nothing.
				if (btn_print.Name == "btn_print02")
				{
					Main_cls.Main_Print("検査記録表（仮）", this);
				}
				else if (btn_print.Name == "btn_print01")
				{
					// SkipConfirmation stays true only while the final print runs, so a close
					// raised during it skips the exit dialog.
					SkipConfirmation = true;
					Main_cls.Main_Print("検査記録表（本）", this);
					SkipConfirmation = false;
				}
			}
			catch (Exception)
			{
				// Any exception from printing is swallowed after the flag is reset, so no error
				// reaches the user.
				SkipConfirmation = false;
				// ファイル上書きの場合は何もしない
			}
		}

		private void Button2_Click(object sender, RoutedEventArgs e)
		{
			MessageBoxResult result = System.Windows.MessageBox.Show("タイトルに戻ります。" + Environment.NewLine + "よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
			if (result == MessageBoxResult.No)
			{
				return;
			}

			// 必須チェックで引っかかるので常にアプリ終了のメソッドに影響を与えない様にする
			SkipConfirmation = true;

			// タイトルに戻る
			Main_cls.CloseForm(this);
		}

		private void Button4_Click(object sender, RoutedEventArgs e)
		{
			Button btn = (Button)sender;

			string confirmMsg = "";
			string confirmCaption = "";

			switch (btn.Name)   // Get the clicked button's name
			{
				case "btn_print04":
					confirmMsg = "検査記録表の情報を一時保存します。" + Environment.NewLine + "よろしいですか？";
					confirmCaption = "一時保存";
					break;

				case "btn_print03":
					confirmMsg = "表題部の情報を出力します。" + Environment.NewLine + "よろしいですか？";
					confirmCaption = "表題部出力";
					break;

				default:
					break;
			}

			// Only btn_print04 (temporary save) and btn_print03 (header output) have messages. The
			// same name is passed to Print_CSV, which decides what is written.
			MessageBoxResult result = MessageBox.Show(confirmMsg, confirmCaption, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
			if (result == MessageBoxResult.No)
			{
				return;
			}

			// A false result from Print_CSV ends the handler without a success message.
			if (!Main_cls.Print_CSV(btn.Name, this))
			{
				return;
			}
			switch (btn.Name)   // Get the clicked button's name
			{
				case "btn_print04":
					MessageBox.Show("検査記録表の情報を保存しました。", "検査記録表保存", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					break;

				case "btn_print03":
					MessageBox.Show("表題部の出力が完了しました", "表題部出力", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					break;

				default:
					break;
			}

		}

		private void Button5_Click(object sender, RoutedEventArgs e)
		{
			MessageBoxResult result = System.Windows.MessageBox.Show("表題部の情報を取込みます。" + Environment.NewLine + "よろしいですか？", "表題部取込", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
			if (result == MessageBoxResult.No)
			{
				return;
			}

			Main_cls.HyodaiShow(this);
		}


		private void dtp_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			var dtp = (System.Windows.Controls.DatePicker)sender;
			// Enter opens the calendar drop-down instead of committing typed text.
			if (e.Key == Key.Return)
			{
				dtp.IsDropDownOpen = true;
			}
		}

		private void txt_dtp_KeyUp(object sender, KeyEventArgs e)
		{
			var txt = (TextBox)sender;

			// Typed dates are handled by Main_cls, which receives the window as well as the box.
			Main_cls.Txt_dtp_KeyUp(txt, this);
		}
		private void txt_dtp_LostFocus(object sender, RoutedEventArgs e)
		{
			var txt = (TextBox)sender;

			Main_cls.Txt_dtp_LostFocus(txt, this);
		}

		private void chk_gainai_click(object sender, RoutedEventArgs e)
		{
			var chk = (CheckBox)sender;
			Main_cls.Chk_gainai_click(chk, this);
		}

		private void Txt_KeyUp(object sender, KeyEventArgs e)
		{
			var txt = (TextBox)sender;
			Main_cls.Txt_KeyUp(txt, e.Key);
		}

		private void Txt_LostFocus(object sender, RoutedEventArgs e)
		{
			var txt = (TextBox)sender;
			Main_cls.Txt_LostFocus(txt);
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Yes calls Shutdown, which ends the whole application rather than only this window.
			// No cancels the close and keeps the current tab.
			if (SkipConfirmation == false)
			{
				MessageBoxResult result = System.Windows.MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
				if (result == MessageBoxResult.No)
				{
					// タブ位置を保持している
					e.Cancel = true;
					return;
				}
				else
				{
					System.Windows.Application.Current.Shutdown();
				}
			}
		}

		private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Recomputes the scroll area whenever the window is resized.
			Main_cls.SetScrollHeight(this);
		}

		private void dt_grd_Loaded(object sender, RoutedEventArgs e)
		{

			// Loaded can fire again when the grid is shown again. Seeding five rows (indexes 0-4)
			// only while both the grid and the collection are empty avoids duplicate rows.
			if (dt_grd.Items.Count == 0 && SimpleCollection.Count == 0)
			{
				foreach (var index in Enumerable.Range(0, 5))
				{
					Main_cls.AddToCollection(SimpleCollection, index);
				}
			}
		}

		private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
		{
			System.Windows.Controls.DatePicker dtp = (System.Windows.Controls.DatePicker)sender;
			// The tab is marked only when a date was actually chosen, but the date format is
			// applied in either case.
			if (dtp.SelectedDate != null)
			{
				System.Windows.Controls.TabItem tabItem = tbc_0001.SelectedItem as System.Windows.Controls.TabItem;
				tabItem.Tag = "Checked";
			}

			// YYYY年MM月DD日 で書式設定
			Main_cls.ApplyDateFormat((System.Windows.Controls.DatePicker)sender);

		}
		private void MenuItem_Click(object sender, RoutedEventArgs e)
		{
			// Passes the shared collection and the grid to Main_cls together with the original
			// event.
			Main_cls.MenuItem_Click(SimpleCollection, dt_grd, sender, e);
		}

		private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			// Runs once per loaded row, and each call passes the whole grid rather than the row.
			Main_cls.RowHeaderSett(dt_grd);
		}

	}

}
