// Stand-in for Aspose.Cells (a paid library, not used here) that hands the work to NPOI: a
// sheet's cells, column widths and row heights, held in memory until Workbook.Save writes them
// through NPOI.
using System;
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class Cells
    {
        internal readonly Dictionary<Tuple<int, int>, Cell> All = new Dictionary<Tuple<int, int>, Cell>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();

        /// <summary>The cell at a zero-based row and column; an empty one is made on first use.</summary>
        public Cell this[int row, int column]
        {
            get
            {
                Tuple<int, int> key = Tuple.Create(row, column);
                Cell cell;
                if (!All.TryGetValue(key, out cell))
                {
                    cell = new Cell();
                    All.Add(key, cell);
                }
                return cell;
            }
        }

        /// <summary>Zero-based index of the last column holding a value; -1 when there is none.</summary>
        public int MaxColumn
        {
            get
            {
                int max = -1;
                foreach (KeyValuePair<Tuple<int, int>, Cell> item in All)
                    if (item.Value.Value != null && item.Key.Item2 > max)
                        max = item.Key.Item2;
                return max;
            }
        }

        /// <summary>Zero-based index of the last row holding a value; -1 when there is none.</summary>
        public int MaxDataRow
        {
            get
            {
                int max = -1;
                foreach (KeyValuePair<Tuple<int, int>, Cell> item in All)
                    if (item.Value.Value != null && item.Key.Item1 > max)
                        max = item.Key.Item1;
                return max;
            }
        }

        /// <summary>Width in characters.</summary>
        public void SetColumnWidth(int column, double width)
        {
            ColumnWidths[column] = width;
        }

        /// <summary>Height in points.</summary>
        public void SetRowHeight(int row, double height)
        {
            RowHeights[row] = height;
        }
    }

    public class Cell
    {
        /// <summary>A number as double, text as string, a bool, or null for an empty cell.</summary>
        public object Value { get; private set; }

        internal Style Style { get; private set; }

        /// <summary>
        /// Stores a number of any type as double and text, bool and null as they are; DBNull
        /// empties the cell, and any other object is stored as its text.
        /// </summary>
        public void PutValue(object value)
        {
            if (value == null || value is DBNull)
                Value = null;
            else if (value is string || value is bool || value is double)
                Value = value;
            else if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is decimal)
                Value = Convert.ToDouble(value);
            else
                Value = value.ToString();
        }

        /// <summary>The cell keeps the style object itself; it is turned into an NPOI style on save.</summary>
        public void SetStyle(Style style)
        {
            Style = style;
        }
    }
}
