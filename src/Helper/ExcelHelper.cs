/*
 * Reads Excel workbooks through Aspose.Cells and returns their sheets either as a list of
 * Worksheet objects or as a DataTable. ImportDataTableByExcel loads the file, looks up one sheet
 * by name and passes it to GetTableByWorksheet. GetTableByWorksheet takes row 0 as the column
 * headers and copies each later row cell by cell into string-typed columns. A missing file name
 * throws ArgumentNullException, and a workbook with no sheets or a missing named sheet throws a
 * plain Exception with a message. The file is loaded again on every call, and no state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using Aspose.Cells;
using System.Data;
namespace BriraZo.Helper
{
    public class ExcelHelper
    {
        /// <summary>
        /// 获取XLS中Sheet页集合
        /// </summary>
        /// <param name="xlsFileName">XLS文件名称</param>
        /// <returns>list<Worksheet></returns>
        public static List<Worksheet> GetSheetByExcel(string xlsFileName)
        {
            List<Worksheet> result = null;
            if (string.IsNullOrEmpty(xlsFileName))
            {
                throw new ArgumentNullException("xlsFileName");
            }
            // The workbook is loaded from the path on each call; nothing is cached between calls.
            Workbook workbook = new Workbook(xlsFileName);
            if (workbook != null && workbook.Worksheets != null && workbook.Worksheets.Count > 0)
            {
                result = new List<Worksheet>();
                // Sheets are copied into a new list in workbook order, so callers can add or
                // remove entries without changing the workbook's own collection.
                foreach (Worksheet workSheet in workbook.Worksheets)
                {
                    result.Add(workSheet);
                }
                
            }
            else
            {
                // A workbook with no sheets raises an error instead of returning null, so a normal
                // return always gives a non-empty list.
                throw new System.Exception("获取Sheet页集合失败");
            }
            return result;
        }


        /// <summary>
        /// 将指定XLS文件中的指定sheet数据转化为DataTable
        /// </summary>
        /// <param name="xlsFileName">XLS文件名称</param>
        /// <param name="sheetName">需要被转换的sheet页名称</param>
        /// <returns></returns>
        public static DataTable ImportDataTableByExcel(string xlsFileName, string sheetName)
        {
            DataTable result = null;
            if (string.IsNullOrEmpty(xlsFileName))
            {
                throw new ArgumentNullException("xlsFileName");
            }
            if (string.IsNullOrEmpty(sheetName))
            {
                // A null or empty sheet name falls back to the sheet named Sheet1; this is a
                // lookup by name, not by position.
                sheetName = "Sheet1";
            }
            Workbook workbook = new Workbook(xlsFileName);
            if (workbook != null && workbook.Worksheets != null && workbook.Worksheets.Count > 0)
            {
                // A null result from the name lookup is turned into an exception whose message
                // names the sheet.
                Worksheet workSheet = workbook.Worksheets[sheetName];
                if (workSheet == null)
                {
                    throw new System.Exception("获取Sheet页[" + sheetName + "]失败");
                }
                // The result can still be null when the sheet reports no columns.
                result = GetTableByWorksheet(workSheet);
            }
            else
            {
                throw new System.Exception("获取Sheet页列表失败");
            }
            return result;

        }

        /// <summary>
        /// 将worksheet转为DataTable
        /// </summary>
        /// <param name="workSheet"></param>
        /// <returns></returns>
        public static DataTable GetTableByWorksheet(Worksheet workSheet)
        {
            DataTable result = null;
            if (workSheet == null)
                return result;
            // MaxColumn is a zero-based index, so adding one gives a column count; a negative
            // index gives zero or less, and the method then returns null rather than an empty
            // table.
            int columns = workSheet.Cells.MaxColumn + 1;
            if (columns <= 0)
                return result;
            result = new DataTable();
            #region 添加列
            HashSet<string> usedNames = new HashSet<string>(StringComparer.Ordinal);
            for (int i = 0; i < columns; i++)
            {
                var value = workSheet.Cells[0, i].Value;
                // Row 0 is the header row; an empty header cell becomes ColumnName plus its
                // one-based position, so an empty third cell gives ColumnName3.
                if (StringHelper.ObjectIsNullOrEmpty(value))
                {
                    //应用基数名称替代
                    value = "ColumnName" + (i + 1);
                }
                // Header text is trimmed. A header whose trimmed text is already used gets a
                // numeric suffix so that every column name is unique.
                string baseName = value.ToString().Trim();
                string columnName = baseName;
                int suffix = 1;
                // Example: headers Name, Name, Name become Name, Name2, Name3; for the third
                // header, Name and Name2 are both taken, so suffix climbs to 3.
                while (usedNames.Contains(columnName))
                {
                    suffix++;
                    columnName = baseName + suffix;
                }
                usedNames.Add(columnName);
                // Every column is typed string, whatever type the cells hold.
                result.Columns.Add(columnName, typeof(string));
            }
            #endregion

            // MaxDataRow is also zero-based; when only the header row holds data, rows is 1, the
            // loop adds nothing, and the table has headers but no rows.
            int rows = workSheet.Cells.MaxDataRow + 1;
            #region 添加行

            //循环添加行
            if (rows > 0)
            {
                for (int i = 1; i < rows; i++)
                {
                    DataRow dataRow = result.NewRow();
                    //添加数据
                    for (int j = 0; j < columns; j++)
                    {
                        var value = workSheet.Cells[i, j].Value;
                        // Cells are read with the same column indexes used for the headers, so
                        // each row has exactly as many values as there are columns.
                        dataRow[j] = value;
                    }
                    //添加数据
                    result.Rows.Add(dataRow);
                }
            }
            #endregion
            return result;
            
        }




    }
}
