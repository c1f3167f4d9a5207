/*
 * Validates a license key in two stages. The key comes from the argument, or else from the first
 * row of piposkey. It is decrypted with a fixed passphrase, and its last ten characters are split
 * off as an expiry date. The rest is decrypted again with a machine string built from the
 * processor ID, the software code, the baseboard serial and the registered mobile number. lickey
 * returns 3 for an unreadable or past date, 2 when the second decryption yields the software code,
 * and 1 otherwise.
 */
using System;
using System.Linq;
using System.Data;
using System.Management;
using System.Windows.Forms;



namespace SyreMex
{
    class LicCheck
    {
        prireRen.connect c1 = new prireRen.connect();

        /// <summary>
        /// The flag only decides whether the near-expiry message box appears; it does not change
        /// the returned status.
        /// </summary>
        public int lickey(string keytext, bool flag)
        {
            string pass = "YOUR_LICENSE_PASSPHRASE";         //Key
            string sCom = "pipos";              //Soft Code
            string key = "";
            string k = "";
            string fk = "sfasdfs";

            string mo = "";
            //getmobie ******************************//

            if (keytext == "")
            {
                c1.open();
                DataTable dd = c1.select("select * from piposkey");
                if (dd.Rows.Count > 0)
                {
                    // Only the first stored key row is used.
                    fk = dd.Rows[0]["pi_key"].ToString();
                }
                c1.close();
            }
            else
            {
                fk = keytext;
            }
            mo = "";
            c1.open();
            DataTable dtm = c1.select("select * from piposreg");
            if (dtm.Rows.Count > 0)
            {
                mo = dtm.Rows[0]["MOBILE"].ToString();
            }
            c1.close();
            string di = "";
            string ExpDate = "";

            ManagementObjectSearcher mb = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
            foreach (ManagementObject moo in mb.Get())
            {
                // If several boards are returned, the last one's serial is kept.
                di = moo["SerialNumber"].ToString();
            }

            aeskey kEY = new aeskey();
            try
            {
                key = kEY.Decrypt(fk, pass);
                if (key.Length >= 10)
                {
                    // Example: a decrypted "ABCDEF12/31/2030" gives the date "12/31/2030" and
                    // leaves "ABCDEF" for the second decryption. With fewer than ten characters,
                    // ExpDate stays empty and the check below returns 3.
                    ExpDate = key.Substring((key.Length) - 10, 10);
                    key = key.Substring(0, (key.Length) - 10);
                }
            }
            catch 
            {
                // A failed decryption leaves ExpDate empty, so the method returns 3.
                key = "1";
            }

            int statusFlags = 1;
            if (!IsValidKeyDate(ExpDate))
            {
               return 3;
            }

            string _processorId = string.Empty;
            ManagementClass mc = new ManagementClass("win32_processor");
            ManagementObjectCollection moc = mc.GetInstances();
            // Any WMI failure is swallowed, leaving the processor ID empty and the machine string
            // shorter.
            try
            {
                foreach (ManagementObject mb1 in moc)
                {
                    if (_processorId == "")
                    {
                        _processorId = mb1.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
             }
            catch
            {
            }

            // The order of these parts must match the one used when the key was issued.
            k = _processorId + sCom + di+mo.Trim();
            try
            {
                key = kEY.Decrypt(key, k);
            }
            catch
            {
                key = "1";
            }
            if (sCom == key)
            {
                statusFlags = 2;

                IsValidKeyDateEarlyinfo(ExpDate, flag);
            }

            return statusFlags;
        }
        public static bool IsValidKeyDate(string ExpDate)
        {
            DateTime DATESTART = System.DateTime.Now;
            try
            {
                DateTime DATEEND = DateTime.ParseExact(ExpDate, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // The parsed date is midnight at its start, so the key stops being valid once the
                // expiry day begins.
                if (DateTime.Compare(DATESTART, DATEEND) <= 0)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool IsValidKeyDateEarlyinfo(string ExpDate, bool flag)
        {
            DateTime DATEEA = System.DateTime.Now;
            try
            {
                DateTime DATEEB = DateTime.ParseExact(ExpDate, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                TimeSpan diffg = DATEEB - DATEEA;
                // Days truncates, so 20 days and 23 hours still counts as 20 and triggers the
                // warning.
                if (diffg.Days <= 20)
                {
                    string kk = diffg.Days.ToString();
                    if (flag)
                    {
                        MessageBox.Show("Key Expires with in " + kk + " Days !!!, Kindly Buy New Key Soon!!!");
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

    }
}
