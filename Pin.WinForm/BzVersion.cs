/*
 * Makes a comparable number from a dotted version by zero-padding each part to four digits:
 * "1.2.3" gives "000100020003", that is 100020003.
 */
using System;

namespace Pin.WinForm
{
    public static class BzVersion
    {
        public static long VersionNumber(string strVersion)
        {
            string[] szVersion = strVersion.Split('.');
            string resultVersion = "";
            foreach (string v in szVersion)
            {
                resultVersion += v.PadLeft(4, '0');
            }
            return Int64.Parse(resultVersion);
        }
    }
}
