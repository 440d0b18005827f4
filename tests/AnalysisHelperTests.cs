using System.Linq;
using BriraZo.Helper;
using BriraZo.Model;
using Xunit;

namespace Tests
{
    // One record of an imported raw-text file, parsed as FormDataManage's import does:
    // AnalysisHelper.GetModelByStringUSB(item.Content, item).
    public class AnalysisHelperTests
    {
        private static ResultModel Parse(string record)
        {
            var item = new ResultModel { Content = record };
            return AnalysisHelper.GetModelByStringUSB(item.Content, item);
        }

        [Fact]
        public void ARecordIsParsedIntoItsFields()
        {
            // The empty field between the two E values is passed over, so the second channel reads
            // 0.34 rather than empty.
            ResultModel m = Parse("Name\tQUANOFEN2001\r\nRun@\t0003\r\nRUN MODE:\t24H,hourly\r\nLAeq,T(dB)\t55.2\r\nE(Pa^2h)\t0.12\t\t0.34\r\n");
            Assert.Equal(new[] { "0003", "24H,hourly", "55.2", "0.12", "0.34" }, new[] { m.Run, m.RunMdoel, m.LAeqT, m.Epa2h_0, m.Epa2h_1 });
        }

        [Fact]
        public void BandsAreListedUnderOneNameAndOnlyThoseWithValuesCounted()
        {
            // The device writes 31.5 Hz as "31Hz5"; the "(Hz)" header is no band.
            ResultModel m = Parse("(Hz)\tdB\r\n31Hz5\t40.1\r\n63Hz\t\r\n1kHz\t45.5\r\n");
            Assert.Equal(new[] { "31.5Hz", "63Hz", "1kHz" }, m.listCombinationField);
            Assert.Equal(2, m.HZCount);
            Assert.Equal(new[] { "40.1", "45.5" }, new[] { m.Hz31_5, m.Khz1 });
        }

        [Fact]
        public void ALineMissingItsSecondChannelKeepsTheFirstAndTheRestIsStillRead()
        {
            ResultModel m = Parse("LAVG(dB)\t50.0\r\nLAeq,T(dB)\t55.2\r\n");
            // LAVG carries one value only: LAVG_1 stays null and the LAeq line after it is still
            // parsed.
            Assert.Equal(new[] { "50.0", null, "55.2" }, new[] { m.LAVG_0, m.LAVG_1, m.LAeqT });
        }

        [Fact]
        public void A3301RecordEndingInTwoOfItsFourChannelsKeepsTheirReadings()
        {
            // Builds two channel blocks, X with arms 1.1 and Y with arms 2.1, and the record ends
            // after Y with no Z or T.
            string channels = string.Concat("XY".Select((c, i) => "Channel:" + c + "\r\narms\t" + (i + 1) + ".1\r\nVLa\t110.5\r\npeak\t1.9\r\nawh4h\t1.2\r\nVLwh\t91.0\r\n"));
            ResultModel m = AnalysisHelper.GetModelBy3301("Name:\tR2\r\nModel:\tQUANOFEN3301\r\n" + channels, new ResultModel());
            Assert.Equal(new[] { "1.1", "2.1" }, new[] { m.ArmsTX, m.ArmsTY });
        }
    }
}
