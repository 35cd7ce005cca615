using System;
using FCEngine;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Sample
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// One chart bar. CoresCount holds the thread count of the run, and Value holds its pages
		/// per minute, which is 0 while the run is going.
		/// </summary>
		public struct TestItem
		{
			public int Value;
			public int CoresCount;

			public TestItem(int coresCount, int value)
			{
				CoresCount = coresCount;
				Value = value;
			}
		}

        /// <summary>
        /// Represents the thread pool where each of the threads has its own instance of FlexiCapture Engine
        /// </summary>
        private SampleProcessorsPool pool = null;

		private int optimalNumberOfThreads;
		private int numberOfCores;
		private TestItem[] performanceResults;
		private ProgressBar[] cpuProgressBars;
		private PerformanceCounter[] performanceCounters;
		private bool isInsideMeasurment;
		private class SampleProcessorsPool: FlexiCaptureProcessorsPool
		{
			private string documentDefinitionPath;
			// Set at the end of the constructor: the base constructor starts loading before the path is set.
			private readonly ManualResetEvent constructed = new ManualResetEvent(false);
			
			public SampleProcessorsPool(int count, string _documentDefinitionPath)
				:base(count, FceConfig.GetCustomerProjectId(), "", 60000)
			{
				// Processors are recycled once their usage count exceeds 100.
				AutoRecycleWhenUsageCountExceeds(100);				
				FailFast = false;
				documentDefinitionPath = _documentDefinitionPath;
				constructed.Set();
			}

			/// <summary>
			/// This method is called whenever the pool has to create a new processor
			/// </summary>
			protected override void DoConfigureProcessor(IFlexiCaptureProcessor processor, IEngine engine)
			{
				constructed.WaitOne();
				processor.AddDocumentDefinitionFile(documentDefinitionPath);
				processor.SetAssemblingMode(AssemblingModeEnum.AM_FlexiLayouts);

				IImageLoadingParams loadingParams = engine.CreateImageLoadingParams();
				loadingParams.CorrectSkewByBlackSquares = false;
				loadingParams.CorrectSkewByText = true;
				loadingParams.CorrectSkewByBlackSeparators = true;
				loadingParams.DiscardImageColor = false;
				loadingParams.AutocorrectResolution = false;
				
				loadingParams.OverwriteResolution = true;
				loadingParams.XResolutionToOverwrite = 585;
				loadingParams.YResolutionToOverwrite = 585;
				
				processor.SetImageLoadingParams(loadingParams);								
			}
		}

		/// <summary>
		/// This class is used to provide the image source to FlexiCapture Engine. Each of the worker
		/// threads has local access to whole image source through instance of this class.
		/// </summary>
		private class SampleImageSource: IImageSource
		{
			/// <summary>
			/// The file list is fixed when the run starts, so files added later are not seen. An
			/// empty folder makes every worker stop at once with a count of 0.
			/// </summary>
			public SampleImageSource(string directoryPath)
			{
				string[] paths = Directory.GetFiles(directoryPath);
				filePaths = new string[paths.Length];
				paths.CopyTo(filePaths, 0);
			}
	
			public string GetName()
			{
				return "Multithreaded Image Source";
			}

			public IImage GetNextImage()
			{
				return null;
			}

			public IFileAdapter GetNextImageFile()
			{
				// One source is shared by all workers, so the lock makes each file go to exactly
				// one processor. Non-JPEG files are skipped, compared case-insensitively, and are
				// not counted.
				lock(this)
				{
					while(nextIndex < filePaths.Length)
					{
						string filePath = filePaths[nextIndex++];
						
						if( 0 != string.Compare( Path.GetExtension(filePath), ".jpg", true ) )
							continue;

						count++;
						return new FileAdapter(filePath);
					}
				}
				return null;
			}

			public int GetCount()
			{
				return count;
			}

			/// <summary>
			/// Read without the lock from the UI thread, and counts skipped files too. For example,
			/// 30 of 120 files gives 25. An empty folder reports 100 instead of dividing by zero.
			/// </summary>
			public int GetProgress()
			{
				if (nextIndex < filePaths.Length)
				{
					return nextIndex * 100 / filePaths.Length;
				}
				return 100;
			}

			private class FileAdapter: IFileAdapter
			{
				public FileAdapter(string _filePath)
				{
					filePath = _filePath;
				}

				private string filePath;

				public string GetFileReference()
				{
					return filePath;
				}

				public IReadStream GetFileStream()
				{
					return new FileReadStream(filePath);
				}
				public FileMarshallingTypeEnum GetMarshallingType()
				{
					return FileMarshallingTypeEnum.FMT_InMemory;
				}
			}

			/// <summary>
			/// Hands the bytes of an image file to the engine, as FMT_InMemory asks.
			/// </summary>
			private class FileReadStream: IReadStream
			{
				public FileReadStream(string _filePath)
				{
					stream = File.OpenRead(_filePath);
				}

				private FileStream stream;

				public int Read(out byte[] data, int count)
				{
					data = new byte[count];
					int read = stream.Read(data, 0, count);
					Array.Resize(ref data, read);
					return read;
				}

				public void Close()
				{
					stream.Close();
				}
			}

			private string[] filePaths;
			private int nextIndex;
			private int count;
		}
		
		/// <summary>
		/// This class implements the actual processing thread. It tries to recognize documents
		/// using instance of FlexiCapture processor.
		/// </summary>
		private class WorkerThread
		{			
			public WorkerThread(int _threadId, FlexiCaptureProcessorsPool _pool, IImageSource _imageSource)
			{
				threadId = _threadId;
				pool = _pool;
				imageSource = _imageSource;
				thread = new Thread(doWork);
				thread.Priority = ThreadPriority.BelowNormal;
				// The thread starts in the constructor, so creating a WorkerThread begins
				// processing.
				thread.Start();
			}

			/// <summary>
			/// Reads the diagnostics messages logged by the thread from the last call to this method.
			/// </summary>
			/// <returns>The diagnostics logs produced by the thread</returns>
			public string[] ReadNewLogEntries()
			{
				string[] result;
				lock(localLog)
				{
					if (localLog.Count > 0)
					{
						result = new string[localLog.Count];
						for (int i=0; i<localLog.Count; i++)
						{
							result[i] = (string)localLog[i];
						}
						localLog.Clear();
					}
					else
					{
						result = null;
					}
				}
				return result;
			}

			public bool IsRunning()
			{				
				return thread.IsAlive;
			}

			public string GetErrorMessage()
			{
				return errorMessage;
			}

			public void Cancel()
			{
				cancelled = true;
			}

			public void Join()
			{
				thread.Join();
			}
			
			[MTAThread]
			private void doWork()
			{
				try
				{
					trace("Thread " + threadId + " started");					
					IFlexiCaptureProcessor processor = pool.GetProcessor();
					try
					{
						processor.SetCustomImageSource(imageSource);
						// Cancellation is checked only between documents, so the current
						// recognition finishes first.
						while(!cancelled)
						{							
							IDocument doc = processor.RecognizeNextDocument();
							if (doc != null)
							{
								string documentName = Path.GetFileName(doc.Pages[0].OriginalImagePath);
								if (doc.DocumentDefinition != null)
								{
									trace("Thread " + threadId + ": " + documentName);
								}
								else
								{
									trace("Thread " + threadId + ": " + documentName + " NOT MATCHED");
								}
							}
							else
							{
								IProcessingError error = processor.GetLastProcessingError();
								// A null document with no error means the source is exhausted. An
								// error ends this worker.
								if (error == null)
								{
									break;
								}
								throw new Exception(error.MessageText());
							}
						}						
					}
					finally
					{
						pool.ReleaseProcessor( processor );
					}
					if (!cancelled)
					{
						trace("Thread " + threadId + " finished");
					}
					else
					{
						trace("Thread " + threadId + " has been cancelled");
					}
				}
				catch (Exception exc)
				{
					trace("Thread " + threadId + " ERROR: " + exc.Message);
                    // An empty message means success, and runMeasurment compares against "".
                    errorMessage = exc.Message;
				}
			}

			private void trace(string msg)
			{
				lock(localLog)
				{
					localLog.Add(msg);
				}
				Application.DoEvents();
			}

			private Thread thread;
			private FlexiCaptureProcessorsPool pool;
			private IImageSource imageSource;
			private int threadId;
			private bool cancelled = false;
            private string errorMessage = "";
			private ArrayList localLog = new ArrayList();
		}
	}
}
