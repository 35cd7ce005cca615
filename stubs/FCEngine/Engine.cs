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

        public IPredefinedLanguages PredefinedLanguages { get { return Languages.All; } }
        public IImageProcessingTools CreateImageProcessingTools() { return new ImageProcessingTools(); }
        public IDocumentDefinition CreateDocumentDefinitionFromAFL(string AflPath, string Language) { throw new NotImplementedException(); }
        public ITrainingBatch CreateTrainingBatch(string FolderPath, string Language) { return TrainingBatch.Create(FolderPath, Language); }
        public ITrainingBatch OpenTrainingBatch(string FolderPath) { return TrainingBatch.Open(FolderPath); }
        public IIntsCollection CreateIntsCollection() { throw new NotImplementedException(); }
        public IFieldValuesCollection CreateFieldValuesCollection() { throw new NotImplementedException(); }
        public ICharParams CreateCharParams() { throw new NotImplementedException(); }
        public IText CreateText(string Text, ICharParams CharParams) { throw new NotImplementedException(); }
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
