namespace BriraZo
{
    /// <summary>
    /// 数据回放: 打开数据管理页面导出的文件(.txt/.xls/.xlsx), 用数据管理页面的导入代码再显示
    /// </summary>
    public class FormFileCheck : FormDataManage
    {
        public FormFileCheck() : base(null)
        {
            // FormMain closes every page but "FormDataManage" when another page opens, so this
            // page needs its own name.
            this.Name = "FormFileCheck";
            ShowPlaybackMode();
        }
    }
}
