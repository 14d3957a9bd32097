namespace FlickrDownloader
{
    /// <summary>
    /// One photo of the slideshow playlist, as written into a track of playlist.xml.
    /// </summary>
    public struct Track
    {
        public string title;
        public string creator;
        public string location;
        public string info;

        public Track(string title, string creator, string location, string info)
        {
            this.title = title;
            this.creator = creator;
            this.location = location;
            this.info = info;
        }
    }
}
