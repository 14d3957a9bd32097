/*
 * Drives the download window against a local photo site. Each test adds photo files through the
 * shared PhotoSite fixture, fills in the URL, the folder and the page choice, clicks Download, and
 * then checks the saved files, their bytes, the log and the message boxes answered. The fixture is
 * shared by the whole assembly, so each test uses its own site path; each test gets its own form
 * and a fresh output folder, which Dispose removes. Each saved file's bytes repeat the name of the
 * site file it came from, which shows which size was chosen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: AssemblyFixture(typeof(FlickrDownloader.Tests.PhotoSite))]

namespace FlickrDownloader.Tests
{
    public class DownloadFormTests : IDisposable
    {
        /// <summary>
        /// Every URL is built on this prefix, and the fixture's http_proxy sends its requests to
        /// the local server.
        /// </summary>
        const string Site = "http://www.flickr.com/photos/";

        readonly PhotoSite _Site;
        readonly DownloadForm _Form = new DownloadForm();
        readonly string _Folder = Path.Combine(Path.GetTempPath(), "flickr-out-" + Guid.NewGuid().ToString("N"));

        public DownloadFormTests(PhotoSite site)
        {
            _Site = site;
            Directory.CreateDirectory(_Folder);
            _Form.Show();
        }

        public void Dispose()
        {
            _Form.Dispose();
            Directory.Delete(_Folder, true);
        }

        T Get<T>(string name)
        {
            return Dialogs.Control<T>(_Form, name);
        }

        /// <summary>Types the URL and the folder, clicks Download and answers its dialogs.</summary>
        List<string> Download(string url, bool allPages, params string[] answers)
        {
            return Download(url, _Folder, allPages, answers);
        }

        List<string> Download(string url, string folder, bool allPages, params string[] answers)
        {
            Get<TextBox>("urlTextBox").Text = url;
            Get<TextBox>("folderTextBox").Text = folder;
            Get<RadioButton>(allPages ? "allRadioButton" : "onlyRadioButton").Checked = true;
            using (Dialogs dialogs = new Dialogs(answers))
            {
                // Messages are read right after the click, so every dialog that the download opens
                // must already have been answered.
                Get<Button>("downloadButton").PerformClick();
                return dialogs.Messages;
            }
        }

        string[] Saved()
        {
            // Saved names are plain lowercase and digits, so the default ordering is enough.
            return Directory.GetFiles(_Folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        byte[] SavedBytes(string name)
        {
            return File.ReadAllBytes(Path.Combine(_Folder, name));
        }

        string Log()
        {
            return Get<RichTextBox>("richTextBox").Text;
        }

        void FivePhotos(string path)
        {
            // The arguments come as pairs of name and length; file names are id_secret_size.jpg
            // and are saved as id_secret.jpg.
            _Site.AddPhotos(path, "1_a_b.jpg", 20000, "1_a_m.jpg", 3000, "2_b_b.jpg", 20000, "3_c_b.jpg", 20000, "4_d_b.jpg", 20000, "5_e_b.jpg", 20000);
        }

        [Fact]
        public void OnlyCurrentPageDownloadsThePhotosOfThatPage()
        {
            FivePhotos("ann");
            // Auto-overwrite is on by default, so this old file is replaced without a question.
            File.WriteAllBytes(Path.Combine(_Folder, "1_a.jpg"), PhotoSite.Bytes("old", 15000));

            Assert.Empty(Download(Site + "ann/", false));

            // The fifth photo is not saved when only the current page is read.
            Assert.Equal(new[] { "1_a.jpg", "2_b.jpg", "3_c.jpg", "4_d.jpg" }, Saved());
            Assert.Equal(PhotoSite.Bytes("1_a_b.jpg", 20000), SavedBytes("1_a.jpg"));
            // The log has one Finished line for each saved photo.
            Assert.Equal(4, Regex.Matches(Log(), "Finished").Count);
            Assert.True(Get<Button>("downloadButton").Enabled);
        }

        [Fact]
        public void AllPagesReadsPagesUntilOneAddsNoPhoto()
        {
            FivePhotos("bea/sets/72");

            Assert.Empty(Download(Site + "bea/sets/72/", true));

            Assert.Equal(new[] { "1_a.jpg", "2_b.jpg", "3_c.jpg", "4_d.jpg", "5_e.jpg" }, Saved());
            // Trace: page 1 gives four photos, page 2 adds 5_e, and page 3 adds none, so reading
            // stops and page 4 is never asked for.
            Assert.Contains("(page3)", Log());
            Assert.DoesNotContain("(page4)", Log());
        }

        [Fact]
        public void EachPhotoIsSavedOnceFromItsLargestSizeOfAtLeast10KB()
        {
            // Trace with a 10240-byte floor: 1_a takes h at 12000 over the 5000-byte o, 2_b takes
            // n at exactly 10240, and 3_c has no size that qualifies.
            _Site.AddPhotos("cid/tags/sea",
                "1_a_o.jpg", 5000, "1_a_h.jpg", 12000, "1_a_z.jpg", 11000, "1_a_m.jpg", 3000,
                "2_b_n.jpg", 10240, "2_b_sq.jpg", 500,
                "3_c_o.jpg", 9000, "3_c_z.jpg", 10239);

            Download(Site + "cid/tags/sea/", false);

            Assert.Equal(new[] { "1_a.jpg", "2_b.jpg" }, Saved());
            Assert.Equal(PhotoSite.Bytes("1_a_h.jpg", 12000), SavedBytes("1_a.jpg"));
            Assert.Equal(PhotoSite.Bytes("2_b_n.jpg", 10240), SavedBytes("2_b.jpg"));
            // There is one Downloading line per photo id, however many sizes it has, and 3_c ends
            // in Failed with nothing saved.
            Assert.Equal(3, Regex.Matches(Log(), "Downloading photo").Count);
            Assert.EndsWith("Downloading photo (3_c)\nFailed\n", Log());
        }

        [Fact]
        public void WithoutAutoOverwriteAnExistingFileIsKeptUnlessYes()
        {
            FivePhotos("dan/favorites");
            Get<CheckBox>("autoCheckBox").Checked = false;
            File.WriteAllBytes(Path.Combine(_Folder, "1_a.jpg"), PhotoSite.Bytes("old", 15000));
            File.WriteAllBytes(Path.Combine(_Folder, "2_b.jpg"), PhotoSite.Bytes("old", 15000));

            // No keeps the old 1_a and Yes replaces 2_b; 3_c and 4_d are new, so no question is
            // asked for them.
            List<string> asked = Download(Site + "dan/favorites/", false, "No", "Yes");

            Assert.Equal(2, asked.Count);
            Assert.Contains("1_a.jpg\" already exists", asked[0]);
            Assert.Equal(PhotoSite.Bytes("old", 15000), SavedBytes("1_a.jpg"));
            Assert.Equal(PhotoSite.Bytes("2_b_b.jpg", 20000), SavedBytes("2_b.jpg"));
            Assert.Equal(4, Saved().Length);

            // Cancel asks whether to stop; Yes stops before the next photo.
            File.Delete(Path.Combine(_Folder, "3_c.jpg"));
            // Cancel on the 1_a question brings the stop question, and Yes ends before 3_c,
            // leaving three files.
            asked = Download(Site + "dan/favorites/", false, "Cancel", "Yes");

            Assert.Equal("Do you want to stop?", asked[1]);
            Assert.Equal(PhotoSite.Bytes("old", 15000), SavedBytes("1_a.jpg"));
            Assert.Equal(3, Saved().Length);
        }

        /// <summary>
        /// The log as it stood just before Stop was clicked, so it can be compared with the final
        /// log.
        /// </summary>
        string _LogAtStop;

        /// <summary>Clicks Stop once, at the first moment that the condition holds.</summary>
        Timer StopWhen(Func<bool> condition)
        {
            // The short interval checks the condition as often as the message loop allows while
            // the download runs.
            Timer stopper = new Timer { Interval = 1 };
            stopper.Tick += delegate
            {
                if (condition())
                {
                    // The timer is stopped first so that it cannot fire again inside the modal
                    // loop of the stop question.
                    stopper.Stop();
                    _LogAtStop = Log();
                    Get<Button>("stopButton").PerformClick();
                }
            };
            stopper.Start();
            return stopper;
        }

        [Fact]
        public void StopAsksAndOnlyYesStops()
        {
            FivePhotos("eve");
            foreach (string answer in new[] { "No", "Cancel", "Yes" })
            {
                foreach (string file in Directory.GetFiles(_Folder))
                    File.Delete(file);
                using (StopWhen(() => Log().Contains("(page1)")))
                    Assert.Equal(new[] { "Do you want to stop?" }, Download(Site + "eve/", true, answer));

                // No and Cancel go on and save all five photos; Yes, given when page 1 appears in
                // the log, saves none.
                Assert.Equal(answer == "Yes" ? 0 : 5, Saved().Length);
                // Yes reads no page after the one it came at.
                Assert.Equal(answer == "Yes", Log() == _LogAtStop);
                Assert.False(Get<Button>("stopButton").Enabled);
            }

            // Yes while a photo is still coming keeps no part of it.
            _Site.AddPhotos("eve/big", "9_z_b.jpg", 2000000);
            string part = Path.Combine(_Folder, "9_z.jpg");
            using (StopWhen(() => File.Exists(part) && new FileInfo(part).Length > 0))
                Download(Site + "eve/big/", false, "Yes");

            Assert.Empty(Saved());
            Assert.EndsWith("Downloading photo (9_z)\nFailed\n", Log());
        }

        [Fact]
        public void WrongInputGetsItsMessageAndDownloadsNothing()
        {
            // The folder is empty, so its page exists but lists no photos.
            _Site.AddPhotos("fay");
            FivePhotos("gus");

            // Each wrong input brings one message box, answered OK, and the output folder stays
            // empty.
            Assert.StartsWith("Flickr URL should start with", Download("http://www.example.com/photos/gus/", false, "OK").Single());
            Assert.StartsWith("Please input a Flickr URL.", Download(Site, false, "OK").Single());
            Assert.StartsWith("Please input a Flickr URL.", Download("https://www.flickr.com/photos/...", true, "OK").Single());
            Assert.StartsWith("Cannot open Flickr URL.", Download(Site + "nobody/", false, "OK").Single());
            Assert.Equal("Cannot find any photos.", Download(Site + "fay/", false, "OK").Single());

            Assert.Equal("Please input a output folder.", Download(Site + "gus/", "", false, "OK").Single());
            // A missing folder gets the same message as an empty box, and the download does not
            // create the folder.
            Directory.Delete(_Folder);
            Assert.Equal("Please input a output folder.", Download(Site + "gus/", false, "OK").Single());
            Assert.False(Directory.Exists(_Folder));
            Directory.CreateDirectory(_Folder);
            Assert.Empty(Saved());
        }
    }
}
