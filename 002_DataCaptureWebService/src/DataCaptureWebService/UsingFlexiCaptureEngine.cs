/*
 * Runs ISBN recognition on one saved image and returns the raw field texts plus the chosen ISBN.
 * The normal path borrows a processor from a static pool of out-of-process engines, then returns
 * or recycles it afterwards. InitializeProcessorsPool must create that pool first. A second path
 * loads the engine in-process through FCEngine.dll entry points on each call, and both paths share
 * processImageFile, which reads the recognized fields and passes them to ISBNTools.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

using FCEngine; // Path "..\lib\net" should be added (via Project Properties -> References -> AddReference) to the path for resolving dependencies

namespace DataCaptureWebService {
    public class UsingFlexiCaptureEngine {
        /// <summary>
        /// Pool processors are fetched with a 30000 ms wait and replaced after 500 uses.
        /// </summary>
        private class ISBNProcessorsPool : FlexiCaptureProcessorsPool {
            public ISBNProcessorsPool(int count)
                : base(count, FceConfig.GetCustomerProjectId(), AppDomain.CurrentDomain.GetData("DataDirectory") as string, 30000) {
                AutoRecycleWhenUsageCountExceeds(500);
            }

            /// <summary>
            /// Called by the pool once per new processor, after its engine loads and before
            /// PrepareProcessing. It loads the ISBN document definition from the samples folder and
            /// sets image loading options.
            /// </summary>
            protected override void DoConfigureProcessor(IFlexiCaptureProcessor processor, IEngine engine) {
                engine.MessagesLanguage = MessagesLanguageEnum.MSGL_En;
                processor.AddDocumentDefinitionFile(FceConfig.GetSamplesFolder() + @"\SampleMisc\ISBN.fcdot");

                IImageLoadingParams loadingParams = engine.CreateImageLoadingParams();
                loadingParams.CorrectSkewByBlackSquares = false;
                loadingParams.CorrectSkewByText = true;
                loadingParams.CorrectSkewByBlackSeparators = true; // FCE 3.1 supports that and seems to work fine without negative effects - the results are more steady
                loadingParams.DiscardImageColor = false; // No colors => grayscale with A = 3
                loadingParams.AutocorrectResolution = true;
                processor.SetImageLoadingParams(loadingParams);
            }
        }

        [DllImport("FCEngine.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern Int32 InitializeEngine([MarshalAs(UnmanagedType.LPWStr)] string projectId, [MarshalAs(UnmanagedType.IUnknown)] out IEngine engine);

        [DllImport("FCEngine.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern Int32 DeinitializeEngine();

        private static ISBNProcessorsPool isbnProcessorsPool = null;

        public static ISBNProcessingResult ProcessImageFile(string localPath) {
            // Blocks up to 30000 ms for a free processor; a saved pool load error can also surface
            // as an exception here.
            IFlexiCaptureProcessor processor = isbnProcessorsPool.GetProcessor();
            try {
                DateTime started = DateTime.Now;
                ISBNProcessingResult result = processImageFile(processor, localPath);
                result.ProcessingTime = DateTime.Now - started;
                return result;
            } catch (System.Runtime.InteropServices.COMException) {
                isbnProcessorsPool.ReleaseAndRecycleProcessor(processor);
                processor = null;
                throw;
            } finally {
                if (processor != null) {
                    isbnProcessorsPool.ReleaseProcessor(processor);
                }
            }
        }

        public static ISBNProcessingResult ProcessImageFileInproc(string localPath) {
            // The lock on the type serializes in-process calls, since each call initializes the
            // engine and deinitializes it before returning.
            lock (typeof(UsingFlexiCaptureEngine)) {
                DateTime started = DateTime.Now;
                IEngine engine = loadEngine();
                ISBNProcessingResult result;
                try {
                    engine.MessagesLanguage = MessagesLanguageEnum.MSGL_En;
                    IFlexiCaptureProcessor processor = engine.CreateFlexiCaptureProcessor();
                    processor.AddDocumentDefinitionFile(SamplesFolder + @"\SampleMisc\ISBN.fcdot");
                    result = processImageFile(processor, localPath);
                } finally {
                    unloadEngine(ref engine);
                }
                result.ProcessingTime = DateTime.Now - started;
                return result;
            }
        }

        private static ISBNProcessingResult processImageFile(IFlexiCaptureProcessor processor, string localPath) {
            processor.AddImageFile(localPath);
            IDocument doc = processor.RecognizeNextDocument();

            if (doc == null) {
                // Images with no detected/recognized documents will NOT cause error.
                // And you will receive null as a result of RecognizeNextDocument call.
                IProcessingError error = processor.GetLastProcessingError();
                if (error != null) {
                    throw new Exception(error.MessageText()); // Damaged image file, whatever
                } else {
                    // The image was successfully processed, 0 documents were detected
                    throw new Exception("Unspecified error."); // GetLastProcessingError always returns NULL in sample document recognition
                }
            } else if (doc.DocumentDefinition == null) // FCEngine 3.5 will not return null for Sections.get_Element(0) - there now exists an empty section
            {
                // No recognized/identified documents were detected in the image.
                throw new NoValidISBNFoundException("ISBN not found in the image.");
            } else {
                // Only the first child of the first section is read; its instances hold repeated
                // sets of the four ISBN fields.
                IFieldInstances instances = doc.Sections[0].Children[0].Instances;
                ISBNProcessingResult isbnPR = new ISBNProcessingResult();
                // Each instance overwrites the previous values. When none yields a valid ISBN, the
                // result carries the last instance's texts and an empty ValidISBN.
                for (int instanceIdx = 0; instanceIdx < instances.Count; instanceIdx++) {
                    IFields fields = instances[instanceIdx].Children;
                    isbnPR.ISBN_Black = fields.FindByName("ISBN_Black").Value.AsString;
                    isbnPR.ISBN_Inverted = fields.FindByName("ISBN_Inverted").Value.AsString;
                    isbnPR.Barcode = fields.FindByName("Barcode").Value.AsString;
                    isbnPR.BarcodeLine = fields.FindByName("BarcodeLine").Value.AsString;
                    isbnPR.ProcessingTime = TimeSpan.Zero; // Temporarily, until the outer code sets it properly
                    isbnPR.ValidISBN = ISBNTools.TryFindValidISBNFromRawProcessingData(isbnPR);
                    if (isbnPR.ValidISBN.Length > 0) { // We don't need other instances if we found the ISBN already.
                        break;
                    }
                }
                return isbnPR;
            }
        }

        /// <summary>
        /// Must be called before ProcessImageFile; ProcessPostedImage.Initialize does so with the
        /// processor count plus one.
        /// </summary>
        public static void InitializeProcessorsPool(int count) {
            isbnProcessorsPool = new ISBNProcessorsPool(count);
        }

        private static IEngine loadEngine() {
            IEngine engine = null;
            int rc = InitializeEngine(FceConfig.GetCustomerProjectId(), out engine);
            // Throws for a failing HRESULT, so the non-null check on engine runs only after a
            // successful call.
            Marshal.ThrowExceptionForHR(rc);
            assert(engine != null);
            return engine;
        }

        private static void unloadEngine(ref IEngine engine) {
            // The managed reference is cleared before the engine is deinitialized.
            engine = null;
            int rc = DeinitializeEngine();
            Marshal.ThrowExceptionForHR(rc);
        }

        private static void assert(bool condition) {
            Trace.Assert(condition);
        }

        private static String SamplesFolder {
            get { return FceConfig.GetSamplesFolder(); }
        }
    }

    /// <summary>
    /// Plain value type; ProcessingTime is zero until ProcessImageFile or ProcessImageFileInproc
    /// sets it.
    /// </summary>
    public struct ISBNProcessingResult {
        public string ValidISBN;
        public string ISBN_Black;
        public string ISBN_Inverted;
        public string Barcode;
        public string BarcodeLine;
        public TimeSpan ProcessingTime;
    }
}
