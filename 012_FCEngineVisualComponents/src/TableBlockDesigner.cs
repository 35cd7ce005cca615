namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Designer of a table's block: a block like any other, drawn in the table style of
    /// GlyphStyleSource (no grab handles), which moves its cells with it.
    /// </summary>
    internal class TableBlockDesigner : BlockDesigner
    {
    }
}
