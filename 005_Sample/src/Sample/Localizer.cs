/*
 * Holds the sample's user-visible texts as compile-time constants, so each use is copied into the
 * calling code when it is compiled; the ones with {0} or {1} are patterns for string.Format.
 */
namespace Sample
{
   /// <summary>
   /// The sample's texts.
   /// </summary>
   static class Localizer
   {
      public const string ApplicationCaption = "Visual Components Sample";
      public const string UnexpectedError = "Unexpected error: {0}";
      /// <summary>
      /// A file-dialog filter is a shown description and a pattern joined by '|'; more pairs would
      /// follow, separated by further bars.
      /// </summary>
      public const string AllFilesFiler = "All files (*.*)|*.*";
      public const string LoadableFilesFilter = "FlexiCapture Project (*.fcproj)|*.fcproj";
      public const string ProjectHasNoBatches = "The project has no batches.";
      /// <summary>
      /// Needs two arguments, e.g. string.Format with 3 and 7 gives "3 documents, 7 pages".
      /// </summary>
      public const string NumberOfElementsInBatch = "{0} documents, {1} pages";
      public const string DOCUMENT_NAME = "Document";
      public const string PAGE_NAME = "Page";
      public const string ConfirmDocumentChanges = "The document has been changed. Save the changes?";
      public const string ExportCompleted = "Export completed.";
      public const string AreYouSureToDelete = "Are you sure you want to delete the selected items?";
      public const string NothingToVerify = "There is nothing to verify.";
      public const string VerificationCompleted = "Verification completed.";
      public const string VerificationSaveChanges = "Verification is not finished. Save the changes made so far?";
   }
}
