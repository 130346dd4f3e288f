/*
 * Loads the POS connection settings, a TCP port and a USB mode flag, from an XML file in the app's
 * local storage. ReadConfig blocks on the async ReadTextFile, which turns any read failure into an
 * empty string. A missing or unreadable file therefore leaves the field defaults (3000 and false)
 * in place.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using MPos.ConnectionLayer;

namespace ConnectionLayerUniversal.MPos.ConnectionLayer
{
	public class PosConfig
	{
		public int PortaTCP = 3000;
        public bool UsbMode = false;

        /// <summary>
        /// Read user configuration from file
        /// </summary>
        public void ReadConfig()
        {
            string fileName = "user.config";

            // .Result blocks the calling thread until the async read finishes.
            string retValue = ReadTextFile(fileName).Result;
            // Empty text means the file was missing, unreadable or empty, so parsing is skipped
            // and the defaults stay.
            if (retValue.Length>0) {

                XDocument doc = XDocument.Parse(retValue);
                IEnumerable<XElement> elems = doc.Descendants("userSettings").Descendants("setting");

                foreach (XElement elem in elems)
                {
                    string elementName = elem.Attribute("name").Value;
                    string elementValue = elem.Value;

                    // Names match without regard to case, so "PortaTcp" and "PORTATCP" both hit.
                    // Unknown names are ignored, and a repeated name lets the last value win.
                    switch (elementName.ToUpper())
                    {
                        case "PORTATCP":
                            // Convert.ToInt32 throws FormatException for non-numeric text such as
                            // "30a0".
                            PortaTCP = Convert.ToInt32(elementValue);
                            break;
                        // The value test is case-sensitive: only exactly "USB" sets UsbMode, and
                        // "usb" or any other text sets it to false.
                        case "MODE":
                            // we are comparing strings, not values
                            // ReSharper disable once StringLiteralTypo
                            UsbMode = elementValue == "USB";
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Read text file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static async Task<string> ReadTextFile(string filename)
        {
            var retValue = "";

            var logger = new Logger("ConnectionLayer:PosConfig");

            try
            {
                // GetFileAsync throws when the file does not exist, and the catch below handles
                // that.
                StorageFile file = await ApplicationData.Current.LocalFolder.GetFileAsync(filename);
                retValue = await FileIO.ReadTextAsync(file);
            }
            catch(Exception e)
            {
                logger.info(String.Format("Unable to read User config file '{0}', use BT. Error found: {1}", filename, e.Message));
            }
            return retValue;
        }
    }
}
