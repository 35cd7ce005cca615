// The engine's stand-in (see README): training batches. A training batch is a folder, made when
// the batch is created; Close writes TrainingBatch.xml into it, the stand-in's own XML, and
// OpenTrainingBatch reads it back in the same order:
//
// <TrainingBatch Language="English" LastID="9">
//   <Definition ID="1" Name="Order" Language="English">
//     <Field ID="2" Name="ISBN" Type="TFT_Field" />
//     <Field ID="3" Name="tagISBN" Type="TFT_ReferenceText" />
//   </Definition>
//   <Page ID="4" File="...\Order_1.tif" FilePage="0" Definition="1" Verified="true">
//     <Block Field="2" Left=".." Top=".." Right=".." Bottom=".." />   in the page image's pixels
//   </Page>
// </TrainingBatch>
//
// Type is a TrainingFieldTypeEnum name; Definition="0": the page has no document type. IDs are
// unique in the batch.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace FCEngine
{
    public class TrainingBatch : ITrainingBatch
    {
        private const string FileName = "TrainingBatch.xml";

        private readonly string folder;
        private readonly string language;
        private int lastId;
        private readonly TrainingPages pages = new TrainingPages();
        private readonly TrainingDefinitions definitions;

        private TrainingBatch(string folder, string language)
        {
            this.folder = folder;
            this.language = language;
            definitions = new TrainingDefinitions(this);
        }

        public ITrainingPages Pages
        {
            get { return pages; }
        }

        public ITrainingDefinitions Definitions
        {
            get { return definitions; }
        }

        internal string Language
        {
            get { return language; }
        }

        internal List<ITrainingPage> PageList
        {
            get { return pages.items; }
        }

        internal int NextId()
        {
            return ++lastId;
        }

        /// <summary>
        /// The batch's folder, where the engine makes its files.
        /// </summary>
        internal string Folder
        {
            get { return folder; }
        }

        internal static TrainingBatch Create(string folderPath, string language)
        {
            Languages.Check(language);
            TrainingBatch batch = new TrainingBatch(EngineError.LocalPath(folderPath), language);
            batch.save();
            return batch;
        }

        internal static TrainingBatch Open(string folderPath)
        {
            string folder = EngineError.LocalPath(folderPath);
            XmlElement root = EngineError.LoadXml(Path.Combine(folder, FileName), "training batch", "TrainingBatch");
            TrainingBatch batch = new TrainingBatch(folder, root.GetAttribute("Language"));
            batch.lastId = DocumentDefinition.ReadNumber(root, "LastID");
            Dictionary<int, TrainingDefinition> definitionsById = new Dictionary<int, TrainingDefinition>();
            Dictionary<int, TrainingField> fieldsById = new Dictionary<int, TrainingField>();
            foreach (XmlElement element in root.SelectNodes("Definition"))
            {
                TrainingDefinition definition = new TrainingDefinition(batch, DocumentDefinition.ReadNumber(element, "ID"), element.GetAttribute("Name"), element.GetAttribute("Language"));
                foreach (XmlElement fieldElement in element.SelectNodes("Field"))
                {
                    TrainingFieldTypeEnum type = (TrainingFieldTypeEnum)Enum.Parse(typeof(TrainingFieldTypeEnum), fieldElement.GetAttribute("Type"));
                    TrainingField field = new TrainingField(DocumentDefinition.ReadNumber(fieldElement, "ID"), fieldElement.GetAttribute("Name"), type);
                    definition.FieldList.Add(field);
                    fieldsById[field.ID] = field;
                }
                batch.definitions.items.Add(definition);
                definitionsById[definition.ID] = definition;
            }
            foreach (XmlElement element in root.SelectNodes("Page"))
            {
                TrainingPage page = new TrainingPage(batch, DocumentDefinition.ReadNumber(element, "ID"), element.GetAttribute("File"), DocumentDefinition.ReadNumber(element, "FilePage"), null);
                int definitionId = DocumentDefinition.ReadNumber(element, "Definition");
                page.SetDefinition(definitionId == 0 ? null : definitionsById[definitionId]);
                page.IsLayoutVerified = element.GetAttribute("Verified") == "true";
                foreach (XmlElement blockElement in element.SelectNodes("Block"))
                {
                    page.AddBlock(fieldsById[DocumentDefinition.ReadNumber(blockElement, "Field")], Document.ReadRectangle(blockElement));
                }
                batch.pages.items.Add(page);
            }
            return batch;
        }

        /// <summary>
        /// A page for each frame of the image file, at the end of Pages.
        /// </summary>
        public void AddImageFile(string FilePath)
        {
            List<Page> frames = Page.Load(FilePath, null);
            for (int i = 0; i < frames.Count; i++)
            {
                pages.items.Add(new TrainingPage(this, NextId(), FilePath, i, frames[i]));
            }
        }

        public void SetPageDefinition(ITrainingPage Page, ITrainingDefinition Definition)
        {
            TrainingPage page = (TrainingPage)Page;
            page.SetDefinition((TrainingDefinition)Definition);
            page.PlaceFields();
        }

        /// <summary>
        /// The page's layout is verified: its blocks teach its document type.
        /// </summary>
        public void SubmitPageForTraining(ITrainingPage Page)
        {
            Page.IsLayoutVerified = true;
        }

        public void Close()
        {
            save();
        }

        /// <summary>
        /// Writes an XML file of the stand-in; what names the file in the error.
        /// </summary>
        internal static void WriteXml(string path, string what, Action<XmlWriter> write)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            string local = EngineError.LocalPath(path);
            try
            {
                using (XmlWriter writer = XmlWriter.Create(local, settings))
                {
                    write(writer);
                }
            }
            catch (Exception e)
            {
                // A file begun is no file.
                if (File.Exists(local))
                {
                    File.Delete(local);
                }
                if (e is System.Runtime.InteropServices.COMException)
                {
                    throw;
                }
                throw EngineError.Fail("Can't write " + what + " " + path + ": " + e.Message);
            }
        }

        /// <summary>
        /// A project of the layout studio in the batch folder: the layout file copied into
        /// layoutFolder, the image files of the types' verified pages into imagesFolder/type, and
        /// the project file that names them (see TrainingDefinitions.cs).
        /// </summary>
        internal void WriteProject(string projectFile, string rootName, string layoutFolder, string layoutPath, string imagesFolder, List<TrainingDefinition> types)
        {
            string layout = Path.Combine(layoutFolder, Path.GetFileName(EngineError.LocalPath(layoutPath)));
            WriteXml(Path.Combine(folder, projectFile), "layout project", writer =>
            {
                foreach (string each in new string[] { layoutFolder, imagesFolder })
                {
                    if (Directory.Exists(Path.Combine(folder, each)))
                    {
                        Directory.Delete(Path.Combine(folder, each), true);
                    }
                }
                Directory.CreateDirectory(Path.Combine(folder, layoutFolder));
                File.Copy(EngineError.LocalPath(layoutPath), Path.Combine(folder, layout));
                writer.WriteStartElement(rootName);
                writer.WriteAttributeString("Layout", layout);
                foreach (TrainingDefinition type in types)
                {
                    writer.WriteStartElement("Class");
                    writer.WriteAttributeString("Name", type.Name);
                    Directory.CreateDirectory(Path.Combine(folder, imagesFolder, type.Name));
                    foreach (TrainingPage page in type.VerifiedPages(null))
                    {
                        string image = Path.Combine(imagesFolder, type.Name, Path.GetFileName(EngineError.LocalPath(page.SourceImageFileName)));
                        File.Copy(EngineError.LocalPath(page.SourceImageFileName), Path.Combine(folder, image), true);
                        writer.WriteStartElement("Image");
                        writer.WriteAttributeString("File", image);
                        writer.WriteAttributeString("Page", page.SourceImageFilePage.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
        }

        private void save()
        {
            Directory.CreateDirectory(folder);
            WriteXml(Path.Combine(folder, FileName), "training batch", writer =>
            {
                writer.WriteStartElement("TrainingBatch");
                writer.WriteAttributeString("Language", language);
                writer.WriteAttributeString("LastID", lastId.ToString());
                foreach (TrainingDefinition definition in definitions)
                {
                    writer.WriteStartElement("Definition");
                    writer.WriteAttributeString("ID", definition.ID.ToString());
                    writer.WriteAttributeString("Name", definition.Name);
                    writer.WriteAttributeString("Language", definition.Language);
                    foreach (TrainingField field in definition.FieldList)
                    {
                        writer.WriteStartElement("Field");
                        writer.WriteAttributeString("ID", field.ID.ToString());
                        writer.WriteAttributeString("Name", field.Name);
                        writer.WriteAttributeString("Type", field.Type.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                foreach (TrainingPage page in pages)
                {
                    writer.WriteStartElement("Page");
                    writer.WriteAttributeString("ID", page.ID.ToString());
                    writer.WriteAttributeString("File", page.SourceImageFileName);
                    writer.WriteAttributeString("FilePage", page.SourceImageFilePage.ToString());
                    writer.WriteAttributeString("Definition", page.Definition == null ? "0" : ((TrainingDefinition)page.Definition).ID.ToString());
                    writer.WriteAttributeString("Verified", page.IsLayoutVerified ? "true" : "false");
                    foreach (TrainingBlock block in page.Blocks)
                    {
                        writer.WriteStartElement("Block");
                        writer.WriteAttributeString("Field", block.Field.ID.ToString());
                        Document.WriteRectangle(writer, block.Rect);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
        }

        /// <summary>
        /// In this stub the call always throws NotImplementedException, which the engine's own
        /// method does not do.
        /// </summary>
        public ITrainingPage PrepareNextPageNotSubmittedForTraining() { throw new NotImplementedException(); }
    }

    public class TrainingPages : ItemList<ITrainingPage>, ITrainingPages
    {
        public void Delete(ITrainingPage Page)
        {
            items.Remove(Page);
        }
    }
}
