/*
 * Activates a license key by sending it with the machine's volume serial, MAC address and CPU id
 * to a registration web service. Execute returns the service reply unchanged; only the reply
 * "PASS" calls setLicense. setLicense finds a hidden message in the default inbox, writes two
 * encrypted string properties to it (a fixed product value and the activation key), saving after
 * each, and only then marks the add-in activated.
 */
using System;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
     class Register
    {
        /// <summary>
        /// Execute registration
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string Execute(string key)
        {
            AddinModule addin = null;
            string vol = "";
            string cpu = "";
            string mac = "";

            // setLicense needs the running add-in for the Outlook session, the logger and
            // LicStatus.
            addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;

            MachineInfo.GetInfo gi = new MachineInfo.GetInfo();

            //get register parameters
            vol = gi.GetVolumeSerial("");
            mac = gi.GetMACAddress();
            cpu = gi.GetCPUId();

            com.quaroro.www.pgxwsdl call = new com.quaroro.www.pgxwsdl();

            string ret = call.register_ex2(key, "197", vol, cpu, mac);
            //If registered - store the license in memory and set license
            if (ret == "PASS")
                setLicense(addin, key);

            return ret;
        }

        /// <summary>
        /// Set internal memory variables for license information
        /// </summary>
        /// <param name="addin"></param>
        /// <param name="actkey"></param>
        static void setLicense(AddinModule addin, string actkey)
        {
            int pos = 0;
            Redemption.SafeItems ignorelist = null;
            Outlook.MAPIFolder inbox = addin.OutlookApp.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Redemption.MAPIFolder rinbox = RedemptionLoader.new_MAPIFolder();
            Redemption.MessageItem item = null;
            // Wraps the Outlook inbox in a Redemption folder so its hidden items can be read.
            rinbox.Item = inbox;

            //Create new crypto object
            Crypto crypto = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            crypto.Password = "CRYPTO_PASSWORD_PLACEHOLDER";

            try
            {
                string enc = string.Empty;

                ignorelist = rinbox.HiddenItems;
                // If no hidden item is found, nothing is written and LicStatus stays unchanged,
                // although Execute still returns "PASS".
                item = (Redemption.MessageItem)(ignorelist["PS.MS.Outlook.InboxProperties.65"]);

                if (item != null)
                {
                    //Set product key
                    pos = item.GetIDsFromNames("{090AD1C1-053D-40f6-97FD-9BCC6CECD09B}", "PGProperty4");
                    // OR-ing 0x1E sets the property tag's type to the MAPI string type.
                    pos = pos | 0x0000001E;
                    enc = crypto.Encrypt("5555");
                    item[pos] = enc;
                    item.Save();

                    //Set activation key
                    pos = item.GetIDsFromNames("{2701FB4D-43FF-47c8-AABB-00E31B00070E}", "PGProperty5");
                    pos = pos | 0x0000001E;
                    enc = crypto.Encrypt(actkey);
                    item[pos] = enc;
                    item.Save();

                    // Set only after both properties are saved; an exception before it leaves the
                    // status unchanged.
                    addin.LicStatus = AddinModule.AddinLicenseStatus.licActivated;

                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so Execute's return value does not reflect a
                // failed local save.
                addin.Logger.Error("An error has occurred activating the license " + e.Message);
            }

            // Release happens after the try block whether or not it succeeded.
            if (ignorelist != null)
                Marshal.ReleaseComObject(ignorelist);

            if (inbox != null)
                Marshal.ReleaseComObject(inbox);

            if (rinbox != null)
                Marshal.ReleaseComObject(rinbox);

            if (item != null)
                Marshal.ReleaseComObject(item);
        }

    }
}
