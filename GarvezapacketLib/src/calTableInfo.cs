/*
 * Holds the layout and raw contents of two sets of calibration tables: sixteen A tables and eight
 * B tables. Each table is described by a tableInfo holding a start address, a length in 16-bit
 * words and the words themselves. setTableAInfo and setTableBInfo turn an index array into
 * addresses and lengths, getCalIndexAArray and getCalIndexBArray turn them back, and
 * setStartAddresses rebuilds the addresses from the lengths. The set methods pack each element's
 * two 32-bit values into four words, and the convert methods unpack those words into counts and
 * volts. The constructor fetches the two scalings most volts conversions use, and setTableAInfo or
 * setTableBInfo must run before any per-table call.
 */
using System;
using System.Linq;

namespace Garveza.packetLib
{
    /// <summary>
    /// read write table A and or B from flash
    /// </summary>
    public class calTableInfo
    {

        /// <summary>
        /// Number of A tables. setTableAInfo, getCalIndexAArray and setStartAddresses walk exactly
        /// this many entries, so an index array passed in must hold at least 16 values or indexing
        /// throws.
        /// </summary>
        public const int calTableANumIndeces = 16;
        /// <summary>
        /// Number of B tables. The B methods walk exactly eight entries, so a B index array needs
        /// at least eight values.
        /// </summary>
        public const int calTableBNumIndeces = 8;
        /// <summary>
        /// Words per table element: two 32-bit values, each split into two 16-bit halves. It also
        /// scales an index step into an address offset, so index 10 lands 40 words past the table
        /// base.
        /// </summary>
        public const int calTableIndexElementLength = 4;        //  Cal Table index stored as 32bits

        /// <summary>
        /// Parallel arrays for one temperature table, one slot per element: temperature and sensor
        /// bias, each as counts and as volts. The constructor gives all four arrays the same
        /// length, because the set and convert methods index them with a single counter.
        /// </summary>
        public struct TempTableElementsStruct
        {
            public UInt32[] tempCts;
            public float[] tempVolts;
            public int[] sensorBiasCts;
            public float[] sensorBiasVolts;

            public TempTableElementsStruct(int len)
            {
                tempCts = new UInt32[len];
                tempVolts = new float[len];
                sensorBiasCts = new int[len];
                sensorBiasVolts = new float[len];
            }

        }

        /// <summary>
        /// Parallel arrays for one inertial table, one slot per element. They hold the sensor value
        /// as counts and volts, and the engineering value both as its stored 32-bit word and as the
        /// float produced by ConvertFactoryCts.
        /// </summary>
        public struct InetialTableElementsStruct
        {
            public int[] sensorCts;
            public int[] senorEngCts;
            public float[] sensorVolts;
            public float[] sensorEngVaule;

            public InetialTableElementsStruct(int len)
            {
                sensorCts = new int[len];
                senorEngCts = new int[len];
                sensorVolts = new float[len];
                sensorEngVaule = new float[len];
            }

        }

        /// <summary>
        /// Config handed to fieldFunctions when the scalings are fetched. The default constructor
        /// builds one with the standard architecture.
        /// </summary>
        productConfigFields myProductCfg;

        /// <summary>
        /// By use, this is volts per count: convert methods multiply counts by it to get volts, and
        /// set methods divide volts by it to get counts. It is shared by sensor bias values and
        /// inertial sensor values on every table index.
        /// </summary>
        float scalingSenSorCtsToVolts;                  // counts per volts for the sensor cal table items
																// however the sensor does not know if the data is temp or not
																// we have to know what we requesting to interpret the data
																// if temp then the value is in counts
																// if not then its must be volts
        float scalingInertialTempCtsToVolts;            //  counts per volt for the IMU temp table data

        //  constructor
        //
        public calTableInfo()
        {
            myProductCfg = new productConfigFields();
            myProductCfg.architecture = productConfigFields.architectureEnum.standard; // selection std arch
            // The scalings depend on the config, so they are fetched only after architecture has
            // been set.
            getScalingsFromCtsToVolts(myProductCfg);
        }


        //  constructor when the product config is known
        //
        public calTableInfo(productConfigFields inProductCfg)
        {
            // The scalings are fetched once here, so later changes to inProductCfg leave them
            // unchanged.
            myProductCfg = inProductCfg;
            getScalingsFromCtsToVolts(myProductCfg);
        }
    
