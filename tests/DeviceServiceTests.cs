using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BriraZo;
using BriraZo.Interface;
using BriraZo.Model;
using BriraZo.Service;
using Xunit;

namespace Tests
{
    // Reading stored results of a 2001 over the serial link: AWAF pages from block 2048 on.
    public class DeviceServiceTests
    {
        private class Link : ICommunication
        {
            public event EventHandler<DataEventModel> RaiseReceivedDataEvent;
            public event EventHandler<MessageEventModel> RaiseMessageEvent { add { } remove { } }
            public bool Connect() { return true; }
            public bool Disconnect() { return true; }
            public bool IsOpen() { return true; }
            public bool SendCommand(byte[] command) { return true; }
            public void Raise(byte[] data) { RaiseReceivedDataEvent?.Invoke(this, new DataEventModel(data)); }
        }

        private readonly Link link = new Link();
        private readonly List<ResultModel> results = new List<ResultModel>();

        public DeviceServiceTests()
        {
            // Joined as the pages do: the constructor subscribes HandleReceivedData to the link.
            var service = new DeviceService(link) { DeviceModel = DeviceModelType.QUANOFEN2001.ToString() };
            service.RaiseDealedDataEvent += (s, e) => results.Add(e);
        }

        // "<Package>…AWAF" + 5 digits + separator + 256 data bytes + "</Data></Package>".
        private static byte[] Page(int block, byte[] data)
        {
            return Ascii("<Package><Data>AWAF" + block.ToString("D5") + ":").Concat(data).Concat(Ascii("</Data></Package>")).ToArray();
        }

        // The record text padded with NULs to whole blocks, split into the 256-byte blocks.
        private static byte[][] Blocks(string record)
        {
            byte[] b = Ascii(record.PadRight((record.Length + 255) / 256 * 256, '\0'));
            return Enumerable.Range(0, b.Length / 256).Select(i => b.Skip(i * 256).Take(256).ToArray()).ToArray();
        }

        private static byte[] Ascii(string s) { return Encoding.ASCII.GetBytes(s); }

        [Fact]
        public void StoredRecordsAreReadBlockByBlockUntilAnErasedBlock()
        {
            // Record 1 takes blocks 2048-2049, its LAeq line cut by the block boundary; record 2 is block 2050.
            byte[][] first = Blocks("Name\tA\r\nRun@\t0001\r\nRUN MODE:\tManual\r\nMemo\t".PadRight(248, '.') + "\r\nLAeq,T(dB)\t56.3\r\n");
            link.Raise(Page(2048, first[0]));
            link.Raise(Page(2049, first[1]));
            link.Raise(Page(2050, Blocks("Name\tB\r\nRun@\t0002\r\nLAeq,T(dB)\t61.7\r\n")[0]));
            link.Raise(Page(2051, Enumerable.Repeat((byte)0xFF, 256).ToArray()));

            Assert.Equal(new[] { "AWAF02049", "AWAF02050", "AWAF02051", null }, results.Select(r => r.SendCommandCode));
            // A record is decoded only once the next one has begun (or the read has ended).
            Assert.False(results[1].ShowData);
            Assert.Equal(new[] { "0001", "Manual", "56.3" }, new[] { results[2].Run, results[2].RunMdoel, results[2].LAeqT });
            ResultModel end = results[3];
            Assert.True(end.SendCommandEnd && !end.SendCommand && end.ShowData);
            Assert.Equal(new[] { "0002", "61.7" }, new[] { end.Run, end.LAeqT });
        }

        [Fact]
        public void AReplyIsNotDecodedBeforeItsEndMarker()
        {
            byte[] page = Page(2048, Blocks("Name\tA\r\nRun@\t0001\r\n")[0]);
            link.Raise(page.Take(page.Length - "</Package>".Length).ToArray());
            Assert.Empty(results);
            link.Raise(Ascii("</Package>"));
            Assert.Equal("AWAF02049", Assert.Single(results).SendCommandCode);
        }

        [Fact]
        public void TheReadStopsAtBlock4095EvenWhenItHoldsData()
        {
            // 4096 on is the time-course area, which this read must not run into.
            link.Raise(Page(4095, Blocks("Name\tA\r\nRun@\t0001\r\n")[0]));
            ResultModel end = Assert.Single(results);
            Assert.True(end.SendCommandEnd && !end.SendCommand);
        }
    }
}
