using BriraZo.Model;
using System;

namespace BriraZo.Interface
{
    /// <summary>
    /// USB通讯接口
    /// </summary>
    public interface USBICommunication
    {
        /// <summary>
        /// 接收数据事件
        /// </summary>
        event EventHandler<DataEventModel> RaiseReceivedDataEvent;
        /// <summary>
        /// 连接
        /// </summary>
        /// <returns></returns>
        bool Connect();
        /// <summary>
        /// 关闭
        /// </summary>
        /// <returns></returns>
        bool Disconnect();
        /// <summary>
        /// 发送报文
        /// </summary>
        /// <param name="command">报文</param>
        /// <returns></returns>
        bool SendCommand(byte[] command);
    }
}
