// The engine's stand-in (see README): recognized fields, their values and where they stand on the page.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FCEngine
{
    /// <summary>
    /// A section, a group or a field of a recognized document. Sections and groups have no value;
    /// a repeating group has instances, each a field of the same name with its own children.
    /// </summary>
    public class Field : IField
    {
        internal Field(string name, IDocument document, FieldValue value, IEnumerable<IField> children, FieldInstances instances, IEnumerable<IBlock> blocks)
        {
            Name = name;
            Document = document;
            this.value = value;
            Children = new Fields(children);
            Instances = instances;
            Blocks = new BlocksCollection(blocks);
        }

        private readonly FieldValue value;

        public string Name { get; private set; }

        public IDocument Document { get; private set; }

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

        public string FullName { get { return Name; } }
        public FieldTypeEnum Type { get { return FieldTypeEnum.Text; } }
        public IFieldDefinition FieldDefinition { get { return null; } }
        public IStringsCollection Suggests { get { return null; } }
        public bool CanCreateNewBlock { get { return false; } }
        public IField LinkedField { get { return null; } }
        public IDocument LinkedDocument { get { return null; } }
        public IField OriginalField { get { return null; } }
        public void ApplySuggest(string Suggest) { throw new NotImplementedException(); }
        public IBlock CreateNewBlock(IPage Page, int Left, int Top, int Right, int Bottom) { throw new NotImplementedException(); }
    }

    public class Fields : ItemList<IField>, IFields
    {
        internal Fields(IEnumerable<IField> fields)
            : base(fields)
        {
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
    /// A recognized text; it is suspicious and needs verification when a word of it was read with
    /// low confidence.
    /// </summary>
    public class FieldValue : IFieldValue
    {
        internal FieldValue(string text, bool isSuspicious)
        {
            AsString = text;
            IsSuspicious = isSuspicious;
        }

        public string AsString { get; private set; }

        public bool IsSuspicious { get; private set; }

        public bool NeedsVerification
        {
            get { return IsSuspicious; }
        }

        public FieldValueTypeEnum Type { get { return FieldValueTypeEnum.TextUnlimited; } }
        public bool IsValid { get { return true; } }
        public IStringsCollection Warnings { get { return null; } }
        public IStringsCollection Errors { get { return null; } }
        public bool IsVerified { get { return false; } }
        public IText AsText { get { return null; } }
        public DateTime AsDateTime { get { return default(DateTime); } set { throw new NotImplementedException(); } }
        public long AsInteger { get { return 0; } set { throw new NotImplementedException(); } }
        public double AsDouble { get { return 0; } set { throw new NotImplementedException(); } }
        public bool AsBoolean { get { return false; } set { throw new NotImplementedException(); } }
        public IFieldChoiceValue AsChoice { get { return null; } }
        public IFieldPictureValue AsPicture { get { return null; } }
        public void SetVerified() { throw new NotImplementedException(); }
    }

    public class BlocksCollection : ItemList<IBlock>, IBlocksCollection
    {
        internal BlocksCollection(IEnumerable<IBlock> blocks)
            : base(blocks)
        {
        }
    }

    /// <summary>
    /// Where a field stands: a region on a page, in the page image's pixels.
    /// </summary>
    public class Block : IBlock
    {
        internal Block(IPage page, Rectangle rect)
        {
            Page = page;
            Region = new Region(rect);
        }

        public IPage Page { get; private set; }

        public IRegion Region { get; set; }

        public BlockTypeEnum Type { get { return BlockTypeEnum.Field; } }
        public IBlock Parent { get { return null; } }
        public IBlocks Children { get { return null; } }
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
