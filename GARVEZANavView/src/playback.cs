/*
 * Plays back a text data log by turning its timestamped lines into packet objects and handing them
 * to the caller in step with wall-clock time. parseHeaders runs first and scans the whole file
 * into playbackSections, one entry per header block, each with its parsed header fields and the
 * first and last timestamps of its data lines. playbackStart then reopens the file, skips to the
 * selected section's data, records the wall-clock and log-time anchors, and starts a WinForms
 * timer. On each tick, playbackTimer_Tick turns the elapsed wall time into a window of log
 * seconds, and playbackGetNewPackets reads lines up to that window, converting each through one of
 * the three static createPacketFromData overloads. The resulting queue goes to
 * playbackHandleNewPacketsFcn, and playback stops once the section's data runs out. The three
 * delegate fields are invoked directly, so they must be assigned before start, stop or a tick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Garveza.packetLib;

namespace GARVEZA.NavView
{
    /// <summary>
    /// Holds the state of one playback session: the parsed sections, the open reader positioned
    /// inside the selected section, the time anchors and the timer. playbackEnabled must be true
    /// before parseHeaders, or no sections are read.
    /// </summary>
    public class playback
    {
        /// <summary>
        /// Receives the log time reached by a tick and a queue of navPacket objects built from the
        /// lines read in that tick; it is called even when the queue is empty.
        /// </summary>
        public delegate void playbackHandleNewPacketsDelegate(TimeSpan latestEndTime, Queue playbackPacketQueue);
        /// <summary>
        /// Called with false after a fresh start has opened the file, and with true when
        /// playbackStart resumes a paused session.
        /// </summary>
        public delegate void playbackStartDelegate(bool isResuming);
        public delegate void playbackStopDelegate();

        public enum playerButtonType
        {
            ePlayerButton_play,
            ePlayerButton_pause,
            ePlayerButton_stop,
            ePlayerButton_fastForward
        }

        /// <summary>
        /// Header values and time range for one section of the log. readNextHeader fills the header
        /// fields when it meets the section's header, and fills firstTimeStamp and lastTimeStamp
        /// only when it reaches the next header or the end of the file.
        /// </summary>
        public class playbackSectionInfo
        {
            /// <summary>
            /// Text after the first colon of the line that follows the log type line; it is stored
            /// without trimming, so any leading space is kept.
            /// </summary>
            public string navViewVersionSt;
            // Date test started
            public DateTime logSectionStartTime;
            /// <summary>
            /// logSectionStartTime minus the unit connect time, computed in readNextHeader; a log
            /// started five minutes after the unit connected gives a span of five minutes.
            /// </summary>
            public TimeSpan sectionStartTimeSpan;
            // type of playback
            public logTypeEnum playbackLogType;
            // log rate in seconds
            public float playbackLogInterval;
            /// <summary>
            /// Passed to createPacketFromData to build the product config used for volts-to-counts
            /// conversion; set to 0 when the header value can't be converted.
            /// </summary>
            public ushort prodConfig;
            /// <summary>
            /// When true, createPacketFromData converts each engineering value back to counts
            /// before storing it in the packet.
            /// </summary>
            public bool isVolts;

            // starting and ending time of log section
            public double firstTimeStamp;
            /// <summary>
            /// Both values are log seconds read from the timestamp column; they stay 0 until the
            /// following header or the end of file is reached during the scan.
            /// </summary>
            public double lastTimeStamp;

            /// <summary>
            /// Maps a fraction of the section, clamped to 0..1, to an absolute log timestamp. With
            /// firstTimeStamp 100 and lastTimeStamp 160, a fraction of 0.25 gives 100 + 0.25 * 60 =
            /// 115, and a fraction of -0.5 is clamped to 0 and gives 100.
            /// </summary>
            public double getTimeStampFromFractionIntoLog(double fractionIntoLog)
            {
                if(fractionIntoLog < 0)
                    fractionIntoLog = 0;
                if(fractionIntoLog > 1)
                    fractionIntoLog = 1;

                double startTime = firstTimeStamp;
                double endTime = lastTimeStamp;

                try
                {
                    double absTime = startTime + fractionIntoLog*(endTime - startTime);
                    return absTime;
                }
                catch
                {
                    return startTime;
                }
            }
            /// <summary>
            /// Same clamping as getTimeStampFromFractionIntoLog, but returns the offset from the
            /// section start: with times 100 and 160, a fraction of 0.25 gives 15 seconds.
            /// </summary>
            public double getRelTimeFromFractionIntoLog(double fractionIntoLog)
            {
                if (fractionIntoLog < 0)
                    fractionIntoLog = 0;
                if (fractionIntoLog > 1)
                    fractionIntoLog = 1;

                double startTime = firstTimeStamp;
                double endTime = lastTimeStamp;

                try
                {
                    double relTime = fractionIntoLog * (endTime - startTime);
                    return relTime;
                }
                catch
                {
                    return startTime;
                }
            }

            /// <summary>
            /// Filled from the header lines: serial number, version string, unit connect time,
            /// packet rate period, continuous packet type and the connected flag.
            /// </summary>
            public navViewApp.unitInfoClass playbackUnitInfo = new navViewApp.unitInfoClass();
        
        };
        // public


        public int timeDeltaMs = 0;
        /// <summary>
        /// Index into playbackSections used by playbackStart and every tick; parseHeaders resets it
        /// to 0 when it finds sections.
        /// </summary>
        public int selectedLogSection = 0;
        /// <summary>
        /// Number of sections found by the last parseHeaders call; it is 0 after a failed scan.
        /// </summary>
        public int numberLogSections = 0;
        /// <summary>
        /// Counts the log type line plus each header line that parsed, with prodConfig and isVolts
        /// counted only when they convert. playbackStart skips numHeaderLines + 1 lines after the
        /// type line, so the default of 12 skips thirteen lines. readNextHeader updates it for the
        /// first section, and for any later section whose predecessor had no positive timestamp.
        /// </summary>
        public int numHeaderLines = 12;

        /// <summary>
        /// Returns null when no sections were parsed or when the index is outside the array. An
        /// index that lies inside the 100 slots but past the parsed sections returns whatever that
        /// slot holds, which may be null.
        /// </summary>
        public playbackSectionInfo selectedLogSectionInfo
        {
            get  
            {
                if (playbackSections == null)
                    return null;

                if (numberLogSections == 0)
                    return null;

                try
                {
                    return playbackSections[selectedLogSection];
                }
                catch
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Gate checked by parseHeaders, readNextHeader, playbackStop, playbackPause,
        /// playbackResume and the tick handler; each of them returns early while it is false.
        /// </summary>
        public bool playbackEnabled
        {
            get { return m_playbackEnabled; }
            set { m_playbackEnabled = value; }
        }

        // private
        private bool m_playbackEnabled = false;
        /// <summary>
        /// A WinForms timer, so ticks run on the UI thread that owns the message loop;
        /// playbackTimerStart replaces the interval set in the constructor.
        /// </summary>
        private System.Windows.Forms.Timer timer_playback = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set by playbackPause and cleared by playbackResume and playbackStop; playbackStart reads
        /// it to choose between reopening the file and resuming.
        /// </summary>
        private bool isPaused;
        private DateTime pauseStart;
        /// <summary>
        /// Opened by playbackStart and left positioned at the next unread data line;
        /// playbackGetNewPackets advances it and playbackStop closes it.
        /// </summary>
        private StreamReader playbackStreamReader;
        private FileStream playbackFileStream;
        public DateTime playbackStart_absTime;     // the c# DateTime when the playback started
        public DateTime playbackStart_graphTime;   // the time that will match the graph time with respect to file time
        public TimeSpan playbackStart_offset;      // the c# TimeSpan between the file start and the player start position
        /// <summary>
        /// Scales each tick's wall-clock delta into log time: with 2.0, a 0.5 s tick requests 1 log
        /// second of lines.
        /// </summary>
        public double speedMulitplier = 1.0;
        private int playbackPacketCnt;

        /// <summary>
        /// Fixed at 100 slots. Once the scan reaches a 101st header, assigning the new slot throws,
        /// readNextHeader catches it and returns false, and the scan ends with 100 sections.
        /// </summary>
        private playbackSectionInfo[] playbackSections = new playbackSectionInfo[100];
        // local time at the previous timer tick
        private DateTime timerTickPrevious_absTime;
        private DateTime updatePlaybackPacketsTimeNew;
        /// <summary>
        /// Log-time cursor kept as a DateTime. It starts equal to playbackStart_absTime and moves
        /// forward by each tick's actual log delta, so its distance from playbackStart_absTime is
        /// the log time already played past the start offset.
        /// </summary>
        private DateTime updatePlaybackPacketsTimeOld_logTime;

        /// <summary>
        /// Called from each tick with the display time and the packets built in that tick.
        /// </summary>
        public playbackHandleNewPacketsDelegate playbackHandleNewPacketsFcn;
        public playbackStartDelegate  playbackStartFcn;
        public playbackStopDelegate   playbackStopFcn;



        /// constructor
        public playback()
        {
            // The tick handler is attached once here, so later start and resume calls only change
            // the interval or start the timer.
            timer_playback.Interval = 1000;
            timer_playback.Tick += new System.EventHandler(this.playbackTimer_Tick);

        }
        /// <summary>
        /// Returns an empty string when the stream can't seek; otherwise decodes 1024-byte blocks
        /// as UTF-8 until Read returns 0, keeping the text of the last block, and swallows read
        /// errors.
        /// </summary>
        private static void readTextLine(FileStream fs, out string lineString)
        {
            lineString = "";
            if (!fs.CanSeek)
            {
                return;
            }

            byte[] bytes = new byte[1024];
            UTF8Encoding ue = new UTF8Encoding(true);

            try
            {
                while (fs.Read(bytes, 0, bytes.Length) != 0)
                {
                    lineString = ue.GetString(bytes);    // copy byte buffer to string
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Scans the whole file once, calling readNextHeader with increasing section indexes until
        /// it returns false; that count becomes numberLogSections. Returns true and selects section
        /// 0 when at least one section was found. Returns false without changing any state when
        /// playback is disabled, and sets the count to 0 if opening the file throws.
        /// </summary>
        public bool parseHeaders(string fileName)
        {
            int curSection = 0;

            if (!m_playbackEnabled)
                return false;

            try
            {

                using (StreamReader readMe = new StreamReader(fileName))
                {
                    // Each call reads one header and assigns the data times it passed over to the
                    // previous section; the final call that returns false assigns times to the
                    // last section.
                    while (readNextHeader(readMe, curSection))
                    {
                        curSection++;
                    }
                    numberLogSections = curSection;
                    if (numberLogSections > 0)
                    {
                        selectedLogSection = 0;
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                numberLogSections = 0;
                return false;
            }
        }
        /// <summary>
        /// Start playback at beginning of file
        /// </summary>
        /// <param name="filePath">Full path of the file to be played</param>
        public void playbackStart(string filePath)
        {
            // A zero offset makes playbackStart skip the timestamp search and play from the first
            // data line.
            double offsetFromFirstTime_seconds = 0;
            playbackStart(filePath, offsetFromFirstTime_seconds);
        }
        /// <summary>
        /// Starts at offsetFromFirstTime_seconds past the section's first timestamp. Requires a
        /// successful parseHeaders, since the section entry is read before anything else. When
        /// paused, it resumes with the existing reader and anchors and ignores both arguments.
        /// Otherwise it reopens the file, skips to the data, sets the time anchors, calls the start
        /// delegate and starts the timer.
        /// </summary>
        public void playbackStart(string filePath, double offsetFromFirstTime_seconds)
        {
            int i;
            playbackSectionInfo c = playbackSections[selectedLogSection];
            if (!isPaused)
            {
                // A reader left from an earlier run is closed before a new one replaces it.
                if (playbackStreamReader != null)
                    playbackStreamReader.Close();

                playbackStreamReader = new StreamReader(filePath);

                // When the section's header can't be found, the method returns without calling the
                // start delegate or starting the timer.
                if (!readStreamUntilHeaderFound(playbackStreamReader, selectedLogSection))
                {
                    playbackStreamReader.Close();
                    return;
                }

                // read past the headers to get to the data
                for (i = 0; i < numHeaderLines + 1; i++)
                {
                    // readStreamUntilHeaderFound has already consumed the type line, so these
                    // reads cover the remaining header lines and bring the reader to the first
                    // data line.
                    playbackStreamReader.ReadLine();
                }

                // The search stops after reading the first line whose timestamp reaches
                // firstTimeStamp + offset, so playback continues from the line after it.
                if (offsetFromFirstTime_seconds != 0)
                {
                    readStreamUntilStartPosFound(playbackStreamReader, (c.firstTimeStamp + offsetFromFirstTime_seconds));
                }

                // The tick handler and playbackGetNewPackets add this to every time they compute;
                // with an offset of 20 s, the first window starts at firstTimeStamp + 20.
                playbackStart_offset = TimeSpan.FromSeconds(offsetFromFirstTime_seconds);

                // set start time
                DateTime curr = DateTime.Now;

                // The log timestamp is treated as seconds and turned into a span so it can be
                // subtracted from wall-clock time.
                TimeSpan span = TimeSpan.FromSeconds(c.firstTimeStamp);

                // graphTime is now minus (firstTimeStamp + offset), so graph time plus a log
                // timestamp gives the wall time for that line. With firstTimeStamp 100, offset 20
                // and now 12:00:00, graphTime is 11:58:00, and a line stamped 120 maps to
                // 12:00:00.
                playbackStart_graphTime = curr.Subtract(span);
                playbackStart_graphTime = playbackStart_graphTime.Subtract(playbackStart_offset); // also correct graph time for offset

                playbackStart_absTime = curr;       // start right now

                // Setting the log cursor equal to the start anchor means the first tick starts at
                // zero elapsed log time.
                updatePlaybackPacketsTimeOld_logTime = playbackStart_absTime;

                // The first tick measures its delta from this moment.
                timerTickPrevious_absTime = curr;

                playbackPacketCnt = 0;

                // The start delegate is called before the timer starts, so it runs before the
                // first tick.
                playbackStartFcn.Invoke(false);

                // set the timer to the log section interval;
                uint timerIntervalMs = (uint)(((float)c.playbackUnitInfo.packetRatePeriod) * c.playbackLogInterval);

                // catch too small
                int adjustedTimerInterval = Math.Max(100, (int)timerIntervalMs);
                // The interval is packetRatePeriod in ms times the log interval in seconds,
                // floored at 100 ms. A rate period of 10 with an interval of 0.5 gives 5 ms, which
                // becomes 100 ms. A period of 1000 with an interval of 2 gives 2000 ms.
                playbackTimerStart(adjustedTimerInterval);
            }
            else
            {
                // Only the tick clock is reset, so the time spent paused is not played as elapsed
                // log time; the file position and anchors are unchanged.
                playbackResume();

                playbackStartFcn.Invoke(true);
            }
        }

        /// <summary>
        /// Stop playback and close playback file
        /// </summary>
        public void playbackStop()
        {
            // Does nothing when playback is disabled. Exceptions, including any from the stop
            // delegate, are swallowed, and isPaused is only cleared after the delegate returns.
            try
            {
                if (!(playbackEnabled))
                    return;

                timer_playback.Stop();

                if(playbackStreamReader != null)
                    playbackStreamReader.Close();

                playbackStopFcn.Invoke();

                isPaused = false;

            }
            catch
            {
                ;
            }
        }

        public void playbackPause()
        {
            if (!(playbackEnabled))
                return;

            // The reader stays open and positioned, so a later resume continues from the same
            // line.
            timer_playback.Stop();

            pauseStart = DateTime.Now;

            isPaused = true;
        }

        public void playbackResume()
        {
            if (!(playbackEnabled))
                return;

            // Resetting the previous-tick time keeps the first tick after a resume from counting
            // the paused interval as time to play.
            timerTickPrevious_absTime = DateTime.Now;
            timer_playback.Start();

            isPaused = false;
        }

        /// <summary>
        /// Consumes log type lines up to and including the one for headerNum. Section 0 needs one
        /// header and section 2 needs three, leaving the reader just after that type line. Returns
        /// false if the index is above numberLogSections or the stream ends first.
        /// </summary>
        public bool readStreamUntilHeaderFound(StreamReader sr, int headerNum)
        {
            int i = 0;

            if(headerNum > numberLogSections)
                return false;

            // The post-increment compare runs the body for i = 0 through headerNum, which is
            // headerNum + 1 times.
            while (i++ <= headerNum)
            {
                if (!findNextLogHeader(sr))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Reads forward until a line's timestamp is at or past timeInSeconds. Lines without a
        /// parseable timestamp are skipped. Returns false, with the reader at end of stream, if no
        /// line qualifies.
        /// </summary>
        public bool readStreamUntilStartPosFound(StreamReader sr,  double timeInSeconds)
        {
            string eachLine;

            double logSeconds = -1;

            while ((eachLine = sr.ReadLine()) != null)
            {
                if(logPlaybackGetNumSeconds(eachLine, out logSeconds))
                {
                    if (logSeconds >= timeInSeconds)
                        return true;
                }

            }

            return false;
        }

        private void playbackTimerStart(int playInterval)
        {
            // The interval is set before Start so the first tick uses the new period.
            timer_playback.Interval = playInterval;
            timer_playback.Start();
        }

        /// <summary>
        /// "Hex Data" is checked before "Raw Packets", and any other line, including an "Eng Data"
        /// line, maps to logType_dataEng.
        /// </summary>
        private logTypeEnum getEnumFromLogTypeString(string LogTypeLine)
        {
            // logType_dataEng,        // single column headers:   time <packetName>
            // logType_dataHex,        // multiple column headers: time <packetName> <packetNumBytes>
            // logType_packetHex       // raw packet               <numBytes>

            if (LogTypeLine.IndexOf("Hex Data") >= 0)
            {
                return logTypeEnum.logType_dataHex;
            }
            else if (LogTypeLine.IndexOf("Raw Packets") >= 0)
            {
                return logTypeEnum.logType_packetHex;
            }
            else
            {
                return logTypeEnum.logType_dataEng;
            }
        }

        /// <summary>
        /// A type line must contain the log title and one of the three format names; the substring
        /// checks are case-sensitive.
        /// </summary>
        private bool logPlaybackIsValidLogType(string logTypeLine)
        {

            if (logTypeLine.IndexOf("NAV-VIEW DMU Data Log") >= 0)
            {
                if ((logTypeLine.IndexOf("Hex Data") >= 0) || (logTypeLine.IndexOf("Raw Packets") >= 0) || (logTypeLine.IndexOf("Eng Data") >= 0))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads lines until the next log type line and returns it. The timestamps of the lines
        /// passed over are recorded as first and last; when called right after a header, those are
        /// the data lines of the section before the one being returned. Both stay -1 if no
        /// timestamped line was passed.
        /// </summary>
        private bool findNextLogHeader(StreamReader sr, out string firstHeaderLine, out double firstTimeStamp, out double lastTimeStamp )
        {
            string tempLine;
            double logSeconds = -1;

            firstTimeStamp = -1;    // negative values are invalid
            lastTimeStamp = -1;

            while ((tempLine = sr.ReadLine()) != null)
            {
                // check if this line is a valid log type line:
                // look for "Hex Data" or "Raw Packets" or "Eng Data"
                if (logPlaybackIsValidLogType(tempLine))
                {
                    firstHeaderLine = tempLine;
                    return true;
                }

                // also record the end time of the section
                if (logPlaybackGetNumSeconds(tempLine, out logSeconds))
                {
                    // The -1 sentinel lets only the first timestamped line set firstTimeStamp,
                    // while lastTimeStamp follows every line.
                    if (firstTimeStamp == -1)
                    {
                        firstTimeStamp = logSeconds;
                    };

                    lastTimeStamp = logSeconds;
                }

            }

            // At end of stream the timestamps gathered so far are still returned, and
            // readNextHeader uses them for the last section.
            firstHeaderLine = "";
            return false;
        }
        /// <summary>
        /// Convenience overload that discards the header line text.
        /// </summary>
        private bool findNextLogHeader(StreamReader sr, out double firstTimeStamp, out double lastTimeStamp)
        {
            string firstHeaderLine;

            return findNextLogHeader(sr, out firstHeaderLine, out firstTimeStamp, out lastTimeStamp);
        }
        /// <summary>
        /// Overload used to skip whole sections, discarding both the header text and the
        /// timestamps.
        /// </summary>
        private bool findNextLogHeader(StreamReader sr)
        {
            string firstHeaderLine;
            double dummy1, dummy2;

            return findNextLogHeader(sr, out firstHeaderLine, out dummy1, out dummy2);
        }

        /// <summary>
        /// Reads one header block in a fixed order, taking the text after the first colon of each
        /// line. Any read or conversion failure in the required fields is caught, reported on the
        /// console, and returns false, which ends the parseHeaders loop. The thread culture is
        /// switched for the parsing and restored in finally on every path.
        /// </summary>
        private bool readNextHeader(StreamReader sr, int curSection)  // get the info from a section header. curSection is index value 0...max
        {
            int thisHeaderLineCount = 0;
            int curIndex;  // current string index
            string s;

            string tempLogHeader;

            if (!m_playbackEnabled)
                return false;

            // this allows direct conversion of decimal strings regardless of locale
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // ci is captured before the try so the finally block can restore the caller's culture
            // even after an exception.
            try
            {
                double firstTimeStamp;
                double lastTimeStamp;

                if (findNextLogHeader(sr, out tempLogHeader, out firstTimeStamp, out lastTimeStamp))
                {
                    // this allows direct conversion of decimal strings regardless of locale
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                    // The slot is created before the fields are parsed. If parsing later fails,
                    // the object stays in the array, but parseHeaders does not count it.
                    playbackSections[curSection] = new playbackSectionInfo();

                    // type of playback
                    playbackSections[curSection].playbackLogType = getEnumFromLogTypeString(tempLogHeader);
                    ++thisHeaderLineCount;

                    tempLogHeader = sr.ReadLine();
                    // IndexOf returns -1 when there is no colon, so curIndex becomes 0 and the
                    // whole line is kept; each field below follows the same rule.
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    playbackSections[curSection].navViewVersionSt = s;
                    ++thisHeaderLineCount;

                    // DMU Serial Number
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    // Convert.ToUInt32 accepts leading and trailing whitespace but throws on other
                    // text, which makes the whole header read fail.
                    playbackSections[curSection].playbackUnitInfo.serialNum = Convert.ToUInt32(s);
                    ++thisHeaderLineCount;

                    // DMU Version
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    // TrimStart(null) removes leading whitespace only.
                    s = s.TrimStart(null);
                    playbackSections[curSection].playbackUnitInfo.versionString = s;
                    ++thisHeaderLineCount;

                    // Num sections:
                    tempLogHeader = sr.ReadLine();
                    // This line is read and counted to keep the field order, but its value is not
                    // stored.
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    ++thisHeaderLineCount;


                    // logged Time
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);

                    // Parsed under the en-US culture set above, so dates are read in month/day
                    // order.
                    playbackSections[curSection].logSectionStartTime = Convert.ToDateTime(s);
                    ++thisHeaderLineCount;

                    // dmu Start time
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);

                    // Unit connect time; the next statement subtracts it from logSectionStartTime,
                    // so a log start of 10:05:00 with a connect time of 10:00:00 gives a
                    // five-minute span.
                    playbackSections[curSection].playbackUnitInfo.unitConnectTime = Convert.ToDateTime(s);

                    // now calculate the time span from the sec start time to the dmu startup time
                    playbackSections[curSection].sectionStartTimeSpan = playbackSections[curSection].logSectionStartTime - playbackSections[curSection].playbackUnitInfo.unitConnectTime;
                    ++thisHeaderLineCount;

                    // m_logPacketRate
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    // Converts a rate into a period in milliseconds by integer division: a rate of
                    // 100 gives 10 and a rate of 3 gives 333. A rate of 0 throws, and the header
                    // read fails.
                    playbackSections[curSection].playbackUnitInfo.packetRatePeriod = 1000 / Convert.ToUInt32(s);
                    ++thisHeaderLineCount;

                    // packet type
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    s = s.Trim();
                    // The name is trimmed before lookup; every data line in the section is
                    // converted as this packet type.
                    playbackSections[curSection].playbackUnitInfo.contPacketType = navViewLib.packetTypeStringToEnum(s);
                    ++thisHeaderLineCount;

                    // m_logInterval
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    s = s.Trim();
                    // Parsed under en-US, so the decimal separator is a point.
                    playbackSections[curSection].playbackLogInterval = Convert.ToSingle(s);
                    ++thisHeaderLineCount;

                    // prod_Config
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    s = s.Trim();

                    // this is a new addition, check that something is there before 
                    // trying to convert
                    try
                    {
                        // The count goes up only on success, so a blank or non-numeric value sets
                        // prodConfig to 0 without adding to numHeaderLines.
                        playbackSections[curSection].prodConfig = Convert.ToUInt16(s);
                        ++thisHeaderLineCount;
                    }
                    catch
                    {
                        // just set default
                        playbackSections[curSection].prodConfig = 0;
                    }

                    // isVolts
                    tempLogHeader = sr.ReadLine();
                    curIndex = tempLogHeader.IndexOf(":") + 1;
                    s = tempLogHeader.Substring(curIndex);
                    s = s.Trim();
                    bool tempBool = false;
                    try
                    {
                        // An unparseable value leaves isVolts false and is not counted as a header
                        // line.
                        tempBool = Convert.ToBoolean(s);
                        ++thisHeaderLineCount;
                    }
                    catch
                    {
                        ;
                    }

                    playbackSections[curSection].isVolts = tempBool;

                    // Marks the section's unit info as populated from a header.
                    playbackSections[curSection].playbackUnitInfo.connected = true;

                    // The data lines passed over before this header belong to the previous
                    // section, so their time range is stored there. When there is no previous
                    // section, or no positive timestamp was seen, this section's line count sets
                    // numHeaderLines instead.
                    if ((curSection - 1) >= 0 && lastTimeStamp > 0)
                    {
                        playbackSections[curSection-1].firstTimeStamp = firstTimeStamp;
                        playbackSections[curSection-1].lastTimeStamp = lastTimeStamp;
                    }
                    else
                    {
                        numHeaderLines = thisHeaderLineCount;
                    }
                }
                else
                {
                    // End of file: the lines after the last header belong to the last section, so
                    // it receives the remaining time range before the scan ends.
                    if ((curSection - 1) >= 0 && lastTimeStamp > 0)
                    {
                        playbackSections[(curSection - 1)].firstTimeStamp = firstTimeStamp;
                        playbackSections[(curSection - 1)].lastTimeStamp = lastTimeStamp;
                    }

                    return false;
                }
            }
            catch (Exception ee)
            {
                // Errors are only written to the console; the caller sees a false return, the same
                // as at end of file.
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(ee.Message);
                return false;
            }
            finally
            {
                // ensure that the culture settings are restored
                Thread.CurrentThread.CurrentCulture = ci;
            }

            // Reached only after a complete header was read and stored.
            return true;
        }




        /// <summary>
        /// Builds a packet from one string per field. For nav data packet types, counts fields are
        /// parsed as hex and the other fields as decimal, unparseable values become 0, and volts
        /// are converted to counts when isVolts is set. The fields are then packed into the data
        /// array. The other supported types are parsed in the switch, and any other type returns
        /// false with an empty navPacket.
        /// </summary>
        static public bool createPacketFromData(garvezaPacketEnum packetType, string[] stringData, bool isVolts, ushort prodConf, out navPacket nPacket, string dmuModel = "")
        {
            nPacket = new navPacket();
            double iTempData = 0;

            if(navDataPacket.garvezaPacketEnumIsNavDataPacket(packetType))
            {
                try
                {
                    navDataPacket temp1 = new navDataPacket();

                    temp1 = navDataPacket.garvezaPacketEnumToNavDataPacket(packetType);

                    // Returns false when the type has no data packet or there are fewer strings
                    // than fields; extra strings are ignored.
                    if( (null == temp1)||( stringData.Length < temp1.numDataFields ))
                    {
                        nPacket = null;
                        return false;
                    }

                    for( int  i = 0; i < temp1.numDataFields; i++)
                    {
                        // convert string to number
                        try
                        {
                            if(temp1.fields[i].units == unitsEnum.counts)
                            {
                                // Base-16 parse: "1A" gives 26 and "FFFF" gives 65535.
                                iTempData = (double)Convert.ToInt32(stringData[i], 16);
                            }
                            else
                            {
                                // Uses the thread's current culture for the decimal separator.
                                iTempData = Convert.ToDouble(stringData[i]);
                            }

                        }
                        catch
                        {
                            iTempData = 0;
                        }

                        // if in Eng data format, convert back to Counts
                        if (isVolts)
                        {
                            // A product config is built from prodConf for each field and passed
                            // with the field id to the conversion.
                            productConfigFields dmuProdCfg = new productConfigFields();
                            dmuProdCfg.setProductConfigWord(prodConf);

                            iTempData = fieldFunctions.voltsToCounts(iTempData, (dataFieldEnum)temp1.fields[i].id, dmuProdCfg);
                        }

                        temp1.fields[i].setEngValue(iTempData);
                    }

                    // Fields are set first and then packed, so the data array reflects every
                    // converted value.
                    temp1.setDataArrayFromFieldData();

                    nPacket = temp1;
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            switch (packetType)
            {
                case garvezaPacketEnum.GARVEZA_PACKET_ID:
                    try
                    {
                        // Serial number plus the version text plus one byte: a version "1.2" gives
                        // 4 + 3 + 1 = 8.
                        nPacket.dataBytes = sizeof(UInt32) + stringData[1].Length + 1;
                        garvezaPacket_id tempConvertedPacket = new garvezaPacket_id(nPacket);
                        tempConvertedPacket.serialNum = System.Convert.ToUInt32(stringData[0]);
                        tempConvertedPacket.versionString = string.Copy(stringData[1]);
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    try
                    {
                        // Five one-byte fields, with the stage given as a letter that is mapped to
                        // its enum value.
                        nPacket.dataBytes = 4 + 1;
                        garvezaPacket_versionData tempConvertedPacket = new garvezaPacket_versionData(nPacket);
                        tempConvertedPacket.major = System.Convert.ToByte(stringData[0]);
                        tempConvertedPacket.minor = System.Convert.ToByte(stringData[1]);
                        tempConvertedPacket.patch = System.Convert.ToByte(stringData[2]);
                        tempConvertedPacket.stage = (byte)garvezaPacket_versionData.versionStageLetterToEnum(stringData[3]);
                        tempConvertedPacket.build = System.Convert.ToByte(stringData[4]);
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    try
                    {
                        // Fifteen strings in three groups of five. versionAllType selects the
                        // group before each group's fields are set, so group 1 reads indexes 5 to
                        // 9. It is reset to 0 afterwards.
                        nPacket.dataBytes = 15;
                        garvezaPacket_versionAllData tempConvertedPacket = new garvezaPacket_versionAllData(nPacket);
                        for (int j = 0; j < 3; j++)
                        {
                            tempConvertedPacket.versionAllType = j;
                            tempConvertedPacket.major = System.Convert.ToByte(stringData[j * 5 + 0]);
                            tempConvertedPacket.minor = System.Convert.ToByte(stringData[j * 5 + 1]);
                            tempConvertedPacket.patch = System.Convert.ToByte(stringData[j * 5 + 2]);
                            tempConvertedPacket.stage = (byte)garvezaPacket_versionAllData.versionAllStageLetterToEnum(stringData[j * 5 + 3]);
                            tempConvertedPacket.build = System.Convert.ToByte(stringData[j * 5 + 4]);
                            nPacket = tempConvertedPacket;
                        }
                        tempConvertedPacket.versionAllType = 0;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    try
                    {
                        // A single byte holding the CPU percentage, parsed as decimal.
                        nPacket.dataBytes = 1;
                        garvezaPacket_kernelCpu tempConvertedPacket = new garvezaPacket_kernelCpu(nPacket);
                        tempConvertedPacket.cpuPercent = Convert.ToByte(stringData[0]);
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }   
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                    try
                    {
                        // Seven strings per task, and leftover strings are ignored. Each task
                        // takes 2 four-byte and 5 two-byte values, or 18 bytes, so 14 strings give
                        // 2 tasks and 36 bytes.
                        int n = stringData.Length / 7;
                        nPacket.dataBytes = n * (2 * 4 + 2 * 5 );  /* number of tasks * (2 entries * 4 bytes + 5 entries * 2 bytes) */
                        garvezaPacket_kernelTasks tempConvertedPacket = new garvezaPacket_kernelTasks(nPacket);
                        int strIdx = 0;
                        for (int i = 0; i < n; i++)
                        {
                            tempConvertedPacket.setStackPtr(i, uint.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setStackTop(i, uint.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setStackSize(i, ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setPriority(i, ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setId(i, ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setState(i, ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setTimeSlice(i, ushort.Parse(stringData[strIdx++]));
                        }
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:     /* complete */
                    try
                    {
                        // Seven two-byte values per semaphore, or 14 bytes each, so 21 strings
                        // give 3 semaphores and 42 bytes.
                        int n = stringData.Length / 7;
                        nPacket.dataBytes = n * (2 * 7);  /* number of Semaphores * 2 bytes/entry * 7 entries */
                        garvezaPacket_kernelSemaphores tempConvertedPacket = new garvezaPacket_kernelSemaphores(nPacket);
                        int strIdx = 0;
                        for (int i = 0; i < n; i++)
                        {
                            tempConvertedPacket.setId(i,          ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setType(i,        ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setCount(i,       ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setMaxCount(i,    ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setListCount(i,   ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setMutexOwner(i,  ushort.Parse(stringData[strIdx++]));
                            tempConvertedPacket.setMutexCount(i,  ushort.Parse(stringData[strIdx++]));
                        }
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                default:
                    // Unsupported types return false, leaving nPacket as the empty navPacket
                    // created at the top.
                    return false;
            }
        }

        /// <summary>
        /// Builds a packet from tab-separated hex fields already decoded into one byte array per
        /// field. Nav data fields take their array as a raw value. The other types read the leading
        /// byte or a big-endian integer from each array, with the array positions matching the
        /// string overload.
        /// </summary>
        static public bool createPacketFromData(garvezaPacketEnum packetType, byte[][] listByteArr, out navPacket nPacket, string dmuModel = "") 
        {
            nPacket = new navPacket();

            if (navDataPacket.garvezaPacketEnumIsNavDataPacket(packetType))
            {
                try
                {
                    navDataPacket tempConvertedPacket = new navDataPacket();

                    tempConvertedPacket = navDataPacket.garvezaPacketEnumToNavDataPacket(packetType);

                    // Fewer arrays than fields returns false; extra arrays are ignored.
                    if (listByteArr.Length < tempConvertedPacket.numDataFields)
                    {
                        tempConvertedPacket = null;
                        return false;
                    }

                    // Each field takes its raw value from the array at the same position.
                    for (int i = 0; i < tempConvertedPacket.numDataFields; i++)
                    {
                        // set the field
                        tempConvertedPacket.fields[i].setRawValue(listByteArr[i]);

                    }
                    tempConvertedPacket.setDataArrayFromFieldData();
                    nPacket = tempConvertedPacket;
                    return true;
                }
                catch
                {
                    return false;
                }

            }

            switch (packetType)
            {
                case garvezaPacketEnum.GARVEZA_PACKET_ID:
                    try
                    {
                        System.Text.ASCIIEncoding m_Converter = new System.Text.ASCIIEncoding();
                        // The first array holds the big-endian serial number and the second holds
                        // the ASCII version text; the size counts 4 bytes, the text and one extra
                        // byte.
                        nPacket.dataBytes = 4 + listByteArr[1].Length + 1;
                        garvezaPacket_id tempConvertedPacket = new garvezaPacket_id(nPacket);
                        tempConvertedPacket.serialNum = endianByteConvert.BigEndToUInt32(listByteArr[0], 0);
                        tempConvertedPacket.versionString = m_Converter.GetString(listByteArr[1], 0, listByteArr[1].Length);
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch (Exception )
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    try
                    {
                        nPacket.dataBytes = 4 + 1;
                        garvezaPacket_versionData tempConvertedPacket = new garvezaPacket_versionData(nPacket);
                        // Each version part is the first byte of its own array, and the stage is
                        // stored as the raw byte rather than a letter.
                        tempConvertedPacket.major = listByteArr[0][0];
                        tempConvertedPacket.minor = listByteArr[1][0];
                        tempConvertedPacket.patch = listByteArr[2][0];
                        tempConvertedPacket.stage = listByteArr[3][0];
                        tempConvertedPacket.build = listByteArr[4][0];
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    try
                    {
                        nPacket.dataBytes = 15;
                        garvezaPacket_versionAllData tempConvertedPacket = new garvezaPacket_versionAllData(nPacket);
                        for (int j = 0; j < 3; j++)
                        {
                            tempConvertedPacket.versionAllType = j;
                            // Group j uses arrays j*5 to j*5+4, selected through versionAllType as
                            // in the string overload.
                            tempConvertedPacket.major = listByteArr[j*5 + 0][0];
                            tempConvertedPacket.minor = listByteArr[1 + j*5][0];
                            tempConvertedPacket.patch = listByteArr[2 + j*5][0];
                            tempConvertedPacket.stage = listByteArr[3 + j*5][0];
                            tempConvertedPacket.build = listByteArr[4 + j*5][0];
                            nPacket = tempConvertedPacket;
                        }
                        tempConvertedPacket.versionAllType = 0;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    try
                    {
                        nPacket.dataBytes = 1;
                        garvezaPacket_kernelCpu tempConvertedPacket = new garvezaPacket_kernelCpu(nPacket);
                        tempConvertedPacket.cpuPercent = listByteArr[0][0];
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                    try
                    {
                        // Seven arrays per task: big-endian 32-bit stack pointer and stack top,
                        // then five big-endian 16-bit values.
                        int n = listByteArr.Length /7;
                        nPacket.dataBytes = n * (2 * 4 + 2 * 5);  /* number of tasks * (2 entries * 4 bytes + 5 entries * 2 bytes) */
                        garvezaPacket_kernelTasks tempConvertedPacket = new garvezaPacket_kernelTasks(nPacket);
                        int lstIdx = 0;
                        for (int i = 0; i < n; i++)
                        {
                            tempConvertedPacket.setStackPtr(i,  endianByteConvert.BigEndToUInt32(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setStackTop(i,  endianByteConvert.BigEndToUInt32(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setStackSize(i, endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setPriority(i,  endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setId(i,        endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setState(i,     endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setTimeSlice(i, endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                        }
                        nPacket = tempConvertedPacket;
                        return true;

                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                    try
                    {
                        // Seven arrays per semaphore, each read as a big-endian 16-bit value.
                        int n = listByteArr.Length / 7;
                        nPacket.dataBytes = n * (2 * 7);  /* number of Semaphores * 2 bytes/entry * 7 entries */
                        garvezaPacket_kernelSemaphores tempConvertedPacket = new garvezaPacket_kernelSemaphores(nPacket);
                        int lstIdx = 0;
                        for (int i = 0; i < n; i++)
                        {
                            tempConvertedPacket.setId(i,         endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setType(i,       endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setCount(i,      endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setMaxCount(i,   endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setListCount(i,  endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setMutexOwner(i, endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                            tempConvertedPacket.setMutexCount(i, endianByteConvert.BigEndToUInt16(listByteArr[lstIdx++], 0));
                        }
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }

                default:
                    return false;
            }

        }
        /// <summary>
        /// Builds a packet from one raw byte sequence. For nav data types the length must equal the
        /// packet's dataBytes exactly, and the fields are cut from it in order by each field's byte
        /// count. The other types read bytes at fixed offsets or in repeated fixed-size records,
        /// with multi-byte values in big-endian order.
        /// </summary>
        static public bool createPacketFromData(garvezaPacketEnum packetType, byte[] inBytes, out navPacket nPacket, string dmuModel = "")
        {
            int i, byteCnt;
            int ptr =0;
            byte[] newPtr = new byte[4];
            nPacket = new navPacket();

            if(navDataPacket.garvezaPacketEnumIsNavDataPacket(packetType))
            {
                try
                {
                    navDataPacket temp1 = new navDataPacket();

                    temp1 = navDataPacket.garvezaPacketEnumToNavDataPacket(packetType);

                    // An exact length match is required, so a sequence that is one byte short or
                    // long is rejected.
                    if( inBytes.Length != temp1.dataBytes )
                    {
                        temp1 = null;
                        return false;
                    }

                    for (i = 0; i < temp1.numDataFields; i++)
                    {
                        // Fields are consumed in order: sizes 2, 2 and 4 in an 8-byte packet start
                        // at offsets 0, 2 and 4. A field wider than the 4-byte scratch buffer
                        // makes Array.Copy throw, and the method returns false.
                        byteCnt = temp1.fields[i].numBytes;
                        // Clearing the buffer keeps bytes from a wider earlier field from showing
                        // up after a narrower one.
                        Array.Clear(newPtr, 0, newPtr.Length);
                        Array.Copy(inBytes, ptr, newPtr, 0, byteCnt);  // copy bytes for this data field
                        // The field bytes sit at the start of the 4-byte buffer, followed by
                        // zeros.
                        temp1.fields[i].setRawValue(newPtr);         // set field raw value equals byte array

                        ptr += byteCnt;                                 // increment pointer to next byte
                    }
                    temp1.setDataArrayFromFieldData();

                    nPacket = temp1;
                    return true;
                }
                catch
                {
                    return false;
                }

            }

            switch (packetType)
            {
                case garvezaPacketEnum.GARVEZA_PACKET_ID:
                    try
                    {
                        System.Text.ASCIIEncoding m_Converter = new System.Text.ASCIIEncoding();
                        // Bytes 0 to 3 hold the big-endian serial number, and the text runs from
                        // byte 4 for length - 5 bytes, so the final byte is not part of the
                        // string. A 12-byte packet gives text from bytes 4 to 10.
                        nPacket.dataBytes = inBytes.Length;
                        garvezaPacket_id tempConvertedPacket = new garvezaPacket_id(nPacket);
                        tempConvertedPacket.serialNum = endianByteConvert.BigEndToUInt32(inBytes, 0);
                        tempConvertedPacket.versionString = m_Converter.GetString(inBytes, 4, inBytes.Length - 5);
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch (Exception )
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    try
                    {
                        // The five version parts are the first five bytes in order.
                        nPacket.dataBytes = 4 + 1;
                        garvezaPacket_versionData tempConvertedPacket = new garvezaPacket_versionData(nPacket);
                        tempConvertedPacket.major = inBytes[0];
                        tempConvertedPacket.minor = inBytes[1];
                        tempConvertedPacket.patch = inBytes[2];
                        tempConvertedPacket.stage = inBytes[3];
                        tempConvertedPacket.build = inBytes[4];
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    try
                    {
                        // Three groups of five bytes at offsets 0, 5 and 10, each selected through
                        // versionAllType.
                        nPacket.dataBytes = 15;
                        garvezaPacket_versionAllData tempConvertedPacket = new garvezaPacket_versionAllData(nPacket);
                        for (int j = 0; j < 3; j++)
                        {
                            tempConvertedPacket.versionAllType = j;
                            tempConvertedPacket.major = inBytes[j*5 + 0];
                            tempConvertedPacket.minor = inBytes[1 + j*5];
                            tempConvertedPacket.patch = inBytes[2 + j*5];
                            tempConvertedPacket.stage = inBytes[3 + j*5];
                            tempConvertedPacket.build = inBytes[4 + j*5];
                        }
                        nPacket = tempConvertedPacket;
                        tempConvertedPacket.versionAllType = 0;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    try
                    {
                        nPacket.dataBytes = 1;
                        garvezaPacket_kernelCpu tempConvertedPacket = new garvezaPacket_kernelCpu(nPacket);
                        tempConvertedPacket.cpuPercent = inBytes[0];
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                    try
                    {
                        // The task count is the length divided by 18 bytes per task, so 36 bytes
                        // give 2 tasks. The offset advances by 4, 4, 2, 2, 2, 2, 2, so the second
                        // task starts at byte 18, and any leftover bytes are ignored.
                        nPacket.dataBytes = inBytes.Length;
                        /* number of tasks * (2 entries * 4 bytes + 5 entries * 2 bytes) */
                        int n = nPacket.dataBytes /(2 * 4 + 2 * 5);  
                        garvezaPacket_kernelTasks tempConvertedPacket = new garvezaPacket_kernelTasks(nPacket);
                        int lstIdx = 0;
                        for (i = 0; i < n; i++)
                        {
                            tempConvertedPacket.setStackPtr(i, endianByteConvert.BigEndToUInt32(inBytes, lstIdx)); lstIdx += 4;
                            tempConvertedPacket.setStackTop(i, endianByteConvert.BigEndToUInt32(inBytes, lstIdx)); lstIdx += 4;
                            tempConvertedPacket.setStackSize(i, endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setPriority(i, endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setId(i, endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setState(i, endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setTimeSlice(i, endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                        }
                        nPacket = tempConvertedPacket;
                        return true;

                    }
                    catch
                    {
                        return false;
                    }
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                    try
                    {
                        // The semaphore count is the length divided by 14, and each of the seven
                        // values per semaphore takes 2 big-endian bytes.
                        nPacket.dataBytes = inBytes.Length;
                        int n = nPacket.dataBytes / (2 * 7);  /* number of Semaphores * 2 bytes/entry * 7 entries */
                        garvezaPacket_kernelSemaphores tempConvertedPacket = new garvezaPacket_kernelSemaphores(nPacket);
                        int lstIdx = 0;
                        for (i = 0; i < n; i++)
                        {
                            tempConvertedPacket.setId(i,         endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setType(i,       endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setCount(i,      endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setMaxCount(i,   endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setListCount(i,  endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setMutexOwner(i, endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                            tempConvertedPacket.setMutexCount(i, endianByteConvert.BigEndToUInt16(inBytes, lstIdx)); lstIdx += 2;
                        }
                        nPacket = tempConvertedPacket;
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                default:
                    return false;
            }

        }

        /// <summary>
        /// Runs one playback step. It measures the real time since the last tick, works out how
        /// much log time has already been played, asks playbackGetNewPackets for lines covering the
        /// scaled delta, and passes them with the reached log time to the handler. The log cursor
        /// is then advanced by the time actually read, and playback stops once the section has no
        /// more lines.
        /// </summary>
        private void playbackTimer_Tick(Object sender, EventArgs e)
        {
            Queue tempQueue;

            // speedMultiplier is used if we want to support advancing the playback log faster/slower
            // than the time given, otherwise we just end up playing faster overall

            double speedMult = speedMulitplier;
            // Set when the reader reports the end of the section, so the packets already read are
            // still delivered before stopping.
            bool isDone = false;
            TimeSpan timeToDisplay = TimeSpan.Zero;
            TimeSpan timeToUpdate = TimeSpan.Zero;

            if (!(playbackEnabled))
            {
                playbackStop();
                return;
            }

            // at the start of every tick, get the local time, so we can calculate the delta
            DateTime tickStartAbsTime = DateTime.Now;
            // The real time since the previous tick is used instead of the timer interval, so a
            // late tick plays more: a 100 ms timer firing 250 ms after the last tick requests 0.25
            // s of log time.
            TimeSpan calculatedTimerTickDelta = tickStartAbsTime - timerTickPrevious_absTime;

            // catch up now to account for lost time between ticks
            // this should correct for the slow playback issue
            timerTickPrevious_absTime = tickStartAbsTime;

            // compute how much time has elapsed since the log section graph started
            // we will play everything in between the last time we processed the buffer (which equals updatePlaybackPacketsTimeLast)
            // and the expected time now, given by the difference of these: updateTimeNew - updatePlaybackPacketsTimeLast
            // we want to know this amount of time Timespan to allow us to compute the percentage into the log file
            TimeSpan timeSinceLogSectionStart_abs_test;

            // The log time already played past the start offset: a cursor 3 s ahead of
            // playbackStart_absTime means 3 s have been played.
            try
            {
                timeSinceLogSectionStart_abs_test = updatePlaybackPacketsTimeOld_logTime - playbackStart_absTime;
            }
            catch
            {
                return;
            }

            double actualTimeDelta;

            // if we reached the end of the log, we need to dispay the remaining packets, and then stop playback
            if (!playbackGetNewPackets(playbackSections[selectedLogSection], timeSinceLogSectionStart_abs_test, calculatedTimerTickDelta, speedMult, out tempQueue, out actualTimeDelta))
            {
                // A false result means the reader hit the end of the stream or a line without a
                // timestamp, such as the next section's header.
                isDone = true;
            }

            if (tempQueue == null)
            {
                playbackStop();
                return;
            }

            navViewData.packetQueueCollection packetCollec = new navViewData.packetQueueCollection();

            // The display time is firstTimeStamp + offset + played time + this tick's delta, which
            // is the timestamp of the last line read. With 100, 20, 3 and 0.5, it is 123.5 s.
            timeToDisplay = timeSinceLogSectionStart_abs_test.Add(TimeSpan.FromSeconds(playbackSections[selectedLogSection].firstTimeStamp));
            timeToDisplay = timeToDisplay.Add(playbackStart_offset);
            timeToDisplay = timeToDisplay.Add(TimeSpan.FromSeconds(actualTimeDelta));


            // The handler is called even with an empty queue, so the display time still moves
            // forward.
            playbackHandleNewPacketsFcn.Invoke(timeToDisplay, tempQueue);

            // Advancing by the actual delta rather than the requested one makes the next window
            // start at the last line read. If 0.25 s was requested but the last line was 0.3 s in,
            // the cursor moves 0.3 s.
            updatePlaybackPacketsTimeOld_logTime += TimeSpan.FromSeconds(actualTimeDelta);

            // Stopping happens after the final batch has been handed over.
            if (isDone)
            {
                playbackStop();
                return;
            }
        }

        /// <summary>
        /// Convenience overload for callers that need only the timestamp.
        /// </summary>
        public bool logPlaybackGetNumSeconds(string logLine, out double nSeconds)
        {
            int idxAfterDate;
            return logPlaybackGetNumSeconds(logLine, out nSeconds, out idxAfterDate);
        }
        /// <summary>
        /// Reads the leading timestamp of a log line, which ends at the first tab, and returns the
        /// index just after that tab, where the data columns start. "12.5\t1A\t2B\t" gives 12.5 and
        /// index 5. Empty lines and lines starting with a letter, such as header lines, return
        /// false without attempting a parse.
        /// </summary>
        public bool logPlaybackGetNumSeconds(string logLine, out double nSeconds, out int idxAfterDate)
        {
            nSeconds = 0;
            idxAfterDate = 0;

            if (logLine.Length == 0)
                return false;
            if (Char.IsLetter(logLine[0]))
                return false;

            try
            {
                // With no tab, IndexOf gives -1, so the substring is empty and the parse fails,
                // returning false.
                int idxAfterDateT1 = logLine.IndexOf('\t') + 1;
                String datePortion = logLine.Substring(0, idxAfterDateT1);
                datePortion.Trim();
                // The trailing tab is accepted as whitespace by double.Parse. The thread's current
                // culture decides the decimal separator.
                nSeconds = double.Parse(datePortion);
                idxAfterDate = idxAfterDateT1;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first space-separated token of the version string, so "AP   3.1.4 ..." gives
        /// "AP".
        /// </summary>
        string DmuModel(string versionString)
        {
            // check for AP+NAV  "NAV860   3.1.4 wt_Prod_Cfg: 0x0011"
            // vs              "AP   3.1.4 wt_Prod_Cfg: 0x0013"
            string[] tokens = versionString.Split(' ');
            if (tokens.Length >= 1)
            {
                return tokens[0];
            }

            return "";
        }

        /// <summary>
        /// Plays log time at normal speed by passing a multiplier of 1.0.
        /// </summary>
        bool playbackGetNewPackets(playbackSectionInfo curSecInfo, TimeSpan timeSinceLogSectionStartOld, TimeSpan requestedTimeDelta, out Queue packetQueue, out double actualTimeDeltaSec)
        {
            return playbackGetNewPackets(curSecInfo, timeSinceLogSectionStartOld, requestedTimeDelta, 1.0, out packetQueue, out actualTimeDeltaSec);
        }
        /// <summary>
        /// Get a queue of new packets to display
        /// </summary>
        /// <param name="curSecInfo">The playback section info for the current section</param>
        /// <param name="timeSinceLogSectionStart">The last time point that we looked at before </param>
        /// <returns>True if there are more packets to display, false if log file is at end</returns>
        bool playbackGetNewPackets(playbackSectionInfo curSecInfo, TimeSpan timeSinceLogSectionStartOld, TimeSpan requestedTimeDelta, double speedMult, out Queue packetQueue, out double actualTimeDeltaSec)
        {
            string eachLine;
            int colNum;
            string[] stringArr;
            navPacket newPlaybackPacket = new navPacket();
            byte[] byteArr;
            byte[][] listByteArrays;
            bool retVal = false;

            packetQueue = new Queue();

            // get endpoints for time
            double timeStarOld = curSecInfo.firstTimeStamp + playbackStart_offset.TotalSeconds + timeSinceLogSectionStartOld.TotalSeconds;

            // The value is replaced by each line's timestamp as lines are read.
            double timeStarNew = timeStarOld;

            // The end of the window in log seconds; requested time is scaled by speedMult here.
            double timeEndNew = timeStarNew + (speedMult) * requestedTimeDelta.TotalSeconds;

            // init this in case we never have a packet in range
            actualTimeDeltaSec = timeEndNew - timeStarOld;

            // If the stream is already at its end, the loop never runs and the full requested
            // window is reported as played, with a false result.
            try
            {
                while ((eachLine = playbackStreamReader.ReadLine()) != null)
                {
                    double nSeconds = 0;

                    // A line without a timestamp, such as the next section's header, ends the
                    // section: it returns false, with the delta up to the last timestamped line.
                    if (!logPlaybackGetNumSeconds(eachLine, out nSeconds, out colNum))
                    {
                        actualTimeDeltaSec = timeStarNew - timeStarOld;
                        return retVal;
                    }

                    timeStarNew = nSeconds;

                    actualTimeDeltaSec = timeStarNew - timeStarOld;

                    // The line that reaches the window end is still parsed and queued before the
                    // method returns, so each batch includes one line at or past the window end.
                    if (timeStarNew  >= timeEndNew)
                    {
                        retVal = true;
                    }

                    // remove the timestamp, it will confuse the converter
                    // time always ends with a tab character
                    eachLine = eachLine.Substring(colNum);
                    eachLine.Trim();

                    garvezaPacketEnum tempPacketType = curSecInfo.playbackUnitInfo.contPacketType;


                    // Placeholders; each parse method replaces its own output.
                    stringArr = new string[1];
                    byteArr = new byte[1];
                    listByteArrays = new byte[1][];

                    try
                    {
                        // The format is chosen per section by the log type line. A line that fails
                        // to convert is skipped and not queued. If that line was the one that
                        // reached the window end, reading continues and returns after the next
                        // line that converts.
                        switch (curSecInfo.playbackLogType)
                        {
                            case logTypeEnum.logType_dataEng:
                                playbackParseEngString(eachLine, out stringArr);
                                if (!createPacketFromData(curSecInfo.playbackUnitInfo.contPacketType, stringArr, curSecInfo.isVolts, curSecInfo.prodConfig, out newPlaybackPacket, DmuModel(curSecInfo.playbackUnitInfo.versionString)))
                                    continue;
                                break;
                            case logTypeEnum.logType_dataHex:
                                playbackParseHexString(eachLine, out listByteArrays);
                                if (!createPacketFromData(curSecInfo.playbackUnitInfo.contPacketType, listByteArrays, out newPlaybackPacket, DmuModel(curSecInfo.playbackUnitInfo.versionString)))
                                    continue;
                                break;
                            case logTypeEnum.logType_packetHex:
                                playbackParsePacketHexString(eachLine, out byteArr);
                                if (!createPacketFromData(curSecInfo.playbackUnitInfo.contPacketType, byteArr, out newPlaybackPacket,  DmuModel(curSecInfo.playbackUnitInfo.versionString)))
                                    continue;
                                break;
                        }
                    }
                    catch (System.ArgumentException)
                    {
                        // skip this string and get the next line
                        continue;
                    }
                    // The packet is queued only after a successful conversion, so the queue keeps
                    // file order.
                    packetQueue.Enqueue(newPlaybackPacket);
                    if (retVal)
                    {
                        return retVal;
                    }
                }

                // Reached at end of stream; the packets read so far are returned.
                return retVal;
            }
            catch
            {
                // Other read or conversion errors end the batch, keeping the packets already
                // queued.
                return retVal;
            }
        }

        /// <summary>
        /// Splits a data line into the strings between tabs. Only text followed by a tab becomes a
        /// field, so "1.5\t2.0\t3" gives "1.5" and "2.0". Reaching 100 fields returns early,
        /// leaving the one-element placeholder array as the output.
        /// </summary>
        private void playbackParseEngString(string lineToParse, out string[] stringArray) // parse Eng string values into a string array seperated by tabs
        {
            // Caps the number of fields collected from one line.
            const int MAX_HEX_DATA_BYTES = 100; //70 bytes enough for 35 sensor data, 100 bytes enough for 50 data
			int i = 0;
            int startTabIdx = 0;
            int streamIdx = 0;
            stringArray     = new string[1];
             
			string sValue;

			string[] utf8Answer = new string[MAX_HEX_DATA_BYTES];

            try 
            {
                while (streamIdx >= 0)
                {
                    // IndexOf returns -1 after the last tab, which ends the loop.
                    streamIdx = lineToParse.IndexOf('\t', startTabIdx);
                    if (streamIdx >= 0)
                    {
                        sValue = lineToParse.Substring(startTabIdx, streamIdx - startTabIdx);
                        utf8Answer[i++] = sValue;

                        startTabIdx = streamIdx + 1;
                    }
                    // After 100 fields the early return skips the copy below, so the caller gets
                    // the placeholder.
                    if (i >= MAX_HEX_DATA_BYTES)
                    {
                        return;
                    }
                }
				// The result is trimmed to the number of fields found.
				stringArray = new string[i];
				Array.Copy(utf8Answer, stringArray, i);
            }
            catch
            {
				;
            }
        }

        /// <summary>
        /// Splits a line at tabs and decodes each field's hex text into its own byte array, so
        /// "00FF\t12\t" gives two arrays of 2 and 1 bytes. Text after the last tab is dropped. At
        /// 100 fields, or on any exception, the one-element placeholder is left as the output.
        /// </summary>
        private void playbackParseHexString(string lineToParse, out byte[][] listByteArrays) // parse hex values into a multiple byte array seperated by tabs
        {
            const int MAX_HEX_DATA_BYTES = 100;   /* no need more than 35*2=70 now, but may increment later */
			int startTabIdx = 0;
			int i = 0;
			int streamIdx = 0;
            listByteArrays  = new byte[1][];

			int subStrLen = 0;

			byte[][] utf8Answer = new byte[MAX_HEX_DATA_BYTES][];


            try 
            {
                while (streamIdx >= 0)
                {
                    streamIdx = lineToParse.IndexOf('\t', startTabIdx);
                    if (streamIdx >= 0)
                    {
                        subStrLen = streamIdx - startTabIdx;
                        string sValue = lineToParse.Substring(startTabIdx, subStrLen);
                        // Two hex characters per byte; the integer division drops an odd trailing
                        // character from the size.
                        byte[] bValue = new byte[subStrLen/2];
                        hexInput.hexStringToByteArray(sValue, bValue, 0);

                        utf8Answer[i++] = bValue;
                        
                        startTabIdx = streamIdx + 1;

                        // Reaching the cap returns before the copy, leaving the placeholder.
                        if (i >= MAX_HEX_DATA_BYTES)
                        {
                            return;
                        }
                    }
                }
				// The output keeps only the filled entries, in field order.
				listByteArrays = new byte[i][];
                Array.Copy(utf8Answer, listByteArrays, i);

            }
            catch
            {
                ;
            }
        }

        // for now just assume format [ <prefix> <byteCount> <bytes> ....]

        private void playbackParsePacketHexString(string lineToParse, out byte[] byteArr)
        {
            // Reads a raw packet line: the byte count is hex text starting at character 10 and
            // ending at the next space, and exactly twice that many hex characters follow the
            // space. When the count is not valid hex, byteArr keeps this initial 100-byte array.
            byteArr = new byte[100];

			
            try 
            {
                int idx = 10;   // 10 = length of the line prefix before the byte count
                // The space after the count marks where the count ends and the packet bytes begin.
                int spaceIdx = lineToParse.IndexOf(' ', idx);

                // Base-16 count: "1C" means 28 bytes, so 56 hex characters are read.
                int nBytesExpected = Convert.ToInt16(lineToParse.Substring(idx, spaceIdx - idx), 16);

                byteArr = new byte[nBytesExpected];
				
				// A line shorter than the stated count makes Substring throw
				// ArgumentOutOfRangeException, which the ArgumentException handler below catches.
				hexInput.hexStringToByteArray(lineToParse.Substring(spaceIdx + 1, nBytesExpected * 2), byteArr, 0);
               
            }
            catch(ArgumentException)  // error during conversion to bytes
            {
                // Any argument error is rethrown as a plain ArgumentException, which
                // playbackGetNewPackets catches to skip this line.
                throw new ArgumentException("invalid playback hex string");
            }
            catch
            {
                // Other errors are swallowed, and the caller converts whatever byteArr holds at
                // that point.
                ;
            }
        }

     }

}
