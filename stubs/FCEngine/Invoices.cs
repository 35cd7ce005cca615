// The engine's stand-in (see README): invoice settings of a document definition (vendor and
// business-unit records and their look-up) and the invoice trainer.
//
// The records and what training keeps stand in the definition's file (.fcdot), after its sections:
//   <VendorRecords Field="Invoice Layout\Vendor\VendorId">      the field that gets the Id
//     <Record Id="V1001" Name="Harbour Office Supplies Ltd" City="Bristol" ... />
//   </VendorRecords>                                            the first record's attributes are the columns
//   <BusinessUnitRecords Field="Invoice Layout\BU\BUId"> <Record Id=".." Name=".." ... /> </BusinessUnitRecords>
//   <TrainedVendor Id="V1001">                                  written by the trainer
//     <Field Path="Invoice Layout\Total" Left=".." Top=".." Right=".." Bottom=".." />   in reference-page pixels
//   </TrainedVendor>
//
// Recognition: the text read from the records' field is looked up; the field gets the Id of the first
// record whose Name is in that text, or stays empty. When the vendor has trained places, its fields
// are read again from those places.
// Training (IInvoiceTrainer.SubmitForTraining): for every document of the definition open for writing,
// the blocks of the fields whose values are filled and need no verification are kept for the vendor
// its VendorId names, and written into the definition's file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml;

namespace FCEngine
{
    public class InvoiceSettings : IInvoiceSettings
    {
        private readonly XmlElement root;
        private readonly DocumentDefinition definition;
        private readonly Records vendors;
        private readonly Records businessUnits;
        // Vendor Id -> field path -> place on the reference page.
        private readonly Dictionary<string, Dictionary<string, Rectangle>> trained = new Dictionary<string, Dictionary<string, Rectangle>>();

        /// <summary>
        /// The project whose batches the trainer looks through; set when the project is opened.
        /// </summary>
        internal IProject Project;

        internal InvoiceSettings(DocumentDefinition definition, XmlElement root)
        {
            this.definition = definition;
            this.root = root;
            vendors = new Records((XmlElement)root.SelectSingleNode("VendorRecords"));
            businessUnits = new Records((XmlElement)root.SelectSingleNode("BusinessUnitRecords"));
            foreach (XmlElement vendor in root.SelectNodes("TrainedVendor"))
            {
                Dictionary<string, Rectangle> places = new Dictionary<string, Rectangle>();
                foreach (XmlElement field in vendor.SelectNodes("Field"))
                {
                    places[field.GetAttribute("Path")] = Rectangle.FromLTRB(int.Parse(field.GetAttribute("Left")), int.Parse(field.GetAttribute("Top")),
                        int.Parse(field.GetAttribute("Right")), int.Parse(field.GetAttribute("Bottom")));
                }
                trained[vendor.GetAttribute("Id")] = places;
            }
            Trainer = new InvoiceTrainer(this);
        }

        public IVendorRecords VendorRecords
        {
            get { return vendors; }
        }

        public IBusinessUnitRecords BusinessUnitRecords
        {
            get { return businessUnits; }
        }

        internal InvoiceTrainer Trainer { get; private set; }

        /// <summary>
        /// After a document is recognized with the definition: the records' fields get their Ids, and
        /// a vendor's trained fields are read again from their trained places.
        /// </summary>
        internal void Recognized(IDocument document)
        {
            businessUnits.LookUpField(document);
            string vendorId = vendors.LookUpField(document);
            Dictionary<string, Rectangle> places;
            if (vendorId.Length == 0 || !trained.TryGetValue(vendorId, out places))
            {
                return;
            }
            foreach (KeyValuePair<string, Rectangle> place in places)
            {
                IField field = FindField(document, place.Key);
                if (field == null || field.Value == null || field.Blocks.Count != 1)
                {
                    continue;
                }
                IBlock block = field.Blocks.Item(0);
                Bitmap bitmap = ((Page)block.Page).Bitmap;
                Rectangle rect = definition.ToPage(place.Value, 0, bitmap.Size);
                List<RecognizedWord> words;
                lock (bitmap)
                {
                    words = Recognizer.ReadFieldWords(bitmap, rect, true);
                }
                block.Region = new Region(rect);
                SetText(field, new TextObject(Character.FromWords(words)));
            }
        }

