/*
 * Supplies engine settings read from one fixed registry key under the local machine hive,
 * decrypting the stored license path and password with CryptoProvider keyed by the stored
 * "License" value. A static constructor sets the process working directory to the DllFolder value
 * before any member is first used.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;

public class FceConfig
{
    public const string DllPath = "FCEngine.dll";

    private static string GetValueString(string valueName)
    {
        // Each getter reopens this key, and a missing key or value throws a plain Exception.
        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\TORLATIX\SDK\12\FlexiCapture Engine\Samples\");
        if (key == null)
        {
            throw new Exception("Error in registry.");
        }
        Object valueObject = key.GetValue(valueName);
        if (valueObject == null)
            throw new Exception("Error in registry.");
        return valueObject.ToString();
    }

    static FceConfig()
    {
        Directory.SetCurrentDirectory(GetValueString("DllFolder"));
    }

    public static String GetDllPath()
    {
        String res = Path.Combine(GetValueString("DllFolder"), DllPath);
        return res;
    }

    public static String GetCustomerProjectId()
    {
        String res = GetValueString("License");
        return res;
    }

    public static String GetLicensePath()
    {
        String res = GetValueString("LicensePath");
        // An empty stored value is returned as is; any other must be uppercase hex ciphertext made
        // under the same "License" passphrase.
        if (res.Length != 0)
        {
            string customerProjectId = GetCustomerProjectId();
            CryptoProvider provider = new CryptoProvider(customerProjectId);
            string decryptLicensePath = provider.Decrypt(res);
            res = decryptLicensePath;
        }
        return res;
    }

    public static String GetLicensePassword()
    {
        String res = GetValueString("LicensePwd");
        // Follows the same empty-or-ciphertext rule as the license path.
        if (res.Length != 0)
        {
            string customerProjectId = GetCustomerProjectId();
            CryptoProvider provider = new CryptoProvider(customerProjectId);
            string decryptLicensePassword = provider.Decrypt(res);
            res = decryptLicensePassword;
        }
        return res;
    }

    public static String GetSamplesFolder()
    {
        String res = GetValueString("SamplesFolder");
        return res;
    }
}
