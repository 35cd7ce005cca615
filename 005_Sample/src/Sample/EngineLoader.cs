using System;
using System.Runtime.InteropServices;
using FCEngine;

namespace Sample
{
	// This class manages loading of FlexiCapture Engine and provides a convenient way to load and unload FlexiCapture Engine.
	// This class wraps up the FlexiCapture Engine COM class and returns to you an instance of the engine interface via Engine 
	// property.
	public class EngineLoader : IDisposable
	{
		/// <summary>
		/// With a full path, this flag lets Windows resolve the DLL's own dependencies from the
		/// DLL's folder.
		/// </summary>
		private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;

		/// <summary>
		/// These delegates must match the native stdcall exports exactly, or calls corrupt the
		/// stack.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.StdCall)]
		private delegate int GetEngineLoader (ref IEngineLoader engineLoader);

		[UnmanagedFunctionPointer (CallingConvention.StdCall)]
		private delegate int DeinitializeEngine ();

		[UnmanagedFunctionPointer (CallingConvention.StdCall)]
		private delegate int DllCanUnloadNow ();

		[DllImport ("kernel32.dll")]
		static extern IntPtr LoadLibraryEx (string dllToLoad, IntPtr reserved, uint flags);

		[DllImport ("kernel32.dll")]
		static extern IntPtr GetProcAddress (IntPtr hModule, string procedureName);

		[DllImport ("kernel32.dll")]
		static extern bool FreeLibrary (IntPtr hModule);

		#region Public methods

		// Constructs EngineLoader instance. And loads FlexiCapture Engine. You can throw any exceptions from here.
		public EngineLoader()
		{
			// All settings are read before LoadLibraryEx, so registry or decryption failures throw
			// while no handle exists.
			string dllPath = FceConfig.GetDllPath ();
			string customerProjectId = FceConfig.GetCustomerProjectId ();
			string licensePath = FceConfig.GetLicensePath ();
			string licensePassword = FceConfig.GetLicensePassword ();
			dllHandle = LoadLibraryEx (dllPath, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
			try {
				// If an error occurs while loading library, throw with meaningful message.
				if (dllHandle == IntPtr.Zero) {
					throw new Exception ("Can't load " + dllPath);
				}
				// Get pointers to native exported functions.
				IntPtr procAddrGetEngineLoader = GetProcAddress (dllHandle, "GetEngineLoader");
				if (procAddrGetEngineLoader == IntPtr.Zero) {
					throw new Exception ("Can't find GetEngineLoader function");
				}
				IntPtr procAddrDeinitializeEngine = GetProcAddress (dllHandle, "DeinitializeEngine");
				if (procAddrDeinitializeEngine == IntPtr.Zero) {
					throw new Exception ("Can't find DeinitializeEngine function");
				}
				IntPtr procAddrDllCanUnloadNow = GetProcAddress (dllHandle, "DllCanUnloadNow");
				if (procAddrDllCanUnloadNow == IntPtr.Zero) {
					throw new Exception ("Can't find DllCanUnloadNow function");
				}
				// Convert pointers to delegates.
				getEngineLoader = (GetEngineLoader)Marshal.GetDelegateForFunctionPointer (procAddrGetEngineLoader, typeof(GetEngineLoader));
				deinitializeEngine = (DeinitializeEngine)Marshal.GetDelegateForFunctionPointer (procAddrDeinitializeEngine, typeof(DeinitializeEngine));
				dllCanUnloadNow = (DllCanUnloadNow)Marshal.GetDelegateForFunctionPointer (procAddrDllCanUnloadNow, typeof(DllCanUnloadNow));

				// The native export fills engineLoader through the ref argument. A failing HRESULT
				// becomes an exception that the catch below handles.
				int hr = getEngineLoader (ref engineLoader);
				Marshal.ThrowExceptionForHR (hr);

				// Initialize customer ID, License file and password.
				engineLoader.CustomerProjectId = customerProjectId;
				engineLoader.LicensePath = licensePath;
				engineLoader.LicensePassword = licensePassword;
				// Initialize the FlexiCapture Engine.
				engine = engineLoader.GetEngine ();
			} catch (Exception) {
				// The loaded dll library must be freed if it was loaded.
				engine = null;
				// Every field is reset so a failed constructor leaves no references to unloaded
				// code.
				engineLoader = null;
				// Collecting twice around the finalizers releases COM wrappers still pointing into
				// the DLL before it is unloaded.
				GC.Collect ();
				GC.WaitForPendingFinalizers ();
				GC.Collect ();
				FreeLibrary (dllHandle);
				dllHandle = IntPtr.Zero;
				getEngineLoader = null;
				deinitializeEngine = null;
				dllCanUnloadNow = null;
				throw;
			}
		}

		// Deinitializes the FlexiCapture Engine. You can throw any exceptions here.
		public void Dispose ()
		{
			// engine is null after a failed load or an earlier Dispose, so repeated calls do
			// nothing.
			if (engine == null) {
				return;
			}
			// Managed references are dropped before DeinitializeEngine so the collection below can
			// release them.
			engine = null;
			engineLoader = null;
			int hr = deinitializeEngine ();
			GC.Collect ();
			GC.WaitForPendingFinalizers ();
			GC.Collect ();
			hr = dllCanUnloadNow ();
			// The library is freed only when DllCanUnloadNow returns S_OK (0). Otherwise the
			// handle is dropped and the DLL stays loaded.
			if (hr == 0) {
				FreeLibrary (dllHandle);
			}
			dllHandle = IntPtr.Zero;
			getEngineLoader = null;
			deinitializeEngine = null;
			dllCanUnloadNow = null;
			// This throws only for negative HRESULTs, and only after all state is cleared. An
			// S_FALSE (1) result does not throw.
			Marshal.ThrowExceptionForHR (hr);

		}

		/// <summary>
		/// Gets instance of initialized FlexiCapture Engine.
		/// </summary>
		public IEngine Engine {
			// Null after Dispose.
			get { return engine; }
		}

		#endregion

		#region Private properties

		private IEngineLoader engineLoader = null;
		private IEngine engine = null;
		private GetEngineLoader getEngineLoader = null;
		private DeinitializeEngine deinitializeEngine = null;
		private DllCanUnloadNow dllCanUnloadNow = null;
		private IntPtr dllHandle = IntPtr.Zero;

		#endregion
	}
}
