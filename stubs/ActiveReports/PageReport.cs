// GrapeCity ActiveReports（NuGet にない帳票作成部品）の代替：renbevia（Main_cls.Print.cs）が呼ぶメンバーだけ。
// PageReport(FileInfo) は帳票定義ファイル <Input_type>-01.rdlx を読む。
// .rdlx は簡易形式の XML：<DataSet Name="DataSet1"> に印字する列を <Field Name="列名"/> で並べる（Name="*" は全列）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// 帳票定義（.rdlx）
    /// </summary>
    public class PageReport
    {
        // 帳票の表題
        internal string Title { get; private set; }
        // データセット名と印字する列名（"*" は全列）
        internal List<KeyValuePair<string, List<string>>> DataSets { get; private set; }

        /// <summary>
        /// This stub reads only the title and each data set's field names and ignores the rest of
        /// the definition, unlike ActiveReports, which lays pages out from it.
        /// </summary>
        public PageReport(FileInfo file)
        {
            XDocument xml = XDocument.Load(file.FullName);
            XElement title = xml.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Title");
            Title = title != null ? title.Value.Trim() : Path.GetFileNameWithoutExtension(file.Name);

            DataSets = new List<KeyValuePair<string, List<string>>>();
            foreach (XElement ds in xml.Root.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                var fields = ds.Descendants().Where(e => e.Name.LocalName == "Field")
                    .Select(e => (string)e.Attribute("Name")).Where(n => !string.IsNullOrEmpty(n)).ToList();
                DataSets.Add(new KeyValuePair<string, List<string>>((string)ds.Attribute("Name"), fields));
            }
        }
    }

    /// <summary>
    /// データセットのデータを求めるイベントの処理
    /// </summary>
    public delegate void LocateDataSourceEventHandler(object sender, LocateDataSourceEventArgs args);

    /// <summary>
    /// データセットのデータを求めるイベントの引数：処理側が Data に DataTable を設定する
    /// </summary>
    public class LocateDataSourceEventArgs : EventArgs
    {
        public LocateDataSourceEventArgs(string dataSetName)
        {
            DataSetName = dataSetName;
        }

        public string DataSetName { get; private set; }
        public object Data { get; set; }
    }
}
