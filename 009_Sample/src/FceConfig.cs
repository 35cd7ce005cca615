using System;
using System.IO;
using Microsoft.Win32;

/// <summary>
/// This class is used to get paths of module folders.
/// Values are taken from the registry.
/// </summary>
class FceConfig
{
	/// <summary>
	/// Every value comes from one HKLM key; a missing key or value throws, so callers never receive
	/// null.
	/// </summary>
	static String GetValueString(String valueName) 
	{
		// Checks if the registry key exists.
		RegistryKey key = null;

		  // Opens the registry key.
		key = Registry.LocalMachine.OpenSubKey("Software\\TORLATIX\\SDK\\12\\FlexiCapture Engine\\Samples\\");
		if (key == null) 
		{
			throw new Exception("Error in registry.");
		}

		// Gets the value from the registry.
		object keyValue = key.GetValue(valueName);

		// Checks if the registry value is set.
		if (keyValue == null) 
		{
			throw new Exception("Error in registry.");
		}

		return keyValue.ToString();
	}

	// Sets up the working directory.
	static FceConfig()
	{		
		// Sets a current directory to the default engine directory.
		Directory.SetCurrentDirectory(GetValueString("DllFolder"));
	}

	// Gets the path to the FlexiCapture Engine library.
	public static String GetDllPath()
	{		
		// DllFolder is also set as the current directory by the static constructor, which runs
		// before this first call.
		return Path.Combine(GetValueString("DllFolder"), DllPath);
	}

	// Gets a customer id.
	public static String GetCustomerProjectId()
	{	
		return GetValueString("License");
	}

	// Gets a path from the registry.
	public static String GetLicensePath()
	{
		String licensePath = GetValueString("LicensePath");

		// An empty registry value is returned as is; only non-empty values are treated as hex
		// ciphertext keyed by the License value.
		if (licensePath.Length != 0) {
			String userKey = GetCustomerProjectId();
			CryptoProvider provider = new CryptoProvider(userKey);
			String outerText = provider.Decrypt(licensePath);
			licensePath = outerText;
		}
		return licensePath;
	}

	// Gets a password from the registry.
	public static String GetLicensePassword()
	{
		String licensePassword = GetValueString("LicensePwd");

		if (licensePassword.Length != 0) {
			String userKey = GetCustomerProjectId();
			CryptoProvider provider = new CryptoProvider(userKey);
			String outerText = provider.Decrypt(licensePassword);
			licensePassword = outerText;
		}
		return licensePassword;
	}

	// Gets the path to Samples directory.
	public static String GetSamplesFolder()
	{
		return GetValueString("SamplesFolder");
	}

	// Path to the engine module.
	public const String DllPath = "FCEngine.dll";
}
