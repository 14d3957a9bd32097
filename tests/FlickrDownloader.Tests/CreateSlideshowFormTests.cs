using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlickrDownloader.Tests
{
    public class CreateSlideshowFormTests : IDisposable
    {
        readonly CreateSlideshowForm _Form = new CreateSlideshowForm();
        readonly string _Photos = Path.Combine(Path.GetTempPath(), "slideshow-photos-" + Guid.NewGuid().ToString("N"));

        public CreateSlideshowFormTests()
        {
            Directory.CreateDirectory(_Photos);
            // Mono's PictureBox loads ImageLocation on a WebClient that refuses a second load while
            // one runs, which the tests' quick clicks would hit; a user's clicks come slower.
            Get<PictureBox>("picPreview").WaitOnLoad = true;
            _Form.Show();
        }

        public void Dispose()
        {
            _Form.Dispose();
            Directory.Delete(_Photos, true);
        }

        T Get<T>(string name)
        {
            return Dialogs.Control<T>(_Form, name);
        }

        /// <summary>Picks new photos with these names in the wizard's own file dialog.</summary>
        void AddPhotos(params string[] names)
        {
            foreach (string name in names)
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(Path.Combine(_Photos, name), ImageFormat.Jpeg);
            using (new Dialogs(string.Join(" ", names.Select(n => "\"" + Path.Combine(_Photos, n) + "\""))))
                Get<Button>("btnAdd").PerformClick();
        }

        string[] Listed()
        {
            return Get<ListBox>("lstPhotos").Items.Cast<string>().ToArray();
        }

        string[] Tracks()
        {
            return ((System.Collections.Generic.List<Track>)Dialogs.Field(_Form, "_TrackList")).Select(t => t.title + "=" + Path.GetFileName(t.location)).ToArray();
        }

        void Select(int index)
        {
            Get<ListBox>("lstPhotos").SelectedIndex = index;
        }

        [Fact]
        public void Step1ReordersRetitlesAndRemovesPhotos()
        {
            AddPhotos("a.jpg", "b.jpg", "c.jpg");
            Assert.Equal(new[] { "a", "b", "c" }, Listed());

            Select(2);
            Dialogs.Click(Get<Label>("lblMoveUp"));
            Get<TextBox>("txtPhotoTitle").Text = "Sea";
            Assert.Equal(new[] { "a", "c", "b" }, Listed());
            Assert.Equal(new[] { "a=a.jpg", "Sea=c.jpg", "b=b.jpg" }, Tracks());

            Select(0);
            Dialogs.Click(Get<Label>("lblMoveDown"));
            Assert.Equal(new[] { "Sea=c.jpg", "a=a.jpg", "b=b.jpg" }, Tracks());
            Assert.Equal("a", Get<TextBox>("txtPhotoTitle").Text);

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

            Select(0);
            Dialogs.Click(Get<Label>("lblMoveUp"));
            Select(1);
            Dialogs.Click(Get<Label>("lblMoveDown"));
            Assert.Equal(new[] { "a=a.jpg", "b=b.jpg" }, Tracks());

            Get<Button>("btnRemove").PerformClick();
            Assert.True(Get<Button>("btnNext").Enabled);
            Select(0);
            Get<Button>("btnRemove").PerformClick();
            Assert.Empty(Listed());
            Assert.False(Get<Button>("btnNext").Enabled);
        }
    }
}