        /// <summary>
        /// Asks fieldFunctions for the X accel temperature scaling and the X accel scaling, and
        /// uses them for every table regardless of axis. If either lookup throws, both are set to
        /// NaN instead of the constructor failing. Every volts value computed afterwards is then
        /// NaN.
        /// </summary>
        void getScalingsFromCtsToVolts(productConfigFields inProductCfg)
        {

            try
            {
                scalingInertialTempCtsToVolts = (float)(fieldFunctions.getScalingCountsToVolts(dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, inProductCfg));
                scalingSenSorCtsToVolts = (float)(fieldFunctions.getScalingCountsToVolts(dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, inProductCfg));
            }
            catch
            {
                scalingInertialTempCtsToVolts = Single.NaN;
                scalingSenSorCtsToVolts = Single.NaN;
            }
        }

        #region TableInfo

        //  info on where a table data is stored, where the table ends and the data and length 
        public class tableInfo
        {
            /// <summary>
            /// Address of the table's first word, in the same units as tableLength, so the next
            /// table starts at tableStartAddress + tableLength.
            /// </summary>
            public UInt16 tableStartAddress;
            /// <summary>
            /// Length in 16-bit words, four per element. The convert methods read tableLength / 4
            /// elements.
            /// </summary>
            public int tableLength;
            /// <summary>
            /// Raw words. Readers index up to tableLength, so this array must hold at least that
            /// many.
            /// </summary>
            public ushort[] tableData;

            public tableInfo()
            {
            }
        }

        /// <summary>
        /// Entries stay null until setTableAInfo runs, and every other per-table method
        /// dereferences them.
        /// </summary>
        public tableInfo[] allCalTableAInfo = new tableInfo[calTableANumIndeces];
        public tableInfo[] allCalTableBInfo = new tableInfo[calTableBNumIndeces];

        /// <summary>
        /// The start address is 338 plus four words per index step, so index values {0, 10, 25}
        /// give starts 338, 378 and 438. Each length is the gap to the next start (40 and 60 words,
        /// or 10 and 15 elements), and tableData is allocated to match. The last table has no
        /// following start, so it keeps length zero and null data until setTableAData fills it.
        /// </summary>
        public void setTableAInfo(UInt16[] indexArray)
        {
            for (int i = 0; i < calTableANumIndeces; i++)
            {
                allCalTableAInfo[i] = new tableInfo();
                // The ushort cast wraps any sum above 65535.
                allCalTableAInfo[i].tableStartAddress = (ushort)(338 + (calTableIndexElementLength * indexArray[i]));
            }

            //  compute the length of each table if the next tables is defined
            for (int i = 1; i < calTableANumIndeces; i++)
            {
                // Index values must ascend. A smaller next index makes this difference negative,
                // and the allocation below then throws.
                allCalTableAInfo[i - 1].tableLength = (allCalTableAInfo[i].tableStartAddress - allCalTableAInfo[i - 1].tableStartAddress);
                allCalTableAInfo[i - 1].tableData = new ushort[allCalTableAInfo[i - 1].tableLength];
            }
        }

        /// <summary>
        /// Same scheme as setTableAInfo with base 2056 and eight tables. Table 7 is left with
        /// length zero and null data.
        /// </summary>
        public void setTableBInfo(UInt16[] indexArray)
        {
            for (int i = 0; i < calTableBNumIndeces; i++)
            {
                allCalTableBInfo[i] = new tableInfo();
                allCalTableBInfo[i].tableStartAddress = (ushort)(2056 + (calTableIndexElementLength * indexArray[i]));
            }

            //  compute the length of each table if the next tables is defined
            for (int i = 1; i < calTableBNumIndeces; i++)
            {
                allCalTableBInfo[i - 1].tableLength = (allCalTableBInfo[i].tableStartAddress - allCalTableBInfo[i - 1].tableStartAddress);
                allCalTableBInfo[i - 1].tableData = new ushort[allCalTableBInfo[i - 1].tableLength];
            }
        }

        //  reads from the products the cal index tables
        public void getCalIndexAArray(out UInt16[] indexArray)
        {
            indexArray = new UInt16[calTableANumIndeces];

            for (int i = 0; i < calTableANumIndeces; i++)
            {
                // Inverse of setTableAInfo: subtracting the base and dividing by four words
                // recovers the index, so a start of 378 gives 10. Integer division rounds down any
                // address that is not a multiple of four past the base.
                indexArray[i] = (ushort)(
                    (allCalTableAInfo[i].tableStartAddress - 338)
                    / 4);
            }
        }


        /// <summary>
        /// B counterpart of getCalIndexAArray, subtracting base 2056. It needs setTableBInfo to
        /// have filled every entry.
        /// </summary>
        public void getCalIndexBArray(out UInt16[] indexArray)
        {
            indexArray = new UInt16[calTableBNumIndeces];

            for (int i = 0; i < calTableBNumIndeces; i++)
            {
                indexArray[i] = (ushort)(
                    (allCalTableBInfo[i].tableStartAddress - 2056)
                    / 4);
            }
        }

