using System;
using System.Drawing;
using System.Windows.Forms;
using FCEngine;

namespace Sample
{
	// Represents a method that will handle a Batch selected event.
	public delegate void BatchSelectedEvent (FCEngine.IBatch document);

	// Represents a method that will handle a Document selected event.
	public delegate void DocumentSelectedEvent (FCEngine.IDocument document);

	// Represents a method that will handle a Field selected event.
	public delegate void FieldSelectedEvent (FCEngine.IField field);

	// Represents a method that will handle an Object selected event.
	public delegate void ObjectSelectedEvent (Object obj);
	
	/// <summary>
	/// Views a project.
	/// </summary>
	public class ProjectView : Control
	{
		// Engine that has been created to display this project.
		private IEngine engine = null;

		// Current project.
		private FCEngine.IProject project = null;
		
		// A tree of project's objects.
		private Panel panel;
		private ProjectTree projectTree;
		
		// A splitter that fixes the size of the tree panel.
		private Splitter splitter;
		
		// A view of objects' properties.
		private PropertyGrid propertyGrid;
		
		// A splitter that fixes the size of the property grid.
		private Splitter splitter1;
		
		// A view of the selected Document.
		private DocumentView documentView;
		
		// A splitter that fixes the size of the batch panel.
		private Splitter splitter2;
		
		// A view of the selected Batch.
		private BatchView batchView;
		
		// Window caption.
		private String Caption = "FlexiCapture Project Viewer";
		
		// Initializes the project viewer.
		public ProjectView (FCEngine.IEngine _engine)
		{
			// Sets the window caption.
			this.Text = Caption;
	
			// Creates controls.
			this.panel = new Panel();
		
			// Docking order matters: controls added later dock first, so the panel added last
			// takes the left edge and the rest fill what remains.
			this.panel.Dock = DockStyle.Left;
			this.panel.Width = 300;
			
			this.projectTree = new ProjectTree();
	
			this.projectTree.Dock = DockStyle.Fill;
			
			this.splitter = new Splitter();
			
			this.splitter.Dock = DockStyle.Bottom;
	
			this.propertyGrid = new PropertyGrid();
	
			this.propertyGrid.Height = 300;
			this.propertyGrid.Dock = DockStyle.Bottom;
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
			this.propertyGrid.ToolbarVisible  = false;
			
			this.splitter1 = new Splitter();
			
			this.splitter1.Dock = DockStyle.Left;
			
			this.batchView = new BatchView();
			
			this.batchView.Height = 300;
			this.batchView.Dock = DockStyle.Top;
			
			this.splitter2 = new Splitter();
			
			this.splitter2.Dock = DockStyle.Top;
			
			this.documentView = new DocumentView();
			
			this.documentView.Dock = DockStyle.Fill;
			
			// documentView is added first so its Fill docking is laid out last and takes the space
			// left by the top batch view and the splitters.
			Controls.Add(this.documentView);
			Controls.Add(this.splitter2);
			Controls.Add(this.batchView);
			Controls.Add(this.splitter1);
			
			panel.Controls.Add(this.projectTree);
			panel.Controls.Add(this.splitter);
			panel.Controls.Add(this.propertyGrid);
			
			Controls.Add(this.panel);
			
			// Handles events.
			projectTree.OnBatchSelected += new BatchSelectedEvent(batchView.Select);
			projectTree.OnObjectSelected += new ObjectSelectedEvent(ShowProperties);
			
			batchView.OnDocumentSelected += new DocumentSelectedEvent(documentView.Select);
			batchView.OnDocumentSelected += new DocumentSelectedEvent(ShowProperties);
			
			documentView.OnFieldSelected += new FieldSelectedEvent(ShowProperties);
			
			// Copies the engine reference to access to recognition functionality.
			engine = _engine;
			
		} // ProjectView
		
		
		/// <summary>
		/// Opens a project.
		/// </summary>
		public void OpenProject (String path)
		{
			// Opens a project.
			FCEngine.IProject _project = engine.OpenProject(path);
			
			// Displays the project.
			SetProject(_project);
		
		} // OpenProject


