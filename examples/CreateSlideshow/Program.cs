using System;
using System.Windows.Forms;
using FlickrDownloader;

// Opens the slideshow wizard, which the program's own window does not reach, as its caller would.
static class Program
{
    [STAThread]
    static void Main()
    {
        new CreateSlideshowForm().ShowDialog();
    }
}
