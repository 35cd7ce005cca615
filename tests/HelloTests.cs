/*
 * Runs the Hello sample's form with nobody at the keyboard: pressGo calls its Go_Click handler and
 * returns the status bar text along with the strings collected around the call. The tests then
 * read the XML files written to FCEExport. Some tests first damage or replace a fresh sample image
 * to cover an unreadable file and a page no definition matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 003_Hello: Go recognizes the three sample invoices and exports them.
    /// </summary>
    public class HelloTests
    {
        private static string pressGo(out List<string> messages)
        {
            // status and shown are set inside the lambda, because out parameters can't be captured
            // there, and are handed out after Ui.Run.
            string status = null;
            List<string> shown = null;
            Ui.Run(() =>
            {
                using (Form form = (Form)Ui.Create("Hello.HelloForm, Hello"))
                {
                    shown = Ui.ClosingMessageBoxes(() => Ui.Call(form, "Go_Click", null, EventArgs.Empty));
                    status = Ui.Get<StatusBar>(form, "Status").Text;
                }
            });
            messages = shown;
            return status;
        }

        private static string value(XDocument export, string field, int instance = 0)
        {
            // Returns the Value attribute of the Field at position instance among those with that
            // Name, anywhere in the document. For example, instance 1 is the second Description.
            // ElementAt throws if there are fewer.
            return export.Descendants("Field").Where(f => (string)f.Attribute("Name") == field).ElementAt(instance).Attribute("Value").Value;
        }

        [Fact]
        public void GoExportsTheValuesPrintedOnEachInvoice()
        {
            string samples = SamplesEnvironment.FreshSamples();
            List<string> messages;

            Assert.Equal("OK", pressGo(out messages));

            Assert.Empty(messages);
            XDocument first = XDocument.Load(Path.Combine(samples, "FCEExport", "Hello_0.xml"));
            Assert.Equal("Invoice_eng", first.Root.Attribute("DocumentDefinition").Value);
            Assert.Equal("INV-10231", value(first, "InvoiceNumber"));
            Assert.Equal("Toner cartridge", value(first, "Description", 1));
            Assert.Equal("412.50", value(first, "Total"));
            Assert.Equal("BRL-7784", value(XDocument.Load(Path.Combine(samples, "FCEExport", "Hello_1.xml")), "InvoiceNumber"));
            Assert.Equal("Harbour Street Catering", value(XDocument.Load(Path.Combine(samples, "FCEExport", "Hello_2.xml")), "Vendor"));
        }

        [Fact]
        public void AnUnreadableImageIsReportedAndTheOthersAreStillExported()
        {
            string samples = SamplesEnvironment.FreshSamples();
            // Overwriting Invoices_2.tif with text makes the second image unreadable. The other
            // two export as Hello_0 and Hello_1, and no Hello_2 is written.
            File.WriteAllText(Path.Combine(samples, "SampleImages", "Invoices_2.tif"), "not an image");
            List<string> messages;

            Assert.Equal("OK", pressGo(out messages));

            Assert.Single(messages);
            Assert.Contains("Invoices_2.tif", messages[0]);
            Assert.Equal("INV-10231", value(XDocument.Load(Path.Combine(samples, "FCEExport", "Hello_0.xml")), "InvoiceNumber"));
            Assert.Equal("HSC-00452", value(XDocument.Load(Path.Combine(samples, "FCEExport", "Hello_1.xml")), "InvoiceNumber"));
            Assert.False(File.Exists(Path.Combine(samples, "FCEExport", "Hello_2.xml")));
        }

        [Fact]
        public void APageThatMatchesNoDefinitionIsNotMatchedAndStillExported()
        {
            string samples = SamplesEnvironment.FreshSamples();
            // A book photo copied over Invoices_3.tif matches no definition. The result is one
            // "Not matched" string, an empty DocumentDefinition attribute and no fields.
            File.Copy(Path.Combine(samples, "SampleImages", "ISBN (photo)", "Book_01.jpg"), Path.Combine(samples, "SampleImages", "Invoices_3.tif"), true);
            List<string> messages;

            Assert.Equal("OK", pressGo(out messages));

            Assert.Equal(new[] { "Not matched" }, messages);
            XDocument third = XDocument.Load(Path.Combine(samples, "FCEExport", "Hello_2.xml"));
            Assert.Equal("", third.Root.Attribute("DocumentDefinition").Value);
            Assert.Empty(third.Descendants("Field"));
        }
    }
}
