// The engine's stand-in (see README): document definitions (.fcdot) in the stand-in's own XML.
//
// <DocumentDefinition Name="..." Language="English" Width="1240" Height="1754">
//   <ReferenceText>INVOICE</ReferenceText>              a page matches when every one is on it,
//   <ReferenceText Left=".." Top=".." Right=".." Bottom="..">ISBN</ReferenceText>   or in that rectangle
//   <Section Name="...">
//     <Field Name="..." Type="Text|Barcode|Checkmark|CheckmarkGroup|Picture|Group"
//            Left=".." Top=".." Right=".." Bottom=".." Required="true" Repeat="5" Step="60">
//       <Field .../>
//     </Field>
//   </Section>
// </DocumentDefinition>
//
// Rectangles are in pixels of a Width x Height reference page; other page sizes are scaled to it.
// Text is read by tesseract, Barcode by ZXing.Net; a Checkmark's rectangle is its box, checked
// when enough of it is dark; a CheckmarkGroup holds Checkmark fields and its value is the checked
// ones; a Picture's value is its part of the page; a Group holds fields. Repeat/Step: instance i
// of the field is its rectangle (a group: its children) moved down by i * Step, up to Repeat
// instances. A Required field whose value is empty gives a rule error. A text field's language,
// when one is given: see RecognitionParams.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace FCEngine
{
    public class DocumentDefinition : IDocumentDefinition, ICustomStorage
    {
        internal readonly List<FieldDefinitionData> ReferenceTexts = new List<FieldDefinitionData>();
        internal readonly List<FieldDefinitionData> Sections = new List<FieldDefinitionData>();
        internal readonly List<FieldDefinitionData> AllFields = new List<FieldDefinitionData>();
        internal Size ReferenceSize;
        private XmlElement root;

        private DocumentDefinition()
        {
        }

        public string Name { get; private set; }

        internal string Language { get; set; }

        /// <summary>
        /// The definition's one section for the pages: named as the definition, with the fields
        /// of all its sections.
        /// </summary>
        internal SectionDefinition Section { get; private set; }

        ISectionDefinitions IDocumentDefinition.Sections
        {
            get { return new SectionDefinitions(new ISectionDefinition[] { Section }); }
        }

        internal static DocumentDefinition Load(string path)
        {
            return Read(EngineError.LoadXml(path, "document definition", "DocumentDefinition"));
        }

        /// <summary>
        /// The definition an element holds: a definition file's root, or a class of a classifier.
        /// </summary>
        internal static DocumentDefinition Read(XmlElement root)
        {
            DocumentDefinition definition = new DocumentDefinition();
            definition.root = root;
            definition.Name = root.GetAttribute("Name");
            definition.Language = root.GetAttribute("Language");
            definition.ReferenceSize = new Size(ReadNumber(root, "Width"), ReadNumber(root, "Height"));
            foreach (XmlElement reference in root.SelectNodes("ReferenceText"))
            {
                int noId = 0;
                FieldDefinitionData referenceText = FieldDefinitionData.Read(reference, definition, null, ref noId);
                referenceText.Name = reference.InnerText;
                definition.ReferenceTexts.Add(referenceText);
            }
            int lastId = 0;
            foreach (XmlElement section in root.SelectNodes("Section"))
            {
                definition.Sections.Add(FieldDefinitionData.Read(section, definition, null, ref lastId));
            }
            List<IFieldDefinition> fields = new List<IFieldDefinition>();
            definition.Sections.ForEach(section => fields.AddRange(section.Children));
            definition.Section = new SectionDefinition(definition.Name, new FieldDefinitions(fields));
            return definition;
        }

        /// <summary>
        /// A rectangle of the reference page on a page of the given size, moved down by offset first.
        /// </summary>
        internal Rectangle ToPage(Rectangle rect, int offset, Size pageSize)
        {
            float x = ReferenceSize.Width > 0 ? (float)pageSize.Width / ReferenceSize.Width : 1;
            float y = ReferenceSize.Height > 0 ? (float)pageSize.Height / ReferenceSize.Height : 1;
            return Rectangle.FromLTRB((int)(rect.Left * x), (int)((rect.Top + offset) * y), (int)(rect.Right * x), (int)((rect.Bottom + offset) * y));
        }

        internal static int ReadNumber(XmlElement element, string name)
        {
            string value = element.GetAttribute(name);
            return value.Length == 0 ? 0 : int.Parse(value);
        }

        public IInvoiceSettings InvoiceSettings { get { return null; } }
        public IInvoiceTrainer InvoiceTrainer { get { return null; } }

        /// <summary>
        /// Fails when a field's regular expression is not one.
        /// </summary>
        public void Check()
        {
            AllFields.ForEach(field => field.Params.Text.Check(field.Name));
        }

        /// <summary>
        /// The definition as it was read, in its language, with its fields' languages.
        /// </summary>
        public void SaveToFile(string FilePath)
        {
            root.SetAttribute("Language", Language);
            AllFields.ForEach(field => field.Params.Text.Write());
            try
            {
                root.OwnerDocument.Save(EngineError.LocalPath(FilePath));
            }
            catch (Exception e)
            {
                throw EngineError.Fail("Can't save document definition " + Name + " to " + FilePath + ": " + e.Message);
            }
        }

        public void LoadFromFile(string FilePath) { throw new NotImplementedException(); }
        public void SaveToStream(IWriteStream Stream) { throw new NotImplementedException(); }
        public void LoadFromStream(IReadStream Stream) { throw new NotImplementedException(); }
    }

    public class SectionDefinition : ISectionDefinition
    {
        internal SectionDefinition(string name, IFieldDefinitions fields)
        {
            Name = name;
            Fields = fields;
        }

        public string Name { get; private set; }

        public IFieldDefinitions Fields { get; private set; }
    }

    public class SectionDefinitions : ItemList<ISectionDefinition>, ISectionDefinitions
    {
        internal SectionDefinitions(IEnumerable<ISectionDefinition> sections)
            : base(sections)
        {
        }
    }

    public class FieldDefinitions : ItemList<IFieldDefinition>, IFieldDefinitions
    {
        internal FieldDefinitions(IEnumerable<IFieldDefinition> fields)
            : base(fields)
        {
        }
    }

    /// <summary>
    /// A section, field or reference text of a definition, as its file gives it; the definition
    /// of every field recognized by it. Sections and fields are numbered from 1 in the file's order.
    /// </summary>
    class FieldDefinitionData : IFieldDefinition
    {
        public int ID;
        public string Name;
        public string Type;
        public Rectangle Rect;
        public bool Required;
        public int Repeat;
        public int Step;
        public readonly List<FieldDefinitionData> Children = new List<FieldDefinitionData>();
        public FieldDefinitionData Parent;
        public RecognitionParams Params;
        private DocumentDefinition definition;

        public static FieldDefinitionData Read(XmlElement element, DocumentDefinition definition, FieldDefinitionData parent, ref int lastId)
        {
            FieldDefinitionData field = new FieldDefinitionData();
            field.ID = ++lastId;
            field.definition = definition;
            field.Parent = parent;
            field.Name = element.GetAttribute("Name");
            field.Type = element.GetAttribute("Type");
            int left = DocumentDefinition.ReadNumber(element, "Left");
            int top = DocumentDefinition.ReadNumber(element, "Top");
            field.Rect = Rectangle.FromLTRB(left, top, DocumentDefinition.ReadNumber(element, "Right"), DocumentDefinition.ReadNumber(element, "Bottom"));
            field.Required = element.GetAttribute("Required") == "true";
            field.Repeat = DocumentDefinition.ReadNumber(element, "Repeat");
            field.Step = DocumentDefinition.ReadNumber(element, "Step");
            field.Params = new RecognitionParams(element);
            definition.AllFields.Add(field);
            foreach (XmlElement child in element.SelectNodes("Field"))
            {
                field.Children.Add(Read(child, definition, field, ref lastId));
            }
            return field;
        }

        int IFieldDefinition.ID { get { return ID; } }
        string IFieldDefinition.Name { get { return Name; } }
        string IFieldDefinition.Caption { get { return Name; } }
        bool IFieldDefinition.IsVisible { get { return true; } }
        bool IFieldDefinition.IsReadOnly { get { return false; } }
        bool IFieldDefinition.IsRequired { get { return Required; } }
        bool IFieldDefinition.IsRepeatable { get { return Repeat > 0; } }
        IDocumentDefinition IFieldDefinition.DocumentDefinition { get { return definition; } }
        IFieldDefinition IFieldDefinition.Parent { get { return Parent; } }
        IFieldDefinitions IFieldDefinition.Children { get { return new FieldDefinitions(Children); } }

        /// <summary>
        /// The type of the values of the fields it defines.
        /// </summary>
        FieldValueTypeEnum IFieldDefinition.ValueType
        {
            get { return Type == "Checkmark" ? FieldValueTypeEnum.Checkbox : Type == "CheckmarkGroup" ? FieldValueTypeEnum.CheckboxStates : FieldValueTypeEnum.TextUnlimited; }
            set { throw new NotImplementedException(); }
        }

        FieldTypeEnum IFieldDefinition.Type { get { return FieldTypeEnum.Text; } }
        bool IFieldDefinition.IsDisabled { get { return false; } }
        bool IFieldDefinition.IsCalculable { get { return false; } }
        FieldValueVerificationEnum IFieldDefinition.MarkFieldValueForVerification { get { return default(FieldValueVerificationEnum); } }
        bool IFieldDefinition.IsManuallyEntered { get { return false; } }
        IRecognitionParams IFieldDefinition.RecognitionParams { get { return Params; } }
    }
}
