using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Aspose.Cells;
using BriraZo.Helper;
using Xunit;

namespace Tests
{
    // Files are written through the Aspose.Cells stand-in as the program's export pages write
    // them (a cleared new Workbook, shared styles, a header row, PutValue then SetStyle per cell),
    // then read back through ExcelHelper as the import page reads them.
    public class ExcelHelperTests : IDisposable
    {
        /// <summary>
        /// These are the temp files made by a test, deleted after it. File.Delete does not throw
        /// for one that was never written.
        /// </summary>
        private readonly List<string> files = new List<string>();

        public void Dispose()
        {
            foreach (string file in files)
                File.Delete(file);
        }

        private string TempFile(string extension)
        {
            // A GUID in the name keeps tests that run at the same time from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "ExcelHelperTests_" + Guid.NewGuid().ToString("N") + extension);
            files.Add(file);
            return file;
        }

        // The first bytes tell the file format: an OLE2 compound file for .xls, a zip for .xlsx.
        private static string Signature(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            return BitConverter.ToString(bytes, 0, 4);
        }

        private static void PutValue(Cells cells, object value, int row, int column, Style style)
        {
            // The value goes in before the style, in the order the export pages use.
            cells[row, column].PutValue(value);
            cells[row, column].SetStyle(style);
        }

        private static Style AddStyle(Workbook workbook, TextAlignmentType alignment, int size)
        {
            // Styles.Add returns the new style's index, not the style itself.
            Style style = workbook.Styles[workbook.Styles.Add()];
            style.HorizontalAlignment = alignment;
            style.Font.Size = size;
            return style;
        }

