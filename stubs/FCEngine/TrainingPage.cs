// The engine's stand-in (see README): a page of a training batch, the blocks of its fields and
// the words tesseract finds on it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace FCEngine
{
    public class TrainingPage : ITrainingPage
    {
        private readonly TrainingBatch batch;
        private Page frame;
        private TrainingImageObjects imageObjects;
        private readonly TrainingBlocks blocks = new TrainingBlocks();

        /// <summary>
        /// frame null: the image is read when it is first needed.
        /// </summary>
        internal TrainingPage(TrainingBatch batch, int id, string file, int filePage, Page frame)
        {
            this.batch = batch;
            ID = id;
            SourceImageFileName = file;
            SourceImageFilePage = filePage;
            this.frame = frame;
        }

        public int ID { get; private set; }

        public string SourceImageFileName { get; private set; }

        public int SourceImageFilePage { get; private set; }

        public bool IsLayoutVerified { get; set; }

        public ITrainingDefinition Definition { get; private set; }

        public IImageDocument Image
        {
            get { return Frame.Image; }
        }

        internal Page Frame
        {
            get
            {
                if (frame == null)
                {
                    frame = Page.Load(SourceImageFileName, null)[SourceImageFilePage];
                }
                return frame;
            }
        }

        public ITrainingBlocks Blocks
        {
            get { return blocks; }
        }

        /// <summary>
        /// The words on the page.
        /// </summary>
        public ITrainingImageObjects ImageObjects
        {
            get
            {
                if (imageObjects == null)
                {
                    lock (Frame.Bitmap)
                    {
                        imageObjects = new TrainingImageObjects(Recognizer.ReadPageWords(Frame.Bitmap));
                    }
                }
                return imageObjects;
            }
        }

        /// <summary>
        /// A page with no type gets the type whose reference texts it shows best; then the fields
        /// of its type that have no block here are placed where they stood on the type's verified
        /// pages. A type given only for want of a better one places nothing.
        /// </summary>
        public void PrepareLayout()
        {
            if (Definition == null)
            {
                TrainingDefinition best = null;
                int bestFound = -1;
                bool bestAll = false;
                foreach (TrainingDefinition definition in batch.Definitions)
                {
                    bool all;
                    int found = definition.FoundReferences(this, out all);
                    if (found > bestFound)
                    {
                        best = definition;
                        bestFound = found;
                        bestAll = all;
                    }
                }
                SetDefinition(best);
                if (best == null || !bestAll)
                {
                    return;
                }
            }
            PlaceFields();
        }

        internal void PlaceFields()
        {
            TrainingDefinition definition = (TrainingDefinition)Definition;
            if (definition == null)
            {
                return;
            }
            List<TrainingPage> verified = definition.VerifiedPages(this);
            foreach (TrainingField field in definition.FieldList)
            {
                foreach (TrainingPage page in verified)
                {
                    TrainingBlock block = page.FindBlock(field);
                    if (FindBlock(field) == null && block != null)
                    {
                        AddBlock(field, Scale(block.Rect, page));
                    }
                }
            }
        }

        /// <summary>
        /// The page's blocks belong to its type's fields: a new type takes them all away.
        /// </summary>
        internal void SetDefinition(TrainingDefinition definition)
        {
            Definition = definition;
            blocks.items.Clear();
        }

        /// <summary>
        /// A rectangle of the other page at the same place of this one, whatever their sizes.
        /// </summary>
        internal Rectangle Scale(Rectangle rect, TrainingPage other)
        {
            Size from = other.Frame.Bitmap.Size;
            Size to = Frame.Bitmap.Size;
            return Rectangle.FromLTRB(rect.Left * to.Width / from.Width, rect.Top * to.Height / from.Height,
                rect.Right * to.Width / from.Width, rect.Bottom * to.Height / from.Height);
        }

        /// <summary>
        /// Whether the words about the rectangle (a tenth of the page around it) hold the text.
        /// </summary>
        internal bool HasText(string text, Rectangle rect)
        {
            Size size = Frame.Bitmap.Size;
            rect.Inflate(size.Width / 10, size.Height / 10);
            List<string> words = new List<string>();
            foreach (TrainingImageObject word in ImageObjects)
            {
                if (rect.Contains(word.Box.Left + word.Box.Width / 2, word.Box.Top + word.Box.Height / 2))
                {
                    words.Add(word.RecognizedText);
                }
            }
            return normalize(string.Join(" ", words.ToArray())).Contains(normalize(text));
        }

        private static string normalize(string text)
        {
            return Regex.Replace(text, @"\s+", " ").Trim().ToUpperInvariant();
        }

        internal TrainingBlock FindBlock(ITrainingField field)
        {
            foreach (TrainingBlock block in blocks)
            {
                if (block.Field == field)
                {
                    return block;
                }
            }
            return null;
        }

        internal TrainingBlock AddBlock(ITrainingField field, Rectangle rect)
        {
            TrainingBlock block = new TrainingBlock(field, new Region(rect));
            blocks.items.Add(block);
            return block;
        }

        /// <summary>
        /// null when the field has no block on this page.
        /// </summary>
        public ITrainingBlock GetFieldBlock(ITrainingField Element)
        {
            return FindBlock(Element);
        }

        /// <summary>
        /// The field's block, made or moved to the region.
        /// </summary>
        public ITrainingBlock SetFieldBlock(ITrainingField Element, IRegion Region)
        {
            Region region = new Region();
            region.CopyFrom(Region);
            TrainingBlock block = FindBlock(Element);
            if (block == null)
            {
                return AddBlock(Element, region.Bounds);
            }
            block.SetRegion(region);
            return block;
        }

        /// <summary>
        /// The text tesseract reads in the block (kept until the block moves).
        /// </summary>
        public string RecognizeBlock(ITrainingBlock Block, IRecognitionParams Params)
        {
            TrainingBlock block = (TrainingBlock)Block;
            if (block.Text == null)
            {
                lock (Frame.Bitmap)
                {
                    block.Text = Recognizer.Join(Recognizer.ReadFieldWords(Frame.Bitmap, block.Rect));
                }
            }
            return block.Text;
        }
    }

    public class TrainingBlocks : ItemList<ITrainingBlock>, ITrainingBlocks
    {
        public void Delete(ITrainingBlock Item)
        {
            items.Remove(Item);
        }
    }

    public class TrainingBlock : ITrainingBlock
    {
        private Region region;

        internal TrainingBlock(ITrainingField field, Region region)
        {
            Field = field;
            this.region = region;
        }

        public ITrainingField Field { get; private set; }

        public IRegion Region
        {
            get { return region; }
        }

        internal Rectangle Rect
        {
            get { return region.Bounds; }
        }

        /// <summary>
        /// What was read in the block; null until it is read.
        /// </summary>
        internal string Text;

        internal void SetRegion(Region region)
        {
            this.region = region;
            Text = null;
        }
    }

    public class TrainingImageObjects : ItemList<ITrainingImageObject>, ITrainingImageObjects
    {
        internal TrainingImageObjects(List<RecognizedWord> words)
            : base(words.ConvertAll<ITrainingImageObject>(word => new TrainingImageObject(word)))
        {
        }
    }

    /// <summary>
    /// A word on the page.
    /// </summary>
    public class TrainingImageObject : ITrainingImageObject
    {
        private readonly Region region;

        internal TrainingImageObject(RecognizedWord word)
        {
            RecognizedText = word.Text;
            Box = word.Box;
            region = new Region(word.Box);
        }

        public string RecognizedText { get; private set; }

        internal Rectangle Box { get; private set; }

        public IRegion Region
        {
            get { return region; }
        }
    }
}
