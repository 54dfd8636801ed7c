// Reads one measurement from the analyzer: dotnet run --project examples/ReadGases -- PORT HC CO CO2 O2
// (HC in ppm; CO, CO2 and O2 in % vol: the gas at the probe of the stand-in).
namespace ReadGases
{
    using System;
    using System.Globalization;
    using GM8040XLib;
    using GM8040XLib.Stubs;
    
    
    public static class Program
    {
        
        /// <summary>
        /// Expects five arguments in the order PORT HC CO CO2 O2, parsed with the invariant culture
        /// so decimals use a point. Fewer arguments, or text that does not parse, throw before the
        /// port is opened.
        /// </summary>
        public static int Main(string[] args)
        {
            // Where the control is registered: GM8040x analyzer = new GM8040x();
            GM8040xStandIn standIn = new GM8040xStandIn();
            standIn.HC = int.Parse(args[1], CultureInfo.InvariantCulture);
            standIn.CO = double.Parse(args[2], CultureInfo.InvariantCulture);
            standIn.CO2 = double.Parse(args[3], CultureInfo.InvariantCulture);
            standIn.O2 = double.Parse(args[4], CultureInfo.InvariantCulture);
            // From here on the analyzer is used only through GM8040x, as with the registered
            // control, so swapping in the control changes only the lines above.
            GM8040x analyzer = standIn;
            
            if (analyzer.Open(short.Parse(args[0], CultureInfo.InvariantCulture)) != 0)
            {
                Console.WriteLine("Open refused, comm error " + analyzer.GetLastCommError());
                return 1;
            }
            // Sets the analyzer clock to the local machine time.
            analyzer.CmdSetRTC(DateTime.Now);
            // These commands latch values in the analyzer, and the getters below read only what
            // was latched, so each Get must follow its Cmd.
            analyzer.CmdGetSerialNumber();
            analyzer.CmdGetSwRelease();
            analyzer.CmdGetData();
            Console.WriteLine("Serial number: " + analyzer.GetSerialNumber());
            Console.WriteLine("Software release: " + analyzer.GetSwRelease() + " of " + analyzer.GetReleaseDate().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Console.WriteLine("HC: " + analyzer.GetHC() + " ppm");
            // The figure in brackets is the integer reading in hundredths of % vol; for example,
            // CO 0.525 shows as 53.
            Console.WriteLine("CO: " + analyzer.GetCODouble().ToString(CultureInfo.InvariantCulture) + " % vol (" + analyzer.GetCO() + ")");
            Console.WriteLine("CO2: " + analyzer.GetCO2Double().ToString(CultureInfo.InvariantCulture) + " % vol (" + analyzer.GetCO2() + ")");
            Console.WriteLine("O2: " + analyzer.GetO2Double().ToString(CultureInfo.InvariantCulture) + " % vol (" + analyzer.GetO2() + ")");
            Console.WriteLine("NO: " + analyzer.GetNO() + " ppm");
            Console.WriteLine("RPM: " + analyzer.GetRPM());
            Console.WriteLine("Engine temperature: " + analyzer.GetEngineTemp());
            Console.WriteLine("Auxiliary temperature: " + analyzer.GetAuxiliaryTemp());
            Console.WriteLine("Atmospheric pressure: " + analyzer.GetPressAtm());
            Console.WriteLine("O2 voltage: " + analyzer.GetO2Voltage());
            analyzer.Close();
            return 0;
        }
    }
}
