// The engine's stand-in (see README): projects, their batches and the batches' documents.
//
// A project file (.fcproj) is the stand-in's XML:
//   <Project Title="...">
//     <DocumentDefinition Path="Templates\Invoice_eng.fcdot" />    relative to the project's folder
//   </Project>
// Each batch is saved as Batches/<ID>/Batch.xml under the project's folder, beside copies of its
// image files (Images/); the batches come back when the project is opened again:
//   <Batch ID="1" Title="...">
//     <Document ID="1" Title="Invoices_1.tif" DocumentDefinition="Invoice_eng">   "" when unmatched
//       <Page ImageFile="Images/1_Invoices_1.tif" Frame="0" Analyzed="true" Section="Invoice_eng">original path</Page>
//       <Field Name="Invoice">                           a section, and in it its fields, with:
//         <Field Name=".." Value=".." Suspicious="false"   a value, where it has one
//                Page="0" Left=".." Top=".." Right=".." Bottom="..">   its block: page index, rectangle
//           <Character Left=".." Top=".." Right=".." Bottom=".." Suspicious=".." NeedsVerification=".." />
//         </Field>                                       one Character for each character of a text
//         <Field Name="LineItems" ...>
//           <Instance Name="LineItems"> <Field .../> </Instance>   a repeating field's instances
//         </Field>
//       </Field>
//     </Document>
//   </Batch>
// The pages are in the document's order; exports are Document elements without Characters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace FCEngine
{
    public class Project : IProject
    {
        internal readonly List<DocumentDefinition> Definitions = new List<DocumentDefinition>();
        internal string Folder;
        private Batches batches;
        private ProjectProperties properties;

        private Project()
        {
        }

        public string Path { get; private set; }

        public string Title { get; private set; }

        public IBatches Batches
        {
            get { return batches; }
        }

        internal static Project Open(string path)
        {
            XmlElement root = EngineError.LoadXml(path, "project", "Project");
            Project project = new Project();
            project.Path = path;
            project.Folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(EngineError.LocalPath(path)));
            project.Title = root.GetAttribute("Title");
            foreach (XmlElement definition in root.SelectNodes("DocumentDefinition"))
            {
                project.Definitions.Add(DocumentDefinition.Load(System.IO.Path.Combine(project.Folder, EngineError.LocalPath(definition.GetAttribute("Path")))));
            }
            project.Definitions.ForEach(definition => definition.Invoices.Project = project);
            List<IBatch> saved = new List<IBatch>();
            string batchesFolder = System.IO.Path.Combine(project.Folder, "Batches");
            if (Directory.Exists(batchesFolder))
            {
                foreach (string folder in Directory.GetDirectories(batchesFolder))
                {
                    saved.Add(Batch.Read(project, folder));
                }
                saved.Sort((a, b) => a.ID.CompareTo(b.ID));
            }
            project.batches = new Batches(project, saved);
            return project;
        }

        /// <summary>
        /// Closes the batches that are still open, saving them.
        /// </summary>
        public void Close()
        {
            foreach (Batch batch in batches)
            {
                batch.Close();
            }
        }

        /// <summary>
        /// Its export params name its folder Export as where batches export to.
        /// </summary>
        public IProjectProperties Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new ProjectProperties(System.IO.Path.Combine(Folder, "Export"));
                }
                return properties;
            }
        }

        public string ID { get { return null; } }
        public IPredefinedLanguages LanguageDatabase { get { return null; } }
        public IDocumentDefinitions DocumentDefinitions { get { return null; } }
        public string Comment { get { return null; } }
        public string Password { get { return null; } }
        public IStringsCollection Errors { get { return null; } }
        public IStringsCollection Warnings { get { return null; } }
        public IBatchTypes BatchTypes { get { return null; } }
        public void ImportImages(IImageImportParams ImportParams, IBatch StartBatch, IDocument StartDoc) { throw new NotImplementedException(); }
        public void ApplyDocumentDefinitions(IIntsCollection BatchIds, bool Incremental) { throw new NotImplementedException(); }
        public void Recognize(IIntsCollection BatchIds, RecognitionModeEnum RecognitionMode) { throw new NotImplementedException(); }
        public void Export(IIntsCollection BatchIds, IExportParams ExportParams) { throw new NotImplementedException(); }
        public IVerificationSession StartVerification(IIntsCollection Batches) { throw new NotImplementedException(); }
    }

    public class ProjectProperties : IProjectProperties
    {
        internal ProjectProperties(string exportFolder)
        {
            ExportParams = new ExportParams(exportFolder);
        }

        public IExportParams ExportParams { get; private set; }

        public string DocumentDefinitionsPath { get { return null; } }
        public IImageLoadingParams ImageLoadingParams { get { return null; } }
        public IHotFolderProfiles HotFolderProfiles { get { return null; } }
    }

    /// <summary>
    /// Export params: only the folder (FileExportParams.RootPath) is used; the stand-in exports XML.
    /// </summary>
    public class ExportParams : IExportParams
    {
        internal ExportParams(string rootPath)
        {
            FileExportParams = new FileExportParams { RootPath = rootPath };
        }

        public IFileExportParams FileExportParams { get; private set; }

        public bool IgnoreRuleErrors { get; set; }
        public ExportDestinationTypeEnum DestinationType { get { return default(ExportDestinationTypeEnum); } }
        public void CopyFrom(IExportParams From) { throw new NotImplementedException(); }
    }

    public class FileExportParams : IFileExportParams
    {
        public string RootPath { get; set; }

        public FileExportFormatEnum FileFormat { get; set; }
        public bool CreateSeparateFilesForRepeatableItems { get; set; }
        public FileOverwriteRuleEnum FileOverwriteRule { get; set; }
        public bool ExportFieldNames { get; set; }
        public string ColumnSeparator { get; set; }
        public string RowSeparator { get; set; }
        public bool ExportOriginalImages { get; set; }
        public string FileNamePattern { get; set; }
        public ITextExportParams TextParams { get { return null; } }
        public IExcelExportParams ExcelParams { get { return null; } }
        public IDBFExportParams DBFParams { get { return null; } }
        public IXMLExportParams XMLParams { get { return null; } }
        public IImageExportParams ImageExportParams { get { return null; } }
    }

    public class Batches : ItemList<IBatch>, IBatches
    {
        private readonly Project project;

        internal Batches(Project project, IEnumerable<IBatch> batches)
            : base(batches)
        {
            this.project = project;
        }

        /// <summary>
        /// A new, empty batch, saved at once.
        /// </summary>
        public IBatch AddNew(string Title)
        {
            int id = 1;
            foreach (IBatch batch in items)
            {
                id = Math.Max(id, batch.ID + 1);
            }
            Batch added = new Batch(project, id, Title);
            added.Save();
            items.Add(added);
            return added;
        }
    }

    /// <summary>
    /// Its documents are in memory while it is open; Close saves them and lets them go.
    /// </summary>
    public class Batch : IBatch
    {
        private readonly Project project;
        private readonly string folder;
        private Documents documents;
        private string title;

        internal Batch(Project project, int id, string title)
        {
            this.project = project;
            ID = id;
            this.title = title;
            folder = System.IO.Path.Combine(project.Folder, "Batches", id.ToString());
        }

        public int ID { get; private set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                if (documents != null)
                {
                    Save();
                }
            }
        }

        public IProject Project
        {
            get { return project; }
        }

        public bool IsOpen
        {
            get { return documents != null; }
        }

        /// <summary>
        /// null while the batch is closed.
        /// </summary>
        public IDocuments Documents
        {
            get { return documents; }
        }

        internal static Batch Read(Project project, string folder)
        {
            XmlElement root = load(folder);
            return new Batch(project, int.Parse(root.GetAttribute("ID")), root.GetAttribute("Title"));
        }

        private static XmlElement load(string folder)
        {
            return EngineError.LoadXml(System.IO.Path.Combine(folder, "Batch.xml"), "batch", "Batch");
        }

        /// <summary>
        /// Reads the documents back from the batch's folder.
        /// </summary>
        public void Open()
        {
            if (documents != null)
            {
                return;
            }
            List<IDocument> read = new List<IDocument>();
            if (File.Exists(System.IO.Path.Combine(folder, "Batch.xml")))
            {
                Dictionary<string, List<Page>> imageFiles = new Dictionary<string, List<Page>>();
                foreach (XmlElement element in load(folder).SelectNodes("Document"))
                {
                    Document document = Document.Read(element, folder, imageFiles, project.Definitions);
                    document.Batch = this;
                    read.Add(document);
                }
            }
            documents = new Documents(read);
        }

        public void Close()
        {
            if (documents != null)
            {
                Save();
                documents = null;
            }
        }

        /// <summary>
        /// One document for the image file, with a page for each of its frames; the file is
        /// copied into the batch's folder.
        /// </summary>
        public void AddImage(string Path)
        {
            requireOpen();
            int id = nextDocumentId();
            string name = System.IO.Path.GetFileName(EngineError.LocalPath(Path));
            string imageFile = "Images/" + id + "_" + name;
            List<Page> pages = Page.Load(Path, null);
            Directory.CreateDirectory(System.IO.Path.Combine(folder, "Images"));
            File.Copy(EngineError.LocalPath(Path), System.IO.Path.Combine(folder, imageFile), true);
            pages.ForEach(page => page.ImageFile = imageFile);
            Document added = new Document(id, pages, null, name);
            added.Batch = this;
            documents.items.Add(added);
            Save();
        }

        private int nextDocumentId()
        {
            int id = 1;
            foreach (IDocument document in documents)
            {
                id = Math.Max(id, document.ID + 1);
            }
            return id;
        }

        /// <summary>
        /// Matches and recognizes the documents with the given IDs, or all of them.
        /// </summary>
        public void Recognize(IIntsCollection DocIds, RecognitionModeEnum Mode, ISectionDefinitionsCollection Sections)
        {
            select(DocIds).ForEach(document => document.Recognize(project.Definitions));
            Save();
        }

        /// <summary>
        /// The documents with the given IDs, or all of them, in the batch's order.
        /// </summary>
        private List<Document> select(IIntsCollection ids)
        {
            requireOpen();
            List<Document> selected = new List<Document>();
            foreach (Document document in documents)
            {
                bool listed = ids == null;
                for (int i = 0; !listed && i < ids.Count; i++)
                {
                    listed = ids[i] == document.ID;
                }
                if (listed)
                {
                    selected.Add(document);
                }
            }
            return selected;
        }

        /// <summary>
        /// Writes each document as XML (Title_ID.xml) into the folder the params name, or by
        /// default the project's.
        /// </summary>
        public void Export(IIntsCollection DocIds, IExportParams Params)
        {
            string exportFolder = EngineError.LocalPath((Params ?? project.Properties.ExportParams).FileExportParams.RootPath);
            foreach (Document document in select(DocIds))
            {
                try
                {
                    Directory.CreateDirectory(exportFolder);
                    document.Export(System.IO.Path.Combine(exportFolder, System.IO.Path.GetFileNameWithoutExtension(document.Title) + "_" + document.ID + ".xml"));
                }
                catch (Exception e)
                {
                    throw EngineError.Fail("Can't export document " + document.Title + " to " + exportFolder + ": " + e.Message);
                }
            }
        }

        /// <summary>
        /// Each document becomes one document per page, without recognition results: the first
        /// page stays, the others follow it as new documents.
        /// </summary>
        public void Disassemble(IIntsCollection DocIds)
        {
            foreach (Document document in select(DocIds))
            {
                document.DeleteRecognitionResults();
                Pages pages = (Pages)document.Pages;
                int position = documents.items.IndexOf(document);
                while (pages.Count > 1)
                {
                    Page page = (Page)pages[1];
                    pages.Remove(page);
                    Document added = new Document(nextDocumentId(), new List<Page> { page }, null, document.Title);
                    added.Batch = this;
                    documents.items.Insert(++position, added);
                }
            }
            Save();
        }

        public void DeleteRecognitionResults(IIntsCollection DocIds)
        {
            select(DocIds).ForEach(document => document.DeleteRecognitionResults());
            Save();
        }

        /// <summary>
        /// A document left without pages leaves the batch.
        /// </summary>
        internal void Drop(Document document)
        {
            documents.items.Remove(document);
        }

        private void requireOpen()
        {
            if (documents == null)
            {
                throw EngineError.Fail("Batch " + title + " is not open.");
            }
        }

        internal void Save()
        {
            Directory.CreateDirectory(folder);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(System.IO.Path.Combine(folder, "Batch.xml"), settings))
            {
                writer.WriteStartElement("Batch");
                writer.WriteAttributeString("ID", ID.ToString());
                writer.WriteAttributeString("Title", title);
                if (documents != null)
                {
                    foreach (Document document in documents)
                    {
                        document.WriteSaved(writer);
                    }
                }
                writer.WriteEndElement();
            }
        }

        public IStringsCollection Errors { get { return null; } }
        public IStringsCollection Warnings { get { return null; } }
        public IBatchType Type { get { return null; } }
        public string Comment { get { return null; } set { throw new NotImplementedException(); } }
        public void Scan(bool Multiple, IScanningProfile Profile, int DocID) { throw new NotImplementedException(); }
        public void AddImages(IStringsCollection Files, int DocID, IImageLoadingParams LoadingParams, IImageGroupingParams GroupingParams, IStringsCollection PasswordProtectedPdf, IIntsCollection DocIds) { throw new NotImplementedException(); }
        public void ApplyDocumentDefinitions(IIntsCollection DocIds, bool Incremental, ISectionDefinitionsCollection Sections) { throw new NotImplementedException(); }
        public void ForceApplyDocumentDefinition(IIntsCollection PageIds, ISectionDefinition Section) { throw new NotImplementedException(); }
        public void CheckRules(IIntsCollection DocIds) { throw new NotImplementedException(); }
        public IVerificationSession StartVerification(IIntsCollection DocIds) { return new VerificationSession(select(DocIds)); }
    }

    public class Documents : ItemList<IDocument>, IDocuments
    {
        internal Documents(IEnumerable<IDocument> documents)
            : base(documents)
        {
        }
    }
}