        /// <summary>
        /// Replaces the field's text through its IText, as a caller would.
        /// </summary>
        internal static void SetText(IField field, IText value)
        {
            IText text = field.Value.AsText;
            text.Delete(0, text.Length);
            text.Insert(value, 0);
        }

        /// <summary>
        /// A field by its path: the section's name, then the names of the fields below it, split by '\'.
        /// </summary>
        internal static IField FindField(IDocument document, string path)
        {
            IField field = null;
            IFields fields = document.Sections;
            foreach (string name in path.Split('\\'))
            {
                field = fields == null ? null : fields.FindByName(name);
                if (field == null)
                {
                    return null;
                }
                fields = field.Children;
            }
            return field;
        }

        /// <summary>
        /// Keeps the document's verified field places for the vendor its VendorId names; reports
        /// through the callback. False when nothing could be kept.
        /// </summary>
        internal bool Train(IDocument document, ITrainingCallback callback)
        {
            string vendorId = vendors.FieldValue(document);
            string[] vendor = vendors.Find(vendorId);
            if (vendor == null)
            {
                callback.OnError(vendorId.Length == 0
                    ? "Document " + document.ID + " names no vendor: find the vendor first."
                    : "Document " + document.ID + ": vendor '" + vendorId + "' is not in the vendor records.");
                return false;
            }
            callback.OnMessage("Document " + document.ID + ": vendor " + string.Join(", ", vendor) + ".");
            Dictionary<string, Rectangle> places;
            if (!trained.TryGetValue(vendorId, out places))
            {
                places = new Dictionary<string, Rectangle>();
                trained[vendorId] = places;
            }
            int kept = 0;
            foreach (IField section in enumerate(document.Sections))
            {
                kept += keepPlaces(section, section.Name, places, callback);
            }
            callback.OnMessage(kept + " field places kept for vendor " + vendorId + ".");
            return kept > 0;
        }

        private int keepPlaces(IField field, string fieldPath, Dictionary<string, Rectangle> places, ITrainingCallback callback)
        {
            if (field.Instances != null)
            {
                return 0;
            }
            int kept = 0;
            foreach (IField child in enumerate(field.Children))
            {
                kept += keepPlaces(child, fieldPath + "\\" + child.Name, places, callback);
            }
            if (field.Value == null || field.Blocks.Count != 1 || vendors.Field == fieldPath || businessUnits.Field == fieldPath)
            {
                return kept;
            }
            if (field.Value.AsString.Length == 0 || field.Value.NeedsVerification)
            {
                callback.OnWarning("Field '" + fieldPath + "' is " + (field.Value.AsString.Length == 0 ? "empty" : "not verified") + ": its place is not trained.");
                return kept;
            }
            IBlock block = field.Blocks.Item(0);
            IRectangle rect = block.Region.BoundingRectangle;
            Size page = ((Page)block.Page).Bitmap.Size;
            // The inverse of DocumentDefinition.ToPage.
            float x = definition.ReferenceSize.Width > 0 ? (float)definition.ReferenceSize.Width / page.Width : 1;
            float y = definition.ReferenceSize.Height > 0 ? (float)definition.ReferenceSize.Height / page.Height : 1;
            places[fieldPath] = Rectangle.FromLTRB((int)(rect.Left * x), (int)(rect.Top * y), (int)(rect.Right * x), (int)(rect.Bottom * y));
            return kept + 1;
        }

        /// <summary>
        /// The documents of the definition that are open for writing in the project's open batches.
        /// </summary>
        internal List<IDocument> OpenDocuments()
        {
            List<IDocument> documents = new List<IDocument>();
            IBatches batches = Project == null ? null : Project.Batches;
            for (int b = 0; batches != null && b < batches.Count; b++)
            {
                IBatch batch = batches[b];
                for (int d = 0; batch.IsOpen && d < batch.Documents.Count; d++)
                {
                    IDocument document = batch.Documents[d];
                    if (document.LockType == LockTypeEnum.LockType_Write && document.DocumentDefinition == definition)
                    {
                        documents.Add(document);
                    }
                }
            }
            return documents;
        }

