/*
 * Writes the configuration held in memory, the addresses in MainVariables.MainUrls and every entry
 * of MainVariables.Config, to the temporary file named by MainVariables.ConfigXmlTemp, removing an
 * earlier copy first. The result is a Configuration root with one Info element: inside it comes a
 * MainURLs element with one URL child per address, then one Captured element per entry, in list
 * order. Booleans and numbers are written with ToString, so flags appear as True or False, the
 * exact texts ReadConfigFile tests for when it reads the same layout back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace DataScraper
{
    class CreateVirualBox
    {

        public static void CreateBox()
        {
            XmlDocument doc = new XmlDocument();
           
            if (File.Exists(MainVariables.ConfigXmlTemp))
            {
                File.Delete(MainVariables.ConfigXmlTemp);
            }
            
            // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute out
            // of the XML declaration.
            XmlTextWriter writer = new XmlTextWriter(MainVariables.ConfigXmlTemp,null);
            writer.WriteStartDocument();
            writer.WriteStartElement("Configuration");
            writer.WriteStartElement("Info");


            writer.WriteStartElement("MainURLs");
            foreach (string item in MainVariables.MainUrls)
            {
                writer.WriteStartElement("URL");
                writer.WriteString(item);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            // The Captured elements are siblings of MainURLs inside Info, which is where the path
            // Configuration/Info/Captured used in loading looks for them.
            foreach (ConfigurationClass item in MainVariables.Config)
            {
                writer.WriteStartElement("Captured");
                writer.WriteStartElement("Xpath");
                writer.WriteString(item.Xpath);
                writer.WriteEndElement();
                writer.WriteStartElement("Type");
                writer.WriteString(item.Type);
                writer.WriteEndElement();
                writer.WriteStartElement("ColumnName");
                writer.WriteString(item.ColumnName);
                writer.WriteEndElement();
                writer.WriteStartElement("FollowLink");
                writer.WriteString(item.FollowLink.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("CaptureURL");
                writer.WriteString(item.CaptureURL.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("CaptureNumber");
                writer.WriteString(item.CaptureNumber.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("CaptureEmail");
                writer.WriteString(item.CaptureEmail.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("FollowNumber");
                writer.WriteString(item.FollowNumber.ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("Pages");
                writer.WriteString(item.Pages);
                writer.WriteEndElement();
                writer.WriteStartElement("RegExExpression");
                writer.WriteString(item.RegEXEpression);
                writer.WriteEndElement();
                writer.WriteStartElement("NextPage");
                writer.WriteString(item.NextPageMine.ToString());
                writer.WriteEndElement();
       
                writer.WriteEndElement();
            }
            // These two calls close Info and then Configuration; Close then flushes the writer and
            // releases the file.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
        }
    }
}
