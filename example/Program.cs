// Example: takes one reading from the meter through the AxSM9010X control.
// Usage: SM9010XExample.exe PORT OPACITY, with OPACITY the smoke's opacity (%) in the stand-in meter's chamber.
using System;
using System.Globalization;
using AxSM9010XLib;
using SM9010XLib;

static class Program
{
	static int Main(string[] args)
	{
		short port = short.Parse(args[0]);
		var control = new AxSM9010X();
		// The host's part: COM creates and attaches the control on Windows, ActiveXActivation does here.
		var meter = (SM9010XClass) ActiveXActivation.Activate(control);
		meter.Opacity = double.Parse(args[1], CultureInfo.InvariantCulture);

		if (control.Open(port) != 0)
		{
			Console.Error.WriteLine("Cannot open port " + port);
			return 1;
		}
		control.CmdGetSerialNumber();
		control.CmdGetStatus();
		control.CmdGetData();
		Console.WriteLine("Serial number: " + control.GetSerialNumber());
		Console.WriteLine("Status word: 0x" + control.GetStatusWord().ToString("X4"));
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "N {0:0.0} %, K {1:0.00} 1/m, ISO N {2:0.0} %",
			control.GetNDouble(), control.GetKDouble(), control.IsoN(control.GetN()) / 10.0));
		control.Close();
		return 0;
	}
}
