/*
 * Shared static state for the scraper: file paths under the user's local application-data folder,
 * the start addresses and ConfigurationClass entries of the configuration being recorded or
 * replayed, and the options of the capture being defined. Capture and load code fill the
 * single-value fields, then copy them into a new Config entry at IndexNumber. RefreshVariables
 * resets the per-configuration part before another configuration is opened. The fields are plain
 * statics, read and written from both the UI thread and worker threads with no locking.
 */
using System;
using System.Collections.Generic;
using mshtml;
namespace DataScraper
{
    class MainVariables
    {
        public static List<string> MainUrls=new List<string>();

        public static IHTMLDocument2 DOC = null;
        /// <summary>
        /// Static initializers run in declaration order, so every path built from FolderPath,
        /// TasksFolderPath included, has to be declared below it.
        /// </summary>
        public static string FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DataScraper";
        public static string linksXml = FolderPath + "\\links.xml";
        /// <summary>
        /// One &lt;task&gt;.xml per scheduled task; btn_openconfig_Click reads the -TASK one from here.
        /// </summary>
        public static string TasksFolderPath = FolderPath + "\\Tasks";
        public static string FirstStepMainURL = "";


        public static IHTMLElement ActiveElement = null;
        public static IHTMLElement FollowXpath = null;
        public static string GlobalXpath = "";
        public static string[] ArrayofGlobalXpath;
        public static string CaptureType = "";
        public static string ColumnName = "";
        public static bool FollowFlag = false;
        public static bool CaptureURL = false;
        public static bool NextPageMine = false;
        public static bool CaptureNumber = false;
        public static bool CaptureEmail = false;
        public static bool Seemore = false;
        public static bool ButtonSeemore = false;
        public static int FollowNumber = 0;
        /// <summary>
        /// Index of the next Config entry. The capture code adds one entry and then writes
        /// Config[IndexNumber], so this has to equal Config.Count before each add.
        /// </summary>
        public static int IndexNumber = 0;
        public static string ScrapPages = "";
        public static string RegEXString = "";
        public static List<ConfigurationClass> Config = new List<ConfigurationClass>();
        public static string ScrapData = "";
        public static string ConfigXml = "";
        public static string ConfigXmlTemp = FolderPath+"\\ConfigXmlTemp.xml";
        public static string ConfigTempBrowserFile = FolderPath+"\\configtemp.txt";
        //Used for Miner
        public static int CurrentRow = 0;

        //Used for generating links
        public static int linknumber = 0;
        /// <summary>
        /// Together with Counter, link1st, linknumber and linklast, this drives generated link
        /// lists. Step 1 gives link1st + (linknumber + i) + linklast; any other Step gives link1st
        /// + Step*i + linklast, for i from 0 up to Counter - 1.
        /// </summary>
        public static int Step = 0;
        public static int Counter = 0;
        public static string link1st = "";
        public static string linklast = "";
        public static string MatchString = "";
        //used For Shedular

        public static string SheduleType = "";
        public static string SheduleSaveResult = "";
        public static string ShedulePages = "";
        public static string ShedularXml = "";
        /// <summary>
        /// Task name from the -TASK argument. It is empty in interactive use, and several handlers
        /// branch on that.
        /// </summary>
        public static string ShedularArg="";

        public static List<string> LinkList = new List<string>();

        /// <summary>
        /// Resets the fields one configuration depends on; CaptureType, GlobalXpath and the
        /// scheduler values keep theirs. The lists are replaced rather than cleared, so a reference
        /// to an old list still sees its old contents.
        /// </summary>
        public static void RefreshVariables()
        {
            MainVariables.ColumnName = "";
            MainVariables.FollowFlag = false;
            MainVariables.CaptureNumber = false;
            MainVariables.CaptureEmail = false;
            MainVariables.CaptureURL = false;
            MainVariables.NextPageMine =false;
            MainVariables.FollowNumber = 0;
            MainVariables.IndexNumber = 0;
            MainVariables.ScrapPages = "";
            MainVariables.RegEXString = "";
            MainVariables.Config=new List<ConfigurationClass>();
            MainVariables.MainUrls = new List<string>();
        }
    }
}
