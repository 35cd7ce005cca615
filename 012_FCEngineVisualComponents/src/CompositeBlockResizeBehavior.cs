/*
 * Resizes the selected block region on the design surface. startDragOperation gets the selection
 * and designer host services, draws a dashed frame over the region's scaled bounds and runs the
 * overlay's drag loop. After the drag returns, it applies the rectangle then held in
 * _previousSizeRectangle if that differs from the region's bounds, refreshes the glyphs and raises
 * the resize-completed notification.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Encapsulates the logic pertaining to resizing CompositeBlockRegion
    /// </summary>
    internal class CompositeBlockResizeBehavior : ResizeBehavior
    {
        #region ' Construction '

        internal CompositeBlockResizeBehavior(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {

        }

        #endregion
        #region ' Methods '

        protected override void startDragOperation(Point initialMouseLocation)
        {
            ISelectionService selectionService = (ISelectionService)_serviceProvider.GetService(typeof(ISelectionService));
            IDesignerHost designerHost = (IDesignerHost)_serviceProvider.GetService(typeof(IDesignerHost));

            // When either service is missing, nothing happens: no frame is drawn and no completion
            // event is raised.
            if (selectionService != null && designerHost != null)
            {
                try
                {
                    // We want to store the current SizeRectangle so we can restore it 
                    // if the user clicks Cancel.

                    IBlockRegion compositeBlockRegion = selectionService.PrimarySelection as IBlockRegion;
                    // A selection that is not an IBlockRegion gives a null region, and the resize
                    // is skipped; the designer is kept only for this drag and cleared in the
                    // finally block.
                    CurrentBlockDesigner = designerHost.GetDesigner(compositeBlockRegion) as BlockDesigner;

                    if (compositeBlockRegion != null && _currentBlockDesigner != null)
                    {
                        // Preserve the region initial state for cancelling operation
                        this._previousSizeRectangle = compositeBlockRegion.BlockOffsetScaledBounds;

                        // Draw the resizing frame
                        _overlay.DrawReversableFrame(_previousSizeRectangle, _overlay.BackColor, FrameStyle.Dashed);
                        // Provide dragging process with dummy data to keep it working
                        _overlay.DoDragDrop(new IComponent[] { compositeBlockRegion }, initialMouseLocation);

                        // Equal rectangles mean the drag changed nothing, so the region and its
                        // glyphs are left as they were; onResizeCompleted is still called either
                        // way.
                        if (_previousSizeRectangle != compositeBlockRegion.BlockOffsetScaledBounds)
                        {
                            // Dragging was successfull

                            // Now change the Bounds of CompositeBlockRegion parent and child blockRegions
                            compositeBlockRegion.UpdateFromScaledOffsetRectangle(_previousSizeRectangle);
                            // Only a CompositeBlockRegion has child regions; for it, the glyphs of
                            // each child are refreshed, otherwise only the region's own glyphs
                            // are.
                            CompositeBlockRegion compositeRegion = compositeBlockRegion as CompositeBlockRegion;
                            if (compositeRegion != null)
                            {
                                foreach (IBlockRegion childBlockRegion in compositeRegion.ChildRegions)
                                {
                                    _overlay.UpdateBlockRegionGlyphs(childBlockRegion);
                                }
                            }
                            else
                            {
                                _overlay.UpdateBlockRegionGlyphs(compositeBlockRegion);
                            }
                        }
                        // Fire event
                        onResizeCompleted(compositeBlockRegion);
                    }
                }
                finally
                {
                    // This cleanup runs even when the drag or the update throws. Drawing the XOR
                    // frame a second time over the same rectangle removes it from the screen.
                    _initialDragPoint = Point.Empty;
                    CurrentBlockDesigner = null;
                    // Clear the resizing frame
                    _overlay.DrawReversableFrame(_previousSizeRectangle, _overlay.BackColor, FrameStyle.Dashed);
                }
            }
        }

        #endregion
    }
}
