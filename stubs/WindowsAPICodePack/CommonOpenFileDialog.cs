// Microsoft.WindowsAPICodePack（NuGet にない）の代替：renbevia（Setting_Menu の参照ボタン）が呼ぶメンバーだけ。
// CommonOpenFileDialog(string)・IsFolderPicker・InitialDirectory・ShowDialog()・FileName と CommonFileDialogResult。
// フォルダ選択だけを行い、System.Windows.Forms の FolderBrowserDialog を表示して選んだフォルダを返す。
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>
    /// ダイアログの結果
    /// </summary>
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    /// <summary>
    /// フォルダ選択ダイアログ
    /// </summary>
    public class CommonOpenFileDialog
    {
        private readonly string title;

        public CommonOpenFileDialog(string name)
        {
            title = name;
        }

        public bool IsFolderPicker { get; set; }
        public string InitialDirectory { get; set; }
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            // The library opens files when IsFolderPicker is false, but this stub throws
            // NotSupportedException and only picks folders, through the Windows Forms
            // FolderBrowserDialog.
            if (!IsFolderPicker)
            {
                throw new NotSupportedException("この代替はフォルダ選択（IsFolderPicker = true）だけを行います。");
            }
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = title;
                if (!string.IsNullOrEmpty(InitialDirectory) && Directory.Exists(InitialDirectory))
                {
                    dlg.SelectedPath = InitialDirectory;
                }
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dlg.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}
