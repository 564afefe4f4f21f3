/*
 * Connects to a serial port through GarvezaUCBSerial and adds a blocking request/reply call on top
 * of it. AddPacket takes each packet offered to it and hands one whose id matches the awaited type
 * to a thread waiting in SendPacketAndReturnResponse. The two methods meet through the
 * responseSignal monitor and the shared responsePacket and expectedResponseType fields. The
 * connect overloads store the port name and baud before opening and swallow errors, so callers
 * read connected to learn the outcome.
 */
using System;
using System.IO.Ports;
using System.Threading;
using NationalInstruments.UI;

//system example viewer instance pane
using NationalInstruments.UI.WindowsForms;

//Library Manager Class

//packet library
using Garveza.packetLib;

//serial driver library
using Garveza.UCBComm;

//rx packet management library
using Garveza.rxChannel;

// control panel classes
using Bitmap = System.Drawing.Bitmap;               // disambiguate reference
using System.Drawing;


namespace GARVEZA.NavView
{
    public class navViewComm2
    {
        /// <summary>
        /// Milliseconds that SendPacketAndReturnResponse waits in Monitor.Wait before giving up and
        /// returning null.
        /// </summary>
        private const int MAX_RESPONSE_TIME = 2500;
        public rxChannel rxChan;

        GarvezaUCBSerial ucbSerial;
        public string comPort;
        public int baudRate;

        packet responsePacket;
        object responseSignal;
        /// <summary>
        /// Starts as FACTORY_RAW7, so before any request AddPacket already accepts and stores
        /// packets with that id. Each request overwrites it, and it stays set after a timeout.
        /// </summary>
        garvezaPacketEnum expectedResponseType = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7;

        public bool connected {
            get { return ucbSerial != null && ucbSerial.IsOpen; }
        }
        public navViewComm2()
        {
            responseSignal = new object();
            baudRate = 57600;

            rxChan = new rxChannel();
            rxChan.rxPacket = new navPacket();
        }

        void closeConnection()
        {
            if (ucbSerial != null && ucbSerial.IsOpen)
            {
                ucbSerial.Close();
            }
        }

        void openPort(string com, int baud)
        {
            if (ucbSerial == null || !ucbSerial.IsOpen)
            {
                ucbSerial = new GarvezaUCBSerial(com, baud);
            }

            // Runs even when the existing port was kept, so the current rxChan is attached either
            // way. An already open port keeps its old name and baud; new values take effect only
            // after a disconnect.
            ucbSerial.rxChan = this.rxChan;
        }

        public bool AddPacket(packet curPacket)
        {

            // Pulses only for the awaited id. Every other packet, and null, is ignored, yet true
            // is returned in all cases.
            if (curPacket != null && (int)expectedResponseType == curPacket.id)
            {
                lock (responseSignal)
                {
                    responsePacket = curPacket;
                    Monitor.Pulse(responseSignal);
                }
            }
            return true;
        }

        public void serialSendArray(Byte[] txArray, int numBytes)
        {
            // When not connected, nothing is sent, and send errors are dropped, so the request
            // simply times out and returns null.
            if (connected)
            {
                try
                {
                    ucbSerial.SendBytes(txArray, numBytes);
                }
                catch
                {
                }
            }
        }


        // truly synchronous set function, waits for exact packet reply based on id
        public packet SendPacketAndReturnResponse(packet thisPacket, garvezaPacketEnum expectedResponse)
        {
            if (thisPacket == null)
                throw new ArgumentException("bad data sent to Send");

            // Sending inside the lock prevents a lost Pulse: a fast reply makes AddPacket block on
            // the lock until Monitor.Wait releases it. Clearing responsePacket first keeps a late
            // reply to an earlier timed-out request out of this result.
            lock (responseSignal)
            {
                responsePacket = null;
                expectedResponseType = expectedResponse;
                serialSendArray(thisPacket.buildPacket(), thisPacket.dataBytes);

                // Wait returns false after 2500 ms without a Pulse, and control falls through to
                // return null.
                if (Monitor.Wait(responseSignal, MAX_RESPONSE_TIME))
                {
                    return responsePacket;
                }
            }
            return null;
        }

        /// <summary>
        /// The fields are stored before opening, so they keep the new values even if opening fails.
        /// </summary>
        public void navViewCommSerialConnect(String inCommPort, int inBaudRate)
        {
            comPort = inCommPort;
            baudRate = inBaudRate;
            try
            {
                openPort(comPort, baudRate);
            }
            catch { }
        }

        public void navViewCommSerialConnect(String inCommPort)
        {
            comPort = inCommPort;
            try
            {
                openPort(comPort, baudRate);
            }
            catch { }
        }

        /// <summary>
        /// Opens with whatever comPort was set earlier; before any port name is given, it is null.
        /// </summary>
        public void navViewCommSerialConnect(int inBaudRate)
        {
            baudRate = inBaudRate;
            try
            {
                openPort(comPort, baudRate);
            }
            catch { }
        }

        public void navViewCommSerialConnect()
        {
            try
            {
                openPort(comPort, baudRate);
            }
            catch { }
        }

        public void navViewCommSerialDisconnect()
        {
            try
            {
                closeConnection();
            }
            catch { }
        }


    }
}
