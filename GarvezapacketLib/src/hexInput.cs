/*
 * Hex text helpers for WinForms input and packet display. Two filters clean the contents of a text
 * box, and checkHexString validates a string. hexStringToByteArray and hexStringToUShortArray
 * parse hex text into bytes or big-endian 16-bit words. The byteArrayTo methods format bytes back
 * as lowercase hex.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Garveza.packetLib
{
    public class hexInput
    {
        /// <summary>
        /// Allows both letter cases and the space, unlike validDataHex.
        /// </summary>
        const string VALIDHEX = "[abcdefABCDEF0123456789 ]";

        public static void checkTextBoxInput(TextBox thisBox)
        {
            string inTxt = thisBox.Text;
            StringBuilder newString = new StringBuilder(16, 256);
            var mInvalidChars = Regex.Matches(inTxt, VALIDHEX);
            foreach (Match mChar in mInvalidChars)
            {
                newString.Append(inTxt[mChar.Index]);
            }
            thisBox.Text = newString.ToString();
        }// end checkTextBoxInput()

        public static void validateHexInputToTextBox(TextBox thisBox)
        {
            string outText = validDataHex(thisBox.Text);
            // Text is assigned only when something was removed, and the caret then moves to the
            // end of the shortened text.
            if (thisBox.Text != outText)
            {
                thisBox.Text = outText;
                thisBox.SelectionStart = outText.Length;
            }
        }//end validateHexInputToTextBox(TextBox thisBox)


        public static string validDataHex(string inTxt)
        {
            StringBuilder newString = new StringBuilder();
            if (inTxt.Length > 0)
            {
                for (int i = 0; i < inTxt.Length; i++)
                {
                    // Only digits and uppercase A–F are kept, while lowercase letters and spaces
                    // are dropped, so "1a F" becomes "1F".
                    if ((inTxt[i] >= '0' && inTxt[i] <= '9') ||
                        (inTxt[i] >= 'A' && inTxt[i] <= 'F'))
                    {
                        newString.Append(inTxt[i]);
                    }
                }//end for
            }//end if inTxt.Length > 0
            return (newString.ToString());
        } // end static string validDataHex(string inTxt)

        //returns true if string contains only valid hex characters
        public static bool checkHexString(string inString)
        {
            bool bCheckOK = true;

            // An empty string counts as valid. Any other character outside the hex digits,
            // including a space, fails the check.
            if (inString.Length > 0)
            {
                for (int i = 0; i < inString.Length; i++)
                {
                    if ((inString[i] < '0' || inString[i] > '9') &&
                        (inString[i] < 'A' || inString[i] > 'F') &&
                        (inString[i] < 'a' || inString[i] > 'f'))
                    {
                        bCheckOK = false;
                    }//end if
                }//end for i
                return (bCheckOK);
            }//end if inString.Length > 0
            else
            {
                return (true);
            }
        }//end checkHexString

        //converts string of hex values to array of byte values
        public static void hexStringToByteArray(string textString, byte[] outArray, int startIdx)
        {
            string text = textString;
            byte hexval;
            int ii = 0;
            int jj = 0; //for loop counter
            if (!checkHexString(textString))
                throw new System.ArgumentException("invalid hex string");

            // An odd count gets a leading zero so that the digits pair up from the right: "ABC"
            // becomes "0ABC" and yields 0x0A, 0xBC.
            if (textString.Length % 2 == 1)
                text = "0" + textString;
            if (outArray.Length < (text.Length / 2))
                throw new System.ArgumentException("invalid length for output array");
            // Bytes are written from outArray[0] on, two hex digits per byte.
            for (ii = 0; ii < text.Length; ii += 2)
            {
                // Byte.Parse with HexNumber accepts either letter case.
                hexval = Byte.Parse(text.Substring(ii, 2), System.Globalization.NumberStyles.HexNumber);
                outArray[jj++] = hexval;
            }
        }//end hexStringToByteArray

        //convert to ushort array
        public static void hexStringToUShortArray(string textString, ref UInt16[] outArray, int startIdx)
        {
            // The ceiling of length/2 matches the padded byte count; "ABC" needs 2 bytes.
            byte[] inArray = new byte[(int)Math.Ceiling((double)textString.Length / 2.0)];

            hexStringToByteArray(textString, inArray, 0);
            // Replaces the caller's array through ref. "ABC" gives one word, 0x0ABC, and "ABCDE"
            // gives {0x000A, 0xBCDE}.
            outArray = endianByteConvert.ByteArrayToUShortArray(inArray);
        }//end hexStringToUShortArray

        //converts array of byte values to string of hex values
        public static string byteArrayToString(byte[] inBytes)
        {
            int ii = 0;
            string outString = "";
            for (ii = 0; ii < inBytes.Length; ii++)
            {
                outString += inBytes[ii].ToString("x2");
            }//end for ii
            return (outString);
        }//end byteArrayToString

        public static String byteArrayToStringLsb(Byte[] inBytes)
        {
            int ii = 0;
            string outString = "";

            for (ii = 0; ii < inBytes.Length; ii++)
            {
                // Prepends each byte, which reverses the order: {0x12, 0x34} gives "3412".
                outString = inBytes[ii].ToString("x2") + outString;
            }//end for ii
            return (outString);
        }//end byteArrayToStringLsb

        public static String byteArrayToPacketSpacedString(Byte[] inBytes)
        {
            int ii = 0;
            string outString = "";

            // The four fixed groups take 7 bytes and the rest is payload. An input shorter than 7
            // bytes makes Substring throw.
            int dataLen = inBytes.Length - 7; //should be data length

            for (ii = 0; ii < inBytes.Length; ii++)
            {
                outString += inBytes[ii].ToString("x2");
            }//end for ii

            // Splits the bytes into groups of 2, 2, 1, the payload and 2. The nine bytes 11 22 33
            // 44 55 66 77 88 99 print as "1122 3344 55 6677 8899".
            return (outString.Substring(0, 4) + " " + outString.Substring(4, 4) + " " + outString.Substring(8, 2) + " " +
                outString.Substring(10, dataLen * 2) + " " + outString.Substring(outString.Length - 4, 4));

        }//end byteArrayToPacketSpacedString

    } //end class hexInput
}
