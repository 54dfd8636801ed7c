// A plain stand-in for the GM8040x ActiveX control and the exhaust-gas analyzer behind it, written
// here, not the maker's code: neither the control (COM) nor the analyzer on its serial port can be had
// on this machine. A caller holds it as GM8040x and calls it as it calls the control. Its public fields
// are the gas at the probe; commands answer at once, with no timing, warm-up, drift or serial protocol.
namespace GM8040XLib.Stubs
{
    using System;
    using System.Collections.Generic;
    
    
    public class GM8040xStandIn : GM8040x
    {
        
        private const short Refused = 1;
        
        private const string SerialNumber = "SI-8040-0001";
        
        private const short IdCode = 8040;
        
        private const short SwRelease = 100;
        
        private static readonly System.DateTime ReleaseDate = new System.DateTime(2026, 1, 1);
        
        // The gas at the probe, set by the caller: HC and NO in ppm; CO, CO2 and O2 in % vol.
        public int HC;
        
        public int NO;
        
        public double CO;
        
        public double CO2;
        
        public double O2;
        
        public int RPM;
        
        public int EngineTemp;
        
        public int AuxiliaryTemp;
        
        public int PressAtm;
        
        public int O2Voltage;
        
        public short[] AuxChannels = new short[0];
        
        // The analyzer's own state.
        private short port;
        
        private short lastCommError;
        
        private short lastNakError;
        
        private short mode;
        
        private int ioStatus;
        
        private short displayMode;
        
        private System.TimeSpan rtcOffset;
        
        private System.Collections.Generic.Dictionary<short, int> gasConcentrations = new System.Collections.Generic.Dictionary<short, int>();
        
        private int[] thresholds = new int[3];
        
        private System.DateTime lastCalDate;
        
        private System.DateTime lastLeakTestDate;
        
        // What the last read commands latched.
        private short latchedMode;
        
        private short latchedIoStatus;
        
        private string latchedSerialNumber;
        
        private short latchedIdCode;
        
        private short latchedSwRelease;
        
        private System.DateTime latchedReleaseDate;
        
        private System.DateTime latchedRTC;
        
        private System.Collections.Generic.Dictionary<short, int> latchedGasConcentrations = new System.Collections.Generic.Dictionary<short, int>();
        
        private System.DateTime latchedCalDate;
        
        private System.DateTime latchedLeakTestDate;
        
        private int[] latchedThresholds = new int[3];
        
        private int latchedHC;
        
        private int latchedNO;
        
        private double latchedCO;
        
        private double latchedCO2;
        
        private double latchedO2;
        
        private int latchedRPM;
        
        private int latchedEngineTemp;
        
        private int latchedAuxiliaryTemp;
        
        private int latchedPressAtm;
        
        private int latchedO2Voltage;
        
        private short[] latchedAuxChannels = new short[0];
        
        public short Open(short nPort)
        {
            if (nPort < 1)
            {
                this.lastCommError = Refused;
                return Refused;
            }
            this.port = nPort;
            this.lastCommError = 0;
            return 0;
        }
        
        public short Close()
        {
            this.port = 0;
            return 0;
        }
        
        // Runs a command on the analyzer: refused while the port is closed; answered with a NAK when not accepted.
        private short Command(System.Action action, bool accepted = true)
        {
            if (this.port < 1)
            {
                this.lastCommError = Refused;
                return Refused;
            }
            this.lastCommError = 0;
            this.lastNakError = accepted ? (short)0 : Refused;
            if (accepted)
            {
                action();
            }
            return this.lastNakError;
        }
        
        private System.DateTime Clock()
        {
            return System.DateTime.Now + this.rtcOffset;
        }
        
        private static int Hundredths(double percent)
        {
            return (int)System.Math.Round(percent * 100, System.MidpointRounding.AwayFromZero);
        }
        
        public short CmdGetStatus()
        {
            return this.Command(() => { this.latchedMode = this.mode; this.latchedIoStatus = (short)this.ioStatus; });
        }
        
        public short GetMode() => this.latchedMode;
        
        // Procedures complete at once and the stand-in raises no analyzer errors: these words stay 0.
        public short GetProcStep() => 0;
        
        public short GetSysErrorWord() => 0;
        
        public short GetStatusWord() => 0;
        
        public short GetIoStatus() => this.latchedIoStatus;
        
        public short GetTimeLeft() => 0;
        
        public short CmdSetMode(short nMode)
        {
            return this.Command(() => this.mode = nMode);
        }
        
        public short CmdGetError()
        {
            return this.Command(() => { });
        }
        
        public short GetDataInputErrorWord() => 0;
        
        public short GetCpuErrorWord() => 0;
        
        public short GetProcError() => 0;
        
        public short CmdResetSystem()
        {
            return this.Command(() => { this.mode = 0; this.ioStatus = 0; });
        }
        
        public short CmdGetSwRelease()
        {
            return this.Command(() => { this.latchedSwRelease = SwRelease; this.latchedReleaseDate = ReleaseDate; });
        }
        
        public short GetSwRelease() => this.latchedSwRelease;
        
        public System.DateTime GetReleaseDate() => this.latchedReleaseDate;
        
        public short CmdGetSerialNumber()
        {
            return this.Command(() => this.latchedSerialNumber = SerialNumber);
        }
        
