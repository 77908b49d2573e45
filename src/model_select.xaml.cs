/*
 * Shows the model buttons for the group picked on the title screen and passes the chosen model
 * code on to No_Input. The constructor turns MainWindow.Kishu_type into KindImage and a list of
 * codes, then fills three parallel 16-slot static arrays, Image, InputType and Visible, one slot
 * per list entry, before InitializeComponent and DataContext = this expose them to the XAML. A
 * pressed model button's Tag becomes MainWindow.Input_type and No_Input opens; the back button
 * reopens MainWindow and the output button calls Main_cls.Main_Print. As in No_Input,
 * SkipConfirmation decides whether Window_Closing asks to quit the application.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace renbevia
{
  /// <summary>
  /// model_select.xaml の相互作用ロジック
  /// </summary>
  public partial class model_select : Window
  {
    /// <summary>
    /// True only just before this window closes itself to open another; while it is false,
    /// Window_Closing asks and then shuts the application down.
    /// </summary>
    public bool SkipConfirmation;//終了確認スキップフラグ
    public double winWidth;//ウィンドウ幅

    //機種リスト
    public static string[] kishuList;

    /// <summary>
    /// Set from Kishu_type in the constructor; like the arrays below it is static, so it keeps its
    /// last value if Kishu_type matches no case.
    /// </summary>
    public static string KindImage
    {
      get;
      set;
    }

    //画像配列
    public static string[] Image
    {
      // Image, InputType and Visible are each replaced by a new 16-element array on every
      // construction; slot n of all three describes the same button position.
      get;
      set;
    }

    //画面遷移ボタン用配列
    public static string[] InputType
    {
      get;
      set;
    }

    //ボタン表示用配列
    public static string[] Visible
    {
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

      IntPtr hwnd = new WindowInteropHelper(this).Handle;
      int style = GetWindowLong(hwnd, GWL_STYLE);

      // Same style change as in No_Input: only bit 0x10000 is cleared, so the title bar has no
      // system menu.
      style = style & ~WS_SYSMENU;

      SetWindowLong(hwnd, GWL_STYLE, style);
    }

    public model_select()
    {
      //開いている機種選択メニューに合わせて、Visibility、inputtype、imageに値を設定
      switch (MainWindow.Kishu_type)
      {
        // Each group sets the title image and the ordered codes for its buttons, and the order
        // fixes the slots. "blank" matches no code below, so it gives an empty, hidden slot that
        // still keeps its place. A list may hold at most 16 entries, since a 17th would index past
        // the arrays. kishuList is static, so an unmatched Kishu_type reuses the list from the
        // last construction, and on first use leaves it null.
        case "kishu_select_01":
          KindImage = "/img/kishu_select_01.png";
          kishuList = new String[] { "SR-LE", "SR-LB", "SR-LR" };
          break;

        case "kishu_select_02":
          KindImage = "/img/kishu_select_02.png";
          kishuList = new String[] { "SR-GR" };
          break;

        case "kishu_select_03":
          KindImage = "/img/kishu_select_03.png";
          kishuList = new String[] { "SR-GB", "SR-GG", "SR-GL", "blank","SR-EHC", "SR-EHW", "SR-ECC", "SR-ES", "SR-EB", "SR-ETC", "SR-ENG", "SR-EL" };
          break;

        case "kishu_select_04":
          KindImage = "/img/kishu_select_04.png";
          kishuList = new String[] { "SR-FA", "SR-FD", "SR-FV", "SR-FB", "SR-FHD", "SR-FHH", "SR-OB1", "SR-OB3", "SR-FP", "blank", "SR-KB1", "SR-KB3", "SR-KL", "SR-KJ", "SR-EHC", "SR-EHW" };
          break;

        case "kishu_select_05":
          KindImage = "/img/kishu_select_05.png";
          kishuList = new String[] { "SR-RR", "SR-RV" };
          break;

        case "kishu_select_06":
          KindImage = "/img/kishu_select_06.png";
          kishuList = new String[] { "SR-CP", "SR-KL" };
          break;

        case "kishu_select_07":
          KindImage = "/img/kishu_select_07.png";
          kishuList = new String[] { "SR-HL", "SR-HT", "SR-KL" };
          break;
      }

      // 16 is the fixed number of button slots; nothing here resizes the arrays.
      Image = new String[16];
      InputType = new String[16];
      Visible = new String[16];


      //有効な機種ボタンを表示し、他ボタンは表示しない
      int j = 0;
      // j counts the filled slots, and every list entry takes exactly one slot, including
      // unmatched ones through default. For kishu_select_03, "blank" at index 3 becomes hidden,
      // SR-EHC goes to slot 4, and j ends at 12.
      foreach (var kishu in kishuList)
      {
        // A matched code stores its image path, the code itself in InputType, and the string
        // "Visible"; Visible holds text that matches the Visibility value names.
        switch (kishu)
        {
          case "SR-LE":
            Image[j] = "/img/button_LE.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-LB":
            Image[j] = "/img/button_LB.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-LR":
            Image[j] = "/img/button_LR.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-GR":
            Image[j] = "/img/button_GR.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-EHC":
            Image[j] = "/img/button_EHC.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-ECC":
            Image[j] = "/img/button_ECC.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-GB":
            Image[j] = "/img/button_GB.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-GL":
            Image[j] = "/img/button_GL.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-EB":
            Image[j] = "/img/button_EB.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-ENG":
            Image[j] = "/img/button_ENG.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-ETC":
            Image[j] = "/img/button_ETC.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-RR":
            Image[j] = "/img/button_RR.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-RV":
            Image[j] = "/img/button_RV.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-HT":
            Image[j] = "/img/button_HT.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-HL":
            Image[j] = "/img/button_HL.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-HB":
            Image[j] = "/img/button_HB.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-KL":
            Image[j] = "/img/button_KL.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-KJ":
            Image[j] = "/img/button_KJ.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-GG":
            Image[j] = "/img/button_GG.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-KB1":
            Image[j] = "/img/button_KB1.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-CP":
            Image[j] = "/img/button_CP.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-FA":
            Image[j] = "/img/button_FA.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-EHW":
            Image[j] = "/img/button_EHW.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-FP":
            Image[j] = "/img/button_FP.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-EL":
            Image[j] = "/img/button_EL.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-FV":
            Image[j] = "/img/button_FV.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-ES":
            Image[j] = "/img/button_ES.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-FB":
            Image[j] = "/img/button_FB.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-OB3":
            Image[j] = "/img/button_OB3.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-FHH":
            Image[j] = "/img/button_FHH.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-KB3":
            Image[j] = "/img/button_KB3.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-OB1":
            Image[j] = "/img/button_OB1.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-FD":
            Image[j] = "/img/button_FD.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          case "SR-FHD":
            Image[j] = "/img/button_FHD.png";
            InputType[j] = kishu;
            Visible[j] = "Visible";
            break;

          // Any code without a case, such as "blank", gets empty strings and Hidden.
          default:
            Image[j] = "";
            InputType[j] = "";
            Visible[j] = "Hidden";
            break;
        }
        j += 1;
      }

      // Hides the slots the list did not reach. For kishu_select_01, j is 3, so Range(3, 13)
      // covers slots 3 to 15; for the 16-entry kishu_select_04 the range is empty. Image and
      // InputType stay null in these slots.
      foreach (var i in Enumerable.Range(j, (16 - j)))
      {
        Visible[i] = "Hidden";
      }

      // All the static values this window exposes are complete before InitializeComponent and
      // DataContext run.
      InitializeComponent();
      this.WindowState = WindowState.Maximized;
      this.SizeToContent = SizeToContent.WidthAndHeight;
      this.DataContext = this;
      Main_cls.IsNew = true;

      //一覧画面ボタンを取得
      //一覧画面のゴミをフィルタ
      var filter = grd_kindselect.Children.OfType<Button>();

      //表示するボタンの数を数える
      Double grdwork = 0;
      foreach (var visible in Visible)
      {
        if (visible == "Visible")
        {
          grdwork = grdwork + 1;

        }
      }

      //関係ないラベルをHiddenにする
      System.Windows.Controls.Label labelHideChu01 = (System.Windows.Controls.Label)this.FindName("lbl_chu_01_01");
      System.Windows.Controls.Label labelHideChu02 = (System.Windows.Controls.Label)this.FindName("lbl_chu_01_02");
      // Both notes are hidden first; lbl_chu_01_01 is then shown only for kishu_select_04 and
      // lbl_chu_01_02 only for kishu_select_06, and every other group shows neither.
      labelHideChu01.Visibility = Visibility.Hidden;
      labelHideChu02.Visibility = Visibility.Hidden;
      if (MainWindow.Kishu_type == "kishu_select_04")
      {
        labelHideChu01.Visibility = Visibility.Visible;
      }
      else if (MainWindow.Kishu_type == "kishu_select_06")
      {
        labelHideChu02.Visibility = Visibility.Visible;
      }
      // Caps the scroll area at the primary screen height minus 130, so a long button list scrolls
      // inside the window instead of growing past the screen.
      scroll_kindselect.MaxHeight = SystemParameters.PrimaryScreenHeight - 130;
    }

    /// <summary>
    /// 作成機種ボタンを押下時の処理
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e)
    {
      Button btn = (sender as Button);//押下したボタン
      // The Tag is converted with ToString and stored as MainWindow.Input_type, which No_Input
      // reads both for its image and for choosing the record window; a button with no Tag would
      // throw here.
      MainWindow.Input_type = btn.Tag.ToString();

      // No_Input is constructed only after Input_type is set, because its constructor reads it at
      // once.
      No_Input nointing = new No_Input();
      nointing.Show();

      SkipConfirmation = true;
      this.Close();
    }

    /// <summary>
    /// 戻るボタン操作時処理
    /// </summary>
    private void Button2_Click(object sender, RoutedEventArgs e)
    {
      // Returns to the title window without asking; SkipConfirmation keeps Window_Closing from
      // offering to quit.
      MainWindow window2 = new MainWindow();
      window2.Show();

      SkipConfirmation = true;
      this.Close();

    }

    /// <summary>
    /// 出力ボタン操作時処理
    /// </summary>
    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
      try
      {
        // Any exception from Main_Print is caught and turned into a fixed error box, so this
        // window stays open and the details of the failure are not shown.
        Main_cls.Main_Print("検査記録表", this);
      }
      catch (Exception)
      {
        //エラー時メッセージ
        MessageBox.Show("ファイルが出力できませんでした。", "ファイル出力エラー", MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    /// <summary>
    /// 終了時処理
    /// </summary>
    private void Window_Closing(object sender, CancelEventArgs e)
    {
      // Same rule as in No_Input: a close not started by this window's buttons asks first; No
      // cancels it, and Yes shuts down the whole application.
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
  }
}
