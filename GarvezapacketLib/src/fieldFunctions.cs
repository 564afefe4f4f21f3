/*
 * Answers what a connected unit supports and how to scale its raw data, based on its product
 * configuration. Packet-support checks all funnel into one rule table, the seven-argument
 * contPacketTypeSupported. The wrappers accept either a productConfigFields object or the raw
 * UInt16 word, which they decode through setProductConfigWord into a fresh productConfigFields.
 * Count/volt conversions get lower, upper, bits and shift from countsToVoltsParams_dataField,
 * which throws ArgumentException for unsupported fields or architectures; each caller catches that
 * and either passes the value through or falls back to a 0–5 V, 16-bit mapping. Engineering bias
 * and scale factors, sensor ranges and filter clock names are separate per-architecture lookup
 * switches, and no state is kept between calls.
 */
using System;
using System.Linq;

namespace Garveza.packetLib {
    /// <summary>
    /// Every member is static and the class has no fields, so results depend only on the arguments
    /// passed in.
    /// </summary>
    public class fieldFunctions {
        //
        // contextual functions - based upon product type
        //
        /// <summary>
        /// By passing the packetTypeToCheck and the reference to the product config fields from
        /// initial connect to the paired unit, this checks to see if the unit supports the
        /// requested packet type, returning a boolean, true if supported, false if not
        /// </summary>
        /// <param name="packetTypeToCheck"></param>
        /// <param name="tmpProdConfig"></param>
        /// <returns></returns>
        public static bool contPacketTypeSupported(garvezaPacketEnum packetTypeToCheck, productConfigFields tmpProdConfig) {
            // A null configuration makes every packet type read as unsupported instead of
            // throwing, which is what lets getContPacketTypesSupported return an empty array for
            // null.
            if (tmpProdConfig == null) { return false; }
            // Calls the seven-argument rule table directly, not the customerVersion overload, so
            // factory raw and kernel packets are not filtered out on this path.
            return contPacketTypeSupported(packetTypeToCheck, tmpProdConfig.architecture, tmpProdConfig.extAiding, tmpProdConfig.algorithm, tmpProdConfig.hasGps, tmpProdConfig.hasMags, tmpProdConfig.isAdahrs);
        }

        /// <summary>
        /// By passing the packetTypeToCheck and the reference to the product config fields from
        /// initial connect to the paired unit, this checks to see if the unit supports the
        /// requested packet type, returning a boolean, true if supported, false if not, this version
        /// takes the productConfig as the single number all-together, not the individual architecture
        /// external aiding, algorithm, gps, and mags flags
        /// <para> productConfig is packet 0x01 field 6 peiced togethe er</para>
        /// </summary>
        /// <param name="packetTypeToCheck"></param>
        /// <param name="productConfig"></param>
        /// <returns></returns>
        public static bool contPacketTypeSupported(garvezaPacketEnum packetTypeToCheck, UInt16 productConfig) {
            // A throwaway productConfigFields is built and setProductConfigWord splits the packed
            // word into architecture and flag fields; every UInt16 overload in this class uses
            // this same decode step.
            productConfigFields tmpProdConfig = new productConfigFields();
            tmpProdConfig.setProductConfigWord(productConfig);
            return contPacketTypeSupported(packetTypeToCheck, tmpProdConfig.architecture, tmpProdConfig.extAiding, tmpProdConfig.algorithm, tmpProdConfig.hasGps, tmpProdConfig.hasMags, tmpProdConfig.isAdahrs);
        }

        /// <summary>
        /// By passing the packetTypeToCheck, product architecture, external aiding, algorithm, GPS presence, and magnetometer presence will 
        /// check for the support for packet type by the connected unit.
        /// </summary>
        /// <param name="packetTypeToCheck"></param>
        /// <param name="arch"></param>
        /// <param name="extAid"></param>
        /// <param name="alg"></param>
        /// <param name="hasGps"></param>
        /// <param name="hasMags"></param>
        /// <param name="isAdahrs"></param>
        /// <param name="customerVersion"></param>
        /// <returns></returns>
        public static bool contPacketTypeSupported(garvezaPacketEnum packetTypeToCheck, productConfigFields.architectureEnum arch, bool extAid, bool alg, bool hasGps, bool hasMags, bool isAdahrs, bool customerVersion) {
            // The architecture and sensor rules are applied first; the customerVersion filter
            // below can only turn a true into false, never a false into true.
            bool retBool = fieldFunctions.contPacketTypeSupported(packetTypeToCheck, arch, extAid, alg, hasGps, hasMags, isAdahrs);
            if (retBool == true) {
                if (customerVersion == true) {
                    // When customerVersion is set, ten types (the seven factory raw packets and
                    // the three kernel packets) are withheld even if the hardware rules allow
                    // them. For example, with arch VG325 and KERNEL_CPU, the base check returns
                    // true because VG325 is not an air-data architecture, and this switch then
                    // returns false.
                    switch (packetTypeToCheck) {
                        case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                        case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                        case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                        case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                        case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                        case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                        case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                        case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                        case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                        case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                            return false;
                        default:
                            // Here retBool is already true, so every other packet keeps its base
                            // result.
                            return true;
                    }
                }
            }
            // Reached when the base check failed or customerVersion is false; the base result is
            // returned unchanged.
            return retBool;
        }

