using System;
using System.Collections.Generic;
using BriraZo.Interface;
using BriraZo.Model;
using BriraZo.Service;
using Xunit;

namespace Tests
{
    public class UsbDecodeTests
    {
        /// <summary>
        /// Never sends anything. Raise hands a report to the service as if it had been received.
        /// </summary>
        private class NoLink : USBICommunication
        {
            public event EventHandler<DataEventModel> RaiseReceivedDataEvent;
            public bool Connect() { return true; }
            public bool Disconnect() { return true; }
            public bool SendCommand(byte[] data) { return true; }
            public void Raise(byte[] report) { RaiseReceivedDataEvent?.Invoke(this, new DataEventModel(report)); }
        }

        [Fact]
        public void ReplyIsDecodedOnlyAtItsExactFrameCount()
        {
            var link = new NoLink();
            var service = new USBSerivce(link) { commandAddress = 4 };
            var results = new List<ResultModel>();
            service.RaiseDealedDataEvent += (s, e) => results.Add(e);
            var first = new byte[65];
            // The payload starts at index 5 of a 65-byte report, so this byte must become the
            // first decoded byte.
            first[5] = 0x12;
            link.Raise(first);
            Assert.Empty(results);
            link.Raise(new byte[65]);
            Assert.Single(results);
            // Two reports of 60 payload bytes each give 120.
            Assert.Equal(120, results[0].listByte.Count);
            Assert.Equal(0x12, results[0].listByte[0]);
            // A report after the full reply must not decode again.
            link.Raise(new byte[65]);
            Assert.Single(results);
        }
    }
}
