// The engine's stand-in (see README): recognition. Text is read by tesseract (Debian's
// tesseract-ocr, run as a process: TSV output for the words, its makebox output for their
// characters' boxes), barcodes by ZXing.Net; a checkmark is read from how dark its box is.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using ZXing;

namespace FCEngine
{
    /// <summary>
    /// One word tesseract found: its text, its box on the page, its confidence (0..100) and,
    /// when asked for, the box of each of its characters.
    /// </summary>
    class RecognizedWord
    {
        public string Text;
        public Rectangle Box;
        public double Confidence;
        public List<Rectangle> CharacterBoxes;
    }

    static class Recognizer
    {
        /// <summary>
        /// Characters of a word read with less confidence are suspicious.
        /// </summary>
        public const double SuspiciousBelow = 60;

        /// <summary>
        /// A checkmark is checked when more of the inside of its box is dark.
        /// </summary>
        public const double CheckedAbove = 0.1;

        /// <summary>
        /// Every word on the page, in any order (tesseract's sparse-text mode).
        /// </summary>
        public static List<RecognizedWord> ReadPageWords(Bitmap page)
        {
            return readWords(page, new Rectangle(Point.Empty, page.Size), "11", false, false);
        }

        /// <summary>
        /// The words inside a field's rectangle, with their characters' boxes when asked for; when
        /// there are none, the rectangle is tried once more with its colours inverted, for light
        /// text on a dark ground.
        /// </summary>
        public static List<RecognizedWord> ReadFieldWords(Bitmap page, Rectangle rect, bool characters = false)
        {
            rect.Intersect(new Rectangle(Point.Empty, page.Size));
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return new List<RecognizedWord>();
            }
            List<RecognizedWord> words = readWords(page, rect, "6", false, characters);
            if (words.Count == 0)
            {
                words = readWords(page, rect, "6", true, characters);
            }
            return words;
        }