        /// <summary>
        /// Rule table evaluated top-down: the first rule that matches returns true, and a packet
        /// type that matches no rule falls through to false. Several types appear in more than one
        /// rule, so editing one rule does not necessarily change the outcome for a type that
        /// another rule also accepts.
        /// </summary>
        public static bool contPacketTypeSupported(garvezaPacketEnum packetTypeToCheck, productConfigFields.architectureEnum arch, bool extAid, bool alg, bool hasGps, bool hasMags, bool isAdahrs) {
            // always supported (both tilt and adahrs equipped with all sensors)
            if (packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ID || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_TEST0 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2
                    || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_VERSION || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL) {
                // These seven types are accepted for every architecture and every combination of
                // sensor and algorithm flags.
                return true;
            }

            // kernel packets in all but KFD840 and AHC525 devices
            if ((packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES) &&
                (arch != productConfigFields.architectureEnum.KFD840 && arch != productConfigFields.architectureEnum.KFD840_2 && arch != productConfigFields.architectureEnum.AHC525)) {
                // Kernel packets are accepted for every architecture except KFD840, KFD840_2 and
                // AHC525; for those three, no later rule names kernel packets, so they end up
                // false.
                return true;
            }

            // in KFD840 and AHC525 adding in the channel 3 variable packets
            if (packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE3 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE5
                 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_TEST1 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6
                    || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7) {
                // This group is accepted only on the three air-data architectures. On any other
                // architecture none of these eight types is named by a later rule, so for example
                // ANGLE3 on VG350 returns false.
                if (arch == productConfigFields.architectureEnum.KFD840 || arch == productConfigFields.architectureEnum.KFD840_2 || arch == productConfigFields.architectureEnum.AHC525) {
                    return true;
                }
            }

            // VG325, VG327 and VG350 Packets
            if ((packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_B1 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_B2) && (arch == productConfigFields.architectureEnum.VG325 || arch == productConfigFields.architectureEnum.VG327 || arch == productConfigFields.architectureEnum.VG350)) {
                // B1 and B2 depend only on architecture (VG325, VG327 or VG350); the sensor flags
                // play no part.
                return true;
            }

            // if it has magnetometers, then adding magnetic heading packet output
            if (hasMags == true) {
                // With magnetometers present, SCALED_SENSOR0 is accepted except on KFD840,
                // KFD840_2 and AHC525.
                if ((packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0 && arch != productConfigFields.architectureEnum.KFD840 && arch != productConfigFields.architectureEnum.KFD840_2 && arch != productConfigFields.architectureEnum.AHC525)) {
                    return true;
                }
                // ANGLE0 and ANGLE1 need both hasMags and alg, and a non-air-data architecture.
                // With hasMags true but alg false, ANGLE0 matches nothing further down and returns
                // false.
                if (alg == true && (packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE0 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE1)) {
                    if (arch != productConfigFields.architectureEnum.KFD840 && arch != productConfigFields.architectureEnum.KFD840_2 && arch != productConfigFields.architectureEnum.AHC525) {
                        return true;
                    }
                }
            }

            // if it's adahrs, then adding adahrs packets
            if (alg == true) {
                // ANGLE2, ANGLE4, ANGLE6 and ANGLE7 need only alg and are accepted on every
                // architecture, including the air-data ones.
                if (packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE2 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE4 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE6 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_ANGLE7) {
                    return true;
                }

                // NAV0, NAV1 and FACTORY_RAW3 need alg and a non-air-data architecture.
                // SCALED_SENSOR2 is also accepted unconditionally by the final group, so for that
                // type this check does not change the result.
                if (packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_NAV0 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_NAV1 || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3) {
                    if (arch != productConfigFields.architectureEnum.KFD840 && arch != productConfigFields.architectureEnum.KFD840_2 && arch != productConfigFields.architectureEnum.AHC525) {
                        return true;
                    }
                }
            }


            // multi-sensor packets, always supported
            if (packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM || packetTypeToCheck == garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2) {
                // These three types are accepted whatever the architecture and flags are.
                return true;
            }

            // Any type no rule names ends here; ANGLEU and FACTORY_RAW0 appear in no rule, so they
            // always report unsupported.
            return false;
        }

