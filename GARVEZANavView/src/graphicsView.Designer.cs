using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using Garveza.packetLib;

namespace GARVEZA.NavView
{
    /// <summary>
    /// Summary description for graphicsView.
    /// </summary>
    public class graphicsView : UserControl
    {
        private System.Windows.Forms.Button button_zoomDefault;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Button button_zoomIn;
        private System.Windows.Forms.Button button_zoomOut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_2sec;
        private System.Windows.Forms.RadioButton radioButton_5sec;
        private System.Windows.Forms.RadioButton radioButton_10sec;
        private System.Windows.Forms.RadioButton radioButton_20sec;
        private System.Windows.Forms.RadioButton radioButton_50sec;

        public NavGUI.garvezaGraphCtl[] garvezaGraphCtls;

        private String m_dmuModel = "";
        public String DmuModel
        {
            get
            {
                return m_dmuModel;
            }
            set
            {
                m_dmuModel = value;
            }
        }

        #region defaultPlots
        private double xRangeDefaultMax = 10;
        private double xRangeDefaultMin;
        #endregion
        #region productConfigurationVariables
        private Garveza.packetLib.productConfigFields _productFields = new Garveza.packetLib.productConfigFields();
        private bool _unitsHaveChanged;
        private bool _prodFieldsHaveChanged;

        #endregion
        #region myControlsAndVars
        private bool useUnitsInVolts = true;

        private int graphWidth = 820;
        private int graphHeight = 125+40;

        private const int startGraphPointY = 92;
        private const int startGraphPointX = 8;
        private const int minGraphHeight = 125;
        private const int minGraphWidth = 500;
        private const int bufferRight = 2;
        private const int interGraphSpace = 2;

        private int m_iAngRateYRange;
        private int m_iAccelYRange;
        #endregion

        private const double countMax32 = 4.294967296E+9;
        private const double countMax16 = 65536D;
        public enum factoryUnitType { counts, volts };

        private DateTime unitStartTime;

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        #region graphicsView
        // ------------------- graphicsView() --------------
        /// <summary>
        /// graphicsView: rev 2, control that displays GPSandPB2 graphics and data
        /// </summary>
        public graphicsView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            unitStartTime = DateTime.Now;

            //rev2 graphics
            Size = new Size(startGraphPointX + graphWidth + bufferRight, startGraphPointX + graphHeight);
            m_iAngRateYRange = 500;
            m_iAccelYRange   = 12;
            garvezaGraphCtls = new NavGUI.garvezaGraphCtl[5]; // create 5 graphs
            for (int i = 0; i < 5; i++)
            {
                garvezaGraphCtls[i] = new NavGUI.garvezaGraphCtl();
                garvezaGraphCtls[i].Visible = false;
                garvezaGraphCtls[i].Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                switch (i)
                {
                    case 0: garvezaGraphCtls[i].Location = new Point(startGraphPointX, startGraphPointY); break;
                    case 1: garvezaGraphCtls[i].Location = new Point(startGraphPointX, startGraphPointY + graphHeight + interGraphSpace); break;
                    default: garvezaGraphCtls[i].Location = new Point(startGraphPointX, startGraphPointY + 2 * (graphHeight + interGraphSpace)); break;
                }
                garvezaGraphCtls[i].Height = graphHeight;
                garvezaGraphCtls[i].Width = graphWidth;

                this.Controls.Add(garvezaGraphCtls[i]);
            }

            // make sure the X axis is set to the default 0 - 10 range.
            setXAxisDefaultRange(0, 10);

        } //-------------------- graphicsView() ----------------

        // ------------------- graphicsView() --------------
        /// <summary>
        /// graphicsView: Use to create multiple graphs. Starts at small size and expands
        /// </summary>
        public graphicsView(int graphicsNum)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            unitStartTime = System.DateTime.Now;

            //rev2 graphics
            System.Drawing.Size initialSize = new Size(startGraphPointX + graphWidth + bufferRight, startGraphPointX + graphHeight);
            this.Size = initialSize;
            m_iAngRateYRange = 500;
            m_iAccelYRange = 12;
            graphHeight = 200;
            garvezaGraphCtls = new NavGUI.garvezaGraphCtl[graphicsNum];
            for (int i = 0; i < garvezaGraphCtls.Length; i++)
            {
                garvezaGraphCtls[i] = new NavGUI.garvezaGraphCtl();
                garvezaGraphCtls[i].Visible = false;
                garvezaGraphCtls[i].Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                garvezaGraphCtls[i].Location = new System.Drawing.Point(startGraphPointX, startGraphPointY + i * (graphHeight / (garvezaGraphCtls.Length / 2) + interGraphSpace));
                garvezaGraphCtls[i].Height = graphHeight / (garvezaGraphCtls.Length / 2);
                garvezaGraphCtls[i].Width = graphWidth;
                this.Controls.Add(garvezaGraphCtls[i]);
            }

