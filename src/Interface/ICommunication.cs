using BriraZo.Model;
using System;

namespace BriraZo.Interface
{
    /// <summary>
    /// 通讯接口
    /// </summary>
    public interface ICommunication
    {
        /// <summary>
        /// 连接设备
        /// </summary>
        /// <returns></returns>
        bool Connect();
        /// <summary>
        /// 断开连接
        /// </summary>
        /// <returns></returns>
        bool Disconnect();
        /// <summary>
        /// 是否已连接上设备
        /// </summary>
        /// <returns></returns>
        bool IsOpen();
        /// <summary>
        /// 接收数据事件
        /// </summary>
        event EventHandler<DataEventModel> RaiseReceivedDataEvent;
        /// <summary>
        /// 发送报文
        /// </summary>
        /// <param name="command">报文</param>
        /// <returns></returns>
        bool SendCommand(byte[] command);
        /// <summary>
        /// 消息通知事件
        /// </summary>
        event EventHandler<MessageEventModel> RaiseMessageEvent;
    }
}
