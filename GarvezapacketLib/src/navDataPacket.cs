/*
 * Builds and decodes navigation data packets. Two static factories turn a garvezaPacketEnum into a
 * packet object whose dataBytes size is fixed for each type, and dataFieldEnumToField turns a
 * field enum into a field descriptor with its id and description set. The first numDataFields
 * entries of fields, in order, lay out the inherited data byte array. setFieldDataFromDataArray
 * and setDataArrayFromFieldData copy bytes between data and the fields, both advancing the same
 * running offset. Values are read and written by field id through getFieldIdx, and the string
 * builders format each field as engineering units, volts or raw hex, separated by tabs. The hex
 * string reads fieldValue directly, so it reflects data only after setFieldDataFromDataArray has
 * run.
 */
using System;

namespace Garveza.packetLib
{
    /// <summary>
    /// data and dataBytes are not declared in this class, so they come from navPacket; this class
    /// adds the typed field list that gives those bytes meaning.
    /// </summary>
    public class navDataPacket : navPacket
    {
        #region Data

        /// <summary>
        /// Count of the fields entries in use. Every loop here stops at this count rather than at
        /// fields.Length, so it must not exceed the array length, and each entry below it must be
        /// non-null. With 0, the sums are 0 and the strings are empty.
        /// </summary>
        public int numDataFields = 0;
        /// <summary>
        /// Field order is byte order: field i starts in data at the sum of numBytes of fields 0 to
        /// i-1. For example, fields of 2, 4 and 2 bytes start at offsets 0, 2 and 6.
        /// </summary>
        public dataField[] fields;
        #endregion

        #region Functions

        /// <summary>
        /// The base value is 0, the same as the default multiTypeIdx of
        /// garvezaPacketEnumToNavDataPacket; because it is virtual, a subclass may return another
        /// value.
        /// </summary>
        public virtual int MultiTypeIdx
        {
            get { return 0; }
        }


