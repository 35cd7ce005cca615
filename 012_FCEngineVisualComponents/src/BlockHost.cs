using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// The image view's designer host: a DesignComponentContainer of the root panel and the block
    /// regions, their designers, and the services the designers, behaviors and overlay ask for.
    /// </summary>
    internal class BlockHost : IBlockHost
    {
        private readonly ServiceContainer _services = new ServiceContainer();
        private readonly DesignComponentContainer _container;
        private readonly IComponent _rootComponent;
        private bool _loading;

        public BlockHost(IComponent rootComponent)
        {
            _rootComponent = rootComponent;
            _container = new DesignComponentContainer(this);
        }

        /// <summary>
        /// Of these events, only LoadComplete is ever raised by this class.
        /// </summary>
        public event EventHandler LoadComplete;
        public event EventHandler Activated;
        public event EventHandler Deactivated;
        public event DesignerTransactionCloseEventHandler TransactionClosed;
        public event DesignerTransactionCloseEventHandler TransactionClosing;
        public event EventHandler TransactionOpened;
        public event EventHandler TransactionOpening;

        public IContainer Container
        {
            get { return _container; }
        }

        public IComponent RootComponent
        {
            // Taken from the container rather than the constructor argument, unlike
            // RootComponentClassName.
            get { return _container.RootComponent; }
        }

        public string RootComponentClassName
        {
            get { return _rootComponent.GetType().FullName; }
        }

        public bool Loading
        {
            get { return _loading; }
        }

        public bool InTransaction
        {
            // Transactions are not supported, since CreateTransaction throws, so this is always
            // false and the description always null.
            get { return false; }
        }

        public string TransactionDescription
        {
            get { return null; }
        }

        /// <summary>
        /// Loads the root and the regions into the container through the image view's loader.
        /// </summary>
        public void SetBlocks(IEnumerable<IBlockRegion> blocks)
        {
            // Loading reads true from here until EndLoad clears it, so the loader's work runs with
            // the host marked as loading.
            _loading = true;
            ImageViewDesignerLoader loader = new ImageViewDesignerLoader(_rootComponent, blocks);
            loader.BeginLoad(this);
            // The loader is not kept; each SetBlocks call builds and disposes a new one.
            loader.Dispose();
        }

        public void EndLoad(string baseClassName, bool successful, ICollection errorCollection)
        {
            _loading = false;
            if (LoadComplete != null)
            {
                LoadComplete(this, EventArgs.Empty);
            }
        }

        public void Reload()
        {
        }

        public IDesigner GetDesigner(IComponent component)
        {
            // A null component gives null instead of indexing the designer table; a component with
            // no designer also gives null.
            return component == null ? null : _container.Designers[component] as IDesigner;
        }

        public object GetService(Type serviceType)
        {
            // These types are answered before the service container is asked, so services added
            // under them through AddService are never returned.
            if (serviceType == typeof(IDesignerHost) || serviceType == typeof(IBlockHost))
            {
                return this;
            }
            if (serviceType == typeof(IContainer))
            {
                return _container;
            }
            return _services.GetService(serviceType);
        }

        public void AddService(Type serviceType, object serviceInstance)
        {
            _services.AddService(serviceType, serviceInstance);
        }

        public void AddService(Type serviceType, object serviceInstance, bool promote)
        {
            _services.AddService(serviceType, serviceInstance, promote);
        }

        public void AddService(Type serviceType, ServiceCreatorCallback callback)
        {
            _services.AddService(serviceType, callback);
        }

        public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
        {
            _services.AddService(serviceType, callback, promote);
        }

        public void RemoveService(Type serviceType)
        {
            _services.RemoveService(serviceType);
        }

        public void RemoveService(Type serviceType, bool promote)
        {
            _services.RemoveService(serviceType, promote);
        }

        public void Activate()
        {
        }

        public IComponent CreateComponent(Type componentClass)
        {
            // Components enter only through the loader; designers cannot create new ones.
            throw new NotSupportedException();
        }

        public IComponent CreateComponent(Type componentClass, string name)
        {
            throw new NotSupportedException();
        }

        public DesignerTransaction CreateTransaction()
        {
            throw new NotSupportedException();
        }

        public DesignerTransaction CreateTransaction(string description)
        {
            throw new NotSupportedException();
        }

        public void DestroyComponent(IComponent component)
        {
            // Only removes the component from the container; it is not disposed here.
            _container.Remove(component);
        }

        public Type GetType(string typeName)
        {
            // A name without an assembly is looked up only in the calling assembly and mscorlib;
            // an unknown name gives null.
            return Type.GetType(typeName);
        }
    }
}
