using System;
using System.ComponentModel;
using System.Drawing;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features the ui block region.
    /// </summary>
    public interface IBlockRegion : IComponent
    {
        /// <summary>
        /// Occurs when IRegion object changed.
        /// </summary>
        event EventHandler EngineRegionChanged;
        /// <summary>
        /// Gets the IBlock object which is adapted by this BlockRegion.
        /// </summary>
        IBlock EngineBlock { get; }
        /// <summary>
        /// Gets or sets the engine to which this BlockRegion is attached.
        /// </summary>
        IEngine Engine { get; set; }
        /// <summary>
        /// Gets the index of this BlockRegion in page.
        /// </summary>
        int Index { get; }
        /// <summary>
        /// Gets bounds of block. Bounds are defined by real region size and scale value of Engine on display.
        /// </summary>
        Rectangle BlockBounds { get; }
        /// <summary>
        /// Gets bounds of block. Bounds are defined by base region size (actual region size with scale value 1) and scale value of Engine on display.
        /// </summary>
        Rectangle BlockOffsetScaledBounds { get; }
        /// <summary>
        /// Gets IRegion of Engine. 
        /// </summary>
        IRegion CurrentEngineRegion { get; }
        /// <summary>
        /// Gets or sets minimum size of BlockRegion.
        /// </summary>
        Size MinimumSize { get; set; }
        /// <summary>
        /// Gets coordinates of bounds origin point defined by base region size (actual region size with scale value 1) and scale value of Engine on display.
        /// </summary>
        Point Offset { get; }
        /// <summary>
        /// Gets whether BlockRegion bounds synchronize with underlying IRegion object.
        /// </summary>
        bool IsSynchronized { get; }
        /// <summary>
        /// Gets or sets scale value of block.
        /// </summary>
        float Scale { get; set; }
        /// <summary>
        /// Sets coordinates of bounds origin point defined by base region size (actual region size with scale value 1). 
        /// </summary>
        /// <param name="point">new location of origin point</param>
        void SetOffset(Point point);
        /// <summary>
        /// Sets coordinates of bounds origin point defined by scale value of block. 
        /// </summary>
        /// <param name="point">new location of origin point</param>
        void Move(Point point);

        /// <summary>
        /// Updates BlockRegion from rectangle parameter.
        /// </summary>
        /// <param name="rectangle"></param>
        void UpdateFromScaledOffsetRectangle(Rectangle rectangle);

        /// <summary>
        /// Starts update engine region
        /// </summary>
        void StartUpdateEngineRegion();
        /// <summary>
        /// Ends udate engine region
        /// </summary>
        void EndUpdateEngineRegion();
        /// <summary>
        /// Cancel udate engine region
        /// </summary>
        void CancelUpdateEngineRegion();

        /// <summary>
        /// Determines whether engine region changed.
        /// </summary>
        bool IsCurrentEngineRegionValid();
        /// <summary>
        /// Updates region at engine from block region.
        /// </summary>
        void UpdateFromEngineRegion();
    }
}