        public System.String GetSerialNumber() => this.latchedSerialNumber;
        
        public short CmdGetRTC()
        {
            return this.Command(() => this.latchedRTC = this.Clock());
        }
        
        public System.DateTime GetRTC() => this.latchedRTC;
        
        public short CmdGetGasConcentration(short nChannel)
        {
            return this.Command(() => this.latchedGasConcentrations[nChannel] = this.gasConcentrations.GetValueOrDefault(nChannel));
        }
        
        public int GetGasConcentration(short nChannel) => this.latchedGasConcentrations.GetValueOrDefault(nChannel);
        
        public short CmdGetProcDates()
        {
            return this.Command(() => { this.latchedCalDate = this.lastCalDate; this.latchedLeakTestDate = this.lastLeakTestDate; });
        }
        
        public System.DateTime GetLastCalDate() => this.latchedCalDate;
        
        public System.DateTime GetLastLeakTestDate() => this.latchedLeakTestDate;
        
        public short CmdGetThresholds()
        {
            return this.Command(() => this.latchedThresholds = (int[])this.thresholds.Clone());
        }
        
        public short CmdSetThresholds(int nO2VMin, int nO2VMinNew, int nO2VMax)
        {
            return this.Command(() => this.thresholds = new int[] { nO2VMin, nO2VMinNew, nO2VMax });
        }
        
        public int GetO2VMin() => this.latchedThresholds[0];
        
        public int GetO2VMinNew() => this.latchedThresholds[1];
        
        public int GetO2VMax() => this.latchedThresholds[2];
        
        public short CmdGetIdCode()
        {
            return this.Command(() => this.latchedIdCode = IdCode);
        }
        
        public short GetIdCode() => this.latchedIdCode;
        
        public short CmdSetGasConcentration(short nChannel, int nValue)
        {
            return this.Command(() => this.gasConcentrations[nChannel] = nValue);
        }
        
        public short CmdSetRTC(System.DateTime datetime)
        {
            return this.Command(() => this.rtcOffset = datetime - System.DateTime.Now);
        }
        
        public short CmdResetRTC()
        {
            return this.Command(() => this.rtcOffset = System.TimeSpan.Zero);
        }
        
        public short CmdGetData()
        {
            return this.Command(() =>
            {
                this.latchedHC = this.HC;
                this.latchedNO = this.NO;
                this.latchedCO = this.CO;
                this.latchedCO2 = this.CO2;
                this.latchedO2 = this.O2;
                this.latchedRPM = this.RPM;
                this.latchedEngineTemp = this.EngineTemp;
                this.latchedAuxiliaryTemp = this.AuxiliaryTemp;
                this.latchedPressAtm = this.PressAtm;
                this.latchedO2Voltage = this.O2Voltage;
                this.latchedAuxChannels = (short[])this.AuxChannels.Clone();
            });
        }
        
        public int GetRPM() => this.latchedRPM;
        
        public int GetEngineTemp() => this.latchedEngineTemp;
        
        public int GetAuxiliaryTemp() => this.latchedAuxiliaryTemp;
        
        public int GetNO() => this.latchedNO;
        
        public short GetAuxChannel(short nChannel) => this.latchedAuxChannels[nChannel];
        
        public int GetCO() => Hundredths(this.latchedCO);
        
        public double GetCODouble() => this.latchedCO;
        
        public int GetCO2() => Hundredths(this.latchedCO2);
        
        public double GetCO2Double() => this.latchedCO2;
        
        public int GetHC() => this.latchedHC;
        
        public int GetO2() => Hundredths(this.latchedO2);
        
        public double GetO2Double() => this.latchedO2;
        
        public int GetO2Voltage() => this.latchedO2Voltage;
        
        public int GetPressAtm() => this.latchedPressAtm;
        
        public short CmdZero()
        {
            return this.Command(() => this.lastCalDate = this.Clock());
        }
        
        public short CmdSpanNO()
        {
            return this.Command(() => this.lastCalDate = this.Clock());
        }
        
        public short CmdLeakTest()
        {
            return this.Command(() => this.lastLeakTestDate = this.Clock());
        }
        
        public short CmdLambdaTest(short nProbeType)
        {
            return this.Command(() => { });
        }
        
        public short CmdSpan(short fHC, short fCO, short fCO2)
        {
            return this.Command(() => this.lastCalDate = this.Clock());
        }
        
        public short CmdSetOut(short nOut, short fState)
        {
            int bit = 1 << nOut;
            return this.Command(() => this.ioStatus = fState != 0 ? this.ioStatus | bit : this.ioStatus & ~bit, nOut >= 0 && nOut < 16);
        }
        
        public short CmdDspSetMode(short nMode)
        {
            return this.Command(() => this.displayMode = nMode);
        }
        
        public short GetLastNakError() => this.lastNakError;
        
        public short GetLastCommError() => this.lastCommError;
        
        public void AboutBox()
        {
            // Writes to the console, whereas an ActiveX control's AboutBox shows an About dialog
            // box.
            System.Console.WriteLine("GM8040x stand-in, software release " + SwRelease + " of " + ReleaseDate.ToString("yyyy-MM-dd"));
        }
    }
}
