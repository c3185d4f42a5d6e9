/*
 * Static helpers for a digit-string encoding of text, the hardware address of the first active
 * network adapter, and a deep copy through binary serialization.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;

using Microsoft.SharePoint.Client;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Taltero.FS2012.Common
{
    public class FSAPI
    {
        public static string Encryption(string source)
        {
            string result = source;

            StringBuilder sEncyrption = new StringBuilder();
            bool bFirst = true;
            // Each character becomes its numeric code padded to at least three digits, and only
            // the first code gets 300 added when it has fewer than three digits. Example: "AB"
            // gives 365 then 066, so "365066". A character code above 32767 makes Convert.ToInt16
            // throw.
            foreach (char c in result)
            {
                Int16 ascii = Convert.ToInt16(c);
                if (bFirst == true)
                {
                    if (ascii.ToString().Length < 3)
                    {
                        ascii = (Int16)(ascii + 300);
                    }
                    bFirst = false;
                }
                sEncyrption.Append(ascii.ToString("0##"));
            }
            return sEncyrption.ToString();
        }


        public static string Decryption(string fskey)
        {
            if (fskey.Length % 3 != 0)
            {
                return null;
            }
            return null;
        }


        public static string GetMacAddress()
        {
            string sMacAddress = string.Empty;
            // Takes the first adapter in the Up state and stops; the result is an empty string
            // when no adapter is up.
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus == OperationalStatus.Up)
                {
                    sMacAddress += adapter.GetPhysicalAddress().ToString();
                    break;
                }
            }
            return sMacAddress;
        }

        public static T Clone<T>(object obj)
        {
            // The whole object graph must be serializable. The result is a separate copy read back
            // from the stream, and the cast throws if that copy is not a T.
            using (Stream objectStream = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(objectStream, obj);
                objectStream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(objectStream);
            }

        }
    }
}
