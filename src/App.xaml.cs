/*
 * Lets only one copy run: construction checks for another process with the same name.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace renbevia
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            //プログラム二重起動防止
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                MessageBox.Show("プログラムは既に開かれています。", "プログラム複数エラー", MessageBoxButton.OK, MessageBoxImage.Hand);
                Environment.Exit(0);
            }
        }
    }
}
