// Stand-in for Aspose.Cells (a paid library, not used here) that hands the work to NPOI: the
// workbook's sheets, held in memory until Workbook.Save writes them through NPOI.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public int Count { get { return sheets.Count; } }

        public Worksheet this[int index] { get { return sheets[index]; } }

        /// <summary>The sheet with this name (compared as Excel does, ignoring case), or null.</summary>
        public Worksheet this[string name]
        {
            get { return sheets.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>Adds an empty sheet at the end and returns its index; a name already used throws.</summary>
        public int Add(string sheetName)
        {
            if (this[sheetName] != null)
                throw new ArgumentException("A sheet named \"" + sheetName + "\" already exists.");
            sheets.Add(new Worksheet(sheetName));
            return sheets.Count - 1;
        }

        public void Clear()
        {
            sheets.Clear();
        }

        public IEnumerator<Worksheet> GetEnumerator() { return sheets.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// The program reads a sheet's name through CodeName and looks the sheet up again by it,
        /// so here it is the sheet name.
        /// </summary>
        public string CodeName { get { return Name; } }

        public Cells Cells { get; } = new Cells();
    }
}
