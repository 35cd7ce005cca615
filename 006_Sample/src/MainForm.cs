/*
 * Measures how many pages per minute a FlexiCapture processor pool gets through with a chosen
 * number of worker threads, and charts the results. A Go click makes sure the pool exists and
 * waits until the requested number of processors can be taken from it. If no result is stored yet,
 * it first runs a one-thread reference measurement, then measures the chosen count. Each run
 * builds a fresh image source that its WorkerThread instances share, and polls them every 500 ms.
 * Results live in performanceResults, one TestItem per thread count, and each change to that array
 * redraws the bar chart. The timer builds per-core usage bars on first use and, outside a
 * measurement, rebuilds a disposed pool and reports its readiness.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FCEngine;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace Sample
{
	/// <summary>
	/// Main application form.
	/// </summary>
	public partial class MainForm : Form
	{
		public MainForm()
		{
			InitializeComponent();

			Application.EnableVisualStyles();
			// Runs after InitializeComponent because it writes to the text boxes and the up-down
			// control created there.
			initDefaults();
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// With ThrowException, unhandled exceptions on the UI thread propagate instead of
			// being routed to the ThreadException event.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
			
			Application.Run(new MainForm());			
		}

		private void goButton_Click(object sender, EventArgs e)
		{
			try
			{
				ProgressBarForm progressBar = new ProgressBarForm(this);
				initProcessorsPool();
				try
				{
					isInsideMeasurment = true;
					toolStripText.Text = "Waiting for background processors to finish initializing...";
					progressBar.ShowMessage(toolStripText.Text);
					int requiredThreadCount = (int)threadsNumericUpDown.Value;
					// Takes and then returns the requested number of processors, so processor
					// start-up time is not counted in the measurement.
					waitProcessors(requiredThreadCount);
					if (requiredThreadCount > 1)
					{
						// The reference run happens only when no result of any thread count exists
						// yet.
						if (performanceResults.Length == 0)
						{
							toolStripText.Text = "Measuring performance for 1 thread (for reference)...";
							progressBar.ShowMessage(toolStripText.Text);
							runMeasurment(1, progressBar);
						}
						toolStripText.Text = "Measuring performance for " + requiredThreadCount + " concurrent threads...";
					}
					else
					{
						toolStripText.Text = "Measuring performance for 1 thread...";
					}
					progressBar.ShowMessage(toolStripText.Text);
					runMeasurment(requiredThreadCount, progressBar);
					
					toolStripText.Text = "Ready";
				}
				finally
				{
					// Clearing the flag lets timer_Tick resume reporting the pool state.
					isInsideMeasurment = false;
					progressBar.EndProgress();				
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);				
			}
		}

		private void runMeasurment(int numberOfThreads, ProgressBarForm progressBar)
		{
			DateTime startTime = DateTime.Now;
			SampleImageSource imageSource = new SampleImageSource(imagesFolderTextBox.Text);
			WorkerThread[] threads = new WorkerThread[numberOfThreads];
			int i;
			// Remembers whether this run creates the chart entry, so a cancelled run removes only
			// an entry it added itself.
			bool newResult = !hasResultForThreadsCount(numberOfThreads);
			try
			{
				for (i=0; i<threads.Length; i++)
				{
					threads[i] = new WorkerThread(i, pool, imageSource);
				}
				if (newResult)
				{
					// A zero bar is added up front, so the column appears on the chart while the
					// run is in progress.
					addPerformanceResult(numberOfThreads, 0);
				}
				bool somethingIsRunning = true;
				while ( somethingIsRunning )
				{
					somethingIsRunning = false;
					for (i=0; i<threads.Length; i++)
					{
						somethingIsRunning |= threads[i].IsRunning();
					}
					progressBar.ShowProgress(imageSource.GetProgress());
					Thread.Sleep(500);
				}
				// GetCount counts only the .jpg files handed out; 30 images in 0.5 minutes gives
				// 60. The elapsed time includes up to one 500 ms sleep after the last thread ends.
				double pagesPerMinute = imageSource.GetCount() / (DateTime.Now - startTime).TotalMinutes;												
				updatePerformanceResult(numberOfThreads, (int)pagesPerMinute);
			}
			catch(OperationCanceledException)
			{
				// Workers are all told to stop before any is joined, so they shut down in
				// parallel.
				foreach (WorkerThread thread in threads)
				{
					thread.Cancel();
				}
				foreach (WorkerThread thread in threads)
				{
					thread.Join();
				}
				if (newResult)
				{
					deletePerformanceResult(numberOfThreads);
				}
				throw;
			}
			// Errors surface only after all threads have ended and the result is stored; the first
			// thread with a non-empty message decides the exception.
			foreach (WorkerThread thread in threads)
			{
				string errorMessage = thread.GetErrorMessage();
				if (errorMessage != "")
				{
					throw new Exception(errorMessage);
				}
			}
		}

		private void restoreDefaultsButton_Click(object sender, EventArgs e)
		{
			initDefaults();
		}

		private void refreshGraphics()
		{
			// A zero-sized Bitmap cannot be created, so drawing is skipped while the picture box
			// has no area.
			if (pictureBox.Width > 0 && pictureBox.Height > 0)
			{
				BarData[] dataBars = new BarData[performanceResults.Length];
				int i;
				for (i=0; i<dataBars.Length; i++)
				{
					dataBars[i].Value = performanceResults[i].Value;
					dataBars[i].Label = performanceResults[i].CoresCount.ToString();
					dataBars[i].Color = Color.Blue;
				}
				Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
				DrawingTools.DrawBarChart(bitmap, new Rectangle(0, 0, pictureBox.Width, pictureBox.Height), 
					Font, dataBars,
					"Number of threads", "Pages per minute", 
					"(" + Environment.ProcessorCount + " CPU cores)");
				pictureBox.Image = bitmap;
			}
		}

		private bool hasResultForThreadsCount(int count)
		{
			if (performanceResults != null)
			{
				foreach(TestItem item in performanceResults)
				{
					if (item.CoresCount == count)
					{
						return true;
					}
				}
			}
			return false;
		}

		private void addPerformanceResult(int threads, int pagesPerMinute)
		{
			TestItem[] newResults = new TestItem[performanceResults.Length + 1];
			performanceResults.CopyTo(newResults, 0);
			newResults[newResults.Length-1] = new TestItem(threads, pagesPerMinute);
			performanceResults = newResults;
			refreshGraphics();
		}

		private void updatePerformanceResult(int threads, int pagesPerMinute)
		{
			for (int i=0; i<performanceResults.Length; i++)
			{
				TestItem item = performanceResults[i];
				if (item.CoresCount == threads)
				{
					performanceResults[i] = new TestItem(threads, pagesPerMinute);					
					refreshGraphics();
					return;
				}
			}
		}

		private void deletePerformanceResult(int threads)
		{
			// Expects exactly one entry with this thread count, since the new array is exactly one
			// shorter.
			TestItem[] newResults = new TestItem[performanceResults.Length-1];
			int j = 0;
			for (int i=0; i<performanceResults.Length; i++)
			{
				TestItem item = performanceResults[i];
				if (item.CoresCount != threads)
				{
					newResults[j++] = item;
				}
			}
			performanceResults = newResults;
			refreshGraphics();
		}

		private void pictureBox_SizeChanged(object sender, EventArgs e)
		{
			refreshGraphics();
		}

		private void initDefaults()
		{
			imagesFolderTextBox.Text = FceConfig.GetSamplesFolder() + @"\SampleImages\ISBN (photo)";
			documentDefinitionPathTextBox.Text = FceConfig.GetSamplesFolder() + @"\SampleMisc\ISBN.fcdot";
			
			numberOfCores = Environment.ProcessorCount;
			// With 4 cores, the pool holds 5 processors, the up-down range is 1 to 5, and its
			// default is 4. The maximum equals the pool count, so waitProcessors never asks for
			// more than the pool was built with.
			optimalNumberOfThreads = numberOfCores + 1;
			// If the path texts changed, TextChanged has already disposed the pool, so this builds
			// a new one with the default definition.
			initProcessorsPool();

			threadsNumericUpDown.Value = numberOfCores;
			threadsNumericUpDown.Minimum = 1;
			threadsNumericUpDown.Maximum = optimalNumberOfThreads;			
			performanceResults = new TestItem[0];
			refreshGraphics();
		}		

		private void initProcessorsPool()
		{
			if( pool == null )
			{
				pool = new SampleProcessorsPool(optimalNumberOfThreads, documentDefinitionPathTextBox.Text);
			}				
		}

		private void waitProcessors(int count)
		{
			// The finally block returns every processor obtained, even if a later GetProcessor
			// call throws.
			FCEngine.IFlexiCaptureProcessor[] processors = new FCEngine.IFlexiCaptureProcessor[count];
			try
			{
				for( int i=0; i<count; i++ )
				{
					processors[i] = pool.GetProcessor();
				}
			}
			finally
			{
				for( int i=0; i<count; i++ )
				{
					if( processors[i] != null )
					{
						pool.ReleaseProcessor( processors[i] );						
					}
				}
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.SelectedPath = imagesFolderTextBox.Text;
			if( DialogResult.OK == folderBrowserDialog.ShowDialog() )
			{
				imagesFolderTextBox.Text = folderBrowserDialog.SelectedPath;
			}			
		}

		private void button2_Click(object sender, EventArgs e)
		{
			openFileDialog.Filter = "FlexiCapture Document Definition files|*.fcdot";			
			if( File.Exists(documentDefinitionPathTextBox.Text) )
			{
				openFileDialog.InitialDirectory = Path.GetDirectoryName(documentDefinitionPathTextBox.Text);
				openFileDialog.FileName = Path.GetFileName(documentDefinitionPathTextBox.Text);
			}
			if( DialogResult.OK == openFileDialog.ShowDialog() )
			{
				documentDefinitionPathTextBox.Text = openFileDialog.FileName;				
				// TextChanged has just disposed the old pool, so this rebuilds it with the chosen
				// definition.
				initProcessorsPool();
			}						
		}

		private void documentDefinitionPathTextBox_TextChanged(object sender, EventArgs e)
		{
			if (pool != null)
			{
				pool.Dispose();
				GC.Collect();
				// Setting the field to null is what makes initProcessorsPool build a new pool on
				// its next call.
				pool = null;
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			try
			{
				if (cpuProgressBars == null)
				{
					// The bars are built once, on the first tick, 17 pixels apart starting at 18.
					cpuProgressBars = new ProgressBar[numberOfCores];
					for (int i=0; i<numberOfCores; i++)
					{
						ProgressBar bar = new ProgressBar();
						bar.Style =  ProgressBarStyle.Continuous;
						bar.Top = i * 17 + 18;
						bar.Left = 27;
						bar.Width = processorsGroupBox.ClientSize.Width - 34;
						bar.Height = 7;
						processorsGroupBox.Controls.Add(bar);
						cpuProgressBars[i] = bar;

						Label label = new Label();
						label.Text = string.Format("#{0}", i+1);
						label.Top = bar.Top - 3;
						label.Left = 7;
						label.AutoSize = true;
						processorsGroupBox.Controls.Add(label);						
					}
					// With 4 cores, the height is 4*17+19 = 87. Top moves up by the growth, so the
					// bottom edge stays in place.
					int groupBoxHeight = numberOfCores * 17 + 19;
					processorsGroupBox.Top = processorsGroupBox.Bottom - groupBoxHeight;
					processorsGroupBox.Height = groupBoxHeight;

					performanceCounters = new PerformanceCounter[numberOfCores];
					for (int i=0; i<numberOfCores; i++)
					{
						performanceCounters[i] = new PerformanceCounter();
						performanceCounters[i].CategoryName = "Processor";
						performanceCounters[i].CounterName = "% Processor Time";
						// Processor counter instances are named "0", "1" and so on, one per core.
						performanceCounters[i].InstanceName = i.ToString();
					}
					
					processorsGroupBox.Visible = true;
				}
				for (int i=0; i<numberOfCores; i++)
				{
					// ProgressBar.Value throws outside 0..100, and counter readings can fall
					// outside that range, so each value is clamped.
					cpuProgressBars[i].Value = Math.Max(0, Math.Min(100, (int)performanceCounters[i].NextValue()));
				}
			}
			catch (Exception)
			{
				// Disabling the timer on any failure also stops the status updates below.
				timer.Enabled = false;
				processorsGroupBox.Visible = false;
			}
			if (!isInsideMeasurment)
			{
				// Rebuilds a pool that a definition path change disposed, so status polling also
				// restarts background processor start-up.
				initProcessorsPool();
				if (pool.IsFullyInitialized())
				{
					toolStripText.Text = "Ready";
				}
				else
				{
					toolStripText.Text = "Starting background processors...";
				}
			}
		}
	}
}
