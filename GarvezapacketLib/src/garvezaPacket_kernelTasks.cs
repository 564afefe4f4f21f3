/*
 * Gives typed access to a payload made of back-to-back 18-byte task records, each holding two
 * 32-bit fields followed by five 16-bit fields. The constructor requires the payload length to be
 * a multiple of 18 and sets numTasks from it. It then sets the packet id and copies preamble,
 * payload, CRC bytes and computed CRC from the base packet. Field accessors go through getUintVal,
 * getUshortVal and their setters, which place a field at record index times 18 plus its offset.
 * getEngDataString and getHexDataString join the per-task strings for tasks 0 to numTasks-1,
 * falling back to a single tab if anything throws.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_kernelTasks : navPacket
    {
        /// <summary>
        /// Byte offsets within one record: the 4-byte stackPtr and stackTop come first, then five
        /// 2-byte fields ending at 16+2 = 18.
        /// </summary>
        public enum taskInfoOffsetEnum
        {
                    stackPtr = 0,
                    stackTop = 4,
                    stackSize = 8,
                    priority = 10,
                    id = 12,
                    state = 14,
                    timeSlice = 16
        }
        
        ///<summary>
        /// Constructor: must be supplied a base packet (such as built by the packet processor class) 
        /// which is generic and which doesn't depend on the packet's actual contents.  Garveza packet
        /// classes are built "on top" of that basePacket to give the contents some context.
        ///</summary>
        public garvezaPacket_kernelTasks(packet basePacket)
        {
            // figure out how many tasks there are
            if ((basePacket.dataBytes % taskBytes) != 0)
            {
                // A 20-byte payload ends here, since 20 is not a multiple of 18.
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");
            }
            // 36 bytes give 2 tasks; 0 bytes pass the check and give 0, leaving both data strings
            // empty.
            numTasks = basePacket.dataBytes / taskBytes;

            // set the id that identifies this packet here
            id = 0x4B54;  // "KT"

            // now that we know our contents are consistent with this packet type,
            // copy the user-supplied generic parameters to our private instance
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            // Copies dataBytes bytes, so the assignment on the line above has to come first.
            Array.Copy(basePacket.data, 0, this.data, 0, this.dataBytes);
            Array.Copy(basePacket.crc, 0, this.crc, 0, this.crcBytes);
            this.computedCrc = basePacket.computedCrc;
        }


        public String getEngDataString()
        {
            int x;
            String retval = "";
            try
            {
                for (x = 0; x < numTasks; x++)
                {
                    // Each task adds seven tab-terminated columns, or a single tab if that task's
                    // formatting failed.
                    retval = retval + getTaskEngString(x);
                }

                return retval;
            }
            catch
            {
                return "\t";
            }
        }
        public String getHexDataString()
        {
            int x;
            String retval = "";
            try
            {
                for (x = 0; x < numTasks; x++)
                {
                    retval = retval + getTaskHexString(x);
                }

                return retval;
            }
            catch
            {
                return "\t";
            }
        }

        public String getTaskEngString(int idx)
        {
            String retval = "";
            try
            {
                // Decimal output in layout order, one trailing tab per field.
                retval = retval + getStackPtr(idx).ToString() + "\t";
                retval = retval + getStackTop(idx).ToString() + "\t";
                retval = retval + getStackSize(idx).ToString() + "\t";
                retval = retval + getPriority(idx).ToString() + "\t";
                retval = retval + getId(idx).ToString() + "\t";
                retval = retval + getState(idx).ToString() + "\t";
                retval = retval + getTimeSlice(idx).ToString() + "\t";
                return retval;
            }
            catch
            {
                return "\t";
            }
        }
        public String getTaskHexString(int idx)
        {
            String retval = "";
            try
            {
                // The two 32-bit fields use x8 and the 16-bit ones x4, so a stackPtr of 0x20001000
                // prints as 20001000 and a priority of 5 as 0005.
                retval = retval + getStackPtr(idx).ToString("x8") + "\t";
                retval = retval + getStackTop(idx).ToString("x8") + "\t";
                retval = retval + getStackSize(idx).ToString("x4") + "\t";
                retval = retval + getPriority(idx).ToString("x4") + "\t";
                retval = retval + getId(idx).ToString("x4") + "\t";
                retval = retval + getState(idx).ToString("x4") + "\t";
                retval = retval + getTimeSlice(idx).ToString("x4") + "\t";
                return retval;
            }
            catch
            {
                return "\t";
            }
        }

        /// <summary>
        /// 16-bit field of record idx at byte idx*18+offset; task 1's priority sits at 18+10 = 28.
        /// </summary>
        private ushort getUshortVal(int idx, int offset)
        {
            return endianByteConvert.BigEndToUInt16(data, idx*taskBytes + offset);
        }
        private void setUshortVal(int idx, int offset, ushort valueToSet)
        {
            endianByteConvert.ToBigEndianByteArray(valueToSet, data, idx*taskBytes + offset);
        }
        /// <summary>
        /// Same addressing for 32-bit fields: task 1's stackTop starts at 18+4 = 22 and spans four
        /// bytes.
        /// </summary>
        private uint getUintVal(int idx, int offset)
        {
            return endianByteConvert.BigEndToUInt32(data, idx * taskBytes + offset);
        }
        private void setUintVal(int idx, int offset, uint valueToSet)
        {
            endianByteConvert.ToBigEndianByteArray(valueToSet, data, idx * taskBytes + offset);
        }

        /// <summary>
        /// The literal 0 equals taskInfoOffsetEnum.stackPtr.
        /// </summary>
        public uint getStackPtr(int idx)
        {
            return getUintVal(idx, 0);
        }
        public uint getStackTop(int idx)
        {
            return getUintVal(idx, (int)taskInfoOffsetEnum.stackTop);
        }
        public ushort getStackSize(int idx)
        {
            return getUshortVal(idx, (int)taskInfoOffsetEnum.stackSize);
        }
        public ushort getPriority(int idx)
        {
            return getUshortVal(idx, (int)taskInfoOffsetEnum.priority);
        }
        public ushort getId(int idx)
        {
            return getUshortVal(idx, (int)taskInfoOffsetEnum.id);
        }
        public ushort getState(int idx)
        {
            return getUshortVal(idx, (int)taskInfoOffsetEnum.state);
        }
        public ushort getTimeSlice(int idx)
        {
            return getUshortVal(idx, (int)taskInfoOffsetEnum.timeSlice);
        }


        /// <summary>
        /// Writes into this packet's payload in place; numTasks does not change.
        /// </summary>
        public void setStackPtr(int idx, uint valueToSet)
        {
            setUintVal(idx, 0, valueToSet);
        }
        public void setStackTop(int idx, uint valueToSet)
        {
            setUintVal(idx, (int)taskInfoOffsetEnum.stackTop, valueToSet);
        }
        public void setStackSize(int idx, ushort valueToSet)
        {
            setUshortVal(idx, (int)taskInfoOffsetEnum.stackSize, valueToSet);
        }
        public void setPriority(int idx, ushort valueToSet)
        {
            setUshortVal(idx, (int)taskInfoOffsetEnum.priority, valueToSet);
        }
        public void setId(int idx, ushort valueToSet)
        {
            setUshortVal(idx, (int)taskInfoOffsetEnum.id, valueToSet);
        }
        public void setState(int idx, ushort valueToSet)
        {
            setUshortVal(idx, (int)taskInfoOffsetEnum.state, valueToSet);
        }
        public void setTimeSlice(int idx, ushort valueToSet)
        {
            setUshortVal(idx, (int)taskInfoOffsetEnum.timeSlice, valueToSet);
        }

        //
        // constants

        public const int taskFields = 7;
        /// <summary>
        /// 2*4 + 5*2 = 18; the constructor check, numTasks and every field address depend on it.
        /// </summary>
        public const int taskBytes = 18;
        
        //
        // instance data
        public int numTasks;
    }
}
