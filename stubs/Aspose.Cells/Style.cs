// Stand-in for Aspose.Cells (a paid library, not used here) that hands the work to NPOI: cell
// styles, turned into NPOI cell styles when Workbook.Save writes the file.
using System.Collections.Generic;

namespace Aspose.Cells
{
    public enum TextAlignmentType
    {
        General,
        Left,
        Center,
        Right
    }

    public class StyleCollection
    {
        private readonly List<Style> styles = new List<Style>();

        /// <summary>Adds a new default style and returns its index.</summary>
        public int Add()
        {
            styles.Add(new Style());
            return styles.Count - 1;
        }

        public Style this[int index] { get { return styles[index]; } }
    }

    public class Style
    {
        public TextAlignmentType HorizontalAlignment { get; set; }
        public Font Font { get; } = new Font();
        /// <summary>A number format such as "0.00"; null or empty keeps the general format.</summary>
        public string Custom { get; set; }
    }

    public class Font
    {
        public string Name { get; set; }
        public bool IsBold { get; set; }
        /// <summary>Size in points; 0 keeps the default size.</summary>
        public int Size { get; set; }
    }
}
