/*
 * Connects the engine's COM event interfaces to .NET delegates and declares several engine classes
 * as COM imports. Each event provider holds only a weak reference to the COM object. On the first
 * subscription, Init asks that object, as a connection-point container, for the connection point
 * of one event interface and starts a list of sink helpers. Every add_ call advises a new helper
 * that carries one delegate and the cookie it got back, and every remove_ call unadvises the first
 * helper whose delegate equals the handler. When the last helper goes, the connection point is
 * dropped.
 */
namespace FREngine
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed partial class DIFRDocumentEventsEx_EventProvider : DIFRDocumentEventsEx_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the COM object alive; Init reads its Target on the
		/// first subscription after construction or after the last removal.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// One sink helper per add_ call, in subscription order; null before Init and again after
		/// the last helper is removed, which is why remove_ methods test it first.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null until Init runs; add_ methods treat null as the cue to call Init, and remove_
		/// methods set it back to null after releasing it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called from add_ methods under the lock when no connection point is held. It looks up
		/// the connection point for the interface id built from the 16 bytes below and replaces the
		/// helper list with an empty one. If the weak target has been collected, BoundObject is
		/// null and FindConnectionPoint throws a NullReferenceException.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPointContainer BoundObject;
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			Guid tmpGuid = new System.Guid(new byte[] { ((byte)57), ((byte)17), ((byte)16), ((byte)17), ((byte)0), ((byte)0), ((byte)86), ((byte)16), ((byte)151), ((byte)110), ((byte)0), ((byte)128), ((byte)72), ((byte)213), ((byte)58), ((byte)227) });
			tmp = null;

			BoundObject = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
			// The ComTypes declaration turns a failing HRESULT into a COMException, so an
			// unsupported interface id throws here and m_ConnectionPoint stays null.
			BoundObject.FindConnectionPoint(ref tmpGuid, out tmp); 
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each subscription gets its own helper and its own Advise, so adding the same handler
		/// twice yields two helpers and two calls per event. The cookie is kept on the helper
		/// because Unadvise needs it later.
		/// </summary>
		public void add_OnProgress(DIFRDocumentEventsEx_OnProgressEventHandler handler)
		{
			DIFRDocumentEventsEx_SinkHelper helper = new DIFRDocumentEventsEx_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				// Advise happens before the delegate is stored; if the source calls back in
				// between, the helper finds a null delegate and does nothing.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnProgressDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Scans from index 0 and removes only the first helper whose OnProgress delegate equals
		/// the handler, so a handler added twice needs two removals. With three helpers and a match
		/// at index 1, that helper is removed and unadvised and the connection point is kept.
		/// Nothing happens if no helper matches or the list is null.
		/// </summary>
		public void remove_OnProgress(DIFRDocumentEventsEx_OnProgressEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				// The count is taken once; the break right after RemoveAt stops the loop before it
				// can index past the shortened list.
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						DIFRDocumentEventsEx_SinkHelper helper = (DIFRDocumentEventsEx_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method, so a fresh delegate made
						// from the same method on the same object still matches. Helpers
						// subscribed for other events hold a null OnProgress delegate and are
						// skipped.
						if (helper.m_OnProgressDelegate != null && helper.m_OnProgressDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// n is the count before removal, so n == 1 means the list is now
							// empty: the connection point is released, both fields reset, and the
							// next add_ call runs Init again.
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the handler in the helper's OnWarning field; apart from that it follows the same
		/// lock, lazy Init and Advise sequence as add_OnProgress.
		/// </summary>
		public void add_OnWarning(DIFRDocumentEventsEx_OnWarningEventHandler handler)
		{
			DIFRDocumentEventsEx_SinkHelper helper = new DIFRDocumentEventsEx_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnWarningDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Matches only on the OnWarning delegate, so a helper added through another add_ method is
		/// never removed here even if it wraps the same method.
		/// </summary>
		public void remove_OnWarning(DIFRDocumentEventsEx_OnWarningEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						DIFRDocumentEventsEx_SinkHelper helper = (DIFRDocumentEventsEx_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_OnWarningDelegate != null && helper.m_OnWarningDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Release happens only when this removal emptied the list; while other
							// helpers remain they still depend on the same connection point.
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Each call advises one more sink; the order in which helpers were added is the order
		/// remove_OnPageProcessed searches them.
		/// </summary>
		public void add_OnPageProcessed(DIFRDocumentEventsEx_OnPageProcessedEventHandler handler)
		{
			DIFRDocumentEventsEx_SinkHelper helper = new DIFRDocumentEventsEx_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnPageProcessedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Removing a handler that was never added leaves the list and the connection point
		/// untouched.
		/// </summary>
		public void remove_OnPageProcessed(DIFRDocumentEventsEx_OnPageProcessedEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						DIFRDocumentEventsEx_SinkHelper helper = (DIFRDocumentEventsEx_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_OnPageProcessedDelegate != null && helper.m_OnPageProcessedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The cast runs before wrapping, so a BoundObject that is not a connection-point container
		/// makes construction throw InvalidCastException instead of failing later in Init.
		/// </summary>
		public DIFRDocumentEventsEx_EventProvider(System.Object BoundObject)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) BoundObject, false);

		}

		/// <summary>
		/// Runs this type's Finalize routine directly, then calls GC.SuppressFinalize so the
		/// garbage collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Implements the outgoing interface that the COM source calls back on. ClassInterfaceType.None
	/// exposes it to COM only through that interface, and the constructor is internal, so only this
	/// assembly creates helpers.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFRDocumentEventsEx_SinkHelper : FREngine.IFRDocumentEventsEx
	{
		/// <summary>
		/// The providers set exactly one of these three delegates per helper, so each helper
		/// answers a single kind of event and ignores the other two.
		/// </summary>
		public IFRDocumentEventsEx_OnProgressEventHandler m_OnProgressDelegate = null;

		public IFRDocumentEventsEx_OnWarningEventHandler m_OnWarningDelegate = null;

		public IFRDocumentEventsEx_OnPageProcessedEventHandler m_OnPageProcessedDelegate = null;

		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise and handed back to Unadvise on removal; zero
		/// until Advise has run.
		/// </summary>
		public int m_dwCookie = 0;

		internal IFRDocumentEventsEx_SinkHelper()
		{
		}

		/// <summary>
		/// Cancel is passed by reference, so a handler that sets it to true hands that value back
		/// to the COM caller; with no delegate, Cancel keeps the value the caller passed in.
		/// </summary>
		public void OnProgress(FRDocument Document, int PercentageCompleted, ref bool Cancel)
		{
			if (m_OnProgressDelegate != null) m_OnProgressDelegate(Document, PercentageCompleted, ref Cancel); 	return;
		}

		/// <summary>
		/// The source calls every advised sink, so a helper created for OnProgress still gets this
		/// call and returns without doing anything.
		/// </summary>
		public void OnWarning(FRDocument Document, int WarningCode, string WarningMessage, ref bool Cancel)
		{
			if (m_OnWarningDelegate != null) m_OnWarningDelegate(Document, WarningCode, WarningMessage, ref Cancel); 	return;
		}

		/// <summary>
		/// There is no Cancel parameter, so a handler here can observe page stages but cannot ask
		/// for processing to stop.
		/// </summary>
		public void OnPageProcessed(FRDocument Document, int Page, PageProcessingStageEnum Stage)
		{
			if (m_OnPageProcessedDelegate != null) m_OnPageProcessedDelegate(Document, Page, Stage); 	return;
		}
	}

	internal sealed partial class IFRDocumentEventsEx_EventProvider : IFRDocumentEventsEx_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Uses an interface id that differs from the one in DIFRDocumentEventsEx_EventProvider, so
		/// the two providers attach to separate connection points.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPointContainer BoundObject;
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			Guid tmpGuid = new System.Guid(new byte[] { ((byte)56), ((byte)17), ((byte)16), ((byte)17), ((byte)0), ((byte)0), ((byte)86), ((byte)16), ((byte)151), ((byte)110), ((byte)0), ((byte)128), ((byte)72), ((byte)213), ((byte)58), ((byte)227) });
			tmp = null;

			BoundObject = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
			BoundObject.FindConnectionPoint(ref tmpGuid, out tmp); 
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Init, Advise and list insertion share one lock on the provider, so two concurrent first
		/// subscriptions cannot both run Init.
		/// </summary>
		public void add_OnProgress(IFRDocumentEventsEx_OnProgressEventHandler handler)
		{
			IFRDocumentEventsEx_SinkHelper helper = new IFRDocumentEventsEx_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnProgressDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Traced case: one helper subscribed for OnProgress, so n is 1. The match at index 0 is
		/// removed and unadvised, and since n == 1 the connection point is released and the
		/// provider returns to its state before Init.
		/// </summary>
		public void remove_OnProgress(IFRDocumentEventsEx_OnProgressEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						IFRDocumentEventsEx_SinkHelper helper = (IFRDocumentEventsEx_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_OnProgressDelegate != null && helper.m_OnProgressDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The new helper receives all three callbacks from the source but forwards only OnWarning,
		/// the one delegate set on it.
		/// </summary>
		public void add_OnWarning(IFRDocumentEventsEx_OnWarningEventHandler handler)
		{
			IFRDocumentEventsEx_SinkHelper helper = new IFRDocumentEventsEx_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnWarningDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Unadvise uses the cookie saved on the matched helper, so only that one sink is detached
		/// from the connection point.
		/// </summary>
		public void remove_OnWarning(IFRDocumentEventsEx_OnWarningEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						IFRDocumentEventsEx_SinkHelper helper = (IFRDocumentEventsEx_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_OnWarningDelegate != null && helper.m_OnWarningDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// A null handler is stored as is; that helper stays advised and its callbacks do nothing.
		/// </summary>
		public void add_OnPageProcessed(IFRDocumentEventsEx_OnPageProcessedEventHandler handler)
		{
			IFRDocumentEventsEx_SinkHelper helper = new IFRDocumentEventsEx_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnPageProcessedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Because the list is set to null after the last removal, a later call with no subscribers
		/// returns at the first check without taking the lock.
		/// </summary>
		public void remove_OnPageProcessed(IFRDocumentEventsEx_OnPageProcessedEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						IFRDocumentEventsEx_SinkHelper helper = (IFRDocumentEventsEx_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_OnPageProcessedDelegate != null && helper.m_OnPageProcessedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Only records the weak reference; no COM call is made until the first add_ method runs.
		/// </summary>
		public IFRDocumentEventsEx_EventProvider(System.Object BoundObject)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) BoundObject, false);

		}

		/// <summary>
		/// GC.SuppressFinalize after the direct call keeps the finalizer from running again once
		/// the object becomes unreachable.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Sink for an event interface with a single callback, so each helper carries one delegate plus
	/// the cookie from Advise.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class DIExporterEvents_SinkHelper : FREngine.DIExporterEvents
	{
		public DIExporterEvents_ReportPercentageEventHandler m_ReportPercentageDelegate = null;

		public int m_dwCookie = 0;

		internal DIExporterEvents_SinkHelper()
		{
		}

		/// <summary>
		/// A handler can set Cancel to true, and that value travels back to the COM caller through
		/// the ref parameter.
		/// </summary>
		public void ReportPercentage(int Percentage, ref bool Cancel)
		{
			if (m_ReportPercentageDelegate != null) m_ReportPercentageDelegate(Percentage, ref Cancel); 	return;
		}
	}

	internal sealed partial class DIExporterEvents_EventProvider : DIExporterEvents_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up a third interface id, again from a 16-byte array, and starts an empty helper
		/// list for this provider's connection point.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPointContainer BoundObject;
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			Guid tmpGuid = new System.Guid(new byte[] { ((byte)65), ((byte)16), ((byte)16), ((byte)17), ((byte)0), ((byte)0), ((byte)86), ((byte)16), ((byte)151), ((byte)110), ((byte)0), ((byte)128), ((byte)72), ((byte)213), ((byte)58), ((byte)227) });
			tmp = null;

			BoundObject = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
			BoundObject.FindConnectionPoint(ref tmpGuid, out tmp); 
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Every added handler costs one Advise on the connection point, even when the same handler
		/// is already present.
		/// </summary>
		public void add_ReportPercentage(DIExporterEvents_ReportPercentageEventHandler handler)
		{
			DIExporterEvents_SinkHelper helper = new DIExporterEvents_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ReportPercentageDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// With two helpers holding the same handler, one call removes the helper at the lower
		/// index and leaves the other advised.
		/// </summary>
		public void remove_ReportPercentage(DIExporterEvents_ReportPercentageEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						DIExporterEvents_SinkHelper helper = (DIExporterEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_ReportPercentageDelegate != null && helper.m_ReportPercentageDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The COM object passed here must stay referenced elsewhere, because the provider keeps
		/// only a weak reference to it.
		/// </summary>
		public DIExporterEvents_EventProvider(System.Object BoundObject)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) BoundObject, false);

		}

		/// <summary>
		/// Disposing does not unadvise helpers directly; it relies on the Finalize routine it
		/// calls.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Mirrors DIExporterEvents_SinkHelper for the IExporterEvents interface, with the same single
	/// delegate and cookie.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IExporterEvents_SinkHelper : FREngine.IExporterEvents
	{
		public IExporterEvents_ReportPercentageEventHandler m_ReportPercentageDelegate = null;

		public int m_dwCookie = 0;

		internal IExporterEvents_SinkHelper()
		{
		}

		/// <summary>
		/// Without a delegate the call returns at once and Cancel keeps the caller's value.
		/// </summary>
		public void ReportPercentage(int Percentage, ref bool Cancel)
		{
			if (m_ReportPercentageDelegate != null) m_ReportPercentageDelegate(Percentage, ref Cancel); 	return;
		}
	}

	internal sealed partial class IExporterEvents_EventProvider : IExporterEvents_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same steps as the other Init methods, with its own interface id; a repeat call after the
		/// last removal fetches a fresh connection point.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPointContainer BoundObject;
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			Guid tmpGuid = new System.Guid(new byte[] { ((byte)66), ((byte)16), ((byte)16), ((byte)17), ((byte)0), ((byte)0), ((byte)86), ((byte)16), ((byte)151), ((byte)110), ((byte)0), ((byte)128), ((byte)72), ((byte)213), ((byte)58), ((byte)227) });
			tmp = null;

			BoundObject = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target;
			BoundObject.FindConnectionPoint(ref tmpGuid, out tmp); 
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// The lock on the provider serializes this method with remove_ReportPercentage while the
		/// list changes.
		/// </summary>
		public void add_ReportPercentage(IExporterEvents_ReportPercentageEventHandler handler)
		{
			IExporterEvents_SinkHelper helper = new IExporterEvents_SinkHelper();
			int cookie = 0;
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ReportPercentageDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Equality is tested with Equals on the stored delegate, so the handler passed here must
		/// match the one added, not merely share its signature.
		/// </summary>
		public void remove_ReportPercentage(IExporterEvents_ReportPercentageEventHandler handler)
		{
			if (m_aEventSinkHelpers != null)
			{
				int n = m_aEventSinkHelpers.Count;
				lock(this)
				{
					for (int i = 0; i < n; i++)
					{
						IExporterEvents_SinkHelper helper = (IExporterEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_ReportPercentageDelegate != null && helper.m_ReportPercentageDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (n == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The constructor throws InvalidCastException if BoundObject does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public IExporterEvents_EventProvider(System.Object BoundObject)
		{
			m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) BoundObject, false);

		}

		/// <summary>
		/// GC.SuppressFinalize stops the garbage collector from finalizing this provider after
		/// Dispose has run.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// The Guid is the class id. Creating this type with new asks COM to create that coclass, and
	/// callers then use it through the two interfaces it lists.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("111020CA-0000-1056-976E-008048D53AE3")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AltoExportParamsClass : FREngine.IAltoExportParams, FREngine.AltoExportParams
	{
		/// <summary>
		/// Extern members have no managed body; the runtime forwards each call to the COM object,
		/// and DispId gives the dispatch id that late-bound callers use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(2)]
		public virtual extern void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.AltoExportParams From);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(3)]
		public virtual extern void SaveToFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void LoadFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

		/// <summary>
		/// The result is marshaled as a COM interface pointer to an IHandle object rather than as
		/// raw bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern FREngine.IHandle SaveToMemory();

		/// <summary>
		/// HGlobal is passed as a 64-bit long by value, and the managed side does not check it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(6)]
		public virtual extern void LoadFromMemory([System.Runtime.InteropServices.In] long HGlobal);

		/// <summary>
		/// FHidden marks this method hidden in the type library; it stays callable from managed
		/// code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(9)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		public virtual extern void SaveToXML([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(10)]
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		public virtual extern void LoadFromXML([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
	}

	/// <summary>
	/// These integers are what crosses to COM, so each member must keep its value whatever order
	/// the members are written in.
	/// </summary>
	public enum AltoVersionEnum
	{
		AV_Version_20 = 0,
		AV_Version_21 = 1,
		AV_Version_30 = 2,
	}

	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("111020DA-0000-1056-976E-008048D53AE3")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AuthorInfoClass : FREngine.IAuthorInfo, FREngine.AuthorInfo
	{
		/// <summary>
		/// The answer comes from the COM object; the managed side adds no checks of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(6)]
		public virtual extern bool IsValid();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(7)]
		public virtual extern void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.AuthorInfo From);
	}

	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("111020DB-0000-1056-976E-008048D53AE3")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AuthorsListClass : FREngine.IAuthorsList, FREngine.AuthorsList
	{
		/// <summary>
		/// Returning IEnumerator lets foreach walk the list, with the enumerator supplied by the
		/// COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Index is passed to COM as is, and any range check is done on the COM side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern FREngine.AuthorInfo Item([System.Runtime.InteropServices.In] int Index);

		/// <summary>
		/// DeleteAt takes the same kind of index as Item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern void DeleteAt([System.Runtime.InteropServices.In] int Index);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(6)]
		public virtual extern void DeleteAll();

		/// <summary>
		/// The returned AuthorInfo comes back from the COM object as an interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(7)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern FREngine.AuthorInfo AddNew();
	}
}
