using System;
using System.Data;


namespace BriraZo.Model
{
    /// <summary>
    /// 表格列模型
    /// </summary>
    [Serializable]
    public class GridColumnModel
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string ColumnID { get; set; }

        /// <summary>
        /// 字段标题
        /// </summary>
        public string ColumnText { get; set; }

        /// <summary>
        /// 上级列标题
        /// </summary>
        public string ColumnParentID { get; set; }

        /// <summary>
        /// 数据格式化
        /// </summary>
        public string CFormatString { get; set; }

        /// <summary>
        /// 数据类型:默认NULL
        /// </summary>
        private SystemDataType dataType = SystemDataType.Null;

        /// <summary>
        /// Starts as SystemDataType.Null until a type is set, so code that reads it must handle the
        /// Null case as well as real data types.
        /// </summary>
        public SystemDataType DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// 水平对齐方式
        /// </summary>
        public string HAlign { get; set; }

        /// <summary>
        /// 列类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 编辑器控件类型
        /// </summary>
        public GridColumnEditType EditType { get; set; }

        /// <summary>
        /// 固定类型
        /// </summary>
        private FixedType fixedValue = FixedType.None;

        /// <summary>
        /// Starts as FixedType.None, so a new column is not fixed unless this is set.
        /// </summary>
        public FixedType FixedValue
        {
            get
            {
                return fixedValue;
            }
            set
            {
                fixedValue = value;
            }
        }

        /// <summary>
        /// 是否允许修改
        /// </summary>
        public string AllowUpdate { get; set; }

        /// <summary>
        /// 是否隐藏
        /// </summary>
        public string IsHidden { get; set; }

        /// <summary>
        /// 排序序号
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        /// 下拉列表框、单选绑定数据源
        /// </summary>
        public DataTable ItemDataSource { get; set; }

        /// <summary>
        /// 下拉列表框、单选绑定数据源值字段
        /// </summary>
        public String ItemValueColumnName { get; set; }

        /// <summary>
        /// 下拉列表框、单选绑定数据源显示字段
        /// </summary>
        public String ItemTextColumnName { get; set; }

        /// <summary>
        /// 文本右侧附加控件名称
        /// </summary>
        public string ItemTextColumnOther { get; set; }

        /// <summary>
        /// 文本右侧附加控件文本
        /// </summary>
        public string ItemTextColumnOtherText { get; set; }
        /// <summary>
        /// 附加整字段
        /// </summary>
        public string ItemTextColumnText { get; set; }

        /// <summary>
        /// 图片列图片
        /// </summary>
        public System.Drawing.Image ImageValue { get; set; }

        /// <summary>
        /// 小图片集合
        /// </summary>
        public System.Windows.Forms.ImageList SmallImageList { get; set; }
        /// <summary>
        /// 大图片集合
        /// </summary>
        public System.Windows.Forms.ImageList LargeImageList { get; set; }

        /// <summary>
        /// 语言键
        /// </summary>
        public string LanguageKey { get; set; }

        /// <summary>
        /// 设置时，GridView内已有此字段
        /// </summary>
        public bool IsUsed { get; set; }

        /// <summary>
        /// Set to mark the column for use in a tree grid rather than a flat grid view.
        /// </summary>
        public bool IsTreeGridColumn { get; set; }

        /// <summary>
        /// 行自动调整高度
        /// </summary>
        public bool IsRowAutoHeight { get; set; }

        /// <summary>
        /// Checked值
        /// </summary>
        public object CheckValueChecked { get; set; }

        /// <summary>
        /// Unchecked值
        /// </summary>
        public object CheckValueUnchecked { get; set; }

        /// <summary>
        /// 是否文本备注列
        /// </summary>
        public bool IsTextMemo { get; set; }

        /// <summary>
        /// Number of text lines a memo column shows; the constructor sets four, and it only matters
        /// when IsTextMemo is true.
        /// </summary>
        public int TextMemoLines { get; set; }

        /// <summary>
        /// 自动换行
        /// </summary>
        public bool IsWordWrap { get; set; }

        /// <summary>
        /// 计算表达式
        /// </summary>
        public string ExpressionValue { get; set; }

        /// <summary>
        /// 进度条、旋转钮最小值
        /// </summary>
        public int Minimum { get; set; }

        /// <summary>
        /// 进度条、旋转钮最大值
        /// </summary>
        public int Maximum { get; set; }

        /// <summary>
        /// 进度条、旋转钮显示进度数值
        /// </summary>
        public bool ShowTitle { get; set; }

        /// <summary>
        /// 进度值以百分数显示
        /// </summary>
        public bool PercentView { get; set; }

        /// <summary>
        /// 起始颜色
        /// </summary>
        public System.Drawing.Color StartColor { get; set; }

        /// <summary>
        /// 终止颜色
        /// </summary>
        public System.Drawing.Color EndColor { get; set; }

        /// <summary>
        /// Row position for the column, which allows header rows stacked under ColumnParentID to be
        /// placed on separate levels.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// Defaults that differ from the type defaults: a column counts as already present in the
        /// grid, memo text shows four lines, a gradient runs from yellow to green, and the column
        /// type is "Column".
        /// </summary>
        public GridColumnModel()
        {
            IsUsed = true;
            TextMemoLines = 4;
            this.StartColor = System.Drawing.Color.Yellow;
            this.EndColor = System.Drawing.Color.Green;
            this.Type = "Column";
        }

    }
}
