/*
 * Collects the serial number and PDF name for the inspection record chosen earlier, then opens
 * that record's window. The constructor reads MainWindow.Input_type to pick the button image in
 * Img, writes today's date into MainWindow.File_date, and binds the window to itself. Text changes
 * copy both boxes into MainWindow.Seizo_no and MainWindow.Pdf_name, and the create button checks
 * them before choosing the record window from the same Input_type. Each move to another window
 * sets SkipConfirmation before Close, so Window_Closing asks to quit the application only when the
 * window is closed some other way.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Interop;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Globalization;

namespace renbevia
{
  /// <summary>
  /// No_Input.xaml の相互作用ロジック
  /// </summary>
  public partial class No_Input : Window
  {
    /// <summary>
    /// Set to true just before each Close call made by this window's own buttons; while it is
    /// false, Window_Closing treats the close as quitting the whole application and asks first.
    /// </summary>
    public bool SkipConfirmation;//終了確認スキップフラグ

    //画像取得用プロパティ
    public static string Img
    {
      // Static, so the value is shared by all instances and kept between them; the constructor
      // overwrites it only when Input_type matches one of its cases, otherwise the image from the
      // previous time stays.
      get;
      set;
    }

    [DllImport("user32.dll")]
    private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll")]
    private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    /// <summary>WinodwのgetWindowLong()から呼び出すために使用、アイコン表示のためのフラグ</summary>
    private const int GWL_STYLE = -16;
    /// <summary>タイトル バーにアイコンを表示</summary>
    private const int WS_SYSMENU = 0x10000;

    /// <summary>
    /// Soruce初期化
    /// システムメニュー内のAltキー＋F4の無効
    /// </summary>
    /// <param name="e"></param>
    protected override void OnSourceInitialized(EventArgs e)
    {
      base.OnSourceInitialized(e);

      // The native handle exists once the source is initialized, which is why the style is changed
      // here rather than in the constructor.
      IntPtr hwnd = new WindowInteropHelper(this).Handle;
      int style = GetWindowLong(hwnd, GWL_STYLE);

      // Only the WS_SYSMENU bit (0x10000) is cleared and every other style bit is kept; writing
      // the style back removes the system menu, and with it the close button, from this window's
      // title bar.
      style = style & ~WS_SYSMENU;

      SetWindowLong(hwnd, GWL_STYLE, style);
    }

    public No_Input()
    {
      //開いているメニューに合わせて、画像ファイルを作成
      switch (MainWindow.Input_type)
      {
        // Each case maps an Input_type code to its /img/button_*.png path, for example SR-KB1
        // gives /img/button_KB1.png; the codes must stay in step with the window switch in
        // Button_Click and with the Tag values model_select stores in Input_type.
        case "SR-LE":
          Img = "/img/button_LE.png";
          break;

        case "SR-LB":
          Img = "/img/button_LB.png";
          break;

        case "SR-LR":
          Img = "/img/button_LR.png";
          break;

        case "SR-GR":
          Img = "/img/button_GR.png";
          break;

        case "SR-EHC":
          Img = "/img/button_EHC.png";
          break;

        case "SR-ETC":
          Img = "/img/button_ETC.png";
          break;

        case "SR-ECC":
          Img = "/img/button_ECC.png";
          break;

        case "SR-GB":
          Img = "/img/button_GB.png";
          break;

        case "SR-GL":
          Img = "/img/button_GL.png";
          break;

        case "SR-EB":
          Img = "/img/button_EB.png";
          break;

        case "SR-ENG":
          Img = "/img/button_ENG.png";
          break;

        case "SR-RR":
          Img = "/img/button_RR.png";
          break;

        case "SR-RV":
          Img = "/img/button_RV.png";
          break;

        case "SR-HT":
          Img = "/img/button_HT.png";
          break;

        case "SR-HL":
          Img = "/img/button_HL.png";
          break;

        case "SR-KL":
          Img = "/img/button_KL.png";
          break;

        case "SR-KJ":
          Img = "/img/button_KJ.png";
          break;

        case "SR-GG":
          Img = "/img/button_GG.png";
          break;

        case "SR-KB1":
          Img = "/img/button_KB1.png";
          break;

        case "SR-CP":
          Img = "/img/button_CP.png";
          break;

        case "SR-FA":
          Img = "/img/button_FA.png";
          break;

        case "SR-EHW":
          Img = "/img/button_EHW.png";
          break;

        case "SR-FP":
          Img = "/img/button_FP.png";
          break;

        case "SR-EL":
          Img = "/img/button_EL.png";
          break;

        case "SR-FV":
          Img = "/img/button_FV.png";
          break;

        case "SR-ES":
          Img = "/img/button_ES.png";
          break;

        case "SR-FB":
          Img = "/img/button_FB.png";
          break;

        case "SR-OB3":
          Img = "/img/button_OB3.png";
          break;

        case "SR-FHH":
          Img = "/img/button_FHH.png";
          break;

        case "SR-KB3":
          Img = "/img/button_KB3.png";
          break;

        case "SR-OB1":
          Img = "/img/button_OB1.png";
          break;

        case "SR-FD":
          Img = "/img/button_FD.png";
          break;

        case "SR-FHD":
          Img = "/img/button_FHD.png";
          break;

      }

      this.WindowState = WindowState.Maximized;
      this.SizeToContent = SizeToContent.WidthAndHeight;
      // The ja-JP culture with its calendar fixed to Gregorian makes yyyy a four-digit Gregorian
      // year; the year, month and day are joined by the 年, 月 and 日 markers and kept in the shared
      // MainWindow.File_date.
      CultureInfo culture = new CultureInfo("ja-JP", true);
      culture.DateTimeFormat.Calendar = new GregorianCalendar();
      MainWindow.File_date = DateTime.Now.ToString("yyyy年MM月dd日", culture);
      InitializeComponent();
      this.DataContext = this;
    }

    /// <summary>
    /// テキストボックス文字コピペ検知
    /// </summary>
    private void Txt_TextChanged(object sender, TextChangedEventArgs e)
    {
      //文字に変更がある度エラーメッセージを初期化
      lbl_errmessage.Content = "";
      // FindResource throws if no NmlMsg resource can be found, and the as cast gives null if that
      // resource is not a Style.
      lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
      //ボタン色をノーマル化
      TextBox txt = (sender as TextBox);
      // This resets only the box being edited; a red border that Button_Click put on the other box
      // stays until that box changes too.
      txt.BorderBrush = Brushes.LightGray;
      // Both values are copied whenever a box raises TextChanged, so the shared MainWindow fields
      // follow the text as it is typed, before any check runs.
      MainWindow.Pdf_name = txt_pdf_name.Text;
      MainWindow.Seizo_no = txt_seizo_no.Text;
    }

    /// <summary>
    /// 戻るボタン動作
    /// </summary>
    private void Button2_Click(object sender, RoutedEventArgs e)
    {
      //エラーメッセージを初期化
      lbl_errmessage.Content = "";
      lbl_errmessage.Style = this.FindResource("NmlMsg") as Style;
      //タイトルに戻る時メッセージ
      if (MessageBox.Show("タイトルに戻ります。よろしいですか？", "タイトルに戻る", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
      {
        return;
      }

      // The title window is shown before this one closes, and SkipConfirmation is set first so
      // Window_Closing neither asks nor shuts the application down.
      MainWindow mainWindow = new MainWindow();
      mainWindow.Show();

      SkipConfirmation = true;
      this.Close();
    }

    /// <summary>
    /// 作成ボタン動作
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e)
    {

      // err marks an empty box and notaccepttext marks a box with forbidden characters; both boxes
      // are checked every time, so each failing box gets its own red border.
      bool err = false;
      bool notaccepttext = false;
      //未入力チェック
      if (txt_seizo_no.Text.Length == 0)
      {
        txt_seizo_no.BorderBrush = Brushes.Red;
        err = true;
      }
      else
      {
        // The pattern matches any control character from 0x00 to 0x1F, any of < > : " / \ | ? *,
        // or a dot or space at the end; for example "A/B" and "ABC." are rejected and "ABC"
        // passes. IgnoreCase has no effect on these characters.
        Regex reg = new Regex(
          "[\\x00-\\x1f<>:\"/\\\\|?*]|[\\. ]$", RegexOptions.IgnoreCase);
        if(reg.IsMatch(txt_seizo_no.Text))
        {
          txt_seizo_no.BorderBrush = Brushes.Red;
          notaccepttext = true;
        }
      }
      if (txt_pdf_name.Text.Length == 0)
      {
        txt_pdf_name.BorderBrush = Brushes.Red;
        err = true;
      }
      else
      {
        Regex reg = new Regex(
          "[\\x00-\\x1f<>:\"/\\\\|?*]|[\\. ]$", RegexOptions.IgnoreCase);
        if (reg.IsMatch(txt_pdf_name.Text))
        {
          txt_pdf_name.BorderBrush = Brushes.Red;
          notaccepttext = true;
        }
      }

      //入力エラーがあった時
      if (err)
      {
        lbl_errmessage.Content = "入力エラーがあります";
        lbl_errmessage.Style = this.FindResource("ErrMsg") as Style;
      }
      // This check runs after err, so when one box is empty and the other has a forbidden
      // character, this message replaces the empty-input message.
      if(notaccepttext)
      {
        lbl_errmessage.Content = @"￥/:,;*?<>|. の文字は設定できません。";
        lbl_errmessage.Style = this.FindResource("ErrMsg") as Style;
      }

      if(err == false && notaccepttext == false)
      {
        //押下したボタンに応じた画面遷移
        Window pageMove = new Window();
        // The record window is created from the same Input_type the constructor used for Img,
        // which model_select set from the pressed button's Tag.
        switch (MainWindow.Input_type)
        {
          case "SR-LE":
            pageMove = new SR_LE();
            break;

          case "SR-LB":
            pageMove = new SR_LB();
            break;

          case "SR-LR":
            pageMove = new SR_LR();
            break;

          case "SR-EHC":
            pageMove = new SR_EHC();
            break;

          case "SR-ETC":
            pageMove = new SR_ETC();
            break;

          case "SR-ECC":
            pageMove = new SR_ECC();
            break;

          case "SR-GR":
            pageMove = new SR_GR();
            break;

          case "SR-GB":
            pageMove = new SR_GB();
            break;

          case "SR-GL":
            pageMove = new SR_GL();
            break;

          case "SR-EB":
            pageMove = new SR_EB();
            break;

          case "SR-ENG":
            pageMove = new SR_ENG();
            break;

          case "SR-RR":
            pageMove = new SR_RR();
            break;

          case "SR-RV":
            pageMove = new SR_RV();
            break;

          case "SR-HT":
            pageMove = new SR_HT();
            break;

          case "SR-HL":
            pageMove = new SR_HL();
            break;

          case "SR-KL":
            pageMove = new SR_KL();
            break;

          case "SR-KJ":
            pageMove = new SR_KJ();
            break;

          case "SR-GG":
            pageMove = new SR_GG();
            break;

          case "SR-KB1":
            pageMove = new SR_KB1();
            break;

          case "SR-CP":
            pageMove = new SR_CP();
            break;

          case "SR-FA":
            pageMove = new SR_FA();
            break;

          case "SR-EHW":
            pageMove = new SR_EHW();
            break;

          case "SR-FP":
            pageMove = new SR_FP();
            break;

          case "SR-EL":
            pageMove = new SR_EL();
            break;

          case "SR-FV":
            pageMove = new SR_FV();
            break;

          case "SR-ES":
            pageMove = new SR_ES();
            break;

          case "SR-FB":
            pageMove = new SR_FB();
            break;

          case "SR-OB3":
            pageMove = new SR_OB3();
            break;

          case "SR-FHH":
            pageMove = new SR_FHH();
            break;

          case "SR-KB3":
            pageMove = new SR_KB3();
            break;

          case "SR-OB1":
            pageMove = new SR_OB1();
            break;

          case "SR-FD":
            pageMove = new SR_FD();
            break;

          case "SR-FHD":
            pageMove = new SR_FHD();
            break;
        }
        //選択された機種の検査記録表を開く
        pageMove.Show();

        // Set before Close so Window_Closing lets this window go without the quit prompt while the
        // record window stays open.
        SkipConfirmation = true;
        this.Close();
      }
    }

    /// <summary>
    /// 終了時処理
    /// </summary>
    private void Window_Closing(object sender, CancelEventArgs e)
    {
      // A close not started by this window's buttons arrives here with SkipConfirmation still
      // false; answering No cancels the close, and Yes ends the whole application through
      // Application.Current.Shutdown, not just this window.
      if (!this.SkipConfirmation)
      {
        if (MessageBox.Show("本アプリを終了します。" + Environment.NewLine + "よろしいですか？", "アプリ終了", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
        {
          e.Cancel = true;
          return;
        }
        //本アプリケーションを終了
        Application.Current.Shutdown();
      }
    }

    private void Txt_KeyUp(object sender, KeyEventArgs e)
    {
      // Both text handlers pass the sending TextBox to the Main_cls methods of the same name, so
      // the key and focus behaviour is kept in Main_cls rather than here.
      TextBox txt = (sender as TextBox);
      Main_cls.Txt_KeyUp(txt, e.Key);
    }

    private void Txt_LostFocus(object sender, RoutedEventArgs e)
    {
      TextBox txt = (sender as TextBox);
      Main_cls.Txt_LostFocus(txt);
    }
  }
}
