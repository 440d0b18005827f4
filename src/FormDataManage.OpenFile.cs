/*
 * Imports measurement results from a chosen .xls, .xlsx or .txt file into the form's shared
 * collections, then rebuilds the function tree that the rest of the form reads. btnOpenFile_Click
 * first empties listDic, listModel, listDicModel, listTableBy6256, treeDataTable, the chart and
 * the tree, then dispatches on the lowercased file extension and on the DeviceModel string. For
 * 6256/3401 workbooks each sheet becomes a DataTable in listTableBy6256 and rows in treeDataTable.
 * For the other models, sheet rows or text records are merged into ResultModel objects in
 * listModel, and hourly 24-hour data goes to listDicModel as one-entry dictionaries keyed by run
 * time. Any exception thrown inside the import is caught, the controls are reset and a
 * document-format error is shown.
 */
using BriraZo.Helper;
using BriraZo.Model;
using Aspose.Cells;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// 导入文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            
            // 先隐藏右边的图层详情
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            // Passes false and an extension filter listing .xls, .xlsx and .txt to the dialog
            // helper. The check that follows returns when the result is null or empty, which
            // happens before any clearing, so cancelling the dialog leaves the current lists,
            // chart and tree as they were.
            string fileName = FormUIHelper.OpenFileNameDialog(false, "Excel 文件(*.xls;*.xlsx;*.txt)|*.xls;*.xlsx;*.txt");
            if (string.IsNullOrEmpty(fileName)) return;
            // The clearing below runs outside the try block and before any format or model check.
            // A file that is refused later, such as a workbook holding an operation-record sheet
            // or one whose sheets do not fit the selected device model, still leaves the lists,
            // chart and tree empty afterwards.
            listDic.Clear();
            fmContent.Hide();// 隐藏报告模板页面
            listModel.Clear();
            listDicModel.Clear();
            listTableBy6256.Clear();
            // Only the rows are removed and the columns stay, because the 6256/3401 branch adds
            // rows with ID, TreeName, ParentId and ParenName to this same table and later binds it
            // to the tree.
            treeDataTable.Rows.Clear();
            chartControl1.Series.Clear();
            chartControl1.Titles.Clear();
            functionTreeList.Nodes.Clear();
            // Setting DataSource to null detaches the previous table from the tree. The tree stays
            // unbound until one of the later branches assigns a new DataSource, either
            // treeDataTable or a table built by a tree-building helper.
            functionTreeList.DataSource = null;
            // The chart-type choices are emptied here. The .xls model branches and the .xlsx
            // branch clear and refill them. The 2001/3001/3002 text branch adds to the list
            // without clearing it again, so it relies on this line to avoid duplicates.
            fmChartType.Properties.Items.Clear();

            try
            {
                // Takes everything after the last dot. For "run.v2.XLS", LastIndexOf finds the dot
                // before "XLS", dotIndex points one past it, and ToLower gives "xls". A name with
                // no dot gives -1 + 1 = 0, so the whole lowercased name is compared, and it
                // matches none of the three branches.
                int dotIndex = fileName.LastIndexOf(".") + 1;
                string mhname = fileName.Substring(dotIndex).ToLower();
                // Both sides are lowercased (the extension here and the FileExpandName member
                // name), so an upper-case extension such as ".XLS" still selects this branch.
                if (mhname == FileExpandName.Xls.ToString().ToLower())// xls文件
                {
                    // importType is set to "1" on the .xls path and to "0" on the .txt path. The
                    // .xlsx path leaves it unchanged.
                    importType = "1";
                    // Sheets are identified by their CodeName throughout this branch: the refusal
                    // checks, the per-sheet dispatch and every ImportDataTableByExcel call use it,
                    // so a sheet is found by that name and not by its position.
                    List<Worksheet> lists = ExcelHelper.GetSheetByExcel(fileName);
                    // The three refusals below each return when the workbook contains a sheet with
                    // the matching name (operation record, real-time monitoring or calibration
                    // record). They run before the wait form is shown and before Enabled is
                    // changed, so a plain return needs no cleanup.
                    List<string> listNames = lists.Select(c => c.CodeName).ToList();
                    // 判断是否是 操作记录 文档类型
                    if (listNames.Contains("操作记录"))
                    {
                        FormUIHelper.ShowMessage("操作记录文档无法导入到系统中", MessageType.Warning);
                        return;
                    }
                    // 判断是否是 实时监测 文档类型
                    if (listNames.Contains("实时监测"))
                    {
                        FormUIHelper.ShowMessage("实时监测文档无法导入到系统中", MessageType.Warning);
                        return;
                    }
                    // 判断是否是 校准记录 文档类型
                    if (listNames.Contains("校准记录"))
                    {
                        FormUIHelper.ShowMessage("校准记录文档无法导入到系统中", MessageType.Warning);
                        return;
                    }
                    // DeviceModel is compared as a string with enum member names. The .xls
                    // branches are checked in the order 6256/3401, then 2001/3001/3002, then 3301.
                    // Any other value reads no sheets at all and goes straight to the completion
                    // steps at the end of the try block.
                    if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                    {
                        // Shows the wait form and disables the whole form for the length of the
                        // import. Both are undone either at the end of the try block or in the
                        // catch block, so every exit after this point must pass through one of
                        // those two places.
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导入数据中......");
                        this.Enabled = false;
                        // The three counters keep the tree IDs in separate ranges. Channel-name
                        // nodes take 1000, 1001 and so on (post-increment), date nodes take 10001,
                        // 10002 and so on (pre-increment, so 10000 itself is never used), and axis
                        // or channel leaves take 100000 upward. The ranges stay apart while there
                        // are fewer than 9000 channel-name nodes and fewer than 89999 date nodes.
                        int id = 1000;
                        int idParent = 10000;
                        int idChildern = 100000;
                        // idSecond holds the ID of the most recently added channel-name node so
                        // that leaves can be attached to it. The two Temp strings hold the
                        // previous sheet's date, and its date plus channel name. A node is added
                        // only when the value differs from the sheet just before it, so only
                        // adjacent sheets are compared with each other.
                        string idSecond = string.Empty;
                        string tableNameTemp = string.Empty;
                        string tableNameChannelTemp = string.Empty;
                        // The root row gets ID "1", ParentId "0" and ParenName "0". Every date
                        // node below uses ParentId "1", so all dates hang under this single
                        // measurement-results node.
                        DataRow dr1 = treeDataTable.NewRow();
                        dr1["ParentId"] = "0";
                        dr1["ParenName"] = "0";
                        dr1["ID"] = "1";
                        dr1["TreeName"] = "测量结果";
                        treeDataTable.Rows.Add(dr1);
                        foreach (Worksheet item in lists)
                        {
                            // The CodeName must begin with a 14-character timestamp. A shorter
                            // name makes Substring throw, which ends the whole import in the catch
                            // block with the format error message.
                            string tableName = item.CodeName.Substring(0, 14);
                            string tableCannelName = string.Empty;
                            // If the name is the 14-character prefix followed by "A通道2", removing
                            // the prefix leaves "A通道2", and splitting on "通道" gives ["A", "2"].
                            // Replace removes every occurrence of the prefix, and
                            // RemoveEmptyEntries drops empty pieces. A name with nothing after the
                            // prefix therefore gives an empty array, and the [0] index below
                            // throws.
                            string[] tableChannelNames = item.CodeName.Replace(tableName, "").Split(new string[] { "通道" }, StringSplitOptions.RemoveEmptyEntries);
                            string tableChannelName = tableChannelNames[0];
                            // The second piece, when present, becomes a channel label. "1" to "4"
                            // become "Channel_1" to "Channel_4", and "X", "Y", "Z" or "T" become
                            // for example "X axis". Any other value, or a name with no second
                            // piece, leaves tableCannelName empty, so neither a leaf node nor a
                            // Namespace is set for that sheet.
                            if (tableChannelNames.Length>1)
                            {
                                if (tableChannelNames[1]=="1" || tableChannelNames[1]=="2" 
                               || tableChannelNames[1]=="3"||tableChannelNames[1]=="4")
                                {
                                  tableCannelName=  "Channel_"+tableChannelNames[1];
                                }else if (tableChannelNames[1] == "X" || tableChannelNames[1] == "Y"
                               || tableChannelNames[1] == "Z" || tableChannelNames[1] == "T")
                                {
                                    tableCannelName = tableChannelNames[1]+ " axis";
                                }
                            }
                            // Each Insert works on the result of the previous one, so the
                            // positions count the characters already inserted. For a prefix laid
                            // out as "aaaabbccddeeff", the result is "aaaa-bbccddeeff", then
                            // "aaaa-bb-ccddeeff", then "aaaa-bb-cc ddeeff", then "aaaa-bb-cc
                            // dd:eeff", and finally "aaaa-bb-cc dd:ee:ff".
                            tableName = tableName.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":");
                            // The sheet is read by its CodeName. The formatted date and the
                            // channel name are joined with "|" into TableName, and the channel
                            // label goes into Namespace. These two properties are all that
                            // identify the sheet once its table is in listTableBy6256.
                            DataTable dttemp = ExcelHelper.ImportDataTableByExcel(fileName, item.CodeName);
                            dttemp.TableName = tableName + "|" + tableChannelName;
                            if (!string.IsNullOrEmpty(tableCannelName))
                            {
                                dttemp.Namespace = tableCannelName;

                            }
                            // A first column named "时间" is removed, so the stored tables begin
                            // with data columns. Columns[0] on a table with no columns throws and
                            // ends the import in the catch block.
                            if (dttemp.Columns[0].ToString() == "时间")
                            {
                                dttemp.Columns.RemoveAt(0);
                            }
                            listTableBy6256.Add(dttemp);
                            int idtemp;
                            // A date node is added when this sheet's date differs from the
                            // previous sheet's date. Its ID comes from ++idParent, so the first
                            // date node is 10001. The channel-name nodes added afterwards use
                            // idParent as their ParentId, which ties them to the date node added
                            // most recently.
                            if (tableNameTemp != tableName)
                            {
                                DataRow dr2 = treeDataTable.NewRow();
                                dr2["ID"] = (++idParent).ToString();
                                dr2["TreeName"] = tableName;
                                dr2["ParentId"] = "1";
                                dr2["ParenName"] = "测量结果";
                                treeDataTable.Rows.Add(dr2);
                                tableNameTemp = tableName;
                            }
                            // The key here is the date and the channel name joined together, so
                            // the same channel name under a new date still gets its own node. The
                            // node's ID is stored in idSecond before the counter moves on, so the
                            // leaf block below can use it as ParentId.
                            if (tableNameChannelTemp != tableName + tableChannelName)
                            {
                                DataRow dr = treeDataTable.NewRow();
                                idtemp = id++;
                                idSecond = idtemp.ToString();
                                dr["ID"] = idSecond;
                                dr["TreeName"] = tableChannelName;
                                dr["ParentId"] = idParent.ToString();
                                dr["ParenName"] = tableName;
                                treeDataTable.Rows.Add(dr);
                                tableNameChannelTemp = tableName + tableChannelName;
                            }
                            // A leaf is added for every sheet that has a channel label, even when
                            // its channel-name node was added for an earlier sheet. In that case
                            // it is attached to the idSecond value that was left from that earlier
                            // sheet.
                            if (!string.IsNullOrEmpty(tableCannelName))
                            {
                                DataRow dr = treeDataTable.NewRow();
                                dr["ID"] = (idChildern++).ToString();
                                dr["TreeName"] = tableCannelName;
                                dr["ParentId"] = idSecond;
                                dr["ParenName"] = tableChannelName;
                                treeDataTable.Rows.Add(dr);
                            }
                        }
                        // The tree is bound only after all rows exist, inside BeginUpdate and
                        // EndUpdate. KeyFieldName and ParentFieldName link each row's ParentId to
                        // another row's ID. Nodes[0] is present because the root row was added
                        // before the sheet loop.
                        functionTreeList.BeginUpdate();
                        functionTreeList.DataSource = this.treeDataTable;
                        functionTreeList.KeyFieldName = "ID";
                        functionTreeList.ParentFieldName = "ParentId";
                        functionTreeList.Nodes[0].Expanded = true;
                        functionTreeList.EndUpdate();
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString()
                        || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                    {
                        // Checks that the sheets fit the selected model. 2001 needs a total-value
                        // sheet and no mechanical-vibration sheet, 3001 needs the reverse, and
                        // 3002 accepts either sheet. For example, a workbook with both sheets
                        // passes only for 3002, and one with neither sheet fails for all three
                        // models.
                        bool flag = false;
                        if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                        {
                            if (listNames.Contains("总值") && !listNames.Contains("机械振动"))
                            {
                                flag = true;
                            }
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                        {
                            if (listNames.Contains("机械振动") && !listNames.Contains("总值"))
                            {
                                flag = true;
                            }
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                        {
                            if (listNames.Contains("总值") || listNames.Contains("机械振动"))
                            {
                                flag = true;
                            }
                        }
                        // The mismatch message appears before the wait form is shown and before
                        // Enabled is changed, so returning here leaves the form usable. The lists
                        // were already cleared at the top of the method.
                        if (!flag)
                        {
                            FormUIHelper.ShowMessage("导入的文档设备型号和当前程序选择的设备型号不符合，请先更改设备管理中的设备型号后，再次进行导入操作!", MessageType.Error);
                            return;
                        }
                        // Sets up read-data mode: OnExecuteBtn records btnReadData's name, the
                        // same value the text import uses for these models, while .xlsx import
                        // records btnTimeCourse's name instead. The chart choices become bar chart
                        // and line chart, and index 0 selects the bar chart.
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导入数据中......");
                        this.Enabled = false;
                        OnExecuteBtn = btnReadData.Name;
                        fmChartType.Properties.Items.Clear();
                        fmChartType.Properties.Items.Add("柱状图");
                        fmChartType.Properties.Items.Add("折线图");
                        fmChartType.SelectedIndex = 0;
                        // Sheets are handled in workbook order. Each known sheet name fills its
                        // own group of properties on shared ResultModel objects, and rows from
                        // different sheets that carry the same time text end up in one model.
                        // Sheets with any other name are read and then ignored.
                        foreach (Worksheet item in lists)
                        {
                            DataTable dt = ExcelHelper.ImportDataTableByExcel(fileName, item.CodeName);
                            if (item.CodeName == "总值")
                            {
                                // For each row, the "时间" cell is the key. Every value is read as
                                // text, and an empty cell (a DBNull cell also gives empty text) is
                                // stored as null. The DataRow indexer throws when a named column
                                // is missing, so the header text must match exactly, units
                                // included, or the import ends in the catch block.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly");
                                    // The lookup skips models whose RunMdoel is "24H,hourly", so a
                                    // row whose time equals a 24-hour model's Run still gets a
                                    // model of its own. Each assignment below repeats the lookup
                                    // rather than using model, so it also reaches a model created
                                    // on this line.
                                    if (model == null) listModel.Add(new ResultModel { Run = run });
                                    // Lpeak/dBA[峰值声级，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LpeakdBA = string.IsNullOrEmpty(dt.Rows[i]["Lpeak(dBA)"].ToString()) ? null : dt.Rows[i]["Lpeak(dBA)"].ToString();

                                    // Lpeak/dBZ[峰值声级，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LpeakdBZ = string.IsNullOrEmpty(dt.Rows[i]["Lpeak(dBZ)"].ToString()) ? null : dt.Rows[i]["Lpeak(dBZ)"].ToString();

                                    // Lpeak/dBC[峰值声级，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LpeakdBC = string.IsNullOrEmpty(dt.Rows[i]["Lpeak(dBC)"].ToString()) ? null : dt.Rows[i]["Lpeak(dBC)"].ToString();

                                    // LZeqT/dB[时间计权连续等效声级，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LZeqT = string.IsNullOrEmpty(dt.Rows[i]["LZeqT(dB)"].ToString()) ? null : dt.Rows[i]["LZeqT(dB)"].ToString();

                                    // LCeqT/dB[时间计权连续等效声级，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LCeqT = string.IsNullOrEmpty(dt.Rows[i]["LCeqT(dB)"].ToString()) ? null : dt.Rows[i]["LCeqT(dB)"].ToString();

                                    // LAeqT/dB[时间计权连续等效声级，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LAeqT = string.IsNullOrEmpty(dt.Rows[i]["LAeqT(dB)"].ToString()) ? null : dt.Rows[i]["LAeqT(dB)"].ToString();

                                    // LZFmax/dB(F)[F计权，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LZFmax = string.IsNullOrEmpty(dt.Rows[i]["LZFmax(dB)"].ToString()) ? null : dt.Rows[i]["LZFmax(dB)"].ToString();

                                    // LCFmax/dB(F)[F计权，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LCFmax = string.IsNullOrEmpty(dt.Rows[i]["LCFmax(dB)"].ToString()) ? null : dt.Rows[i]["LCFmax(dB)"].ToString();

                                    // LAFmax/dB(F)[F计权，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LAFmax = string.IsNullOrEmpty(dt.Rows[i]["LAFmax(dB)"].ToString()) ? null : dt.Rows[i]["LAFmax(dB)"].ToString();

                                    // LZSmax/dB(S)[S计权，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LZSmax = string.IsNullOrEmpty(dt.Rows[i]["LZSmax(dB)"].ToString()) ? null : dt.Rows[i]["LZSmax(dB)"].ToString();

                                    // LCSmax/dB(S)[S计权，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LCSmax = string.IsNullOrEmpty(dt.Rows[i]["LCSmax(dB)"].ToString()) ? null : dt.Rows[i]["LCSmax(dB)"].ToString();

                                    // LASmax/dB(S)[S计权，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LASmax = string.IsNullOrEmpty(dt.Rows[i]["LASmax(dB)"].ToString()) ? null : dt.Rows[i]["LASmax(dB)"].ToString();

                                    // LZImax/dB(I)[I计权，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LZImax = string.IsNullOrEmpty(dt.Rows[i]["LZImax(dB)"].ToString()) ? null : dt.Rows[i]["LZImax(dB)"].ToString();

                                    // LCImax/dB(I)[I计权，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LCImax = string.IsNullOrEmpty(dt.Rows[i]["LCImax(dB)"].ToString()) ? null : dt.Rows[i]["LCImax(dB)"].ToString();

                                    // LAImax/dB(I)[I计权，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LAImax = string.IsNullOrEmpty(dt.Rows[i]["LAImax(dB)"].ToString()) ? null : dt.Rows[i]["LAImax(dB)"].ToString();

                                    // LZFmin/dB(F)[F计权，Z计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LZFmin = string.IsNullOrEmpty(dt.Rows[i]["LZFmin(dB)"].ToString()) ? null : dt.Rows[i]["LZFmin(dB)"].ToString();

                                    // LCFmin/dB(F)[F计权，C计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LCFmin = string.IsNullOrEmpty(dt.Rows[i]["LCFmin(dB)"].ToString()) ? null : dt.Rows[i]["LCFmin(dB)"].ToString();

                                    // LAFmin/dB(F)[F计权，A计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LAFmin = string.IsNullOrEmpty(dt.Rows[i]["LAFmin(dB)"].ToString()) ? null : dt.Rows[i]["LAFmin(dB)"].ToString();

                                    // LZSmin/dB(S)[S计权，Z计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LZSmin = string.IsNullOrEmpty(dt.Rows[i]["LZSmin(dB)"].ToString()) ? null : dt.Rows[i]["LZSmin(dB)"].ToString();

                                    // LCSmin/dB(S)[S计权，C计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LCSmin = string.IsNullOrEmpty(dt.Rows[i]["LCSmin(dB)"].ToString()) ? null : dt.Rows[i]["LCSmin(dB)"].ToString();

                                    // LASmin/dB(S)[S计权，A计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LASmin = string.IsNullOrEmpty(dt.Rows[i]["LASmin(dB)"].ToString()) ? null : dt.Rows[i]["LASmin(dB)"].ToString();

                                    // LZImin/dB(I)[I计权，Z计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LZImin = string.IsNullOrEmpty(dt.Rows[i]["LZImin(dB)"].ToString()) ? null : dt.Rows[i]["LZImin(dB)"].ToString();

                                    // 	LCImin/dB(I)[I计权，C计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LCImin = string.IsNullOrEmpty(dt.Rows[i]["LCImin(dB)"].ToString()) ? null : dt.Rows[i]["LCImin(dB)"].ToString();
                                    // 	LAImin/dB(I)[I计权，A计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LAImin = string.IsNullOrEmpty(dt.Rows[i]["LAImin(dB)"].ToString()) ? null : dt.Rows[i]["LAImin(dB)"].ToString();

                                    // SEL/dBZ[声暴露声级,Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").SELdBZ = string.IsNullOrEmpty(dt.Rows[i]["SEL(dBZ)"].ToString()) ? null : dt.Rows[i]["SEL(dBZ)"].ToString();

                                    // SEL/dBC[声暴露声级,C计权]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").SELdBC = string.IsNullOrEmpty(dt.Rows[i]["SEL(dBC)"].ToString()) ? null : dt.Rows[i]["SEL(dBC)"].ToString();

                                    // SEL/bBA[声暴露声级,A计权]；
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").SELdBA = string.IsNullOrEmpty(dt.Rows[i]["SEL(dBA)"].ToString()) ? null : dt.Rows[i]["SEL(dBA)"].ToString();

                                }

                            }
                            else if (item.CodeName == "声暴露")
                            {
                                // Sound-exposure sheet. Columns with the suffixes _0 and _1 fill
                                // the matching _0 and _1 properties of the model that has the same
                                // time, and Kurtosis is stored once per row. "Lex8h_n(dB)" and
                                // "LEX8h_n(dB)" are separate columns that are stored into separate
                                // properties.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly");
                                    // A row joins a model already started by another sheet only
                                    // when its time text is exactly equal, spacing and format
                                    // included. Otherwise a new model is started, and that model
                                    // holds only this sheet's fields.
                                    if (model == null) listModel.Add(new ResultModel { Run = run });

                                    // Epa,2h
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Epa2h_0 = string.IsNullOrEmpty(dt.Rows[i]["Epa2h_0"].ToString()) ? null : dt.Rows[i]["Epa2h_0"].ToString();
                                    // Lex,8h/dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Lex8h_0 = string.IsNullOrEmpty(dt.Rows[i]["Lex8h_0(dB)"].ToString()) ? null : dt.Rows[i]["Lex8h_0(dB)"].ToString();
                                    // 准则时间/h
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Criterion_0 = string.IsNullOrEmpty(dt.Rows[i]["Criterion_0"].ToString()) ? null : dt.Rows[i]["Criterion_0"].ToString();
                                    // 基准值/dBA
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Threshold_0 = string.IsNullOrEmpty(dt.Rows[i]["Threshold_0"].ToString()) ? null : dt.Rows[i]["Threshold_0"].ToString();
                                    // 交换率/dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Exchange_0 = string.IsNullOrEmpty(dt.Rows[i]["Exchange_0"].ToString()) ? null : dt.Rows[i]["Exchange_0"].ToString();
                                    // LAVG,dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LAVG_0 = string.IsNullOrEmpty(dt.Rows[i]["LAVG_0(dB)"].ToString()) ? null : dt.Rows[i]["LAVG_0(dB)"].ToString();
                                    // TWA,dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").TWA_0 = string.IsNullOrEmpty(dt.Rows[i]["TWA_0(dB)"].ToString()) ? null : dt.Rows[i]["TWA_0(dB)"].ToString();
                                    // DOSE%
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").DOSE_0 = string.IsNullOrEmpty(dt.Rows[i]["DOSE_0(%)"].ToString()) ? null : dt.Rows[i]["DOSE_0(%)"].ToString();
                                    // LEX,8hdB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LEX8h_0 = string.IsNullOrEmpty(dt.Rows[i]["LEX8h_0(dB)"].ToString()) ? null : dt.Rows[i]["LEX8h_0(dB)"].ToString();
                                    // Epa,2h
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Epa2h_1 = string.IsNullOrEmpty(dt.Rows[i]["Epa2h_1"].ToString()) ? null : dt.Rows[i]["Epa2h_1"].ToString();
                                    // Lex,8h/dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Lex8h_1 = string.IsNullOrEmpty(dt.Rows[i]["Lex8h_1(dB)"].ToString()) ? null : dt.Rows[i]["Lex8h_1(dB)"].ToString();
                                    // 准则时间/h
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Criterion_1 = string.IsNullOrEmpty(dt.Rows[i]["Criterion_1"].ToString()) ? null : dt.Rows[i]["Criterion_1"].ToString();
                                    // 基准值/dBA
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Threshold_1 = string.IsNullOrEmpty(dt.Rows[i]["Threshold_1"].ToString()) ? null : dt.Rows[i]["Threshold_1"].ToString();
                                    // 交换率/dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Exchange_1 = string.IsNullOrEmpty(dt.Rows[i]["Exchange_1"].ToString()) ? null : dt.Rows[i]["Exchange_1"].ToString();
                                    // LAVG_1/dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LAVG_1 = string.IsNullOrEmpty(dt.Rows[i]["LAVG_1(dB)"].ToString()) ? null : dt.Rows[i]["LAVG_1(dB)"].ToString();
                                    // TWA_1/dB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").TWA_1 = string.IsNullOrEmpty(dt.Rows[i]["TWA_1(dB)"].ToString()) ? null : dt.Rows[i]["TWA_1(dB)"].ToString();
                                    // DOSE_1%
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").DOSE_1 = string.IsNullOrEmpty(dt.Rows[i]["DOSE_1(%)"].ToString()) ? null : dt.Rows[i]["DOSE_1(%)"].ToString();
                                    // LEX,8hdB
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").LEX8h_1 = string.IsNullOrEmpty(dt.Rows[i]["LEX8h_1(dB)"].ToString()) ? null : dt.Rows[i]["LEX8h_1(dB)"].ToString();
                                    // 峭度值Kurtosis
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Kurtosis = string.IsNullOrEmpty(dt.Rows[i]["Kurtosis"].ToString()) ? null : dt.Rows[i]["Kurtosis"].ToString();
                                }
                            }
                            else if (item.CodeName == "统计结果")
                            {
                                // Statistics sheet. The L05, L10, L50, L90, L95 and SD columns for
                                // channels _0 and _1 go into the properties with the same suffix,
                                // each stored as text or as null when the cell is empty.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly");
                                    // An empty time cell makes run null, and null == null is true
                                    // for C# strings. All rows with a blank time therefore merge
                                    // into one model, with each later row overwriting the fields
                                    // of the rows before it.
                                    if (model == null) listModel.Add(new ResultModel { Run = run });
                                    // L05_0[0.5%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L05_0 = string.IsNullOrEmpty(dt.Rows[i]["L05_0(dB)"].ToString()) ? null : dt.Rows[i]["L05_0(dB)"].ToString();

                                    // L10_0[10%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L10_0 = string.IsNullOrEmpty(dt.Rows[i]["L10_0(dB)"].ToString()) ? null : dt.Rows[i]["L10_0(dB)"].ToString();

                                    // L50_0[50%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L50_0 = string.IsNullOrEmpty(dt.Rows[i]["L50_0(dB)"].ToString()) ? null : dt.Rows[i]["L50_0(dB)"].ToString();

                                    // L90_0[90%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L90_0 = string.IsNullOrEmpty(dt.Rows[i]["L90_0(dB)"].ToString()) ? null : dt.Rows[i]["L90_0(dB)"].ToString();


                                    // L95_0[95%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L95_0 = string.IsNullOrEmpty(dt.Rows[i]["L95_0(dB)"].ToString()) ? null : dt.Rows[i]["L95_0(dB)"].ToString();

                                    // SD[标准差]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").SD_0 = string.IsNullOrEmpty(dt.Rows[i]["SD_0(dB)"].ToString()) ? null : dt.Rows[i]["SD_0(dB)"].ToString();

                                    // L05_1[0.5%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L05_1 = string.IsNullOrEmpty(dt.Rows[i]["L05_1(dB)"].ToString()) ? null : dt.Rows[i]["L05_1(dB)"].ToString();

                                    // L10_1[10%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L10_1 = string.IsNullOrEmpty(dt.Rows[i]["L10_1(dB)"].ToString()) ? null : dt.Rows[i]["L10_1(dB)"].ToString();

                                    // L50_1[50%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L50_1 = string.IsNullOrEmpty(dt.Rows[i]["L50_1(dB)"].ToString()) ? null : dt.Rows[i]["L50_1(dB)"].ToString();

                                    // L90_1[90%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L90_1 = string.IsNullOrEmpty(dt.Rows[i]["L90_1(dB)"].ToString()) ? null : dt.Rows[i]["L90_1(dB)"].ToString();


                                    // L95_1[95%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").L95_1 = string.IsNullOrEmpty(dt.Rows[i]["L95_1(dB)"].ToString()) ? null : dt.Rows[i]["L95_1(dB)"].ToString();

                                    // SD[标准差]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").SD_1 = string.IsNullOrEmpty(dt.Rows[i]["SD_1(dB)"].ToString()) ? null : dt.Rows[i]["SD_1(dB)"].ToString();
                                }
                            }
                            else if (item.CodeName == "机械振动")
                            {
                                // Mechanical-vibration sheet. It fills acceleration, velocity and
                                // displacement peak, rms, peak-to-peak, max and min values, plus
                                // the VLa totals. A_peak, A_rms and A_PP filled here are the
                                // fields the later DeviceType pass checks to tell 3002 records
                                // apart from 2001 records.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly");
                                    // Column names include their units exactly, for example
                                    // "a_peak(m/s²)" written with a superscript two. A header that
                                    // writes the unit with "^2" instead is not found, the DataRow
                                    // indexer throws, and the import ends in the catch block.
                                    if (model == null) listModel.Add(new ResultModel { Run = run });
                                    // 振动值峰值a_peak
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").A_peak = string.IsNullOrEmpty(dt.Rows[i]["a_peak(m/s²)"].ToString()) ? null : dt.Rows[i]["a_peak(m/s²)"].ToString();

                                    // 振动值有效值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").A_rms = string.IsNullOrEmpty(dt.Rows[i]["a_rms(m/s²)"].ToString()) ? null : dt.Rows[i]["a_rms(m/s²)"].ToString();

                                    // 振动值峰峰值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").A_PP = string.IsNullOrEmpty(dt.Rows[i]["a_P-P(m/s²)"].ToString()) ? null : dt.Rows[i]["a_P-P(m/s²)"].ToString();


                                    // 速度值峰值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").V_peak = string.IsNullOrEmpty(dt.Rows[i]["v_peak(m/s)"].ToString()) ? null : dt.Rows[i]["v_peak(m/s)"].ToString();

                                    // 速度值有效值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").V_rms = string.IsNullOrEmpty(dt.Rows[i]["v_rms(m/s)"].ToString()) ? null : dt.Rows[i]["v_rms(m/s)"].ToString();

                                    // 速度值峰峰值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").V_PP = string.IsNullOrEmpty(dt.Rows[i]["v_P-P(m/s)"].ToString()) ? null : dt.Rows[i]["v_P-P(m/s)"].ToString();


                                    // 位移值峰值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").D_peak = string.IsNullOrEmpty(dt.Rows[i]["d_peak(mm)"].ToString()) ? null : dt.Rows[i]["d_peak(mm)"].ToString();

                                    // 位移值有效值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").D_rms = string.IsNullOrEmpty(dt.Rows[i]["d_rms(mm)"].ToString()) ? null : dt.Rows[i]["d_rms(mm)"].ToString();

                                    // 位移值峰峰值
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").D_PP = string.IsNullOrEmpty(dt.Rows[i]["d_P-P(mm)"].ToString()) ? null : dt.Rows[i]["d_P-P(mm)"].ToString();

                                    // 振动最大值a_max(m/s²)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").A_max = string.IsNullOrEmpty(dt.Rows[i]["a_max(m/s²)"].ToString()) ? null : dt.Rows[i]["a_max(m/s²)"].ToString();

                                    // 速度最大值v_max(m/s)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").V_max = string.IsNullOrEmpty(dt.Rows[i]["v_max(m/s)"].ToString()) ? null : dt.Rows[i]["v_max(m/s)"].ToString();

                                    // 位移最大值d_max(mm)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").D_max = string.IsNullOrEmpty(dt.Rows[i]["d_max(mm)"].ToString()) ? null : dt.Rows[i]["d_max(mm)"].ToString();

                                    // 振动最小值a_min(m/s²)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").A_min = string.IsNullOrEmpty(dt.Rows[i]["a_min(m/s²)"].ToString()) ? null : dt.Rows[i]["a_min(m/s²)"].ToString();

                                    // 速度最小值v_min(m/s)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").V_min = string.IsNullOrEmpty(dt.Rows[i]["v_min(m/s)"].ToString()) ? null : dt.Rows[i]["v_min(m/s)"].ToString();

                                    // 位移最小值d_min(mm)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").D_min = string.IsNullOrEmpty(dt.Rows[i]["d_min(mm)"].ToString()) ? null : dt.Rows[i]["d_min(mm)"].ToString();

                                    // 振动总值，时间累计值VLa,T(dB)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").VLaT = string.IsNullOrEmpty(dt.Rows[i]["VLa,T(dB)"].ToString()) ? null : dt.Rows[i]["VLa,T(dB)"].ToString();

                                    // VLa_max(dB)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").VLa_max = string.IsNullOrEmpty(dt.Rows[i]["VLa_max(dB)"].ToString()) ? null : dt.Rows[i]["VLa_max(dB)"].ToString();

                                    // VLa_min(dB)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").VLa_min = string.IsNullOrEmpty(dt.Rows[i]["VLa_min(dB)"].ToString()) ? null : dt.Rows[i]["VLa_min(dB)"].ToString();


                                }
                            }
                            else if (item.CodeName == "手传振动")
                            {
                                // Hand-transmitted vibration sheet. It fills four fields on the
                                // model for each time: awh,4h, the VLwh,T total, and the VLwh
                                // maximum and minimum.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly");
                                    if (model == null) listModel.Add(new ResultModel { Run = run });
                                    // 加权均方根2h - 4h[awh,4h(m/s²)]
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Awh4h = string.IsNullOrEmpty(dt.Rows[i]["awh,4h(m/s²)"].ToString()) ? null : dt.Rows[i]["awh,4h(m/s²)"].ToString();

                                    // 手传总振值[VLwh,T](dB)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").VLwhT = string.IsNullOrEmpty(dt.Rows[i]["VLwh,T(dB)"].ToString()) ? null : dt.Rows[i]["VLwh,T(dB)"].ToString();

                                    // VLwh_max(dB)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").VLwh_max = string.IsNullOrEmpty(dt.Rows[i]["VLwh_max(dB)"].ToString()) ? null : dt.Rows[i]["VLwh_max(dB)"].ToString();

                                    // VLwh_min(dB)
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").VLwh_min = string.IsNullOrEmpty(dt.Rows[i]["VLwh_min(dB)"].ToString()) ? null : dt.Rows[i]["VLwh_min(dB)"].ToString();
                                }
                            }
                            else if (item.CodeName == "1/3OCT分析" || item.CodeName == "1/1OCT分析")
                            {
                                // Octave sheets, 1/3 or 1/1. Every column after the first is
                                // treated as a band column, whatever its name, and the names are
                                // collected once for the whole sheet before the row loop.
                                List<string> tempHZ = new List<string>();
                                for (int i = 1; i < dt.Columns.Count; i++)
                                {
                                    tempHZ.Add(dt.Columns[i].ColumnName);
                                }
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // A new list is made for each row and handed by reference to
                                    // the model. The bands appended during the column loop below
                                    // are therefore visible through the model's
                                    // listCombinationField. If both octave sheets exist, the sheet
                                    // read later replaces the band list of every model it shares a
                                    // time with.
                                    List<string> listCombinationField = new List<string>();
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly");
                                    if (model == null) listModel.Add(new ResultModel { Run = run, HZCount = listCombinationField.Count, listCombinationField = listCombinationField });
                                    else
                                    {
                                        listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").HZCount = listCombinationField.Count;
                                        listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").listCombinationField = listCombinationField;
                                    }
                                    // Each band column is split at its first "(". For "8kHz(dB)",
                                    // res is "8kHz" and DataKey is "(dB)", and the chain below
                                    // then compares the column name with "8kHz" + "(dB)". A column
                                    // without "(" gives IndexOf -1, Substring(-1) throws, and the
                                    // import ends in the catch block.
                                    foreach (var field in tempHZ)
                                    {
                                        string res = field.Split('(')[0];
                                        string DataKey = field.Substring(field.IndexOf('('));
                                        string value = string.IsNullOrEmpty(dt.Rows[i][field].ToString()) ? null : dt.Rows[i][field].ToString();
                                        // Only bands with a non-empty value are listed in
                                        // listCombinationField, but the matching property below is
                                        // still assigned, set to null for an empty cell.
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            listCombinationField.Add(res);
                                        }

                                        // Matching uses the exact label spellings in this chain,
                                        // such as "12k5Hz", "3k15Hz", "1k25Hz", "8.0Hz" and
                                        // "5.0Hz". A non-empty column whose label matches none of
                                        // them is still listed in listCombinationField, but it
                                        // sets no property.
                                        if (field == "16kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz16 = value;
                                        }
                                        else if (field == "12k5Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz12_5 = value;
                                        }
                                        else if (field == "10kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz10 = value;
                                        }
                                        else if (field == "8kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz8 = value;
                                        }
                                        else if (field == "6.3kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz6_3 = value;
                                        }
                                        else if (field == "5kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz5 = value;
                                        }
                                        else if (field == "4kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz4 = value;
                                        }
                                        else if (field == "3k15Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz3_15 = value;
                                        }
                                        else if (field == "2.5kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz2_5 = value;
                                        }
                                        else if (field == "2kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz2 = value;
                                        }
                                        else if (field == "1.6kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz1_6 = value;
                                        }
                                        else if (field == "1k25Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz1_25 = value;
                                        }
                                        else if (field == "1kHz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Khz1 = value;
                                        }
                                        else if (field == "800Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz800 = value;
                                        }
                                        else if (field == "630Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz630 = value;
                                        }
                                        else if (field == "500Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz500 = value;
                                        }
                                        else if (field == "400Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz400 = value;
                                        }
                                        else if (field == "315Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz315 = value;
                                        }
                                        else if (field == "250Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz250 = value;
                                        }
                                        else if (field == "200Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz200 = value;
                                        }
                                        else if (field == "160Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz160 = value;
                                        }
                                        else if (field == "125Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz125 = value;
                                        }
                                        else if (field == "100Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz100 = value;
                                        }
                                        else if (field == "80Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz80 = value;
                                        }
                                        else if (field == "63Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz63 = value;
                                        }
                                        else if (field == "50Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz50 = value;
                                        }
                                        else if (field == "40Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz40 = value;
                                        }
                                        else if (field == "31.5Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz31_5 = value;
                                        }
                                        else if (field == "25Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz25 = value;
                                        }
                                        else if (field == "20Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz20 = value;
                                        }
                                        else if (field == "16Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz16 = value;
                                        }
                                        else if (field == "12.5Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz12_5 = value;
                                        }
                                        else if (field == "10Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz10 = value;
                                        }
                                        else if (field == "8.0Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz8 = value;
                                        }
                                        else if (field == "6.3Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz6_3 = value;
                                        }
                                        else if (field == "5.0Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz5 = value;
                                        }
                                        else if (field == "4.0Hz" + DataKey)
                                        {
                                            listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").Hz4 = value;
                                        }
                                    }
                                    // The band count is known only once the bands are listed.
                                    listModel.FirstOrDefault(c => c.Run == run && c.RunMdoel != "24H,hourly").HZCount = listCombinationField.Count;
                                }
                            }
                            else if (item.CodeName == "24小时统计")
                            {
                                // A new list replaces listDicModel, so each 24-hour sheet starts
                                // listDicModel again. The 24-hour models it adds to listModel are
                                // not removed, however.
                                listDicModel = new List<Dictionary<string, List<Dictionary<string, string>>>>();
                                // A row holding each column's own name as its value is inserted at
                                // position 0, so the header text travels with the data into the
                                // split below.
                                DataRow drTemp = dt.NewRow();
                                foreach (var column in dt.Columns)
                                {
                                    drTemp[column.ToString()] = column.ToString();
                                }
                                dt.Rows.InsertAt(drTemp, 0);
                                // The table, with the inserted header row included, goes to
                                // DataTableHelper.SplitDataTable with 25. Each table that comes
                                // back is handled the same way, with its field names taken from
                                // its columns and its first row skipped by the loop that starts at
                                // 1.
                                List<DataTable> listdt = DataTableHelper.SplitDataTable(dt, 25);
                                foreach (DataTable itemdt in listdt)
                                {
                                    string run = string.Empty;
                                    List<string> listField = new List<string>();
                                    List<string> listFieldRemove = new List<string>();
                                    // Field names are the column names with "(dB)" removed, so
                                    // "LAeq(dB)" becomes "LAeq". A column named "Time" is
                                    // expected; its cells are split below into run and value.
                                    foreach (var column in itemdt.Columns)
                                    {
                                        string colName = column.ToString();
                                        listField.Add(colName);
                                        listFieldRemove.Add(colName.Replace("(dB)", ""));
                                    }
                                    Dictionary<string, List<Dictionary<string, string>>> dicBy24 = new Dictionary<string, List<Dictionary<string, string>>>();
                                    List<Dictionary<string, string>> list24 = new List<Dictionary<string, string>>();
                                    for (int i = 1; i < itemdt.Rows.Count; i++)
                                    {
                                        Dictionary<string, string> dic = new Dictionary<string, string>();
                                        for (int j = 0; j < listField.Count; j++)
                                        {
                                            string key = listFieldRemove[j];
                                            string val = itemdt.Rows[i][listField[j]].ToString();
                                            // The Time cell holds two parts separated by eight
                                            // spaces. "P        Q" gives run "P" and value "Q". A
                                            // cell without that gap gives only one piece, temp[1]
                                            // throws, and the import ends. run keeps the value
                                            // from the last row of the chunk.
                                            if (key == "Time")
                                            {
                                                string[] temp = val.Split(new string[] { "        " }, StringSplitOptions.RemoveEmptyEntries);
                                                run = temp[0];
                                                val = temp[1];
                                            }
                                            // Adding a key that is already present throws. Two
                                            // columns that reduce to the same key, such as
                                            // "LAeq(dB)" and "LAeq", therefore end the import in
                                            // the catch block.
                                            dic.Add(key, val);
                                        }
                                        list24.Add(dic);
                                    }
                                    // Each chunk becomes one model marked "24H,hourly" that
                                    // carries the field list, which the lookups above exclude.
                                    // DeviceType is set to 2001 here, and the pass after the sheet
                                    // loop sets it again according to DeviceModel. listDicModel
                                    // receives a one-entry dictionary that maps run to the hourly
                                    // rows.
                                    ResultModel rm = new ResultModel();
                                    rm.Run = run;
                                    rm.RunMdoel = "24H,hourly";
                                    rm.listAllDayField = listFieldRemove;
                                    rm.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                    listModel.Add(rm);
                                    dicBy24.Add(run, list24);
                                    listDicModel.Add(dicBy24);
                                }
                            }

                        }
                        // Sets DeviceType on every model gathered from the workbook. 2001 and 3001
                        // stamp their own name on all models. For 3002, 24-hour models and models
                        // with no acceleration peak, rms or peak-to-peak value are marked 2001,
                        // and the rest are marked 3002.
                        foreach (ResultModel item in listModel)
                        {
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                            {
                                item.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                            {
                                item.DeviceType = DeviceModelType.QUANOFEN3001.ToString();
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                            {
                                if (item.RunMdoel == "24H,hourly")
                                {
                                    item.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                }
                                else
                                {
                                    // For example, under 3002 a model built only from the
                                    // total-value and statistics sheets has A_peak, A_rms and A_PP
                                    // all null and is marked 2001. One that also received a
                                    // mechanical-vibration row is marked 3002.
                                    if (item.A_peak != null || item.A_rms != null
                                        || item.A_PP != null)
                                    {
                                        item.DeviceType = DeviceModelType.QUANOFEN3002.ToString();
                                    }
                                    else
                                    {
                                        item.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                    }
                                }
                            }
                        }
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                    {
                        // 3301 workbooks skip the sheet-model check; only the three refusals at
                        // the top apply. The chart and mode setup matches the 2001 branch, but the
                        // model lookups below match on Run alone, with no RunMdoel filter.
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导入数据中......");
                        this.Enabled = false;

                        OnExecuteBtn = btnReadData.Name;
                        fmChartType.Properties.Items.Clear();
                        fmChartType.Properties.Items.Add("柱状图");
                        fmChartType.Properties.Items.Add("折线图");
                        fmChartType.SelectedIndex = 0;
                        foreach (Worksheet item in lists)
                        {
                            DataTable dt = ExcelHelper.ImportDataTableByExcel(fileName, item.CodeName);
                            if (item.CodeName == "总值")
                            {
                                // The total-value sheet for 3301 reads the same column names as
                                // the branch above. Rows still merge by exact time text, and a
                                // blank time still merges into a single null-keyed model.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run);
                                    // Without the RunMdoel condition, this lookup would return any
                                    // model whose Run matches. No 24-hour models are made in this
                                    // branch, so only models from these sheets are found.
                                    if (model == null) listModel.Add(new ResultModel { Run = run });
                                    // Lpeak/dBA[峰值声级，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LpeakdBA = string.IsNullOrEmpty(dt.Rows[i]["Lpeak(dBA)"].ToString()) ? null : dt.Rows[i]["Lpeak(dBA)"].ToString();

                                    // Lpeak/dBZ[峰值声级，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LpeakdBZ = string.IsNullOrEmpty(dt.Rows[i]["Lpeak(dBZ)"].ToString()) ? null : dt.Rows[i]["Lpeak(dBZ)"].ToString();

                                    // Lpeak/dBC[峰值声级，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LpeakdBC = string.IsNullOrEmpty(dt.Rows[i]["Lpeak(dBC)"].ToString()) ? null : dt.Rows[i]["Lpeak(dBC)"].ToString();

                                    // LZeqT/dB[时间计权连续等效声级，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LZeqT = string.IsNullOrEmpty(dt.Rows[i]["LZeqT(dB)"].ToString()) ? null : dt.Rows[i]["LZeqT(dB)"].ToString();

                                    // LCeqT/dB[时间计权连续等效声级，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LCeqT = string.IsNullOrEmpty(dt.Rows[i]["LCeqT(dB)"].ToString()) ? null : dt.Rows[i]["LCeqT(dB)"].ToString();

                                    // LAeqT/dB[时间计权连续等效声级，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LAeqT = string.IsNullOrEmpty(dt.Rows[i]["LAeqT(dB)"].ToString()) ? null : dt.Rows[i]["LAeqT(dB)"].ToString();

                                    // LZFmax/dB(F)[F计权，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LZFmax = string.IsNullOrEmpty(dt.Rows[i]["LZFmax(dB)"].ToString()) ? null : dt.Rows[i]["LZFmax(dB)"].ToString();

                                    // LCFmax/dB(F)[F计权，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LCFmax = string.IsNullOrEmpty(dt.Rows[i]["LCFmax(dB)"].ToString()) ? null : dt.Rows[i]["LCFmax(dB)"].ToString();

                                    // LAFmax/dB(F)[F计权，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LAFmax = string.IsNullOrEmpty(dt.Rows[i]["LAFmax(dB)"].ToString()) ? null : dt.Rows[i]["LAFmax(dB)"].ToString();

                                    // LZSmax/dB(S)[S计权，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LZSmax = string.IsNullOrEmpty(dt.Rows[i]["LZSmax(dB)"].ToString()) ? null : dt.Rows[i]["LZSmax(dB)"].ToString();

                                    // LCSmax/dB(S)[S计权，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LCSmax = string.IsNullOrEmpty(dt.Rows[i]["LCSmax(dB)"].ToString()) ? null : dt.Rows[i]["LCSmax(dB)"].ToString();

                                    // LASmax/dB(S)[S计权，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LASmax = string.IsNullOrEmpty(dt.Rows[i]["LASmax(dB)"].ToString()) ? null : dt.Rows[i]["LASmax(dB)"].ToString();

                                    // LZImax/dB(I)[I计权，Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LZImax = string.IsNullOrEmpty(dt.Rows[i]["LZImax(dB)"].ToString()) ? null : dt.Rows[i]["LZImax(dB)"].ToString();

                                    // LCImax/dB(I)[I计权，C计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LCImax = string.IsNullOrEmpty(dt.Rows[i]["LCImax(dB)"].ToString()) ? null : dt.Rows[i]["LCImax(dB)"].ToString();

                                    // LAImax/dB(I)[I计权，A计权]
                                    listModel.FirstOrDefault(c => c.Run == run).LAImax = string.IsNullOrEmpty(dt.Rows[i]["LAImax(dB)"].ToString()) ? null : dt.Rows[i]["LAImax(dB)"].ToString();

                                    // LZFmin/dB(F)[F计权，Z计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LZFmin = string.IsNullOrEmpty(dt.Rows[i]["LZFmin(dB)"].ToString()) ? null : dt.Rows[i]["LZFmin(dB)"].ToString();

                                    // LCFmin/dB(F)[F计权，C计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LCFmin = string.IsNullOrEmpty(dt.Rows[i]["LCFmin(dB)"].ToString()) ? null : dt.Rows[i]["LCFmin(dB)"].ToString();

                                    // LAFmin/dB(F)[F计权，A计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LAFmin = string.IsNullOrEmpty(dt.Rows[i]["LAFmin(dB)"].ToString()) ? null : dt.Rows[i]["LAFmin(dB)"].ToString();

                                    // LZSmin/dB(S)[S计权，Z计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LZSmin = string.IsNullOrEmpty(dt.Rows[i]["LZSmin(dB)"].ToString()) ? null : dt.Rows[i]["LZSmin(dB)"].ToString();

                                    // LCSmin/dB(S)[S计权，C计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LCSmin = string.IsNullOrEmpty(dt.Rows[i]["LCSmin(dB)"].ToString()) ? null : dt.Rows[i]["LCSmin(dB)"].ToString();

                                    // LASmin/dB(S)[S计权，A计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LASmin = string.IsNullOrEmpty(dt.Rows[i]["LASmin(dB)"].ToString()) ? null : dt.Rows[i]["LASmin(dB)"].ToString();

                                    // LZImin/dB(I)[I计权，Z计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LZImin = string.IsNullOrEmpty(dt.Rows[i]["LZImin(dB)"].ToString()) ? null : dt.Rows[i]["LZImin(dB)"].ToString();

                                    // 	LCImin/dB(I)[I计权，C计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LCImin = string.IsNullOrEmpty(dt.Rows[i]["LCImin(dB)"].ToString()) ? null : dt.Rows[i]["LCImin(dB)"].ToString();
                                    // 	LAImin/dB(I)[I计权，A计权]结果
                                    listModel.FirstOrDefault(c => c.Run == run).LAImin = string.IsNullOrEmpty(dt.Rows[i]["LAImin(dB)"].ToString()) ? null : dt.Rows[i]["LAImin(dB)"].ToString();

                                    // SEL/dBZ[声暴露声级,Z计权]
                                    listModel.FirstOrDefault(c => c.Run == run).SELdBZ = string.IsNullOrEmpty(dt.Rows[i]["SEL(dBZ)"].ToString()) ? null : dt.Rows[i]["SEL(dBZ)"].ToString();

                                    // SEL/dBC[声暴露声级,C计权]
                                    listModel.FirstOrDefault(c => c.Run == run).SELdBC = string.IsNullOrEmpty(dt.Rows[i]["SEL(dBC)"].ToString()) ? null : dt.Rows[i]["SEL(dBC)"].ToString();

                                    // SEL/bBA[声暴露声级,A计权]；
                                    listModel.FirstOrDefault(c => c.Run == run).SELdBA = string.IsNullOrEmpty(dt.Rows[i]["SEL(dBA)"].ToString()) ? null : dt.Rows[i]["SEL(dBA)"].ToString();

                                }

                            }
                            else if (item.CodeName == "声暴露")
                            {
                                // Sound-exposure sheet for 3301. Its column names carry no _0
                                // suffix ("Epa2h", "Lex8h(dB)" and so on), and the values go into
                                // the _0 properties. No _1 values are read in this branch.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run);
                                    if (model == null) listModel.Add(new ResultModel { Run = run });

                                    // Epa,2h
                                    listModel.FirstOrDefault(c => c.Run == run).Epa2h_0 = string.IsNullOrEmpty(dt.Rows[i]["Epa2h"].ToString()) ? null : dt.Rows[i]["Epa2h"].ToString();
                                    // Lex,8h/dB
                                    listModel.FirstOrDefault(c => c.Run == run).Lex8h_0 = string.IsNullOrEmpty(dt.Rows[i]["Lex8h(dB)"].ToString()) ? null : dt.Rows[i]["Lex8h(dB)"].ToString();
                                    // 准则时间/h
                                    listModel.FirstOrDefault(c => c.Run == run).Criterion_0 = string.IsNullOrEmpty(dt.Rows[i]["Criterion"].ToString()) ? null : dt.Rows[i]["Criterion"].ToString();
                                    // 基准值/dBA
                                    listModel.FirstOrDefault(c => c.Run == run).Threshold_0 = string.IsNullOrEmpty(dt.Rows[i]["Threshold"].ToString()) ? null : dt.Rows[i]["Threshold"].ToString();
                                    // 交换率/dB
                                    listModel.FirstOrDefault(c => c.Run == run).Exchange_0 = string.IsNullOrEmpty(dt.Rows[i]["Exchange"].ToString()) ? null : dt.Rows[i]["Exchange"].ToString();
                                    // LAVG,dB
                                    listModel.FirstOrDefault(c => c.Run == run).LAVG_0 = string.IsNullOrEmpty(dt.Rows[i]["LAVG(dB)"].ToString()) ? null : dt.Rows[i]["LAVG(dB)"].ToString();
                                    // TWA,dB
                                    listModel.FirstOrDefault(c => c.Run == run).TWA_0 = string.IsNullOrEmpty(dt.Rows[i]["TWA(dB)"].ToString()) ? null : dt.Rows[i]["TWA(dB)"].ToString();
                                    // DOSE%
                                    listModel.FirstOrDefault(c => c.Run == run).DOSE_0 = string.IsNullOrEmpty(dt.Rows[i]["DOSE(%)"].ToString()) ? null : dt.Rows[i]["DOSE(%)"].ToString();
                                    // LEX,8hdB
                                    listModel.FirstOrDefault(c => c.Run == run).LEX8h_0 = string.IsNullOrEmpty(dt.Rows[i]["LEX8h(dB)"].ToString()) ? null : dt.Rows[i]["LEX8h(dB)"].ToString();
                                    // 峭度值Kurtosis
                                    listModel.FirstOrDefault(c => c.Run == run).Kurtosis = string.IsNullOrEmpty(dt.Rows[i]["Kurtosis"].ToString()) ? null : dt.Rows[i]["Kurtosis"].ToString();
                                }
                            }
                            else if (item.CodeName == "统计结果")
                            {
                                // Statistics sheet for 3301 is single-channel: unsuffixed L05 to
                                // L95 and SD columns are stored in the _0 properties.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run);
                                    if (model == null) listModel.Add(new ResultModel { Run = run });
                                    // L05_0[0.5%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run).L05_0 = string.IsNullOrEmpty(dt.Rows[i]["L05(dB)"].ToString()) ? null : dt.Rows[i]["L05(dB)"].ToString();

                                    // L10_0[10%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run).L10_0 = string.IsNullOrEmpty(dt.Rows[i]["L10(dB)"].ToString()) ? null : dt.Rows[i]["L10(dB)"].ToString();

                                    // L50_0[50%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run).L50_0 = string.IsNullOrEmpty(dt.Rows[i]["L50(dB)"].ToString()) ? null : dt.Rows[i]["L50(dB)"].ToString();

                                    // L90_0[90%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run).L90_0 = string.IsNullOrEmpty(dt.Rows[i]["L90(dB)"].ToString()) ? null : dt.Rows[i]["L90(dB)"].ToString();

                                    // L95_0[95%声级]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run).L95_0 = string.IsNullOrEmpty(dt.Rows[i]["L95(dB)"].ToString()) ? null : dt.Rows[i]["L95(dB)"].ToString();

                                    // SD[标准差]指标下结果
                                    listModel.FirstOrDefault(c => c.Run == run).SD_0 = string.IsNullOrEmpty(dt.Rows[i]["SD(dB)"].ToString()) ? null : dt.Rows[i]["SD(dB)"].ToString();

                                }
                            }
                            else if (item.CodeName == "手传振动")
                            {
                                // Hand-transmitted vibration sheet for 3301. It has one column
                                // group per axis, X, Y, Z and T, with ArmsT, VLaT, A_peak, Awh4h
                                // and VLwhT in each. Units are written as "m/s^2" here, unlike the
                                // superscript form read in the 2001-family branch.
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // 测量时间
                                    string run = string.IsNullOrEmpty(dt.Rows[i]["时间"].ToString()) ? null : dt.Rows[i]["时间"].ToString();

                                    // 运行方式
                                    ResultModel model = listModel.FirstOrDefault(c => c.Run == run);
                                    if (model == null) listModel.Add(new ResultModel { Run = run });
                                    // X轴加权均方根2h - 4h
                                    listModel.FirstOrDefault(c => c.Run == run).ArmsTX = string.IsNullOrEmpty(dt.Rows[i]["ArmsT_X(m/s^2)"].ToString()) ? null : dt.Rows[i]["ArmsT_X(m/s^2)"].ToString();

                                    // X轴振动总值，时间累计值
                                    listModel.FirstOrDefault(c => c.Run == run).VLaTX = string.IsNullOrEmpty(dt.Rows[i]["VLaT_X(dB)"].ToString()) ? null : dt.Rows[i]["VLaT_X(dB)"].ToString();

                                    // X轴振动峰值
                                    listModel.FirstOrDefault(c => c.Run == run).A_peakX = string.IsNullOrEmpty(dt.Rows[i]["A_peak_X(m/s^2)"].ToString()) ? null : dt.Rows[i]["A_peak_X(m/s^2)"].ToString();

                                    // X轴awh,4h
                                    listModel.FirstOrDefault(c => c.Run == run).Awh4hX = string.IsNullOrEmpty(dt.Rows[i]["Awh4h_X(m/s^2)"].ToString()) ? null : dt.Rows[i]["Awh4h_X(m/s^2)"].ToString();

                                    // X轴手传振动总值
                                    listModel.FirstOrDefault(c => c.Run == run).VLwhTX = string.IsNullOrEmpty(dt.Rows[i]["VLwhT_X(dB)"].ToString()) ? null : dt.Rows[i]["VLwhT_X(dB)"].ToString();

                                    // Y轴加权均方根2h - 4h
                                    listModel.FirstOrDefault(c => c.Run == run).ArmsTY = string.IsNullOrEmpty(dt.Rows[i]["ArmsT_Y(m/s^2)"].ToString()) ? null : dt.Rows[i]["ArmsT_Y(m/s^2)"].ToString();

                                    // Y轴振动总值，时间累计值
                                    listModel.FirstOrDefault(c => c.Run == run).VLaTY = string.IsNullOrEmpty(dt.Rows[i]["VLaT_Y(dB)"].ToString()) ? null : dt.Rows[i]["VLaT_Y(dB)"].ToString();

                                    // Y轴振动峰值
                                    listModel.FirstOrDefault(c => c.Run == run).A_peakY = string.IsNullOrEmpty(dt.Rows[i]["A_peak_Y(m/s^2)"].ToString()) ? null : dt.Rows[i]["A_peak_Y(m/s^2)"].ToString();

                                    // Y轴awh,4h
                                    listModel.FirstOrDefault(c => c.Run == run).Awh4hY = string.IsNullOrEmpty(dt.Rows[i]["Awh4h_Y(m/s^2)"].ToString()) ? null : dt.Rows[i]["Awh4h_Y(m/s^2)"].ToString();

                                    // Y轴手传振动总值
                                    listModel.FirstOrDefault(c => c.Run == run).VLwhTY = string.IsNullOrEmpty(dt.Rows[i]["VLwhT_Y(dB)"].ToString()) ? null : dt.Rows[i]["VLwhT_Y(dB)"].ToString();

                                    // Z轴加权均方根2h - 4h
                                    listModel.FirstOrDefault(c => c.Run == run).ArmsTZ = string.IsNullOrEmpty(dt.Rows[i]["ArmsT_Z(m/s^2)"].ToString()) ? null : dt.Rows[i]["ArmsT_Z(m/s^2)"].ToString();

                                    // Z轴振动总值，时间累计值
                                    listModel.FirstOrDefault(c => c.Run == run).VLaTZ = string.IsNullOrEmpty(dt.Rows[i]["VLaT_Z(dB)"].ToString()) ? null : dt.Rows[i]["VLaT_Z(dB)"].ToString();

                                    // Z轴振动峰值
                                    listModel.FirstOrDefault(c => c.Run == run).A_peakZ = string.IsNullOrEmpty(dt.Rows[i]["A_peak_Z(m/s^2)"].ToString()) ? null : dt.Rows[i]["A_peak_Z(m/s^2)"].ToString();

                                    // Z轴awh,4h
                                    listModel.FirstOrDefault(c => c.Run == run).Awh4hZ = string.IsNullOrEmpty(dt.Rows[i]["Awh4h_Z(m/s^2)"].ToString()) ? null : dt.Rows[i]["Awh4h_Z(m/s^2)"].ToString();

                                    // Z轴手传振动总值
                                    listModel.FirstOrDefault(c => c.Run == run).VLwhTZ = string.IsNullOrEmpty(dt.Rows[i]["VLwhT_Z(dB)"].ToString()) ? null : dt.Rows[i]["VLwhT_Z(dB)"].ToString();

                                    // T轴加权均方根2h - 4h
                                    listModel.FirstOrDefault(c => c.Run == run).ArmsTT = string.IsNullOrEmpty(dt.Rows[i]["ArmsT_T(m/s^2)"].ToString()) ? null : dt.Rows[i]["ArmsT_T(m/s^2)"].ToString();

                                    // T轴振动总值，时间累计值
                                    listModel.FirstOrDefault(c => c.Run == run).VLaTT = string.IsNullOrEmpty(dt.Rows[i]["VLaT_T(dB)"].ToString()) ? null : dt.Rows[i]["VLaT_T(dB)"].ToString();

                                    // T轴振动峰值
                                    listModel.FirstOrDefault(c => c.Run == run).A_peakT = string.IsNullOrEmpty(dt.Rows[i]["A_peak_T(m/s^2)"].ToString()) ? null : dt.Rows[i]["A_peak_T(m/s^2)"].ToString();

                                    // T轴awh,4h
                                    listModel.FirstOrDefault(c => c.Run == run).Awh4hT = string.IsNullOrEmpty(dt.Rows[i]["Awh4h_T(m/s^2)"].ToString()) ? null : dt.Rows[i]["Awh4h_T(m/s^2)"].ToString();

                                    // T轴手传振动总值
                                    listModel.FirstOrDefault(c => c.Run == run).VLwhTT = string.IsNullOrEmpty(dt.Rows[i]["VLwhT_T(dB)"].ToString()) ? null : dt.Rows[i]["VLwhT_T(dB)"].ToString();
                                }
                            }

                        }
                    }
                }
                else if (mhname == FileExpandName.Xlsx.ToString().ToLower())// xlsx文件
                {
                    // The .xlsx path does not check sheet names and does not branch by device
                    // model except for column naming. It records btnTimeCourse's name as the mode
                    // and offers only the line chart.
                    FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导入数据中......");
                    this.Enabled = false;

                    OnExecuteBtn = btnTimeCourse.Name;
                    fmChartType.Properties.Items.Clear();
                    fmChartType.Properties.Items.Add("折线图");
                    fmChartType.SelectedIndex = 0;


                    // listDicModel gets a new list, and every sheet adds one entry. For each
                    // sheet, the rows are stored as dictionaries from field name to cell text,
                    // under a key built from the sheet name.
                    listDicModel = new List<Dictionary<string, List<Dictionary<string, string>>>>();
                    List<Worksheet> lists = ExcelHelper.GetSheetByExcel(fileName);
                    foreach (Worksheet item in lists)
                    {
                        DataTable dt = ExcelHelper.ImportDataTableByExcel(fileName, item.CodeName);

                        List<string> listField = new List<string>();
                        List<string> listFieldRemove = new List<string>();
                        foreach (var column in dt.Columns)
                        {
                            string colName = column.ToString();
                            listField.Add(colName);
                            // For every model except 3301, the unit part of a column name is cut
                            // off together with the character just before "(". "LAeq (dB)" has "("
                            // at index 5, so Substring(0, 4) gives "LAeq". A name that starts with
                            // "(" is kept whole. For 3301 the full names are kept.
                            if (DeviceModel != DeviceModelType.QUANOFEN3301.ToString())
                            {
                                int index = colName.IndexOf("(");
                                if (index > 0)
                                {
                                    colName = colName.Substring(0, index - 1);
                                }
                            }
                            listFieldRemove.Add(colName);
                        }
                        Dictionary<string, List<Dictionary<string, string>>> dicBy24 = new Dictionary<string, List<Dictionary<string, string>>>();
                        List<Dictionary<string, string>> list24 = new List<Dictionary<string, string>>();
                        // All rows here are data rows, so the loop starts at 0, unlike the 24-hour
                        // sheet path. dic.Add throws if two columns reduce to the same name, which
                        // ends the import.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            Dictionary<string, string> dic = new Dictionary<string, string>();
                            for (int j = 0; j < listField.Count; j++)
                            {
                                string key = listFieldRemove[j];
                                string val = dt.Rows[i][listField[j]].ToString();
                                dic.Add(key, val);
                            }
                            list24.Add(dic);
                        }
                        // The sheet name is read as a 14-character timestamp and formatted with
                        // the same insert positions as the 6256 branch, but with "/" as the date
                        // separator: "aaaabbccddeeff" becomes "aaaa/bb/cc dd:ee:ff".
                        string run = item.CodeName.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
                        // Convert.ToDateTime parses with the current culture and throws
                        // FormatException when it cannot. The result is not stored, so the call's
                        // only effect here is to end the import in the catch block when a sheet
                        // name does not parse as a date and time.
                        Convert.ToDateTime(run);
                        // Each sheet gets its own dictionary, so two sheets with the same
                        // name-derived key do not collide in dicBy24. They become two separate
                        // entries in listDicModel.
                        dicBy24.Add(run, list24);
                        listDicModel.Add(dicBy24);
                    }
                }
                else if (mhname == FileExpandName.Txt.ToString().ToLower())
                {
                    // The text path shows the wait form and disables the form like the others. It
                    // parses every model from the same split records below.
                    FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导入数据中......");
                    this.Enabled = false;
                    
                    #region 导入文本
                    importType = "0";
                    string ls_line = "";
                    StringBuilder resultDatas = new StringBuilder();
                    // ReadLine strips each line ending, whether CR, LF or CRLF, and the loop adds
                    // back "\r\n". The separator split below therefore works whichever line
                    // endings the file uses.
                    System.IO.StreamReader aReader = new System.IO.StreamReader(fileName, Encoding.Default);
                    while ((ls_line = aReader.ReadLine()) != null)
                    {
                        resultDatas.Append(ls_line + "\r\n");
                    }
                    // Records are separated by a fixed line of dashes followed by CRLF, which the
                    // lines are joined with above. Any blank remainder before the first separator
                    // is dropped.
                    string[] resultList = resultDatas.ToString().Split(new string[] { "------------------------------------------------------------------------------------------------------------------\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    // For 6256/3401, listResultContent is assigned the split records before
                    // Split6256OriginContentToDataTable is called. The tree is bound to
                    // treeDataTable only after that call returns.
                    if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                    {
                        // 原始数据内容
                        listResultContent = resultList.ToList();
                        Split6256OriginContentToDataTable();
                        functionTreeList.BeginUpdate();
                        functionTreeList.DataSource = this.treeDataTable;
                        functionTreeList.KeyFieldName = "ID";
                        functionTreeList.ParentFieldName = "ParentId";
                        functionTreeList.Nodes[0].Expanded = true;
                        functionTreeList.EndUpdate();
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString()
                        || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                    {
                        // The chart choices are added without clearing first. The list is empty
                        // only because the clearing at the top of the method already ran.
                        OnExecuteBtn = btnReadData.Name;
                        List<ResultModel> listRmtemp = new List<ResultModel>();


                        fmChartType.Properties.Items.Add("柱状图");
                        fmChartType.Properties.Items.Add("折线图");
                        fmChartType.SelectedIndex = 0;

                        // Two passes. The first wraps each record's text in a fresh ResultModel.
                        // The second passes that text and that model to
                        // AnalysisHelper.GetModelByStringUSB and adds the returned model to
                        // listModel after setting its DeviceType.
                        foreach (var item in resultList)
                        {
                            ResultModel rmtemp = new ResultModel();
                            rmtemp.Content = item.ToString();
                            listRmtemp.Add(rmtemp);
                        }
                        foreach (var item in listRmtemp)
                        {
                            ResultModel rm = AnalysisHelper.GetModelByStringUSB(item.Content, item);
                            // DeviceType follows the same rules as the workbook path: 2001 and
                            // 3001 stamp their own name, while 3002 marks 24-hour models and
                            // models without acceleration values as 2001, and the rest as 3002.
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                            {
                                rm.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                            {
                                rm.DeviceType = DeviceModelType.QUANOFEN3001.ToString();
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                            {
                                if (rm.RunMdoel == "24H,hourly")
                                {
                                    rm.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                }
                                else
                                {
                                    if (rm.A_peak != null || rm.A_rms != null
                                        || rm.A_PP != null)
                                    {
                                        rm.DeviceType = DeviceModelType.QUANOFEN3002.ToString();
                                    }
                                    else
                                    {
                                        rm.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                    }
                                }
                            }
                            listModel.Add(rm);
                        }
                        // Models with RunMdoel "24H,hourly" have their hourly table parsed again
                        // from their raw Content, and one dictionary per model is added to
                        // listDicModel. listDicModel is not reset on this path; it was only
                        // cleared at the top of the method.
                        List<ResultModel> listBy24 = listModel.Where(c => c.RunMdoel == "24H,hourly").ToList();
                        if (listBy24.Count > 0)
                        {
                            foreach (ResultModel rmtemp in listBy24)
                            {
                                string content = rmtemp.Content;

                                List<Dictionary<string, string>> list24 = new List<Dictionary<string, string>>();
                                // NUL characters are removed first. The split keeps empty entries
                                // (StringSplitOptions.None), so the line positions counted from
                                // the header stay fixed.
                                List<string> contents = content.Replace("\0", "").Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                                // The hourly block starts at the first line containing "hh:", and
                                // exactly 25 lines are read from there. FindIndex returns -1 when
                                // no such line exists, so contents[-1] throws. Fewer than 25 lines
                                // from the header also throws. Either case ends in the catch
                                // block.
                                int index = contents.FindIndex(c => c.Contains("hh:"));
                                for (int i = index; i < (index + 25); i++)
                                {
                                    // The text before the first colon is the row key, and the
                                    // values are taken from the second part only, so anything
                                    // after a second colon is ignored. "01:  55.2dB  1.3dB" gives
                                    // key "01" and values ["55.2dB", "1.3dB"] once the empty
                                    // pieces from repeated spaces are removed.
                                    string[] content24s = contents[i].Split(':');
                                    List<string> tempContents = content24s[1].Split(' ').ToList();
                                    tempContents.RemoveAll(c => string.IsNullOrEmpty(c));

                                    // The "hh" line supplies the field names and is the first line
                                    // read, so listAllDayField is set before any data line uses
                                    // it. "SD(dB)" is renamed to "SD" and the other names are kept
                                    // as written.
                                    if (content24s[0] == "hh")
                                    {
                                        List<string> fields = new List<string>();
                                        foreach (var item in tempContents)
                                        {
                                            string fieldItem = item;
                                            if (item == "SD(dB)")
                                            {
                                                fieldItem = "SD";
                                            }
                                            fields.Add(fieldItem);
                                        }
                                        rmtemp.listAllDayField = fields;
                                    }
                                    else
                                    {
                                        // Each hour becomes a dictionary with "Time" plus one
                                        // entry per header field, with "dB" stripped from each
                                        // value. With fields [LAeq, SD], the line above gives
                                        // {Time: "01", LAeq: "55.2", SD: "1.3"}. A row with fewer
                                        // values than fields throws on tempContents[j].
                                        Dictionary<string, string> dic = new Dictionary<string, string>();
                                        dic.Add("Time", content24s[0]);
                                        for (int j = 0; j < rmtemp.listAllDayField.Count; j++)
                                        {
                                            dic.Add(rmtemp.listAllDayField[j], tempContents[j].Replace("dB", ""));
                                        }
                                        list24.Add(dic);
                                    }
                                }
                                // Each 24-hour model produces its own one-entry dictionary keyed
                                // by its Run, so two models with equal Run values do not collide.
                                Dictionary<string, List<Dictionary<string, string>>> dicBy24 = new Dictionary<string, List<Dictionary<string, string>>>();
                                dicBy24.Add(rmtemp.Run, list24);
                                listDicModel.Add(dicBy24);
                            }
                        }


                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                    {
                        // For 3301 text files, every record is parsed by
                        // AnalysisHelper.GetModelBy3301 into a new model, with no 24-hour handling
                        // and no DeviceType pass in this method.
                        OnExecuteBtn = btnReadData.Name;

                        fmChartType.Properties.Items.Clear();

                        fmChartType.Properties.Items.Add("柱状图");
                        fmChartType.Properties.Items.Add("折线图");
                        fmChartType.SelectedIndex = 0;

                        foreach (string item in resultList)
                        {
                            ResultModel rmtemp = new ResultModel();
                            rmtemp = AnalysisHelper.GetModelBy3301(item, rmtemp);
                            listModel.Add(rmtemp);
                        }
                    }
                    #endregion
                }

                // The form is re-enabled, ImportFlag is set and the wait form is closed on every
                // path that neither returned early nor threw.
                this.Enabled = true;
                ImportFlag = true;
                FormUIHelper.CloseWaitForm();
                // For the 2001 family and 3301, the tree is rebuilt from a table made by a helper
                // and not from treeDataTable. This also runs after an .xlsx import when
                // DeviceModel is one of these four. The 6256/3401 paths bound their tree inside
                // their own branches.
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString()
                    || DeviceModel == DeviceModelType.QUANOFEN3002.ToString() || DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    DataTable treeTable = new DataTable();
                    if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                    {
                        treeTable = CreateTreeListDataTableBy3301();
                    }
                    else
                    {
                        treeTable = CreateTreeListDataTable();
                    }
                    functionTreeList.BeginUpdate();
                    functionTreeList.DataSource = treeTable;
                    functionTreeList.KeyFieldName = "ID";
                    functionTreeList.ParentFieldName = "ParentId";
                    functionTreeList.Nodes[0].Expanded = true;
                    functionTreeList.EndUpdate();
                }
            }
            catch (Exception)
            {
                // Any exception from the try block arrives here, for example a missing column in a
                // DataRow lookup, a sheet name shorter than 14 characters, an unparsable timestamp
                // or a short 24-hour block. The form is re-enabled first because every branch that
                // shows the wait form also disables the form.
                this.Enabled = true;
                // OnLoadInitControl runs before the chart series and the fmShowField items are
                // cleared. The wait form is then closed and a single format-error message is
                // shown, whatever the exception was.
                OnLoadInitControl();
                chartControl1.Series.Clear();
                fmShowField.Properties.Items.Clear();
                FormUIHelper.CloseWaitForm();
                FormUIHelper.ShowMessage("解析文档时出现错误：解析文档格式出现错误，请检查文档格式是否有变动!", MessageType.Error);

                return;
            }
        }
    }
}
