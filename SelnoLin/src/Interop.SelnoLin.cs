/*
 * Declares the COM dispatch interface, the event interface and the creatable class for a COM
 * control, plus the glue that lets .NET code subscribe to its ElmevelLogReaded event. When a
 * handler is first added to that event on a COM object, the runtime uses the ComEventInterface
 * attribute to build an _DGalsabexAttBEvents_EventProvider around the object. Each add creates a
 * sink helper, advises it on the connection point and stores the cookie. The COM source then calls
 * the sink, which forwards to the stored delegate. Removing the last handler unadvises the sink
 * and releases the connection point.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SelnoLin
{
	#region Event binder helper classes

	// helper class that binds _DGalsabexAttBEvents to _DGalsabexAttBEvents_Event IConnectionPoint
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DGalsabexAttBEvents_SinkHelper : _DGalsabexAttBEvents
	{
		/// <summary>
		/// Cookie returned by Advise; it is the only handle that lets remove or Finalize unadvise
		/// this sink later.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Each sink carries exactly one delegate, so every subscription gets its own sink and its
		/// own advise on the connection point.
		/// </summary>
		public _DGalsabexAttBEvents_ElmevelLogReadedEventHandler m_ElmevelLogReadedDelegate;

		internal _DGalsabexAttBEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ElmevelLogReadedDelegate = null;
		}

		/// <summary>
		/// The COM source calls this through dispatch for each log record. It passes the eleven
		/// values on unchanged and in order; with no delegate set, the call is dropped.
		/// </summary>
		public void ElmevelLogReaded(int LCode, int LMachineNo, int LVerifyMode, int LAttType, int LYear, int LMonth, int LDay, int LHour, int LMinute, int LSecond, int LRemainingCount)
		{
			if (m_ElmevelLogReadedDelegate != null)
				m_ElmevelLogReadedDelegate(LCode, LMachineNo, LVerifyMode, LAttType, LYear, LMonth, LDay, LHour, LMinute, LSecond, LRemainingCount);
		}
	}

	internal sealed class _DGalsabexAttBEvents_EventProvider : _DGalsabexAttBEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per add call, in subscription order. It is null after the last
		/// removal or after Finalize.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point by the GUID taken from the event interface's Guid
		/// attribute. It runs lazily on the first add, and again after a release, starting with an
		/// empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pCP = null;
		
			Guid g = typeof(_DGalsabexAttBEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_ElmevelLogReaded(_DGalsabexAttBEvents_ElmevelLogReadedEventHandler TempDelegate)
		{
			// Locking on this serializes add, remove and Finalize so the list and the connection
			// point always change together.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DGalsabexAttBEvents_SinkHelper spTempSinkHelper = new _DGalsabexAttBEvents_SinkHelper();
				int dwCookie;
				// If Advise throws, the sink is never added to the list, so the list only holds
				// sinks that have a valid cookie.
				m_ConnectionPoint.Advise(spTempSinkHelper, out dwCookie);
				spTempSinkHelper.m_dwCookie = dwCookie;
				spTempSinkHelper.m_ElmevelLogReadedDelegate = TempDelegate;
				m_aEventSinkHelpers.Add(spTempSinkHelper);
			}
		}
		/// <summary>
		/// Scans for the first sink whose delegate equals the given one, meaning the same target
		/// and method. Only that one is removed, so a handler added twice needs two removes.
		/// Example: with 3 sinks and a match at index 1, the sink is removed and unadvised, and the
		/// loop stops because 3 &gt; 1.
		/// </summary>
		public void remove_ElmevelLogReaded(_DGalsabexAttBEvents_ElmevelLogReadedEventHandler TempDelegate)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index;
				
					if (0 < count)
					{
						index = 0;
						do 
						{
							_DGalsabexAttBEvents_SinkHelper spTempSinkHelper = ((_DGalsabexAttBEvents_SinkHelper)(m_aEventSinkHelpers[index]));
							if (spTempSinkHelper.m_ElmevelLogReadedDelegate != null)
							{
								if (spTempSinkHelper.m_ElmevelLogReadedDelegate.Equals(TempDelegate) == true)
								{
									m_aEventSinkHelpers.RemoveAt(index);
									m_ConnectionPoint.Unadvise(spTempSinkHelper.m_dwCookie);
								
									// count is the size before removal, so when it is 1 no sink
									// remains; the connection point is then released and both
									// fields are nulled so the next add runs Init again.
									if (count > 1) break;
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								
									break;
								}
							}
							index++;
						} 
						while (index < count);
					}
				}
			}
		}
		event _DGalsabexAttBEvents_ElmevelLogReadedEventHandler _DGalsabexAttBEvents_Event.ElmevelLogReaded
		{
			add { add_ElmevelLogReaded(value); }
			remove { remove_ElmevelLogReaded(value); }
		}
		/// <summary>
		/// Unadvises every sink still held and releases the connection point; failures are
		/// swallowed, since this also runs while the control is going away.
		/// </summary>
		public void Finalize()
		{
			try
			{
				lock (this)
				{
					// Returns early when nothing was ever subscribed or everything was already
					// released, so repeated calls do nothing.
					if (m_ConnectionPoint == null) return;
					foreach (_DGalsabexAttBEvents_SinkHelper spTempSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(spTempSinkHelper.m_dwCookie);
					m_aEventSinkHelpers = null;
					// The field is cleared before release so it never holds an object that has
					// already been released.
					IConnectionPoint pCP = m_ConnectionPoint;
					m_ConnectionPoint = null;
					Marshal.ReleaseComObject(pCP);
				}
			}
			catch (Exception)
			{
			}
		}
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only casts the object; a server without IConnectionPointContainer throws here, and no
		/// connection point is fetched until the first add.
		/// </summary>
		public _DGalsabexAttBEvents_EventProvider(System.Object server)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)(server);
		}
	}

	#endregion

	/// <summary>
	/// Dispatch interface of the control; calls are routed by DispId, and -552 is the standard
	/// about-box dispatch id.
	/// </summary>
	[Guid("F554D9BC-5846-423D-8D14-14706A07E3D4")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DGalsabexAttB
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		void AboutBox();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		bool ElmevelConnectNet([MarshalAs(UnmanagedType.BStr)] System.String inIP, System.Int32 inPort,System.Int32 inDeviceNo,[MarshalAs(UnmanagedType.BStr)] System.String inPassword,[MarshalAs(UnmanagedType.BStr)] System.String inActivationCode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		bool ElmevelDisconnect();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		bool ElmevelGetLog();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		bool ElmevelReadLogFile([MarshalAs(UnmanagedType.BStr)] System.String inFileName, bool isEncypted);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		System.String ElmevelGetActivation();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		System.String ElmevelGetInformation(System.Int32 ParamID);
	}
	/// <summary>
	/// Event interface implemented by the sink helper; its GUID is what Init passes to
	/// FindConnectionPoint.
	/// </summary>
	[Guid("29E3494F-38BC-4286-9C07-D15B5C55D24B")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DGalsabexAttBEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ElmevelLogReaded(System.Int32 LCode, System.Int32 LMachineNo, System.Int32 LVerifyMode, System.Int32 LAttType, System.Int32 LYear, System.Int32 LMonth, System.Int32 LDay, System.Int32 LHour, System.Int32 LMinute, System.Int32 LSecond, System.Int32 LRemainingCount);
	}

	/// <summary>
	/// Coclass interface: through the CoClass attribute, creating it with new builds a
	/// GalsabexAttBClass, and it exposes both the methods and the event.
	/// </summary>
	[Guid("F554D9BC-5846-423D-8D14-14706A07E3D4")]
	[ComImport]
	[CoClass(typeof(GalsabexAttBClass))]
	public interface GalsabexAttB : _DGalsabexAttB, _DGalsabexAttBEvents_Event
	{
	}

	/// <summary>
	/// Tells the runtime which provider class to construct when a handler is first attached on a
	/// COM object.
	/// </summary>
	[ComEventInterface(typeof(_DGalsabexAttBEvents), typeof(_DGalsabexAttBEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _DGalsabexAttBEvents_Event
	{
		event _DGalsabexAttBEvents_ElmevelLogReadedEventHandler ElmevelLogReaded;
	}

	/// <summary>
	/// ComSourceInterfaces names the event interface by its full type name in a null-terminated
	/// list.
	/// </summary>
	[Guid("BEA8A61C-87AF-44F0-B6E2-07C926297CB6")]
	[ComImport]
	[ComSourceInterfaces("SelnoLin._DGalsabexAttBEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GalsabexAttBClass : _DGalsabexAttB, GalsabexAttB, _DGalsabexAttBEvents_Event
	{
		/// <summary>
		/// These extern members have no managed body; the runtime binds each call to the COM object
		/// by its DispId.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void AboutBox();

		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool ElmevelConnectNet([MarshalAs(UnmanagedType.BStr)] System.String inIP, System.Int32 inPort,System.Int32 inDeviceNo,[MarshalAs(UnmanagedType.BStr)] System.String inPassword,[MarshalAs(UnmanagedType.BStr)] System.String inActivationCode);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool ElmevelDisconnect();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool ElmevelGetLog();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool ElmevelReadLogFile([MarshalAs(UnmanagedType.BStr)] System.String inFileName, bool isEncypted);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern System.String ElmevelGetActivation();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern System.String ElmevelGetInformation(System.Int32 ParamID);

		/// <summary>
		/// Extern event whose add and remove go through the event provider declared above.
		/// </summary>
		public virtual extern event _DGalsabexAttBEvents_ElmevelLogReadedEventHandler ElmevelLogReaded;
	}
	/// <summary>
	/// The parameters match the sink's ElmevelLogReaded one for one, so the values pass straight
	/// through.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DGalsabexAttBEvents_ElmevelLogReadedEventHandler(System.Int32 LCode, System.Int32 LMachineNo, System.Int32 LVerifyMode, System.Int32 LAttType, System.Int32 LYear, System.Int32 LMonth, System.Int32 LDay, System.Int32 LHour, System.Int32 LMinute, System.Int32 LSecond, System.Int32 LRemainingCount);
}
