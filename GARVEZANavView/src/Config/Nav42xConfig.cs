/*
 * Holds a unit's configuration as read/write properties on top of ProductFactoryCfg. Some
 * properties wrap fields declared here: serial number, firmware, presence flags, bias arrays,
 * misalignment, status enables and the per-axis sensor entries. The others expose fields inherited
 * from the base type: model, packet type and rate, baud rate, filter clocks, product config,
 * behavior switches, orientation, and usage and baud rate for four ports. No property validates,
 * copies or converts its value, apart from the baud rate cast. Callers read and write the state
 * directly, in any order.
 */
using Garveza.packetLib;

namespace GARVEZA.NavView.Config
{
    /// <summary>
    /// This class holds the configuration items of a Nav430 or Nav440 unit.
    /// </summary>
    public class Nav42xConfig : ProductFactoryCfg
    {
        /// <summary>
        /// serialNumber and firmwareVersion start null and are changed only through their
        /// properties, with no format check.
        /// </summary>
        private string serialNumber;

        private string firmwareVersion;

        /// <summary>
        /// This presence flag is stored on its own. Setting it does not create, clear or check the
        /// X_Mag, Y_Mag or Z_Mag entries or the bias arrays.
        /// </summary>
        private bool m_magsPresent;

        private bool m_filterClocksPresent;


        /// <summary>
        /// Holds 4 elements only until MagBias is assigned, because the setter stores whatever
        /// array it gets, of any length or null.
        /// </summary>
        private float[] magBias = new float[4];
        /// <summary>
        /// Starts with 6 elements, and the same replacement rule as magBias applies through
        /// ExtMagBias.
        /// </summary>
        private float[] extMagBias = new float[6];

        private misalign misalignment;

        /// <summary>
        /// Like m_magsPresent, this flag is not tied to staticPressure or dynamicPressure.
        /// </summary>
        private bool m_pressureSensorsPresent;

        /// <summary>
        /// nonvolatile enable status
        /// </summary>
        private ushort[] m_statusEnableFields = new ushort[4];

        /// <summary>
        /// Primary Sensor Configurations
        /// </summary>
        private NavSensorCfg xAccel;
        private NavSensorCfg yAccel;
        private NavSensorCfg zAccel;
        private NavSensorCfg xRateSensor;
        private NavSensorCfg yRateSensor;
        private NavSensorCfg zRateSensor;
        private NavSensorCfg xMag;
        private NavSensorCfg yMag ;
        private NavSensorCfg zMag;
        /// <summary>
        /// The sensor entries have no initializer, so each holds its type's default value until
        /// assigned through its property.
        /// </summary>
        private NavSensorCfg staticPressure;
        private NavSensorCfg dynamicPressure;

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public string ModelVersion
        {
            get { return m_model; }
            set { m_model = value; }
        }

        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public garvezaPacketEnum PacketTypeE
        {
            get { return packetType; }
            set { packetType = value; }
        }

        public packetRateDividerEnum PacketRateE
        {
            get { return packetRate; }
            set { packetRate = value; }
        }

        /// <summary>
        /// The getter casts the inherited baudRate to baudRateEnum while the setter assigns the
        /// enum directly. This value is separate from the four per-port baud rates below.
        /// </summary>
        public baudRateEnum BaudRateE
        {
            get { return (baudRateEnum)baudRate; }
            set { baudRate = value; }
        }

        public bool MagsPresent
        {
            get { return m_magsPresent; }
            set { m_magsPresent = value; }
        }

        public bool PressuresPresent
        {
            get { return m_pressureSensorsPresent; } 
            set { m_pressureSensorsPresent = value; }
        }

        /// <summary>
        /// Returns the array reference itself, so a caller that writes elements changes this
        /// configuration without going through the setter.
        /// </summary>
        public float[] MagBias
        {
            get { return magBias; }
            set { magBias = value; }
        }

