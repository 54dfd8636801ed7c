namespace GM8040XLib.Tests
{
    using System;
    using GM8040XLib.Stubs;
    using Xunit;

    // Each job as a caller runs it: the control held as GM8040x (here on the stand-in), on an open port.
    public class AnalyzerJobTests
    {
        /// <summary>
        /// A fixed time to set the analyzer clock to. Calibration and leak-test stamps taken after
        /// CmdSetRTC fall near it, which tells them apart from the machine time.
        /// </summary>
        private static readonly DateTime SetClock = new DateTime(2030, 5, 1, 12, 0, 0);

        private static GM8040x OpenAnalyzer(GM8040xStandIn standIn)
        {
            GM8040x analyzer = standIn;
            Assert.Equal(0, analyzer.Open(1));
            return analyzer;
        }

        private static void AssertNear(DateTime expected, DateTime actual)
        {
            Assert.InRange(actual, expected.AddSeconds(-5), expected.AddSeconds(5));
        }

        [Fact]
        public void Connecting()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            Assert.Equal(0, analyzer.Close());

            // With the port closed, commands are refused with a nonzero result and a comm error,
            // and the mode change is not applied.
            Assert.NotEqual(0, analyzer.CmdSetMode(5));
            Assert.NotEqual(0, analyzer.GetLastCommError());

            // Port 0 is below 1, so Open refuses it.
            Assert.NotEqual(0, analyzer.Open(0));
            Assert.NotEqual(0, analyzer.GetLastCommError());

            // Reopening on another port clears the comm error. The mode reads 0 because the
            // refused CmdSetMode(5) never ran.
            Assert.Equal(0, analyzer.Open(2));
            Assert.Equal(0, analyzer.CmdGetStatus());
            Assert.Equal(0, analyzer.GetLastCommError());
            Assert.Equal(0, analyzer.GetMode());
        }

        [Fact]
        public void Status()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            Assert.Equal(0, analyzer.CmdSetMode(3));
            // Outputs are bits of the I/O status word. Bit 2 gives 0x0004; bit 15 gives 0x8004
            // (any nonzero state sets a bit, so -1 does too); bit 4 is set and then cleared,
            // leaving 0x8004.
            Assert.Equal(0, analyzer.CmdSetOut(2, 1));
            Assert.Equal(0, analyzer.CmdSetOut(15, -1));
            Assert.Equal(0, analyzer.CmdSetOut(4, 1));
            Assert.Equal(0, analyzer.CmdSetOut(4, 0));

            // Output 16 is outside 0 to 15, so the command is answered with a NAK and the status
            // word is left unchanged.
            Assert.NotEqual(0, analyzer.CmdSetOut(16, 1));
            Assert.NotEqual(0, analyzer.GetLastNakError());

            // An accepted command resets the NAK error to 0. The status word read back as a short
            // is 0x8004, which is negative, hence the unchecked cast.
            Assert.Equal(0, analyzer.CmdGetStatus());
            Assert.Equal(0, analyzer.GetLastNakError());
            Assert.Equal(3, analyzer.GetMode());
            Assert.Equal(unchecked((short)0x8004), analyzer.GetIoStatus());
        }

        [Fact]
        public void Reset()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            analyzer.CmdSetMode(3);
            analyzer.CmdSetOut(1, 1);
            // Mode and an output are set first so the reset has something to clear. The zeros show
            // only after CmdGetStatus latches them again.
            Assert.Equal(0, analyzer.CmdResetSystem());

            analyzer.CmdGetStatus();
            Assert.Equal(0, analyzer.GetMode());
            Assert.Equal(0, analyzer.GetIoStatus());
        }

        [Fact]
        public void Identity()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            Assert.Equal(0, analyzer.CmdGetSerialNumber());
            Assert.Equal(0, analyzer.CmdGetSwRelease());
            Assert.Equal(0, analyzer.CmdGetIdCode());

            Assert.False(string.IsNullOrEmpty(analyzer.GetSerialNumber()));
            Assert.NotEqual(0, analyzer.GetSwRelease());
            Assert.NotEqual(default(DateTime), analyzer.GetReleaseDate());
            Assert.NotEqual(0, analyzer.GetIdCode());
        }

        [Fact]
        public void Clock()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            // CmdSetRTC keeps the difference from the machine time, so the clock read back keeps
            // running on from SetClock.
            Assert.Equal(0, analyzer.CmdSetRTC(SetClock));
            Assert.Equal(0, analyzer.CmdGetRTC());
            AssertNear(SetClock, analyzer.GetRTC());

            // Resetting drops that difference, and the clock goes back to machine time.
            Assert.Equal(0, analyzer.CmdResetRTC());
            analyzer.CmdGetRTC();
            AssertNear(DateTime.Now, analyzer.GetRTC());
        }

        [Fact]
        public void Measurement()
        {
            GM8040xStandIn standIn = new GM8040xStandIn();
            standIn.HC = 120;
            standIn.NO = 310;
            standIn.CO = 0.525;
            standIn.CO2 = 14.6;
            standIn.O2 = 0.4;
            standIn.RPM = 850;
            standIn.AuxChannels = new short[] { 7, 9 };
            GM8040x analyzer = OpenAnalyzer(standIn);

            Assert.Equal(0, analyzer.CmdGetData());
            // Changing the probe after CmdGetData does not change what the getters return, since
            // they read the values latched by that call; HC stays 120.
            standIn.HC = 999;

            Assert.Equal(120, analyzer.GetHC());
            Assert.Equal(310, analyzer.GetNO());
            Assert.Equal(0.525, analyzer.GetCODouble());
            // The integer getters give hundredths of % vol, rounded away from zero: 0.525 gives
            // 53, 14.6 gives 1460 and 0.4 gives 40.
            Assert.Equal(53, analyzer.GetCO());
            Assert.Equal(1460, analyzer.GetCO2());
            Assert.Equal(14.6, analyzer.GetCO2Double());
            Assert.Equal(40, analyzer.GetO2());
            Assert.Equal(0.4, analyzer.GetO2Double());
            Assert.Equal(850, analyzer.GetRPM());
            // Aux channels are indexed from 0, so channel 1 is the second value, 9.
            Assert.Equal(9, analyzer.GetAuxChannel(1));
        }

        [Fact]
        public void Calibration()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            // Concentrations are kept per channel. Each must be fetched with
            // CmdGetGasConcentration before GetGasConcentration returns it.
            Assert.Equal(0, analyzer.CmdSetGasConcentration(1, 2000));
            Assert.Equal(0, analyzer.CmdSetGasConcentration(2, 350));
            analyzer.CmdGetGasConcentration(1);
            analyzer.CmdGetGasConcentration(2);
            Assert.Equal(2000, analyzer.GetGasConcentration(1));
            Assert.Equal(350, analyzer.GetGasConcentration(2));

            // The span stamps the calibration date from the analyzer clock, so after CmdSetRTC it
            // lands near SetClock rather than near the machine time.
            analyzer.CmdSetRTC(SetClock);
            Assert.Equal(0, analyzer.CmdSpan(1, 1, 1));
            Assert.Equal(0, analyzer.CmdGetProcDates());
            AssertNear(SetClock, analyzer.GetLastCalDate());
        }

        [Fact]
        public void LeakTest()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            // The leak test stamps its date from the set clock, and the date is read back only
            // after CmdGetProcDates latches it.
            analyzer.CmdSetRTC(SetClock);
            Assert.Equal(0, analyzer.CmdLeakTest());
            analyzer.CmdGetProcDates();
            AssertNear(SetClock, analyzer.GetLastLeakTestDate());
        }

        [Fact]
        public void O2Thresholds()
        {
            GM8040x analyzer = OpenAnalyzer(new GM8040xStandIn());
            // The three thresholds come back in the order given: minimum, new minimum, maximum.
            Assert.Equal(0, analyzer.CmdSetThresholds(100, 150, 900));
            Assert.Equal(0, analyzer.CmdGetThresholds());
            Assert.Equal(100, analyzer.GetO2VMin());
            Assert.Equal(150, analyzer.GetO2VMinNew());
            Assert.Equal(900, analyzer.GetO2VMax());
        }
    }
}
