/*
 * Static helpers for a Windows Forms tool. They convert between byte arrays, hex text, ushort
 * words and strings, check whether the network can be reached, build zip archives in memory,
 * export the registry's uninstall list, and read or change folder and file access rules.
 * ParseInputString is the main chain: it rewrites typed number tokens into hex with ReplaceFirst
 * and ByteArrayToString, then turns that hex into bytes with StringToByteArray. Almost every
 * member is static and keeps no state. GetStringWidth and ActiveWindowTitle need an instance, and
 * ActiveWindowTitle uses the two user32 imports except on Unix.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using Microsoft.VisualBasic;

namespace CALDEREN.Utility
{
    public class FunctionUtilitys
    {
        /// <summary>
        /// Handle of the window that currently receives user input on the desktop; only
        /// ActiveWindowTitle uses it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Copies up to count - 1 title characters of hwnd into ss and returns how many were
        /// copied.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hwnd, StringBuilder ss, int count);

        /// <summary>
        /// Lowercase hex, two digits per byte with no separator, so {0x0a, 0xff} gives "0aff". A
        /// null array gives a single space rather than an empty string, and an empty array gives
        /// "".
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            if (ba != null)
            {
                StringBuilder hex = new StringBuilder(ba.Length * 2);

                foreach (byte b in ba)
                    hex.AppendFormat("{0:x2}", b);

                return hex.ToString();
            }
            else
                return " ";
        }

        /// <summary>
        /// Same as ByteArrayToString, but each pair is followed by a space, the last one included:
        /// {0x0a, 0xff} gives "0a ff ".
        /// </summary>
        public static string ByteArrayToStringBackSpaceSepatated(byte[] ba)
        {
            if (ba != null)
            {
                StringBuilder hex = new StringBuilder(ba.Length * 2);

                foreach (byte b in ba)
                    hex.AppendFormat("{0:x2} ", b);

                return hex.ToString();
            }
            else
                return " ";
        }

        /// <summary>
        /// Uppercase variant with no null check: BitConverter gives "0A-FF" for {0x0a, 0xff}, and
        /// removing the dashes leaves "0AFF".
        /// </summary>
        public static string ByteArrayToString_V2(byte[] ba)
        {
            return BitConverter.ToString(ba).Replace("-", "");
        }

        /// <summary>
        /// Decodes ASCII after dropping trailing zero bytes, so {0x41, 0x42, 0, 0} gives "AB".
        /// Zeros before the last non-zero byte stay in the result, and an empty or all-zero array
        /// gives "".
        /// </summary>
        public static string ByteArrayToAsciiString(byte[] data)
        {
            if (data == null || data.Length == 0)
                return string.Empty;

            // Scans back from the end to the last non-zero byte; index + 1 is then the number of
            // bytes to decode.
            int index = data.Length - 1;
            while (index >= 0 && data[index] == 0)
            {
                index--;
            }

            if (index < 0)
                return string.Empty;

            return Encoding.ASCII.GetString(data, 0, index + 1);
        }

        /// <summary>
        /// Pairs bytes into words in the machine's byte order, so on little-endian {0x34, 0x12}
        /// gives 0x1234. An odd final byte is dropped: 5 bytes yield 2 words.
        /// </summary>
        public static ushort[] ByteArrayToUshortArray(byte[] data)
        {
            ushort[] res = new ushort[data.Length / 2];

            for (int i = 0; i < res.Length; i++)
            {
                res[i] = BitConverter.ToUInt16(data, i * 2);
            }

            return res;
        }

        /// <summary>
        /// By default each word is written high byte first on a little-endian machine, so 0x1234
        /// becomes {0x12, 0x34}. skipEnding keeps the machine's order, giving {0x34, 0x12}. On a
        /// big-endian machine both settings give the same bytes.
        /// </summary>
        public static byte[] UshortArrayToByteArray(ushort[] data, bool skipEnding = false)
        {
            byte[] result = new byte[data.Length * 2];

            for (int i = 0; i < data.Length; i++)
            {
                byte[] pair = BitConverter.GetBytes(data[i]);

                if (BitConverter.IsLittleEndian && !skipEnding)
                {
                    result[i * 2] = pair[1];
                    result[i * 2 + 1] = pair[0];
                }
                else
                {
                    result[i * 2] = pair[0];
                    result[i * 2 + 1] = pair[1];
                }
            }

            return result;
        }

        /// <summary>
        /// Reads hex digit pairs, so "0aff" gives {0x0a, 0xff}, and a single character becomes one
        /// byte. If a pair fails to convert, the error is logged and the exception is passed on to
        /// the caller.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = null;

            if (NumberChars > 1)
            {
                bytes = new byte[NumberChars / 2];

                try
                {
                    // Callers must pass an even number of digits. With an odd length above one,
                    // the final Substring(i, 2) runs past the end and throws, and the catch logs
                    // that exception and rethrows it.
                    for (int i = 0; i < NumberChars; i += 2)
                    {
                        bytes[i / 2] = System.Convert.ToByte(hex.Substring(i, 2), 16);
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("StringToByteArray convertion von '" + hex + "' fail: " + e.Message);
                    throw;
                }
            }
            else
            {
                // A one-character string is read as a single hex digit, so "f" gives {0x0f}.
                bytes = new byte[1];
                bytes[0] = System.Convert.ToByte(hex, 16);
            }

            return bytes;
        }

        /// <summary>
        /// Copies the UTF-16 code units as they lie in memory, two bytes per char, with no encoding
        /// step or byte order mark. On little-endian, "AB" gives {0x41, 0x00, 0x42, 0x00}.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * 2];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Decodes through a StreamReader, which reads UTF-8 unless the bytes start with a byte
        /// order mark naming another encoding.
        /// </summary>
        public static string BytesToStringConversion(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                using (var streamReader = new StreamReader(stream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Returns the width that MeasureString reports for the text in the given font, in the
        /// units of the paint event's Graphics.
        /// </summary>
        public double GetStringWidth(PaintEventArgs e, string measureString, Font stringFont)
        {
            SizeF stringSize = new SizeF();

            stringSize = e.Graphics.MeasureString(measureString, stringFont);

            return stringSize.Width;
        }

        /// <summary>
        /// Counts the network as up if a response stream can be opened from a fixed public web
        /// address. Any failure, such as a DNS error, a timeout or an HTTP error status, returns
        /// false. The stream is closed at once without being read.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (var stream = client.OpenRead("http://google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool PingNetwork(string hostNameOrAddress)
        {
            bool pingable = false;

            using (Ping pinger = new Ping())
            {
                // Sends a 32-byte ASCII payload; with the 250 ms timeout, a slow host counts as
                // unreachable.
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";

                byte[] buffer = Encoding.ASCII.GetBytes(data);

                int timeout = 250;

                // Bad host names and other ping exceptions are swallowed as "not pingable"; only a
                // reply with IPStatus.Success returns true.
                try
                {
                    PingReply reply =
                        pinger.Send(hostNameOrAddress, timeout, buffer);
                    pingable = reply.Status == IPStatus.Success;
                }
                catch
                {
                    pingable = false;
                }
            }

            return pingable;
        }

        /// <summary>
        /// Replaces only the first occurrence found by the culture-sensitive IndexOf, and text
        /// without search comes back unchanged. An empty search matches at position 0, so replace
        /// is put in front of the text.
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replace)
        {
            int pos = text.IndexOf(search);

            if (pos < 0)
            {
                return text;
            }

            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        /// <summary>
        /// Turns a line of typed tokens into bytes. Integer tokens such as "&gt;u16(0x1234)" or
        /// "i8(-5)" and float tokens such as "f32(1.5)" are rewritten as hex text, which is then
        /// parsed together with the hex digits around them. A "&gt;" prefix, or no prefix, gives
        /// big-endian bytes and "&lt;" gives little-endian. Any error is shown in a warning box and
        /// null is returned.
        /// </summary>
        public static byte [] ParseInputString(string input)
        {
            string inputString = input;
            byte [] result = null;

            try
            {
                RegexOptions options = RegexOptions.Singleline | RegexOptions.IgnoreCase;

                //integer numbers
                foreach (Match m in Regex.Matches(input, @"(<|>)?(i|I|u|U)(8|16|32|64)[ \t]?\((.*?)[ \t]?\)", options)) //integer numbers conversion
                {
                    int bits = Convert.ToByte(m.Groups[3].Value);
                    byte[] tmp = null;
                    string tmpsum = string.Empty;

                    // A number is either plain decimal digits, or an optional 0, then a sign or x,
                    // then hex digits. So "0x1f", "-5" and "42" all match.
                    foreach (Match m2 in Regex.Matches(m.Groups[4].Value, @"[0]?[-+xX][0-9a-fA-F]+|[0-9]+", options))
                    {
                        // A lowercase "0x" selects base 16, a prefix that Convert accepts for that
                        // base. Anything else, "0X" included, is parsed as decimal.
                        int numberbase = m2.Value.Contains("0x") ? 16 : 10;

                        switch (bits)
                        {
                            case 8:
                                tmp = new byte[1];
                                if (m.Groups[2].Value.ToUpper().Equals("I"))
                                {
                                    // The signed value is cast to its byte pattern, so "i8(-5)"
                                    // yields 0xfb.
                                    sbyte a = Convert.ToSByte(m2.Value,numberbase);
                                    tmp[0] = (byte)a;
                                }
                                else
                                  tmp[0] = Convert.ToByte(m2.Value, numberbase);
                                break;
                            
                            case 16:
                                if (m.Groups[2].Value.ToUpper().Equals("I"))
                                    tmp = BitConverter.GetBytes(Convert.ToInt16(m2.Value,numberbase));
                                else
                                    tmp = BitConverter.GetBytes(Convert.ToUInt16(m2.Value, numberbase));
                                break;
                            
                            case 32:
                                if (m.Groups[2].Value.ToUpper().Equals("I"))
                                    tmp = BitConverter.GetBytes(Convert.ToInt32(m2.Value, numberbase));
                                else
                                    tmp = BitConverter.GetBytes(Convert.ToUInt32(m2.Value, numberbase));
                                break;
                            
                            case 64:
                                if (m.Groups[2].Value.ToUpper().Equals("I"))
                                    tmp = BitConverter.GetBytes(Convert.ToInt64(m2.Value, numberbase));
                                else
                                    tmp = BitConverter.GetBytes(Convert.ToUInt64(m2.Value, numberbase));
                                break;
                        }

                        // Trace ">u16(0x1234)": GetBytes gives {0x34, 0x12} on little-endian, the
                        // reverse makes {0x12, 0x34}, and the token becomes "1234". "<u16(0x1234)"
                        // skips the reverse and gives "3412".
                        if (m.Groups[1].Value.ToUpper().Equals(">") || m.Groups[1].Value.ToUpper().Equals(""))
                        {
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(tmp);
                            }
                        }
                        else
                        {
                            if (!BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(tmp);
                            }
                        }

                        // Several values in one token are joined, so "u8(1 2)" gives "0102".
                        tmpsum += ByteArrayToString(tmp);
                    }

                    // Matches are taken from the unchanged input, while the replacements go into
                    // inputString. ReplaceFirst swaps the first copy of the token still present,
                    // so repeated identical tokens are replaced one after another.
                    inputString = ReplaceFirst(inputString, m.Value, tmpsum);
                }

                //float numbers
                foreach (Match m in Regex.Matches(input, @"(<|>)?(f|F)(32|64)[ \t]?[\(\{](.*?)[ \t]?\)", options))//float numbers conversion
                {
                    int bits = Convert.ToByte(m.Groups[3].Value);
                    byte[] tmp = null;
                    string tmpsum = string.Empty;

                    // Accepts an optional sign, a decimal fraction and an exponent, such as
                    // "-1.5", ".5", "3." or "2e10". A comma is never part of a number.
                    foreach (Match m2 in Regex.Matches(m.Groups[4].Value, @"([-+]?[0-9]*\.?[0-9]+|[0-9]+\.)([eE][-+]?[0-9]+)?", options))
                    {
                        switch (bits)
                        {
                            // values for configuration float datatypes were not being parsed using the invariant culture.  This was leading to conversion errors when using a comma to delimit the float.  
                            // e.g. catch 0,333333 meant that we were actually sending the value 3 (0.333333 was being truncated to 0).
                            // This was correctly sending the catch value for floats configured with a . separator.
                            case 32:
                                // Trace "f32(1.5)": 1.5f is 0x3FC00000, so GetBytes gives {00, 00,
                                // C0, 3F} on little-endian, and the big-endian default reverses
                                // this to "3fc00000".
                                tmp = BitConverter.GetBytes(Convert.ToSingle(m2.Value, CultureInfo.InvariantCulture));
                                break;

                            case 64:
                                tmp = BitConverter.GetBytes(Convert.ToDouble(m2.Value, CultureInfo.InvariantCulture));
                                break;
                        }

                        if (m.Groups[1].Value.ToUpper().Equals(">") || m.Groups[1].Value.ToUpper().Equals(""))
                        {
                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(tmp);
                            }
                        }
                        else
                        {
                            if (!BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(tmp);
                            }
                        }

                        tmpsum += ByteArrayToString(tmp);
                    }

                    inputString = ReplaceFirst(inputString, m.Value, tmpsum);
                }

                // Spaces and commas left between values are removed first, so "01 02,03" becomes
                // {0x01, 0x02, 0x03}. An odd number of remaining digits makes StringToByteArray
                // throw, and that exception ends in the message box below.
                result = StringToByteArray(inputString.Replace(" ", "").Replace(",", ""));
            }
            catch(Exception e)
            {
                MessageBox.Show("Input string can't be converted." + "\n" + e.Message, "Input error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return result;
        }

        //Converting hex number as 12 digits long int to Mac-Adress (00:11:22:33:44:55)
        public static string HexToMacString(ulong hexInt)
        {
            string ret = "";

            if (hexInt > 0xFFFFFFFFFFFF)
                return ret;

            string hex = hexInt.ToString("X12");

            // Each pass moves two characters, through the loop's i++ and the one inside, so one
            // pair is taken at a time; the trailing colon is cut off afterwards.
            for (int i = 0; i < hex.Length; i++)
            {
                ret += hex.Substring(i, 2) + (':');
                i++;
            }

            ret = ret.Substring(0, ret.Length - 1);

            return ret;
        }

        /// <summary>
        /// Builds a zip in memory with one entry per dictionary item: the key is the entry path and
        /// the value is its content.
        /// </summary>
        public static byte[] ZipFiles(Dictionary<string, byte[]> files)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(ms,
                    System.IO.Compression.ZipArchiveMode.Update))
                {
                    foreach (KeyValuePair<string, byte[]> file in files)
                    {
                        var entry = zip.CreateEntry(file.Key);
                        using (BinaryWriter writer = new BinaryWriter(entry.Open()))
                        {
                            writer.Write(file.Value);
                        }
                    }
                }
                // Reached only after the archive has been disposed, which writes the zip's central
                // directory into ms. MemoryStream.ToArray still returns the bytes after the
                // archive has closed the stream.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes a header line, then one semicolon-separated line for each subkey of the
        /// machine-wide Uninstall registry key. A value the subkey lacks becomes an empty field,
        /// and each data line ends with an extra ";" that the header does not have.
        /// </summary>
        public static void GetInstalledApps (string path)
        {
            List<string> AppNameKeys = new List<string>(); 
            //Subkey of installed apps
            string Key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            /*RegistryKey.OpenSubKey(name)
            Retrieves a specified subkey. Returns null if name is not a 
            valid subkey, or cannot be found.
            The name parameter is case-insensitive.*/
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(Key))
            {
                /*GetSubKeyNames()
                Override: Retrieves an array of strings containing all the 
                subkey names.*/
                AppNameKeys.Add("DisplayName;DisplayVersion;Publisher;InstallDate;EstimatedSize;InstallLocation");
                foreach (string skName in rk.GetSubKeyNames())
                {
                    /*RegistryKey.OpenSubKey(name)
                    Retrieves a specified subkey. Returns null if name is not a 
                    valid subkey, or cannot be found.
                    The name parameter is case-insensitive.  */
                    using (RegistryKey sk = rk.OpenSubKey(skName))
                    {
                        // A subkey that cannot be opened or read is logged and skipped, so the
                        // rest of the list is still written.
                        try
                        {
                            string AppName = string.Empty;
                            string DisplayName = sk.GetValue("DisplayName")?.ToString();
                            string Version = sk.GetValue("DisplayVersion")?.ToString();
                            string Publisher = sk.GetValue("Publisher")?.ToString();
                            string sDate = sk.GetValue("InstallDate")?.ToString();
                            string size = sk.GetValue("EstimatedSize")?.ToString();
                            string path2= sk.GetValue("InstallLocation")?.ToString();

                            if (DisplayName != null)
                                AppName += DisplayName.ToString();
                            AppName += ";";
                            if (Version != null)
                                AppName += Version.ToString();
                            AppName += ";";
                            if (Publisher != null)
                                AppName += Publisher.ToString();
                            AppName += ";";
                            if (sDate != null)
                                AppName += sDate.ToString();
                            AppName += ";";
                            if (size != null)
                                AppName += size.ToString();
                            AppName += ";";
                            if (path2 != null)
                                AppName += path2.ToString();
                            AppName += ";";
                            AppNameKeys.Add(AppName);
                        }
                        catch (Exception ex)
                        { Console.WriteLine(ex.Message, "Exception in GetInstalledApps"); }
                    }
                }
            }
            try
            { 
                // Creates or overwrites the file at path; write errors are only logged.
                StreamWriter sw = new StreamWriter(path);

                foreach (string item in AppNameKeys)
                    sw.WriteLine(item);
                sw.Close();
            }
            catch (Exception ex)
            { Console.WriteLine("Save to List" + ex.Message, "Exception in GetInstalledApps"); }
            
        }

        /// <summary>
        /// True only if an Allow rule for the built-in Users group grants both CreateFiles and
        /// CreateDirectories. Rules for other identities, including the current user, are not
        /// examined. Where the runtime has no access rules (Mono) a test file is written instead. A
        /// missing folder or any other exception gives false.
        /// </summary>
        public static bool HasFolderWritePermission(string destDir)
        {
            if (string.IsNullOrEmpty(destDir) || !Directory.Exists(destDir)) return false;
            try
            {
                DirectorySecurity security = Directory.GetAccessControl(destDir);
                SecurityIdentifier users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                foreach (AuthorizationRule rule in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    if (rule.IdentityReference == users)
                    {
                        FileSystemAccessRule rights = ((FileSystemAccessRule)rule);
                        if (rights.AccessControlType == AccessControlType.Allow)
                        {
                            // Both flags must be set in the same rule; a rule that grants only one
                            // of them does not count.
                            if ((rights.FileSystemRights & FileSystemRights.CreateFiles) > 0 && (rights.FileSystemRights & FileSystemRights.CreateDirectories) > 0) return true;
                        }
                    }
                }
                return false;
            }
            catch (PlatformNotSupportedException)
            {
                // No access rules where the runtime has none (Mono): try writing a file instead.
                try
                {
                    // A random file name keeps the probe from overwriting an existing file, and
                    // the probe is deleted right after it is written.
                    string probe = Path.Combine(destDir, Path.GetRandomFileName());
                    File.WriteAllText(probe, string.Empty);
                    File.Delete(probe);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Looks at every access rule on the file, Allow or Deny, inherited or explicit. For each
        /// rule whose rights are not exactly FullControl, it adds an Allow FullControl rule for the
        /// same account and saves the change at once. Errors from reading or writing the access
        /// control go to the caller.
        /// </summary>
        public static void SetAccessRights(string file)
        {
            FileSecurity fSecurity = File.GetAccessControl(file);

            // Get the collection of authorization rules that apply to the file.
            AuthorizationRuleCollection acl = fSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));
            foreach (FileSystemAccessRule ar in acl)
            {
                //Get the user name.
                string userName = ar.IdentityReference.Value;

                if (ar.FileSystemRights != FileSystemRights.FullControl)
                {
                    //Set full control for this user.
                    FileSecurity fSecurity2 = File.GetAccessControl(file);

                    //Add the FileSystemAccessRule to the security settings.
                    FileSystemAccessRule accessRule = new FileSystemAccessRule(userName,
                        FileSystemRights.FullControl, AccessControlType.Allow);
                    // The security object is fetched again for each rule, so every save starts
                    // from the rules currently on the file, including any added earlier in this
                    // loop.
                    fSecurity2.AddAccessRule(accessRule);
                    //Set the new access settings.
                    File.SetAccessControl(file, fSecurity2);
                }
            }
        }

        /// <summary>
        /// Swaps the high and low four bits, so 0xA5 becomes 0x5A and 0x12 becomes 0x21.
        /// </summary>
        public static byte ByteReverse(byte b)
        {
            b = (byte)(((b & 0xF0) >> 4) | ((b & 0x0F) << 4));
            return b;
        }

        /// <summary>
        /// Bit i of the result is bit offset + i of source. If offset + length goes past
        /// source.Length, the BitArray indexer throws.
        /// </summary>
        public static BitArray CopySliceOfBitArray(BitArray source, int offset, int length)
        {
            BitArray dest = new BitArray(length);

            for (int i = 0; i < length; i++)
            {
                dest[i] = source[offset + i];
            }

            return dest;
        }

        /// <summary>
        /// Replaces every comma and every dot with the current culture's decimal separator, so
        /// under a comma culture both "1,5" and "1.5" become "1,5". A thousands separator in the
        /// input is turned into a decimal separator as well.
        /// </summary>
        public static string IlliminateDecimalSeparator(string input)
        {
            string retVal = input;
            NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;

            retVal = input.Replace(",", decimalSeparator);
            retVal = retVal.Replace(".", decimalSeparator);

            return retVal;
        }

        /// <summary>
        /// On Unix, returns the text of this program's form that has the focus. On Windows, returns
        /// the title of the foreground window of any program, up to 255 characters, or "" when
        /// there is none.
        /// </summary>
        public string ActiveWindowTitle()
        {
            // Without user32 (Mono): the title of the program's form that holds the keyboard focus.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                    if (form.ContainsFocus) return form.Text;
                return "";
            }

            StringBuilder sb = new StringBuilder(256);

            // Get the handle of the active window
            IntPtr handle = IntPtr.Zero;

            // Set the pointer, this will work if have a active
            // windows open
            handle = GetForegroundWindow();

            // GetWindowText returns 0 both for an empty title and for a failure, and either case
            // gives "".
            if (GetWindowText(handle, sb, 256) > 0)
                return sb.ToString();
            else
                return "";
        }
    }
}
