/*
 * Handles Enter/Tab key releases, focus loss and calendar closing for the window's data grid.
 * Focus loss and a calendar closed without keyboard focus become a synthetic Enter press passed to
 * the key handler, so they share its focus movement.
 */
namespace renbevia
{
	using System;
	using System.Data;
	using System.Drawing.Drawing2D;
	using System.Windows;
	using System.Windows.Controls;
	using iTextSharp.text;
	using Microsoft.Win32;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using System.Windows.Interop;
	using NPOI.SS.Util;


	/// <summary>
	/// SR_OB1.xaml の相互作用ロジック
	/// </summary>
	public partial class SR_OB1 : Window
	{

		private void Txt_KeyUp(object sender, KeyEventArgs e)
		{
			if (sender == null) return;
			// Only Enter or Tab proceed; each grid row then calls MoveFocus with the event.
			if ((e.Key == Key.Enter) || (e.Key == Key.Tab))
			{
				//表示されたグリッドの行数
				int _int_row = Dg_1.Items.Count;

				for (int k = 0; k < _int_row; k++)
				{
					int _int_codcnt = M_Cod.Count;

					for (int i = 0; i < _int_codcnt; i++)
					{
						int _int_s = Convert.ToInt32(M_Cod[i]);
						TextBox _cntcod = ControlFind.FindChildren(Dg_1, _int_s, k);
						TextBox _cnt = ControlFind.FindChildren(Dg_1, Convert.ToInt32(Dg_1.Tag), k);
					}

					MoveFocus(e);
				}
			}
		}
		private void Txt_LostFocus(object sender, RoutedEventArgs e)
		{
			// The zero-sized HwndSource only supplies the presentation source that KeyEventArgs
			// requires, and is disposed after the synchronous call.
			using (HwndSource _src = new HwndSource(0, 0, 0, 0, 0, "", IntPtr.Zero))
			{
				Txt_KeyUp(sender, new KeyEventArgs(Keyboard.PrimaryDevice, _src, 0, Key.Enter));
			}
		}

		private void DatePicker_CalendarClosed(object sender, EventArgs e)
		{
			//入力チェック
			DataTable _T = (DataTable)Dg_1.ItemsSource;
			// Rows already flagged with errors are skipped, so RowErrorCheck runs only on rows
			// without errors.
			foreach (DataRow _r in _T.Rows)
			{
				if (!_r.HasErrors)
				{
					RowErrorCheck(_r, (DataTable)_T);
				}
			}

			DatePicker rb = sender as DatePicker;
			if (rb != null)
			{
				// Enter is simulated only once focus has left the picker.
				if (!rb.IsKeyboardFocusWithin)
				{
					using (HwndSource _src = new HwndSource(0, 0, 0, 0, 0, "", IntPtr.Zero))
					{
						Txt_KeyUp(sender, new KeyEventArgs(Keyboard.PrimaryDevice, _src, 0, Key.Enter));
					}
				}
			}
		}
	}
}
