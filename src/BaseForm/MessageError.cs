namespace BriraZo.BaseForm
{
    /// <summary>
    /// 数据检测错误信息：CheckData 返回 null 表示数据合法，否则带出提示信息及出错行
    /// </summary>
    public class MessageError
    {
        public MessageError() { }

        public MessageError(string message, int rowIndex = -1)
        {
            this.Message = message;
            this.RowIndex = rowIndex;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 出错行号,-1 表示与行无关
        /// </summary>
        public int RowIndex { get; set; } = -1;
    }
}
