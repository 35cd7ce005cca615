/*
 * Keeps a fixed set of out-of-process recognition engines, each with one configured processor, and
 * lends them to callers one at a time. A semaphore counts lendable processors. It starts at zero,
 * and a background thread releases it once per slot as each engine loads, whether or not loading
 * succeeded. Callers take a processor with GetProcessor and must hand it back with
 * ReleaseProcessor or ReleaseAndRecycleProcessor. Recycling, or passing the usage limit, rebuilds
 * the slot on a new thread before its permit comes back, and load failures are kept per slot and
 * rethrown to later callers.
 */
using System;
using System.Diagnostics;
using System.Threading;
using FCEngine;

namespace FCEngine
{
    public abstract class FlexiCaptureProcessorsPool
    {
        /// <summary>
        /// Returns before any processor exists; waitTimeoutMs bounds how long GetProcessor waits
        /// for a free one.
        /// </summary>
        public FlexiCaptureProcessorsPool(
            int processorsCount,
            string fceCustomerProjectId,
            string appDataPath,
            int waitTimeoutMs)
        {
            customerProjectId = fceCustomerProjectId;
            appData = appDataPath;
            waitTimeOut = waitTimeoutMs;
            processorsCache = new InitializedProcessorHolder[processorsCount];
            semaphore = new Semaphore(0, processorsCount);
            // FailFast defaults to true; subclasses may change it through the protected setter.
            FailFast = true;
            Thread t = new Thread(initializeProcessors);
            t.Start();
        }

        public IFlexiCaptureProcessor GetProcessor()
        {
            IEngine engine;
            return getProcessor(out engine);
        }

        public IFlexiCaptureProcessor GetProcessor(out IEngine engine)
        {
            return getProcessor(out engine);
        }

        public void ReleaseProcessor(IFlexiCaptureProcessor processor)
        {
            releaseProcessor(processor, false);
        }

        public void ReleaseAndRecycleProcessor(IFlexiCaptureProcessor processor)
        {
            releaseProcessor(processor, true);
        }

        /// <summary>
        /// True once the loading thread has tried every slot, including failed ones.
        /// </summary>
        public bool IsFullyInitialized()
        {
            return isInitialized;
        }

        /// <summary>
        /// Zero, the default, means processors are never recycled for usage.
        /// </summary>
        protected void AutoRecycleWhenUsageCountExceeds(int usageCount)
        {
            usageCountLimit = usageCount;
        }

        protected bool FailFast
        {
            get;
            set;
        }

        public void Dispose()
        {
            if (processorsCache != null)
            {
                for (int i = 0; i < processorsCache.Length; ++i)
                {
                    // Waits up to the timeout per slot, then unloads whichever holders can be
                    // locked.
                    semaphore.WaitOne(waitTimeOut, false);

                    for (int j = 0; j < processorsCache.Length; ++j)
                    {
                        if (processorsCache[j] != null)
                        {
                            IFlexiCaptureProcessor processor = processorsCache[j].Lock();
                            if (processor != null)
                            {
                                processor = null;
                                processorsCache[j].Unload();
                                processorsCache[j] = null;
                            }
                        }
                    }
                }

                processorsCache = null;
                GC.SuppressFinalize(this);
            }
        }

        ~FlexiCaptureProcessorsPool()
        {
            Dispose();
        }

        protected abstract void DoConfigureProcessor(IFlexiCaptureProcessor processor, IEngine engine);

