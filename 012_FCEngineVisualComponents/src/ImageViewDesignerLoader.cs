/*
 * Fills a designer host's container with one root component and a sequence of block regions, then
 * tells the host that loading has finished. BeginLoad adds the root under a fixed name and adds
 * each block under a numbered name in enumeration order. The Loading property is true only while
 * BeginLoad runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Resources;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;


namespace FCEngine.VisualComponents
{
	internal class ImageViewDesignerLoader : DesignerLoader
	{
		/// <summary>
		/// Index is formatted as a plain integer with no separators, so region 2 becomes "block2"
		/// under any culture.
		/// </summary>
		private const string BLOCK_NAME_TEMPLATE = "block{0}";

		private IEnumerable<IBlockRegion> _blocks;
		private IComponent _rootComponent;

		private bool _loading;
		public override bool Loading
		{
			get { return _loading; }
		}

		public ImageViewDesignerLoader (IComponent rootComponent, IEnumerable<IBlockRegion> blocks)
			: base ()
		{
			if (rootComponent == null) throw new ArgumentNullException ("rootComponent");
			if (blocks == null) throw new ArgumentNullException ("blocks");
			

			this._rootComponent = rootComponent;
			_blocks = blocks;
		}

		public override void BeginLoad (IDesignerLoaderHost host)
		{
			// Set before the host check so that the finally block clears it even when host is null
			// or an Add call throws.
			_loading = true;
			try
			{
				if (host == null) throw new ArgumentNullException ("host");
				host.Container.Add (_rootComponent, "rootComponent");

				int blocksCounter = 0;
				foreach (IBlockRegion block in _blocks)
				{
					// The counter is post-incremented, so the first block is named "block0" and
					// the third "block2"; each region must also be an IComponent for the cast.
					host.Container.Add ((IComponent)block, String.Format (BLOCK_NAME_TEMPLATE, blocksCounter++));
				}

				// The true argument reports a successful load, and null passes no error
				// collection.
				host.EndLoad (_rootComponent.GetType ().FullName, true, null);
			}
			finally
			{
				_loading = false;
			}
		}

		public override void Dispose ()
		{
			_blocks = null;
		}
	}
}