        /// <summary>
        /// Determines whether [is navigation data packet] [the specified packet type].
        /// </summary>
        /// <param name="packetType">Type of the packet.</param>
        /// <returns>
        ///   <c>true</c> if [is navigation data packet] [the specified packet type]; otherwise, <c>false</c>.
        /// </returns>
        public static bool garvezaPacketEnumIsNavDataPacket(garvezaPacketEnum packetType)
        {
            // Lists the types that garvezaPacketEnumToNavDataPacket can build. A new data packet
            // type must be added both here and there, or the factory returns null for it.
            switch (packetType)
            {
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                case garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                case garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                case garvezaPacketEnum.GARVEZA_PACKET_USER1:
                case garvezaPacketEnum.GARVEZA_PACKET_USER2:
                case garvezaPacketEnum.GARVEZA_PACKET_USER3:
                case garvezaPacketEnum.GARVEZA_PACKET_TEST0:
                case garvezaPacketEnum.GARVEZA_PACKET_TEST1:
                case garvezaPacketEnum.GARVEZA_PACKET_B1:
                case garvezaPacketEnum.GARVEZA_PACKET_B2:

                    // The stacked case labels all share this single return. Any value not listed,
                    // such as GARVEZA_PACKET_VERSION, falls to false, which sends
                    // garvezaPacketEnumToNavPacket on to its own switch for non-data types.
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// garvezaPacketEnumToNavDataPacket: 
        /// for input enumerated packet type that is a data packet defintion, returns the corresponding packet descriptor
        /// The new packet function will setup the basic packet ID data structures, as well as the data field descriptions.
        /// may have to be user modified for a new type of navigation packet.
        /// </summary>
        /// <param name="packetEnum">The packet enum.</param>
        /// <param name="multiTypeIdx">Index of the multi type.</param>
        /// <returns>navDataPacket.</returns>
        public static navDataPacket garvezaPacketEnumToNavDataPacket(garvezaPacketEnum packetEnum, int multiTypeIdx = 0)
        {
            // Only a holder for the size chosen by each case; the value that travels on is the
            // dataBytes set on the template packet.
            int byteSzTemp = 0;

            // Rejected types skip the allocation and reach the final return null.
            if (garvezaPacketEnumIsNavDataPacket(packetEnum))
            {
                // A bare template: only dataBytes is set on it before it is handed to the matching
                // subclass constructor, which receives the size through it.
                navDataPacket newPacket = new navDataPacket();
                // Every type accepted by garvezaPacketEnumIsNavDataPacket needs a case here; a
                // type in that list with no case falls to default and returns null.
                switch (packetEnum)
                {
                    // Each case writes one fixed payload size into the template and returns at
                    // once, so no case falls through. If a size here is changed without changing
                    // the fields built by the matching subclass, dataBytes and getTotalFieldBytes
                    // will no longer agree for that packet type.
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                        byteSzTemp = 30;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angle0(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                        byteSzTemp = 32;
                        newPacket.dataBytes = byteSzTemp;
                        // The ANGLE1, ANGLE4 and ANGLE5 constructors take a second string
                        // argument, passed here as a literal. ANGLE4 passes an empty string, and
                        // the other two each pass their own literal.
                        return new garvezaPacket_angle1(newPacket, "DMU360");
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                        byteSzTemp = 30;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angle2(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                        byteSzTemp = 52;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angle3(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                        byteSzTemp = 38;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angle4(newPacket, "");
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                        byteSzTemp = 62;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angle5(newPacket, "DMU41");
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                        byteSzTemp = 10;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angle6(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                        byteSzTemp = 16;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angle7(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                        byteSzTemp = 42;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_angleU(newPacket);

                    // NAV0 and NAV1 use 32 and 42 bytes, the same sizes as ANGLE1 and ANGLEU; each
                    // still has its own subclass.
                    case garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                        byteSzTemp = 32;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_nav0(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                        byteSzTemp = 42;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_nav1(newPacket);


                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                        	byteSzTemp = 30;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_scaledSensor0(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                        byteSzTemp = 24;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_scaledSensor1(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                        // SCALED_SENSOR2 is the only type whose size depends on multiTypeIdx: 1
                        // gives 38 bytes, any other value gives 28. The fields built by
                        // garvezaPacket_scaledSensor2 must fill the size chosen.
                        if (multiTypeIdx == 1)
                            byteSzTemp = 38;
                        else
                            byteSzTemp = 28;

                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_scaledSensor2(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                        byteSzTemp = 54;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_scaledSensor3(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                        byteSzTemp = 62;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_scaledSensorM(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                        byteSzTemp = 54;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw0(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                        byteSzTemp = 54;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw1(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                        byteSzTemp = 66;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw2(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                        byteSzTemp = 38;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw3(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                        byteSzTemp = 54;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw4(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                        byteSzTemp = 70;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw5(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                        byteSzTemp = 66;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw6(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                        // FACTORY_RAW7 has the largest payload in this switch, at 134 bytes.
                        byteSzTemp = 134;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRaw7(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                        byteSzTemp = 116;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_factoryRawM(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_TEST0:
                        byteSzTemp = 28;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_test0(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_TEST1:
                        byteSzTemp = 32;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_test1(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_B1:
                        byteSzTemp = 18;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_b1(newPacket);
                    case garvezaPacketEnum.GARVEZA_PACKET_B2:
                        byteSzTemp = 18;
                        newPacket.dataBytes = byteSzTemp;
                        return new garvezaPacket_b2(newPacket);
                    default:
                        return null;
                }
            }

            // Reached for every type that garvezaPacketEnumIsNavDataPacket rejects, so callers of
            // this factory must check for null before using the result.
            return null;
        }


        /// <summary>
        /// garvezaPacketEnumToNavPacket: 
        /// for input enumerated packet type returns the corresponding packet descriptor
        /// happens to be used to define data packets
        /// may have to be user modified for a new type of navigation packet
        /// </summary>
        /// <param name="packetEnum">The packet enum.</param>
        /// <returns>navDataPacket.</returns>
        public static navPacket garvezaPacketEnumToNavPacket(garvezaPacketEnum packetEnum)
        {
            // Used only by the non-data cases in the switch below; data packet sizes come from
            // garvezaPacketEnumToNavDataPacket.
            int byteSzTemp = 0;  // default

            // Data packet types leave through the data factory here and never reach the switch
            // below.
            if (garvezaPacketEnumIsNavDataPacket(packetEnum))
            {
                navDataPacket newPacket = new navDataPacket();
                // All data packet types go through garvezaPacketEnumToNavDataPacket with
                // multiTypeIdx 0, so SCALED_SENSOR2 always takes the 28 byte layout from this
                // path.
                return (garvezaPacketEnumToNavDataPacket(packetEnum, 0));
            }

            // Only non-data types reach this switch. VERSION, VERSION_ALL and KERNEL_CPU get a
            // plain navPacket template with 5, 5 and 1 data bytes. ID, KERNEL_SEMAPHORES and every
            // other value return null, so the caller must check the result.
            switch (packetEnum)
            {
                case garvezaPacketEnum.GARVEZA_PACKET_ID:
                    return null;
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    byteSzTemp = 5;
                    // In C#, all switch sections share one scope, so each case declares its
                    // template under its own name: embTemp, embTemp1 and embTemp2.
                    navPacket embTemp = new navPacket();
                    embTemp.dataBytes = byteSzTemp;
                    return new garvezaPacket_versionData(embTemp);
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    byteSzTemp = 5;
                    navPacket embTemp1 = new navPacket();
                    embTemp1.dataBytes = byteSzTemp;
                    return new garvezaPacket_versionAllData(embTemp1);
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    byteSzTemp = 1;
                    navPacket embTemp2 = new navPacket();
                    embTemp2.dataBytes = byteSzTemp;
                    return new garvezaPacket_kernelCpu(embTemp2);
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                    return null;
                default:
                    return null;
            }
        }


        /// <summary>
        /// Gets the total field bytes.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public int getTotalFieldBytes()
        {
            // Sums numBytes over the fields in use. For example, fields of 4, 4 and 2 bytes give
            // 10, and numDataFields 0 gives 0. This is the span of data that the two copy methods
            // walk.
            int totBytes = 0;
            for (int i = 0; i < numDataFields; i++)
            {
                // Throws if numDataFields exceeds fields.Length or if an entry below it is null.
                totBytes += fields[i].numBytes;
            }
            return totBytes;
        }


        /// <summary>
        /// dataFieldEnumToField converts field ID to a descriptor
        /// </summary>
        /// <param name="fieldType">Type of the field.</param>
        /// <returns>dataField.</returns>
        public static dataField dataFieldEnumToField(dataFieldEnum fieldType)
        {
            // Every path through the switch, including default, assigns a field. The id and
            // description lines after it therefore never see null unless an exception has already
            // jumped to the catch.
            dataField emptyField = null;
            try
            {
                // Groups of enum values share one field class, and only the angle-rate, accel and
                // mag groups vary with DmuModel. Any value not listed falls to default and becomes
                // a 32-bit count field.
                switch (fieldType)
                {
                    // angle

                    case dataFieldEnum.GARVEZA_ROLL:
                    case dataFieldEnum.GARVEZA_PITCH:
                    case dataFieldEnum.GARVEZA_YAW:
                    case dataFieldEnum.GARVEZA_YAW_TRUE:
                    case dataFieldEnum.GARVEZA_SLIP_SKID:
                        emptyField = new dataField_angle();
                        break;

                    // Rates

                    case dataFieldEnum.GARVEZA_X_ANG_RATE:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE:
                    case dataFieldEnum.GARVEZA_X_TAN_ANG_RATE:
                    case dataFieldEnum.GARVEZA_Y_TAN_ANG_RATE:
                    case dataFieldEnum.GARVEZA_Z_TAN_ANG_RATE:
                    case dataFieldEnum.GARVEZA_DOWN_RATE:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE1:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE1:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE1:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE2:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE2:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE2:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE3:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE3:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE3:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE4:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE4:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE4:
                        // The value passed to dataField_angRate depends on DmuModel: a model name
                        // containing "828" anywhere gets 3.25079, and any other gets 1.0. Because
                        // this is a substring test, a longer name with those digits inside it also
                        // matches.
                        if (DmuModel.Contains("828"))
                            emptyField = new dataField_angRate(3.25079);
                        else
                            emptyField = new dataField_angRate(1.0);
                        break;

                    // Accels

                    case dataFieldEnum.GARVEZA_X_ACCEL:
                    case dataFieldEnum.GARVEZA_Y_ACCEL:
                    case dataFieldEnum.GARVEZA_Z_ACCEL:
                    case dataFieldEnum.GARVEZA_X_TAN_ACCEL:
                    case dataFieldEnum.GARVEZA_Y_TAN_ACCEL:
                    case dataFieldEnum.GARVEZA_Z_TAN_ACCEL:
                    case dataFieldEnum.GARVEZA_X_ACCEL_EXT:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_EXT:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_EXT:
                    case dataFieldEnum.GARVEZA_X_ACCEL1:
                    case dataFieldEnum.GARVEZA_Y_ACCEL1:
                    case dataFieldEnum.GARVEZA_Z_ACCEL1:
                    case dataFieldEnum.GARVEZA_X_ACCEL2:
                    case dataFieldEnum.GARVEZA_Y_ACCEL2:
                    case dataFieldEnum.GARVEZA_Z_ACCEL2:
                    case dataFieldEnum.GARVEZA_X_ACCEL3:
                    case dataFieldEnum.GARVEZA_Y_ACCEL3:
                    case dataFieldEnum.GARVEZA_Z_ACCEL3:
                    case dataFieldEnum.GARVEZA_X_ACCEL4:
                    case dataFieldEnum.GARVEZA_Y_ACCEL4:
                    case dataFieldEnum.GARVEZA_Z_ACCEL4:
                        // Same DmuModel substring test as for rates: names containing "828" pass
                        // 3.2 to dataField_accel, and all others pass 1.0.
                        if (DmuModel.Contains("828"))
                            emptyField = new dataField_accel(3.2);
                        else
                            emptyField = new dataField_accel(1.0);
                        break;
                    //Mags

                    case dataFieldEnum.GARVEZA_X_MAG:
                    case dataFieldEnum.GARVEZA_Y_MAG:
                    case dataFieldEnum.GARVEZA_Z_MAG:
                        // The pair passed to dataField_mag depends on whether DmuModel contains
                        // "80", "81" or "300" anywhere. Those names get -10.0 and 10.0, and all
                        // others get -1.0 and 1.0. Since the tests are substrings, any name with
                        // 80 somewhere inside it takes the wider pair.
                        if (DmuModel.Contains("80") || DmuModel.Contains("81") || DmuModel.Contains("300"))
                            emptyField = new dataField_mag(-10.0, 10.0);
                        else
                            emptyField = new dataField_mag(-1.0, 1.0);
                        break;

                    // Deltas

                    case dataFieldEnum.GARVEZA_X_DELTA_VEL:
                    case dataFieldEnum.GARVEZA_Y_DELTA_VEL:
                    case dataFieldEnum.GARVEZA_Z_DELTA_VEL:
                        emptyField = new dataField_deltaVel();
                        break;
                    case dataFieldEnum.GARVEZA_X_DELTA_ANG:
                    case dataFieldEnum.GARVEZA_Y_DELTA_ANG:
                    case dataFieldEnum.GARVEZA_Z_DELTA_ANG:
                        emptyField = new dataField_deltaAngle();
                        break;

                    //temp

                    case dataFieldEnum.GARVEZA_X_RATE_TEMP:
                    case dataFieldEnum.GARVEZA_Y_RATE_TEMP:
                    case dataFieldEnum.GARVEZA_Z_RATE_TEMP:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP:
                    case dataFieldEnum.GARVEZA_X_ACCEL_TEMP:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_TEMP:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_TEMP:
                    case dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP:
                    case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP:
                    case dataFieldEnum.GARVEZA_MAG_TEMP:
                    case dataFieldEnum.GARVEZA_OAT:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP1:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP2:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP3:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP4:
                        emptyField = new dataField_temp();
                        break;

                    //other

                    case dataFieldEnum.GARVEZA_N_VEL:
                    case dataFieldEnum.GARVEZA_E_VEL:
                    case dataFieldEnum.GARVEZA_D_VEL:
                        emptyField = new dataField_vel();
                        break;
                    case dataFieldEnum.GARVEZA_LONGITUDE:
                        emptyField = new dataField_longitude();
                        break;
                    case dataFieldEnum.GARVEZA_LATITUDE:
                        emptyField = new dataField_latitude();
                        break;
                    case dataFieldEnum.GARVEZA_ALTITUDE:
                        emptyField = new dataField_altitudeGPS();
                        break;
                    case dataFieldEnum.GARVEZA_AIRSPEED_TRUE:
                    case dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED:
                        emptyField = new dataField_airspeed();
                        break;
                    case dataFieldEnum.GARVEZA_ALTITUDE_RATE:
                        emptyField = new dataField_altRate();
                        break;
                    case dataFieldEnum.GARVEZA_ALTITUDE_CORRECTED:
                    case dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE:
                    case dataFieldEnum.GARVEZA_ALTITUDE_DENSITY:
                        emptyField = new dataField_altitude();
                        break;
                    case dataFieldEnum.GARVEZA_STATIC_PRESSURE:
                        emptyField = new dataField_staticPressure();
                        break;
                    case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE:
                        emptyField = new dataField_dynPressure();
                        break;
                    case dataFieldEnum.GARVEZA_AIRSPEED_RATE:
                        emptyField = new dataField_airspeedRate();
                        break;
                    case dataFieldEnum.GARVEZA_BARO_CORR:
                        emptyField = new dataField_baroCorr();
                        break;
                    case dataFieldEnum.GARVEZA_COUNTER:
                        emptyField = new dataField_counter();
                        break;
                    case dataFieldEnum.GARVEZA_BIT_STATUS:
                    case dataFieldEnum.GARVEZA_BIT_HW:
                    case dataFieldEnum.GARVEZA_BIT_COM:
                    case dataFieldEnum.GARVEZA_BIT_SW:
                    case dataFieldEnum.GARVEZA_BIT_HW_POWER:
                    case dataFieldEnum.GARVEZA_BIT_HW_ENV:
                    case dataFieldEnum.GARVEZA_BIT_HW_SENSOR:
                    case dataFieldEnum.GARVEZA_BIT_INTERNAL_COMM:
                    case dataFieldEnum.GARVEZA_BIT_COM_SERIAL_A:
                    case dataFieldEnum.GARVEZA_BIT_COM_SERIAL_B:
                    case dataFieldEnum.GARVEZA_BIT_SW_ALG:
                    case dataFieldEnum.GARVEZA_BIT_SW_DATA:
                    case dataFieldEnum.GARVEZA_STATUS_HW:
                    case dataFieldEnum.GARVEZA_STATUS_COM:
                    case dataFieldEnum.GARVEZA_STATUS_SW:
                    case dataFieldEnum.GARVEZA_STATUS_SENSOR:
                    case dataFieldEnum.GARVEZA_BIT_STATUS_TOP:
                        // All of these status and built-in-test ids share one field class, and
                        // engValueToString prints that class as four hex digits.
                        emptyField = new dataField_BIT();
                        break;
                    case dataFieldEnum.GARVEZA_MASTER_STATUS:
                        // GARVEZA_MASTER_STATUS is the only id given the 32-bit BIT class.
                        emptyField = new dataField_BIT_32bit();
                        break;
                    case dataFieldEnum.GARVEZA_GPS_ITOW:
                        emptyField = new dataField_gpsItow();
                        break;
                    case dataFieldEnum.GARVEZA_TIME_ITOW:
                    case dataFieldEnum.GARVEZA_TIMER:
                        emptyField = new dataField_time();
                        break;
                    case dataFieldEnum.GARVEZA_COMP_HDG:
                        emptyField = new dataField_CMG();
                        break;
                    case dataFieldEnum.GARVEZA_SENSOR_SUBSET:
                    case dataFieldEnum.GARVEZA_SAMPLE_IDX:
                    case dataFieldEnum.GARVEZA_GPS_WEEK:
                        // These three ids share the 16-bit count class.
                        emptyField = new dataField_count_16bit();
                        break;

                    //counts bit included

                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS1:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS1:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS1:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS1:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS1:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS1:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS1:
                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS2:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS2:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS2:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS2:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS2:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS2:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS2:
                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS3:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS3:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS3:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS3:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS3:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS3:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS3:
                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS4:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS4:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS4:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS4:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS4:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS4:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS4:
                        // The numbered count ids, sets 1 to 4, use dataField_count_bit, a
                        // different class from the plain counts below.
                        emptyField = new dataField_count_bit();
                        break;


                    //counts

                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS:
                    case dataFieldEnum.GARVEZA_X_MAG_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_MAG_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_MAG_COUNTS:
                    case dataFieldEnum.GARVEZA_X_ACCEL_EXT_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_EXT_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_EXT_COUNTS:
                    case dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_RATE_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_RATE_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_X_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_INPUT_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_INPUT_VOLT_COUNTS:
                    case dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS:
                    case dataFieldEnum.GARVEZA_THREE_VOLT_BUS_COUNTS:
                    case dataFieldEnum.GARVEZA_TWO_VOLT_BUS_COUNTS:
                    case dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS:
                    case dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS:
                    case dataFieldEnum.GARVEZA_GROUND_REF_COUNTS:
                    case dataFieldEnum.GARVEZA_FOUR_VOLT_BUS_COUNTS:
                    case dataFieldEnum.GARVEZA_TWO_VOLT_IOUP_COUNTS:
                    case dataFieldEnum.GARVEZA_TWO_VOLT_DUP_COUNTS:
                    case dataFieldEnum.GARVEZA_THREE_VOLT_ANALOG_COUNTS:
                    case dataFieldEnum.GARVEZA_THREE_VOLT_DIGITAL_COUNTS:
                    case dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_X_ACCEL_EXT_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_EXT_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_EXT_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_X_MAG_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Y_MAG_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_Z_MAG_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS:
                    case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS:
                    case dataFieldEnum.GARVEZA_OAT_COUNTS:
                    case dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS:
                    case dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS:
                    case dataFieldEnum.GARVEZA_PAYLOAD_CRC:
                        // The plain counts, including GARVEZA_PAYLOAD_CRC, use the same 32-bit
                        // count class as the default case below.
                        emptyField = new dataField_count_32bit();
                        break;

                    // floats

                    case dataFieldEnum.GARVEZA_X_ACCEL_S2:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_S2:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_S2:
                        emptyField = new dataField_float_accel();
                        break;
                    case dataFieldEnum.GARVEZA_X_RATE_S2:
                    case dataFieldEnum.GARVEZA_Y_RATE_S2:
                    case dataFieldEnum.GARVEZA_Z_RATE_S2:
                        emptyField = new dataField_float_rate();
                        break;
                    case dataFieldEnum.GARVEZA_TEMP_S2:
                        emptyField = new dataField_float_temp();
                        break;
                    default:
                        // Unlisted ids still get a usable field, so a packet built with an unknown
                        // id keeps its byte layout rather than failing.
                        emptyField = new dataField_count_32bit();
                        break;
                }

                // id is the enum's integer value. getFieldIdx and the string builders find fields
                // by this number, not by class.
                emptyField.id = (int)fieldType;
                // The description is the enum name with its first five characters removed. An enum
                // value with no name prints as digits; if it has fewer than five characters,
                // Substring throws and the catch returns a bare field instead.
                emptyField.description = fieldType.ToString().Substring(5);
            }
            catch
            {
                // Any exception above, such as one from the DmuModel checks or from Substring,
                // lands here. This method sets neither id nor description on this fallback, so it
                // keeps whatever defaults dataField_count_32bit has.
                emptyField = new dataField_count_32bit();
            }
            return emptyField;
        }


        /// <summary>
        /// create a new field by index, using a dataField type.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="fieldType">Type of the field.</param>
        public void createField(int index, dataFieldEnum fieldType)
        {
            // Replaces the entry in place. fields must already be allocated with room for index,
            // and numDataFields is not changed, so a field placed at or beyond that count is
            // skipped by every loop here.
            fields[index] = dataFieldEnumToField(fieldType);
        }


        /// <summary>
        /// getFieldIdx: 
        /// get the index (in fields[]) of the input field type
        /// returns -1 if the field type does not exist in this packet.
        /// </summary>
        /// <param name="fieldType">Type of the field.</param>
        /// <returns>System.Int32.</returns>
        private int getFieldIdx(dataFieldEnum fieldType)
        {
            // A linear search over the fields in use. When ids repeat, the first match wins, and
            // fields at or beyond numDataFields are never found.
            for (int i = 0; i < numDataFields; i++)
            {
                if (fields[i].id == (int)fieldType)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// return engineering Value of the associated data field as a double. blank field if not present
        /// </summary>
        /// <param name="fieldType">Type of the field.</param>
        /// <returns>System.Double.</returns>
        public virtual double getFieldValue(dataFieldEnum fieldType)
        {
            // Virtual. The volts overload and getEngDataString both call through this method, so
            // an override also changes their results.
            int index = getFieldIdx(fieldType);

            // A missing field reads as 0.0, the same as a real zero, so the two cannot be told
            // apart from the result.
            if (index < 0)
                return 0.0;

            return fields[index].getEngValue();
        }



        /// <summary>
        /// get the engineering data by field ID
        /// </summary>
        /// <param name="fieldType">Type of the field.</param>
        /// <param name="inVolts">if set to <c>true</c> [in volts].</param>
        /// <param name="prodConf">The product conf.</param>
        /// <returns>System.Double.</returns>
        public double getFieldValue(dataFieldEnum fieldType, bool inVolts, productConfigFields prodConf)
        {
            try
            {
                // Calls the virtual one-argument overload, so a missing field starts as 0.0 here
                // too; in volts, a missing count field is then converted from that 0.0.
                double res = getFieldValue(fieldType);
                if (inVolts)
                {
                    // Only fields that fieldFunctions.dataFieldIsCount reports as counts are
                    // converted to volts using the product configuration. The else branch reads
                    // the same engineering value again, so those fields come back unchanged.
                    if (fieldFunctions.dataFieldIsCount(fieldType))
                        res = fieldFunctions.countsToVolts(res, fieldType, prodConf);
                    else
                        res = getFieldValue(fieldType);
                }
                return res;
            }
            catch (System.ArgumentException)
            {
                // Only ArgumentException is caught and turned into 0.0. Any other exception from
                // the lookup or the conversion reaches the caller; getEngDataString catches it and
                // prints "nan" for that field.
                return 0.0;
            }
        }


        /// <summary>
        /// set the engineering value of a field - sets the associated raw data - no check on type
        /// </summary>
        /// <param name="fieldType">Type of the field.</param>
        /// <param name="valueToSet">The value to set.</param>
        public void setFieldValue(dataFieldEnum fieldType, double valueToSet)
        {
            int index = getFieldIdx(fieldType);

            // Writing to a field this packet does not contain is silently ignored, with no error
            // and no change.
            if (index < 0)
                return;

            // setDataArrayFromFieldData is the method here that copies each field's fieldValue
            // bytes into data, for sending or storing the packet.
            fields[index].setEngValue(valueToSet);
        }

        /// <summary>
        /// set the per field value from the data array
        /// </summary>
        public void setFieldDataFromDataArray()
        {
            // bl is the running byte offset into data. It starts at 0 and grows by each field's
            // numBytes after that field is copied.
            int bl = 0;
            for (int i = 0; i < numDataFields; i++)
            {
                // A data type not listed below copies nothing, but bl still advances, so the
                // fields after it stay aligned.
                switch (fields[i].dataType)
                {
                    case dataFieldTypeEnum.type_u2:
                    case dataFieldTypeEnum.type_i2:
                        {
                            // 2-byte integers are swapped. data[bl] goes to fieldValue[1] and
                            // data[bl+1] to fieldValue[0], so bytes 0x12, 0x34 in data become
                            // fieldValue {0x34, 0x12}.
                            fields[i].fieldValue[0] = data[0 + 1 + bl];
                            fields[i].fieldValue[1] = data[0 + bl];
                        }
                        break;
                    case dataFieldTypeEnum.type_u4:
                    case dataFieldTypeEnum.type_i4:
                        {
                            // 4-byte integers are fully reversed: data bytes A, B, C, D at bl
                            // become fieldValue D, C, B, A.
                            fields[i].fieldValue[0] = data[0 + 3 + bl];
                            fields[i].fieldValue[1] = data[0 + 2 + bl];
                            fields[i].fieldValue[2] = data[0 + 1 + bl];
                            fields[i].fieldValue[3] = data[0 + bl];
                        }
                        break;
                    case dataFieldTypeEnum.type_float:
                    case dataFieldTypeEnum.type_i4_spec:
                        {
                            // float and i4_spec fields are copied in data order with no swap,
                            // unlike u4 and i4.
                            fields[i].fieldValue[0] = data[0 + bl];
                            fields[i].fieldValue[1] = data[0 + 1 + bl];
                            fields[i].fieldValue[2] = data[0 + 2 + bl];
                            fields[i].fieldValue[3] = data[0 + 3 + bl];
                        }
                        break;
                    case dataFieldTypeEnum.type_u2_spec:
                        {
                            // u2_spec is also copied in data order, unlike u2 and i2.
                            fields[i].fieldValue[0] = data[0 + bl];
                            fields[i].fieldValue[1] = data[0 + 1 + bl];
                        }
                        break;
                }
                // The offset grows by numBytes, not by the number of bytes just copied, so a field
                // whose numBytes is not 2 or 4 for its type shifts every later field. data must
                // hold at least getTotalFieldBytes bytes, or the indexing throws.
                bl += fields[i].numBytes;
            }
        }


        /// <summary>
        /// set DATA array from per field values
        /// </summary>
        public void setDataArrayFromFieldData()
        {
            // The exact inverse of setFieldDataFromDataArray, with the same offsets and swaps.
            // Reading data into the fields and writing them back leaves the bytes of the listed
            // types unchanged.
            int bl = 0;
            for (int i = 0; i < numDataFields; i++)
            {
                // Bytes belonging to a field with an unlisted type are left as they already were
                // in data.
                switch (fields[i].dataType)
                {
                    case dataFieldTypeEnum.type_u2:
                    case dataFieldTypeEnum.type_i2:
                        {
                            // Swaps back: fieldValue {0x34, 0x12} becomes 0x12, 0x34 in data.
                            data[0 + bl] = fields[i].fieldValue[1];
                            data[0 + 1 + bl] = fields[i].fieldValue[0];
                        }
                        break;
                    case dataFieldTypeEnum.type_u4:
                    case dataFieldTypeEnum.type_i4:
                        {
                            // Reverses the reversal made on reading, so fieldValue D, C, B, A
                            // returns to A, B, C, D at bl.
                            data[0 + bl] = fields[i].fieldValue[3];
                            data[0 + 1 + bl] = fields[i].fieldValue[2];
                            data[0 + 2 + bl] = fields[i].fieldValue[1];
                            data[0 + 3 + bl] = fields[i].fieldValue[0];
                        }
                        break;
                    case dataFieldTypeEnum.type_float:
                    case dataFieldTypeEnum.type_i4_spec:
                        {
                            // float and i4_spec keep their order both ways, matching the read
                            // side.
                            data[0 + bl] = fields[i].fieldValue[0];
                            data[0 + 1 + bl] = fields[i].fieldValue[1];
                            data[0 + 2 + bl] = fields[i].fieldValue[2];
                            data[0 + 3 + bl] = fields[i].fieldValue[3];
                        }
                        break;
                    case dataFieldTypeEnum.type_u2_spec:
                        {
                            data[0 + bl] = fields[i].fieldValue[0];
                            data[0 + 1 + bl] = fields[i].fieldValue[1];
                        }
                        break;
                }
                bl += fields[i].numBytes;
            }
        }




        /// <summary>
        /// convert engineering value to string.  (adds volt label later).
        /// </summary>
        /// <param name="eValue">The e value.</param>
        /// <param name="df">The df.</param>
        /// <param name="inVolts">if set to <c>true</c> [in volts].</param>
        /// <returns>System.String.</returns>
        public static string engValueToString(double eValue, dataField df, bool inVolts)
        {
            // Only 32-bit count fields get a volts format: with inVolts they print six decimals,
            // so 1.2345678 becomes "1.234568". Every other case, including counts without inVolts,
            // goes to the two-argument overload, where counts print with no decimals.
            if (df is dataField_count_32bit)
            {
                if (inVolts)
                    return eValue.ToString("F6");
            }
            return engValueToString(eValue, df);
        }


        /// <summary>
        /// convert engineering value to string based upon its eng value type data type used primarily for data i/o
        /// </summary>
        /// <param name="eValue">The e value.</param>
        /// <param name="df">The df.</param>
        /// <returns>System.String.</returns>
        public static string engValueToString(double eValue, dataField df)
        {
            try
            {
                // ToString with a format and no provider uses the current culture, so the decimal
                // separator can be a comma. The tab separators used by the string builders keep
                // columns apart either way.
                string stringVal;

                // The type tests run in this order and the first match decides. If one of these
                // field classes derives from another, the earlier test wins.
                if (df is dataField_angle)
                {
                    // Decimals depend on the class. For example, 12.34567 prints "12.346" here
                    // with F3, while an accel field prints "12.3457" with F4.
                    stringVal = eValue.ToString("F3");
                }
                else if (df is dataField_vel)
                {
                    stringVal = eValue.ToString("F3");
                }
                else if (df is dataField_temp || df is dataField_float_temp)
                {
                    stringVal = eValue.ToString("F3");
                }
                else if (df is dataField_angRate || df is dataField_float_rate)
                {
                    stringVal = eValue.ToString("F3");
                }
                else if (df is dataField_accel || df is dataField_float_accel)
                {
                    stringVal = eValue.ToString("F4");
                }
                else if (df is dataField_mag)
                {
                    stringVal = eValue.ToString("F5");
                }
                else if (df is dataField_altitudeGPS)
                {
                    stringVal = eValue.ToString("F2");
                }
                else if (df is dataField_longitude || df is dataField_latitude)
                {
                    // Latitude and longitude get nine decimals, the most of any class here.
                    stringVal = eValue.ToString("F9");
                }
                else if (df is dataField_airspeed)
                {
                    stringVal = eValue.ToString("F3");
                }
                else if (df is dataField_altRate)
                {
                    stringVal = eValue.ToString("F3");
                }
                else if (df is dataField_altitude)
                {
                    stringVal = eValue.ToString("F2");
                }
                else if (df is dataField_staticPressure || df is dataField_dynPressure)
                {
                    stringVal = eValue.ToString("F4");
                }
                else if (df is dataField_airspeedRate)
                {
                    stringVal = eValue.ToString("F2");
                }
                else if (df is dataField_baroCorr)
                {
                    stringVal = eValue.ToString("F3");
                }
                else if (df is dataField_deltaAngle)
                {
                    stringVal = eValue.ToString("F7");
                }
                else if (df is dataField_deltaVel)
                {
                    // Delta velocity gets eight decimals and delta angle seven, because their
                    // values are small.
                    stringVal = eValue.ToString("F8");
                }

                else if (df is dataField_count_32bit || df is dataField_counter ||
                         df is dataField_gpsItow || df is dataField_time)
                {
                    // Counts, counters, GPS time of week and time print as whole numbers.
                    stringVal = eValue.ToString("F0");
                }
                else if (df is dataField_BIT)
                {
                    // BIT fields print as four lowercase hex digits of the value cast to ushort,
                    // so 258.0 gives "0102". The cast drops any fraction.
                    stringVal = ((ushort)eValue).ToString("x4");
                }
                else
                {
                    // Any class not tested above, such as the 16-bit or bit-count classes, also
                    // prints as a whole number.
                    stringVal = eValue.ToString("F0");
                }

                return stringVal;
            }
            catch
            {
                // Any exception while formatting gives the text "nan", the same marker the string
                // builders use for a failed field.
                return "nan";
            }
        }


        /// <summary>
        /// getDataString: 
        /// gets the string of all the data, in engineering units (separated by spaces and tabs)
        /// </summary>
        /// <returns>System.String.</returns>
        public string getEngDataString()
        {
            // Starts empty, so a packet with no fields in use returns an empty string.
            string dataString = "";
            string temp = "nan";
            for (int i = 0; i < numDataFields; i++)
            {
                try
                {
                    // The value is looked up by the field's id, not by i, so when two fields share
                    // an id, both columns show the first one's value. The field itself, fields[i],
                    // still chooses the format.
                    temp = engValueToString(getFieldValue((dataFieldEnum)(fields[i].id)), fields[i]);
                }
                catch
                {
                    temp = "nan";
                }
                // Every value is followed by a tab, the last one included, so two fields give
                // "1.000\t2.000\t".
                dataString += (temp + "\t");
            }

            return dataString;
        }

        /// <summary>
        /// getDataString: 
        /// gets the string of all the data, in engineering units (separated by spaces and tabs)
        /// </summary>
        /// <param name="inVolts">if set to <c>true</c> [in volts].</param>
        /// <param name="prodConf">The production conf.</param>
        /// <returns>System.String.</returns>
        public string getEngDataString(bool inVolts, productConfigFields prodConf)
        {
            string dataString = "";
            string temp = "nan";
            // Without volts this is the plain engineering string. With volts, count fields are
            // converted through productConfigFields, and 32-bit counts print with six decimals.
            if (!inVolts)
                return getEngDataString();
            for (int i = 0; i < numDataFields; i++)
            {
                try
                {
                    // Exceptions that the volts lookup does not catch itself, anything other than
                    // ArgumentException, are caught here and give "nan" for this field only.
                    temp = engValueToString(getFieldValue((dataFieldEnum)(fields[i].id), inVolts, prodConf), fields[i], inVolts);
                }
                catch
                {
                    temp = "nan";
                }

                dataString += (temp + "\t");
            }

            return dataString;
        }


        /// <summary>
        /// getHexDataString
        /// gets the string of all data in hexadecimal format, lsb first
        /// </summary>
        /// <returns>System.String.</returns>
        public string getHexDataString()
        {
            // Reads each field's fieldValue bytes rather than data, so it shows the state after
            // the last setFieldDataFromDataArray or direct field write.
            string dataString = "";
            string temp = "nan";
            for (int i = 0; i < numDataFields; i++)
            {
                try
                {
                    // always returns LSB format
                    temp = hexInput.byteArrayToStringLsb(fields[i].fieldValue);
                }
                catch
                {
                    temp = "nan";
                }

                // Each hex value is followed by a tab, as in getEngDataString. A failing field
                // shows "nan" and the fields after it still print.
                dataString += (temp + "\t");
            }
            return dataString;
        }


        #endregion
    }
}
