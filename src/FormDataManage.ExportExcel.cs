/*
 * Exports the data shown on FormDataManage to an Excel workbook when the output button is clicked.
 * The layout depends on DeviceModel and, for most models, on OnExecuteBtn, which is compared with
 * button names. There are three data sources: listTableBy6256 holds DataTables and gives one sheet
 * per table, listModel holds ResultModel results that are grouped into sheets by their
 * listTreeType names, and listDicModel holds time-series dictionaries and gives one sheet per
 * entry. The operation-log view instead hands gridView1 to the DevExpress exporter. Each Aspose
 * path checks for data, then checks ImportFlag, asks for a path, fills every sheet through
 * PutValue inside a try block, and calls Save only at the end, so an exception shows an error and
 * writes no file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriraZo.Helper;
using BriraZo.Model;
using Aspose.Cells;
using DevExpress.XtraEditors;
using System.Linq;
using DevExpress.XtraPrinting;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        #region 导出到Excel
        /// <summary>
        /// 保存为Excel
        /// </summary>
        private void btnOutputData_Click(object sender, EventArgs e)
        {
            // The QUANOFEN6256 and QUANOFEN3401 models export from listTableBy6256, which holds
            // one DataTable per sheet. This branch ignores OnExecuteBtn, so the same layout is
            // used whichever view is open.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString()|| DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // With nothing loaded into listTableBy6256, the handler warns and returns before
                // the save dialog opens, so no file or wait form is created.
                if (listTableBy6256.Count <= 0)
                {
                    FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！", MessageType.Warning);
                    return;
                }
                // A set ImportFlag means, by its warning text, that the shown data came from an
                // imported document. The export stops here, after the empty check and before the
                // dialog.
                if (ImportFlag)
                {
                    FormUIHelper.ShowMessage("展示的数据是从文档导入的，不需要重复导出", MessageType.Warning);
                    return;
                }
                // An empty or null path from the dialog is treated as a cancel. It returns before
                // ShowWaitForm, so there is no wait form left to close.
                string ExcelFilePath = FormUIHelper.SaveFileNameDialog(FileExpandName.Xls);
                if (string.IsNullOrEmpty(ExcelFilePath)) return;
                // Every step from the wait form to Save is in this try block. Any exception,
                // including one rethrown from the per-table loop, reaches the catch below, and the
                // workbook is never saved because Save is the last step.
                try
                {
                    FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导出中......");
                    // A new Aspose workbook starts with a default worksheet. Clearing it leaves
                    // only the sheets added in the loop, one per DataTable.
                    Workbook Excelworkbook = new Workbook();
                    Excelworkbook.Worksheets.Clear();
                    // Styles.Add returns the index of the new style, and that index fetches the
                    // Style object to configure. This bold, centred 12-point style is used for
                    // every header cell.
                    Style sytleTitle = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                    sytleTitle.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
                    sytleTitle.Font.Name = "宋体";//文字字体  
                    sytleTitle.Font.IsBold = true;//粗体  
                    sytleTitle.Font.Size = 12;
                    // Centred 10-point style, used only for the time-stamp cell in column 0.
                    Style styleTableName = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                    styleTableName.HorizontalAlignment = TextAlignmentType.Center;//文字居中  
                    styleTableName.Font.Size = 10;
                    Style styleTable = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                    styleTable.HorizontalAlignment = TextAlignmentType.Left;//文字居左  
                    styleTable.Font.Size = 10;
                    // Right-aligned 10-point style, used for the body values.
                    Style styleTablebody = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                    styleTablebody.HorizontalAlignment = TextAlignmentType.Right;//文字居右   
                    styleTablebody.Font.Size = 10;

                    // Each DataTable becomes one worksheet, added in list order. Its TableName
                    // must hold a time-stamp part and a run part separated by '|'.
                    foreach (DataTable item in listTableBy6256)
                    {
                        // The inner catch only rethrows with the original stack. A table that
                        // fails therefore aborts the whole export through the outer handler
                        // instead of being skipped.
                        try
                        {
                            // Part 0 of the split is the time stamp and part 1 is the run. A
                            // TableName without '|' makes index 1 throw IndexOutOfRangeException,
                            // which ends in the error message.
                            string timeStamp = item.TableName.Split('|')[0];
                            string running = item.TableName.Split('|')[1];
                            // Spaces, '-' and ':' are stripped from the time stamp and the run
                            // part is appended. For example, a time part 10:20:30 with run part R1
                            // gives the sheet name 102030R1.
                            string SheetName = timeStamp.Replace(" ", "").Replace("-", "").Replace(":", "") + running;
                            // A non-empty Namespace adds a 通道 suffix. If it contains "axis"
                            // (case-sensitive), the first character of the trimmed text is used;
                            // otherwise the last character is used. So "X axis" gives 通道X and
                            // "ch2" gives 通道2.
                            if (!string.IsNullOrEmpty(item.Namespace))
                            {
                                if (item.Namespace.Contains("axis"))
                                {
                                    SheetName += "通道" + item.Namespace.Trim().First();
                                }
                                else
                                {
                                    SheetName += "通道" + item.Namespace.Trim().Last();
                                }
                            }

                            //明细
                            Excelworkbook.Worksheets.Add(SheetName);
                            Worksheet mWorksheet = Excelworkbook.Worksheets[SheetName];
                            // All writes for this table go through the Cells of the sheet just
                            // added and fetched back by that name.
                            Cells cells = mWorksheet.Cells;
                            // Row 0 is the header row, 30 high. It holds 时间 in column 0 and the
                            // DataTable's column names from column 1 on, so every data column sits
                            // one place right of its DataTable index.
                            cells.SetRowHeight(0, 30.0);
                            PutValue(cells, "时间", 0, 0, sytleTitle);
                            cells.SetColumnWidth(0, 20.0);
                            // The header and the value loop both use the table's own column count,
                            // so sheets for different tables may have different widths.
                            var count = item.Columns.Count;
                            // DataTable column i is headed in sheet column i + 1, with width 25.
                            // For example, column i = 2 is headed in sheet column 3, while column
                            // 0 keeps width 20.
                            for (int i = 0; i < count; i++)
                            {
                                PutValue(cells, item.Columns[i].ToString(), 0, i + 1, sytleTitle);
                                cells.SetColumnWidth(i + 1, 25.0);
                            }

                            // The time stamp is written once, in row 1, column 0. Later data rows
                            // leave column 0 blank.
                            int row = 1;
                            PutValue(cells, timeStamp, row, 0, styleTableName);
                            // Each DataRow fills the next sheet row, starting at row 1, in the
                            // table's row order.
                            foreach (DataRow rows in item.Rows)
                            {
                                // cellIndex starts at 1 and rises with i, so it always equals i +
                                // 1 and matches the header columns. For example, the value at i =
                                // 0 goes to column 1.
                                for (int cellIndex = 1, cellcount = rows.ItemArray.Count(), i = 0; i < cellcount; i++)
                                {
                                    // Values for which ObjectIsNullOrEmpty returns true are
                                    // skipped and leave a blank cell. cellIndex still advances, so
                                    // later values stay under their own headers.
                                    if (!rows.ItemArray[i].ObjectIsNullOrEmpty())
                                    {
                                        // Body values are written as their ToString text, not
                                        // parsed as numbers, using the right-aligned body style.
                                        PutValue(cells, rows.ItemArray[i].ToString(), row, cellIndex, styleTablebody);
                                    }
                                    cellIndex++;
                                }
                                // Data rows are 15 high, below the 30-high header row.
                                cells.SetRowHeight(row, 15.0);
                                row++;
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                    // Save runs only after every table is on its sheet. The wait form is closed
                    // before the success message so the message is not hidden behind it.
                    Excelworkbook.Save(ExcelFilePath);
                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                }
                catch (Exception)
                {
                    // The wait form is closed on failure too, before the error message, so it does
                    // not stay open.
                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString()|| DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
            {
                // For these three models, the layout is picked by comparing OnExecuteBtn with
                // button Name values: btnReadData exports results, btnOperation exports the grid,
                // and btnTimeCourse exports the time history. Any other value gets the warning at
                // the end of this branch.
                if (this.OnExecuteBtn == this.btnReadData.Name)
                {
                    // The results path needs at least one ResultModel in listModel. The empty
                    // check comes before the import check and the dialog, as in the table path.
                    if (listModel.Count <= 0)
                    {
                        FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！", MessageType.Warning);
                        return;
                    }
                    if (ImportFlag)
                    {
                        FormUIHelper.ShowMessage("展示的数据是从文档导入的，不需要重复导出", MessageType.Warning);
                        return;
                    }
                    string LossTimeChaoBiao = string.Empty;
                    // The dialog is opened with FileExpandName.Xls here, while the time-history
                    // path passes FileExpandName.Xlsx.
                    string ExcelFilePath = FormUIHelper.SaveFileNameDialog(FileExpandName.Xls);
                    if (string.IsNullOrEmpty(ExcelFilePath)) return;
                    try
                    {
                        // The wait form opens only after a path is chosen, and both the success
                        // and failure paths close it.
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导出中......");
                        Workbook Excelworkbook = new Workbook();
                        // Clearing the default sheet means the workbook holds only the sheets that
                        // match tree types, so the loops over Worksheets visit nothing else.
                        Excelworkbook.Worksheets.Clear();

                        // These are the same styles as the table path: sytleTitle for headers,
                        // styleTableName for the Run column, and styleTablebody for numbers.
                        Style sytleTitle = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        sytleTitle.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
                        sytleTitle.Font.Name = "宋体";//文字字体  
                        sytleTitle.Font.IsBold = true;//粗体  
                        sytleTitle.Font.Size = 12;
                        Style styleTableName = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTableName.HorizontalAlignment = TextAlignmentType.Center;//文字居中  
                        styleTableName.Font.Size = 10;
                        Style styleTable = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTable.HorizontalAlignment = TextAlignmentType.Left;//文字居左  
                        styleTable.Font.Size = 10;
                        Style styleTablebody = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTablebody.HorizontalAlignment = TextAlignmentType.Right;//文字居右   
                        styleTablebody.Font.Size = 10;


                        // Every tree type named by any result is collected. Duplicates are then
                        // removed so that each type gets at most one sheet, even when many results
                        // share it.
                        List<string> allTreenodeType = new List<string>();
                        foreach (ResultModel item in listModel)
                        {
                            allTreenodeType.AddRange(item.listTreeType);
                        }
                        allTreenodeType = allTreenodeType.Distinct().ToList();

                        // Sheets are created in listAllTreeType order and only for types that some
                        // result uses. For example, if the results use only 统计结果 and 总值, the
                        // workbook gets just those two sheets, in the order listAllTreeType lists
                        // them.
                        foreach (var item in listAllTreeType)
                        {
                            if (allTreenodeType.Contains(item))
                            {
                                //明细
                                Excelworkbook.Worksheets.Add(item);
                            }
                        }



                        // First pass: write each sheet's fixed header row, chosen by sheet name.
                        // Title k must correspond to value k of the list built for the same sheet
                        // in the second pass, because both are written to column k.
                        for (int i = 0; i < Excelworkbook.Worksheets.Count; i++)
                        {
                            Cells cells = Excelworkbook.Worksheets[i].Cells;
                            cells.SetRowHeight(0, 30.0);
                            List<string> listTitle = new List<string>();
                            // 总值 has 28 columns: 时间 followed by 27 level readings. This matches
                            // the 28 values built for 总值 below.
                            if (Excelworkbook.Worksheets[i].Name == "总值")
                            {
                                //总值
                                listTitle = new List<string> { "时间", "Lpeak(dBZ)", "Lpeak(dBC)", "Lpeak(dBA)", "LZeqT(dB)", "LCeqT(dB)", "LAeqT(dB)", "LZFmax(dB)", "LCFmax(dB)", "LAFmax(dB)", "LZSmax(dB)", "LCSmax(dB)", "LASmax(dB)", "LZImax(dB)", "LCImax(dB)", "LAImax(dB)", "LZFmin(dB)", "LCFmin(dB)", "LAFmin(dB)", "LZSmin(dB)", "LCSmin(dB)", "LASmin(dB)", "LZImin(dB)", "LCImin(dB)", "LAImin(dB)", "SEL(dBZ)", "SEL(dBC)", "SEL(dBA)" };

                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name =="声暴露")
                            {
                                //声暴露
                                listTitle = new List<string> { "时间", "Epa2h_0", "Epa2h_1", "Lex8h_0(dB)", "Lex8h_1(dB)", "Criterion_0", "Criterion_1", "Threshold_0", "Threshold_1", "Exchange_0", "Exchange_1", "LAVG_0(dB)", "LAVG_1(dB)", "TWA_0(dB)", "TWA_1(dB)", "DOSE_0(%)", "DOSE_1(%)", "Kurtosis", "LEX8h_0(dB)", "LEX8h_1(dB)" };

                                // The 声暴露 header has 20 columns. Most quantities have a _0 and a
                                // _1 column, and Kurtosis has a single column.
                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "统计结果")
                            {
                                //统计结果
                                listTitle = new List<string> { "时间", "L05_0(dB)", "L05_1(dB)", "L10_0(dB)", "L10_1(dB)", "L50_0(dB)", "L50_1(dB)", "L90_0(dB)", "L90_1(dB)", "L95_0(dB)", "L95_1(dB)", "SD_0(dB)", "SD_1(dB)" };

                                // 统计结果 has 13 columns: 时间, then a _0 and _1 pair for each of the
                                // six statistics.
                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "机械振动")
                            {
                                // 机械振动 has 19 columns. After 时间, the first 15 fall into m/s², m/s
                                // and mm groups, and the last three are VLa dB columns.
                                listTitle = new List<string> { "时间", "a_peak(m/s²)", "a_rms(m/s²)", "a_P-P(m/s²)", "v_peak(m/s)", "v_rms(m/s)", "v_P-P(m/s)", "d_peak(mm)", "d_rms(mm)", "d_P-P(mm)", "a_max(m/s²)", "v_max(m/s)", "d_max(mm)", "a_min(m/s²)", "v_min(m/s)", "d_min(mm)", "VLa,T(dB)", "VLa_max(dB)", "VLa_min(dB)" };

                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "手传振动")
                            {
                                //手传振动
                                listTitle = new List<string> { "时间", "awh,4h(m/s²)", "VLwh,T(dB)", "VLwh_max(dB)", "VLwh_min(dB)" };

                                // In this model family, 手传振动 has 5 columns.
                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "1/3OCT分析")
                            {
                                //1/3
                                listTitle = new List<string> { "时间", "16kHz","12k5Hz","10kHz","8kHz","6.3kHz","5kHz","4kHz","3k15Hz","2.5kHz","2kHz","1.6kHz","1k25Hz","1kHz","800Hz","630Hz","500Hz","400Hz","315Hz","250Hz","200Hz","160Hz","125Hz","100Hz","80Hz","63Hz","50Hz","40Hz","31.5Hz","25Hz","20Hz","16Hz","12.5Hz","10Hz","8.0Hz","6.3Hz","5.0Hz","4.0Hz"};

                                // The 1/3 octave titles get a unit suffix chosen by model: (dB)
                                // for QUANOFEN2001, (m/s²) for QUANOFEN3001 and (dB,m/s²) for
                                // QUANOFEN3002.
                                string title = string.Empty;
                                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                                {
                                    title = "(dB)";
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                                {
                                    title = "(m/s²)";
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                {
                                    title = "(dB,m/s²)";
                                }

                                // Column 0 keeps 时间 without a suffix. Every band title gets one,
                                // so 16kHz becomes 16kHz(dB) on QUANOFEN2001. The list has 38
                                // columns.
                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    if (k == 0)
                                    {
                                        PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    }
                                    else
                                    {
                                        PutValue(cells, listTitle[k] + title, 0, k, sytleTitle);
                                    }
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "1/1OCT分析")
                            {
                                //1/1分析
                                listTitle = new List<string> { "时间", "16kHz(dB)", "8kHz(dB)","4kHz(dB)", "2kHz(dB)", "1kHz(dB)", "500Hz(dB)", "250Hz(dB)", "125Hz(dB)", "63Hz(dB)", "31.5Hz(dB)", "16Hz(dB)" };

                                // 1/1OCT分析 has 12 columns whose titles already include (dB), so no
                                // model suffix is added. A sheet with any other name, such as
                                // 24小时统计, gets no header in this pass.
                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                        }

                        // Each sheet has its own next-row counter, starting below the header at
                        // row 1. A result that belongs to both 总值 and 统计结果 takes the next free row
                        // on each sheet independently.
                        int LAeqTRowIndex = 1;
                        int FourHoursRowIndex = 1;
                        int CHZRowIndex = 1;
                        int MechanicalRowIndex = 1;
                        int CMQRowIndex = 1;
                        int CHOCTRowIndex = 1; int sCHOCTRowIndex = 1;
                        // The 24-hour counter starts at 0 because each 24-hour block writes its
                        // own header row, and the first block's header goes into row 0.
                        int LAFmaxRowIndex = 0;
                        // Results are written sorted by the text of Run with the default string
                        // comparer, so "10" comes before "9". Every sheet receives rows in this
                        // same order.
                        foreach (ResultModel item in listModel.OrderBy(c => c.Run))
                        {
                            // Each result writes one row to every sheet named in its listTreeType.
                            // Sheets it does not name get nothing from it, and their counters do
                            // not move.
                            for (int i = 0; i < Excelworkbook.Worksheets.Count; i++)
                            {
                                if (item.listTreeType.Contains(Excelworkbook.Worksheets[i].Name))
                                {
                                    Cells cells = Excelworkbook.Worksheets[i].Cells;
                                    cells.SetRowHeight(0, 30.0);
                                    // 时间 is rewritten at (0, 0) for every matching sheet. For
                                    // sheets headed in the first pass this changes nothing, but it
                                    // is the only header a sheet gets before its own block writes
                                    // one.
                                    PutValue(cells, "时间", 0, 0, sytleTitle);
                                    List<string> listItem = new List<string>();
                                    if (Excelworkbook.Worksheets[i].Name == "总值")
                                    {
                                        //总值
                                        listItem = new List<string> { item.Run, item.LpeakdBZ, item.LpeakdBC, item.LpeakdBA, item.LZeqT, item.LCeqT, item.LAeqT, item.LZFmax, item.LCFmax, item.LAFmax, item.LZSmax, item.LCSmax, item.LASmax, item.LZImax, item.LCImax, item.LAImax, item.LZFmin, item.LCFmin, item.LAFmin, item.LZSmin, item.LCSmin, item.LASmin, item.LZImin, item.LCImin, item.LAImin, item.SELdBZ, item.SELdBC, item.SELdBA };

                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], LAeqTRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    // A null value is passed for empty readings, so the
                                                    // cell stays empty and the columns to its right keep
                                                    // their positions.
                                                    PutValue(cells, null, LAeqTRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), LAeqTRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Only the 总值 counter moves here, so a result without 总值
                                        // leaves that sheet's next row unchanged.
                                        LAeqTRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "声暴露")
                                    {
                                        //声暴露
                                        listItem = new List<string> { item.Run, item.Epa2h_0, item.Epa2h_1, item.Lex8h_0, item.Lex8h_1, item.Criterion_0, item.Criterion_1, item.Threshold_0, item.Threshold_1, item.Exchange_0, item.Exchange_1, item.LAVG_0, item.LAVG_1, item.TWA_0, item.TWA_1, item.DOSE_0, item.DOSE_1, item.Kurtosis,item.LEX8h_0,item.LEX8h_1};

                                        // There are 20 values: Run, then both channels of each
                                        // quantity and Kurtosis, in the same order as the 声暴露
                                        // titles.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], FourHoursRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, FourHoursRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), FourHoursRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Advances the 声暴露 counter only.
                                        FourHoursRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "统计结果")
                                    {
                                        //统计结果
                                        listItem = new List<string> { item.Run, item.L05_0, item.L05_1, item.L10_0, item.L10_1, item.L50_0, item.L50_1, item.L90_0, item.L90_1, item.L95_0, item.L95_1, item.SD_0,item.SD_1 };

                                        // There are 13 values in title order, each _0 followed by
                                        // its _1.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], CHZRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, CHZRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), CHZRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Advances the 统计结果 counter only.
                                        CHZRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "机械振动")
                                    {
                                        //机械振动
                                        listItem = new List<string> { item.Run,item.A_peak, item.A_rms, item.A_PP, item.V_peak, item.V_rms, item.V_PP, item.D_peak, item.D_rms, item.D_PP, item.A_max, item.V_max, item.D_max, item.A_min, item.V_min, item.D_min,
                                        item.VLaT, item.VLa_max, item.VLa_min};

                                        // There are 19 values, with VLaT, VLa_max and VLa_min
                                        // last, as in the 机械振动 titles.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], MechanicalRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, MechanicalRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), MechanicalRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Advances the 机械振动 counter only.
                                        MechanicalRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "手传振动")
                                    {
                                        //手传振动
                                        listItem = new List<string> { item.Run, item.Awh4h, item.VLwhT,item.VLwh_max, item.VLwh_min };

                                        // There are 5 values, matching the five 手传振动 titles.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], CMQRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, CMQRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), CMQRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Advances the 手传振动 counter only.
                                        CMQRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "1/3OCT分析")
                                    {
                                        //1/3分析
                                        listItem = new List<string> { item.Run, item.Khz16,item.Khz12_5,item.Khz10,item.Khz8, item.Khz6_3, item.Khz5, item.Khz4, item.Khz3_15, item.Khz2_5, item.Khz2,item.Khz1_6,item.Khz1_25,item.Khz1, item.Hz800 ,item.Hz630 , item.Hz500 , item.Hz400 , item.Hz315 , item.Hz250 , item.Hz200 , item.Hz160 , item.Hz125 , item.Hz100 , item.Hz80 , item.Hz63 , item.Hz50 , item.Hz40 , item.Hz31_5 , item.Hz25 , item.Hz20 , item.Hz16 , item.Hz12_5, item.Hz10, item.Hz8 , item.Hz6_3, item.Hz5 , item.Hz4 };

                                        // There are 38 values, from Khz16 down to Hz4, in the same
                                        // descending order as the 1/3 octave titles. Inserting a
                                        // band means changing both lists at the same position.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], CHOCTRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, CHOCTRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), CHOCTRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Advances the 1/3 octave counter only.
                                        CHOCTRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "1/1OCT分析")
                                    {
                                        //1/1OCT分析
                                        listItem = new List<string> { item.Run,item.Khz16,item.Khz8,item.Khz4,item.Khz2, item.Khz1,item.Hz500,item.Hz250, item.Hz125, item.Hz63, item.Hz31_5, item.Hz16 };

                                        // The 1/1 octave sheet reuses 11 of the same band
                                        // properties as the 1/3 sheet, from Khz16 to Hz16, giving
                                        // 12 values with Run.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], sCHOCTRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, sCHOCTRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), sCHOCTRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Advances the 1/1 octave counter only.
                                        sCHOCTRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name== "24小时统计"&item.RunMdoel== "24H,hourly")
                                    {
                                        //24小时统计
                                        PutValue(cells, "Time", 0, 0, sytleTitle);
                                        // The 24小时统计 block runs only for results whose RunMdoel is
                                        // "24H,hourly". It searches every listDicModel entry for
                                        // one whose first key equals this result's Run. Each match
                                        // adds a header row and then one row per dictionary in
                                        // that entry's list.
                                        for (int z = 0; z < listDicModel.Count; z++)
                                        {
                                            var ds = listDicModel[z];
                                            // On an empty dictionary, FirstOrDefault gives a pair
                                            // with a null key, which never equals a non-null Run,
                                            // so such entries are passed over.
                                            KeyValuePair<string, List<Dictionary<string, string>>> zz = ds.FirstOrDefault();
                                            if (zz.Key == item.Run)
                                            {
                                                // The header names are the keys of the first
                                                // dictionary in the entry's list. If that list is
                                                // empty, the inner FirstOrDefault is null, Select
                                                // throws ArgumentNullException, and the export ends
                                                // with the error message.
                                                List<string> itemKeyList = listDicModel[z].FirstOrDefault().Value.FirstOrDefault().Select(c => c.Key).ToList();

                                                for (int k = 0; k < itemKeyList.Count; k++)
                                                {
                                                    // The Time key is written bare with width 30. Every
                                                    // other key gets "(dB)" with no space and width 15,
                                                    // so LAF is headed LAF(dB).
                                                    if (itemKeyList[k] == "Time")
                                                    {
                                                        cells.SetColumnWidth(k, 30.0);
                                                        PutValue(cells, itemKeyList[k], LAFmaxRowIndex, k, sytleTitle);
                                                    }
                                                    else
                                                    {
                                                        cells.SetColumnWidth(k, 15.0);
                                                        PutValue(cells, itemKeyList[k] + "(dB)", LAFmaxRowIndex, k, sytleTitle);
                                                    }
                                                }
                                                // The header row is 40 high and the counter moves
                                                // past it. With two matching entries, the sheet
                                                // holds a header and its rows, then a second header
                                                // and its rows.
                                                cells.SetRowHeight(LAFmaxRowIndex, 40.0);
                                                LAFmaxRowIndex += 1;

                                                var listData = listDicModel[z].FirstOrDefault();
                                                // Each dictionary is one data row, and newIndex
                                                // counts the enumeration position. A row's values
                                                // land under the right headers only if its keys
                                                // enumerate in the same order as those of the first
                                                // dictionary.
                                                for (int m = 0; m < listData.Value.Count; m++)
                                                {
                                                    int newIndex = 0;
                                                    foreach (var item2 in listData.Value[m])
                                                    {
                                                        if (item2.Key == "Time")
                                                        {
                                                            // The time cell joins the entry key, which equals
                                                            // Run here, and the row's Time value, separated by
                                                            // eight spaces.
                                                            PutValue(cells, listDicModel[z].FirstOrDefault().Key + "        " + item2.Value, LAFmaxRowIndex, newIndex, styleTableName);
                                                        }
                                                        else
                                                        {
                                                            PutValue(cells, Convert.ToDouble(item2.Value), LAFmaxRowIndex, newIndex, styleTablebody);
                                                        }
                                                        newIndex++;
                                                    }
                                                    // Data rows in this block are 20 high, and the
                                                    // shared counter keeps the next block below them.
                                                    cells.SetRowHeight(LAFmaxRowIndex, 20.0);
                                                    LAFmaxRowIndex += 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        // The workbook is saved only after every result has been written to all of
                        // its sheets.
                        Excelworkbook.Save(ExcelFilePath);
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                    }
                    catch (Exception)
                    {
                        // As in the table path, the wait form is closed before the error is shown.
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                    }
                }
                else if (this.OnExecuteBtn == this.btnOperation.Name)
                {
                    // The operation-log view does not build an Aspose workbook. It asks only for a
                    // path, with no empty or import check and no wait form.
                    string FolderPath = FormUIHelper.SaveFileNameDialog(FileExpandName.Xls);
                    if (string.IsNullOrEmpty(FolderPath)) return;
                    XlsExportOptions options = new XlsExportOptions();
                    options.SheetName = "操作记录";
                    // gridView1 is exported by DevExpress ExportToXls into a sheet named 操作记录.
                    this.gridView1.ExportToXls(FolderPath, options);
                    FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                }
                else if (this.OnExecuteBtn == this.btnTimeCourse.Name)
                {
                    // The time-history path needs at least one entry in listDicModel, and each
                    // entry becomes one worksheet.
                    if (listDicModel.Count <= 0)
                    {
                        FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！", MessageType.Warning);
                        return;
                    }
                    if (ImportFlag)
                    {
                        FormUIHelper.ShowMessage("展示的数据是从文档导入的，不需要重复导出", MessageType.Warning);
                        return;
                    }
                    // Time-history files use FileExpandName.Xlsx in the dialog, unlike the results
                    // path.
                    string ExcelFilePath = FormUIHelper.SaveFileNameDialog(FileExpandName.Xlsx);
                    if (string.IsNullOrEmpty(ExcelFilePath)) return;
                    try
                    {
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导出中......");
                        Workbook Excelworkbook = new Workbook();
                        Excelworkbook.Worksheets.Clear();

                        // All sheets are added before any is filled, one per entry in list order.
                        // Each is named after the entry's first key, parsed by Convert.ToDateTime
                        // and formatted yyyyMMddHHmmss, so a key whose time part is 10:20:30 gives
                        // a name ending in 102030. A key that cannot be parsed throws and ends in
                        // the error message.
                        foreach (var item in listDicModel)
                        {
                            string time = Convert.ToDateTime(item.FirstOrDefault().Key).ToString("yyyyMMddHHmmss");
                            Excelworkbook.Worksheets.Add(time);
                        }

                        Style sytleTitle = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        sytleTitle.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
                        sytleTitle.Font.Name = "宋体";//文字字体  
                        sytleTitle.Font.IsBold = true;//粗体  
                        sytleTitle.Font.Size = 12;
                        Style styleTableName = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTableName.HorizontalAlignment = TextAlignmentType.Center;//文字居中  
                        styleTableName.Font.Size = 10;
                        Style styleTable = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTable.HorizontalAlignment = TextAlignmentType.Left;//文字居左  
                        styleTable.Font.Size = 10;
                        Style styleTablebody = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTablebody.HorizontalAlignment = TextAlignmentType.Right;//文字居右   
                        styleTablebody.Font.Size = 10;


                        // Sheet a is filled from listDicModel[a]. The indices match only because
                        // the default sheet was cleared and the sheets were added in this same
                        // order.
                        for (int a = 0; a < listDicModel.Count; a++)
                        {
                            Worksheet worksheet = Excelworkbook.Worksheets[a];
                            Cells cells = worksheet.Cells;
                            cells.SetRowHeight(0, 30.0);


                            // The column headers are the keys of the first row dictionary in the
                            // entry's first value list.
                            List<string> itemKeyList = listDicModel[a].FirstOrDefault().Value.FirstOrDefault().Select(c=>c.Key).ToList();
                            string valueType = string.Empty;
                            // valueType is 噪声 only when the keys include LAF or LAeqt (exact,
                            // case-sensitive) but not A_peak; every other case is 振动. So {Time,
                            // LAF} gives 噪声, {Time, LAF, A_peak} gives 振动 and {Time, A_rms} gives
                            // 振动. Only the QUANOFEN3002 branch reads it.
                            if (itemKeyList.Contains("LAF")|| itemKeyList.Contains("LAeqt"))
                            {
                                if (!itemKeyList.Contains("A_peak"))
                                {
                                    valueType = "噪声";
                                }
                                else
                                {
                                    valueType = "振动";
                                }
                            }
                            else
                            {
                                valueType = "振动";
                            }


                            for (int i = 0; i < itemKeyList.Count; i++)
                            {
                                string header = itemKeyList[i];
                                // The QUANOFEN2001 model adds " (dB)" to every column except those
                                // whose name contains "time", in any case.
                                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                                {
                                    if (!header.ToLower().Contains("time"))
                                    {
                                        header = itemKeyList[i] + " (dB)";
                                    }
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                                {
                                    // For QUANOFEN3001, the unit comes from the first of list1,
                                    // list2, list3 and list4 that contains the key. A key in none
                                    // of them gets " (dB)" unless its lowercased name contains
                                    // "time", in which case it stays bare.
                                    if (list1.Contains(itemKeyList[i]))
                                    {
                                        header = itemKeyList[i] + " (m/s²)";
                                    }
                                    else if (list2.Contains(itemKeyList[i]))
                                    {
                                        header = itemKeyList[i] + " (m/s)";
                                    }
                                    else if (list3.Contains(itemKeyList[i]))
                                    {
                                        header = itemKeyList[i] + " (mm)";
                                    }
                                    else if (list4.Contains(itemKeyList[i]))
                                    {
                                        header = itemKeyList[i] + " (dB)";
                                    }
                                    else if (!itemKeyList[i].ToLower().Contains("time"))
                                    {
                                        header = itemKeyList[i] + " (dB)";
                                    }
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                {
                                    // For the QUANOFEN3002 model, vibration sheets use the same
                                    // unit lookup as the QUANOFEN3001 model.
                                    if (valueType == "振动")
                                    {
                                        if (list1.Contains(itemKeyList[i]))
                                        {
                                            header = itemKeyList[i] + " (m/s²)";
                                        }
                                        else if (list2.Contains(itemKeyList[i]))
                                        {
                                            header = itemKeyList[i] + " (m/s)";
                                        }
                                        else if (list3.Contains(itemKeyList[i]))
                                        {
                                            header = itemKeyList[i] + " (mm)";
                                        }
                                        else if (list4.Contains(itemKeyList[i]))
                                        {
                                            header = itemKeyList[i] + " (dB)";
                                        }
                                        else if (!itemKeyList[i].ToLower().Contains("time"))
                                        {
                                            header = itemKeyList[i] + " (dB)";
                                        }
                                    }
                                    else
                                    {
                                        // On QUANOFEN3002 noise sheets, " (dB)" is added to every
                                        // column, the time column included.
                                        header = itemKeyList[i] + " (dB)";
                                    }
                                }
                                // Headers go in row 0 with width 20, one column per key in key
                                // order.
                                PutValue(cells, header, 0, i, sytleTitle);
                                cells.SetColumnWidth(i, 20.0);
                            }
                            // This local listModel hides the listModel field for the rest of the
                            // loop body. ToList gives it a new list holding the entry's row
                            // dictionaries.
                            List<Dictionary<string, string>> listModel = listDicModel[a].FirstOrDefault().Value.ToList();
                            int indexRow = 1;
                            // Each row dictionary fills one sheet row from row 1 down. Its values
                            // are placed by enumeration position, just as the headers are.
                            foreach (var item in listModel)
                            {
                                int cellIndex = 0;
                                foreach (var items in item)
                                {
                                    
                                    if (items.Key == "Time")
                                    {
                                        PutValue(cells, items.Value, indexRow, cellIndex, styleTableName);
                                    }
                                    else
                                    {
                                        PutValue(cells, Convert.ToDouble(items.Value), indexRow, cellIndex, styleTablebody);
                                    }
                                    cellIndex++;
                                }
                                // Data rows are 15 high.
                                cells.SetRowHeight(indexRow, 15.0);
                                indexRow += 1;
                            }
                        }
                        // Save runs after every entry has filled its sheet.
                        Excelworkbook.Save(ExcelFilePath);
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                    }
                    catch (Exception)
                    {
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                    }
                }
                else
                {
                    // An OnExecuteBtn matching none of the three view buttons gets the no-data
                    // warning and exports nothing.
                    FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！", MessageType.Warning);
                }
            }
            else if(DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // The QUANOFEN3301 model has only a results view and a time-history view. Any
                // other view reaches the warning at the end.
                if (this.OnExecuteBtn == this.btnReadData.Name)
                {
                    // This results path follows the same checks, sheet creation and Run ordering
                    // as the results path above, but uses this model's single-channel lists and
                    // only four sheet layouts.
                    if (listModel.Count <= 0)
                    {
                        FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！", MessageType.Warning);
                        return;
                    }
                    if (ImportFlag)
                    {
                        FormUIHelper.ShowMessage("展示的数据是从文档导入的，不需要重复导出", MessageType.Warning);
                        return;
                    }
                    string LossTimeChaoBiao = string.Empty;
                    // As in the other results path, the dialog is opened with FileExpandName.Xls.
                    string ExcelFilePath = FormUIHelper.SaveFileNameDialog(FileExpandName.Xls);
                    if (string.IsNullOrEmpty(ExcelFilePath)) return;
                    try
                    {
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导出中......");
                        Workbook Excelworkbook = new Workbook();
                        Excelworkbook.Worksheets.Clear();

                        Style sytleTitle = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        sytleTitle.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
                        sytleTitle.Font.Name = "宋体";//文字字体  
                        sytleTitle.Font.IsBold = true;//粗体  
                        sytleTitle.Font.Size = 12;
                        Style styleTableName = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTableName.HorizontalAlignment = TextAlignmentType.Center;//文字居中  
                        styleTableName.Font.Size = 10;
                        Style styleTable = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTable.HorizontalAlignment = TextAlignmentType.Left;//文字居左  
                        styleTable.Font.Size = 10;
                        Style styleTablebody = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTablebody.HorizontalAlignment = TextAlignmentType.Right;//文字居右   
                        styleTablebody.Font.Size = 10;


                        // Sheets are made only for tree types some result uses, deduplicated and
                        // ordered by listAllTreeType.
                        List<string> allTreenodeType = new List<string>();
                        foreach (ResultModel item in listModel)
                        {
                            allTreenodeType.AddRange(item.listTreeType);
                        }
                        allTreenodeType = allTreenodeType.Distinct().ToList();

                        foreach (var item in listAllTreeType)
                        {
                            if (allTreenodeType.Contains(item))
                            {
                                //明细
                                Excelworkbook.Worksheets.Add(item);
                            }
                        }



                        // Only 总值, 声暴露, 统计结果 and 手传振动 get headers here. A sheet for any other tree
                        // type keeps just the 时间 cell written in the second pass.
                        for (int i = 0; i < Excelworkbook.Worksheets.Count; i++)
                        {
                            Cells cells = Excelworkbook.Worksheets[i].Cells;
                            cells.SetRowHeight(0, 30.0);
                            List<string> listTitle = new List<string>();
                            if (Excelworkbook.Worksheets[i].Name == "总值")
                            {
                                //总值
                                listTitle = new List<string> { "时间", "Lpeak(dBZ)", "Lpeak(dBC)", "Lpeak(dBA)", "LZeqT(dB)", "LCeqT(dB)", "LAeqT(dB)", "LZFmax(dB)", "LCFmax(dB)", "LAFmax(dB)", "LZSmax(dB)", "LCSmax(dB)", "LASmax(dB)", "LZImax(dB)", "LCImax(dB)", "LAImax(dB)", "LZFmin(dB)", "LCFmin(dB)", "LAFmin(dB)", "LZSmin(dB)", "LCSmin(dB)", "LASmin(dB)", "LZImin(dB)", "LCImin(dB)", "LAImin(dB)", "SEL(dBZ)", "SEL(dBC)", "SEL(dBA)" };

                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "声暴露")
                            {
                                //声暴露
                                listTitle = new List<string> { "时间", "Epa2h", "Lex8h(dB)", "Criterion", "Threshold", "Exchange", "LAVG(dB)", "TWA(dB)", "DOSE(%)", "Kurtosis", "LEX8h(dB)" };


                                // The single-channel 声暴露 header has 11 columns, matched below by
                                // the _0 fields.
                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "统计结果")
                            {
                                //统计结果
                                listTitle = new List<string> { "时间", "L05(dB)", "L10(dB)", "L50(dB)", "L90(dB)", "L95(dB)", "SD(dB)" };

                                // 统计结果 has 7 columns, one per statistic with no channel pair.
                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                            else if (Excelworkbook.Worksheets[i].Name == "手传振动")
                            {
                                // 手传振动 has 21 columns: 时间, then ArmsT, VLaT, A_peak, Awh4h and
                                // VLwhT for each of X, Y, Z and T, in that order.
                                listTitle = new List<string> { "时间", "ArmsT_X(m/s^2)", "VLaT_X(dB)", "A_peak_X(m/s^2)", "Awh4h_X(m/s^2)", "VLwhT_X(dB)", "ArmsT_Y(m/s^2)", "VLaT_Y(dB)", "A_peak_Y(m/s^2)", "Awh4h_Y(m/s^2)", "VLwhT_Y(dB)", "ArmsT_Z(m/s^2)", "VLaT_Z(dB)", "A_peak_Z(m/s^2)", "Awh4h_Z(m/s^2)", "VLwhT_Z(dB)", "ArmsT_T(m/s^2)", "VLaT_T(dB)", "A_peak_T(m/s^2)", "Awh4h_T(m/s^2)", "VLwhT_T(dB)" };

                                for (int k = 0; k < listTitle.Count; k++)
                                {
                                    PutValue(cells, listTitle[k], 0, k, sytleTitle);
                                    cells.SetColumnWidth(k, 20.0);
                                }
                            }
                        }

                        // The per-sheet row counters start at row 1, below each header.
                        int LAeqTRowIndex = 1;
                        int FourHoursRowIndex = 1;
                        int CHZRowIndex = 1; 
                        int XYZRowIndex = 1; //手传振动
                        // Results are written in Run text order, and each goes to every sheet its
                        // listTreeType names.
                        foreach (ResultModel item in listModel.OrderBy(c => c.Run))
                        {
                            for (int i = 0; i < Excelworkbook.Worksheets.Count; i++)
                            {
                                if (item.listTreeType.Contains(Excelworkbook.Worksheets[i].Name))
                                {
                                    Cells cells = Excelworkbook.Worksheets[i].Cells;
                                    cells.SetRowHeight(0, 30.0);
                                    PutValue(cells, "时间", 0, 0, sytleTitle);
                                    List<string> listItem = new List<string>();
                                    if (Excelworkbook.Worksheets[i].Name == "总值")
                                    {
                                        //总值
                                        listItem = new List<string> { item.Run, item.LpeakdBZ, item.LpeakdBC, item.LpeakdBA, item.LZeqT, item.LCeqT, item.LAeqT, item.LZFmax, item.LCFmax, item.LAFmax, item.LZSmax, item.LCSmax, item.LASmax, item.LZImax, item.LCImax, item.LAImax, item.LZFmin, item.LCFmin, item.LAFmin, item.LZSmin, item.LCSmin, item.LASmin, item.LZImin, item.LCImin, item.LAImin, item.SELdBZ, item.SELdBC, item.SELdBA };

                                        // The 28 总值 values are built in the same order as in the
                                        // QUANOFEN2001/3001/3002 path.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], LAeqTRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, LAeqTRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), LAeqTRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        LAeqTRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "声暴露")
                                    {
                                        //声暴露
                                        listItem = new List<string> { item.Run, item.Epa2h_0, item.Lex8h_0, item.Criterion_0, item.Threshold_0, item.Exchange_0, item.LAVG_0, item.TWA_0, item.DOSE_0, item.Kurtosis, item.LEX8h_0};

                                        // Only _0 fields are used, giving 11 values with Run, in
                                        // 声暴露 title order.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], FourHoursRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, FourHoursRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), FourHoursRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        FourHoursRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "统计结果")
                                    {
                                        //统计结果
                                        listItem = new List<string> { item.Run, item.L05_0, item.L10_0, item.L50_0, item.L90_0, item.L95_0, item.SD_0};

                                        // There are seven values: Run and the _0 field of each
                                        // statistic.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], CHZRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, CHZRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), CHZRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        CHZRowIndex += 1;
                                    }
                                    else if (Excelworkbook.Worksheets[i].Name == "手传振动")
                                    {
                                        //手传振动
                                        listItem = new List<string> { item.Run, item.ArmsTX, item.VLaTX,item.A_peakX,item.Awh4hX, item.VLwhTX ,
                                        item.ArmsTY, item.VLaTY,item.A_peakY,item.Awh4hY, item.VLwhTY ,
                                        item.ArmsTZ, item.VLaTZ,item.A_peakZ,item.Awh4hZ, item.VLwhTZ ,
                                        item.ArmsTT, item.VLaTT,item.A_peakT,item.Awh4hT, item.VLwhTT };

                                        // There are 21 values, grouped by axis X, Y, Z and T with
                                        // five per axis, matching the header order. Empty strings
                                        // become blank cells and other values are parsed as
                                        // numbers.
                                        for (int k = 0; k < listItem.Count; k++)
                                        {
                                            if (k == 0)
                                            {
                                                PutValue(cells, listItem[k], XYZRowIndex, k, styleTableName);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(listItem[k]))
                                                {
                                                    PutValue(cells, null, XYZRowIndex, k, styleTablebody);
                                                }
                                                else
                                                {
                                                    PutValue(cells, Convert.ToDouble(listItem[k]), XYZRowIndex, k, styleTablebody);
                                                }
                                            }
                                        }
                                        // Advances the 手传振动 counter only.
                                        XYZRowIndex += 1;
                                    }

                                }
                            }

                        }
                        // The workbook is saved only after all results are written.
                        Excelworkbook.Save(ExcelFilePath);
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                    }
                    catch (Exception)
                    {
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                    }
                }
                else if (this.OnExecuteBtn == this.btnTimeCourse.Name)
                {
                    // This time-history path has the same checks, sheet naming and row filling as
                    // the one above. The difference is that headers are the raw keys, with no unit
                    // suffix and no 噪声/振动 split.
                    if (listDicModel.Count <= 0)
                    {
                        FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！", MessageType.Warning);
                        return;
                    }
                    if (ImportFlag)
                    {
                        FormUIHelper.ShowMessage("展示的数据是从文档导入的，不需要重复导出", MessageType.Warning);
                        return;
                    }
                    string ExcelFilePath = FormUIHelper.SaveFileNameDialog(FileExpandName.Xlsx);
                    if (string.IsNullOrEmpty(ExcelFilePath)) return;
                    try
                    {
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导出中......");
                        Workbook Excelworkbook = new Workbook();
                        Excelworkbook.Worksheets.Clear();

                        foreach (var item in listDicModel)
                        {
                            // The sheet is named from the first key parsed as a date and time and
                            // formatted yyyyMMddHHmmss. An unparsable key throws and leads to the
                            // error message.
                            string time = Convert.ToDateTime(item.FirstOrDefault().Key).ToString("yyyyMMddHHmmss");
                            Excelworkbook.Worksheets.Add(time);
                        }

                        Style sytleTitle = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        sytleTitle.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
                        sytleTitle.Font.Name = "宋体";//文字字体  
                        sytleTitle.Font.IsBold = true;//粗体  
                        sytleTitle.Font.Size = 12;
                        Style styleTableName = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTableName.HorizontalAlignment = TextAlignmentType.Center;//文字居中  
                        styleTableName.Font.Size = 10;
                        Style styleTable = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTable.HorizontalAlignment = TextAlignmentType.Left;//文字居左  
                        styleTable.Font.Size = 10;
                        Style styleTablebody = Excelworkbook.Styles[Excelworkbook.Styles.Add()];//新增样式  
                        styleTablebody.HorizontalAlignment = TextAlignmentType.Right;//文字居右   
                        styleTablebody.Font.Size = 10;


                        // Sheet a pairs with listDicModel[a] through the cleared workbook and the
                        // matching add order.
                        for (int a = 0; a < listDicModel.Count; a++)
                        {
                            Worksheet worksheet = Excelworkbook.Worksheets[a];
                            Cells cells = worksheet.Cells;
                            cells.SetRowHeight(0, 30.0);
                            // Column order comes from the keys of the first row dictionary,
                            // written unchanged as headers.
                            List<string> itemKeyList = listDicModel[a].FirstOrDefault().Value.FirstOrDefault().Select(c => c.Key).ToList();
                            for (int i = 0; i < itemKeyList.Count; i++)
                            {
                                string header = itemKeyList[i];
                                PutValue(cells, header, 0, i, sytleTitle);
                                cells.SetColumnWidth(i, 20.0);
                            }
                            // This local listModel hides the field of the same name inside this
                            // loop body.
                            List<Dictionary<string, string>> listModel = listDicModel[a].FirstOrDefault().Value.ToList();

                            int indexRow = 1;
                            foreach (var item in listModel)
                            {
                                int cellIndex = 0;
                                foreach (var items in item)
                                {
                                    if (items.Key == "Time")
                                    {
                                        PutValue(cells, items.Value, indexRow, cellIndex, styleTableName);
                                    }
                                    else
                                    {
                                        PutValue(cells, Convert.ToDouble(items.Value), indexRow, cellIndex, styleTablebody);
                                    }
                                    cellIndex++;
                                }
                                // Data rows are 15 high, as in the other time-history path.
                                cells.SetRowHeight(indexRow, 15.0);
                                indexRow += 1;
                            }
                        }
                        
                        // Save runs only after every entry's sheet is complete.
                        Excelworkbook.Save(ExcelFilePath);
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                    }
                    catch (Exception)
                    {
                        // The wait form is closed before the error message, as in the other paths.
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                    }
                }
                else
                {
                    // Any other OnExecuteBtn value for this model gets the no-data warning.
                    FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！", MessageType.Warning);
                }
            }
        }
        #endregion
    }
}
