/*
 * Defines the column layouts of the form's result tables according to the selected device model,
 * plus two small helpers. InitQUANOFEN6256DataTable empties the columns of all sixteen DataTable
 * fields and then adds fresh string-typed columns, so it can run again whenever DeviceModel
 * changes without leaving columns from the previous model behind. Most tables get the same columns
 * for every model. starlog_Table, starone_Table, star24hour_Table, vibrateini_Table and
 * handtrans_Table vary by model, chosen by comparing DeviceModel with the text of a
 * DeviceModelType value. The static PutValue helper writes one styled Aspose.Cells cell.
 * GetChildNodes flattens a DevExpress tree branch into a caller-supplied list.
 */
using BriraZo.Model;
using Aspose.Cells;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraZo
{
    public partial class FormDataManage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the value into the cell at the zero-based Aspose.Cells position [row, column] and
        /// then applies the given style to that same cell. For example, row 0 and column 1 address
        /// cell B1. It touches no form state, which is why it can be static; the caller owns the
        /// Style object and may pass the same one for many cells.
        /// </summary>
        static void PutValue(Cells cell, Object value, Int32 row, Int32 column, Style style)
        {
            cell[row, column].PutValue(value);
            cell[row, column].SetStyle(style);
        }

        /// <summary>
        /// Appends every descendant of parentNode to list in depth-first pre-order, leaving out
        /// parentNode itself. For a parent with children A and B, where A has child A1, the list
        /// ends as A, A1, B. The list is only appended to, so callers that want just this branch
        /// must pass an empty list; reusing a filled list keeps its old entries and can hold the
        /// same node twice. Recursion depth equals the depth of the branch.
        /// </summary>
        void GetChildNodes(TreeListNode parentNode, List<TreeListNode> list)
        {
            // A node with no children adds nothing and leaves the list unchanged.
            if (parentNode.Nodes.Count > 0)
            {
                foreach (TreeListNode node in parentNode.Nodes)
                {
                    // Each child is added before its own children are visited, which gives the
                    // pre-order: a node always appears ahead of its descendants.
                    list.Add(node);
                    // Only nodes that have children of their own trigger a recursive call.
                    if (node.Nodes.Count > 0)
                        GetChildNodes(node, list);
                }
            }
        }

        #region 初始化切换设备的DataGridView列
        /// <summary>
        /// Rebuilds the column sets of every result table for the current DeviceModel. It handles
        /// both QUANOFEN6256 and QUANOFEN3401, whatever the method name says. When DeviceModel
        /// matches neither model, the model-specific blocks are skipped. The tables then get only
        /// their shared columns: starlog_Table has only "No", star24hour_Table has only "OrderNum",
        /// and starone_Table has the 10 base columns.
        /// </summary>
        private void InitQUANOFEN6256DataTable()
        {
            // Every table is emptied of columns first because DataColumnCollection.Add throws
            // DuplicateNameException when a column name already exists. Without this step a second
            // call, such as after switching models, would fail or mix layouts. All sixteen tables
            // cleared here also get new columns further down.
            treeDataTable.Columns.Clear();
            starlog_Table.Columns.Clear();
            starone_Table.Columns.Clear();
            star24hour_Table.Columns.Clear();
            vibrateini_Table.Columns.Clear();
            low13oct_Table.Columns.Clear();
            vib13oct_Table.Columns.Clear();
            viblog_Table.Columns.Clear();
            handtrans_Table.Columns.Clear();
            vibfftini_Table.Columns.Clear();
            overallini_Table.Columns.Clear();
            int11oct_Table.Columns.Clear();
            int13oct_Table.Columns.Clear();
            intsplfft_Table.Columns.Clear();
            dosimeter_Table.Columns.Clear();
            log13oct_Table.Columns.Clear();

            // Each tree row stores its parent's id and name next to its own id and name. Like
            // every column in this method, these are typed string, so values are kept and compared
            // as text rather than numbers.
            treeDataTable.Columns.Add("ParentId", typeof(string));
            treeDataTable.Columns.Add("ParenName", typeof(string));
            treeDataTable.Columns.Add("ID", typeof(string));
            treeDataTable.Columns.Add("TreeName", typeof(string));

            // "No" is added before the model check so it is column 0 for every model. The 6256
            // layout ends with 6 columns, the 3401 layout with 5, and any other model with "No"
            // alone.
            starlog_Table.Columns.Add("No", typeof(string));
            // DeviceModel is matched against the enum value's name with C# string equality, which
            // is ordinal and case-sensitive, so a value differing only in letter case matches
            // neither branch.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                starlog_Table.Columns.Add("LAF(dB)", typeof(string));
                starlog_Table.Columns.Add("Lap_e1(dB)", typeof(string));
                starlog_Table.Columns.Add("LWz_e1(dB)", typeof(string));
                starlog_Table.Columns.Add("LWx_e1(dB)", typeof(string));
                starlog_Table.Columns.Add("2kHz(dB)", typeof(string));
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // The 3401 layout has one column per channel, for channels 1 to 4. Each name
                // carries its channel prefix, so the four names stay unique within the table.
                starlog_Table.Columns.Add("Ch.1_LWx_e1(dB)", typeof(string));
                starlog_Table.Columns.Add("Ch.2_LWz_e1(dB)", typeof(string));
                starlog_Table.Columns.Add("Ch.3_LWx_e1(dB)", typeof(string));
                starlog_Table.Columns.Add("Ch.4_LWz_e1(dB)", typeof(string));
            }
            // These ten statistics columns are shared by all models and always come first. The
            // 6256 block below appends 28 more, giving 38 columns; the 3401 model keeps only these
            // 10, because no 3401 block exists for this table.
            starone_Table.Columns.Add("Statistics", typeof(string));
            starone_Table.Columns.Add("VLeqT(dB)", typeof(string));
            starone_Table.Columns.Add("VLmax(dB)", typeof(string));
            starone_Table.Columns.Add("VLmin(dB)", typeof(string));
            starone_Table.Columns.Add("VL05(dB)", typeof(string));
            starone_Table.Columns.Add("VL10(dB)", typeof(string));
            starone_Table.Columns.Add("VL50(dB)", typeof(string));
            starone_Table.Columns.Add("VL90(dB)", typeof(string));
            starone_Table.Columns.Add("VL95(dB)", typeof(string));
            starone_Table.Columns.Add("VSD(dB)", typeof(string));
            // This is a separate if, not an else-if, because the model check at the next table is
            // independent of this one.
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                starone_Table.Columns.Add("VL01(dB)", typeof(string));
                starone_Table.Columns.Add("VL99(dB)", typeof(string));
                starone_Table.Columns.Add("VL16(dB)", typeof(string));
                starone_Table.Columns.Add("VL20(dB)", typeof(string));
                starone_Table.Columns.Add("VL30(dB)", typeof(string));
                starone_Table.Columns.Add("VL34(dB)", typeof(string));
                starone_Table.Columns.Add("VL35(dB)", typeof(string));
                starone_Table.Columns.Add("VL60(dB)", typeof(string));
                starone_Table.Columns.Add("VL70(dB)", typeof(string));
                starone_Table.Columns.Add("VL80(dB)", typeof(string));
                starone_Table.Columns.Add("LeqT(dB)", typeof(string));
                starone_Table.Columns.Add("SEL(dB)", typeof(string));
                starone_Table.Columns.Add("Lmax(dB)", typeof(string));
                starone_Table.Columns.Add("Lmin(dB)", typeof(string));
                starone_Table.Columns.Add("L05(dB)", typeof(string));
                starone_Table.Columns.Add("L10(dB)", typeof(string));
                starone_Table.Columns.Add("L50(dB)", typeof(string));
                starone_Table.Columns.Add("L90(dB)", typeof(string));
                starone_Table.Columns.Add("L95(dB)", typeof(string));
                starone_Table.Columns.Add("SD(dB)", typeof(string));
                starone_Table.Columns.Add("L01(dB)", typeof(string));
                starone_Table.Columns.Add("L1(dB)", typeof(string));
                starone_Table.Columns.Add("L99(dB)", typeof(string));
                starone_Table.Columns.Add("L34(dB)", typeof(string));
                starone_Table.Columns.Add("L35(dB)", typeof(string));
                starone_Table.Columns.Add("L16(dB)", typeof(string));
                starone_Table.Columns.Add("L20(dB)", typeof(string));
                starone_Table.Columns.Add("L30(dB)", typeof(string));
            }
            // For 3401 the "Channel" column is added first, so it becomes column 0 and the table
            // has 29 columns. Other models start at a_rms_T with 28 columns, which shifts every
            // index by one between models. Code that addresses columns by position must account
            // for this.
            if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                vibrateini_Table.Columns.Add("Channel", typeof(string));
            }
            vibrateini_Table.Columns.Add("a_rms_T(m/s^2)", typeof(string));
            vibrateini_Table.Columns.Add("v_rms_T(mm/s)", typeof(string));
            vibrateini_Table.Columns.Add("a_rms_Max(m/s^2)", typeof(string));
            vibrateini_Table.Columns.Add("v_rms_Max(mm/s)", typeof(string));
            vibrateini_Table.Columns.Add("a_rms_Min(m/s^2)", typeof(string));
            vibrateini_Table.Columns.Add("v_rms_Min(mm/s)", typeof(string));
            vibrateini_Table.Columns.Add("a_p-p_Max(m/s^2)", typeof(string));
            vibrateini_Table.Columns.Add("v_p-p_Max(mm/s)", typeof(string));
            vibrateini_Table.Columns.Add("a_p-p_Min(m/s^2)", typeof(string));
            vibrateini_Table.Columns.Add("v_p-p_Min(mm/s)", typeof(string));
            vibrateini_Table.Columns.Add("a_Peak_Max(m/s^2)", typeof(string));
            vibrateini_Table.Columns.Add("v_Peak_Max(mm/s)", typeof(string));
            vibrateini_Table.Columns.Add("a_Peak_Min(m/s^2)", typeof(string));
            vibrateini_Table.Columns.Add("v_Peak_Min(mm/s)", typeof(string));
            vibrateini_Table.Columns.Add("s_rms_T(mm)", typeof(string));
            vibrateini_Table.Columns.Add("s_rms_Max(mm)", typeof(string));
            vibrateini_Table.Columns.Add("s_rms_Min(mm)", typeof(string));
            vibrateini_Table.Columns.Add("s_p-p_Max(mm)", typeof(string));
            vibrateini_Table.Columns.Add("s_p-p_Min(mm)", typeof(string));
            vibrateini_Table.Columns.Add("s_Peak_Max(mm)", typeof(string));
            vibrateini_Table.Columns.Add("s_Peak_Min(mm)", typeof(string));
            vibrateini_Table.Columns.Add("d_rms_T(mm)", typeof(string));
            vibrateini_Table.Columns.Add("d_rms_Max(mm)", typeof(string));
            vibrateini_Table.Columns.Add("d_rms_Min(mm)", typeof(string));
            vibrateini_Table.Columns.Add("d_p-p_Max(mm)", typeof(string));
            vibrateini_Table.Columns.Add("d_p-p_Min(mm)", typeof(string));
            vibrateini_Table.Columns.Add("d_Peak_Max(mm)", typeof(string));
            vibrateini_Table.Columns.Add("d_Peak_Min(mm)", typeof(string));

            // This six-column layout (ID, the fast and slow max/min levels, LeqT) is repeated
            // exactly for int11oct_Table and int13oct_Table. The three tables therefore accept
            // rows of the same shape.
            low13oct_Table.Columns.Add("ID", typeof(string));
            low13oct_Table.Columns.Add("LFmax(dB)", typeof(string));
            low13oct_Table.Columns.Add("LFmin(dB)", typeof(string));
            low13oct_Table.Columns.Add("LSmax(dB)", typeof(string));
            low13oct_Table.Columns.Add("LSmin(dB)", typeof(string));
            low13oct_Table.Columns.Add("LeqT(dB)", typeof(string));

            // Unlike the other tables, the value headers here carry no unit. The unit is stored
            // per row in the separate "Unit" column, which is the seventh and last.
            vib13oct_Table.Columns.Add("ID", typeof(string));
            vib13oct_Table.Columns.Add("VFmax", typeof(string));
            vib13oct_Table.Columns.Add("VFmin", typeof(string));
            vib13oct_Table.Columns.Add("VSmax", typeof(string));
            vib13oct_Table.Columns.Add("VSmin", typeof(string));
            vib13oct_Table.Columns.Add("VeqT", typeof(string));
            vib13oct_Table.Columns.Add("Unit", typeof(string));
            // As with vibrateini_Table, 3401 adds a leading "Channel" column. That gives 7 columns
            // instead of 6, with the values shifted right by one.
            if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                handtrans_Table.Columns.Add("Channel", typeof(string));
            }
            handtrans_Table.Columns.Add("VwheqT(m/s^2)", typeof(string));
            handtrans_Table.Columns.Add("Vwheq4h(m/s^2)", typeof(string));
            handtrans_Table.Columns.Add("Vwheq8h(m/s^2)", typeof(string));
            handtrans_Table.Columns.Add("VLwheqT(dB)", typeof(string));
            handtrans_Table.Columns.Add("VLwheq4h(dB)", typeof(string));
            handtrans_Table.Columns.Add("VLwheq8h(dB)", typeof(string));

            // The frequency is the key column of each spectrum row, followed by the max, min and
            // equivalent values in m/s^2. intsplfft_Table uses the same four-column shape with dB
            // levels.
            vibfftini_Table.Columns.Add("Freq.(Hz)", typeof(string));
            vibfftini_Table.Columns.Add("VMax(m/s^2)", typeof(string));
            vibfftini_Table.Columns.Add("VMin(m/s^2)", typeof(string));
            vibfftini_Table.Columns.Add("VeqT(m/s^2)", typeof(string));

            overallini_Table.Columns.Add("LAFmax(dB)", typeof(string));
            overallini_Table.Columns.Add("LCFmax(dB)", typeof(string));
            overallini_Table.Columns.Add("LZFmax(dB)", typeof(string));
            overallini_Table.Columns.Add("LASmax(dB)", typeof(string));
            overallini_Table.Columns.Add("LCSmax(dB)", typeof(string));
            overallini_Table.Columns.Add("LZSmax(dB)", typeof(string));
            overallini_Table.Columns.Add("LAImax(dB)", typeof(string));
            overallini_Table.Columns.Add("LCImax(dB)", typeof(string));
            overallini_Table.Columns.Add("LZImax(dB)", typeof(string));
            overallini_Table.Columns.Add("LAFmin(dB)", typeof(string));
            overallini_Table.Columns.Add("LCFmin(dB)", typeof(string));
            overallini_Table.Columns.Add("LZFmin(dB)", typeof(string));
            overallini_Table.Columns.Add("LASmin(dB)", typeof(string));
            overallini_Table.Columns.Add("LCSmin(dB)", typeof(string));
            overallini_Table.Columns.Add("LZSmin(dB)", typeof(string));
            overallini_Table.Columns.Add("LAImin(dB)", typeof(string));
            overallini_Table.Columns.Add("LCImin(dB)", typeof(string));
            overallini_Table.Columns.Add("LZImin(dB)", typeof(string));
            overallini_Table.Columns.Add("LAeqT(dB)", typeof(string));
            overallini_Table.Columns.Add("LCeqT(dB)", typeof(string));
            overallini_Table.Columns.Add("LZeqT(dB)", typeof(string));
            overallini_Table.Columns.Add("LApeak(dB)", typeof(string));
            overallini_Table.Columns.Add("LCpeak(dB)", typeof(string));
            overallini_Table.Columns.Add("LZpeak(dB)", typeof(string));
            overallini_Table.Columns.Add("LAE(dB)", typeof(string));
            overallini_Table.Columns.Add("LC-A(dB)", typeof(string));
            overallini_Table.Columns.Add("SEL(dB)", typeof(string));

            // The layout is identical to low13oct_Table and int13oct_Table: ID plus five dB level
            // columns.
            int11oct_Table.Columns.Add("ID", typeof(string));
            int11oct_Table.Columns.Add("LFmax(dB)", typeof(string));
            int11oct_Table.Columns.Add("LFmin(dB)", typeof(string));
            int11oct_Table.Columns.Add("LSmax(dB)", typeof(string));
            int11oct_Table.Columns.Add("LSmin(dB)", typeof(string));
            int11oct_Table.Columns.Add("LeqT(dB)", typeof(string));

            int13oct_Table.Columns.Add("ID", typeof(string));
            int13oct_Table.Columns.Add("LFmax(dB)", typeof(string));
            int13oct_Table.Columns.Add("LFmin(dB)", typeof(string));
            int13oct_Table.Columns.Add("LSmax(dB)", typeof(string));
            int13oct_Table.Columns.Add("LSmin(dB)", typeof(string));
            int13oct_Table.Columns.Add("LeqT(dB)", typeof(string));

            // The layout matches vibfftini_Table but holds dB levels instead of accelerations.
            intsplfft_Table.Columns.Add("Freq.(Hz)", typeof(string));
            intsplfft_Table.Columns.Add("LMax(dB)", typeof(string));
            intsplfft_Table.Columns.Add("LMin(dB)", typeof(string));
            intsplfft_Table.Columns.Add("LeqT(dB)", typeof(string));

            // These ten columns are the same for every model, and the first column is LASmax
            // rather than an ID or row number.
            dosimeter_Table.Columns.Add("LASmax(dB)", typeof(string));
            dosimeter_Table.Columns.Add("TWA(dB)", typeof(string));
            dosimeter_Table.Columns.Add("LEX8h(dB)", typeof(string));
            dosimeter_Table.Columns.Add("LCpeak(dB)", typeof(string));
            dosimeter_Table.Columns.Add("LZpeak(dB)", typeof(string));
            dosimeter_Table.Columns.Add("LASmin(dB)", typeof(string));
            dosimeter_Table.Columns.Add("LAeqT(dB)", typeof(string));
            dosimeter_Table.Columns.Add("LAVG(dB)", typeof(string));
            dosimeter_Table.Columns.Add("DOSE(%)", typeof(string));
            dosimeter_Table.Columns.Add("E(Pa^2h)", typeof(string));

            // Only an ID and a single SPL(Z) column are defined here, so each row holds one band
            // value.
            log13oct_Table.Columns.Add("ID", typeof(string));
            log13oct_Table.Columns.Add("SPL(Z)", typeof(string));

            // "OrderNum" leads for every model. 6256 appends two groups of ten statistics columns
            // with suffixes 1 and 2, giving 21 columns. 3401 appends four groups, giving 41
            // columns; any other model gets only this column.
            star24hour_Table.Columns.Add("OrderNum", typeof(string));
            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
            {
                // The group suffix is part of every name because DataTable column names must be
                // unique, and each group repeats the same ten headers.
                star24hour_Table.Columns.Add("Statistics1", typeof(string));
                star24hour_Table.Columns.Add("VLeqT(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VLmax(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VLmin(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VL05(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VL10(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VL50(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VL90(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VL95(dB)1", typeof(string));
                star24hour_Table.Columns.Add("VSD(dB)1", typeof(string));
                star24hour_Table.Columns.Add("Statistics2", typeof(string));
                star24hour_Table.Columns.Add("VLeqT(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VLmax(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VLmin(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VL05(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VL10(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VL50(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VL90(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VL95(dB)2", typeof(string));
                star24hour_Table.Columns.Add("VSD(dB)2", typeof(string));
            }
            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
            {
                // The four 3401 groups use the suffixes "_Channel", "_Channe2", "_Channe3" and
                // "_Channe4". Code that reads these columns by name must use these spellings
                // exactly as written here.
                star24hour_Table.Columns.Add("Statistics_Channel", typeof(string));
                star24hour_Table.Columns.Add("VLeqT(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VLmax(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VLmin(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VL05(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VL10(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VL50(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VL90(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VL95(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("VSD(dB)_Channel", typeof(string));
                star24hour_Table.Columns.Add("Statistics_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VLeqT(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VLmax(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VLmin(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VL05(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VL10(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VL50(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VL90(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VL95(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("VSD(dB)_Channe2", typeof(string));
                star24hour_Table.Columns.Add("Statistics_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VLeqT(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VLmax(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VLmin(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VL05(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VL10(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VL50(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VL90(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VL95(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("VSD(dB)_Channe3", typeof(string));
                star24hour_Table.Columns.Add("Statistics_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VLeqT(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VLmax(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VLmin(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VL05(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VL10(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VL50(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VL90(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VL95(dB)_Channe4", typeof(string));
                star24hour_Table.Columns.Add("VSD(dB)_Channe4", typeof(string));
            }
            // This ten-column log layout is the same for every model. Like starlog_Table it opens
            // with "No", then gives the peak, rms and peak-to-peak values for a, v and d.
            viblog_Table.Columns.Add("No", typeof(string));
            viblog_Table.Columns.Add("a_peak(m/s^2)", typeof(string));
            viblog_Table.Columns.Add("a_rms(m/s^2)", typeof(string));
            viblog_Table.Columns.Add("a_p-p(m/s^2)", typeof(string));
            viblog_Table.Columns.Add("v_peak(mm/s)", typeof(string));
            viblog_Table.Columns.Add("v_rms(mm/s)", typeof(string));
            viblog_Table.Columns.Add("v_p-p(mm/s)", typeof(string));
            viblog_Table.Columns.Add("d_peak(mm)", typeof(string));
            viblog_Table.Columns.Add("d_rms(mm)", typeof(string));
            viblog_Table.Columns.Add("d_p-p(mm)", typeof(string));
        }
        #endregion
    }
}
