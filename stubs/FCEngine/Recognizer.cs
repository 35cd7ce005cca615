// The engine's stand-in (see README): recognition. Text is read by tesseract (Debian's
// tesseract-ocr, run as a process, TSV output), barcodes by ZXing.Net.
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
    /// One word tesseract found: its text, its box on the page and its confidence (0..100).
    /// </summary>
    class RecognizedWord
    {
        public string Text;
        public Rectangle Box;
        public double Confidence;
    }

    static class Recognizer
    {
        /// <summary>
        /// Characters of a word read with less confidence are suspicious.
        /// </summary>
        public const double SuspiciousBelow = 60;

        /// <summary>
        /// Every word on the page, in any order (tesseract's sparse-text mode).
        /// </summary>
        public static List<RecognizedWord> ReadPageWords(Bitmap page)
        {
            return readWords(page, new Rectangle(Point.Empty, page.Size), "11", false);
        }

        /// <summary>
        /// The words inside a field's rectangle; when there are none, the rectangle is tried once
        /// more with its colours inverted, for light text on a dark ground.
        /// </summary>
        public static List<RecognizedWord> ReadFieldWords(Bitmap page, Rectangle rect)
        {
            rect.Intersect(new Rectangle(Point.Empty, page.Size));
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return new List<RecognizedWord>();
            }
            List<RecognizedWord> words = readWords(page, rect, "6", false);
            if (words.Count == 0)
            {
                words = readWords(page, rect, "6", true);
            }
            return words;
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

        private static List<RecognizedWord> readWords(Bitmap page, Rectangle rect, string pageSegmentation, bool invert)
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
                return parseTsv(runTesseract(imagePath, pageSegmentation), rect.Location);
            }
            finally
            {
                File.Delete(imagePath);
            }
        }

        private static string runTesseract(string imagePath, string pageSegmentation)
        {
            ProcessStartInfo start = new ProcessStartInfo("tesseract", "\"" + imagePath + "\" stdout --psm " + pageSegmentation + " tsv");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.StandardOutputEncoding = Encoding.UTF8;
            // One core for each page: the callers run pages in parallel themselves.
            start.EnvironmentVariables["OMP_THREAD_LIMIT"] = "1";
            try
            {
                using (Process tesseract = Process.Start(start))
                {
                    tesseract.ErrorDataReceived += delegate { };
                    tesseract.BeginErrorReadLine();
                    string output = tesseract.StandardOutput.ReadToEnd();
                    tesseract.WaitForExit();
                    if (tesseract.ExitCode != 0)
                    {
                        throw EngineError.Fail("Text recognition failed: tesseract ended with code " + tesseract.ExitCode + ".");
                    }
                    return output;
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                throw EngineError.Fail("Text recognition failed: can't run tesseract (" + e.Message + ").");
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