        #endregion
        #region read/write
        /// <summary>
        /// Stores words read from flash into one A table. The limit on len comes from
        /// setTableAInfo, so that must run first. tableData is replaced by an array of exactly len
        /// words, while tableLength keeps its earlier value. A bad index or a len above tableLength
        /// throws ArgumentException before anything changes, and an inData shorter than len makes
        /// Array.Copy throw.
        /// </summary>
        public void setRawTableAData(int calTableAIndex, UInt16[] inData, int len)
        {
            if ((calTableAIndex < 0) || (calTableAIndex >= calTableANumIndeces) || (len > allCalTableAInfo[calTableAIndex].tableLength))
            {
                throw new System.ArgumentException("setRawTableData called with invalid params: calTableIndex="
                    + calTableAIndex.ToString() + "len=" + len.ToString());
            }

            allCalTableAInfo[calTableAIndex].tableData = new ushort[len];
            // copy from out data into the from this class as data stored
            Array.Copy(inData, allCalTableAInfo[calTableAIndex].tableData, len);
        }

        /// <summary>
        /// B counterpart of setRawTableAData, with its limit taken from setTableBInfo.
        /// </summary>
        public void setRawTableBData(int calTableBIndex, UInt16[] inData, int len)
        {
            if ((calTableBIndex < 0) || (calTableBIndex >= calTableBNumIndeces) || (len > allCalTableBInfo[calTableBIndex].tableLength))
            {
                throw new System.ArgumentException("setRawTableData called with invalid params: calTableIndex="
                    + calTableBIndex.ToString() + "len=" + len.ToString());
            }

            allCalTableBInfo[calTableBIndex].tableData = new ushort[len];
            // copy from out data into the from this class as data stored
            Array.Copy(inData, allCalTableBInfo[calTableBIndex].tableData, len);
        }

        /// <summary>
        /// Rebuilds one A table from two 32-bit axes. tableLength becomes numElements × 4 and
        /// tableData is reallocated, so the start addresses of later tables are stale until
        /// setStartAddresses runs. For example, x = 0x00012345 becomes the words 0x0001 then
        /// 0x2345. Unlike the temperature and inertial setters, this throws ArgumentException on a
        /// bad index or short arrays.
        /// </summary>
        public void setTableAData(int calTableIndex, Int32[] xAxis, Int32[] yAxis, int numElements)
        {
            if ((calTableIndex < 0) || (calTableIndex >= calTableANumIndeces) || 
                (xAxis.Length < numElements) ||  ( yAxis.Length < numElements))
            {
                throw new System.ArgumentException("setTableData called with invalid params: calTableIndex="
                    + calTableIndex.ToString()  + "numElements=" + numElements.ToString() );
            }

            int len = (numElements) * calTableIndexElementLength; //  compute the data length, x and y axis are 16 bit
                                                                  //  we need to allocat the space to hold the bytes
            allCalTableAInfo[calTableIndex].tableLength = len;

            // Any words stored earlier for this table are discarded here.
            allCalTableAInfo[calTableIndex].tableData = new ushort[len];

            int indx, p;

            indx = 0;
            p = 0;
            //  put the int angle into the two 16 bit items in the pair of UInt16 in the structure
            while (indx < numElements)
            {
                // The high half of the x value goes first, then the low half. This is the order
                // convertInertialTableData reads back. The y value follows in p+2 and p+3, same order.
                allCalTableAInfo[calTableIndex].tableData[p + 0] = (ushort)((UInt32)(xAxis[indx] >> 16) & 0xffff  );
       
                allCalTableAInfo[calTableIndex].tableData[p + 1] = (ushort)((UInt32) (xAxis[indx] & 0xffff));
                allCalTableAInfo[calTableIndex].tableData[p + 2] = (ushort)((UInt32)(yAxis[indx] >> 16) & 0xffff);
                allCalTableAInfo[calTableIndex].tableData[p + 3] = (ushort)((UInt32)(yAxis[indx] & 0xffff));

                indx++;
                // Advance four words, one whole element.
                p = p + calTableIndexElementLength;

            }
        }

