/*
 * Draws measurement data into chartControl1 and, for time-based data, also into gridView1. The
 * layout is chosen by DeviceModel, the selected tree node type, and the button name held in
 * OnExecuteBtn. Data comes from one of three places. For the 6256 and 3401 models it is the form's
 * selectTable. For a read it is the ResultModel argument. For time-course and 24-hour data it is
 * the first entry of selectDicModel. Every branch builds one small Keys/Value DataTable per
 * series, binds it as that series' data source, then adds unit titles, so each call replaces the
 * previous drawing rather than adding to it.
 */
using BriraZo.Helper;
using BriraZo.Model;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraPivotGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// Rebuilds chartControl1 for the selected tree node. The layout depends on DeviceModel,
        /// then on selectTreeType, and for QUANOFEN2001/3001/3002/3301 also on which button
        /// OnExecuteBtn names. 6256 and 3401 data comes from selectTable. Read-data results come
        /// from BindModel. Time-course and 24-hour data come from selectDicModel, and those paths
        /// also rebuild gridView1.
        /// </summary>
        private void BindChartControlData(ResultModel BindModel, string selectTreeType)
        {
            // Series and titles are cleared before anything else, so every call starts from an
            // empty chart. Without this, series from the previously selected node would remain
            // next to the new ones. If a later step throws, the chart keeps only what was added
            // before the throw.
            chartControl1.Series.Clear();
            chartControl1.Titles.Clear();
            // DeviceModel is a string compared with enum member names, so it must hold exactly the
            // ToString form of a DeviceModelType value, including case. Any other text falls into
            // the else branch below. There it matches none of the model checks, and the chart is
            // left empty.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // Node types listed in list6256LineFiled are drawn as one spline-area series per
                // column of selectTable, with column 0 as the shared argument of every point.
                // Every other node type goes to the per-model bar layouts further down.
                if (list6256LineFiled.Contains(selectTreeType))
                {
                    // The 24-hour statistics node is the only list node that skips column 1 as
                    // well as column 0. It also drops every column whose name contains Statistics,
                    // so only the measured columns become series.
                    if (selectTreeType == "Stat.-24H")
                    {
                        // i starts at 2: column 0 supplies the argument of every point and column
                        // 1 is never plotted. For example, with columns c0, c1, c2 and c3, where
                        // the name of c3 contains Statistics, only c2 becomes a series.
                        for (int i = 2; i < selectTable.Columns.Count; i++)
                        {
                            if (selectTable.Columns[i].ToString().Contains("Statistics"))
                            {
                                continue;
                            }
                            // Each remaining column becomes its own series, named after the
                            // column, and the same name is used as the legend text.
                            Series series = new Series(selectTable.Columns[i].ToString(), ViewType.SplineArea);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers.AddRange(new string[] { "Value" });
                            series.LegendText = selectTable.Columns[i].ToString();

                            // A fresh two-column table is made for every series, with column names
                            // matching the Keys argument member and Value value member set on the
                            // series just above.
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            foreach (DataRow item in selectTable.Rows)
                            {
                                dt.Rows.Add(new object[] { item[0].ToString(), Convert.ToDouble(item[i].ToString().Trim()) });
                            }
                            series.DataSource = dt;
                            chartControl1.Series.Add(series);
                        }
                        // Only the 6256 model gets a header title on the 24-hour chart; for 3401
                        // the chart is drawn without a title.
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                        {
                            ChartTitle chartTitle = new ChartTitle();
                            // The title reads two cells of the first row, at columns 1 and 11. It
                            // therefore needs at least one row and at least twelve columns. With
                            // fewer, the indexer throws after all the series are already on the
                            // chart.
                            chartTitle.Text = "Statistics1:" + selectTable.Rows[0][1].ToString() + "     Statistics2:" + selectTable.Rows[0][11].ToString();
                            // Near alignment with Top docking puts the title at the top left. The
                            // same font, alignment and docking recur for most titles built in this
                            // method.
                            chartTitle.Alignment = StringAlignment.Near;
                            chartTitle.Dock = ChartTitleDockStyle.Top;
                            chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                            chartControl1.Titles.Add(chartTitle);
                        }
                    }
                    else
                    {
                        // Other list nodes start at column 1, so every column except the argument
                        // column becomes a series, including any column named Statistics.
                        for (int i = 1; i < selectTable.Columns.Count; i++)
                        {
                            Series series = new Series(selectTable.Columns[i].ToString(), ViewType.SplineArea);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers.AddRange(new string[] { "Value" });
                            series.LegendText = selectTable.Columns[i].ToString();

                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            foreach (DataRow item in selectTable.Rows)
                            {
                                // Each row is converted on its own. A cell that fails to parse is
                                // dropped and that row simply has no point in this series, so
                                // series built here can end up with different point counts.
                                try
                                {
                                    dt.Rows.Add(new object[] { item[0].ToString(), Convert.ToDouble(item[i].ToString().Trim()) });
                                }
                                catch
                                {
                                }
                            }
                            series.DataSource = dt;
                            chartControl1.Series.Add(series);
                        }
                    }
                }
                else
                {
                    // Nodes outside list6256LineFiled are bar charts. The two models lay out the
                    // same node type differently, and a node type matched by neither model's
                    // checks leaves the chart empty.
                    if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                    {
                        // Stat.-One turns each row into a series named by that row's Statistics
                        // cell. Each other non-empty cell in the row becomes a bar whose argument
                        // is the cell's column. For example, a row with Statistics S1, column A
                        // holding 2.5 and column B blank gives series S1 with one bar at A.
                        if (selectTreeType == "Stat.-One")
                        {
                            for (int i = 0; i < selectTable.Rows.Count; i++)
                            {
                                // The table must have a Statistics column, or the string indexer
                                // throws. Rows that share a Statistics value produce series with
                                // the same name.
                                Series series = new Series(selectTable.Rows[i]["Statistics"].ToString(), ViewType.Bar);
                                series.ArgumentDataMember = "Keys";
                                series.ValueDataMembers.AddRange(new string[] { "Value" });
                                series.LegendText = selectTable.Rows[i]["Statistics"].ToString();
                                DataTable dt = new DataTable();
                                dt.Columns.Add("Keys", typeof(string));
                                dt.Columns.Add("Value", typeof(double));
                                for (int j = 0; j < selectTable.Columns.Count; j++)
                                {
                                    if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "Statistics")
                                    {
                                        continue;
                                    }
                                    // The bar's argument comes from the column, not from the row.
                                    // All series built from this table therefore share one set of
                                    // category labels, and the bars of different rows sit side by
                                    // side at each column.
                                    dt.Rows.Add(new object[] { selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()) });
                                }
                                series.DataSource = dt;
                                chartControl1.Series.Add(series);
                            }
                        }
                        else if (selectTreeType == "Vibrate ini" || selectTreeType == "Hand-trans.")
                        {
                            // Vibrate ini and Hand-trans. use the same per-row layout, keyed on
                            // the Channel column. Each channel row becomes one series, with one
                            // bar for every other non-empty column of that row.
                            for (int i = 0; i < selectTable.Rows.Count; i++)
                            {
                                Series series = new Series(selectTable.Rows[i]["Channel"].ToString(), ViewType.Bar);
                                series.ArgumentDataMember = "Keys";
                                series.ValueDataMembers.AddRange(new string[] { "Value" });
                                series.LegendText = selectTable.Rows[i]["Channel"].ToString();
                                DataTable dt = new DataTable();
                                dt.Columns.Add("Keys", typeof(string));
                                dt.Columns.Add("Value", typeof(double));
                                for (int j = 0; j < selectTable.Columns.Count; j++)
                                {
                                    if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "Channel")
                                    {
                                        continue;
                                    }
                                    dt.Rows.Add(new object[] { selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()) });
                                }
                                series.DataSource = dt;
                                chartControl1.Series.Add(series);
                            }
                        }
                        else if (selectTreeType == "Burst Vib.")
                        {
                            // Burst Vib. uses the same per-row layout keyed on the No column, so
                            // each numbered row is drawn as its own series.
                            for (int i = 0; i < selectTable.Rows.Count; i++)
                            {
                                Series series = new Series(selectTable.Rows[i]["No"].ToString(), ViewType.Bar);
                                series.ArgumentDataMember = "Keys";
                                series.ValueDataMembers.AddRange(new string[] { "Value" });
                                series.LegendText = selectTable.Rows[i]["No"].ToString();
                                DataTable dt = new DataTable();
                                dt.Columns.Add("Keys", typeof(string));
                                dt.Columns.Add("Value", typeof(double));
                                for (int j = 0; j < selectTable.Columns.Count; j++)
                                {
                                    if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "No")
                                    {
                                        continue;
                                    }
                                    dt.Rows.Add(new object[] { selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()) });
                                }
                                series.DataSource = dt;
                                chartControl1.Series.Add(series);
                            }
                        }
                        else if (selectTreeType == "OVERALL-INT" || selectTreeType == "DOSIMETER")
                        {
                            // OVERALL-INT and DOSIMETER draw only the first row, as a single
                            // series named after the node type. Unlike the per-row layouts, the
                            // skip test looks at the cell value rather than the column name, so
                            // any cell whose text contains Channel is left out. An empty
                            // selectTable makes Rows[0] throw.
                            Series series = new Series(selectTreeType, ViewType.Bar);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers.AddRange(new string[] { "Value" });
                            series.LegendText = selectTreeType;
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            for (int j = 0; j < selectTable.Columns.Count; j++)
                            {
                                if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[0][j]) || selectTable.Rows[0][j].ToString().Contains("Channel"))
                                {
                                    continue;
                                }
                                // For example, columns C0, C1 and C2 with row 0 holding Channel X,
                                // 1.2 and 3.4 give two bars: C1 at 1.2 and C2 at 3.4. The first
                                // cell is skipped because its text contains Channel.
                                dt.Rows.Add(new object[] { selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[0][j].ToString().Trim()) });
                            }
                            series.DataSource = dt;
                            chartControl1.Series.Add(series);
                        }
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                    {
                        // For 6256, Stat.-One uses the same per-row layout keyed on Statistics as
                        // the 3401 branch above.
                        if (selectTreeType == "Stat.-One")
                        {
                            for (int i = 0; i < selectTable.Rows.Count; i++)
                            {
                                Series series = new Series(selectTable.Rows[i]["Statistics"].ToString(), ViewType.Bar);
                                series.ArgumentDataMember = "Keys";
                                series.ValueDataMembers.AddRange(new string[] { "Value" });
                                series.LegendText = selectTable.Rows[i]["Statistics"].ToString();
                                DataTable dt = new DataTable();
                                dt.Columns.Add("Keys", typeof(string));
                                dt.Columns.Add("Value", typeof(double));
                                for (int j = 0; j < selectTable.Columns.Count; j++)
                                {
                                    if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "Statistics")
                                    {
                                        continue;
                                    }
                                    dt.Rows.Add(new object[] { selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()) });
                                }
                                series.DataSource = dt;
                                chartControl1.Series.Add(series);
                            }
                        }
                        else if (selectTreeType == "Vibrate ini" || selectTreeType == "Hand-trans." || selectTreeType == "OVERALL-INT" || selectTreeType == "DOSIMETER")
                        {
                            // For 6256, Vibrate ini and Hand-trans. are drawn as a single
                            // first-row series, whereas 3401 gives one series per channel row.
                            // OVERALL-INT and DOSIMETER behave as they do for 3401. Burst Vib. has
                            // no case here, so on 6256 it leaves the chart empty.
                            Series series = new Series(selectTreeType, ViewType.Bar);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers.AddRange(new string[] { "Value" });
                            series.LegendText = selectTreeType;
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            for (int j = 0; j < selectTable.Columns.Count; j++)
                            {
                                if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[0][j]) || selectTable.Rows[0][j].ToString().Contains("Channel"))
                                {
                                    continue;
                                }
                                dt.Rows.Add(new object[] { selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[0][j].ToString().Trim()) });
                            }
                            series.DataSource = dt;
                            chartControl1.Series.Add(series);
                        }
                    }
                }
            }
            else
            {
                // The remaining models take their data from BindModel or selectDicModel instead of
                // selectTable. What is drawn depends on which button name OnExecuteBtn holds, and
                // a name matching neither check draws nothing.
                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                {
                    // A read result is drawn as at most two category series of single values. The
                    // exception is the 24小时统计 node, which holds time rows and is sent to the
                    // time-course branch below even after a read.
                    if (OnExecuteBtn == btnReadData.Name && selectTreeType != "24小时统计")
                    {
                        // The chart type selector applies only to read charts. fmChartType.Text
                        // equal to 柱状图 gives bars, and any other text gives spline areas.
                        // Time-course charts are always spline areas.
                        ViewType viewType = ViewType.SplineArea;

                        if (fmChartType.Text == "柱状图")
                        {
                            viewType = ViewType.Bar;
                        }

                        // valueTable feeds Series1 and conclusionTable feeds Series2. Both series
                        // are always created, even when a node fills only one table, so a node
                        // that adds no conclusions leaves Series2 with no points.
                        DataTable valueTable = new DataTable();
                        valueTable.Columns.Add("Keys", typeof(string));
                        valueTable.Columns.Add("Value", typeof(double));

                        DataTable conclusionTable = new DataTable();
                        conclusionTable.Columns.Add("Keys", typeof(string));
                        conclusionTable.Columns.Add("Value", typeof(double));

                        // The fields read depend on BindModel.DeviceType, not on DeviceModel, so
                        // the record's own device type picks the layout. Vibration records
                        // (3001/3002) give 15 values and 3 conclusions. Noise records (2001) give
                        // 27 values and no conclusions. Any other DeviceType leaves both tables
                        // empty and lblStatus unchanged.
                        if (selectTreeType == "总值" || selectTreeType == "机械振动")
                        {
                            if (BindModel.DeviceType == DeviceModelType.QUANOFEN3001.ToString() || BindModel.DeviceType == DeviceModelType.QUANOFEN3002.ToString())//如果界别是振动
                            {
                                valueTable.Rows.Add(new object[] { "a_peak", Convert.ToDouble(BindModel.A_peak) });
                                valueTable.Rows.Add(new object[] { "a_rms", Convert.ToDouble(BindModel.A_rms) });
                                valueTable.Rows.Add(new object[] { "a_P-P", Convert.ToDouble(BindModel.A_PP) });
                                valueTable.Rows.Add(new object[] { "v_peak", Convert.ToDouble(BindModel.V_peak) });
                                valueTable.Rows.Add(new object[] { "v_rms", Convert.ToDouble(BindModel.V_rms) });
                                valueTable.Rows.Add(new object[] { "v_P-P", Convert.ToDouble(BindModel.V_PP) });
                                valueTable.Rows.Add(new object[] { "d_peak", Convert.ToDouble(BindModel.D_peak) });
                                valueTable.Rows.Add(new object[] { "d_rms", Convert.ToDouble(BindModel.D_rms) });
                                valueTable.Rows.Add(new object[] { "d_P-P", Convert.ToDouble(BindModel.D_PP) });
                                valueTable.Rows.Add(new object[] { "a_max", Convert.ToDouble(BindModel.A_max) });
                                valueTable.Rows.Add(new object[] { "v_max", Convert.ToDouble(BindModel.V_max) });
                                valueTable.Rows.Add(new object[] { "d_max", Convert.ToDouble(BindModel.D_max) });
                                valueTable.Rows.Add(new object[] { "a_min", Convert.ToDouble(BindModel.A_min) });
                                valueTable.Rows.Add(new object[] { "v_min", Convert.ToDouble(BindModel.V_min) });
                                valueTable.Rows.Add(new object[] { "d_min", Convert.ToDouble(BindModel.D_min) });
                                conclusionTable.Rows.Add(new object[] { "VLa,T", Convert.ToDouble(BindModel.VLaT) });
                                conclusionTable.Rows.Add(new object[] { "VLa_max", Convert.ToDouble(BindModel.VLa_max) });
                                conclusionTable.Rows.Add(new object[] { "VLa_min", Convert.ToDouble(BindModel.VLa_min) });

                                // The status label pairs the node caption with BindModel.Run; each
                                // node type below sets it the same way.
                                lblStatus.Text = "机械振动：" + BindModel.Run.ToString();
                            }
                            else if (BindModel.DeviceType == DeviceModelType.QUANOFEN2001.ToString())//如果界别是噪音
                            {
                                valueTable.Rows.Add(new object[] { "Lpeak(dBA)", Convert.ToDouble(BindModel.LpeakdBA) });
                                valueTable.Rows.Add(new object[] { "Lpeak(dBZ)", Convert.ToDouble(BindModel.LpeakdBZ) });
                                valueTable.Rows.Add(new object[] { "Lpeak(dBC)", Convert.ToDouble(BindModel.LpeakdBC) });
                                valueTable.Rows.Add(new object[] { "LZeqT", Convert.ToDouble(BindModel.LZeqT) });
                                valueTable.Rows.Add(new object[] { "LCeqT", Convert.ToDouble(BindModel.LCeqT) });
                                valueTable.Rows.Add(new object[] { "LAeqT", Convert.ToDouble(BindModel.LAeqT) });
                                valueTable.Rows.Add(new object[] { "LZFmax", Convert.ToDouble(BindModel.LZFmax) });
                                valueTable.Rows.Add(new object[] { "LCFmax", Convert.ToDouble(BindModel.LCFmax) });
                                valueTable.Rows.Add(new object[] { "LAFmax", Convert.ToDouble(BindModel.LAFmax) });
                                valueTable.Rows.Add(new object[] { "LZSmax", Convert.ToDouble(BindModel.LZSmax) });
                                valueTable.Rows.Add(new object[] { "LCSmax", Convert.ToDouble(BindModel.LCSmax) });
                                valueTable.Rows.Add(new object[] { "LASmax", Convert.ToDouble(BindModel.LASmax) });
                                valueTable.Rows.Add(new object[] { "LZImax", Convert.ToDouble(BindModel.LZImax) });
                                valueTable.Rows.Add(new object[] { "LCImax", Convert.ToDouble(BindModel.LCImax) });
                                valueTable.Rows.Add(new object[] { "LAImax", Convert.ToDouble(BindModel.LAImax) });
                                valueTable.Rows.Add(new object[] { "LZFmin", Convert.ToDouble(BindModel.LZFmin) });
                                valueTable.Rows.Add(new object[] { "LCFmin", Convert.ToDouble(BindModel.LCFmin) });
                                valueTable.Rows.Add(new object[] { "LAFmin", Convert.ToDouble(BindModel.LAFmin) });
                                valueTable.Rows.Add(new object[] { "LZSmin", Convert.ToDouble(BindModel.LZSmin) });
                                valueTable.Rows.Add(new object[] { "LCSmin", Convert.ToDouble(BindModel.LCSmin) });
                                valueTable.Rows.Add(new object[] { "LASmin", Convert.ToDouble(BindModel.LASmin) });
                                valueTable.Rows.Add(new object[] { "LZImin", Convert.ToDouble(BindModel.LZImin) });
                                valueTable.Rows.Add(new object[] { "LCImin", Convert.ToDouble(BindModel.LCImin) });
                                valueTable.Rows.Add(new object[] { "LAImin", Convert.ToDouble(BindModel.LAImin) });
                                valueTable.Rows.Add(new object[] { "SEL(dBZ)", Convert.ToDouble(BindModel.SELdBZ) });
                                valueTable.Rows.Add(new object[] { "SEL(dBC)", Convert.ToDouble(BindModel.SELdBC) });
                                valueTable.Rows.Add(new object[] { "SEL(dBA)", Convert.ToDouble(BindModel.SELdBA) });


                                lblStatus.Text = "总值：" + BindModel.Run.ToString();
                            }
                        }
                        else if (selectTreeType == "1/3OCT分析" || selectTreeType == "1/1OCT分析")
                        {
                            // Only the bands named in listCombinationField are drawn, and in that
                            // list's order, so the list decides both which bars appear and their
                            // left-to-right order. Unknown names fall to default and are dropped,
                            // and a name listed twice gives two bars. For example, the list 1kHz,
                            // 7kHz, 500Hz draws 1kHz and then 500Hz.
                            foreach (var item in BindModel.listCombinationField)
                            {
                                switch (item)
                                {
                                    // Labels must match exactly, including the forms 12k5Hz,
                                    // 3k15Hz and 1k25Hz, and 8.0Hz, 5.0Hz and 4.0Hz. An entry
                                    // written as 8Hz, for instance, reaches default and is
                                    // dropped.
                                    case "16kHz":
                                        valueTable.Rows.Add(new object[] { "16kHz", Convert.ToDouble(BindModel.Khz16) });
                                        break;
                                    case "12k5Hz":
                                        valueTable.Rows.Add(new object[] { "12k5Hz", Convert.ToDouble(BindModel.Khz12_5) });
                                        break;
                                    case "10kHz":
                                        valueTable.Rows.Add(new object[] { "10kHz", Convert.ToDouble(BindModel.Khz10) });
                                        break;
                                    case "8kHz":
                                        valueTable.Rows.Add(new object[] { "8kHz", Convert.ToDouble(BindModel.Khz8) });
                                        break;
                                    case "6.3kHz":
                                        valueTable.Rows.Add(new object[] { "6.3kHz", Convert.ToDouble(BindModel.Khz6_3) });
                                        break;
                                    case "5kHz":
                                        valueTable.Rows.Add(new object[] { "5kHz", Convert.ToDouble(BindModel.Khz5) });
                                        break;
                                    case "4kHz":
                                        valueTable.Rows.Add(new object[] { "4kHz", Convert.ToDouble(BindModel.Khz4) });
                                        break;
                                    case "3k15Hz":
                                        valueTable.Rows.Add(new object[] { "3k15Hz", Convert.ToDouble(BindModel.Khz3_15) });
                                        break;
                                    case "2.5kHz":
                                        valueTable.Rows.Add(new object[] { "2.5kHz", Convert.ToDouble(BindModel.Khz2_5) });
                                        break;
                                    case "2kHz":
                                        valueTable.Rows.Add(new object[] { "2kHz", Convert.ToDouble(BindModel.Khz2) });
                                        break;
                                    case "1.6kHz":
                                        valueTable.Rows.Add(new object[] { "1.6kHz", Convert.ToDouble(BindModel.Khz1_6) });
                                        break;
                                    case "1k25Hz":
                                        valueTable.Rows.Add(new object[] { "1k25Hz", Convert.ToDouble(BindModel.Khz1_25) });
                                        break;
                                    case "1kHz":
                                        valueTable.Rows.Add(new object[] { "1kHz", Convert.ToDouble(BindModel.Khz1) });
                                        break;
                                    case "800Hz":
                                        valueTable.Rows.Add(new object[] { "800Hz", Convert.ToDouble(BindModel.Hz800) });
                                        break;
                                    case "630Hz":
                                        valueTable.Rows.Add(new object[] { "630Hz", Convert.ToDouble(BindModel.Hz630) });
                                        break;
                                    case "500Hz":
                                        valueTable.Rows.Add(new object[] { "500Hz", Convert.ToDouble(BindModel.Hz500) });
                                        break;
                                    case "400Hz":
                                        valueTable.Rows.Add(new object[] { "400Hz", Convert.ToDouble(BindModel.Hz400) });
                                        break;
                                    case "315Hz":
                                        valueTable.Rows.Add(new object[] { "315Hz", Convert.ToDouble(BindModel.Hz315) });
                                        break;
                                    case "250Hz":
                                        valueTable.Rows.Add(new object[] { "250Hz", Convert.ToDouble(BindModel.Hz250) });
                                        break;
                                    case "200Hz":
                                        valueTable.Rows.Add(new object[] { "200Hz", Convert.ToDouble(BindModel.Hz200) });
                                        break;
                                    case "160Hz":
                                        valueTable.Rows.Add(new object[] { "160Hz", Convert.ToDouble(BindModel.Hz160) });
                                        break;
                                    case "125Hz":
                                        valueTable.Rows.Add(new object[] { "125Hz", Convert.ToDouble(BindModel.Hz125) });
                                        break;
                                    case "100Hz":
                                        valueTable.Rows.Add(new object[] { "100Hz", Convert.ToDouble(BindModel.Hz100) });
                                        break;
                                    case "80Hz":
                                        valueTable.Rows.Add(new object[] { "80Hz", Convert.ToDouble(BindModel.Hz80) });
                                        break;
                                    case "63Hz":
                                        valueTable.Rows.Add(new object[] { "63Hz", Convert.ToDouble(BindModel.Hz63) });
                                        break;
                                    case "50Hz":
                                        valueTable.Rows.Add(new object[] { "50Hz", Convert.ToDouble(BindModel.Hz50) });
                                        break;
                                    case "40Hz":
                                        valueTable.Rows.Add(new object[] { "40Hz", Convert.ToDouble(BindModel.Hz40) });
                                        break;
                                    case "31.5Hz":
                                        valueTable.Rows.Add(new object[] { "31.5Hz", Convert.ToDouble(BindModel.Hz31_5) });
                                        break;
                                    case "25Hz":
                                        valueTable.Rows.Add(new object[] { "25Hz", Convert.ToDouble(BindModel.Hz25) });
                                        break;
                                    case "20Hz":
                                        valueTable.Rows.Add(new object[] { "20Hz", Convert.ToDouble(BindModel.Hz20) });
                                        break;
                                    case "16Hz":
                                        valueTable.Rows.Add(new object[] { "16Hz", Convert.ToDouble(BindModel.Hz16) });
                                        break;
                                    case "12.5Hz":
                                        valueTable.Rows.Add(new object[] { "12.5Hz", Convert.ToDouble(BindModel.Hz12_5) });
                                        break;
                                    case "10Hz":
                                        valueTable.Rows.Add(new object[] { "10Hz", Convert.ToDouble(BindModel.Hz10) });
                                        break;
                                    case "8.0Hz":
                                        valueTable.Rows.Add(new object[] { "8.0Hz", Convert.ToDouble(BindModel.Hz8) });
                                        break;
                                    case "6.3Hz":
                                        valueTable.Rows.Add(new object[] { "6.3Hz", Convert.ToDouble(BindModel.Hz6_3) });
                                        break;
                                    case "5.0Hz":
                                        valueTable.Rows.Add(new object[] { "5.0Hz", Convert.ToDouble(BindModel.Hz5) });
                                        break;
                                    case "4.0Hz":
                                        valueTable.Rows.Add(new object[] { "4.0Hz", Convert.ToDouble(BindModel.Hz4) });
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // The status label is chosen by BindModel.HZCount, not by the selected
                            // node. A count of 11 or 9 shows 1/1 OCT, as the tree labels it, and
                            // any other value shows 1/3 OCT.
                            if (BindModel.HZCount == 11 || BindModel.HZCount == 9)
                            {
                                lblStatus.Text = "1/1OCT分析：" + BindModel.Run.ToString();
                            }
                            else
                            {
                                lblStatus.Text = "1/3OCT分析：" + BindModel.Run.ToString();
                            }
                        }
                        else if (selectTreeType == "手传振动")
                        {
                            // Hand-transmitted vibration plots the single value awh,4h in Series1
                            // against three conclusions from the VLwh fields in Series2.
                            valueTable.Rows.Add(new object[] { "awh,4h", Convert.ToDouble(BindModel.Awh4h) });
                            conclusionTable.Rows.Add(new object[] { "VLwh,T", Convert.ToDouble(BindModel.VLwhT) });
                            conclusionTable.Rows.Add(new object[] { "VLwh_max", Convert.ToDouble(BindModel.VLwh_max) });
                            conclusionTable.Rows.Add(new object[] { "VLwh_min", Convert.ToDouble(BindModel.VLwh_min) });


                            lblStatus.Text = "手传振动：" + BindModel.Run.ToString();
                        }
                        else if (selectTreeType == "声暴露")
                        {
                            // Both tables take the same measures, the _0 fields into valueTable
                            // and the _1 fields into conclusionTable. Kurtosis appears only among
                            // the values, which gives 10 values and 9 conclusions.
                            valueTable.Rows.Add(new object[] { "Epa2h_0", Convert.ToDouble(BindModel.Epa2h_0) });
                            valueTable.Rows.Add(new object[] { "Lex8h_0", Convert.ToDouble(BindModel.Lex8h_0) });
                            valueTable.Rows.Add(new object[] { "Criterion_0", Convert.ToDouble(BindModel.Criterion_0) });
                            valueTable.Rows.Add(new object[] { "Threshold_0", Convert.ToDouble(BindModel.Threshold_0) });
                            valueTable.Rows.Add(new object[] { "Exchange_0", Convert.ToDouble(BindModel.Exchange_0) });
                            valueTable.Rows.Add(new object[] { "LAVG_0", Convert.ToDouble(BindModel.LAVG_0) });
                            valueTable.Rows.Add(new object[] { "TWA_0", Convert.ToDouble(BindModel.TWA_0) });
                            valueTable.Rows.Add(new object[] { "DOSE_0", Convert.ToDouble(BindModel.DOSE_0) });
                            valueTable.Rows.Add(new object[] { "Kurtosis", Convert.ToDouble(BindModel.Kurtosis) });
                            valueTable.Rows.Add(new object[] { "LEX8h_0", Convert.ToDouble(BindModel.LEX8h_0) });

                            conclusionTable.Rows.Add(new object[] { "Epa2h_1", Convert.ToDouble(BindModel.Epa2h_1) });
                            conclusionTable.Rows.Add(new object[] { "Lex8h_1", Convert.ToDouble(BindModel.Lex8h_1) });
                            conclusionTable.Rows.Add(new object[] { "Criterion_1", Convert.ToDouble(BindModel.Criterion_1) });
                            conclusionTable.Rows.Add(new object[] { "Threshold_1", Convert.ToDouble(BindModel.Threshold_1) });
                            conclusionTable.Rows.Add(new object[] { "Exchange_1", Convert.ToDouble(BindModel.Exchange_1) });
                            conclusionTable.Rows.Add(new object[] { "LAVG_1", Convert.ToDouble(BindModel.LAVG_1) });
                            conclusionTable.Rows.Add(new object[] { "TWA_1", Convert.ToDouble(BindModel.TWA_1) });
                            conclusionTable.Rows.Add(new object[] { "DOSE_1", Convert.ToDouble(BindModel.DOSE_1) });
                            conclusionTable.Rows.Add(new object[] { "LEX8h_1", Convert.ToDouble(BindModel.LEX8h_1) });

                            lblStatus.Text = "声暴露：" + BindModel.Run.ToString();
                        }
                        else if (selectTreeType == "统计结果")
                        {
                            // Statistics put six _0 measures in Series1 and the six matching _1
                            // measures in Series2. Their labels differ only in the suffix.
                            valueTable.Rows.Add(new object[] { "L05_0", Convert.ToDouble(BindModel.L05_0) });
                            valueTable.Rows.Add(new object[] { "L10_0", Convert.ToDouble(BindModel.L10_0) });
                            valueTable.Rows.Add(new object[] { "L50_0", Convert.ToDouble(BindModel.L50_0) });
                            valueTable.Rows.Add(new object[] { "L90_0", Convert.ToDouble(BindModel.L90_0) });
                            valueTable.Rows.Add(new object[] { "L95_0", Convert.ToDouble(BindModel.L95_0) });
                            valueTable.Rows.Add(new object[] { "SD_0", Convert.ToDouble(BindModel.SD_0) });

                            conclusionTable.Rows.Add(new object[] { "L05_1", Convert.ToDouble(BindModel.L05_1) });
                            conclusionTable.Rows.Add(new object[] { "L10_1", Convert.ToDouble(BindModel.L10_1) });
                            conclusionTable.Rows.Add(new object[] { "L50_1", Convert.ToDouble(BindModel.L50_1) });
                            conclusionTable.Rows.Add(new object[] { "L90_1", Convert.ToDouble(BindModel.L90_1) });
                            conclusionTable.Rows.Add(new object[] { "L95_1", Convert.ToDouble(BindModel.L95_1) });
                            conclusionTable.Rows.Add(new object[] { "SD_1", Convert.ToDouble(BindModel.SD_1) });

                            lblStatus.Text = "统计结果：" + BindModel.Run.ToString();
                        }


                        // chartSeries and chartSeries1 are form fields, not locals, so every read
                        // replaces them and they stay reachable after this method returns. Neither
                        // series appears in the legend.
                        chartSeries = new Series("Series1", viewType);
                        chartSeries.DataSource = valueTable;
                        chartSeries.ArgumentDataMember = "Keys";
                        chartSeries.ValueDataMembers.AddRange(new string[] { "Value" });
                        chartSeries.ShowInLegend = false;


                        chartSeries1 = new Series("Series2", viewType);
                        chartSeries1.DataSource = conclusionTable;
                        chartSeries1.ArgumentDataMember = "Keys";
                        chartSeries1.ValueDataMembers.AddRange(new string[] { "Value" });
                        chartSeries1.ShowInLegend = false;

                        // Both series are added in one AddRange call, Series1 first, and only
                        // after both tables are fully built.
                        List<Series> seriers = new List<Series>() { chartSeries, chartSeries1 };

                        chartControl1.Series.AddRange(seriers.ToArray());

                        ((XYDiagram)chartControl1.Diagram).SecondaryAxesY.Clear();

                        #region 创建备用Y轴
                        // Titles here also depend on BindModel.DeviceType. Vibration records
                        // always get a top-left unit title: three units for 机械振动 and (m/s²) for
                        // every other node.
                        if (BindModel.DeviceType == DeviceModelType.QUANOFEN3001.ToString() || BindModel.DeviceType == DeviceModelType.QUANOFEN3002.ToString())//如果界别是振动
                        {
                            string titleText = string.Empty;

                            if (selectTreeType == "机械振动")
                            {
                                titleText = "(m/s²)，(m/s)，(mm)";
                            }
                            else if (selectTreeType == "1/3OCT分析")
                            {
                                titleText = "(m/s²)";
                            }
                            else
                            {
                                titleText = "(m/s²)";
                            }
                            ChartTitle chartTitle = new ChartTitle();
                            chartTitle.Text = titleText;
                            chartTitle.Alignment = StringAlignment.Near;
                            chartTitle.Dock = ChartTitleDockStyle.Top;
                            chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                            chartControl1.Titles.Add(chartTitle);

                            // A second, right-aligned (dB) title is added only for 机械振动 and 手传振动.
                            // 总值 on a vibration record also fills conclusions, but it gets only
                            // the (m/s²) title.
                            if (selectTreeType == "机械振动" || selectTreeType == "手传振动")
                            {
                                ChartTitle chartTitle1 = new ChartTitle();
                                chartTitle1.Text = "(dB)";
                                chartTitle1.Alignment = StringAlignment.Far;
                                chartTitle1.Dock = ChartTitleDockStyle.Top;
                                chartTitle1.Font = new Font("Tahoma", 10, FontStyle.Regular);
                                chartControl1.Titles.Add(chartTitle1);
                            }

                            // CreateAxisY2 receives chartSeries1, the conclusion series, for every
                            // vibration node except 1/3OCT分析. 1/1OCT分析 still makes the call, with
                            // an empty Series2.
                            if (selectTreeType != "1/3OCT分析")
                            {
                                CreateAxisY2(chartSeries1);
                            }

                        }
                        else if (BindModel.DeviceType == DeviceModelType.QUANOFEN2001.ToString())//如果界别是噪音
                        {

                            // Noise records get a single top-left title. The two-part captions for
                            // 声暴露 and 统计结果 name the _0 and _1 sets shown in Series1 and Series2,
                            // and every other node gets (dB). No CreateAxisY2 call is made for
                            // noise records.
                            if (selectTreeType == "声暴露")
                            {
                                ChartTitle chartTitle = new ChartTitle();
                                chartTitle.Text = "声暴露0 (dB) (%)   声暴露1 (dB) (%)";
                                chartTitle.Alignment = StringAlignment.Near;
                                chartTitle.Dock = ChartTitleDockStyle.Top;
                                chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                                chartControl1.Titles.Add(chartTitle);
                            }
                            else if (selectTreeType == "统计结果")
                            {
                                ChartTitle chartTitle = new ChartTitle();
                                chartTitle.Text = "统计结果0 (dB)   统计结果1 (dB)";
                                chartTitle.Alignment = StringAlignment.Near;
                                chartTitle.Dock = ChartTitleDockStyle.Top;
                                chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                                chartControl1.Titles.Add(chartTitle);
                            }
                            else
                            {
                                ChartTitle chartTitle = new ChartTitle();
                                chartTitle.Text = "(dB)";
                                chartTitle.Alignment = StringAlignment.Near;
                                chartTitle.Dock = ChartTitleDockStyle.Top;
                                chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                                chartControl1.Titles.Add(chartTitle);
                            }
                        }
                        #endregion
                    }
                    else if (OnExecuteBtn == btnTimeCourse.Name || (OnExecuteBtn == btnReadData.Name && selectTreeType == "24小时统计"))
                    {
                        // Time-course runs, and the 24小时统计 node after a read, draw one spline-area
                        // series per measured key over time. Only the first entry of
                        // selectDicModel is used. Its value is a list of rows, each a dictionary
                        // from column key to text.
                        List<DataTable> dataSource = new List<DataTable>();

                        List<Dictionary<string, string>> selecetItem = selectDicModel.FirstOrDefault().Value;

                        // The first row decides which series exist: each of its keys other than
                        // Time becomes a series name, so it must hold every key later rows use. An
                        // empty row list makes FirstOrDefault return null, and this foreach then
                        // throws.
                        foreach (var column in selecetItem.FirstOrDefault())
                        {
                            if (column.Key == "Time")
                            {
                                continue;
                            }
                            // Each series is added to the chart now without data. Its table is
                            // stored in dataSource at the same position, and the tables are bound
                            // only after every row has been read.
                            Series series = new Series(column.Key, ViewType.SplineArea);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers.AddRange(new string[] { "Value" });
                            series.LegendText = column.Key;

                            chartControl1.Series.Add(series);

                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            dataSource.Add(dt);
                        }

                        //把数据都绑定到data中的table中
                        foreach (var rowData in selecetItem)
                        {
                            // Values are matched to series by their position among the non-Time
                            // keys, not by key name, so every row must list its keys in the same
                            // order as the first row. A row with more non-Time keys than the first
                            // indexes past dataSource and throws. A row without Time throws at the
                            // lookup below.
                            int seriesIndex = 0;
                            string time = rowData["Time"];
                            foreach (var item in rowData)
                            {
                                if (item.Key == "Time")
                                {
                                    continue;
                                }
                                else
                                {
                                    if (OnExecuteBtn == btnTimeCourse.Name)
                                    {
                                        dataSource[seriesIndex].Rows.Add(new object[] { StringHelper.StringToDateTime(time).ToString("HH:mm:ss fff"), Convert.ToDouble(item.Value) });
                                    }
                                    else
                                    {
                                        dataSource[seriesIndex].Rows.Add(new object[] { time, Convert.ToDouble(item.Value) });
                                    }

                                    seriesIndex++;
                                }
                            }
                        }

                        //把最终的数据集绑定到mixChart中区
                        List<String> seriesNameList = selectDicModel.FirstOrDefault().Value.FirstOrDefault().Select(c => c.Key).ToList();
                        // Binding starts at i = 1, which relies on Time being the first key of the
                        // first row. For example, keys Time, LAF, LAeqt give series LAF
                        // dataSource[0] and series LAeqt dataSource[1]. The pairing holds only
                        // when Time comes first.
                        for (int i = 1; i < seriesNameList.Count; i++)
                        {
                            chartControl1.Series[seriesNameList[i]].DataSource = dataSource[i - 1];
                        }

                        string titleColumn = string.Empty;
                        // This split decides the 3002 title and the 3002 grid headers. Any LAF or
                        // LAeqt key without an A_peak key means 噪声, and everything else means 振动.
                        // For example, keys Time, LAF, A_peak count as 振动.
                        if ((seriesNameList.Contains("LAF") || seriesNameList.Contains("LAeqt")) && !seriesNameList.Contains("A_peak"))
                        {
                            titleColumn = "噪声";
                        }
                        else
                        {
                            titleColumn = "振动";
                        }

                        string titleText = string.Empty;

                        // The unit title is built from the series names. For 2001 it is always
                        // (dB). For 3001, each name is checked against list1 to list4 in that
                        // order, and each unit is appended once, in order of first appearance. For
                        // example, names v1 (list2), a1 (list1) and v2 (list2) give "  (m/s)
                        // (m/s²)". Names in no list add nothing.
                        if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                        {
                            titleText = "(dB)";
                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                        {
                            foreach (var item in seriesNameList)
                            {

                                if (item.Contains("Time"))
                                {
                                    continue;
                                }
                                else if (list1.Contains(item))
                                {
                                    if (!titleText.Contains("(m/s²)"))
                                    {
                                        titleText += "  (m/s²)";
                                    }
                                }
                                else if (list2.Contains(item))
                                {
                                    if (!titleText.Contains("(m/s)"))
                                    {
                                        titleText += "  (m/s)";
                                    }
                                }
                                else if (list3.Contains(item))
                                {
                                    if (!titleText.Contains("(mm)"))
                                    {
                                        titleText += "  (mm)";
                                    }
                                }
                                else if (list4.Contains(item))
                                {
                                    if (!titleText.Contains("(dB)"))
                                    {
                                        titleText += "  (dB)";
                                    }
                                }
                            }

                        }
                        else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                        {
                            // A 3002 noise set gets (dB) as its whole title. A vibration set uses
                            // the same list lookup as 3001.
                            if (titleColumn == "噪声")
                            {
                                titleText = "(dB)";
                            }
                            else
                            {
                                foreach (var item in seriesNameList)
                                {

                                    if (item.Contains("Time"))
                                    {
                                        continue;
                                    }
                                    else if (list1.Contains(item))
                                    {
                                        if (!titleText.Contains("(m/s²)"))
                                        {
                                            titleText += "  (m/s²)";
                                        }
                                    }
                                    else if (list2.Contains(item))
                                    {
                                        if (!titleText.Contains("(m/s)"))
                                        {
                                            titleText += "  (m/s)";
                                        }
                                    }
                                    else if (list3.Contains(item))
                                    {
                                        if (!titleText.Contains("(mm)"))
                                        {
                                            titleText += "  (mm)";
                                        }
                                    }
                                    else if (list4.Contains(item))
                                    {
                                        if (!titleText.Contains("(dB)"))
                                        {
                                            titleText += "  (dB)";
                                        }
                                    }
                                }
                            }
                        }

                        // Titles are cleared again and exactly one unit title is added. Dock is
                        // left at its default here, unlike the read-data titles.
                        chartControl1.Titles.Clear();
                        ChartTitle chartTitle = new ChartTitle();
                        chartTitle.Text = titleText;
                        chartTitle.Alignment = StringAlignment.Near;
                        chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                        chartControl1.Titles.Add(chartTitle);

                        // Secondary Y axes left by an earlier read chart are removed; the series
                        // created in this branch stay on the default axes.
                        if ((XYDiagram)chartControl1.Diagram != null)
                        {
                            ((XYDiagram)chartControl1.Diagram).SecondaryAxesY.Clear();
                        }
                        #region 构建数据结果列表
                        // The grid is rebuilt from the chart: a Time column plus one text column
                        // per series, named after the series, so that each data row can be copied
                        // by key below.
                        gridView1.Columns.Clear();
                        DataTable resultTable = new DataTable();
                        resultTable.Columns.Add("Time", typeof(string));

                        List<GridColumnModel> gridOption = new List<GridColumnModel>();
                        // Time has the fixed header 时间 and width 160. Each series column gets
                        // width 100 and a header made of the name plus a unit.
                        gridOption.Add(new GridColumnModel() { ColumnID = "Time", ColumnParentID = "Root", ColumnText = "时间", Width = "160", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        foreach (Series item in chartControl1.Series)
                        {
                            resultTable.Columns.Add(item.Name, typeof(string));

                            string columnName = string.Empty;

                            // Header units follow the same lists as the chart title. A name that
                            // no rule matches gets an empty header text. For 2001 that happens
                            // only when the name contains time in any letter case.
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                            {
                                if (!item.Name.ToLower().Contains("time"))
                                {
                                    columnName = item.Name + " (dB)";
                                }
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                            {
                                if (list1.Contains(item.Name))
                                {
                                    columnName = item.Name + " (m/s²)";
                                }
                                else if (list2.Contains(item.Name))
                                {
                                    columnName = item.Name + " (m/s)";
                                }
                                else if (list3.Contains(item.Name))
                                {
                                    columnName = item.Name + " (mm)";
                                }
                                else if (list4.Contains(item.Name))
                                {
                                    columnName = item.Name + " (dB)";
                                }
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                            {
                                // For 3002, the 振动/噪声 split above decides. Vibration sets look the
                                // name up in list1 to list4, while noise sets append (dB) to every
                                // name.
                                if (titleColumn == "振动")
                                {
                                    if (list1.Contains(item.Name))
                                    {
                                        columnName = item.Name + " (m/s²)";
                                    }
                                    else if (list2.Contains(item.Name))
                                    {
                                        columnName = item.Name + " (m/s)";
                                    }
                                    else if (list3.Contains(item.Name))
                                    {
                                        columnName = item.Name + " (mm)";
                                    }
                                    else if (list4.Contains(item.Name))
                                    {
                                        columnName = item.Name + " (dB)";
                                    }
                                }
                                else
                                {
                                    columnName = item.Name + " (dB)";
                                }
                            }

                            gridOption.Add(new GridColumnModel() { ColumnID = item.Name, ColumnParentID = "Root", ColumnText = columnName, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        }
                        // The grid is set up in this order: columns are declared first, then the
                        // list style with its options is applied, and the data source is bound
                        // last.
                        FormUIHelper.InitGridColumn(gridView1, gridOption, false);
                        GridOptionModel model = new GridOptionModel();
                        model.MultiSelect = true;
                        model.ShowDetailTabs = false;
                        model.ShowGroupPanel = false;
                        model.ShowAutoFilterRow = false;
                        model.AllowFilter = false;
                        model.EditorShowMode = GridEditorShowMode.MouseUp;
                        model.IndicatorWidth = 30;//设定控件左侧的自动计数列宽度为30
                        FormUIHelper.SetGridStyle(gridView1, GridStyle.List, model);
                        //绑定数据控件
                        foreach (var item in selecetItem)
                        {
                            // Each row copies every key into the column of the same name, Time
                            // included. A key that was not among the first row's keys has no
                            // column, and the assignment throws. All values stay text in the grid.
                            DataRow dr = resultTable.NewRow();
                            foreach (var column in item)
                            {
                                dr[column.Key] = column.Value;
                            }
                            resultTable.Rows.Add(dr);
                        }
                        FormUIHelper.SetGridDataSource(gridControl1, resultTable);
                        #endregion

                    }
                }
                else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
                {
                    // 3301 has only a read branch and a time-course branch, and the read branch
                    // takes any node, 24小时统计 included. A read on a node other than 总值, 声暴露, 统计结果
                    // or 手传振动 draws an empty series under a (dB) title.
                    if (OnExecuteBtn == btnReadData.Name)
                    {
                        ViewType viewType = ViewType.SplineArea;

                        if (fmChartType.Text == "柱状图")
                        {
                            viewType = ViewType.Bar;
                        }
                        // Except for 手传振动, a 3301 read uses one table, conclusionTable, drawn as
                        // Series1 with no second series.
                        DataTable conclusionTable = new DataTable();
                        conclusionTable.Columns.Add("Keys", typeof(string));
                        conclusionTable.Columns.Add("Value", typeof(double));

                        if (selectTreeType != "手传振动")
                        {

                            if (selectTreeType == "总值")
                            {
                                // 总值 fills the same 27 noise measures as the 2001 branch, all into
                                // the single series.
                                conclusionTable.Rows.Add(new object[] { "Lpeak(dBA)", Convert.ToDouble(BindModel.LpeakdBA) });
                                conclusionTable.Rows.Add(new object[] { "Lpeak(dBZ)", Convert.ToDouble(BindModel.LpeakdBZ) });
                                conclusionTable.Rows.Add(new object[] { "Lpeak(dBC)", Convert.ToDouble(BindModel.LpeakdBC) });
                                conclusionTable.Rows.Add(new object[] { "LZeqT", Convert.ToDouble(BindModel.LZeqT) });
                                conclusionTable.Rows.Add(new object[] { "LCeqT", Convert.ToDouble(BindModel.LCeqT) });
                                conclusionTable.Rows.Add(new object[] { "LAeqT", Convert.ToDouble(BindModel.LAeqT) });
                                conclusionTable.Rows.Add(new object[] { "LZFmax", Convert.ToDouble(BindModel.LZFmax) });
                                conclusionTable.Rows.Add(new object[] { "LCFmax", Convert.ToDouble(BindModel.LCFmax) });
                                conclusionTable.Rows.Add(new object[] { "LAFmax", Convert.ToDouble(BindModel.LAFmax) });
                                conclusionTable.Rows.Add(new object[] { "LZSmax", Convert.ToDouble(BindModel.LZSmax) });
                                conclusionTable.Rows.Add(new object[] { "LCSmax", Convert.ToDouble(BindModel.LCSmax) });
                                conclusionTable.Rows.Add(new object[] { "LASmax", Convert.ToDouble(BindModel.LASmax) });
                                conclusionTable.Rows.Add(new object[] { "LZImax", Convert.ToDouble(BindModel.LZImax) });
                                conclusionTable.Rows.Add(new object[] { "LCImax", Convert.ToDouble(BindModel.LCImax) });
                                conclusionTable.Rows.Add(new object[] { "LAImax", Convert.ToDouble(BindModel.LAImax) });
                                conclusionTable.Rows.Add(new object[] { "LZFmin", Convert.ToDouble(BindModel.LZFmin) });
                                conclusionTable.Rows.Add(new object[] { "LCFmin", Convert.ToDouble(BindModel.LCFmin) });
                                conclusionTable.Rows.Add(new object[] { "LAFmin", Convert.ToDouble(BindModel.LAFmin) });
                                conclusionTable.Rows.Add(new object[] { "LZSmin", Convert.ToDouble(BindModel.LZSmin) });
                                conclusionTable.Rows.Add(new object[] { "LCSmin", Convert.ToDouble(BindModel.LCSmin) });
                                conclusionTable.Rows.Add(new object[] { "LASmin", Convert.ToDouble(BindModel.LASmin) });
                                conclusionTable.Rows.Add(new object[] { "LZImin", Convert.ToDouble(BindModel.LZImin) });
                                conclusionTable.Rows.Add(new object[] { "LCImin", Convert.ToDouble(BindModel.LCImin) });
                                conclusionTable.Rows.Add(new object[] { "LAImin", Convert.ToDouble(BindModel.LAImin) });
                                conclusionTable.Rows.Add(new object[] { "SEL(dBZ)", Convert.ToDouble(BindModel.SELdBZ) });
                                conclusionTable.Rows.Add(new object[] { "SEL(dBC)", Convert.ToDouble(BindModel.SELdBC) });
                                conclusionTable.Rows.Add(new object[] { "SEL(dBA)", Convert.ToDouble(BindModel.SELdBA) });

                                lblStatus.Text = "总值：" + BindModel.Run.ToString();
                            }
                            else if (selectTreeType == "声暴露")
                            {
                                // 声暴露 plots only the _0 fields, labelled without the suffix; the
                                // _1 set is not shown for 3301.
                                conclusionTable.Rows.Add(new object[] { "Epa2h", Convert.ToDouble(BindModel.Epa2h_0) });
                                conclusionTable.Rows.Add(new object[] { "Lex8h", Convert.ToDouble(BindModel.Lex8h_0) });
                                conclusionTable.Rows.Add(new object[] { "Criterion", Convert.ToDouble(BindModel.Criterion_0) });
                                conclusionTable.Rows.Add(new object[] { "Threshold", Convert.ToDouble(BindModel.Threshold_0) });
                                conclusionTable.Rows.Add(new object[] { "Exchange", Convert.ToDouble(BindModel.Exchange_0) });
                                conclusionTable.Rows.Add(new object[] { "LAVG", Convert.ToDouble(BindModel.LAVG_0) });
                                conclusionTable.Rows.Add(new object[] { "TWA", Convert.ToDouble(BindModel.TWA_0) });
                                conclusionTable.Rows.Add(new object[] { "DOSE", Convert.ToDouble(BindModel.DOSE_0) });
                                conclusionTable.Rows.Add(new object[] { "Kurtosis", Convert.ToDouble(BindModel.Kurtosis) });
                                conclusionTable.Rows.Add(new object[] { "LEX8h", Convert.ToDouble(BindModel.LEX8h_0) });

                                lblStatus.Text = "声暴露：" + BindModel.Run.ToString();
                            }
                            else if (selectTreeType == "统计结果")
                            {
                                // 统计结果 likewise plots the six _0 measures under labels without the
                                // suffix.
                                conclusionTable.Rows.Add(new object[] { "L05", Convert.ToDouble(BindModel.L05_0) });
                                conclusionTable.Rows.Add(new object[] { "L10", Convert.ToDouble(BindModel.L10_0) });
                                conclusionTable.Rows.Add(new object[] { "L50", Convert.ToDouble(BindModel.L50_0) });
                                conclusionTable.Rows.Add(new object[] { "L90", Convert.ToDouble(BindModel.L90_0) });
                                conclusionTable.Rows.Add(new object[] { "L95", Convert.ToDouble(BindModel.L95_0) });
                                conclusionTable.Rows.Add(new object[] { "SD", Convert.ToDouble(BindModel.SD_0) });

                                lblStatus.Text = "统计结果：" + BindModel.Run.ToString();
                            }

                            // Only chartSeries is reassigned in this branch; chartSeries1 is not
                            // set here.
                            chartSeries = new Series("Series1", viewType);
                            chartSeries.DataSource = conclusionTable;
                            chartSeries.ArgumentDataMember = "Keys";
                            chartSeries.ValueDataMembers.AddRange(new string[] { "Value" });
                            chartSeries.ShowInLegend = false;

                            List<Series> seriers = new List<Series>() { chartSeries };

                            // The series is added first and secondary Y axes are then cleared. No
                            // CreateAxisY2 call follows for 3301.
                            chartControl1.Series.AddRange(seriers.ToArray());
                            ((XYDiagram)chartControl1.Diagram).SecondaryAxesY.Clear();
                            // The title mirrors the 2001 captions but names one set, since only
                            // the _0 fields are drawn.
                            if (selectTreeType == "声暴露")
                            {
                                ChartTitle chartTitle = new ChartTitle();
                                chartTitle.Text = "声暴露 (dB) (%)";
                                chartTitle.Alignment = StringAlignment.Near;
                                chartTitle.Dock = ChartTitleDockStyle.Top;
                                chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                                chartControl1.Titles.Add(chartTitle);
                            }
                            else if (selectTreeType == "统计结果")
                            {
                                ChartTitle chartTitle = new ChartTitle();
                                chartTitle.Text = "统计结果 (dB)";
                                chartTitle.Alignment = StringAlignment.Near;
                                chartTitle.Dock = ChartTitleDockStyle.Top;
                                chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                                chartControl1.Titles.Add(chartTitle);
                            }
                            else
                            {
                                ChartTitle chartTitle = new ChartTitle();
                                chartTitle.Text = "(dB)";
                                chartTitle.Alignment = StringAlignment.Near;
                                chartTitle.Dock = ChartTitleDockStyle.Top;
                                chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                                chartControl1.Titles.Add(chartTitle);
                            }

                        }
                        else
                        {
                            // Hand-transmitted vibration gives four series, one per channel X, Y,
                            // Z and T. Each carries the same five measures, ArmsT, VLaT, A_peak,
                            // Awh4h and VLwhT, labelled with the channel suffix. Because every
                            // label differs by channel, each series occupies its own five
                            // categories.
                            DataTable conclusion1Table = new DataTable();
                            conclusion1Table.Columns.Add("Keys", typeof(string));
                            conclusion1Table.Columns.Add("Value", typeof(double));
                            conclusion1Table.Rows.Add(new object[] { "ArmsT_X", Convert.ToDouble(BindModel.ArmsTX) });
                            conclusion1Table.Rows.Add(new object[] { "VLaT_X", Convert.ToDouble(BindModel.VLaTX) });
                            conclusion1Table.Rows.Add(new object[] { "A_peak_X", Convert.ToDouble(BindModel.A_peakX) });
                            conclusion1Table.Rows.Add(new object[] { "Awh4h_X", Convert.ToDouble(BindModel.Awh4hX) });
                            conclusion1Table.Rows.Add(new object[] { "VLwhT_X", Convert.ToDouble(BindModel.VLwhTX) });

                            DataTable conclusion2Table = new DataTable();
                            conclusion2Table.Columns.Add("Keys", typeof(string));
                            conclusion2Table.Columns.Add("Value", typeof(double));
                            conclusion2Table.Rows.Add(new object[] { "ArmsT_Y", Convert.ToDouble(BindModel.ArmsTY) });
                            conclusion2Table.Rows.Add(new object[] { "VLaT_Y", Convert.ToDouble(BindModel.VLaTY) });
                            conclusion2Table.Rows.Add(new object[] { "A_peak_Y", Convert.ToDouble(BindModel.A_peakY) });
                            conclusion2Table.Rows.Add(new object[] { "Awh4h_Y", Convert.ToDouble(BindModel.Awh4hY) });
                            conclusion2Table.Rows.Add(new object[] { "VLwhT_Y", Convert.ToDouble(BindModel.VLwhTY) });

                            DataTable conclusion3Table = new DataTable();
                            conclusion3Table.Columns.Add("Keys", typeof(string));
                            conclusion3Table.Columns.Add("Value", typeof(double));
                            conclusion3Table.Rows.Add(new object[] { "ArmsT_Z", Convert.ToDouble(BindModel.ArmsTZ) });
                            conclusion3Table.Rows.Add(new object[] { "VLaT_Z", Convert.ToDouble(BindModel.VLaTZ) });
                            conclusion3Table.Rows.Add(new object[] { "A_peak_Z", Convert.ToDouble(BindModel.A_peakZ) });
                            conclusion3Table.Rows.Add(new object[] { "Awh4h_Z", Convert.ToDouble(BindModel.Awh4hZ) });
                            conclusion3Table.Rows.Add(new object[] { "VLwhT_Z", Convert.ToDouble(BindModel.VLwhTZ) });

                            DataTable conclusion4Table = new DataTable();
                            conclusion4Table.Columns.Add("Keys", typeof(string));
                            conclusion4Table.Columns.Add("Value", typeof(double));
                            conclusion4Table.Rows.Add(new object[] { "ArmsT_T", Convert.ToDouble(BindModel.ArmsTT) });
                            conclusion4Table.Rows.Add(new object[] { "VLaT_T", Convert.ToDouble(BindModel.VLaTT) });
                            conclusion4Table.Rows.Add(new object[] { "A_peak_T", Convert.ToDouble(BindModel.A_peakT) });
                            conclusion4Table.Rows.Add(new object[] { "Awh4h_T", Convert.ToDouble(BindModel.Awh4hT) });
                            conclusion4Table.Rows.Add(new object[] { "VLwhT_T", Convert.ToDouble(BindModel.VLwhTT) });

                            lblStatus.Text = "手传振动：" + BindModel.Run.ToString();

                            // The four series go into the form fields chartSeries to chartSeries3
                            // and are hidden from the legend. The channel appears in the series
                            // name and in every point label.
                            chartSeries = new Series("通道：X", viewType);
                            chartSeries.DataSource = conclusion1Table;
                            chartSeries.ArgumentDataMember = "Keys";
                            chartSeries.ValueDataMembers.AddRange(new string[] { "Value" });
                            chartSeries.ShowInLegend = false;


                            chartSeries1 = new Series("通道：Y", viewType);
                            chartSeries1.DataSource = conclusion2Table;
                            chartSeries1.ArgumentDataMember = "Keys";
                            chartSeries1.ValueDataMembers.AddRange(new string[] { "Value" });
                            chartSeries1.ShowInLegend = false;

                            chartSeries2 = new Series("通道：Z", viewType);
                            chartSeries2.DataSource = conclusion3Table;
                            chartSeries2.ArgumentDataMember = "Keys";
                            chartSeries2.ValueDataMembers.AddRange(new string[] { "Value" });
                            chartSeries2.ShowInLegend = false;

                            chartSeries3 = new Series("通道：T", viewType);
                            chartSeries3.DataSource = conclusion4Table;
                            chartSeries3.ArgumentDataMember = "Keys";
                            chartSeries3.ValueDataMembers.AddRange(new string[] { "Value" });
                            chartSeries3.ShowInLegend = false;

                            List<Series> seriers = new List<Series>() { chartSeries, chartSeries1, chartSeries2, chartSeries3 };

                            chartControl1.Series.AddRange(seriers.ToArray());
                            ((XYDiagram)chartControl1.Diagram).SecondaryAxesY.Clear();

                            // One combined title lists both units used across the four series.
                            ChartTitle chartTitle1 = new ChartTitle();
                            chartTitle1.Text = "(dB) (m/s^2)";
                            chartTitle1.Alignment = StringAlignment.Near;
                            chartTitle1.Dock = ChartTitleDockStyle.Top;
                            chartTitle1.Font = new Font("Tahoma", 10, FontStyle.Regular);
                            chartControl1.Titles.Add(chartTitle1);
                        }
                    }
                    else if (OnExecuteBtn == btnTimeCourse.Name)
                    {
                        // The 3301 time course follows the same steps as the branch above, with
                        // three differences: times are formatted HH:mm:ss without milliseconds,
                        // the title is always (dB), and grid headers are the bare series names.
                        List<DataTable> dataSource = new List<DataTable>();

                        // Only the first entry of selectDicModel is read, and its first row fixes
                        // the set of series, exactly as above.
                        List<Dictionary<string, string>> selecetItem = selectDicModel.FirstOrDefault().Value;

                        foreach (var column in selecetItem.FirstOrDefault())
                        {
                            if (column.Key == "Time")
                            {
                                continue;
                            }
                            Series series = new Series(column.Key, ViewType.SplineArea);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers.AddRange(new string[] { "Value" });
                            series.LegendText = column.Key;

                            chartControl1.Series.Add(series);

                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            dataSource.Add(dt);
                        }

                        //把数据都绑定到data中的table中
                        foreach (var rowData in selecetItem)
                        {
                            // The same positional pairing applies here: every row must give its
                            // non-Time keys in the first row's order, or values land in the wrong
                            // series or index past dataSource.
                            int seriesIndex = 0;
                            string time = rowData["Time"];
                            foreach (var item in rowData)
                            {
                                if (item.Key == "Time")
                                {
                                    continue;
                                }
                                else
                                {
                                    if (OnExecuteBtn == btnTimeCourse.Name)
                                    {
                                        dataSource[seriesIndex].Rows.Add(new object[] { StringHelper.StringToDateTime(time).ToString("HH:mm:ss"), Convert.ToDouble(item.Value) });
                                    }
                                    else
                                    {
                                        dataSource[seriesIndex].Rows.Add(new object[] { time, Convert.ToDouble(item.Value) });
                                    }

                                    seriesIndex++;
                                }
                            }
                        }

                        //把最终的数据集绑定到mixChart中区
                        List<String> seriesNameList = selectDicModel.FirstOrDefault().Value.FirstOrDefault().Select(c => c.Key).ToList();
                        // Starting at 1 again relies on Time being the first key of the first row.
                        for (int i = 1; i < seriesNameList.Count; i++)
                        {
                            chartControl1.Series[seriesNameList[i]].DataSource = dataSource[i - 1];
                        }

                        // A single fixed (dB) title is used whatever the series names are.
                        chartControl1.Titles.Clear();
                        ChartTitle chartTitle = new ChartTitle();
                        chartTitle.Text = "(dB)";
                        chartTitle.Alignment = StringAlignment.Near;
                        chartTitle.Font = new Font("Tahoma", 10, FontStyle.Regular);
                        chartControl1.Titles.Add(chartTitle);

                        if ((XYDiagram)chartControl1.Diagram != null)
                        {
                            ((XYDiagram)chartControl1.Diagram).SecondaryAxesY.Clear();
                        }
                        
                        #region 构建数据结果列表
                        gridView1.Columns.Clear();
                        DataTable resultTable = new DataTable();
                        resultTable.Columns.Add("Time", typeof(string));

                        List<GridColumnModel> gridOption = new List<GridColumnModel>();
                        gridOption.Add(new GridColumnModel() { ColumnID = "Time", ColumnParentID = "Root", ColumnText = "时间", Width = "160", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        // Grid headers here are the series names with no unit appended.
                        foreach (Series item in chartControl1.Series)
                        {
                            resultTable.Columns.Add(item.Name, typeof(string));

                            string columnName = item.Name;

                            gridOption.Add(new GridColumnModel() { ColumnID = item.Name, ColumnParentID = "Root", ColumnText = columnName, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        }
                        FormUIHelper.InitGridColumn(gridView1, gridOption, false);
                        GridOptionModel model = new GridOptionModel();
                        model.MultiSelect = true;
                        model.ShowDetailTabs = false;
                        model.ShowGroupPanel = false;
                        model.ShowAutoFilterRow = false;
                        model.AllowFilter = false;
                        model.EditorShowMode = GridEditorShowMode.MouseUp;
                        model.IndicatorWidth = 30;//设定控件左侧的自动计数列宽度为30
                        FormUIHelper.SetGridStyle(gridView1, GridStyle.List, model);
                        //绑定数据控件
                        foreach (var item in selecetItem)
                        {
                            // Each key must match a resultTable column, either Time or a key of
                            // the first row, or the assignment throws.
                            DataRow dr = resultTable.NewRow();
                            foreach (var column in item)
                            {
                                dr[column.Key] = column.Value;
                            }
                            resultTable.Rows.Add(dr);
                        }
                        FormUIHelper.SetGridDataSource(gridControl1, resultTable);
                        #endregion
                    }
                }
            }
        }
    }
}
