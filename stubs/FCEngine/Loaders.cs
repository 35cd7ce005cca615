// The engine's stand-in (see README): the loaders that create an engine, in this process.
using System;

namespace FCEngine
{
    public class InprocLoaderClass : IEngineLoader
    {
        private Engine engine;

        public string CustomerProjectId { get; set; }

        public string LicensePath { get; set; }

        public string LicensePassword { get; set; }

        public IEngine GetEngine()
        {
            if (engine == null)
            {
                engine = new Engine();
            }
            return engine;
        }

        public IEngine Load(string CustomerProjectId, string DataFolder)
        {
            this.CustomerProjectId = CustomerProjectId;
            return GetEngine();
        }

        public void Unload()
        {
            engine = null;
        }
    }

    /// <summary>
    /// The real loader starts the engine in a work process; the stand-in keeps it in this one.
    /// </summary>
    public class OutprocLoaderClass : InprocLoaderClass, IWorkProcessControl
    {
        /// <summary>
        /// The engine runs in this process, so it ends with its parent anyway.
        /// </summary>
        public void SetParentProcessId(int ID)
        {
        }

        public void SetPriorityClass(int DwPriorityClass) { throw new NotImplementedException(); }
        public int GetWorkProcessId() { throw new NotImplementedException(); }
    }
}