        private static IEnumerable<IField> enumerate(IFields fields)
        {
            for (int i = 0; fields != null && i < fields.Count; i++)
            {
                yield return fields[i];
            }
        }

        /// <summary>
        /// Writes the trained places into the definition's file, in place of those it held.
        /// </summary>
        internal void Save()
        {
            XmlDocument xml = root.OwnerDocument;
            XmlNode old;
            while ((old = root.SelectSingleNode("TrainedVendor")) != null)
            {
                root.RemoveChild(old);
            }
            foreach (KeyValuePair<string, Dictionary<string, Rectangle>> vendor in trained)
            {
                XmlElement element = xml.CreateElement("TrainedVendor");
                element.SetAttribute("Id", vendor.Key);
                foreach (KeyValuePair<string, Rectangle> place in vendor.Value)
                {
                    XmlElement field = xml.CreateElement("Field");
                    field.SetAttribute("Path", place.Key);
                    field.SetAttribute("Left", place.Value.Left.ToString());
                    field.SetAttribute("Top", place.Value.Top.ToString());
                    field.SetAttribute("Right", place.Value.Right.ToString());
                    field.SetAttribute("Bottom", place.Value.Bottom.ToString());
                    element.AppendChild(field);
                }
                root.AppendChild(element);
            }
            try
            {
                xml.Save(new Uri(xml.BaseURI).LocalPath);
            }
            catch (Exception e)
            {
                throw EngineError.Fail("Can't save the training of " + definition.Name + " into its file " + xml.BaseURI + ": " + e.Message);
            }
        }

