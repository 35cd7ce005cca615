namespace FCEngine.VisualComponents
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    /// <summary>
    /// Internal class used for implementing site.
    /// </summary>
    internal class ComponentSite : ISite, IServiceProvider
    {
        #region Fields
            /// <summary>
            /// Defines the designer host site will work for.
            /// </summary>
            private IDesignerHost _host;
            /// <summary>
            /// Defines component which will be owned by this site.
            /// </summary>
            private IComponent _component;
            /// <summary>
            /// Name of the site.
            /// </summary>
            private string _name;
        #endregion // Fields

        #region Properties
            /// <summary>
            /// Gets the component associated with this site.
            /// </summary>
            public IComponent Component
            {
                get { return _component; }
            }
            /// <summary>
            /// Gets the container.
            /// </summary>
            public IContainer Container
            {
                // The container always comes from the host. The site keeps none of its own.
                get { return _host.Container; }
            }
            /// <summary>
            /// Determines whether the component is being run in design mode.
            /// </summary>
            public bool DesignMode
            {
                // Always true, so any component sited here acts as if it is in design mode.
                get { return true; }
            }
            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    // Stored only on this site, with no check for uniqueness within the container.
                    _name = value;
                }
            }
        #endregion

        #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="ComponentSite"/> class.
            /// </summary>
            /// <param name="host">The host where to site this component.</param>
            /// <param name="component">The component to site.</param>
            public ComponentSite(IDesignerHost host, IComponent component)
            {
                // These checks ensure the host and component are never null in the other members.
                if (host == null)
                    throw new ArgumentNullException("host");
                if (component == null)
                    throw new ArgumentNullException("component");

                _host = host;
                _component = component;
            }
        #endregion

        #region Method
            /// <summary>
            /// Gets the specified service.
            /// </summary>
            /// <param name="serviceType">Type of service to retrieve from this site.</param>
            /// <returns>The requested service instance, or <c>null</c> if the service is unavailable.</returns>
            public object GetService(Type serviceType)
            {
                 // Every service request goes to the host, and the site adds no services of its
                 // own.
                 return _host.GetService(serviceType);
            }
        #endregion
    }
}
