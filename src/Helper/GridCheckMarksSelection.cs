// The program's multi-select helper for a grid look-up column (FormUIHelper.InitGridColumn,
// GridColumnEditType.GridLookUpEdit): it is made for the look-up's repository item and kept in its
// Tag. Minimal: it holds the repository item it serves.
using DevExpress.XtraEditors.Repository;

namespace BriraZo.Helper
{
    public class GridCheckMarksSelection
    {
        public GridCheckMarksSelection(RepositoryItemGridLookUpEdit repository)
        {
            Repository = repository;
        }

        /// <summary>The look-up editor whose rows this selection serves.</summary>
        public RepositoryItemGridLookUpEdit Repository { get; }
    }
}
