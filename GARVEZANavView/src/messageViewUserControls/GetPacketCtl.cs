/*
 * Builds a Windows Forms panel for asking for one packet type and showing the decoded reply. A
 * drop-down lists the packet types passed to updateAvailPackets, and changing the selection docks
 * the matching display control through AddDataPacketPlugin and DisplayDataPacketPlugin. The
 * constructor creates one display control per packet type and keeps it in a field, so switching
 * types reuses the same instances. The button runs getPacketNow, which clears the display, stores
 * the chosen type in userInput and passes it to getPacketCmdRespHandler, which must be assigned
 * first. The result appears only when the host calls UpdateDisplay, which sets the status text,
 * routes the first received packet to its control and appends all traffic to the raw data view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garveza.packetLib;

namespace GARVEZA.NavView.messageViewUserControls 
{
    /// <summary>
    /// This class shows the plugin for get packet command/response widget.
    /// </summary>
    public class GetPacketCtl : cmdRespCtl
    {
        // control event delegates
        public delegate
            void getPacketButtonDelegate(navViewApp.getPacketCmdResponse.userInputData userInput);
        
        /// <summary>
        /// getPacketNow invokes this with userInput after setting the packet type. It starts as
        /// null and is called without a null check, so a host must assign it before the button is
        /// pressed or getPacketNow is called.
        /// </summary>
        public getPacketButtonDelegate 
            getPacketCmdRespHandler = null;
        
        // dataPacket controls
        public IdPacketCtl idPacketControl;
        /// <summary>
        /// Each field here holds the single display control for its packet type, created in the
        /// constructor. AddDataPacketPlugin docks that instance, UpdateDisplay decodes into it even
        /// when it is not the one shown, and ClearDisplay finds it again by the type of the docked
        /// control.
        /// </summary>
        public versionDataPacketCtl versPacketControl;
        public VersionAllDataPacketCtl versAllPacketControl;
        public kernelCpuPacketCtl kcPacketControl;
        public kernelTasksPacketCtl ktPacketControl;
        public kernelSemaphoresPacketCtl ksPacketControl;
        public Angle0PacketCtl angle0Control;
        public Angle1PacketCtl angle1Control;
        public Angle2PacketCtl angle2Control;
        public Angle3PacketCtl angle3Control;
        public Angle4PacketCtl angle4Control;
        public Angle5PacketCtl angle5Control;
        public Angle6PacketCtl angle6Control;
        public Angle7PacketCtl angle7Control;
        public AngleUPacketCtl angleuControl;
        public ScaledSensor0PacketCtl scaledSensor0Control;
        public ScaledSensor1PacketCtl scaledSensor1Control;
        public ScaledSensor2PacketCtl scaledSensor2Control;
        public ScaledSensor3PacketCtl scaledSensor3Control;
        public ScaledSensorMPacketCtl scaledSensormControl;
        public Nav0PacketCtl nav0Control;
        public Nav1PacketCtl nav1Control;
        public Factory0PacketCtl factory0Control;
        public Factory1PacketCtl factory1Control;
        public Factory2PacketCtl factory2Control;
        public Factory3PacketCtl factory3Control;
        public Factory4PacketCtl factory4Control;
        public Factory5PacketCtl factory5Control;
        public Factory6PacketCtl factory6Control;
        public Factory7PacketCtl factory7Control;
        public FactoryMPacketCtl factorymControl;
        public Test0PacketCtl test0Control;
        public Test1PacketCtl test1Control;
        public B1PacketCtl b1Control;
        public B2PacketCtl b2Control;
        /// <summary>
        /// user1Control and user2Control share the type UserPacketCtl but are separate instances,
        /// each reached by its own user packet type in AddDataPacketPlugin.
        /// </summary>
        public UserPacketCtl user1Control;
        public UserPacketCtl user2Control;

        /// <summary>
        /// Created once in the constructor and passed to the handler on every request; getPacketNow
        /// sets only its getPacketType before each call.
        /// </summary>
        public navViewApp.getPacketCmdResponse.userInputData 
            userInput;

        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label lblGetPacket;
        /// <summary>
        /// Holds packet type names produced by navViewLib.packetTypeEnumToString; they are read
        /// back through selectedPacketTypeString and turned into enums again by
        /// packetTypeStringToEnum.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_packetType;
        private System.Windows.Forms.Button btnGetPacket;
        private System.Windows.Forms.Panel panel_top;
        /// <summary>
        /// Receives the received and transmitted packets from every UpdateDisplay call, whether or
        /// not the request succeeded.
        /// </summary>
        private rawDataCtl rawDataCtl1;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Filled by DisplayDataPacketPlugin, which clears it before adding, so it holds at most
        /// one plugin; ClearDisplay inspects only Controls[0].
        /// </summary>
        private System.Windows.Forms.Panel getPacketPluginPanel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public GetPacketCtl() 
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any constructor code after InitializeComponent call
            idPacketControl          = new IdPacketCtl();
            versPacketControl        = new versionDataPacketCtl();
            versAllPacketControl     = new VersionAllDataPacketCtl();
            kcPacketControl          = new kernelCpuPacketCtl();
            ktPacketControl          = new kernelTasksPacketCtl();
            ksPacketControl          = new kernelSemaphoresPacketCtl();
            angle0Control            = new Angle0PacketCtl();
            angle1Control            = new Angle1PacketCtl();
            angle2Control            = new Angle2PacketCtl();
            angle3Control            = new Angle3PacketCtl();
            angle4Control            = new Angle4PacketCtl();
            angle5Control            = new Angle5PacketCtl();
            angle6Control            = new Angle6PacketCtl();
            angle7Control            = new Angle7PacketCtl();
            angleuControl            = new AngleUPacketCtl();
            nav0Control              = new Nav0PacketCtl();
            nav1Control              = new Nav1PacketCtl();
            scaledSensor0Control     = new ScaledSensor0PacketCtl();
            scaledSensor1Control     = new ScaledSensor1PacketCtl();
            scaledSensor2Control     = new ScaledSensor2PacketCtl();
            scaledSensor3Control     = new ScaledSensor3PacketCtl();
            scaledSensormControl     = new ScaledSensorMPacketCtl();
            factory0Control          = new Factory0PacketCtl();
            factory1Control          = new Factory1PacketCtl();
            factory2Control          = new Factory2PacketCtl();
            factory3Control          = new Factory3PacketCtl();
            factory4Control          = new Factory4PacketCtl();
            factory5Control          = new Factory5PacketCtl();
            factory6Control          = new Factory6PacketCtl();
            factory7Control          = new Factory7PacketCtl();
            factorymControl          = new FactoryMPacketCtl();
            test0Control             = new Test0PacketCtl();
            test1Control             = new Test1PacketCtl();
            b1Control                = new B1PacketCtl();
            b2Control                = new B2PacketCtl();
            user1Control             = new UserPacketCtl();
            user2Control             = new UserPacketCtl();
            userInput                = new navViewApp.getPacketCmdResponse.userInputData();
            
            // Passing null only empties the combo box, so the control starts with no types listed
            // and selectedPacketTypeString returns "none selected" until the host supplies a list.
            updateAvailPackets(null);
		}

        /// <summary>
        /// Returns the text of the selected combo item. With nothing selected, SelectedIndex is -1
        /// and indexing with it throws; the catch turns that into a fixed string.
        /// </summary>
        public string selectedPacketTypeString
        {
            get{
                try{            
                    return comboBox_packetType.Items[comboBox_packetType.SelectedIndex].ToString();
                }
                catch{
                    // Any exception from the lookup yields this same text, and updateAvailPackets
                    // saves it as the selection to restore.
                    return "none selected";
                }
            }                        
        }
		/// <summary>
		/// Disposes the designer component container when present, then lets the base class dispose
		/// the child controls it owns.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// This method clears all the data display fields.
        /// </summary>
        public void ClearDisplay()
        {
            // Clear the status...
            txtStatus.Clear();
            
            // After the status is cleared, the method returns if there is no panel or no plugin
            // docked, so the type checks below never index an empty collection.
            if(getPacketPluginPanel == null){
                return;
            }
            if(getPacketPluginPanel.Controls.Count == 0){
                return;
            }
            
            // Clear the data structure
            if(getPacketPluginPanel.Controls[0] is IdPacketCtl){
                // Each check tests the runtime type of the docked control and clears the field of
                // that type. They are the same object whenever the plugin was docked by
                // AddDataPacketPlugin, since each of these types has one field instance.
                idPacketControl.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is versionDataPacketCtl){
                versPacketControl.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is VersionAllDataPacketCtl){
                versAllPacketControl.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is kernelCpuPacketCtl){
                kcPacketControl.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is kernelTasksPacketCtl){
                ktPacketControl.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is kernelSemaphoresPacketCtl){
                ksPacketControl.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is Angle0PacketCtl){
                angle0Control.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is Angle1PacketCtl){
                angle1Control.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is Angle2PacketCtl){
                angle2Control.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is Angle3PacketCtl){
                angle3Control.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is Angle4PacketCtl){
                angle4Control.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is Angle5PacketCtl){
                angle5Control.ClearEngUnitDisplay();
            }        
            if(getPacketPluginPanel.Controls[0] is AngleUPacketCtl){
                angleuControl.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is Nav0PacketCtl){
                nav0Control.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is Nav1PacketCtl){
                nav1Control.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is ScaledSensor0PacketCtl){
                scaledSensor0Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is ScaledSensor1PacketCtl){
                scaledSensor1Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is ScaledSensor2PacketCtl){
                scaledSensor2Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is ScaledSensor3PacketCtl){
                scaledSensor3Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is ScaledSensorMPacketCtl){
                scaledSensormControl.ClearEngUnitDisplay();
            }                          
            if(getPacketPluginPanel.Controls[0] is Factory0PacketCtl){
                factory0Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is Factory1PacketCtl){
                factory1Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is Factory2PacketCtl){
                factory2Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is Factory3PacketCtl){
                factory3Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is Factory4PacketCtl){
                factory4Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is Factory5PacketCtl){
                factory5Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is Factory6PacketCtl){
                factory6Control.ClearEngUnitDisplay();
            }              
            if(getPacketPluginPanel.Controls[0] is Factory7PacketCtl){
                factory7Control.ClearEngUnitDisplay();
            } 
            if(getPacketPluginPanel.Controls[0] is FactoryMPacketCtl){
                factorymControl.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is Test0PacketCtl){
                test0Control.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is Test1PacketCtl){
                test1Control.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is B1PacketCtl){
                b1Control.ClearEngUnitDisplay();
            }
            if(getPacketPluginPanel.Controls[0] is B2PacketCtl){
                b2Control.ClearEngUnitDisplay();
            }

		}

        /// <summary>
        /// This method updates the display with the results of the 
        /// most recent getPacket command/response.		  
        /// </summary>
        public void UpdateDisplay( navViewApp.getPacketCmdResponse dataStruct, string dmuModel = "")
		{
            // Needs both a successful response and at least one received packet; anything else,
            // including success with an empty receive list, takes the timeout branch.
            if(dataStruct.success && dataStruct.receivedPackets.Count > 0){
                // Peek reads the first packet without removing it, so the whole collection is
                // still intact when it is handed to rawDataCtl1 at the end.
                packet p = (packet) dataStruct.receivedPackets.Peek();
                
                // check if packet match
                if(p.id != (int) dataStruct.nextPacketExpectedType){
                    // A mismatch is only reported. The packet is still decoded below into the
                    // control for its own id. For example, expecting VERSION but receiving ID
                    // shows "packet not matched" and updates idPacketControl.
                    txtStatus.Text = "packet not matched";
                }
                else{
                    // Here success means only that the id matched the expected type; a decoding
                    // failure below does not change this text.
                    txtStatus.Text = "Success";
                }
                // Select the right data packet to decode and update display.
                try
                {
                    // Routes by the received id to the matching field control, whether or not that
                    // control is currently docked. Ids with no case fall to the default and update
                    // nothing, leaving only the status and raw data views changed.
                    switch(p.id){
                        // An exception from any decoder in this switch is caught and discarded by
                        // the empty catch after it, so the status text set above stands.
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ID:
                            idPacketControl.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                            versPacketControl.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                            versAllPacketControl.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                            kcPacketControl.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                            ktPacketControl.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                            ksPacketControl.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                            // The angle 0, 1, 4 and 5 and scaled sensor 0 and 3 controls also take
                            // dmuModel, which is an empty string when the caller omits it.
                            angle0Control.UpdateEngUnitDisplay(p,dmuModel);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                            angle1Control.UpdateEngUnitDisplay(p,dmuModel);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                            angle2Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                            angle3Control.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                            angle4Control.UpdateEngUnitDisplay(p,dmuModel);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                            angle5Control.UpdateEngUnitDisplay(p,dmuModel);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                            angle6Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                            angle7Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                            angleuControl.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                            scaledSensor0Control.UpdateEngUnitDisplay(p, dmuModel);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                            scaledSensor1Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                            scaledSensor2Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                            scaledSensor3Control.UpdateEngUnitDisplay(p, dmuModel);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                            scaledSensormControl.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                            nav0Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                            nav1Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                            factory0Control.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                            factory1Control.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                            factory2Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                            factory3Control.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                            factory4Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                            factory5Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                            factory6Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                            factory7Control.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                            factorymControl.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_TEST0:
                            test0Control.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_TEST1:
                            test1Control.UpdateEngUnitDisplay(p);
                            break;
                        
                        case (int) garvezaPacketEnum.GARVEZA_PACKET_B1:
                            b1Control.UpdateEngUnitDisplay(p);
                            break;

                        case (int) garvezaPacketEnum.GARVEZA_PACKET_B2:
                            b2Control.UpdateEngUnitDisplay(p);
                            break;

                        default:
                            break;
                        
                    }
                }
                catch(Exception)
                {
                }
            
            }
            else
            {
                txtStatus.Text = "fail - timeout";
            }
            
            // Output messages data to the raw data tab display window.
            rawDataCtl1.rxRawAddPackets(dataStruct.receivedPackets);
            // Both raw views are appended on every call, including the timeout branch, so the
            // exchanged packets are visible even when nothing was decoded.
            rawDataCtl1.txRawAddPackets(dataStruct.transmittedPackets);
		}

        /// <summary>
        /// This method enables the command controls.
        /// </summary>
		public void EnableDisplay()
		{
            // Only the Get Packet button is toggled; the combo box is left as it is, so the docked
            // plugin can still change between these calls.
            btnGetPacket.Enabled = true;
		}

        /// <summary>
        /// This method disables the command controls.
        /// </summary>
		public void DisableDisplay()
		{
            btnGetPacket.Enabled = false;
		}


/// <summary>
        /// This method determines the command/respose widget to
        /// change the view to.
		/// </summary>
        public void AddDataPacketPlugin(string selPacketString)
        {
            // Every branch of the switch below assigns a control, including the default, so
            // newPlugin is always set before it is passed on.
            UserControl newPlugin;
            
            // Select the appropriate user control to plug in.
            switch(navViewLib.packetTypeStringToEnum(selPacketString)){
                // The name is converted back to an enum and mapped to its field instance. This
                // method does not catch any exception from that conversion, so it reaches the
                // caller, such as the combo box handler.
                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE0:
                    newPlugin = angle0Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE1:
                    newPlugin = angle1Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE2:
                    newPlugin = angle2Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE3:
                    newPlugin = angle3Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE4:
                    newPlugin = angle4Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE5:
                    newPlugin = angle5Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE6:
                    newPlugin = angle6Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLE7:
                    newPlugin = angle7Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ANGLEU:
                    newPlugin = angleuControl;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR0:
                    newPlugin = scaledSensor0Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR1:
                    newPlugin = scaledSensor1Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR2:
                    newPlugin = scaledSensor2Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSOR3:
                    newPlugin = scaledSensor3Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_SCALED_SENSORM:
                    newPlugin = scaledSensormControl;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_NAV0:
                    newPlugin = nav0Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_NAV1:
                    newPlugin = nav1Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW0:
                    newPlugin = factory0Control;
                    break;
                
                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW1:
                    newPlugin = factory1Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW2:
                    newPlugin = factory2Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW3:
                    newPlugin = factory3Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW4:
                    newPlugin = factory4Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW5:
                    newPlugin = factory5Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW6:
                    newPlugin = factory6Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAW7:
                    newPlugin = factory7Control;
                    break;
                
                 case garvezaPacketEnum.GARVEZA_PACKET_FACTORY_RAWM:
                    newPlugin = factorymControl;
                    break;
                
                case garvezaPacketEnum.GARVEZA_PACKET_TEST0:
                    newPlugin = test0Control;
                    break;
                
                case garvezaPacketEnum.GARVEZA_PACKET_TEST1:
                    newPlugin = test1Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_ID:
                    newPlugin = idPacketControl;
                    break;
                
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION:
                    newPlugin = versPacketControl;
                    break;
                
                case garvezaPacketEnum.GARVEZA_PACKET_VERSION_ALL:
                    newPlugin = versAllPacketControl;
                    break;
                
                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_CPU:
                    newPlugin = kcPacketControl;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_TASKS:
                    newPlugin = ktPacketControl;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_KERNEL_SEMAPHORES:
                    newPlugin = ksPacketControl;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_B1:
                    newPlugin = b1Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_B2:
                    newPlugin = b2Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_USER1:
                    newPlugin = user1Control;
                    break;

                case garvezaPacketEnum.GARVEZA_PACKET_USER2:
                    newPlugin = user2Control;
                    break;

                // Any enum value without its own case shows the angle 0 control instead of leaving
                // the panel as it was.
                default:
                    newPlugin = angle0Control;
                    break;
            }
            
            // The instance docked is the same object that UpdateDisplay writes to, so values
            // decoded earlier are still shown when the user switches back to a type.
            DisplayDataPacketPlugin(newPlugin);
        }


        /// <summary>
        /// This method brings up the new command/response widget
        /// control and prepares it to view.
		/// </summary>
        public void DisplayDataPacketPlugin(UserControl userControlToAdd)
        {
            // Everything below runs inside a bare catch. A failure after Controls.Clear, such as a
            // null argument, leaves the panel empty and no error is raised.
            try
            {
                // Layout of both this control and the panel is suspended, so the clear, the
                // property changes and the add are laid out once when resumed.
                this.SuspendLayout();
                getPacketPluginPanel.SuspendLayout();

                // Clear the current display list.
                getPacketPluginPanel.Controls.Clear();
            
                // This controls appearance on form
                userControlToAdd.Font = new Font("Trebuchet MS",8.25F, 
                    FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            
                // This controls geographic location on the parent form
                userControlToAdd.Location = new System.Drawing.Point(0, 0);

                // Font, location, tab index and name are set on every call because the same
                // instances are docked repeatedly; every plugin type gets the same name.
                userControlToAdd.TabIndex = 0;
                userControlToAdd.Name = "dataPacketUserControl";

                // Add the new control to the display, and dock it.
                getPacketPluginPanel.Controls.Add(userControlToAdd);
                // Docking after the Add makes the plugin fill the panel, which fills the space
                // between the top panel and the splitter above the raw data view.
                userControlToAdd.Dock = DockStyle.Fill;
               userControlToAdd.BackColor = System.Drawing.SystemColors.ControlDark;
                // Resumed in the reverse order of suspension, inner panel first.
                getPacketPluginPanel.ResumeLayout();
                this.ResumeLayout();
            }
            catch{;}
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelResult = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblGetPacket = new System.Windows.Forms.Label();
            this.comboBox_packetType = new System.Windows.Forms.ComboBox();
            this.btnGetPacket = new System.Windows.Forms.Button();
            this.panel_top = new System.Windows.Forms.Panel();
            this.rawDataCtl1 = new rawDataCtl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.getPacketPluginPanel = new System.Windows.Forms.Panel();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.Location = new System.Drawing.Point(412, 24);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(44, 16);
            this.labelResult.TabIndex = 15;
            this.labelResult.Text = "Status:";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(408, 44);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(132, 21);
            this.txtStatus.TabIndex = 7;
            this.txtStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblGetPacket
            // 
            this.lblGetPacket.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGetPacket.Location = new System.Drawing.Point(16, 12);
            this.lblGetPacket.Name = "lblGetPacket";
            this.lblGetPacket.Size = new System.Drawing.Size(160, 20);
            this.lblGetPacket.TabIndex = 3;
            this.lblGetPacket.Text = "Get Packet";
            // 
            // comboBox_packetType
            // 
            this.comboBox_packetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_packetType.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_packetType.ItemHeight = 16;
            this.comboBox_packetType.Location = new System.Drawing.Point(20, 44);
            this.comboBox_packetType.Name = "comboBox_packetType";
            this.comboBox_packetType.Size = new System.Drawing.Size(256, 24);
            this.comboBox_packetType.TabIndex = 5;
            this.comboBox_packetType.SelectedIndexChanged += new System.EventHandler(this.comboBox_packetType_SelectedIndexChanged);
            // 
            // btnGetPacket
            // 
            this.btnGetPacket.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGetPacket.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetPacket.Location = new System.Drawing.Point(300, 40);
            this.btnGetPacket.Name = "btnGetPacket";
            this.btnGetPacket.Size = new System.Drawing.Size(84, 28);
            this.btnGetPacket.TabIndex = 4;
            this.btnGetPacket.Text = "Get Packet";
            this.btnGetPacket.Click += new System.EventHandler(this.btnGetPacket_Click);
            // 
            // panel_top
            // 
            this.panel_top.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_top.Controls.Add(this.txtStatus);
            this.panel_top.Controls.Add(this.labelResult);
            this.panel_top.Controls.Add(this.comboBox_packetType);
            this.panel_top.Controls.Add(this.lblGetPacket);
            this.panel_top.Controls.Add(this.btnGetPacket);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(792, 84);
            this.panel_top.TabIndex = 16;
            // 
            // rawDataCtl1
            // 
            this.rawDataCtl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rawDataCtl1.Location = new System.Drawing.Point(0, 448);
            this.rawDataCtl1.Name = "rawDataCtl1";
            this.rawDataCtl1.Size = new System.Drawing.Size(792, 212);
            this.rawDataCtl1.TabIndex = 17;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 445);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(792, 3);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // getPacketPluginPanel
            // 
            this.getPacketPluginPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.getPacketPluginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.getPacketPluginPanel.Location = new System.Drawing.Point(0, 84);
            this.getPacketPluginPanel.Name = "getPacketPluginPanel";
            this.getPacketPluginPanel.Size = new System.Drawing.Size(792, 361);
            this.getPacketPluginPanel.TabIndex = 19;
            // 
            // GetPacketCtl
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.getPacketPluginPanel);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.rawDataCtl1);
            this.Controls.Add(this.panel_top);
            this.Name = "GetPacketCtl";
            this.Size = new System.Drawing.Size(792, 660);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Runs whenever SelectedIndex changes, including when updateAvailPackets sets it, so
        /// refreshing the list can also swap the docked plugin.
        /// </summary>
        private void 
            comboBox_packetType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			displaySelctedPacket();
        }

        /// <summary>
        /// Docks the plugin for the current combo selection. With nothing selected, it passes "none
        /// selected" to AddDataPacketPlugin.
        /// </summary>
        public void
            displaySelctedPacket()
        {            
			AddDataPacketPlugin(this.selectedPacketTypeString);
        }

        /// <summary>
        /// This method attempts to get packet from the system
        /// everything is done from here, formats data, reports,
        /// updates widget    
        /// </summary>		
        private void btnGetPacket_Click(object sender, System.EventArgs e)
        {
            // Requests the type selected in the combo box. This matches the docked plugin unless
            // DisplayDataPacketPlugin was called directly with another control.
            getPacketNow(selectedPacketTypeString);
        }
		
        /// <summary>
        /// Can also be called with any type name. It marks the inherited state as running, clears
        /// the display, converts the name and hands userInput to the handler. This control never
        /// calls UpdateDisplay itself.
        /// </summary>
        public void getPacketNow(string packetString)
        {
            // Set the control state to being  busy.
            state = userCtlState.running;
            
            // Clearing before the request means a timed-out or failed reply leaves the plugin
            // blank rather than showing the previous values.
            ClearDisplay();

            // Try to pass the string off as a packet enum
            try{
                userInput.getPacketType = 
                    navViewLib.packetTypeStringToEnum(packetString);
            }
            catch(ArgumentException)
            {
                // A name that fails to convert returns without calling the handler. The display
                // has already been cleared, and state stays as set above.
                return;
            }
         
            // The delegate runs synchronously on the thread that made this call, usually the UI
            // thread handling the button click.
            getPacketCmdRespHandler(userInput);
        }

        /// <summary>
        /// This method update available packects
        /// </summary>	
        public void updateAvailPackets(garvezaPacketEnum[] packetList)
        {
            int i;
            // found records whether the previously selected name reappears. The selection is read
            // before Items.Clear because clearing the items drops it.
            bool found = false;        

            // Trying to save what the comboBox is currently at.
            string selString = this.selectedPacketTypeString;            

            // if no packets then return
            comboBox_packetType.Items.Clear();
            // A null list leaves the combo box empty with no selection, the same state the
            // constructor creates.
            if(packetList == null){
                return;
            }

            // Items are inserted in list order, so combo index i matches packetList[i]. For
            // example, with "B" selected before and a new list A, B, C, the loop selects index 1;
            // with a list A, C nothing matches and the fallback below selects index 0.
            for(i=0; i<packetList.Length; i++){
                
                // for each cmd response plugin, insert its name into the list
                string newPacketString = 
                    navViewLib.packetTypeEnumToString(packetList[i]);
                comboBox_packetType.Items.Insert(i,newPacketString);
      
                // Select this new element of the list if it's what's 
                // already selected.
                if(newPacketString == selString){
                    // Setting SelectedIndex raises SelectedIndexChanged, which docks the matching
                    // plugin. If the same name appears more than once, the last occurrence ends up
                    // selected because the loop keeps going.
                    comboBox_packetType.SelectedIndex = i;
                    found = true;
                }
            }
            
            // If a requested widget is ever not found, then set index to the 
            // first one.
            if(!found && comboBox_packetType.Items.Count > 0){
                // An empty array leaves no selection. Otherwise the first type is selected, and
                // the change event docks its plugin.
                comboBox_packetType.SelectedIndex = 0;
            }
        }
    }
}
