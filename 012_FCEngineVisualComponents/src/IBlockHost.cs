using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Provides features to Block Host and service container 
    /// </summary>
    public interface IBlockHost : IDesignerLoaderHost
    {
        /// <summary>
        /// Add collection of blockRegions to BlockHost collection. 
        /// </summary>
        /// <param name="blocks"></param>
        void SetBlocks(IEnumerable<IBlockRegion> blocks);
    }
}
