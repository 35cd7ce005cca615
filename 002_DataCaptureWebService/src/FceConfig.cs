/*
 * Reads engine settings from a fixed registry key under HKEY_LOCAL_MACHINE: the DLL folder, the
 * licence string used as the project id, and the samples folder.
 */
using System;
using System.IO;
using Microsoft.Win32;

class FceConfig
{
    // ATTENTION! For compiling you have to add the reference to FCEngine.dll
    public const string DllPath = "FCEngine.dll";

    /// <summary>
    /// On first use of the class, the process's current directory is switched to the engine DLL
    /// folder, which affects relative paths across the whole process.
    /// </summary>
    static FceConfig()
    {
        Directory.SetCurrentDirectory(GetDllFolder());
    }

    public static string GetDllPath()
    {
        return Path.Combine(GetDllFolder(), DllPath);
    }
    
    private static string GetDllFolder()
    {
        return GetValueString("DllFolder");
    }

    public static string GetCustomerProjectId()
    {
        return GetValueString("Licence");
    }

    public static string GetSamplesFolder()
    {
        return GetValueString("SamplesFolder");
    }

    private static string GetValueString(string valueName)
    {
        // A missing key and a missing value raise the same generic exception.
        RegistryKey subKey = Registry.LocalMachine.OpenSubKey(@"Software\TORLATIX\SDK\12\FlexiCapture Engine\Samples\");
        if (subKey == null)
        {
            throw new Exception("Error in registry.");
        }

        object value = subKey.GetValue(valueName);
        if (value == null)
        {
            throw new Exception("Error in registry.");
        }

        return value.ToString();
    }
}
