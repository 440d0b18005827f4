// Stand-in for Aspose.Cells (a paid library, not used here) that hands the work to NPOI. A
// Workbook is an in-memory model: opening a file copies its sheets' cell values out of NPOI, and
// Save builds an NPOI workbook from the model and writes it, as .xlsx (XSSF) when the path ends
// in ".xlsx" and as .xls (HSSF) otherwise.
using System;
using System.IO;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public class Workbook
    {
        // Excel forbids these characters in sheet names, and NPOI refuses them, but the program
        // names sheets "1/3OCT分析" and "1/1OCT分析" and looks them up again by those names after
        // an import. A saved name carries the full-width form of each one, and a read name gets
        // the plain character back.
        private const string PlainSheetNameChars = "/\\?*[]:";
        private const string SavedSheetNameChars = "／＼？＊［］：";

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
        public StyleCollection Styles { get; } = new StyleCollection();

        /// <summary>A new workbook holds one empty sheet, "Sheet1".</summary>
        public Workbook()
        {
            Worksheets.Add("Sheet1");
        }

        /// <summary>Opens an .xls or .xlsx file; throws if it is missing or is not a workbook.</summary>
        public Workbook(string file)
        {
            IWorkbook book;
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(stream);
            }
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                Cells cells = Worksheets[Worksheets.Add(MapChars(sheet.SheetName, SavedSheetNameChars, PlainSheetNameChars))].Cells;
                foreach (IRow row in EnumerateRows(sheet))
                {
                    foreach (ICell cell in row.Cells)
                    {
                        object value = ReadValue(cell, cell.CellType);
                        if (value != null)
                            cells[cell.RowIndex, cell.ColumnIndex].PutValue(value);
                    }
                }
            }
        }

        private static IEnumerable<IRow> EnumerateRows(ISheet sheet)
        {
            System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
            while (rows.MoveNext())
                yield return (IRow)rows.Current;
        }

        // Numbers come back as double and text as string; blank and error cells as null. A formula
        // cell gives its last calculated result.
        private static object ReadValue(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Formula: return ReadValue(cell, cell.CachedFormulaResultType);
                default: return null;
            }
        }

        public void Save(string fileName)
        {
            IWorkbook book = string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase)
                ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            Dictionary<Style, ICellStyle> cellStyles = new Dictionary<Style, ICellStyle>();
            foreach (Worksheet worksheet in Worksheets)
            {
                ISheet sheet = book.CreateSheet(MapChars(worksheet.Name, PlainSheetNameChars, SavedSheetNameChars));
                foreach (KeyValuePair<int, double> width in worksheet.Cells.ColumnWidths)
                    sheet.SetColumnWidth(width.Key, (int)(Math.Min(width.Value, 255) * 256));
                foreach (KeyValuePair<int, double> height in worksheet.Cells.RowHeights)
                    GetRow(sheet, height.Key).HeightInPoints = (float)height.Value;
                foreach (KeyValuePair<Tuple<int, int>, Cell> item in worksheet.Cells.All)
                {
                    Cell cell = item.Value;
                    if (cell.Value == null && cell.Style == null)
                        continue;
                    ICell target = GetRow(sheet, item.Key.Item1).CreateCell(item.Key.Item2);
                    if (cell.Value is double)
                        target.SetCellValue((double)cell.Value);
                    else if (cell.Value is bool)
                        target.SetCellValue((bool)cell.Value);
                    else if (cell.Value is string)
                        target.SetCellValue((string)cell.Value);
                    if (cell.Style != null)
                    {
                        ICellStyle cellStyle;
                        if (!cellStyles.TryGetValue(cell.Style, out cellStyle))
                        {
                            cellStyle = CreateCellStyle(book, cell.Style);
                            cellStyles.Add(cell.Style, cellStyle);
                        }
                        target.CellStyle = cellStyle;
                    }
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
        }

        private static IRow GetRow(ISheet sheet, int index)
        {
            return sheet.GetRow(index) ?? sheet.CreateRow(index);
        }

        private static ICellStyle CreateCellStyle(IWorkbook book, Style style)
        {
            ICellStyle cellStyle = book.CreateCellStyle();
            switch (style.HorizontalAlignment)
            {
                case TextAlignmentType.Left: cellStyle.Alignment = HorizontalAlignment.Left; break;
                case TextAlignmentType.Center: cellStyle.Alignment = HorizontalAlignment.Center; break;
                case TextAlignmentType.Right: cellStyle.Alignment = HorizontalAlignment.Right; break;
            }
            IFont font = book.CreateFont();
            if (!string.IsNullOrEmpty(style.Font.Name))
                font.FontName = style.Font.Name;
            if (style.Font.Size > 0)
                font.FontHeightInPoints = (short)style.Font.Size;
            font.IsBold = style.Font.IsBold;
            cellStyle.SetFont(font);
            if (!string.IsNullOrEmpty(style.Custom))
                cellStyle.DataFormat = book.CreateDataFormat().GetFormat(style.Custom);
            return cellStyle;
        }

        private static string MapChars(string name, string from, string to)
        {
            char[] chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int index = from.IndexOf(chars[i]);
                if (index >= 0)
                    chars[i] = to[index];
            }
            return new string(chars);
        }
    }
}
