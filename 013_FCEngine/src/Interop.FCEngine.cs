/*
 * Connects .NET event handlers to COM connection points for three event source interfaces. Each
 * provider holds a weak reference to a COM container object. When the first handler is added, the
 * provider asks the container for one connection point, identified by a fixed interface GUID.
 * Every add call creates a new sink helper, advises it on that connection point, stores the
 * returned cookie and the handler in the helper, and appends the helper to a list. A remove call
 * finds the first helper whose delegate for that event equals the handler and unadvises it by its
 * cookie. Once the last helper is gone, the provider releases the connection point and drops the
 * list, so a later add starts again through Init.
 */
using System;
using System.Runtime.InteropServices;

namespace FCEngine
{
    internal sealed partial class DICollectionEvents_EventProvider : DICollectionEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, so the provider alone does not keep the COM container alive. Init reads
        /// Target, so the container must still be reachable when the first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, one per add call. It is null before the first add and
        /// again after the last remove, and remove uses that null to know there is nothing to undo.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point shared by every helper in the list. Null means Init must run before the
        /// next Advise.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point by IID on the container and starts an empty helper list. It
        /// is called only under the lock, from an add method, when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Fixed IID passed to FindConnectionPoint. It alone decides which event interface of
            // the container this provider attaches to.
            Guid tempGuid = new Guid(new byte[] { 97, 32, 0, 192, 0, 0, 255, 72, 145, 151, 87, 183, 85, 72, 73, 186 });

            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            // The point comes back through an out parameter. If the container has already been
            // collected, Target is null and the call above throws before this field is set.
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tempConnectionPoint;
            // A fresh list is started each time, so helpers dropped by the last full release are
            // never seen again.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a separate sink. Adding the same handler twice therefore makes two COM
        /// connections and two list entries.
        /// </summary>
        public void add_OnCollectionChanged(DICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            // Locking on the provider serializes add and remove. This keeps the list, the
            // connection point and the null-means-unconnected state in step.
            lock (this)
            {
                // Connects lazily. This covers both the first add ever and the first add after a
                // remove has released everything.
                if (m_ConnectionPoint == null) Init();

                DICollectionEvents_SinkHelper tempSinkHelper = new DICollectionEvents_SinkHelper();
                int tempCookie = 0;
                // Advise passes the sink to the COM source and returns a cookie. The cookie is the
                // only way to disconnect that sink later.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                // The cookie is kept on the helper so remove can pass it to Unadvise.
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCollectionChangedDelegate = handler;
                // The helper is appended only after Advise returned. If Advise throws, no helper
                // is left in the list for remove to unadvise.
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper whose delegate equals the handler by
        /// Delegate.Equals, so a different instance with the same target and method still matches.
        /// A handler that was never added, or a null handler, changes nothing.
        /// </summary>
        public void remove_OnCollectionChanged(DICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            lock (this)
            {
                // No add has run since construction or since the last full release, so there is no
                // connection point to touch.
                if (m_aEventSinkHelpers == null) return;
                // The count is taken before any removal. The loop breaks right after RemoveAt, so
                // this bound is never used against the shorter list.
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DICollectionEvents_SinkHelper tempSinkHelper = (DICollectionEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers whose delegate field is null are skipped instead of calling Equals
                    // on null.
                    if (tempSinkHelper.m_OnCollectionChangedDelegate != null && tempSinkHelper.m_OnCollectionChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // The helper is taken out of the list first, then disconnected with the
                        // cookie recorded when it was added.
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // A pre-removal count of 1 means the list is now empty. For example, with
                        // helpers A and B, removing A keeps the point; removing B afterwards sees
                        // 1 and releases.
                        if (tempSinkHelperCount == 1)
                        {
                            // Drops the runtime wrapper's reference to the connection point.
                            // Nulling both fields makes the next add call Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after the first match, so a handler added twice needs two removes.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The container is cast to IConnectionPointContainer here, so an object lacking that
        /// interface fails at construction rather than on the first add. False means the weak
        /// reference does not track resurrection.
        /// </summary>
        public DICollectionEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Runs the class's Finalize cleanup directly, then suppresses finalization so the garbage
        /// collector does not run it a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    } //end of root class

    internal sealed partial class ICollectionEvents_EventProvider : ICollectionEvents_Event, IDisposable
    {
        /// <summary>
        /// Same weak, non-owning hold on the container as the provider above. This class differs
        /// only in the IID it requests and its delegate and helper types.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Null before the first add and after the last remove, as in the provider above.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // A different IID than the other collection provider, so its sinks attach to a
            // separate connection point.
            Guid tempGuid = new Guid(new byte[] { 96, 32, 0, 192, 0, 0, 255, 72, 145, 151, 87, 183, 85, 72, 73, 186 });

            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Connects on first use, then advises one new sink per call, with the cookie and handler
        /// stored on that sink.
        /// </summary>
        public void add_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                ICollectionEvents_SinkHelper tempSinkHelper = new ICollectionEvents_SinkHelper();
                int tempCookie = 0;
                // The cookie returned here is what remove later passes to Unadvise.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCollectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises only the first helper whose delegate equals the handler, then stops.
        /// </summary>
        public void remove_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    ICollectionEvents_SinkHelper tempSinkHelper = (ICollectionEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnCollectionChangedDelegate != null && tempSinkHelper.m_OnCollectionChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // The count was read before RemoveAt, so 1 means the list is now empty and
                        // the connection point is released.
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Casting here rejects containers that do not expose connection points before any handler
        /// is added.
        /// </summary>
        public ICollectionEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Finalize runs once here, and suppression keeps the garbage collector from repeating it.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    } //end of root class
    internal sealed partial class DIBatchEvents_EventProvider : DIBatchEvents_Event, IDisposable
    {
        /// <summary>
        /// One list serves all six batch events. Each entry carries a delegate only for the event
        /// it was added for; its other delegate fields stay null.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// One connection point serves every batch event, because they all belong to the same
        /// source interface.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Fixed IID for the batch event interface, used by every add method in this class
            // through Init.
            Guid tempGuid = new Guid(new byte[] { 78, 32, 0, 192, 0, 0, 255, 72, 145, 151, 87, 183, 85, 72, 73, 186 });

            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every batch add method follows this pattern and differs only in which delegate field of
        /// the new helper it fills.
        /// </summary>
        public void add_OnBatchProgress(DIBatchEvents_OnBatchProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                DIBatchEvents_SinkHelper tempSinkHelper = new DIBatchEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                // Only this field is set. The helper's other event delegates stay null, so remove
                // methods for other events pass it over.
                tempSinkHelper.m_OnBatchProgressDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Matches on the batch progress field only, so helpers created by other add methods, whose
        /// field is null, are skipped.
        /// </summary>
        public void remove_OnBatchProgress(DIBatchEvents_OnBatchProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DIBatchEvents_SinkHelper tempSinkHelper = (DIBatchEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnBatchProgressDelegate != null && tempSinkHelper.m_OnBatchProgressDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // The count covers helpers for all six events. After adding
                        // OnBatchProgress and OnError the count is 2, so removing OnBatchProgress
                        // keeps the point; removing OnError next sees 1 and releases it.
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Same as the batch progress add, but fills the page progress delegate.
        /// </summary>
        public void add_OnPageProgress(DIBatchEvents_OnPageProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                DIBatchEvents_SinkHelper tempSinkHelper = new DIBatchEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnPageProgressDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Searches the shared list by the page progress field, so it ignores helpers added for
        /// other events.
        /// </summary>
        public void remove_OnPageProgress(DIBatchEvents_OnPageProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DIBatchEvents_SinkHelper tempSinkHelper = (DIBatchEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnPageProgressDelegate != null && tempSinkHelper.m_OnPageProgressDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // Releases only if this was the last helper of any event kind.
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Advises a new sink that carries only the rectangle-processed delegate.
        /// </summary>
        public void add_OnPageRectProcessed(DIBatchEvents_OnPageRectProcessedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                DIBatchEvents_SinkHelper tempSinkHelper = new DIBatchEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnPageRectProcessedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// A handler added twice for this event needs two calls here, since each call removes one
        /// helper.
        /// </summary>
        public void remove_OnPageRectProcessed(DIBatchEvents_OnPageRectProcessedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DIBatchEvents_SinkHelper tempSinkHelper = (DIBatchEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnPageRectProcessedDelegate != null && tempSinkHelper.m_OnPageRectProcessedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // The connection point stays held while helpers for any other batch event
                        // remain.
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Advises a new sink that carries only the recognizer tip delegate.
        /// </summary>
        public void add_OnRecognizerTip(DIBatchEvents_OnRecognizerTipEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                DIBatchEvents_SinkHelper tempSinkHelper = new DIBatchEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnRecognizerTipDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Does nothing if the list is null, that is, when no batch handler of any kind is
        /// attached.
        /// </summary>
        public void remove_OnRecognizerTip(DIBatchEvents_OnRecognizerTipEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DIBatchEvents_SinkHelper tempSinkHelper = (DIBatchEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnRecognizerTipDelegate != null && tempSinkHelper.m_OnRecognizerTipDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Advises a new sink that carries only the message processing delegate.
        /// </summary>
        public void add_OnProcessMessages(DIBatchEvents_OnProcessMessagesEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                DIBatchEvents_SinkHelper tempSinkHelper = new DIBatchEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnProcessMessagesDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Matches by Delegate.Equals, so a new delegate for the same method and target removes the
        /// earlier subscription.
        /// </summary>
        public void remove_OnProcessMessages(DIBatchEvents_OnProcessMessagesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DIBatchEvents_SinkHelper tempSinkHelper = (DIBatchEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnProcessMessagesDelegate != null && tempSinkHelper.m_OnProcessMessagesDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Advises a new sink that carries only the error delegate.
        /// </summary>
        public void add_OnError(DIBatchEvents_OnErrorEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                DIBatchEvents_SinkHelper tempSinkHelper = new DIBatchEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises with the cookie stored when this helper was added, after taking it out of the
        /// list.
        /// </summary>
        public void remove_OnError(DIBatchEvents_OnErrorEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DIBatchEvents_SinkHelper tempSinkHelper = (DIBatchEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnErrorDelegate != null && tempSinkHelper.m_OnErrorDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Advises a new sink that carries only the warning delegate.
        /// </summary>
        public void add_OnWarning(DIBatchEvents_OnWarningEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) Init();

                DIBatchEvents_SinkHelper tempSinkHelper = new DIBatchEvents_SinkHelper();
                int tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnWarningDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Removes one warning subscription. If it was the last helper of any event, the connection
        /// point and list are cleared for a later Init.
        /// </summary>
        public void remove_OnWarning(DIBatchEvents_OnWarningEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tempSinkHelperCount = m_aEventSinkHelpers.Count;
                for (int i = 0; i < tempSinkHelperCount; i++)
                {
                    DIBatchEvents_SinkHelper tempSinkHelper = (DIBatchEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tempSinkHelper.m_OnWarningDelegate != null && tempSinkHelper.m_OnWarningDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        if (tempSinkHelperCount == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the container is stored. Nothing connects until the first add method runs.
        /// </summary>
        public DIBatchEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Runs the Finalize cleanup now and tells the garbage collector not to run it again.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    } //end of root class
}//end of namespace
