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

        /// <summary>
        /// The folder of the tests' assembly, and the repository's root above it.
        /// </summary>
        public static readonly string TestsFolder = Path.GetDirectoryName(typeof(SamplesEnvironment).Assembly.Location);
        public static readonly string Root = Path.GetFullPath(Path.Combine(TestsFolder, "../../../.."));

        public static void WriteDefaults()
        {
            SetValue("DllFolder", TestsFolder);
            SetValue("License", "");
            SetValue("LicensePath", "");
            SetValue("LicensePwd", "");
            SetValue("SamplesFolder", Path.GetTempPath());
        }

        /// <summary>
        /// A fresh copy of stubs/Samples, made the SamplesFolder; the programs write into it.
        /// </summary>
        public static string FreshSamples()
        {
            WriteDefaults();
            string source = Path.Combine(Root, "stubs/Samples");
            string samples = Path.Combine(Path.GetTempPath(), "samples-test-" + Guid.NewGuid().ToString("N"));
            copy(source, samples);
            SetValue("SamplesFolder", samples);
            return samples;
        }

        /// <summary>
        /// A new batch of the given sample invoices (Invoices_N.tif) in the sample project of the
        /// samples folder, open, and recognized when asked.
        /// </summary>
        public static FCEngine.IBatch InvoiceBatch(FCEngine.IEngine engine, string samples, bool recognize, params int[] invoices)
        {
            FCEngine.IBatch batch = engine.OpenProject(Path.Combine(samples, "SampleProject", "Invoices_eng.fcproj")).Batches.AddNew("");
            batch.Open();
            foreach (int invoice in invoices)
                batch.AddImage(Path.Combine(samples, "SampleImages", "Invoices_" + invoice + ".tif"));
            if (recognize)
                batch.Recognize(null, FCEngine.RecognitionModeEnum.REM_Recognition, null);
            return batch;
        }

        private static void copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(from))
                copy(folder, Path.Combine(to, Path.GetFileName(folder)));
        }
    }
}
