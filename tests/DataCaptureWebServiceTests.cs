/*
 * Tests the image upload web service over HTTP: a fixture starts the server through run.sh on a
 * fixed port and polls the start page until it answers. Each test then posts or fetches and parses
 * the XML reply. Through IClassFixture every test of the class shares that one server, which
 * Dispose stops. The cases cover a book photo with an ISBN, an invoice without one, a photo with
 * most of the ISBN blanked, bytes that are no image, and a plain GET.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts 002 as ./run.sh does (fastcgi-mono-server4 behind nginx) once for the class.
    /// </summary>
    public class WebServer : IDisposable
    {
        /// <summary>
        /// The port is passed to run.sh through the PORT environment variable and also builds Url,
        /// so both always agree.
        /// </summary>
        public const int Port = 18080;
        public readonly string Url = "http://127.0.0.1:" + Port + "/";
        private readonly Process server;

        public WebServer()
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", "run.sh 002");
            start.WorkingDirectory = SamplesEnvironment.Root;
            // EnvironmentVariables only apply when UseShellExecute is false.
            start.UseShellExecute = false;
            start.EnvironmentVariables["PORT"] = Port.ToString();
            server = Process.Start(start);
            // Polls Default.aspx up to 120 times with 500 ms waits, about a minute. Only a
            // WebException counts as not ready yet.
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    new WebClient().DownloadString(Url + "Default.aspx");
                    return;
                }
                catch (WebException)
                {
                    Thread.Sleep(500);
                }
            }
            // If no request succeeds, the constructor throws and every test of the class fails.
            throw new Exception("The web app did not start.");
        }

        public void Dispose()
        {
            // Sends SIGTERM through kill, then waits up to 10 seconds for the bash process to
            // exit.
            Process.Start("kill", "-TERM " + server.Id).WaitForExit();
            server.WaitForExit(10000);
        }
    }

    /// <summary>
    /// 002_DataCaptureWebService: the upload page, and ISBNs read from posted images.
    /// </summary>
    public class DataCaptureWebServiceTests : IClassFixture<WebServer>
    {
        private readonly WebServer web;
        private static readonly string images = Path.Combine(SamplesEnvironment.Root, "stubs/Samples/SampleImages");

        public DataCaptureWebServiceTests(WebServer web)
        {
            this.web = web;
        }

        private XElement post(byte[] data)
        {
            using (HttpClient client = new HttpClient())
            using (MultipartFormDataContent form = new MultipartFormDataContent())
            {
                // Posts the bytes as form field imageFile with file name upload.jpg, whatever they
                // really are, matching the field name the page test expects.
                form.Add(new ByteArrayContent(data), "imageFile", "upload.jpg");
                HttpResponseMessage response = client.PostAsync(web.Url + "ProcessPostedImage.ashx", form).Result;
                // The reply must be text/xml before it is parsed; .Result blocks until the request
                // completes.
                Assert.Equal("text/xml", response.Content.Headers.ContentType.MediaType);
                return XElement.Parse(response.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void ThePageHasTheFormAndAPostedImageAnswersItsISBN()
        {
            string page = new WebClient().DownloadString(web.Url + "Default.aspx");
            Assert.Contains("name=\"imageFile\"", page);
            Assert.Contains("action=\"ProcessPostedImage.ashx\"", page);

            // The answer is an ISBN element whose Result and Barcode match, and whose ISBN_Black
            // text contains the hyphenated form.
            XElement answer = post(File.ReadAllBytes(Path.Combine(images, "ISBN (photo)", "Book_03.jpg")));

            Assert.Equal("ISBN", answer.Name.LocalName);
            Assert.Equal("9780830166138", answer.Element("Result").Value);
            Assert.Equal("9780830166138", answer.Element("ProcessingDetails").Element("Barcode").Value);
            Assert.Contains("978-0-8301-6613-8", answer.Element("ProcessingDetails").Element("ISBN_Black").Value);
        }

        [Fact]
        public void APageWithoutAnISBNIsNotFound()
        {
            XElement answer = post(File.ReadAllBytes(Path.Combine(images, "Invoices_1.tif")));

            // An image without any ISBN gives only a Message.
            Assert.Equal("ISBN not found in the image.", answer.Element("Message").Value);
        }

        [Fact]
        public void AnIncompleteISBNIsNoValidISBNAndKeepsTheRawValues()
        {
            byte[] data;
            using (Bitmap book = new Bitmap(Path.Combine(images, "ISBN (photo)", "Book_03.jpg")))
            using (Graphics g = Graphics.FromImage(book))
            using (MemoryStream jpeg = new MemoryStream())
            {
                // Keeps "ISBN 978-0-83" of the printed line; blanks the band, the barcode and its digits.
                g.FillRectangle(Brushes.White, 0, 0, 800, 150);
                // Rectangles are x, y, width, height in photo pixels. The second covers x 300 to
                // 800 and y 150 to 600, and the third all of y 230 to 600, so only x 0 to 300, y
                // 150 to 230 stays.
                g.FillRectangle(Brushes.White, 300, 150, 500, 450);
                g.FillRectangle(Brushes.White, 0, 230, 800, 370);
                // Saved back as JPEG so the upload is an ordinary photo file.
                book.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
                data = jpeg.ToArray();
            }

            XElement answer = post(data);

            // The partial read gives an Error element that still carries the raw ISBN_Black text
            // and an empty Barcode.
            Assert.Equal("Error", answer.Name.LocalName);
            Assert.Equal("No valid ISBN found in the image.", answer.Element("Message").Value);
            Assert.StartsWith("ISBN 978", answer.Element("ProcessingDetails").Element("ISBN_Black").Value);
            Assert.Equal("", answer.Element("ProcessingDetails").Element("Barcode").Value);
        }

        [Fact]
        public void DataThatIsNoImageAnswersTheEngineMessage()
        {
            XElement answer = post(System.Text.Encoding.ASCII.GetBytes("This is <text>, & no image."));

            // The reply carries the engine's open-failure message, and that text must mention
            // App_Data.
            Assert.StartsWith("Can't open image file ", answer.Element("Message").Value);
            Assert.Contains("App_Data", answer.Element("Message").Value);
        }

        [Fact]
        public void GetAnswersThatImagesShouldBePosted()
        {
            // A GET returns an XML message instead of processing anything.
            XElement answer = XElement.Parse(new WebClient().DownloadString(web.Url + "ProcessPostedImage.ashx"));

            Assert.Equal("Image files should be POST-ed to this URL.", answer.Element("Message").Value);
        }
    }
}
