/*
 * Opens the project viewer frame as its Main does and checks what it shows: the sample project's
 * tree, a document's field values once clicked, and the messages for a missing project or a file
 * that is no project. withFrame loads the engine, stores it in the frame's private static engine
 * field before the frame is made, and runs the test's action on the shown frame on an STA thread.
 * It disposes the loader afterwards. Message boxes are closed and recorded, and a file dialog is
 * answered with the given path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sample;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 009_Sample: the project viewer opens the sample project, makes TestBatch and shows its documents.
    /// </summary>
    public class ProjectViewerTests
    {
        /// <summary>
        /// Loads the engine as Main does, then makes the frame.
        /// </summary>
        private static void withFrame(Action<MainFrame> action, out List<string> messages, string fileToOpen = null)
        {
            List<string> shown = null;
            Ui.Run(() =>
            {
                EngineLoader loader = new EngineLoader();
                // Set before the frame is created, with a null target because the field is static.
                typeof(MainFrame).GetField("engine", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, loader.Engine);
                try
                {
                    shown = Ui.ClosingMessageBoxes(() =>
                    {
                        // Made from its assembly-qualified name; Create also reaches a non-public
                        // constructor.
                        using (MainFrame frame = (MainFrame)Ui.Create("Sample.MainFrame, ProjectViewer"))
                        {
                            frame.Show();
                            action(frame);
                        }
                    }, fileToOpen);
                }
                finally
                {
                    // In finally, after the frame's using block has ended, so the engine is
                    // released even when the action throws.
                    loader.Dispose();
                }
            });
            messages = shown;
        }

        private static IEnumerable<string> texts(TreeNodeCollection nodes)
        {
            // Flattens the tree in pre-order: each node's text comes before the texts of its
            // children.
            foreach (TreeNode node in nodes)
            {
                yield return node.Text;
                foreach (string text in texts(node.Nodes))
                    yield return text;
            }
        }

        [Fact]
        public void TheSampleProjectGetsTestBatchWithTheThreeRecognizedInvoices()
        {
            SamplesEnvironment.FreshSamples();
            List<string> tree = null;
            List<string> definitions = null;
            List<string> messages;

            withFrame(frame =>
            {
                Control projectView = Ui.Get<Control>(frame, "projectView");
                tree = texts(Ui.Get<TreeView>(projectView, "projectTree").Nodes).ToList();
                FCEngine.IBatch batch = Ui.Get<FCEngine.IProject>(projectView, "project").Batches[0];
                // The batch is opened before its documents are counted and read.
                batch.Open();
                definitions = Enumerable.Range(0, batch.Documents.Count).Select(i => batch.Documents[i].DocumentDefinition.Name).ToList();
            }, out messages);

            Assert.Empty(messages);
            Assert.Equal(new[] { "Project", "Batches", "TestBatch" }, tree);
            Assert.Equal(new[] { "Invoice_eng", "Invoice_eng", "Invoice_eng" }, definitions);
        }

        [Fact]
        public void ClickingADocumentShowsItsFieldValues()
        {
            SamplesEnvironment.FreshSamples();
            List<string> fields = null;
            List<string> messages;

            withFrame(frame =>
            {
                Control projectView = Ui.Get<Control>(frame, "projectView");
                TreeView projectTree = Ui.Get<TreeView>(projectView, "projectTree");
                // Project, then Batches, then TestBatch: the batch node is selected before its
                // document is clicked.
                projectTree.SelectedNode = projectTree.Nodes[0].Nodes[0].Nodes[0];
                Control batchView = Ui.Get<Control>(projectView, "batchView");
                // Clicks the batch view's second child control, passing that control as its own
                // sender.
                Ui.Call(batchView.Controls[1], "DoClick", batchView.Controls[1], EventArgs.Empty);
                // The document tree flattened: the title first, then nodes such as "InvoiceNumber
                // : BRL-7784" and index nodes such as "[1]".
                fields = texts(Ui.Get<TreeView>(Ui.Get<Control>(projectView, "documentView"), "treeView").Nodes).ToList();
            }, out messages);

            Assert.Empty(messages);
            Assert.Equal("Invoices_2.tif", fields[0]);
            Assert.Contains("InvoiceNumber : BRL-7784", fields);
            Assert.Contains("Description : Freight London to Leeds", fields);
            Assert.Contains("[1]", fields);
        }

        [Fact]
        public void AMissingSampleProjectIsReportedAndTheViewerStays()
        {
            string samples = SamplesEnvironment.FreshSamples();
            // Without this file, the project the viewer opens at startup fails to load.
            File.Delete(Path.Combine(samples, "SampleProject", "Invoices_eng.fcproj"));
            string title = null;
            List<string> messages;

            withFrame(frame => title = frame.Text, out messages);

            // Two message boxes, the first naming the missing project file.
            Assert.Equal(2, messages.Count);
            Assert.StartsWith("Couldn't open Sample Project: Can't open project ", messages[0]);
            Assert.Contains("Invoices_eng.fcproj", messages[0]);
            // The frame stays up with its default title.
            Assert.Equal("FlexiCapture Project Viewer", title);
        }
    
        [Fact]
        public void FileOpenOfABrokenProjectShowsTheErrorAndTheViewerKeepsItsProject()
        {
            string samples = SamplesEnvironment.FreshSamples();
            string broken = Path.Combine(samples, "Broken.fcproj");
            // A text file that is no project, offered to the file dialog through withFrame's last
            // argument.
            File.WriteAllText(broken, "not a project");
            string title = null;
            List<string> messages;

            withFrame(frame =>
            {
                // openProject shows the file dialog, and the message-box timer answers it with the
                // broken path.
                Ui.Call(frame, "openProject", null, EventArgs.Empty);
                title = frame.Text;
            }, out messages, broken);

            Assert.StartsWith("Couldn't open " + broken + ": Can't open project", messages.Single());
            // The title still names the sample project that was loaded at startup.
            Assert.EndsWith("Invoices_eng.fcproj", title);
        }
    }
}
