/*
 * Collects photo addresses from a Flickr page, or from its numbered pages, and downloads each
 * photo into a chosen folder, all on the UI thread. downloadButton_Click validates the input and
 * fills imageList through readImageURL. When all pages are wanted, readOGURL first finds the
 * page's og:url address. Each address then goes to downloadImageURL, which tries the suffixes in
 * arraySizes through downloadImage until one file is saved. The Stop button's Enabled flag doubles
 * as the running flag: setControlEnabled(false) turns it on, and every loop and the progress
 * handler end their work once it is off again. Because the work never leaves the UI thread,
 * Application.DoEvents calls keep the form painting and let a Stop click be handled mid-run.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace FlickrDownloader
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Size suffixes, in the order downloadImageURL tries them. readImageURL rewrites any of
        /// them to "_o" so that one photo seen at two sizes gives one list entry; for example
        /// "123_abc_m.jpg" and "123_abc_q.jpg" both become "123_abc_o.jpg".
        /// </summary>
        private string[] arraySizes = new string[] { "o", "k", "h", "l", "b", "c", "z", "m", "n", "s", "t", "q", "sq" };

        /// <summary>
        /// Photo addresses normalized to the "_o" suffix, without duplicates. downloadButton_Click
        /// clears it before reading and iterates it afterwards; readImageURL only appends.
        /// </summary>
        private List<string> imageList;

        public DownloadForm()
        {
            InitializeComponent();
            this.imageList = new List<string>();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the chosen folder into the text box only when the dialog returns OK; cancelling
        /// keeps the old text.
        /// </summary>
        private void folderButton_Click(object sender, EventArgs e)
        {
            DialogResult result = this.folderBrowserDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }

            this.folderTextBox.Text = this.folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Switches the form between idle (flag true) and running (flag false). Stop always gets
        /// the opposite state, and since the loops poll stopButton.Enabled, calling this with true
        /// is what ends a run. The progress bars and the progress caption are reset in both cases.
        /// </summary>
        private void setControlEnabled(bool flag)
        {
            this.folderButton.Enabled = flag;
            this.closeButton.Enabled = flag;
            this.downloadButton.Enabled = flag;
            this.stopButton.Enabled = !flag;
            this.urlTextBox.Enabled = flag;
            this.folderTextBox.Enabled = flag;
            this.allRadioButton.Enabled = flag;
            this.onlyRadioButton.Enabled = flag;
            this.autoCheckBox.Enabled = flag;

            this.totalProgressBar.Value = 0;
            this.progressBar.Value = 0;
            this.progressGroupBox.Text = "Progress";

            // The work runs on the UI thread, so the form is repainted and pending messages are
            // processed here; otherwise the new enabled states would not show until the run ends.
            this.Update();
            Application.DoEvents();
        }

        /// <summary>
        /// Appending raises richTextBox_TextChanged, which scrolls to the end, and DoEvents then
        /// lets the new line paint while the blocking download loop continues.
        /// </summary>
        private void showLogMsg(string msg)
        {
            this.richTextBox.Text += msg + "\n";
            Application.DoEvents();
        }

        /// <summary>
        /// Only Yes stops; No and Cancel leave the run going. downloadImageURL also calls this with
        /// null arguments, which neither line reads.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do you want to stop?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                setControlEnabled(true);
            }
        }

        /// <summary>
        /// Checks write access by creating a file with a random name in folder, which must already
        /// end in a backslash, writing one byte and deleting it. Returns false, after a message,
        /// only when that create, write or delete throws.
        /// </summary>
        private bool folderTest(string folder)
        {
            try
            {
                String filename = folder + Path.GetRandomFileName();
                // Up to 100 random names are drawn until one does not exist; if all of them exist,
                // no file is written and the folder counts as writable.
                for(int i=0; i<100; i++)
                {
                    if (File.Exists(filename))
                    {
                        filename = folder + Path.GetRandomFileName();
                    }
                    else
                    {
                        break;
                    }
                }

                if (File.Exists(filename) == false)
                {
                    try
                    {
                        // CreateNew throws if the name has appeared in the meantime, so the test
                        // never writes into an existing file.
                        using (FileStream fs = new FileStream(filename, FileMode.CreateNew, FileAccess.Write))
                        {
                            fs.WriteByte(0xFF);
                        }

                        if (File.Exists(filename))
                        {
                            File.Delete(filename);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("You do not have write permission on folder \"" + folder + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            catch
            {
            }

            // Errors outside the write attempt are swallowed by the outer catch and also end here,
            // so they count as writable too.
            return true;
        }

        /// <summary>
        /// Validates the URL and folder, collects photo addresses, then downloads them one by one.
        /// Every exit after setControlEnabled(false), including early returns and exceptions,
        /// passes through the finally block, which restores the idle state.
        /// </summary>
        private void downloadButton_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back to both boxes, so the backslash appended below and
            // the folder used for file names work on the trimmed value.
            this.urlTextBox.Text = this.urlTextBox.Text.Trim();
            this.folderTextBox.Text = this.folderTextBox.Text.Trim();

            if (!this.urlTextBox.Text.StartsWith("https://www.flickr.com/") && !this.urlTextBox.Text.StartsWith("http://www.flickr.com/"))
            {
                MessageBox.Show("Flickr URL should start with \"https://www.flickr.com/\" or \"http://www.flickr.com/\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Rejects the placeholder text the box starts with, in both schemes, and the bare http
            // photos address.
            if(this.urlTextBox.Text == "https://www.flickr.com/photos/..."
                || this.urlTextBox.Text == "http://www.flickr.com/photos/..."
                || this.urlTextBox.Text == "http://www.flickr.com/photos/")
            {
                MessageBox.Show("Please input a Flickr URL. This software supports the following web address type: \n1. By user name or ID: https://www.flickr/photos/...\n2. By set: https://www.flickr/photos/.../set/...\n3. By tags: https://www.flickr/photos/.../tags/...\n4. By favorites: https://www.flickr/photos/.../favorites/", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // File names are later built by plain concatenation, so the folder must end in a
            // backslash. An empty folder stays empty, so that it is asked for below.
            if (this.folderTextBox.Text != "" && !this.folderTextBox.Text.EndsWith("\\"))
            {
                this.folderTextBox.Text += "\\";
            }

            string folder = this.folderTextBox.Text;
            if (folder == "" || Directory.Exists(folder) == false)
            {
                MessageBox.Show("Please input a output folder.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (Directory.Exists(folder) == false)
            {
                MessageBox.Show("The output folder does not exists.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (folderTest(folder) == false)
            {
                return;
            }
            this.richTextBox.Clear();
            setControlEnabled(false);

            showLogMsg("Reading Flickr URL");

            try
            {
                string urlOG = this.urlTextBox.Text;

                if (this.onlyRadioButton.Checked)
                {
                    this.imageList.Clear();
                    if (readImageURL(urlOG) == false)
                    {
                        return;
                    }
                }
                else
                {
                    urlOG = readOGURL(urlOG);
                    // Empty means the page could not be loaded or had no usable og:url tag; the
                    // finally block re-enables the form.
                    if (urlOG == "")
                    {
                        return;
                    }

                    this.imageList.Clear();
                    // Paging ends on Stop, or when a page fails to load or adds no new URL, so a
                    // page of only duplicates also ends it. The loop stops after page 999 at most.
                    for (int page = 1; page < 1000;page++ )
                    {
                        showLogMsg("Reading Flickr URL (page"+page.ToString()+")");
                        if (this.stopButton.Enabled == false)
                        {
                            return;
                        }
                        int size = this.imageList.Count;
                        if (readImageURL(urlOG + "page" + page.ToString() + "/") == false || size == this.imageList.Count)
                        {
                            break;
                        }
                    }
                }
                
                if(this.imageList.Count == 0)
                {
                    MessageBox.Show("Cannot find any photos.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // ii counts photos started, so the caption and total bar show the current photo
                // rather than finished ones: photo 3 of 8 shows "Progress (3/8)" and 3 / 8 * 100 =
                // 37.5, truncated to 37.
                int ii = 0;
                int toatalProgress = 0;
                foreach (string imageUrl in imageList)
                {
                    // A Stop accepted during the previous photo ends the whole run here.
                    if(this.stopButton.Enabled == false)
                    {
                        break;
                    }
                    ii++;
                    try
                    {
                        if(this.imageList.Count > 0)
                        {
                            this.progressGroupBox.Text = "Progress (" + ii.ToString() + "/" + this.imageList.Count.ToString() + ")";
                            toatalProgress = (int)((double)ii / this.imageList.Count * 100);
                            // The bar is set only when the value changes and lies within its
                            // range, since ProgressBar.Value throws outside Minimum..Maximum.
                            if(this.totalProgressBar.Value != toatalProgress && toatalProgress >= this.totalProgressBar.Minimum && toatalProgress <= this.totalProgressBar.Maximum)
                            {
                                this.totalProgressBar.Value = toatalProgress;
                            }
                            Application.DoEvents();
                        }
                    }
                    catch
                    {
                    }
                    // An exception from one photo is swallowed so the remaining photos are still
                    // tried.
                    try
                    {
                        downloadImageURL(folder, imageUrl);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                setControlEnabled(true);
            }
        }

        /// <summary>
        /// Updates the per-file bar from WebClient progress events, which arrive on the UI thread
        /// during the DoEvents loop in downloadImage. Once Stop has been accepted, it cancels the
        /// sending client instead of updating the bar.
        /// </summary>
        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                if(this.stopButton.Enabled == false)
                {
                    if(sender != null && sender is WebClient)
                    {
                        WebClient webClient = (WebClient)sender;
                        webClient.CancelAsync();
                    }
                    return;
                }
            }
            catch
            {
            }
            try
            {
                // Example: 30,000 of 120,000 bytes gives 25.0, truncated to 25. When the size is
                // unknown, TotalBytesToReceive is -1, the percentage is negative, and the range
                // check below drops it.
                long received = (long)e.BytesReceived;
                double bytesIn = double.Parse(received.ToString());
                double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
                double percentage = ((double)bytesIn / (double)totalBytes)*100.0;
                Int32 progress = this.progressBar.Value;
                if(Int32.TryParse( Math.Truncate(percentage).ToString(), out progress))
                {
                    if(progress != this.progressBar.Value && progress >= this.progressBar.Minimum && progress <= this.progressBar.Maximum)
                    {
                        this.progressBar.Value = progress;
                    }
                }
                Application.DoEvents();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Downloads url and returns the content value of the first og:url meta tag, scanning line
        /// by line. Returns an empty string after a message on a download error or parse exception,
        /// and without a message when no line holds a non-empty value.
        /// </summary>
        private string readOGURL(string url)
        {
            string result = "";
            try
            {
                WebClient wclient = new WebClient();
                result = wclient.DownloadString(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open Flickr URL. "+ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            try
            {
                List<string> lines = new List<string>( result.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));
                int idx = 0;
                foreach (string line in lines)
                {
                    string str1 = line;
                    string key = "<meta property=\"og:url\" content=\"";
                    idx = str1.IndexOf(key);
                    if (idx < 0)
                    {
                        continue;
                    }
                    str1 = str1.Substring(idx + key.Length);
                    key = "\"";
                    idx = str1.IndexOf(key);
                    // An index of 0 means an empty content value, which is skipped like a missing
                    // tag.
                    if (idx <= 0)
                    {
                        continue;
                    }
                    str1 = str1.Substring(0, idx);
                    return str1;
                }
            }
            catch
            {
                MessageBox.Show("Cannot read Flickr URL.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return "";
        }

        /// <summary>
        /// Downloads one listing page and appends each .jpg photo address on it to imageList,
        /// normalized to the "_o" suffix. Returns false after a message on a download or parse
        /// error. A page with no photos still returns true, so callers compare imageList.Count to
        /// see whether anything was added.
        /// </summary>
        private bool readImageURL(string url)
        {
            string result = "";
            try
            {
                WebClient wclient = new WebClient();
                result = wclient.DownloadString(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open Flickr URL. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // Inserting a line break before each photo-click marker starts every photo's
                // markup on its own line, so the per-line search below finds each photo even when
                // the page puts them all on one line.
                result = result.Replace("data-track=\"photo-click", "\ndata-track=\"photo-click");
                List<string> lines = new List<string>(result.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));
                int idx = 0;
                foreach (string line in lines)
                {
                    string str1 = line;
                    string key = "data-track=\"photo-click\"";
                    idx = str1.IndexOf(key);
                    if(idx < 0)
                    {
                        continue;
                    }
                    str1 = str1.Substring(idx + key.Length);
                    // The data-defer-src attribute is preferred; the plain src attribute is used
                    // only when that one is absent or starts the remaining text.
                    key = "data-defer-src=\"";
                    idx = str1.IndexOf(key);
                    if(idx <= 0)
                    {
                        key = "\" src=\"";
                        idx = str1.IndexOf(key);
                    }
                    if (idx <= 0)
                    {
                        continue;
                    }
                    str1 = str1.Substring(idx + key.Length);
                    key = "\"";
                    idx = str1.IndexOf(key);
                    if (idx <= 0)
                    {
                        continue;
                    }
                    str1 = str1.Substring(0, idx);
                    // Drops a "?zz=" query so that the .jpg test and the duplicate check see the
                    // bare path.
                    idx = str1.IndexOf("?zz=");
                    if(idx > 0)
                    {
                        str1 = str1.Substring(0, idx);
                    }

                    if (str1 == "")
                    {
                        continue;
                    }
                    if (!str1.EndsWith(".jpg"))
                    {
                        continue;
                    }
                    string imageUrl = str1;
                    // Example: ".../123_abc_m.jpg" becomes ".../123_abc_o.jpg"; an address with
                    // none of these suffixes is kept as it is.
                    for (int i = 0; i < arraySizes.Length; i++)
                    {
                        imageUrl = imageUrl.Replace("_"+ arraySizes[i] + ".jpg", "_o.jpg");
                    }
                    if(imageList.Contains(imageUrl) == false)
                    {
                        imageList.Add(imageUrl);
                    }
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Cannot read Flickr URL.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sends a HEAD request and returns false only when the response comes from a different
        /// host with a file name that differs from the requested one, ignoring case. A response on
        /// the same host, or on another host with the same file name, passes. Exceptions, such as
        /// the WebException GetResponse raises for an error status, go to the caller.
        /// </summary>
        public static bool verifyUrl(string url)
        {
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                return false;            
            Uri uri = new Uri(url);
            WebRequest webRequest = WebRequest.Create(uri);
            webRequest.Method = "HEAD";
            using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
            {
                webResponse.Close();
                if (String.Compare(uri.Host, webResponse.ResponseUri.Host, true) != 0)
                {
                    string requestedFileName = webResponse.ResponseUri.ToString();
                    if (Path.GetFileName(requestedFileName).ToLower() != Path.GetFileName(url).ToLower())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Downloads url into filename and returns true only if a file of at least 10 KiB (10,240
        /// bytes) remains. An exception from verifyUrl is swallowed and the download is still
        /// tried; only an explicit false from it skips this address.
        /// </summary>
        private bool downloadImage(string url, string filename)
        {
            try
            {
                if (verifyUrl(url) == false)
                {
                    return false;
                }
            }
            catch
            {
            }
            try
            {
                WebClient client = new WebClient();
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                Uri uri = new Uri(url);
                // The async download is waited on with a DoEvents loop so the form keeps painting
                // and Stop can end the wait. After Stop the download is cancelled, if the progress
                // handler has not done so, and the file is deleted, as it may hold only a part.
                client.DownloadFileAsync(uri, filename);
                while(client.IsBusy && this.stopButton.Enabled)
                {
                    Application.DoEvents();
                }
                if (this.stopButton.Enabled == false)
                {
                    client.CancelAsync();
                    while (client.IsBusy)
                    {
                        Application.DoEvents();
                    }
                    File.Delete(filename);
                    return false;
                }
                if (File.Exists(filename))
                {
                    FileInfo fi = new FileInfo(filename);
                    // A smaller file, such as a 6,000-byte response, is deleted and counts as a
                    // failure, so downloadImageURL tries the next size.
                    if(fi.Length >= 10*1024)
                    {
                        return true;
                    }
                    else
                    {
                        try
                        {
                            File.Delete(filename);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Saves one photo, whose url carries the "_o" suffix, into folder, trying each size in
        /// arraySizes until downloadImage succeeds. The local name drops that suffix:
        /// ".../123_abc_o.jpg" is saved as folder + "123_abc.jpg", so every size of one photo goes
        /// to the same file.
        /// </summary>
        private void downloadImageURL(string folder,string url)
        {
            string filename = folder + Path.GetFileName(url).Replace("_o.jpg", ".jpg");

            // With auto overwrite off, an existing file brings a prompt. Yes deletes it and
            // continues, and No skips this photo. Cancel asks stopButton_Click's own question and
            // then skips this photo whatever the answer.
            if (this.autoCheckBox.Checked == false && File.Exists(filename))
            {
                DialogResult dr = MessageBox.Show("The file\"" + filename + "\" already exists. Do you want to overwrite it?\n[Yes] to overwrite, [No] to skip, [Cancel] to stop.", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel)
                {
                    stopButton_Click(null, null);
                }

                if (dr != DialogResult.Yes)
                {
                    return;
                }
                
                try
                {
                    File.Delete(filename);
                }
                catch
                {
                }
                // If the delete failed silently, the file is still there, and the photo is skipped
                // rather than downloaded over it.
                if (File.Exists(filename))
                {
                    MessageBox.Show("Cannot overwrite file\"" + filename + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string imageURL = "";

            this.progressBar.Value = 0;
            showLogMsg("Downloading photo ("+ Path.GetFileNameWithoutExtension(filename)+")");
            for (int i = 0; i < arraySizes.Length; i++)
            {
                if(this.stopButton.Enabled == false)
                {
                    break;
                }

                // Example for size "k": ".../123_abc_o.jpg" becomes ".../123_abc.jpg" and then
                // ".../123_abc_k.jpg"; for "o" the original address comes back.
                imageURL = url;
                imageURL = imageURL.Replace("_o.jpg", ".jpg");
                imageURL = imageURL.Replace(".jpg", "_" + arraySizes[i] + ".jpg");

                if (downloadImage(imageURL, filename))
                {
                    showLogMsg("Finished");
                    return;
                }
            }

            // Reached when every size failed or when Stop was accepted during this photo.
            showLogMsg("Failed");
        }

        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            // Set the current caret position to the end
            richTextBox.SelectionStart = richTextBox.Text.Length;
            // Scroll it automatically
            richTextBox.ScrollToCaret();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("www.photo-saver.example");
        }
    }
}
