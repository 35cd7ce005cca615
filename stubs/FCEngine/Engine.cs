// The engine's stand-in (see README): the engine object.
using System;

namespace FCEngine
{
    public class Engine : IEngine
    {
        /// <summary>
        /// Kept for the callers that set it; the stand-in's messages are in English.
        /// </summary>
        public MessagesLanguageEnum MessagesLanguage { get; set; }

        public IFlexiCaptureProcessor CreateFlexiCaptureProcessor()
        {
            return new FlexiCaptureProcessor();
        }

        public IImageLoadingParams CreateImageLoadingParams()
        {
            return new ImageLoadingParams();
        }

        public IProject OpenProject(string ProjectPath)
        {
            return Project.Open(ProjectPath);
        }

        /// <summary>
        /// A new, empty region.
        /// </summary>
        public IRegion CreateRegion()
        {
            return new Region();
        }

        public IIntsCollection CreateIntsCollection()
        {
            return new IntsCollection();
        }

        public IFieldValuesCollection CreateFieldValuesCollection()
        {
            return new FieldValuesCollection(new IFieldValue[0]);
        }

        /// <summary>
        /// Params with no box and no marks, for IText.GetCharParams to fill.
        /// </summary>
        public ICharParams CreateCharParams()
        {
            return new CharParams();
        }

        /// <summary>
        /// A free text, tied to no field; each character gets the given params, if any.
        /// </summary>
        public IText CreateText(string Text, ICharParams CharParams)
        {
            TextObject text = new TextObject(Character.FromString(Text));
            if (CharParams != null && Text.Length > 0)
            {
                text.SetCharParams(0, Text.Length, CharParams, 1);
            }
            return text;
        }

        public IPredefinedLanguages PredefinedLanguages { get { return Languages.All; } }
        public IImageProcessingTools CreateImageProcessingTools() { return new ImageProcessingTools(); }
        public IDocumentDefinition CreateDocumentDefinitionFromAFL(string AflPath, string Language) { return TrainingDefinition.LoadAFL(AflPath, Language); }
        public ITrainingBatch CreateTrainingBatch(string FolderPath, string Language) { return TrainingBatch.Create(FolderPath, Language); }
        public ITrainingBatch OpenTrainingBatch(string FolderPath) { return TrainingBatch.Open(FolderPath); }
    }

    public class ImageLoadingParams : IImageLoadingParams
    {
        public bool AutocorrectResolution { get; set; }
        public bool CorrectSkewByBlackSeparators { get; set; }
        public bool CorrectSkewByBlackSquares { get; set; }
        public bool CorrectSkewByText { get; set; }
        public bool DiscardImageColor { get; set; }
        public bool OverwriteResolution { get; set; }
        public int XResolutionToOverwrite { get; set; }
        public int YResolutionToOverwrite { get; set; }
    }
}
