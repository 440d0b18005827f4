using System;

namespace BriraZo.Model
{
    /// <summary>
    /// 表格选项模型
    /// </summary>
    [Serializable]
    public class GridOptionModel
    {
        /// <summary>
        /// 行高
        /// </summary>
        public int RowHeight { get; set; }

        /// <summary>
        /// 多行选择
        /// </summary>
        public bool MultiSelect { get; set; }

        /// <summary>
        /// 显示详细信息
        /// </summary>
        public bool ShowDetailTabs { get; set; }

        /// <summary>
        /// 显示分组行
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>
        /// 列宽自动调整
        /// </summary>
        public bool ColumnAutoWidth { get; set; }

        /// <summary>
        /// 行自动调整高度
        /// </summary>
        public bool RowAutoHeight { get; set; }

        /// <summary>
        /// 是否查询过滤
        /// </summary>
        public bool AllowFilter { get; set; }

        /// <summary>
        /// 是否允许排序
        /// </summary>
        public bool AllowSort { get; set; }

        /// <summary>
        /// 是否显示过滤行
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }

        /// <summary>
        /// 左侧指示器宽度
        /// </summary>
        public int IndicatorWidth { get; set; }

        /// <summary>
        /// 编辑器控件允许状态
        /// </summary>
        public GridEditorShowMode EditorShowMode { get; set; }

        /// <summary>
        /// Sorting is on by default; every other option keeps its type default, so row height and
        /// indicator width start at zero until set.
        /// </summary>
        public GridOptionModel()
        {
            this.AllowSort = true;
        }
    }
}
