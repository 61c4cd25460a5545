/*
 * Android renderer for PDFWebView that shows PDFs in a pdf.js viewer page bundled in the app's
 * assets. The first PDF source loads the viewer page. When that page finishes, the client injects
 * a script read from a raw resource and calls RefreshPDF. RefreshPDF downloads the PDF off the
 * main thread to a single cache file, then opens the file's URI in the viewer through JavaScript.
 * Later sources and RefreshEvent go straight to RefreshPDF. Page-started and page-finished
 * notifications are sent through a FormsWebViewClient around each download.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Java.IO;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DRABEZA.Mobile.UI.BrowserView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using IOFile = System.IO.File;
[assembly: ExportRenderer(typeof(PDFWebView), typeof(DRABEZA.Mobile.UI.Impl.Android.BrowserView.PDFWebViewRenderer))]

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    class PDFWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Keeps a managed reference to the client installed on the native WebView.
        /// </summary>
        private WebViewClient wcc;
        /// <summary>
        /// This client is never installed on the WebView. It is only used to send Forms
        /// page-started and page-finished notifications for PDF loads.
        /// </summary>
        private FormsWebViewClient inner;
        /// <summary>
        /// Set once the viewer page has finished loading; until then a new source loads the viewer
        /// page and the PDF is opened after that page finishes, afterwards it only refreshes the PDF.
        /// </summary>
        private bool readerLoaded;
        private string pdffile;

        public PDFWebViewRenderer(Context context) : base(context)
        {
            inner = new FormsWebViewClient(this);
        }

        /// <summary>
        /// This is null until a native control exists, and MyFilesDir and MyFilesDirPath become
        /// null through it.
        /// </summary>
        Context Context { get => Control?.Context; }
        /// <summary>
        /// Re-evaluated on every read by walking the ContextWrapper chain to the first Activity, or
        /// null if none is found.
        /// </summary>
        global::Android.App.Activity Activity => new Func<global::Android.App.Activity>(() =>
        {
            var context = Context;
            while (context is ContextWrapper)
            {
                if (context is global::Android.App.Activity)
                    return (global::Android.App.Activity)context;
                context = ((ContextWrapper)context).BaseContext;
            }
            return null;
        })();

        Java.IO.File MyFilesDir => Context?.FilesDir;
        String MyFilesDirPath => MyFilesDir?.AbsolutePath;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                if (e.OldElement is PDFWebView pdfold)
                {
                    pdfold.SetPDFSource -= Pdfnew_SetPDFSource;
                    pdfold.GoHomeEvent -= Pdfnew_GoHomeEvent;
                    pdfold.RefreshEvent -= Pdfnew_RefreshEvent;
                }
            }

            if (e.NewElement != null)
            {
                if (e.NewElement is PDFWebView pdfnew)
                {
                    pdfnew.SetPDFSource += Pdfnew_SetPDFSource;
                    pdfnew.GoHomeEvent += Pdfnew_GoHomeEvent;
                    pdfnew.RefreshEvent += Pdfnew_RefreshEvent;
                }


                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.DomStorageEnabled = true;
                Control.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                Control.Settings.SetSupportMultipleWindows(false);

                Control.Settings.AllowFileAccessFromFileURLs = true;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                Control.Settings.SetAppCacheEnabled(true);
                Control.Settings.DatabaseEnabled = true;

                // Lets the WebView load file: URLs from the app's files directory, which is where
                // the downloaded PDF is opened from.
                Control.Settings.AllowFileAccess = true;
                Control.Settings.AllowFileAccessFromFileURLs = true;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;

                // Replaces the default Forms client with PDFChromeClient, whose page-finished
                // handler starts the PDF load. From then on, Forms gets page events only through
                // inner.
                Control.SetWebViewClient(this.wcc = new PDFChromeClient(this));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // An element that outlives the renderer must not reach it.
            if (disposing && Element is PDFWebView pdf)
            {
                pdf.SetPDFSource -= Pdfnew_SetPDFSource;
                pdf.GoHomeEvent -= Pdfnew_GoHomeEvent;
                pdf.RefreshEvent -= Pdfnew_RefreshEvent;
            }
            base.Dispose(disposing);
        }

        private void Pdfnew_RefreshEvent()
        {
            if (Element is PDFWebView pdf)
            {
                RefreshPDF();
            }
        }

        private void Pdfnew_GoHomeEvent()
        {
            while (Element.CanGoBack)
            {
                Element.GoBack();
            }
        }

        private void RefreshPDF()
        {
            if (Element is PDFWebView pdf)
            {
                // Only URL sources are handled; any other source leaves the viewer unchanged.
                if (pdf.PDFSource is UrlWebViewSource urlw)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Tells Forms that loading started for the PDF's URL before the download
                        // begins.
                        inner.OnPageStarted(Control, urlw.Url, null);
                    });
                    // The download runs on the pool: called on the main thread, its awaits would come
                    // back to it and the request would block it.
                    Task.Run(() => DownloadPdf(new Uri(urlw.Url))).ContinueWith(task =>
                    {
                        // A failed download is logged as a flattened exception through the native
                        // bridge. The viewer is not asked to open anything, and no page-finished
                        // notification is sent.
                        if (task.IsFaulted)
                        {
                            Inject.Inject.Services.Get<Services.NativeBridge.INativeBridgeFactory>().NativeBridge.LogGenerator
                                .makeAppropriateLog()?.Log(task.Exception.Flatten());
                        }
                        else if (task.IsCompleted && task.Status == TaskStatus.RanToCompletion)
                        {
                            Task.Run(async () =>
                            {
                                await Task.Yield();
                                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                                {
                                    Control.EvaluateJavascript($"PDFViewerApplication.open(\"{task.Result}\")",
                                        new PDFViewerCallback(this)
                                    );
                                });
                            });
                        }
                    });
                }
            }
        }



        /// <summary>
        /// Every download goes to the same fixed file in the app's files directory, so only the
        /// latest PDF is kept. Overlapping refreshes write to the same path. It throws when no
        /// files directory is available, for example before a native control exists.
        /// </summary>
        private async Task<Uri> DownloadPdf(Uri pdfUrl)
        {
            await Task.Yield();
            if (MyFilesDirPath != null)
            {

                string file = Context.GetFileStreamPath($"drabeza-pdf-cache.pdf").AbsolutePath;

                // FileMode.CreateNew below throws if the file already exists, so any earlier copy
                // is deleted first.
                if (IOFile.Exists(file))
                    IOFile.Delete(file);

                using (WebResponse response = WebRequest.Create(pdfUrl).GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (Stream output = IOFile.Open(file, FileMode.CreateNew))
                {
                    var fileUri = new Uri(new Uri("file://"), file);
                    // This is awaited inside the using blocks, so the response and file streams
                    // stay open until the copy finishes, and the continuation resumes on the
                    // thread pool.
                    await stream.CopyToAsync(output).ConfigureAwait(false);

                    return fileUri;
                }
            }
            else
                throw new Exception("Cannot get Android App Files");
        }


        /// <summary>
        /// The source's URL is not read here. RefreshPDF later reads it from the element's
        /// PDFSource.
        /// </summary>
        private void Pdfnew_SetPDFSource(WebViewSource source)
        {
            if (source is UrlWebViewSource webviewsource)
            {
                var srcurl = $"file:///android_asset/pdfjs/web/viewer.html";

                if (!this.readerLoaded)
                    Device.BeginInvokeOnMainThread(() => Element.Source = srcurl);
                else
                    RefreshPDF();
            }
        }

        class PDFChromeClient : WebViewClient
        {
            private bool isset;
            private PDFWebViewRenderer pDFWebViewRenderer;
            private FormsWebViewClient inner;

            public PDFChromeClient(PDFWebViewRenderer pDFWebViewRenderer)
            {
                this.pDFWebViewRenderer = pDFWebViewRenderer;
                this.inner = new FormsWebViewClient(this.pDFWebViewRenderer);
            }

            /// <summary>
            /// The first call marks the viewer as loaded, reads the renderPDF raw resource off the
            /// main thread, then on the main thread runs that script and starts RefreshPDF. Later
            /// calls do nothing until Unset.
            /// </summary>
            public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
            {
                //we are getting multiple calls 
                //i have no clue why...
                if (!isset)
                {
                    isset = true;
                    // This is set before the script is injected, so a SetPDFSource arriving from
                    // now on goes straight to RefreshPDF.
                    pDFWebViewRenderer.readerLoaded = true;
                    Task.Run(async () =>
                    {
                        await Task.Yield();
                        string js = null;
                        using (Stream stream = view.Context.Resources.OpenRawResource(Resource.Raw.renderPDF))
                        using (StreamReader rd = new StreamReader(stream, Encoding.UTF8))
                        {
                            js = rd.ReadToEnd();
                        }

                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (js != null)
                            {
                                view.EvaluateJavascript(js, null);
                            }

                            // i can now request the pdf to be parsed!
                            // it will call OnReceiveValue with the status
                            pDFWebViewRenderer.RefreshPDF();
                        });
                    });
                }
            }



            /// <summary>
            /// Clearing the flag lets the next OnPageFinished run the setup again.
            /// </summary>
            public void Unset()
            {
                isset = false;
            }
        }

        class PDFViewerCallback : Java.Lang.Object, IValueCallback
        {
            PDFWebViewRenderer renderer;
            public PDFViewerCallback(PDFWebViewRenderer renderer)
            {
                this.renderer = renderer;
            }
            /// <summary>
            /// The script's returned value is ignored. Page-finished is reported with the PDF's
            /// URL, or null when the element has no URL source.
            /// </summary>
            public void OnReceiveValue(Java.Lang.Object value)
            {
                //need to call this, so it sets the height 
                renderer.inner.OnPageFinished(renderer.Control, (renderer.Element as PDFWebView)?.PDFSource is UrlWebViewSource uw ? uw.Url : null);
            }
        }
    }
}
