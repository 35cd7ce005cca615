/*
 * HTTP handler that accepts a posted image, runs ISBN recognition on it and writes an XML answer.
 * A static semaphore, sized and opened by Initialize at application start, caps how many requests
 * may be in recognition at once. Requests beyond that cap get a ServiceUnavailable reply at once
 * instead of queuing. Each admitted request saves its first uploaded file or raw body under the
 * data directory and hands the path to UsingFlexiCaptureEngine.ProcessImageFile. It then wraps the
 * raw fields and timings in XML, and failures are mapped through three exception types to specific
 * XML error elements.
 */
using System;
using System.IO;
using System.Security;
using System.Web;
using System.Threading;
using FCEngine;

namespace DataCaptureWebService
{
    public class ProcessPostedImage : IHttpHandler
    {
        /// <summary>
        /// Per-request record of timing, identity, saved file path, final XML and outcome. It lives
        /// only in a local variable, so it keeps no state across requests.
        /// </summary>
        private struct RequestProcessingData
        {
            public DateTime Started;
            public int ProcessId;
            public int ThreadId;
            public string ImageFilePath;
            public string XmlResult;
            public RequestStatus Status;
        }

        private enum RequestStatus
        {
            Ok,
            NoValidISBNFound,
            Empty,
            ServiceUnavailable,
            Error,
        }

        /// <summary>
        /// Data directory of the application domain, read once when the class is first used; saved
        /// images go there.
        /// </summary>
        private static string appDataPath = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
        /// <summary>
        /// Created by Initialize with twice as many slots as the pool has processors, so some
        /// admitted requests may wait inside the pool for a free processor.
        /// </summary>
        private static Semaphore semaphore;

