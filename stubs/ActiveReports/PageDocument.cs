// GrapeCity ActiveReports（NuGet にない帳票作成部品）の代替：renbevia（Main_cls.Print.cs）が呼ぶメンバーだけ。
// PageDocument(PageReport) は出力（PdfExport.Export）の時に、帳票定義のデータセットごとに LocateDataSource を発生させ、
// 処理側が設定した DataTable を受け取る（Main_cls.Print.cs は生成後にイベントを登録するため、生成時には求めない）。
using System;
using System.Collections.Generic;
using System.Data;

namespace GrapeCity.ActiveReports.Document
{
    /// <summary>
    /// 帳票とデータ
    /// </summary>
    public class PageDocument
    {
        internal PageReport Report { get; private set; }

        public event LocateDataSourceEventHandler LocateDataSource;

        public PageDocument(PageReport report)
        {
            Report = report;
        }

        /// <summary>
        /// データセットごとにデータを求める（データセット名・データ）
        /// </summary>
        internal List<KeyValuePair<string, DataTable>> LocateData()
        {
            var list = new List<KeyValuePair<string, DataTable>>();
            foreach (var ds in Report.DataSets)
            {
                var args = new LocateDataSourceEventArgs(ds.Key);
                LocateDataSource?.Invoke(this, args);
                var dt = args.Data as DataTable;
                if (dt == null)
                {
                    throw new InvalidOperationException("データセット " + ds.Key + " のデータ（DataTable）が設定されていません。");
                }
                list.Add(new KeyValuePair<string, DataTable>(ds.Key, dt));
            }
            return list;
        }
    }
}
