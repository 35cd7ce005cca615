using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sample
{
	/// <summary>
	/// A simple C# sample for FlexiCapture Engine .NET.
	/// Opens a FlexiCapture project and displays its batches, documents and recognized fields
	/// in a context-sensitive tree together with the page images.
	/// </summary>
	public class MainFrame : System.Windows.Forms.Form
	{
		// This sample application's main menu.
		private MainMenu mainMenu;
		
		// A view of the current project.
		private ProjectView projectView;
		
		// Main application entry point.
		[System.STAThread]
		static void Main () 
		{
			// Throw any managed exceptions unprocessed to be caught and handled below.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
			
			// Must run before any window is created, or it has no effect.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
			try
			{
				// Initializes the FlexiCapture Engine.
				engineLoader = new EngineLoader();
				engine = engineLoader.Engine;
				
				try
				{
					// Runs the main window.
					Application.Run(new MainFrame());
				}
				finally
				{
					// Frees the FlexiCaptrue Engine.
					engine = null;
					// The frame has closed and released its project here, so engine objects are
					// gone before the engine is deinitialized.
					engineLoader.Dispose();
					engineLoader = null;
				}
				
			}
			catch (System.Exception e)
			{
				// Displays error messages.
				MessageBox.Show(
					e.Message,
					"Error",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Stop
				);
				
				// Exits the application.
				Application.Exit();
			}
		
		} // Main
		
	
		// Initializes the form's designer settings.
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainFrame));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 271);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainFrame";
		}
		
		
		// Initializes the window.
		private MainFrame()
		{
			// Initializes all design devices.
			this.InitializeComponent();
			
			// Create a main menu.
			mainMenu = new MainMenu();
		
			MenuItem fileMenu = new MenuItem("File");
			
			fileMenu.MenuItems.Add(new MenuItem("Open ...", new EventHandler(openProject)));
			
			mainMenu.MenuItems.Add(fileMenu);
			
			this.Menu = mainMenu;
			
			// Creates a view for project.
			projectView = new ProjectView(engine);
			projectView.Dock = DockStyle.Fill;
			Controls.Add(projectView);
			
			try
			{
				// Opens default project.
				projectView.SetProject(openSampleProject());
			}
			catch (System.Exception e)
			{
				// Displays an error message (for example, when opening unlicensed project)
				MessageBox.Show(
					"Couldn't open Sample Project: " + e.Message,
					"Error",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Stop
				);
				
				// A failed sample project still leaves a usable window; only the menu path
				// remains.
				MessageBox.Show(
					"Use 'File|Open...' to open a project allowed by your licence",
					"Open project",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information
				);
			}

			// Locate window in the center of the parent.
			this.StartPosition = FormStartPosition.CenterParent;

			this.Width = 850;
			this.Height = 600;
			this.Text = projectView.Text;
			
		} // MainFrame


		// Handles the 'Open ...' menu item.
		private void openProject(System.Object sender, System.EventArgs e)
		{		
			// Opens a dialog to select a project file to load.
			OpenFileDialog dlg = new OpenFileDialog();
			
			dlg.Multiselect = false;
			dlg.Filter = "FlexiCapture Project|*.fcproj";
			
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					projectView.OpenProject(dlg.FileName);
					this.Text = projectView.Text;
				}
				catch (System.Exception exception)
				{
					// The viewer stays, with the project it showed before.
					MessageBox.Show(
						"Couldn't open " + dlg.FileName + ": " + exception.Message,
						"Error",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Stop
					);
				}
			}
			
		} // openProject
		
		
		// Opens the FlexiCapture Project supplied with the FlexiCapture Engine distribution.
		private static FCEngine.IProject openSampleProject()
		{
			// Gets the path to the folder with samples.
			String samples = FceConfig.GetSamplesFolder();
			
			// Opens a project.
			FCEngine.IProject project = engine.OpenProject(samples + @"\SampleProject\Invoices_eng.fcproj");


			// The first processing of the sample project can take several minutes.

			if (project.Batches.Count < 1)
			{
				// Shows progressbar for the first time -it can take several minutes. 
				InitProgressBar progressBarForm = new InitProgressBar();
				
				try
				{
					try
					{
						// Creates a batch.
						FCEngine.IBatch batch = project.Batches.AddNew("TestBatch");
						
						// Opens the batch.
						batch.Open();
						
						// Progress jumps are fixed steps; the form never reaches 100 because
						// Recognize gives no progress here.
						progressBarForm.ShowProgress(10);
						
						try
						{
							// Adds image files.
							batch.AddImage(samples + @"\SampleImages\Invoices_1.tif");
							batch.AddImage(samples + @"\SampleImages\Invoices_2.tif");
							batch.AddImage(samples + @"\SampleImages\Invoices_3.tif");
							
							progressBarForm.ShowProgress(40);
					
							// Starts recognition.
							batch.Recognize(null, FCEngine.RecognitionModeEnum.REM_Recognition, null);
						}
						finally
						{
							// Closes the batch.
							batch.Close();
						}
					}
					catch (System.Exception)
					{
						// Closes the project on failure.
						project.Close();
						// The project is closed before rethrowing because the caller never
						// receives it to close.
						throw;
					}
				}
				finally
				{
					// Closes the progress bar.
					progressBarForm.Close();
				}
			
			} // if (project.Batches.Count < 1)


			return project;
		} // openSampleProject
		
		// Represents first run initialization progress bar which updates messages queue
		private class InitProgressBar : Form
		{
			private System.Windows.Forms.ProgressBar progressBar;

			public InitProgressBar()
			{
				this.Text = "Performing First Run Initialization. Please wait";
				this.Height = 40;
						
				progressBar = new  System.Windows.Forms.ProgressBar();
				progressBar.Dock = DockStyle.Fill;
				this.Controls.Add(progressBar);
				this.StartPosition = FormStartPosition.CenterScreen;
				FormBorderStyle = FormBorderStyle.FixedToolWindow;
				this.Show();
			}
			
			public void ShowProgress(int progress)
			{
				progressBar.Value = progress;
			}
			
		} // InitProgressBar

		
		// A pointer to the loaded engine library.
		private static EngineLoader engineLoader = null;
		
		// An interface of the engine.
		private static FCEngine.IEngine engine = null;

	} // MainFrame
}
