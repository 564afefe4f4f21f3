/*
 * Numbers every data field a navigation packet can carry as one sequential index. Each trailing
 * comment gives the field's width, mostly 2 bytes for raw counts and status words and 4 for scaled
 * values. garvezaPacket_user takes an array of these values and passes each one to createField in
 * turn, so the array order sets the field order in the payload. The members run in blocks: primary
 * sensor counts, scaled values, temperatures, navigation and time, air data, four numbered sensor
 * sets, BIT and status words, then later additions up to GARVEZA_AXIS_Y at 209, for 210 members in
 * all.
 */
namespace Garveza.packetLib
{
    //
    // every packet other than the 824 has a time field, where that time is plus the previous
    // 12 bytes timer and counter are uint32 fields.  Timer is the longest running, Counter can be
    // reset
    //
    // it's base length is time (2 bytes) + counter + timer (4 bytes each).
    public enum dataFieldEnum
    {
        /// <summary>
        /// Values are implicit and run in sequence from 0, so inserting or removing an entry shifts
        /// every later value and breaks stored field lists. The trailing comment gives the field's
        /// byte size on the wire. For example, GARVEZA_X_ANG_RATE is 35, GARVEZA_TIMER is 94 and
        /// GARVEZA_MASTER_STATUS is 201. The base length is time 2 + counter 4 + timer 4 = 10
        /// bytes.
        /// </summary>
        GARVEZA_X_ACCEL_COUNTS = 0,                        // 2
        GARVEZA_Y_ACCEL_COUNTS,                            // 2
        GARVEZA_Z_ACCEL_COUNTS,                            // 2
        GARVEZA_X_ANG_RATE_COUNTS,                         // 2
        GARVEZA_Y_ANG_RATE_COUNTS,                         // 2
        GARVEZA_Z_ANG_RATE_COUNTS,                         // 2
        GARVEZA_X_MAG_COUNTS,                              // 2
        GARVEZA_Y_MAG_COUNTS,                              // 2
        GARVEZA_Z_MAG_COUNTS,                              // 2
        GARVEZA_X_ACCEL_EXT_COUNTS,                        // 2
        GARVEZA_Y_ACCEL_EXT_COUNTS,                        // 2
        GARVEZA_Z_ACCEL_EXT_COUNTS,                        // 2
        GARVEZA_X_ACCEL_CURRENT_COUNTS,                    // 2
        GARVEZA_Y_ACCEL_CURRENT_COUNTS,                    // 2
        GARVEZA_Z_ACCEL_CURRENT_COUNTS,                    // 2
        GARVEZA_X_RATE_CURRENT_COUNTS,                     // 2
        GARVEZA_Y_RATE_CURRENT_COUNTS,                     // 2
        GARVEZA_Z_RATE_CURRENT_COUNTS,                     // 2
        GARVEZA_X_TEMP_COUNTS,                             // 2
        GARVEZA_Y_TEMP_COUNTS,                             // 2
        GARVEZA_Z_TEMP_COUNTS,                             // 2
        GARVEZA_BOARD_TEMP_COUNTS,                         // 2
        GARVEZA_INPUT_CURRENT_COUNTS,                      // 2
        GARVEZA_INPUT_VOLT_COUNTS,                         // 2
        GARVEZA_FIVE_VOLT_BUS_COUNTS,                      // 2
        GARVEZA_THREE_VOLT_BUS_COUNTS,                     // 2
        GARVEZA_TWO_VOLT_BUS_COUNTS,                       // 2
        GARVEZA_TWOFIVE_REF_COUNTS,                        // 2
        GARVEZA_SIX_VOLT_BUS_COUNTS,                       // 2
        GARVEZA_GROUND_REF_COUNTS,                         // 2
        GARVEZA_FOUR_VOLT_BUS_COUNTS,                      // 2
        GARVEZA_TWO_VOLT_IOUP_COUNTS,                      // 2
        GARVEZA_TWO_VOLT_DUP_COUNTS,                       // 2
        GARVEZA_THREE_VOLT_ANALOG_COUNTS,                  // 2
        GARVEZA_THREE_VOLT_DIGITAL_COUNTS,                 // 2
        /// <summary>
        /// Scaled values run from 35 to 63: 29 fields of 4 bytes each, 116 bytes. The 35 count
        /// fields before them take 35 × 2 = 70 bytes.
        /// </summary>
        GARVEZA_X_ANG_RATE,                                // 4
        GARVEZA_Y_ANG_RATE,                                // 4
        GARVEZA_Z_ANG_RATE,                                // 4
        GARVEZA_X_TAN_ANG_RATE,                            // 4
        GARVEZA_Y_TAN_ANG_RATE,                            // 4
        GARVEZA_Z_TAN_ANG_RATE,                            // 4
        GARVEZA_X_ACCEL,                                   // 4
        GARVEZA_Y_ACCEL,                                   // 4
        GARVEZA_Z_ACCEL,                                   // 4
        GARVEZA_X_TAN_ACCEL,                               // 4
        GARVEZA_Y_TAN_ACCEL,                               // 4
        GARVEZA_Z_TAN_ACCEL,                               // 4
        GARVEZA_X_ACCEL_EXT,                               // 4
        GARVEZA_Y_ACCEL_EXT,                               // 4
        GARVEZA_Z_ACCEL_EXT,                               // 4
        /// <summary>
        /// Roll, pitch and yaw are 50, 51 and 52. A user packet listing just these three carries 12
        /// bytes of field data.
        /// </summary>
        GARVEZA_ROLL,                                      // 4
        GARVEZA_PITCH,                                     // 4
        GARVEZA_YAW,                                       // 4
        GARVEZA_YAW_TRUE,                                  // 4
        GARVEZA_COMP_HDG,                                  // 4
        GARVEZA_X_MAG,                                     // 4
        GARVEZA_Y_MAG,                                     // 4
        GARVEZA_Z_MAG,                                     // 4
        GARVEZA_X_DELTA_VEL,                               // 4
        GARVEZA_Y_DELTA_VEL,                               // 4
        GARVEZA_Z_DELTA_VEL,                               // 4
        GARVEZA_X_DELTA_ANG,                               // 4
        GARVEZA_Y_DELTA_ANG,                               // 4
        GARVEZA_Z_DELTA_ANG,                               // 4
        /// <summary>
        /// Temperature counts fill 64 through 75: twelve 2-byte fields, 24 bytes.
        /// </summary>
        GARVEZA_X_RATE_TEMP_COUNTS,                        // 2
        GARVEZA_Y_RATE_TEMP_COUNTS,                        // 2
        GARVEZA_Z_RATE_TEMP_COUNTS,                        // 2
        GARVEZA_X_ACCEL_TEMP_COUNTS,                       // 2
        GARVEZA_Y_ACCEL_TEMP_COUNTS,                       // 2
        GARVEZA_Z_ACCEL_TEMP_COUNTS,                       // 2
        GARVEZA_X_ACCEL_EXT_TEMP_COUNTS,                   // 2
        GARVEZA_Y_ACCEL_EXT_TEMP_COUNTS,                   // 2
        GARVEZA_Z_ACCEL_EXT_TEMP_COUNTS,                   // 2
        GARVEZA_X_MAG_TEMP_COUNTS,                         // 2
        GARVEZA_Y_MAG_TEMP_COUNTS,                         // 2
        GARVEZA_Z_MAG_TEMP_COUNTS,                         // 2
        /// <summary>
        /// Scaled temperatures fill 76 through 85: ten 4-byte fields, 40 bytes.
        /// </summary>
        GARVEZA_X_RATE_TEMP,                               // 4
        GARVEZA_Y_RATE_TEMP,                               // 4
        GARVEZA_Z_RATE_TEMP,                               // 4
        GARVEZA_BOARD_TEMP,                                // 4
        GARVEZA_X_ACCEL_TEMP,                              // 4
        GARVEZA_Y_ACCEL_TEMP,                              // 4
        GARVEZA_Z_ACCEL_TEMP,                              // 4
        GARVEZA_STATIC_PRESSURE_TEMP,                      // 4
        GARVEZA_DYNAMIC_PRESSURE_TEMP,                     // 4
        GARVEZA_MAG_TEMP,                                  // 4
        /// <summary>
        /// Velocities start at 86 and the position triple ends with altitude at 91, all 4 bytes.
        /// </summary>
        GARVEZA_N_VEL,                                     // 4
        GARVEZA_E_VEL,                                     // 4
        GARVEZA_D_VEL,                                     // 4
        GARVEZA_LONGITUDE,                                 // 4
        GARVEZA_LATITUDE,                                  // 4
        GARVEZA_ALTITUDE,                                  // 4
        /// <summary>
        /// These two carry a spec mark in their width notes, as do PAYLOAD_CRC and GPS_WEEK further
        /// down; here they take 92 and 93.
        /// </summary>
        GARVEZA_GPS_ITOW,                                  // 4 spec
        GARVEZA_TIME_ITOW,                                 // 4 spec
        GARVEZA_TIMER,                                     // 4
        /// <summary>
        /// The counter sits at 95, right after the timer, and both are 4 bytes.
        /// </summary>
        GARVEZA_COUNTER,                                   // 4
        /// <summary>
        /// Pressure and OAT counts fill 96 through 102, seven 2-byte fields.
        /// </summary>
        GARVEZA_STATIC_PRESSURE_COUNTS,                    // 2
        GARVEZA_DYNAMIC_PRESSURE_COUNTS,                   // 2
        GARVEZA_OAT_COUNTS,                                // 2
        GARVEZA_STATIC_PRESSURE_TEMP_COUNTS,               // 2
        GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS,              // 2
        GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS,            // 2
        GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS,           // 2 ,
        /// <summary>
        /// Air data values fill 103 through 113, eleven 4-byte fields, 44 bytes.
        /// </summary>
        GARVEZA_DOWN_RATE,                                 // 4
        GARVEZA_AIRSPEED_TRUE,                             // 4
        GARVEZA_AIRSPEED_CALIBRATED,                       // 4
        GARVEZA_ALTITUDE_CORRECTED,                        // 4
        GARVEZA_ALTITUDE_PRESSURE,                         // 4
        GARVEZA_ALTITUDE_DENSITY,                          // 4
        GARVEZA_ALTITUDE_RATE,                             // 4
        GARVEZA_SLIP_SKID,                                 // 4
        GARVEZA_OAT,                                       // 4
        GARVEZA_STATIC_PRESSURE,                           // 4
        GARVEZA_DYNAMIC_PRESSURE,                          // 4
        /// <summary>
        /// Each numbered set repeats seven 2-byte counts, then seven 4-byte values, 14 members per
        /// set. Set n starts at 114 + 14 × (n − 1), so set 1 starts at 114 and set 4 at 156. One
        /// full set takes 7 × 2 + 7 × 4 = 42 bytes.
        /// </summary>
        GARVEZA_X_ACCEL_COUNTS1,                           // 2
        GARVEZA_Y_ACCEL_COUNTS1,                           // 2
        GARVEZA_Z_ACCEL_COUNTS1,                           // 2
        GARVEZA_X_ANG_RATE_COUNTS1,                        // 2
        GARVEZA_Y_ANG_RATE_COUNTS1,                        // 2
        GARVEZA_Z_ANG_RATE_COUNTS1,                        // 2
        GARVEZA_BOARD_TEMP_COUNTS1,                        // 2
        GARVEZA_X_ACCEL1,                                  // 4
        GARVEZA_Y_ACCEL1,                                  // 4
        GARVEZA_Z_ACCEL1,                                  // 4
        GARVEZA_X_ANG_RATE1,                               // 4
        GARVEZA_Y_ANG_RATE1,                               // 4
        GARVEZA_Z_ANG_RATE1,                               // 4
        GARVEZA_BOARD_TEMP1,                               // 4
        /// <summary>
        /// Set 2 starts at 128 and ends with BOARD_TEMP2 at 141.
        /// </summary>
        GARVEZA_X_ACCEL_COUNTS2,                           // 2
        GARVEZA_Y_ACCEL_COUNTS2,                           // 2
        GARVEZA_Z_ACCEL_COUNTS2,                           // 2
        GARVEZA_X_ANG_RATE_COUNTS2,                        // 2
        GARVEZA_Y_ANG_RATE_COUNTS2,                        // 2
        GARVEZA_Z_ANG_RATE_COUNTS2,                        // 2
        GARVEZA_BOARD_TEMP_COUNTS2,                        // 2
        GARVEZA_X_ACCEL2,                                  // 4
        GARVEZA_Y_ACCEL2,                                  // 4
        GARVEZA_Z_ACCEL2,                                  // 4
        GARVEZA_X_ANG_RATE2,                               // 4
        GARVEZA_Y_ANG_RATE2,                               // 4
        GARVEZA_Z_ANG_RATE2,                               // 4
        GARVEZA_BOARD_TEMP2,                               // 4
        /// <summary>
        /// Set 3 starts at 142 and ends with BOARD_TEMP3 at 155.
        /// </summary>
        GARVEZA_X_ACCEL_COUNTS3,                           // 2
        GARVEZA_Y_ACCEL_COUNTS3,                           // 2
        GARVEZA_Z_ACCEL_COUNTS3,                           // 2
        GARVEZA_X_ANG_RATE_COUNTS3,                        // 2
        GARVEZA_Y_ANG_RATE_COUNTS3,                        // 2
        GARVEZA_Z_ANG_RATE_COUNTS3,                        // 2
        GARVEZA_BOARD_TEMP_COUNTS3,                        // 2
        GARVEZA_X_ACCEL3,                                  // 4
        GARVEZA_Y_ACCEL3,                                  // 4
        GARVEZA_Z_ACCEL3,                                  // 4
        GARVEZA_X_ANG_RATE3,                               // 4
        GARVEZA_Y_ANG_RATE3,                               // 4
        GARVEZA_Z_ANG_RATE3,                               // 4
        GARVEZA_BOARD_TEMP3,                               // 4
        /// <summary>
        /// Set 4 starts at 156 and ends with BOARD_TEMP4 at 169.
        /// </summary>
        GARVEZA_X_ACCEL_COUNTS4,                           // 2
        GARVEZA_Y_ACCEL_COUNTS4,                           // 2
        GARVEZA_Z_ACCEL_COUNTS4,                           // 2
        GARVEZA_X_ANG_RATE_COUNTS4,                        // 2
        GARVEZA_Y_ANG_RATE_COUNTS4,                        // 2
        GARVEZA_Z_ANG_RATE_COUNTS4,                        // 2
        GARVEZA_BOARD_TEMP_COUNTS4,                        // 2
        GARVEZA_X_ACCEL4,                                  // 4
        GARVEZA_Y_ACCEL4,                                  // 4
        GARVEZA_Z_ACCEL4,                                  // 4
        GARVEZA_X_ANG_RATE4,                               // 4
        GARVEZA_Y_ANG_RATE4,                               // 4
        GARVEZA_Z_ANG_RATE4,                               // 4
        GARVEZA_BOARD_TEMP4,                               // 4
        /// <summary>
        /// The subset and sample index, 170 and 171, are the only 1-byte fields in the list.
        /// </summary>
        GARVEZA_SENSOR_SUBSET,                             // 1
        GARVEZA_SAMPLE_IDX,                                // 1
        /// <summary>
        /// BIT words 172 through 175 are 4 bytes each. The 16-bit BIT and status words that follow
        /// run from 176 to 187.
        /// </summary>
        GARVEZA_BIT_STATUS,                                // 4
        GARVEZA_BIT_HW,                                    // 4
        GARVEZA_BIT_COM,                                   // 4
        GARVEZA_BIT_SW,                                    // 4
        GARVEZA_BIT_HW_POWER,                              // 2
        GARVEZA_BIT_HW_ENV,                                // 2
        GARVEZA_BIT_HW_SENSOR,                             // 2
        GARVEZA_BIT_INTERNAL_COMM,                         // 2
        GARVEZA_BIT_COM_SERIAL_A,                          // 2
        GARVEZA_BIT_COM_SERIAL_B,                          // 2
        GARVEZA_BIT_SW_ALG,                                // 2
        GARVEZA_BIT_SW_DATA,                               // 2
        GARVEZA_STATUS_HW,                                 // 2
        GARVEZA_STATUS_COM,                                // 2
        GARVEZA_STATUS_SW,                                 // 2
        GARVEZA_STATUS_SENSOR,                             // 2
        /// <summary>
        /// The top-level BIT word is 188 and is 4 bytes wide, unlike the 2-byte status words just
        /// before it.
        /// </summary>
        GARVEZA_BIT_STATUS_TOP,                            // 4
        /// <summary>
        /// At 189, its note gives a multiple rather than a single width, unlike every other member.
        /// </summary>
        GARVEZA_FILTER_BIAS_STATES,                        // 4 x 12 bytes;
        GARVEZA_AIRSPEED_RATE,                             // 4
        GARVEZA_BARO_CORR,                                 // 4
        /// <summary>
        /// The payload CRC is 192 and GPS week is 193.
        /// </summary>
        GARVEZA_PAYLOAD_CRC,                                // 4 spec
        GARVEZA_GPS_WEEK,                               //2 spec
        /// <summary>
        /// The S2 group fills 194 through 200. Within it, widths are noted only for Z_ACCEL_S2 and
        /// TEMP_S2, both 2.
        /// </summary>
        GARVEZA_X_ACCEL_S2,
        GARVEZA_Y_ACCEL_S2,
        GARVEZA_Z_ACCEL_S2,   //2
        GARVEZA_X_RATE_S2,
        GARVEZA_Y_RATE_S2,
        GARVEZA_Z_RATE_S2,   
        GARVEZA_TEMP_S2,//2
        GARVEZA_MASTER_STATUS,//2
        /// <summary>
        /// Factory and nav bias triples take 202–207, and the two axis entries 208 and 209. No
        /// widths are noted for them.
        /// </summary>
        GARVEZA_FACTORY_BIAS_1,
        GARVEZA_FACTORY_BIAS_2,
        GARVEZA_FACTORY_BIAS_3,
        GARVEZA_NAV_BIAS_1,
        GARVEZA_NAV_BIAS_2,
        GARVEZA_NAV_BIAS_3,
        GARVEZA_AXIS_X,
        GARVEZA_AXIS_Y
    }
}