		/// <summary>
		/// Displays a project.
		/// </summary>
		public void SetProject (FCEngine.IProject _project)
		{
			// Reassigning the same project does nothing, so an open project is never closed and
			// then shown again.
			if (project != _project)
			{
				// Closes the previous project.
				if (project != null)
				{
					// The tree and grid are cleared before Close so that no view still holds
					// objects of a closed project.
					projectTree.Select(null);
					propertyGrid.SelectedObject = null;
					
					project.Close();
					Text = Caption;
				}
				
				// Sets new data.
				project = _project;
				
				// Displays the project tree.
				projectTree.Select(project);
				
				if (project != null)
				{
					Text = Caption + " - " + project.Path;
				}
				
				// Displays project properties.
				propertyGrid.SelectedObject = project;
				
			} // if (project != _project)


		} // SetProject
		
		
		// Handles the document selected event.
		private void ShowProperties (FCEngine.IDocument target)
		{
			propertyGrid.SelectedObject = target;
			
		} // ShowProperties


		// Handles the field selected event.
		private void ShowProperties (FCEngine.IField target)
		{
			propertyGrid.SelectedObject = target;
			
		} // ShowProperties


		// Handles the object selected event.
		private void ShowProperties (Object target)
		{
			propertyGrid.SelectedObject = target;
			
		} // ShowProperties


		// Releases resources.
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				// SetProject(null) closes the open project through the same path as switching.
				SetProject(null);
				
				project = null;
				engine = null;
			}
			
