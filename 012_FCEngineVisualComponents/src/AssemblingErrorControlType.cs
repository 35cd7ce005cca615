namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides types of controls in error correction dialog
    /// </summary>
    internal enum AssemblingErrorControlType 
    {   /// <summary>
        /// Specifies the control which has no type
        /// </summary>
        NoControl, 
        /// <summary>
        /// Specifies the control which reprezents missing page
        /// </summary>
        MissingPage, 
        /// <summary>
        /// Specifies the control which reprezents extra page
        /// </summary>
        ExtraPage 
    };
}
