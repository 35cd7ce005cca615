// The engine's stand-in (see README): the document types of a training batch, their fields, and
// the classifier that tells the types apart by their reference texts.
using System;
using System.Collections.Generic;

namespace FCEngine
{
    public class TrainingDefinitions : ItemList<ITrainingDefinition>, ITrainingDefinitions
    {
        private readonly TrainingBatch batch;
        private readonly TrainingClassifier classifier;

        internal TrainingDefinitions(TrainingBatch batch)
        {
            this.batch = batch;
            classifier = new TrainingClassifier(this);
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

        public IIntsCollection PossibleTextTypes { get { return null; } set { throw new NotImplementedException(); } }
        public void ExportToAFL(string FilePath) { throw new NotImplementedException(); }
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
        private readonly TrainingDefinitions definitions;

        internal TrainingClassifier(TrainingDefinitions definitions)
        {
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

        public void ExportToCFL(string FilePath) { throw new NotImplementedException(); }
    }
}
