// Stand-in for the SM9010XLib type library of the SM9010X ActiveX control, which COM provides on Windows.
// It declares the control's interfaces as AxSM9010XLib.AxSM9010X calls them; SM9010XClass implements _DSM9010X.
namespace SM9010XLib
{
	/// <summary>
	/// The control's dispatch interface: every public method of AxSM9010X calls through it.
	/// </summary>
	public interface _DSM9010X
	{
		int IsoK(int nK);
		bool CheckPressComp();
		bool PressComp();
		bool GetPressComp();
		double GetOpticalLength();
		int GetReferencePressure();
		string GetBarCode();
		short GetOut();
		void AboutBox();
		double GetNDouble();
		int GetRpm();
		short CmdGetSpanData();
		int GetSpanGain();
		int GetSpanStep();
		int GetZeroStep();
		short CmdGetServiceData();
		int GetTempMin();
		int GetTempMax();
		string GetSwReleaseString();
		int GetSwRelease();
		int GetSwSubRelease();
		bool GetSwTRelease();
		short CmdSetRes(short nResolution);
		short CmdSetFilter(short nFilter);
		short CmdSetTemp(short nTempMin, short nTempMax);
		short CmdSetMode(short nMode);
		short CmdResetGain();
		short CmdGetADCValues();
		int GetADCValue(short nChannel);
		short CmdSetOut(short nOut, short fStatus);
		short CmdGetSerialNumber();
		int GetSerialNumber();
		bool LinLoad();
		bool IsLinearized();
		int NtoK(int nN, double dOpticalLength);
		int KtoN(int nK, double dOpticalLength);
		int IsoN(int nN);
		short Open(short nPort);
		short Close();
		short GetLastSpanError();
		short GetLastNakError();
		short CmdGetStatus();
		short GetStatusWord();
		bool GetStatusWarmingUp();
		bool GetStatusCalibrated();
		bool GetStatusOverLight();
		bool GetStatusPump();
		bool GetStatusACOutOfRange();
		bool GetStatusManual();
		bool GetStatusCalError();
		bool GetStatusSpanning();
		bool GetStatusISO();
		bool GetStatusFilterType();
		bool GetStatusNoFilter();
		bool GetStatusDirtySlides();
		bool GetStatusMaster();
		bool GetStatusTVersion();
		short CmdSpan();
		short CmdGetData();
		int GetPress();
		int GetSmokeTemp();
		int GetMotorTemp();
		int GetK();
		double GetKDouble();
		int GetN();
	}

	/// <summary>
	/// The control's event interface. It declares no events.
	/// </summary>
	public interface _DSM9010XEvents
	{
	}
}