            // make sure the X axis is set to the default 0 - 10 range.
            setXAxisDefaultRange(0, 10);

        } //-------------------- graphicsView() ----------------


        // ------------------- minWindowSize() --------------
        /// <summary>
        /// Calculates the minimum window size
        /// </summary>
        public static void getMinWindowSize(int numGraphs, out int minx, out int miny)
        {
            minx = 508; //fixed value
            miny = startGraphPointY + (numGraphs * minGraphHeight + interGraphSpace);
        } //-------------------- minWindowSize() --------------

        // ------------------- deselectGraph() --------------
        /// <summary>
        /// deselectGraph: decrements count of which graph to plot
        /// interface: plot number
        /// assumes: less than 5 graphs
        /// </summary>
        public void deselectGraph(int plot)
        {
            switch (plot)
            {
                case 1: { this.checkBox1.Checked = false; break; }
                case 2: { this.checkBox2.Checked = false; break; }
                case 3: { this.checkBox3.Checked = false; break; }
                case 4: { this.checkBox4.Checked = false; break; }
                case 5: { this.checkBox5.Checked = false; break; }
                default: break;
            }
        } //-------------------- deselectGraph() --------------
        // ------------------- SetCheckBoxText() --------------
        /// <summary>
        /// setCheckBoxText: sets visible graph count. assumes <=5 graphs, only one line of text per graph
        /// interface: graph1 - 5.
        /// </summary>
        public void setCheckBoxText(string graph1)
        {
            this.checkBox1.Text = graph1;
        }

        public void setCheckBoxText(string graph1, string graph2)
        {
            this.checkBox1.Text = graph1;
            this.checkBox2.Text = graph2;
        }
        public void setCheckBoxText(string graph1, string graph2, string graph3)
        {
            this.checkBox1.Text = graph1;
            this.checkBox2.Text = graph2;
            this.checkBox3.Text = graph3;

        }
        public void setCheckBoxText(string graph1, string graph2, string graph3, string graph4)
        {
            this.checkBox1.Text = graph1;
            this.checkBox2.Text = graph2;
            this.checkBox3.Text = graph3;
            this.checkBox4.Text = graph4;
        }

        public void setCheckBoxText(string graph1, string graph2, string graph3, string graph4, string graph5)
        {
            this.checkBox1.Text = graph1;
            this.checkBox2.Text = graph2;
            this.checkBox3.Text = graph3;
            this.checkBox4.Text = graph4;
            this.checkBox5.Text = graph5;
        }

        //-------------------- SetCheckBoxText() --------------

        // ------------------- setGraph1Visible() --------------
        /// <summary>
        /// setGraph1Visible: sets visible graph count. assumes <=5 graphs, only one line of text per graph
        /// interface: graph1 - 5.
        /// </summary>
        public void setGraphs(string graph1)
        {
            setCheckBoxText(graph1);
            this.checkBox1.Checked = true;
            this.checkBox1.Visible = true;
            this.checkBox2.Visible = false;
            this.checkBox3.Visible = false;
            this.checkBox4.Visible = false;
            this.checkBox5.Visible = false;
        }
        public void setGraphs(string graph1, string graph2)
        {
            setCheckBoxText(graph1, graph2);
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = true;
            this.checkBox1.Visible = true;
            this.checkBox2.Visible = true;
            this.checkBox3.Visible = false;
            this.checkBox4.Visible = false;
            this.checkBox5.Visible = false;
        }
        public void setGraphs(string graph1, string graph2, string graph3)
        {
            setCheckBoxText(graph1, graph2, graph3);
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = true;
            this.checkBox3.Checked = true;
            this.checkBox1.Visible = true;
            this.checkBox2.Visible = true;
            this.checkBox3.Visible = true;
            this.checkBox4.Visible = false;
            this.checkBox5.Visible = false;
        }
        public void setGraphs(string graph1, string graph2, string graph3, string graph4)
        {
            setCheckBoxText(graph1, graph2, graph3, graph4);
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = true;
            this.checkBox3.Checked = true;
            this.checkBox4.Checked = true;
            this.checkBox1.Visible = true;
            this.checkBox2.Visible = true;
            this.checkBox3.Visible = true;
            this.checkBox4.Visible = true;
            this.checkBox5.Visible = false;
        }
        public void setGraphs(string graph1, string graph2, string graph3, string graph4, string graph5)
        {
            setCheckBoxText(graph1, graph2, graph3, graph4, graph5);
            this.checkBox1.Visible = true;
            this.checkBox2.Visible = true;
            this.checkBox3.Visible = true;
            this.checkBox4.Visible = true;
            this.checkBox5.Visible = true;
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = true;
            this.checkBox3.Checked = true;
            this.checkBox4.Checked = true;
            this.checkBox5.Checked = true;

        }

        public void setGraphs(string graph1, string graph2, string graph3, string graph4, string graph5, string graph6)
        {
            setCheckBoxText(graph1, graph2, graph3, graph4, graph5);
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = true;
            this.checkBox3.Checked = true;
            this.checkBox4.Checked = true;
            this.checkBox5.Checked = true;

        }


        public int numGraphs 
        { get { return m_numGraphs; } }

        public void setXAxisDefaultRange(double xMin, double xMax)
        {
            xRangeDefaultMin = xMin;
            xRangeDefaultMax = xMax;
            setXAxisToDefaultRange();
        }

        public void getXAxisDefaultRange(out double xMin, out double xMax)
        {
            xMin = xRangeDefaultMin;
            xMax = xRangeDefaultMax;
        }

        public void setXAxisToDefaultRange()
        {
            foreach (NavGUI.garvezaGraphCtl graphCtl in garvezaGraphCtls)
            {
                graphCtl.setAxisXRange(xRangeDefaultMin, xRangeDefaultMax);
            }
        }

        public void setAxisXRangeAll(double xmin, double xmax)
        {
            foreach (NavGUI.garvezaGraphCtl graphCtl in garvezaGraphCtls)
            {
                graphCtl.setAxisXRange(xmin, xmax);
            }
        }

        public void getAxisXRangeAll(out double xmin, out double xmax)
        {
            garvezaGraphCtls[0].getAxisXRange(out xmin, out xmax);
        }

        //-------------------- setGraphCount{} --------------
        #endregion
        #region component designer support
        // ------------------- Dispose() --------------
        /// <summary> 
        /// Clean up any resources being used.

        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        } //-------------------- Dispose() --------------


        // ------------------- addGraphCtlToDefaultGraph() --------------
        /// <summary>
        /// addGraphCtlToDefaultGraph: adds the graphics to the parent control, sets parent min, max sizes
        /// interface: defaultForm from RTL8019Sim object
        /// </summary>
        public void addGraphCtlToDefaultGraph(Form defaultForm)
        {
            if (defaultForm.Contains(this))
            {
                return;
            }
            int x, y;
            getMinWindowSize(numGraphs, out x, out y);
            defaultForm.MinimumSize = new System.Drawing.Size(x, y);
            this.Size = new System.Drawing.Size(defaultForm.ClientSize.Width, defaultForm.ClientSize.Height);
            defaultForm.Controls.Clear();
            defaultForm.Controls.Add(this);
            this.Dock = DockStyle.Fill;
        } //-------------------- addGraphCtlToDefaultGraph() --------------

        // ------------------- setUnitStartTime() --------------
        /// <summary>
        /// setUnitStartTime(starttime) starttime from GpsPb2 constructor to set so it matches the uut packet start
        /// </summary>
        public void setUnitStartTime(DateTime startTime)
        {
            unitStartTime = startTime;
            foreach (NavGUI.garvezaGraphCtl graphCtl in garvezaGraphCtls)
            {
                graphCtl.setUnitStartTimePlot(startTime);
            }
        }
        #endregion
        #region rev 2 graphics
        // ------------------- updateGraphScaling() --------------
        /// <summary>
        /// updateGraphScaling: Used to set the non-visible graphs to have the same vert scale as the visible graphs. This will keep the graphs stable
        /// as the buttons make them visible and not visible. 
        /// </summary>
        public void updateGraphScaling(int newWindowHeight)
        {
            int graphH = 100; // smallest size desired.
            if (numGraphs > 0)
            {
                if ((garvezaGraphCtls.Length) > 5) //for the multimode, since graph is not visible at first and become visible till check the multimode.
                {
                    graphH = ((newWindowHeight - startGraphPointY) / (garvezaGraphCtls.Length / 2 * numGraphs)) - interGraphSpace;
                }
                else
                {
                    graphH = ((newWindowHeight - startGraphPointY) / (numGraphs)) - interGraphSpace;//need to know how many graphs plotted
                }
            }
            int graphX = startGraphPointX;
            int graphY = startGraphPointY; // 92
            int i = 0;
            
            if ((garvezaGraphCtls.Length) > 5)
            {
                for (int num = 0; num < (garvezaGraphCtls.Length); num++)
                {
                    if (garvezaGraphCtls[num].Visible)
                    {
                        garvezaGraphCtls[num].Location = new System.Drawing.Point(graphX, graphY);
                        garvezaGraphCtls[num].Height = graphH;

                        graphY = startGraphPointY + (++i) * (graphH + interGraphSpace);
                    }
                }
            }

            else
            {
                if (garvezaGraphCtls[0].Visible)
                {
                    garvezaGraphCtls[0].Location = new System.Drawing.Point(graphX, graphY);
                    garvezaGraphCtls[0].Height = graphH;
                    graphY = startGraphPointY + (++i) * (graphH + interGraphSpace);
                }
                if (garvezaGraphCtls[1].Visible)
                {
                    garvezaGraphCtls[1].Location = new System.Drawing.Point(graphX, graphY);
                    garvezaGraphCtls[1].Height = graphH;
                    graphY = startGraphPointY + (++i) * (graphH + interGraphSpace);
                }
                if (garvezaGraphCtls[2].Visible)
                {
                    garvezaGraphCtls[2].Location = new System.Drawing.Point(graphX, graphY);
                    garvezaGraphCtls[2].Height = graphH;
                    graphY = startGraphPointY + (++i) * (graphH + interGraphSpace);
                }
                if (garvezaGraphCtls[3].Visible)
                {
                    garvezaGraphCtls[3].Location = new System.Drawing.Point(graphX, graphY);
                    garvezaGraphCtls[3].Height = graphH;
                    graphY = startGraphPointY + (++i) * (graphH + interGraphSpace);
                }
                if (garvezaGraphCtls[4].Visible)
                {
                    garvezaGraphCtls[4].Location = new System.Drawing.Point(graphX, graphY);
                    garvezaGraphCtls[4].Height = graphH;
                    graphY = startGraphPointY + (++i) * (graphH + interGraphSpace);
                }
            }
        } //-------------------- updateGraphScaling() ----------------

        #endregion
        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_zoomDefault = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_2sec = new System.Windows.Forms.RadioButton();
            this.radioButton_5sec = new System.Windows.Forms.RadioButton();
            this.radioButton_10sec = new System.Windows.Forms.RadioButton();
            this.radioButton_20sec = new System.Windows.Forms.RadioButton();
            this.radioButton_50sec = new System.Windows.Forms.RadioButton();
            this.button_zoomIn = new System.Windows.Forms.Button();
            this.button_zoomOut = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_zoomDefault
            // 
            this.button_zoomDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_zoomDefault.Location = new System.Drawing.Point(172, 247);
            this.button_zoomDefault.Name = "button_zoomDefault";
            this.button_zoomDefault.Size = new System.Drawing.Size(108, 23);
            this.button_zoomDefault.TabIndex = 6;
            this.button_zoomDefault.Text = "Zoom Default";
            this.button_zoomDefault.Click += new System.EventHandler(this.button_defaultZoom_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(332, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "xAxis Range";
            // 
            // radioButton_2sec
            // 
            this.radioButton_2sec.Location = new System.Drawing.Point(92, 32);
            this.radioButton_2sec.Name = "radioButton_2sec";
            this.radioButton_2sec.Size = new System.Drawing.Size(16, 24);
            this.radioButton_2sec.TabIndex = 11;
            this.radioButton_2sec.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_5sec
            // 
            this.radioButton_5sec.Location = new System.Drawing.Point(112, 32);
            this.radioButton_5sec.Name = "radioButton_5sec";
            this.radioButton_5sec.Size = new System.Drawing.Size(16, 24);
            this.radioButton_5sec.TabIndex = 12;
            this.radioButton_5sec.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_10sec
            // 
            this.radioButton_10sec.Checked = true;
            this.radioButton_10sec.Location = new System.Drawing.Point(132, 32);
            this.radioButton_10sec.Name = "radioButton_10sec";
            this.radioButton_10sec.Size = new System.Drawing.Size(16, 24);
            this.radioButton_10sec.TabIndex = 13;
            this.radioButton_10sec.TabStop = true;
            this.radioButton_10sec.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_20sec
            // 
            this.radioButton_20sec.Location = new System.Drawing.Point(152, 32);
            this.radioButton_20sec.Name = "radioButton_20sec";
            this.radioButton_20sec.Size = new System.Drawing.Size(16, 24);
            this.radioButton_20sec.TabIndex = 14;
            this.radioButton_20sec.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_50sec
            // 
            this.radioButton_50sec.Location = new System.Drawing.Point(172, 32);
            this.radioButton_50sec.Name = "radioButton_50sec";
            this.radioButton_50sec.Size = new System.Drawing.Size(16, 24);
            this.radioButton_50sec.TabIndex = 15;
            this.radioButton_50sec.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // button_zoomIn
            // 
            this.button_zoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_zoomIn.Location = new System.Drawing.Point(60, 32);
            this.button_zoomIn.Name = "button_zoomIn";
            this.button_zoomIn.Size = new System.Drawing.Size(20, 20);
            this.button_zoomIn.TabIndex = 18;
            this.button_zoomIn.Text = "+";
            this.button_zoomIn.Click += new System.EventHandler(this.button_zoomIn_Click);
            // 
            // button_zoomOut
            // 
            this.button_zoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_zoomOut.Location = new System.Drawing.Point(200, 32);
            this.button_zoomOut.Name = "button_zoomOut";
            this.button_zoomOut.Size = new System.Drawing.Size(20, 20);
            this.button_zoomOut.TabIndex = 19;
            this.button_zoomOut.Text = "-";
            this.button_zoomOut.Click += new System.EventHandler(this.button_zoomOut_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(92, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "2";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(112, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "5";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(128, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "10";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(152, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "20";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(172, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "50";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(12, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 25;
            this.label7.Text = "Zoom In";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(224, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 16);
            this.label8.TabIndex = 26;
            this.label8.Text = "Zoom Out";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.radioButton_10sec);
            this.groupBox1.Controls.Add(this.radioButton_20sec);
            this.groupBox1.Controls.Add(this.radioButton_50sec);
            this.groupBox1.Controls.Add(this.button_zoomIn);
            this.groupBox1.Controls.Add(this.button_zoomOut);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.radioButton_5sec);
            this.groupBox1.Controls.Add(this.radioButton_2sec);
            this.groupBox1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(130, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(288, 68);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Time Range (seconds)";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(8, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(116, 16);
            this.checkBox1.TabIndex = 36;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_graphEnabled_CheckStateChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(8, 24);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(116, 16);
            this.checkBox2.TabIndex = 37;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_graphEnabled_CheckStateChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(8, 40);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(116, 16);
            this.checkBox3.TabIndex = 38;
            this.checkBox3.Text = "checkBox3";
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox_graphEnabled_CheckStateChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(8, 56);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(116, 16);
            this.checkBox4.TabIndex = 39;
            this.checkBox4.Text = "checkBox4";
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox_graphEnabled_CheckStateChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(8, 72);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(116, 16);
            this.checkBox5.TabIndex = 40;
            this.checkBox5.Text = "checkBox5";
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox_graphEnabled_CheckStateChanged);
            // 
            // graphicsView
            // 
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_zoomDefault);
            this.Controls.Add(this.groupBox1);
            this.Name = "graphicsView";
            this.Size = new System.Drawing.Size(856, 204);
            this.SizeChanged += new System.EventHandler(this.graphicsView_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void button_zoomIn_Click(object sender, System.EventArgs e)
        {
            if (!radioButton_2sec.Checked)
            {
                if (radioButton_5sec.Checked)
                {
                    radioButton_2sec.Checked = true;
                }
                else if (radioButton_10sec.Checked)
                {
                    radioButton_5sec.Checked = true;
                }
                else if (radioButton_20sec.Checked)
                {
                    radioButton_10sec.Checked = true;
                }
                else if (radioButton_50sec.Checked)
                {
                    radioButton_20sec.Checked = true;
                }
            }
        }

        private void button_zoomOut_Click(object sender, System.EventArgs e)
        {
            if (radioButton_2sec.Checked)
            {
                radioButton_5sec.Checked = true;
            }
            else if (radioButton_5sec.Checked)
            {
                radioButton_10sec.Checked = true;
            }
            else if (radioButton_10sec.Checked)
            {
                radioButton_20sec.Checked = true;
            }
            else if (radioButton_20sec.Checked)
            {
                radioButton_50sec.Checked = true;
            }
        }

        private void radioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton radioButton = new RadioButton();
            radioButton = (RadioButton)sender;
            if (!radioButton.Checked)
            {
                return;
            }
            string xRangeSelect = radioButton.Name.ToString();
            if (radioButton == radioButton_2sec)
            {
                graphZoomX(2);
            }
            else if (radioButton == radioButton_5sec)
            {
                graphZoomX(5);
            }
            else if (radioButton == radioButton_10sec)
            {
                graphZoomX(10);
            }
            else if (radioButton == radioButton_20sec)
            {
                graphZoomX(20);
            }
            else if (radioButton == radioButton_50sec)
            {
                graphZoomX(50);
            }
        }
        private void updateXAxisSelection(int xRange)
        {
            if (xRange == 2)
            {
                radioButton_2sec.Checked = true;
            }
            else if (xRange == 5)
            {
                radioButton_5sec.Checked = true;
            }
            else if (xRange == 10)
            {
                radioButton_10sec.Checked = true;
            }
            else if (xRange == 20)
            {
                radioButton_20sec.Checked = true;
            }
            else if (xRange == 50)
            {
                radioButton_50sec.Checked = true;
            }
        }

        //rev2 functions
        public void graphZoomX(int xRange)
        {
            double xmin, xmax;
            getAxisXRangeAll(out xmin, out xmax);

            //for clarifying the time range stop moving when reached x=0s
            int pointsCount = garvezaGraphCtls[0].plot1.HistoryCount;
            if (pointsCount > 0)
            {
                double x, y;
                garvezaGraphCtls[0].plot1.GetDataPoint(pointsCount - 1, out x, out y);
                if (x - xRange <= 0)
                {
                    setAxisXRangeAll(0, xRange);

                }
                else
                    setAxisXRangeAll(x - xRange, x);
            }
            else
                setAxisXRangeAll(0, xRange);

            this.Refresh();
        }

        public void restart()
        {
            foreach (NavGUI.garvezaGraphCtl graphCtl in garvezaGraphCtls)
            {
                graphCtl.restart();
            }
        }

        /// <summary>
        /// sets the axis' to default settings
        /// </summary>
        private void button_defaultZoom_Click(object sender, System.EventArgs e)
        {
            double x, y;
            foreach (NavGUI.garvezaGraphCtl graphCtl in garvezaGraphCtls)
            {
                graphCtl.setYAxisToDefaultRange();
            }
            getXAxisDefaultRange(out x, out y);
            updateXAxisSelection((int)Math.Round(y - x));
        }

        private void graphicsView_SizeChanged(object sender, System.EventArgs e)
        {
            int h = this.Height;

            if (numGraphs > 0)
            {
                updateGraphScaling(h);
            }
        }
        int m_numGraphs = 0;
        // Wired to CheckedChanged: Mono raises only CheckedChanged when setGraphs sets Checked in code.
        private void checkBox_graphEnabled_CheckStateChanged(object sender, EventArgs e)
        {
            bool enableGraph = false;
            CheckBox cB = (CheckBox)sender;
            if (cB.Checked)
            {
                enableGraph = true;
                m_numGraphs++;
            }
            else
            {
                m_numGraphs--;
            }
            if (cB == checkBox1)
            {
                if (garvezaGraphCtls.Length > 5)
                {
                    for (int t = 0; t < garvezaGraphCtls.Length / 2; t++)
                    {
                        garvezaGraphCtls[2 * t].Visible = enableGraph;
                    }
                }
                else
                {
                    garvezaGraphCtls[0].Visible = enableGraph;
                }
            }
            if (cB == checkBox2)
            {
                if (garvezaGraphCtls.Length > 5)
                {
                    for (int t = 0; t < garvezaGraphCtls.Length / 2; t++)
                    {
                        garvezaGraphCtls[2 * t + 1].Visible = enableGraph;
                    }
                }
                else
                {
                    garvezaGraphCtls[1].Visible = enableGraph;
                }
            }
            if (cB == checkBox3)
            {
                if (garvezaGraphCtls.Length > 5)
                {
                    garvezaGraphCtls[garvezaGraphCtls.Length - 1].Visible = enableGraph;
                }
                else
                {
                    garvezaGraphCtls[2].Visible = enableGraph;
                }
            }
            if (cB == checkBox4)
            {
                garvezaGraphCtls[3].Visible = enableGraph;
            }
            if (cB == checkBox5)
            {
                garvezaGraphCtls[4].Visible = enableGraph;
            }
            int x, y;

            if (garvezaGraphCtls.Length > 5)
            {
                getMinWindowSize(garvezaGraphCtls.Length / 2 * numGraphs, out x, out y);
            }
            else
            {
                getMinWindowSize(numGraphs, out x, out y);
            }
            try
            {
                Form parentForm = this.ParentForm;

                if (parentForm != null)
                {
                    parentForm.MinimumSize = new System.Drawing.Size(x, y);
                }
            }
            catch { }

            updateGraphScaling(this.Height);
        }
        
        #region processPackets
        // ------------------- UpdateProductConfigFields() --------------
        /// <summary>
        /// UpdateProductConfigFields(useUnitsAsVolts) 
        /// </summary>
        public void UpdateProductConfigFields(bool useUnitsVolts)
        {
            UpdateProductConfigFields(_productFields, useUnitsVolts);

        }
        public void UpdateProductConfigFields(productConfigFields prodValue)
        {
            UpdateProductConfigFields(prodValue, useUnitsInVolts);
        }
        private void UpdateProductConfigFields(productConfigFields prodValue, bool useUnitsVolts)
        {
            if (prodValue == null)
            {
                return;
            }

            _unitsHaveChanged = true;
            _prodFieldsHaveChanged = ((_productFields.architecture != prodValue.architecture));

            this._productFields = prodValue;
            this.useUnitsInVolts = useUnitsVolts;
        } //-------------------- UpdateProductConfigFields() --------------

        // ------------------- updateGraph functions --------------

        //gragrahcontrol; packet queue; data field enume; packedrate
        public bool getNewPacketIntervalGraph(Queue curQueue, TimeSpan timeConnected, out double currentDeltaTimeSec)
        {
            double xBegin = 0;
            double y;
            currentDeltaTimeSec = 0;
            double unitRunningTimeSec = 0;
            int pointsPlotted, rcvQueueLength;
            try
            {
                NationalInstruments.UI.WaveformPlot plotBeginTime = garvezaGraphCtls[0].plot1;

                pointsPlotted = plotBeginTime.HistoryCount;
                double defaultStart = plotBeginTime.DefaultStart;

                int endPoint_i = pointsPlotted - 1;

                if (endPoint_i > 0)
                {
                    plotBeginTime.GetDataPoint(endPoint_i, out xBegin, out y);
                }
                else
                {
                    xBegin = defaultStart;
                }

                unitRunningTimeSec = timeConnected.TotalSeconds - xBegin;  //how long uut been running

                if (unitRunningTimeSec <= 0)
                {
                    return false;
                }

                rcvQueueLength = curQueue.Count;
            }
            catch (Exception)
            {
                return false;
            }

            if (rcvQueueLength <= 0)
            {
                return false;
            }

            currentDeltaTimeSec = unitRunningTimeSec / (double)rcvQueueLength;

            return true;

        } //getNewPacketIntervalGraph

        public void graphCtlUpdateGraph(Queue packetQueue, NavGUI.garvezaGraphCtl graphCtl, int numDataFields, Garveza.packetLib.dataFieldEnum[] fieldId, Garveza.packetLib.productConfigFields prodConfig, double packetRatePeriodInSec, bool inVolts)
        {
            int rcvQueueLength = packetQueue.Count;
            int packet_i = 0, dataField_i;
            double[][] data = new double[numDataFields][];// field0 = [pkt0, pkt1, ..], field1 = [pkt0, pkt1, ...]
            Garveza.packetLib.dataField[] dataFields = new Garveza.packetLib.dataField[numDataFields];
            String[] txtValues = new String[numDataFields];

            try
            {
                //initialize the history pointers
                for (dataField_i = 0; dataField_i < numDataFields; dataField_i++)
                {
                    data[dataField_i] = new double[packetQueue.Count];
                    dataFields[dataField_i] = navDataPacket.dataFieldEnumToField(fieldId[dataField_i]);
                }

                foreach (navDataPacket packet in packetQueue)
                {
                    for (dataField_i = 0; dataField_i < numDataFields; dataField_i++)
                    {
                        double dataValue = packet.getFieldValue(fieldId[dataField_i], useUnitsInVolts, prodConfig);
                        data[dataField_i][packet_i] = dataValue;
                    }
                    packet_i++;
                }

                if (numDataFields == 1)
                {
                    graphCtl.graphPointsAdd(packetRatePeriodInSec, data[0]);
                }
                else if (numDataFields == 2)
                {
                    graphCtl.graphPointsAdd(packetRatePeriodInSec, data[0], data[1]);
                }
                else if (numDataFields == 3)
                {
                    graphCtl.graphPointsAdd(packetRatePeriodInSec, data[0], data[1], data[2]);
                }
                else if (numDataFields == 4)
                {
                    graphCtl.graphPointsAdd(packetRatePeriodInSec, data[0], data[1], data[2], data[3]);
                }

                int data_index = packet_i - 1;
                for (dataField_i = 0; dataField_i < numDataFields; dataField_i++)
                {
                    // Get the string text value for field category {Temp}
                    txtValues[dataField_i] = navDataPacket.engValueToString(data[dataField_i][data_index], dataFields[dataField_i], useUnitsInVolts);
                }
                graphCtl.textPointAdd(numDataFields, txtValues); //of most recent packet, only

            }
            catch
            {
            }
        } //updateGraph


        // ------------------- angle0 --------------
        public void updateAngle0Graph(Queue queue, double packetRatePeriodInSeconds)
        {
            dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW};
            dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
            dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
            dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG, dataFieldEnum.GARVEZA_Y_MAG,dataFieldEnum.GARVEZA_Z_MAG};            
            dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP};            


            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);

        } //updateangle0

        // ------------------- angle1 --------------
        public void updateAngle1Graph(Queue queue, double packetRatePeriodInSeconds)
        {

             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW};
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG, dataFieldEnum.GARVEZA_Y_MAG,dataFieldEnum.GARVEZA_Z_MAG};            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP};
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);

        } //updateangle1



        // ------------------- angle2 --------------
        public void updateAngle2Graph(Queue queue, double packetRatePeriodInSeconds)
        {

            dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW_TRUE};
            dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
            dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
            dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP,dataFieldEnum.GARVEZA_Y_RATE_TEMP,dataFieldEnum.GARVEZA_Z_RATE_TEMP  };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);

        } //updateangle2



        // ------------------- angle3 --------------
        public void updateAngle3Graph(Queue queue, double packetRatePeriodInSeconds)
        {
            dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW};
            dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE, dataFieldEnum.GARVEZA_DOWN_RATE};            
            dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
            dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_AIRSPEED_TRUE,dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED,dataFieldEnum.GARVEZA_ALTITUDE_RATE             };            
            dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ALTITUDE_CORRECTED,dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE,dataFieldEnum.GARVEZA_ALTITUDE_DENSITY };            


            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateangle3

        // ------------------- angle4 --------------
        public void updateAngle4Graph(Queue queue, double packetRatePeriodInSeconds)
        {
            dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW_TRUE};
            dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};
            dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};
            dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG, dataFieldEnum.GARVEZA_Y_MAG, dataFieldEnum.GARVEZA_Z_MAG};
            dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP, dataFieldEnum.GARVEZA_Y_RATE_TEMP, dataFieldEnum.GARVEZA_Z_RATE_TEMP, dataFieldEnum.GARVEZA_MAG_TEMP};            


            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateangle4

        // ------------------- angle5 --------------
        public void updateAngle5Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW};
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_STATIC_PRESSURE, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE};
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG, dataFieldEnum.GARVEZA_Y_MAG, dataFieldEnum.GARVEZA_Z_MAG};
            

            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateangle5

        // ------------------- angle6 --------------
        public void updateAngle6Graph(Queue queue, double packetRatePeriodInSeconds)
        {

            dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH};
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateangle6


        // ------------------- angle7 --------------
        public void updateAngle7Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH};
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            
        } //updateangle7


        // ------------------- angleU --------------
        public void updateAngleUGraph(Queue queue, double packetRatePeriodInSeconds)
        {

             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW};
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_TAN_ANG_RATE, dataFieldEnum.GARVEZA_Y_TAN_ANG_RATE, dataFieldEnum.GARVEZA_Z_TAN_ANG_RATE};            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_TAN_ACCEL, dataFieldEnum.GARVEZA_Y_TAN_ACCEL, dataFieldEnum.GARVEZA_Z_TAN_ACCEL};            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            
        } //updateangleu


        // ------------------- nav0 --------------
        public void updateNav0Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW_TRUE};
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_N_VEL, dataFieldEnum.GARVEZA_E_VEL, dataFieldEnum.GARVEZA_D_VEL};            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_LATITUDE, dataFieldEnum.GARVEZA_LONGITUDE, dataFieldEnum.GARVEZA_ALTITUDE};            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatenav0

        // ------------------- nav1 --------------
        public void updateNav1Graph(Queue queue, double packetRatePeriodInSeconds)
        {

             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW_TRUE};
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_N_VEL, dataFieldEnum.GARVEZA_E_VEL, dataFieldEnum.GARVEZA_D_VEL};            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_LATITUDE, dataFieldEnum.GARVEZA_LONGITUDE, dataFieldEnum.GARVEZA_ALTITUDE};            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatenav1

        // ------------------- Scaled0 --------------
        public void updateScaled0Graph(Queue queue, double packetRatePeriodInSeconds)
        {
            dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
            dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
            dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG, dataFieldEnum.GARVEZA_Y_MAG, dataFieldEnum.GARVEZA_Z_MAG};            
            dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP, dataFieldEnum.GARVEZA_Y_RATE_TEMP, dataFieldEnum.GARVEZA_Z_RATE_TEMP,
                                                               dataFieldEnum.GARVEZA_BOARD_TEMP};            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateScaled0


        // ------------------- Scaled1 --------------
        public void updateScaled1Graph(Queue queue, double packetRatePeriodInSeconds)
        {
                 dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
                 dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};            
                 dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP, dataFieldEnum.GARVEZA_Y_RATE_TEMP, dataFieldEnum.GARVEZA_Z_RATE_TEMP, dataFieldEnum.GARVEZA_BOARD_TEMP}; 
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateScaled1



        // ------------------- Scaled2 --------------
        public void updateScaled2Graph(Queue queue, double packetRatePeriodInSeconds, garvezaPacket_scaledSensor2.MultiTypeDef multiTypeIdx = 0)
        {
            if (multiTypeIdx == garvezaPacket_scaledSensor2.MultiTypeDef.High_Resolution)
            {

                dataFieldEnum[] graph0fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ACCEL_S2, dataFieldEnum.GARVEZA_Y_ACCEL_S2, dataFieldEnum.GARVEZA_Z_ACCEL_S2 };
                dataFieldEnum[] ratefields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_RATE_S2, dataFieldEnum.GARVEZA_Y_RATE_S2, dataFieldEnum.GARVEZA_Z_RATE_S2 };

                dataFieldEnum[] graph2fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_TEMP_S2 };


                graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
                graphCtlUpdateGraph(queue, garvezaGraphCtls[1], ratefields.Length, ratefields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
                graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);


            }
            else
            {
                dataFieldEnum[] graph0fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_DELTA_VEL, dataFieldEnum.GARVEZA_Y_DELTA_VEL, dataFieldEnum.GARVEZA_Z_DELTA_VEL };
                dataFieldEnum[] graph1fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_DELTA_ANG, dataFieldEnum.GARVEZA_Y_DELTA_ANG, dataFieldEnum.GARVEZA_Z_DELTA_ANG };

                graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
                graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);

            }
            
        } //updateScaled2


        // ------------------- Scaled3 --------------
        public void updateScaled3Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL, dataFieldEnum.GARVEZA_Z_ACCEL};            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE, dataFieldEnum.GARVEZA_Y_ANG_RATE, dataFieldEnum.GARVEZA_Z_ANG_RATE};  
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_STATIC_PRESSURE, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE, dataFieldEnum.GARVEZA_ALTITUDE_PRESSURE, dataFieldEnum.GARVEZA_AIRSPEED_CALIBRATED};  
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_EXT, dataFieldEnum.GARVEZA_Y_ACCEL_EXT, dataFieldEnum.GARVEZA_Z_ACCEL_EXT};  
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG, dataFieldEnum.GARVEZA_Y_MAG, dataFieldEnum.GARVEZA_Z_MAG};  
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
} //updateScaled3

        public void updateScaledMGraph(Queue queue, double packetRatePeriodInSeconds)
        {
          dataFieldEnum[] graph0fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ACCEL1, dataFieldEnum.GARVEZA_Y_ACCEL1, dataFieldEnum.GARVEZA_Z_ACCEL1 };
            dataFieldEnum[] graph1fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ANG_RATE1, dataFieldEnum.GARVEZA_Y_ANG_RATE1, dataFieldEnum.GARVEZA_Z_ANG_RATE1 };
            dataFieldEnum[] graph2fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ACCEL2, dataFieldEnum.GARVEZA_Y_ACCEL2, dataFieldEnum.GARVEZA_Z_ACCEL2 };
            dataFieldEnum[] graph3fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ANG_RATE2, dataFieldEnum.GARVEZA_Y_ANG_RATE2, dataFieldEnum.GARVEZA_Z_ANG_RATE2 };
            dataFieldEnum[] graph4fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ACCEL3, dataFieldEnum.GARVEZA_Y_ACCEL3, dataFieldEnum.GARVEZA_Z_ACCEL3 };
            dataFieldEnum[] graph5fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ANG_RATE3, dataFieldEnum.GARVEZA_Y_ANG_RATE3, dataFieldEnum.GARVEZA_Z_ANG_RATE3 };


            dataFieldEnum[] graph6fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ACCEL4, dataFieldEnum.GARVEZA_Y_ACCEL4, dataFieldEnum.GARVEZA_Z_ACCEL4 };
            dataFieldEnum[] graph7fields = new dataFieldEnum[] { dataFieldEnum.GARVEZA_X_ANG_RATE4, dataFieldEnum.GARVEZA_Y_ANG_RATE4, dataFieldEnum.GARVEZA_Z_ANG_RATE4 };
            dataFieldEnum[] graph8fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_BOARD_TEMP1, dataFieldEnum.GARVEZA_BOARD_TEMP2, dataFieldEnum.GARVEZA_BOARD_TEMP3,
                                                               dataFieldEnum.GARVEZA_BOARD_TEMP4};            

            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[5], graph5fields.Length, graph5fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[6], graph6fields.Length, graph6fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[7], graph7fields.Length, graph7fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[8], graph8fields.Length, graph8fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateScaledM

        // ------------------- B1 --------------
        public void updateB1Graph(Queue queue, double packetRatePeriodInSeconds)
        {

              dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH, dataFieldEnum.GARVEZA_YAW_TRUE};
              dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_Z_ANG_RATE};            
              dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL};            
              dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_Z_ACCEL};            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updateb1

        // ------------------- B2 --------------
        public void updateB2Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_ROLL, dataFieldEnum.GARVEZA_PITCH};
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_Z_ANG_RATE};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL, dataFieldEnum.GARVEZA_Y_ACCEL};            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_Z_ACCEL};            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatb2

        // ------------------- Factory0 --------------
        //graph stuff: title, yaxisMin, yaxisMax
        public void updateFactory0AxisAndHistory()
        {
            double yAccelMin = 0, yAccelMax;
            double yGyroMin = 0, yGyroMax;
            double yMagMin = 0, yMagMax;
            double yTempMin = 0, yTempMax;

            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }

            // Factory0 either uses counts or Volts
            setF0GraphTitles(useUnitsInVolts);

            try
            {
                fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, _productFields, out yAccelMin, out yAccelMax);
                fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, _productFields, out yGyroMin, out yGyroMax);
                fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_MAG_COUNTS, _productFields, out yMagMin, out yMagMax);
                fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_TEMP_COUNTS, _productFields, out yTempMin, out yTempMax);

                garvezaGraphCtls[0].remapHistory(yAccelMin, yAccelMax);
                garvezaGraphCtls[1].remapHistory(yGyroMin, yGyroMax);
                garvezaGraphCtls[2].remapHistory(yMagMin, yMagMax);
                garvezaGraphCtls[3].remapHistory(yTempMin, yTempMax);
            }
            catch
            {
            }

        } //updateFactory0AxisAndHistory()

        public void updateFactory0Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS};            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG_COUNTS, dataFieldEnum.GARVEZA_Y_MAG_COUNTS,dataFieldEnum.GARVEZA_Z_MAG_COUNTS};            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_TEMP_COUNTS,dataFieldEnum.GARVEZA_Y_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_TEMP_COUNTS,dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactory0


        // ------------------- Factory1 --------------
        //slightly different then Factory0 because don't have ch3magy
        public void updateFactory1AxisAndHistory()
        {
            //graph stuff: title, yaxisMin, yaxisMax
            double yAccelMin = 0, yAccelMax;
            double yGyroMin = 0, yGyroMax;
            double yMagMin = 0, yMagMax;
            double yTempMin = 0, yTempMax;

            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }

            // factory1 either uses counts or Volts
            setF1GraphTitles(useUnitsInVolts);

            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, _productFields, out yAccelMin, out yAccelMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, _productFields, out yGyroMin, out yGyroMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, _productFields, out yMagMin, out yMagMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, _productFields, out yTempMin, out yTempMax);

            garvezaGraphCtls[0].remapHistory(yAccelMin, yAccelMax);
            garvezaGraphCtls[1].remapHistory(yGyroMin, yGyroMax);
            garvezaGraphCtls[2].remapHistory(yMagMin, yMagMax);
            garvezaGraphCtls[3].remapHistory(yTempMin, yTempMax);

        } //updateFactory1AxisAndHistory()

        public void updateFactory1Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS};            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS              };            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS,dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactory1


        // ------------------- Factory2 --------------
        public void updateFactory2AxisAndHistory()
        {
            //graph stuff: title, yaxisMin, yaxisMax
            double yAccelMin = 0, yAccelMax;
            double yGyroMin = 0, yGyroMax;
            double yTempMin = 0, yTempMax;
            double yRateTempMin = 0, yRateTempMax;
            double yMagMin = 0, yMagMax;

            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }
            // factory2 either uses counts or Volts
            setF2GraphTitles(useUnitsInVolts);

            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, _productFields, out yAccelMin, out yAccelMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, _productFields, out yGyroMin, out yGyroMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_MAG_COUNTS, _productFields, out yMagMin, out yMagMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, _productFields, out yTempMin, out yTempMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, _productFields, out yRateTempMin, out yRateTempMax);

            garvezaGraphCtls[0].remapHistory(yAccelMin, yAccelMax);
            garvezaGraphCtls[1].remapHistory(yGyroMin, yGyroMax);
            garvezaGraphCtls[2].remapHistory(yMagMin, yMagMax);
            garvezaGraphCtls[3].remapHistory(yTempMin, yTempMax);
            garvezaGraphCtls[4].remapHistory(yRateTempMin, yRateTempMax);

        } //updateFactory2AxisAndHistory()

        public void updateFactory2Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS};            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS};            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG_COUNTS, dataFieldEnum.GARVEZA_Y_MAG_COUNTS,dataFieldEnum.GARVEZA_Z_MAG_COUNTS};            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS              };            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS,dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactory2

        // ------------------- Factory3 --------------
        public void updateFactory3AxisAndHistory()
        {
            //graph stuff: title, yaxisMin, yaxisMax
            double yGeneralCountsMin = 0, yGeneralCountsMax;
            double yBusVoltCountsMin = 0, yBusVoltCountsMax;
            double yRefCountsMin = 0, yRefCountsMax;

            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }

            // factory3 either uses counts or Volts
            setF3GraphTitles(useUnitsInVolts);

            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS, _productFields, out yGeneralCountsMin, out yGeneralCountsMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS, _productFields, out yBusVoltCountsMin, out yBusVoltCountsMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS, _productFields, out yRefCountsMin, out yRefCountsMax);

            garvezaGraphCtls[0].remapHistory(yGeneralCountsMin, yGeneralCountsMax);
            garvezaGraphCtls[1].remapHistory(yBusVoltCountsMin, yBusVoltCountsMax);
            garvezaGraphCtls[2].remapHistory(yRefCountsMin, yRefCountsMax);

        } //updateFactory3AxisAndHistory()

        public void updateFactory3Graph(Queue queue, double packetRatePeriodInSeconds)
        {
                         dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS, dataFieldEnum.GARVEZA_INPUT_CURRENT_COUNTS, dataFieldEnum.GARVEZA_INPUT_VOLT_COUNTS             };            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS, dataFieldEnum.GARVEZA_THREE_VOLT_BUS_COUNTS, dataFieldEnum.GARVEZA_TWO_VOLT_BUS_COUNTS, dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS             };            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS, dataFieldEnum.GARVEZA_GROUND_REF_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactory3


        // ------------------- Factory4 --------------
        //note: protocol not like others, it has: ext accel, mag, ext accel temp, mag temp
        public void updateFactory4AxisAndHistory()
        {
            //graph stuff: title, yaxisMin, yaxisMax
            double yAccelExtMin = 0, yAccelExtMax;
            double yGyroMin = 0, yGyroMax;
            double yMagMin = 0, yMagMax;
            double yTempMin = 0, yTempMax;


            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }
            // factory4 either uses counts or Volts
            setF4GraphTitles(useUnitsInVolts);

            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_EXT_COUNTS, _productFields, out yAccelExtMin, out yAccelExtMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_MAG_COUNTS, _productFields, out yGyroMin, out yGyroMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_EXT_TEMP_COUNTS, _productFields, out yTempMin, out yTempMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_MAG_TEMP_COUNTS, _productFields, out yMagMin, out yMagMax);

            garvezaGraphCtls[0].remapHistory(yAccelExtMin, yAccelExtMax);
            garvezaGraphCtls[1].remapHistory(yGyroMin, yGyroMax);
            garvezaGraphCtls[2].remapHistory(yTempMin, yTempMax);
            garvezaGraphCtls[3].remapHistory(yMagMin, yMagMax);

        } //updateFactory4AxisAndHistory()

        public void updateFactory4Graph(Queue queue, double packetRatePeriodInSeconds)
        {
            //note: protocol not like others, it has: ext accel, mag, ext accel temp, mag temp
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_EXT_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_EXT_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_EXT_COUNTS             };            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG_COUNTS, dataFieldEnum.GARVEZA_Y_MAG_COUNTS, dataFieldEnum.GARVEZA_Z_MAG_COUNTS             };            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_EXT_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_EXT_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_EXT_TEMP_COUNTS, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS              };            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_MAG_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_MAG_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_MAG_TEMP_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactory4

        // ------------------- Factory5 --------------
        //@include adcPressure, adcPressureTemp
        public void updateFactory5AxisAndHistory()
        {
            //graph stuff: title, yaxisMin, yaxisMax
            double yAccelMin = 0, yAccelMax;
            double yGyroMin = 0, yGyroMax;
            double yAdcPresMin = 0, yAdcPresMax;
            double yMagMin = 0, yMagMax;
            double yTempMin = 0, yTempMax;

            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }

            // factory5 either uses counts or Volts
            setF5GraphTitles(useUnitsInVolts);

            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, _productFields, out yAccelMin, out yAccelMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, _productFields, out yGyroMin, out yGyroMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS, _productFields, out yAdcPresMin, out yAdcPresMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, _productFields, out yTempMin, out yTempMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, _productFields, out yMagMin, out yMagMax);

            garvezaGraphCtls[0].remapHistory(yAccelMin, yAccelMax);
            garvezaGraphCtls[1].remapHistory(yGyroMin, yGyroMax);
            garvezaGraphCtls[2].remapHistory(yAdcPresMin, yAdcPresMax);
            garvezaGraphCtls[3].remapHistory(yTempMin, yTempMax);
            garvezaGraphCtls[4].remapHistory(yMagMin, yMagMax);

        } //updateFactory5AxisAndHistory()

        public void updateFactory5Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS             };            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS             };            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS,dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS              };            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS,dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS             };            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);

        } //updatefactory5


        // ------------------- Factory6 --------------
        public void updateFactory6AxisAndHistory()
        {
            //graph stuff: title, yaxisMin, yaxisMax
            double yBusVdupCountsMin = 0, yBusVdupCountsMax;
            double yBusVioupCountsMin = 0, yBusVioupCountsMax;
            double yMagMin = 0, yMagMax;
            double yTempMin = 0, yTempMax;
            double yAdcPresMin = 0, yAdcPresMax;

            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }

            // factory6 either uses counts or Volts
            setF6GraphTitles(useUnitsInVolts);

            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_TWO_VOLT_IOUP_COUNTS, _productFields, out yBusVdupCountsMin, out yBusVdupCountsMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_THREE_VOLT_DIGITAL_COUNTS, _productFields, out yBusVioupCountsMin, out yBusVioupCountsMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS, _productFields, out yTempMin, out yTempMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS, _productFields, out yMagMin, out yMagMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS, _productFields, out yAdcPresMin, out yAdcPresMax);

            garvezaGraphCtls[0].remapHistory(yBusVdupCountsMin, yBusVdupCountsMax);
            garvezaGraphCtls[1].remapHistory(yBusVioupCountsMin, yBusVioupCountsMax);
            garvezaGraphCtls[2].remapHistory(yTempMin, yTempMax);
            garvezaGraphCtls[3].remapHistory(yMagMin, yMagMax);
            garvezaGraphCtls[4].remapHistory(yAdcPresMin, yAdcPresMax);

        } //updateFactory6AxisAndHistory()

        public void updateFactory6Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_TWO_VOLT_IOUP_COUNTS, dataFieldEnum.GARVEZA_TWO_VOLT_DUP_COUNTS, dataFieldEnum.GARVEZA_TWOFIVE_REF_COUNTS,dataFieldEnum.GARVEZA_THREE_VOLT_ANALOG_COUNTS              };            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_THREE_VOLT_DIGITAL_COUNTS, dataFieldEnum.GARVEZA_FOUR_VOLT_BUS_COUNTS,dataFieldEnum.GARVEZA_FIVE_VOLT_BUS_COUNTS, dataFieldEnum.GARVEZA_SIX_VOLT_BUS_COUNTS              };            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_CURRENT_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_CURRENT_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_CURRENT_COUNTS             };            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_CURRENT_COUNTS, dataFieldEnum.GARVEZA_Y_RATE_CURRENT_COUNTS,dataFieldEnum.GARVEZA_Z_RATE_CURRENT_COUNTS             };            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_STATIC_PRESSURE_CURRENT_COUNTS, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_CURRENT_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactory6

        // ------------------- Factory7 --------------
        public void updateFactory7AxisAndHistory()
        {
            updateFactory5AxisAndHistory();
        }
        public void updateFactory7Graph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS             };            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS             };            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_STATIC_PRESSURE_COUNTS, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_COUNTS,dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS, dataFieldEnum.GARVEZA_DYNAMIC_PRESSURE_TEMP_COUNTS              };            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_ACCEL_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_ACCEL_TEMP_COUNTS,dataFieldEnum.GARVEZA_STATIC_PRESSURE_TEMP_COUNTS             };            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_RATE_TEMP_COUNTS, dataFieldEnum.GARVEZA_Y_RATE_TEMP_COUNTS,dataFieldEnum.GARVEZA_Z_RATE_TEMP_COUNTS             };            
            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactory7

        // ------------------- FactoryM --------------
        public void updateFactoryMAxisAndHistory()
        {
            //graph stuff: title, yaxisMin, yaxisMax
            double yAccelMin = 0, yAccelMax;
            double yGyroMin = 0, yGyroMax;
            double yTempMin = 0, yTempMax;

            if ((false == _unitsHaveChanged) && false == _prodFieldsHaveChanged)
            {
                return;
            }
            else if (_unitsHaveChanged)
            {
                _unitsHaveChanged = false;
            }
            if (_prodFieldsHaveChanged)
            {
                _prodFieldsHaveChanged = false;
            }

            setFMGraphTitles(useUnitsInVolts);

            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ACCEL_COUNTS1, _productFields, out yAccelMin, out yAccelMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS1, _productFields, out yGyroMin, out yGyroMax);
            fieldFunctions.yLimits_dataField(useUnitsInVolts, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS1, _productFields, out yTempMin, out yTempMax);


            for (int i = 0; i < garvezaGraphCtls.Length / 2; i++)
            {
                garvezaGraphCtls[2 * i].remapHistory(yAccelMin, yAccelMax);
                garvezaGraphCtls[2 * i + 1].remapHistory(yGyroMin, yGyroMax);
            }
            garvezaGraphCtls[garvezaGraphCtls.Length - 1].remapHistory(yTempMin, yTempMax);

        } //updateFactoryMAxisAndHistory()

        public void updateFactoryMGraph(Queue queue, double packetRatePeriodInSeconds)
        {
             dataFieldEnum[] graph0fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS1, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS1, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS1             };            
             dataFieldEnum[] graph1fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS1, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS1, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS1             };            
             dataFieldEnum[] graph2fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS2, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS2, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS2             };            
             dataFieldEnum[] graph3fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS2, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS2, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS2             };            
             dataFieldEnum[] graph4fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS3, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS3, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS3             };            
             dataFieldEnum[] graph5fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS3, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS3, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS3             };            
             dataFieldEnum[] graph6fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ACCEL_COUNTS4, dataFieldEnum.GARVEZA_Y_ACCEL_COUNTS4, dataFieldEnum.GARVEZA_Z_ACCEL_COUNTS4             };            
             dataFieldEnum[] graph7fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_X_ANG_RATE_COUNTS4, dataFieldEnum.GARVEZA_Y_ANG_RATE_COUNTS4, dataFieldEnum.GARVEZA_Z_ANG_RATE_COUNTS4             };            
             dataFieldEnum[] graph8fields = new dataFieldEnum[] {dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS1, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS2, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS3, dataFieldEnum.GARVEZA_BOARD_TEMP_COUNTS4             };            

            graphCtlUpdateGraph(queue, garvezaGraphCtls[0], graph0fields.Length, graph0fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[1], graph1fields.Length, graph1fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[2], graph2fields.Length, graph2fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[3], graph3fields.Length, graph3fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[4], graph4fields.Length, graph4fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[5], graph5fields.Length, graph5fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[6], graph6fields.Length, graph6fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[7], graph7fields.Length, graph7fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
            graphCtlUpdateGraph(queue, garvezaGraphCtls[8], graph8fields.Length, graph8fields, _productFields, packetRatePeriodInSeconds, useUnitsInVolts);
        } //updatefactoryM

        // ------------------- KernelCpu --------------
        public void updateKernelCpuGraph(Queue queue, double packetRatePeriodInSeconds)
        {
            int i = 0;
            garvezaPacket_kernelCpu packetCast;
            double[] cpuData = new double[queue.Count];


            foreach (packet packet in queue)
            {
                packetCast = (garvezaPacket_kernelCpu)packet;
                cpuData[i] = packetCast.cpuPercent;
                i++;
            }

            garvezaGraphCtls[0].graphPointsAdd(packetRatePeriodInSeconds, cpuData);
            if (i > 0)
            {
                int data_index = i - 1;
                garvezaGraphCtls[0].textPointAdd(cpuData[data_index]);
            }

        }//updateKernelCpu


        #endregion //processPackets

        #region ;Graph Initialization functions
        // ------------- graph information for initial displaying range setting
        #region setGraphInfoAngle
        //setting graph titles

        private void SetGraphCtrlRange(NavGUI.garvezaGraphCtl graphCtrl, int index, productConfigFields productCfg = null)
        {
            float range = 0.0f;

            if (index == 0) // acceleration
            {
                if (productCfg != null)
                {
                    range = fieldFunctions.sensorRange_accels(productCfg, m_dmuModel);
                    if (float.IsNaN(range))
                    {
                        range = m_iAccelYRange;
                    }
                    else
                    {
                        // add 20%
                        range *= 1.2f;
                    }
                }
                else
                {
                    range = m_iAccelYRange;
                }
            }
            else if (index == 1) // ang rate
            {
                if (productCfg != null)
                {
                    range = fieldFunctions.sensorRange_rates(productCfg, m_dmuModel);
                    if (float.IsNaN(range))
                    {
                        range = m_iAngRateYRange;
                    }
                    else
                    {
                        // add 20%
                        range *= 1.2f;
                    }
                }
                else
                {
                    range = m_iAngRateYRange;
                }
            }
            else if (index == 2) // magnetometers
            {
                if (productCfg != null)
                {
                    range = fieldFunctions.sensorRange_mags(productCfg, m_dmuModel);
                    if (float.IsNaN(range))
                    {
                        range = 1.2f;
                    }
                    else
                    {
                        // add 20%
                        range *= 1.2f;
                    }
                }
                else
                {
                    range = 1.2f;
                }
            }
            graphCtrl.setYAxisDefaultRange(-range, range);
        }

        public void setAngle0GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Mags", "Temp");
            deselectGraph(4);
            deselectGraph(5);
            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch", "Yaw (mag)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang rate(deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel (corr)", "Y Accel (corr)", "Z Accel (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Mags (Gauss)", "", "X Mags", "Y Mags", "Z Mags");
            SetGraphCtrlRange(garvezaGraphCtls[3], 2, productCfg);

            garvezaGraphCtls[4].setNumPlots(1);
            garvezaGraphCtls[4].setCaptions("", "Temp (degC)", "", "X Rate Temp");
            garvezaGraphCtls[4].setYAxisDefaultRange(-80, 120);

        }

        public void setAngle1GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Mags", "Temp");
            deselectGraph(4);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch", "Yaw (mag)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Mags (Gauss)", "", "X Mag", "Y Mag", "Z Mag");
            SetGraphCtrlRange(garvezaGraphCtls[3], 2, productCfg);

            garvezaGraphCtls[4].setNumPlots(1);
            garvezaGraphCtls[4].setCaptions("", "Temp (degC)", "", "X Rate Temp");
            garvezaGraphCtls[4].setYAxisDefaultRange(-80, 120);

        }


        public void setAngle2GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Temp");
            deselectGraph(4);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch", "Yaw (true)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Temp (degC)", "", "X Rate Temp", "Y Rate Temp", "Z Rate Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(-80, 120);

        }

        public void setAngle3GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Airspeed/AltRate", "Altitude");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch", "Yaw (true)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(4);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)", "Down Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);


            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Airspeed and Altitude Rate(m/s)", "", "True Airspeed", "Calibrated Airspeed", "Altitude Rate");
            garvezaGraphCtls[3].setYAxisDefaultRange(-600, 600);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "Altitude(m)", "", "Baro-corr Altitude", "Pressure Altitude", "Density Altitude");
            garvezaGraphCtls[4].setYAxisDefaultRange(-1000, 50000);

        }

        public void setAngle4GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Mags", "Temp");
            deselectGraph(4);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch", "Yaw (true)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Mags (Gauss)", "", "X Mag", "Y Mag", "Z Mag");
            SetGraphCtrlRange(garvezaGraphCtls[3], 2, productCfg);

            garvezaGraphCtls[4].setNumPlots(4);
            garvezaGraphCtls[4].setCaptions("", "Temp (degC)", "", "X Rate Temp", "Y Rate Temp", "Z Rate Temp", "mag Temp");
            garvezaGraphCtls[4].setYAxisDefaultRange(-80, 120);

        }

        public void setAngle5GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Pressures", "Mags");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch", "Yaw (Mag)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate", "Y Rate", "Z Rate");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

            garvezaGraphCtls[3].setNumPlots(2);
            garvezaGraphCtls[3].setCaptions("", "Pressure(kPa)", "", "Static Pres", "Dynamic Pressure");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, 150);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "Mags (Gauss)", "", "X Mag", "Y Mag", "Z Mag");
            SetGraphCtrlRange(garvezaGraphCtls[4], 2, productCfg);

        }

        public void setAngle6GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles");

            garvezaGraphCtls[0].setNumPlots(2);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

        }

        public void setAngle7GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Accel");

            garvezaGraphCtls[0].setNumPlots(2);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[1], 0, productCfg);

        }


        public void setAngleUGraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Tan Ang Rate", "Tan Accel");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles (deg)", "", "Roll", "Pitch", "Yaw (true)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate", "Y Rate", "Z Rate");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Tan Ang Rate (deg/s)", "", "Roll Att Rate", "Pitch Att Rate", "Turn Rate");
            SetGraphCtrlRange(garvezaGraphCtls[3], 1, productCfg);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "Tan Accel (G)", "", "Along Heading Accel", "Cross Heading Accel", "Vertical Accel");
            SetGraphCtrlRange(garvezaGraphCtls[4], 0, productCfg);

        }

        #region Real Time Update Graphics
        public void setNav0GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Velocity", "GPS POS");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles(deg)", "", "Roll", "Pitch", "Yaw (true)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Velocity (m/s)", "", "Vel North", "Vel East", "Vel Down");
            garvezaGraphCtls[2].setYAxisDefaultRange(-300, 300);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "GPS POS (m,deg)", "", "Latitude(deg)", "Longitude(deg)", "Altitude(m)");
            garvezaGraphCtls[3].textSetVisble(2, true);
            garvezaGraphCtls[3].textSetVisble(3, true);
            garvezaGraphCtls[3].setYAxisDefaultRange(-200, 16500);
        }
        
        public void setNav1GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel", "Velocity", "GPS POS");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles(deg)", "", "Roll", "Pitch", "Yaw (true)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel (corr)", "Y Accel (corr)", "Z Accel (corr)");

            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Velocity (m/s)", "", "Vel North", "Vel East", "Vel Down");
            garvezaGraphCtls[3].setYAxisDefaultRange(-300, 300);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "GPS POS (m,deg)", "", "Latitude(deg)", "Longitude(deg)", "Altitude(m)");
            garvezaGraphCtls[4].setYAxisDefaultRange(-200, 16500);
        }

        #endregion //GraphInfo with built in refreshes
        #region debugMode


        public void setSs0GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Accel", "Ang Rate", "Mags", "Temp");
            deselectGraph(4);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel (G)", "", "X Accel (corr)", "Y Accel (corr)", "Z Accel (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[0], 0, productCfg);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Mags (Gauss)", "", "X Mag", "Y Mag", "Z Mag");
            SetGraphCtrlRange(garvezaGraphCtls[2], 2, productCfg);

            garvezaGraphCtls[3].setNumPlots(4);
            garvezaGraphCtls[3].setCaptions("", "Temp (degC)", "", "X Temp", "Y Temp", "Z Temp", "Board Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(-80, 120);

        }
        ///------------------- SS1 --------------
        ///

        public void setSs1GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Accel", "Ang Rate", "Temp");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel (G)", "", "X Accel (corr)", "Y Accel (corr)", "Z Accel (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[0], 0, productCfg);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang rate (deg/s)", "", "X Rate (corr)", "Y Rate (corr)", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(4);
            garvezaGraphCtls[2].setCaptions("", "Temp (degC)", "", "X temp", "Y temp", "Z temp", "board temp");
            garvezaGraphCtls[2].setYAxisDefaultRange(-80, 120);
        }

        ///------------------- SS2 --------------

        public void setSs2GraphInfo(productConfigFields productCfg = null, garvezaPacket_scaledSensor2.MultiTypeDef multiTypeIdx = 0)
        {
            if (multiTypeIdx == garvezaPacket_scaledSensor2.MultiTypeDef.High_Resolution)
            {
                setGraphs("Accel", "Ang Rate", "Temp");
                garvezaGraphCtls[0].setNumPlots(3);
                garvezaGraphCtls[0].setCaptions("", "Accel (G)", "", "X Accel", "Y Accel", "Z Accel");
                garvezaGraphCtls[0].setYAxisDefaultRange(-8, 8);

                garvezaGraphCtls[1].setNumPlots(3);
                garvezaGraphCtls[1].setCaptions("", "Ang rate (deg/s)", "", "X Rate", "Y Rate", "Z Rate");
                garvezaGraphCtls[1].setYAxisDefaultRange(-360, 360);

                garvezaGraphCtls[2].setNumPlots(1);
                garvezaGraphCtls[2].setCaptions("", "Temp (degC)", "", "Temp");
                garvezaGraphCtls[2].setYAxisDefaultRange(-80, 120);
            }
            else
            {
                setGraphs("Delta Velocity", "Delta Angles");

                garvezaGraphCtls[0].setNumPlots(3);
                garvezaGraphCtls[0].setCaptions("", "Delta Velocity (m/s)", "", "X Velocity", "Y Velocity", "Z Velocity");
                garvezaGraphCtls[0].setYAxisDefaultRange(-100, 100);

                garvezaGraphCtls[1].setNumPlots(3);
                garvezaGraphCtls[1].setCaptions("", "Delta Angles (rad)", "", "X Angle", "Y Angle", "Z Angle");
                garvezaGraphCtls[1].setYAxisDefaultRange(-12, 12);
            }

            
        }

        ///------------------- SS3 --------------

        public void setSs3GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Accels", "Rates", "Pressures", "Accel Ext", "Mags");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Acceleration (G)", "", "X Accel", "Y Accel", "Z Accel");
            SetGraphCtrlRange(garvezaGraphCtls[0], 0, productCfg);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (rad/s)", "", "X Rate", "Y Rate", "Z Rate");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(4);
            garvezaGraphCtls[2].setCaptions("", "Pressure(kPa, m, m/s)", "", "Static Pr", "Dynamic Pr", "Pr Altitude", "cal airspeed");
            garvezaGraphCtls[2].setYAxisDefaultRange(-550, 550);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Accel (G)", "", "X AccelExt", "Y AccelExt", "Z AccelExt");
            SetGraphCtrlRange(garvezaGraphCtls[3], 0, productCfg);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "Mag (Gauss)", "", "X Mag", "Y Mag", "Z Mag");
            garvezaGraphCtls[4].setYAxisDefaultRange(-2.5, 2.5);

        }
        ///------------------- SSM --------------
        ///
        public void setSsmGraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Accel", "Ang Rate", "Temp");

            for (int k = 0; k < (garvezaGraphCtls.Length) / 2; k++)
            {
                garvezaGraphCtls[2 * k].setNumPlots(3);
                garvezaGraphCtls[2 * k].setCaptions("", "Accel" + (k + 1) + " (G)", "", "X Accel", "Y Accel", "Z Accel");
                SetGraphCtrlRange(garvezaGraphCtls[2 * k], 0, productCfg);

                garvezaGraphCtls[2 * k + 1].setNumPlots(3);
                garvezaGraphCtls[2 * k + 1].setCaptions("", "Ang rate" + (k + 1) + " (deg/s)", "","X Rate", "Y Rate", "Z Rate");
                SetGraphCtrlRange(garvezaGraphCtls[2 * k + 1], 1, productCfg);
            }

            garvezaGraphCtls[garvezaGraphCtls.Length - 1].setNumPlots(4);
            garvezaGraphCtls[garvezaGraphCtls.Length - 1].setCaptions("", "Temp (degC)", "", "temp1", "temp2", "temp3", "temp4");
            garvezaGraphCtls[garvezaGraphCtls.Length - 1].setYAxisDefaultRange(-80, 120);
        }

        ///------------------- B1 --------------
        public void setB1GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Angles(deg)", "", "Roll", "Pitch", "Yaw (true)");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(1);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(2);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel (corr)", "Y Accel (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

        }

        ///------------------- B2 --------------
        public void setB2GraphInfo(productConfigFields productCfg = null)
        {
            setGraphs("Angles", "Ang Rate", "Accel");

            garvezaGraphCtls[0].setNumPlots(2);
            garvezaGraphCtls[0].setCaptions("", "Angles(deg)", "", "Roll", "Pitch");
            garvezaGraphCtls[0].setYAxisDefaultRange(-200, 200);

            garvezaGraphCtls[1].setNumPlots(1);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate (deg/s)", "", "Z Rate (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[1], 1, productCfg);

            garvezaGraphCtls[2].setNumPlots(1);
            garvezaGraphCtls[2].setCaptions("", "Accel (G)", "", "X Accel (corr)");
            SetGraphCtrlRange(garvezaGraphCtls[2], 0, productCfg);

        }
        #endregion //debugModeGraphInfo



        //------------------- Debug gyro snsr data --------------

        public void setGraphTitles(factoryUnitType unitT, String[,] titles)
        { // set the fields graphed for either counts or Volts
            int unitN = (int)unitT;
            try
            {
                switch (titles.GetLength(0))
                {
                    case 1:
                        {
                            setCheckBoxText(titles[0, unitN]);
                            garvezaGraphCtls[0].setCaptions("", titles[0, unitN], "");
                            break;
                        }
                    case 2:
                        {
                            setCheckBoxText(titles[0, unitN], titles[1, unitN]);
                            garvezaGraphCtls[0].setCaptions("", titles[0, unitN], "");
                            garvezaGraphCtls[1].setCaptions("", titles[1, unitN], "");
                            break;
                        }

                    case 3:
                        {
                            setCheckBoxText(titles[0, unitN], titles[1, unitN], titles[2, unitN]);
                            if (garvezaGraphCtls.Length <= 5)
                            {
                                garvezaGraphCtls[0].setCaptions("", titles[0, unitN], "");
                                garvezaGraphCtls[1].setCaptions("", titles[1, unitN], "");
                                garvezaGraphCtls[2].setCaptions("", titles[2, unitN], "");
                            }
                            break;
                        }
                    case 4:
                        {
                            setCheckBoxText(titles[0, unitN], titles[1, unitN], titles[2, unitN], titles[3, unitN]);
                            garvezaGraphCtls[0].setCaptions("", titles[0, unitN], "");
                            garvezaGraphCtls[1].setCaptions("", titles[1, unitN], "");
                            garvezaGraphCtls[2].setCaptions("", titles[2, unitN], "");
                            garvezaGraphCtls[3].setCaptions("", titles[3, unitN], "");
                            break;
                        }
                    case 5:
                        {
                            setCheckBoxText(titles[0, unitN], titles[1, unitN], titles[2, unitN], titles[3, unitN], titles[4, unitN]);
                            garvezaGraphCtls[0].setCaptions("", titles[0, unitN], "");
                            garvezaGraphCtls[1].setCaptions("", titles[1, unitN], "");
                            garvezaGraphCtls[2].setCaptions("", titles[2, unitN], "");
                            garvezaGraphCtls[3].setCaptions("", titles[3, unitN], "");
                            garvezaGraphCtls[4].setCaptions("", titles[4, unitN], "");
                            break;
                        }
                }

            }
            catch { }
        }
        public void setF0GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[4, 2] { {"Accel Counts", "Accel Volts"}, { "Ang Rate Counts", "Ang Rate Volts" }, 
                                            {"Mag Counts",   "Mag Volts" }, { "Temp Counts", "Temp Volts" } };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }
        public void setF0GraphInfo()
        {
            setGraphs("", "", "", "");
            deselectGraph(4);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel Counts", "", "X Accel", "Y Accel", "Z Accel");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate Counts", "", "X Rate", "Y Rate", "Z Rate");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Mag Counts", "", "X Mag", "Y Mag", "Z Mag");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[3].setNumPlots(4);
            garvezaGraphCtls[3].setCaptions("", "Temp Counts", "", "X Temp", "Y Temp", "Z Temp", "Board Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, countMax32);
            setF0GraphTitles(true);
        }

        //------------------- Factory1 --------------
        public void setF1GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[4, 2] { {"Accel Counts", "Accel Volts"}, { "Ang Rate Counts", "Ang Rate Volts" }, 
                                            {"Accel Temp Counts",   "Accel Temp Volts" }, { "Rate Temp Counts", "Rate Temp Volts" } };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }
        public void setF1GraphInfo()
        {
            setGraphs("", "", "", "");
            deselectGraph(3);
            deselectGraph(4);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel Counts", "", "X Accel", "Y Accel", "Z Accel");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate Counts", "", "X Rate", "Y Rate", "Z Rate");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[2].setNumPlots(4);
            garvezaGraphCtls[2].setCaptions("", "Accel Temp Counts", "", "X Accel Temp", "Y Accel Temp", "Z Accel Temp", "Board Temp");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Rate Temp Counts", "", "X Rate Temp", "Y Rate Temp", "Z Rate Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, countMax32);
            setF1GraphTitles(true);

        }
        public void setF2GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[5, 2] { {"Accel Counts", "Accel Volts"}, { "Ang Rate Counts", "Ang Rate Volts" }, 
                                            {"Mag Counts",   "Mag Volts" }, { "Accel Temp Counts", "Accel Temp Volts" }, 
                                       {"Rate Temp Counts", "Rate Temp Volts"} };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }
        public void setF2GraphInfo()
        {
            setGraphs("", "", "", "", "");
            deselectGraph(4);
            deselectGraph(5);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel Counts", "", "X Accel", "Y Accel", "Z Accel");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Ang Rate Counts", "", "X Rate", "Y Rate", "Z Rate");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Mag Counts", "", "X Mag", "Y Mag", "Z Mag");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[3].setNumPlots(4);
            garvezaGraphCtls[3].setCaptions("", "Accel Temp Counts", "", "X Accel Temp", "Y Accel Temp", "Z Accel Temp", "Board Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "Rate Temp Counts", "", "X Rate Temp", "Y Rate Temp", "Z Rate Temp");
            garvezaGraphCtls[4].setYAxisDefaultRange(0, countMax32);
            setF2GraphTitles(true);
        }

        //------------------- Factory3 --------------
        public void setF3GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[3, 2] {    {"General Counts", "General Volts"}, { "Bus Volt Counts", "Bus Volts Volts" }, 
                                            {"Reference Counts",   "Reference Volts" } };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }

        public void setF3GraphInfo()
        { setGraphs("", "", "");

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Counts", "", "Board Temp", "Input Current", "Input Voltage");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax16);

            garvezaGraphCtls[1].setNumPlots(4);
            garvezaGraphCtls[1].setCaptions("", "Bus Volt Counts", "", "5V Bus", "3V Bus", "2V Bus", "6V Bus");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax16);

            garvezaGraphCtls[2].setNumPlots(2);
            garvezaGraphCtls[2].setCaptions("", "Reference Counts", "", "2.5V Ref", "Ground Ref");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax16);

            setF3GraphTitles(true);
        }
        public void setF4GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[4, 2] {    {"Accel Ext Counts", "Accel Ext Volts"}, { "Mag Counts", "Mag Volts" }, 
                                            {"Accel Temp Ext Counts",   "Accel Temp Ext Volts" }, {"Mag Temp Counts", "Mag Temp Volts" }};
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }

        public void setF4GraphInfo()
        {
            setGraphs("", "", "", "", "");
            deselectGraph(4);
            deselectGraph(5);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel Ext Counts", "", "X Accel Ext", "Y Accel Ext", "Z Accel Ext");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Mag Counts", "", "X Mag", "Y Mag", "Z Mag");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[2].setNumPlots(4);
            garvezaGraphCtls[2].setCaptions("", "Accel Temp Ext Counts", "", "X Accel Ext Temp", "Y Accel Ext Temp", "Z Accel Ext Temp", "Board Temp");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Mag Temp Counts", "", "X Mag Temp", "Y Mag Temp", "Z Mag Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, countMax32);
            setF4GraphTitles(true);

        }
        public void setF5GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[5, 2] {    
                {"Accel Counts", "Accel Volts"}, 
                { "Rate Counts", "Rate Volts" }, 
                {"Air Pres Counts", "Air Pres Volts" }, 
                { "Accel Temp Counts", "Accel Temp Volts" }, 
                { "Rate/Pres Temp Cnts", "Rate/Pres Temp Volts" },  
            };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }

        public void setF5GraphInfo()
        {
            setGraphs("", "", "", "", "");
            deselectGraph(4);
            deselectGraph(5);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel Counts", "", "X Accel", "Y Accel", "Z Accel");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Rate Counts", "", "X Rate", "Y Rate", "Z Rate");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[2].setNumPlots(4);
            garvezaGraphCtls[2].setCaptions("", "Pres Cnt/TempCnt", "", "Static Pres", "Dynamic Pres", "St Pres Temp", "Dyn Pres Temp");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax32);
            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Accel Temp Counts", "", "X Accel Temp", "Y Accel Temp", "Z Accel Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "Rate/Pres Temp Cnts", "", "X Rate Temp", "Y Rate Temp", "Z Rate Temp");
            garvezaGraphCtls[4].setYAxisDefaultRange(0, countMax32);

            setF5GraphTitles(true);

        }
        public void setF6GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[5, 2] {    
                {"Bus Volt Counts 1", "Bus Volts V 1"}, 
                { "Bus Volt Counts 2", "Bus Volts V 2" }, 
                {"Accel Cur Counts", "Accel Cur Volts" }, 
                { "Rate Cur Counts", "Rate Cur Volts" }, 
                {"Pressure Cur Counts", "Pressure Cur Volts" },  
            };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }
        public void setF6GraphInfo()
        {
            setGraphs("", "", "", "", "", "");

            garvezaGraphCtls[0].setNumPlots(4);
            garvezaGraphCtls[0].setCaptions("", "Bus Volt Counts1", "", "2V IOUP", "2V DUP", "2.5 V Ref", "3V Analog");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax16);

            garvezaGraphCtls[1].setNumPlots(4);
            garvezaGraphCtls[1].setCaptions("", "Bus Volt Counts2", "", "3V Digital", "4V Power", "5V Analog", "6V Power");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax16);

            garvezaGraphCtls[2].setNumPlots(3);
            garvezaGraphCtls[2].setCaptions("", "Accel Cur Counts", "", "X Accel Current", "Y Accel Current", "Z Accel Current");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax16);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Rate Cur Counts", "", "X Rate Current", "Y Rate Current", "Z Rate Current");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, countMax16);

            garvezaGraphCtls[4].setNumPlots(2);
            garvezaGraphCtls[4].setCaptions("", "Pressure Current", "", "Static Pres Cur", "Dynamic Pres Cur");
            garvezaGraphCtls[4].setYAxisDefaultRange(0, countMax16);
            setF6GraphTitles(true);

        }

        public void setF7GraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[5, 2] {    
                {"Accel Counts", "Accel Volts"}, 
                { "Rate Counts", "Rate Volts" }, 
                {"Air Pres Counts", "Air Pres Volts" }, 
                { "Accel Temp Counts", "Accel Temp Volts" }, 
                { "Rate/Pres Temp Cnts", "Rate/Pres Temp Volts" },  
            };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }

        public void setF7GraphInfo()
        {
            setGraphs("", "", "", "", "");
            deselectGraph(4);
            deselectGraph(5);

            garvezaGraphCtls[0].setNumPlots(3);
            garvezaGraphCtls[0].setCaptions("", "Accel Counts", "", "X Accel", "Y Accel", "Z Accel");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[1].setNumPlots(3);
            garvezaGraphCtls[1].setCaptions("", "Rate Counts", "", "X Rate", "Y Rate", "Z Rate");
            garvezaGraphCtls[1].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[2].setNumPlots(4);
            garvezaGraphCtls[2].setCaptions("", "Pres Cnt/TempCnt", "", "Static Pres", "Dynamic Pres", "St Pres Temp", "Dyn Pres Temp");
            garvezaGraphCtls[2].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[3].setNumPlots(3);
            garvezaGraphCtls[3].setCaptions("", "Accel Temp Counts", "", "X Accel Temp", "Y Accel Temp", "Z Accel Temp");
            garvezaGraphCtls[3].setYAxisDefaultRange(0, countMax32);

            garvezaGraphCtls[4].setNumPlots(3);
            garvezaGraphCtls[4].setCaptions("", "Rate/Pres Temp Cnts", "", "X Rate Temp", "Y Rate Temp", "Z Rate Temp");
            garvezaGraphCtls[4].setYAxisDefaultRange(0, countMax32);

            setF7GraphTitles(true);
        }

        //------------------- FactoryM --------------
        public void setFMGraphTitles(bool useUnitsInVolts)
        { // set the fields graphed for either counts or Volts
            String[,] titles = new String[3, 2] { {"Accel Counts", "Accel Volts"}, { "Ang Rate Counts", "Ang Rate Volts" }, 
                                            {"Temp Counts", "Temp Volts"  } };
            factoryUnitType unitType = factoryUnitType.counts;

            if (useUnitsInVolts)
            {
                unitType = factoryUnitType.volts;
            }
            setGraphTitles(unitType, titles);
        }
        public void setFMGraphInfo()
        {
            setGraphs("", "", "");

            for (int k = 0; k < (garvezaGraphCtls.Length) / 2; k++)
            {
                garvezaGraphCtls[2 * k].setNumPlots(3);
                garvezaGraphCtls[2 * k].setCaptions("", "Accel" + (k + 1) + " Counts", "", "X Accel", "Y Accel", "Z Accel");
                garvezaGraphCtls[2 * k].setYAxisDefaultRange(-4194304D, 4194303D);

                garvezaGraphCtls[2 * k + 1].setNumPlots(3);
                garvezaGraphCtls[2 * k + 1].setCaptions("", "Ang Rate" + (k + 1) + " Counts", "", "X Rate", "Y Rate", "Z Rate");
                garvezaGraphCtls[2 * k + 1].setYAxisDefaultRange(-4194304D, 4194303D);
            }

            garvezaGraphCtls[garvezaGraphCtls.Length - 1].setNumPlots(4);
            garvezaGraphCtls[garvezaGraphCtls.Length - 1].setCaptions("", "Temp Counts", "", "temp1", "temp2", "temp3", "temp4");
            garvezaGraphCtls[garvezaGraphCtls.Length - 1].setYAxisDefaultRange(-(countMax16 / 2), (countMax16 / 2) - 1);

            setFMGraphTitles(true);
        }

        //------------------- KernelCpu --------------
        public void setKCGraphInfo()
        {
            setGraphs("CPU Usage");

            garvezaGraphCtls[0].setNumPlots(1);
            garvezaGraphCtls[0].setCaptions("", "CPU Usage (%)", "", "CPU Usage");
            garvezaGraphCtls[0].setYAxisDefaultRange(0, 100);

        }
        #endregion
        #endregion



    }
}
