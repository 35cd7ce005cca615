// The engine's stand-in (see README): the processor that recognizes documents one by one.
using System;
using System.Collections.Generic;
using System.IO;

namespace FCEngine
{
    /// <summary>
    /// Takes images from its queue, or from a custom image source; each image file makes one
    /// document, matched against the definitions in the order they were added. Given a
    /// classifier, it matches the document against the classes first, and then against the
    /// definitions named as the class found.
    /// </summary>
    public class FlexiCaptureProcessor : IFlexiCaptureProcessor
    {
        private readonly List<DocumentDefinition> definitions = new List<DocumentDefinition>();
        private List<DocumentDefinition> classes;
        private readonly Queue<string> imageFiles = new Queue<string>();
        private IImageSource imageSource;
        private IProcessingError lastError;

        public void AddDocumentDefinitionFile(string FilePath)
        {
            definitions.Add(FCEngine.DocumentDefinition.Load(FilePath));
        }

        public void AddDocumentDefinition(IDocumentDefinition DocumentDefinition)
        {
            definitions.Add((DocumentDefinition)DocumentDefinition);
        }

        /// <summary>
        /// A classifier (.cfl, see TrainingDefinitions.cs): its classes are definitions with
        /// reference texts and no fields.
        /// </summary>
        public void AddClassificationTreeFile(string FilePath)
        {
            classes = new List<DocumentDefinition>();
            foreach (System.Xml.XmlElement element in EngineError.LoadXml(FilePath, "classifier", "Classifier").SelectNodes("Class"))
            {
                classes.Add(FCEngine.DocumentDefinition.Read(element));
            }
        }

        public void AddImageFile(string FilePath)
        {
            imageFiles.Enqueue(FilePath);
        }

        /// <summary>
        /// From now on images come from the source, once the queue is empty.
        /// </summary>
        public void SetCustomImageSource(IImageSource ImageSource)
        {
            imageSource = ImageSource;
        }

        /// <summary>
        /// Accepted for the callers that set it: every image file makes one document.
        /// </summary>
        public void SetAssemblingMode(AssemblingModeEnum NewValue)
        {
        }

        /// <summary>
        /// Accepted for the callers that set it: images are read as they are.
        /// </summary>
        public void SetImageLoadingParams(IImageLoadingParams ImageLoadingParams)
        {
        }

        /// <summary>
        /// Null when nothing is left, or when the next image failed: GetLastProcessingError then
        /// tells why, until the next call goes on to the image after it.
        /// </summary>
        public IDocument RecognizeNextDocument()
        {
            lastError = null;
            string path = null;
            Stream data = null;
            if (imageFiles.Count > 0)
            {
                path = imageFiles.Dequeue();
            }
            else if (imageSource != null)
            {
                IFileAdapter file = imageSource.GetNextImageFile();
                if (file != null)
                {
                    // FMT_InMemory, the one marshalling type, hands the image over as a stream;
                    // the file reference only names it.
                    path = file.GetFileReference();
                    data = readAll(file.GetFileStream());
                    if (data == null)
                    {
                        lastError = new ProcessingError("The file adapter of " + path + " hands over no stream.");
                        return null;
                    }
                }
            }
            if (path == null)
            {
                return null;
            }
            List<Page> pages;
            try
            {
                pages = Page.Load(path, data);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                lastError = new ProcessingError(e.Message);
                return null;
            }
            Document document = new Document(pages, Path.GetFileName(EngineError.LocalPath(path)));
            if (classes == null)
            {
                document.Recognize(definitions);
            }
            else
            {
                document.Recognize(classes);
                IDocumentDefinition found = document.DocumentDefinition;
                document.Recognize(definitions.FindAll(definition => found != null && definition.Name == found.Name));
            }
            return document;
        }

        /// <summary>
        /// The bytes of an adapter's stream, or null when it hands over none.
        /// </summary>
        private static Stream readAll(IReadStream stream)
        {
            if (stream == null)
            {
                return null;
            }
            MemoryStream data = new MemoryStream();
            byte[] chunk;
            int count;
            while ((count = stream.Read(out chunk, 65536)) > 0)
            {
                data.Write(chunk, 0, count);
            }
            stream.Close();
            data.Position = 0;
            return data;
        }

        public IProcessingError GetLastProcessingError()
        {
            return lastError;
        }

        /// <summary>
        /// Drops the images still queued, the image source and the last error; the definitions stay.
        /// </summary>
        public void ResetProcessing()
        {
            imageFiles.Clear();
            imageSource = null;
            lastError = null;
        }

        /// <summary>
        /// The definitions are read as they are added: nothing is left to prepare.
        /// </summary>
        public void PrepareProcessing()
        {
        }

        /// <summary>
        /// Writes FileName.xml into the folder.
        /// </summary>
        public void ExportDocumentEx(IDocument Document, string ExportRootFolder, string FileName, IFileExportParams ExportParams)
        {
            string folder = EngineError.LocalPath(ExportRootFolder);
            try
            {
                Directory.CreateDirectory(folder);
                ((Document)Document).Export(Path.Combine(folder, FileName + ".xml"));
            }
            catch (Exception e) when (!(e is System.Runtime.InteropServices.COMException))
            {
                throw EngineError.Fail("Can't export document " + Document.ID + " to " + ExportRootFolder + ": " + e.Message);
            }
        }

        public void ResumeProcessing(bool Retry) { throw new NotImplementedException(); }
        public void SetForceApplyDocumentDefinition(bool NewValue) { throw new NotImplementedException(); }
        public void SetUseFirstMatchedDocumentDefinition(bool NewValue) { throw new NotImplementedException(); }
        public void SetDeleteBlankPages(bool NewValue) { throw new NotImplementedException(); }
        public void ExportDocument(IDocument Document, string ExportRootFolder) { throw new NotImplementedException(); }
        public IDocument CreateDocument() { throw new NotImplementedException(); }
        public void SetReferenceManager(IReferenceManager ReferenceManager) { throw new NotImplementedException(); }
        public void AddImage(IImage Image) { throw new NotImplementedException(); }
        public void AddImageDocument(IImageDocument Image) { throw new NotImplementedException(); }
        public IClassificationResult ClassifyNextPage() { throw new NotImplementedException(); }
        public void SetDoNotRecognizeFields(bool NewValue) { throw new NotImplementedException(); }
        public void SetProcessingCallback(IProcessingCallback ProcessingCallback) { throw new NotImplementedException(); }
        public void AddClassificationTree(IClassificationTree ClassificationTree) { throw new NotImplementedException(); }
        public string ExportDocumentToMemory(IDocument Document, IFileExportParams ExportParams) { throw new NotImplementedException(); }
    }

    public class ProcessingError : IProcessingError
    {
        private readonly string message;

        internal ProcessingError(string message)
        {
            this.message = message;
        }

        public string MessageText()
        {
            return message;
        }

        ProcessingErrorTypeEnum IProcessingError.GetType() { throw new NotImplementedException(); }
        public IFileAdapter ImageFile() { throw new NotImplementedException(); }
    }
}
