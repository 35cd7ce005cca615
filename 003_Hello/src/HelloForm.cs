/*
 * Windows Forms front end: pressing Go loads the recognition engine from the configured DLL folder
 * and licenses it with values from VBSamplesConfig. It then recognizes three sample invoice images
 * against one document definition and exports each result to an export folder under the samples
 * folder. Go_Click disables both buttons, runs processImages and reports the outcome in the status
 * bar. Once the engine has been obtained through getLoader, processImages releases it through
 * unloadEngine in its finally block. The constructor works with the DefInstance property and with
 * MyProject.Forms, through Main, to record the default form instance.
 */
using System;
using System.Runtime.InteropServices;
using FCEngine;
using Hello.My;
using Microsoft.VisualBasic;

namespace Hello
{
    internal partial class HelloForm : System.Windows.Forms.Form
    {
        public HelloForm()
        {
            // Claims the shared default instance only if none exists. It does so when the
            // DefInstance getter is constructing the form (m_InitializingDefInstance set), or when
            // this type declares the program entry point, as HelloForm does through Main.
            if (m_vb6FormDefInstance == null)
            {
                if (m_InitializingDefInstance)
                {
                    m_vb6FormDefInstance = this;
                }
                else
                {
                    try
                    {
                        if ((System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == this.GetType()))
                        {
                            m_vb6FormDefInstance = this;
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failure of the entry point check is recorded and then cleared, so the
                        // form is still built but does not become the default instance.
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
            }
            InitializeComponent();
        }
        #region Required dll functions
        private static int GetEngineLoader(ref IEngineLoader engineLoader) { return EngineDll.GetEngineLoader(ref engineLoader); }

        private static int DeinitializeEngine() { return EngineDll.DeinitializeEngine(); }
        #endregion


        [STAThread]
        public static void Main()
        {
            // MyProject.Forms.HelloForm creates the form on first read. Because Main is declared
            // in HelloForm, the constructor also stores that form as DefInstance.
            System.Windows.Forms.Application.Run(MyProject.Forms.HelloForm);
        }



        private void Go_Click(Object eventSender, EventArgs eventArgs)
        {
            // Both buttons stay disabled while processing runs and are re-enabled in the finally
            // block, even after a failure.
            closeButton.Enabled = false;
            goButton.Enabled = false;

            try
            {
                processImages();
                trace("OK");
            }
            catch (Exception exc)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exc);            
                Interaction.MsgBox(exc.Message, MsgBoxStyle.OkOnly);
                trace("Failure");
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
          finally
          {
            goButton.Enabled = true;
            closeButton.Enabled = true;
          }
        }

        private void Close_Click(System.Object sender, System.EventArgs e)
        {
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
        }


        private void processImages()
        {
            trace("Loading FlexiCapture Engine...");

            // getLoader switches the process's current drive and directory to the DLL folder, and
            // they stay that way afterwards.
            IEngineLoader loader = getLoader();

            loader.CustomerProjectId = VBSamplesConfig.GetCustomerProjectId();
            loader.LicensePath = VBSamplesConfig.GetLicensePath();
            loader.LicensePassword = VBSamplesConfig.GetLicensePassword();
            // If GetEngine throws, the try block below is never entered, so unloadEngine does not
            // run for this attempt.
            IEngine engine = loader.GetEngine();

            try //We won't catch exocs here to let them propagate into the handler
            {
                string samplesFolder = VBSamplesConfig.GetSamplesFolder();

                trace("Creating and configuring the FlexiCapture Processor...");

                IFlexiCaptureProcessor Processor = engine.CreateFlexiCaptureProcessor();
                Processor.AddDocumentDefinitionFile(samplesFolder + "\\SampleProject\\Templates\\Invoice_eng.fcdot");

                trace("Adding images to process...");

                Processor.AddImageFile(samplesFolder + "\\SampleImages\\Invoices_1.tif");
                Processor.AddImageFile(samplesFolder + "\\SampleImages\\Invoices_2.tif");
                Processor.AddImageFile(samplesFolder + "\\SampleImages\\Invoices_3.tif");


                trace("Recognizing the images and exporting the results...");

                int counter = 0;
                while (true)
                {
                    // The loop ends only when RecognizeNextDocument returns null and
                    // GetLastProcessingError also returns null. A null document with an error
                    // shows the message and moves on to the next document. A document with no
                    // matched definition is reported as Not matched but is still exported below.
                    IDocument document = Processor.RecognizeNextDocument();
                    if (document == null)
                    {
                        IProcessingError error = Processor.GetLastProcessingError();
                        if (error != null)
                        {
                            Interaction.MsgBox(error.MessageText(), MsgBoxStyle.OkOnly);
                        }
                        else
                        {
                            break;
                        }
                    }
                    else if (document.DocumentDefinition == null)
                    {
                        Interaction.MsgBox("Not matched", MsgBoxStyle.OkOnly);
                    }

                    if (document != null)
                    {
                        // Conversion.Str puts a leading space before non-negative numbers, which
                        // LTrim strips: counter 0 gives the name Hello_0, then Hello_1 and so on.
                        // The checked increment throws OverflowException rather than wrapping past
                        // int.MaxValue.
                        Processor.ExportDocumentEx(document, samplesFolder + "\\FCEExport", "Hello_" + Strings.LTrim(Conversion.Str(counter)), null);
                        counter = checked(counter + 1);
                    }
                }

            }
            finally
            {
                // An exception thrown by unloadEngine here replaces any exception already leaving
                // the try block.
                engine = null;
                loader = null;
                unloadEngine();
            }
        }


        private IEngineLoader getLoader()
        {
            // A path whose second character is a colon starts with a drive letter, so its first
            // two characters, such as C:, select the current drive before ChDir runs.
            if (Strings.Mid(VBSamplesConfig.GetDllFolder(), 2, 1) == ":")
                FileSystem.ChDrive(Strings.Left(VBSamplesConfig.GetDllFolder(), 2));
            FileSystem.ChDir(VBSamplesConfig.GetDllFolder());

            IEngineLoader engineLoader = null;
            int result = GetEngineLoader(ref engineLoader);
            // ThrowExceptionForHR throws for a failure HRESULT and does nothing for success, so a
            // loader is returned only after a successful call.
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(result);
            return engineLoader;
        }

        private void unloadEngine()
        {
            int result = DeinitializeEngine();
            System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(result);
        }

        private void trace(string text)
        {
            // Refresh repaints the status bar at once. processImages runs on the UI thread inside
            // the click handler, so without it the text would not appear until the handler
            // returns.
            Status.Text = text;
            Status.Refresh();
        }
    }
}
