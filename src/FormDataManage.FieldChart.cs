/*
 * Draws the form's chart from whatever data set the user last selected, choosing the layout first
 * by DeviceModel and then by the current view. For the QUANOFEN6256 and QUANOFEN3401 families, the
 * text after '|' in selectTable.TableName decides between line series (one per value column) and
 * bar series (one per row or one for the first row). For the other families, the read-data view
 * fills key/value tables from selectModel properties and binds them to the chartSeries fields. The
 * time-course view rebuilds one line series per field from the time-stamped samples in
 * selectDicModel. In every case the checked items of fmShowField decide which fields appear, and
 * every series reads a two-column DataTable whose columns are named "Keys" and "Value".
 */
using BriraZo.Helper;
using BriraZo.Model;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        private void BindChartFiledBySelectFiled()
        {
            // Each analyzer family stores its data differently, so the branches below do not share
            // code. The QUANOFEN6256 and QUANOFEN3401 branches chart the rows of selectTable,
            // while the QUANOFEN2001/3001/3002 and QUANOFEN3301 branches chart selectModel or
            // selectDicModel, depending on which button ran last.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                // The series are cleared before the early return below, so a table without a '|'
                // position leaves an empty chart rather than the previous table's series.
                this.chartControl1.Series.Clear();
                if (this.selectTable.TableName.IndexOf("|") == -1)
                    return;
                // Only the segment after the first '|' is used. For example, "Data|Stat.-One"
                // gives pos "Stat.-One", and "a|b|c" gives "b". Every branch below compares pos by
                // exact, case-sensitive text.
                string pos = this.selectTable.TableName.Split('|')[1];
                // The checked values are cast to List<object> and turned into strings, so they can
                // be compared with column names by exact text. A column whose name is not checked
                // is never charted, and with nothing checked no series is added, leaving the chart
                // empty.
                List<string> show = ((List<object>)fmShowField.Properties.Items.GetCheckedValues()).ConvertAll(c => c.ToString());
                // The line layout is chosen when selectName appears in list6256LineFiled. In the
                // bar layouts, pos alone decides the shape.
                if (this.list6256LineFiled.Contains(selectName))
                {
                    // col is the index of the first value column. For a five-column "Stat.-24H"
                    // table, i runs over 2, 3 and 4, giving at most three series. For any other
                    // line table it runs over 1 to 4. Column 0 always supplies the X argument.
                    int col = pos == "Stat.-24H" ? 2 : 1;
                    for (int i = col; i < selectTable.Columns.Count; i++)
                    {
                        if (!show.Contains(selectTable.Columns[i].ToString()))
                            continue;
                        // Each checked value column becomes its own line series, named and
                        // labelled by the column name. The points of a series are that column's
                        // cells, taken in row order.
                        Series series = new Series(selectTable.Columns[i].ToString(), ViewType.Line);
                        series.ArgumentDataMember = "Keys";
                        series.ValueDataMembers[0] = "Value";
                        series.LegendText = selectTable.Columns[i].ToString();
                        // A new two-column table is built for each series, so the series never
                        // share data rows. The column names must match ArgumentDataMember and
                        // ValueDataMembers[0] set just above.
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Keys", typeof(string));
                        dt.Columns.Add("Value", typeof(double));
                        foreach (DataRow dataRow in selectTable.Rows)
                        {
                            try
                            {
                                // The cell is trimmed and then parsed. When the conversion throws,
                                // the empty catch drops only that row from this series. A column
                                // with a few blank or text cells therefore still plots its other
                                // rows, so different series can have different numbers of points.
                                dt.Rows.Add(dataRow[0].ToString(), Convert.ToDouble(dataRow[i].ToString().Trim()));
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        // Setting DataSource binds the series to the table. The table is not
                        // touched again after this, so the points it holds now are the ones drawn.
                        series.DataSource = dt;
                        this.chartControl1.Series.Add(series);

                    }
                }
                else
                {
                    // "Stat.-One" draws one bar series per table row. Each checked column of that
                    // row becomes one bar, so rows appear as groups of bars side by side for the
                    // same column names.
                    if (pos == "Stat.-One")
                    {
                        for (int i = 0; i < selectTable.Rows.Count; i++)
                        {
                            // The table must have a column named "Statistics", because the DataRow
                            // name indexer throws ArgumentException when the column is missing.
                            // Its cell text names and labels the series.
                            Series series = new Series(selectTable.Rows[i]["Statistics"].ToString(), ViewType.Bar);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers[0] = "Value";
                            series.LegendText = selectTable.Rows[i]["Statistics"].ToString();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            for (int j = 0; j < selectTable.Columns.Count; j++)
                            {
                                if (!show.Contains(selectTable.Columns[j].ToString()))
                                    continue;

                                if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "Statistics")
                                    continue;
                                // For example, a row whose Statistics cell is "Max", with checked
                                // columns A = " 1.5" and B empty, yields a series "Max" with a
                                // single bar: A at 1.5.
                                dt.Rows.Add(selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()));
                            }
                            series.DataSource = dt;
                            this.chartControl1.Series.Add(series);
                        }
                    }
                    else if (pos == "Vibrate ini" || pos == "Hand-trans." || pos == "OVERALL-INT" || pos == "DOSIMETER")
                    {
                        // These positions draw a single bar series named after pos, built only
                        // from the first row of the table. Other rows are ignored.
                        Series series = new Series(pos, ViewType.Bar);
                        series.ArgumentDataMember = "Keys";
                        series.ValueDataMembers[0] = "Value";
                        series.LegendText = pos;
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Keys", typeof(string));
                        dt.Columns.Add("Value", typeof(double));
                        for (int j = 0; j < selectTable.Columns.Count; j++)
                        {
                            if (!show.Contains(selectTable.Columns[j].ToString()))
                                continue;

                            // Rows[0] throws IndexOutOfRangeException on an empty table. Cells
                            // whose text contains "Channel" are treated as labels and left out. A
                            // pos that matches none of the tests above adds nothing, so the chart
                            // stays cleared.
                            if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[0][j]) || selectTable.Rows[0][j].ToString().Contains("Channel"))
                                continue;
                            dt.Rows.Add(selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[0][j].ToString().Trim()));
                        }
                        series.DataSource = dt;
                        this.chartControl1.Series.Add(series);
                    }
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // As in the QUANOFEN6256 branch, a table name without '|' leaves the chart empty.
                this.chartControl1.Series.Clear();
                if (this.selectTable.TableName.IndexOf("|") == -1)
                    return;
                string pos = this.selectTable.TableName.Split('|')[1];
                // The same exact-text filter as in the QUANOFEN6256 branch. Only checked column
                // names produce series or bars.
                List<string> show = ((List<object>)fmShowField.Properties.Items.GetCheckedValues()).ConvertAll(c => c.ToString());
                // In this family the line layout is chosen by pos itself being listed in
                // list6256LineFiled.
                if (this.list6256LineFiled.Contains(pos))
                {
                    // As in the QUANOFEN6256 branch, "Stat.-24H" has two leading non-value columns
                    // and every other line table has one.
                    int col = pos == "Stat.-24H" ? 2 : 1;
                    for (int i = col; i < selectTable.Columns.Count; i++)
                    {
                        if (!show.Contains(selectTable.Columns[i].ToString()))
                            continue;
                        // One line series per checked value column, with the first column's text
                        // as the X argument of every point.
                        Series series = new Series(selectTable.Columns[i].ToString(), ViewType.Line);
                        series.ArgumentDataMember = "Keys";
                        series.ValueDataMembers[0] = "Value";
                        series.LegendText = selectTable.Columns[i].ToString();
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Keys", typeof(string));
                        dt.Columns.Add("Value", typeof(double));
                        foreach (DataRow dataRow in selectTable.Rows)
                        {
                            try
                            {
                                // As in the QUANOFEN6256 branch, a row whose cell fails to parse
                                // is dropped from this series only. The other series and rows are
                                // unaffected.
                                dt.Rows.Add(dataRow[0].ToString(), Convert.ToDouble(dataRow[i].ToString().Trim()));
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        series.DataSource = dt;
                        this.chartControl1.Series.Add(series);

                    }
                }
                else
                {
                    // "Stat.-One" follows the same per-row bar layout as the QUANOFEN6256 branch,
                    // and it also requires a "Statistics" column.
                    if (pos == "Stat.-One")
                    {
                        for (int i = 0; i < selectTable.Rows.Count; i++)
                        {
                            Series series = new Series(selectTable.Rows[i]["Statistics"].ToString(), ViewType.Bar);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers[0] = "Value";
                            series.LegendText = selectTable.Rows[i]["Statistics"].ToString();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            for (int j = 0; j < selectTable.Columns.Count; j++)
                            {
                                if (!show.Contains(selectTable.Columns[j].ToString()))
                                    continue;

                                if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "Statistics")
                                    continue;
                                dt.Rows.Add(selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()));
                            }
                            series.DataSource = dt;
                            this.chartControl1.Series.Add(series);
                        }
                    }
                    else if (pos == "Vibrate ini" || pos == "Hand-trans.")
                    {
                        // "Vibrate ini" and "Hand-trans." draw one bar series per row, named by
                        // that row's "Channel" cell. This differs from the QUANOFEN6256 branch,
                        // where these positions plot only the first row.
                        for (int i = 0; i < selectTable.Rows.Count; i++)
                        {
                            Series series = new Series(selectTable.Rows[i]["Channel"].ToString(), ViewType.Bar);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers[0] = "Value";
                            series.LegendText = selectTable.Rows[i]["Channel"].ToString();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            for (int j = 0; j < selectTable.Columns.Count; j++)
                            {
                                if (!show.Contains(selectTable.Columns[j].ToString()))
                                    continue;

                                // The "Channel" column is excluded so that its label text is not
                                // parsed. For example, a row with Channel "X" and checked column C
                                // = "2.0" gives series "X" with one bar, C at 2.0. A non-numeric,
                                // non-empty cell throws, because there is no try here.
                                if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "Channel")
                                    continue;
                                dt.Rows.Add(selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()));
                            }
                            series.DataSource = dt;
                            this.chartControl1.Series.Add(series);
                        }
                    }
                    else if (pos == "Burst Vib.")
                    {
                        for (int i = 0; i < selectTable.Rows.Count; i++)
                        {
                            // "Burst Vib." uses the same per-row layout, but the series name comes
                            // from the "No" column. A table without that column throws
                            // ArgumentException.
                            Series series = new Series(selectTable.Rows[i]["No"].ToString(), ViewType.Bar);
                            series.ArgumentDataMember = "Keys";
                            series.ValueDataMembers[0] = "Value";
                            series.LegendText = selectTable.Rows[i]["No"].ToString();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Keys", typeof(string));
                            dt.Columns.Add("Value", typeof(double));
                            for (int j = 0; j < selectTable.Columns.Count; j++)
                            {
                                if (!show.Contains(selectTable.Columns[j].ToString()))
                                    continue;

                                // The "No" column is skipped for the same reason as "Channel"
                                // above. Empty cells are skipped, so a row with no filled checked
                                // cells still adds a series with no bars.
                                if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[i][j]) || selectTable.Columns[j].ToString() == "No")
                                    continue;
                                dt.Rows.Add(selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[i][j].ToString().Trim()));
                            }
                            series.DataSource = dt;
                            this.chartControl1.Series.Add(series);
                        }
                    }
                    else if (pos == "OVERALL-INT" || pos == "DOSIMETER")
                    {
                        // These positions plot only the first row as one series, the same way the
                        // QUANOFEN6256 branch does.
                        Series series = new Series(pos, ViewType.Bar);
                        series.ArgumentDataMember = "Keys";
                        series.ValueDataMembers[0] = "Value";
                        series.LegendText = pos;
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Keys", typeof(string));
                        dt.Columns.Add("Value", typeof(double));
                        for (int j = 0; j < selectTable.Columns.Count; j++)
                        {
                            if (!show.Contains(selectTable.Columns[j].ToString()))
                                continue;

                            // As above, an empty table makes Rows[0] throw, and first-row cells
                            // containing "Channel" are left out as labels.
                            if (StringHelper.ObjectIsNullOrEmpty(selectTable.Rows[0][j]) || selectTable.Rows[0][j].ToString().Contains("Channel"))
                                continue;
                            dt.Rows.Add(selectTable.Columns[j], Convert.ToDouble(selectTable.Rows[0][j].ToString().Trim()));
                        }
                        series.DataSource = dt;
                        this.chartControl1.Series.Add(series);
                    }
                }
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString()) 
            {
                // OnExecuteBtn holds the Name of the button that last loaded data, so comparing it
                // with btnReadData.Name picks the single-record view. A value matching neither
                // button leaves the chart untouched.
                if (OnExecuteBtn == btnReadData.Name)
                {
                    // With no record selected, the method returns before touching any series, so
                    // chartSeries and chartSeries1 keep whatever data they were last given.
                    if (this.selectModel == null)
                    {
                        return;
                    }

                    // dataTable feeds chartSeries (left) and dataTableRight feeds chartSeries1
                    // (right). The VLa and VLwh fields and every "_1" field go to the right table,
                    // and everything else goes to the left.
                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add("Keys", typeof(string));
                    dataTable.Columns.Add("Value", typeof(double));

                    DataTable dataTableRight = new DataTable();
                    dataTableRight.Columns.Add("Keys", typeof(string));
                    dataTableRight.Columns.Add("Value", typeof(double));
                    // The checked values are used in their own order, so bars appear in the order
                    // of the check list. Each value is cast to string by the foreach, so a
                    // non-string value throws InvalidCastException.
                    var checkValue = fmShowField.Properties.Items.GetCheckedValues();
                    foreach (string item in checkValue)
                    {
                        switch (item)
                        {
                            #region QUANOFEN2001

                            #region 振动左边
                            // These acceleration, velocity and displacement values (a_, v_ and d_
                            // peak, rms, P-P, max and min) all go to the left table, with the
                            // check text reused as the bar label.
                            case "a_peak":
                                dataTable.Rows.Add("a_peak", Convert.ToDouble(this.selectModel.A_peak));
                                break;
                            case "a_rms":
                                dataTable.Rows.Add("a_rms", Convert.ToDouble(this.selectModel.A_rms));
                                break;
                            case "a_P-P":
                                dataTable.Rows.Add("a_P-P", Convert.ToDouble(this.selectModel.A_PP));
                                break;
                            case "v_peak":
                                dataTable.Rows.Add("v_peak", Convert.ToDouble(this.selectModel.V_peak));
                                break;
                            case "v_rms":
                                dataTable.Rows.Add("v_rms", Convert.ToDouble(this.selectModel.V_rms));
                                break;
                            case "v_P-P":
                                dataTable.Rows.Add("v_P-P", Convert.ToDouble(this.selectModel.V_PP));
                                break;
                            case "d_peak":
                                dataTable.Rows.Add("d_peak", Convert.ToDouble(this.selectModel.D_peak));
                                break;
                            case "d_rms":
                                dataTable.Rows.Add("d_rms", Convert.ToDouble(this.selectModel.D_rms));
                                break;
                            case "d_P-P":
                                dataTable.Rows.Add("d_P-P", Convert.ToDouble(this.selectModel.D_PP));
                                break;
                            case "a_max":
                                dataTable.Rows.Add("a_max", Convert.ToDouble(this.selectModel.A_max));
                                break;
                            case "v_max":
                                dataTable.Rows.Add("v_max", Convert.ToDouble(this.selectModel.V_max));
                                break;
                            case "d_max":
                                dataTable.Rows.Add("d_max", Convert.ToDouble(this.selectModel.D_max));
                                break;
                            case "a_min":
                                dataTable.Rows.Add("a_min", Convert.ToDouble(this.selectModel.A_min));
                                break;
                            case "v_min":
                                dataTable.Rows.Add("v_min", Convert.ToDouble(this.selectModel.V_min));
                                break;
                            case "d_min":
                                dataTable.Rows.Add("d_min", Convert.ToDouble(this.selectModel.D_min));
                                break;
                            case "VLaT":
                                // The label differs from the check text. Checking "VLaT" gives a
                                // right-hand bar labelled "VLa,T", and the same applies to "VLwhT"
                                // giving "VLwh,T" below.
                                dataTableRight.Rows.Add("VLa,T", Convert.ToDouble(this.selectModel.VLaT));
                                break;
                            case "VLa_max":
                                dataTableRight.Rows.Add("VLa_max", Convert.ToDouble(this.selectModel.VLa_max));
                                break;
                            case "VLa_min":
                                dataTableRight.Rows.Add("VLa_min", Convert.ToDouble(this.selectModel.VLa_min));
                                break;
                            case "awh4h":
                                // awh4h is the only field in this group that stays on the left,
                                // and its label is written "awh,4h" instead of the check text.
                                dataTable.Rows.Add("awh,4h", Convert.ToDouble(this.selectModel.Awh4h));
                                break;
                            case "VLwhT":
                                dataTableRight.Rows.Add("VLwh,T", Convert.ToDouble(this.selectModel.VLwhT));
                                break;
                            case "VLwh_max":
                                dataTableRight.Rows.Add("VLwh_max", Convert.ToDouble(this.selectModel.VLwh_max));
                                break;
                            case "VLwh_min":
                                dataTableRight.Rows.Add("VLwh_min", Convert.ToDouble(this.selectModel.VLwh_min));
                                break; 
                            #endregion


                            #region 声音左边
                            case "Lpeak(dBZ)":
                                // Sound levels, SEL and Kurtosis all go to the left table,
                                // labelled with the check text unchanged.
                                dataTable.Rows.Add("Lpeak(dBZ)", Convert.ToDouble(this.selectModel.LpeakdBZ));
                                break;
                            case "Lpeak(dBC)":
                                dataTable.Rows.Add("Lpeak(dBC)", Convert.ToDouble(this.selectModel.LpeakdBC));
                                break;
                            case "Lpeak(dBA)":
                                dataTable.Rows.Add("Lpeak(dBA)", Convert.ToDouble(this.selectModel.LpeakdBA));
                                break;
                            case "LZeqT":
                                dataTable.Rows.Add("LZeqT", Convert.ToDouble(this.selectModel.LZeqT));
                                break;
                            case "LCeqT":
                                dataTable.Rows.Add("LCeqT", Convert.ToDouble(this.selectModel.LCeqT));
                                break;
                            case "LAeqT":
                                dataTable.Rows.Add("LAeqT", Convert.ToDouble(this.selectModel.LAeqT));
                                break;
                            case "LZFmax":
                                dataTable.Rows.Add("LZFmax", Convert.ToDouble(this.selectModel.LZFmax));
                                break;
                            case "LCFmax":
                                dataTable.Rows.Add("LCFmax", Convert.ToDouble(this.selectModel.LCFmax));
                                break;
                            case "LAFmax":
                                dataTable.Rows.Add("LAFmax", Convert.ToDouble(this.selectModel.LAFmax));
                                break;
                            case "LZSmax":
                                dataTable.Rows.Add("LZSmax", Convert.ToDouble(this.selectModel.LZSmax));
                                break;
                            case "LCSmax":
                                dataTable.Rows.Add("LCSmax", Convert.ToDouble(this.selectModel.LCSmax));
                                break;
                            case "LASmax":
                                dataTable.Rows.Add("LASmax", Convert.ToDouble(this.selectModel.LASmax));
                                break;
                            case "LZImax":
                                dataTable.Rows.Add("LZImax", Convert.ToDouble(this.selectModel.LZImax));
                                break;
                            case "LCImax":
                                dataTable.Rows.Add("LCImax", Convert.ToDouble(this.selectModel.LCImax));
                                break;
                            case "LAImax":
                                dataTable.Rows.Add("LAImax", Convert.ToDouble(this.selectModel.LAImax));
                                break;
                            case "LZFmin":
                                dataTable.Rows.Add("LZFmin", Convert.ToDouble(this.selectModel.LZFmin));
                                break;
                            case "LCFmin":
                                dataTable.Rows.Add("LCFmin", Convert.ToDouble(this.selectModel.LCFmin));
                                break;
                            case "LAFmin":
                                dataTable.Rows.Add("LAFmin", Convert.ToDouble(this.selectModel.LAFmin));
                                break;
                            case "LZSmin":
                                dataTable.Rows.Add("LZSmin", Convert.ToDouble(this.selectModel.LZSmin));
                                break;
                            case "LCSmin":
                                dataTable.Rows.Add("LCSmin", Convert.ToDouble(this.selectModel.LCSmin));
                                break;
                            case "LASmin":
                                dataTable.Rows.Add("LASmin", Convert.ToDouble(this.selectModel.LASmin));
                                break;
                            case "LZImin":
                                dataTable.Rows.Add("LZImin", Convert.ToDouble(this.selectModel.LZImin));
                                break;
                            case "LCImin":
                                dataTable.Rows.Add("LCImin", Convert.ToDouble(this.selectModel.LCImin));
                                break;
                            case "LAImin":
                                dataTable.Rows.Add("LAImin", Convert.ToDouble(this.selectModel.LAImin));
                                break;
                            case "SEL(dBZ)":
                                dataTable.Rows.Add("SEL(dBZ)", Convert.ToDouble(this.selectModel.SELdBZ));
                                break;
                            case "SEL(dBC)":
                                dataTable.Rows.Add("SEL(dBC)", Convert.ToDouble(this.selectModel.SELdBC));
                                break;
                            case "SEL(dBA)":
                                dataTable.Rows.Add("SEL(dBA)", Convert.ToDouble(this.selectModel.SELdBA));
                                break;
                            case "Kurtosis":
                                dataTable.Rows.Add("Kurtosis", Convert.ToDouble(this.selectModel.Kurtosis));
                                break;
                            case "Epa2h_0":
                                // From here on, "_0" and "_1" fields are paired: each "_0" value
                                // goes to the left table and its "_1" value to the right. For
                                // example, checking Lex8h_0 and Lex8h_1 gives one bar labelled
                                // "Lex8h_0" on chartSeries and one labelled "Lex8h_1" on
                                // chartSeries1.
                                dataTable.Rows.Add("Epa2h_0", Convert.ToDouble(this.selectModel.Epa2h_0));
                                break;
                            case "Epa2h_1":
                                dataTableRight.Rows.Add("Epa2h_1", Convert.ToDouble(this.selectModel.Epa2h_1));
                                break;
                            case "Lex8h_0":
                                // "Lex8h_0" here and "LEX8h_0" further down are different case
                                // labels, read from different properties, because switch on
                                // strings is case-sensitive.
                                dataTable.Rows.Add("Lex8h_0", Convert.ToDouble(this.selectModel.Lex8h_0));
                                break;
                            case "Lex8h_1":
                                dataTableRight.Rows.Add("Lex8h_1", Convert.ToDouble(this.selectModel.Lex8h_1));
                                break;
                            case "Criterion_0":
                                dataTable.Rows.Add("Criterion_0", Convert.ToDouble(this.selectModel.Criterion_0));
                                break;
                            case "Criterion_1":
                                dataTableRight.Rows.Add("Criterion_1", Convert.ToDouble(this.selectModel.Criterion_1));
                                break;
                            case "Threshold_0":
                                dataTable.Rows.Add("Threshold_0", Convert.ToDouble(this.selectModel.Threshold_0));
                                break;
                            case "Threshold_1":
                                dataTableRight.Rows.Add("Threshold_1", Convert.ToDouble(this.selectModel.Threshold_1));
                                break;
                            case "Exchange_0":
                                dataTable.Rows.Add("Exchange_0", Convert.ToDouble(this.selectModel.Exchange_0));
                                break;
                            case "Exchange_1":
                                dataTableRight.Rows.Add("Exchange_1", Convert.ToDouble(this.selectModel.Exchange_1));
                                break;
                            case "LAVG_0":
                                dataTable.Rows.Add("LAVG_0", Convert.ToDouble(this.selectModel.LAVG_0));
                                break;
                            case "LAVG_1":
                                dataTableRight.Rows.Add("LAVG_1", Convert.ToDouble(this.selectModel.LAVG_1));
                                break;
                            case "TWA_0":
                                dataTable.Rows.Add("TWA_0", Convert.ToDouble(this.selectModel.TWA_0));
                                break;
                            case "TWA_1":
                                dataTableRight.Rows.Add("TWA_1", Convert.ToDouble(this.selectModel.TWA_1));
                                break;
                            case "DOSE_0":
                                dataTable.Rows.Add("DOSE_0", Convert.ToDouble(this.selectModel.DOSE_0));
                                break;
                            case "DOSE_1":
                                dataTableRight.Rows.Add("DOSE_1", Convert.ToDouble(this.selectModel.DOSE_1));
                                break;
                            case "LEX8h_0":
                                dataTable.Rows.Add("LEX8h_0", Convert.ToDouble(this.selectModel.LEX8h_0));
                                break;
                            case "LEX8h_1":
                                dataTableRight.Rows.Add("LEX8h_1", Convert.ToDouble(this.selectModel.LEX8h_1));
                                break;
                            case "L05_0":
                                dataTable.Rows.Add("L05_0", Convert.ToDouble(this.selectModel.L05_0));
                                break;
                            case "L05_1":
                                dataTableRight.Rows.Add("L05_1", Convert.ToDouble(this.selectModel.L05_1));
                                break;
                            case "L10_0":
                                dataTable.Rows.Add("L10_0", Convert.ToDouble(this.selectModel.L10_0));
                                break;
                            case "L10_1":
                                dataTableRight.Rows.Add("L10_1", Convert.ToDouble(this.selectModel.L10_1));
                                break;
                            case "L50_0":
                                dataTable.Rows.Add("L50_0", Convert.ToDouble(this.selectModel.L50_0));
                                break;
                            case "L50_1":
                                dataTableRight.Rows.Add("L50_1", Convert.ToDouble(this.selectModel.L50_1));
                                break;
                            case "L90_0":
                                dataTable.Rows.Add("L90_0", Convert.ToDouble(this.selectModel.L90_0));
                                break;
                            case "L90_1":
                                dataTableRight.Rows.Add("L90_1", Convert.ToDouble(this.selectModel.L90_1));
                                break;
                            case "L95_0":
                                dataTable.Rows.Add("L95_0", Convert.ToDouble(this.selectModel.L95_0));
                                break;
                            case "L95_1":
                                dataTableRight.Rows.Add("L95_1", Convert.ToDouble(this.selectModel.L95_1));
                                break;
                            case "SD_0":
                                dataTable.Rows.Add("SD_0", Convert.ToDouble(this.selectModel.SD_0));
                                break;
                            case "SD_1":
                                dataTableRight.Rows.Add("SD_1", Convert.ToDouble(this.selectModel.SD_1));
                                break;
                            case "16kHz":
                                // The frequency-band cases map check texts to properties whose
                                // names differ in form. For example, "12k5Hz" reads Khz12_5 and
                                // "3k15Hz" reads Khz3_15. The check text must match the case text
                                // exactly, including the "k" notation.
                                dataTable.Rows.Add("16kHz", Convert.ToDouble(this.selectModel.Khz16));
                                break;
                            case "12k5Hz":
                                dataTable.Rows.Add("12k5Hz", Convert.ToDouble(this.selectModel.Khz12_5));
                                break;
                            case "10kHz":
                                dataTable.Rows.Add("10kHz", Convert.ToDouble(this.selectModel.Khz10));
                                break;
                            case "8kHz":
                                dataTable.Rows.Add("8kHz", Convert.ToDouble(this.selectModel.Khz8));
                                break;
                            case "6.3kHz":
                                dataTable.Rows.Add("6.3kHz", Convert.ToDouble(this.selectModel.Khz6_3));
                                break;
                            case "5kHz":
                                dataTable.Rows.Add("5kHz", Convert.ToDouble(this.selectModel.Khz5));
                                break;
                            case "4kHz":
                                dataTable.Rows.Add("4kHz", Convert.ToDouble(this.selectModel.Khz4));
                                break;
                            case "3k15Hz":
                                dataTable.Rows.Add("3k15Hz", Convert.ToDouble(this.selectModel.Khz3_15));
                                break;
                            case "2.5kHz":
                                dataTable.Rows.Add("2.5kHz", Convert.ToDouble(this.selectModel.Khz2_5));
                                break;
                            case "2kHz":
                                dataTable.Rows.Add("2kHz", Convert.ToDouble(this.selectModel.Khz2));
                                break;
                            case "1.6kHz":
                                dataTable.Rows.Add("1.6kHz", Convert.ToDouble(this.selectModel.Khz1_6));
                                break;
                            case "1k25Hz":
                                dataTable.Rows.Add("1k25Hz", Convert.ToDouble(this.selectModel.Khz1_25));
                                break;
                            case "1kHz":
                                dataTable.Rows.Add("1kHz", Convert.ToDouble(this.selectModel.Khz1));
                                break;
                            case "800Hz":
                                dataTable.Rows.Add("800Hz", Convert.ToDouble(this.selectModel.Hz800));
                                break;
                            case "630Hz":
                                dataTable.Rows.Add("630Hz", Convert.ToDouble(this.selectModel.Hz630));
                                break;
                            case "500Hz":
                                dataTable.Rows.Add("500Hz", Convert.ToDouble(this.selectModel.Hz500));
                                break;
                            case "400Hz":
                                dataTable.Rows.Add("400Hz", Convert.ToDouble(this.selectModel.Hz400));
                                break;
                            case "315Hz":
                                dataTable.Rows.Add("315Hz", Convert.ToDouble(this.selectModel.Hz315));
                                break;
                            case "250Hz":
                                dataTable.Rows.Add("250Hz", Convert.ToDouble(this.selectModel.Hz250));
                                break;
                            case "200Hz":
                                dataTable.Rows.Add("200Hz", Convert.ToDouble(this.selectModel.Hz200));
                                break;
                            case "160Hz":
                                dataTable.Rows.Add("160Hz", Convert.ToDouble(this.selectModel.Hz160));
                                break;
                            case "125Hz":
                                dataTable.Rows.Add("125Hz", Convert.ToDouble(this.selectModel.Hz125));
                                break;
                            case "100Hz":
                                dataTable.Rows.Add("100Hz", Convert.ToDouble(this.selectModel.Hz100));
                                break;
                            case "80Hz":
                                dataTable.Rows.Add("80Hz", Convert.ToDouble(this.selectModel.Hz80));
                                break;
                            case "63Hz":
                                dataTable.Rows.Add("63Hz", Convert.ToDouble(this.selectModel.Hz63));
                                break;
                            case "50Hz":
                                dataTable.Rows.Add("50Hz", Convert.ToDouble(this.selectModel.Hz50));
                                break;
                            case "40Hz":
                                dataTable.Rows.Add("40Hz", Convert.ToDouble(this.selectModel.Hz40));
                                break;
                            case "31.5Hz":
                                dataTable.Rows.Add("31.5Hz", Convert.ToDouble(this.selectModel.Hz31_5));
                                break;
                            case "25Hz":
                                dataTable.Rows.Add("25Hz", Convert.ToDouble(this.selectModel.Hz25));
                                break;
                            case "20Hz":
                                dataTable.Rows.Add("20Hz", Convert.ToDouble(this.selectModel.Hz20));
                                break;
                            case "16Hz":
                                dataTable.Rows.Add("16Hz", Convert.ToDouble(this.selectModel.Hz16));
                                break;
                            case "12.5Hz":
                                dataTable.Rows.Add("12.5Hz", Convert.ToDouble(this.selectModel.Hz12_5));
                                break;
                            case "10Hz":
                                dataTable.Rows.Add("10Hz", Convert.ToDouble(this.selectModel.Hz10));
                                break;
                            case "8.0Hz":
                                // Low bands are keyed "8.0Hz", "5.0Hz" and "4.0Hz" with a trailing
                                // ".0", so a check text "8Hz" would match nothing and be dropped.
                                dataTable.Rows.Add("8.0Hz", Convert.ToDouble(this.selectModel.Hz8));
                                break;
                            case "6.3Hz":
                                dataTable.Rows.Add("6.3Hz", Convert.ToDouble(this.selectModel.Hz6_3));
                                break;
                            case "5.0Hz":
                                dataTable.Rows.Add("5.0Hz", Convert.ToDouble(this.selectModel.Hz5));
                                break;
                            case "4.0Hz":
                                dataTable.Rows.Add("4.0Hz", Convert.ToDouble(this.selectModel.Hz4));
                                break;

                                #endregion
                        }
                    }
                    // Only the data sources of the two existing series are replaced. The series
                    // are neither created nor cleared here, so any other series already in
                    // chartControl1 stay as they are.
                    chartSeries.DataSource = dataTable;
                    chartSeries1.DataSource = dataTableRight;
                    return;
                }
                else if (OnExecuteBtn == btnTimeCourse.Name)
                {
                    // The time-course view returns before clearing when there are no samples, so
                    // the previous chart stays on screen.
                    if (selectDicModel == null || selectDicModel.Count == 0)
                    {
                        return;
                    }
                    // Clearing here, after the check, lets the new series be added at indexes 0,
                    // 1, 2 and so on, which the binding loop at the end depends on.
                    chartControl1.Series.Clear();
                    // The checked fields are turned into strings for exact-text comparison with
                    // the sample keys.
                    List<string> show = ((List<object>)fmShowField.Properties.Items.GetCheckedValues()).ConvertAll(c => c.ToString());
                    List<DataTable> dataTables = new List<DataTable>();
                    // Only the value of the first dictionary entry in enumeration order is
                    // charted. Further entries in selectDicModel are ignored.
                    List<Dictionary<string, string>> lstDic = selectDicModel.FirstOrDefault().Value;
                    // The first sample alone defines which series exist and in what order. An
                    // empty sample list makes FirstOrDefault return null, and the foreach then
                    // throws NullReferenceException.
                    foreach (KeyValuePair<string, string> item in lstDic.FirstOrDefault())
                    {
                        if (item.Key == "Time")
                        {
                            continue;
                        }
                        if (!show.Contains(item.Key))
                            continue;
                        // Series names are the field keys, and each series is added in the same
                        // order as its DataTable.
                        Series series = new Series(item.Key, ViewType.Line);
                        series.ArgumentDataMember = "Keys";
                        series.ValueDataMembers[0] = "Value";
                        series.LegendText = item.Key;
                        this.chartControl1.Series.Add(series);
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Keys", typeof(string));
                        dt.Columns.Add("Value", typeof(double));
                        dataTables.Add(dt);
                    }
                    // Every sample, including the first, adds one point to each series. count is
                    // reset per sample so that the n-th shown field of each sample goes to the
                    // n-th table.
                    foreach (Dictionary<string, string> item in lstDic)
                    {
                        int count = 0;
                        // Every sample must have a "Time" key, since the dictionary indexer throws
                        // KeyNotFoundException otherwise.
                        string txt = item["Time"];
                        foreach (KeyValuePair<string, string> dic in item)
                        {
                            if (dic.Key == "Time")
                            {
                                continue;
                            }
                            // This filter must match the one used when the series were created, so
                            // that count steps through the same shown fields in the same order.
                            if (!show.Contains(dic.Key))
                                continue;
                            // The sample time becomes the X argument. For example, a time of
                            // 13:05:09.250 becomes "13:05:09 250". The argument is only a label,
                            // so two samples with the same formatted time give two points with the
                            // same argument text.
                            string key = txt.StringToDateTime().ToString("HH:mm:ss fff");
                            double val = Convert.ToDouble(dic.Value);
                            // Fields are matched by position, not by name. Every sample must hold
                            // the shown keys in the first sample's order, and a sample with more
                            // shown keys than the first throws ArgumentOutOfRangeException here.
                            // For example, with keys Time, LAeqT and LCeqT, a sample {LAeqT
                            // "60.1", LCeqT "65.3"} adds 60.1 to table 0 and 65.3 to table 1.
                            dataTables[count].Rows.Add(key, val);
                            count++;
                        }
                    }
                    // The i-th series is bound to the i-th table, since both were created together
                    // in the key order of the first sample.
                    for (int i = 0; i < dataTables.Count; i++)
                    {
                        this.chartControl1.Series[i].DataSource = dataTables[i];

                    }
                    return;
                }

                #endregion
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // The QUANOFEN3301 read-data view rebinds pre-built series in the same way. It can
                // use up to four series: X, Y and Z axes, plus the right-hand series for the "_T"
                // fields.
                if (OnExecuteBtn == btnReadData.Name)
                {
                    // As in the QUANOFEN2001 branch, a missing record returns without changing any
                    // series, so their previous data stays bound.
                    if (this.selectModel == null)
                    {
                        return;
                    }

                    // dataTable collects the X-axis vibration fields and every sound field, and
                    // feeds chartSeries.
                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add("Keys", typeof(string));
                    dataTable.Columns.Add("Value", typeof(double));

                    // dataTableRight collects only the "_T" vibration fields. No sound field goes
                    // here in this family.
                    DataTable dataTableRight = new DataTable();
                    dataTableRight.Columns.Add("Keys", typeof(string));
                    dataTableRight.Columns.Add("Value", typeof(double));

                    // dataTable2 collects the "_Y" fields.
                    DataTable dataTable2 = new DataTable();
                    dataTable2.Columns.Add("Keys", typeof(string));
                    dataTable2.Columns.Add("Value", typeof(double));

                    // dataTable3 collects the "_Z" fields.
                    DataTable dataTable3 = new DataTable();
                    dataTable3.Columns.Add("Keys", typeof(string));
                    dataTable3.Columns.Add("Value", typeof(double));
                    var checkValue = fmShowField.Properties.Items.GetCheckedValues();
                    // The same iteration as in the QUANOFEN2001 branch. Check order sets bar
                    // order, each value is cast to string, and text matching no case is ignored.
                    foreach (string item in checkValue)
                    {
                        switch (item)
                        {
                            #region QUANOFEN3301
                            #region 振动左边
                            // The axis suffix of the check text decides the table. "_X" goes to
                            // dataTable, "_Y" to dataTable2, "_Z" to dataTable3 and "_T" to
                            // dataTableRight. Each label repeats the check text.
                            case "ArmsT_X":
                                dataTable.Rows.Add("ArmsT_X", Convert.ToDouble(this.selectModel.ArmsTX));
                                break;
                            case "VLaT_X":
                                dataTable.Rows.Add("VLaT_X", Convert.ToDouble(this.selectModel.VLaTX));
                                break;
                            case "A_peak_X":
                                dataTable.Rows.Add("A_peak_X", Convert.ToDouble(this.selectModel.A_peakX));
                                break;
                            case "Awh4h_X":
                                dataTable.Rows.Add("Awh4h_X", Convert.ToDouble(this.selectModel.Awh4hX));
                                break;
                            case "VLwhT_X":
                                dataTable.Rows.Add("VLwhT_X", Convert.ToDouble(this.selectModel.VLwhTX));
                                break;

                            // The Y-axis group reads the Y-suffixed properties, in the same
                            // five-field pattern as X.
                            case "ArmsT_Y":
                                dataTable2.Rows.Add("ArmsT_Y", Convert.ToDouble(this.selectModel.ArmsTY));
                                break;
                            case "VLaT_Y":
                                dataTable2.Rows.Add("VLaT_Y", Convert.ToDouble(this.selectModel.VLaTY));
                                break;
                            case "A_peak_Y":
                                dataTable2.Rows.Add("A_peak_Y", Convert.ToDouble(this.selectModel.A_peakY));
                                break;
                            case "Awh4h_Y":
                                dataTable2.Rows.Add("Awh4h_Y", Convert.ToDouble(this.selectModel.Awh4hY));
                                break;
                            case "VLwhT_Y":
                                dataTable2.Rows.Add("VLwhT_Y", Convert.ToDouble(this.selectModel.VLwhTY));
                                break;

                            // The Z-axis group follows the same pattern. Its bars only reach the
                            // chart when the selectName condition at the end holds.
                            case "ArmsT_Z":
                                dataTable3.Rows.Add("ArmsT_Z", Convert.ToDouble(this.selectModel.ArmsTZ));
                                break;
                            case "VLaT_Z":
                                dataTable3.Rows.Add("VLaT_Z", Convert.ToDouble(this.selectModel.VLaTZ));
                                break;                            
                            case "A_peak_Z":
                                dataTable3.Rows.Add("A_peak_Z", Convert.ToDouble(this.selectModel.A_peakZ));
                                break;
                            case "Awh4h_Z":
                                dataTable3.Rows.Add("Awh4h_Z", Convert.ToDouble(this.selectModel.Awh4hZ));
                                break;
                            case "VLwhT_Z":
                                dataTable3.Rows.Add("VLwhT_Z",Convert.ToDouble(this.selectModel.VLwhTZ));
                                break;

                            // The "_T" group fills the right-hand table. Its bars are shown only
                            // under the same selectName condition.
                            case "ArmsT_T":
                                dataTableRight.Rows.Add("ArmsT_T", Convert.ToDouble(this.selectModel.ArmsTT));
                                break;
                            case "VLaT_T":
                                dataTableRight.Rows.Add("VLaT_T", Convert.ToDouble(this.selectModel.VLaTT));
                                break;
                            case "A_peak_T":
                                dataTableRight.Rows.Add("A_peak_T", Convert.ToDouble(this.selectModel.A_peakT));
                                break;
                            case "Awh4h_T":
                                dataTableRight.Rows.Add("Awh4h_T", Convert.ToDouble(this.selectModel.Awh4hT));
                                break;
                            case "VLwhT_T":
                                dataTableRight.Rows.Add("VLwhT_T", Convert.ToDouble(this.selectModel.VLwhTT));
                                break;

                               #endregion
                            #region 声音左边
                            // Sound fields go to the left table only, under the same labels as in
                            // the QUANOFEN2001 branch.
                            case "Lpeak(dBZ)":
                                dataTable.Rows.Add("Lpeak(dBZ)", Convert.ToDouble(this.selectModel.LpeakdBZ));
                                break;
                            case "Lpeak(dBC)":
                                dataTable.Rows.Add("Lpeak(dBC)", Convert.ToDouble(this.selectModel.LpeakdBC));
                                break;
                            case "Lpeak(dBA)":
                                dataTable.Rows.Add("Lpeak(dBA)", Convert.ToDouble(this.selectModel.LpeakdBA));
                                break;
                            case "LZeqT":
                                dataTable.Rows.Add("LZeqT", Convert.ToDouble(this.selectModel.LZeqT));
                                break;
                            case "LCeqT":
                                dataTable.Rows.Add("LCeqT", Convert.ToDouble(this.selectModel.LCeqT));
                                break;
                            case "LAeqT":
                                dataTable.Rows.Add("LAeqT", Convert.ToDouble(this.selectModel.LAeqT));
                                break;
                            case "LZFmax":
                                dataTable.Rows.Add("LZFmax", Convert.ToDouble(this.selectModel.LZFmax));
                                break;
                            case "LCFmax":
                                dataTable.Rows.Add("LCFmax", Convert.ToDouble(this.selectModel.LCFmax));
                                break;
                            case "LAFmax":
                                dataTable.Rows.Add("LAFmax", Convert.ToDouble(this.selectModel.LAFmax));
                                break;
                            case "LZSmax":
                                dataTable.Rows.Add("LZSmax", Convert.ToDouble(this.selectModel.LZSmax));
                                break;
                            case "LCSmax":
                                dataTable.Rows.Add("LCSmax", Convert.ToDouble(this.selectModel.LCSmax));
                                break;
                            case "LASmax":
                                dataTable.Rows.Add("LASmax", Convert.ToDouble(this.selectModel.LASmax));
                                break;
                            case "LZImax":
                                dataTable.Rows.Add("LZImax", Convert.ToDouble(this.selectModel.LZImax));
                                break;
                            case "LCImax":
                                dataTable.Rows.Add("LCImax", Convert.ToDouble(this.selectModel.LCImax));
                                break;
                            case "LAImax":
                                dataTable.Rows.Add("LAImax", Convert.ToDouble(this.selectModel.LAImax));
                                break;
                            case "LZFmin":
                                dataTable.Rows.Add("LZFmin", Convert.ToDouble(this.selectModel.LZFmin));
                                break;
                            case "LCFmin":
                                dataTable.Rows.Add("LCFmin", Convert.ToDouble(this.selectModel.LCFmin));
                                break;
                            case "LAFmin":
                                dataTable.Rows.Add("LAFmin", Convert.ToDouble(this.selectModel.LAFmin));
                                break;
                            case "LZSmin":
                                dataTable.Rows.Add("LZSmin", Convert.ToDouble(this.selectModel.LZSmin));
                                break;
                            case "LCSmin":
                                dataTable.Rows.Add("LCSmin", Convert.ToDouble(this.selectModel.LCSmin));
                                break;
                            case "LASmin":
                                dataTable.Rows.Add("LASmin", Convert.ToDouble(this.selectModel.LASmin));
                                break;
                            case "LZImin":
                                dataTable.Rows.Add("LZImin", Convert.ToDouble(this.selectModel.LZImin));
                                break;
                            case "LCImin":
                                dataTable.Rows.Add("LCImin", Convert.ToDouble(this.selectModel.LCImin));
                                break;
                            case "LAImin":
                                dataTable.Rows.Add("LAImin", Convert.ToDouble(this.selectModel.LAImin));
                                break;
                            case "SEL(dBZ)":
                                dataTable.Rows.Add("SEL(dBZ)", Convert.ToDouble(this.selectModel.SELdBZ));
                                break;
                            case "SEL(dBC)":
                                dataTable.Rows.Add("SEL(dBC)", Convert.ToDouble(this.selectModel.SELdBC));
                                break;
                            case "SEL(dBA)":
                                dataTable.Rows.Add("SEL(dBA)", Convert.ToDouble(this.selectModel.SELdBA));
                                break;
                            case "Kurtosis":
                                dataTable.Rows.Add("Kurtosis", Convert.ToDouble(this.selectModel.Kurtosis));
                                break;
                            case "Epa2h":
                                // In this family the unsuffixed check texts read the "_0"
                                // properties of the model. For example, checking "TWA" adds a bar
                                // labelled "TWA" with the TWA_0 value, and no "_1" value is ever
                                // charted.
                                dataTable.Rows.Add("Epa2h", Convert.ToDouble(this.selectModel.Epa2h_0));
                                break;
                            case "Lex8h":
                                dataTable.Rows.Add("Lex8h", Convert.ToDouble(this.selectModel.Lex8h_0));
                                break;
                            case "Criterion":
                                dataTable.Rows.Add("Criterion", Convert.ToDouble(this.selectModel.Criterion_0));
                                break;
                            case "Threshold":
                                dataTable.Rows.Add("Threshold", Convert.ToDouble(this.selectModel.Threshold_0));
                                break;
                            case "Exchange":
                                dataTable.Rows.Add("Exchange", Convert.ToDouble(this.selectModel.Exchange_0));
                                break;
                            case "LAVG":
                                dataTable.Rows.Add("LAVG", Convert.ToDouble(this.selectModel.LAVG_0));
                                break;
                            case "TWA":
                                dataTable.Rows.Add("TWA", Convert.ToDouble(this.selectModel.TWA_0));
                                break;
                            case "DOSE":
                                dataTable.Rows.Add("DOSE", Convert.ToDouble(this.selectModel.DOSE_0));
                                break;
                            case "LEX8h":
                                dataTable.Rows.Add("LEX8h", Convert.ToDouble(this.selectModel.LEX8h_0));
                                break;
                            case "L05":
                                dataTable.Rows.Add("L05", Convert.ToDouble(this.selectModel.L05_0));
                                break;
                            case "L10":
                                dataTable.Rows.Add("L10", Convert.ToDouble(this.selectModel.L10_0));
                                break;
                            case "L50":
                                dataTable.Rows.Add("L50", Convert.ToDouble(this.selectModel.L50_0));
                                break;
                            case "L90":
                                dataTable.Rows.Add("L90", Convert.ToDouble(this.selectModel.L90_0));
                                break;
                            case "L95":
                                dataTable.Rows.Add("L95", Convert.ToDouble(this.selectModel.L95_0));
                                break;
                            case "SD":
                                dataTable.Rows.Add("SD", Convert.ToDouble(this.selectModel.SD_0));
                                break;
                            #endregion
                            #endregion
                        }
                    }
                    // chartSeries is always rebound, even when dataTable is empty, which clears
                    // its bars.
                    chartSeries.DataSource = dataTable;
                    // The Y, Z and T series are rebound only when selectName equals the literal
                    // tested here. Otherwise their tables are built and discarded, and
                    // chartSeries1 to chartSeries3 keep their previous data sources.
                    if (selectName == "手传振动")
                    {
                        chartSeries1.DataSource = dataTable2;
                        chartSeries2.DataSource = dataTable3;
                        chartSeries3.DataSource = dataTableRight;
                    }
                    return;
                }
                else if (OnExecuteBtn == btnTimeCourse.Name)
                {
                    // The QUANOFEN3301 time course follows the same rules as the QUANOFEN2001 one:
                    // it returns before clearing when there are no samples.
                    if (selectDicModel == null || selectDicModel.Count == 0)
                    {
                        return;
                    }
                    chartControl1.Series.Clear();
                    List<string> show = ((List<object>)fmShowField.Properties.Items.GetCheckedValues()).ConvertAll(c => c.ToString());
                    List<DataTable> dataTables = new List<DataTable>();
                    // Only the first entry's sample list is used, and its first sample must exist,
                    // or the foreach below throws NullReferenceException.
                    List<Dictionary<string, string>> lstDic = selectDicModel.FirstOrDefault().Value;
                    // Series are created in the first sample's key order, skipping "Time" and
                    // unchecked keys, and each gets its own table at the same index.
                    foreach (KeyValuePair<string, string> item in lstDic.FirstOrDefault())
                    {
                        if (item.Key == "Time")
                        {
                            continue;
                        }
                        if (!show.Contains(item.Key))
                            continue;
                        Series series = new Series(item.Key, ViewType.Line);
                        series.ArgumentDataMember = "Keys";
                        series.ValueDataMembers[0] = "Value";
                        series.LegendText = item.Key;
                        this.chartControl1.Series.Add(series);
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Keys", typeof(string));
                        dt.Columns.Add("Value", typeof(double));
                        dataTables.Add(dt);
                    }
                    foreach (Dictionary<string, string> item in lstDic)
                    {
                        int count = 0;
                        // Each sample must have a "Time" key, or the indexer throws
                        // KeyNotFoundException.
                        string txt = item["Time"];
                        foreach (KeyValuePair<string, string> dic in item)
                        {
                            if (dic.Key == "Time")
                            {
                                continue;
                            }
                            if (!show.Contains(dic.Key))
                                continue;
                            // The formatted sample time is the X argument of every point taken
                            // from this sample.
                            string key = txt.StringToDateTime().ToString("HH:mm:ss fff");
                            double val = Convert.ToDouble(dic.Value);
                            // As above, points are placed by position. Each sample must list its
                            // shown keys in the first sample's order, or values land in the wrong
                            // series or the index goes out of range.
                            dataTables[count].Rows.Add(key, val);
                            count++;
                        }
                    }
                    // The i-th series is paired with the i-th table, since both were created
                    // together in the key order of the first sample.
                    for (int i = 0; i < dataTables.Count; i++)
                    {
                        this.chartControl1.Series[i].DataSource = dataTables[i];

                    }
                    return;
                }
            }
        }


    }




}
