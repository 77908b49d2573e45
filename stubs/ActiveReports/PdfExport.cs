// GrapeCity ActiveReports（NuGet にない帳票作成部品）の代替：renbevia（Main_cls.Print.cs）が呼ぶメンバーだけ。
// PdfExport.Export(PageDocument, string) は求めたデータを「項目・値」の表にして PDF を書く（PDF の作成は iTextSharp.LGPLv2.Core）。
// 英数字は Helvetica、日本語は iTextSharp 組込みの CJK フォント HeiseiKakuGo-W5（UniJIS-UCS2-H、埋め込みなし）で印字する。
using System;
using System.Data;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    /// <summary>
    /// PDF 出力
    /// </summary>
    public class PdfExport : IDisposable
    {
        public void Export(PageDocument document, string filePath)
        {
            var data = document.LocateData();

            BaseFont bf = BaseFont.CreateFont("HeiseiKakuGo-W5", "UniJIS-UCS2-H", BaseFont.NOT_EMBEDDED);
            var titleFont = new FontSelector();
            titleFont.AddFont(new Font(Font.HELVETICA, 14));
            titleFont.AddFont(new Font(bf, 14));
            var font = new FontSelector();
            font.AddFont(new Font(Font.HELVETICA, 9));
            font.AddFont(new Font(bf, 9));

            using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                var pdf = new iTextSharp.text.Document(PageSize.A4, 36, 36, 36, 36);
                PdfWriter.GetInstance(pdf, fs);
                pdf.AddTitle(document.Report.Title);
                pdf.Open();
                pdf.Add(new Paragraph(titleFont.Process(document.Report.Title)));

                foreach (var ds in data)
                {
                    DataTable dt = ds.Value;
                    // 印字する列（"*" は残りの全列）
                    var fields = document.Report.DataSets.First(d => d.Key == ds.Key).Value;
                    var columns = fields.Contains("*")
                        ? fields.Where(f => f != "*" && dt.Columns.Contains(f)).Concat(dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => !fields.Contains(c))).ToList()
                        : fields.Where(f => dt.Columns.Contains(f)).ToList();

                    // Every row becomes its own item/value table, whatever layout the definition
                    // holds, unlike ActiveReports, which renders the report's own layout.
                    foreach (DataRow row in dt.Rows)
                    {
                        var table = new PdfPTable(new float[] { 2f, 3f });
                        table.WidthPercentage = 100;
                        table.SpacingBefore = 8;
                        table.HeaderRows = 1;
                        table.AddCell(font.Process("項目"));
                        table.AddCell(font.Process("値"));
                        foreach (string col in columns)
                        {
                            table.AddCell(font.Process(col));
                            table.AddCell(font.Process(Convert.ToString(row[col])));
                        }
                        pdf.Add(table);
                    }
                }
                pdf.Close();
            }
        }

        public void Dispose()
        {
        }
    }
}
