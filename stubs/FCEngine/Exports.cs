// The engine's stand-in (see README): the functions FCEngine.dll exports, for the callers that
// load the engine through them.
namespace FCEngine
{
    public static class EngineDll
    {
        /// <summary>
        /// Hands out a new in-process loader; 0 is S_OK.
        /// </summary>
        public static int GetEngineLoader(ref IEngineLoader engineLoader)
        {
            engineLoader = new InprocLoaderClass();
            return 0;
        }

        /// <summary>
        /// Nothing stays loaded between calls: the engines go with their loaders.
        /// </summary>
        public static int DeinitializeEngine()
        {
            return 0;
        }

        /// <summary>
        /// S_OK: the library may be unloaded at any time.
        /// </summary>
        public static int DllCanUnloadNow()
        {
            return 0;
        }
    }
}
