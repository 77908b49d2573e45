/*
 * Keeps a shared static dictionary, Main_cls.Wk_btn, which maps button names to status-code
 * strings, and keeps an inspection form's WPF item buttons, judgement buttons and combo boxes in
 * step with it. Btn_50_51 reads the codes of an axis's item buttons through ChkDicVal and picks
 * one overall result for that axis's 50 and 51 judgement buttons and its 52 combo box. It draws
 * that result with BindBtnContent, which records a code through AddValueToDic and swaps the
 * button's style and data context. MergeBtn folds the codes of same-item buttons from several
 * grids into one combined key. Every control is found by FindName using the btn_/grd_/cmb_ + axis
 * + two-digit naming pattern, so a missing element gives a null cast and a NullReferenceException
 * on first use.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace renbevia
{
	public partial class Main_cls : Window
	{
		/// <summary>
		/// Recomputes one axis's judgement after a button press. For example, btn_krn_14_03_ksh
		/// gives axis krn_14_ and item 03. Item 50 skips the scan and lands in the OK branch, item
		/// 51 forces the NG branch, and any other item scans both grids.
		/// </summary>
		static public void Btn_50_51(string button_name, Window cls)
		{
			// ボタン名より各軸ボタン、対応するNGボタンの取得と、4桁目より処理区分を取得
			string axc = button_name.Substring(4, 7);					// 軸名
			// _ksh付きの場合に_kshを切り捨てる
			button_name = (button_name.Substring(button_name.Length - 4, 4) == "_ksh") ? button_name.Substring(0, button_name.Length - 4) : button_name;
			// This is taken after _ksh is stripped, so it is the two-digit item number and never
			// "sh".
			string kmok = button_name.Substring(button_name.Length - 2, 2);			// 項目
			string blt = " ";			// 軸ボタンに設定する値
			// Set when any button is registered with a code other than "0"; unregistered buttons
			// never set it.
			bool chk_null = false;		// いずれかがチェックされている場合true
			// Set when any button is unregistered, or when any non-ksh button holds a code other
			// than "3".
			bool chk_ng = false;		// 未チェック、または中断以外の項目がある場合true
										// 判定・中断・欠測の取得
			
			Button btn_ok = (Button)((cls.FindName("btn_" + axc + "50")));
			Button btn_ng = (Button)((cls.FindName("btn_" + axc + "51")));

			// 判定ボタンの場合
			if (kmok == "51")
			{
				blt = "NG";
			}
			if (kmok != "51" && kmok != "50")
			{
				// チェックボタン全件（ksh含む）をリストに取得
				Grid grd_1 = (Grid)(cls.FindName("grd_" + axc + "01"));						// 軸名_01（指定アーム）Gridを取得
				// Both grids must exist, otherwise the Children access below throws.
				Grid grd_2 = (Grid)(cls.FindName("grd_" + axc + "02"));						// 軸名_02（指定アーム以外）Gridを取得
				var btn_list1 = from el in grd_1.Children.OfType<Button>() select el;		// grd_01のボタンを取得
				var btn_list2 = from el in grd_2.Children.OfType<Button>() select el;		// grd_02のボタンを取得
				var btn_list = Enumerable.Concat(btn_list1, btn_list2);						// grd_01と'grd_02のボタンを結合

				// ボタン全件で処理
				foreach (var btn in btn_list)
				{
					// 処理中の項目のチェックボタン、対応するKSHのいずれ一方でもチェックされている場合
					if (ChkDicVal(((Button)btn).Name, "0", false) && Main_cls.Wk_btn.Count != 0)
					{
						chk_null = true;
					}

					// 項目が「不良」であれば
					if (ChkDicVal(((Button)btn).Name, "2", true))
					{
						// ECC-SRならば小区間と細区間の一覧表は対象外
						if (MainWindow.Input_type == "SR-ECC")
						{
							// In SR-ECC mode a defect on these four ksh buttons does not make the
							// axis NG, though they still count toward chk_null and chk_ng.
							if (((Button)btn).Name != "btn_krn_14_01_ksh" && ((Button)btn).Name != "btn_krn_14_02_ksh" && ((Button)btn).Name != "btn_krn_19_06_ksh" && ((Button)btn).Name != "btn_krn_19_07_ksh")
							{
								blt = "NG";
							}
						}
						else
						{
							blt = "NG";
						}
					}

					// チェックされていない場合
					if (!Main_cls.Wk_btn.ContainsKey(((Button)btn).Name))
					{
						chk_ng = true;
					}
					// 中断以外 かつ ksh以外 の場合
					else if (ChkDicVal(((Button)btn).Name, "3", false) && ((Button)btn).Name.Substring(((Button)btn).Name.Length - 3, 3) != "ksh")
					{
						// The ksh buttons are skipped here, so only the main item buttons must
						// hold "3" for the all-interrupted branch.
						chk_ng = true;
					}
				}
			}
			// 判定ボタンでなく全て未チェックの場合、未設定
			if (!chk_null && kmok != "51" && kmok != "50")
			{
				// Nothing is checked, so both judgement buttons show unchecked and the combo is
				// reset and disabled.
				Main_cls.AddValueToDic("btn_" + axc + "50", "0");
				Main_cls.AddValueToDic("btn_" + axc + "51", "0");

				// 判定ボタンに未チェックの表示
				BindBtnContent(btn_ok, 0, cls);
				// BindBtnContent also stores its display code under the button's Name, and that
				// write comes after the codes set just above.
				BindBtnContent(btn_ng, 0, cls);

				ComboBox cmb_ng = (ComboBox)((cls.FindName("cmb_" + axc + "52")));
				cmb_ng.IsEnabled = false;
				cmb_ng.SelectedIndex = 0;
			}
			// 判定ボタンの場合 もしくは 不良の項目がある場合
			else if (blt == "NG")
			{
				// Reached for item 51 or for any scanned defect. The combo is enabled and reset to
				// its first entry.
				Main_cls.AddValueToDic("btn_" + axc + "50", "0");
				Main_cls.AddValueToDic("btn_" + axc + "51", "1");

				// 判定ボタンに未設定
				BindBtnContent(btn_ok, 4, cls);
				// 判定ボタンNGにNGマークを入れる
				BindBtnContent(btn_ng, 1, cls);

				ComboBox cmb_ng = (ComboBox)((cls.FindName("cmb_" + axc + "52")));
				cmb_ng.IsEnabled = true;
				cmb_ng.SelectedIndex = 0;
			}
			// 判定ボタンでなく、全ての項目が中断の場合
			else if (!chk_ng && kmok != "51" && kmok != "50")
			{
				// Every button is registered and every non-ksh one holds "3". Both buttons are
				// drawn with code 3 and the combo is fixed at index 8.
				Main_cls.AddValueToDic("btn_" + axc + "50", "0");
				Main_cls.AddValueToDic("btn_" + axc + "51", "1");

				// 判定ボタンにNG
				BindBtnContent(btn_ok, 3, cls);
				// 判定ボタンNGにNG
				BindBtnContent(btn_ng, 3, cls);

				ComboBox cmb_ng = (ComboBox)((cls.FindName("cmb_" + axc + "52")));
				cmb_ng.IsEnabled = false;
				cmb_ng.SelectedIndex = 8;
			}
			else
			{
				// At least one item is checked, with no defect and not all interrupted, or item 50
				// was pressed. For example, items holding 1 and 3 set chk_ng and land here.
				Main_cls.AddValueToDic("btn_" + axc + "50", "1");
				Main_cls.AddValueToDic("btn_" + axc + "51", "0");

				// 判定ボタンに一覧表OK
				BindBtnContent(btn_ok, 1, cls);
				// 判定ボタンNGに未設定
				BindBtnContent(btn_ng, 4, cls);

				ComboBox cmb_ng = (ComboBox)((cls.FindName("cmb_" + axc + "52")));
				cmb_ng.IsEnabled = false;
				cmb_ng.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 結合情報を元に該当のボタンを再構築する
		/// </summary>
		/// <param name="mrg_grd">結合対象リストGrid名配列</param>
		/// <param name="cls">cs</param>
		static public void MergeBtn(string[] mrg_grd, Window cls)
		{
			// 結合対象Gridリスト配列分
			for (int i_loop = 0; i_loop < mrg_grd.Length; i_loop++)
			{
				// Grid_01のGridを取得
				Grid grd_1 = (Grid)(cls.FindName(mrg_grd[i_loop] + "_01"));
				// Grid_02のGridを取得
				Grid grd_2 = (Grid)(cls.FindName(mrg_grd[i_loop] + "_02"));
				// Grid_01のボタンを取得
				var btn_list1 = from el in grd_1.Children.OfType<Button>() select el;
				// Grid_02のボタンを取得
				var btn_list2 = from el in grd_2.Children.OfType<Button>() select el;
				// Grid_01とGrid_02のボタンを結合
				var btn_list = Enumerable.Concat(btn_list1, btn_list2);

				// ボタン全件
				foreach (var btn in btn_list)
				{
					// Dictionaryリストから該当ボタンを取得
					if (Main_cls.Wk_btn.ContainsKey(((Button)btn).Name))		// 該当ボタンがある場合
					{
						// 状態を退避
						var j_rb = Main_cls.Wk_btn[((Button)btn).Name];
						// 同一項目属性内の同一項目対象Gridリスト配列分
						for (int j_loop = 0; j_loop < mrg_grd.Length; j_loop++)
						{
							// Grid_01のGridを取得
							Grid grd_1_a = (Grid)(cls.FindName(mrg_grd[j_loop] + "_01"));
							// Grid_02のGridを取得
							Grid grd_2_a = (Grid)(cls.FindName(mrg_grd[j_loop] + "_02"));
							// Grid_01のボタンを取得
							var btn_list1_a = from el in grd_1_a.Children.OfType<Button>() select el;
							// Grid_02のボタンを取得
							var btn_list2_a = from el in grd_2_a.Children.OfType<Button>() select el;
							// Grid_01とGrid_02のボタンを結合
							var btn_list_a = Enumerable.Concat(btn_list1_a, btn_list2_a);
							// Grid内の各ボタン処理
							foreach (var btn_a in btn_list_a)
							{
								// ボタン種類が一致、かつ該当ボタンが存在する場合
								if (((Button)btn).Name.Substring(((Button)btn).Name.Length - 2, 2) == ((Button)btn_a).Name.Substring(((Button)btn_a).Name.Length - 2, 2)
												&& Main_cls.Wk_btn.ContainsKey(((Button)btn_a).Name))
								{
									// j_rb folds this button's code with every registered button
									// that has the same last two name characters in all listed
									// grids, itself included. The result depends on order: codes 1
									// in grid 14 then 2 in grid 19 give 1, 1 (itself), then 2.
									switch (j_rb)
									{
										// 未チェック（0）の場合
										case "0":
											// An unchecked start adopts the partner's code.
											j_rb = Main_cls.Wk_btn[((Button)btn_a).Name];           // ボタン状態を退避
											break;
										// 良好（1）の場合
										case "1":
											// A good result turns defective only when the partner
											// holds exactly "2".
											if (!Main_cls.ChkDicVal(((Button)btn_a).Name, "2", true))
											{
												j_rb = "1";                                             // 良好（1）にセット（変化なし）
											}
											else
											{
												j_rb = "2";                                             // 不良（2）に更新
											}
											break;
										// 不良（2）の場合
										case "2":
											// A defect stays a defect whatever follows.
											j_rb = "2";                                             // 不良（2）にセット（変化なし）
											break;
										// 中断（3）の場合
										case "3":
											// The partner is already known to be registered, so
											// the current code is kept only when the partner holds
											// "0".
											if (Main_cls.ChkDicVal(((Button)btn_a).Name, "0", true))
											{
												j_rb = j_rb;                                            // ボタン状態に変化なし
											}
											else
											{
												j_rb = Main_cls.Wk_btn[((Button)btn_a).Name];       // ボタン状態を退避
											}
											break;
										// 欠測（4）の場合
										case "4":
											if (Main_cls.ChkDicVal(((Button)btn_a).Name, "0", true))
											{
												j_rb = j_rb;                                       // ボタン状態に変化なし
											}
											else
											{
												j_rb = Main_cls.Wk_btn[((Button)btn_a).Name];       // ボタン状態を退避
											}
											break;
									}
								}
							}
						}
						// Builds the merged key from each grid's two-digit group number.
						string join_btn = "";
						for (int j_loop = 0; j_loop < mrg_grd.Length; j_loop++)
						{
							// Each grid name must be at least 10 characters long; for example,
							// grd_krn_14 yields 14.
							join_btn += mrg_grd[j_loop].Substring(8, 2); // 括りの採番値を引き写し（手前）
						}
						// For example, btn_krn_14_01 with grids grd_krn_14 and grd_krn_19 gives
						// btn_krn_1419_01. A _ksh suffix falls outside characters 10–12, so ksh
						// buttons write the same key, and the last button processed sets its
						// value.
						join_btn = ((Button)btn).Name.Substring(0, 8) + join_btn + ((Button)btn).Name.Substring(10, 3);
						// ボタン状態を退避
						Main_cls.Wk_btn[join_btn] = j_rb;
					}
				}
			}
		}

		/// <summary>
		/// ボタンを‘未’、「判」、「不」、「判」(指定アームのみ赤字)のいずれかに設定する。
		/// </summary>
		/// <param name="btn"></param>対象ボタン
		/// <param name="val"></param>0:「未」、1:未判定「OK」(官の状態をファイル名に反映)、2:未判定「NG」(官の状態をファイル名に反映)、3:指定アーム「判」（指定アームのみ赤字）
		static public void BindBtnContent(Button btn, int val, Window cls)
		{
			// ディクショナリ配列取得
			Main_cls.AddValueToDic(btn.Name, val.ToString());

			// Codes 0 to 5 pick a style and image. Any other value is only recorded in the
			// dictionary. FindResource throws if a named style is missing.
			switch (val)
			{
				// 未チェック時
				case 0:
					// 「未」ボタンスタイル
					btn.Style = cls.FindResource("ChkNew") as Style;
					// The image stays hidden, and HoriOption and Kantan are not supplied.
					btn.DataContext = new { ImgOk = Visibility.Collapsed };
					break;
				// 一覧表判定時(OK)
				case 1:
					// 「判」ボタンスタイル
					btn.Style = cls.FindResource("ChkOk") as Style;
					btn.DataContext = new { ImgOk = Visibility.Visible, HoriOption = "Center", Kantan = "/img/OK.bmp" };
					break;
				// 一覧表不判定時
				case 2:
					// 「判」ボタンスタイル
					btn.Style = cls.FindResource("ChkOk") as Style;
					btn.DataContext = new { ImgOk = Visibility.Visible, HoriOption = "Center", Kantan = "/img/NG.bmp" };
					break;
				// 指定アーム「判」（指定アームのみ赤字）
				case 3:
					// 「指定アームで判」ボタンスタイル
					btn.Style = cls.FindResource("ChkPass") as Style;
					btn.DataContext = new { ImgOk = Visibility.Visible, HoriOption = "Center", Kantan = "/img/PASS.bmp" };
					break;
				// 未設定
				case 4:
					// Uses the same style as code 3, but with no image.
					btn.Style = cls.FindResource("ChkPass") as Style;
					btn.DataContext = new { ImgOk = Visibility.Collapsed };
					break;
				// 使用禁止
				case 5:
					// No other case sets IsEnabled, so a button given code 5 stays disabled until
					// something else re-enables it.
					btn.IsEnabled = false;
					// 「未」ボタンスタイル
					btn.Style = cls.FindResource("ChkNew") as Style;
					btn.DataContext = new { ImgOk = Visibility.Collapsed };
					break;
			}
		}

		/// <summary>
		/// ディクショナリのキー、状態チェック
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <param name="equal"></param>
		/// <returns></returns>
		static public bool ChkDicVal(string key, string value, bool equal)
		{
			// キーが未登録か「一致または不一致(キー値がないものが対象)」
			if (value == "0" & equal)
			{
				// Only this query treats a missing key as a match, so an unregistered button
				// counts as unchecked. Every other query returns false for a missing key.
				return !Main_cls.Wk_btn.ContainsKey(key) || Main_cls.Wk_btn[key] == value;
			}
			else
			{
				// キーが登録済みか「一致または不一致(キー値がないものが対象)」
				if (Main_cls.Wk_btn.ContainsKey(key))
				{
					// The equal flag selects an equality or inequality test against the stored
					// code.
					if (equal)
						return Main_cls.Wk_btn[key] == value;
					else
						return Main_cls.Wk_btn[key] != value;
				}
				else
					return false;
			}
		}

		/// <summary>
		/// ディクショナリに値をセットする
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		static public Dictionary<string, string> AddValueToDic(string key, string value)
		{
			// キーが空以外の場合に値をセット
			if (key != "")
			{
				// キーが登録済みかチェック
				if (Main_cls.Wk_btn != null)
				{
					// An existing key is overwritten in place, and the shared dictionary is
					// returned at once.
					if (Main_cls.Wk_btn.ContainsKey(key))
					{
						Main_cls.Wk_btn[key] = value;
						return Main_cls.Wk_btn;
					}
				}
				else
					Main_cls.Wk_btn = new Dictionary<string, string>();

				// A new key is added. The dictionary is created above if it was null, so this
				// never meets a null instance. A null key passes the empty-string test, and
				// ContainsKey then throws ArgumentNullException.
				Main_cls.Wk_btn.Add(key, value);
			}
			// An empty key changes nothing, and the return value may then be null if the
			// dictionary was never created.
			return Main_cls.Wk_btn;
		}

	}
}
