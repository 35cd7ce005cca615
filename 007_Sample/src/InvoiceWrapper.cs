using FCEngine;

namespace Sample
{
    /// <summary>
    /// Reads and writes text fields of an invoice document by path, e.g.
    /// "Invoice Layout\\Vendor\\VendorId": a section name, then the names of the fields below it.
    /// </summary>
    public class InvoiceWrapper
    {
        IEngine engine;
        IDocument document;

        public InvoiceWrapper(IEngine _engine, IDocument _document)
        {
            engine = _engine;
            document = _document;
        }

        /// <summary>
        /// "" when the document has no such field (it matched no definition).
        /// </summary>
        public string GetTextFieldValue(string path)
        {
            IField field = findField(path);
            return field == null ? "" : field.Value.AsString;
        }

        /// <summary>
        /// The value's text is replaced as a whole; AsString is read-only, so the new text is
        /// made by the engine.
        /// </summary>
        public void SetTextFieldValue(string path, string value)
        {
            IText text = findField(path).Value.AsText;
            text.Delete(0, text.Length);
            text.Insert(engine.CreateText(value, null), 0);
        }

        private IField findField(string path)
        {
            string[] names = path.Split('\\');
            IField field = document.Sections.FindByName(names[0]);
            for (int i = 1; i < names.Length && field != null; i++)
            {
                field = field.Children.FindByName(names[i]);
            }
            return field;
        }
    }
}