        /// <summary>
        /// B counterpart of setTableAData. It uses the same high-then-low order, and it likewise
        /// changes tableLength, so setStartAddresses is needed afterwards.
        /// </summary>
        public void setTableBData(int calTableIndex, Int32 [] xAxis, Int32[] yAxis, int numElements)
        {
            if ((calTableIndex < 0) || (calTableIndex >= calTableBNumIndeces) ||
                (xAxis.Length < numElements) || (yAxis.Length < numElements))
            {
                throw new System.ArgumentException("setTableData called with invalid params: calTableIndex="
                    + calTableIndex.ToString() + "numElements=" + numElements.ToString());
            }

            int len = (numElements) * calTableIndexElementLength; //  compute the data length, x and y axis are 16 bit
                                                                  //  we need to allocat the space to hold the bytes
            allCalTableBInfo[calTableIndex].tableLength = len;

            allCalTableBInfo[calTableIndex].tableData = new ushort[len];

            int indx, p;

            indx = 0;
            p = 0;
            //  put the int angle into the two 16 bit items in the pair of UInt16 in the structure
            while (indx < numElements)
            {
                allCalTableBInfo[calTableIndex].tableData[p + 0] = (ushort)((UInt32)(xAxis[indx] >> 16) & 0xffff);

                allCalTableBInfo[calTableIndex].tableData[p + 1] = (ushort)((UInt32)(xAxis[indx] & 0xffff));
                allCalTableBInfo[calTableIndex].tableData[p + 2] = (ushort)((UInt32)(yAxis[indx] >> 16) & 0xffff);
                allCalTableBInfo[calTableIndex].tableData[p + 3] = (ushort)((UInt32)(yAxis[indx] & 0xffff));

                indx++;
                p = p + calTableIndexElementLength;

            }
        }

   


        //  temp has volts, bias has volts, we need to store as counts
        //  every 4 bytes:  x,y axis the axis for 4 bytes 0:1 y axis 2:3 x-axis
        //  byte 0:3    is temperature counts
        //  byte 4:7    is sensor bias counts
        public void setTempTableA_VoltsData(int calTableIndex, float[] tempVolts, float[] sensorBiasVolts, int numElements)
        {

                //  check the bounds for poss error
            if ((calTableIndex < calTableANumIndeces) && (calTableIndex >= 0) &&
                (tempVolts.Length >= numElements) && (sensorBiasVolts.Length >= numElements) && (tempVolts.Length == sensorBiasVolts.Length))
            {
                // Converts each volt pair to counts and writes four words per element, low half
                // first, which is the order the temperature convert methods read back. It writes
                // into the existing tableData without resizing it or changing tableLength, so that
                // array must already hold numElements × 4 words. A bad index or mismatched arrays
                // make the method return with no change and no error.
                TempTableElementsStruct myTempTable = new TempTableElementsStruct(numElements);


                Array.Copy(tempVolts, myTempTable.tempVolts, numElements);
                Array.Copy(sensorBiasVolts, myTempTable.sensorBiasVolts, numElements);

                for (int i = 0; i < numElements; i++)
                {
                    //  convert from volts into counts
                    myTempTable.tempCts[i] = (UInt32)(myTempTable.tempVolts[i] / scalingInertialTempCtsToVolts);
                    // Division truncates toward zero: with a scaling of 0.25, a bias of -1.9 volts
                    // gives -7.6 and is stored as -7 counts.
                    myTempTable.sensorBiasCts[i] = (int)(myTempTable.sensorBiasVolts[i] / scalingSenSorCtsToVolts);

                    allCalTableAInfo[calTableIndex].tableData[i * 4] = (UInt16)(myTempTable.tempCts[i] & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 1] = (UInt16)((myTempTable.tempCts[i] >> 16) & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 2] = (UInt16)(myTempTable.sensorBiasCts[i] & 0xffff);
                    // The shift on a negative int is arithmetic, so -2 is stored as 0xFFFE then
                    // 0xFFFF. The convert methods rebuild that pair as -2.
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 3] = (UInt16)((myTempTable.sensorBiasCts[i] >> 16) & 0xffff);

                }
            }
        }

        public void setTempTableB_VoltsData(int calTableIndex, float[] tempVolts, float[] sensorBiasVolts, int numElements)
        {
            //  check the bounds for poss error
            if ((calTableIndex < calTableBNumIndeces) && (calTableIndex >= 0) &&
                (tempVolts.Length >= numElements) && (sensorBiasVolts.Length >= numElements) && (tempVolts.Length == sensorBiasVolts.Length))
            {
                // B counterpart of setTempTableA_VoltsData, with the same low-first packing and
                // the same silent return on bad input.
                TempTableElementsStruct myTempTable = new TempTableElementsStruct(numElements);

                Array.Copy(tempVolts, myTempTable.tempVolts, numElements);
                Array.Copy(sensorBiasVolts, myTempTable.sensorBiasVolts, numElements);

                for (int i = 0; i < numElements; i++)
                {
                    //  convert from volts into counts
                    myTempTable.tempCts[i] = (UInt32)(myTempTable.tempVolts[i] / scalingInertialTempCtsToVolts);
                    myTempTable.sensorBiasCts[i] = (int)(myTempTable.sensorBiasVolts[i] / scalingSenSorCtsToVolts);

                    allCalTableBInfo[calTableIndex].tableData[i * 4] = (UInt16)(myTempTable.tempCts[i] & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 1] = (UInt16)((myTempTable.tempCts[i] >> 16) & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 2] = (UInt16)(myTempTable.sensorBiasCts[i] & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 3] = (UInt16)((myTempTable.sensorBiasCts[i] >> 16) & 0xffff);

                }
            }
        }

