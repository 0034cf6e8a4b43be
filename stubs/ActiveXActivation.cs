// Stand-in for the ActiveX activation that COM and AxHost do on Windows and Mono lacks: it creates the stubs/
// class registered under the control's CLSID and attaches it to the control. It connects no event sink.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SM9010XLib
{
	public static class ActiveXActivation
	{
		/// <summary>
		/// Creates the class whose Guid is the control's CLSID, puts it where GetOcx() finds it and calls the
		/// control's AttachInterfaces(). Returns the created object.
		/// </summary>
		public static object Activate(AxHost control)
		{
			var clsid = new Guid(((AxHost.ClsidAttribute) Attribute.GetCustomAttribute(control.GetType(), typeof(AxHost.ClsidAttribute))).Value);
			Type type = typeof(ActiveXActivation).Assembly.GetTypes().FirstOrDefault(t => t.IsClass && t.GUID == clsid);
			if (type == null)
				throw new COMException("Class not registered", unchecked((int) 0x80040154));
			object instance = Activator.CreateInstance(type);
			typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, instance);
			control.GetType().GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
			return instance;
		}
	}
}
