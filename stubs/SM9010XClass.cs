// Stand-in for the SM9010X ActiveX control and the smoke opacimeter on its serial port, which are not available
// here. No port or hardware is used: the meter reads the public fields below, which the caller sets.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SM9010XLib
{
	[Guid("18014425-20e7-11d8-b60a-00e04c9582bd")]
	public class SM9010XClass : _DSM9010X
	{
		/// <summary>N, %, of the smoke in the chamber now.</summary>
		public double Opacity;
		/// <summary>Engine speed; smoke and engine oil temperature, °C.</summary>
		public int Rpm, SmokeTemp, MotorTemp;
		/// <summary>Chamber pressure, hPa.</summary>
		public int Press = ReferencePressure;
		/// <summary>The meter's effective optical length, m.</summary>
		public double OpticalLength = IsoOpticalLength;
		/// <summary>Status bits the meter senses itself, in the layout of the status word.</summary>
		public short Conditions;
		public int SerialNumber, SwRelease = 1, SwSubRelease;
		/// <summary>The last code that the meter's barcode reader read.</summary>
		public string BarCode = "";

		private const double IsoOpticalLength = 0.430;
		private const int ReferencePressure = 1013;
		private const int Calibrated = 1, Manual = 5, CalError = 6, FilterType = 9, NoFilter = 10, TVersion = 13;

		// The meter's own state and settings.
		private bool open, calibrated, calError, linearized, pressComp;
		private short resolution, filter, mode, tempMin, tempMax, nakError, spanError;
		private int outputs, spanGain = 1000, spanStep, zeroStep;

		// What the last command of each kind fetched from the meter.
		private double n, k;
		private int rpm, smokeTemp, motorTemp, press, fetchedSpanGain, fetchedSpanStep, fetchedZeroStep;
		private int fetchedTempMin, fetchedTempMax, swRelease, swSubRelease, serialNumber;
		private bool swTRelease;
		private string swReleaseString = "";
		private short statusWord;
		private readonly int[] adcValues = new int[4];

		private static int Round(double value)
		{
			return (int) Math.Round(value, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Answers -1 while the port is closed, and 1 (NAK) with nakCode kept for GetLastNakError when the meter
		/// refuses the parameter; otherwise runs the command and answers 0.
		/// </summary>
		private short Command(bool accepted, short nakCode, Action run)
		{
			if (!open)
				return -1;
			if (!accepted)
			{
				nakError = nakCode;
				return 1;
			}
			nakError = 0;
			run();
			return 0;
		}

		/// <summary>The share of light let through the smoke, after the span gain.</summary>
		private double Transmittance()
		{
			return Math.Min(1, (1 - Opacity / 100) * spanGain / 1000.0);
		}

		private bool IsTVersion
		{
			get { return (Conditions >> TVersion & 1) != 0; }
		}

		private string ReleaseString()
		{
			return SwRelease + "." + SwSubRelease.ToString("00") + (IsTVersion ? "T" : "");
		}

		public short Open(short nPort)
		{
			open = nPort >= 1;
			return (short) (open ? 0 : -1);
		}

		public short Close()
		{
			if (!open)
				return -1;
			open = false;
			return 0;
		}

		public short CmdSetRes(short nResolution)
		{
			return Command(nResolution == 0 || nResolution == 1, 1, () => resolution = nResolution);
		}

		public short CmdSetFilter(short nFilter)
		{
			return Command(nFilter >= 0 && nFilter <= 2, 2, () => filter = nFilter);
		}

		public short CmdSetTemp(short nTempMin, short nTempMax)
		{
			return Command(nTempMin < nTempMax, 3, () => { tempMin = nTempMin; tempMax = nTempMax; });
		}

		public short CmdSetMode(short nMode)
		{
			return Command(nMode == 0 || nMode == 1, 4, () => mode = nMode);
		}

		public short CmdSetOut(short nOut, short fStatus)
		{
			return Command(nOut >= 0 && nOut <= 7, 5, () =>
				outputs = fStatus != 0 ? outputs | 1 << nOut : outputs & ~(1 << nOut));
		}

		public short GetOut() { return (short) outputs; }

		public short CmdGetData()
		{
			return Command(true, 0, () =>
			{
				k = -Math.Log(Transmittance()) / OpticalLength;
				if (pressComp)
					k *= (double) GetReferencePressure() / Press;
				n = 100 * (1 - Math.Exp(-k * OpticalLength));
				n = resolution == 1 ? Round(n) : Round(n * 10) / 10.0;
				rpm = Rpm;
				smokeTemp = SmokeTemp;
				motorTemp = MotorTemp;
				press = Press;
			});
		}

		public double GetNDouble() { return n; }
		public int GetN() { return Round(n * 10); }
		public double GetKDouble() { return k; }
		public int GetK() { return Round(k * 100); }
		public int GetRpm() { return rpm; }
		public int GetSmokeTemp() { return smokeTemp; }
		public int GetMotorTemp() { return motorTemp; }
		public int GetPress() { return press; }

		public short CmdGetStatus()
		{
			return Command(true, 0, () => statusWord = (short) ((ushort) Conditions
				| (calibrated ? 1 << Calibrated : 0) | (calError ? 1 << CalError : 0) | (mode == 1 ? 1 << Manual : 0)
				| (filter == 0 ? 1 << NoFilter : 0) | (filter == 2 ? 1 << FilterType : 0)));
		}

		public short GetStatusWord() { return statusWord; }

		private bool StatusBit(int bit)
		{
			return (statusWord >> bit & 1) != 0;
		}

		public bool GetStatusWarmingUp() { return StatusBit(0); }
		public bool GetStatusCalibrated() { return StatusBit(Calibrated); }
		public bool GetStatusOverLight() { return StatusBit(2); }
		public bool GetStatusPump() { return StatusBit(3); }
		public bool GetStatusACOutOfRange() { return StatusBit(4); }
		public bool GetStatusManual() { return StatusBit(Manual); }
		public bool GetStatusCalError() { return StatusBit(CalError); }
		public bool GetStatusSpanning() { return StatusBit(7); }
		public bool GetStatusISO() { return StatusBit(8); }
		public bool GetStatusFilterType() { return StatusBit(FilterType); }
		public bool GetStatusNoFilter() { return StatusBit(NoFilter); }
		public bool GetStatusDirtySlides() { return StatusBit(11); }
		public bool GetStatusMaster() { return StatusBit(12); }
		public bool GetStatusTVersion() { return StatusBit(TVersion); }

		/// <summary>A good span needs a clear chamber (opacity under 5 %); otherwise span error 1 and the gain stays.</summary>
		public short CmdSpan()
		{
			return Command(true, 0, () =>
			{
				calError = Opacity >= 5;
				spanError = (short) (calError ? 1 : 0);
				if (calError)
					return;
				spanGain = Round(1000 / (1 - Opacity / 100));
				zeroStep = Round(Opacity * 10);
				spanStep++;
				calibrated = true;
			});
		}

		public short GetLastSpanError() { return spanError; }
		public short GetLastNakError() { return nakError; }

		public short CmdGetSpanData()
		{
			return Command(true, 0, () =>
			{
				fetchedSpanGain = spanGain;
				fetchedSpanStep = spanStep;
				fetchedZeroStep = zeroStep;
			});
		}

		public int GetSpanGain() { return fetchedSpanGain; }
		public int GetSpanStep() { return fetchedSpanStep; }
		public int GetZeroStep() { return fetchedZeroStep; }

		public short CmdResetGain()
		{
			return Command(true, 0, () =>
			{
				spanGain = 1000;
				spanStep = 0;
				zeroStep = 0;
				calibrated = false;
			});
		}

		public short CmdGetServiceData()
		{
			return Command(true, 0, () =>
			{
				fetchedTempMin = tempMin;
				fetchedTempMax = tempMax;
				swRelease = SwRelease;
				swSubRelease = SwSubRelease;
				swTRelease = IsTVersion;
				swReleaseString = ReleaseString();
			});
		}

		public int GetTempMin() { return fetchedTempMin; }
		public int GetTempMax() { return fetchedTempMax; }
		public int GetSwRelease() { return swRelease; }
		public int GetSwSubRelease() { return swSubRelease; }
		public bool GetSwTRelease() { return swTRelease; }
		public string GetSwReleaseString() { return swReleaseString; }

		public short CmdGetSerialNumber()
		{
			return Command(true, 0, () => serialNumber = SerialNumber);
		}

		public int GetSerialNumber() { return serialNumber; }

		public short CmdGetADCValues()
		{
			return Command(true, 0, () =>
			{
				adcValues[0] = Round(4000 * Transmittance());
				adcValues[1] = SmokeTemp;
				adcValues[2] = MotorTemp;
				adcValues[3] = Press;
			});
		}

		/// <summary>Channels 0 light, 1 smoke temperature, 2 oil temperature, 3 pressure; any other gives -1.</summary>
		public int GetADCValue(short nChannel)
		{
			return nChannel >= 0 && nChannel < adcValues.Length ? adcValues[nChannel] : -1;
		}

		public bool LinLoad()
		{
			if (open)
				linearized = true;
			return open;
		}

		public bool IsLinearized() { return linearized; }

		public bool CheckPressComp() { return Press > 0; }

		public bool PressComp()
		{
			bool on = open && CheckPressComp();
			if (on)
				pressComp = true;
			return on;
		}

		public bool GetPressComp() { return pressComp; }
		public int GetReferencePressure() { return ReferencePressure; }

		/// <summary>N in 0.1 % to K in 0.01 1/m over the optical length dOpticalLength (m); -1 out of range.</summary>
		public int NtoK(int nN, double dOpticalLength)
		{
			if (dOpticalLength <= 0 || nN < 0 || nN > 999)
				return -1;
			return Round(100 * -Math.Log(1 - nN / 1000.0) / dOpticalLength);
		}

		/// <summary>K in 0.01 1/m to N in 0.1 % over the optical length dOpticalLength (m); -1 out of range.</summary>
		public int KtoN(int nK, double dOpticalLength)
		{
			if (dOpticalLength <= 0 || nK < 0)
				return -1;
			return Round(1000 * (1 - Math.Exp(-nK / 100.0 * dOpticalLength)));
		}

		/// <summary>An N read over the meter's optical length, referred to the ISO length.</summary>
		public int IsoN(int nN) { return KtoN(NtoK(nN, OpticalLength), IsoOpticalLength); }

		/// <summary>The ISO N of a K.</summary>
		public int IsoK(int nK) { return KtoN(nK, IsoOpticalLength); }

		public double GetOpticalLength() { return OpticalLength; }
		public string GetBarCode() { return BarCode; }

		public void AboutBox()
		{
			var form = new Form { Text = "About SM9010X" };
			form.Controls.Add(new Label { Text = "SM9010X " + ReleaseString(), Dock = DockStyle.Fill });
			form.Show();
		}
	}
}
