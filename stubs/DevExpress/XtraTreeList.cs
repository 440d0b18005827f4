// Stand-in for DevExpress XtraTreeList (not served by any registry here): a tree on a TreeView
// that builds its nodes from DataSource, KeyFieldName and ParentFieldName.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : UserControl { }
    public partial class TreeListMultiSelection { }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode { }
    public partial class TreeListNodes { }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn { }
    public partial class TreeListColumnCollection { }
}
