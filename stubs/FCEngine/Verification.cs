// The engine's stand-in (see README): verification of the characters that recognition marked as
// needing it. A session opens its documents for writing and hands out up to two work sets: first
// those characters grouped by character (group verification), then each field that still has
// such characters (context verification, a field a group). Committing a work set keeps what was
// verified in it (the documents are closed with their changes, which saves Batch.xml, and opened
// again); closing the session throws away what was not committed. A batch with no such
// character gives no work set.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FCEngine
{
    class VerificationSession : IVerificationSession
    {
        private readonly List<Document> documents;
        private List<VerificationObject> current = new List<VerificationObject>();
        private int workSets;

        internal VerificationSession(List<Document> documents)
        {
            this.documents = documents;
            documents.ForEach(document => document.Open(true));
        }

        public IVerificationWorkSet NextWorkSet()
        {
            while (workSets < 2)
            {
                List<VerificationGroup> groups = workSets++ == 0 ? groupsByCharacter() : groupsByField();
                if (groups.Count > 0)
                {
                    current = new List<VerificationObject>();
                    groups.ForEach(group => current.AddRange(group.items.ConvertAll(item => (VerificationObject)item)));
                    return new VerificationWorkSet(this, groups);
                }
            }
            return null;
        }

        /// <summary>
        /// The percentage of the current work set's objects whose state is no longer Initial.
        /// </summary>
        public int TotalProgressEstimation
        {
            get
            {
                int decided = current.FindAll(item => item.State != VerificationObjectStateEnum.Initial).Count;
                return current.Count == 0 ? 0 : decided * 100 / current.Count;
            }
        }

        internal void Commit()
        {
            foreach (Document document in documents)
            {
                document.Close(true);
                document.Open(true);
            }
        }

        public void Close()
        {
            documents.ForEach(document => document.Close(false));
        }

        /// <summary>
        /// The text fields of the documents, in order, with a block to show.
        /// </summary>
        private IEnumerable<Field> textFields()
        {
            foreach (Document document in documents)
            {
                foreach (Field field in document.AllFields())
                {
                    if (field.Value != null && field.Value.AsText != null && field.Blocks.Count > 0)
                    {
                        yield return field;
                    }
                }
            }
        }

        private List<VerificationGroup> groupsByCharacter()
        {
            List<VerificationGroup> groups = new List<VerificationGroup>();
            foreach (Field field in textFields())
            {
                List<Character> characters = ((FieldValue)field.Value).Characters;
                for (int i = 0; i < characters.Count; i++)
                {
                    if (characters[i].NeedsVerification && !char.IsWhiteSpace(characters[i].Char))
                    {
                        string symbol = characters[i].Char.ToString();
                        VerificationGroup group = groups.Find(each => each.Description == symbol);
                        if (group == null)
                        {
                            group = new VerificationGroup(symbol);
                            groups.Add(group);
                        }
                        group.items.Add(new GroupVerificationObject(field, i));
                    }
                }
            }
            return groups;
        }

        private List<VerificationGroup> groupsByField()
        {
            List<VerificationGroup> groups = new List<VerificationGroup>();
            foreach (Field field in textFields())
            {
                if (field.Value.NeedsVerification)
                {
                    VerificationGroup group = new VerificationGroup(field.Name);
                    group.items.Add(new ContextVerificationObject(field));
                    groups.Add(group);
                }
            }
            return groups;
        }

        public IVerificationOptions Options { get { return null; } }
        public IStringsCollection Warnings { get { return null; } }
        public IStringsCollection Errors { get { return null; } }
    }

    class VerificationWorkSet : IVerificationWorkSet
    {
        private readonly VerificationSession session;
        private readonly List<VerificationGroup> groups;
        private int next;

        internal VerificationWorkSet(VerificationSession session, List<VerificationGroup> groups)
        {
            this.session = session;
            this.groups = groups;
        }

        /// <summary>
        /// The next group, or null after the last.
        /// </summary>
        public IVerificationGroup NextGroup()
        {
            return next < groups.Count ? groups[next++] : null;
        }

        /// <summary>
        /// The group verification's confirmed and corrected characters go into their texts; then
        /// the documents keep every change.
        /// </summary>
        public void Commit()
        {
            foreach (VerificationGroup group in groups)
            {
                foreach (IVerificationObject item in group)
                {
                    GroupVerificationObject groupObject = item as GroupVerificationObject;
                    if (groupObject != null)
                    {
                        groupObject.Apply();
                    }
                }
            }
            session.Commit();
        }
    }

    class VerificationGroup : ItemList<IVerificationObject>, IVerificationGroup
    {
        internal VerificationGroup(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    /// <summary>
    /// An object to verify in a field: the field's part of the page around it is its context.
    /// </summary>
    abstract class VerificationObject : IVerificationObject
    {
        private const int Margin = 10;
        protected readonly Field field;
        private readonly Page page;
        private readonly Rectangle contextRect;
        private long contextImage;

        protected VerificationObject(Field field, Rectangle around)
        {
            this.field = field;
            Block block = (Block)field.Blocks.Item(0);
            page = (Page)block.Page;
            Rectangle rect = Rectangle.Union(block.Bounds, around.IsEmpty ? block.Bounds : around);
            rect.Inflate(Margin, Margin);
            contextRect = Rectangle.Intersect(rect, new Rectangle(Point.Empty, page.Bitmap.Size));
        }

        protected Rectangle ContextRectangle
        {
            get { return contextRect; }
        }

        /// <summary>
        /// An HBITMAP of the context, the same every time.
        /// </summary>
        public long ContextImage
        {
            get
            {
                if (contextImage == 0)
                {
                    contextImage = Crop(contextRect);
                }
                return contextImage;
            }
        }

        public IRectangle ContextRect
        {
            get { return new RectangleValue(contextRect); }
        }

        public string BatchName
        {
            get { return field.document.Batch != null ? field.document.Batch.Title : ""; }
        }

        public string DocumentName
        {
            get { return field.document.Title; }
        }

        public string PageName
        {
            get { return "Page " + (page.Index + 1); }
        }

        public string FieldName
        {
            get { return field.Name; }
        }

        public VerificationObjectStateEnum State { get; set; }

        public abstract VerificationObjectTypeEnum Type { get; }

        public virtual IGroupVerificationObject AsGroupVerificationObject()
        {
            return null;
        }

        public virtual IContextVerificationObject AsContextVerificationObject()
        {
            return null;
        }

        /// <summary>
        /// An HBITMAP of that part of the page.
        /// </summary>
        protected long Crop(Rectangle rect)
        {
            using (Bitmap crop = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height)))
            {
                using (Graphics graphics = Graphics.FromImage(crop))
                {
                    graphics.Clear(Color.White);
                    lock (page.Bitmap)
                    {
                        graphics.DrawImage(page.Bitmap, new Rectangle(Point.Empty, rect.Size), rect, GraphicsUnit.Pixel);
                    }
                }
                return crop.GetHbitmap().ToInt64();
            }
        }
    }

    /// <summary>
    /// A field whose value has characters that need verification.
    /// </summary>
    class ContextVerificationObject : VerificationObject, IContextVerificationObject
    {
        internal ContextVerificationObject(Field field)
            : base(field, boxes(field))
        {
        }

        private static Rectangle boxes(Field field)
        {
            Rectangle union = Rectangle.Empty;
            foreach (Character character in ((FieldValue)field.Value).Characters)
            {
                if (!character.Box.IsEmpty)
                {
                    union = union.IsEmpty ? character.Box : Rectangle.Union(union, character.Box);
                }
            }
            return union;
        }

        public override VerificationObjectTypeEnum Type
        {
            get { return VerificationObjectTypeEnum.eVOT_Context; }
        }

        public override IContextVerificationObject AsContextVerificationObject()
        {
            return this;
        }

        public IField Field
        {
            get { return field; }
        }

        public void CheckRules()
        {
            field.document.CheckRules(field);
        }

        /// <summary>
        /// The document's rule errors that concern this field.
        /// </summary>
        public IRuleErrors RuleErrors
        {
            get
            {
                List<RuleError> errors = new List<RuleError>();
                foreach (RuleError error in (RuleErrors)field.document.RuleErrors)
                {
                    if (error.FieldToFocus == field)
                    {
                        errors.Add(error);
                    }
                }
                RuleErrors fieldErrors = new RuleErrors();
                fieldErrors.Reload(errors);
                return fieldErrors;
            }
        }
    }

    /// <summary>
    /// One character of a field's text, shown with the others that were read as the same
    /// character. Confirmed, it needs no verification any more; corrected, its Symbol replaces it.
    /// </summary>
    class GroupVerificationObject : VerificationObject, IGroupVerificationObject
    {
        private readonly int position;
        private readonly Rectangle box;
        private long image;

        internal GroupVerificationObject(Field field, int position)
            : base(field, ((FieldValue)field.Value).Characters[position].Box)
        {
            this.position = position;
            Character character = ((FieldValue)field.Value).Characters[position];
            box = character.Box;
            Symbol = character.Char.ToString();
        }

        public override VerificationObjectTypeEnum Type
        {
            get { return VerificationObjectTypeEnum.eVOT_Group; }
        }

        public override IGroupVerificationObject AsGroupVerificationObject()
        {
            return this;
        }

        public string Symbol { get; set; }

        /// <summary>
        /// An HBITMAP of the character, the same every time.
        /// </summary>
        public long Image
        {
            get
            {
                if (image == 0)
                {
                    Rectangle rect = box.IsEmpty ? ContextRectangle : Rectangle.Inflate(box, 2, 2);
                    image = Crop(Rectangle.Intersect(rect, ContextRectangle));
                }
                return image;
            }
        }

        public IRectangle ObjectRect
        {
            get { return new RectangleValue(box); }
        }

        public IRectangle ObjectRectOnContextImage
        {
            get { return new RectangleValue(new Rectangle(box.X - ContextRectangle.X, box.Y - ContextRectangle.Y, box.Width, box.Height)); }
        }

        internal void Apply()
        {
            if (State != VerificationObjectStateEnum.Confirmed && State != VerificationObjectStateEnum.Corrected)
            {
                return;
            }
            IText text = field.Value.AsText;
            CharParams charParams = new CharParams();
            text.GetCharParams(position, charParams);
            charParams.NeedsVerification = false;
            if (State == VerificationObjectStateEnum.Corrected && Symbol.Length == 1 && Symbol != text.Text.Substring(position, 1))
            {
                TextObject corrected = new TextObject(Character.FromString(Symbol));
                corrected.SetCharParams(0, 1, charParams, 1);
                text.Delete(position, position + 1);
                text.Insert(corrected, position);
            }
            else
            {
                text.SetCharParams(position, 1, charParams, 1);
            }
        }
    }
}
