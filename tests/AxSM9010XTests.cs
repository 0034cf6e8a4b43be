/*
 * Runs the AxSM9010X control against SM9010XClass: each test sets the meter's public fields, opens
 * a port, sends a Cmd method and checks the matching Get methods. The Get methods return only what
 * the last command fetched, so a reading follows its Cmd call. Commands answer 0 when accepted, 1
 * when a parameter is refused (the code is kept for GetLastNakError), and -1 while the port is
 * closed. xUnit builds a new instance for each test, so every test starts with a new control and
 * meter joined by the constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AxSM9010XLib;
using SM9010XLib;
using Xunit;

public class AxSM9010XTests
{
	private readonly AxSM9010X control = new AxSM9010X();
	/// <summary>
	/// The object the control calls. Tests set its fields directly to set up what the meter senses.
	/// </summary>
	private readonly SM9010XClass meter;

	public AxSM9010XTests()
	{
		meter = (SM9010XClass) ActiveXActivation.Activate(control);
	}

	[Fact]
	public void ActivationAttachesTheMeterAndACallBeforeItThrowsNamingTheMethod()
	{
		var host = new AxSM9010X();
		// An unactivated control has no object to call, so the call throws, and the exception text
		// names the method.
		var e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => host.Open(1));
		Assert.Equal("Invoke:Open", e.ToString());

		var attached = Assert.IsType<SM9010XClass>(ActiveXActivation.Activate(host));
		// A field set on the returned object shows up through the control, so the control calls
		// that same object.
		attached.OpticalLength = 0.5;
		Assert.Equal(0.5, host.GetOpticalLength());
	}

	[Fact]
	public void OpenAndCloseThePortAndCommandsFailWhileItIsClosed()
	{
		// Port 0 is refused because Open needs a port of 1 or more. Commands and Close then answer
		// -1 while no port is open.
		Assert.Equal(-1, control.Open(0));
		Assert.Equal(-1, control.CmdGetData());
		Assert.Equal(-1, control.Close());
		Assert.Equal(0, control.Open(2));
		Assert.Equal(0, control.CmdGetData());
		Assert.Equal(0, control.Close());
		Assert.Equal(-1, control.CmdSetRes(1));
		Assert.Equal(-1, control.Close());
	}

	[Fact]
	public void TakeAReading()
	{
		meter.Opacity = 35.5;
		meter.Rpm = 2400;
		meter.SmokeTemp = 95;
		meter.MotorTemp = 82;
		meter.Press = 1002;
		control.Open(1);

		Assert.Equal(0, control.CmdGetData());
		// With 35.5 % opacity and the default span gain 1000, transmittance is 0.645 and K is
		// -ln(0.645)/0.430 ≈ 1.0195, so GetK rounds 101.95 to 102. At resolution 0, N stays 35.5
		// and GetN gives 355.
		Assert.Equal(355, control.GetN());
		Assert.Equal(35.5, control.GetNDouble(), 9);
		Assert.Equal(-Math.Log(0.645) / 0.430, control.GetKDouble(), 9);
		Assert.Equal(102, control.GetK());
		Assert.Equal(2400, control.GetRpm());
		Assert.Equal(95, control.GetSmokeTemp());
		Assert.Equal(82, control.GetMotorTemp());
		Assert.Equal(1002, control.GetPress());
	}

	[Fact]
	public void ReadTheStatusWordAndEachOfItsFlags()
	{
		Func<bool>[] flags =
		{
			control.GetStatusWarmingUp, control.GetStatusCalibrated, control.GetStatusOverLight, control.GetStatusPump,
			control.GetStatusACOutOfRange, control.GetStatusManual, control.GetStatusCalError, control.GetStatusSpanning,
			control.GetStatusISO, control.GetStatusFilterType, control.GetStatusNoFilter, control.GetStatusDirtySlides,
			control.GetStatusMaster, control.GetStatusTVersion,
		};
		control.Open(1);
		// With filter 1, neither filter bit is added, and mode, calibration and span error add
		// none, so the status word equals Conditions alone.
		control.CmdSetFilter(1);
		for (int bit = 0; bit < flags.Length; bit++)
		{
			meter.Conditions = (short) (1 << bit);
			Assert.Equal(0, control.CmdGetStatus());
			Assert.Equal(1 << bit, control.GetStatusWord());
			Assert.Equal(new[] { bit }, Enumerable.Range(0, flags.Length).Where(i => flags[i]()));
		}
	}

	[Fact]
	public void SpanTheMeterThenFailASpanAndResetTheGain()
	{
		meter.Opacity = 2;
		control.Open(1);
		Assert.Equal(0, control.CmdSpan());
		Assert.Equal(0, control.GetLastSpanError());
		Assert.Equal(0, control.CmdGetSpanData());
		// At 2 % opacity the gain is round(1000/0.98) = 1020 and the zero step is round(2·10) =
		// 20. The next reading's transmittance is 0.98·1020/1000 = 0.9996, so N is 0.04 and rounds
		// to 0.
		Assert.Equal(1020, control.GetSpanGain());
		Assert.Equal(1, control.GetSpanStep());
		Assert.Equal(20, control.GetZeroStep());
		control.CmdGetData();
		Assert.Equal(0, control.GetN());
		control.CmdGetStatus();
		Assert.True(control.GetStatusCalibrated());

		meter.Opacity = 10;
		// At 10 % opacity (5 % or more) the span fails: the error is 1, and the gain stays 1020
		// from the last good span.
		Assert.Equal(0, control.CmdSpan());
		Assert.Equal(1, control.GetLastSpanError());
		control.CmdGetSpanData();
		Assert.Equal(1020, control.GetSpanGain());
		control.CmdGetStatus();
		Assert.True(control.GetStatusCalError());

		Assert.Equal(0, control.CmdResetGain());
		control.CmdGetSpanData();
		Assert.Equal(new[] { 1000, 0, 0 }, new[] { control.GetSpanGain(), control.GetSpanStep(), control.GetZeroStep() });
		control.CmdGetStatus();
		Assert.False(control.GetStatusCalibrated());
	}

	[Fact]
	public void SetUpResolutionFilterAndModeAndRefuseValuesOutOfRange()
	{
		meter.Opacity = 35.4;
		control.Open(1);
		Assert.Equal(1, control.CmdSetRes(2));
		Assert.Equal(1, control.GetLastNakError());
		Assert.Equal(0, control.CmdSetRes(1));
		Assert.Equal(0, control.GetLastNakError());
		control.CmdGetData();
		// Resolution 1 rounds N to whole percent, so 35.4 reads 35.0.
		Assert.Equal(35.0, control.GetNDouble());

		Assert.Equal(1, control.CmdSetFilter(3));
		Assert.Equal(2, control.GetLastNakError());
		Assert.Equal(1, control.CmdSetMode(2));
		Assert.Equal(4, control.GetLastNakError());
		Assert.Equal(0, control.CmdSetFilter(2));
		Assert.Equal(0, control.CmdSetMode(1));
		control.CmdGetStatus();
		Assert.True(control.GetStatusFilterType());
		Assert.True(control.GetStatusManual());
		Assert.False(control.GetStatusNoFilter());
		control.CmdSetFilter(0);
		control.CmdGetStatus();
		Assert.True(control.GetStatusNoFilter());
	}

	[Fact]
	public void SwitchOutputsOnAndOff()
	{
		control.Open(1);
		Assert.Equal(0, control.CmdSetOut(3, 1));
		control.CmdSetOut(5, 1);
		control.CmdSetOut(3, 0);
		// Bits 3 and 5 give 40, and clearing bit 3 leaves 32. Output 8 is outside 0–7 and leaves
		// the outputs as they were.
		Assert.Equal(32, control.GetOut());
		Assert.Equal(1, control.CmdSetOut(8, 1));
		Assert.Equal(5, control.GetLastNakError());
		Assert.Equal(32, control.GetOut());
	}

	[Fact]
	public void SetTheTemperatureLimitsAndReadTheServiceData()
	{
		meter.SwRelease = 2;
		meter.SwSubRelease = 5;
		// Bit 13 marks the T version, so the release string becomes "2" + "05" + "T".
		meter.Conditions = 1 << 13;
		control.Open(1);
		Assert.Equal(0, control.CmdSetTemp(10, 80));
		Assert.Equal(1, control.CmdSetTemp(80, 10));
		Assert.Equal(3, control.GetLastNakError());

		Assert.Equal(0, control.CmdGetServiceData());
		Assert.Equal(10, control.GetTempMin());
		Assert.Equal(80, control.GetTempMax());
		Assert.Equal(2, control.GetSwRelease());
		Assert.Equal(5, control.GetSwSubRelease());
		Assert.True(control.GetSwTRelease());
		Assert.Equal("2.05T", control.GetSwReleaseString());
	}

	[Fact]
	public void ReadTheSerialNumber()
	{
		meter.SerialNumber = 90123;
		control.Open(1);
		Assert.Equal(0, control.CmdGetSerialNumber());
		Assert.Equal(90123, control.GetSerialNumber());
	}

	[Fact]
	public void ReadTheRawChannels()
	{
		meter.Opacity = 20;
		meter.SmokeTemp = 85;
		meter.MotorTemp = 70;
		meter.Press = 990;
		control.Open(1);
		Assert.Equal(0, control.CmdGetADCValues());
		// At 20 % opacity the light channel is 4000·0.8 = 3200. Channels outside 0–3 give -1.
		Assert.Equal(new[] { 3200, 85, 70, 990, -1, -1 }, new short[] { 0, 1, 2, 3, 4, -1 }.Select(control.GetADCValue));
	}

	[Fact]
	public void ConvertBetweenNAndKAndToTheIsoLength()
	{
		meter.OpticalLength = 0.2;
		Assert.Equal(161, control.NtoK(500, 0.430));
		Assert.Equal(500, control.KtoN(161, 0.430));
		// With a 0.2 m length, N 50.0 % becomes K round(346.6) = 347. At the ISO 0.430 m that
		// gives 1000·(1 - e^(-3.47·0.430)) ≈ 775.1, which rounds to 775.
		Assert.Equal(775, control.IsoN(500));
		Assert.Equal(659, control.IsoK(250));
		Assert.Equal(0.2, control.GetOpticalLength());
		Assert.Equal(new[] { -1, -1, -1, -1, -1 }, new[] {
			control.NtoK(1000, 0.430), control.NtoK(-1, 0.430), control.NtoK(500, 0), control.KtoN(-1, 0.430), control.KtoN(100, -1) });
	}

	[Fact]
	public void CompensateThePressure()
	{
		meter.Opacity = 20;
		meter.Press = 0;
		// PressComp needs both an open port and a pressure above 0. It fails here on the closed
		// port, and after Open on Press 0.
		Assert.False(control.PressComp());
		control.Open(1);
		Assert.False(control.CheckPressComp());
		Assert.False(control.PressComp());
		Assert.False(control.GetPressComp());

		meter.Press = 900;
		Assert.True(control.CheckPressComp());
		Assert.True(control.PressComp());
		Assert.True(control.GetPressComp());
		Assert.Equal(1013, control.GetReferencePressure());
		control.CmdGetData();
		Assert.Equal(-Math.Log(0.8) / 0.430 * 1013 / 900, control.GetKDouble(), 9);
		// K is scaled by 1013/900, so N = 100·(1 - 0.8^(1013/900)) ≈ 22.21, which rounds to 22.2
		// at resolution 0.
		Assert.Equal(22.2, control.GetNDouble(), 9);
	}

	[Fact]
	public void LoadTheLinearisationTable()
	{
		// LinLoad only takes effect while the port is open.
		Assert.False(control.LinLoad());
		Assert.False(control.IsLinearized());
		control.Open(1);
		Assert.True(control.LinLoad());
		Assert.True(control.IsLinearized());
	}

	[Fact]
	public void ReadTheBarCode()
	{
		meter.BarCode = "WDB9066331S123456";
		Assert.Equal("WDB9066331S123456", control.GetBarCode());
	}

	[Fact]
	public void ShowTheAboutBoxDirectlyAndThroughTheRegisteredDelegate()
	{
		meter.SwRelease = 3;
		meter.SwSubRelease = 1;
		control.AboutBox();
		control.ShowAboutBox();
		var boxes = Application.OpenForms.Cast<Form>().Where(f => f.Text == "About SM9010X").ToList();
		Assert.Equal(2, boxes.Count);
		// SwSubRelease 1 is formatted with two digits, so the release reads "3.01". The forms are
		// closed afterwards so they do not stay in Application.OpenForms.
		Assert.All(boxes, box => Assert.Contains("3.01", box.Controls[0].Text));
		boxes.ForEach(box => box.Close());
	}
}
