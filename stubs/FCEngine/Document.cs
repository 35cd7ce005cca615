// The engine's stand-in (see README): a document, its recognition by its definition, its changes
// while it is open (undo, redo, rules), and its pages and fields written to XML (exports and
// saved batches) and read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace FCEngine
{
    public class Document : IDocument, IUndoable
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
            this.pages = new Pages(this, pages);
            definitionData = definition;
            setSections(new List<IField>());
        }

        private readonly Pages pages;
        private DocumentDefinition definitionData;
        private readonly RuleErrors ruleErrors = new RuleErrors();
        private readonly AssemblingErrors assemblingErrors = new AssemblingErrors();

        /// <summary>
        /// The batch that holds the document, or null.
        /// </summary>
        internal Batch Batch;

        public int ID { get; private set; }

        public string Title { get; private set; }

        /// <summary>
        /// null when the document matched no definition.
        /// </summary>
        public IDocumentDefinition DocumentDefinition
        {
            get { return definitionData; }
        }

        public IPages Pages
        {
            get { return pages; }
        }

        public IFields Sections { get; private set; }

        /// <summary>
        /// Never null; checked after recognition and after every change.
        /// </summary>
        public IRuleErrors RuleErrors
        {
            get { return ruleErrors; }
        }

        public IAssemblingErrors AssemblingErrors
        {
            get { return assemblingErrors; }
        }

        private void setSections(List<IField> sections)
        {
            Sections = new Fields(sections).Adopt(null);
        }

        /// <summary>
        /// Every field of the document, each once, a field before its children and instances.
        /// </summary>
        internal List<Field> AllFields()
        {
            List<Field> fields = new List<Field>();
            addFields((Fields)Sections, fields);
            return fields;
        }

        private static void addFields(IEnumerable fields, List<Field> all)
        {
            foreach (Field field in fields)
            {
                if (!all.Contains(field))
                {
                    all.Add(field);
                }
                addFields((Fields)field.Children, all);
                if (field.Instances != null)
                {
                    addFields((FieldInstances)field.Instances, all);
                }
            }
        }

        #region Recognition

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
        /// document that matches none keeps no fields. Every page is analyzed then.
        /// </summary>
        internal void Recognize(List<DocumentDefinition> definitions)
        {
            Page page = (Page)pages.items[0];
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
            setSections(sections);
            foreach (Page each in pages)
            {
                each.IsAnalyzed = true;
                each.MatchedDefinition = null;
            }
            page.MatchedDefinition = definitionData;
            definitionData?.Invoices.Recognized(this);
            checkRules();
        }

        /// <summary>
        /// The document is left with no definition and no fields, its pages not analyzed.
        /// </summary>
        internal void DeleteRecognitionResults()
        {
            definitionData = null;
            setSections(new List<IField>());
            foreach (Page page in pages)
            {
                page.IsAnalyzed = false;
                page.MatchedDefinition = null;
            }
            checkRules();
        }

        private Field recognizeField(FieldDefinitionData definition, Page page, int offset)
        {
            if (definition.Repeat > 0)
            {
                List<IField> instances = new List<IField>();
                for (int i = 0; i < definition.Repeat; i++)
                {
                    int instanceOffset = offset + i * definition.Step;
                    Field instance = definition.Children.Count > 0
                        ? new Field(definition, this, null, recognizeChildren(definition, page, instanceOffset), null, new IBlock[0])
                        : recognizeLeaf(definition, page, instanceOffset);
                    // The first instance always stands; the others while they hold any text.
                    if (i > 0 && !hasText(instance))
                    {
                        break;
                    }
                    instances.Add(instance);
                }
                return repeating(definition, instances, Rectangle.Empty);
            }
            if (definition.Children.Count > 0)
            {
                return group(definition, recognizeChildren(definition, page, offset), Rectangle.Empty);
            }
            return recognizeLeaf(definition, page, offset);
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

        private Field recognizeLeaf(FieldDefinitionData definition, Page page, int offset)
        {
            Rectangle rect = definitionData.ToPage(definition.Rect, offset, page.Bitmap.Size);
            FieldValue value;
            if (definition.Type == "Barcode")
            {
                value = new FieldValue(definition, Character.FromString(Recognizer.ReadBarcode(page.Bitmap, rect)));
            }
            else if (definition.Type == "Checkmark")
            {
                value = new FieldValue(definition, Recognizer.ReadCheckmark(page.Bitmap, rect));
            }
            else if (definition.Type == "Picture")
            {
                value = new FieldValue(definition, new List<Character>());
            }
            else
            {
                value = new FieldValue(definition, Character.FromWords(Recognizer.ReadFieldWords(page.Bitmap, rect, true)));
            }
            return new Field(definition, this, value, new IField[0], null, new IBlock[] { new Block(page, rect, blockType(definition), new IBlock[0]) });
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

        private static BlockTypeEnum blockType(FieldDefinitionData definition)
        {
            if (definition.Children.Count > 0)
            {
                return definition.Repeat > 0 ? BlockTypeEnum.Table : BlockTypeEnum.Group;
            }
            return definition.Type == "Picture" ? BlockTypeEnum.Picture : BlockTypeEnum.Field;
        }

        /// <summary>
        /// A section (no block) or a group: its block holds its fields' blocks and stands where
        /// they stand, or at rect when one is given. A checkmark group's value is its checkmarks'.
        /// </summary>
        private Field group(FieldDefinitionData definition, List<IField> children, Rectangle rect)
        {
            FieldValue value = definition.Type == "CheckmarkGroup" ? new FieldValue(definition, false) : null;
            List<IBlock> blocks = new List<IBlock>();
            if (definition.Parent != null)
            {
                addBlock(blocks, definition, blocksOf(children), rect);
            }
            return new Field(definition, this, value, children, null, blocks);
        }

        /// <summary>
        /// A repeating group is a table: its children are its first instance's, its block holds
        /// the blocks of every instance. A repeating field's instances have their own blocks.
        /// </summary>
        private Field repeating(FieldDefinitionData definition, List<IField> instances, Rectangle rect)
        {
            List<IBlock> blocks = new List<IBlock>();
            IEnumerable<IField> children = new IField[0];
            if (definition.Children.Count > 0)
            {
                addBlock(blocks, definition, blocksOf(instances), rect);
                children = ((Fields)instances[0].Children).items;
            }
            return new Field(definition, this, null, children, new FieldInstances(instances), blocks);
        }

        private static void addBlock(List<IBlock> blocks, FieldDefinitionData definition, List<IBlock> children, Rectangle rect)
        {
            if (children.Count > 0)
            {
                foreach (Block child in children)
                {
                    rect = rect.IsEmpty ? child.Bounds : Rectangle.Union(rect, child.Bounds);
                }
                blocks.Add(new Block(children[0].Page, rect, blockType(definition), children));
            }
        }

        /// <summary>
        /// The blocks of the fields, or for a field without one, of its instances or children.
        /// </summary>
        private static List<IBlock> blocksOf(IEnumerable fields)
        {
            List<IBlock> blocks = new List<IBlock>();
            foreach (Field field in fields)
            {
                if (field.Blocks.Count > 0)
                {
                    blocks.AddRange(((BlocksCollection)field.Blocks).items);
                }
                else
                {
                    blocks.AddRange(blocksOf(field.Instances != null ? (IEnumerable)field.Instances : field.Children));
                }
            }
            return blocks;
        }

        #endregion

        #region Opening, changes, undo and rules

        // Changes since Open, to throw away on Close(false); undo steps and redo steps; the
        // changes of the undo group begun.
        private readonly List<Change> sinceOpen = new List<Change>();
        private readonly Stack<List<Change>> undoSteps = new Stack<List<Change>>();
        private readonly Stack<List<Change>> redoSteps = new Stack<List<Change>>();
        private List<Change> undoGroup;
        private int groupDepth;

        /// <summary>
        /// LockType_Write after Open(true), LockType_ReadOnly after Open(false), ltNone when closed.
        /// </summary>
        public LockTypeEnum LockType { get; private set; }

        public void Open(bool ForWriting)
        {
            LockType = ForWriting ? LockTypeEnum.LockType_Write : LockTypeEnum.LockType_ReadOnly;
            sinceOpen.Clear();
        }

        /// <summary>
        /// Close(true) keeps the changes and saves the batch; Close(false) takes back every
        /// change since Open.
        /// </summary>
        public void Close(bool SaveChanges)
        {
            if (!SaveChanges && sinceOpen.Count > 0)
            {
                List<Change> takenBack = new List<Change>();
                for (int i = sinceOpen.Count - 1; i >= 0; i--)
                {
                    sinceOpen[i].TakeBack();
                    takenBack.Add(sinceOpen[i]);
                }
                changed(takenBack);
            }
            sinceOpen.Clear();
            undoSteps.Clear();
            redoSteps.Clear();
            LockType = LockTypeEnum.ltNone;
            if (SaveChanges)
            {
                SaveBatch();
            }
        }

        internal void SaveBatch()
        {
            if (Batch != null)
            {
                Batch.Save();
            }
        }

        /// <summary>
        /// Makes a change: kept to throw away while the document is open for writing, an undo
        /// step (or part of the group begun) while undo is enabled; told and rules checked.
        /// </summary>
        internal void Apply(Change change)
        {
            change.Make();
            keep(change);
            if (IsUndoRedoEnabled)
            {
                if (undoGroup != null)
                {
                    undoGroup.Add(change);
                }
                else
                {
                    undoSteps.Push(new List<Change> { change });
                }
                redoSteps.Clear();
            }
            changed(new List<Change> { change });
        }

        private void keep(Change change)
        {
            if (LockType == LockTypeEnum.LockType_Write)
            {
                sinceOpen.Add(change);
            }
        }

        /// <summary>
        /// Each changed field's collection tells of it, and so does the checkmark group's that
        /// holds a changed checkmark; then the rules are checked again.
        /// </summary>
        private void changed(List<Change> changes)
        {
            List<Field> fields = new List<Field>();
            foreach (Change change in changes)
            {
                if (!fields.Contains(change.Field))
                {
                    fields.Add(change.Field);
                }
            }
            foreach (Field field in fields)
            {
                field.RaiseChanged();
                if (field.Parent != null && field.Parent.Value != null)
                {
                    field.Parent.RaiseChanged();
                }
            }
            checkRules();
        }

        public bool IsUndoRedoEnabled { get; private set; }

        /// <summary>
        /// Switching it off forgets the undo and redo steps.
        /// </summary>
        public void EnableUndoRedo(bool Value)
        {
            IsUndoRedoEnabled = Value;
            if (!Value)
            {
                undoSteps.Clear();
                redoSteps.Clear();
            }
        }

        public bool CanUndo
        {
            get { return undoSteps.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redoSteps.Count > 0; }
        }

        public void Undo()
        {
            if (undoSteps.Count == 0)
            {
                throw EngineError.Fail("Document " + Title + " has nothing to undo.");
            }
            List<Change> step = undoSteps.Pop();
            List<Change> reversed = new List<Change>();
            for (int i = step.Count - 1; i >= 0; i--)
            {
                reversed.Add(step[i].Reversed());
            }
            reversed.ForEach(change => { change.Make(); keep(change); });
            redoSteps.Push(step);
            changed(reversed);
        }

        public void Redo()
        {
            if (redoSteps.Count == 0)
            {
                throw EngineError.Fail("Document " + Title + " has nothing to redo.");
            }
            List<Change> step = redoSteps.Pop();
            step.ForEach(change => { change.Make(); keep(change); });
            undoSteps.Push(step);
            changed(step);
        }

        /// <summary>
        /// The changes up to the matching EndUndoGroup undo as one step; groups may nest.
        /// </summary>
        public void BeginUndoGroup()
        {
            if (groupDepth++ == 0)
            {
                undoGroup = new List<Change>();
            }
        }

        public void EndUndoGroup()
        {
            if (groupDepth > 0 && --groupDepth == 0)
            {
                if (undoGroup.Count > 0 && IsUndoRedoEnabled)
                {
                    undoSteps.Push(undoGroup);
                }
                undoGroup = null;
            }
        }

        /// <summary>
        /// True when the document changed since it was opened for writing.
        /// </summary>
        public bool IsObjectModified
        {
            get { return sinceOpen.Count > 0; }
        }

        /// <summary>
        /// Checks every rule of the document again, whichever field is given.
        /// </summary>
        public void CheckRules(IField Field)
        {
            checkRules();
        }

        /// <summary>
        /// A required field whose value is empty breaks a rule.
        /// </summary>
        private void checkRules()
        {
            List<RuleError> errors = new List<RuleError>();
            foreach (Field field in AllFields())
            {
                if (field.definition.Required && field.Value != null && field.Value.AsString.Length == 0)
                {
                    errors.Add(new RuleError("Field '" + field.Name + "' is required.", field));
                }
            }
            ruleErrors.Reload(errors);
        }

        #endregion

        #region XML

        /// <summary>
        /// Writes the document as XML: its definition, its pages and every field with its value
        /// and where it stands.
        /// </summary>
        internal void Export(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                Write(writer, false);
            }
        }

        /// <summary>
        /// With characters, each character of a text with its box and marks too (saved batches).
        /// </summary>
        internal void Write(XmlWriter writer, bool characters)
        {
            writer.WriteStartElement("Document");
            writer.WriteAttributeString("ID", ID.ToString());
            writer.WriteAttributeString("Title", Title);
            writer.WriteAttributeString("DocumentDefinition", definitionData == null ? "" : definitionData.Name);
            foreach (Page page in pages)
            {
                writer.WriteStartElement("Page");
                if (page.ImageFile != null)
                {
                    writer.WriteAttributeString("ImageFile", page.ImageFile);
                }
                writer.WriteAttributeString("Frame", page.Frame.ToString());
                writer.WriteAttributeString("Analyzed", page.IsAnalyzed ? "true" : "false");
                writer.WriteAttributeString("Section", page.MatchedDefinition == null ? "" : page.MatchedDefinition.Name);
                writer.WriteString(page.OriginalImagePath);
                writer.WriteEndElement();
            }
            foreach (Field section in (Fields)Sections)
            {
                writeField(writer, section, "Field", characters);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// What its saved batch keeps of the document: while it is open for writing, the document
        /// as it was opened; Close(true) saves its changes.
        /// </summary>
        internal void WriteSaved(XmlWriter writer)
        {
            for (int i = sinceOpen.Count - 1; i >= 0; i--)
            {
                sinceOpen[i].TakeBack();
            }
            try
            {
                Write(writer, true);
            }
            finally
            {
                sinceOpen.ForEach(change => change.Make());
            }
        }

        private static void writeField(XmlWriter writer, Field field, string elementName, bool characters)
        {
            writer.WriteStartElement(elementName);
            writer.WriteAttributeString("Name", field.Name);
            if (field.Value != null)
            {
                writer.WriteAttributeString("Value", field.Value.AsString);
                writer.WriteAttributeString("Suspicious", field.Value.IsSuspicious ? "true" : "false");
            }
            foreach (Block block in (BlocksCollection)field.Blocks)
            {
                writer.WriteAttributeString("Page", block.Page.Index.ToString());
                WriteRectangle(writer, block.Bounds);
            }
            if (characters && field.Value != null && field.Value.AsText != null)
            {
                foreach (Character character in ((FieldValue)field.Value).Characters)
                {
                    writer.WriteStartElement("Character");
                    WriteRectangle(writer, character.Box);
                    writer.WriteAttributeString("Suspicious", character.IsSuspicious ? "true" : "false");
                    writer.WriteAttributeString("NeedsVerification", character.NeedsVerification ? "true" : "false");
                    writer.WriteEndElement();
                }
            }
            if (field.Instances != null)
            {
                foreach (Field instance in (FieldInstances)field.Instances)
                {
                    writeField(writer, instance, "Instance", characters);
                }
            }
            else
            {
                foreach (Field child in (Fields)field.Children)
                {
                    writeField(writer, child, "Field", characters);
                }
            }
            writer.WriteEndElement();
        }

        internal static void WriteRectangle(XmlWriter writer, Rectangle rect)
        {
            writer.WriteAttributeString("Left", rect.Left.ToString());
            writer.WriteAttributeString("Top", rect.Top.ToString());
            writer.WriteAttributeString("Right", rect.Right.ToString());
            writer.WriteAttributeString("Bottom", rect.Bottom.ToString());
        }

        internal static Rectangle ReadRectangle(XmlElement element)
        {
            return Rectangle.FromLTRB(FCEngine.DocumentDefinition.ReadNumber(element, "Left"), FCEngine.DocumentDefinition.ReadNumber(element, "Top"),
                FCEngine.DocumentDefinition.ReadNumber(element, "Right"), FCEngine.DocumentDefinition.ReadNumber(element, "Bottom"));
        }

        /// <summary>
        /// A document of a saved batch, as Write wrote it: its pages are frames of the image files
        /// in the batch's folder, each file read once into imageFiles.
        /// </summary>
        internal static Document Read(XmlElement element, string folder, Dictionary<string, List<Page>> imageFiles, List<DocumentDefinition> definitions)
        {
            List<Page> pages = new List<Page>();
            foreach (XmlElement pageElement in element.SelectNodes("Page"))
            {
                string imageFile = pageElement.GetAttribute("ImageFile");
                if (!imageFiles.ContainsKey(imageFile))
                {
                    imageFiles[imageFile] = Page.Load(Path.Combine(folder, imageFile), null, pageElement.InnerText);
                }
                Page page = imageFiles[imageFile][FCEngine.DocumentDefinition.ReadNumber(pageElement, "Frame")];
                page.ImageFile = imageFile;
                page.IsAnalyzed = pageElement.GetAttribute("Analyzed") == "true";
                page.MatchedDefinition = definitions.Find(definition => definition.Name == pageElement.GetAttribute("Section"));
                pages.Add(page);
            }
            string definitionName = element.GetAttribute("DocumentDefinition");
            Document document = new Document(int.Parse(element.GetAttribute("ID")), pages,
                definitions.Find(definition => definition.Name == definitionName), element.GetAttribute("Title"));
            if (document.definitionData != null)
            {
                List<IField> sections = new List<IField>();
                foreach (FieldDefinitionData section in document.definitionData.Sections)
                {
                    XmlElement sectionElement = find(element, "Field", section.Name);
                    if (sectionElement != null)
                    {
                        sections.Add(document.readField(sectionElement, section));
                    }
                }
                document.setSections(sections);
            }
            document.checkRules();
            return document;
        }

        private static XmlElement find(XmlElement parent, string elementName, string name)
        {
            foreach (XmlElement element in parent.SelectNodes(elementName))
            {
                if (element.GetAttribute("Name") == name)
                {
                    return element;
                }
            }
            return null;
        }

        private Field readField(XmlElement element, FieldDefinitionData definition)
        {
            Rectangle rect = element.HasAttribute("Page") ? ReadRectangle(element) : Rectangle.Empty;
            if (definition.Repeat > 0)
            {
                List<IField> instances = new List<IField>();
                foreach (XmlElement instance in element.SelectNodes("Instance"))
                {
                    instances.Add(definition.Children.Count > 0
                        ? new Field(definition, this, null, readChildren(instance, definition), null, new IBlock[0])
                        : readLeaf(instance, definition));
                }
                return repeating(definition, instances, rect);
            }
            if (definition.Children.Count > 0)
            {
                return group(definition, readChildren(element, definition), rect);
            }
            return readLeaf(element, definition);
        }

        private List<IField> readChildren(XmlElement element, FieldDefinitionData definition)
        {
            List<IField> children = new List<IField>();
            foreach (FieldDefinitionData child in definition.Children)
            {
                XmlElement childElement = find(element, "Field", child.Name);
                if (childElement != null)
                {
                    children.Add(readField(childElement, child));
                }
            }
            return children;
        }

        private Field readLeaf(XmlElement element, FieldDefinitionData definition)
        {
            FieldValue value;
            if (definition.Type == "Checkmark")
            {
                value = new FieldValue(definition, element.GetAttribute("Value") == "true");
            }
            else
            {
                List<Character> characters = new List<Character>();
                XmlNodeList characterElements = element.SelectNodes("Character");
                string text = element.GetAttribute("Value");
                for (int i = 0; i < text.Length; i++)
                {
                    XmlElement characterElement = i < characterElements.Count ? (XmlElement)characterElements[i] : null;
                    characters.Add(new Character
                    {
                        Char = text[i],
                        Box = characterElement == null ? Rectangle.Empty : ReadRectangle(characterElement),
                        IsSuspicious = characterElement != null && characterElement.GetAttribute("Suspicious") == "true",
                        NeedsVerification = characterElement != null && characterElement.GetAttribute("NeedsVerification") == "true"
                    });
                }
                value = new FieldValue(definition, characters);
            }
            List<IBlock> blocks = new List<IBlock>();
            if (element.HasAttribute("Page"))
            {
                blocks.Add(new Block(pages[int.Parse(element.GetAttribute("Page"))], ReadRectangle(element), blockType(definition), new IBlock[0]));
            }
            return new Field(definition, this, value, new IField[0], null, blocks);
        }

        #endregion

        public void Save() { sinceOpen.Clear(); SaveBatch(); }
    }
}
