using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The settings ./run.sh gives a program, written through Mono's file-backed registry
    /// (MONO_REGISTRY_PATH, set by test.sh): DllFolder is the test's output folder, the licence
    /// values are empty.
    /// </summary>
    static class SamplesEnvironment
    {
        // Mono keeps one cache per spelling of a key's path: write through each spelling the code reads.
        static readonly string[] keyPaths =
        {
            @"Software\TORLATIX\SDK\12\FlexiCapture Engine\Samples\",
            "Software\\\\TORLATIX\\\\SDK\\\\12\\\\FlexiCapture Engine\\\\Samples"
        };

        public static void SetValue(string name, string value)
        {
            foreach (string keyPath in keyPaths)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyPath))
                {
                    if (value == null)
                        key.DeleteValue(name, false);
                    else
                        key.SetValue(name, value);
                }
            }
        }

        public static void WriteDefaults()
        {
            SetValue("DllFolder", AppDomain.CurrentDomain.BaseDirectory);
            SetValue("License", "");
            SetValue("LicensePath", "");
            SetValue("LicensePwd", "");
            SetValue("SamplesFolder", Path.GetTempPath());
        }
    }
}
