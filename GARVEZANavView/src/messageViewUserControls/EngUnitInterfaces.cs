using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls
{
    /// <summary>
    /// Interface for user controls that display packet data in engineering units
    /// </summary>
    internal interface engUnitInerface
    {
        /// <summary>
        /// Every implementer must supply both clearing and updating, and factoryEngUnitInterface
        /// inherits both.
        /// </summary>
        void ClearEngUnitDisplay();
        void UpdateEngUnitDisplay(packet newPacket);
    }

    /// <summary>
    /// Interface for factory user controls that display engineering units and product config fields
    /// </summary>
    internal interface factoryEngUnitInterface : engUnitInerface
    {
        /// <summary>
        /// There are two overloads, one taking a units flag and one taking a productConfigFields
        /// value, and implementers must provide both.
        /// </summary>
        void UpdateProductConfigFields(bool useUnitsVolts);
        void UpdateProductConfigFields(productConfigFields prodValue);
        void UpdateFactoryDisplayUnits();
    }

    /// <summary>
    /// user control state
    /// </summary>
    public enum userCtlState
    {
        /// <summary>
        /// enabled is 0, followed by running as 1 and disabled as 2.
        /// </summary>
        enabled = 0,
        running,
        disabled
    }
}
