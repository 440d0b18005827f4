using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BriraZo.Model
{
    #region 系统相关实体类

    /// <summary>
    /// 表格单元格编辑类型
    /// </summary>
    [Serializable]
    public enum GridColumnEditType
    {
        /// <summary>
        /// 空
        /// </summary>
        Null = 0,
        /// <summary>
        /// 文本编辑框
        /// </summary>
        TextBox = 1,
        /// <summary>
        /// 勾选编辑框
        /// </summary>
        CheckBox = 2,
        /// <summary>
        /// 图片编辑框
        /// </summary>
        Image = 3,
        /// <summary>
        /// 图片编辑框
        /// </summary>
        ImageList = 4,
        /// <summary>
        /// 下拉列表编辑框
        /// </summary>
        DropDownList = 5,
        /// <summary>
        /// 下拉表格编辑框
        /// </summary>
        GridLookUpEdit = 6,
        /// <summary>
        /// 超链接编辑框
        /// </summary>
        LinkLabel = 7,
        /// <summary>
        /// 按钮编辑框
        /// </summary>
        Button = 8,
        /// <summary>
        /// 按钮文本编辑框
        /// </summary>
        ButtonEdit = 9,
        /// <summary>
        /// 日期编辑框
        /// </summary>
        DateEdit = 10,
        /// <summary>
        /// 微调编辑框
        /// </summary>
        SpinEdit = 11,
        /// <summary>
        /// 微调编辑框
        /// </summary>
        CalcEdit = 12,
        /// <summary>
        /// 查询编辑框
        /// </summary>
        LookUpEdit = 13,
        /// <summary>
        /// 表达式编辑框
        /// </summary>
        Expression = 14,
        /// <summary>
        /// 单选按钮编辑框
        /// </summary>
        RadioGroup = 15,
        /// <summary>
        /// 进度条编辑
        /// </summary>
        ProgressBar = 16,
        /// <summary>
        /// 自定义编辑
        /// </summary>
        PopupContainerEdit = 17,
    }

    /// <summary>
    /// 表格列表的显示样式
    /// </summary>
    public enum GridStyle
    {
        /// <summary>
        /// 空
        /// </summary>
        Null = 0,
        /// <summary>
        /// 列表
        /// </summary>
        List = 1,
        /// <summary>
        /// 列表(明细)
        /// </summary>
        BillMx = 2
    }

    /// <summary>
    ///表格编辑器的显示方式
    /// </summary>
    public enum GridEditorShowMode
    {
        /// <summary>
        ///默认
        /// </summary>
        Default = 0,
        /// <summary>
        ///按下鼠标按键时显示
        /// </summary>
        MouseDown = 1,
        /// <summary>
        ///鼠标按键被松开时显示
        /// </summary>
        MouseUp = 2,
        /// <summary>
        ///在第一次鼠标按键被按下和松开后显示
        /// </summary>
        Click = 3,
        /// <summary>
        ///在第一次鼠标按键被按下时编辑器获得焦点且差弄法被显示
        /// </summary>
        MouseDownFocused = 4
    }
    /// <summary>
    /// 系统数据类型枚举
    /// </summary>
    [Serializable]
    public enum SystemDataType
    {
        /// <summary>
        /// 空
        /// </summary>
        Null = 0,

        /// <summary>
        /// 布尔型
        /// </summary>
        [Description("布尔型")]
        Boolean = 1,

        /// <summary>
        /// 整型
        /// </summary>
        [Description("整型")]
        Int = 2,

        /// <summary>
        /// 长整形
        /// </summary>
        [Description("长整形")]
        Long = 3,

        /// <summary>
        /// 小数型
        /// </summary>
        [Description("小数型")]
        Decimal = 4,

        /// <summary>
        /// 双精度型
        /// </summary>
        [Description("双精度型")]
        Double = 5,

        /// <summary>
        /// 日期时间型
        /// </summary>
        [Description("日期时间型")]
        DateTime = 6,

        /// <summary>
        /// 日期型
        /// </summary>
        [Description("日期型")]
        Date = 7,

        /// <summary>
        /// 字符串
        /// </summary>
        [Description("字符串")]
        String = 8,

        /// <summary>
        /// 二进制数组
        /// </summary>
        [Description("二进制数组")]
        Bytes = 9,

        /// <summary>
        /// 自定义类型
        /// </summary>
        [Description("自定义类型")]
        Object = 10,

        /// <summary>
        /// 整形百分比
        /// </summary>
        [Description("整形百分比")]
        IntPercent = 11
    }
    #endregion
}
