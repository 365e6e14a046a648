using System.Text;

namespace CALDEREN.Crypt
{
    /// <summary>
    /// One routine for both directions: each character is XORed with the key, so applying it
    /// twice gives the original text back.
    /// </summary>
    public class ZgCrypt
    {
        private const string key = "ZG-IO-LINK-HMI";

        public string encryptDecrypt(string input)
        {
            StringBuilder result = new StringBuilder(input.Length);
            for (int i = 0; i < input.Length; i++)
            {
                result.Append((char)(input[i] ^ key[i % key.Length]));
            }
            return result.ToString();
        }
    }
}
