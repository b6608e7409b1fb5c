namespace DataScraper
{
    /// <summary>
    /// One recorded capture: the element path and how its value is taken. One Captured element
    /// of the configuration XML each.
    /// </summary>
    class ConfigurationClass
    {
        public string Xpath = "";
        /// <summary>
        /// TEXT, HTML, IMAGE, LINK, FOLLOW, MULTIPLE (next-page link) or CLICK.
        /// </summary>
        public string Type = "";
        public string ColumnName = "";
        /// <summary>
        /// Captured on the page a FOLLOW entry opens rather than on the list page.
        /// </summary>
        public bool FollowLink = false;
        public bool CaptureURL = false;
        public bool CaptureNumber = false;
        public bool CaptureEmail = false;
        public int FollowNumber = 0;
        public string Pages = "";
        /// <summary>
        /// The '*' marker rule; for a MULTIPLE entry, the text of the next-page link.
        /// </summary>
        public string RegEXEpression = "";
        public bool NextPageMine = false;
    }
}
