/*
 * Wraps a COM ActiveX control, identified by a fixed CLSID, as a Windows Forms AxHost control so
 * managed code can place it on forms and call its methods. Every public method follows one
 * pattern: check that the typed interface in ocx has been obtained, throw
 * InvalidActiveXStateException if not, otherwise forward the arguments unchanged and return the
 * control's result unchanged. AxHost drives the lifecycle through the overrides at the end.
 * AttachInterfaces fills ocx from GetOcx, CreateSink connects an event sink object to the
 * control's event interface, and DetachSink disconnects it. The wrapper keeps no device data of
 * its own, so each call reaches the COM control.
 */
using AxHost = System.Windows.Forms.AxHost;
using System.Runtime.InteropServices;

namespace AxSM9010XLib
{
	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so the control sees
	/// this sink only through the event interface it implements, _DSM9010XEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxSM9010XEventMulticaster : SM9010XLib._DSM9010XEvents
	{
	
		/// <summary>
		/// Back-reference to the hosting wrapper, set once in the constructor; nothing in the shown
		/// code reads it.
		/// </summary>
		private AxSM9010X parent;

		/// <summary>
		/// Created by AxSM9010X.CreateSink and passed as the sink object when the connection point
		/// cookie is built.
		/// </summary>
		public AxSM9010XEventMulticaster(AxSM9010X parent)
		{
			this.parent = parent;
		}
	}// eventMulticaster



	/// <summary>
	/// AxHost reads this CLSID to create the COM object; it must match the string passed to the
	/// base constructor below, which is the same GUID written without braces.
	/// </summary>
	[System.Windows.Forms.AxHost.ClsidAttribute("{18014425-20e7-11d8-b60a-00e04c9582bd}")]
	[System.ComponentModel.DesignTimeVisible(true)]
	public class AxSM9010X : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Stays null until AttachInterfaces succeeds. Every method checks it, so calls made before
		/// the control is created, or after the cast failed, throw instead of dereferencing null.
		/// </summary>
		private SM9010XLib._DSM9010X ocx = null;

		/// <summary>
		/// Kept in a field so the sink object stays referenced for as long as the connection is
		/// live.
		/// </summary>
		private AxSM9010XEventMulticaster eventMulticaster;
		/// <summary>
		/// Handle to the event connection; DetachSink needs it to disconnect. It stays null if
		/// CreateSink failed.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// Passes the CLSID to AxHost, which uses it when the underlying COM object is
		/// instantiated.
		/// </summary>
		public AxSM9010X() : base("18014425-20e7-11d8-b60a-00e04c9582bd") 
		{
			// Registers AboutBox so AxHost can offer it as the control's About action; it ends up
			// calling ocx.AboutBox.
			SetAboutBoxDelegate( new AboutBoxDelegate(AboutBox));
		}

		// --------------------- Methods --------------------
		public virtual int IsoK(int nK) 
		{
			// This guard is repeated in every method. A null ocx means the COM interface is not
			// yet attached, or the cast in AttachInterfaces failed. The exception names the method
			// and marks the failed access as a method call.
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("IsoK", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// nK goes to the control unchanged. System.Int32 is the same type as int, so the
			// result is returned with no conversion.
			System.Int32 returnValue = ocx.IsoK(nK);
			return returnValue;
		}

		public virtual bool CheckPressComp() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CheckPressComp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Each of CheckPressComp, PressComp and GetPressComp is a separate COM call; the
			// wrapper does not combine or cache their results.
			System.Boolean returnValue = ocx.CheckPressComp();
			return returnValue;
		}

		public virtual bool PressComp() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("PressComp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.PressComp();
			return returnValue;
		}

