using System.Collections.Generic;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// The clipboard of the context verification: what copied blocks hold (symbol, suspicious
    /// flag, rectangle, image), pasted into any field as new blocks.
    /// </summary>
    internal static class BlockClipboardManager
    {
        private class Entry
        {
            public char Value;
            public bool IsSuspicious;
            public Rectangle Rectangle;
            public Image Image;
        }

        private static readonly List<Entry> _buffer = new List<Entry>();

        public static bool HasData
        {
            get { return _buffer.Count > 0; }
        }

        /// <summary>
        /// Replaces what the clipboard holds; the end-of-field block is not copied.
        /// </summary>
        public static void CopyToClipboard(IEnumerable<VerificationBlock> blocks)
        {
            ClearBuffer();
            foreach (VerificationBlock block in blocks)
            {
                if (block.Symbol.Value != Symbol.EndLine)
                {
                    Entry entry = new Entry();
                    entry.Value = block.Symbol.Value;
                    entry.IsSuspicious = block.Symbol.IsSuspicious;
                    entry.Rectangle = block.Rectangle;
                    entry.Image = block.Image == null ? null : new Bitmap(block.Image);
                    _buffer.Add(entry);
                }
            }
        }

        /// <summary>
        /// New blocks every time, with character parameters of the given engine.
        /// </summary>
        public static IEnumerable<VerificationBlock> GetBlocksFromBuffer(IEngine engine)
        {
            List<VerificationBlock> blocks = new List<VerificationBlock>();
            foreach (Entry entry in _buffer)
            {
                ContextSymbol symbol = new ContextSymbol(entry.Value, engine.CreateCharParams());
                symbol.IsSuspicious = entry.IsSuspicious;
                ContextBlock block = new ContextBlock(entry.Rectangle, symbol);
                block.Image = entry.Image == null ? null : new Bitmap(entry.Image);
                blocks.Add(block);
            }
            return blocks;
        }

        public static void ClearBuffer()
        {
            foreach (Entry entry in _buffer)
            {
                if (entry.Image != null)
                {
                    entry.Image.Dispose();
                }
            }
            _buffer.Clear();
        }
    }
}