        public void ProcessRequest(HttpContext context)
        {
            RequestProcessingData rpd = new RequestProcessingData(); // for debugging purposes
            rpd.Started = DateTime.Now;
            rpd.ProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;
            rpd.ThreadId = Thread.CurrentThread.ManagedThreadId;
            rpd.ImageFilePath = "";
            rpd.XmlResult = "";
            rpd.Status = RequestStatus.Ok;

            string result = "";
            string details = "";
            try
            {
                if (context.Request.HttpMethod == "POST") // Otherwise, just reject subsequent HEAD requests.
                {
                    try
                    {
                        // Zero timeout: a full semaphore fails immediately and leads to
                        // ServiceUnavailable rather than blocking the worker thread.
                        if (semaphore.WaitOne(0, false))
                        {
                            try
                            {
                                // A timestamp down to the ten-millionth of a second, plus the
                                // process and thread id, keeps concurrent requests from sharing a
                                // file name.
                                string localFileName = rpd.Started.ToString("dd-MM-yyyyTHH.mm.ss.fffffff") + "-" + rpd.ProcessId + "-" + rpd.ThreadId;
                                string localPath = Path.Combine(appDataPath, localFileName);

                                if (context.Request.Files.Count > 0)
                                {
                                    // A file part with an empty file name counts as no upload.
                                    if (context.Request.Files[0].FileName.Length > 0)
                                    {
                                        context.Request.Files[0].SaveAs(localPath);
                                        rpd.ImageFilePath = localPath;
                                    }
                                    else
                                    {
                                        throw new EmptyRequestException("No data posted.");
                                    }
                                }
                                else if (context.Request.TotalBytes > 0)
                                {
                                    // Without a multipart file, the raw body is saved; headers are
                                    // left out because the second argument is false.
                                    context.Request.SaveAs(localPath, false);
                                    rpd.ImageFilePath = localPath;
                                }
                                else
                                {
                                    throw new EmptyRequestException("No data posted.");
                                }

                                ISBNProcessingResult rawData = UsingFlexiCaptureEngine.ProcessImageFile(localPath);
                                // %TRHT% is a placeholder for total handling time. That time is
                                // known only after the catch blocks run, so it is filled in just
                                // before writing.
                                details = "<ProcessingDetails><Barcode>" + SecurityElement.Escape(rawData.Barcode)
                                    + "</Barcode><ISBN_Black>" + SecurityElement.Escape(rawData.ISBN_Black)
                                    + "</ISBN_Black><ISBN_Inverted>" + SecurityElement.Escape(rawData.ISBN_Inverted)
                                    + "</ISBN_Inverted><BarcodeLine>" + SecurityElement.Escape(rawData.BarcodeLine)
                                    + "</BarcodeLine><ProcessingTimeMs>" + (int)rawData.ProcessingTime.TotalMilliseconds
                                    + "</ProcessingTimeMs><TotalRequestHandlingTimeMs>%TRHT%</TotalRequestHandlingTimeMs></ProcessingDetails>";

                                if (rawData.ValidISBN.Length != 0)
                                {
                                    result = "<ISBN><Result>" + SecurityElement.Escape(rawData.ValidISBN) + "</Result>" + details + "</ISBN>";
                                }
                                else
                                {
                                    throw new NoValidISBNFoundException("No valid ISBN found in the image.");
                                }
                            }
                            finally
                            {
                                // The slot is returned whether recognition succeeded or threw, and
                                // before the XML is written.
                                semaphore.Release();
                            }
                        }
                        else
                        {
                            throw new ServiceUnavailableException();
                        }
                    }
                    finally
                    {
                        // Runs for every POST, admitted or not, closing the uploaded file streams
                        // and the request input stream.
                        for (int i = 0; i < context.Request.Files.Count; ++i)
                        {
                            context.Request.Files[i].InputStream.Close();
                        }
                        context.Request.InputStream.Close();
                    }
                }
                else
                {
                    throw new EmptyRequestException("Image files should be POST-ed to this URL.");
                }
            }
            catch(NoValidISBNFoundException e)
            {
                result = "<Error><Message>" + SecurityElement.Escape(e.Message) + "</Message>" + details + "</Error>";
                rpd.Status = RequestStatus.NoValidISBNFound;
            }
            catch (EmptyRequestException e)
            {
                result = "<Error><Message>" + SecurityElement.Escape(e.Message) + "</Message>" + details + "</Error>";
                rpd.Status = RequestStatus.Empty;
            }
            catch (ServiceUnavailableException)
            {
                // Unlike the other errors, this reply carries no Message or details element.
                result = "<ServiceUnavailable>The server cannot process your request right now. You may try again in 15 seconds.</ServiceUnavailable>";
                rpd.Status = RequestStatus.ServiceUnavailable;
            }
            catch (Exception e)
            {
                // Covers any other failure, including COM errors rethrown by ProcessImageFile.
                // details holds the raw fields only if recognition had already returned.
                result = "<Error><Message>" + SecurityElement.Escape(e.Message) + "</Message>" + details + "</Error>";
                rpd.Status = RequestStatus.Error;
            }
            
            int totalTimeMs = (int)(DateTime.Now - rpd.Started).TotalMilliseconds;
            // Example: a reply with details that took 840 ms to handle ends up with
            // <TotalRequestHandlingTimeMs>840</TotalRequestHandlingTimeMs>; replies without
            // details are unchanged.
            rpd.XmlResult = result.Replace("%TRHT%", totalTimeMs.ToString());

            context.Response.ContentType = "text/xml";
            context.Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            context.Response.Write(rpd.XmlResult);
        }

        public bool IsReusable
        {
            // Reuse works because the handler keeps no instance state; everything shared is
            // static.
            get { return true; }
        }

        public static void Initialize()
        {
            // With 4 processors, count is 5 pool processors and availablePlaces is 10 admission
            // slots.
            int count = Environment.ProcessorCount + 1;
            int availablePlaces = count * 2;
            // The semaphore starts at zero and is filled only after the pool is constructed, so
            // requests arriving in between are rejected with ServiceUnavailable.
            semaphore = new Semaphore(0, availablePlaces);
            UsingFlexiCaptureEngine.InitializeProcessorsPool(count);
            semaphore.Release(availablePlaces);
        }
    }

    /// <summary>
    /// Signals a request with no image data or a non-POST method; it maps to RequestStatus.Empty.
    /// </summary>
    class EmptyRequestException : Exception
    {
        public EmptyRequestException(string message)
            : base(message)
        {
        }
    }

    class ServiceUnavailableException : Exception
    {
        public ServiceUnavailableException(){}
    }

    /// <summary>
    /// Signals that recognition found no checksum-valid ISBN. UsingFlexiCaptureEngine also throws
    /// it when no document definition matched.
    /// </summary>
    class NoValidISBNFoundException : Exception
    {
        public NoValidISBNFoundException(string message)
            : base(message)
        {
        }
    }
}