        public ICountries Countries { get { return null; } }
        public IInvoiceLanguages InvoiceLanguages { get { return null; } }
        public IInvoiceFeatures InvoiceFeatures { get { return null; } }
        public IDocumentStatus DocumentStatus { get { return null; } }
        public void Submit() { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Trains with the documents of its definition that are open for writing in the project's
    /// open batches.
    /// </summary>
    public class InvoiceTrainer : IInvoiceTrainer
    {
        private readonly InvoiceSettings settings;

        internal InvoiceTrainer(InvoiceSettings settings)
        {
            this.settings = settings;
        }

        public void SubmitForTraining(ITrainingCallback Callback)
        {
            Callback.OnReportProgress(0);
            Callback.OnReportCurrentOperation("Looking for documents open for writing...");
            List<IDocument> documents = settings.OpenDocuments();
            if (documents.Count == 0)
            {
                Callback.OnError("No document of this definition is open for writing: nothing to train.");
                return;
            }
            int trainedCount = 0;
            for (int i = 0; i < documents.Count; i++)
            {
                Callback.OnReportCurrentOperation("Training with document " + documents[i].ID + "...");
                if (settings.Train(documents[i], Callback))
                {
                    trainedCount++;
                }
                Callback.OnReportProgress((i + 1) * 90 / documents.Count);
            }
            if (trainedCount > 0)
            {
                Callback.OnReportCurrentOperation("Saving the training...");
                settings.Save();
            }
            Callback.OnReportProgress(100);
            Callback.OnMessage("Training finished: " + trainedCount + " of " + documents.Count + " documents trained.");
        }
    }

    /// <summary>
    /// Vendor or business-unit records: rows of strings under the columns of the first record.
    /// </summary>
    public class Records : IVendorRecords, IBusinessUnitRecords
    {
        private readonly List<string> columns = new List<string>();
        private readonly List<string[]> rows = new List<string[]>();

        internal Records(XmlElement element)
        {
            Field = element == null ? "" : element.GetAttribute("Field");
            if (element == null)
            {
                return;
            }
            foreach (XmlElement record in element.SelectNodes("Record"))
            {
                if (columns.Count == 0)
                {
                    foreach (XmlAttribute attribute in record.Attributes)
                    {
                        columns.Add(attribute.Name);
                    }
                }
                rows.Add(columns.ConvertAll(column => record.GetAttribute(column)).ToArray());
            }
        }

        /// <summary>
        /// The path of the field that gets the Id of the record found on the page.
        /// </summary>
        internal string Field { get; private set; }

        /// <summary>
        /// The rows where every word of the query is in some cell, case aside; all rows for an
        /// empty query.
        /// </summary>
        public ILookUpResult LookUp(string Query)
        {
            string[] words = normalize(Query ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string[]> found = rows.FindAll(row => Array.TrueForAll(words, word => Array.Exists(row, cell => normalize(cell).Contains(word))));
            return new LookUpResult(columns, found);
        }

        /// <summary>
        /// The record with that Id, or null.
        /// </summary>
        internal string[] Find(string id)
        {
            int column = columns.IndexOf("Id");
            return id.Length == 0 || column < 0 ? null : rows.Find(row => row[column] == id);
        }

        internal string FieldValue(IDocument document)
        {
            IField field = Field.Length == 0 ? null : InvoiceSettings.FindField(document, Field);
            return field == null || field.Value == null ? "" : field.Value.AsString;
        }

        /// <summary>
        /// Replaces the text read into the records' field with the Id of the first record whose
        /// Name is in it, or with nothing; returns the Id.
        /// </summary>
        internal string LookUpField(IDocument document)
        {
            IField field = Field.Length == 0 ? null : InvoiceSettings.FindField(document, Field);
            if (field == null || field.Value == null)
            {
                return "";
            }
            string text = normalize(field.Value.AsString);
            int name = columns.IndexOf("Name");
            int id = columns.IndexOf("Id");
            string[] record = name < 0 || id < 0 ? null : rows.Find(row => row[name].Length > 0 && text.Contains(normalize(row[name])));
            string value = record == null ? "" : record[id];
            InvoiceSettings.SetText(field, new TextObject(Character.FromString(value)));
            return value;
        }

        /// <summary>
        /// Upper case, letters and digits only, one space between words.
        /// </summary>
        private static string normalize(string text)
        {
            return Regex.Replace(text.ToUpperInvariant(), @"[^\p{L}\p{N}]+", " ").Trim();
        }

        [IndexerName("Element")]
        public IBusinessUnitRecord this[int Index] { get { throw new NotImplementedException(); } }
        public int Count { get { return 0; } }
        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
        public IBusinessUnitRecord Item(int Index) { throw new NotImplementedException(); }
        public void DeleteAll() { throw new NotImplementedException(); }
        public IBusinessUnitRecord AddNew() { throw new NotImplementedException(); }
        public void DeleteAt(int Index) { throw new NotImplementedException(); }
    }

    public class LookUpResult : ILookUpResult
    {
        private readonly List<string[]> rows;

        internal LookUpResult(List<string> columns, List<string[]> rows)
        {
            ColumnsNames = new LookUpStrings(columns);
            this.rows = rows;
        }

        public IStringsCollection ColumnsNames { get; private set; }

        public int RowsCount
        {
            get { return rows.Count; }
        }

        public IStringsCollection GetRow(int Index)
        {
            if (Index < 0 || Index >= rows.Count)
            {
                throw EngineError.Fail("Row " + Index + " is out of range 0.." + (rows.Count - 1) + ".");
            }
            return new LookUpStrings(rows[Index]);
        }
    }

    /// <summary>
    /// The column names or one row of a look-up result.
    /// </summary>
    public class LookUpStrings : IStringsCollection
    {
        private readonly List<string> items;

        internal LookUpStrings(IEnumerable<string> items)
        {
            this.items = new List<string>(items);
        }

        public int Count
        {
            get { return items.Count; }
        }

        [IndexerName("Element")]
        public string this[int Index]
        {
            get { return Item(Index); }
            set { throw new NotImplementedException(); }
        }

        public string Item(int Index)
        {
            if (Index < 0 || Index >= items.Count)
            {
                throw EngineError.Fail("Index " + Index + " is out of range 0.." + (items.Count - 1) + ".");
            }
            return items[Index];
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void InsertAt(string Value, int Index) { throw new NotImplementedException(); }
        public void Add(string Value) { throw new NotImplementedException(); }
        public void DeleteAt(int Index) { throw new NotImplementedException(); }
        public void DeleteAll() { throw new NotImplementedException(); }
        public void CopyFrom(IStringsCollection From) { throw new NotImplementedException(); }
    }
}
