/*
 * Gives typed access to a payload made of back-to-back 14-byte semaphore records, each holding
 * seven 16-bit fields. The constructor accepts any payload length that is a multiple of 14 and
 * derives numSems from it. It then sets the packet id and copies the base packet's preamble,
 * payload, CRC bytes and computed CRC into this instance. Every per-field getter and setter goes
 * through getUshortVal or setUshortVal, which address a field as record index times 14 plus its
 * byte offset. The two data-string methods walk records 0 to numSems-1 and join their
 * tab-separated fields; a failure anywhere gives back a single tab.
 */
using System;

namespace Garveza.packetLib
{
    public class garvezaPacket_kernelSemaphores : navPacket
    {
        /// <summary>
        /// Byte offsets of the fields inside one record; they match the literal offsets 0 through
        /// 12 that the getters and setters pass.
        /// </summary>
        public enum semaphoreOffsetEnum
        {
            id = 0,
            type = 2,
            count = 4,
            maxCount = 6,
            listCount = 8,
            mutexOwner = 10,
            mutexCount = 12
        }
        
        ///<summary>
        /// Constructor: must be supplied a base packet (such as built by the packet processor class) 
        /// which is generic and which doesn't depend on the packet's actual contents.  Garveza packet
        /// classes are built "on top" of that basePacket to give the contents some context.
        ///</summary>
        public garvezaPacket_kernelSemaphores(packet basePacket)
        {
            // figure out how many semaphores there are
            if ((basePacket.dataBytes % semaphoreBytes) != 0)
            {
                // Thrown before any field is assigned, so a 20-byte payload never yields a
                // half-filled object.
                throw new InvalidBasePacketException("Incorrect number of bytes in base packet");
            }
            // A 42-byte payload gives 3 records; an empty payload also passes the check and gives
            // 0, so both data strings come back empty.
            numSems = basePacket.dataBytes / semaphoreBytes;

            // set the id that identifies this packet here
            id = 0x4B53;  // "KS"

            // now that we know our contents are consistent with this packet type,
            // copy the user-supplied generic parameters to our private instance
            this.dataBytes = basePacket.dataBytes;
            this.preamble = basePacket.preamble;
            // The copy length is read from this.dataBytes, so the assignment above must run first.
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
                for (x = 0; x < numSems; x++)
                {
                    // Each record adds seven tab-terminated fields, or a single tab if that
                    // record's formatting failed.
                    retval = retval + getSemEngString(x);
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
                for (x = 0; x < numSems; x++)
                {
                    retval = retval + getSemHexString(x);
                }
                return retval;
            }
            catch
            {
                return "\t";
            }
        }

        /// <summary>
        /// Prints the fields in record order id, type, count, maxCount, listCount, mutexOwner,
        /// mutexCount, each in decimal with a trailing tab; if any read throws, the whole record
        /// becomes one tab.
        /// </summary>
        public String getSemEngString(int idx)
        {
            String retval = "";
            try
            {
                retval = retval + getId(idx).ToString()+"\t";
                retval = retval + getType(idx).ToString()+"\t";
                retval = retval + getCount(idx).ToString()+"\t";
                retval = retval + getMaxCount(idx).ToString()+"\t";
                retval = retval + getListCount(idx).ToString()+"\t";
                retval = retval + getMutexOwner(idx).ToString()+"\t";
                retval = retval + getMutexCount(idx).ToString()+"\t";
                return retval;
            }
            catch
            {
                return "\t";
            }
        }
        public String getSemHexString(int idx)
        {
            String retval = "";
            try
            {
                // x4 pads to four lowercase hex digits, so a count of 300 prints as 012c.
                retval = retval + getId(idx).ToString("x4")+"\t";
                retval = retval + getType(idx).ToString("x4")+"\t";
                retval = retval + getCount(idx).ToString("x4")+"\t";
                retval = retval + getMaxCount(idx).ToString("x4")+"\t";
                retval = retval + getListCount(idx).ToString("x4")+"\t";
                retval = retval + getMutexOwner(idx).ToString("x4")+"\t";
                retval = retval + getMutexCount(idx).ToString("x4")+"\t";
                return retval;
            }
            catch
            {
                return "\t";
            }
        }

        /// <summary>
        /// For record 2's count field this reads the 16-bit value at byte 2*14+4 = 32.
        /// </summary>
        private ushort getUshortVal(int idx, int offset)
        {
            return endianByteConvert.BigEndToUInt16(data, idx*semaphoreBytes + offset);
        }
        private void setUshortVal(int idx, int offset, ushort valueToSet)
        {
            endianByteConvert.ToBigEndianByteArray(valueToSet, data, idx*semaphoreBytes + offset);
        }

        public ushort getId(int idx)
        {
            return getUshortVal(idx,0);
        }
        public ushort getType(int idx)
        {
            return getUshortVal(idx,2);
        }
        public ushort getCount(int idx)
        {
            return getUshortVal(idx,4);
        }
        public ushort getMaxCount(int idx)
        {
            return getUshortVal(idx,6);
        }
        public ushort getListCount(int idx)
        {
            return getUshortVal(idx,8);
        }
        public ushort getMutexOwner(int idx)
        {
            return getUshortVal(idx,10);
        }
        public ushort getMutexCount(int idx)
        {
            return getUshortVal(idx,12);
        }


        public void setId(int idx, ushort valueToSet)
        {
            setUshortVal(idx, 0, valueToSet);
        }
        public void setType(int idx, ushort valueToSet)
        {
            setUshortVal(idx, 2, valueToSet);
        }
        public void setCount(int idx, ushort valueToSet)
        {
            setUshortVal(idx, 4, valueToSet);
        }
        public void setMaxCount(int idx, ushort valueToSet)
        {
            setUshortVal(idx, 6, valueToSet);
        }
        public void setListCount(int idx, ushort valueToSet)
        {
            setUshortVal(idx, 8, valueToSet);
        }
        public void setMutexOwner(int idx, ushort valueToSet)
        {
            setUshortVal(idx, 10, valueToSet);
        }
        public void setMutexCount(int idx, ushort valueToSet)
        {
            setUshortVal(idx, 12, valueToSet);
        }

        //
        // constants

        public const int semaphoreFields = 7;
        /// <summary>
        /// Seven 2-byte fields; the constructor's length check and every record address depend on
        /// this value.
        /// </summary>
        public const int semaphoreBytes = 14;
        /// <summary>
        /// Set only by the constructor; the setters change field values but never the record count.
        /// </summary>
        public int numSems;
    }
}
