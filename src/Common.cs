using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace BriraZo
{    
    /// <summary>
    /// 代码类型
    /// </summary>
    public enum CommandCode
    {
        /// <summary>
        /// 读取仪器授权信息
        /// </summary>
        [Description("读取仪器授权信息")]
        AWAG = 1,

        /// <summary>
        /// 读取页码数据
        /// </summary>
        [Description("读取页码数据的初始页")]
        AWAF02048 = 2,

        /// <summary>
        /// 0.5秒机械振动数据
        /// </summary>
        [Description("0.5秒机械振动数据")]
        AWA1 = 3,

        /// <summary>
        /// 0.5秒1/3OTC数据
        /// </summary>
        [Description("0.5秒1/3OTC数据")]
        AWA2 = 4,

        /// <summary>
        /// 读取CSV操作记录数据初始页
        /// </summary>
        [Description("读取仪器操作记录数据的初始页")]
        AWAF01024 = 5,

        /// <summary>
        /// 读取CSV时间历城记录数据初始页
        /// </summary>
        [Description("读取仪器时间历程记录数据的初始页")]
        AWAF04096 = 6,

        /// <summary>
        /// 读取同步显示
        /// </summary>
        [Description("读取同步显示")]
        AWAH = 7,

        /// <summary>
        /// 确认键
        /// </summary>
        [Description("确认键")]
        AWAKe = 8,

        /// <summary>
        /// 退出键
        /// </summary>
        [Description("退出键")]
        AWAKx = 9,

        /// <summary>
        /// 向上键
        /// </summary>
        [Description("向上键")]
        AWAKu = 10,

        /// <summary>
        /// 向下键
        /// </summary>
        [Description("向下键")]
        AWAKd = 11,

        /// <summary>
        /// 左移键
        /// </summary>
        [Description("左移键")]
        AWAKl = 12,

        /// <summary>
        /// 右移键
        /// </summary>
        [Description("右移键")]
        AWAKr = 13,

        /// <summary>
        /// 复位键
        /// </summary>
        [Description("复位键")]
        AWAKs = 14,

        /// <summary>
        /// 读取测点1
        /// </summary>
        [Description("读取测点1")]
        AWAP02 = 15,

        /// <summary>
        /// 读取测点2
        /// </summary>
        [Description("读取测点2")]
        AWAP03 = 16,

        /// <summary>
        /// 读取模板1
        /// </summary>
        [Description("读取模板1")]
        AWAP00 = 17,

        /// <summary>
        /// 读取模板2
        /// </summary>
        [Description("读取模板2")]
        AWAP01 = 18,
        /// <summary>
        /// 读取传感器串号
        /// </summary>
        [Description("读取传感器串号")]
        AWAJ = 19,
        /// <summary>
        /// 读取AHAI6256实时数据
        /// </summary>
        [Description("QUANOFEN6256:AWAA")]
        AWA0 = 20,
        /// <summary>
        /// 读取对应页码的统计数据
        /// </summary>
        [Description("QUANOFEN6256:统计结果开始页数")]
        AWAF01536 = 21
    }
        /// <summary>
        /// 仪器类型
        /// </summary>
        public enum DeviceModelType
        {
            /// <summary>
            /// 多功能振动噪声分析仪
            /// </summary>
            [Description("QUANOFEN3001")]
            QUANOFEN3001 = 0,
            /// <summary>
            /// 环境振动检测仪，手持式
            /// </summary>
            [Description("QUANOFEN2001")]
            QUANOFEN2001 = 1,
            /// <summary>
            /// 振动振动检测仪，经济型
            /// </summary>
            [Description("QUANOFEN3002")]
            QUANOFEN3002 = 2,
            /// <summary>
            /// 噪声统计分析仪
            /// </summary>
            [Description("QUANOFEN6256")]
            QUANOFEN6256 = 3,
            /// <summary>
            /// 精密脉冲声压级计
            /// </summary>
            [Description("QUANOFEN3401")]
            QUANOFEN3401 = 4,
            /// <summary>
            /// 八通道振动噪声监测预警仪
            /// </summary>
            [Description("QUANOFEN3301")]
            QUANOFEN3301 = 5,
            /// <summary>
            /// 工业噪声自动检测仪
            /// </summary>
            [Description("QUANOFEN2026")]
            QUANOFEN2026 = 6,

        }
        /// <summary>
        /// 支持的文件扩展名
        /// </summary>
        public enum FileExpandName
        {
            /// <summary>
            /// 空
            /// </summary>
            Null = 0,
            /// <summary>
            /// txt文本文件
            /// </summary>
            Txt = 1,
            /// <summary>
            /// CSV文件
            /// </summary>
            Csv = 2,
            /// <summary>
            /// sql数据库脚本文件
            /// </summary>
            Sql = 3,
            /// <summary>
            /// xml格式文件
            /// </summary>
            Xml = 4,
            /// <summary>
            /// xls类型文件
            /// </summary>
            Xls = 5,
            /// <summary>
            /// xlsx类型文件
            /// </summary>
            Xlsx = 6,
            /// <summary>
            /// doc类型文件
            /// </summary>
            Doc = 7,
            /// <summary>
            /// docx类型文件
            /// </summary>
            Docx = 8,
            /// <summary>
            /// jpg类型文件
            /// </summary>
            Jpg = 9,
            /// <summary>
            /// jpeg类型文件
            /// </summary>
            Jpeg = 10,
            /// <summary>
            /// png类型文件
            /// </summary>
            Png = 11,
            /// <summary>
            /// gif类型文件
            /// </summary>
            Gif = 12,
            /// <summary>
            /// dll类型文件
            /// </summary>
            Dll = 13,
            /// <summary>
            /// mdb类型文件（Access2013）
            /// </summary>
            Mdb = 14,
            /// <summary>
            /// mdf类型文件（MS SQL）
            /// </summary>
            Mdf = 15,
            /// <summary>
            /// backup类型文件
            /// </summary>
            Bak = 16,
            /// <summary>
            /// pdm类型文件
            /// </summary>
            Pdm = 17,
            /// <summary>
            /// ppt类型文件
            /// </summary>
            Ppt = 18,
            /// <summary>
            /// pptx类型文件
            /// </summary>
            PPtx = 19,
            /// <summary>
            /// SQLite类型文件
            /// </summary>
            Db = 20,
            /// <summary>
            /// PDF类型文件
            /// </summary>
            Pdf = 21,
            /// <summary>
            /// Flash类型文件
            /// </summary>
            Swf = 22,
            /// <summary>
            ///研究项目类型文件 自研的软件类型
            /// </summary>
            Cst = 23,
            /// <summary>
            /// VS解决方案文件
            /// </summary>
            Sln = 24,
            /// <summary>
            /// CSharp项目类型文件
            /// </summary>
            CSPorj = 25,
            /// <summary>
            /// 流程图文件Visio
            /// </summary>
            Vsd = 26,
            /// <summary>
            /// 网页文件
            /// </summary>
            Htm = 27,
            /// <summary>
            /// 网页文件
            /// </summary>
            Html = 28,
            /// <summary>
            /// wav音频文件
            /// </summary>
            WAV = 29,
           
            /// <summary>
            /// 包含全部的文件类型
            /// </summary>
            All = 30,

        }
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 信息
        /// </summary>
        [Description("信息")]
        Info = 0,
        /// <summary>
        /// 错误
        /// </summary>
        [Description("错误")]
        Error = 1,
        /// <summary>
        /// 询问
        /// </summary>
        [Description("询问")]
        Question = 2,
        /// <summary>
        /// 警告
        /// </summary>
        [Description("警告")]
        Warning = 3,
    }
    /// <summary>
    /// 消息信息
    /// </summary>
    public enum MessageCode
    {
        /// <summary>
        /// 连接失败
        /// </summary>
        [Description("连接失败")]
        OpenFail = 1,
        /// <summary>
        /// 连接成功
        /// </summary>
        [Description("连接成功")]
        OpenSuccess = 2,
        /// <summary>
        /// 关闭失败
        /// </summary>
        [Description("关闭失败")]
        CloseFail = 3,
        /// <summary>
        /// 关闭成功
        /// </summary>
        [Description("关闭成功")]
        CloseSuccess = 4,
        /// <summary>
        /// 通讯失败
        /// </summary>
        [Description("通讯失败")]
        CommunicationFail = 5,
        /// <summary>
        /// 超时
        /// </summary>
        [Description("超时")]
        TimeOut = 6,
        /// <summary>
        /// 成功
        /// </summary>
        [Description("成功")]
        Success = 7,
    }

    /// <summary>
    /// 浮动类型
    /// </summary>
    public enum FixedType
    {
        /// <summary>
        /// 没有
        /// </summary>
        [Description("无")]
        None = 0,
        /// <summary>
        /// 左浮动
        /// </summary>
        [Description("左浮动")]
        Left = 1,
        /// <summary>
        /// 右浮动
        /// </summary>
        [Description("右浮动")]
        Right = 2
    }
}
