/*
 * Defines an exception for invalid base packets that can carry an extra error string besides the
 * usual message and inner exception.
 */
using System;

namespace Garveza.packetLib
{
    /// <summary>
    /// Exception class for Base Packet object
    /// </summary>
    public class InvalidBasePacketException : System.Exception
    {
        /// <summary>
        /// Stays null until ExtraErrorInfo is set, because no constructor assigns it.
        /// </summary>
        private string strExtraInfo;

        public InvalidBasePacketException() : base() 
        { 
        }

        public InvalidBasePacketException(string message) : base(message) 
        { 
        }

        public InvalidBasePacketException(string message, System.Exception e) : base(message, e) 
        { 
        }

        public string ExtraErrorInfo
        {
            get { return strExtraInfo; }
            set { strExtraInfo = value; }
        }
    } 
}
