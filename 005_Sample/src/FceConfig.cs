/*
 * Reads the sample's settings as string values under one registry key in the local machine hive,
 * and decrypts the stored license path and password with a CryptoProvider keyed by the customer
 * project ID. The static constructor switches the process's current directory to the DLL folder
 * before the first static method runs.
 */
using System;
using System.IO;
using Microsoft.Win32;

class FceConfig
{
	public const String DllPath = "FCEngine.dll";

	/// <summary>
	/// Throws when either the key or the named value is missing; a value of any registry type is
	/// returned through ToString.
	/// </summary>
	private static String GetValueString (String valueName)
	{
		RegistryKey samplesKey = Registry.LocalMachine.OpenSubKey (@"Software\TORLATIX\SDK\12\FlexiCapture Engine\Samples\");
		if (samplesKey == null) {
			throw new Exception ("Error in registry.");
		}
		object result = samplesKey.GetValue (valueName);
		if (result == null) {
			throw new Exception ("Error in registry.");
		}
		return result.ToString ();
	}

	static FceConfig ()
	{
		Directory.SetCurrentDirectory (FceConfig.GetValueString ("DllFolder"));
	}

    public static string GetDllPath ()
		{
			return Path.Combine (FceConfig.GetValueString ("DllFolder"), FceConfig.DllPath);
		}
	
		public static string GetCustomerProjectId ()
		{
			return FceConfig.GetValueString ("License");
		}
	
		public static string GetLicensePath ()
		{
			string result = FceConfig.GetValueString ("LicensePath");
			// An empty stored value is returned unchanged and is not decrypted.
			if (result.Length > 0) {
				string customerProjectId = FceConfig.GetCustomerProjectId ();
				CryptoProvider crypto = new CryptoProvider(customerProjectId);
				string res = crypto.Decrypt(result);
				result = res; 
			}
			return result;
		}

		public static string GetLicensePassword ()
		{
			string result = FceConfig.GetValueString ("LicensePwd");
			if (result.Length > 0) {
				string customerProjectId = FceConfig.GetCustomerProjectId ();
				CryptoProvider crypto = new CryptoProvider(customerProjectId);
				string res = crypto.Decrypt(result);
				result = res; 
			}
			return result;
		}

		public static string GetSamplesFolder ()
	{
		return FceConfig.GetValueString ("SamplesFolder");
	}
}
