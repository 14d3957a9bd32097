/*
 * Drives the slideshow wizard through its three steps by setting its private controls and clicking
 * them. Each test then checks the photo list, the track list, the preview player's variables, the
 * published folder or the installed screensaver. xUnit builds a new instance for each test, so
 * each test gets a fresh form and a fresh photos folder, and Dispose removes both and restores
 * XDG_DATA_HOME. Modal dialogs that the wizard opens are answered by a Dialogs instance in the
 * order given, and the message box texts come back to the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AxShockwaveFlashObjects;
using Microsoft.Win32;
using Xunit;

namespace FlickrDownloader.Tests
{
    public class CreateSlideshowFormTests : IDisposable
    {
        readonly CreateSlideshowForm _Form = new CreateSlideshowForm();
        /// <summary>
        /// The name is unique per instance, and the output and data folders that the tests make are
        /// nested inside it, so the recursive delete in Dispose removes everything a test wrote.
        /// </summary>
        readonly string _Photos = Path.Combine(Path.GetTempPath(), "slideshow-photos-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before any test changes it so that Dispose can put it back; if it was unset this is
        /// null, and setting null removes the variable again.
        /// </summary>
        readonly string _DataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public CreateSlideshowFormTests()
        {
            Directory.CreateDirectory(_Photos);
            // Mono's PictureBox loads ImageLocation on a WebClient that refuses a second load while
            // one runs, which the tests' quick clicks would hit; a user's clicks come slower.
            Get<PictureBox>("picPreview").WaitOnLoad = true;
            // Showing the form makes child Visible values meaningful, which the panel checks in
            // the step tests read.
            _Form.Show();
        }

        public void Dispose()
        {
            _Form.Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _DataHome);
            Directory.Delete(_Photos, true);
        }

        T Get<T>(string name)
        {
            // The control is read by field name through reflection, so a renamed control fails at
            // run time with a null field rather than at build.
            return Dialogs.Control<T>(_Form, name);
        }

        /// <summary>Picks new photos with these names in the wizard's own file dialog.</summary>
        void AddPhotos(params string[] names)
        {
            // Each name becomes a real 8 by 8 JPEG so that the preview box can load it.
            foreach (string name in names)
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(Path.Combine(_Photos, name), ImageFormat.Jpeg);
            // Several files are picked as one typed file name of quoted full paths joined by
            // spaces, for example "<photos>/a.jpg" "<photos>/b.jpg", which Dialogs types into the
            // file dialog before pressing Open.
            using (new Dialogs(string.Join(" ", names.Select(n => "\"" + Path.Combine(_Photos, n) + "\""))))
                Get<Button>("btnAdd").PerformClick();
        }

        string[] Listed()
        {
            // The asserts show that the list holds each photo's name without its extension, such
            // as "a" for a.jpg, and that it keeps that name after a retitle.
            return Get<ListBox>("lstPhotos").Items.Cast<string>().ToArray();
        }

        string[] Tracks()
        {
            // Each Track is reduced to title=file name, so a track titled Sea at <photos>/c.jpg
            // gives "Sea=c.jpg", and one array shows both order and titles.
            return ((List<Track>)Dialogs.Field(_Form, "_TrackList")).Select(t => t.title + "=" + Path.GetFileName(t.location)).ToArray();
        }

        void Select(int index)
        {
            // Setting SelectedIndex raises the list's selection change, which the later checks on
            // the title box and the preview depend on.
            Get<ListBox>("lstPhotos").SelectedIndex = index;
        }

        void Next()
        {
            Get<Button>("btnNext").PerformClick();
        }

        /// <summary>Step 2's choices, each other than its default.</summary>
        void ChooseStyle()
        {
            // Each value differs from the default that the step 2 test asserts, so a choice that
            // is not carried through shows up in the variables or the published page.
            Get<NumericUpDown>("updwnWidth").Value = 640;
            Get<NumericUpDown>("updwnHeight").Value = 480;
            Get<ComboBox>("cmbBackcolor").SelectedItem = "white";
            Get<ComboBox>("cmbShownavigation").SelectedItem = "true";
            Get<ComboBox>("cmbTrasition").SelectedItem = "fade";
            Get<ComboBox>("cmbOverstretch").SelectedItem = "fit";
            Get<NumericUpDown>("updwnRotatetime").Value = 7;
        }

        void PickAudio()
        {
            // Only the file's name and its copy are checked, so any bytes will do.
            File.WriteAllText(Path.Combine(_Photos, "song.mp3"), "mp3");
            Get<CheckBox>("chkAudio").Checked = true;
            using (new Dialogs(Path.Combine(_Photos, "song.mp3")))
                Get<Button>("btnBrowseAudioFile").PerformClick();
        }

        List<string> Create(params string[] answers)
        {
            // Answers are used in order as modal forms appear, and Dispose asserts that none is
            // left over, so an answer that no dialog asks for fails the test.
            using (Dialogs dialogs = new Dialogs(answers))
            {
                Get<Button>("btnCreateFlashSlideshow").PerformClick();
                // Returning inside the using still runs Dispose, so the leftover-answer check
                // comes before the caller sees Messages.
                return dialogs.Messages;
            }
        }

        static string[] Files(string folder)
        {
            // An ordinal sort keeps names such as AxInterop... ahead of lowercase names regardless
            // of culture, so the expected arrays hold.
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        static string[] Playlist(string folder)
        {
            // The tracks live in the XSPF namespace, and an unqualified name would find no
            // elements.
            XNamespace xspf = "http://xspf.org/ns/0/";
            // Each track becomes title=location; the asserts show that the copy beside the program
            // stores full paths and the published copy stores bare file names.
            return XDocument.Load(Path.Combine(folder, "playlist.xml")).Descendants(xspf + "track")
                .Select(t => t.Element(xspf + "title").Value + "=" + t.Element(xspf + "location").Value).ToArray();
        }

        static string Variables(AxShockwaveFlash flash)
        {
            // The order is fixed, and string.Join writes the null of an unset variable as empty,
            // so a missing one shows as a double space.
            return string.Join(" ", new[] { "file", "width", "height", "backcolor", "shownavigation", "transition", "overstretch", "rotatetime" }.Select(flash.GetVariable));
        }

        [Fact]
        public void Step1ReordersRetitlesAndRemovesPhotos()
        {
            // Trace: a,b,c; selecting c and moving it up gives a,c,b, and the new title goes to
            // the selected c only.
            AddPhotos("a.jpg", "b.jpg", "c.jpg");
            Assert.Equal(new[] { "a", "b", "c" }, Listed());

            Select(2);
            Dialogs.Click(Get<Label>("lblMoveUp"));
            Get<TextBox>("txtPhotoTitle").Text = "Sea";
            Assert.Equal(new[] { "a", "c", "b" }, Listed());
            Assert.Equal(new[] { "a=a.jpg", "Sea=c.jpg", "b=b.jpg" }, Tracks());

            // Moving a down from the top gives Sea,a,b, and the title box and preview show that
            // the selection follows a to index 1.
            Select(0);
            Dialogs.Click(Get<Label>("lblMoveDown"));
            Assert.Equal(new[] { "Sea=c.jpg", "a=a.jpg", "b=b.jpg" }, Tracks());
            Assert.Equal("a", Get<TextBox>("txtPhotoTitle").Text);
            Assert.Equal(Path.Combine(_Photos, "a.jpg"), Get<PictureBox>("picPreview").ImageLocation);

            // The first Remove drops a; the second changes nothing, which shows that no item is
            // left selected after a removal.
            Get<Button>("btnRemove").PerformClick();
            Assert.Equal(new[] { "c", "b" }, Listed());
            Assert.Equal(new[] { "Sea=c.jpg", "b=b.jpg" }, Tracks());
            Get<Button>("btnRemove").PerformClick();
            Assert.Equal(new[] { "Sea=c.jpg", "b=b.jpg" }, Tracks());
        }

        [Fact]
        public void Step1MovesNothingPastTheEndsAndNeedsAPhotoToGoOn()
        {
            AddPhotos("a.jpg", "b.jpg");
            Assert.True(Get<Button>("btnNext").Enabled);

            // Moving the first photo up and the last one down are both no-ops.
            Select(0);
            Dialogs.Click(Get<Label>("lblMoveUp"));
            Select(1);
            Dialogs.Click(Get<Label>("lblMoveDown"));
            Assert.Equal(new[] { "a=a.jpg", "b=b.jpg" }, Tracks());

            // One photo is left, so Next stays enabled; removing it too empties the list and
            // disables Next.
            Get<Button>("btnRemove").PerformClick();
            Assert.True(Get<Button>("btnNext").Enabled);
            Select(0);
            Get<Button>("btnRemove").PerformClick();
            Assert.Empty(Listed());
            Assert.False(Get<Button>("btnNext").Enabled);
        }

        [Fact]
        public void NextAndPreviousWalkTheStepsAndFinishOrCancelCloseTheWizard()
        {
            AddPhotos("a.jpg");
            Assert.False(Get<Button>("btnPrevious").Enabled);
            Next();
            Assert.True(Get<Panel>("panel2").Visible);
            Assert.True(Get<Button>("btnPrevious").Enabled);
            Next();
            Assert.True(Get<Panel>("panel3").Visible);
            // On the last step Next reads Finish, and going back restores its label.
            Assert.Equal("Finish", Get<Button>("btnNext").Text);
            Get<Button>("btnPrevious").PerformClick();
            Assert.True(Get<Panel>("panel2").Visible);
            Assert.Equal("Next >", Get<Button>("btnNext").Text);

            Next();
            Next();
            // Finish on the last step closes the form, and because it was opened with Show,
            // closing disposes it.
            Assert.True(_Form.IsDisposed);

            // Shown modally, the wizard is itself the newest visible modal form, so the Cancel
            // answer clicks its own Cancel button and ShowDialog returns Cancel.
            using (CreateSlideshowForm caller = new CreateSlideshowForm())
            using (new Dialogs("Cancel"))
                Assert.Equal(DialogResult.Cancel, caller.ShowDialog());
        }

        [Fact]
        public void Step2WritesThePlaylistBesideTheProgramAndLoadsThePreview()
        {
            // Titling b as Bay and moving c up gives the order a, c, Bay before Next writes the
            // playlist.
            AddPhotos("a.jpg", "b.jpg", "c.jpg");
            Select(1);
            Get<TextBox>("txtPhotoTitle").Text = "Bay";
            Select(2);
            Dialogs.Click(Get<Label>("lblMoveUp"));
            Next();

            // The expected array puts the photos folder and a slash after each equals sign, so
            // "Bay=b.jpg" becomes "Bay=<photos>/b.jpg".
            Assert.Equal(new[] { "a=a.jpg", "c=c.jpg", "Bay=b.jpg" }.Select(t => t.Replace("=", "=" + _Photos + "/")), Playlist(Application.StartupPath));
            AxShockwaveFlash flash = Get<AxShockwaveFlash>("axShockwaveFlash1");
            // The movie path is asserted with a backslash join even under Mono, since that is the
            // path the form sets.
            Assert.Equal(Application.StartupPath + "\\imagerotator.swf", flash.Movie);
            Assert.True(flash.Playing);
            Assert.Equal("playlist.xml 279 201 0x000000 false random false 5", Variables(flash));

            ChooseStyle();
            // The variables change as soon as each control changes, without another Next.
            Assert.Equal("playlist.xml 279 201 0xFFFFFF true fade fit 7", Variables(flash));

            Get<Button>("btnPrevious").PerformClick();
            // Going back from step 2 stops the preview player.
            Assert.False(flash.Playing);
        }

        [Fact]
        public void PublishPutsPhotosMovieScriptAudioAndPageWithTheStyleInTheFolder()
        {
            AddPhotos("a.jpg", "b.jpg");
            Select(1);
            Get<TextBox>("txtPhotoTitle").Text = "Bay";
            Next();
            ChooseStyle();
            PickAudio();
            Next();
            // The folder does not exist yet, so the publish must create it, and it lies inside the
            // photos folder that Dispose removes.
            string output = Path.Combine(_Photos, "site");
            Get<TextBox>("txtDestFolder").Text = output;

            // No answers are given, so any dialog would be closed and recorded as unexpected,
            // which fails Assert.Empty.
            Assert.Empty(Create());

            Assert.Equal("The slideshow was created succesfully!", Get<Label>("lblPublish").Text);
            Assert.Equal(new[] { "a.jpg", "b.jpg", "imagerotator.swf", "playlist.xml", "slideshow.htm", "song.mp3", "swfobject.js" }, Files(output));
            // The published playlist uses bare names, so the page works wherever the folder is
            // copied.
            Assert.Equal(new[] { "a=a.jpg", "Bay=b.jpg" }, Playlist(output));
            string page = File.ReadAllText(Path.Combine(output, "slideshow.htm"));
            Assert.Contains("<body bgcolor='#FFFFFF' text='#000000'>", page);
            Assert.Contains("new SWFObject('imagerotator.swf','rotator','640','480','7');", page);
            foreach (string variable in new[] { "'width','640'", "'height','480'", "'backcolor','0xFFFFFF'", "'shownavigation','true'", "'transition','fade'", "'overstretch','fit'", "'rotatetime','7'", "'audio','song.mp3'" })
                Assert.Contains("s1.addVariable(" + variable + ");", page);
            // The embed code repeats every style variable as a query string, with the playlist and
            // audio given under a site prefix rather than bare names.
            Assert.Contains("flashvars='&file=http://www.yourwebsite.com/playlist.xml&width=640&height=480&backcolor=0xFFFFFF&shownavigation=true&transition=fade&overstretch=fit&rotatetime=7&audio=http://www.yourwebsite.com/song.mp3' />", Get<TextBox>("txtEmbedCode").Text);
            Assert.True(Get<Button>("btnShowPreview").Visible);
        }

        [Fact]
        public void EmbedCodeShowsAndHides()
        {
            AddPhotos("a.jpg");
            Next();
            Next();
            Label toggle = Get<Label>("lblEmbedCode");

            // Each click flips the label text and moves the text box between the two left
            // positions asserted.
            Dialogs.Click(toggle);
            Assert.Equal("<< embed", toggle.Text);
            Assert.Equal(227, Get<TextBox>("txtEmbedCode").Left);
            Dialogs.Click(toggle);
            Assert.Equal("embed >>", toggle.Text);
            Assert.Equal(1000, Get<TextBox>("txtEmbedCode").Left);
        }

        [Fact]
        public void PublishingAgainClearsTheFolderOnlyOnYesAndTakesTheMp3OnlyWithAudioOnAndAFile()
        {
            AddPhotos("a.jpg");
            Next();
            // Audio is turned on with no file picked, so the first publish must leave out both the
            // mp3 and the audio variable.
            Get<CheckBox>("chkAudio").Checked = true;
            Next();
            string output = Path.Combine(_Photos, "site");
            Get<TextBox>("txtDestFolder").Text = output;
            Create();
            // This extra file makes the folder non-empty, so the next publish asks first.
            File.WriteAllText(Path.Combine(output, "old.txt"), "old");

            // No leaves old.txt in place, and Yes clears the folder so that only the five
            // published files remain.
            Assert.Contains("not empty", Create("No").Single());
            Assert.Contains("old.txt", Files(output));
            Create("Yes");
            Assert.Equal(new[] { "a.jpg", "imagerotator.swf", "playlist.xml", "slideshow.htm", "swfobject.js" }, Files(output));
            Assert.DoesNotContain("audio", File.ReadAllText(Path.Combine(output, "slideshow.htm")));

            Get<Button>("btnPrevious").PerformClick();
            // A file is picked and then audio is turned off, so the mp3 is copied only when both
            // hold.
            PickAudio();
            Get<CheckBox>("chkAudio").Checked = false;
            Next();
            Create("Yes");
            Assert.DoesNotContain("song.mp3", Files(output));
            Assert.DoesNotContain("audio", Get<TextBox>("txtEmbedCode").Text);
        }

        /// <summary>
        /// The screensaver goes to the user's own data folder, which Mono takes from XDG_DATA_HOME:
        /// the tests point it at a folder of their own, which they do not make.
        /// </summary>
        string ScreensaverStep()
        {
            // The test does not create this folder, so the screensaver step has to create it.
            string dataHome = Path.Combine(_Photos, "data");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            // The installed folder is joined with a backslash under the product name, matching the
            // paths the asserts expect.
            string installed = dataHome + "\\" + Application.ProductName;
            AddPhotos("a.jpg");
            Next();
            ChooseStyle();
            Next();
            Get<RadioButton>("optScreensaver").Checked = true;
            return installed;
        }

        static RegistryKey Desktop()
        {
            // CreateSubKey opens the key or creates it if absent, so the reads work on a profile
            // that has never set it.
            return Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop");
        }

        [Fact]
        public void ScreensaverCopiesItsSixFilesAndSetsTheRegistry()
        {
            string installed = ScreensaverStep();

            Assert.Empty(Create());

            Assert.Equal("The screensaver was created and installed succesfully!", Get<Label>("lblPublish").Text);
            // Both interop libraries, the movie, the playlist, the screen saver and its settings
            // make up the six files.
            Assert.Equal(new[] { "AxInterop.ShockwaveFlashObjects.dll", "Interop.ShockwaveFlashObjects.dll", "imagerotator.swf", "playlist.xml", "scrsave.scr", "settings.xml" }, Files(installed));
            // Unlike the published slideshow, the installed playlist keeps full paths to the
            // photos.
            Assert.Equal(new[] { "a=" + Path.Combine(_Photos, "a.jpg") }, Playlist(installed));
            XNamespace xspf = "http://xspf.org/ns/0/";
            // The children of imageRotator in settings.xml hold the same values, in the same
            // order, as the preview variables.
            Assert.Equal("playlist.xml 640 480 0xFFFFFF true fade fit 7", string.Join(" ", XDocument.Load(Path.Combine(installed, "settings.xml")).Descendants(xspf + "imageRotator").Elements().Select(e => e.Value)));
            using (RegistryKey desktop = Desktop())
            {
                Assert.Equal(installed + @"\scrsave.scr", desktop.GetValue("SCRNSAVE.EXE"));
                Assert.Equal("1", desktop.GetValue("ScreenSaveActive"));
            }
        }

        [Fact]
        public void ScreensaverWithAFileMissingIsNotInstalled()
        {
            ScreensaverStep();
            using (RegistryKey desktop = Desktop())
            {
                // Known values are set first so that the later asserts can prove that a failed
                // install leaves the registry alone.
                desktop.SetValue("SCRNSAVE.EXE", "before");
                desktop.SetValue("ScreenSaveActive", "0");
            }
            string screensaver = Path.Combine(Application.StartupPath, "scrsave.scr");
            // Moving the screen saver aside makes the copy fail; the finally block puts it back
            // even if the assert throws, since other tests need it.
            File.Move(screensaver, screensaver + ".aside");
            try
            {
                // Exactly one message box, answered OK, reports the failure.
                Assert.Single(Create("OK"));
            }
            finally
            {
                File.Move(screensaver + ".aside", screensaver);
            }

            Assert.Equal("Creating screensaver failed. Unable to copy files.", Get<Label>("lblPublish").Text);
            using (RegistryKey desktop = Desktop())
            {
                // The registry still holds the earlier values, so the failed copy stopped the
                // install before any registry write.
                Assert.Equal("before", desktop.GetValue("SCRNSAVE.EXE"));
                Assert.Equal("0", desktop.GetValue("ScreenSaveActive"));
            }
        }
    }
}
