// The engine's stand-in (see README): the recognition params of a definition's fields, as 001
// tunes them before it saves a definition. The language given to a field is kept in the
// definition's XML (see Definitions.cs), as attributes of the field:
//   Letters="0123456789" RegularExpression="[0-9]{3}"   an advanced language: a letter set and
//                                                        a regular expression
//   DataType="Checkbox"                                  the language of a FieldValueTypeEnum
// Recognition doesn't use them: tesseract reads every text field with its own data.
using System;
using System.Text.RegularExpressions;
using System.Xml;

namespace FCEngine
{
    public class RecognitionParams : IRecognitionParams
    {
        private readonly TextRecognitionParams text;

        internal RecognitionParams(XmlElement field)
        {
            text = new TextRecognitionParams(field);
        }

        public ITextRecognitionParams AsTextParams()
        {
            return text;
        }

        internal TextRecognitionParams Text
        {
            get { return text; }
        }

        public BlockTypeEnum Type { get { return BlockTypeEnum.Field; } }
        public bool IsReference { get { return false; } set { throw new NotImplementedException(); } }
        public bool IsIdentifier { get { return false; } set { throw new NotImplementedException(); } }
        public IStaticTextRecognitionParams AsStaticTextParams() { throw new NotImplementedException(); }
        public IBarcodeRecognitionParams AsBarcodeParams() { throw new NotImplementedException(); }
        public ICheckmarkRecognitionParams AsCheckmarkParams() { throw new NotImplementedException(); }
        public ICheckmarkGroupRecognitionParams AsCheckmarkGroupParams() { throw new NotImplementedException(); }
        public IPictureRecognitionParams AsPictureParams() { throw new NotImplementedException(); }
        public IAnchorRecognitionParams AsAnchorParams() { throw new NotImplementedException(); }
        public ISeparatorRecognitionParams AsSeparatorParams() { throw new NotImplementedException(); }
    }

    public class TextRecognitionParams : ITextRecognitionParams
    {
        private readonly XmlElement field;

        internal TextRecognitionParams(XmlElement field)
        {
            this.field = field;
            if (field.HasAttribute("DataType"))
            {
                Language = new EmbeddedLanguage((FieldValueTypeEnum)Enum.Parse(typeof(FieldValueTypeEnum), field.GetAttribute("DataType")));
            }
            else if (field.HasAttribute("Letters"))
            {
                EmbeddedLanguage language = new EmbeddedLanguage(null);
                language.set_LetterSet(LanguageLetterSetEnum.CustomLetterSet, field.GetAttribute("Letters"));
                language.RegularExpression = field.GetAttribute("RegularExpression");
                Language = language;
            }
        }

        /// <summary>
        /// null: the definition's language.
        /// </summary>
        public ILanguage Language { get; set; }

        public int TextType { get; set; }

        public CaseRecognitionModeEnum CaseRecognitionMode { get; set; }

        /// <summary>
        /// A language of this field's own; Prototype is not used.
        /// </summary>
        public ILanguage CreateEmbeddedLanguage(LanguageTypeEnum Type, ILanguage Prototype)
        {
            // The Type argument is ignored as well: this stub always returns an advanced language
            // with an empty letter set and an empty regular expression, whatever type is asked
            // for, unlike the engine, which makes a language of the given type.
            return new EmbeddedLanguage(null);
        }

        public ILanguage CreateEmbeddedLanguageByDataType(FieldValueTypeEnum Type)
        {
            return new EmbeddedLanguage(Type);
        }

        /// <summary>
        /// The field's language into its element of the definition's XML.
        /// </summary>
        internal void Write()
        {
            field.RemoveAttribute("DataType");
            field.RemoveAttribute("Letters");
            field.RemoveAttribute("RegularExpression");
            EmbeddedLanguage language = Language as EmbeddedLanguage;
            if (language != null && language.DataType != null)
            {
                field.SetAttribute("DataType", language.DataType.ToString());
            }
            else if (language != null)
            {
                field.SetAttribute("Letters", language.Letters);
                field.SetAttribute("RegularExpression", language.RegularExpression);
            }
        }

        /// <summary>
        /// Fails when the field's regular expression is not one.
        /// </summary>
        internal void Check(string fieldName)
        {
            EmbeddedLanguage language = Language as EmbeddedLanguage;
            try
            {
                if (language != null)
                {
                    new Regex(language.RegularExpression);
                }
            }
            catch (ArgumentException e)
            {
                throw EngineError.Fail("Field " + fieldName + ": wrong regular expression '" + language.RegularExpression + "': " + e.Message);
            }
        }

        public FieldMarkingTypeEnum FieldMarkingType { get { return default(FieldMarkingTypeEnum); } set { throw new NotImplementedException(); } }
        public int CellsCount { get { return 0; } set { throw new NotImplementedException(); } }
        public LanguageIdEnum WritingStyle { get { return default(LanguageIdEnum); } set { throw new NotImplementedException(); } }
        public bool OneWordPerLine { get { return false; } set { throw new NotImplementedException(); } }
        public bool OneLinePerBlock { get { return false; } set { throw new NotImplementedException(); } }
        public ErrorHighlightLevelEnum ErrorHighlightLevel { get { return default(ErrorHighlightLevelEnum); } set { throw new NotImplementedException(); } }
        public IImageProcessingParams ImageProcessingParams { get { return null; } set { throw new NotImplementedException(); } }
        public bool AdjustPosition { get { return false; } set { throw new NotImplementedException(); } }
        public IRegion MarkingRegion { get { return null; } }
        public string UserPatternsFile { get { return ""; } set { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// A field's own language: advanced (a letter set and a regular expression), or that of a data
    /// type.
    /// </summary>
    public class EmbeddedLanguage : ILanguage, ISimpleLanguage
    {
        internal EmbeddedLanguage(FieldValueTypeEnum? dataType)
        {
            DataType = dataType;
            Letters = "";
            RegularExpression = "";
        }

        internal FieldValueTypeEnum? DataType { get; private set; }

        internal string Letters { get; private set; }

        public string RegularExpression { get; set; }

        /// <summary>
        /// The LetterSet argument is ignored, so setting any kind of letter set overwrites the one
        /// set of letters that Write saves as the Letters attribute, unlike the engine, which keeps
        /// a separate letter set for each kind.
        /// </summary>
        public void set_LetterSet(LanguageLetterSetEnum LetterSet, string Letters)
        {
            this.Letters = Letters;
        }

        public ISimpleLanguage AsSimpleLanguage()
        {
            return this;
        }

        public string InternalName
        {
            get { return DataType == null ? "" : DataType.ToString(); }
        }

        public LanguageCategoryEnum LanguageCategory
        {
            get { return DataType == null ? LanguageCategoryEnum.LC_UserDefinedLanguage : LanguageCategoryEnum.LC_DataType; }
        }
    }
}
