/*
 * Responds to a left double-click on the function tree by rebuilding the content panel, chart-type
 * selector, grid, field checklist and chart for the focused node. It reads the node's bound record
 * (TreeName, ParentId, ID, ParenName) and branches on DeviceModel; for three of the device
 * families it also branches on which button last ran, recorded in OnExecuteBtn. Depending on the
 * branch, it either shows the text panel or fetches a table from listTableBy6256, a model from
 * listModel or a dictionary from listDicModel. It stores the result in form-level fields
 * (selectName, selectTable, selectModel, selectDicModel) before calling the binding methods. The
 * two selector change handlers are detached first and attached again on every exit from inside the
 * left-button check.
 */
using BriraZo.Helper;
using BriraZo.Model;
using BriraZo.Properties;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// Only the left button is handled; any other button leaves every control and both handler
        /// subscriptions untouched.
        /// </summary>
        private void functionTreeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The content panel starts hidden and is shown again only by the branches that
                // also set its text.
                fmContent.Hide();
                // Detaching here means that clearing items and setting SelectedIndex on the
                // selectors below does not run the change handlers part-way through the rebuild.
                fmShowField.EditValueChanged -= new System.EventHandler(this.fmShowField_EditValueChanged);
                fmChartType.SelectedIndexChanged -= new System.EventHandler(this.fmChartType_SelectedIndexChanged);
                TreeList tl = sender as TreeList;
                // With no selection or with several nodes selected nothing is rebuilt, but the
                // handlers are still attached again at the end.
                if (tl != null && tl.Selection.Count == 1)
                {
                    TreeListNode rowNode = tl.FocusedNode;
                    if (rowNode != null)
                    {
                        // The tree's records are DataRowView rows, so the columns read below must
                        // exist in the bound table.
                        DataRowView drv = tl.GetDataRecordByNode(rowNode) as DataRowView;
                        // The node name is stored in the form field selectName, which this handler
                        // then uses for lookups and passes to the binding methods.
                        selectName = drv["TreeName"].ToString();
                        int parentId = Convert.ToInt32(drv["ParentId"]);
                        int id = Convert.ToInt32(drv["ID"]);
                        // For these three names and for the node whose ID is 1, the grid and chart
                        // are left as they were and only the content panel is hidden. The handlers
                        // are attached again here because this return skips the attachment at the
                        // end.
                        if (selectName == "测量结果" || selectName == "仪器操作记录" || selectName == "时间历程记录" || id == 1)
                        {
                            fmShowField.EditValueChanged += new System.EventHandler(this.fmShowField_EditValueChanged);
                            fmChartType.SelectedIndexChanged += new System.EventHandler(this.fmChartType_SelectedIndexChanged);
                            return;
                        }
                        string parentName = drv["ParenName"].ToString();
                        // Past this point the grid columns are always cleared; if DeviceModel
                        // matches none of the branches below, the grid stays empty.
                        gridView1.Columns.Clear();
                        // DeviceModel is a string, so it is compared against the enum member's
                        // name.
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                        {
                            // A ParentId of 1 marks a direct child of the node with ID 1; these
                            // nodes get the text panel rather than a grid and chart.
                            if (parentId == 1)
                            {
                                fmChartType.Text = "";
                                fmChartType.Properties.Items.Clear();
                                // The panel is shown when nothing was imported, or when the import
                                // type is "0"; for other imports the selectors are disabled and
                                // the grid and chart series are emptied.
                                if (!ImportFlag || (ImportFlag && importType == "0"))
                                {
                                    //这里如果是6256仪器的设置和识别，那么会显示6256Content
                                    fmContent.Show();
                                    // The panel text joins, with no separator, the value of every
                                    // dic6256Content entry whose key contains selectName as a
                                    // substring. For example, with selectName "A", the keys "A"
                                    // and "AB" both match; if no key matches, the text is empty.
                                    var 翻译内容 = dic6256Content.Where(c => c.Key.Contains(selectName)).Select(c => c.Value);
                                    fmContent.Text = string.Join("", 翻译内容.ToArray());
                                }
                                else
                                {
                                    fmChartType.Enabled = false;
                                    fmShowField.Enabled = false;
                                    gridView1.Columns.Clear();
                                    chartControl1.Series.Clear();
                                }
                            }
                            else
                            {
                                fmContent.Hide();
                                selectTable = new DataTable();
                                //根据这个树节点获取对应的数据tab
                                selectTable = listTableBy6256.FirstOrDefault(c => c.TableName == parentName + "|" + selectName);
                                fmChartType.Enabled = true;
                                fmShowField.Enabled = true;
                                fmChartType.Properties.Items.Clear();
                                // The selector gets exactly one entry, the line chart when the
                                // node name is listed in list6256LineFiled and the bar chart
                                // otherwise, and index 0 selects it.
                                if (list6256LineFiled.Contains(selectName))
                                {
                                    fmChartType.Properties.Items.Add("折线图");
                                }
                                else
                                {
                                    fmChartType.Properties.Items.Add("柱状图");
                                }
                                fmChartType.SelectedIndex = 0;
                                // In this branch the chart binding receives no model (null), so
                                // the node name alone identifies what to draw.
                                InitGridAndBindGrid(selectModel);
                                //绑定复选框
                                BindCheckedComBoBoxData(selectName);
                                //绑定chartControl控件的数据，数据是从gridView中获取的
                                BindChartControlData(null, selectName);
                            }
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            // For these two names the grid columns, checklist items, chart series
                            // and chart titles are all cleared, and the handler returns early, so
                            // the handlers are attached again first.
                            if (selectName == "VIB 1/3 OCT" || selectName == "VIB FFT-INI")
                            {
                                //清空界面
                                gridView1.Columns.Clear();
                                fmShowField.Properties.Items.Clear();
                                chartControl1.Series.Clear();
                                chartControl1.Titles.Clear();
                                fmShowField.EditValueChanged += new System.EventHandler(this.fmShowField_EditValueChanged);
                                fmChartType.SelectedIndexChanged += new System.EventHandler(this.fmChartType_SelectedIndexChanged);
                                return;
                            }
                            // As with the 6256 branch, children of node 1 only show text. This
                            // branch does not clear the chart-type items first.
                            if (parentId == 1)
                            {
                                if (!ImportFlag || (ImportFlag && importType == "0"))
                                {
                                    fmContent.Show();
                                    var 翻译内容 = dic6256Content.Where(c => c.Key.Contains(selectName)).Select(c => c.Value);//这里注意，如果树节点名称不是按需求来，那么会有问题
                                    fmContent.Text = string.Join("", 翻译内容.ToArray());
                                }
                                else
                                {
                                    fmChartType.Enabled = false;
                                    fmShowField.Enabled = false;
                                    //清空表格
                                    gridView1.Columns.Clear();
                                    chartControl1.Series.Clear();
                                }
                            }
                            else
                            {
                                fmContent.Hide();
                                // btnName is the name that chooses the chart type and is passed to
                                // the chart binding. Depending on how deep the node sits, it is
                                // either the node's own name or its parent's name.
                                string btnName = string.Empty;
                                //氛围两种，一种第二个根节点的
                                selectTable = new DataTable();
                                // Contains is case-sensitive, so only names holding exactly
                                // "Channel" or "axis" take this path.
                                if (selectName.Contains("Channel") || selectName.Contains("axis"))
                                {
                                    DataRowView ParentNode = tl.GetDataRecordByNode(rowNode.ParentNode) as DataRowView;
                                    string rowTime = ParentNode[1].ToString();//获取时间
                                    // These deeper nodes are matched on two keys. TableName is
                                    // column 1 of the parent record plus "|" plus parentName, and
                                    // Namespace is the node's own name; for example, a parent
                                    // value "T", parentName "P" and node "Channel 1" give "T|P"
                                    // and "Channel 1".
                                    selectTable = listTableBy6256.FirstOrDefault(c => c.TableName == rowTime + "|" + parentName && c.Namespace == selectName);
                                    btnName = parentName;
                                }
                                else
                                {
                                    selectTable = listTableBy6256.FirstOrDefault(c => c.TableName == parentName + "|" + selectName);
                                    btnName = selectName;
                                }
                                fmChartType.Enabled = true;
                                fmShowField.Enabled = true;
                                fmChartType.Properties.Items.Clear();
                                // The chart type is chosen from btnName, so a Channel or axis node
                                // takes the chart type that belongs to its parent.
                                if (list6256LineFiled.Contains(btnName))
                                {
                                    fmChartType.Properties.Items.Add("折线图");
                                }
                                else
                                {
                                    fmChartType.Properties.Items.Add("柱状图");
                                }
                                fmChartType.SelectedIndex = 0;
                                InitGridAndBindGrid(selectModel);
                                //绑定复选框
                                BindCheckedComBoBoxData(selectName);
                                //绑定chartControl控件的数据，数据是从gridView中获取的
                                BindChartControlData(null, btnName);
                            }
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                        {
                            // For these three models the outcome depends on whether the read-data
                            // or the time-course button ran last. With neither button recorded,
                            // only the cleared grid results.
                            if (OnExecuteBtn == btnReadData.Name)
                            {
                                if (parentId == 1)
                                {
                                    if (!ImportFlag || (ImportFlag && importType == "0"))
                                    {
                                        // The flag is set when any node collected by GetChildNodes
                                        // has the 24-hour statistics name; the loop does not stop
                                        // at the first match.
                                        bool flag = false;
                                        List<TreeListNode> treeListList = new List<TreeListNode>();
                                        GetChildNodes(rowNode, treeListList);
                                        foreach (var item in treeListList)
                                        {
                                            DataRowView drv1 = tl.GetDataRecordByNode(item) as DataRowView;
                                            if (drv1["TreeName"].ToString() == "24小时统计")
                                            {
                                                flag = true;
                                            }
                                        }
                                        selectModel = new ResultModel();
                                        if (flag)
                                        {
                                            fmChartType.Enabled = false;
                                            fmShowField.Enabled = false;
                                            // With the flag set, the model must match both the
                                            // node name and the "24H,hourly" mode, and the
                                            // selectors are disabled. Otherwise the first model
                                            // with the same Run is taken, whatever its mode.
                                            selectModel = listModel.FirstOrDefault(c => c.Run == selectName && c.RunMdoel == "24H,hourly");
                                        }
                                        else
                                        {
                                            fmChartType.Enabled = true;
                                            fmShowField.Enabled = true;
                                            selectModel = listModel.FirstOrDefault(c => c.Run == selectName);
                                        }
                                        // When no model matches, the panel stays hidden, but
                                        // InitGridAndBindGrid below is still called with null.
                                        if (selectModel != null)
                                        {
                                            fmContent.Show();
                                            fmContent.Text = selectModel.Content;
                                        }
                                        InitGridAndBindGrid(selectModel);
                                    }
                                }
                                else
                                {
                                    fmContent.Hide();
                                    selectModel = new ResultModel();
                                    // For the 24-hour node, both the model and the dictionary are
                                    // looked up by the parent's name, not the node's own name. The
                                    // chart is limited to a single line-chart entry.
                                    if (selectName == "24小时统计")
                                    {
                                        fmChartType.Enabled = false;
                                        fmShowField.Enabled = false;
                                        selectModel = listModel.FirstOrDefault(c => c.Run == parentName && c.RunMdoel == "24H,hourly");
                                        selectDicModel = new Dictionary<string, List<Dictionary<string, string>>>();
                                        // The first dictionary in listDicModel with parentName
                                        // among its keys is chosen; null if none has it.
                                        selectDicModel = listDicModel.FirstOrDefault(c => c.Keys.Contains(parentName));
                                        lblStatus.Text = "24小时统计：" + parentName;
                                        // The grid is not re-initialised in this case; only the
                                        // checklist and chart are bound below.
                                        fmChartType.Properties.Items.Clear();
                                        fmChartType.Properties.Items.Add("折线图");
                                        fmChartType.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        fmChartType.Enabled = true;
                                        fmShowField.Enabled = true;
                                        selectModel = listModel.FirstOrDefault(c => c.Run == parentName);
                                        // Other child nodes offer two chart types, and index 0
                                        // preselects the bar chart.
                                        fmChartType.Properties.Items.Clear();
                                        fmChartType.Properties.Items.Add("柱状图");
                                        fmChartType.Properties.Items.Add("折线图");
                                        fmChartType.SelectedIndex = 0;
                                        InitGridAndBindGrid(selectModel);
                                    }
                                    //绑定复选框
                                    BindCheckedComBoBoxData(selectName);
                                    //绑定chartControl控件的数据，数据是从gridView中获取的
                                    BindChartControlData(selectModel, selectName);
                                }
                            }
                            else if (OnExecuteBtn == btnTimeCourse.Name)
                            {
                                // In time-course mode, the dictionary is found by the node's own
                                // name instead of its parent's.
                                selectDicModel = new Dictionary<string, List<Dictionary<string, string>>>();
                                selectDicModel = listDicModel.FirstOrDefault(c => c.Keys.Contains(selectName));
                                lblStatus.Text = "时间历程：" + selectName;

                                //绑定复选框
                                BindCheckedComBoBoxData("");
                                //绑定chartControl控件的数据，数据是从gridView中获取的
                                BindChartControlData(selectModel, parentId.ToString());
                            }
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                        {
                            // The 3301 model follows the same two button modes but has no 24-hour
                            // case. Its read-data children always offer both chart types.
                            if (OnExecuteBtn == btnReadData.Name)
                            {
                                if (parentId == 1)
                                {
                                    // As in the other families, imports with a type other than "0"
                                    // leave the top-level node with only the cleared grid.
                                    if (!ImportFlag || (ImportFlag && importType == "0"))
                                    {
                                        fmChartType.Enabled = true;
                                        fmShowField.Enabled = true;
                                        selectModel = new ResultModel();
                                        selectModel = listModel.FirstOrDefault(c => c.Run == selectName);
                                        if (selectModel != null)
                                        {
                                            fmContent.Show();
                                            fmContent.Text = selectModel.Content;
                                        }
                                        InitGridAndBindGrid(selectModel);
                                    }
                                }
                                else
                                {
                                    // The model is looked up by the parent's name, so every child
                                    // of one run shares that run's model and differs only in the
                                    // name passed to the checklist and chart.
                                    fmContent.Hide();
                                    selectModel = new ResultModel();
                                    fmChartType.Enabled = true;
                                    fmShowField.Enabled = true;
                                    selectModel = listModel.FirstOrDefault(c => c.Run == parentName);
                                    fmChartType.Properties.Items.Clear();
                                    fmChartType.Properties.Items.Add("柱状图");
                                    fmChartType.Properties.Items.Add("折线图");
                                    fmChartType.SelectedIndex = 0;
                                    InitGridAndBindGrid(selectModel);
                                    //绑定复选框
                                    BindCheckedComBoBoxData(selectName);
                                    //绑定chartControl控件的数据，数据是从gridView中获取的
                                    BindChartControlData(selectModel, selectName);
                                }
                            }
                            else if (OnExecuteBtn == btnTimeCourse.Name)
                            {
                                // The time-course handling is the same as for the other models:
                                // lookup by the node's own name, and parentId passed as the chart
                                // key.
                                selectDicModel = new Dictionary<string, List<Dictionary<string, string>>>();
                                selectDicModel = listDicModel.FirstOrDefault(c => c.Keys.Contains(selectName));
                                lblStatus.Text = "时间历程：" + selectName;
                                //绑定复选框
                                BindCheckedComBoBoxData("");
                                //绑定chartControl控件的数据，数据是从gridView中获取的
                                BindChartControlData(selectModel, parentId.ToString());
                            }
                        }
                    }
                }
                // The handlers are attached again after every selector value has been set (and
                // before each early return). Removing them first and then adding them here keeps
                // a single subscription for each.
                fmShowField.EditValueChanged += new System.EventHandler(this.fmShowField_EditValueChanged);
                fmChartType.SelectedIndexChanged += new System.EventHandler(this.fmChartType_SelectedIndexChanged);
            }
        }
    }
}
