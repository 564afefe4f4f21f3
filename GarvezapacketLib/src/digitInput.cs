/*
 * Digit-only checks for a plain string and for a WinForms text box, whose text is rewritten with
 * every non-digit character removed.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Garveza.packetLib
{
    public class digitInput
    {
        const string VALIDDIGIT = "[0-9]";
        const string NOTDIGIT = "[^0-9]";

        public static bool checkDigitString(string inString)
        {
            // An empty string contains no non-digit, so it returns true.
            if (Regex.IsMatch(inString, NOTDIGIT))
                return (false);
            else
                return (true);
        }

        public static void checkTextBoxDigitInput(TextBox thisBox)
        {
            string inTxt = thisBox.Text;
            // The builder's maximum capacity is 256, so Append throws once more than 256 digits
            // are kept.
            StringBuilder newString = new StringBuilder(16, 256);
            var mInvalidChars = Regex.Matches(inTxt, VALIDDIGIT);
            foreach (Match mChar in mInvalidChars)
            {
                newString.Append(inTxt[mChar.Index]);
            }
            thisBox.Text = newString.ToString();
        }// end checkTextBoxDigitInput()
    }
}
