namespace FlickrDownloader
{
    public partial class DownloadForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows tHǵϐ

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Windows tHVC^[Ɏg p  ꂽ\bhł

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.urlGroupBox = new System.Windows.Forms.GroupBox();
            this.urlLabel = new System.Windows.Forms.Label();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.folderGroupBox = new System.Windows.Forms.GroupBox();
            this.folderButton = new System.Windows.Forms.Button();
            this.folderTextBox = new System.Windows.Forms.TextBox();
            this.optionGroupBox = new System.Windows.Forms.GroupBox();
            this.autoCheckBox = new System.Windows.Forms.CheckBox();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.onlyRadioButton = new System.Windows.Forms.RadioButton();
            this.logGroupBox = new System.Windows.Forms.GroupBox();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.downloadButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.totalProgressBar = new System.Windows.Forms.ProgressBar();
            this.progressGroupBox = new System.Windows.Forms.GroupBox();
            this.urlGroupBox.SuspendLayout();
            this.folderGroupBox.SuspendLayout();
            this.optionGroupBox.SuspendLayout();
            this.logGroupBox.SuspendLayout();
            this.progressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // urlGroupBox
            // 
            this.urlGroupBox.Controls.Add(this.urlLabel);
            this.urlGroupBox.Controls.Add(this.urlTextBox);
            this.urlGroupBox.Location = new System.Drawing.Point(6, 6);
            this.urlGroupBox.Name = "urlGroupBox";
            this.urlGroupBox.Size = new System.Drawing.Size(352, 69);
            this.urlGroupBox.TabIndex = 0;
            this.urlGroupBox.TabStop = false;
            this.urlGroupBox.Text = "Flickr URL";
            // 
            // urlLabel
            // 
            this.urlLabel.AutoSize = true;
            this.urlLabel.Location = new System.Drawing.Point(7, 48);
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Size = new System.Drawing.Size(335, 12);
            this.urlLabel.TabIndex = 2;
            this.urlLabel.Text = "Please input Flickr URL (user, set, favorites or tags).";
            // 
            // urlTextBox
            // 
            this.urlTextBox.Location = new System.Drawing.Point(9, 18);
            this.urlTextBox.Name = "urlTextBox";
            this.urlTextBox.Size = new System.Drawing.Size(333, 21);
            this.urlTextBox.TabIndex = 1;
            this.urlTextBox.Text = "https://www.flickr.com/photos/...";
            // 
            // folderGroupBox
            // 
            this.folderGroupBox.Controls.Add(this.folderButton);
            this.folderGroupBox.Controls.Add(this.folderTextBox);
            this.folderGroupBox.Location = new System.Drawing.Point(6, 81);
            this.folderGroupBox.Name = "folderGroupBox";
            this.folderGroupBox.Size = new System.Drawing.Size(352, 55);
            this.folderGroupBox.TabIndex = 1;
            this.folderGroupBox.TabStop = false;
            this.folderGroupBox.Text = "Output Folder";
            // 
            // folderButton
            // 
            this.folderButton.Location = new System.Drawing.Point(272, 20);
            this.folderButton.Name = "folderButton";
            this.folderButton.Size = new System.Drawing.Size(70, 21);
            this.folderButton.TabIndex = 3;
            this.folderButton.Text = "Browse";
            this.folderButton.UseVisualStyleBackColor = true;
            this.folderButton.Click += new System.EventHandler(this.folderButton_Click);
            // 
            // folderTextBox
            // 
            this.folderTextBox.Location = new System.Drawing.Point(9, 20);
            this.folderTextBox.Name = "folderTextBox";
            this.folderTextBox.Size = new System.Drawing.Size(257, 21);
            this.folderTextBox.TabIndex = 2;
            // 
            // optionGroupBox
            // 
            this.optionGroupBox.Controls.Add(this.autoCheckBox);
            this.optionGroupBox.Controls.Add(this.allRadioButton);
            this.optionGroupBox.Controls.Add(this.onlyRadioButton);
            this.optionGroupBox.Location = new System.Drawing.Point(6, 142);
            this.optionGroupBox.Name = "optionGroupBox";
            this.optionGroupBox.Size = new System.Drawing.Size(352, 48);
            this.optionGroupBox.TabIndex = 2;
            this.optionGroupBox.TabStop = false;
            this.optionGroupBox.Text = "Options";
            // 
            // autoCheckBox
            // 
            this.autoCheckBox.AutoSize = true;
            this.autoCheckBox.Checked = true;
            this.autoCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoCheckBox.Location = new System.Drawing.Point(227, 20);
            this.autoCheckBox.Name = "autoCheckBox";
            this.autoCheckBox.Size = new System.Drawing.Size(108, 16);
            this.autoCheckBox.TabIndex = 2;
            this.autoCheckBox.Text = "Auto Overwrite";
            this.autoCheckBox.UseVisualStyleBackColor = true;
            // 
            // allRadioButton
            // 
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.Location = new System.Drawing.Point(142, 20);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(77, 16);
            this.allRadioButton.TabIndex = 1;
            this.allRadioButton.Text = "All Pages";
            this.allRadioButton.UseVisualStyleBackColor = true;
            // 
            // onlyRadioButton
            // 
            this.onlyRadioButton.AutoSize = true;
            this.onlyRadioButton.Checked = true;
            this.onlyRadioButton.Location = new System.Drawing.Point(9, 20);
            this.onlyRadioButton.Name = "onlyRadioButton";
            this.onlyRadioButton.Size = new System.Drawing.Size(125, 16);
            this.onlyRadioButton.TabIndex = 0;
            this.onlyRadioButton.TabStop = true;
            this.onlyRadioButton.Text = "Only Current Page";
            this.onlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Controls.Add(this.richTextBox);
            this.logGroupBox.Location = new System.Drawing.Point(6, 250);
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(352, 135);
            this.logGroupBox.TabIndex = 4;
            this.logGroupBox.TabStop = false;
            this.logGroupBox.Text = "Download Log";
            // 
            // richTextBox
            // 
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox.Location = new System.Drawing.Point(9, 20);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(333, 106);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = "";
            this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(4, 395);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(125, 12);
            this.linkLabel.TabIndex = 5;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "photo-saver.example";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(136, 391);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(70, 21);
            this.downloadButton.TabIndex = 6;
            this.downloadButton.Text = "Download";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(212, 391);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(70, 21);
            this.stopButton.TabIndex = 7;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(288, 391);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(70, 21);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(186, 19);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(156, 19);
            this.progressBar.TabIndex = 0;
            // 
            // totalProgressBar
            // 
            this.totalProgressBar.Location = new System.Drawing.Point(9, 19);
            this.totalProgressBar.Name = "totalProgressBar";
            this.totalProgressBar.Size = new System.Drawing.Size(166, 19);
            this.totalProgressBar.TabIndex = 1;
            // 
            // progressGroupBox
            // 
            this.progressGroupBox.Controls.Add(this.totalProgressBar);
            this.progressGroupBox.Controls.Add(this.progressBar);
            this.progressGroupBox.Location = new System.Drawing.Point(6, 196);
            this.progressGroupBox.Name = "progressGroupBox";
            this.progressGroupBox.Size = new System.Drawing.Size(352, 48);
            this.progressGroupBox.TabIndex = 3;
            this.progressGroupBox.TabStop = false;
            this.progressGroupBox.Text = "Progress";
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 419);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.logGroupBox);
            this.Controls.Add(this.progressGroupBox);
            this.Controls.Add(this.optionGroupBox);
            this.Controls.Add(this.folderGroupBox);
            this.Controls.Add(this.urlGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadForm";
            this.Text = "Flickr Downloader";
            this.urlGroupBox.ResumeLayout(false);
            this.urlGroupBox.PerformLayout();
            this.folderGroupBox.ResumeLayout(false);
            this.folderGroupBox.PerformLayout();
            this.optionGroupBox.ResumeLayout(false);
            this.optionGroupBox.PerformLayout();
            this.logGroupBox.ResumeLayout(false);
            this.progressGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox urlGroupBox;
        private System.Windows.Forms.TextBox urlTextBox;
        private System.Windows.Forms.Label urlLabel;
        private System.Windows.Forms.GroupBox folderGroupBox;
        private System.Windows.Forms.Button folderButton;
        private System.Windows.Forms.TextBox folderTextBox;
        private System.Windows.Forms.GroupBox optionGroupBox;
        private System.Windows.Forms.CheckBox autoCheckBox;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton onlyRadioButton;
        private System.Windows.Forms.GroupBox logGroupBox;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ProgressBar totalProgressBar;
        private System.Windows.Forms.GroupBox progressGroupBox;
    }
}
