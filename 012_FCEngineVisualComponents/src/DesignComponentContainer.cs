using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using FCEngine.VisualComponents.Resources;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using FCEngine;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Container class
    /// </summary>
    internal class DesignComponentContainer: IContainer
    {
        /// <summary>
        /// all designers information
        /// </summary>
        public System.Collections.IDictionary Designers { get { return _designers; } }
        
        /// <summary>
        /// The first component added to the container (In our case the DesginFormView)
        /// </summary>
        public IComponent RootComponent { get { return _rootComponent; } }

        /// <summary>
        /// all components added (and the RootComponent too)
        /// </summary>
        public ComponentCollection Components
        {
            get
            {
                // The array is sized from the current count, so the returned collection is a
                // snapshot. Components added or removed later do not show up in it.
                IComponent[] children = new IComponent[_components.Count];
                _components.Values.CopyTo(children, 0);
                return new ComponentCollection(children);
            }
        }
        
        /// <summary>
        /// The components added. name as key, and the component as value
        /// </summary>
        private HybridDictionary _components = new HybridDictionary();

        /// <summary>
        /// All the components that added to the container. the component as a key and its designer as value
        /// </summary>
        private HybridDictionary _designers = new HybridDictionary();
        
        /// <summary>
        /// This dictionary help me find all block's regions (to delete for example).
        /// the key is the block and the value is a collection of the block's regions.
        /// </summary>
        private Dictionary<IBlock, List<IBlockRegion>> _blockRegions = new Dictionary<IBlock, List<IBlockRegion>>();

        /// <summary>
        /// The designer host
        /// </summary>
        private IDesignerHost _host;

        /// <summary>
        /// The first component added to the container (In our case the DesginFormView)
        /// </summary>
        private IComponent _rootComponent;

        /// <summary>
        /// Main constructor the PartitionContainer object
        /// </summary>
        /// <param name="host">The designer host</param>
        public DesignComponentContainer(IDesignerHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("host");
            }
            _host = host;
        }


        /// <summary>
        /// Gets all the block regions.
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public IEnumerable<IBlockRegion> GetBlockRegions(IBlock block)
        {
            // The block must already have at least one region added. The indexer throws
            // KeyNotFoundException for an unknown block, and after Remove drops a block's last
            // region, its block entry is gone. Use Contains first when in doubt.
            return _blockRegions[block];
        }

        /// <summary>
        /// gets block's bounding rectangle.
        /// this method calculate the block's bounds by union all the block regions.
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public Rectangle GetBlockBoundingRectangle(IBlock block)
        {
            // An unknown block throws here rather than returning Rectangle.Empty. Empty is
            // returned only for a known block whose list is empty.
            if (_blockRegions[block].Count > 0)
            {
                // The union is seeded with the first region so Rectangle.Empty is never part of
                // it. A union with Empty would stretch the result to the origin. For example,
                // regions (10,10,5,5) and (30,20,5,5) unite to (10,10,25,15).
                Rectangle unite = _blockRegions[block][0].BlockOffsetScaledBounds;
                foreach (IBlockRegion region in _blockRegions[block])
                {
                    unite = Rectangle.Union(unite, region.BlockOffsetScaledBounds);
                }
                return unite;
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Merges the child regions of several block regions. A component shared by two inputs
        /// appears once, in first-seen order. The Contains check makes this quadratic in the result
        /// size.
        /// </summary>
        public IComponent[] GetChildRegions(IBlockRegion[] blockRegions)
        {
            List<IComponent> children = new List<IComponent>();
            IEnumerable<IComponent> tmp;
            foreach (var blockRegion in blockRegions)
            {
                tmp = GetChildRegions(blockRegion);
                foreach (var comp in tmp)
                {
                    if (!children.Contains(comp))
                        children.Add(comp);
                }
            }

            return children.ToArray();
        }

        /// <summary>
        /// Gets the regions of the child blocks of the block region
        /// </summary>
        /// <param name="blockRegion"></param>
        /// <returns></returns>
        public IComponent[] GetChildRegions(IBlockRegion blockRegion)
        {
            List<IComponent> children = new List<IComponent>();

            // Only direct child blocks are visited, not deeper descendants. Every child block must
            // already have regions in the container, or GetBlockRegions throws.
            IBlocks childBlocks = blockRegion.EngineBlock.Children;
            if (childBlocks != null)
            {
                for (int i = 0; i < childBlocks.Count; i++)
                {
                    IBlock subField = childBlocks.Item(i);

                    IEnumerable<IBlockRegion> subBlockReegions = GetBlockRegions(subField);

                    foreach (var subBlockRegion in subBlockReegions)
                    {
                        // Each region is cast to IComponent, so every IBlockRegion stored here
                        // must also be a component. That holds because only Add fills the map.
                        if (!children.Contains((IComponent)subBlockRegion))
                            children.Add((IComponent)subBlockRegion);
                    }
                }
            }
            return children.ToArray();
        }

        /// <summary>
        /// Returns a value indicating whether the block is already in the container
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public bool Contains(IBlock block)
        {
            return _blockRegions.ContainsKey(block);
        }

        /// <summary>
        /// add component with the name string specified to the container.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="name"></param>
        public void Add(IComponent component, string name)
        {
            if (component == null)
                throw new ArgumentNullException("component");
            if (name == null)
                throw new ArgumentNullException("name");
            
            //create the component site and name it
            ISite site = new ComponentSite(_host, component);
            site.Name = name;
            component.Site = site;

            //notify the container that the component is being added to
            ComponentChangeService changeSvc = _host.GetService(typeof(IComponentChangeService)) as ComponentChangeService;
            if (changeSvc != null)
                changeSvc.OnComponentAdding(component);

            IDesigner designer = null;
            // The first component added becomes the root. The container must therefore receive the
            // root panel before any region. The root gets no designer: Mono's root designer
            // (ComponentDocumentDesigner) throws and kills the process in its finalizer.
            if (_components.Count == 0)//if its the first component (Partition view)
            {
                _rootComponent = component;
            }
            else
                //create component designer for the each component. PartitionRegionDesigner or other designers
                designer = TypeDescriptor.CreateDesigner(component, typeof(IDesigner));

            //Check if the component that we trying to add is an PartitionRegion
            IBlockRegion blockRegion = component as IBlockRegion;
            if (blockRegion != null)
            {
                // The region is grouped by its block before its designer is initialized, so the
                // designer can already query its block's regions.
                addBlockRegion(blockRegion);
            }

            //Initialize the designer
            if (designer != null)
            {
                designer.Initialize(component);
                _designers[component] = designer;
            }

            //Add the component with the name to the containner
            _components.Add(site.Name, component);
            

            //If the component is not an PartitionRegion notify the container that the component was added. (This is for desinger tlbox to add BlockRegion automaticly)
            if (blockRegion == null)
            {
                if (changeSvc != null)
                    changeSvc.OnComponentAdded(component);
            }
        }


        /// <summary>
        /// add component to the container, gets a generated name automaticly.
        /// </summary>
        /// <param name="component"></param>
        public void Add(IComponent component)
        {
            //the engine will make the naming of the components
            INameCreationService nameSvc = _host.GetService(typeof(INameCreationService)) as INameCreationService;

            // case I: the all designers and components are put together in a host-scopped container
            if (nameSvc != null)
            {
                // The name comes from the host's INameCreationService. Without that service,
                // components cannot be added unnamed.
                Add(component, nameSvc.CreateName(this, component.GetType()));
                return;
            }
            else
                throw new InvalidOperationException(Localizer.UnableCreateComponentName);
        }

        /// <summary>
        /// Removes a component from the container
        /// </summary>
        /// <param name="component"></param>
        public void Remove(IComponent component)
        {
            string name = null;

            //try to find the component name from its site, or by searching the components
            ISite site = component.Site;
            if (site != null)
                name = site.Name;
            else
            {
                // A component without a site is looked up by value among the stored components. If
                // it matches none, the method returns before any notification.
                foreach (string key in _components.Keys)
                {
                    IComponent candidate = _components[key] as IComponent;
                    if (candidate == component)
                        name = key;
                }
            }

            if (name == null)
                return;

            //notify the container that the component is being removed
            ComponentChangeService changeSvc = _host.GetService(typeof(IComponentChangeService)) as ComponentChangeService;
            if (changeSvc != null)
                changeSvc.OnComponentRemoving(component);

            if (_components.Contains(name))
            {
                //remove the block regions from the _blockRegions. outherwise no chance for refresh the designer
                IBlockRegion blockRegion = component as IBlockRegion;
                if (blockRegion != null)
                {
                    // Only this region is dropped from its block's list. The block entry goes
                    // once its last region is removed.
                    List<IBlockRegion> regions;
                    if (_blockRegions.TryGetValue(blockRegion.EngineBlock, out regions))
                    {
                        regions.Remove(blockRegion);
                        if (regions.Count == 0)
                            _blockRegions.Remove(blockRegion.EngineBlock);
                    }
                }
                
                //remove the component from _components
                _components.Remove(name);
                
                // The site is cleared only if the component had one. A component found by lookup
                // had none to clear.
                if (site != null)     //remove the name fron the component, so it can be a component again.
                    component.Site = null;

                 //remove the designer
                IDesigner designer = _designers[component] as IDesigner;
                if (designer != null)
                {
                    designer.Dispose();
                    _designers.Remove(component);
                }
            }

            //deselect component if selected
            ISelectionService selSvc = _host.GetService(typeof(ISelectionService)) as ISelectionService;
            if (selSvc != null)
            {
                if (selSvc.GetComponentSelected(component))
                    selSvc.SetSelectedComponents(new IComponent[] { component }, SelectionTypes.Remove);
            }

            //notify the container that the component has been removed, while the root component is still sited
            if (changeSvc != null)
            {
                // This assumes a root component exists. Removing while the container is empty
                // throws NullReferenceException. OnComponentRemoved is skipped once the root
                // itself has been unsited.
                if (_rootComponent.Site != null)
                {
                    changeSvc.OnComponentRemoved(component);
                }
            }
        }

        /// <summary>
        /// check if the container containes component with the name speifued
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ContainsName(string name)
        {
            return _components.Contains(name);
        }

        /// <summary>
        /// Releases the components and the designers
        /// </summary>
        public void Dispose()
        {
            // After this the container is unusable. Most members would dereference null.
            _components = null;
            _designers = null;
        }

        /// <summary>
        /// Recursively collects the regions of the field's blocks, then those of its instances and
        /// children. Duplicates are not filtered, and every block must already have regions here.
        /// </summary>
        private IEnumerable<IComponent> getFieldRegions(IField field)
        {
            List<IComponent> retVal = new List<IComponent>();

            IBlocksCollection blocks = field.Blocks;
            for (int i = 0; i < blocks.Count; i++)
            {
                IBlock block = blocks.Item(i);
                IEnumerable<IBlockRegion> items = GetBlockRegions(block);
                foreach (IBlockRegion item in items)
                    retVal.Add((IComponent)item);
            }

            IFieldInstances instances = field.Instances;
            if (instances != null)
            {
                for (int i = 0; i < instances.Count; i++)
                {
                    retVal.AddRange(getFieldRegions(instances.Item(i)));
                }
            }

            IFields children = field.Children;
            if (children != null)
            {
                for (int i = 0; i < children.Count; i++)
                {
                    retVal.AddRange(getFieldRegions(children.Item(i)));
                }
            }

            return retVal;
        }

        /// <summary>
        /// add block region to the container, grouped by its block (block region dont have unique id)
        /// </summary>
        /// <param name="blockRegion"></param>
        private void addBlockRegion(IBlockRegion blockRegion)
        {
            // Regions are grouped under their engine block, because a region has no identity of
            // its own to key by.
            if (!_blockRegions.ContainsKey(blockRegion.EngineBlock))
            {
                _blockRegions.Add(blockRegion.EngineBlock, new List<IBlockRegion>());
            }
            _blockRegions[blockRegion.EngineBlock].Add(blockRegion);
        }
    }
}
