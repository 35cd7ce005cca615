// The engine's stand-in (see README): document definitions (.fcdot) in the stand-in's own XML.
//
// <DocumentDefinition Name="..." Language="English" Width="1240" Height="1754">
//   <ReferenceText>INVOICE</ReferenceText>              a page matches when every one is on it,
//   <ReferenceText Left=".." Top=".." Right=".." Bottom="..">ISBN</ReferenceText>   or in that rectangle
//   <Section Name="...">
//     <Field Name="..." Type="Text|Barcode|Group" Left=".." Top=".." Right=".." Bottom=".."
//            Required="true" Repeat="5" Step="60">   Repeat/Step: a group whose instance i is
//       <Field .../>                                  its children moved down by i * Step
//     </Field>
//   </Section>
// </DocumentDefinition>
//
// Rectangles are in pixels of a Width x Height reference page; other page sizes are scaled to it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace FCEngine
{
    public class DocumentDefinition : IDocumentDefinition
    {
        internal readonly List<FieldDefinitionData> ReferenceTexts = new List<FieldDefinitionData>();
        internal readonly List<FieldDefinitionData> Sections = new List<FieldDefinitionData>();
        internal Size ReferenceSize;

        private DocumentDefinition()
        {
        }

        public string Name { get; private set; }

        internal string Language { get; private set; }

        internal InvoiceSettings Invoices { get; private set; }

        internal static DocumentDefinition Load(string path)
        {
            XmlElement root = EngineError.LoadXml(path, "document definition", "DocumentDefinition");
            DocumentDefinition definition = new DocumentDefinition();
            definition.Name = root.GetAttribute("Name");
            definition.Language = root.GetAttribute("Language");
            definition.ReferenceSize = new Size(ReadNumber(root, "Width"), ReadNumber(root, "Height"));
            foreach (XmlElement reference in root.SelectNodes("ReferenceText"))
            {
                FieldDefinitionData referenceText = FieldDefinitionData.Read(reference);
                referenceText.Name = reference.InnerText;
                definition.ReferenceTexts.Add(referenceText);
            }
            foreach (XmlElement section in root.SelectNodes("Section"))
            {
                definition.Sections.Add(FieldDefinitionData.Read(section));
            }
            definition.Invoices = new InvoiceSettings(definition, root, path);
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

        public IInvoiceSettings InvoiceSettings { get { return Invoices; } }
        public IInvoiceTrainer InvoiceTrainer { get { return Invoices.Trainer; } }
        ISectionDefinitions IDocumentDefinition.Sections { get { return null; } }
        public void Check() { throw new NotImplementedException(); }
    }

    /// <summary>
    /// A section, field or reference text of a definition, as its file gives it.
    /// </summary>
    class FieldDefinitionData
    {
        public string Name;
        public string Type;
        public Rectangle Rect;
        public bool Required;
        public int Repeat;
        public int Step;
        public readonly List<FieldDefinitionData> Children = new List<FieldDefinitionData>();

        public static FieldDefinitionData Read(XmlElement element)
        {
            FieldDefinitionData field = new FieldDefinitionData();
            field.Name = element.GetAttribute("Name");
            field.Type = element.GetAttribute("Type");
            int left = DocumentDefinition.ReadNumber(element, "Left");
            int top = DocumentDefinition.ReadNumber(element, "Top");
            field.Rect = Rectangle.FromLTRB(left, top, DocumentDefinition.ReadNumber(element, "Right"), DocumentDefinition.ReadNumber(element, "Bottom"));
            field.Required = element.GetAttribute("Required") == "true";
            field.Repeat = DocumentDefinition.ReadNumber(element, "Repeat");
            field.Step = DocumentDefinition.ReadNumber(element, "Step");
            foreach (XmlElement child in element.SelectNodes("Field"))
            {
                field.Children.Add(Read(child));
            }
            return field;
        }
    }
}
