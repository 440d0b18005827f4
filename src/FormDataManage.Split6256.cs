/*
 * Turns the raw measurement blocks in listResultContent into DataTables for display. Each block is
 * split into lines: its second line names the group, and its third line yields a record kind that
 * selects one parser in a long if/else chain. Parsed tables go into listTableBy6256, the raw text
 * of each block goes into dic6256Content under a "group|kind" key, and treeDataTable receives a
 * root, group, kind and channel node list linked by string ID and ParentId. Several parsers branch
 * on DeviceModel because the two device types lay out the same kind differently. Stat.-24H blocks
 * are merged across consecutive blocks in the shared star24hour_Table field, and a run is flushed
 * when the next Stat.-24H01 arrives or after the loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriraZo.Model;
using Aspose.Cells;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// 拆分原始测量结果为树结构数据表
        /// </summary>
        private void Split6256OriginContentToDataTable()
        {
            // All three outputs are cleared first, so each call rebuilds them from
            // listResultContent alone. star24hour_Table is not cleared here. It relies on the
            // flush at the end of the previous call having emptied it.
            dic6256Content.Clear();
            listTableBy6256.Clear();
            treeDataTable.Rows.Clear();

            // Three counters keep node IDs apart. ij numbers kind nodes from 1000 upward. ijk
            // numbers group nodes and is pre-incremented, so the first group gets 10001. ijkl
            // numbers channel nodes from 100000. A first group holding Stat.-LOG then OVERALL-INT
            // gives root 1, group 10001, and kind nodes 1000 and 1001 under it. The ranges stay
            // apart only while ij stays below 10001 and ijk below 100000.
            int ij = 1000;
            int ijk = 10000;
            int ijkl = 100000;
            // The root has ID "1". Every group node uses ParentId "1" and copies the root's
            // TreeName into ParenName, so the name columns only repeat the parent's label while ID
            // and ParentId carry the links.
            DataRow rootRow = treeDataTable.NewRow();
            rootRow["ParentId"] = "0";
            rootRow["ParenName"] = "0";
            rootRow["ID"] = "1";
            rootRow["TreeName"] = "测量结果";
            treeDataTable.Rows.Add(rootRow);

            // Group of the last non-Stat.-24H block that created a group node. It decides whether
            // the next such block needs a new group node. The Stat.-24H01 branch does not update
            // it.
            string parentName = string.Empty;  //父节点名称
            // Group of the Stat.-24H run being merged. It is the key prefix used when that run's
            // raw text is stored in dic6256Content.
            string star24hour_TableName = string.Empty; //Stat.-24H表
            // Token buffer shared by every parser in the loop. It is emptied at the start of each
            // block. Most parsers empty it after each line, but some keep tokens from a short line
            // for the next one.
            List<string> list = new List<string>();

            // Collects the raw text of every block in the current Stat.-24H run, one AppendLine
            // per block, so the whole run can be stored as a single dictionary entry.
            StringBuilder star24hourstr = new StringBuilder(); //统计时间为-24h的数据字符合并
            for (int i = 0; i < listResultContent.Count; i++)
            {
                list.Clear();
                // Null or empty entries are skipped without touching any counter or output.
                if (string.IsNullOrEmpty(listResultContent[i]))
                {
                    continue;
                }

                // RemoveEmptyEntries drops blank lines, so fixed indexes such as content[7] count
                // only non-empty lines, and no element is ever an empty string. The block must
                // have at least three lines. This split and the kind detection below sit outside
                // the try, so a shorter block throws out of the whole method.
                string[] content = listResultContent[i].Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                string content1 = string.Empty;

                // The kind is the text before the first marker found, tried in the order Sample:,
                // Tm=, Tr=. For a third line "Stat.-LOG Sample: A1" the kind is "Stat.-LOG". If
                // the marker opens the line, RemoveEmptyEntries makes [0] the text after it
                // instead. Blocks with none of the three markers are skipped.
                if (content[2].Contains("Sample:")) //有返回样本名称
                {
                    content1 = content[2].Split(new string[] { "Sample:" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                }
                else if (content[2].Contains("Tm=")) //没有返回样本名称
                {
                    content1 = content[2].Split(new string[] { "Tm=" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                }
                else if (content[2].Contains("Tr=")) //没有返回样本名称
                {
                    content1 = content[2].Split(new string[] { "Tr=" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                }
                else
                {
                    continue;
                }

                // Any exception while parsing one block is swallowed, and the loop moves on to the
                // next block. Whatever was already added for that block stays in the outputs: the
                // dictionary entry, a group node, channel tables and channel nodes.
                try
                {
                    // The same "group|kind" string is both the dictionary key for the raw text and
                    // the TableName of the parsed table, so the two share one key.
                    string tableName = content[1] + "|" + content1;
                    // Stat.-24H blocks are kept out of the dictionary one by one and stored later
                    // as a merged run. Dictionary.Add throws on a repeated key. A second block
                    // with the same group and kind therefore lands in the catch and produces
                    // nothing, not even a group node.
                    if (!content1.Contains("Stat.-24H"))
                    {
                        dic6256Content.Add(tableName, listResultContent[i]);

                        // A group node is added only when the group differs from the last one
                        // seen. Consecutive blocks of one group share a node, while a group that
                        // returns after another gets a second node with a new ID.
                        if (parentName != content[1]) //需要新增表节点名称
                        {
                            DataRow row1 = treeDataTable.NewRow();
                            // Pre-increment: ijk becomes this node's ID and keeps that value.
                            // Every kind node added afterwards uses ijk as ParentId, so kind nodes
                            // always attach to the most recently created group node, including one
                            // made by the Stat.-24H01 branch.
                            row1["ID"] = (ijk += 1).ToString();
                            row1["TreeName"] = content[1];
                            row1["ParentId"] = "1";
                            row1["ParenName"] = "测量结果";
                            treeDataTable.Rows.Add(row1);
                            parentName = content[1]; //当前菜单的父节点
                        }
                    }

                    // Stat.-LOG builds its columns from the first header line containing "No." and
                    // then treats every later line as a possible record.
                    if (content1 == "Stat.-LOG") //#############################Stat.LOG数据的处理
                    {
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("No."))
                            {
                                separatorIndex = j + 1;
                                // The No. column comes first so that row tokens line up with the
                                // header by position.
                                dt.Columns.Add("No.", typeof(string));

                                // Spaces and "No." are stripped, and the rest is split on "(dB)";
                                // each piece then gets "(dB)" back. A header "No. A(dB) B(dB)"
                                // becomes "A(dB)B(dB)", then pieces A and B, giving columns No.,
                                // A(dB) and B(dB). The break means only the first header line is
                                // used.
                                string[] colum = content[j].Replace(" ", "").Replace("No.", "").Trim().Split(new string[] { "(dB)" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string item in colum)
                                {
                                    dt.Columns.Add(item + "(dB)", typeof(string));
                                }
                                break;
                            }
                        }

                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            // Skips lines whose every byte in the system default encoding is 0xFF,
                            // and lines containing the Unicode replacement character, before
                            // tokenising. The same filter appears in each line-based parser below.
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            // A line becomes a row only when it has at least as many tokens as
                            // there are columns. Tokens fill the columns by position, and extra
                            // tokens are dropped. With three columns, the line "1 50.2 60.3 x"
                            // gives 1, 50.2 and 60.3, and x is ignored.
                            if (list.Count >= dt.Columns.Count)
                            {
                                DataRow row1 = dt.NewRow();
                                for (int n = 0; n < dt.Columns.Count; n++)
                                {
                                    row1[dt.Columns[n]] = list[n];
                                }
                                dt.Rows.Add(row1);
                            }
                            // Cleared for every line, kept or not, so a short line never carries
                            // tokens into the next one.
                            list.Clear();
                        }

                        // A block with no rows adds neither a table nor a kind node. The
                        // dictionary entry and any group node added above remain.
                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        // Post-increment: this node takes the current ij, and the next kind node
                        // gets one more. Its ParentId is the latest group ID.
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "Stat.-LOG";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1.Contains("Stat.-24H")) //#############################Stat.-24H数据的处理
                    {
                        #region 拆分Stat.-24H_01的数据
                        // A run of Stat.-24H blocks begins at the block whose kind is exactly
                        // Stat.-24H01. That block gets its own group node with a fresh ijk,
                        // independent of parentName, and a single Stat.-24H kind node under it.
                        // Later numbered blocks of the run only add rows.
                        if (content1 == "Stat.-24H01") //新内容需要重新构建表
                        {
                            //给节点树添加数据
                            DataRow row2 = treeDataTable.NewRow();
                            row2["ID"] = (ijk += 1).ToString();
                            row2["TreeName"] = content[1];
                            row2["ParentId"] = "1";
                            row2["ParenName"] = "测量结果";
                            treeDataTable.Rows.Add(row2);

                            // Before a new run starts, the previous one is flushed. Its merged raw
                            // text goes into the dictionary under the old group name, and a copy
                            // of its rows goes to the output list. The copy is taken before
                            // TableName is reassigned below, so it keeps the old run's
                            // "group|Stat.-24H" name. The Length > 1 check skips the flush when
                            // nothing has been collected yet.
                            if (star24hourstr.Length > 1 && !string.IsNullOrEmpty(star24hour_TableName))
                            {
                                dic6256Content.Add(star24hour_TableName + "|" + "Stat.-24H", star24hourstr.ToString());
                                star24hourstr.Clear();

                                star24hour_TableName = content[1];
                                if (star24hour_Table.Rows.Count > 0)
                                {
                                    DataTable dtt = star24hour_Table.Copy();
                                    listTableBy6256.Add(dtt);
                                }
                                // Rows are cleared only after the copy is made. The copy keeps the
                                // old rows while the shared table is refilled by the new run.
                                star24hour_Table.Rows.Clear();
                            }
                            star24hour_TableName = content[1];
                            // Name the table will carry when this run is flushed. It matches the
                            // key its merged raw text is stored under.
                            star24hour_Table.TableName = content[1] + "|" + "Stat.-24H";

                            //给节点树添加数据
                            DataRow row1 = treeDataTable.NewRow();
                            // Exactly one Stat.-24H kind node exists per run, however many
                            // numbered blocks follow.
                            row1["ID"] = (ij++).ToString();
                            row1["TreeName"] = "Stat.-24H";
                            row1["ParentId"] = ijk.ToString();
                            row1["ParenName"] = star24hour_TableName;
                            treeDataTable.Rows.Add(row1);

                        }
                        #endregion

                        // Every block of the run, the first included, adds its raw text and one
                        // row.
                        star24hourstr.AppendLine(listResultContent[i]);
                        DataRow row = star24hour_Table.NewRow();
                        // OrderNum is the kind with its prefix removed, so "Stat.-24H03" gives
                        // "03".
                        row["OrderNum"] = content1.Replace("Stat.-24H", "");

                        //因为音级计返回数据不同
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString()) //音级计
                        {
                            #region
                            // Each set is a label line, where the value is the text after ':',
                            // then one VLeqT line, then four lines each holding two "name=value
                            // dB" pairs. Splitting on "dB" separates the pair, and Split('=')[1]
                            // takes each value. "VLmax=80.1dB VLmin=40.2dB" splits into
                            // "VLmax=80.1" and " VLmin=40.2", giving 80.1 and 40.2.
                            row["Statistics1"] = content[6].Split(':')[1];
                            row["VLeqT(dB)1"] = content[7].Split('=')[1].Replace("dB", ""); //Vleql
                            row["VLmax(dB)1"] = content[8].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VLmax
                            row["VLmin(dB)1"] = content[8].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VLmin
                            row["VL05(dB)1"] = content[9].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL05
                            row["VL10(dB)1"] = content[9].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL10
                            row["VL50(dB)1"] = content[10].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL50
                            row["VL90(dB)1"] = content[10].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL90                   
                            row["VL95(dB)1"] = content[11].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL95
                            row["VSD(dB)1"] = content[11].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VSD
                                                                                                                                                //-------------------------------                                    
                            row["Statistics2"] = content[12].Split(':')[1];
                            row["VLeqT(dB)2"] = content[13].Split('=')[1].Replace("dB", ""); //Vleql
                            row["VLmax(dB)2"] = content[14].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VLmax
                            row["VLmin(dB)2"] = content[14].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VLmin
                            row["VL05(dB)2"] = content[15].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL05
                            row["VL10(dB)2"] = content[15].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL10
                            row["VL50(dB)2"] = content[16].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL50
                            row["VL90(dB)2"] = content[16].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL90                   
                            row["VL95(dB)2"] = content[17].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL95
                            row["VSD(dB)2"] = content[17].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VSD
                            #endregion
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            #region
                            // Same set layout per channel. Between channel sets there is one line
                            // that is not read: content[15], content[22] and content[29].
                            row["Statistics_Channel"] = content[9].Split(':')[1];
                            row["VLeqT(dB)_Channel"] = content[10].Split('=')[1].Replace("dB", ""); //Vleql 
                            row["VLmax(dB)_Channel"] = content[11].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VLmax
                            row["VLmin(dB)_Channel"] = content[11].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VLmin
                            row["VL05(dB)_Channel"] = content[12].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL05
                            row["VL10(dB)_Channel"] = content[12].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL10
                            row["VL50(dB)_Channel"] = content[13].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL50
                            row["VL90(dB)_Channel"] = content[13].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL90                   
                            row["VL95(dB)_Channel"] = content[14].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL95
                            row["VSD(dB)_Channel"] = content[14].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VSD       
                                                                                                                                                       //------------------------------------------------
                            row["Statistics_Channe2"] = content[16].Split(':')[1];
                            row["VLeqT(dB)_Channe2"] = content[17].Split('=')[1].Replace("dB", ""); //Vleql
                            row["VLmax(dB)_Channe2"] = content[18].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VLmax
                            row["VLmin(dB)_Channe2"] = content[18].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VLmin
                            row["VL05(dB)_Channe2"] = content[19].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL05
                            row["VL10(dB)_Channe2"] = content[19].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL10
                            row["VL50(dB)_Channe2"] = content[20].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL50
                            row["VL90(dB)_Channe2"] = content[20].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL90                   
                            row["VL95(dB)_Channe2"] = content[21].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL95
                            row["VSD(dB)_Channe2"] = content[21].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VSD      
                                                                                                                                                        //------------------------------------------------
                            row["Statistics_Channe3"] = content[23].Split(':')[1];
                            row["VLeqT(dB)_Channe3"] = content[24].Split('=')[1].Replace("dB", ""); //Vleql
                            row["VLmax(dB)_Channe3"] = content[25].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VLmax
                            row["VLmin(dB)_Channe3"] = content[25].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VLmin
                            row["VL05(dB)_Channe3"] = content[26].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL05
                            row["VL10(dB)_Channe3"] = content[26].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL10
                            row["VL50(dB)_Channe3"] = content[27].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL50
                            row["VL90(dB)_Channe3"] = content[27].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL90                   
                            row["VL95(dB)_Channe3"] = content[28].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL95
                            row["VSD(dB)_Channe3"] = content[28].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VSD          
                                                                                                                                                        //------------------------------------------------
                            row["Statistics_Channe4"] = content[30].Split(':')[1];
                            row["VLeqT(dB)_Channe4"] = content[31].Split('=')[1].Replace("dB", ""); //Vleql              
                            row["VLmax(dB)_Channe4"] = content[32].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VLmax           
                            row["VLmin(dB)_Channe4"] = content[32].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VLmin           
                            row["VL05(dB)_Channe4"] = content[33].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL05            
                            row["VL10(dB)_Channe4"] = content[33].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL10          
                            row["VL50(dB)_Channe4"] = content[34].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL50           
                            row["VL90(dB)_Channe4"] = content[34].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VL90           
                            row["VL95(dB)_Channe4"] = content[35].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1]; //VL95            
                            row["VSD(dB)_Channe4"] = content[35].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1]; //VSD
                            #endregion
                        }
                        // The row goes into the shared field rather than a per-block table, so a
                        // run spread over many blocks ends up as one table.
                        star24hour_Table.Rows.Add(row);
                    }
                    else if (content1 == "Stat.-One") //############################# Stat.-One
                    {
                        // Stat.-One makes two passes over the lines. The first collects every
                        // column name from all value lines. The second fills one row per
                        // Statistics section, so all rows share the union of columns even when a
                        // section lacks some values.
                        DataTable dt = new DataTable();
                        dt.TableName = tableName;
                        dt.Columns.Add("Statistics", typeof(string));

                        for (int j = 0; j < content.Length; j++)
                        {
                            // A value line starts with V or L and contains both "dB" and "=".
                            // Spaces are removed, and the line is split on "dB" into "name=value"
                            // pieces, with commas dropped from the name.
                            // "LAeq=50.1dB,LCpeak=80.2dB" gives pieces "LAeq=50.1" and
                            // ",LCpeak=80.2", hence columns LAeq(dB) and LCpeak(dB).
                            if ((content[j].First() == 'V' || content[j].First() == 'L') && content[j].Contains("dB") && content[j].Contains("="))
                            {
                                string[] content1colum = content[j].Replace(" ", "").Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string item in content1colum)
                                {
                                    string[] cols = item.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                    string colName = cols[0].Replace(",", "") + "(dB)";
                                    // A name repeated across sections adds its column only once.
                                    if (!dt.Columns.Contains(colName))
                                    {
                                        dt.Columns.Add(colName, typeof(string));
                                    }
                                }
                            }
                        }

                        DataRow row = null;
                        // Values are read from the seventh line on. Each line containing
                        // "Statistics" closes the current row and opens a new one. A value line
                        // must therefore follow a Statistics line; otherwise row is still null,
                        // the assignment throws, and the block is dropped.
                        for (int j = 6; j < content.Length; j++)
                        {
                            if (content[j].Contains("Statistics"))
                            {
                                if (row != null)
                                {
                                    dt.Rows.Add(row);
                                }
                                row = dt.NewRow();

                                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                                {
                                    // QUANOFEN6256 labels the row with the text after ':' on the
                                    // Statistics line itself.
                                    row["Statistics"] = content[j].Split(':')[1]; //统计类型
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                                {
                                    // QUANOFEN3401 joins the line above, with "data" removed, to
                                    // the trimmed text after ':'. For any other model the
                                    // Statistics cell stays empty.
                                    row["Statistics"] = content[j - 1].Trim().Replace("data", "") + content[j].Split(':')[1].Trim(); //统计类型
                                }
                            }
                            else if ((content[j].First() == 'V' || content[j].First() == 'L') && content[j].Contains("dB") && content[j].Contains("="))
                            {
                                string[] content1colum = content[j].Replace(" ", "").Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string item in content1colum)
                                {
                                    string[] cols = item.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                    string colName = cols[0].Replace(",", "") + "(dB)";
                                    // Values go into the columns created in the first pass.
                                    // cols[1] is the text after '='.
                                    row[colName] = cols[1];
                                }
                            }
                        }
                        // The last open row is added here, since no later Statistics line closes
                        // it.
                        if (row != null)
                            dt.Rows.Add(row);
                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "Stat.-One";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "Vibrate ini") //#############################Vibrate_ini数据的处理
                    {
                        // Fills a copy of vibrateini_Table, so the column set comes from that
                        // template and every assigned name must exist in it.
                        DataTable dt = vibrateini_Table.Copy();
                        dt.TableName = tableName;

                        // QUANOFEN6256 gives one row from fixed lines. content[7] to content[13]
                        // each hold an acceleration value and a velocity value, and content[15] to
                        // content[21] hold one value each.
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString()) //混合音级计和3431解析数据的方式不同
                        {
                            DataRow row = dt.NewRow();
                            // Splitting on "v_" leaves the acceleration "name=value" part first
                            // and the velocity part second. Split('=')[1] takes the value from
                            // each.
                            row["a_rms_T(m/s^2)"] = content[7].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                            row["v_rms_T(mm/s)"] = content[7].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];
                            row["a_rms_Max(m/s^2)"] = content[8].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                            row["v_rms_Max(mm/s)"] = content[8].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];
                            row["a_rms_Min(m/s^2)"] = content[9].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                            row["v_rms_Min(mm/s)"] = content[9].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];

                            row["a_p-p_Max(m/s^2)"] = content[10].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                            row["v_p-p_Max(mm/s)"] = content[10].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];
                            row["a_p-p_Min(m/s^2)"] = content[11].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                            row["v_p-p_Min(mm/s)"] = content[11].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];

                            row["a_Peak_Max(m/s^2)"] = content[12].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                            row["v_Peak_Max(mm/s)"] = content[12].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];
                            row["a_Peak_Min(m/s^2)"] = content[13].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                            row["v_Peak_Min(mm/s)"] = content[13].Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];
                            // Whether content[15] mentions s_rms decides between the s_ and d_
                            // column sets. Only one set is filled per row.
                            if (content[15].Contains("s_rms"))
                            {
                                row["s_rms_T(mm)"] = content[15].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1]; //---------------------------------
                                row["s_rms_Max(mm)"] = content[16].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["s_rms_Min(mm)"] = content[17].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["s_p-p_Max(mm)"] = content[18].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["s_p-p_Min(mm)"] = content[19].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["s_Peak_Max(mm)"] = content[20].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["s_Peak_Min(mm)"] = content[21].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                            }
                            else
                            {
                                row["d_rms_T(mm)"] = content[15].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1]; //---------------------------------
                                row["d_rms_Max(mm)"] = content[16].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["d_rms_Min(mm)"] = content[17].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["d_p-p_Max(mm)"] = content[18].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["d_p-p_Min(mm)"] = content[19].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["d_Peak_Max(mm)"] = content[20].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                row["d_Peak_Min(mm)"] = content[21].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                            }
                            dt.Rows.Add(row);
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            // QUANOFEN3401 gives one row per channel, scanning from the seventh
                            // line. An "accelerate" line opens a row named by the line above it
                            // with "data" removed. Later value lines fill that row by the names
                            // they carry.
                            DataRow row = null;
                            for (int m = 6; m < content.Length; m++)
                            {
                                if (content[m].Contains("accelerate"))
                                {
                                    if (row != null)
                                    {
                                        dt.Rows.Add(row);
                                    }
                                    row = dt.NewRow();
                                    row["Channel"] = content[m - 1].Replace("data", "");
                                }
                                else if (content[m].Contains("a_"))
                                {
                                    // Commas become underscores, and the line is split at "v_".
                                    // The first part keeps its name plus (m/s^2); the second
                                    // regains the "v_" prefix plus (mm/s). "a_rms,T=1.2
                                    // v_rms,T=3.4" fills a_rms_T(m/s^2) and v_rms_T(mm/s). A name
                                    // missing from the template makes the DataRow indexer throw,
                                    // which drops the block.
                                    string[] cs = content[m].Replace(",", "_").Split(new string[] { "v_" }, StringSplitOptions.RemoveEmptyEntries);
                                    for (int n = 0; n < cs.Length; n++)
                                    {
                                        if (n == 0)
                                        {
                                            string[] vs = cs[n].Split('=');
                                            row[vs[0].Trim() + "(m/s^2)"] = vs[1];
                                        }
                                        else if (n == 1)
                                        {
                                            string[] vs = ("v_" + cs[n]).Split('=');
                                            row[vs[0].Trim() + "(mm/s)"] = vs[1];
                                        }
                                    }
                                }
                                else if (content[m].Contains("d_") || content[m].Contains("s_"))
                                {
                                    string[] vs = content[m].Replace(",", "_").Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                    row[vs[0].Trim() + "(mm)"] = vs[1];
                                }

                            }
                            // The last channel's row is added after the loop, since no later
                            // "accelerate" line closes it.
                            if (row != null)
                                dt.Rows.Add(row);
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "Vibrate ini";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "LOW 1/3 OCT") //#############################LOW 1/3 OCT数据的处理
                    {
                        DataTable dt = low13oct_Table.Copy();
                        dt.TableName = tableName;

                        // Data starts after the first line containing LFmax, or at content[7] if
                        // there is none.
                        int separatorIndex = 7;
                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("LFmax"))
                            {
                                separatorIndex = j + 1;
                                break;
                            }
                        }
                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�"))
                            {
                                continue;
                            }

                            //拆分内容
                            string[] s = content[m].Split(' ');
                            foreach (string item in s)
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }

                            // The template's column count is the minimum token count. Tokens from
                            // a shorter line stay in list and are joined with the next line's
                            // tokens, because list is cleared only after a row is made. The first
                            // six tokens map to fixed columns, and "dB" is stripped from the
                            // sixth.
                            if (list.Count < dt.Columns.Count)
                                continue;

                            DataRow row = dt.NewRow();
                            row["ID"] = list[0];
                            row["LFmax(dB)"] = list[1];
                            row["LFmin(dB)"] = list[2];
                            row["LSmax(dB)"] = list[3];
                            row["LSmin(dB)"] = list[4];
                            row["LeqT(dB)"] = list[5].Replace("dB", "");
                            dt.Rows.Add(row);
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "LOW 1/3 OCT";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "VIB 1/3 OCT") //#############################VIB 1/3 OCT数据的处理
                    {
                        // The kind node's ID is taken from ij before parsing so that channel nodes
                        // can name it as their ParentId. The kind node itself is added last. If ij
                        // is 1004 here, channel nodes 100000, 100001 and so on point to "1004".
                        int ijk1 = ij++;
                        string iijk = ijk1.ToString();

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        int indexl = 0;
                        for (int j = 0; j < content.Length; j++)
                        {
                            // IndexOf > 0 needs "Unit:" somewhere after the start of a line. The
                            // untrimmed text after it is the unit added to every column name.
                            // Without such a line, indexl stays 0, and the split below throws
                            // unless content[0] has the marker.
                            if (content[j].IndexOf("Unit:") > 0)
                            {
                                indexl = j;
                                break;
                            }
                        }

                        string unit = content[indexl].Split(new string[] { "Unit:" }, StringSplitOptions.RemoveEmptyEntries)[1];
                        int separatorIndex = 0;
                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("VFmax"))
                            {
                                separatorIndex = j + 1;

                                //列名称数据处理
                                List<string> clomList = content[j].Replace(",", "").Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                dt.Columns.Add("No.", typeof(string));
                                foreach (string item in clomList)
                                {
                                    string columName = item.Replace("\t", "") + "(" + unit + ")";
                                    dt.Columns.Add(columName, typeof(string));
                                }
                                break;
                            }
                        }

                        // QUANOFEN6256 produces one table. Each line with at least as many tokens
                        // as columns becomes a row filled by position, with "dB" removed from
                        // every cell.
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                        {
                            #region                   
                            for (int m = separatorIndex; m < content.Length; m++)
                            {
                                if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                                {
                                    continue;
                                }

                                //拆分内容
                                foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    if (string.IsNullOrEmpty(item))
                                        continue;
                                    list.Add(item);
                                }

                                if (list.Count >= dt.Columns.Count)
                                {
                                    DataRow row1 = dt.NewRow();
                                    for (int n = 0; n < dt.Columns.Count; n++)
                                    {
                                        row1[dt.Columns[n]] = list[n].Replace("dB", "");
                                    }
                                    dt.Rows.Add(row1);
                                }
                                list.Clear();
                            }

                            // An empty table ends the block before the kind node is added,
                            // although ij was already advanced for it.
                            if (dt.Rows.Count < 1)
                                continue;
                            listTableBy6256.Add(dt);
                            #endregion
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            #region
                            // QUANOFEN3401 produces one table per channel. Every channel table
                            // copies dt's columns and shares tableName, so only Namespace, holding
                            // the channel label, tells them apart.
                            DataTable dt2 = null;
                            string channel = string.Empty;
                            // Scanning starts at the Unit: line. Lines before the first channel
                            // line build no rows, because dt2 is still null.
                            for (int m = indexl; m < content.Length; m++)
                            {
                                if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�"))
                                {
                                    continue;
                                }

                                // A Channel or axis line stores the previous channel's table if it
                                // has rows, starts a fresh copy, and adds a channel node under the
                                // reserved kind ID.
                                if (content[m].Contains("Channel") || content[m].Contains("axis"))
                                {
                                    if (dt2 != null && dt2.Rows.Count > 0)
                                    {
                                        listTableBy6256.Add(dt2);
                                    }
                                    dt2 = dt.Copy();
                                    channel = content[m].Replace("data", "").Trim();
                                    dt2.Namespace = channel;

                                    //给节点树添加数据
                                    DataRow row1 = treeDataTable.NewRow();
                                    row1["ID"] = (ijkl++).ToString();
                                    row1["TreeName"] = channel;
                                    row1["ParentId"] = iijk;
                                    row1["ParenName"] = "VIB 1/3 OCT";
                                    treeDataTable.Rows.Add(row1);
                                }

                                //拆分内容
                                foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    if (string.IsNullOrEmpty(item))
                                        continue;
                                    list.Add(item);
                                }

                                if (dt2 != null && list.Count >= dt2.Columns.Count)
                                {
                                    DataRow row1 = dt2.NewRow();
                                    for (int n = 0; n < dt2.Columns.Count; n++)
                                    {
                                        row1[dt2.Columns[n]] = list[n].Replace("dB", "");
                                    }
                                    dt2.Rows.Add(row1);
                                }
                                list.Clear();
                            }
                            // Stores the last channel's table, since no later channel line flushes
                            // it.
                            if (dt2 != null && dt2.Rows.Count > 0)
                            {
                                listTableBy6256.Add(dt2);
                            }
                            #endregion
                        }

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        // This reuses the ID reserved at the start so the channel nodes added
                        // above attach to it. For QUANOFEN3401 and for other models the node is
                        // added even when no table was stored, so it can have no children.
                        row2["ID"] = iijk;
                        row2["TreeName"] = "VIB 1/3 OCT";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "VIB 1/3-LOG") //#############################VIB 1/3-LOG数据的处理
                    {
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("No."))
                            {
                                separatorIndex = j + 1;
                                string s = string.Empty;
                                List<string> clomList = content[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                // Vwuser tokens are dropped. A token containing "Ch." sets the
                                // channel suffix for the tokens after it. Every other token except
                                // No. becomes name_channel(m/s^2). "No. Ch.1 X Y Ch.2 X" gives
                                // No., X_Ch.1(m/s^2), Y_Ch.1(m/s^2) and X_Ch.2(m/s^2), so a name
                                // repeated per channel stays distinct. Tokens before any Ch. get a
                                // bare underscore suffix.
                                foreach (string item in clomList)
                                {
                                    string columName = item;
                                    if (columName.Contains("Vwuser"))
                                    {
                                        continue;
                                    }
                                    else if (columName.Contains("Ch."))
                                    {
                                        s = item; continue;
                                    }
                                    else
                                    {
                                        if (columName != "No.")
                                        {
                                            columName = columName + "_" + s + "(m/s^2)";
                                        }
                                        dt.Columns.Add(columName, typeof(string));
                                    }
                                }
                                break;
                            }
                        }

                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            // A row needs at least one token per column. Extra tokens are dropped,
                            // and list is cleared after every line.
                            if (list.Count >= dt.Columns.Count)
                            {
                                DataRow row1 = dt.NewRow();
                                for (int n = 0; n < dt.Columns.Count; n++)
                                {
                                    row1[dt.Columns[n]] = list[n];
                                }
                                dt.Rows.Add(row1);
                            }
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "VIB 1/3-LOG";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "VIB.-LOG") //#############################VIB.-LOG数据的处理
                    {
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                        {
                            #region
                            // QUANOFEN6256 uses the fixed columns of viblog_Table. Data starts
                            // after the first line containing "No", without a dot, or at
                            // content[7] if there is none.
                            DataTable dt = viblog_Table.Copy();
                            dt.TableName = tableName;
                            int separatorIndex = 7;
                            for (int j = 0; j < content.Length; j++)
                            {
                                if (content[j].Contains("No"))
                                {
                                    separatorIndex = j + 1;
                                    break;
                                }
                            }
                            for (int m = separatorIndex; m < content.Length; m++)
                            {
                                if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�"))
                                {
                                    continue;
                                }

                                //拆分内容
                                string[] s = content[m].Split(' ');
                                foreach (string item in s)
                                {
                                    if (string.IsNullOrEmpty(item))
                                        continue;
                                    list.Add(item);
                                }
                                // A row needs ten tokens, mapped as No, then a, v and d each in
                                // peak, rms, p-p order. A shorter line's tokens carry over into
                                // the next line, and tokens past the tenth are dropped when list
                                // is cleared.
                                if (list.Count < 10)
                                    continue;

                                DataRow row = dt.NewRow();
                                row["No"] = list[0];
                                row["a_peak(m/s^2)"] = list[1];
                                row["a_rms(m/s^2)"] = list[2];
                                row["a_p-p(m/s^2)"] = list[3];
                                row["v_peak(mm/s)"] = list[4];
                                row["v_rms(mm/s)"] = list[5];
                                row["v_p-p(mm/s)"] = list[6];
                                row["d_peak(mm)"] = list[7];
                                row["d_rms(mm)"] = list[8];
                                row["d_p-p(mm)"] = list[9];
                                dt.Rows.Add(row);
                                list.Clear();
                            }

                            if (dt.Rows.Count < 1)
                                continue;
                            listTableBy6256.Add(dt);
                            #endregion
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            #region
                            // QUANOFEN3401 builds columns from its header the same way VIB 1/3-LOG
                            // does, except for how units are chosen.
                            int separatorIndex = 0;

                            DataTable dt = new DataTable();
                            dt.TableName = tableName;

                            for (int j = 0; j < content.Length; j++)
                            {
                                if (content[j].Contains("No."))
                                {
                                    separatorIndex = j + 1;
                                    string s = string.Empty;
                                    List<string> clomList = content[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                    foreach (string item in clomList)
                                    {
                                        string columName = item;
                                        if (columName.Contains("Ch."))
                                        {
                                            s = item; continue;
                                        }
                                        else
                                        {
                                            if (!columName.Contains("No."))
                                            {
                                                // The unit follows the first letter of the name,
                                                // case-insensitive: a gives (m/s^2), v gives (mm/s),
                                                // d gives (mm). A name starting with any other
                                                // letter gets neither channel suffix nor unit, and
                                                // No. is kept as is.
                                                if (columName.First().ToString().ToLower() == "a")
                                                {
                                                    columName = columName + "_" + s + "(m/s^2)";
                                                }
                                                else if (columName.First().ToString().ToLower() == "v")
                                                {
                                                    columName = columName + "_" + s + "(mm/s)";
                                                }
                                                else if (columName.First().ToString().ToLower() == "d")
                                                {
                                                    columName = columName + "_" + s + "(mm)";
                                                }
                                            }
                                            dt.Columns.Add(columName, typeof(string));
                                        }
                                    }
                                    break;
                                }
                            }

                            for (int m = separatorIndex; m < content.Length; m++)
                            {
                                if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                                {
                                    continue;
                                }

                                //拆分内容
                                foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    if (string.IsNullOrEmpty(item))
                                        continue;
                                    list.Add(item);
                                }
                                if (list.Count >= dt.Columns.Count)
                                {
                                    DataRow row1 = dt.NewRow();
                                    for (int n = 0; n < dt.Columns.Count; n++)
                                    {
                                        row1[dt.Columns[n]] = list[n];
                                    }
                                    dt.Rows.Add(row1);
                                }
                                list.Clear();
                            }

                            // An empty table ends the block without a kind node in both device
                            // branches. Any other model skips both branches and still gets a kind
                            // node with no table.
                            if (dt.Rows.Count < 1)
                                continue;
                            listTableBy6256.Add(dt);
                            #endregion
                        }

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "VIB.-LOG";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "Hand-trans.") //#############################Hand-trans.数据的处理
                    {
                        DataTable dt = handtrans_Table.Copy();
                        dt.TableName = tableName;
                        // QUANOFEN6256 reads content[6] to content[8]. Each line splits at "^2"
                        // into a value in m/s and a value in dB, with the unit text removed.
                        // "Vwheq=1.2m/s^2 VLwheq=121.6dB" gives "Vwheq=1.2m/s" and "
                        // VLwheq=121.6dB", hence 1.2 and 121.6.
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                        {
                            DataRow row = dt.NewRow();
                            row["VwheqT(m/s^2)"] = content[6].Split(new string[] { "^2" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1].Replace("m/s", "");
                            row["VLwheqT(dB)"] = content[6].Split(new string[] { "^2" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1].Replace("dB", "");
                            row["Vwheq4h(m/s^2)"] = content[7].Split(new string[] { "^2" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1].Replace("m/s", "");
                            row["VLwheq4h(dB)"] = content[7].Split(new string[] { "^2" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1].Replace("dB", "");
                            row["Vwheq8h(m/s^2)"] = content[8].Split(new string[] { "^2" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1].Replace("m/s", "");
                            row["VLwheq8h(dB)"] = content[8].Split(new string[] { "^2" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1].Replace("dB", "");
                            dt.Rows.Add(row);
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            // QUANOFEN3401 opens a row at each Channel or axis line, labelled with
                            // that line minus "data". Each later "wheq" line is split at "^2": the
                            // first part's name gets (m/s^2) and any later part's name gets (dB),
                            // with both unit texts removed from the value.
                            DataRow row = null;
                            for (int m = 6; m < content.Length; m++)
                            {
                                if (content[m].Contains("Channel") || content[m].Contains("axis"))
                                {
                                    if (row != null)
                                    {
                                        dt.Rows.Add(row);
                                    }
                                    row = dt.NewRow();
                                    row["Channel"] = content[m].Replace("data", "").Trim();
                                }
                                else if (content[m].Contains("wheq"))
                                {
                                    string[] cs = content[m].Split(new string[] { "^2" }, StringSplitOptions.RemoveEmptyEntries);
                                    for (int n = 0; n < cs.Length; n++)
                                    {
                                        string[] vs = cs[n].Split('=');
                                        row[vs[0].Trim() + (n == 0 ? "(m/s^2)" : "(dB)")] = vs[1].Replace("m/s", "").Replace("dB", "");
                                    }
                                }
                            }
                            if (row != null)
                                dt.Rows.Add(row);
                        }
                        // Unlike most kinds, the table and the kind node are added even when no
                        // row was parsed.
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "Hand-trans.";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "Hand-LOG") //#############################Hand-LOG数据的处理
                    {
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("No."))
                            {
                                separatorIndex = j + 1;
                                string s = string.Empty;
                                List<string> clomList = content[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                foreach (string item in clomList)
                                {
                                    // For QUANOFEN6256, every header token, No. included, gets the
                                    // (m/s^2) suffix. For QUANOFEN3401, Ch. tokens set a channel
                                    // suffix as in VIB 1/3-LOG. Any other model adds no columns.
                                    if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                                    {
                                        dt.Columns.Add(item + "(m/s^2)", typeof(string));
                                    }
                                    else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                                    {
                                        string columName = item;
                                        if (columName.Contains("Ch."))
                                        {
                                            s = item; continue;
                                        }
                                        else
                                        {
                                            if (!columName.Contains("No."))
                                            {
                                                columName = columName + "_" + s + "(m/s^2)";
                                            }
                                            dt.Columns.Add(columName, typeof(string));
                                        }
                                    }
                                }
                                break;
                            }
                        }

                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            // Rows are filled by position from lines with at least as many tokens
                            // as columns. list is cleared after each line.
                            if (list.Count >= dt.Columns.Count)
                            {
                                DataRow row1 = dt.NewRow();
                                for (int n = 0; n < dt.Columns.Count; n++)
                                {
                                    row1[dt.Columns[n]] = list[n];
                                }
                                dt.Rows.Add(row1);
                            }
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "Hand-LOG";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "VIB FFT-INI") //#############################VIB FFT-INI数据的处理
                    {
                        // The ID is reserved before parsing, as for VIB 1/3 OCT, so channel nodes
                        // can point to the kind node that is added last.
                        int ijk1 = ij++;
                        string iijk = ijk1.ToString();

                        DataTable dt = vibfftini_Table.Copy();
                        dt.TableName = tableName;

                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                        {
                            #region                   
                            // QUANOFEN6256 starts data after the first line containing Freq, or at
                            // content[8] if there is none.
                            int separatorIndex = 8;
                            for (int j = 0; j < content.Length; j++)
                            {
                                if (content[j].Contains("Freq"))
                                {
                                    separatorIndex = j + 1;
                                    break;
                                }
                            }
                            for (int m = separatorIndex; m < content.Length; m++)
                            {
                                if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�"))
                                {
                                    continue;
                                }

                                //拆分内容
                                foreach (string item in content[m].Split(new char[] { ' ' }))
                                {
                                    if (string.IsNullOrEmpty(item))
                                        continue;
                                    list.Add(item);
                                }
                                // A row needs four tokens: frequency, max, min and eqT. list is
                                // cleared only when a row is made, so a shorter line's tokens
                                // combine with the next line's, and tokens past the fourth are
                                // dropped.
                                if (list.Count >= 4)
                                {
                                    DataRow row1 = dt.NewRow();
                                    row1["Freq.(Hz)"] = list[0];
                                    row1["VMax(m/s^2)"] = list[1];
                                    row1["VMin(m/s^2)"] = list[2];
                                    row1["VeqT(m/s^2)"] = list[3];
                                    dt.Rows.Add(row1);
                                    list.Clear();
                                }
                            }

                            if (dt.Rows.Count < 1)
                                continue;
                            listTableBy6256.Add(dt);
                            #endregion
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            #region
                            DataTable dt2 = null;
                            string channel = string.Empty;
                            int indexl = 0;
                            // QUANOFEN3401 starts scanning at the first Channel or axis line.
                            // Header lines containing Freq.(Hz) are skipped inside the loop.
                            for (int j = 0; j < content.Length; j++)
                            {
                                if (content[j].Contains("Channel") || content[j].Contains("axis"))
                                {
                                    indexl = j;
                                    break;
                                }
                            }
                            for (int m = indexl; m < content.Length; m++)
                            {
                                if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || content[m].Contains("Freq.(Hz)"))
                                {
                                    continue;
                                }

                                if (content[m].Contains("Channel") || content[m].Contains("axis"))
                                {
                                    if (dt2 != null && dt2.Rows.Count > 0)
                                    {
                                        listTableBy6256.Add(dt2);
                                    }
                                    dt2 = dt.Copy();
                                    channel = content[m].Replace("data", "").Trim();
                                    dt2.Namespace = channel;

                                    #region
                                    // If a table with this tableName and channel label is already
                                    // stored, scanning of the block stops. The fresh empty dt2 is
                                    // never stored, and no second node is added for that channel.
                                    if (listTableBy6256.Count(c => c.TableName == tableName && c.Namespace == channel) > 0)
                                    {
                                        break;
                                    }
                                    #endregion

                                    //给节点树添加数据
                                    DataRow row1 = treeDataTable.NewRow();
                                    row1["ID"] = (ijkl++).ToString();
                                    row1["TreeName"] = channel;
                                    // Channel nodes take IDs from ijkl and point to the kind ID
                                    // reserved at the start.
                                    row1["ParentId"] = iijk;
                                    row1["ParenName"] = "VIB FFT-INI";
                                    treeDataTable.Rows.Add(row1);
                                }

                                //拆分内容
                                foreach (string item in content[m].Split(new char[] { ' ' }))
                                {
                                    if (string.IsNullOrEmpty(item))
                                        continue;
                                    list.Add(item);
                                }

                                // Only lines with exactly four tokens become rows here, unlike the
                                // at-least-four rule for QUANOFEN6256. list is cleared after every
                                // line, so nothing carries over.
                                if (list.Count == 4)
                                {
                                    DataRow row1 = dt2.NewRow();
                                    row1["Freq.(Hz)"] = list[0];
                                    row1["VMax(m/s^2)"] = list[1];
                                    row1["VMin(m/s^2)"] = list[2];
                                    row1["VeqT(m/s^2)"] = list[3];
                                    dt2.Rows.Add(row1);
                                }
                                list.Clear();
                            }
                            // Stores the last channel's table. Earlier channels were stored when
                            // the next channel line appeared.
                            if (dt2.Rows.Count > 0)
                            {
                                listTableBy6256.Add(dt2);
                            }
                            #endregion
                        }

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = iijk;
                        row2["TreeName"] = "VIB FFT-INI";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "OVERALL-INT") //#############################OVERALL-INT数据的处理
                    {
                        // One row is read from content[7] to content[15]. Each line carries three
                        // "name=value" pairs.
                        DataTable dt = overallini_Table.Copy();
                        dt.TableName = tableName;
                        DataRow row = dt.NewRow();

                        // Split('=') on "LAFmax=70.1 LCFmax=75.2 LZFmax=80.3" gives "LAFmax",
                        // "70.1 LCFmax", "75.2 LZFmax" and "80.3". The first two values are cut at
                        // the first 'L', where the next name begins, and the last is only trimmed.
                        row["LAFmax(dB)"] = content[7].Split('=')[1].Split('L')[0].Trim();
                        row["LCFmax(dB)"] = content[7].Split('=')[2].Split('L')[0].Trim();
                        row["LZFmax(dB)"] = content[7].Split('=')[3].Trim();

                        row["LASmax(dB)"] = content[8].Split('=')[1].Split('L')[0].Trim();
                        row["LCSmax(dB)"] = content[8].Split('=')[2].Split('L')[0].Trim();
                        row["LZSmax(dB)"] = content[8].Split('=')[3].Trim();

                        row["LAImax(dB)"] = content[9].Split('=')[1].Split('L')[0].Trim();
                        row["LCImax(dB)"] = content[9].Split('=')[2].Split('L')[0].Trim();
                        row["LZImax(dB)"] = content[9].Split('=')[3].Trim();

                        row["LAFmin(dB)"] = content[10].Split('=')[1].Split('L')[0].Trim();
                        row["LCFmin(dB)"] = content[10].Split('=')[2].Split('L')[0].Trim();
                        row["LZFmin(dB)"] = content[10].Split('=')[3].Trim();

                        row["LASmin(dB)"] = content[11].Split('=')[1].Split('L')[0].Trim();
                        row["LCSmin(dB)"] = content[11].Split('=')[2].Split('L')[0].Trim();
                        row["LZSmin(dB)"] = content[11].Split('=')[3].Trim();

                        row["LAImin(dB)"] = content[12].Split('=')[1].Split('L')[0].Trim();
                        row["LCImin(dB)"] = content[12].Split('=')[2].Split('L')[0].Trim();
                        row["LZImin(dB)"] = content[12].Split('=')[3].Trim();

                        row["LAeqT(dB)"] = content[13].Split('=')[1].Split('L')[0].Trim();
                        row["LCeqT(dB)"] = content[13].Split('=')[2].Split('L')[0].Trim();
                        row["LZeqT(dB)"] = content[13].Split('=')[3].Trim();

                        row["LApeak(dB)"] = content[14].Split('=')[1].Split('L')[0].Trim();
                        row["LCpeak(dB)"] = content[14].Split('=')[2].Split('L')[0].Trim();
                        row["LZpeak(dB)"] = content[14].Split('=')[3].Trim();

                        row["LAE(dB)"] = content[15].Split('=')[1].Split('L')[0].Trim();
                        // Here the second value is cut at 'S' instead of 'L', since the third name
                        // on this line is taken to begin with S.
                        row["LC-A(dB)"] = content[15].Split('=')[2].Split('S')[0].Trim();
                        row["SEL(dB)"] = content[15].Split('=')[3].Trim();

                        dt.Rows.Add(row);
                        // There is no empty check: once the row is filled without error, the table
                        // and its kind node are always added.
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "OVERALL-INT";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "1/1 OCT-INT") //#############################1/1 OCT-INT数据的处理
                    {
                        DataTable dt = int11oct_Table.Copy();
                        dt.TableName = tableName;

                        // Data starts after the first line containing LFmax, or at content[7] if
                        // there is none.
                        int separatorIndex = 7;
                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("LFmax"))
                            {
                                separatorIndex = j + 1;
                                break;
                            }
                        }
                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�"))
                            {
                                continue;
                            }

                            //拆分内容
                            string[] s = content[m].Split(' ');
                            foreach (string item in s)
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }

                            // Six tokens make a row, and a shorter line's tokens carry over into
                            // the next line. Any value containing '-', a negative number included,
                            // is stored as "0". The sixth value also has "dB" removed.
                            if (list.Count < 6)
                                continue;

                            DataRow row = dt.NewRow();
                            row["ID"] = list[0];
                            row["LFmax(dB)"] = list[1].Contains("-") ? "0" : list[1];
                            row["LFmin(dB)"] = list[2].Contains("-") ? "0" : list[2];
                            row["LSmax(dB)"] = list[3].Contains("-") ? "0" : list[3];
                            row["LSmin(dB)"] = list[4].Contains("-") ? "0" : list[4];
                            row["LeqT(dB)"] = list[5].Contains("-") ? "0" : list[5].Replace("dB", "");
                            dt.Rows.Add(row);
                            list.Clear();

                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "1/1 OCT-INT";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "1/3 OCT-INT")
                    {
                        DataTable dt = int13oct_Table.Copy();
                        dt.TableName = tableName;

                        // Same layout and row rules as 1/1 OCT-INT.
                        int separatorIndex = 7;
                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("LFmax"))
                            {
                                separatorIndex = j + 1;
                                break;
                            }
                        }
                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�"))
                            {
                                continue;
                            }

                            //拆分内容
                            string[] s = content[m].Split(' ');
                            foreach (string item in s)
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }

                            // Unlike 1/1 OCT-INT, values are kept as read, including ones
                            // containing '-'.
                            if (list.Count < 6)
                                continue;

                            DataRow row = dt.NewRow();
                            row["ID"] = list[0];
                            row["LFmax(dB)"] = list[1];
                            row["LFmin(dB)"] = list[2];
                            row["LSmax(dB)"] = list[3];
                            row["LSmin(dB)"] = list[4];
                            row["LeqT(dB)"] = list[5].Replace("dB", "");
                            dt.Rows.Add(row);
                            list.Clear();

                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "1/3 OCT-INT";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "SPL FFT-INI") //#############################SPL FFT-INI数据的处理
                    {
                        DataTable dt = intsplfft_Table.Copy();
                        dt.TableName = tableName;

                        // Data starts after the first line containing Freq, or at content[8] if
                        // there is none.
                        int separatorIndex = 8;
                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("Freq"))
                            {
                                separatorIndex = j + 1;
                                break;
                            }
                        }
                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�"))
                            {
                                continue;
                            }

                            //拆分内容
                            string[] s = content[m].Split(' ');
                            foreach (string item in s)
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }

                            // Four tokens make a row: frequency, max, min and LeqT with "dB"
                            // removed. A shorter line's tokens carry over into the next line.
                            if (list.Count < 4)
                                continue;

                            DataRow row = dt.NewRow();
                            row["Freq.(Hz)"] = list[0];
                            row["LMax(dB)"] = list[1];
                            row["LMin(dB)"] = list[2];
                            row["LeqT(dB)"] = list[3].Replace("dB", "");
                            dt.Rows.Add(row);
                            list.Clear();

                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "SPL FFT-INI";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "DOSIMETER") //#############################DOSIMETER数据的处理
                    {
                        // One row is read from fixed lines. content[8] to content[11] each hold
                        // two "name=value dB" pairs split on "dB", and content[12] holds DOSE and
                        // E split on "%".
                        DataTable dt = dosimeter_Table.Copy();
                        dt.TableName = tableName;
                        DataRow row = dt.NewRow();
                        row["LASmax(dB)"] = content[8].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                        row["TWA(dB)"] = content[8].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];
                        row["LEX8h(dB)"] = content[9].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                        // Any 'd' characters left in this second value are removed.
                        row["LCpeak(dB)"] = content[9].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1].Replace("d", "");
                        row["LZpeak(dB)"] = content[10].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                        row["LASmin(dB)"] = content[10].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1].Replace("d", "");
                        row["LAeqT(dB)"] = content[11].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                        row["LAVG(dB)"] = content[11].Split(new string[] { "dB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1];
                        row["DOSE(%)"] = content[12].Split(new string[] { "%" }, StringSplitOptions.RemoveEmptyEntries)[0].Split('=')[1];
                        // The E value is cut at its first 'P', dropping the unit text after the
                        // number.
                        row["E(Pa^2h)"] = content[12].Split(new string[] { "%" }, StringSplitOptions.RemoveEmptyEntries)[1].Split('=')[1].Split('P')[0].Trim();

                        dt.Rows.Add(row);
                        // Added without an empty check, as for OVERALL-INT.
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "DOSIMETER";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "1/3 OCT-LOG") //#############################1/3 OCT-LOG数据的处理
                    {
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("No."))
                            {
                                separatorIndex = j + 1;
                                List<string> clomList = content[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                // "(F)" tokens are skipped. Every other token except No. and
                                // Wind(m/s) gets a (dB) suffix, so "No. A (F) Wind(m/s)" gives
                                // No., A(dB) and Wind(m/s).
                                foreach (string item in clomList)
                                {
                                    string columName = item;
                                    if (columName == "(F)")
                                    {
                                        continue;
                                    }
                                    if (columName != "No." && columName != "(F)" && columName != "Wind(m/s)")
                                    {
                                        columName = columName + "(dB)";
                                    }
                                    dt.Columns.Add(columName, typeof(string));
                                }
                                break;
                            }
                        }

                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            // Rows are filled by position from lines with at least as many tokens
                            // as columns, and list is cleared after each line.
                            if (list.Count >= dt.Columns.Count)
                            {
                                DataRow row1 = dt.NewRow();
                                for (int n = 0; n < dt.Columns.Count; n++)
                                {
                                    row1[dt.Columns[n]] = list[n];
                                }
                                dt.Rows.Add(row1);
                            }
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "1/3 OCT-LOG";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "1/1 OCT-LOG") //#############################1/1 OCT-LOG数据的处理
                    {
                        // Parsed exactly like 1/3 OCT-LOG; only the node label differs.
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("No."))
                            {
                                separatorIndex = j + 1;
                                List<string> clomList = content[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                foreach (string item in clomList)
                                {
                                    string columName = item;
                                    if (columName == "(F)")
                                    {
                                        continue;
                                    }
                                    if (columName != "No." && columName != "(F)" && columName != "Wind(m/s)")
                                    {
                                        columName = columName + "(dB)";
                                    }
                                    dt.Columns.Add(columName, typeof(string));
                                }
                                break;
                            }
                        }

                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            if (list.Count >= dt.Columns.Count)
                            {
                                DataRow row1 = dt.NewRow();
                                for (int n = 0; n < dt.Columns.Count; n++)
                                {
                                    row1[dt.Columns[n]] = list[n];
                                }
                                dt.Rows.Add(row1);
                            }
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "1/1 OCT-LOG";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "ALL-LOG_SLM") //#############################ALL-LOG_SLM数据的处理
                    {
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("No."))
                            {
                                separatorIndex = j + 1;
                                // Commas are removed from the header before splitting, and no
                                // token is skipped. No. and Wind(m/s) keep their names, and all
                                // other tokens get (dB).
                                List<string> clomList = content[j].Replace(",", "").Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                foreach (string item in clomList)
                                {
                                    string columName = item;
                                    if (columName != "No." && columName != "Wind(m/s)")
                                    {
                                        columName = columName + "(dB)";
                                    }
                                    dt.Columns.Add(columName, typeof(string));
                                }
                                break;
                            }
                        }

                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            if (list.Count >= dt.Columns.Count)
                            {
                                DataRow row1 = dt.NewRow();
                                for (int n = 0; n < dt.Columns.Count; n++)
                                {
                                    row1[dt.Columns[n]] = list[n];
                                }
                                dt.Rows.Add(row1);
                            }
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "ALL-LOG_SLM";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "Burst Vib.") //#############################Burst Vib.数据的处理
                    {
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            // The header is the first line containing Radial. Its tokens follow a
                            // leading No column.
                            if (content[j].Contains("Radial"))
                            {
                                separatorIndex = j + 1;

                                List<string> clomList = content[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                dt.Columns.Add("No", typeof(string));
                                foreach (string item in clomList)
                                {
                                    dt.Columns.Add(item, typeof(string));
                                }
                                break;
                            }
                        }

                        // Exactly the two lines after the header are read as rows, whatever
                        // follows them.
                        for (int m = separatorIndex; m < separatorIndex + 2; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            // Each row fills as many columns as its line has tokens, from the
                            // left, so a short line leaves trailing columns empty. A block with
                            // fewer than two lines after the header throws on content[m] and is
                            // dropped.
                            DataRow row1 = dt.NewRow();
                            for (int n = 0; n < list.Count; n++)
                            {
                                row1[dt.Columns[n]] = list[n];
                            }
                            dt.Rows.Add(row1);
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "Burst Vib.";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                    else if (content1 == "LOW 1/3-LOG") //#############################LOW 1/3-LOG数据的处理
                    {
                        int separatorIndex = 0;

                        DataTable dt = new DataTable();
                        dt.TableName = tableName;

                        for (int j = 0; j < content.Length; j++)
                        {
                            if (content[j].Contains("No."))
                            {
                                separatorIndex = j + 1;
                                List<string> clomList = content[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                foreach (string item in clomList)
                                {
                                    string columName = item;
                                    // Vwuser tokens are dropped. Any token not containing "No"
                                    // gets (dB). The test is a substring check, so any name
                                    // containing "No" keeps its bare name.
                                    if (columName.Contains("Vwuser"))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        if (!columName.Contains("No"))
                                        {
                                            columName += "(dB)";
                                        }
                                    }
                                    dt.Columns.Add(columName, typeof(string));
                                }
                                break;
                            }
                        }

                        for (int m = separatorIndex; m < content.Length; m++)
                        {
                            if (System.Text.Encoding.Default.GetBytes(content[m]).Min() == 255 || content[m].Contains("�") || string.IsNullOrEmpty(content[m]))
                            {
                                continue;
                            }

                            //拆分内容
                            foreach (string item in content[m].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (string.IsNullOrEmpty(item))
                                    continue;
                                list.Add(item);
                            }
                            if (list.Count >= dt.Columns.Count)
                            {
                                DataRow row1 = dt.NewRow();
                                for (int n = 0; n < dt.Columns.Count; n++)
                                {
                                    row1[dt.Columns[n]] = list[n];
                                }
                                dt.Rows.Add(row1);
                            }
                            list.Clear();
                        }

                        if (dt.Rows.Count < 1)
                            continue;
                        listTableBy6256.Add(dt);

                        //给节点树添加数据
                        DataRow row2 = treeDataTable.NewRow();
                        row2["ID"] = (ij++).ToString();
                        row2["TreeName"] = "LOW 1/3-LOG";
                        row2["ParentId"] = ijk.ToString();
                        row2["ParenName"] = content[1];
                        treeDataTable.Rows.Add(row2);
                    }
                }
                catch (Exception)
                {
                }
            }

            // The last Stat.-24H run has no following Stat.-24H01 to flush it, so it is stored
            // here. Clearing the rows leaves the shared table empty for the next call. When no run
            // occurred, nothing is stored.
            if (star24hour_Table.Rows.Count > 0)//如果存在未处理的statistics24h数据
            {
                DataTable dtt = star24hour_Table.Copy();
                listTableBy6256.Add(dtt);
                // The merged raw text uses the same "group|Stat.-24H" key as the copied table's
                // TableName.
                dic6256Content.Add(star24hour_TableName + "|" + "Stat.-24H", star24hourstr.ToString());
                star24hourstr.Clear();
                star24hour_TableName = string.Empty;
                star24hour_Table.Rows.Clear();
            }
        }
    }
}