        /// <summary>
        /// Probes a fixed list of 35 candidate packet types in a set order and returns the
        /// supported ones in that same order. Under the rules above, the largest set that can pass
        /// together is 25: a VG architecture with mags and alg passes NAV0/1, six ANGLE types, four
        /// SCALED types, B1/B2, four ID/version/test types, four factory raw types and three kernel
        /// types. The 30-slot scratch buffer therefore holds any result.
        /// </summary>
        public static garvezaPacketEnum[] getContPacketTypesSupported(productConfigFields productConfig) {
            garvezaPacketEnum pktTmp;
            // Scratch buffer that the support checks fill from the front; numPackets counts how
            // many slots are used.
            garvezaPacketEnum[] contPackets = new garvezaPacketEnum[30];

            int numPackets = 0;
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_NAV0;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_NAV1;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE0;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE1;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE2;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE3;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE4;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE5;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE6;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLE7;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            // ANGLEU and, further down, FACTORY_RAW0 are probed, but the rule table never accepts
            // them.
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ANGLEU;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }

            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }

            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_B1;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_B2;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }

            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_ID;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_VERSION;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_TEST0;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_TEST1;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }

            // Kernel packets come last, so they appear at the end of the result whenever the
            // architecture allows them.
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }
            pktTmp = garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES;
            if (fieldFunctions.contPacketTypeSupported(pktTmp, productConfig) == true) { contPackets[numPackets++] = pktTmp; }

            // The result is trimmed to exactly numPackets entries; a null or unsupported
            // configuration yields a zero-length array rather than null.
            garvezaPacketEnum[] tmpContPackets = new garvezaPacketEnum[numPackets];
            Array.Copy(contPackets, tmpContPackets, numPackets);
            return tmpContPackets;
        }

        /// <summary>
        /// Supply pressure altitude computation or constant packets - true if supported, false otherwise
        /// </summary>
        /// <param name="prodConf"></param>
        /// <returns></returns>
        public static bool airDataSupported(productConfigFields prodConf) {
            // A null configuration reports no air data instead of throwing.
            if (prodConf == null) { return false; }

            // Air data is tied purely to architecture: only KFD840, KFD840_2 and AHC525 qualify.
            // These are the same three architectures that get pressure ranges and pressure scaling
            // elsewhere in this class.
            switch (prodConf.architecture) {
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Parses a version string by locating the last "5025" and reading fixed offsets after it.
        /// The four characters starting five positions after the match form the part code, and the
        /// two characters starting ten positions after it form the revision. For example,
        /// "5025x0131x05" gives index 0, part "0131" and revision 5, so it returns true.
        /// </summary>
        public static bool externalMagSupported(String versSt) {
            string part5025 = "";

            bool isVgAndSupported = false;
            bool isKfdAndSupported = false;

            short revNum = 0;

            // Any failure in this block returns false: a null versSt, a string too short for the
            // offsets, or a non-numeric revision.
            try {
                // LastIndexOf returns -1 when "5025" is absent, so the substrings are then read
                // from offsets 4 and 9 of the string instead.
                int index = versSt.LastIndexOf("5025");
                part5025 = versSt.Substring(index + 5, 4);
                // Convert.ToInt16 turns "05" into 5, and throws on something like "ab", which the
                // catch turns into false.
                revNum = Convert.ToInt16(versSt.Substring(index + 5 + 5, 2));
            }
            catch {
                return false;
            }

            // These five part codes form one group that needs revision 4 or higher; part "0841"
            // forms a separate group with its own threshold.
            if (part5025 == "0131" || part5025 == "0133" || part5025 == "0134" || part5025 == "0135" || part5025 == "0190") {
                isVgAndSupported = true;
            }
            if (part5025 == "0841") {
                isKfdAndSupported = true;
            }

            // Traces: part "0133" with revision "03" gives false because 3 < 4; part "0841" with
            // revision "00" gives true because 0 >= 0. Any other part code gives false whatever
            // its revision.
            if ((isVgAndSupported == true && revNum >= 4) ||
                (isKfdAndSupported == true && revNum >= 0)) {
                return true;
            }

            return false;
        }
        //******************************************

        //*******************************************
        //
        //    CONVERT BETWEEN COUNTS AND VOLTS FUNCTIONS
        //
        //*******************************************
        /// <summary>
        /// This function returns the parameters required by voltsToCounts and countsToVolts.  This function takes into account
        /// different sensor architectures and data types and puts out the correct number of bits for the connected product
        /// This version takes the productConfig as a single number and not as individial pieces
        /// Input: productConfig 
        /// Output: lower, upper and bits of the volts integer - number sent from connected product, NumBits is the number of bits
        /// as an integer formatted double
        /// </summary>
        /// <param name="dataEnum"></param>
        /// <param name="productConfig"></param>
        /// <param name="lower"></param>
        /// <param name="upper"></param>
        /// <param name="bits"></param>
        /// <param name="shiftLeft"></param>
        public static void countsToVoltsParams_dataField(dataFieldEnum dataEnum, UInt16 productConfig, out double lower, out double upper, out double bits, out double shiftLeft) {
            // Decodes the packed word into a fresh productConfigFields and delegates, so this
            // overload throws exactly as the object overload does.
            productConfigFields tmpProdConfigWithfields = new productConfigFields();
            tmpProdConfigWithfields.setProductConfigWord(productConfig);
            countsToVoltsParams_dataField(dataEnum, tmpProdConfigWithfields, out lower, out upper, out bits, out shiftLeft);
        }

        /// <summary>
        /// Marks which fields carry raw ADC counts. The voltsToCounts overloads check this first
        /// and return any other field unchanged; the countsToVolts overloads do not consult it.
        /// </summary>
        public static bool dataFieldIsCount(dataFieldEnum fieldType) {
            switch (fieldType) {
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
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// This ONLY returns the count configuration parameters
        /// </summary>
        /// <param name="dataEnum"></param>
        /// <param name="tmpProductCfg"></param>
        /// <param name="lower"></param>
        /// <param name="upper"></param>
        /// <param name="bits"></param>
        /// <param name="shiftLeft"></param>
        /// <exception cref="System.ArgumentException">
        /// Thrown when the product config is null or the field or architecture is not supported.
        /// </exception>
        public static void countsToVoltsParams_dataField(dataFieldEnum dataEnum, productConfigFields tmpProductCfg, out double lower, out double upper, out double bits, out double shiftLeft) {
            // The outputs are set to NaN before anything can throw. For the numbered IMU fields
            // (COUNTS1 to COUNTS4) the switch only breaks, so callers get these NaN values back
            // with no exception.
            lower = double.NaN;
            upper = double.NaN;
            bits = double.NaN;
            shiftLeft = double.NaN;
            // A null configuration is reported as ArgumentException, the same exception type used
            // for unsupported fields, so callers' catch blocks handle both cases alike.
            if (tmpProductCfg == null) {
                throw new System.ArgumentException("null product config");
            }
            // The outer switch picks the field group and the inner switch picks the architecture.
            // An architecture not listed for a group throws, and so does a field not listed in any
            // group.
            switch (dataEnum) {
                case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS:
                case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS:
                case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS:
                case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS:
                case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS:
                case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS:
                case dataFieldEnum.GARVEZA_X_MAG_COUNTS:
                case dataFieldEnum.GARVEZA_Y_MAG_COUNTS:
                case dataFieldEnum.GARVEZA_Z_MAG_COUNTS:
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS:
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS:
                case dataFieldEnum.GARVEZA_OAT_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                        case productConfigFields.architectureEnum.international:
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.VG327:
                        case productConfigFields.architectureEnum.VG350:
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                        case productConfigFields.architectureEnum.DMU380:
                        case productConfigFields.architectureEnum.DMU810:
                        case productConfigFields.architectureEnum.DMUMULTI:
                            // Full scale is 2^(bits+shift) = 2^23 = 8,388,608 counts across 0–5 V,
                            // so 4,194,304 counts corresponds to 2.5 V.
                            lower = 0; upper = 5; bits = 16; shiftLeft = 7; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                case dataFieldEnum.GARVEZA_X_ACCEL_EXT_COUNTS:
                case dataFieldEnum.GARVEZA_Y_ACCEL_EXT_COUNTS:
                case dataFieldEnum.GARVEZA_Z_ACCEL_EXT_COUNTS:
                case dataFieldEnum.GARVEZA_X_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_Y_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_Z_TEMP_COUNTS:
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
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                        case productConfigFields.architectureEnum.international:
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                        case productConfigFields.architectureEnum.DMU380:
                        case productConfigFields.architectureEnum.DMU810:
                        case productConfigFields.architectureEnum.DMUMULTI:
                            // With shift 14, full scale is 2^30 counts across 0–5 V for these
                            // temperature and external accelerometer fields.
                            lower = 0; upper = 5; bits = 16; shiftLeft = 14; break;
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.VG327:
                        case productConfigFields.architectureEnum.VG350:
                            // The VG architectures use 0–3 V over 2^(12+11) = 8,388,608 counts, so
                            // 4,194,304 counts is 1.5 V.
                            lower = 0; upper = 3; bits = 12; shiftLeft = 11; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                        case productConfigFields.architectureEnum.international:
                        case productConfigFields.architectureEnum.AHC525:
                        case productConfigFields.architectureEnum.DMU380:
                        case productConfigFields.architectureEnum.DMU810:
                        case productConfigFields.architectureEnum.DMUMULTI:
                            // Board temperature is unshifted: 65,536 counts spans 0–5 V. VG325,
                            // VG327, VG350, KFD840 and KFD840_2 have no entry here and fall
                            // through to the throw.
                            lower = 0; upper = 5; bits = 16; shiftLeft = 0; break;
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.VG350:
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                case dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS:
                case dataFieldEnum.GARVEZA_Y_ACCEL_CURRENT_COUNTS:
                case dataFieldEnum.GARVEZA_Z_ACCEL_CURRENT_COUNTS:
                case dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS:
                case dataFieldEnum.GARVEZA_Y_RATE_CURRENT_COUNTS:
                case dataFieldEnum.GARVEZA_Z_RATE_CURRENT_COUNTS:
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
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS:
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                        case productConfigFields.architectureEnum.international:
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.VG327:
                        case productConfigFields.architectureEnum.VG350:
                        case productConfigFields.architectureEnum.DMU380:
                        case productConfigFields.architectureEnum.DMU810:
                        case productConfigFields.architectureEnum.DMUMULTI:
                            // 0–3 V over 2^(12+4) = 65,536 counts, so 32,768 counts is 1.5 V.
                            lower = 0; upper = 3; bits = 12; shiftLeft = 4; break;
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                            // The air-data architectures also use 65,536 counts, but spread over
                            // 0–5 V, so 32,768 counts is 2.5 V here.
                            lower = 0; upper = 5; bits = 16; shiftLeft = 0; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                default:
                    // C# matches case labels by value, not by position, so the numbered IMU cases
                    // placed after this default are still taken.
                    throw new System.ArgumentException("invalid dataFieldEnum");

                //development/debugging entries for the IMU types in count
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
                    // Leaves lower, upper, bits and shiftLeft at NaN for the numbered IMU fields;
                    // yLimits_dataField gives these fields explicit count ranges instead of
                    // deriving them from bits and shift.
                    break;
            }
        }

        // conversion between counts and volts function
        public static double[] voltsToCounts(double[] volts, dataFieldEnum[] fieldType, int numFields, productConfigFields tmpProductCfg) {
            // cycle through each number of fields
            for (int fieldNum = 0; fieldNum < numFields; fieldNum++) {
                // Overwrites the caller's volts array in place, one element per field. numFields
                // must not exceed the length of either volts or fieldType.
                volts[fieldNum] = voltsToCounts(volts[fieldNum], fieldType[fieldNum], tmpProductCfg);
            }

            // The returned array is the same object that was passed in, not a copy.
            return volts;
        }

        //Convert the data from volts to counts
        public static double voltsToCounts(double volts, dataFieldEnum fieldType, productConfigFields tmpProductCfg) {
            double retVal = double.NaN;
            double lower, bits, upper, shift;

            // Fields that are not raw counts are returned as given, with no scaling.
            if (fieldFunctions.dataFieldIsCount(fieldType) == false) {
                return volts;
            }
            try {
                fieldFunctions.countsToVoltsParams_dataField(fieldType, tmpProductCfg, out lower, out upper, out bits, out shift);
            }
            catch {
                return volts;
            }

            // counts = (volts − lower) · 2^(bits+shift) / (upper − lower). For a KFD840
            // accelerometer, 2.5 V gives 2.5 · 2^23 / 5 = 4,194,304. For the numbered IMU fields
            // the parameters are NaN, so the result is NaN.
            retVal = ((volts - lower) * Math.Pow(2, bits + shift)) / (upper - lower);

            return retVal;
        }

        //Convert the data from volts to counts
        public static double[] voltsToCounts(double[] volts, dataFieldEnum dataEnum, productConfigFields tmpProductCfg) {
            // Results go into a new array so the input is left untouched, except on the non-count
            // path below, which returns the input array itself.
            double[] retVal = new double[volts.Length];

            if (fieldFunctions.dataFieldIsCount(dataEnum) == false) {
                return volts;
            }

            double lower, bits, upper, shift;
            try {
                fieldFunctions.countsToVoltsParams_dataField(dataEnum, tmpProductCfg, out lower, out upper, out bits, out shift);
            }
            catch {
                // Fallback that treats the value as 16 bits over 5 V: 2.5 V becomes 32,768.
                for (int i = 0; i < volts.Length; i++) {
                    retVal[i] = volts[i] * Math.Pow(2, 16) / 5;
                }
                return retVal;
            }

            //Convert to counts
            for (int i = 0; i < volts.Length; i++) {
                // Same formula as the scalar overload, applied with one parameter set to every
                // element.
                retVal[i] = ((volts[i] - lower) * Math.Pow(2, bits + shift)) / (upper - lower);
            }

            return retVal;
        }

        //
        //  COUNTS TO VOLTS CONVERSION FUNCTIONS
        //
        public static double[] countsToVolts(double[] counts, dataFieldEnum[] dataEnum, int numFields, productConfigFields tmpProductCfg) {
            // cycle through each number of fields
            for (int fieldNum = 0; fieldNum < numFields; fieldNum++) {
                // Converts in place over the first numFields entries. There is no count-field
                // check, so a field the parameter table rejects goes through the exception path
                // and is scaled as 16 bits over 5 V.
                counts[fieldNum] = countsToVolts(counts[fieldNum], dataEnum[fieldNum], tmpProductCfg);
            }
            return counts;
        }

        public static double countsToVolts(double counts, dataFieldEnum dataEnum, productConfigFields tmpProductCfg) {
            double lower, bits, upper, shift;

            try {
                //Extract the configuration parameters
                fieldFunctions.countsToVoltsParams_dataField(dataEnum, tmpProductCfg, out lower, out upper, out bits, out shift);
            }
            catch {
                // Fallback used for rejected fields and architectures: 32,768 counts becomes 2.5
                // V.
                return (counts * 5) / Math.Pow(2, 16) + 0;
            }

            // Inverse of voltsToCounts. With 0–5 V and bits+shift = 23, 4,194,304 counts gives 2.5
            // V; with the VG temperature entry (0–3 V, 23 bits), the same count gives 1.5 V.
            return (counts * (upper - lower)) / Math.Pow(2, bits + shift) + lower;  // upper-lower = 5 normally, not in settings, they are always fixed, so y = mx + b equation for slope and intercept
        }

        //
        //  COUNTS TO VOLTS CONVERSION FUNCTIONS
        //
        public static double[] countsToVolts(double[] counts, dataFieldEnum dataEnum, productConfigFields tmpProductCfg) {
            // Allocates a result array, so the caller's counts array is not modified.
            double[] retVal = new double[counts.Length];
            double lower, bits, upper, shift;

            try {
                //Extract the configuration parameters
                fieldFunctions.countsToVoltsParams_dataField(dataEnum, tmpProductCfg, out lower, out upper, out bits, out shift);
            }
            catch {
                //Convert to volts
                for (int i = 0; i < counts.Length; i++) {
                    // Same 16-bit, 5 V fallback as the scalar overload, applied element by
                    // element.
                    retVal[i] = (counts[i] * 5) / Math.Pow(2, 16) + 0;
                }
                return retVal;
            }

            //Convert to volts
            for (int i = 0; i < counts.Length; i++) {
                // One parameter lookup serves the whole array, so every element is assumed to be
                // the same field type.
                retVal[i] = (counts[i] * (upper - lower)) / Math.Pow(2, bits + shift) + lower;  // upper-lower = 5 normally, not in settings, they are always fixed, so y = mx + b equation for slope and intercept
            }
            return retVal;
        }

        /// <summary>
        /// Returns a single multiplier, (upper − lower)/2^(bits+shift) + lower. Every table entry
        /// has lower 0, so this is volts per count; for example 5/2^23 ≈ 5.96e-7. Numbered IMU
        /// fields give NaN without throwing.
        /// </summary>
        public static double getScalingCountsToVolts(dataFieldEnum dataEnum, productConfigFields tmpProductCfg) {
            double scaling = 1;

            try {
                double lower, bits, upper, shift;
                fieldFunctions.countsToVoltsParams_dataField(dataEnum, tmpProductCfg, out lower, out upper, out bits, out shift);
                scaling = (upper - lower) / Math.Pow(2, bits + shift) + lower;
            }
            catch {
                // Any failure is rethrown as a new ArgumentException with a fixed message, and the
                // original exception is not attached. Unlike the converters, there is no fallback
                // scale here.
                throw new System.ArgumentException("can't get count to volt scaling");
            }

            return scaling;
        }

        //
        //  COUNTS TO VOLTS FUNCTIONS
        //
        public static void yLimits_dataField(bool unitsInVolts, dataFieldEnum dataEnum, productConfigFields tmpProductCfg, out double lower, out double upper) {
            // Produces plot limits for a field, in volts or in raw counts, using the same
            // parameter table as the converters.
            double low, bits, up, shift;

            try {
                fieldFunctions.countsToVoltsParams_dataField(dataEnum, tmpProductCfg, out low, out up, out bits, out shift);
            }
            catch (System.ArgumentException) {
                if (unitsInVolts) {
                    lower = 0;
                    upper = 5;
                }
                else {
                    lower = 0;
                    upper = Math.Pow(2, 16);
                }
                return;
            }

            // In volts mode the table's lower and upper are used as they are; for the numbered IMU
            // fields these are NaN.
            if (unitsInVolts == true) {
                lower = low;
                upper = up;
            }
            else {
                switch (dataEnum) {
                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS1:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS1:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS1:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS1:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS1:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS1:
                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS2:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS2:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS2:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS2:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS2:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS2:
                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS3:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS3:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS3:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS3:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS3:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS3:
                    case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS4:
                    case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS4:
                    case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS4:
                    case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS4:
                    case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS4:
                    case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS4:
                        // The numbered accelerometer and rate fields use a signed 22-bit span:
                        // −2,097,152 to 2,097,151.
                        lower = -Math.Pow(2, 21);
                        upper = Math.Pow(2, 21) - 1;
                        break;
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS1:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS2:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS3:
                    case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS4:
                        // The numbered board temperature fields use a signed 16-bit span: −32,768
                        // to 32,767.
                        lower = -Math.Pow(2, 15);
                        upper = Math.Pow(2, 15) - 1;
                        break;
                    default:
                        lower = 0;
                        // Unsigned span from 0 to the full-scale count, for example 2^23 =
                        // 8,388,608 for a 16-bit field with shift 7.
                        upper = Math.Pow(2, bits + shift);
                        break;
                }
            }
        }
        //**********************************************************

        public static void voltsToEngParams_dataField(dataFieldEnum dataField, UInt16 productConfig, out double bias, out double scaleFactor) {
            // Decodes the packed word and delegates, so this overload throws whenever the object
            // overload does.
            productConfigFields tmp_ProductConfig = new productConfigFields();
            tmp_ProductConfig.setProductConfigWord(productConfig);
            voltsToEngParams_dataField(dataField, tmp_ProductConfig, out bias, out scaleFactor);
        }

        /// <summary>
        /// Looks up a bias in volts and a scale factor per field and architecture. Both outputs
        /// start as NaN, and any unlisted field or architecture throws ArgumentException, including
        /// DMUMULTI for every field.
        /// </summary>
        public static void voltsToEngParams_dataField(dataFieldEnum dataField, productConfigFields tmpProductCfg, out double bias, out double scaleFactor) {
            bias = double.NaN;
            scaleFactor = double.NaN;

            if (tmpProductCfg == null) {
                throw new System.ArgumentException("null product config");
            }
            switch (dataField) {
                // rates         
                case dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS:
                case dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS:
                case dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                        case productConfigFields.architectureEnum.international:
                        case productConfigFields.architectureEnum.DMU380:
                        case productConfigFields.architectureEnum.DMU810:
                            // Rate entries share a 2.5 V bias; only the scale factor varies by
                            // architecture.
                            bias = 2.5; scaleFactor = 10; break;
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.VG327:
                        case productConfigFields.architectureEnum.VG350:
                            bias = 2.5; scaleFactor = 12.5; break;
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.AHC525:
                            // On KFD840 and AHC525, the Y and Z rate axes get −10 and X is
                            // switched to +10, so the sign of the factor differs per axis.
                            bias = 2.5; scaleFactor = -10.0;
                            if (dataField == dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS) {
                                scaleFactor = 10.0;
                            }
                            break;
                        case productConfigFields.architectureEnum.KFD840_2:
                            // KFD840_2 follows the same axis sign pattern as KFD840 but with
                            // magnitude 13.33.
                            bias = 2.5; scaleFactor = -13.33;
                            if (dataField == dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS) {
                                scaleFactor = 13.33;
                            }
                            break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                // accels
                case dataFieldEnum.GARVEZA_X_ACCEL_COUNTS:
                case dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS:
                case dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                            // The standard architecture uses −200 for all three accelerometer
                            // axes, with no per-axis sign change.
                            bias = 2.5; scaleFactor = -200; break;
                        case productConfigFields.architectureEnum.international:
                            // International uses 550 on Y and Z and −550 on X; the air-data
                            // architectures below use the opposite signs.
                            bias = 2.5; scaleFactor = 550;
                            if (dataField == dataFieldEnum.GARVEZA_X_ACCEL_COUNTS) {
                                scaleFactor = -550;
                            }
                            break;
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                            bias = 2.5; scaleFactor = -550;
                            if (dataField == dataFieldEnum.GARVEZA_X_ACCEL_COUNTS) {
                                scaleFactor = 550;
                            }
                            break;
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.VG327:
                        case productConfigFields.architectureEnum.VG350:
                            // The VG architectures use +550 on every accelerometer axis. DMU380,
                            // DMU810 and DMUMULTI have no accelerometer entry and throw.
                            bias = 2.5; scaleFactor = 550; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                // magnetometers
                case dataFieldEnum.GARVEZA_X_MAG_COUNTS:
                case dataFieldEnum.GARVEZA_Y_MAG_COUNTS:
                case dataFieldEnum.GARVEZA_Z_MAG_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                        case productConfigFields.architectureEnum.international:
                            // Magnetometer scaling exists only for standard and international;
                            // every other architecture throws.
                            bias = 2.5; scaleFactor = 1560; break;
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                        case productConfigFields.architectureEnum.VG350:
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                // accel/rate temps
                case dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                            // Each architecture has its own bias and slope for accelerometer and
                            // rate temperature. The standard architecture's slope is negative.
                            bias = 1.8674; scaleFactor = -11.77; break;
                        case productConfigFields.architectureEnum.international:
                            bias = 0.5000; scaleFactor = 10.000; break;
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.VG327:
                        case productConfigFields.architectureEnum.VG350:
                            bias = 2.01024; scaleFactor = 7.36973; break;
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                            bias = 2.7265; scaleFactor = 9.98; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                // board temps
                case dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.standard:
                        case productConfigFields.architectureEnum.international:
                            // Board temperature scaling exists only for standard and
                            // international.
                            bias = 0.5; scaleFactor = 10; break;
                        case productConfigFields.architectureEnum.VG325:
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                        case productConfigFields.architectureEnum.VG350:
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                // static pressure
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                            // Static pressure scaling exists only for KFD840, KFD840_2 and AHC525,
                            // matching airDataSupported.
                            bias = 0.25; scaleFactor = 45.9; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                // dynamic pressure
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                            // Dynamic pressure scaling uses its own constants, again only for the
                            // three air-data architectures.
                            bias = 0.2; scaleFactor = 90; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                // static pressure/ dyn pressure temps
                case dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS:
                case dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS:
                    switch (tmpProductCfg.architecture) {
                        case productConfigFields.architectureEnum.KFD840:
                        case productConfigFields.architectureEnum.KFD840_2:
                        case productConfigFields.architectureEnum.AHC525:
                            // Both pressure sensor temperatures reuse the air-data accelerometer
                            // and rate temperature constants (2.7265, 9.98).
                            bias = 2.7265; scaleFactor = 9.98; break;
                        default:
                            throw new System.ArgumentException("invalid product architecture");
                    }
                    break;
                default:
                    // Fields with no engineering conversion, such as the supply voltage counts,
                    // land here and throw.
                    throw new System.ArgumentException("invalid dataFieldEnum");
            }
        }

        /// <summary>
        /// Decodes the word and widens the float result to double; a NaN result stays NaN.
        /// </summary>
        public static double sensorRange_rates(UInt16 productConfig) {
            productConfigFields tmpProdCfg = new productConfigFields();
            tmpProdCfg.setProductConfigWord(productConfig);
            return sensorRange_rates(tmpProdCfg);
        }

        /// <summary>
        /// Reads architecture without a null check, so tmpProductCfg must not be null. DMU380,
        /// DMU810, DMUMULTI and any unlisted architecture return NaN rather than throwing.
        /// </summary>
        public static float sensorRange_rates(productConfigFields tmpProductCfg) {
            switch (tmpProductCfg.architecture) {
                case productConfigFields.architectureEnum.international:
                    return 200;
                case productConfigFields.architectureEnum.standard:
                    return 200;
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.AHC525:
                    return 200;
                case productConfigFields.architectureEnum.KFD840_2:
                    return 150;
                case productConfigFields.architectureEnum.VG325:
                    return 150;
                case productConfigFields.architectureEnum.VG327:
                case productConfigFields.architectureEnum.VG350:
                    return 300;
                default:
                    return float.NaN;
            }
        }

        /// <summary>
        /// The tag must occur after the first character: IndexOf returns 0 for a match at the
        /// start, which fails the &gt; 0 test. For example, "abc-409" matches at index 3 and
        /// returns 400, while "abc-200" returns 200. A null modelVersion throws.
        /// </summary>
        private static float GetRateRangeFromModel(string modelVersion) {
            // look for model version numbers that indicate AHRS-400 earth gravity
            // devices, other earth gravity devices use the standard 200 dps range sensor
            string[] possibleAhrs400ModeNums = { "-400", "-409" };
            if (modelVersion.IndexOf(possibleAhrs400ModeNums[0]) > 0 || modelVersion.IndexOf(possibleAhrs400ModeNums[1]) > 0) {
                return 400f;
            }
            // all other earth gravity devices use
            // the standard 200 dps range sensor
            return 200;
        }

        /// <summary>
        /// converts model string into a rate range
        /// Model string will be used for MTi-G
        /// </summary>
        /// <param name="tmpProductCfg"></param>
        /// <param name="modelVersion"></param>
        /// <returns></returns>
        public static float sensorRange_rates(productConfigFields tmpProductCfg, string modelVersion) {
            // Unlike the single-argument overload, DMU380 and DMU810 get a value here, taken from
            // the model string; the other architectures use the same fixed values as before.
            switch (tmpProductCfg.architecture) {
                case productConfigFields.architectureEnum.standard:
                case productConfigFields.architectureEnum.international:
                case productConfigFields.architectureEnum.DMU380:
                case productConfigFields.architectureEnum.DMU810:
                    return GetRateRangeFromModel(modelVersion);
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.AHC525:
                    return 200;
                case productConfigFields.architectureEnum.KFD840_2:
                    return 150;
                case productConfigFields.architectureEnum.VG325:
                    return 150;
                case productConfigFields.architectureEnum.VG327:
                case productConfigFields.architectureEnum.VG350:
                    return 300;
                default:
                    return float.NaN;
            }
        }

        public static double sensorRange_accels(UInt16 productConfig) {
            productConfigFields tmpProdCfg = new productConfigFields();
            tmpProdCfg.setProductConfigWord(productConfig);
            return sensorRange_accels(tmpProdCfg);
        }

        /// <summary>
        /// Returns a full-scale accelerometer value per architecture; DMU380, DMU810 and DMUMULTI
        /// give NaN in this overload.
        /// </summary>
        public static float sensorRange_accels(productConfigFields tmpProductCfg) {
            switch (tmpProductCfg.architecture) {
                case productConfigFields.architectureEnum.international:
                    return 4f;
                case productConfigFields.architectureEnum.standard:
                    return 4f;
                case productConfigFields.architectureEnum.VG325:
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                    return 4;
                case productConfigFields.architectureEnum.VG327:
                case productConfigFields.architectureEnum.VG350:
                    return 3;
                default:
                    return float.NaN;
            }
        }

        /// <summary>
        /// Uses the same "-400"/"-409" test as the rate helper, with the same rule that a match at
        /// position 0 does not count: a matching model gives 10, any other gives 4.
        /// </summary>
        private static float GetAccelRangeFromModel(string modelVersion) {
            string[] possibleAhrs400ModeNums = { "-400", "-409" };
            if (modelVersion.IndexOf(possibleAhrs400ModeNums[0]) > 0 || modelVersion.IndexOf(possibleAhrs400ModeNums[1]) > 0) {
                return 10;
            }
            // all other earth gravity devices use the 4g
            // accelerometers by default
            return 4;
        }

        /// <summary>
        /// converts model string into an accelerometer range
        /// Model string will be used for MTi-G
        /// </summary>
        /// <param name="tmpProductCfg"></param>
        /// <param name="modelVersion"></param>
        /// <returns></returns>
        public static float sensorRange_accels(productConfigFields tmpProductCfg, string modelVersion) {
            // Standard, international, DMU380 and DMU810 take their range from the model string;
            // the remaining listed architectures return fixed values.
            switch (tmpProductCfg.architecture) {
                case productConfigFields.architectureEnum.standard:
                case productConfigFields.architectureEnum.international:
                case productConfigFields.architectureEnum.DMU380:
                case productConfigFields.architectureEnum.DMU810:
                    return GetAccelRangeFromModel(modelVersion);
                case productConfigFields.architectureEnum.VG325:
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                    return 4f;
                case productConfigFields.architectureEnum.VG327:
                case productConfigFields.architectureEnum.VG350:
                    return 3f;
                default:
                    return float.NaN;
            }
        }

        public static float sensorRange_mags(UInt16 productConfig) {
            productConfigFields tmpProdCfg = new productConfigFields();
            tmpProdCfg.setProductConfigWord(productConfig);
            return sensorRange_mags(tmpProdCfg);
        }

        /// <summary>
        /// Only standard and international have a magnetometer range (0.70); every other
        /// architecture, including the VG and air-data ones, returns NaN.
        /// </summary>
        public static float sensorRange_mags(productConfigFields tmpProductCfg) {
            switch (tmpProductCfg.architecture) {
                case productConfigFields.architectureEnum.international:
                    return 0.70f;
                case productConfigFields.architectureEnum.standard:
                    return 0.70f;
                case productConfigFields.architectureEnum.VG325:
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                case productConfigFields.architectureEnum.VG350:
                default:
                    return float.NaN;
            }
        }

        /// <summary>
        /// Returns 8 when the model contains "-400" or "-409" after its first character, and 0.7
        /// otherwise; an empty string gives IndexOf −1 and so 0.7.
        /// </summary>
        private static float GetMagRangeFromModel(string modelVersion) {
            //the only time modelVersion is empty is if it was never set.
            //After a getIdentify it is never empty...        
            string[] possibleAhrs400ModeNums = { "-400", "-409" };
            if (modelVersion.IndexOf(possibleAhrs400ModeNums[0]) > 0 || modelVersion.IndexOf(possibleAhrs400ModeNums[1]) > 0) {
                return 8f;
            }
            return 0.7f;
        }

        /// <summary>
        /// converts model string into a magnetometer range
        /// Model string will be used for MTi-G and IMUG
        /// </summary>
        /// <param name="productCfg"></param>
        /// <param name="modelVersion"></param>
        /// <returns></returns>
        public static float sensorRange_mags(productConfigFields productCfg, string modelVersion) {
            // For standard and international, the model test here differs from the helpers: it
            // looks for "80", "81" or "300" anywhere, including at position 0. So "1810" matches
            // "81" and returns 8, while "ab-400" matches none of them and returns 0.7.
            switch (productCfg.architecture) {
                case productConfigFields.architectureEnum.standard:
                case productConfigFields.architectureEnum.international:
                    if (modelVersion.IndexOf("80") != -1 || modelVersion.IndexOf("81") != -1 || modelVersion.IndexOf("300") != -1) {
                        return 8f;
                    }
                    return .7f;
                case productConfigFields.architectureEnum.DMU380:
                case productConfigFields.architectureEnum.DMU810:
                    // DMU380 and DMU810 return 8 whatever the model string is.
                    return 8f;
                case productConfigFields.architectureEnum.VG325:
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                case productConfigFields.architectureEnum.VG350:
                default:
                    return float.NaN;
            }
        }

        /// <summary>
        /// Only the air-data architectures report a static pressure range; every other architecture
        /// returns NaN.
        /// </summary>
        public static float sensorRange_staticPressure(productConfigFields tmpProductCfg) {
            switch (tmpProductCfg.architecture) {
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                    return 115f;
                case productConfigFields.architectureEnum.standard:
                case productConfigFields.architectureEnum.VG350:
                default:
                    return float.NaN;
            }
        }

        /// <summary>
        /// Dynamic pressure follows the same architecture split as static pressure, with a range of
        /// 50.
        /// </summary>
        public static float sensorRange_dynamicPressure(productConfigFields tmpProductCfg) {
            switch (tmpProductCfg.architecture) {
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                    return 50f;
                case productConfigFields.architectureEnum.standard:
                case productConfigFields.architectureEnum.VG350:
                default:
                    return float.NaN;
            }
        }

        /// <summary>
        /// Always returns three labels, with "N/A" for architectures without these clocks, so
        /// callers can index 0–2 without a length check. Each call allocates a new array.
        /// </summary>
        public static String[] getFilterClockNameFromArch(productConfigFields.architectureEnum arch) {
            switch (arch) {
                case productConfigFields.architectureEnum.standard:
                    // Standard groups the X and Y accelerometers together, while international and
                    // the DMU architectures group X and Z.
                    return new String[] { "Filter XY Accel", "Filter Z Accel", "Filter Rate Sensor" };
                case productConfigFields.architectureEnum.international:
                case productConfigFields.architectureEnum.DMU380:
                case productConfigFields.architectureEnum.DMU810:
                case productConfigFields.architectureEnum.DMUMULTI:
                    return new String[] { "Filter XZ Accel", "Filter Y Accel", "Filter Rate Sensor" };
                case productConfigFields.architectureEnum.VG325:
                case productConfigFields.architectureEnum.VG327:
                case productConfigFields.architectureEnum.VG350:
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                default:
                    return new String[] { "N/A", "N/A", "N/A" };
            }
        }

        /// <summary>
        /// Returns true only for standard, international, DMU380 and DMU810. DMUMULTI is not in
        /// this list, so it reports false even though getFilterClockNameFromArch gives it real
        /// labels.
        /// </summary>
        public static bool filterClockPresentPerArch(productConfigFields.architectureEnum arch) {
            switch (arch) {
                case productConfigFields.architectureEnum.standard:
                case productConfigFields.architectureEnum.international:
                case productConfigFields.architectureEnum.DMU380:
                case productConfigFields.architectureEnum.DMU810:
                    return true;

                case productConfigFields.architectureEnum.VG325:
                case productConfigFields.architectureEnum.VG327:
                case productConfigFields.architectureEnum.VG350:
                case productConfigFields.architectureEnum.KFD840:
                case productConfigFields.architectureEnum.KFD840_2:
                case productConfigFields.architectureEnum.AHC525:
                default:
                    return false;
            }
        }
    }
}
