/*
 * Downloads a list of files one after another through one shared WebClient, starting each
 * asynchronous download from the completion event of the previous one instead of looping. Main
 * must run first, since it creates the client that Cancel and the event handlers rely on. Before
 * each file the status delegate gets the target file name, and after the last successful download
 * the finished delegate is called. The optional progress callback receives live byte counts and,
 * on completion, a percentage of 100 for success, -1 for cancellation or -2 together with the
 * error message.
 */
namespace TORVETO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Net;

    using DKI_Library;
    using static DKI_Library.TypDKI;

    using LanriRia;

    using global::TORVETO.RESOURCE;

    using IST_Library;

    /// <summary>
    /// Download-Verwaltung. Old School ...
    /// </summary>
    public class TORVETO_Download

    {
        // ---------------------------------------- threading --------------------
        // Delegate, um Status-Rückmeldung darzustellen
        public delegate void Delegate_Download_Status(string Datei);

        /// <summary>
        /// Called with the file name of each download target just before that download starts.
        /// </summary>
        private Delegate_Download_Status delegate_Download_Status;

        // Delegate, wenn Vorgang fertig ist und möchte an den Aufrufer melden
        public delegate void Delegate_Download_Fertig();

        /// <summary>
        /// Called once, when the last item in the list has downloaded without error; a cancellation
        /// or an error ends the chain without calling it.
        /// </summary>
        private Delegate_Download_Fertig delegate_Download_Fertig;

        // --------------------- Private Variablen ------------------------
        private System.Net.WebClient _webClient;

        private List<Download> _listDownload;

        private Download _downloadAktuell;

        /// <summary>
        /// Index of the next item to start; Download_File advances it right after starting a
        /// download, so the completion handler can compare it with the list length.
        /// </summary>
        private int _idxListDownload;

        // --------------------- Public -----------------

        #region "WebDownloaderProgressCallback Decklaration - Callback Delegate Function Declaration"

        /// <summary>
        ///     <para>Delegate "WebDownloaderProgressCallback()" für den Callback-Mechanismus</para>
        /// </summary>
        public delegate void WebDownloaderProgressCallback(long? inTotalFileSize, long inTotalBytesDownloaded, double? inProgressPercentage, string inErrorMsg);

        #endregion

        // Callback that gets called each time the download progress changes,
        // notifying the caller about the download progress
        private WebDownloaderProgressCallback _progresscallback = null;

        public TORVETO_Download(Delegate_Download_Status delegate_Download_Status,
                            Delegate_Download_Fertig delegate_Download_Fertig,
                            WebDownloaderProgressCallback inCallback = null)
        {
            _progresscallback = inCallback;

            this.delegate_Download_Status = delegate_Download_Status;
            this.delegate_Download_Fertig = delegate_Download_Fertig;
        }


        public void Main(List<Download> listDownload)
        {
            // The list is kept by reference and read item by item as downloads complete, so it
            // must not shrink while the chain runs.
            _listDownload = listDownload;

            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
            _webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadProgressCompleted);
            _webClient.CancelAsync();

            _idxListDownload = 0;
            // An empty list throws at the first index access in Download_File, because item 0 is
            // requested unconditionally.
            Download_File(_idxListDownload);
        }

        public void Cancel()
        {
            _webClient.CancelAsync();
        }

        private void Download_File(int idx)
        {
            _downloadAktuell = _listDownload[idx];

            string quelle = _downloadAktuell.Quelle;

            string dateiToDwonload = Path.GetFileName(quelle);
            string dateiClientTemp = Path.GetFileName(_downloadAktuell.Ziel);

            delegate_Download_Status(dateiClientTemp);

            // Quelle must be an absolute URI, otherwise the Uri constructor throws before any
            // download starts.
            Uri uri = new Uri(quelle);
                
            _webClient.DownloadFileAsync(uri, _downloadAktuell.Ziel);
            // Example with three items: Main starts item 0 and the index becomes 1; each
            // successful completion starts the next one and increments again, and after item 2 the
            // index is 3, which equals the count, so the finished delegate fires.
            _idxListDownload++;
        }

        public static bool Download_FileOne(string quelle, string ziel)
        {
            string dateiToDwonload = Path.GetFileName(quelle);

            // Works independently of the list chain: it downloads synchronously and turns any
            // exception into false.
            WebClient webClient = new WebClient();
            try
            {
                webClient.DownloadFile(quelle, ziel);
                return true;
            }
            catch
            {
                return false;
            }
        }


        // Event Procedure - Gets called when Download Progress changes
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (_progresscallback is null)
                return;

            long? TotalFileSize = e.TotalBytesToReceive;
            long TotalBytesDownloaded = e.BytesReceived;
            double? ProgressPercentage = e.ProgressPercentage;
            _progresscallback(TotalFileSize, TotalBytesDownloaded, ProgressPercentage, string.Empty);
        }

        // Event Procedure - Gets called when Download is Complete
        //                 - normal Completion, Error and Cancellation
        //                 -- detection of these through AsyncCompletedEventArgs e
        private void wc_DownloadProgressCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Without a callback, no progress is reported, but the chain still continues.
            if (e.Cancelled)
            {
                _progresscallback?.Invoke(-1L, -1L, -1, string.Empty);
                // Removes the partly written target file; the chain stops here because no further
                // download is started.
                DKS_File.fileDelete(_downloadAktuell.Ziel);
            }
            else if (e.Error != null)
            {
                // On an error the target file is left as it is and no further item is started.
                _progresscallback?.Invoke(-1L, -1L, -2, e.Error.Message);
            }
            else
            {
                _progresscallback?.Invoke(-1L, -1L, 100, string.Empty);
                if (_idxListDownload < _listDownload.Count)
                {
                    Download_File(_idxListDownload);
                }
                else
                    delegate_Download_Fertig();

            }

        }
    }
}