        [Fact]
        public void ResultExportToXlsImportsEverySheetByNameWithTextNumbersAndBlanks()
        {
            string file = TempFile(".xls");
            Workbook workbook = new Workbook();
            // The workbook is cleared so it holds only the two named sheets, in the order they are
            // read back below.
            workbook.Worksheets.Clear();
            Style title = AddStyle(workbook, TextAlignmentType.Center, 12);
            title.Font.Name = "宋体";
            title.Font.IsBold = true;
            Style name = AddStyle(workbook, TextAlignmentType.Center, 10);
            Style body = AddStyle(workbook, TextAlignmentType.Right, 10);
            workbook.Worksheets.Add("总值");
            workbook.Worksheets.Add("1/3OCT分析");
            for (int i = 0; i < workbook.Worksheets.Count; i++)
            {
                Cells cells = workbook.Worksheets[i].Cells;
                cells.SetRowHeight(0, 30.0);
                string[] titles = { "时间", "Lpeak(dBZ)", "LAeqT(dB)" };
                for (int k = 0; k < titles.Length; k++)
                {
                    PutValue(cells, titles[k], 0, k, title);
                    cells.SetColumnWidth(k, 20.0);
                }
            }
            Cells total = workbook.Worksheets["总值"].Cells;
            PutValue(total, "2024-01-02 03:04:05", 1, 0, name);
            // Numbers go in as doubles and come back as their shortest text, so 101 reads as
            // "101".
            PutValue(total, Convert.ToDouble("95.5"), 1, 1, body);
            // A null cell is read back as DBNull.
            PutValue(total, null, 1, 2, body);
            PutValue(total, "2024-01-02 04:00:00", 2, 0, name);
            PutValue(total, Convert.ToDouble("101"), 2, 1, body);
            PutValue(total, Convert.ToDouble("60.25"), 2, 2, body);
            Cells oct = workbook.Worksheets["1/3OCT分析"].Cells;
            PutValue(oct, "2024-01-02 03:04:05", 1, 0, name);
            PutValue(oct, Convert.ToDouble("40.5"), 1, 1, body);
            PutValue(oct, Convert.ToDouble("41"), 1, 2, body);
            workbook.Save(file);

            Assert.Equal("D0-CF-11-E0", Signature(file));
            List<Worksheet> sheets = ExcelHelper.GetSheetByExcel(file);
            // Sheet names come back as CodeName, which is what ImportDataTableByExcel takes.
            Assert.Equal(new[] { "总值", "1/3OCT分析" }, sheets.Select(c => c.CodeName).ToArray());

            DataTable dt = ExcelHelper.ImportDataTableByExcel(file, sheets[0].CodeName);
            Assert.Equal(new[] { "时间", "Lpeak(dBZ)", "LAeqT(dB)" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            // The header row names the columns and is not counted as a data row.
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("2024-01-02 03:04:05", dt.Rows[0]["时间"]);
            Assert.Equal("95.5", dt.Rows[0]["Lpeak(dBZ)"]);
            Assert.Equal(DBNull.Value, dt.Rows[0]["LAeqT(dB)"]);
            Assert.Equal("101", dt.Rows[1]["Lpeak(dBZ)"]);
            Assert.Equal("60.25", dt.Rows[1]["LAeqT(dB)"]);

            DataTable octTable = ExcelHelper.ImportDataTableByExcel(file, sheets[1].CodeName);
            Assert.Single(octTable.Rows);
            Assert.Equal("40.5", octTable.Rows[0]["Lpeak(dBZ)"]);
        }

        [Fact]
        public void TimeCourseExportToXlsxImportsEachTimestampSheet()
        {
            string file = TempFile(".xlsx");
            Workbook workbook = new Workbook();
            workbook.Worksheets.Clear();
            workbook.Worksheets.Add("20240102030405");
            workbook.Worksheets.Add("20240102050000");
            Style title = AddStyle(workbook, TextAlignmentType.Center, 12);
            Style name = AddStyle(workbook, TextAlignmentType.Center, 10);
            Style body = AddStyle(workbook, TextAlignmentType.Right, 10);
            for (int a = 0; a < workbook.Worksheets.Count; a++)
            {
                Cells cells = workbook.Worksheets[a].Cells;
                PutValue(cells, "Time", 0, 0, title);
                PutValue(cells, "LAeq", 0, 1, title);
                for (int row = 1; row <= 3; row++)
                {
                    PutValue(cells, "03:04:0" + row, row, 0, name);
                    // Row 3 of the second sheet (a = 1) holds 50.5 + 3 + 1 = 54.5.
                    PutValue(cells, Convert.ToDouble("50.5") + row + a, row, 1, body);
                    cells.SetRowHeight(row, 15.0);
                }
            }
            workbook.Save(file);

            Assert.Equal("50-4B-03-04", Signature(file));
            List<Worksheet> sheets = ExcelHelper.GetSheetByExcel(file);
            Assert.Equal(new[] { "20240102030405", "20240102050000" }, sheets.Select(c => c.CodeName).ToArray());
            DataTable dt = ExcelHelper.ImportDataTableByExcel(file, sheets[1].CodeName);
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("03:04:03", dt.Rows[2]["Time"]);
            Assert.Equal("54.5", dt.Rows[2]["LAeq"]);
        }

        [Fact]
        public void BlankPaddedAndRepeatedHeadersGetUsableColumnNames()
        {
            string file = TempFile(".xls");
            Workbook workbook = new Workbook();
            Worksheet sheet = workbook.Worksheets[0];
            sheet.Name = "实时监测";
            Style style = AddStyle(workbook, TextAlignmentType.Left, 10);
            PutValue(sheet.Cells, "Time", 0, 0, style);
            // The padding is trimmed, so this header reads as "LAeq (dB)".
            PutValue(sheet.Cells, " LAeq (dB) ", 0, 1, style);
            PutValue(sheet.Cells, "12:00:00", 1, 0, style);
            PutValue(sheet.Cells, 1.5, 1, 1, style);
            // This value sits under a blank header. That column is named ColumnName plus its
            // 1-based number, here 3.
            PutValue(sheet.Cells, 2.5, 1, 2, style);
            // This repeats the trimmed name from column 1, so it gets a 2 appended.
            PutValue(sheet.Cells, "LAeq (dB)", 0, 3, style);
            workbook.Save(file);

            DataTable dt = ExcelHelper.ImportDataTableByExcel(file, "实时监测");
            Assert.Equal(new[] { "Time", "LAeq (dB)", "ColumnName3", "LAeq (dB)2" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal("2.5", dt.Rows[0]["ColumnName3"]);
        }

        [Fact]
        public void SheetLookupFallsBackToSheet1AndNamesAMissingSheet()
        {
            string file = TempFile(".xls");
            // A new Workbook starts with one sheet, and a null sheet name falls back to it.
            Workbook workbook = new Workbook();
            Style style = AddStyle(workbook, TextAlignmentType.Left, 10);
            PutValue(workbook.Worksheets[0].Cells, "型号:", 0, 0, style);
            workbook.Worksheets.Add("空");
            workbook.Save(file);

            // A sheet with only a header row yields columns but no rows.
            DataTable dt = ExcelHelper.ImportDataTableByExcel(file, null);
            Assert.Equal("型号:", dt.Columns[0].ColumnName);
            Assert.Empty(dt.Rows);
            // A sheet with no cells gives null rather than an empty table.
            Assert.Null(ExcelHelper.ImportDataTableByExcel(file, "空"));
            // An unknown sheet name throws a plain Exception whose message names the sheet.
            Exception missing = Assert.Throws<Exception>(() => ExcelHelper.ImportDataTableByExcel(file, "校准记录"));
            Assert.Equal("获取Sheet页[校准记录]失败", missing.Message);
        }
    }
}