        //  these two function have the ellement inside a struct already converted into counts
        //

        public void setTempTableA_TempCtsAndBiasVolts(int calTableIndex, UInt32[] tempCts, float[] sensorBiasVolts, int numElements)
        {

            //  check the bounds for poss error
            if ((calTableIndex < calTableANumIndeces) && (calTableIndex >= 0) &&
                (tempCts.Length >= numElements) && (sensorBiasVolts.Length >= numElements) && (tempCts.Length == sensorBiasVolts.Length))
            {
                // Same packing as setTempTableA_VoltsData, but the temperature already arrives in
                // counts, so only the bias is divided by the sensor scaling.
                TempTableElementsStruct myTempTable = new TempTableElementsStruct(numElements);


                Array.Copy(tempCts, myTempTable.tempCts, numElements);
                Array.Copy(sensorBiasVolts, myTempTable.sensorBiasVolts, numElements);

                for (int i = 0; i < numElements; i++)
                {
                    //  convert from volts into counts
                    myTempTable.sensorBiasCts[i] = (int)(myTempTable.sensorBiasVolts[i] / scalingSenSorCtsToVolts);

                    allCalTableAInfo[calTableIndex].tableData[i * 4] = (UInt16)(myTempTable.tempCts[i] & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 1] = (UInt16)((myTempTable.tempCts[i] >> 16) & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 2] = (UInt16)(myTempTable.sensorBiasCts[i] & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 3] = (UInt16)((myTempTable.sensorBiasCts[i] >> 16) & 0xffff);

                }
            }
        }


        public void setTempTableB_TempCtsAndBiasVolts(int calTableIndex, UInt32[] tempCts, float[] sensorBiasVolts, int numElements)
        {
            //  check the bounds for poss error
            if ((calTableIndex < calTableBNumIndeces) && (calTableIndex >= 0) &&
                (tempCts.Length >= numElements) && (sensorBiasVolts.Length >= numElements) && (tempCts.Length == sensorBiasVolts.Length))
            {
                // B counterpart of setTempTableA_TempCtsAndBiasVolts.
                TempTableElementsStruct myTempTable = new TempTableElementsStruct(numElements);


                Array.Copy(tempCts, myTempTable.tempCts, numElements);
                Array.Copy(sensorBiasVolts, myTempTable.sensorBiasVolts, numElements);

                for (int i = 0; i < numElements; i++)
                {
                    //  convert from volts into counts
                    myTempTable.sensorBiasCts[i] = (int)(myTempTable.sensorBiasVolts[i] / scalingSenSorCtsToVolts);

                    allCalTableBInfo[calTableIndex].tableData[i * 4] = (UInt16)(myTempTable.tempCts[i] & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 1] = (UInt16)((myTempTable.tempCts[i] >> 16) & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 2] = (UInt16)(myTempTable.sensorBiasCts[i] & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 3] = (UInt16)((myTempTable.sensorBiasCts[i] >> 16) & 0xffff);

                }
            }
        }

        public void setInertialTableAData(int calTableIndex, float[] sensorVolts, float[] sensorEngVal, int numElements)
        {

            //  check the bounds for poss error
            if ((calTableIndex < calTableANumIndeces) && (calTableIndex >= 0) &&
                (sensorVolts.Length >= numElements) && (sensorEngVal.Length >= numElements) && (sensorVolts.Length == sensorEngVal.Length))
            {
                // Packs sensor counts, derived from volts, and the engineering word from
                // ConvertFactoryCts.floatToInt, low half first. convertInertialTableAData reverses
                // this with uintToFloat. As with the temperature setters, tableData must already
                // be large enough, and failed checks return silently.
                InetialTableElementsStruct myIntTable = new InetialTableElementsStruct(numElements);

                Array.Copy(sensorVolts, myIntTable.sensorVolts, numElements);
                Array.Copy(sensorEngVal, myIntTable.sensorEngVaule, numElements);

                for (int i = 0; i < numElements; i++)
                {
                    //  convert the sensor back toccounts
                    myIntTable.sensorCts[i] = (int)(myIntTable.sensorVolts[i] / scalingSenSorCtsToVolts);
                    myIntTable.senorEngCts[i] = ConvertFactoryCts.floatToInt(myIntTable.sensorEngVaule[i]);

                    ConvertFactoryCts.uintToFloat(myIntTable.senorEngCts[i]);

                    allCalTableAInfo[calTableIndex].tableData[i * 4] = (UInt16)(myIntTable.sensorCts[i] & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 1] = (UInt16)((myIntTable.sensorCts[i] >> 16) & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 2] = (UInt16)(myIntTable.senorEngCts[i] & 0xffff);
                    allCalTableAInfo[calTableIndex].tableData[(i * 4) + 3] = (UInt16)((myIntTable.senorEngCts[i] >> 16) & 0xffff);
                }
            }
        }


