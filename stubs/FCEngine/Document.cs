// The engine's stand-in (see README): a document, its recognition by its definition, and its
// fields written to XML (exports and saved batches) and read back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace FCEngine
{
    public class Document : IDocument
    {
        private static int lastId;

        internal Document(List<Page> pages, string title)
            : this(System.Threading.Interlocked.Increment(ref lastId), pages, null, title)
        {
        }

        internal Document(int id, List<Page> pages, DocumentDefinition definition, string title)
        {
            ID = id;
            Title = title;
            pageList = pages;
            Pages = new Pages(pages);
            definitionData = definition;
            Sections = new Fields(new IField[0]);
        }

        private readonly List<Page> pageList;
        private DocumentDefinition definitionData;

        /// <summary>
        /// The batch that holds the document and the copy of its image file there, or null.
        /// </summary>
        internal Batch Batch;
        internal string ImageFile;

        public int ID { get; private set; }

        public string Title { get; private set; }

        /// <summary>
        /// null when the document matched no definition.
        /// </summary>
        public IDocumentDefinition DocumentDefinition
        {
            get { return definitionData; }
        }

        public IPages Pages { get; private set; }

        public IFields Sections { get; private set; }

        /// <summary>
        /// The first definition whose reference texts are all on the first page (each in its
        /// rectangle, when it has one), or null.
        /// </summary>
        private static DocumentDefinition match(Page page, List<DocumentDefinition> definitions)
        {
            string pageText = null;
            return definitions.Find(definition => definition.ReferenceTexts.TrueForAll(reference =>
            {
                string text;
                if (reference.Rect.IsEmpty)
                {
                    if (pageText == null)
                    {
                        pageText = normalize(Recognizer.Join(Recognizer.ReadPageWords(page.Bitmap)));
                    }
                    text = pageText;
                }
                else
                {
                    text = normalize(Recognizer.Join(Recognizer.ReadFieldWords(page.Bitmap, definition.ToPage(reference.Rect, 0, page.Bitmap.Size))));
                }
                return text.Contains(normalize(reference.Name));
            }));
        }

        private static string normalize(string text)
        {
            return Regex.Replace(text, @"\s+", " ").ToUpperInvariant();
        }

        /// <summary>
        /// Matches the first page to a definition and reads every field of it off that page; a
        /// document that matches none keeps no fields.
        /// </summary>
        internal void Recognize(List<DocumentDefinition> definitions)
        {
            Page page = pageList[0];
            List<IField> sections = new List<IField>();
            lock (page.Bitmap)
            {
                definitionData = match(page, definitions);
                if (definitionData != null)
                {
                    foreach (FieldDefinitionData section in definitionData.Sections)
                    {
                        sections.Add(recognizeField(section, page, 0));
                    }
                }
            }
            Sections = new Fields(sections);
            definitionData?.Invoices.Recognized(this);
        }

        private Field recognizeField(FieldDefinitionData definition, Page page, int offset)
        {
            if (definition.Repeat > 0)
            {
                List<IField> instances = new List<IField>();
                for (int i = 0; i < definition.Repeat; i++)
                {
                    Field instance = new Field(definition.Name, this, null, recognizeChildren(definition, page, offset + i * definition.Step), null, new IBlock[0]);
                    // The first instance always stands; the others while they hold any text.
                    if (i > 0 && !hasText(instance))
                    {
                        break;
                    }
                    instances.Add(instance);
                }
                return new Field(definition.Name, this, null, ((Fields)instances[0].Children).items, new FieldInstances(instances), new IBlock[0]);
            }
            if (definition.Children.Count > 0)
            {
                return new Field(definition.Name, this, null, recognizeChildren(definition, page, offset), null, new IBlock[0]);
            }
            Rectangle rect = definitionData.ToPage(definition.Rect, offset, page.Bitmap.Size);
            FieldValue value;
            if (definition.Type == "Barcode")
            {
                value = new FieldValue(Recognizer.ReadBarcode(page.Bitmap, rect), false);
            }
            else
            {
                List<RecognizedWord> words = Recognizer.ReadFieldWords(page.Bitmap, rect);
                value = new FieldValue(Recognizer.Join(words), words.Exists(word => word.Confidence < Recognizer.SuspiciousBelow));
            }
            return new Field(definition.Name, this, value, new IField[0], null, new IBlock[] { new Block(page, rect) });
        }

        private List<IField> recognizeChildren(FieldDefinitionData definition, Page page, int offset)
        {
            List<IField> children = new List<IField>();
            foreach (FieldDefinitionData child in definition.Children)
            {
                children.Add(recognizeField(child, page, offset));
            }
            return children;
        }

        private static bool hasText(IField field)
        {
            if (field.Value != null && field.Value.AsString.Length > 0)
            {
                return true;
            }
            foreach (IField child in (Fields)field.Children)
            {
                if (hasText(child))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the document as XML: its definition, its image files and every field with its
        /// value and where it stands.
        /// </summary>
        internal void Export(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                Write(writer);
            }
        }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("Document");
            writer.WriteAttributeString("ID", ID.ToString());
            writer.WriteAttributeString("Title", Title);
            writer.WriteAttributeString("DocumentDefinition", definitionData == null ? "" : definitionData.Name);
            if (ImageFile != null)
            {
                writer.WriteAttributeString("ImageFile", ImageFile);
            }
            foreach (Page page in pageList)
            {
                writer.WriteElementString("Page", page.OriginalImagePath);
            }
            foreach (IField section in (Fields)Sections)
            {
                writeField(writer, section);
            }
            writer.WriteEndElement();
        }

        private static void writeField(XmlWriter writer, IField field)
        {
            writer.WriteStartElement("Field");
            writer.WriteAttributeString("Name", field.Name);
            if (field.Value != null)
            {
                writer.WriteAttributeString("Value", field.Value.AsString);
                writer.WriteAttributeString("Suspicious", field.Value.IsSuspicious ? "true" : "false");
            }
            foreach (Block block in (BlocksCollection)field.Blocks)
            {
                IRegion region = block.Region;
                writer.WriteAttributeString("Page", block.Page.Index.ToString());
                writer.WriteAttributeString("Left", region[0].ToString());
                writer.WriteAttributeString("Top", region.get_Top(0).ToString());
                writer.WriteAttributeString("Right", region.get_Right(0).ToString());
                writer.WriteAttributeString("Bottom", region.get_Bottom(0).ToString());
            }
            if (field.Instances != null)
            {
                foreach (IField instance in (FieldInstances)field.Instances)
                {
                    writer.WriteStartElement("Instance");
                    foreach (IField child in (Fields)instance.Children)
                    {
                        writeField(writer, child);
                    }
                    writer.WriteEndElement();
                }
            }
            else
            {
                foreach (IField child in (Fields)field.Children)
                {
                    writeField(writer, child);
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// A document as Write wrote it, on pages already read.
        /// </summary>
        internal static Document Read(XmlElement element, List<Page> pages, List<DocumentDefinition> definitions)
        {
            string definitionName = element.GetAttribute("DocumentDefinition");
            Document document = new Document(int.Parse(element.GetAttribute("ID")), pages,
                definitions.Find(definition => definition.Name == definitionName), element.GetAttribute("Title"));
            document.Sections = new Fields(document.readFields(element, "Field"));
            return document;
        }

        private List<IField> readFields(XmlElement parent, string name)
        {
            List<IField> fields = new List<IField>();
            foreach (XmlElement element in parent.SelectNodes(name))
            {
                fields.Add(readField(element));
            }
            return fields;
        }

        private Field readField(XmlElement element)
        {
            string name = element.GetAttribute("Name");
            if (element.SelectSingleNode("Instance") != null)
            {
                List<IField> instances = new List<IField>();
                foreach (XmlElement instance in element.SelectNodes("Instance"))
                {
                    instances.Add(new Field(name, this, null, readFields(instance, "Field"), null, new IBlock[0]));
                }
                return new Field(name, this, null, ((Fields)instances[0].Children).items, new FieldInstances(instances), new IBlock[0]);
            }
            FieldValue value = element.HasAttribute("Value") ? new FieldValue(element.GetAttribute("Value"), element.GetAttribute("Suspicious") == "true") : null;
            List<IBlock> blocks = new List<IBlock>();
            if (element.HasAttribute("Page"))
            {
                blocks.Add(new Block(pageList[int.Parse(element.GetAttribute("Page"))], Rectangle.FromLTRB(
                    FCEngine.DocumentDefinition.ReadNumber(element, "Left"), FCEngine.DocumentDefinition.ReadNumber(element, "Top"),
                    FCEngine.DocumentDefinition.ReadNumber(element, "Right"), FCEngine.DocumentDefinition.ReadNumber(element, "Bottom"))));
            }
            return new Field(name, this, value, readFields(element, "Field"), null, blocks);
        }

        /// <summary>
        /// The stand-in keeps a batch's documents in memory while it is open: nothing to load.
        /// </summary>
        public void Open(bool ForWriting)
        {
        }

        /// <summary>
        /// Saving writes the whole batch back to its folder.
        /// </summary>
        public void Close(bool SaveChanges)
        {
            if (SaveChanges && Batch != null)
            {
                Batch.Save();
            }
        }

        public IRuleErrors RuleErrors { get { return null; } }
        public IAssemblingErrors AssemblingErrors { get { return null; } }
        public LockTypeEnum LockType { get { return LockTypeEnum.ltNone; } }
        public void Save() { throw new NotImplementedException(); }
        public void CheckRules(IField Field) { throw new NotImplementedException(); }
    }
}