			// Release unmanaged resources.
			base.Dispose(disposing);
			
		} // Dispose


	} // ProjectView


	/// <summary>
	/// Displays project objects.
	/// </summary>
	internal class ProjectTree : TreeView
	{
		// Batch selected event.
		public BatchSelectedEvent OnBatchSelected;
		
		// Object selected event.
		public ObjectSelectedEvent OnObjectSelected;

		// Current project.
		private FCEngine.IProject project;

		// Initializes the project tree.
		public ProjectTree()
		{
			// Handles tree events.
			this.AfterSelect += new TreeViewEventHandler(DoAfterSelect);
			
			// Sets tree options.
			this.HideSelection = false;
			this.ShowRootLines = false;
			this.ShowLines = false;
			this.FullRowSelect = true;
		
		} // ProjectTree


		// Displays the project.
		public void Select (FCEngine.IProject _project)
		{
			// Clear the current tree.
			this.Nodes.Clear();
			
			// Clears the selected batch.
			OnBatchSelected(null);
			
			// Remembers a new project.
			project = _project;

			// Constructs new view.		
			if (project != null)
			{
				// Root.
				TreeNode projectNode = this.Nodes.Add("Project");
				projectNode.Tag = project;
			
				// Batches.
				FCEngine.IBatches batches = project.Batches;
			
				TreeNode batchesNode = projectNode.Nodes.Add("Batches");
				batchesNode.Tag = batches;
			
				for (int i = 0; i < batches.Count; ++i)
				{
					// Gets a batch
					FCEngine.IBatch batch = batches[i];
				
					// Displays a batch.
					TreeNode batchNode = batchesNode.Nodes.Add(batch.Title);
					batchNode.Tag = batch;
				
				} // for
			
				// Expands.
				projectNode.ExpandAll();
				
			} // if (project != null)
		
		} // Select
		
		
		// Changes project view on tree item selected.
		private void DoAfterSelect (Object sender, TreeViewEventArgs e)
		{
			if (e.Node.Tag is FCEngine.IBatch)
			{
				// Non-batch nodes (project, batches list) clear the batch view so it never shows a
				// stale batch.
				OnBatchSelected(e.Node.Tag as FCEngine.IBatch);
			}
			else
			{
				OnBatchSelected(null);
			}
			
			OnObjectSelected(e.Node.Tag);
		
		} // DoAfterSelect


	} // ProjectTree
	

	/// <summary>
	/// Displays documents in a batch.
	/// </summary>
	internal class BatchView : Panel
	{
		public DocumentSelectedEvent OnDocumentSelected;
		
		private FCEngine.IBatch batch;
		private FCEngine.IDocument selectedDocument;

		public BatchView()
		{
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.AutoScroll = true;
		}


		// Displays the specified batch.
		public void Select (FCEngine.IBatch _batch)
		{
			// Selecting the same batch is a no-op, so it is not closed and reopened when the same
			// tree node is clicked again.
			if (_batch != batch)
			{
				// Clears selected document.
				selectedDocument = null;
				OnDocumentSelected(null);
				
				// Clears documents.
				this.Controls.Clear();
				
				// Closes old batch.
				if (batch != null)
				{
					// The old batch is closed only after its thumbnails are removed, since they
					// were built from its documents.
					batch.Close();
				}
				
				// Opens a new batch.
				batch = _batch;
				
				if (batch != null)
				{
					// Opens all documents.
					batch.Open();
					FCEngine.IDocuments documents = batch.Documents;
					
					// Copies documents in batch to the panel.
					for (int i = 0; i < documents.Count; ++i)
					{
						// Gets documents
						FCEngine.IDocument document = documents[i];
						
						// Opens a document.
						document.Open(false);
						
						try
						{
							// Displays a document.
							createDocumentView(document);
						}
						finally
						{
							// Closes a document.
							document.Close(false);
						}
						
					} // for (int i = 0; i < documents.Count; ++i)
					
				} // if (batch != null)
				
			} // if (_batch != batch)
		
		} // Select
		
		
		// Creates a view for a document.
		private void createDocumentView (FCEngine.IDocument document)
		{
			// Instantiates new view.
			DocumentThumbnailView view = new DocumentThumbnailView(document);
		
			// Adjusts thumbnail position.
			if (this.Controls.Count > 0)
			{
				// Thumbnails stack vertically with a 4-pixel gap under the last added control.
				view.Top = this.Controls[this.Controls.Count - 1].Bottom + 4;
			}
		
			view.Left = 8;
				
			// Handles click events.
			view.OnDocumentSelected += new DocumentSelectedEvent(DoDocumentSelected);

			// Adds the document view to this batch view.
			this.Controls.Add(view);
		
		} // createDocumentView
		
		
		// Selects a document by clicking on the document view.
		private void DoDocumentSelected (FCEngine.IDocument document)
		{
			if (document != selectedDocument)
			{
				// Changes the text colors of the document views.
				for (int i = 0; i < this.Controls.Count; ++i)
				{
					// Gets a child control.
					Control control = this.Controls[i];
					
					// Checks if the control is related to a document.
					if (control.Tag != null)
					{
						// If it is the newly selected document.
						if ((int)control.Tag == document.ID)
						{
							// Changes its color to the 'selected' color.
							control.ForeColor = System.Drawing.SystemColors.HighlightText; 
						}
						else
						{
							// Changes its color to the default one.
							control.ForeColor = this.ForeColor; 
						}
					}
					
				} // for (int i = 0; i < Controls.Count; ++i)
				
				selectedDocument = document;
				OnDocumentSelected(document);
				
			} // if (document != selectedDocument)
			
		}  // DoDocumentSelected


		// Releases resources.
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				Select(null);
			}
			
			// Release unmanaged resources.
			base.Dispose(disposing);
	
		} // Dispose


	} // BatchView


	/// <summary>
	/// Displays a single thumbnail view, including the whole document and document name.
	/// </summary>
	internal class DocumentThumbnailView : Control
	{
		public DocumentSelectedEvent OnDocumentSelected;
	
		// Creates a thumbnail view for the document.
		public DocumentThumbnailView (FCEngine.IDocument _document)
		{
			this.document = _document;
			this.Tag = document.ID;
			
			int top = 0;
			int left = 0;
			
			// Adds a caption.
			Label caption = new Label();
			
			caption.AutoSize = true;
			caption.Text = document.Title;
			
			Controls.Add(caption);
			
			// Pages are laid out left to right below the caption, each offset 4 pixels, so the
			// control's width is the right edge of the last page.
			top += caption.Bottom;
			
			// Adds page thumbnails.
			FCEngine.IPages pages = this.document.Pages;
			int height = 0;
			
			for (int i = 0; i < pages.Count; ++i)
			{
				// Gets a page.
				FCEngine.IPage page = pages[i];
								
				// Creates an image.
				PictureBox pageBox = new PictureBox();
				pageBox.SizeMode = PictureBoxSizeMode.AutoSize;

				// Gets the read-only image document of the page.
				FCEngine.IImageDocument pageImageDoc = page.ReadOnlyImage;
				
				// Gets access to preview image modification
				FCEngine.IImage imagePreview = pageImageDoc.PreviewImage;
				
				// Gets a preview image.
				FCEngine.IHandle imageHandle = imagePreview.GetPicture(null, 1); // 1 - ModeFast
				
				// Loads pageHandle to the picture box.
				pageBox.Image = System.Drawing.Image.FromHbitmap(imageHandle.Handle);
				
				// Adjusts page position.
				pageBox.Top = top + 4;
				pageBox.Left = left + 4;
				
				// Adds a page to the image.
				Controls.Add(pageBox);
				
				// Adjusts image size;
				if (pageBox.Bottom > height)
				{
					height = pageBox.Bottom;
				}
				
				left = pageBox.Right;
				
			} // for (int i = 0; i < pages.Count; ++i)
				
			this.Height = height;
			this.Width = left;
			
			// Registers click event handler.
			this.Click += new EventHandler(DoClick);
			
			for (int i = 0; i < this.Controls.Count; ++i)
			{
				// Child controls take their own clicks, so each one is wired to DoClick too, and
				// clicking a page also selects the document.
				this.Controls[i].Click += new EventHandler(DoClick);
			}
			
		} // DocumentThumbnailView


		// Selects a document.
		private void DoClick (object sender, System.EventArgs e)
		{
			OnDocumentSelected(document);

		} // DoClick


		private FCEngine.IDocument document;
			
	} // DocumentThumbnailView


	/// <summary>
	/// Displays a document and the result of its recognition.
	/// </summary>
	internal class DocumentView : Control
	{
		public FieldSelectedEvent OnFieldSelected;

		// Creates a view for a document.
		public DocumentView()
		{
			treeView = new TreeView();
			
			treeView.Width = 350;
			treeView.Dock = DockStyle.Left;
			
			splitter = new Splitter();
			
			splitter.Dock = DockStyle.Left;
			
			panel = new Panel();
			
			panel.Dock = DockStyle.Fill;
			panel.AutoScroll = true;
			
			Controls.Add(panel);
			Controls.Add(splitter);
			Controls.Add(treeView);

			// Inserts a picture.
			pictureBox = new PictureBox();
			pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			
			panel.Controls.Add(pictureBox);
			
			// Handles events.
			treeView.AfterSelect += new TreeViewEventHandler(DoAfterSelect);
		
		} // DocumentView


		// Displays the specified document.
		public void Select (FCEngine.IDocument _document)
		{
			// An unchanged document is neither closed nor re-rendered.
			if (document != _document)
			{
				// Clears context.
				OnFieldSelected(null);
				treeView.Nodes.Clear();
				
				if (pageImages != null)
				{
					foreach (System.Drawing.Image pageImage in pageImages)
					{
						// Images made with FromHbitmap hold GDI bitmaps, so the old pages are
						// disposed before new ones are loaded.
						pageImage.Dispose();
					}
					
					pageImages = null;
				}
				
				pictureBox.Image = null;
				
				// Closes an old document.
				if (document != null)
				{
					// The document stays open while it is shown, because field nodes and
					// DoAfterSelect read its blocks and pages later.
					document.Close(false);
				}
				
				// Opens a new document.
				document = _document;
				
				
				// Shows document.
				if (document != null)
				{
					document.Open(false);
					
					// Creates document hierarchy.
					TreeNode documentNode = this.treeView.Nodes.Add(this.document.Title);
					recursiveCreateFields(documentNode, document.Sections);
					
					// Load document images.
					int count = document.Pages.Count;
					if (count > 0)
					{
						this.pageImages = new System.Drawing.Image[count];
						
						for (int i = 0; i < count; i++)
						{
							FCEngine.IImageDocument pageImageDoc = document.Pages[i].ReadOnlyImage;
			 
							//get color Image from document Image with all modifications
							FCEngine.IImage pageImage = pageImageDoc.ColorImage;
			  
	 
							// get pageHandle to Image in the same way as for the Thumbnail
							FCEngine.IHandle pageHandle = 	pageImage.GetPicture(null, 1); // 1 - ModeFast

							// Creates an image.
							this.pageImages[i] = System.Drawing.Image.FromHbitmap(pageHandle.Handle);
						}
						
						// The first page is shown initially; field selection may switch to another
						// page by index.
						pictureBox.Image = pageImages[0];
						
					} // if (count > 0)
					
					treeView.ExpandAll();
					documentNode.EnsureVisible();
					
				} // if (document != null)
				
			} // if (document != _document)

		}  // Select
		
	
		// Recursively creates a node for each field.
		private void recursiveCreateFields(TreeNode parent, FCEngine.IFields fields)
		{
			if (fields != null)
			{
				for (int i = 0; i < fields.Count; i++) 
				{
					// -1 marks a top-level field; createField uses a negative index to label the
					// node by name and value rather than by array position.
					this.createField(parent, fields[i], -1); // -1 is not a child of an array
				}
			}
			
		} // recursiveCreateFields
		
		
		// Creates a node for a field.
		private  void createField(TreeNode parent, FCEngine.IField field, int index) 
		{
			TreeNode node;
			
			// Checks if the field is not a child element of an array.
			if (index < 0)
			{	
				// Gets field values via all operations.
				FCEngine.IFieldValue fieldValue = field.Value;
				
				if (fieldValue != null)
				{
					// Creates a field.
					// Adds the name and the value of the field to the parent node.		
					node = parent.Nodes.Add(field.Name + " : " + fieldValue.AsString);
				}
				else
				{
					// Not all leaves set values. If there is no value, add only the name of the field to the parent node.
					node = parent.Nodes.Add(field.Name);
				}
				    
				node.Tag = field;
				
				FCEngine.IBlocksCollection blocks = field.Blocks;

			}
			else
			{
				// Creates an array element.
				// Inserts the number of the array element as a node caption.
				node = parent.Nodes.Add("[" + index + "]");
			}

		 	// Gets the field instances via all operations.
			FCEngine.IFieldInstances instances =field.Instances;
		
			// No array instances.
			if (instances == null)
			{
			  // Adds child fields to the parent node.
			  this.recursiveCreateFields(node, field.Children);
			
			}
			else
			{
			  for (int i = 0; i < instances.Count; i++) 
			  {
				this.createField(node, instances[i], i);
				
			  } // for
			  
		  } // (instances == null)

		} //createField


		/// Handles the Field selected event.
		private void DoAfterSelect (System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (e.Node.Tag != null)
			{
				if (e.Node.Tag is FCEngine.IField)
				{
					FCEngine.IField field = e.Node.Tag as FCEngine.IField;
				
					FCEngine.IBlocksCollection blocks = field.Blocks;
					
					// Shows the first block.
					if (blocks.Count > 0)
					{
						FCEngine.IBlock block = field.Blocks.Item(0);
						
						// Assumes block.Page.Index is a valid index into pageImages, which holds
						// one image per document page in page order.
						System.Drawing.Image pageImage = this.pageImages[block.Page.Index];
						
						// Changes the page.
						if (this.pictureBox.Image != pageImage)
						{
							this.pictureBox.Image = pageImage;
						}

						// Scrolls to position the block at the upper left corner of the panel.
						FCEngine.IRegion region = block.Region;
						if (region.Count > 0)
						{
							// Setting AutoScrollPosition to the block's top-left corner brings
							// that corner to the panel's upper left; the panel clamps values
							// beyond its range.
							this.panel.AutoScrollPosition = new Point(region[0], region.get_Top(0));
						}
						
					} // if (blocks.Count > 0)
					
					OnFieldSelected((FCEngine.IField)e.Node.Tag);
					
				}
					
			} // if (e.Node.Tag != null)
			else
			{
				// Nodes without a Tag, such as the document root, clear the property grid.
				OnFieldSelected(null);
			}

		} // DoAfterSelect


		// Releases resources.
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				Select(null);
			}
			
			// Release unmanaged resources.
			base.Dispose(disposing);
	
		} // Dispose


		// Current document.
		FCEngine.IDocument document;
			
		// Hierarchy of fields.
		System.Windows.Forms.TreeView treeView;
		
		// A splitter that fixes the treeView size.
		System.Windows.Forms.Splitter splitter;

		// A panel to display pages.
		System.Windows.Forms.Panel panel;
		
		// A image box to display a page image.
		System.Windows.Forms.PictureBox pictureBox;
		
		// Images to display.
		System.Drawing.Image[] pageImages;
	
	} // DocumentView
}
