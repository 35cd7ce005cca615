// The engine's stand-in (see README): recognized fields, their values and where they stand on the page.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FCEngine
{
    /// <summary>
    /// A section, a group or a field of a recognized document. Sections and groups have no value;
    /// a repeating field has instances, each a field of the same name and definition: a repeating
    /// group's with its own children, a repeating field's with its own value and block.
    /// </summary>
    public class Field : IField
    {
        internal Field(FieldDefinitionData definition, Document document, FieldValue value, IEnumerable<IField> children, FieldInstances instances, IEnumerable<IBlock> blocks)
        {
            this.definition = definition;
            this.document = document;
            this.value = value;
            Children = new Fields(children).Adopt(this);
            Instances = instances;
            Blocks = new BlocksCollection(blocks);
            if (value != null)
            {
                value.Field = this;
            }
            foreach (Block block in (BlocksCollection)Blocks)
            {
                block.Field = this;
            }
            if (instances != null)
            {
                foreach (Field instance in instances)
                {
                    instance.Parent = instance.Parent ?? this;
                }
            }
        }

        internal readonly FieldDefinitionData definition;
        internal readonly Document document;
        private readonly FieldValue value;

        /// <summary>
        /// The collection that holds the field, and the field that holds it (for an instance, the
        /// repeating field); null for none.
        /// </summary>
        internal Fields Holder;
        internal Field Parent;

        public string Name
        {
            get { return definition.Name; }
        }

        public IDocument Document
        {
            get { return document; }
        }

        public IFieldDefinition FieldDefinition
        {
            get { return definition; }
        }

        public IFieldValue Value
        {
            get { return value; }
        }

        public IFields Children { get; private set; }

        /// <summary>
        /// null when the field doesn't repeat.
        /// </summary>
        public IFieldInstances Instances { get; private set; }

        public IBlocksCollection Blocks { get; private set; }

        /// <summary>
        /// The collection that holds the field tells that it changed; an instance of a repeating
        /// field has none, and the repeating field's tells it.
        /// </summary>
        internal void RaiseChanged()
        {
            Field field = this;
            while (field.Holder == null && field.Parent != null)
            {
                field = field.Parent;
            }
            if (field.Holder != null)
            {
                field.Holder.RaiseCollectionChanged(false, new IntsCollection(definition.ID));
            }
        }

        public string FullName { get { return Name; } }
        public FieldTypeEnum Type { get { return FieldTypeEnum.Text; } }
        public IStringsCollection Suggests { get { return null; } }
        public bool CanCreateNewBlock { get { return false; } }
        public IField LinkedField { get { return null; } }
        public IDocument LinkedDocument { get { return null; } }
        public IField OriginalField { get { return null; } }
        public void ApplySuggest(string Suggest) { throw new NotImplementedException(); }
        public IBlock CreateNewBlock(IPage Page, int Left, int Top, int Right, int Bottom) { throw new NotImplementedException(); }
    }

    public class Fields : ItemList<IField>, IFields, ICollectionEvents_Event
    {
        internal Fields(IEnumerable<IField> fields)
            : base(fields)
        {
        }

        /// <summary>
        /// Becomes the holder of the fields that have none yet, and parent their parent.
        /// </summary>
        internal Fields Adopt(Field parent)
        {
            foreach (Field field in items)
            {
                if (field.Holder == null)
                {
                    field.Holder = this;
                    field.Parent = parent;
                }
            }
            return this;
        }

        /// <summary>
        /// The first field of that name, or null.
        /// </summary>
        public IField FindByName(string Name)
        {
            return items.Find(field => field.Name == Name);
        }
    }

    public class FieldInstances : ItemList<IField>, IFieldInstances
    {
        internal FieldInstances(IEnumerable<IField> instances)
            : base(instances)
        {
        }

        public IField AddNew(int Index) { throw new NotImplementedException(); }
        public void DeleteAt(int Index) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// A field's value, by its definition's type: a text of characters (Text, Barcode), checked
    /// or not (Checkmark), the checked checkmarks among its children (CheckmarkGroup), or the
    /// field's part of the page (Picture). Every change is a change of the document.
    /// </summary>
    public class FieldValue : IFieldValue
    {
        private readonly FieldDefinitionData definition;
        private List<Character> characters = new List<Character>();
        private bool isChecked;
        private TextObject text;
        private ChoiceValue choice;
        private PictureValue picture;

        internal Field Field;

        internal FieldValue(FieldDefinitionData definition, List<Character> characters)
        {
            this.definition = definition;
            this.characters = characters;
        }

        internal FieldValue(FieldDefinitionData definition, bool isChecked)
        {
            this.definition = definition;
            this.isChecked = isChecked;
        }

        private string type
        {
            get { return definition.Type; }
        }

        private bool isText
        {
            get { return type != "Checkmark" && type != "CheckmarkGroup" && type != "Picture"; }
        }

        internal List<Character> Characters
        {
            get { return characters; }
        }

        internal void Change(List<Character> changed)
        {
            List<Character> old = characters;
            Field.document.Apply(new Change(Field, () => characters = changed, () => characters = old));
        }

        public FieldValueTypeEnum Type
        {
            get { return ((IFieldDefinition)definition).ValueType; }
        }

        /// <summary>
        /// A text's characters; "true" or "false" for a checkmark; the names of the checked
        /// checkmarks of a group, separated by ", "; "" for a picture.
        /// </summary>
        public string AsString
        {
            get
            {
                if (type == "Checkmark")
                {
                    return isChecked ? "true" : "false";
                }
                if (type == "CheckmarkGroup")
                {
                    List<string> names = new List<string>();
                    foreach (Field child in (Fields)Field.Children)
                    {
                        if (child.Value != null && child.Value.AsBoolean)
                        {
                            names.Add(child.Name);
                        }
                    }
                    return string.Join(", ", names);
                }
                return Character.TextOf(characters);
            }
        }

        public bool IsSuspicious
        {
            get { return characters.Exists(character => character.IsSuspicious); }
        }

        public bool NeedsVerification
        {
            get { return characters.Exists(character => character.NeedsVerification); }
        }

        /// <summary>
        /// The same object every time; null for a value that is no text.
        /// </summary>
        public IText AsText
        {
            get
            {
                if (text == null && isText)
                {
                    text = new TextObject(this);
                }
                return text;
            }
        }

        public bool AsBoolean
        {
            get { return isChecked; }
            set
            {
                if (type != "Checkmark")
                {
                    throw EngineError.Fail("Field " + Field.Name + " is no checkmark: it has no boolean value.");
                }
                bool old = isChecked;
                if (value != old)
                {
                    Field.document.Apply(new Change(Field, () => isChecked = value, () => isChecked = old));
                }
            }
        }

        /// <summary>
        /// A checkmark group's; null for other values.
        /// </summary>
        public IFieldChoiceValue AsChoice
        {
            get
            {
                if (choice == null && type == "CheckmarkGroup")
                {
                    choice = new ChoiceValue(this);
                }
                return choice;
            }
        }

        /// <summary>
        /// A picture's; null for other values.
        /// </summary>
        public IFieldPictureValue AsPicture
        {
            get
            {
                if (picture == null && type == "Picture")
                {
                    picture = new PictureValue();
                }
                return picture;
            }
        }

        /// <summary>
        /// No character needs verification any more: one change of the document.
        /// </summary>
        public void SetVerified()
        {
            if (NeedsVerification)
            {
                List<Character> changed = new List<Character>(characters);
                for (int i = 0; i < changed.Count; i++)
                {
                    Character character = changed[i];
                    character.NeedsVerification = false;
                    changed[i] = character;
                }
                Change(changed);
            }
        }

        public bool IsValid { get { return true; } }
        public IStringsCollection Warnings { get { return null; } }
        public IStringsCollection Errors { get { return null; } }
        public bool IsVerified { get { return false; } }
        public DateTime AsDateTime { get { return default(DateTime); } set { throw new NotImplementedException(); } }
        public long AsInteger { get { return 0; } set { throw new NotImplementedException(); } }
        public double AsDouble { get { return 0; } set { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// A checkmark group's value: its children's checkmark values, and those that are checked.
    /// </summary>
    public class ChoiceValue : IFieldChoiceValue
    {
        private readonly FieldValue value;

        internal ChoiceValue(FieldValue value)
        {
            this.value = value;
        }

        private List<IFieldValue> choices(bool checkedOnly)
        {
            List<IFieldValue> values = new List<IFieldValue>();
            foreach (IField child in (Fields)value.Field.Children)
            {
                if (child.Value != null && (!checkedOnly || child.Value.AsBoolean))
                {
                    values.Add(child.Value);
                }
            }
            return values;
        }

        public IFieldValuesCollection Choices
        {
            get { return new FieldValuesCollection(choices(false)); }
        }

        /// <summary>
        /// Setting it checks the children whose values it holds and clears the others, as one
        /// undo step.
        /// </summary>
        public IFieldValuesCollection SelectedChoices
        {
            get { return new FieldValuesCollection(choices(true)); }
            set
            {
                List<IFieldValue> selected = ((FieldValuesCollection)value).items;
                Document document = this.value.Field.document;
                document.BeginUndoGroup();
                try
                {
                    foreach (IFieldValue choice in choices(false))
                    {
                        choice.AsBoolean = selected.Contains(choice);
                    }
                }
                finally
                {
                    document.EndUndoGroup();
                }
            }
        }
    }

    /// <summary>
    /// A picture field's value: its picture is the field's part of the page.
    /// </summary>
    public class PictureValue : IFieldPictureValue
    {
        public ImageFileFormatEnum FileFormat { get { return default(ImageFileFormatEnum); } }
        public ImageColorTypeEnum ColorType { get { return default(ImageColorTypeEnum); } }
        public ImageCompressionTypeEnum CompressionType { get { return default(ImageCompressionTypeEnum); } }
        public int CompressionRatio { get { return 0; } }
    }

    public class FieldValuesCollection : ItemList<IFieldValue>, IFieldValuesCollection
    {
        internal FieldValuesCollection(IEnumerable<IFieldValue> values)
            : base(values)
        {
        }

        public void Add(IFieldValue Value)
        {
            items.Add(Value);
        }

        public void DeleteAt(int Index)
        {
            items.RemoveAt(Index);
        }

        public void DeleteAll()
        {
            items.Clear();
        }

        public void CopyFrom(IFieldValuesCollection From)
        {
            items.Clear();
            items.AddRange(((FieldValuesCollection)From).items);
        }
    }

    /// <summary>
    /// A field's blocks, a page's, or the blocks a block holds.
    /// </summary>
    public class BlocksCollection : ItemList<IBlock>, IBlocksCollection, IBlocks
    {
        internal BlocksCollection(IEnumerable<IBlock> blocks)
            : base(blocks)
        {
        }
    }

    /// <summary>
    /// Where a field stands: a region on a page, in the page image's pixels. A group's or a
    /// table's block holds the blocks of its fields.
    /// </summary>
    public class Block : IBlock
    {
        private Region region;

        internal Block(IPage page, Rectangle rect, BlockTypeEnum type, IEnumerable<IBlock> children)
        {
            Page = page;
            region = new Region(rect);
            Type = type;
            Children = new BlocksCollection(children);
            foreach (Block child in children)
            {
                child.Parent = this;
            }
        }

        /// <summary>
        /// The field whose block it is.
        /// </summary>
        internal Field Field;

        public IPage Page { get; private set; }

        public BlockTypeEnum Type { get; private set; }

        /// <summary>
        /// The block of the enclosing group or table, or null.
        /// </summary>
        public IBlock Parent { get; private set; }

        public IBlocks Children { get; private set; }

        /// <summary>
        /// Setting it moves the block (a copy of the region is kept): a change of the document,
        /// told as a change of its field. The value is not read again.
        /// </summary>
        public IRegion Region
        {
            get { return region; }
            set
            {
                Region old = region;
                Region moved = new Region();
                moved.CopyFrom(value);
                Field.document.Apply(new Change(Field, () => region = moved, () => region = old));
            }
        }

        internal Rectangle Bounds
        {
            get { return region.Bounds; }
        }
    }

    /// <summary>
    /// A region of rectangles: the indexer gives rectangle i's left side, get_Top/Right/Bottom the others.
    /// </summary>
    public class Region : IRegion
    {
        private readonly List<Rectangle> rects = new List<Rectangle>();

        internal Region()
        {
        }

        internal Region(Rectangle rect)
        {
            rects.Add(rect);
        }

        public int Count
        {
            get { return rects.Count; }
        }

        public int this[int Index]
        {
            get { return rects[Index].Left; }
        }

        public int get_Top(int Index)
        {
            return rects[Index].Top;
        }

        public int get_Right(int Index)
        {
            return rects[Index].Right;
        }

        public int get_Bottom(int Index)
        {
            return rects[Index].Bottom;
        }

        public bool IsEmpty
        {
            get { return rects.Count == 0; }
        }

        internal Rectangle Bounds
        {
            get
            {
                Rectangle bounds = Rectangle.Empty;
                foreach (Rectangle rect in rects)
                {
                    bounds = bounds.IsEmpty ? rect : Rectangle.Union(bounds, rect);
                }
                return bounds;
            }
        }

        /// <summary>
        /// The smallest rectangle that holds every rectangle of the region; a new object each time.
        /// </summary>
        public IRectangle BoundingRectangle
        {
            get { return new RectangleValue(Bounds); }
        }

        public void AddRect(int Left, int Top, int Right, int Bottom)
        {
            if (Right < Left || Bottom < Top)
            {
                throw EngineError.Fail("Can't add rectangle (" + Left + ", " + Top + ", " + Right + ", " + Bottom + ") to a region: its sides are reversed.");
            }
            rects.Add(Rectangle.FromLTRB(Left, Top, Right, Bottom));
        }

        public void MakeEmpty()
        {
            rects.Clear();
        }

        public void CopyFrom(IRegion From)
        {
            rects.Clear();
            rects.AddRange(rectanglesOf(From));
        }

        /// <summary>
        /// The same points, however the rectangles are cut.
        /// </summary>
        public bool IsEqual(IRegion Region)
        {
            return IsRegionInRegion(Region) && toRegion(Region).IsRegionInRegion(this);
        }

        /// <summary>
        /// True when every point of the given region lies in this one.
        /// </summary>
        public bool IsRegionInRegion(IRegion Region)
        {
            using (System.Drawing.Region rest = toDrawingRegion(rectanglesOf(Region)))
            using (System.Drawing.Region self = toDrawingRegion(rects))
            using (Bitmap scratch = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(scratch))
            {
                rest.Exclude(self);
                return rest.IsEmpty(graphics);
            }
        }

        public bool IsRectInRegion(int Left, int Top, int Right, int Bottom)
        {
            return IsRegionInRegion(new Region(Rectangle.FromLTRB(Left, Top, Right, Bottom)));
        }

        public bool IsPointInRegion(int X, int Y)
        {
            return rects.Exists(rect => rect.Contains(X, Y));
        }

        public bool HasIntersectionWithRect(int Left, int Top, int Right, int Bottom)
        {
            Rectangle other = Rectangle.FromLTRB(Left, Top, Right, Bottom);
            return rects.Exists(rect => rect.IntersectsWith(other));
        }

        public bool HasIntersectionWithRegion(IRegion Region)
        {
            return rectanglesOf(Region).Exists(other => HasIntersectionWithRect(other.Left, other.Top, other.Right, other.Bottom));
        }

        private static List<Rectangle> rectanglesOf(IRegion region)
        {
            List<Rectangle> result = new List<Rectangle>();
            for (int i = 0; i < region.Count; i++)
            {
                result.Add(Rectangle.FromLTRB(region[i], region.get_Top(i), region.get_Right(i), region.get_Bottom(i)));
            }
            return result;
        }

        private static Region toRegion(IRegion region)
        {
            Region result = new Region();
            result.rects.AddRange(rectanglesOf(region));
            return result;
        }

        private static System.Drawing.Region toDrawingRegion(List<Rectangle> rectangles)
        {
            System.Drawing.Region region = new System.Drawing.Region();
            region.MakeEmpty();
            foreach (Rectangle rect in rectangles)
            {
                region.Union(rect);
            }
            return region;
        }

        public void SaveToFile(string Path) { throw new NotImplementedException(); }
        public void LoadFromFile(string Path) { throw new NotImplementedException(); }
        public IHandle SaveToMemory() { throw new NotImplementedException(); }
        public void LoadFromMemory(long HGlobal) { throw new NotImplementedException(); }
    }

    public class RectangleValue : IRectangle
    {
        internal RectangleValue(Rectangle rect)
        {
            Left = rect.Left;
            Top = rect.Top;
            Right = rect.Right;
            Bottom = rect.Bottom;
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }
    }
}
