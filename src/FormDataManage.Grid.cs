/*
 * Rebuilds the columns of gridView1 and rebinds gridControl1 on every call. It picks one of
 * several fixed layouts from the DeviceModel string and, for the 2001/3001/3002 family, from which
 * button name OnExecuteBtn holds. Each layout runs in the same order: build a list of
 * GridColumnModel entries, pass it to FormUIHelper.InitGridColumn, apply one shared set of
 * list-style options, then set the data source. The bound data is either form state (selectTable
 * or listModel) or the ResultModel passed in, wrapped as a single-row list. On the 2001/3001/3002
 * read path, the column set and the unit added to the frequency-band headers follow
 * resultModel.DeviceType, not DeviceModel.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using NAudio.Wave;
using BriraZo.Helper;
using BriraZo.Model;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using Color = System.Drawing.Color;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// Only the 2001/3001/3002 read path and the 3301 path use resultModel; the selectTable
        /// path and the operation-log path ignore it. A null resultModel throws
        /// NullReferenceException only on the read path, at its first DeviceType check. On the 3301
        /// path a null value is simply wrapped into the bound list.
        /// </summary>
        private void InitGridAndBindGrid(ResultModel resultModel)
        {
            // Clearing first means no column from an earlier layout survives into the new one. If
            // DeviceModel matches no branch below, or OnExecuteBtn matches neither button, the
            // method ends with the view holding no columns and the data source left as it was.
            gridView1.Columns.Clear();
            // This stays empty unless a 2001/3001/3002 data read sets it. The band headers append
            // it, so under any other path those headers would carry no unit.
            string dBUnit = string.Empty; //单位
            // Shared accumulator for whichever branch runs. Its order is the order handed to
            // InitGridColumn. Every entry in this method gets the same ColumnParentID, "Root", so
            // no entry is nested under another entry's ID.
            List<GridColumnModel> columnList = new List<GridColumnModel>();
            // DeviceModel is matched by exact, case-sensitive string equality against enum member
            // names produced by ToString(). A DeviceModel of "QUANOFEN6256" takes this branch; the
            // same text in other letter case takes none. Models 6256 and 3401 share a layout
            // driven by the bound table's own columns rather than a fixed list.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // Adds one GridColumnModel per column of selectTable, in the table's column order.
                // The same string serves as both ColumnID and header text, so renaming a table
                // column changes both. A table with no columns gives an empty column list, and the
                // grid shows nothing.
                foreach (var column in selectTable.Columns)
                {
                    // Unlike the fixed layouts below, these columns are 130 wide and typed Double.
                    // Every column of selectTable is therefore declared numeric, whatever it
                    // holds.
                    columnList.Add(new GridColumnModel { ColumnID = column.ToString(), ColumnParentID = "Root", ColumnText = column.ToString(), Width = "130", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.Double });
                }
                // Columns are defined before style and source are applied. The same
                // InitGridColumn, SetGridStyle, SetGridDataSource order recurs in each of the four
                // layouts.
                FormUIHelper.InitGridColumn(gridView1, columnList);
                // All four layouts repeat these options word for word: multi-select on; detail
                // tabs, group panel and auto-filter row hidden; filtering off; editors opened on
                // mouse-up. Each layout has its own copy, so changing one leaves the others as
                // they are.
                GridOptionModel gridOptionModel = new GridOptionModel() { MultiSelect = true, ShowDetailTabs = false, ShowGroupPanel = false, ShowAutoFilterRow = false, AllowFilter = false, EditorShowMode = GridEditorShowMode.MouseUp };
                FormUIHelper.SetGridStyle(gridView1, GridStyle.List, gridOptionModel);
                // The table itself is bound, not resultModel, so selectTable must already hold the
                // data before this call.
                FormUIHelper.SetGridDataSource(gridControl1, selectTable);
            }
            else if ((DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() ||
                       DeviceModel == DeviceModelType.QUANOFEN3002.ToString()))
            {
                // The 2001/3001/3002 family has two layouts, chosen by comparing OnExecuteBtn with
                // the Name of the read-data button and of the operation button. OnExecuteBtn must
                // hold one of those two names before this runs; otherwise nothing is added after
                // the Clear above, and the grid is left without columns.
                if (OnExecuteBtn == btnReadData.Name)
                {
                    // The read layout opens with a timestamp column, the only one on this path
                    // typed DateTime; every measurement column after it is typed String. The bound
                    // source is a list of ResultModel, so keep each ColumnID here in step with the
                    // ResultModel member it is meant to show.
                    columnList.Add(new GridColumnModel { ColumnID = "Run", ColumnParentID = "Root", ColumnText = "时间", Width = "150", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.DateTime });
                    // This choice reads the device type stored in the result, not DeviceModel, so
                    // a 2001-family form can show 3001-style columns when the result says so. If
                    // DeviceType is none of 3001, 3002 or 2001, only the time column and the 31
                    // band columns from 16kHz to 16Hz are built, with an empty unit.
                    if (resultModel.DeviceType == DeviceModelType.QUANOFEN3001.ToString() || resultModel.DeviceType == DeviceModelType.QUANOFEN3002.ToString())
                    {
                        // This unit is applied to every band header below, 16kHz included.
                        dBUnit = "(m/s²)";
                        // Adds acceleration peak, rms and peak-to-peak, then the same triple for
                        // velocity in m/s and displacement in mm. This branch adds 22 summary
                        // columns in all. With the time column, 31 bands and the 6 extra low bands
                        // added further down, a 3001/3002 result gets 60 columns.
                        columnList.Add(new GridColumnModel { ColumnID = "A_peak", ColumnParentID = "Root", ColumnText = "a_peak(m/s²)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "A_rms", ColumnParentID = "Root", ColumnText = "a_rms(m/s²)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "A_PP", ColumnParentID = "Root", ColumnText = "a_P-P(m/s²)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Velocity follows the acceleration triple in the same peak, rms, P-P
                        // order, so the three motion groups line up column for column.
                        columnList.Add(new GridColumnModel { ColumnID = "V_peak", ColumnParentID = "Root", ColumnText = "v_peak(m/s)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "V_rms", ColumnParentID = "Root", ColumnText = "v_rms(m/s)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "V_PP", ColumnParentID = "Root", ColumnText = "v_P-P(m/s)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // The displacement triple closes the nine basic motion columns; its header
                        // unit is mm, written directly into the text.
                        columnList.Add(new GridColumnModel { ColumnID = "D_peak", ColumnParentID = "Root", ColumnText = "d_peak(mm)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "D_rms", ColumnParentID = "Root", ColumnText = "d_rms(mm)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "D_PP", ColumnParentID = "Root", ColumnText = "d_P-P(mm)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Weighted acceleration and two dB level columns. Their units are fixed in
                        // the header text and do not use dBUnit; only the band headers further
                        // down read dBUnit.
                        columnList.Add(new GridColumnModel { ColumnID = "Awh4h", ColumnParentID = "Root", ColumnText = "awh,4h(m/s²)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "VLwhT", ColumnParentID = "Root", ColumnText = "VLwh,T(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "VLaT", ColumnParentID = "Root", ColumnText = "VLa,T(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Maxima, then minima, of the three motion quantities. They are grouped by
                        // extreme rather than by quantity, so a, v and d sit next to each other
                        // for each extreme.
                        columnList.Add(new GridColumnModel { ColumnID = "A_max", ColumnParentID = "Root", ColumnText = "a_max(m/s²)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "V_max", ColumnParentID = "Root", ColumnText = "v_max(m/s)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "D_max", ColumnParentID = "Root", ColumnText = "d_max(mm)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // The minimum triple mirrors the maximum triple above in the same a, v, d
                        // order.
                        columnList.Add(new GridColumnModel { ColumnID = "A_min", ColumnParentID = "Root", ColumnText = "a_min(m/s²)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "V_min", ColumnParentID = "Root", ColumnText = "v_min(m/s)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "D_min", ColumnParentID = "Root", ColumnText = "d_min(mm)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Level extremes, added in the order VLwh_max, VLa_max, VLa_min, VLwh_min.
                        // Each has a fixed header with (dB) written in, so dBUnit plays no part
                        // here.
                        columnList.Add(new GridColumnModel { ColumnID = "VLwh_max", ColumnParentID = "Root", ColumnText = "VLwh_max(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "VLa_max", ColumnParentID = "Root", ColumnText = "VLa_max(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "VLa_min", ColumnParentID = "Root", ColumnText = "VLa_min(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "VLwh_min", ColumnParentID = "Root", ColumnText = "VLwh_min(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                    }
                    else if (resultModel.DeviceType == DeviceModelType.QUANOFEN2001.ToString())
                    {
                        // Band headers for a 2001 result get "(dB)" appended. For example, the
                        // 1kHz band header reads "1kHz(dB)".
                        dBUnit = "(dB)";
                        // Peak level per frequency weighting, in A, Z, C order. The groups that
                        // follow list Z, C, A instead, so the order of the weighting letters is
                        // not the same in every group.
                        columnList.Add(new GridColumnModel { ColumnID = "LpeakdBA", ColumnParentID = "Root", ColumnText = "Lpeak(dBA)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LpeakdBZ", ColumnParentID = "Root", ColumnText = "Lpeak(dBZ)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LpeakdBC", ColumnParentID = "Root", ColumnText = "Lpeak(dBC)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Equivalent levels, then the maxima and minima for each of the letters F,
                        // S and I, every group in Z, C, A order. Three peak, three equivalent and
                        // six groups of three make 24 columns; the SEL triple below brings this to
                        // 27.
                        columnList.Add(new GridColumnModel { ColumnID = "LZeqT", ColumnParentID = "Root", ColumnText = "LZeqT(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LCeqT", ColumnParentID = "Root", ColumnText = "LCeqT(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LAeqT", ColumnParentID = "Root", ColumnText = "LAeqT(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "LZFmax", ColumnParentID = "Root", ColumnText = "LZFmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LCFmax", ColumnParentID = "Root", ColumnText = "LCFmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LAFmax", ColumnParentID = "Root", ColumnText = "LAFmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "LZSmax", ColumnParentID = "Root", ColumnText = "LZSmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LCSmax", ColumnParentID = "Root", ColumnText = "LCSmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LASmax", ColumnParentID = "Root", ColumnText = "LASmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "LZImax", ColumnParentID = "Root", ColumnText = "LZImax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LCImax", ColumnParentID = "Root", ColumnText = "LCImax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LAImax", ColumnParentID = "Root", ColumnText = "LAImax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "LZFmin", ColumnParentID = "Root", ColumnText = "LZFmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LCFmin", ColumnParentID = "Root", ColumnText = "LCFmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LAFmin", ColumnParentID = "Root", ColumnText = "LAFmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "LZSmin", ColumnParentID = "Root", ColumnText = "LZSmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LCSmin", ColumnParentID = "Root", ColumnText = "LCSmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LASmin", ColumnParentID = "Root", ColumnText = "LASmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "LZImin", ColumnParentID = "Root", ColumnText = "LZImin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LCImin", ColumnParentID = "Root", ColumnText = "LCImin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LAImin", ColumnParentID = "Root", ColumnText = "LAImin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // The sound exposure level triple closes the block of 27 weighted-level
                        // columns. The 3301 layout later reuses this same block of IDs.
                        columnList.Add(new GridColumnModel { ColumnID = "SELdBZ", ColumnParentID = "Root", ColumnText = "SEL(dBZ) ", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "SELdBC", ColumnParentID = "Root", ColumnText = "SEL(dBC) ", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "SELdBA", ColumnParentID = "Root", ColumnText = "SEL(dBA)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // From here most quantities come as a pair of IDs ending _0 and _1, each
                        // under its own header. Of the 18 quantities in this tail, only Kurtosis
                        // has no pair, so the tail adds 35 columns.
                        columnList.Add(new GridColumnModel { ColumnID = "Epa2h_0", ColumnParentID = "Root", ColumnText = "Epa2h_0", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Epa2h_1", ColumnParentID = "Root", ColumnText = "Epa2h_1", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Lex8h_0/_1 here and LEX8h_0/_1 further down differ only in letter case.
                        // They are added as separate entries, so both spellings end up in the
                        // list.
                        columnList.Add(new GridColumnModel { ColumnID = "Lex8h_0", ColumnParentID = "Root", ColumnText = "Lex8h_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Lex8h_1", ColumnParentID = "Root", ColumnText = "Lex8h_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Criterion, threshold and exchange pairs carry no unit in their header
                        // text, unlike the dB pairs around them.
                        columnList.Add(new GridColumnModel { ColumnID = "Criterion_0", ColumnParentID = "Root", ColumnText = "Criterion_0", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Criterion_1", ColumnParentID = "Root", ColumnText = "Criterion_1", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "Threshold_0", ColumnParentID = "Root", ColumnText = "Threshold_0", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Threshold_1", ColumnParentID = "Root", ColumnText = "Threshold_1", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "Exchange_0", ColumnParentID = "Root", ColumnText = "Exchange_0", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Exchange_1", ColumnParentID = "Root", ColumnText = "Exchange_1", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // LAVG, TWA and DOSE pairs. The DOSE headers carry a percent sign, while
                        // LAVG and TWA carry dB.
                        columnList.Add(new GridColumnModel { ColumnID = "LAVG_0", ColumnParentID = "Root", ColumnText = "LAVG_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LAVG_1", ColumnParentID = "Root", ColumnText = "LAVG_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "TWA_0", ColumnParentID = "Root", ColumnText = "TWA_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "TWA_1", ColumnParentID = "Root", ColumnText = "TWA_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "DOSE_0", ColumnParentID = "Root", ColumnText = "DOSE_0(%)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "DOSE_1", ColumnParentID = "Root", ColumnText = "DOSE_1(%)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        // Kurtosis is the only quantity in this tail without a _0/_1 pair; the
                        // 3301 layout uses the same single ID.
                        columnList.Add(new GridColumnModel { ColumnID = "Kurtosis", ColumnParentID = "Root", ColumnText = "Kurtosis", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });


                        // Added after Kurtosis rather than next to the Lex8h pair, so the two
                        // case-variant pairs appear far apart in column order.
                        columnList.Add(new GridColumnModel { ColumnID = "LEX8h_0", ColumnParentID = "Root", ColumnText = "LEX8h_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "LEX8h_1", ColumnParentID = "Root", ColumnText = "LEX8h_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });


                        // The Weight and Respond pairs, like the criterion group, have no unit in
                        // their headers.
                        columnList.Add(new GridColumnModel { ColumnID = "Weight_0", ColumnParentID = "Root", ColumnText = "Weight_0", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Weight_1", ColumnParentID = "Root", ColumnText = "Weight_1", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "Respond_0", ColumnParentID = "Root", ColumnText = "Respond_0", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Respond_1", ColumnParentID = "Root", ColumnText = "Respond_1", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });


                        // Statistical levels L05, L10, L50, L90 and L95, then SD, each paired. The
                        // 27 weighted-level columns, these 35, the time column and 31 bands give
                        // 94 columns for a 2001 result.
                        columnList.Add(new GridColumnModel { ColumnID = "L05_0", ColumnParentID = "Root", ColumnText = "L05_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "L05_1", ColumnParentID = "Root", ColumnText = "L05_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "L10_0", ColumnParentID = "Root", ColumnText = "L10_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "L10_1", ColumnParentID = "Root", ColumnText = "L10_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "L50_0", ColumnParentID = "Root", ColumnText = "L50_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "L50_1", ColumnParentID = "Root", ColumnText = "L50_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "L90_0", ColumnParentID = "Root", ColumnText = "L90_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "L90_1", ColumnParentID = "Root", ColumnText = "L90_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "L95_0", ColumnParentID = "Root", ColumnText = "L95_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "L95_1", ColumnParentID = "Root", ColumnText = "L95_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                        columnList.Add(new GridColumnModel { ColumnID = "SD_0", ColumnParentID = "Root", ColumnText = "SD_0(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "SD_1", ColumnParentID = "Root", ColumnText = "SD_1(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    }

                    // 画面展示的表格
                    columnList.Add(new GridColumnModel { ColumnID = "Khz16", ColumnParentID = "Root", ColumnText = "16kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    // The band columns begin with Khz16 just above and run down to 16Hz: 31
                    // columns built for every result on this path. Each header is the band label
                    // plus dBUnit, e.g. "1kHz(m/s²)" for 3001/3002 and "1kHz(dB)" for 2001.
                    columnList.Add(new GridColumnModel { ColumnID = "Khz12_5", ColumnParentID = "Root", ColumnText = "12k5Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz10", ColumnParentID = "Root", ColumnText = "10kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz8", ColumnParentID = "Root", ColumnText = "8kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz6_3", ColumnParentID = "Root", ColumnText = "6.3kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz5", ColumnParentID = "Root", ColumnText = "5kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz4", ColumnParentID = "Root", ColumnText = "4kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    // Band labels use two styles. "12k5Hz", "3k15Hz" and "1k25Hz" use k as the
                    // decimal mark, while others such as "2.5kHz" use a point. The IDs use an
                    // underscore either way, e.g. Khz3_15 and Khz2_5.
                    columnList.Add(new GridColumnModel { ColumnID = "Khz3_15", ColumnParentID = "Root", ColumnText = "3k15Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz2_5", ColumnParentID = "Root", ColumnText = "2.5kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz2", ColumnParentID = "Root", ColumnText = "2kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz1_6", ColumnParentID = "Root", ColumnText = "1.6kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz1_25", ColumnParentID = "Root", ColumnText = "1k25Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Khz1", ColumnParentID = "Root", ColumnText = "1kHz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    // Below 1kHz the ID prefix changes from Khz to Hz, e.g. Hz800 and Hz31_5.
                    // Header text changes the same way, from kHz to Hz.
                    columnList.Add(new GridColumnModel { ColumnID = "Hz800", ColumnParentID = "Root", ColumnText = "800Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz630", ColumnParentID = "Root", ColumnText = "630Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz500", ColumnParentID = "Root", ColumnText = "500Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz400", ColumnParentID = "Root", ColumnText = "400Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz315", ColumnParentID = "Root", ColumnText = "315Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz250", ColumnParentID = "Root", ColumnText = "250Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz200", ColumnParentID = "Root", ColumnText = "200Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz160", ColumnParentID = "Root", ColumnText = "160Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz125", ColumnParentID = "Root", ColumnText = "125Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz100", ColumnParentID = "Root", ColumnText = "100Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz80", ColumnParentID = "Root", ColumnText = "80Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz63", ColumnParentID = "Root", ColumnText = "63Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz50", ColumnParentID = "Root", ColumnText = "50Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz40", ColumnParentID = "Root", ColumnText = "40Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz31_5", ColumnParentID = "Root", ColumnText = "31.5Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz25", ColumnParentID = "Root", ColumnText = "25Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz20", ColumnParentID = "Root", ColumnText = "20Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    columnList.Add(new GridColumnModel { ColumnID = "Hz16", ColumnParentID = "Root", ColumnText = "16Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    // Same test as the summary branch above. Only 3001/3002 extend the bands below
                    // 16Hz, with six more columns from 12.5Hz down to 4.0Hz; a 2001 result stops
                    // at 16Hz.
                    if (resultModel.DeviceType == DeviceModelType.QUANOFEN3001.ToString() || resultModel.DeviceType == DeviceModelType.QUANOFEN3002.ToString())
                    {
                        columnList.Add(new GridColumnModel { ColumnID = "Hz12_5", ColumnParentID = "Root", ColumnText = "12.5Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Hz10", ColumnParentID = "Root", ColumnText = "10Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        // These low-band headers give whole values one decimal place, "8.0Hz",
                        // "5.0Hz" and "4.0Hz", while the IDs stay Hz8, Hz5 and Hz4.
                        columnList.Add(new GridColumnModel { ColumnID = "Hz8", ColumnParentID = "Root", ColumnText = "8.0Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Hz6_3", ColumnParentID = "Root", ColumnText = "6.3Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Hz5", ColumnParentID = "Root", ColumnText = "5.0Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                        columnList.Add(new GridColumnModel { ColumnID = "Hz4", ColumnParentID = "Root", ColumnText = "4.0Hz" + dBUnit, Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    }
                    // Runs once, after every column for this device type has been added, whichever
                    // inner branch ran or if none did.
                    FormUIHelper.InitGridColumn(gridView1, columnList);
                    // A fresh copy of the same options used in every other layout; change it here
                    // and the other layouts keep the old behaviour.
                    GridOptionModel gridOptionModel = new GridOptionModel() { MultiSelect = true, ShowDetailTabs = false, ShowGroupPanel = false, ShowAutoFilterRow = false, AllowFilter = false, EditorShowMode = GridEditorShowMode.MouseUp };
                    FormUIHelper.SetGridStyle(gridView1, GridStyle.List, gridOptionModel);

                    // Wrapping the single result in a one-element list makes the grid show one row
                    // for it. Each call binds a new list, so rows from earlier calls are not
                    // carried into it.
                    FormUIHelper.SetGridDataSource(gridControl1, new List<ResultModel> {resultModel});
                }
                else if (OnExecuteBtn == btnOperation.Name)
                {
                    // Operation-log layout: a single text column 800 wide, against 100 for the
                    // measurement columns, with ID Content and a Chinese header.
                    columnList.Add(new GridColumnModel { ColumnID = "Content", ColumnParentID = "Root", ColumnText = "操作记录", Width = "800", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                    FormUIHelper.InitGridColumn(gridView1, columnList);

                    // Style is applied after InitGridColumn, in the same order as the read layout.
                    GridOptionModel gridOptionModel = new GridOptionModel() {MultiSelect = true, ShowDetailTabs = false, ShowGroupPanel = false, ShowAutoFilterRow = false, AllowFilter = false, EditorShowMode = GridEditorShowMode.MouseUp};
                    FormUIHelper.SetGridStyle(gridView1, GridStyle.List, gridOptionModel);

                    // listModel is form state and must be filled before this branch runs.
                    // resultModel is not used on this path.
                    FormUIHelper.SetGridDataSource(gridControl1, listModel);
                }
            }
            else if(DeviceModel == DeviceModelType.QUANOFEN3301.ToString())
            {
                // The 3301 layout is fixed and ignores OnExecuteBtn: no time column and no
                // frequency bands. It opens with the same 27 weighted-level IDs as the 2001
                // layout, in the same order and with the same header text.
                columnList.Add(new GridColumnModel { ColumnID = "LpeakdBA", ColumnParentID = "Root", ColumnText = "Lpeak(dBA)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LpeakdBZ", ColumnParentID = "Root", ColumnText = "Lpeak(dBZ)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LpeakdBC", ColumnParentID = "Root", ColumnText = "Lpeak(dBC)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "LZeqT", ColumnParentID = "Root", ColumnText = "LZeqT(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LCeqT", ColumnParentID = "Root", ColumnText = "LCeqT(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LAeqT", ColumnParentID = "Root", ColumnText = "LAeqT(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "LZFmax", ColumnParentID = "Root", ColumnText = "LZFmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LCFmax", ColumnParentID = "Root", ColumnText = "LCFmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LAFmax", ColumnParentID = "Root", ColumnText = "LAFmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "LZSmax", ColumnParentID = "Root", ColumnText = "LZSmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LCSmax", ColumnParentID = "Root", ColumnText = "LCSmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LASmax", ColumnParentID = "Root", ColumnText = "LASmax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "LZImax", ColumnParentID = "Root", ColumnText = "LZImax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LCImax", ColumnParentID = "Root", ColumnText = "LCImax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LAImax", ColumnParentID = "Root", ColumnText = "LAImax(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "LZFmin", ColumnParentID = "Root", ColumnText = "LZFmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LCFmin", ColumnParentID = "Root", ColumnText = "LCFmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LAFmin", ColumnParentID = "Root", ColumnText = "LAFmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "LZSmin", ColumnParentID = "Root", ColumnText = "LZSmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LCSmin", ColumnParentID = "Root", ColumnText = "LCSmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LASmin", ColumnParentID = "Root", ColumnText = "LASmin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "LZImin", ColumnParentID = "Root", ColumnText = "LZImin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LCImin", ColumnParentID = "Root", ColumnText = "LCImin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "LAImin", ColumnParentID = "Root", ColumnText = "LAImin(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "SELdBZ", ColumnParentID = "Root", ColumnText = "SEL(dBZ) ", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "SELdBC", ColumnParentID = "Root", ColumnText = "SEL(dBC) ", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "SELdBA", ColumnParentID = "Root", ColumnText = "SEL(dBA)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                // Four groups of five vibration columns, one group per axis letter X, Y, Z and T,
                // each in the order rms, VLa, peak, awh4h, VLwh. Every ID ends with its axis
                // letter, making 20 columns. These headers write the unit as "m/s^2", not "m/s²".
                columnList.Add(new GridColumnModel { ColumnID = "ArmsTX", ColumnParentID = "Root", ColumnText = "armsT_X(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLaTX", ColumnParentID = "Root", ColumnText = "VLaT_X(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "A_peakX", ColumnParentID = "Root", ColumnText = "a_peak_X(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "Awh4hX", ColumnParentID = "Root", ColumnText = "awh4h_X(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLwhTX", ColumnParentID = "Root", ColumnText = "VLwhT_X(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "ArmsTY", ColumnParentID = "Root", ColumnText = "armsT_Y(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLaTY", ColumnParentID = "Root", ColumnText = "VLaT_Y(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "A_peakY", ColumnParentID = "Root", ColumnText = "a_peak_Y(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "Awh4hY", ColumnParentID = "Root", ColumnText = "awh4h_Y(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLwhTY", ColumnParentID = "Root", ColumnText = "VLwhT_Y(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "ArmsTZ", ColumnParentID = "Root", ColumnText = "armsT_Z(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLaTZ", ColumnParentID = "Root", ColumnText = "VLaT_Z(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "A_peakZ", ColumnParentID = "Root", ColumnText = "a_peak_Z(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "Awh4hZ", ColumnParentID = "Root", ColumnText = "awh4h_Z(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLwhTZ", ColumnParentID = "Root", ColumnText = "VLwhT_Z(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                // The T group follows the X, Y and Z pattern exactly, with IDs ending in T, e.g.
                // ArmsTT and VLwhTT.
                columnList.Add(new GridColumnModel { ColumnID = "ArmsTT", ColumnParentID = "Root", ColumnText = "armsT_T(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLaTT", ColumnParentID = "Root", ColumnText = "VLaT_T(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "A_peakT", ColumnParentID = "Root", ColumnText = "a_peak_T(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "Awh4hT", ColumnParentID = "Root", ColumnText = "awh4h_T(m/s^2)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
                columnList.Add(new GridColumnModel { ColumnID = "VLwhTT", ColumnParentID = "Root", ColumnText = "VLwhT_T(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                // From here each quantity uses only the _0 ID from the 2001 layout and drops the
                // suffix from the header: ID Epa2h_0 appears as "Epa2h". No _1 value appears in
                // this layout.
                columnList.Add(new GridColumnModel { ColumnID = "Epa2h_0", ColumnParentID = "Root", ColumnText = "Epa2h", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "Lex8h_0", ColumnParentID = "Root", ColumnText = "Lex8h(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "Criterion_0", ColumnParentID = "Root", ColumnText = "Criterion", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "Threshold_0", ColumnParentID = "Root", ColumnText = "Threshold", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "Exchange_0", ColumnParentID = "Root", ColumnText = "Exchange", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                // LAVG, TWA and DOSE keep the units of the 2001 layout (dB, dB, %), now on single
                // columns.
                columnList.Add(new GridColumnModel { ColumnID = "LAVG_0", ColumnParentID = "Root", ColumnText = "LAVG(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "TWA_0", ColumnParentID = "Root", ColumnText = "TWA(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "DOSE_0", ColumnParentID = "Root", ColumnText = "DOSE(%)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                // Kurtosis keeps its plain ID, as in the 2001 layout.
                columnList.Add(new GridColumnModel { ColumnID = "Kurtosis", ColumnParentID = "Root", ColumnText = "Kurtosis", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });


                // The case-variant LEX8h_0 is shown alongside Lex8h_0 above, under headers that
                // also differ only in letter case.
                columnList.Add(new GridColumnModel { ColumnID = "LEX8h_0", ColumnParentID = "Root", ColumnText = "LEX8h(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });


                // Weight and Respond appear here as single _0 columns with no unit in the header.
                columnList.Add(new GridColumnModel { ColumnID = "Weight_0", ColumnParentID = "Root", ColumnText = "Weight", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "Respond_0", ColumnParentID = "Root", ColumnText = "Respond", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });


                // The statistical levels and SD close the list: 27 level, 20 axis and 18
                // single-value columns make 65 columns in all.
                columnList.Add(new GridColumnModel { ColumnID = "L05_0", ColumnParentID = "Root", ColumnText = "L05(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "L10_0", ColumnParentID = "Root", ColumnText = "L10(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "L50_0", ColumnParentID = "Root", ColumnText = "L50(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "L90_0", ColumnParentID = "Root", ColumnText = "L90(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "L95_0", ColumnParentID = "Root", ColumnText = "L95(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });

                columnList.Add(new GridColumnModel { ColumnID = "SD_0", ColumnParentID = "Root", ColumnText = "SD(dB)", Width = "100", EditType = GridColumnEditType.TextBox, DataType = SystemDataType.String });
               // Same define, style, bind order as the other layouts, run once all 65 entries are
               // in place.
               FormUIHelper.InitGridColumn(gridView1, columnList);
               // The same option set again, a separate copy from those in the other three layouts.
               GridOptionModel gridOptionModel = new GridOptionModel(){ MultiSelect = true, ShowDetailTabs = false, ShowGroupPanel = false, ShowAutoFilterRow = false, AllowFilter = false, EditorShowMode = GridEditorShowMode.MouseUp };
               FormUIHelper.SetGridStyle(gridView1, GridStyle.List, gridOptionModel);

                // Binds the result as a one-row list, as in the read layout. resultModel is not
                // checked here, so a null value would become the only element of the bound list.
                FormUIHelper.SetGridDataSource(gridControl1, new List<ResultModel> { resultModel });
            }
        }
    }
}
