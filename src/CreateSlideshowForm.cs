/*
 * Runs a three-page wizard that turns chosen photo files into a Flash image-rotator slideshow. The
 * slideshow is previewed in an embedded Flash control, then published either as a web page folder
 * or as a per-user screensaver. Page one keeps _TrackList and lstPhotos in step as photos are
 * added, removed, retitled and reordered. Next and Previous move _Step and call SetStep, which
 * does the page's work, before ShowStep swaps the visible panel. Entering page two writes
 * playlist.xml with full paths into the application folder and loads the preview, and each setting
 * change reloads it. Publishing either copies files and writes the playlist and HTML page, or
 * writes settings.xml, copies the screensaver files and sets desktop registry values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace FlickrDownloader
{
    public class CreateSlideshowForm : Form
    {
        Label label1;
        Label lblDescription;
        Label lblSubDescription;
        Label label4;
        Label label5;
        Label label6;
        /// <summary>
        /// panel1, panel2 and panel3 are the photo, settings and publish pages; they are stacked in
        /// one place and shown one at a time.
        /// </summary>
        Panel panel1;
        PictureBox picPreview;
        GroupBox groupBox1;
        Button btnRemove;
        Button btnAdd;
        ListBox lstPhotos;
        TextBox txtPhotoTitle;
        Label label7;
        Button btnCancel;
        Button btnNext;
        Button btnPrevious;
        PictureBox pictureBox2;
        Panel panel2;
        GroupBox groupBox2;
        Label label10;
        Label label9;
        Label label8;
        Label label3;
        NumericUpDown updwnWidth;
        Label label2;
        NumericUpDown updwnHeight;
        ComboBox cmbShownavigation;
        ComboBox cmbBackcolor;
        ComboBox cmbTrasition;
        ComboBox cmbOverstretch;
        Label label11;
        NumericUpDown updwnRotatetime;
        Label label12;
        Button btnBrowseAudioFile;
        TextBox txtAudioFile;
        CheckBox chkAudio;
        Panel panel3;
        Button btnCreateFlashSlideshow;
        Label lblPublish;
        ProgressBar progressBar1;
        OpenFileDialog openFileDialog1;
        /// <summary>
        /// Embedded Flash player used only for the page-two preview.
        /// </summary>
        private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash1;
        RadioButton optWebsite;
        private Button btnBrowseDestFolder;
        private TextBox txtDestFolder;
        RadioButton optScreensaver;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button btnShowPreview;
        private ToolTip toolTip1;
        private PictureBox pictureBox1;
        private Label lblSuggest2;
        private Label lblSuggest1;
        private Label lblSuggest3;
        private Label lblMoveUp;
        private Label lblMoveDown;
        private Button btnOpenDestFolder;
        private Label lblEmbedCode;
        private TextBox txtEmbedCode;

        /// <summary>
        /// _TrackList and lstPhotos are kept parallel: index i in both is the same photo, and every
        /// add, remove and move changes both at the same index.
        /// </summary>
        List<Track> _TrackList = new List<Track>();
        /// <summary>
        /// Mirrors the list box selection and is the index used by remove, retitle and move; -1
        /// means nothing is selected.
        /// </summary>
        int _SelectedIndex = -1;

        string _initFolder = Application.StartupPath;

        /// <summary>
        /// Define the start folder where the OpenFileDialog opens
        /// </summary>
        public string initFolder
        {
            get { return _initFolder; }
            set { _initFolder = value; }
        }

        /// <summary>
        /// Current wizard page, 1 to 3; changed only by the Next and Previous handlers.
        /// </summary>
        int _Step = 1;

        private System.ComponentModel.IContainer components = null;

        public CreateSlideshowForm()
        {
            InitializeComponent();

            // The default output folder is built from _initFolder before any caller can set
            // initFolder, so it always lies under the application folder, e.g. C:\App\Output.
            txtDestFolder.Text = Path.Combine(_initFolder, "Output");

            // Selecting combo items here raises their SelectedIndexChanged handlers, which call
            // SetSlideshow; with no photos yet that returns at once. The indexes pick from the
            // designer's item lists: backcolor 1 is "black", shownavigation 1 is "false",
            // transition 8 is "random" and overstretch 1 is "false".
            cmbBackcolor.SelectedIndex = 1;
            cmbShownavigation.SelectedIndex = 1;
            cmbTrasition.SelectedIndex = 8;
            cmbOverstretch.SelectedIndex = 1;

            // Next stays off until btnAdd_Click adds a first photo.
            btnNext.Enabled = false;
        }

        /// <summary>
        /// On the last page the button reads "Finish" and closes the form. Otherwise the page's
        /// work in SetStep runs before ShowStep changes the panels, so step three's embed code is
        /// built from the settings chosen on page two.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (btnNext.Text == "Finish")
                Close();
            else
            {
                _Step++;
                SetStep(_Step);
                ShowStep(_Step);
            }
        }

        /// <summary>
        /// ShowStep disables Previous on page one, so _Step does not drop below 1. Stepping back
        /// re-runs the target page's SetStep work, e.g. going from 3 to 2 rewrites the playlist and
        /// reloads the preview.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            _Step--;
            SetStep(_Step);
            ShowStep(_Step);
        }

        /// <summary>
        /// Show the step
        /// </summary>
        private void ShowStep(int index)
        {
            // Only indexes 1, 2 and 3 are handled; any other value leaves the form as it was.
            switch (index)
            {
                case 1:
                    lblDescription.Text = "Choose the photos";
                    lblSubDescription.Text = "Add photos which you'd like to see in your slideshow";
                    panel1.Visible = true;
                    panel2.Visible = false;
                    panel3.Visible = false;
                    btnPrevious.Enabled = false;
                    btnNext.Text = "Next >";
                    btnNext.Enabled = true;
                    break;

                case 2:
                    lblDescription.Text = "Customize your slideshow";
                    lblSubDescription.Text = "Select styles, transition effects and rotate time";
                    panel1.Visible = false;
                    panel2.Visible = true;
                    panel3.Visible = false;
                    btnPrevious.Enabled = true;
                    btnNext.Text = "Next >";
                    btnNext.Enabled = true;

                    // The publish result widgets are hidden on each entry to page two, so
                    // returning to page three after a publish shows them fresh.
                    btnShowPreview.Visible = false;
                    this.lblPublish.Visible = false;
                    this.progressBar1.Visible = false;
                    break;

                case 3:
                    lblDescription.Text = "Publish the slideshow";
                    lblSubDescription.Text = "For your personal website, blog or set the slideshow as screensaver";
                    panel1.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = true;
                    btnPrevious.Enabled = true;
                    btnNext.Text = "Finish";
                    btnNext.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Set the step
        /// </summary>
        private void SetStep(int index)
        {
            this.Cursor = Cursors.AppStarting;
            switch (index)
            {
                case 1:
                    StopSlideshow();
                    break;

                case 2:
                    // The preview playlist gets full paths so the Flash control reads each photo
                    // where it is. It is written to the application folder because SetSlideshow
                    // looks for playlist.xml there.
                    WritePlaylist(Application.StartupPath, true);
                    SetSlideshow(Application.StartupPath);
                    PlaySlideshow();
                    break;

                case 3:
                    // The embed code is rebuilt on each arrival at page three, so it reflects the
                    // page-two settings last chosen.
                    txtEmbedCode.Text = EmbedCode();
                    StopSlideshow();
                    break;
            }
            this.Cursor = Cursors.Default;
        }

        private void lstPhotos_SelectedIndexChanged(object sender, EventArgs e)
        {
            _SelectedIndex = lstPhotos.SelectedIndex;

            if (_SelectedIndex != -1)
            {
                // Setting txtPhotoTitle.Text raises txtPhotoTitle_TextChanged, which writes the
                // same title back to this track.
                Track track = _TrackList[_SelectedIndex];
                txtPhotoTitle.Text = track.title;
                picPreview.ImageLocation = track.location;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // openFileDialog1 is shared with btnBrowseAudioFile_Click, so every property is set
            // again before each use.
            openFileDialog1.InitialDirectory = _initFolder;
            openFileDialog1.Filter = "Photos (*.gif;*.jpg;*.jpeg;*.png)|*.gif;*.jpg;*.jpeg;*.png";
            openFileDialog1.FileName = "";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Multiselect = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string aTitle = "";
                // Each file becomes one track titled by its name without extension, e.g.
                // C:\Pics\beach.jpg gives "beach". The title is appended to lstPhotos at the same
                // position, so both lists keep matching indexes; adding the same file twice gives
                // two tracks.
                foreach (string s in openFileDialog1.FileNames)
                {
                    aTitle = Path.GetFileNameWithoutExtension(s);
                    _TrackList.Add(new Track(aTitle, "Flickr Downloader", s, "http://slideshow-maker.example"));
                    lstPhotos.Items.Add(aTitle);

                    // Count is at least one here, so this turns Next on after the first added
                    // photo.
                    if (lstPhotos.Items.Count > 0)
                        btnNext.Enabled = true;
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstPhotos.Items.Count > 0)
            {
                if (_SelectedIndex != -1)
                {
                    // The title box is cleared while _SelectedIndex still points at the photo
                    // being removed. Its TextChanged handler therefore writes the empty title to
                    // that track, which is then deleted.
                    txtPhotoTitle.Text = "";
                    picPreview.ImageLocation = "";
                    // The track and its list entry are removed at the same index to keep the two
                    // lists parallel.
                    _TrackList.RemoveAt(_SelectedIndex);

                    lstPhotos.Items.RemoveAt(_SelectedIndex);

                    // Removing the last photo turns Next off again.
                    if (lstPhotos.Items.Count == 0)
                        btnNext.Enabled = false;
                }
            }
        }

        private void txtPhotoTitle_TextChanged(object sender, EventArgs e)
        {
            if (lstPhotos.Items.Count > 0)
            {
                if (_SelectedIndex != -1)
                {
                    // The element is read, changed and stored back. If Track is a value type, the
                    // indexer returns a copy, and without the store the title change would be
                    // lost.
                    Track track = _TrackList[_SelectedIndex];
                    track.title = txtPhotoTitle.Text;
                    _TrackList[_SelectedIndex] = track;
                }
            }
        }

        /// <summary>
        /// Swaps the selected photo with the one above it in both _TrackList and lstPhotos; nothing
        /// moves when the first item is selected.
        /// </summary>
        private void lblMoveUp_Click(object sender, EventArgs e)
        {
            if (lstPhotos.Items.Count > 0)
            {
                if (_SelectedIndex != -1)
                {
                    if (_SelectedIndex > 0)
                    {
                        Track track = _TrackList[_SelectedIndex - 1];
                        _TrackList[_SelectedIndex - 1] = _TrackList[_SelectedIndex];
                        _TrackList[_SelectedIndex] = track;

                        // save the selected item
                        object item = lstPhotos.Items[_SelectedIndex - 1];

                        // move the selected item up
                        lstPhotos.Items[_SelectedIndex - 1] = lstPhotos.Items[_SelectedIndex];

                        // move the other item down
                        lstPhotos.Items[_SelectedIndex] = item;

                        // Setting SelectedIndex raises lstPhotos_SelectedIndexChanged, which moves
                        // _SelectedIndex to the new position and refreshes the title and preview.
                        lstPhotos.SelectedIndex = _SelectedIndex - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors lblMoveUp_Click downward. The guard against the last index keeps index + 1
        /// inside both lists, e.g. Count 4 allows moves only from indexes 0 to 2.
        /// </summary>
        private void lblMoveDown_Click(object sender, EventArgs e)
        {
            if (lstPhotos.Items.Count > 0)
            {
                if (_SelectedIndex != -1)
                {
                    if (_SelectedIndex < _TrackList.Count - 1)
                    {
                        Track track = _TrackList[_SelectedIndex + 1];
                        _TrackList[_SelectedIndex + 1] = _TrackList[_SelectedIndex];
                        _TrackList[_SelectedIndex] = track;

                        // save the selected item
                        object item = lstPhotos.Items[_SelectedIndex + 1];

                        // move the selected item down
                        lstPhotos.Items[_SelectedIndex + 1] = lstPhotos.Items[_SelectedIndex];

                        // move the other item up
                        lstPhotos.Items[_SelectedIndex] = item;

                        lstPhotos.SelectedIndex = _SelectedIndex + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Load the slideshow with the current settings in the Flash preview
        /// </summary>
        private void SetSlideshow(string FolderPath)
        {
            // Nothing is loaded until at least one photo exists and SetStep has written a playlist
            // to FolderPath on entering page two. Before that, the combo and spinner handlers that
            // call this have no effect.
            if (lstPhotos.Items.Count > 0)
            {
                if (File.Exists(FolderPath + "\\playlist.xml"))
                {
                    string s = "";
                    // The loop runs twice. The first pass sets Movie to the folder path with an
                    // empty file name and the second to imagerotator.swf in that folder; the same
                    // variables are set after each Movie assignment.
                    for (int i = 0; i < 2; i++)
                    {
                        axShockwaveFlash1.Movie = FolderPath + "\\" + s;
                        axShockwaveFlash1.SetVariable("file", "playlist.xml");
                        // The preview is fixed at 279 by 201, the control's own size; the width
                        // and height chosen on page two go only to the published output.
                        axShockwaveFlash1.SetVariable("width", "279");
                        axShockwaveFlash1.SetVariable("height", "201");

                        // Any backcolor text other than "black" gives white, so both "white" and
                        // an empty selection yield 0xFFFFFF.
                        if (cmbBackcolor.Text == "black")
                            axShockwaveFlash1.SetVariable("backcolor", "0x000000");
                        else
                            axShockwaveFlash1.SetVariable("backcolor", "0xFFFFFF");

                        axShockwaveFlash1.SetVariable("shownavigation", cmbShownavigation.Text);
                        axShockwaveFlash1.SetVariable("transition", cmbTrasition.Text);
                        axShockwaveFlash1.SetVariable("overstretch", cmbOverstretch.Text);
                        axShockwaveFlash1.SetVariable("rotatetime", updwnRotatetime.Value.ToString());

                        s = "imagerotator.swf";
                    }
                }
            }
        }

        private void StopSlideshow()
        {
            axShockwaveFlash1.Stop();
        }

        private void PlaySlideshow()
        {
            axShockwaveFlash1.Play();
        }

        /// <summary>
        /// Each setting handler reloads the preview so it shows the change at once; width and
        /// height have no such handler.
        /// </summary>
        private void cmbBackcolor_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSlideshow(Application.StartupPath);
        }

        private void cmbShownavigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSlideshow(Application.StartupPath);
        }

        private void cmbTrasition_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSlideshow(Application.StartupPath);
        }

        private void cmbOverstretch_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSlideshow(Application.StartupPath);
        }

        private void updwnRotatetime_ValueChanged(object sender, EventArgs e)
        {
            SetSlideshow(Application.StartupPath);
        }

        /// <summary>
        /// The audio path box is read-only, so the browse button is the only way to fill it.
        /// Unchecking leaves its text in place, but every writer checks chkAudio before using it.
        /// </summary>
        private void chkAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAudio.Checked)
            {
                btnBrowseAudioFile.Enabled = true;
                txtAudioFile.Enabled = true;
                txtAudioFile.BackColor = System.Drawing.Color.White;
            }
            else
            {
                btnBrowseAudioFile.Enabled = false;
                txtAudioFile.Enabled = false;
                txtAudioFile.BackColor = this.BackColor;
            }
        }

        private void btnBrowseAudioFile_Click(object sender, EventArgs e)
        {
            // Only one mp3 can be picked. Its full path is kept in txtAudioFile and later reduced
            // to the file name for the web output.
            openFileDialog1.InitialDirectory = this._initFolder;
            openFileDialog1.Filter = "File mp3 (*.mp3)|*.mp3";
            openFileDialog1.FileName = "";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Multiselect = false;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtAudioFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Write the XML playlist
        /// </summary>
        private bool WritePlaylist(string FolderPath, bool GetFilesFullPath)
        {
            // Writes an XSPF playlist named playlist.xml in FolderPath, replacing any existing
            // file, with one track element per entry in _TrackList order. When writing fails, it
            // shows the error text and returns false.
            try
            {
                XmlTextWriter xmlPlaylist = new XmlTextWriter(FolderPath + "\\" + "playlist.xml", Encoding.UTF8);
                xmlPlaylist.Formatting = Formatting.Indented;

                // write header
                xmlPlaylist.WriteStartDocument();

                // <playlist>
                xmlPlaylist.WriteStartElement("playlist", "http://xspf.org/ns/0/");
                // The nested elements are written without a namespace argument, so they take no
                // prefix and fall under the default namespace declared here.
                xmlPlaylist.WriteAttributeString("version", "1");

                // <trackList>
                xmlPlaylist.WriteStartElement("trackList");

                for (int i = 0; i < _TrackList.Count; i++)
                {
                    // <track>
                    xmlPlaylist.WriteStartElement("track");

                    // <title>
                    xmlPlaylist.WriteStartElement("title");
                    xmlPlaylist.WriteString(_TrackList[i].title);
                    xmlPlaylist.WriteEndElement();

                    // <creator>
                    xmlPlaylist.WriteStartElement("creator");
                    xmlPlaylist.WriteString(_TrackList[i].creator);
                    xmlPlaylist.WriteEndElement();

                    // <location>
                    xmlPlaylist.WriteStartElement("location");

                    // Full paths serve the preview, where photos stay where the user picked them.
                    // Bare names serve a published folder, where CopyFiles has put every photo
                    // beside the playlist; e.g. C:\Pics\beach.jpg is written as beach.jpg.
                    if (GetFilesFullPath)
                        xmlPlaylist.WriteString(_TrackList[i].location);
                    else
                        xmlPlaylist.WriteString(Path.GetFileName(_TrackList[i].location));

                    xmlPlaylist.WriteEndElement();

                    // <info>
                    xmlPlaylist.WriteStartElement("info");
                    xmlPlaylist.WriteString(_TrackList[i].info);
                    xmlPlaylist.WriteEndElement();

                    // </track>
                    xmlPlaylist.WriteEndElement();
                }

                // </trackList>
                xmlPlaylist.WriteEndElement();

                // </playlist>
                xmlPlaylist.WriteEndElement();

                // write footer
                xmlPlaylist.WriteEndDocument();
                xmlPlaylist.Close();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Write the HTML slideshow
        /// </summary>
        private bool WriteSlideshow(string FolderPath, string HtmlFileName)
        {
            try
            {
                // Creates or overwrites the HTML page in FolderPath. The page loads swfobject.js,
                // imagerotator.swf and the playlist by relative name, so it works only from a
                // folder that also holds the files CopyFiles and WritePlaylist place there.
                StreamWriter sw = new StreamWriter(FolderPath + "\\" + HtmlFileName, false, Encoding.UTF8);

                sw.Write("<html>\n");

                sw.Write("<head>\n");
                sw.Write("<script type='text/javascript' src='swfobject.js'></script>\n");
                sw.Write("</head>\n");

                if (cmbBackcolor.Text == "black")
                    sw.Write("<body bgcolor='#000000' text='#FFFFFF'>\n");
                else
                    sw.Write("<body bgcolor='#FFFFFF' text='#000000'>\n");

                sw.Write("<br><br><br>\n");

                sw.Write("<center>\n");
                sw.Write("<p id='player1'><a href='http://www.macromedia.com/go/getflashplayer'>Get the Flash Player</a> to see this player.</p>\n");
                sw.Write("<script type='text/javascript'>\n");
                // Width and height come from the page-two spinners, 500 and 375 by default. They
                // appear both as the player size and as player variables.
                sw.Write("var s1 = new SWFObject('imagerotator.swf','rotator','" + updwnWidth.Value.ToString() + "','" + updwnHeight.Value.ToString() + "','7');\n");
                sw.Write("s1.addVariable('file','playlist.xml');\n");
                sw.Write("s1.addVariable('width','" + updwnWidth.Value.ToString() + "');\n");
                sw.Write("s1.addVariable('height','" + updwnHeight.Value.ToString() + "');\n");

                if (cmbBackcolor.Text == "black")
                    sw.Write("s1.addVariable('backcolor','0x000000');\n");
                else
                    sw.Write("s1.addVariable('backcolor','0xFFFFFF');\n");

                sw.Write("s1.addVariable('shownavigation','" + cmbShownavigation.Text + "');\n");
                sw.Write("s1.addVariable('transition','" + cmbTrasition.Text + "');\n");
                sw.Write("s1.addVariable('overstretch','" + cmbOverstretch.Text + "');\n");
                sw.Write("s1.addVariable('rotatetime','" + updwnRotatetime.Value.ToString() + "');\n");

                if (chkAudio.Checked)
                {
                    if (txtAudioFile.Text.Length > 0)
                    {
                        // Only the file name is used because CopyFiles copies the mp3 beside the
                        // page. Apostrophes are escaped because the value sits inside a
                        // single-quoted script string, e.g. it's.mp3 becomes it\'s.mp3.
                        sw.Write("s1.addVariable('audio','" + Path.GetFileName(txtAudioFile.Text).Replace("'", "\\'") + "');\n");
                    }
                }

                sw.Write("s1.write('player1');\n");
                sw.Write("</script>\n");
                sw.Write("</center>\n");
                sw.Write("</body>\n");

                sw.Write("</html>\n");
                sw.Close();

                return true; 
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Delete all files in a specified folder
        /// </summary>
        private bool DeleteFiles(string FolderPath) 
        {
            // Deletes only files directly inside FolderPath; subfolders and their contents stay.
            // The first file that cannot be deleted ends the loop, leaving the files after it, and
            // the error is shown with a false result.
            try
            {
                DirectoryInfo di = new DirectoryInfo(FolderPath);

                foreach (FileInfo flCurrent in di.GetFiles("*.*"))
                {
                    File.Delete(flCurrent.FullName);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Copy the photo files and the Flash slideshow files in a specified folder
        /// </summary>
        private bool CopyFiles(string SrcFolder, string DestFolder)
        {
            // The player file and the script library are looked up in SrcFolder, which is the
            // application folder in Publish, and must exist there or the copy fails.
            string[] aFiles = { "imagerotator.swf", "swfobject.js" };

            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                // The bar runs from 0 to Count - 1 with one step per photo, e.g. four photos give
                // Maximum 3 and values 0 to 3. It is reset to 0 once all files are copied.
                progressBar1.Maximum = _TrackList.Count - 1;
                // Photos are copied by file name only, with overwrite on. Two photos sharing a
                // name in different folders therefore leave one file, the later one in list order.
                for (int i = 0; i < _TrackList.Count; i++)
                {
                    // copy all photos into the DestFolder
                    File.Copy(_TrackList[i].location, DestFolder + "\\" + Path.GetFileName(_TrackList[i].location), true);
                    progressBar1.Value = i;
                }

                // copy flash file into the DestFolder
                File.Copy(SrcFolder + "\\" + aFiles[0], DestFolder + "\\" + aFiles[0], true);

                // copy swfobject file into the DestFolder
                File.Copy(SrcFolder + "\\" + aFiles[1], DestFolder + "\\" + aFiles[1], true);

                if (chkAudio.Checked)
                {
                    if (txtAudioFile.Text.Length > 0)
                    {
                        string s = Path.GetFileName(txtAudioFile.Text);
                        // An existing file of that name is kept: one from an earlier publish
                        // that was not cleared, or a copied photo with the same file name.
                        if (!File.Exists(DestFolder + "\\" + s))
                        {
                            // copy audio file into the DestFolder
                            File.Copy(txtAudioFile.Text, DestFolder + "\\" + s, false);
                        }
                    }
                }

                progressBar1.Value = 0;

                return true; 
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Toggles the embed code box in and out of view by moving it. Hidden, it sits at x 1000,
        /// past the 503-pixel-wide panel; shown, it moves beside the label while the screensaver
        /// option moves down 24 pixels, from y 75 to 99. The label text holds the toggle state.
        /// </summary>
        private void lblEmbedCode_Click(object sender, EventArgs e)
        {
            if (lblEmbedCode.Text == "embed >>")
            {
                lblEmbedCode.Text = "<< embed";
                lblEmbedCode.Location = new System.Drawing.Point(436, 83);
                txtEmbedCode.Location = new System.Drawing.Point(227, 60);
                optScreensaver.Location = new System.Drawing.Point(208, 99);
            }
            else
            {
                lblEmbedCode.Text = "embed >>";
                lblEmbedCode.Location = new System.Drawing.Point(436, 59);
                txtEmbedCode.Location = new System.Drawing.Point(1000, 60);
                optScreensaver.Location = new System.Drawing.Point(208, 75);
            }
        }

        private void txtEmbedCode_Click(object sender, EventArgs e)
        {
            // Selecting all on click lets the user copy the whole read-only tag in one step.
            if (txtEmbedCode.Text.Length > 0)
                txtEmbedCode.SelectAll();
        }

        /// <summary>
        /// Builds one embed tag that passes the same player settings as WriteSlideshow in a
        /// flashvars query string. The player, playlist and audio are addressed under the fixed web
        /// root written in the string.
        /// </summary>
        private string EmbedCode()
        {
            string s = "";

            s = "<embed src='http://www.yourwebsite.com/imagerotator.swf' ";
            s += "width='" + updwnWidth.Value.ToString() + "' ";
            s += "height='" + updwnHeight.Value.ToString() + "' ";
            s += "type='application/x-shockwave-flash' pluginspage='http://www.macromedia.com/go/getflashplayer' ";
            s += "allowscriptaccess='always' ";
            s += "flashvars='&file=http://www.yourwebsite.com/playlist.xml";
            s += "&width=" + updwnWidth.Value.ToString();
            s += "&height=" + updwnHeight.Value.ToString();

            if (cmbBackcolor.Text == "black")
                s += "&backcolor=0x000000";
            else
                s += "&backcolor=0xFFFFFF";

            s += "&shownavigation=" + cmbShownavigation.Text;
            s += "&transition=" + cmbTrasition.Text;
            s += "&overstretch=" + cmbOverstretch.Text;
            s += "&rotatetime=" + updwnRotatetime.Value.ToString();

            if (chkAudio.Checked)
            {
                if (txtAudioFile.Text.Length > 0)
                {
                    // Apostrophes become %27 because the flashvars attribute is single-quoted,
                    // e.g. it's.mp3 becomes it%27s.mp3; other characters pass unchanged.
                    string audio = Path.GetFileName(txtAudioFile.Text).Replace("'", "%27");
                    s += "&audio=http://www.yourwebsite.com/" + audio;
                }
            }

            // With the form's defaults the tag ends
            // &width=500&height=375&backcolor=0x000000&shownavigation=false&transition=random&overstretch=false&rotatetime=5'
            // />.
            s += "' />";

            return s;
        }

        /// <summary>
        /// Write the XML settings
        /// </summary>
        private bool WriteSettings(string FolderPath)
        {
            // Writes settings.xml into FolderPath, which SetScreenSaver passes as the application
            // folder so CopyScreenSaver can copy it with the other screensaver files. The page-two
            // settings sit under settings/imageRotator, in the same namespace as the playlist.
            try
            {
                XmlTextWriter xmlSettings = new XmlTextWriter(FolderPath + "\\" + "settings.xml", Encoding.UTF8);
                xmlSettings.Formatting = Formatting.Indented;

                xmlSettings.WriteStartDocument();

                xmlSettings.WriteStartElement("settings", "http://xspf.org/ns/0/");
                xmlSettings.WriteAttributeString("version", "1");

                xmlSettings.WriteStartElement("imageRotator");

                xmlSettings.WriteStartElement("file");
                xmlSettings.WriteString("playlist.xml");
                xmlSettings.WriteEndElement();

                xmlSettings.WriteStartElement("width");
                xmlSettings.WriteString(updwnWidth.Value.ToString());
                xmlSettings.WriteEndElement();

                xmlSettings.WriteStartElement("height");
                xmlSettings.WriteString(updwnHeight.Value.ToString());
                xmlSettings.WriteEndElement();

                xmlSettings.WriteStartElement("backcolor");
                if (cmbBackcolor.Text == "black")
                    xmlSettings.WriteString("0x000000");
                else
                    xmlSettings.WriteString("0xFFFFFF");
                xmlSettings.WriteEndElement();

                xmlSettings.WriteStartElement("shownavigation");
                xmlSettings.WriteString(cmbShownavigation.Text);
                xmlSettings.WriteEndElement();

                xmlSettings.WriteStartElement("transition");
                xmlSettings.WriteString(cmbTrasition.Text);
                xmlSettings.WriteEndElement();

                xmlSettings.WriteStartElement("overstretch");
                xmlSettings.WriteString(cmbOverstretch.Text);
                xmlSettings.WriteEndElement();

                xmlSettings.WriteStartElement("rotatetime");
                xmlSettings.WriteString(updwnRotatetime.Value.ToString());
                xmlSettings.WriteEndElement();

                if (chkAudio.Checked)
                {
                    if (txtAudioFile.Text.Length > 0)
                    {
                        // Unlike the web output, the audio element keeps the full path from
                        // txtAudioFile, and the mp3 itself is not among the screensaver files
                        // copied.
                        xmlSettings.WriteStartElement("audio");
                        xmlSettings.WriteString(txtAudioFile.Text);
                        xmlSettings.WriteEndElement();
                    }
                }

                // These two calls close imageRotator and then settings.
                xmlSettings.WriteEndElement();

                xmlSettings.WriteEndElement();

                xmlSettings.WriteEndDocument();
                xmlSettings.Close();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Copy needed files to build a screensaver
        /// </summary>
        private bool CopyScreenSaver(string SrcFolder, string DestFolder)
        {
            // All six names must exist in SrcFolder. playlist.xml there is whatever SetStep last
            // wrote on entering page two, with full photo paths, and settings.xml is the file
            // WriteSettings has just written.
            string[] aFiles = { "scrsave.scr", "settings.xml", "playlist.xml", "imagerotator.swf", "AxInterop.ShockwaveFlashObjects.dll", "Interop.ShockwaveFlashObjects.dll" };

            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                // Six files give Maximum 5 and one step per file. The first missing file stops the
                // loop with an error and a false result, leaving earlier copies in place.
                progressBar1.Maximum = aFiles.Length - 1; 
                for (int i = 0; i < aFiles.Length; i++)
                {
                    // copy all screensaver files into the DestFolder
                    File.Copy(SrcFolder + "\\" + aFiles[i], DestFolder+ "\\" + aFiles[i], true);
                    progressBar1.Value = i;
                }

                progressBar1.Value = 0;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Write the windows registry to set screensaver
        /// </summary>
        private bool WriteRegistry(Microsoft.Win32.RegistryKey parentKey, string subKey, string valueName, object value)
        {
            try
            {
                // The key is opened writable and created when missing, so the value can be set on
                // a profile that lacks it. SetValue stores a string argument as a string value, so
                // "1" is stored as text.
                Microsoft.Win32.RegistryKey reg = parentKey.OpenSubKey(subKey, true);
                if (reg == null)
                    reg = parentKey.CreateSubKey(subKey);

                reg.SetValue(valueName, value);
                reg.Close();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Read the windows registry
        /// </summary>
        private bool ReadRegistry(Microsoft.Win32.RegistryKey parentKey, string subKey, string valueName, ref object value)
        {
            try
            {
                // A missing key is turned into an exception so it takes the same message-and-false
                // path as other failures. A missing value name leaves value null with a true
                // result.
                Microsoft.Win32.RegistryKey reg = parentKey.OpenSubKey(subKey, true);
                if (reg == null)
                    throw new Exception("The registry key doesn't exist");

                value = reg.GetValue(valueName);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void Publish(string SrcFolder, string DestFolder, string HtmlFileName)
        {
            // Refresh repaints the label at once because the copying below runs on the UI thread,
            // and nothing else would be painted until the click handler returns.
            lblPublish.Text = "Please wait while your slideshow is being created...";
            lblPublish.Visible = true;
            lblPublish.Refresh();

            // A folder that already holds files is emptied only when the user agrees; otherwise
            // the slideshow's files are written over the same names and the rest are kept.
            if (!Directory.Exists(DestFolder))
                Directory.CreateDirectory(DestFolder);
            else if (Directory.GetFiles(DestFolder).Length > 0 && MessageBox.Show(this, "The folder \"" + DestFolder + "\" is not empty. Do you want to delete all its files?\n[Yes] to delete them, [No] to keep them.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DeleteFiles(DestFolder);

            // The steps run in order, each only if the one before succeeded, so the status names
            // the first step that failed. Show Preview appears only when the page was written.
            if (CopyFiles(SrcFolder, DestFolder))
            {
                if (WritePlaylist(DestFolder, false))
                {
                    if (WriteSlideshow(DestFolder, HtmlFileName))
                    {
                        lblPublish.Text = "The slideshow was created succesfully!";
                        btnShowPreview.Visible = true;
                    }
                    else
                    {
                        lblPublish.Text = "Creating slideshow failed. Unable to write html slideshow.";
                    }
                }
                else
                {
                    lblPublish.Text = "Creating slideshow failed. Unable to write xml playlist.";
                }
            }
            else
            {
                lblPublish.Text = "Creating slideshow failed. Unable to copy files.";
            }
        }

        private void SetScreenSaver(string SrcFolder, string DestFolder, string ScrFileName)
        {
            lblPublish.Text = "Please wait while your screensaver is being created...";
            lblPublish.Visible = true;
            lblPublish.Refresh();

            // Settings are written into SrcFolder first because CopyScreenSaver takes settings.xml
            // from there.
            if (WriteSettings(SrcFolder))
            {
                if (CopyScreenSaver(SrcFolder, DestFolder))
                {
                    // Under the current user's Control Panel\Desktop key, SCRNSAVE.EXE gets the
                    // full path of the copied scrsave.scr in the per-user folder. ScreenSaveActive
                    // is then set to "1", but only if the first write succeeded.
                    if (WriteRegistry(Microsoft.Win32.Registry.CurrentUser, @"Control Panel\Desktop", "SCRNSAVE.EXE", DestFolder + "\\scrsave.scr"))
                    {
                        if (WriteRegistry(Microsoft.Win32.Registry.CurrentUser, @"Control Panel\Desktop", "ScreenSaveActive", "1"))
                        {
                            lblPublish.Text = "The screensaver was created and installed succesfully!";
                            btnShowPreview.Visible = true;
                        }
                        else
                        {
                            lblPublish.Text = "Creating screensaver failed. Unable to install screensaver.";
                        }
                    }
                    else
                    {
                        lblPublish.Text = "Creating screensaver failed. Unable to set screensaver.";
                    }
                }
                else
                {
                    lblPublish.Text = "Creating screensaver failed. Unable to copy files.";
                }
            }
            else
            {
                lblPublish.Text = "Creating screensaver failed. Unable to write xml settings.";
            }
        }

        /// <summary>
        /// The button stays disabled while the synchronous work runs and is enabled again after
        /// either branch returns. The helpers report their failures through lblPublish.
        /// </summary>
        private void btnCreateFlashSlideshow_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.AppStarting;
            this.btnCreateFlashSlideshow.Enabled = false;

            if (optWebsite.Checked)
            {
                // Website output always goes to the folder in txtDestFolder, with the fixed page
                // name slideshow.htm.
                Publish(Application.StartupPath, txtDestFolder.Text, "slideshow.htm");
            }
            else
            {
                // Installed in the user's own data folder, which needs no administrator rights.
                string scrFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.ProductName;
                // The folder is the product name under the user's LocalApplicationData;
                // CreateDirectory does nothing when it already exists.
                Directory.CreateDirectory(scrFolder);
                SetScreenSaver(Application.StartupPath, scrFolder, "scrsave.scr");
            }

            this.btnCreateFlashSlideshow.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The dialog opens at the current output folder, and only an OK result changes it; the
        /// text box itself is read-only.
        /// </summary>
        private void btnBrowseDestFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Select the folder where publish the slideshow:";
            folderBrowserDialog1.SelectedPath = txtDestFolder.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtDestFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Passing a folder path to Process.Start opens it in the shell. When that fails, e.g.
        /// before a first publish has created the folder, a message is shown instead.
        /// </summary>
        private void btnOpenDestFolder_Click(object sender, EventArgs e)
        {
            string sPathToOpen = txtDestFolder.Text;

            try
            {
                System.Diagnostics.Process.Start(sPathToOpen);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Unable open output folder. Probably doesn't exist.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables the destination folder controls and the embed code link for web publishing;
        /// optScreensaver_CheckedChanged sets the opposite state.
        /// </summary>
        private void optWebsite_CheckedChanged(object sender, EventArgs e)
        {
            lblSuggest1.Text = "Personal website...";
            lblSuggest2.Text = "Will create the HTML, JSCRIPT, SWF and JPG files necessary to view it on the web.";
            lblSuggest3.Text = "Upload these files in your personal website.";

            btnCreateFlashSlideshow.Text = "Create Flash Slideshow !";

            this.txtDestFolder.BackColor = System.Drawing.Color.White;
            this.txtDestFolder.Enabled = true;
            this.btnBrowseDestFolder.Enabled = true;
            this.btnOpenDestFolder.Enabled = true;
            lblEmbedCode.Enabled = true;

            txtEmbedCode.BackColor = System.Drawing.Color.White;
            txtEmbedCode.Enabled = true;
        }

        /// <summary>
        /// The screensaver always installs to the per-user folder chosen in
        /// btnCreateFlashSlideshow_Click, so the folder controls and embed code are greyed out.
        /// </summary>
        private void optScreensaver_CheckedChanged(object sender, EventArgs e)
        {
            lblSuggest1.Text = "Screensaver...";
            lblSuggest2.Text = "Will create and install the slideshow as screensaver for your computer.";
            lblSuggest3.Text = "Click on the Control Panel in the Start menu to change.";

            btnCreateFlashSlideshow.Text = "Create Flash Screensaver !";

            this.txtDestFolder.BackColor = this.BackColor;
            this.txtDestFolder.Enabled = false;
            this.btnBrowseDestFolder.Enabled = false;
            this.btnOpenDestFolder.Enabled = false;
            lblEmbedCode.Enabled = false;

            txtEmbedCode.BackColor = this.BackColor;
            txtEmbedCode.Enabled = false;
        }

        /// <summary>
        /// Show a preview of the result
        /// </summary>
        private void btnShowPreview_Click(object sender, EventArgs e)
        {
            // Both previews are opened through the shell, which picks the program for .htm and
            // .scr files; a missing file shows the error text.
            try
            {
                if (optWebsite.Checked)
                {
                    System.Diagnostics.Process.Start(txtDestFolder.Text + @"\slideshow.htm");
                }
                else
                {
                    // The preview runs the screensaver from the application folder, not the
                    // installed copy.
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\scrsave.scr");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable show preview\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the container that holds components such as the tooltip before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The three page panels share one location and size under the white
        /// header, and ShowStep keeps only one visible. It also sets the defaults the rest relies
        /// on: width 500, height 375, rotate time 5, the combo item lists whose indexes the
        /// constructor selects, the website option checked, and the embed box placed at x 1000
        /// outside its panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSlideshowForm));
            this.label1 = new Label();
            this.lblDescription = new Label();
            this.lblSubDescription = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.panel1 = new Panel();
            this.lblMoveUp = new Label();
            this.picPreview = new PictureBox();
            this.lblMoveDown = new Label();
            this.txtPhotoTitle = new TextBox();
            this.label7 = new Label();
            this.groupBox1 = new GroupBox();
            this.lstPhotos = new ListBox();
            this.btnRemove = new Button();
            this.btnAdd = new Button();
            this.btnCancel = new Button();
            this.btnNext = new Button();
            this.btnPrevious = new Button();
            this.panel2 = new Panel();
            this.axShockwaveFlash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.btnBrowseAudioFile = new Button();
            this.txtAudioFile = new TextBox();
            this.chkAudio = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.updwnRotatetime = new NumericUpDown();
            this.label12 = new Label();
            this.cmbOverstretch = new ComboBox();
            this.label11 = new Label();
            this.cmbTrasition = new ComboBox();
            this.cmbShownavigation = new ComboBox();
            this.cmbBackcolor = new ComboBox();
            this.updwnHeight = new NumericUpDown();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label3 = new Label();
            this.updwnWidth = new NumericUpDown();
            this.label2 = new Label();
            this.panel3 = new Panel();
            this.txtEmbedCode = new TextBox();
            this.lblEmbedCode = new Label();
            this.btnOpenDestFolder = new Button();
            this.lblSuggest3 = new Label();
            this.lblSuggest1 = new Label();
            this.lblSuggest2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnShowPreview = new Button();
            this.btnBrowseDestFolder = new Button();
            this.txtDestFolder = new TextBox();
            this.optScreensaver = new RadioButton();
            this.optWebsite = new RadioButton();
            this.lblPublish = new Label();
            this.progressBar1 = new ProgressBar();
            this.btnCreateFlashSlideshow = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.pictureBox2 = new PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlash1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updwnRotatetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updwnHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updwnWidth)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(506, 65);
            this.label1.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(12, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(137, 16);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Choose the photos";
            // 
            // lblSubDescription
            // 
            this.lblSubDescription.AutoSize = true;
            this.lblSubDescription.BackColor = System.Drawing.Color.White;
            this.lblSubDescription.Location = new System.Drawing.Point(21, 32);
            this.lblSubDescription.Name = "lblSubDescription";
            this.lblSubDescription.Size = new System.Drawing.Size(254, 13);
            this.lblSubDescription.TabIndex = 2;
            this.lblSubDescription.Text = "Add photos which you'd like to see in your slideshow";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(0, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(506, 1);
            this.label4.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(7, 335);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(489, 1);
            this.label5.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(7, 336);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(489, 1);
            this.label6.TabIndex = 5;
            this.label6.Text = "label6";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMoveUp);
            this.panel1.Controls.Add(this.picPreview);
            this.panel1.Controls.Add(this.lblMoveDown);
            this.panel1.Controls.Add(this.txtPhotoTitle);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(1, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(503, 263);
            this.panel1.TabIndex = 6;
            // 
            // lblMoveUp
            // 
            this.lblMoveUp.Cursor = Cursors.Hand;
            this.lblMoveUp.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblMoveUp.ForeColor = System.Drawing.Color.Blue;
            this.lblMoveUp.Location = new System.Drawing.Point(190, 99);
            this.lblMoveUp.Name = "lblMoveUp";
            this.lblMoveUp.Size = new System.Drawing.Size(15, 18);
            this.lblMoveUp.TabIndex = 4;
            this.lblMoveUp.Text = "5";
            this.toolTip1.SetToolTip(this.lblMoveUp, "Move up");
            this.lblMoveUp.Click += new EventHandler(this.lblMoveUp_Click);
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.Black;
            this.picPreview.BorderStyle = BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(208, 10);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(279, 201);
            this.picPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPreview.TabIndex = 1;
            this.picPreview.TabStop = false;
            // 
            // lblMoveDown
            // 
            this.lblMoveDown.Cursor = Cursors.Hand;
            this.lblMoveDown.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblMoveDown.ForeColor = System.Drawing.Color.Blue;
            this.lblMoveDown.Location = new System.Drawing.Point(190, 117);
            this.lblMoveDown.Name = "lblMoveDown";
            this.lblMoveDown.Size = new System.Drawing.Size(15, 18);
            this.lblMoveDown.TabIndex = 5;
            this.lblMoveDown.Text = "6";
            this.toolTip1.SetToolTip(this.lblMoveDown, "Move down");
            this.lblMoveDown.Click += new EventHandler(this.lblMoveDown_Click);
            // 
            // txtPhotoTitle
            // 
            this.txtPhotoTitle.Location = new System.Drawing.Point(269, 222);
            this.txtPhotoTitle.Name = "txtPhotoTitle";
            this.txtPhotoTitle.Size = new System.Drawing.Size(218, 20);
            this.txtPhotoTitle.TabIndex = 3;
            this.txtPhotoTitle.TextChanged += new EventHandler(this.txtPhotoTitle_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(205, 225);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Photo Title";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstPhotos);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Location = new System.Drawing.Point(14, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(185, 248);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Photos";
            // 
            // lstPhotos
            // 
            this.lstPhotos.FormattingEnabled = true;
            this.lstPhotos.Location = new System.Drawing.Point(9, 22);
            this.lstPhotos.Name = "lstPhotos";
            this.lstPhotos.Size = new System.Drawing.Size(167, 186);
            this.lstPhotos.TabIndex = 3;
            this.lstPhotos.SelectedIndexChanged += new EventHandler(this.lstPhotos_SelectedIndexChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.Image = global::FlickrDownloader.Properties.Resources.REMOVE;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.Location = new System.Drawing.Point(95, 214);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(81, 28);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "      Remove";
            this.toolTip1.SetToolTip(this.btnRemove, "Remove a selected photo");
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Image = global::FlickrDownloader.Properties.Resources.ADD;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 214);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(81, 28);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "  Add...";
            this.toolTip1.SetToolTip(this.btnAdd, "Add single or multiple photos");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(330, 344);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 23);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Location = new System.Drawing.Point(244, 344);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(80, 23);
            this.btnPrevious.TabIndex = 9;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.axShockwaveFlash1);
            this.panel2.Controls.Add(this.btnBrowseAudioFile);
            this.panel2.Controls.Add(this.txtAudioFile);
            this.panel2.Controls.Add(this.chkAudio);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Location = new System.Drawing.Point(1, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(503, 263);
            this.panel2.TabIndex = 11;
            this.panel2.Visible = false;
            // 
            // axShockwaveFlash1
            // 
            this.axShockwaveFlash1.Enabled = true;
            this.axShockwaveFlash1.Location = new System.Drawing.Point(208, 10);
            this.axShockwaveFlash1.Name = "axShockwaveFlash1";
            this.axShockwaveFlash1.OcxState = ((AxHost.State)(resources.GetObject("axShockwaveFlash1.OcxState")));
            this.axShockwaveFlash1.Size = new System.Drawing.Size(279, 201);
            this.axShockwaveFlash1.TabIndex = 6;
            // 
            // btnBrowseAudioFile
            // 
            this.btnBrowseAudioFile.Enabled = false;
            this.btnBrowseAudioFile.Location = new System.Drawing.Point(463, 222);
            this.btnBrowseAudioFile.Name = "btnBrowseAudioFile";
            this.btnBrowseAudioFile.Size = new System.Drawing.Size(24, 20);
            this.btnBrowseAudioFile.TabIndex = 5;
            this.btnBrowseAudioFile.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowseAudioFile, "Select a mp3 audio file");
            this.btnBrowseAudioFile.UseVisualStyleBackColor = true;
            this.btnBrowseAudioFile.Click += new EventHandler(this.btnBrowseAudioFile_Click);
            // 
            // txtAudioFile
            // 
            this.txtAudioFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtAudioFile.Enabled = false;
            this.txtAudioFile.Location = new System.Drawing.Point(262, 222);
            this.txtAudioFile.Name = "txtAudioFile";
            this.txtAudioFile.ReadOnly = true;
            this.txtAudioFile.Size = new System.Drawing.Size(195, 20);
            this.txtAudioFile.TabIndex = 4;
            // 
            // chkAudio
            // 
            this.chkAudio.AutoSize = true;
            this.chkAudio.Location = new System.Drawing.Point(208, 224);
            this.chkAudio.Name = "chkAudio";
            this.chkAudio.Size = new System.Drawing.Size(53, 17);
            this.chkAudio.TabIndex = 3;
            this.chkAudio.Text = "Audio";
            this.toolTip1.SetToolTip(this.chkAudio, "Add background audio");
            this.chkAudio.UseVisualStyleBackColor = true;
            this.chkAudio.CheckedChanged += new EventHandler(this.chkAudio_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.updwnRotatetime);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.cmbOverstretch);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cmbTrasition);
            this.groupBox2.Controls.Add(this.cmbShownavigation);
            this.groupBox2.Controls.Add(this.cmbBackcolor);
            this.groupBox2.Controls.Add(this.updwnHeight);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.updwnWidth);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(14, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(185, 248);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Slideshow";
            // 
            // updwnRotatetime
            // 
            this.updwnRotatetime.BackColor = System.Drawing.SystemColors.Window;
            this.updwnRotatetime.Location = new System.Drawing.Point(109, 215);
            this.updwnRotatetime.Name = "updwnRotatetime";
            this.updwnRotatetime.Size = new System.Drawing.Size(66, 20);
            this.updwnRotatetime.TabIndex = 13;
            this.updwnRotatetime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.updwnRotatetime.ValueChanged += new EventHandler(this.updwnRotatetime_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 217);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Rotate time";
            // 
            // cmbOverstretch
            // 
            this.cmbOverstretch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOverstretch.FormattingEnabled = true;
            this.cmbOverstretch.Items.AddRange(new object[] {
            "true",
            "false",
            "fit",
            "none"});
            this.cmbOverstretch.Location = new System.Drawing.Point(109, 183);
            this.cmbOverstretch.Name = "cmbOverstretch";
            this.cmbOverstretch.Size = new System.Drawing.Size(66, 21);
            this.cmbOverstretch.TabIndex = 11;
            this.cmbOverstretch.SelectedIndexChanged += new EventHandler(this.cmbOverstretch_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 186);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Stretch image";
            // 
            // cmbTrasition
            // 
            this.cmbTrasition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTrasition.FormattingEnabled = true;
            this.cmbTrasition.Items.AddRange(new object[] {
            "bgfade",
            "blocks",
            "bubbles",
            "circles",
            "fade",
            "flash",
            "fluids",
            "lines",
            "random",
            "slowfade"});
            this.cmbTrasition.Location = new System.Drawing.Point(109, 151);
            this.cmbTrasition.Name = "cmbTrasition";
            this.cmbTrasition.Size = new System.Drawing.Size(66, 21);
            this.cmbTrasition.TabIndex = 9;
            this.cmbTrasition.SelectedIndexChanged += new EventHandler(this.cmbTrasition_SelectedIndexChanged);
            // 
            // cmbShownavigation
            // 
            this.cmbShownavigation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShownavigation.FormattingEnabled = true;
            this.cmbShownavigation.Items.AddRange(new object[] {
            "true",
            "false"});
            this.cmbShownavigation.Location = new System.Drawing.Point(109, 118);
            this.cmbShownavigation.Name = "cmbShownavigation";
            this.cmbShownavigation.Size = new System.Drawing.Size(66, 21);
            this.cmbShownavigation.TabIndex = 8;
            this.cmbShownavigation.SelectedIndexChanged += new EventHandler(this.cmbShownavigation_SelectedIndexChanged);
            // 
            // cmbBackcolor
            // 
            this.cmbBackcolor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBackcolor.FormattingEnabled = true;
            this.cmbBackcolor.Items.AddRange(new object[] {
            "white",
            "black"});
            this.cmbBackcolor.Location = new System.Drawing.Point(109, 85);
            this.cmbBackcolor.Name = "cmbBackcolor";
            this.cmbBackcolor.Size = new System.Drawing.Size(66, 21);
            this.cmbBackcolor.TabIndex = 7;
            this.cmbBackcolor.SelectedIndexChanged += new EventHandler(this.cmbBackcolor_SelectedIndexChanged);
            // 
            // updwnHeight
            // 
            this.updwnHeight.BackColor = System.Drawing.SystemColors.Window;
            this.updwnHeight.Location = new System.Drawing.Point(109, 53);
            this.updwnHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.updwnHeight.Name = "updwnHeight";
            this.updwnHeight.Size = new System.Drawing.Size(66, 20);
            this.updwnHeight.TabIndex = 6;
            this.updwnHeight.Value = new decimal(new int[] { 375, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 154);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Images transition";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Show navigator bar";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Background color";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Height";
            // 
            // updwnWidth
            // 
            this.updwnWidth.BackColor = System.Drawing.SystemColors.Window;
            this.updwnWidth.Location = new System.Drawing.Point(109, 20);
            this.updwnWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.updwnWidth.Name = "updwnWidth";
            this.updwnWidth.Size = new System.Drawing.Size(66, 20);
            this.updwnWidth.TabIndex = 1;
            this.updwnWidth.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Width";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtEmbedCode);
            this.panel3.Controls.Add(this.lblEmbedCode);
            this.panel3.Controls.Add(this.btnOpenDestFolder);
            this.panel3.Controls.Add(this.lblSuggest3);
            this.panel3.Controls.Add(this.lblSuggest1);
            this.panel3.Controls.Add(this.lblSuggest2);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.btnShowPreview);
            this.panel3.Controls.Add(this.btnBrowseDestFolder);
            this.panel3.Controls.Add(this.txtDestFolder);
            this.panel3.Controls.Add(this.optScreensaver);
            this.panel3.Controls.Add(this.optWebsite);
            this.panel3.Controls.Add(this.lblPublish);
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Controls.Add(this.btnCreateFlashSlideshow);
            this.panel3.Location = new System.Drawing.Point(1, 69);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(503, 263);
            this.panel3.TabIndex = 12;
            this.panel3.Visible = false;
            // 
            // txtEmbedCode
            // 
            this.txtEmbedCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtEmbedCode.Location = new System.Drawing.Point(1000, 60);
            this.txtEmbedCode.Name = "txtEmbedCode";
            this.txtEmbedCode.ReadOnly = true;
            this.txtEmbedCode.Size = new System.Drawing.Size(263, 20);
            this.txtEmbedCode.TabIndex = 22;
            this.txtEmbedCode.Click += new EventHandler(this.txtEmbedCode_Click);
            // 
            // lblEmbedCode
            // 
            this.lblEmbedCode.AutoSize = true;
            this.lblEmbedCode.Cursor = Cursors.Hand;
            this.lblEmbedCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmbedCode.ForeColor = System.Drawing.Color.Blue;
            this.lblEmbedCode.Location = new System.Drawing.Point(436, 59);
            this.lblEmbedCode.Name = "lblEmbedCode";
            this.lblEmbedCode.Size = new System.Drawing.Size(54, 13);
            this.lblEmbedCode.TabIndex = 20;
            this.lblEmbedCode.Text = "embed >>";
            this.toolTip1.SetToolTip(this.lblEmbedCode, "embed code");
            this.lblEmbedCode.Click += new EventHandler(this.lblEmbedCode_Click);
            // 
            // btnOpenDestFolder
            // 
            this.btnOpenDestFolder.Image = global::FlickrDownloader.Properties.Resources.OPEN;
            this.btnOpenDestFolder.Location = new System.Drawing.Point(466, 33);
            this.btnOpenDestFolder.Name = "btnOpenDestFolder";
            this.btnOpenDestFolder.Size = new System.Drawing.Size(24, 20);
            this.btnOpenDestFolder.TabIndex = 19;
            this.toolTip1.SetToolTip(this.btnOpenDestFolder, "Open folder");
            this.btnOpenDestFolder.UseVisualStyleBackColor = true;
            this.btnOpenDestFolder.Click += new EventHandler(this.btnOpenDestFolder_Click);
            // 
            // lblSuggest3
            // 
            this.lblSuggest3.BackColor = System.Drawing.Color.White;
            this.lblSuggest3.Location = new System.Drawing.Point(20, 82);
            this.lblSuggest3.Name = "lblSuggest3";
            this.lblSuggest3.Size = new System.Drawing.Size(173, 26);
            this.lblSuggest3.TabIndex = 14;
            this.lblSuggest3.Text = "Upload these files in your personal website.";
            // 
            // lblSuggest1
            // 
            this.lblSuggest1.AutoSize = true;
            this.lblSuggest1.BackColor = System.Drawing.Color.White;
            this.lblSuggest1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuggest1.ForeColor = System.Drawing.Color.Blue;
            this.lblSuggest1.Location = new System.Drawing.Point(20, 12);
            this.lblSuggest1.Name = "lblSuggest1";
            this.lblSuggest1.Size = new System.Drawing.Size(96, 13);
            this.lblSuggest1.TabIndex = 13;
            this.lblSuggest1.Text = "Personal website...";
            // 
            // lblSuggest2
            // 
            this.lblSuggest2.BackColor = System.Drawing.Color.White;
            this.lblSuggest2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuggest2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSuggest2.Location = new System.Drawing.Point(20, 35);
            this.lblSuggest2.Name = "lblSuggest2";
            this.lblSuggest2.Size = new System.Drawing.Size(173, 45);
            this.lblSuggest2.TabIndex = 12;
            this.lblSuggest2.Text = "Will create the HTML, JSCRIPT, SWF and JPG files necessary to view it on the web.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(14, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(185, 245);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // btnShowPreview
            // 
            this.btnShowPreview.Location = new System.Drawing.Point(275, 170);
            this.btnShowPreview.Name = "btnShowPreview";
            this.btnShowPreview.Size = new System.Drawing.Size(150, 30);
            this.btnShowPreview.TabIndex = 10;
            this.btnShowPreview.Text = "Show Preview";
            this.btnShowPreview.UseVisualStyleBackColor = true;
            this.btnShowPreview.Visible = false;
            this.btnShowPreview.Click += new EventHandler(this.btnShowPreview_Click);
            // 
            // btnBrowseDestFolder
            // 
            this.btnBrowseDestFolder.Location = new System.Drawing.Point(438, 33);
            this.btnBrowseDestFolder.Name = "btnBrowseDestFolder";
            this.btnBrowseDestFolder.Size = new System.Drawing.Size(24, 20);
            this.btnBrowseDestFolder.TabIndex = 9;
            this.btnBrowseDestFolder.Text = "...";
            this.toolTip1.SetToolTip(this.btnBrowseDestFolder, "Browse");
            this.btnBrowseDestFolder.UseVisualStyleBackColor = true;
            this.btnBrowseDestFolder.Click += new EventHandler(this.btnBrowseDestFolder_Click);
            // 
            // txtDestFolder
            // 
            this.txtDestFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtDestFolder.Location = new System.Drawing.Point(227, 33);
            this.txtDestFolder.Name = "txtDestFolder";
            this.txtDestFolder.ReadOnly = true;
            this.txtDestFolder.Size = new System.Drawing.Size(205, 20);
            this.txtDestFolder.TabIndex = 8;
            // 
            // optScreensaver
            // 
            this.optScreensaver.AutoSize = true;
            this.optScreensaver.Location = new System.Drawing.Point(208, 75);
            this.optScreensaver.Name = "optScreensaver";
            this.optScreensaver.Size = new System.Drawing.Size(183, 17);
            this.optScreensaver.TabIndex = 7;
            this.optScreensaver.Text = "Set the slideshow as screensaver";
            this.optScreensaver.UseVisualStyleBackColor = true;
            this.optScreensaver.CheckedChanged += new EventHandler(this.optScreensaver_CheckedChanged);
            // 
            // optWebsite
            // 
            this.optWebsite.AutoSize = true;
            this.optWebsite.Checked = true;
            this.optWebsite.Location = new System.Drawing.Point(208, 10);
            this.optWebsite.Name = "optWebsite";
            this.optWebsite.Size = new System.Drawing.Size(246, 17);
            this.optWebsite.TabIndex = 6;
            this.optWebsite.TabStop = true;
            this.optWebsite.Text = "Publish the slideshow for your personal website";
            this.optWebsite.UseVisualStyleBackColor = true;
            this.optWebsite.CheckedChanged += new EventHandler(this.optWebsite_CheckedChanged);
            // 
            // lblPublish
            // 
            this.lblPublish.AutoSize = true;
            this.lblPublish.Location = new System.Drawing.Point(205, 218);
            this.lblPublish.Name = "lblPublish";
            this.lblPublish.Size = new System.Drawing.Size(247, 13);
            this.lblPublish.TabIndex = 4;
            this.lblPublish.Text = "Please wait while your slideshow is being created...";
            this.lblPublish.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(208, 237);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(282, 14);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // btnCreateFlashSlideshow
            // 
            this.btnCreateFlashSlideshow.Location = new System.Drawing.Point(275, 134);
            this.btnCreateFlashSlideshow.Name = "btnCreateFlashSlideshow";
            this.btnCreateFlashSlideshow.Size = new System.Drawing.Size(150, 30);
            this.btnCreateFlashSlideshow.TabIndex = 1;
            this.btnCreateFlashSlideshow.Text = "Create Flash Slideshow !";
            this.btnCreateFlashSlideshow.UseVisualStyleBackColor = true;
            this.btnCreateFlashSlideshow.Click += new EventHandler(this.btnCreateFlashSlideshow_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Image = global::FlickrDownloader.Properties.Resources.PICTURE;
            this.pictureBox2.Location = new System.Drawing.Point(431, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(57, 63);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // CreateSlideshowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 374);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblSubDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateSlideshowForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Create Flash Slideshow";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlash1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updwnRotatetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updwnHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updwnWidth)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