        public float[] ExtMagBias
        {
            get { return extMagBias; }
            set { extMagBias = value; }
        }

        public bool FilterClocksPresent
        {
            get { return m_filterClocksPresent; }
            set { m_filterClocksPresent = value; }
        }

        /// <summary>
        /// Exposes the inherited filterClocks field, and FilterClocksPresent is not consulted when
        /// it is read or written.
        /// </summary>
        public FilterClocksValues FilterClockRates
        {
            get { return filterClocks; }
            set { filterClocks = value; }
        }

        public productConfigFields ProductCfgField
        {
            get { return productCfgFields; }
            set { productCfgFields = value; }
        }

        public misalign Misalginment
        {
            get { return misalignment; }
            set { misalignment = value; }
        }

        public userBehaviorField UserBehaviorSwitches
        {
           get { return userBehaviorSwitches;  }
           set { userBehaviorSwitches = value; }
        }
        
        public orientationField Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public orientationField OrientationExt
        {
            get { return orientationExt; }
            set { orientationExt = value; }
        }

        /// <summary>
        /// Four entries by default. Like MagBias, it is returned by reference and the setter
        /// replaces it wholesale.
        /// </summary>
        public ushort[] StatusEnableFields 
        { 
            get { return m_statusEnableFields; }
            set { m_statusEnableFields = value; }
        }

        public NavSensorCfg X_Accel
        {
            get { return xAccel; }
            set { xAccel = value; }
        }

        public NavSensorCfg Y_Accel
        {
            get { return yAccel; }
            set { yAccel = value; }
        }

        public NavSensorCfg Z_Accel
        {
            get { return zAccel; }
            set { zAccel = value; }
        }

        public NavSensorCfg X_RateSensor
        {
            get { return xRateSensor; }
            set { xRateSensor = value; }
        }

        public NavSensorCfg Y_RateSensor
        {
            get { return yRateSensor; }
            set { yRateSensor = value; }
        }

        public NavSensorCfg Z_RateSensor
        {
            get { return zRateSensor; }
            set { zRateSensor = value; }
        }

        public NavSensorCfg X_Mag
        {
            get { return xMag; }
            set { xMag = value; }
        }

        public NavSensorCfg Y_Mag
        {
            get { return yMag; }
            set { yMag = value; }
        }

        public NavSensorCfg Z_Mag
        {
            get { return zMag; }
            set { zMag = value; }
        }

        public NavSensorCfg DynPres
        {
            get { return dynamicPressure; }
            set { dynamicPressure = value; }
        }

        public NavSensorCfg StaticPres
        {
            get { return staticPressure; }
            set { staticPressure = value; }
        }


       
        /// <summary>
        /// Ports one to four each have a usage property and a baud rate property, all backed by
        /// inherited fields. Nothing here checks that a port's usage and baud rate agree.
        /// </summary>
        public portUsageEnum portOneUsageE
        {
            get { return portOneUsage; }
            set { portOneUsage = value; }
        }

        public portUsageEnum portTwoUsageE
        {
            get { return portTwoUsage; }
            set { portTwoUsage = value; }
        }

        public portUsageEnum portThreeUsageE
        {
            get { return portThreeUsage; }
            set { portThreeUsage = value; }
        }

        public portUsageEnum portFourUsageE
        {
            get { return portFourUsage; }
            set { portFourUsage = value; }
        }

        public baudRateEnum portOneBaudRateE
        {
            get { return portOneBaudRate; }
            set { portOneBaudRate = value; }
        }

        public baudRateEnum portTwoBaudRateE
        {
            get { return portTwoBaudRate; }
            set { portTwoBaudRate = value; }
        }

        public baudRateEnum portThreeBaudRateE
        {
            get { return portThreeBaudRate; }
            set { portThreeBaudRate = value; }
        }

        public baudRateEnum portFourBaudRateE
        {
            get { return portFourBaudRate; }
            set { portFourBaudRate = value; }
        }
    }
}