        public void setInertialTableBData(int calTableIndex, float[] sensorVolts, float[] sensorEngVal, int numElements)
        {

            //  check the bounds for poss error
            if ((calTableIndex < calTableBNumIndeces) && (calTableIndex >= 0) &&
                (sensorVolts.Length >= numElements) && (sensorEngVal.Length >= numElements) && (sensorVolts.Length == sensorEngVal.Length))
            {
                // B counterpart of setInertialTableAData; convertInertialTableBData reads it back.
                InetialTableElementsStruct myIntTable = new InetialTableElementsStruct(numElements);

                Array.Copy(sensorVolts, myIntTable.sensorVolts, numElements);
                Array.Copy(sensorEngVal, myIntTable.sensorEngVaule, numElements);

                for (int i = 0; i < numElements; i++)
                {
                    //  convert the sensor back toccounts
                    myIntTable.sensorCts[i] = (int)(myIntTable.sensorVolts[i] / scalingSenSorCtsToVolts);
                    myIntTable.senorEngCts[i] = ConvertFactoryCts.floatToInt(myIntTable.sensorEngVaule[i]);

                    ConvertFactoryCts.uintToFloat(myIntTable.senorEngCts[i]);

                    allCalTableBInfo[calTableIndex].tableData[i * 4] = (UInt16)(myIntTable.sensorCts[i] & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 1] = (UInt16)((myIntTable.sensorCts[i] >> 16) & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 2] = (UInt16)(myIntTable.senorEngCts[i] & 0xffff);
                    allCalTableBInfo[calTableIndex].tableData[(i * 4) + 3] = (UInt16)((myIntTable.senorEngCts[i] >> 16) & 0xffff);
                }
            }
        }

        #endregion read/write
        #region calculations
        
        //  compute the start address based on the table lengths
        //
        public void setStartAddresses()
        {

            // Chains each table's address from the fixed bases: A table 0 at 338 with length 40
            // puts table 1 at 378, and so on. Run this after any length change from setTableAData
            // or setTableBData. Every entry must be non-null, so setTableAInfo and setTableBInfo
            // must have run first. Only tableStartAddress changes; lengths and data stay as they
            // are.
            int i = 0;
            //  this is a fixed address always 
            allCalTableAInfo[0].tableStartAddress = (ushort)(338);
      

            for (i = 1; i < calTableANumIndeces; i++)
            {
                allCalTableAInfo[i].tableStartAddress =
                    (ushort)(allCalTableAInfo[i - 1].tableStartAddress + allCalTableAInfo[i - 1].tableLength);
            }

            //  B
            i = 0;
            // The B chain restarts at its own base and does not depend on any A length.
            allCalTableBInfo[0].tableStartAddress = (ushort)(2056);
            
            for (i = 1; i < calTableBNumIndeces; i++)
            {
                allCalTableBInfo[i].tableStartAddress =
                    (ushort)(allCalTableBInfo[i - 1].tableStartAddress + allCalTableBInfo[i - 1].tableLength);
            }
        }

        //  temperature cals are x,y coordinates
        //  the y-axis is in counts while the X-axis is a volts table

        public void convertTempTableAData(int calTableIndex, out UInt32[] tempCounts, out Int32[] sensorBiasCounts, out float[] tempVolts, out float[] sensorBiasVolts)
        {
            int i, j;

            // Each element's first word pair is temperature counts and the second is bias counts,
            // low word first. Volts here use a fixed factor of 5 / 2^23 rather than the scaling
            // fields, so 8388608 counts give 5.0 volts. tableLength must be a multiple of four;
            // otherwise the loop makes one more pass than numElements allows and indexing throws.
            int numElements = allCalTableAInfo[calTableIndex].tableLength / calTableIndexElementLength;

            tempCounts = new UInt32[numElements];
            sensorBiasCounts = new Int32[numElements];

            tempVolts = new float[numElements];
            sensorBiasVolts = new float[numElements];

            i = 0;
            j = 0;
            while (i < allCalTableAInfo[calTableIndex].tableLength)
            {
                tempCounts[j] = (UInt32)((allCalTableAInfo[calTableIndex].tableData[i + 1] << 16) | allCalTableAInfo[calTableIndex].tableData[i]);

                tempVolts[j] = ((float)(tempCounts[j] * 5)) / (float)Math.Pow(2, 23);

                // A high word with bit 15 set moves into bit 31 and makes the int negative, so the
                // words 0xFFFE and 0xFFFF give -2.
                sensorBiasCounts[j] = (Int32)((allCalTableAInfo[calTableIndex].tableData[i + 3] << 16) | (allCalTableAInfo[calTableIndex].tableData[i + 2]));

                sensorBiasVolts[j] = (sensorBiasCounts[j] * 5) / (float)Math.Pow(2, 23);

                i = i + calTableIndexElementLength;
                j++;
            }
        }

