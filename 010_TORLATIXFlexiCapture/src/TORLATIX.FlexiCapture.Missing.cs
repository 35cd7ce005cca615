namespace TORLATIX.FlexiCapture
{
  // Types of this type library that its own files use and that are not declared elsewhere; nothing calls members on them.
  public interface IBatch {}

  public interface IDocument {}

  public interface IPage {}

  public interface IRect {}

  /// <summary>
  /// What an IBatchItem is: one value for each of its As* views.
  /// </summary>
  public enum TBatchItemType
  {
    Batch,
    Document,
    Page
  }
}
