/*
 * Base for product handlers: holds the serial and USB links, raises RaiseDealedDataEvent with each
 * decoded ResultModel, and leaves HandleReceivedData to subclasses.
 */
using BriraZo.Interface;
using BriraZo.Model;
using System;

namespace BriraZo.Service
{
    public abstract class ProductBase
    {
        public ICommunication communication;
        public USBICommunication usbCommunication;
        public event EventHandler<ResultModel> RaiseDealedDataEvent;
        protected void OnDealedDataEvent(ResultModel e)
        {
            RaiseDealedDataEvent?.Invoke(this, e);
        }
        public abstract void HandleReceivedData(object sender, DataEventModel e);
    }
}