        public void convertTempTableAData(int calTableIndex, out TempTableElementsStruct myTempTable)
        {
            // Same unpacking as the overload above, but volts come from the scalings fetched in
            // the constructor, so they are NaN if that lookup failed.
            int numElements = allCalTableAInfo[calTableIndex].tableLength / calTableIndexElementLength;

            myTempTable = new TempTableElementsStruct(numElements);

            int i, j;

            i = 0;
            j = 0;
            while (i < allCalTableAInfo[calTableIndex].tableLength)
            {
                myTempTable.tempCts[j] = (UInt32)((allCalTableAInfo[calTableIndex].tableData[i + 1] << 16) | allCalTableAInfo[calTableIndex].tableData[i]);

                myTempTable.sensorBiasCts[j] = (Int32)((allCalTableAInfo[calTableIndex].tableData[i + 3] << 16) | (allCalTableAInfo[calTableIndex].tableData[i + 2]));

                myTempTable.tempVolts[j] = (float)myTempTable.tempCts[j] * scalingInertialTempCtsToVolts;
                myTempTable.sensorBiasVolts[j] = (float)myTempTable.sensorBiasCts[j] * scalingSenSorCtsToVolts;
    
                i = i + calTableIndexElementLength;
                j++;
            }
        }

        public void convertTempTableBData(int calTableIndex, out TempTableElementsStruct myTempTable)
        {
            // B counterpart of the struct overload of convertTempTableAData, with the same
            // multiple-of-four length requirement.
            int numElements = allCalTableBInfo[calTableIndex].tableLength / calTableIndexElementLength;

            myTempTable = new TempTableElementsStruct(numElements);

            int i, j;

            i = 0;
            j = 0;
            while (i < allCalTableBInfo[calTableIndex].tableLength)
            {
                myTempTable.tempCts[j] = (UInt32)((allCalTableBInfo[calTableIndex].tableData[i + 1] << 16) | allCalTableBInfo[calTableIndex].tableData[i]);

                myTempTable.sensorBiasCts[j] = (Int32)((allCalTableBInfo[calTableIndex].tableData[i + 3] << 16) | (allCalTableBInfo[calTableIndex].tableData[i + 2]));

                myTempTable.tempVolts[j] = (float)myTempTable.tempCts[j] * scalingInertialTempCtsToVolts;
                myTempTable.sensorBiasVolts[j] = (float)myTempTable.sensorBiasCts[j] * scalingSenSorCtsToVolts;

                i = i + calTableIndexElementLength;
                j++;
            }
        }

        public void convertInertialTableAData(int calTableIndex, out InetialTableElementsStruct myInertialTable)
        {
            // Unpacks sensor counts and the stored engineering word, low word first, matching
            // setInertialTableAData. Sensor volts use the sensor scaling, and the engineering
            // float comes from ConvertFactoryCts.uintToFloat.
            int numElements = allCalTableAInfo[calTableIndex].tableLength / calTableIndexElementLength;

            myInertialTable = new InetialTableElementsStruct(numElements);
            int i, j;

            i = 0;
            j = 0;
            while (i < allCalTableAInfo[calTableIndex].tableLength)
            {
                myInertialTable.sensorCts[j] = (Int32)((allCalTableAInfo[calTableIndex].tableData[i + 1] << 16) | allCalTableAInfo[calTableIndex].tableData[i]);

                myInertialTable.senorEngCts[j] = (Int32)((allCalTableAInfo[calTableIndex].tableData[i + 3] << 16) | (allCalTableAInfo[calTableIndex].tableData[i + 2]));

                myInertialTable.sensorVolts[j] = (float)myInertialTable.sensorCts[j] * scalingSenSorCtsToVolts;
                myInertialTable.sensorEngVaule[j] = ConvertFactoryCts.uintToFloat(myInertialTable.senorEngCts[j]);

                i = i + calTableIndexElementLength;
                j++;
            }
        }

