using System.ComponentModel;
using System.Windows.Forms;
using FCEngine.VisualComponents.Resources;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Context menu for field images with a zoom-in and a zoom-out item. Item texts come from
    /// resources, and the shortcut hints come from the Shortcuts resources.
    /// </summary>
    internal class ZoomContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        // Fields
        //
        private IContainer components = null;
        private ToolStripMenuItem _zoomInToolStripMenuItem;
        private ToolStripMenuItem _zoomOutToolStripMenuItem;

        /// <summary>
        /// Overriden Dispose method.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure base.Dispose still runs if disposing the components
            // throws.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomContextMenuStrip));
            this._zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // _zoomInToolStripMenuItem
            // 
            this._zoomInToolStripMenuItem.Name = "_zoomInToolStripMenuItem";
            resources.ApplyResources(this._zoomInToolStripMenuItem, "_zoomInToolStripMenuItem");
            // 
            // _zoomOutToolStripMenuItem
            // 
            this._zoomOutToolStripMenuItem.Name = "_zoomOutToolStripMenuItem";
            resources.ApplyResources(this._zoomOutToolStripMenuItem, "_zoomOutToolStripMenuItem");
            // 
            // ZoomContextMenuStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._zoomInToolStripMenuItem,
            this._zoomOutToolStripMenuItem});
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ZoomContextMenuStrip()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the items are null before it runs. Running
            // it later also overrides any shortcut hint applied from resources.
            addItemKeyStrings();
        }

        /// <summary>
        /// Initializes a new instance and adds it to the given container.
        /// </summary>
        /// <param name="container"></param>
        [System.Diagnostics.DebuggerNonUserCode]
        public ZoomContextMenuStrip(IContainer container)
            : this()
        {
            // A null container is accepted. The strip is then not added to any container, so it is
            // not disposed with one.
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// Gets the ZoomIn item.
        /// </summary>
        public ToolStripMenuItem FieldImageZoomIn
        {
            get { return this._zoomInToolStripMenuItem; }
        }

        /// <summary>
        /// Gets the ZoomOut item.
        /// </summary>
        public ToolStripMenuItem FieldImageZoomOut
        {
            get { return this._zoomOutToolStripMenuItem; }
        }

        /// <summary>
        /// Sets the context menu strip keys
        /// </summary>
        private void addItemKeyStrings()
        {
            // ShortcutKeyDisplayString only sets the hint text shown beside the item. It binds no
            // key.
            this.FieldImageZoomIn.ShortcutKeyDisplayString = Shortcuts.zoomin_shortcut;
            this.FieldImageZoomOut.ShortcutKeyDisplayString = Shortcuts.zoomout_shortcut;
        }
    }
}