		public virtual bool GetPressComp() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetPressComp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetPressComp();
			return returnValue;
		}

		public virtual double GetOpticalLength() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetOpticalLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Returns the control's double unchanged; no rounding or unit conversion happens on
			// this side.
			System.Double returnValue = ocx.GetOpticalLength();
			return returnValue;
		}

		public virtual int GetReferencePressure() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetReferencePressure", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Integer result passed through as the control reports it.
			System.Int32 returnValue = ocx.GetReferencePressure();
			return returnValue;
		}

		public virtual string GetBarCode() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetBarCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// The string is returned exactly as marshalled from COM, with no check for null or
			// empty text.
			System.String returnValue = ocx.GetBarCode();
			return returnValue;
		}

		public virtual short GetOut() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// System.Int16 is short, so the control's value comes back without widening.
			System.Int16 returnValue = ocx.GetOut();
			return returnValue;
		}

		public virtual void AboutBox() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}	
			// AboutBox returns nothing. It is reached both by direct calls and through the
			// delegate registered in the constructor.
			ocx.AboutBox();
		}

		public virtual double GetNDouble() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetNDouble", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Double result forwarded unchanged.
			System.Double returnValue = ocx.GetNDouble();
			return returnValue;
		}

		public virtual int GetRpm() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetRpm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int32 returnValue = ocx.GetRpm();
			return returnValue;
		}

		public virtual short CmdGetSpanData() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdGetSpanData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// The Cmd-prefixed methods in this wrapper all return the control's short result; the
			// wrapper never interprets that value.
			System.Int16 returnValue = ocx.CmdGetSpanData();
			return returnValue;
		}

		public virtual int GetSpanGain() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSpanGain", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Integer value read fresh from the control on every call.
			System.Int32 returnValue = ocx.GetSpanGain();
			return returnValue;
		}

		public virtual int GetSpanStep() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSpanStep", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int32 returnValue = ocx.GetSpanStep();
			return returnValue;
		}

		public virtual int GetZeroStep() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetZeroStep", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int32 returnValue = ocx.GetZeroStep();
			return returnValue;
		}

		public virtual short CmdGetServiceData() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdGetServiceData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Short result forwarded without interpretation.
			System.Int16 returnValue = ocx.CmdGetServiceData();
			return returnValue;
		}

		public virtual int GetTempMin() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetTempMin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// GetTempMin and GetTempMax are independent calls, and nothing here checks that one is
			// at most the other.
			System.Int32 returnValue = ocx.GetTempMin();
			return returnValue;
		}

		public virtual int GetTempMax() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetTempMax", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int32 returnValue = ocx.GetTempMax();
			return returnValue;
		}

		public virtual string GetSwReleaseString() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSwReleaseString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// String forwarded as returned by the control.
			System.String returnValue = ocx.GetSwReleaseString();
			return returnValue;
		}

		public virtual int GetSwRelease() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSwRelease", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// GetSwRelease and GetSwSubRelease each return a separate integer. Any formatting of
			// them together is left to the caller.
			System.Int32 returnValue = ocx.GetSwRelease();
			return returnValue;
		}

		public virtual int GetSwSubRelease() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSwSubRelease", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int32 returnValue = ocx.GetSwSubRelease();
			return returnValue;
		}

		public virtual bool GetSwTRelease() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSwTRelease", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Boolean result forwarded unchanged.
			System.Boolean returnValue = ocx.GetSwTRelease();
			return returnValue;
		}

		public virtual short CmdSetRes(short nResolution) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdSetRes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// nResolution is passed through without any range check on the managed side; any
			// validation belongs to the control.
			System.Int16 returnValue = ocx.CmdSetRes(nResolution);
			return returnValue;
		}

		public virtual short CmdSetFilter(short nFilter) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdSetFilter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// nFilter is forwarded unchecked, and the short result comes back unchanged.
			System.Int16 returnValue = ocx.CmdSetFilter(nFilter);
			return returnValue;
		}

		public virtual short CmdSetTemp(short nTempMin, short nTempMax) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdSetTemp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Arguments keep their order, nTempMin then nTempMax. No check that nTempMin is at
			// most nTempMax happens before the call.
			System.Int16 returnValue = ocx.CmdSetTemp(nTempMin, nTempMax);
			return returnValue;
		}

		public virtual short CmdSetMode(short nMode) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdSetMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// nMode is forwarded unchecked.
			System.Int16 returnValue = ocx.CmdSetMode(nMode);
			return returnValue;
		}

		public virtual short CmdResetGain() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdResetGain", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int16 returnValue = ocx.CmdResetGain();
			return returnValue;
		}

		public virtual short CmdGetADCValues() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdGetADCValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Short result returned unchanged, as with the other Cmd methods.
			System.Int16 returnValue = ocx.CmdGetADCValues();
			return returnValue;
		}

		public virtual int GetADCValue(short nChannel) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetADCValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// nChannel is passed as given. Any channel range is enforced only by the control, if
			// at all.
			System.Int32 returnValue = ocx.GetADCValue(nChannel);
			return returnValue;
		}

		public virtual short CmdSetOut(short nOut, short fStatus) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdSetOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Both shorts, nOut and fStatus, go to the control in this order with no validation.
			System.Int16 returnValue = ocx.CmdSetOut(nOut, fStatus);
			return returnValue;
		}

		public virtual short CmdGetSerialNumber() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdGetSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Short result forwarded unchanged.
			System.Int16 returnValue = ocx.CmdGetSerialNumber();
			return returnValue;
		}

		public virtual int GetSerialNumber() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Integer forwarded; this wrapper keeps no link between this call and
			// CmdGetSerialNumber.
			System.Int32 returnValue = ocx.GetSerialNumber();
			return returnValue;
		}

		public virtual bool LinLoad() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("LinLoad", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Boolean result from the control, returned unchanged.
			System.Boolean returnValue = ocx.LinLoad();
			return returnValue;
		}

		public virtual bool IsLinearized() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("IsLinearized", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.IsLinearized();
			return returnValue;
		}

		public virtual int NtoK(int nN, double dOpticalLength) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("NtoK", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// The conversion is computed entirely by the control; this method does no arithmetic.
			// Both nN and dOpticalLength are passed as given.
			System.Int32 returnValue = ocx.NtoK(nN, dOpticalLength);
			return returnValue;
		}

		public virtual int KtoN(int nK, double dOpticalLength) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("KtoN", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Same pass-through as NtoK, with the arguments in the order nK then dOpticalLength.
			System.Int32 returnValue = ocx.KtoN(nK, dOpticalLength);
			return returnValue;
		}

		public virtual int IsoN(int nN) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("IsoN", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// nN goes to the control unchanged and its integer result is returned.
			System.Int32 returnValue = ocx.IsoN(nN);
			return returnValue;
		}

		public virtual short Open(short nPort) 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// nPort is forwarded unchecked, and the control's short result is returned without
			// interpretation.
			System.Int16 returnValue = ocx.Open(nPort);
			return returnValue;
		}

		public virtual short Close() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Close only forwards to the control. It does not detach the event sink or clear ocx,
			// so other calls still reach the control afterwards.
			System.Int16 returnValue = ocx.Close();
			return returnValue;
		}

		public virtual short GetLastSpanError() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetLastSpanError", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Short value from the control, not interpreted here.
			System.Int16 returnValue = ocx.GetLastSpanError();
			return returnValue;
		}

		public virtual short GetLastNakError() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetLastNakError", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Forwarded unchanged, like GetLastSpanError.
			System.Int16 returnValue = ocx.GetLastNakError();
			return returnValue;
		}

		public virtual short CmdGetStatus() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdGetStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int16 returnValue = ocx.CmdGetStatus();
			return returnValue;
		}

		public virtual short GetStatusWord() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusWord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Returns the raw short. The GetStatus methods below are separate COM calls and are
			// not derived from this value in the wrapper.
			System.Int16 returnValue = ocx.GetStatusWord();
			return returnValue;
		}

		public virtual bool GetStatusWarmingUp() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusWarmingUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Each GetStatus boolean is fetched by its own call to the control; none is computed
			// from the others on this side.
			System.Boolean returnValue = ocx.GetStatusWarmingUp();
			return returnValue;
		}

		public virtual bool GetStatusCalibrated() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusCalibrated", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusCalibrated();
			return returnValue;
		}

		public virtual bool GetStatusOverLight() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusOverLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusOverLight();
			return returnValue;
		}

		public virtual bool GetStatusPump() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusPump", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusPump();
			return returnValue;
		}

		public virtual bool GetStatusACOutOfRange() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusACOutOfRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Boolean forwarded unchanged.
			System.Boolean returnValue = ocx.GetStatusACOutOfRange();
			return returnValue;
		}

		public virtual bool GetStatusManual() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusManual", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusManual();
			return returnValue;
		}

		public virtual bool GetStatusCalError() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusCalError", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusCalError();
			return returnValue;
		}

		public virtual bool GetStatusSpanning() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusSpanning", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Boolean forwarded unchanged.
			System.Boolean returnValue = ocx.GetStatusSpanning();
			return returnValue;
		}

		public virtual bool GetStatusISO() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusISO", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusISO();
			return returnValue;
		}

		public virtual bool GetStatusFilterType() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusFilterType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusFilterType();
			return returnValue;
		}

		public virtual bool GetStatusNoFilter() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusNoFilter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusNoFilter();
			return returnValue;
		}

		public virtual bool GetStatusDirtySlides() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusDirtySlides", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Boolean forwarded unchanged.
			System.Boolean returnValue = ocx.GetStatusDirtySlides();
			return returnValue;
		}

		public virtual bool GetStatusMaster() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusMaster", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusMaster();
			return returnValue;
		}

		public virtual bool GetStatusTVersion() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetStatusTVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Boolean returnValue = ocx.GetStatusTVersion();
			return returnValue;
		}

		public virtual short CmdSpan() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdSpan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Short result forwarded without interpretation.
			System.Int16 returnValue = ocx.CmdSpan();
			return returnValue;
		}

		public virtual short CmdGetData() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("CmdGetData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Short result forwarded without interpretation.
			System.Int16 returnValue = ocx.CmdGetData();
			return returnValue;
		}

		public virtual int GetPress() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetPress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Integer forwarded; this wrapper keeps no link between it and CmdGetData.
			System.Int32 returnValue = ocx.GetPress();
			return returnValue;
		}

		public virtual int GetSmokeTemp() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetSmokeTemp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Int32 returnValue = ocx.GetSmokeTemp();
			return returnValue;
		}

		public virtual int GetMotorTemp() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetMotorTemp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Integer forwarded unchanged.
			System.Int32 returnValue = ocx.GetMotorTemp();
			return returnValue;
		}

		public virtual int GetK() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetK", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// GetK and GetKDouble are separate calls to the control; the wrapper does not convert
			// one into the other.
			System.Int32 returnValue = ocx.GetK();
			return returnValue;
		}

		public virtual double GetKDouble() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetKDouble", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			System.Double returnValue = ocx.GetKDouble();
			return returnValue;
		}

		public virtual int GetN() 
		{
			if (ocx == null) 
			{
				throw new AxHost.InvalidActiveXStateException("GetN", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);    
			}
			// Integer forwarded unchanged, like the other getters.
			System.Int32 returnValue = ocx.GetN();
			return returnValue;
		}

		// -------------------  Event support -----------------
		protected override void CreateSink() 
		{
			// AxHost calls this override to set up event delivery. Any failure here is caught and
			// discarded, so the control still works for method calls, and cookie simply stays
			// null.
			try    
			{
				// A new sink is created on each call and replaces any earlier one held in the
				// field.
				eventMulticaster = new AxSM9010XEventMulticaster(this);
				// Uses ocx as the event source, so it depends on AttachInterfaces having set it
				// first. Connecting the sink to _DSM9010XEvents returns the cookie needed later to
				// disconnect.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(SM9010XLib._DSM9010XEvents));
			}
			catch (System.Exception) 
			{
			}
		}

		protected override void DetachSink() 
		{
			// Exceptions are swallowed here too. That includes the case where CreateSink failed
			// and cookie is still null.
			try    
			{
				// Ends event delivery to the sink. The field still holds the old cookie
				// afterwards.
				cookie.Disconnect();
			}
			catch (System.Exception) 
			{
			}
		}

		/// <summary>
		/// AxHost calls this once the COM object exists, so the typed interface can be cached for
		/// the method wrappers.
		/// </summary>
		protected override void AttachInterfaces() 
		{
			try    
			{
				// If the object does not implement _DSM9010X, the cast throws, the exception is
				// discarded, and ocx stays null. Every later method call then throws
				// InvalidActiveXStateException.
				ocx = (SM9010XLib._DSM9010X) GetOcx();
			}
			catch (System.Exception) 
			{
			}
		}

	}
}