        public void convertInertialTableBData(int calTableIndex, out InetialTableElementsStruct myInertialTable)
        {
            // B counterpart of convertInertialTableAData, reading what setInertialTableBData
            // packed.
            int numElements = allCalTableBInfo[calTableIndex].tableLength / calTableIndexElementLength;

            myInertialTable = new InetialTableElementsStruct(numElements);
            int i, j;

            i = 0;
            j = 0;
            while (i < allCalTableBInfo[calTableIndex].tableLength)
            {
                myInertialTable.sensorCts[j] = (Int32)((allCalTableBInfo[calTableIndex].tableData[i + 1] << 16) | allCalTableBInfo[calTableIndex].tableData[i]);

                myInertialTable.senorEngCts[j] = (Int32)((allCalTableBInfo[calTableIndex].tableData[i + 3] << 16) | (allCalTableBInfo[calTableIndex].tableData[i + 2]));

                myInertialTable.sensorVolts[j] = (float)myInertialTable.sensorCts[j] * scalingSenSorCtsToVolts;
                myInertialTable.sensorEngVaule[j] = ConvertFactoryCts.uintToFloat(myInertialTable.senorEngCts[j]);

                i = i + calTableIndexElementLength;
                j++;
            }
        }


        /// <summary>
        /// Reads only A tables and takes the high word first, the order setTableAData writes, so
        /// the words 0x0001, 0x0000 give 65536. The second value is a plain integer cast to float,
        /// with no scaling and no ConvertFactoryCts step.
        /// </summary>
        public void convertInertialTableData(int calTableIndex, out UInt32[] sensorCounts, out float[] engUnitData)
        {
            sensorCounts = new UInt32[allCalTableAInfo[calTableIndex].tableLength / calTableIndexElementLength];
            engUnitData = new float[allCalTableAInfo[calTableIndex].tableLength / calTableIndexElementLength];
          
            int i, j;

            i = 0;
            j = 0;
            while (i < allCalTableAInfo[calTableIndex].tableLength)
            {
                sensorCounts[j] = (UInt32)((allCalTableAInfo[calTableIndex].tableData[i] << 16) | allCalTableAInfo[calTableIndex].tableData[i + 1]);

                Int32 temp = (Int32)((allCalTableAInfo[calTableIndex].tableData[i + 2] << 16) | allCalTableAInfo[calTableIndex].tableData[i + 3]);

                engUnitData[j] = (float)temp;

                i = i + calTableIndexElementLength;
                j++;
            }
        }


        #endregion calced
        #region static helpers
        /// <summary>
        /// Returns a display label for each A enumerator that has a case. Any other value,
        /// including an out-of-range number cast to the enum, yields "unknown table".
        /// </summary>
        public static String calTableAIndexToString(calTableAIndexEnum dataEnum)
        {
            switch (dataEnum)
            {
                case calTableAIndexEnum.xAccelTempTable:
                    return "X Accel Temp";

                case calTableAIndexEnum.yAccelTempTable:
                    return "Y Accel Temp";

                case calTableAIndexEnum.zAccelTempTable:
                    return "Z Accel Temp";

                case calTableAIndexEnum.xRateTempTable:
                    return "X Rate Temp";

                case calTableAIndexEnum.yRateTempTable:
                    return "Y Rate Temp";

                case calTableAIndexEnum.zRateTempTable:
                    return "Z Rate Temp";
                case calTableAIndexEnum.xAccelInertialTable:
                    return "X Accel Inertial";
                case calTableAIndexEnum.yAccelInertialTable:
                    return "Y Accel Inertial";
                case calTableAIndexEnum.zAccelInertialTable:
                    return "Z Accel Inertial";

                case calTableAIndexEnum.xRateInertialTable:
                    return "X Rate Inertial";

                case calTableAIndexEnum.yRateInertialTable:
                    return "Y Rate Inertial";

                case calTableAIndexEnum.zRateInertialTable:
                    return "Z Rate Inertial";

                case calTableAIndexEnum.xMagTable:
                    return "X Mag";

                case calTableAIndexEnum.yMagTable:
                    return "Y Mag";

                case calTableAIndexEnum.zMagTable:
                    return "Z Mag";


                default:
                    return "unknown table";


            }
        }

        /// <summary>
        /// Returns the B table labels in the same way, with "unknown table" for any value that has
        /// no case.
        /// </summary>
        public static String calTableBIndexToString(calTableBIndexEnum dataEnum)
        {
            switch (dataEnum)
            {
                case calTableBIndexEnum.xMagTempTable:
                    return "X Mag Temp";

                case calTableBIndexEnum.yMagTempTable:
                    return "Y Mag Temp";

                case calTableBIndexEnum.zMagTempTable:
                    return "Z Mag Temp";

                case calTableBIndexEnum.staticPresTempTable:
                    return "Static Pres Temp";

                case calTableBIndexEnum.dynPresTempTable:
                    return "Dynamic Pres Temp";

                case calTableBIndexEnum.staticPresInertialTable:
                    return "Static Pres Inertial";

                case calTableBIndexEnum.dynPresInertialTable:
                    return "Dynamic Pres Inertial";

                default:
                    return "unknown table";

            }
        }
        #endregion
    }
}
