using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Sample {
	/// <summary>
	/// Initializes FlexiCapture Engine.
	/// Creates the engine object and provides access to its interface.
	/// Releases a created object after being processed by Dispose method.
	/// </summary>
	public class EngineLoader : IDisposable {

		// FlexiCapture Engine interface.
		private FCEngine.IEngine engine;

		// FlexiCapture Engine loader interface.
		private FCEngine.IEngineLoader engineLoader = null;

		/// <summary>
		/// FlexiCapture Engine interface.
		/// </summary>
		public FCEngine.IEngine Engine { get { return engine; } }

		// Flag for LoadLibraryEx: searches dependencies in the folder of the loaded library.
		private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;

		// The engine's exports are the methods of the stand-in's FCEngine.EngineDll (see README):
		// FCEngine.dll is looked for, not loaded, so a found library has a handle of 1.
		static IntPtr LoadLibraryEx(string dllToLoad, IntPtr reserved, uint flags) {
			return File.Exists(dllToLoad) ? new IntPtr(1) : IntPtr.Zero;
		}

		// Nothing was loaded, so nothing is freed.
		static bool FreeLibrary(IntPtr hModule) {
			return true;
		}

		/// Represents a method used to create the IEngineLoader interface.
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate Int32 GetEngineLoader(ref FCEngine.IEngineLoader engineLoader);

		/// Represents a method used to unload the FlexiCapture Engine library which is loaded in the address space of the application.
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate Int32 DeinitializeEngine();

		/// Represents a method used to discover if the FlexiCapture Engine can be unloaded.
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate Int32 DllCanUnloadNow();


		/// A pointer to the DLL.
		private IntPtr dllHandle = IntPtr.Zero;

		/// Represents a method used to create the IEngineLoader interface.
		private GetEngineLoader getEngineLoader;

		/// Represents a method used to unload the FlexiCapture Engine library which is loaded in the address space of the application.
		private DeinitializeEngine deinitializeEngine;

		/// Represents a method used to discover if the FlexiCapture Engine can be unloaded.
		private DllCanUnloadNow dllCanUnloadNow;


		///<summary>
		///Initializes the FlexiCapture Engine, creates the FCEngine.Engine object
		///and provides access to its interface.
		/// </summary>
		public EngineLoader() {
			// Gets path to the FlexiCapture Engine library and a customer ID.
			string fceDllPath             = FceConfig.GetDllPath();
			string customerProjectId      = FceConfig.GetCustomerProjectId();
			string licensePath            = FceConfig.GetLicensePath();
			string licensePassword        = FceConfig.GetLicensePassword();

			// LoadLibraryEx with LOAD_WITH_ALTERED_SEARCH_PATH resolves the engine's own dependent
			// DLLs from the folder of fceDllPath rather than from the application folder.
			dllHandle = LoadLibraryEx(fceDllPath, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
			try {
				// Gets the IntPtr instances for the FlexiCapture Engine functions.
				if (dllHandle == IntPtr.Zero) {
					throw new Exception("Can't load " + fceDllPath);
				}

				// Gets the GetEngineLoader, DeinitializeEngine and DllCanUnloadNow functions.
				getEngineLoader = FCEngine.EngineDll.GetEngineLoader;
				deinitializeEngine = FCEngine.EngineDll.DeinitializeEngine;
				dllCanUnloadNow = FCEngine.EngineDll.DllCanUnloadNow;


				// Gets access to the IEngineLoader interface implementation.
				Int32 result = (Int32)getEngineLoader(ref engineLoader);

				// A nonzero HRESULT from GetEngineLoader means engineLoader was not filled in, so
				// nothing after this may touch it.
				if (result != 0) {
					// Generates an exception with the HRESULT error code.
					Marshal.ThrowExceptionForHR(result);
				}

				// Initializes engine.
				
				// Set the value from the registration (by analogy with the C++ sample).
				engineLoader.CustomerProjectId = customerProjectId;

				// Licence path and password for redistributed package licences.
				engineLoader.LicensePath = licensePath;
				// These three properties must be set before GetEngine, because the first GetEngine
				// call initializes the engine with them.
				engineLoader.LicensePassword = licensePassword;

				// Gets access to the IEngine interface implementation.
				// The first call of this method initializes the engine.
				engine = engineLoader.GetEngine();


			} catch (Exception) {
				// Clean up in an exception case.
				engine = null;
				engineLoader = null;

				// The engine is a COM server; collecting twice around WaitForPendingFinalizers
				// releases the runtime callable wrappers left by a half-finished initialization
				// before the DLL is unloaded beneath them.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();

				// Frees the engine DLL.
				FreeLibrary(dllHandle);

				// Resetting the handle and delegates leaves the object in the same state as one
				// that never loaded, so no stale function pointer into a freed module survives.
				dllHandle = IntPtr.Zero;
				getEngineLoader = null;
				deinitializeEngine = null;
				dllCanUnloadNow = null;

				// Rethrow an exception;
				throw;
			}


		}



		/// <summary>
		/// Implements the IDisposable.Dispose method to release the reference
		/// of the interface in the IEngine object that allows the engine to
		/// be deinitialized.
		/// </summary>
		public void Dispose() {
			// Releases the reference to IEngine object.
			if (engine == null)
				return;

			// Releases the references to the engine objects.
			engine = null;
			// Managed references are dropped before DeinitializeEngine so that the collection
			// which follows can release the COM wrappers the engine still counts.
			engineLoader = null;

			// Deinitializes the engine.
			Int32 result = deinitializeEngine();

			// Attempts to clean up the managed memory several times after releasing the unmanaged resources.
			GC.Collect();
			// Finalizers of released wrappers run here; the second Collect reclaims what they
			// freed, so DllCanUnloadNow sees the final reference count.
			GC.WaitForPendingFinalizers();
			GC.Collect();

			// Discovers if the FlexiCapture Engine can be unloaded.
			result = dllCanUnloadNow();

			// If the FlexiCapture Engine can be unloaded, the library is freed.
			if (0 == result) {
				// The DLL is freed only when DllCanUnloadNow returns 0; any other value keeps the
				// module loaded and is rethrown below as an HRESULT.
				FreeLibrary(dllHandle);
			}

			// State is cleared even when the library stays loaded, so a second Dispose returns
			// early instead of calling through freed delegates.
			dllHandle = IntPtr.Zero;
			getEngineLoader = null;
			deinitializeEngine = null;
			dllCanUnloadNow = null;

			// Generates an exception with the HRESULT error code.
			if (0 != result) {
				// The only value that reaches here is the DllCanUnloadNow result, because the
				// DeinitializeEngine result is overwritten above.
				Marshal.ThrowExceptionForHR(result);
			}
		}
	}
}
