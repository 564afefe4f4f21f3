/*
 * Filters a string down to the characters of a signed decimal number: digits, one decimal point
 * and an optional leading minus. Each character is checked by its position in the original string,
 * so the minus rule uses input positions, not output positions.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Garveza.packetLib
{
    public class DecimalInput
    {
        const string VALIDDECIMAL = "[-0123456789.]";


        public static string validateDataDecimal(string inTxt)
        {

            int numDecPts = 0;
            int numNeg = 0;
            StringBuilder newString = new StringBuilder();

            var mInvalidChars = Regex.Matches(inTxt, VALIDDECIMAL);
            foreach (Match schar in mInvalidChars)
            {
                char schr = inTxt[schar.Index];
                // Only the first point is kept and later points are dropped, so "1.2.3" becomes
                // "1.23".
                if (schr == '.')
                {
                    numDecPts++;
                    if (numDecPts > 1)
                    {
                    }
                    else
                    {
                        newString.Append(schr);
                    }
                }
                else if (schr == '-')
                {
                    numNeg++;
                    // A minus is kept only when it is the input's very first character; "x-5"
                    // yields "5" because that minus sits at input index 1.
                    if (numNeg > 1)
                    {
                    }
                    else if (schar.Index != 0)
                    {
                    }
                    else
                    {
                        newString.Append(schr);
                    }

                }
                else
                {
                    newString.Append(schr);
                }
            }

            return (newString.ToString());
        }// end validateDataDecimal

    }//end class
}
