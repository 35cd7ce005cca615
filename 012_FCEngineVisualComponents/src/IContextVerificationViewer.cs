using System;
using System.Collections.Generic;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features of viewer of verification field in text mode
    /// </summary>
    internal interface IFieldViewer
    {
        /// <summary>
        /// Occurs when size mode changes
        /// </summary>
        event EventHandler SizeModeChanged;
        /// <summary>
        /// Occurs when block collection changes
        /// </summary>
        event EventHandler BlockCollectionChanged;
        /// <summary>
        /// Occurs when state of symbol changes
        /// </summary>
        event EventHandler<SymbolEventArgs> SymbolStateChanged;
        /// <summary>
        /// Occurs when value of symbol changes
        /// </summary>
        event EventHandler<SymbolEventArgs> SymbolValueChanged;
        /// <summary>
        /// Occurs when verification descriptor changes
        /// </summary>
        event EventHandler VerificationDescriptorChanged;
        /// <summary>
        /// Occurs when current block changes
        /// </summary>
        event EventHandler CurrentBlockChanged;

        /// <summary>
        /// Selects all symbol blocks
        /// </summary>
        void SelectAll();
        /// <summary>
        /// Selects [block] symbol block
        /// </summary>
        /// <param name="block">symbol block to select</param>
        void SelectBlock(VerificationBlock block);
        /// <summary>
        /// Selects first symbol block
        /// </summary>
        void SelectFirstBlock();
        /// <summary>
        /// Selects last symbol block
        /// </summary>
        void SelectLastBlock();
        /// <summary>
        /// Clears block selection
        /// </summary>
        void SelectNone();

        /// <summary>
        /// Display error message
        /// </summary>
        /// <param name="errorText"></param>
        void ShowError(string errorText);

        /// <summary>
        /// Gets or sets symbol block collection to view
        /// </summary>
        BlockCollectionBase Blocks { get; set; }
        /// <summary>
        /// Gets current block
        /// </summary>
        VerificationBlock CurrentBlock { get; }
        /// <summary>
        /// Gets next block
        /// </summary>
        VerificationBlock NextBlock { get; }
        /// <summary>
        /// Gets previous block
        /// </summary>
        VerificationBlock PreviousBlock { get; }
        /// <summary>
        /// Gets symbol blocks selection
        /// </summary>
        VerificationBlock[] SelectedBlocks { get; }
        /// <summary>
        /// Gets or sets size mode for symbol blocks
        /// </summary>
        SymbolBlockSizeMode SizeMode { get; set; }
        /// <summary>
        /// Gets or sets verification descriptor of verification field
        /// </summary>
        VerificationDescriptor VerificationDescriptor { get; set; }
    }

    /// <summary>
    /// Proviedes features of context viewer of verification field in text mode
    /// </summary>
    internal interface IContextFieldViewer : IFieldViewer
    {
        /// <summary>
        /// Deletes block from collection
        /// </summary>
        /// <param name="block">block to delete</param>
        void DeleteBlock(VerificationBlock block);
        /// <summary>
        /// Deletes selected blocks from collection
        /// </summary>
        void DeleteSelectedBlocks();
        /// <summary>
        /// Selects next block with status Postponed
        /// </summary>
        VerificationBlock GetNextUnconfidentBlock();
        /// <summary>
        /// Selects previous block with status Postponed
        /// </summary>
        VerificationBlock GetPreviousUnconfidentBlock();
        /// <summary>
        /// Inserts line break to specified location
        /// </summary>
        /// <param name="index">index of line break</param>
        void InsertLineBreak(int index);

        /// <summary>
        /// Merges blocks to resultingBlock
        /// </summary>
        /// <param name="blocks">blocks to merge</param>
        /// <param name="resultingBlock">resulted merged block</param>
        void MergeBlocks(IEnumerable<VerificationBlock> blocks, VerificationBlock resultingBlock);

        /// <summary>
        /// Gets or sets whether need to draw character cutting
        /// </summary>
        bool CharacterImagesCutting { get; set; }
        /// <summary>
        /// Gets or sets whether need to draw special symbols
        /// </summary>
        bool ShowSpecialSymbols { get; set; }
    }

    #region ' ViewContextVerificationInterfaces '

    /// <summary>
    /// Provides features of ui text control for verification in text mode
    /// </summary>
    internal interface IContextVerificationControl : IVerificationControl
    {
        /// <summary>
        /// Gets commands object
        /// </summary>
        IContextVerificationControlCommands Commands { get;}
        /// <summary>
        /// Gets current verification field
        /// </summary>
        IField CurrentField { get; }
        /// <summary>
        /// Gets context menu of viewer of verification field in text mode
        /// </summary>
        VerificationFieldViewerContextMenuStrip VerificationContextMenuStrip { get; }
        /// <summary>
        /// Gets menu strip
        /// </summary>
        ContextVerificationMenuStrip MenuStrip { get; }
        /// <summary>
        /// Gets status strip
        /// </summary>
        ContextVerificationStatusStrip StatusStrip { get; }
        /// <summary>
        /// Gets tool strip
        /// </summary>
        ContextVerificationToolStrip ToolStrip { get; }
    }

    /// <summary>
    /// Provides objects of visual commands for control for verification in text mode
    /// </summary>
    internal interface IContextVerificationControlCommands : IControlCommands
    {
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles confirming of field.
        /// </summary>
        ICommand ConfirmField { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles text copying from viewer of verification field in text mode.
        /// </summary>
        ICommand Copy { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles text cutting from viewer of verification field in text mode.
        /// </summary>
        ICommand Cut { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles deleteng of selected symbol blocks.
        /// </summary>
        ICommand DeleteSelectedBlocks { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles inserting line breaks.
        /// </summary>
        ICommand InsertLineBreak { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles merging of selected symbol blocks.
        /// </summary>
        ICommand MergeBlocks { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles redirecting to next verification field.
        /// </summary>
        ICommand NextField { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles redirecting to next symbol block with status Postponed.
        /// </summary>
        ICommand NextUnconfident { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles pasting text from clipboard to viewer of verification field in text mode.
        /// </summary>
        ICommand Paste { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles postponing verification field.
        /// </summary>
        ICommand PostponeField { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles redirecting to previous verification field.
        /// </summary>
        ICommand PreviousField { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles redirecting to symbol block of previous verification field with status Postponed.
        /// </summary>
        ICommand PreviousUnconfident { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles end-start cutting visibility.
        /// </summary>
        ICommand ToggleCharacterImagesCuttingVisibility { get; }
        /// <summary>
        /// Gets <c>ICommand</c> command. The command handles special symbols visibility.
        /// </summary>
        ICommand ToggleSpecialSymbolsVisibility { get; }
    }

    #endregion
}
