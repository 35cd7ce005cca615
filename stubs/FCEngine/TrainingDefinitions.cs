// The engine's stand-in (see README): the document types of a training batch, their fields, and
// the classifier that tells the types apart by their reference texts.
//
// ExportToAFL writes a type's layout (.afl) as a document definition of the stand-in (see
// Definitions.cs), learnt from the type's verified pages. The latest one is the reference page
// (Width, Height). A reference text is the text read in its block, looked for in the block and a
// tenth of the page around it. The data fields are Text fields of one section named as the type,
// each in its block (a field with no block on any verified page has an empty rectangle):
//
// <DocumentDefinition Name="OrderForm" Language="English" Width="1240" Height="1754">
//   <ReferenceText Name="tag1" Left=".." Top=".." Right=".." Bottom="..">ORDER FORM</ReferenceText>
//   <Section Name="OrderForm">
//     <Field Name="ISBN" Type="Text" Left=".." Top=".." Right=".." Bottom=".." />
//   </Section>
// </DocumentDefinition>
//
// IEngine.CreateDocumentDefinitionFromAFL reads it back, in the language it is given. ExportToCFL
// writes the classifier (.cfl): each type's reference texts, as above; a processor given it takes
// a document's class from them (see Processor.cs):
//
// <Classifier>
//   <Class Name="OrderForm" Width="1240" Height="1754">
//     <ReferenceText Name="tag1" Left=".." Top=".." Right=".." Bottom="..">ORDER FORM</ReferenceText>
//   </Class>
// </Classifier>
//
// Both make a project of the layout studio in the batch folder too. ExportToAFL of the type at
// index i: i.fsp, the layout copied into iTemplates/, the images of its verified pages into
// iBatch/<type>/. ExportToCFL: TrainingBatch.fcp, the classifier copied into
// TrainingBatchClassifier/, the images into TrainingBatchClassifierBatch/<type>/. The project file
// names them (its root is ClassifierProject in TrainingBatch.fcp):
//
// <FlexiLayoutProject Layout="0Templates/OrderForm.afl">
//   <Class Name="OrderForm">
//     <Image File="0Batch/OrderForm/Order_1.tif" Page="0" />
//   </Class>
// </FlexiLayoutProject>
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace FCEngine
{
    public class TrainingDefinitions : ItemList<ITrainingDefinition>, ITrainingDefinitions
    {
        private readonly TrainingBatch batch;
        private readonly TrainingClassifier classifier;

        internal TrainingDefinitions(TrainingBatch batch)
        {
            this.batch = batch;
            classifier = new TrainingClassifier(batch, this);
        }

        /// <summary>
        /// A new type in the batch's language, with no fields.
        /// </summary>
        public ITrainingDefinition AddNew(string Name)
        {
            TrainingDefinition definition = new TrainingDefinition(batch, batch.NextId(), Name, batch.Language);
            items.Add(definition);
            return definition;
        }

        /// <summary>
        /// The type's pages are left with no type and not verified.
        /// </summary>
        public void Delete(ITrainingDefinition Item)
        {
            items.Remove(Item);
            foreach (TrainingPage page in batch.PageList)
            {
                if (page.Definition == Item)
                {
                    page.SetDefinition(null);
                    page.IsLayoutVerified = false;
                }
            }
        }

        public ITrainingClassifier Classifier
        {
            get { return classifier; }
        }
    }

    public class TrainingDefinition : ITrainingDefinition
    {
        private readonly TrainingBatch batch;
        private string language;

        internal TrainingDefinition(TrainingBatch batch, int id, string name, string language)
        {
            this.batch = batch;
            ID = id;
            Name = name;
            this.language = language;
            Fields = new TrainingFields(batch);
        }

        internal int ID { get; private set; }

        public string Name { get; set; }

        public string Language
        {
            get { return language; }
            set
            {
                Languages.Check(value);
                language = value;
            }
        }

        public ITrainingFields Fields { get; private set; }

        internal List<ITrainingField> FieldList
        {
            get { return ((TrainingFields)Fields).items; }
        }

        /// <summary>
        /// The verified pages of this type but the given one, the latest first.
        /// </summary>
        internal List<TrainingPage> VerifiedPages(TrainingPage except)
        {
            List<TrainingPage> result = new List<TrainingPage>();
            foreach (TrainingPage page in batch.PageList)
            {
                if (page != except && page.Definition == this && page.IsLayoutVerified)
                {
                    result.Insert(0, page);
                }
            }
            return result;
        }

        /// <summary>
        /// How many of the type's reference texts stand on the page near where they stood on the
        /// verified pages; all: whether every reference text that has been read is there.
        /// </summary>
        internal int FoundReferences(TrainingPage page, out bool all)
        {
            int found = 0;
            all = true;
            foreach (TrainingField field in FieldList)
            {
                if (field.Type == TrainingFieldTypeEnum.TFT_Field)
                {
                    continue;
                }
                bool read = false;
                bool isThere = false;
                foreach (TrainingPage verified in VerifiedPages(null))
                {
                    TrainingBlock block = verified.FindBlock(field);
                    if (block != null && verified.RecognizeBlock(block, null).Length > 0)
                    {
                        read = true;
                        isThere = isThere || page.HasText(verified.RecognizeBlock(block, null), page.Scale(block.Rect, verified));
                    }
                }
                if (isThere)
                {
                    found++;
                }
                else if (read)
                {
                    all = false;
                }
            }
            return found;
        }

        /// <summary>
        /// The type's layout and its layout studio project (see the top of this file).
        /// </summary>
        public void ExportToAFL(string FilePath)
        {
            TrainingBatch.WriteXml(FilePath, "layout", writer =>
            {
                writer.WriteStartElement("DocumentDefinition");
                writer.WriteAttributeString("Name", Name);
                writer.WriteAttributeString("Language", Language);
                WriteLayout(writer, true);
                writer.WriteEndElement();
            });
            string index = ((TrainingDefinitions)batch.Definitions).items.IndexOf(this).ToString();
            batch.WriteProject(index + ".fsp", "FlexiLayoutProject", index + "Templates", FilePath, index + "Batch", new List<TrainingDefinition> { this });
        }

        /// <summary>
        /// The definition of a layout that ExportToAFL wrote, to be read in the given language.
        /// </summary>
        internal static DocumentDefinition LoadAFL(string path, string language)
        {
            Languages.Check(language);
            DocumentDefinition definition = DocumentDefinition.Load(path);
            definition.Language = language;
            return definition;
        }

        /// <summary>
        /// The size of the reference page, the reference texts and, withFields, the section of the
        /// data fields.
        /// </summary>
        internal void WriteLayout(XmlWriter writer, bool withFields)
        {
            List<TrainingPage> verified = VerifiedPages(null);
            if (verified.Count == 0)
            {
                throw EngineError.Fail("Document type " + Name + " has no verified page to learn its layout from.");
            }
            Size size = verified[0].Frame.Bitmap.Size;
            writer.WriteAttributeString("Width", size.Width.ToString());
            writer.WriteAttributeString("Height", size.Height.ToString());
            foreach (TrainingField field in FieldList.FindAll(each => each.Type != TrainingFieldTypeEnum.TFT_Field))
            {
                TrainingPage page = verified.Find(each => each.FindBlock(field) != null);
                string text = page == null ? "" : page.RecognizeBlock(page.FindBlock(field), null);
                if (text.Length > 0)
                {
                    Rectangle rect = verified[0].Scale(page.FindBlock(field).Rect, page);
                    rect.Inflate(size.Width / 10, size.Height / 10);
                    writer.WriteStartElement("ReferenceText");
                    writer.WriteAttributeString("Name", field.Name);
                    Document.WriteRectangle(writer, rect);
                    writer.WriteString(text);
                    writer.WriteEndElement();
                }
            }
            if (withFields)
            {
                writer.WriteStartElement("Section");
                writer.WriteAttributeString("Name", Name);
                foreach (TrainingField field in FieldList.FindAll(each => each.Type == TrainingFieldTypeEnum.TFT_Field))
                {
                    TrainingPage page = verified.Find(each => each.FindBlock(field) != null);
                    writer.WriteStartElement("Field");
                    writer.WriteAttributeString("Name", field.Name);
                    writer.WriteAttributeString("Type", "Text");
                    Document.WriteRectangle(writer, page == null ? Rectangle.Empty : verified[0].Scale(page.FindBlock(field).Rect, page));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        public IIntsCollection PossibleTextTypes { get { return null; } set { throw new NotImplementedException(); } }
    }

    public class TrainingFields : ItemList<ITrainingField>, ITrainingFields
    {
        private readonly TrainingBatch batch;

        internal TrainingFields(TrainingBatch batch)
        {
            this.batch = batch;
        }

        public ITrainingField AddNew(string Name, TrainingFieldTypeEnum Type)
        {
            TrainingField field = new TrainingField(batch.NextId(), Name, Type);
            items.Add(field);
            return field;
        }

        /// <summary>
        /// The field's blocks go with it.
        /// </summary>
        public void Delete(ITrainingField Item)
        {
            items.Remove(Item);
            foreach (TrainingPage page in batch.PageList)
            {
                TrainingBlock block = page.FindBlock(Item);
                if (block != null)
                {
                    page.Blocks.Delete(block);
                }
            }
        }
    }

    public class TrainingField : ITrainingField
    {
        internal TrainingField(int id, string name, TrainingFieldTypeEnum type)
        {
            ID = id;
            Name = name;
            Type = type;
        }

        public int ID { get; private set; }

        public string Name { get; set; }

        public TrainingFieldTypeEnum Type { get; private set; }
    }

    public class TrainingClassifier : ITrainingClassifier
    {
        private readonly TrainingBatch batch;
        private readonly TrainingDefinitions definitions;

        internal TrainingClassifier(TrainingBatch batch, TrainingDefinitions definitions)
        {
            this.batch = batch;
            this.definitions = definitions;
        }

        /// <summary>
        /// True when exactly one type has its reference texts on the page; that type is given.
        /// </summary>
        public bool FastClassify(ITrainingPage Page, out ITrainingDefinition Definition)
        {
            Definition = null;
            int matches = 0;
            foreach (TrainingDefinition definition in definitions)
            {
                bool all;
                if (definition.FoundReferences((TrainingPage)Page, out all) > 0 && all)
                {
                    Definition = definition;
                    matches++;
                }
            }
            if (matches != 1)
            {
                Definition = null;
            }
            return matches == 1;
        }

        public bool IsValid
        {
            get { return definitions.Count > 0; }
        }

        /// <summary>
        /// The classifier and its layout studio project (see the top of this file).
        /// </summary>
        public void ExportToCFL(string FilePath)
        {
            List<TrainingDefinition> types = definitions.items.ConvertAll(definition => (TrainingDefinition)definition);
            TrainingBatch.WriteXml(FilePath, "classifier", writer =>
            {
                writer.WriteStartElement("Classifier");
                foreach (TrainingDefinition definition in types)
                {
                    writer.WriteStartElement("Class");
                    writer.WriteAttributeString("Name", definition.Name);
                    definition.WriteLayout(writer, false);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
            batch.WriteProject("TrainingBatch.fcp", "ClassifierProject", "TrainingBatchClassifier", FilePath, "TrainingBatchClassifierBatch", types);
        }
    }
}
