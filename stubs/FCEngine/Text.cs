// The engine's stand-in (see README): texts of characters, each with its box on the page and
// its marks, as a field's value holds them or as IEngine.CreateText makes them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace FCEngine
{
    /// <summary>
    /// One character of a text: its box on the page (empty when it was typed or is a space
    /// between words) and its marks.
    /// </summary>
    struct Character
    {
        public char Char;
        public Rectangle Box;
        public bool IsSuspicious;
        public bool NeedsVerification;

        /// <summary>
        /// The words joined by spaces; the characters of a word read with low confidence are
        /// suspicious and need verification.
        /// </summary>
        public static List<Character> FromWords(List<RecognizedWord> words)
        {
            List<Character> characters = new List<Character>();
            foreach (RecognizedWord word in words)
            {
                if (characters.Count > 0)
                {
                    characters.Add(new Character { Char = ' ' });
                }
                bool suspicious = word.Confidence < Recognizer.SuspiciousBelow;
                for (int i = 0; i < word.Text.Length; i++)
                {
                    characters.Add(new Character { Char = word.Text[i], Box = word.CharacterBoxes[i], IsSuspicious = suspicious, NeedsVerification = suspicious });
                }
            }
            return characters;
        }

        public static List<Character> FromString(string text)
        {
            List<Character> characters = new List<Character>();
            foreach (char c in text)
            {
                characters.Add(new Character { Char = c });
            }
            return characters;
        }

        public static string TextOf(List<Character> characters)
        {
            StringBuilder text = new StringBuilder();
            foreach (Character character in characters)
            {
                text.Append(character.Char);
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// A text: a field value's, where every change is a change of the value (undoable, told to
    /// the field's collection, rules checked again), or a free one.
    /// </summary>
    public class TextObject : IText
    {
        private readonly FieldValue value;
        private List<Character> characters;

        internal TextObject(FieldValue value)
        {
            this.value = value;
        }

        internal TextObject(List<Character> characters)
        {
            this.characters = characters;
        }

        internal List<Character> Characters
        {
            get { return value != null ? value.Characters : characters; }
        }

        private void change(List<Character> changed)
        {
            if (value != null)
            {
                value.Change(changed);
            }
            else
            {
                characters = changed;
            }
        }

        public string Text
        {
            get { return Character.TextOf(Characters); }
        }

        public string PlainText
        {
            get { return Text; }
        }

        public int Length
        {
            get { return Characters.Count; }
        }

        /// <summary>
        /// The characters of the given text, with their boxes and marks, go in before Pos.
        /// </summary>
        public void Insert(IText Text, int Pos)
        {
            checkPosition(Pos, Pos);
            List<Character> inserted = ((TextObject)Text).Characters;
            if (inserted.Count > 0)
            {
                List<Character> changed = new List<Character>(Characters);
                changed.InsertRange(Pos, inserted);
                change(changed);
            }
        }

        /// <summary>
        /// Deletes the characters from From up to, not including, To.
        /// </summary>
        public void Delete(int From, int To)
        {
            checkPosition(From, To);
            if (To > From)
            {
                List<Character> changed = new List<Character>(Characters);
                changed.RemoveRange(From, To - From);
                change(changed);
            }
        }

        public void GetCharParams(int Pos, ICharParams Params)
        {
            checkPosition(Pos, Pos + 1);
            Character character = Characters[Pos];
            CharParams charParams = (CharParams)Params;
            charParams.Box = character.Box;
            charParams.IsSuspicious = character.IsSuspicious;
            charParams.NeedsVerification = character.NeedsVerification;
        }

        /// <summary>
        /// The stand-in's characters have few params: any mask but 0 sets them all.
        /// </summary>
        public void SetCharParams(int Pos, int Count, ICharParams Params, int Mask)
        {
            checkPosition(Pos, Pos + Count);
            if (Mask == 0 || Count == 0)
            {
                return;
            }
            CharParams charParams = (CharParams)Params;
            List<Character> changed = new List<Character>(Characters);
            for (int i = Pos; i < Pos + Count; i++)
            {
                Character character = changed[i];
                character.Box = charParams.Box;
                character.IsSuspicious = charParams.IsSuspicious;
                character.NeedsVerification = charParams.NeedsVerification;
                changed[i] = character;
            }
            change(changed);
        }

        private void checkPosition(int from, int to)
        {
            if (from < 0 || to < from || to > Characters.Count)
            {
                throw EngineError.Fail("Positions " + from + ".." + to + " are out of the text \"" + Text + "\".");
            }
        }

        public ICharParams DefaultCharParams { get { return null; } }
        public int RecognizedWordsCount { get { return 0; } }
        public int NextGroup(int Pos, int Mask) { throw new NotImplementedException(); }
        public void GetRecognizedWord(int WordIndex, int VariantIndex, IRecognizedWordInfo Result) { throw new NotImplementedException(); }
        public void GetCharParamsEx(int Pos, ICharParams Params, IRecognizedCharacterInfo ParamsEx) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// What IText.GetCharParams fills and SetCharParams reads.
    /// </summary>
    public class CharParams : ICharParams
    {
        internal Rectangle Box;

        public bool IsSuspicious { get; set; }

        public bool NeedsVerification { get; set; }

        /// <summary>
        /// The character's box on the page; a new object each time.
        /// </summary>
        public IRectangle Rectangle
        {
            get { return new RectangleValue(Box); }
        }
    }
}