        /// <summary>
        /// Whether a checkmark's box is checked: how much of its inside (the box less a fifth of
        /// it on each side, where its border is) is dark.
        /// </summary>
        public static bool ReadCheckmark(Bitmap page, Rectangle rect)
        {
            rect.Inflate(-rect.Width / 5, -rect.Height / 5);
            rect.Intersect(new Rectangle(Point.Empty, page.Size));
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return false;
            }
            int dark = 0;
            for (int y = rect.Top; y < rect.Bottom; y++)
            {
                for (int x = rect.Left; x < rect.Right; x++)
                {
                    if (page.GetPixel(x, y).GetBrightness() < 0.5)
                    {
                        dark++;
                    }
                }
            }
            return dark > CheckedAbove * rect.Width * rect.Height;
        }

        /// <summary>
        /// The text of the first barcode inside the rectangle, or "".
        /// </summary>
        public static string ReadBarcode(Bitmap page, Rectangle rect)
        {
            rect.Intersect(new Rectangle(Point.Empty, page.Size));
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return "";
            }
            using (Bitmap crop = page.Clone(rect, PixelFormat.Format24bppRgb))
            {
                BarcodeReader reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                Result result = reader.Decode(crop);
                return result == null ? "" : result.Text;
            }
        }

        public static string Join(List<RecognizedWord> words)
        {
            StringBuilder text = new StringBuilder();
            foreach (RecognizedWord word in words)
            {
                if (text.Length > 0)
                {
                    text.Append(' ');
                }
                text.Append(word.Text);
            }
            return text.ToString();
        }

        private static List<RecognizedWord> readWords(Bitmap page, Rectangle rect, string pageSegmentation, bool invert, bool characters)
        {
            string imagePath = Path.GetTempFileName();
            try
            {
                using (Bitmap crop = page.Clone(rect, PixelFormat.Format24bppRgb))
                {
                    if (invert)
                    {
                        invertColours(crop);
                    }
                    crop.Save(imagePath, ImageFormat.Png);
                }
                runTesseract(imagePath, pageSegmentation, characters);
                List<RecognizedWord> words = parseTsv(File.ReadAllText(imagePath + ".tsv", Encoding.UTF8), rect.Location);
                if (characters)
                {
                    addCharacterBoxes(words, File.ReadAllLines(imagePath + ".box", Encoding.UTF8), rect);
                }
                return words;
            }
            finally
            {
                File.Delete(imagePath);
                File.Delete(imagePath + ".tsv");
                File.Delete(imagePath + ".box");
            }
        }

        /// <summary>
        /// Writes imagePath.tsv, and imagePath.box with makebox.
        /// </summary>
        private static void runTesseract(string imagePath, string pageSegmentation, bool characters)
        {
            ProcessStartInfo start = new ProcessStartInfo("tesseract", "\"" + imagePath + "\" \"" + imagePath + "\" --psm " + pageSegmentation + " tsv" + (characters ? " makebox" : ""));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            // One core for each page: the callers run pages in parallel themselves.
            start.EnvironmentVariables["OMP_THREAD_LIMIT"] = "1";
            try
            {
                using (Process tesseract = Process.Start(start))
                {
                    tesseract.ErrorDataReceived += delegate { };
                    tesseract.BeginErrorReadLine();
                    tesseract.StandardOutput.ReadToEnd();
                    tesseract.WaitForExit();
                    if (tesseract.ExitCode != 0)
                    {
                        throw EngineError.Fail("Text recognition failed: tesseract ended with code " + tesseract.ExitCode + ".");
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                throw EngineError.Fail("Text recognition failed: can't run tesseract (" + e.Message + ").");
            }
        }

        /// <summary>
        /// Box lines: character left bottom right top page, counted from the image's bottom, in
        /// the words' order, without spaces. A word whose characters don't match the boxes that
        /// come next gets its box cut into equal parts instead.
        /// </summary>
        private static void addCharacterBoxes(List<RecognizedWord> words, string[] boxLines, Rectangle rect)
        {
            int line = 0;
            foreach (RecognizedWord word in words)
            {
                List<Rectangle> boxes = new List<Rectangle>();
                StringBuilder read = new StringBuilder();
                while (read.Length < word.Text.Length && line < boxLines.Length)
                {
                    string[] columns = boxLines[line++].Split(' ');
                    if (columns.Length < 6)
                    {
                        continue;
                    }
                    Rectangle box = Rectangle.FromLTRB(rect.Left + int.Parse(columns[1]), rect.Top + rect.Height - int.Parse(columns[4]),
                        rect.Left + int.Parse(columns[3]), rect.Top + rect.Height - int.Parse(columns[2]));
                    read.Append(columns[0]);
                    for (int i = 0; i < columns[0].Length; i++)
                    {
                        boxes.Add(box);
                    }
                }
                if (read.ToString() != word.Text)
                {
                    boxes.Clear();
                    for (int i = 0; i < word.Text.Length; i++)
                    {
                        boxes.Add(Rectangle.FromLTRB(word.Box.Left + word.Box.Width * i / word.Text.Length, word.Box.Top,
                            word.Box.Left + word.Box.Width * (i + 1) / word.Text.Length, word.Box.Bottom));
                    }
                }
                word.CharacterBoxes = boxes;
            }
        }

        /// <summary>
        /// TSV columns: level page block par line word left top width height conf text; level 5 is a word.
        /// </summary>
        private static List<RecognizedWord> parseTsv(string tsv, Point origin)
        {
            List<RecognizedWord> words = new List<RecognizedWord>();
            foreach (string row in tsv.Split('\n'))
            {
                string[] columns = row.TrimEnd('\r').Split('\t');
                if (columns.Length < 12 || columns[0] != "5" || columns[11].Trim().Length == 0)
                {
                    continue;
                }
                RecognizedWord word = new RecognizedWord();
                word.Text = columns[11].Trim();
                word.Box = new Rectangle(origin.X + int.Parse(columns[6]), origin.Y + int.Parse(columns[7]), int.Parse(columns[8]), int.Parse(columns[9]));
                word.Confidence = double.Parse(columns[10], CultureInfo.InvariantCulture);
                words.Add(word);
            }
            return words;
        }

        private static void invertColours(Bitmap image)
        {
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    Color c = image.GetPixel(x, y);
                    image.SetPixel(x, y, Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B));
                }
            }
        }
    }
}