        /// <summary>
        /// Owns one out-of-process engine loader, its engine and one processor, plus a busy flag
        /// and a count of how often the processor was lent.
        /// </summary>
        private class InitializedProcessorHolder
        {
            public InitializedProcessorHolder(
                FlexiCaptureProcessorsPool parent,
                string fceCustomerProjectId,
                string appDataPath)
            {
                try
                {
                    engineLoader = new OutprocLoaderClass();
                }
                catch (Exception e)
                {
                    // Wraps the access-denied error with a hint about DCOM launch permission,
                    // keeping the original message.
                    if (e.Message.Contains("80070005")) // E_ACCESSDENIED
                    {
                        throw new Exception(
                            @"Launch permission for the work-process COM-object is not granted.
                            Use DCOMCNFG to change security settings for the object. (" + e.Message + ")");
                    }
                    throw;
                }

                IWorkProcessControl workProcessCtrl = (IWorkProcessControl)engineLoader;
                workProcessCtrl.SetParentProcessId(Process.GetCurrentProcess().Id);

                // Order is: load the engine, create the processor, let the subclass configure it,
                // then PrepareProcessing. A throw at any step propagates to the code creating the
                // holder.
                engine = engineLoader.Load(fceCustomerProjectId, appDataPath);
                processor = engine.CreateFlexiCaptureProcessor();
                parent.DoConfigureProcessor(processor, engine);
                processor.PrepareProcessing();
            }

            public void Unload()
            {
                processor = null;
                engine = null;
                if (engineLoader != null)
                {
                    engineLoader.Unload();
                    engineLoader = null;
                }
            }

            public bool OwnsProcessor(IFlexiCaptureProcessor _processor)
            {
                return (processor == _processor);
            }

            public IFlexiCaptureProcessor Lock()
            {
                // Locking on the processor makes the test-and-set of isFree atomic between threads
                // lending from the same slot.
                lock (processor)
                {
                    if (isFree)
                    {
                        isFree = false;
                        // Counted on each lend, so the usage limit is compared with the number of
                        // lends including the current one.
                        ++usageCounter;
                        return processor;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            public void Release()
            {
                isFree = true;
            }

            public int GetUsageCount()
            {
                return usageCounter;
            }

            public IEngine GetEngine()
            {
                return engine;
            }

            private IEngineLoader engineLoader;
            private IEngine engine;
            private IFlexiCaptureProcessor processor;
            private int usageCounter;
            private bool isFree = true;
        }

        private void initializeProcessors()
        {
            for (int i = 0; i < processorsCache.Length; ++i)
            {
                try
                {
                    processorsCache[i] = new InitializedProcessorHolder(
                        this, customerProjectId, appData);
                }
                catch (Exception e)
                {
                    saveError(i, e);
                }
                // Released even after a failure, so a waiting caller wakes up and can report the
                // saved error instead of timing out.
                semaphore.Release();
            }
            isInitialized = true;
        }

        private IFlexiCaptureProcessor getProcessor(out IEngine engine)
        {
            if (semaphore.WaitOne(waitTimeOut, false))
            {
                try
                {
                    // With FailFast, a saved error is rethrown while its slot is still empty, even
                    // if other slots are healthy.
                    if (FailFast && errors != null)
                    {
                        throwError();
                    }

                    // The first holder that Lock accepts is lent.
                    for (int i = 0; i < processorsCache.Length; ++i)
                    {
                        if (processorsCache[i] != null)
                        {
                            IFlexiCaptureProcessor processor = processorsCache[i].Lock();
                            if (processor != null)
                            {
                                try
                                {
                                    // A reset failure frees the holder again before rethrowing,
                                    // and the outer catch returns the permit.
                                    processor.ResetProcessing();
                                }
                                catch (Exception)
                                {
                                    processorsCache[i].Release();
                                    throw;
                                }
                                engine = processorsCache[i].GetEngine();
                                return processor;
                            }
                        }
                    }

                    throwError();
                }
                catch (Exception)
                {
                    // Returns the permit on any failure, since no processor was lent.
                    semaphore.Release();
                    throw;
                }
            }

            // Reached, for example, when the wait times out; the caller then gets null and a null
            // engine.
            Trace.Assert(false);
            engine = null;
            return null;
        }

        private void releaseProcessor(IFlexiCaptureProcessor processor, bool recycle)
        {
            for (int i = 0; i < processorsCache.Length; ++i)
            {
                if (processorsCache[i] != null && processorsCache[i].OwnsProcessor(processor))
                {
                    // With a limit of 500, a holder lent for the 500th time has a count of 500 and
                    // is recycled on return instead of freed.
                    if (!recycle
                        && (usageCountLimit == 0 || processorsCache[i].GetUsageCount() < usageCountLimit))
                    {
                        processorsCache[i].Release();
                        semaphore.Release();
                    }
                    else
                    {
                        // The holder stays marked busy, and the permit is withheld until the
                        // replacement thread finishes.
                        Thread t = new Thread(recycleAndReleaseProcessor);
                        t.Start(i);
                    }
                    return;
                }
            }

            Trace.Assert(false);
        }

        /// <summary>
        /// Runs on its own thread. A failed reload empties the slot and records the error, and the
        /// permit is returned either way so waiting callers are not left blocked.
        /// </summary>
        private void recycleAndReleaseProcessor(object processorIndex)
        {
            int index = (int)processorIndex;
            try
            {
                processorsCache[index].Unload();
                processorsCache[index] = new InitializedProcessorHolder(
                    this, customerProjectId, appData);
            }
            catch (Exception e)
            {
                processorsCache[index] = null;
                saveError(index, e);
            }
            semaphore.Release();
            GC.Collect(); // Otherwise, FC may fail to dispose previous engine object.
        }

        /// <summary>
        /// The errors array is allocated on the first failure, with one entry per slot.
        /// </summary>
        private void saveError(int index, Exception e)
        {
            if (errors == null)
            {
                errors = new Exception[processorsCache.Length];
            }
            errors[index] = e;
        }

        /// <summary>
        /// Throws the saved error of the first empty slot; if no slot is empty, it returns without
        /// throwing.
        /// </summary>
        private void throwError()
        {
            Trace.Assert(errors != null);
            for (int i = 0; i < processorsCache.Length; ++i)
            {
                if (processorsCache[i] == null)
                {
                    Trace.Assert(errors[i] != null);
                    throw errors[i];
                }
            }
        }

        private string customerProjectId;
        private string appData;
        private int waitTimeOut;
        private int usageCountLimit;
        private InitializedProcessorHolder[] processorsCache;
        private Semaphore semaphore;
        private Exception[] errors;
        private bool isInitialized;
    }
}
