#pragma warning disable 1591

namespace FCEngine
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Implements the batch event interface's add and remove accessors for six events: batch
    /// progress, page progress, page rectangle processed, recognizer tip, process messages, error
    /// and warning style notifications. All of them share one connection point and one helper list,
    /// so the connection is kept open while any handler of any of these events is still subscribed.
    /// </summary>
    internal sealed class IBatchEvents_EventProvider : FCEngine.IBatchEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Weak reference to the object passed to the constructor, so this provider does not by
        /// itself keep that COM object alive; it is dereferenced only in Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sink helpers currently advised, one per successful add call, in the order they were
        /// added; null before the first add and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point found in Init; null means not yet looked up or already released, and
        /// each add tests this field to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and creates an empty helper list; it is only called from
        /// an add accessor while the lock is held, and only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            // If the container has already been collected, Target is null and the cast call below
            // throws, leaving m_ConnectionPoint null and the add accessor failing; callers need to
            // keep the container alive while they subscribe.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // These sixteen bytes build the interface identifier handed to FindConnectionPoint by
            // reference; it picks which outgoing interface of the container this provider attaches
            // to, and each of the three providers uses its own identifier.
            System.Guid g = new System.Guid(new byte[] {
                        77,
                        32,
                        0,
                        (byte)(192),
                        0,
                        0,
                        (byte)(255),
                        (byte)(72),
                        (byte)(145),
                        (byte)(151),
                        (byte)(87),
                        (byte)(183),
                        (byte)(85),
                        (byte)(72),
                        (byte)(73),
                        (byte)(186)});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pConnectionPoint);
            // The out value is stored as the provider's single connection point; every later
            // Advise and Unadvise in this class goes through it.
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pConnectionPoint));
            // The list is created only here, right after the connection point, so the two fields
            // are set together and reset together in the remove accessors.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes h by creating a new sink helper, advising it on the connection point and
        /// storing h in that helper's batch-progress field. Adding the same handler twice creates
        /// two helpers and two advisements, and it then takes two remove calls to drop both.
        /// </summary>
        public void add_OnBatchProgress(IBatchEvents_OnBatchProgressEventHandler h)
        {
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                // The lockTaken overload lets the finally block call Exit only when the lock was
                // really acquired, even if an exception interrupts Enter itself.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy lookup: the first subscription, or the first one after the last helper was
                // removed, performs the connection-point search.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // One helper per subscription; only the field for this event is set on it here, so
                // the other delegate fields of this helper stay null.
                helper = new IBatchEvents_SinkHelper();


                int cookie;
                // If Advise throws, nothing has been added to the list yet and the lock is still
                // released in finally, so the provider state is unchanged apart from a possible
                // Init.
                m_ConnectionPoint.Advise(helper, out cookie);
                
                // The cookie is kept on the helper because Unadvise in the remove accessor needs
                // exactly this value to detach the same sink.
                helper.m_dwCookie = cookie;
                
                helper.m_OnBatchProgressDelegate = h;
                
                // The helper enters the list only after Advise has succeeded, so every listed
                // helper has a valid cookie.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Runs on both normal exit and exception, releasing the monitor taken on this
                // provider instance.
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Finds the first helper whose batch-progress delegate equals h, removes it from the list
        /// and unadvises its cookie. Delegate equality compares target and method, so an equivalent
        /// delegate instance also matches. If no helper matches, or nothing was ever added, the
        /// call does nothing.
        /// </summary>
        public void remove_OnBatchProgress(IBatchEvents_OnBatchProgressEventHandler h)
        {
            int index;
            int count;
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The list is null before the first add and after teardown; in that state removal
                // is a no-op rather than an error.
                if ((m_aEventSinkHelpers != null))
                {
                    // count is read before any removal and is not updated by RemoveAt; it decides
                    // below whether the removed helper was the last one.
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IBatchEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers added for other events have a null field for this event, so
                            // the null check skips them; the search ignores their position and
                            // keeps scanning.
                            if (((helper.m_OnBatchProgressDelegate != null) 
                                        && ((helper.m_OnBatchProgressDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                // The helper is taken out of the list before Unadvise; if Unadvise
                                // throws, the helper is already gone from the list while its
                                // advisement may remain.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with an error handler and a batch-progress handler
                                // subscribed, count is 2, so removing one breaks here and the
                                // connection stays open for the other; when only one helper
                                // remains, count is 1 and the code falls through to the teardown.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Drops this runtime wrapper's reference to the connection point;
                                // setting the two fields to null afterwards makes the next add run
                                // Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                // Only the first matching helper is removed per call.
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same pattern as the batch-progress accessor, storing h in the page-progress field of a
        /// freshly advised helper.
        /// </summary>
        public void add_OnPageProgress(IBatchEvents_OnPageProgressEventHandler h)
        {
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    // Runs only when no connection point is held, which also rebuilds the helper
                    // list.
                    this.Init();
                }
                helper = new IBatchEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_OnPageProgressDelegate = h;
                
                // Added to the shared list, so it counts toward keeping the connection alive for
                // every event of this provider.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one page-progress subscription equal to h; the loop and teardown rules match the
        /// other remove accessors of this class.
        /// </summary>
        public void remove_OnPageProgress(IBatchEvents_OnPageProgressEventHandler h)
        {
            int index;
            int count;
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IBatchEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Only helpers whose page-progress field is set can match; the scan
                            // stops at the first match.
                            if (((helper.m_OnPageProgressDelegate != null) 
                                        && ((helper.m_OnPageProgressDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Because count covers helpers of all events, the connection point
                                // is released only when this removal empties the whole list.
                                if ((count > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes h for the page-rectangle-processed event using the same lazy Init, Advise and
        /// cookie steps as the other add accessors.
        /// </summary>
        public void add_OnPageRectProcessed(IBatchEvents_OnPageRectProcessedEventHandler h)
        {
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new IBatchEvents_SinkHelper();


                int cookie;
                // The container hands back a cookie unique to this advisement, so even identical
                // handlers get distinct cookies.
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_OnPageRectProcessedDelegate = h;
                
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first page-rectangle-processed subscription equal to h.
        /// </summary>
        public void remove_OnPageRectProcessed(IBatchEvents_OnPageRectProcessedEventHandler h)
        {
            int index;
            int count;
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IBatchEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnPageRectProcessedDelegate != null) 
                                        && ((helper.m_OnPageRectProcessedDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie saved at add time, detaching only this
                                // helper's sink from the connection point.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Reached only when count was 1, meaning the list is now empty.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes h for recognizer tips; as with every add accessor here, each call advises one
        /// new helper.
        /// </summary>
        public void add_OnRecognizerTip(IBatchEvents_OnRecognizerTipEventHandler h)
        {
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new IBatchEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_OnRecognizerTipDelegate = h;
                
                // The helper is stored so the remove accessor can later find it by its delegate
                // and recover the cookie.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first recognizer-tip subscription equal to h, tearing down the connection if
        /// it was the only helper left.
        /// </summary>
        public void remove_OnRecognizerTip(IBatchEvents_OnRecognizerTipEventHandler h)
        {
            int index;
            int count;
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IBatchEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnRecognizerTipDelegate != null) 
                                        && ((helper.m_OnRecognizerTipDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                // Called while the lock is still held, so no concurrent add can
                                // advise on the connection point during removal.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes h for the process-messages event with its own helper and cookie.
        /// </summary>
        public void add_OnProcessMessages(IBatchEvents_OnProcessMessagesEventHandler h)
        {
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new IBatchEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_OnProcessMessagesDelegate = h;
                
                // Like the other add accessors, this leaves m_aEventSinkHelpers non-null, since
                // Init ran if the connection point was missing.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first process-messages subscription equal to h.
        /// </summary>
        public void remove_OnProcessMessages(IBatchEvents_OnProcessMessagesEventHandler h)
        {
            int index;
            int count;
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IBatchEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnProcessMessagesDelegate != null) 
                                        && ((helper.m_OnProcessMessagesDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Releases the connection point only after its last helper was
                                // unadvised just above.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes h for the error event through a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_OnError(IBatchEvents_OnErrorEventHandler h)
        {
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new IBatchEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_OnErrorDelegate = h;
                
                // Adding under the lock keeps the list and the set of advised cookies consistent
                // with each other.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first error subscription equal to h; a handler never added for this event is
        /// ignored.
        /// </summary>
        public void remove_OnError(IBatchEvents_OnErrorEventHandler h)
        {
            int index;
            int count;
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IBatchEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnErrorDelegate != null) 
                                        && ((helper.m_OnErrorDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                // RemoveAt shifts later helpers down one index, which is harmless
                                // because the loop breaks right after.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes h for the warning event; the last of this provider's add accessors and
        /// identical in structure to the others.
        /// </summary>
        public void add_OnWarning(IBatchEvents_OnWarningEventHandler h)
        {
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new IBatchEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_OnWarningDelegate = h;
                
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first warning subscription equal to h, under the same lock and teardown
        /// rules.
        /// </summary>
        public void remove_OnWarning(IBatchEvents_OnWarningEventHandler h)
        {
            int index;
            int count;
            IBatchEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IBatchEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnWarningDelegate != null) 
                                        && ((helper.m_OnWarningDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                // After this release the provider holds no connection point until
                                // the next add calls Init.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Takes the event source object; the cast throws InvalidCastException when the object does
        /// not implement IConnectionPointContainer, so a provider cannot be built over a
        /// non-container.
        /// </summary>
        public IBatchEvents_EventProvider(System.Object container)
        {
            // The false argument creates a short weak reference, which stops tracking the object
            // once it becomes eligible for finalization.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Dispose only calls SuppressFinalize; it does not unadvise helpers or release the
        /// connection point, which happens only through the remove accessors.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Provides add and remove accessors for two scan manager events, new image and scan stopped,
    /// over one connection point with the same weak container reference, lazy lookup, per-handler
    /// helpers and shared teardown as the batch provider.
    /// </summary>
    internal sealed class DIScanManagerEvents_EventProvider : FCEngine.DIScanManagerEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Weak reference to the container given to the constructor; read only in Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Helpers for both events of this provider; its count decides when the connection point is
        /// released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for this provider's event interface; null until the first add and after
        /// the last remove.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lookup as the batch provider's Init, but with a different interface identifier; it
        /// throws if the weakly referenced container is gone.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // Interface identifier for this provider's outgoing interface; it differs from the
            // other two providers' identifiers only in its first byte.
            System.Guid g = new System.Guid(new byte[] {
                        102,
                        32,
                        0,
                        (byte)(192),
                        0,
                        0,
                        (byte)(255),
                        (byte)(72),
                        (byte)(145),
                        (byte)(151),
                        (byte)(87),
                        (byte)(183),
                        (byte)(85),
                        (byte)(72),
                        (byte)(73),
                        (byte)(186)});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes h for new-image notifications: lazy Init, a new helper, Advise, cookie saved,
        /// delegate stored, helper listed.
        /// </summary>
        public void add_NewImage(DIScanManagerEvents_NewImageEventHandler h)
        {
            DIScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new DIScanManagerEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_NewImageDelegate = h;
                
                // Listed only after Advise returned, so every listed helper holds a cookie that
                // Unadvise can use.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first new-image subscription equal to h and unadvises its cookie.
        /// </summary>
        public void remove_NewImage(DIScanManagerEvents_NewImageEventHandler h)
        {
            int index;
            int count;
            DIScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((DIScanManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_NewImageDelegate != null) 
                                        && ((helper.m_NewImageDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: one new-image and one scan-stopped handler give count
                                // 2, so removing the new-image handler breaks here and
                                // scan-stopped notifications keep their connection.
                                if ((count > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes h for the scan-stopped event; each call advises its own helper even for a
        /// handler already subscribed.
        /// </summary>
        public void add_ScanStopped(DIScanManagerEvents_ScanStoppedEventHandler h)
        {
            DIScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new DIScanManagerEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_ScanStoppedDelegate = h;
                
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first scan-stopped subscription equal to h; nothing happens if the list is
        /// null or no helper matches.
        /// </summary>
        public void remove_ScanStopped(DIScanManagerEvents_ScanStoppedEventHandler h)
        {
            int index;
            int count;
            DIScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((DIScanManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_ScanStoppedDelegate != null) 
                                        && ((helper.m_ScanStoppedDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Reached only when the removed helper was the list's only entry,
                                // so releasing the connection point leaves no advised sinks
                                // behind.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Casts the argument to IConnectionPointContainer and keeps it weakly; the connection
        /// point itself is not looked up until the first add.
        /// </summary>
        public DIScanManagerEvents_EventProvider(System.Object container)
        {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// As in the other providers, only finalization is suppressed; active advisements stay
        /// until their handlers are removed.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Same two scan manager events, new image and scan stopped, bound through a third event
    /// interface with its own identifier; its behaviour is otherwise identical to the previous
    /// provider, including shared teardown across both events.
    /// </summary>
    internal sealed class IScanManagerEvents_EventProvider : FCEngine.IScanManagerEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Weak reference to the container; dereferenced only when Init runs.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Helpers advised for either event of this provider; null when no connection point is
        /// held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for this provider's interface, looked up lazily and reset on the last
        /// removal.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for this interface and starts an empty helper list, under
        /// the caller's lock.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // Interface identifier handed to FindConnectionPoint; it selects this provider's
            // outgoing interface on the container.
            System.Guid g = new System.Guid(new byte[] {
                        103,
                        32,
                        0,
                        (byte)(192),
                        0,
                        0,
                        (byte)(255),
                        (byte)(72),
                        (byte)(145),
                        (byte)(151),
                        (byte)(87),
                        (byte)(183),
                        (byte)(85),
                        (byte)(72),
                        (byte)(73),
                        (byte)(186)});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes h for new-image notifications through a newly advised helper.
        /// </summary>
        public void add_NewImage(IScanManagerEvents_NewImageEventHandler h)
        {
            IScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new IScanManagerEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_NewImageDelegate = h;
                
                // Keeping the helper in the list is what lets removal find its cookie later.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first new-image subscription equal to h; equality follows delegate rules,
        /// not reference identity alone.
        /// </summary>
        public void remove_NewImage(IScanManagerEvents_NewImageEventHandler h)
        {
            int index;
            int count;
            IScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IScanManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_NewImageDelegate != null) 
                                        && ((helper.m_NewImageDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Releases the connection point when the only remaining helper was
                                // just removed.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes h for scan-stopped notifications; if Advise throws, the list is left
        /// unchanged.
        /// </summary>
        public void add_ScanStopped(IScanManagerEvents_ScanStoppedEventHandler h)
        {
            IScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                helper = new IScanManagerEvents_SinkHelper();


                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                
                helper.m_dwCookie = cookie;
                
                helper.m_ScanStoppedDelegate = h;
                
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first scan-stopped subscription equal to h and releases the connection when
        /// none remain.
        /// </summary>
        public void remove_ScanStopped(IScanManagerEvents_ScanStoppedEventHandler h)
        {
            int index;
            int count;
            IScanManagerEvents_SinkHelper helper;
            bool lockTaken = false;
            
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null))
                {
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            helper = ((IScanManagerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_ScanStoppedDelegate != null) 
                                        && ((helper.m_ScanStoppedDelegate.Equals(h) != false) 
                                        && true)))
                            {


                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                // The next add after this point runs Init again and needs the
                                // container to still be reachable through the weak reference.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Throws InvalidCastException when the argument is not a connection-point container; a
        /// null argument is stored as a weak reference to null and only fails later in Init.
        /// </summary>
        public IScanManagerEvents_EventProvider(System.Object container)
        {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Only suppresses finalization; it does not unadvise or release anything.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
