/*
 * Builds the navigation tree and the list of selectable fields for the data-management form,
 * choosing what to show from the device model and from which button's name is stored in
 * OnExecuteBtn. CreateTreeListDataTable and CreateTreeListDataTableBy3301 return a flat DataTable
 * whose ID and ParentId columns describe a tree: a root node, one node per run, and under each run
 * one node per data category that holds at least one non-null value. Both also store the category
 * names found for each run in that model's listTreeType. BindCheckedComBoBoxData then fills the
 * checked list fmShowField with the field names for a selected category. The names come from fixed
 * lists, from selectTable's columns, from selectModel, or from the first entry of selectDicModel.
 * All inputs except the tree-type argument are read from form state rather than passed in.
 */
using BriraZo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// 绑定选择框数据
        /// </summary>
        private void BindCheckedComBoBoxData(string selectTreeType)
        {
            // Clearing first keeps repeated calls for different tree nodes from piling up items.
            // Every Add below passes true, so each field starts out checked.
            fmShowField.Properties.Items.Clear();
            // DeviceModel is compared as a string against enum names. A model that matches none of
            // the branches leaves the list empty.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // For these two models the field names come from selectTable's columns rather than
                // from fixed lists, and selectTreeType is ignored. Columns named here are left out
                // of the selectable fields.
                List<string> headers = new List<string> { "No", "No.", "ID", "Freq.(Hz)", "OrderNum", "Channel" };
                foreach (var columns in selectTable.Columns)
                {
                    // The header check needs an exact match, but the "Statistics" check is a
                    // substring test. So a column such as "Statistics_L10" is skipped too.
                    if (headers.Contains(columns.ToString()) || columns.ToString().Contains("Statistics"))
                    {
                        continue;
                    }
                    else
                    {
                        fmShowField.Properties.Items.Add(columns.ToString(), true);
                    }
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
            {
                // Only the read-data and time-course buttons produce items in this branch. With
                // any other button stored in OnExecuteBtn, the list stays empty.
                if (OnExecuteBtn == btnReadData.Name)
                {
                    // Each tree-type string must equal a TreeName written by
                    // CreateTreeListDataTable, or no branch matches and the list stays empty.
                    // "机械振动" nodes are only created for QUANOFEN3001 and QUANOFEN3002 runs.
                    if (selectTreeType == "机械振动")
                    {
                        var listMechanical = new List<string>();
                        // These are fixed names for the mechanical-vibration category. They do not
                        // depend on which values the selected run actually holds.
                        listMechanical = new List<string> { "a_peak", "a_rms", "a_P-P", "v_peak", "v_rms", "v_P-P", "d_peak", "d_rms", "d_P-P", "a_max", "v_max", "d_max", "a_min", "v_min", "d_min", "VLaT", "VLa_max", "VLa_min" };
                        foreach (var item in listMechanical)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "手传振动")
                    {
                        var listHerewith = new List<string> { "awh4h", "VLwhT", "VLwh_max", "VLwh_min" };
                        foreach (var item in listHerewith)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "1/3OCT分析" || selectTreeType == "1/1OCT分析")
                    {
                        // Octave fields are not fixed here. They come from
                        // selectModel.listCombinationField, so they can follow the bands that run
                        // holds, and the tree labels the node 1/1 or 1/3 by its HZCount. A null
                        // list adds nothing.
                        if (selectModel.listCombinationField != null)
                        {
                            foreach (var item in selectModel.listCombinationField)
                            {
                                fmShowField.Properties.Items.Add(item, true);
                            }
                        }
                    }
                    else if (selectTreeType == "总值")
                    {
                        // The 2001 and 3301 branches use the same overall-level names. The names
                        // cover Z, C and A weightings for the peak, Leq, max/min and SEL values.
                        var listTotal = new List<string> { "Lpeak(dBZ)", "Lpeak(dBC)", "Lpeak(dBA)", "LZeqT", "LCeqT", "LAeqT", "LZFmax"
                            , "LCFmax", "LAFmax", "LZSmax", "LCSmax", "LASmax", "LZImax", "LCImax", "LAImax", "LCFmin", "LAFmin", "LZFmin", "LZSmin", "LCSmin"
                            , "LASmin", "LZImin", "LCImin", "LAImin", "SEL(dBZ)", "SEL(dBC)", "SEL(dBA)" };
                        foreach (var item in listTotal)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "声暴露")
                    {
                        // Most names come in _0/_1 pairs, which matches the paired fields tested
                        // for the "声暴露" node in CreateTreeListDataTable. Kurtosis has a single
                        // entry.
                        var listDischarge = new List<string> { "Epa2h_0", "Epa2h_1", "Lex8h_0", "Lex8h_1", "Criterion_0", "Criterion_1", "Threshold_0", "Threshold_1"
                                                     , "Exchange_0", "Exchange_1", "LAVG_0", "LAVG_1", "TWA_0", "TWA_1", "DOSE_0", "DOSE_1", "LEX8h_0", "LEX8h_1", "Kurtosis" };
                        foreach (var item in listDischarge)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "统计结果")
                    {
                        var listStatistical = new List<string> { "L05_0", "L05_1", "L10_0", "L10_1", "L50_0", "L50_1", "L90_0", "L90_1", "L95_0", "L95_1", "SD_0", "SD_1" };
                        foreach (var item in listStatistical)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "24小时统计")
                    {
                        // listAllDayField is enumerated without a null check. It must therefore be
                        // non-null whenever a "24小时统计" node can be selected, which happens for
                        // runs whose RunMdoel is "24H,hourly".
                        foreach (var item in selectModel.listAllDayField)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                }
                else if (OnExecuteBtn == btnTimeCourse.Name)
                {
                    // Takes the first entry of selectDicModel, then the first element of its
                    // Value, and uses that element's keys as field names. The loop starts at 1, so
                    // the first key is never offered. For example, keys [k0, k1, k2] add only k1
                    // and k2. An empty selectDicModel is not handled here.
                    var listActivity = selectDicModel.FirstOrDefault().Value.FirstOrDefault().Select(c => c.Key).ToList();
                    for (int i = 1; i < listActivity.Count; i++)
                    {
                        fmShowField.Properties.Items.Add(listActivity[i], true);
                    }
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // QUANOFEN3301 has no mechanical-vibration, octave or 24-hour cases. Those tree
                // types produce an empty list for this model.
                if (OnExecuteBtn == btnReadData.Name)
                {
                    if (selectTreeType == "手传振动")
                    {
                        // Each hand-arm quantity appears once per X, Y, Z and T suffix, giving 20
                        // names. The tree shows this node only when ArmsTX is non-null.
                        var listHerewith = new List<string> {"ArmsT_X" ,"VLaT_X" ,"A_peak_X" ,"Awh4h_X" ,"VLwhT_X"
                                                            ,"ArmsT_Y" ,"VLaT_Y" ,"A_peak_Y" ,"Awh4h_Y" ,"VLwhT_Y"
                                                            ,"ArmsT_Z" ,"VLaT_Z" ,"A_peak_Z" ,"Awh4h_Z" ,"VLwhT_Z"
                                                            ,"ArmsT_T" ,"VLaT_T" ,"A_peak_T" ,"Awh4h_T" ,"VLwhT_T" };
                        foreach (var item in listHerewith)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "总值")
                    {
                        var listTotal = new List<string> { "Lpeak(dBZ)", "Lpeak(dBC)", "Lpeak(dBA)", "LZeqT", "LCeqT", "LAeqT", "LZFmax"
                            , "LCFmax", "LAFmax", "LZSmax", "LCSmax", "LASmax", "LZImax", "LCImax", "LAImax", "LCFmin", "LAFmin", "LZFmin", "LZSmin", "LCSmin"
                            , "LASmin", "LZImin", "LCImin", "LAImin", "SEL(dBZ)", "SEL(dBC)", "SEL(dBA)" };
                        foreach (var item in listTotal)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "声暴露")
                    {
                        // Unlike the 2001 list, these names carry no _0/_1 suffix. This matches
                        // CreateTreeListDataTableBy3301 testing only the _0 fields.
                        var listDischarge = new List<string> { "Epa2h" , "Lex8h" , "Criterion" , "Threshold" , "Exchange"
                                                           , "LAVG" , "TWA" , "DOSE" , "Kurtosis" ,"LEX8h" };
                        foreach (var item in listDischarge)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                    else if (selectTreeType == "统计结果")
                    {
                        // These are single-channel statistical names, six in total.
                        var listStatistical = new List<string> { "L05", "L10", "L50", "L90", "L95", "SD" };
                        foreach (var item in listStatistical)
                        {
                            fmShowField.Properties.Items.Add(item, true);
                        }
                    }
                }
                else if (OnExecuteBtn == btnTimeCourse.Name)
                {
                    // Time-course fields are read the same way as in the 2001/3001/3002 branch.
                    // The first key is skipped and the rest are added checked.
                    var listActivity = selectDicModel.FirstOrDefault().Value.FirstOrDefault().Select(c => c.Key).ToList();
                    for (int i = 1; i < listActivity.Count; i++)
                    {
                        fmShowField.Properties.Items.Add(listActivity[i], true);
                    }
                }
            }
        }

        /// <summary>
        /// Datatable造结构（QUANOFEN2001）
        /// </summary>
        /// <returns></returns>
        private DataTable CreateTreeListDataTable()
        {
            // Category nodes take IDs from 1000 upward and run nodes from 10001 upward. Neither
            // counter resets between runs, so every ID in the table is unique while fewer than
            // 9001 category nodes are created. For example, run A becomes 10001 with categories
            // 1000 and 1001, then run B becomes 10002 with its first category at 1002.
            int FistSecondId = 1000;
            int SecondId = 10000;
            DataTable dtTable = new DataTable();
            // All four columns hold strings. A ParentId of "0" marks a top-level node, and
            // ParenName holds the parent's display text rather than its ID.
            dtTable.Columns.Add("ID", typeof(string));
            dtTable.Columns.Add("TreeName", typeof(string));
            dtTable.Columns.Add("ParentId", typeof(string));
            dtTable.Columns.Add("ParenName", typeof(string));
            // Only one branch fills rows. For a button name not handled here, the table comes back
            // with its columns and no rows.
            if (OnExecuteBtn == btnReadData.Name)
            {
                //测量结果
                DataRow fatherdr = dtTable.NewRow();
                fatherdr["ID"] = "1";
                fatherdr["TreeName"] = "测量结果";
                fatherdr["ParentId"] = "0";
                fatherdr["ParenName"] = "0";
                dtTable.Rows.Add(fatherdr);
                // Runs are visited in the default sort order of their Run values. That order sets
                // both the node order and the run IDs assigned below.
                foreach (var item in listModel.OrderBy(c => c.Run))
                {
                    // listTree collects this run's category names in the order their nodes are
                    // added. It is stored on the model once all checks are done.
                    var listTree = new List<string>();
                    DataRow childrendr = dtTable.NewRow();
                    // The pre-increment makes the first run 10001. It also leaves SecondId holding
                    // the current run's ID, which the category rows below use as their ParentId.
                    childrendr["ID"] = (++SecondId).ToString();
                    childrendr["TreeName"] = item.Run;
                    childrendr["ParentId"] = "1";
                    childrendr["ParenName"] = "测量结果";
                    dtTable.Rows.Add(childrendr);
                    //QUANOFEN2001
                    if (item.DeviceType == DeviceModelType.QUANOFEN2001.ToString())
                    {
                        //总值
                        if (item.LpeakdBA == null && item.LpeakdBC == null && item.LpeakdBZ == null && item.LZeqT == null && item.LCeqT == null && item.LAeqT == null && item.LZFmax == null
                            && item.LCFmax == null && item.LAFmax == null && item.LZSmax == null && item.LCSmax == null && item.LASmax == null && item.LZImax == null && item.LCImax == null && item.LAImax == null
                            && item.LCFmin == null && item.LAFmin == null && item.LZFmin == null && item.LZSmin == null && item.LCSmin == null && item.LASmin == null && item.LZImin == null && item.LCImin == null
                            && item.LAImin == null && item.SELdBZ == null && item.SELdBC == null && item.SELdBA == null)
                        {
                            //无总值数据
                        }
                        else
                        {
                            DataRow fist = dtTable.NewRow();
                            // The post-increment gives the first category in the table ID 1000.
                            // The counter then moves on for the next category of any run.
                            fist["ID"] = (FistSecondId++).ToString();
                            fist["TreeName"] = "总值";
                            fist["ParentId"] = SecondId.ToString();
                            fist["ParenName"] = item.Run;
                            dtTable.Rows.Add(fist);

                            listTree.Add("总值");

                        }
                        //1/3倍频程/SPECTRUM
                        if (item.Khz16 == null && item.Khz12_5 == null && item.Khz10 == null && item.Khz8 == null && item.Khz6_3 == null && item.Khz5 == null && item.Khz4 == null
                            && item.Khz3_15 == null && item.Khz2_5 == null && item.Khz2 == null && item.Khz1_6 == null && item.Khz1_25 == null && item.Khz1 == null && item.Khz1_25 == null && item.Khz1 == null
                            && item.Hz800 == null && item.Hz630 == null && item.Hz500 == null && item.Hz400 == null && item.Hz315 == null && item.Hz250 == null && item.Hz200 == null && item.Hz160 == null
                            && item.Hz125 == null && item.Hz100 == null && item.Hz80 == null && item.Hz63 == null && item.Hz50 == null && item.Hz40 == null && item.Hz31_5 == null && item.Hz25 == null
                            && item.Hz20 == null && item.Hz16 == null && item.Hz12_5 == null && item.Hz10 == null && item.Hz8 == null && item.Hz6_3 == null && item.Hz5 == null && item.Hz4 == null)
                        {
                            //无
                        }
                        else
                        {
                            string TypeName = "1/3OCT分析";
                            // An HZCount of 11 or 9 labels the node "1/1OCT分析", and any other
                            // count keeps "1/3OCT分析". For example, HZCount 11 gives the 1/1 label
                            // and 33 gives the 1/3 label. BindCheckedComBoBoxData handles both
                            // labels with the same branch.
                            if (item.HZCount == 11 || item.HZCount == 9)
                            {
                                TypeName = "1/1OCT分析";
                            }
                            DataRow first = dtTable.NewRow();
                            first["ID"] = (FistSecondId++).ToString();
                            first["TreeName"] = TypeName;
                            first["ParentId"] = SecondId.ToString();
                            first["ParenName"] = item.Run;
                            dtTable.Rows.Add(first);

                            listTree.Add(TypeName);
                        }
                        //声暴露
                        if (item.Epa2h_0 == null && item.Epa2h_1 == null && item.Lex8h_0 == null && item.Lex8h_1 == null && item.Criterion_0 == null && item.Criterion_1 == null && item.Threshold_0 == null
                            && item.Threshold_1 == null && item.Exchange_0 == null && item.Exchange_1 == null && item.LAVG_0 == null && item.LAVG_1 == null && item.TWA_0 == null && item.TWA_1 == null
                            && item.DOSE_0 == null && item.DOSE_1 == null && item.Kurtosis == null && item.LEX8h_0 == null && item.LEX8h_1 == null)
                        {
                            //无暴露数据
                        }
                        else
                        {
                            DataRow first = dtTable.NewRow();
                            first["ID"] = (FistSecondId++).ToString();
                            first["TreeName"] = "声暴露";
                            first["ParentId"] = SecondId.ToString();
                            first["ParenName"] = item.Run;
                            dtTable.Rows.Add(first);

                            listTree.Add("声暴露");
                        }
                        //统计结果
                        if (item.L05_0 == null && item.L05_1 == null && item.L10_0 == null && item.L10_1 == null && item.L50_0 == null && item.L50_1 == null && item.L90_0 == null && item.L90_1 == null
                            && item.L95_0 == null && item.L95_1 == null && item.SD_0 == null && item.SD_1 == null)
                        {
                            //无统计操数据
                        }
                        else
                        {
                            DataRow first = dtTable.NewRow();
                            first["ID"] = (FistSecondId++).ToString();
                            first["TreeName"] = "统计结果";
                            first["ParentId"] = SecondId.ToString();
                            first["ParenName"] = item.Run;
                            dtTable.Rows.Add(first);

                            listTree.Add("统计结果");
                        }
                        //24小时统计
                        if (item.RunMdoel == "24H,hourly")
                        {
                            DataRow first = dtTable.NewRow();
                            first["ID"] = (FistSecondId++).ToString();
                            first["TreeName"] = "24小时统计";
                            first["ParentId"] = SecondId.ToString();
                            first["ParenName"] = item.Run;
                            dtTable.Rows.Add(first);

                            listTree.Add("24小时统计");
                        }
                    }
                    //QUANOFEN3001和AHAI3002
                    else if (item.DeviceType == DeviceModelType.QUANOFEN3001.ToString() || item.DeviceType == DeviceModelType.QUANOFEN3002.ToString())
                    {
                        //机械振动数据
                        if (item.A_peak == null && item.A_rms == null && item.A_PP == null && item.V_peak == null && item.V_rms == null && item.V_PP == null && item.A_max == null
                            && item.V_max == null && item.D_max == null && item.A_min == null && item.V_min == null && item.D_min == null && item.VLaT == null
                            && item.VLa_max == null && item.VLa_min == null && item.D_peak == null && item.D_rms == null && item.D_PP == null)
                        {
                            //无机械振动数据
                        }
                        else
                        {
                            DataRow first = dtTable.NewRow();
                            first["ID"] = (FistSecondId++).ToString();
                            first["TreeName"] = "机械振动";
                            first["ParentId"] = SecondId.ToString();
                            first["ParenName"] = item.Run;
                            dtTable.Rows.Add(first);

                            listTree.Add("机械振动");
                        }
                        //手传振动数据
                        if (item.Awh4h == null && item.VLwhT == null && item.VLwh_max == null && item.VLwh_min == null)
                        {
                            //无手传振动数据
                        }
                        else
                        {
                            DataRow first = dtTable.NewRow();
                            first["ID"] = (FistSecondId++).ToString();
                            first["TreeName"] = "手传振动";
                            first["ParentId"] = SecondId.ToString();
                            first["ParenName"] = item.Run;
                            dtTable.Rows.Add(first);

                            listTree.Add("手传振动");
                        }
                        //1/3倍频程/SPECTRUM
                        if (item.Khz16 == null && item.Khz12_5 == null && item.Khz10 == null && item.Khz8 == null && item.Khz6_3 == null && item.Khz5 == null && item.Khz4 == null
                            && item.Khz3_15 == null && item.Khz2_5 == null && item.Khz2 == null && item.Khz1_6 == null && item.Khz1_25 == null && item.Khz1 == null && item.Khz1_25 == null && item.Khz1 == null
                            && item.Hz800 == null && item.Hz630 == null && item.Hz500 == null && item.Hz400 == null && item.Hz315 == null && item.Hz250 == null && item.Hz200 == null && item.Hz160 == null
                            && item.Hz125 == null && item.Hz100 == null && item.Hz80 == null && item.Hz63 == null && item.Hz50 == null && item.Hz40 == null && item.Hz31_5 == null && item.Hz25 == null
                            && item.Hz20 == null && item.Hz16 == null && item.Hz12_5 == null && item.Hz10 == null && item.Hz8 == null && item.Hz6_3 == null && item.Hz5 == null && item.Hz4 == null)
                        {
                            //无倍频
                        }
                        else
                        {
                            DataRow first = dtTable.NewRow();
                            first["ID"] = (FistSecondId++).ToString();
                            first["TreeName"] = "1/3OCT分析";
                            first["ParentId"] = SecondId.ToString();
                            first["ParenName"] = item.Run;
                            dtTable.Rows.Add(first);

                            listTree.Add("1/3OCT分析");
                        }
                    }

                    // The assignment replaces any earlier list on the model, even with an empty
                    // one. Callers can read listTreeType to learn which categories exist for a
                    // run.
                    item.listTreeType = listTree;
                }
            }
            else if (OnExecuteBtn == btnOperation.Name)
            {
                //仪器操作记录
                DataRow first = dtTable.NewRow();
                first["ParentId"] = "0";
                first["ID"] = "4";
                first["TreeName"] = "仪器操作记录";
                dtTable.Rows.Add(first);
            }
            else if (OnExecuteBtn == btnTimeCourse.Name)
            {
                //时间历程记录
                DataRow first = dtTable.NewRow();
                first["ParentId"] = "0";
                first["ID"] = "5";
                first["TreeName"] = "时间历程记录";
                dtTable.Rows.Add(first);
                // Time-course child nodes are numbered from 10 under the node with ID "5". Each
                // child is named by the key of the first pair in its listDicModel entry. For
                // example, three entries get IDs 10, 11 and 12.
                int dtvalue = 10;
                foreach (var secondItem in listDicModel)
                {
                    DataRow two = dtTable.NewRow();
                    two["ParentId"] = "5";
                    two["ID"] = (dtvalue++).ToString();
                    two["TreeName"] = secondItem.FirstOrDefault().Key;
                    dtTable.Rows.Add(two);
                }
            }
            return dtTable;
        }

        /// <summary>
        /// Datatable造结构（QUANOFEN3301）
        /// </summary>
        /// <returns></returns>
        private DataTable CreateTreeListDataTableBy3301()
        {
            // This uses the same ID scheme as CreateTreeListDataTable: category nodes from 1000
            // and run nodes from 10001, with neither counter reset between runs.
            int FistSecondId = 1000;
            int SecondId = 10000;
            DataTable dtTable = new DataTable();
            dtTable.Columns.Add("ID", typeof(string));
            dtTable.Columns.Add("TreeName", typeof(string));
            dtTable.Columns.Add("ParentId", typeof(string));
            dtTable.Columns.Add("ParenName", typeof(string));
            // There is no operation-log branch here. With btnOperation stored in OnExecuteBtn, the
            // table has columns but no rows.
            if (OnExecuteBtn == btnReadData.Name)
            {
                //测量结果
                DataRow fatherdr = dtTable.NewRow();
                fatherdr["ID"] = "1";
                fatherdr["TreeName"] = "测量结果";
                fatherdr["ParentId"] = "0";
                fatherdr["ParenName"] = "0";
                dtTable.Rows.Add(fatherdr);
                // No DeviceType check is made, so every item in listModel is treated as a 3301
                // run. The category nodes are added in the order overall level, exposure,
                // statistics, hand-arm.
                foreach (var item in listModel.OrderBy(c => c.Run))
                {
                    var listTree = new List<string>();
                    DataRow childrendr = dtTable.NewRow();
                    // As in the other tree builder, SecondId now holds this run's ID, which the
                    // category rows below use as their ParentId.
                    childrendr["ID"] = (++SecondId).ToString();
                    childrendr["TreeName"] = item.Run;
                    childrendr["ParentId"] = "1";
                    childrendr["ParenName"] = "测量结果";
                    dtTable.Rows.Add(childrendr);

                    //总值
                    if (item.LpeakdBA == null && item.LpeakdBC == null && item.LpeakdBZ == null && item.LZeqT == null && item.LCeqT == null && item.LAeqT == null && item.LZFmax == null
                        && item.LCFmax == null && item.LAFmax == null && item.LZSmax == null && item.LCSmax == null && item.LASmax == null && item.LZImax == null && item.LCImax == null && item.LAImax == null
                        && item.LCFmin == null && item.LAFmin == null && item.LZFmin == null && item.LZSmin == null && item.LCSmin == null && item.LASmin == null && item.LZImin == null && item.LCImin == null
                        && item.LAImin == null && item.SELdBZ == null && item.SELdBC == null && item.SELdBA == null)
                    {
                        //无总值数据
                    }
                    else
                    {
                        DataRow fist = dtTable.NewRow();
                        fist["ID"] = (FistSecondId++).ToString();
                        fist["TreeName"] = "总值";
                        fist["ParentId"] = SecondId.ToString();
                        fist["ParenName"] = item.Run;
                        dtTable.Rows.Add(fist);

                        listTree.Add("总值");
                    }
                    //声暴露
                    if (item.Epa2h_0 == null && item.Lex8h_0 == null && item.Criterion_0 == null && item.Threshold_0 == null && item.Exchange_0 == null
                        && item.LAVG_0 == null && item.TWA_0 == null && item.DOSE_0 == null && item.Kurtosis == null && item.LEX8h_0 == null)
                    {
                        //无暴露数据
                    }
                    else
                    {
                        DataRow first = dtTable.NewRow();
                        first["ID"] = (FistSecondId++).ToString();
                        first["TreeName"] = "声暴露";
                        first["ParentId"] = SecondId.ToString();
                        first["ParenName"] = item.Run;
                        dtTable.Rows.Add(first);

                        listTree.Add("声暴露");
                    }
                    //统计结果
                    if (item.L05_0 == null && item.L10_0 == null && item.L50_0 == null && item.L90_0 == null && item.L95_0 == null && item.SD_0 == null)
                    {
                        //无统计操数据
                    }
                    else
                    {
                        DataRow first = dtTable.NewRow();
                        first["ID"] = (FistSecondId++).ToString();
                        first["TreeName"] = "统计结果";
                        first["ParentId"] = SecondId.ToString();
                        first["ParenName"] = item.Run;
                        dtTable.Rows.Add(first);

                        listTree.Add("统计结果");
                    }
                    //手传振动
                    if (item.ArmsTX != null)
                    {
                        DataRow first = dtTable.NewRow();
                        first["ID"] = (FistSecondId++).ToString();
                        first["TreeName"] = "手传振动";
                        first["ParentId"] = SecondId.ToString();
                        first["ParenName"] = item.Run;
                        dtTable.Rows.Add(first);

                        listTree.Add("手传振动");
                    }
                    // The category list replaces the model's previous listTreeType for each run,
                    // even when no category was found.
                    item.listTreeType = listTree;
                }
            }
            else if (OnExecuteBtn == btnTimeCourse.Name)
            {
                //时间历程记录
                DataRow first = dtTable.NewRow();
                first["ParentId"] = "0";
                first["ID"] = "5";
                first["TreeName"] = "时间历程记录";
                dtTable.Rows.Add(first);
                // The time-course numbering matches CreateTreeListDataTable: children from ID 10
                // under parent "5", each named by the first key of its entry.
                int dtvalue = 10;
                foreach (var secondItem in listDicModel)
                {
                    DataRow two = dtTable.NewRow();
                    two["ParentId"] = "5";
                    two["ID"] = (dtvalue++).ToString();
                    two["TreeName"] = secondItem.FirstOrDefault().Key;
                    dtTable.Rows.Add(two);
                }
            }
            return dtTable;
        }
    }

}
