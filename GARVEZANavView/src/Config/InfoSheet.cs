/*
 * Lays out and prints a one-page product information sheet for a single unit, using GDI+ drawing
 * in inch coordinates. The constructor turns the raw configuration values into display strings
 * once, marking out-of-range or non-finite values as "Invalid". It wires PrintPageHandler to one
 * shared PrintDocument, so Print and PrintPreview render the same page. The handler sets the page
 * unit to inches and then calls the Draw* helpers in a fixed order, each filling one band between
 * the horizontal rules. The helpers read the constructor's precomputed fields and the layout
 * constants, and share small primitives for tables, table rows and check boxes.
 */
using static GARVEZA.NavView.navViewLib;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using GARVEZA.NavView.factoryCfgUserControls;
using Garveza.packetLib;

namespace GARVEZA.NavView.Config
{
    /// <summary>
    /// Generates info sheet displaying configuration information for an individual IMU.
    /// </summary>
    
    public class InfoSheet
    {   
        /// <summary>
        /// Top-left corner of the outer border. Every coordinate in this class is in inches because
        /// PrintPageHandler sets PageUnit to Inch before any drawing.
        /// </summary>
        private PointF m_pageCorner = new PointF(0.25f, 0.25f);  // In inches, NOT mm.

        /// <summary>
        /// Display strings filled by the constructor so that rendering, which runs again for each
        /// preview or print, only draws. The filter-clock and magnetometer strings stay null when
        /// those features are absent; their tables are drawn only when the matching flag is set.
        /// </summary>
        private String m_packetRate;
        private String m_baudRate;
        private String m_filterClock1;
        private String m_filterClock2;
        private String m_filterClock3;
        private String m_magBias1;
        private String m_magBias2;
        private String m_softIron;
        /// <summary>
        /// Holds three axis strings, drawn as X, Y and Z in DrawDefaultSettings.
        /// </summary>
        private String[] m_orientations;
        /// <summary>
        /// Holds six label/value pairs for the behavior switches; DrawDefaultSettings reads indexes
        /// 0 to 5 from both arrays.
        /// </summary>
        private String[] m_userBehaviorSwitchesEnumString;
        private String[] m_userBehviorSwitchesValueString;
        private Nav42xConfig m_configuration;
        private PrintModeEnum m_printMode;
        private TestStatus m_testStatus;
        /// <summary>
        /// Row labels for the sensor filter table; DrawSensorFilterTable reads indexes 0 to 2, so
        /// this array needs at least three entries.
        /// </summary>
        private String[] filterClockName;

        private PrintDocument m_printDoc;
        private PrintPreviewDialog m_printPreview;
        PrintDialog m_printDialog;
        private Image logo;

        /// <summary>
        /// US Letter page size in inches, used to derive the border size and the right end of the
        /// horizontal rules.
        /// </summary>
        const float pageHeight = 11.0f, pageWidth = 8.5f;
        const float pageMargin = 0.5f;
        const float printOffset = 0.25f;

        RectangleF m_addressBorder;
        
        const float lineSeparatorGap = 0.2f;
        const float imageSeparatorGap = 0.05f;
        /// <summary>
        /// Y positions in inches of the five full-width horizontal rules; each section's text is
        /// placed relative to one of these rules.
        /// </summary>
        const float yline1 = 1.6f;
        const float yline2 = 2.3f;
        const float yline3 = 4.1f;
        const float yline4 = 6.1f;
        const float yline5 = 6.8f;
        /// <summary>
        /// X offsets in inches added to a rule's left end (0.7) to place labels and values, e.g.
        /// 0.7 + tab2 = 3.3 for value columns.
        /// </summary>
        const float tab1 = 1.25f;
        const float tab2 = 2.6f;
        const float tab3 = 4.05f;
        const float tab4 = 5.4f;
        const float tab5 = 3.7f;
        const float tab6 = 4.5f;
        const float tab7 = 6.1f;
        /// <summary>
        /// Calibration table column positions. Each minus tab1 gives a divider offset inside the
        /// table, e.g. 2.5 - 1.25 = 1.25 and 5.25 - 1.25 = 4.0, matching calTableXcolumns in
        /// DrawUnitCalibration.
        /// </summary>
        const float tableTab1 = 1.25f;
        const float tableTab2 = 2.5f;
        const float tableTab3 = 3.6f;
        const float tableTab4 = 5.25f;
        const float tableTab5 = 6.25f;
        /// <summary>
        /// X position of the model heading and switches heading, just right of the vertical rule at
        /// 4.3.
        /// </summary>
        const float xModel = 4.6f;
        const float addrHeight = 0.25f;
        const float chkBoxSize = 0.1f;
        /// <summary>
        /// Inset of table text from a cell's left edge and top edge.
        /// </summary>
        const float m_tableHorizontalOffset = 0.15f;
        const float m_tableVerticalOffset = 0.10f;

        private PointF m_pointA1 = new PointF(0.7f, yline1);
        /// <summary>
        /// Right end of each horizontal rule: 8.5 - 0.5 - 0.2 = 7.8 inches.
        /// </summary>
        private PointF m_pointA2 = new PointF(pageWidth - pageMargin - 0.2f, yline1);

        private PointF m_pointB1 = new PointF(0.7f, yline2);
        private PointF m_pointB2 = new PointF(pageWidth - pageMargin - 0.2f, yline2);

        private PointF m_pointC1 = new PointF(0.7f, yline3);
        private PointF m_pointC2 = new PointF(pageWidth - pageMargin - 0.2f, yline3);

        /// <summary>
        /// Short vertical rule at x 4.3 from y 0.45 to 1.4, separating the logo area from the model
        /// heading and date.
        /// </summary>
        private PointF m_pointD1 = new PointF(4.3f, 0.45f);
        private PointF m_pointD2 = new PointF(4.3f, 1.4f);

        private PointF m_pointE1 = new PointF(0.7f, yline4);
        private PointF m_pointE2 = new PointF(pageWidth - pageMargin - 0.2f, yline4);

        private PointF m_pointF1 = new PointF(0.7f, yline5);
        private PointF m_pointF2 = new PointF(pageWidth - pageMargin-0.2f, yline5);

        /// <summary>
        /// Border is 8.5 - 1.0 = 7.5 wide and 11 - 1.0 = 10 tall; drawn from the 0.25-inch corner
        /// it spans x 0.25 to 7.75 and y 0.25 to 10.25.
        /// </summary>
        private SizeF m_borderSize = new SizeF(pageWidth - (pageMargin * 2), pageHeight -  (pageMargin*2.0f));

        /// <summary>
        /// Font sizes are in points, the Font constructor's default unit, so the inch page unit
        /// does not change them.
        /// </summary>
        private Font largeFont = new Font("Garamond", 20);
        private Font smallFont = new Font("Garamond", 8);
        private Font mediumFont = new Font("Garamond", 10);
        private Font mediumBoldFont = new Font("Garamond", 10, FontStyle.Bold);
        
        /// <summary>
        /// Pen widths are in inches under the inch page unit, e.g. 0.03 inch for the outer border.
        /// </summary>
        const float widePenWidth = 0.03f;
        const float mediumPenWidth = 0.02f;
        const float finePenWidth = 0.01f;
        const float ultraFinePenWidth = 0.005f;

        private Pen m_widePen = new Pen(Color.Black, widePenWidth);
        private Pen m_wideGreyPen = new Pen(Color.LightGray, widePenWidth);
        private Pen m_mediumPen = new Pen(Color.Gray, mediumPenWidth);
        private Pen m_mediumGreyPen = new Pen(Color.LightGray, mediumPenWidth);
        private Pen m_fineGreyPen = new Pen(Color.LightGray, finePenWidth);
        private Pen m_ultraFineGreyPen = new Pen(Color.LightGray, ultraFinePenWidth);
        private Pen m_ultraFineBlackPen = new Pen(Color.Black, ultraFinePenWidth);
        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="configuration">configuration info to display on the config sheet.</param>
        /// <param name="printMode">engineering or production formatting</param>
        /// <param name="testStatus">pass/fail/not-tested status of various IMU tests</param>
        public InfoSheet(Nav42xConfig configuration, PrintModeEnum printMode, TestStatus testStatus)
        {
            // The configuration and test status are kept by reference and read again at draw time
            // for the model, serial number, flags, test results and calibration values.
            m_configuration = configuration;
            m_printMode = printMode;
            m_testStatus = testStatus;

            // Rates that packetRateDividerEnum and baudRateEnum do not define print as "Invalid"
            // instead of being passed to the string converters.
            if (Enum.IsDefined(typeof(packetRateDividerEnum), configuration.PacketRateE))
                m_packetRate = navViewLib.packetRateEnumToString(configuration.PacketRateE);
            else
                m_packetRate = "Invalid";

            // Same pattern as the packet rate: only values defined in baudRateEnum reach the
            // converter.
            if(Enum.IsDefined(typeof(baudRateEnum), configuration.BaudRateE))
                m_baudRate = navViewLib.baudRateEnumToString(configuration.BaudRateE);
            else
                m_baudRate = "Invalid";

            // Filter cutoffs are formatted only when the unit reports adjustable filters;
            // otherwise the three strings stay null and DrawUnitConfiguration skips the table.
            if (m_configuration.FilterClocksPresent)
            {
                // Exact float comparison: only the value 51724 prints as "50.00", with two
                // decimals; other finite values use one decimal, e.g. 25.04 prints "25.0".
                if (configuration.filterClocks.filterClock1 == 51724f)
                {
                    m_filterClock1 = "50.00";
                }
                else if (!Single.IsInfinity(configuration.filterClocks.filterClock1))
                {
                    m_filterClock1 = configuration.filterClocks.filterClock1.ToString("F1");
                }
                else
                {
                    // Positive or negative infinity prints "Invalid".
                    m_filterClock1 = "Invalid";
                }

                if (!Single.IsInfinity(configuration.filterClocks.filterClock2))
                    m_filterClock2 = configuration.filterClocks.filterClock2.ToString("F1");
                else
                    m_filterClock2 = "Invalid";

                if (!Single.IsInfinity(configuration.filterClocks.filterClock3))
                    m_filterClock3 = configuration.filterClocks.filterClock3.ToString("F1");
                else
                    m_filterClock3 = "Invalid";

            }
            // A model string containing "305" gets fixed row labels; any other model takes its
            // labels from the product architecture.
            if (m_configuration.m_model.Contains("305")) // hack to get around missing filter cutoff config vars for 305
            {
                filterClockName = new string[] {"Anti-Aliasing Filter", "Filter Acceleration", "Filter Rate Sensor"};
            }
            else
            {
                filterClockName = fieldFunctions.getFilterClockNameFromArch(configuration.ProductCfgField.architecture);
            }

              // Magnetometer strings are built only when magnetometers are present. Indexes 0 and
              // 1 get four decimals and a gauss suffix, e.g. 0.01234 becomes "0.0123 G"; index 2
              // is unitless. A NaN value prints "Invalid".
              if (m_configuration.MagsPresent)
            {
                if (!Single.IsNaN(configuration.MagBias[0]))
                    m_magBias1 = configuration.MagBias[0].ToString("F4") + " G";
                else
                    m_magBias1 = "Invalid";

                if (!Single.IsNaN(configuration.MagBias[1]))
                    m_magBias2 = configuration.MagBias[1].ToString("F4") + " G";
                else
                    m_magBias2 = "Invalid";

                if (!Single.IsNaN(configuration.MagBias[2]))
                    m_softIron = configuration.MagBias[2].ToString("F4");
                else
                    m_softIron = "Invalid";
            }
            
            // Each axis of the stored orientation is converted by its own helper: forward, right
            // and down.
            m_orientations = new string[3];
            m_orientations[0] = navViewLib.forwardOrientationToString(configuration.Orientation.forwardAxis);
            m_orientations[1] = navViewLib.rightOrientationToString(configuration.Orientation.rightAxis);
            m_orientations[2] = navViewLib.downOrientationToString(configuration.Orientation.downAxis);

            m_userBehaviorSwitchesEnumString = new string[6];
            // Builds labels for switch indexes 0 to 5 with " :" appended, so each label lines up
            // before its value column.
            for (int i = 0; i < 6; i++)
            {
                m_userBehaviorSwitchesEnumString[i] = navViewLib.userBehaviorEnumToString(i) + " :";
            }
            
            // The returned array needs at least six entries, since DrawDefaultSettings indexes it
            // 0 to 5 alongside the labels.
            m_userBehviorSwitchesValueString = navViewLib.userBehaviorBoolToString(configuration.UserBehaviorSwitches);

            // Logo image from the project resources; DrawLogo places it by its top-left corner
            // only, with no target size.
            logo = navView.Properties.Resources.CALRALIX_LOGO;

            // One PrintDocument serves both Print and PrintPreview. The handler is attached once
            // here, so both paths render through PrintPageHandler.
            m_printDoc = new PrintDocument();
            m_printDoc.PrintPage += new PrintPageEventHandler(PrintPageHandler);
            
        }
        #endregion
        #region public methods
        /// <summary>
        /// Print the info sheet without print preview.
        /// </summary>
        public void Print()
        {
            // Assigning Document lets the printer chosen in the dialog apply to m_printDoc. Any
            // result other than Cancel starts printing, which raises PrintPage.
            m_printDialog = new PrintDialog();
            m_printDialog.Document = m_printDoc;
            if (m_printDialog.ShowDialog() != DialogResult.Cancel)
                m_printDoc.Print();
        }
        /// <summary>
        /// Preview printed image prior to printing.
        /// </summary>
        public void PrintPreview()
        {
            // Modal preview at 100 percent zoom in a maximized window; the preview renders the
            // page by raising the same PrintPage handler.
            m_printPreview = new PrintPreviewDialog();
            m_printPreview.Document = m_printDoc;
            m_printPreview.PrintPreviewControl.Zoom = 1.0d;
            m_printPreview.WindowState = FormWindowState.Maximized;
            m_printPreview.ShowDialog();
        }
        #endregion
        #region printing methods

        /// <summary>
        /// Draws the grey outer border, then the five horizontal rules and the short vertical rule
        /// beside the heading.
        /// </summary>
        private void DrawBorders(PrintPageEventArgs e)
        {
            e.Graphics.DrawRectangle(m_wideGreyPen, m_pageCorner.X, m_pageCorner.Y, m_borderSize.Width, m_borderSize.Height);
            e.Graphics.DrawLine(m_mediumGreyPen, m_pointA1, m_pointA2);
            e.Graphics.DrawLine(m_mediumGreyPen, m_pointB1, m_pointB2);
            e.Graphics.DrawLine(m_mediumGreyPen, m_pointC1, m_pointC2);
            e.Graphics.DrawLine(m_mediumGreyPen, m_pointD1, m_pointD2);
            e.Graphics.DrawLine(m_mediumGreyPen, m_pointE1, m_pointE2);
            e.Graphics.DrawLine(m_mediumGreyPen, m_pointF1, m_pointF2);
        }

        private void DrawLogo(PrintPageEventArgs e)
        {
            // Places the logo's top-left corner at (0.6, 0.35), 0.1 inch left of and above the
            // start of the first rule and the top of the vertical rule.
            PointF newpoint = new PointF(m_pointA1.X - chkBoxSize, m_pointD1.Y - chkBoxSize);
            e.Graphics.DrawImage(logo, newpoint);
        }

        private void DrawAddress(PrintPageEventArgs e)
        {
            // Builds a 0.25-inch band along the inside bottom of the border: y = 0.25 + 10 - 0.25
            // = 10.0, full border width. The rectangle is rebuilt on every page render.
            m_addressBorder = new RectangleF(m_pageCorner.X, (m_pageCorner.Y + m_borderSize.Height - addrHeight), m_borderSize.Width, addrHeight);
            e.Graphics.FillRectangle(Brushes.Gainsboro, m_addressBorder);
            // Contact line drawn in the band at x 0.7, 0.06 inch below the band's top.
            e.Graphics.DrawString("Example Company, Inc.    www.company.example    email: info@company.example    tel: 555-010-0100    fax: 555-010-0101", 
                mediumFont, Brushes.Black, 0.7f, m_addressBorder.Y + 0.06f);
        }

        private void DrawModelDetails(PrintPageEventArgs e)
        {
            // Model string at (4.6, 0.45), with the "Product Information" heading 0.3 inch lower,
            // both right of the vertical rule.
            e.Graphics.DrawString(m_configuration.ModelVersion, largeFont, Brushes.Black, xModel, m_pointD1.Y);
            e.Graphics.DrawString("Product Information", largeFont, Brushes.Black, xModel, m_pointD1.Y + 0.3f);
        }

        private void DrawDate(PrintPageEventArgs e)
        {
            // The date is read each time the page renders, so a preview and a later print can show
            // different dates. It uses the current culture's short date pattern.
            DateTime date = DateTime.Now;
            string dateStr = date.ToShortDateString();
            // Drawn at y 1.4 - 0.2 = 1.2, just above the bottom of the vertical rule.
            e.Graphics.DrawString(dateStr, mediumFont, Brushes.Black, 4.63f, m_pointD2.Y - lineSeparatorGap);
        }

        private void DrawUnitDetails(PrintPageEventArgs e)
        {
            // Pads the serial number to a fixed width. A numeric value below 100000000 pads to 8
            // digits, e.g. "12345" becomes "00012345". A value at or above that pads to 10, e.g.
            // "123456789" becomes "0123456789".
            string sn = m_configuration.SerialNumber;
            int numSn = 0;
            try
            {
                numSn = Convert.ToInt32(sn);
            }
            catch (Exception)
            {
                // A serial that is not a number, or is too large for Int32, takes the 10-character
                // path, e.g. "ABC" becomes "0000000ABC".
                numSn = 100000000;
            }
            
            if (numSn >= 100000000)
            {
                sn = sn.PadLeft(10, '0');
            }
            else
            {
                sn = sn.PadLeft(8, '0');
            }
                
                
            // Unit section rows sit 0.2 and 0.4 inch below the first rule (y 1.8 and 2.0). Labels
            // are at x 1.95 and values at x 3.3.
            e.Graphics.DrawString("Unit", mediumBoldFont, Brushes.Black, m_pointA1.X, m_pointA1.Y + lineSeparatorGap);
            e.Graphics.DrawString("Serial Number :", mediumFont, Brushes.Black, m_pointA1.X + tab1, m_pointA1.Y + lineSeparatorGap);
            e.Graphics.DrawString(sn, mediumFont, Brushes.Black, m_pointA1.X + tab2, m_pointA1.Y + lineSeparatorGap);

            e.Graphics.DrawString("Firmware Version :", mediumFont, Brushes.Black, m_pointA1.X + tab1, m_pointA1.Y + 0.4f);
            // The model and firmware version are joined with a single space character.
            e.Graphics.DrawString(m_configuration.ModelVersion + ' ' + m_configuration.FirmwareVersion, mediumFont, Brushes.Black, m_pointA1.X + tab2, m_pointA1.Y + 0.4f);
        }

        private void DrawDefaultSettings(PrintPageEventArgs e)
        {
            // Power-up rows sit at 0.2, 0.4 and 0.6 inch below the second rule (y 2.5, 2.7, 2.9).
            // The orientation block starts 1.0 inch below it.
            e.Graphics.DrawString("Power-up Settings", mediumBoldFont, Brushes.Black, m_pointB1.X, m_pointB1.Y + lineSeparatorGap);

            e.Graphics.DrawString("Packet Type :", mediumFont, Brushes.Black, m_pointB1.X + tab1, m_pointB1.Y + lineSeparatorGap);
            // The packet type goes straight to its converter at draw time, while packet rate and
            // baud rate were range-checked in the constructor.
            e.Graphics.DrawString(navViewLib.packetTypeEnumToString(m_configuration.PacketTypeE), mediumFont, Brushes.Black, m_pointB1.X + tab2, m_pointB1.Y + lineSeparatorGap);

            e.Graphics.DrawString("Packet Rate :", mediumFont, Brushes.Black, m_pointB1.X + tab1, m_pointB1.Y + 0.4f);
            e.Graphics.DrawString(m_packetRate, mediumFont, Brushes.Black, m_pointB1.X + tab2, m_pointB1.Y + 0.4f);

            e.Graphics.DrawString("Baud Rate :", mediumFont, Brushes.Black, m_pointB1.X + tab1, m_pointB1.Y + 0.6f);
            e.Graphics.DrawString(m_baudRate, mediumFont, Brushes.Black, m_pointB1.X + tab2, m_pointB1.Y + 0.6f);

            e.Graphics.DrawString("Orientations", mediumBoldFont, Brushes.Black, m_pointB1.X, m_pointB1.Y + 1.0f);
            e.Graphics.DrawString("X = " + m_orientations[0], mediumFont, Brushes.Black, m_pointB1.X + tab1, m_pointB1.Y + 1.0f);
            e.Graphics.DrawString("Y = " + m_orientations[1], mediumFont, Brushes.Black, m_pointB1.X + tab1, m_pointB1.Y + 1.2f);
            e.Graphics.DrawString("Z = " + m_orientations[2], mediumFont, Brushes.Black, m_pointB1.X + tab1, m_pointB1.Y + 1.4f);

            // The switches heading shares the Packet Type row at x 4.6. The six entries follow at
            // y 2.7 + 0.2 * i, so i = 5 lands at 3.7. Labels are at x 5.2 and values at x 6.8.
            e.Graphics.DrawString("User Behavior Switches", mediumBoldFont, Brushes.Black, xModel, m_pointB1.Y + lineSeparatorGap);
            for (int i = 0; i < 6; i++)
            {
                e.Graphics.DrawString(m_userBehaviorSwitchesEnumString[i], mediumFont, Brushes.Black, m_pointB1.X + tab6, m_pointB1.Y + 0.4f + (lineSeparatorGap * i));
                e.Graphics.DrawString(m_userBehviorSwitchesValueString[i], mediumFont, Brushes.Black, m_pointB1.X + tab7, m_pointB1.Y + 0.4f + (lineSeparatorGap * i));
            }
        }
        
        private void DrawUnitConfiguration(PrintPageEventArgs e)
        {
            // Configuration rows sit below the third rule (y 4.1): GPS at 4.3, the next row at
            // 4.5, the filter and magnetometer flags at 4.7, and their tables start at 4.9.
            e.Graphics.DrawString("Configuration", mediumBoldFont, Brushes.Black, m_pointC1.X, m_pointC1.Y + lineSeparatorGap);
            DrawCheckBoxAndText(e, m_pointC1.X + tab1, m_pointC1.Y + lineSeparatorGap, "GPS", m_configuration.ProductCfgField.hasGps);
            DrawCheckBoxAndText(e, m_pointC1.X + tab1, m_pointC1.Y + 0.4f, "Algorithm Enabled", m_configuration.ProductCfgField.algorithm);
            DrawCheckBoxAndText(e, m_pointC1.X + tab3, m_pointC1.Y + 0.4f, "External Aiding", m_configuration.ProductCfgField.extAiding);

            DrawCheckBoxAndText(e, m_pointC1.X + tab1, m_pointC1.Y + 0.6f, "Adjustable Sensor Filters", m_configuration.FilterClocksPresent);
            // The filter table is drawn only with the flag, matching the constructor, which fills
            // the cutoff strings only in that case.
            if (m_configuration.FilterClocksPresent)
            {
                DrawSensorFilterTable(e, m_pointC1.X + tab1, m_pointC1.Y + 0.8f);
            }

            DrawCheckBoxAndText(e, m_pointC1.X + tab3, m_pointC1.Y + 0.6f, "Magnetometers", m_configuration.MagsPresent);
            // The magnetometer check box appears in every mode, but its offset table is drawn only
            // in engineering mode.
            if (m_configuration.MagsPresent && m_printMode == PrintModeEnum.engineering)
            {
                DrawMagTable(e, m_pointC1.X + tab3, m_pointC1.Y + 0.8f);
            }
        }

        private void DrawSensorFilterTable(PrintPageEventArgs e, float xOrigin, float yOrigin)
        {
            // One column divider 1.2 inches from the table's left edge. xPos gives the left edge
            // of each of the two columns for DrawTableRow.
            float[] yCol = { 1.2f };
            float[] xPos = { xOrigin, xOrigin + yCol[0] };

            // Table is 2.3 wide (the yline2 value) and 1.0 tall with a 0.3-inch header. Started at
            // x 1.95 and y 4.9, it ends at 4.25 across and 5.9 down, above the fourth rule.
            DrawTable(e, xOrigin, yOrigin, yline2, 1.0f, 0.3f, yCol);
            string[] strings = { "Sensor", "LP Cutoff (Hz)" };
            DrawTableRow(e, xPos, yOrigin, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
            // The two-element array is reused for each data row. Rows sit 0.3, 0.5 and 0.7 inch
            // below the table top, so the first one clears the 0.3-inch header.
            strings[0] = filterClockName[0];
            strings[1] = m_filterClock1;
            DrawTableRow(e, xPos, yOrigin + 0.3f, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
            strings[0] = filterClockName[1];
            strings[1] = m_filterClock2;
            DrawTableRow(e, xPos, yOrigin + 0.5f, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
            strings[0] = filterClockName[2];
            strings[1] = m_filterClock3;
            DrawTableRow(e, xPos, yOrigin + 0.7f, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
        }

        private void DrawMagTable(PrintPageEventArgs e, float xOrigin, float yOrigin)
        {
            float[] yCol = { 1.3f };
            float[] xPos = { xOrigin, xOrigin + yCol[0] };

            // Same layout as the filter table but 2.2 wide with the divider at 1.3. Started at x
            // 4.75, it ends at 6.95.
            DrawTable(e, xOrigin, yOrigin, yline2 - 0.1f, 1.0f, 0.3f, yCol);
            string[] strings = { "Parameter", "Value" };
            DrawTableRow(e, xPos, yOrigin, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
            strings[0] = "X hard iron offset";
            strings[1] = m_magBias1;
            DrawTableRow(e, xPos, yOrigin + 0.3f, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
            strings[0] = "Y hard iron offset";
            strings[1] = m_magBias2;
            DrawTableRow(e, xPos, yOrigin + 0.5f, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
            strings[0] = "Soft iron ratio";
            strings[1] = m_softIron;
            DrawTableRow(e, xPos, yOrigin + 0.7f, m_tableHorizontalOffset, m_tableVerticalOffset, strings);
        }

        private void DrawTableRow(PrintPageEventArgs e, float[] xPosition, float yPosition, float horizontalOffset, float verticalOffset, string[] text)
        {
            // Draws one string per column position, so text needs at least as many entries as
            // xPosition. Each string is inset by the given offsets from its column's left edge.
            for (int i = 0; i < xPosition.Length; i++)
            {
                e.Graphics.DrawString(text[i], mediumFont, Brushes.Black, xPosition[i] + horizontalOffset, yPosition + verticalOffset);
            }
        }

        private void DrawUnitStatus(PrintPageEventArgs e)
        {
            // Test flags are drawn below the fourth rule (y 6.1) in two rows at 6.3 and 6.5. The
            // three columns are at x 1.95, 3.6 and 5.25, and a crossed box means the flag is true.
            e.Graphics.DrawString("Tests Completed", mediumBoldFont, Brushes.Black, m_pointE1.X, m_pointE1.Y + lineSeparatorGap);

            DrawCheckBoxAndText(e, m_pointE1.X + tab1, m_pointE1.Y + lineSeparatorGap, "Thermal Calibration", m_testStatus.TempCalPass);
            DrawCheckBoxAndText(e, m_pointE1.X + tab2 + 0.3f, m_pointE1.Y + lineSeparatorGap, "Inertial Calibration", m_testStatus.InertialCalPass);
            DrawCheckBoxAndText(e, m_pointE1.X + tab3 + 0.5f, m_pointE1.Y + lineSeparatorGap, "Magnetometer Calibration", m_testStatus.MagCalPass);

            DrawCheckBoxAndText(e, m_pointE1.X + tab1, m_pointE1.Y + 0.4f, "Thermal Verification", m_testStatus.TempVerifyPass);
            DrawCheckBoxAndText(e, m_pointE1.X + tab2 + 0.3f, m_pointE1.Y + 0.4f, "Inertial Verification", m_testStatus.InertialVerifyPass);
            DrawCheckBoxAndText(e, m_pointE1.X + tab3 + 0.5f, m_pointE1.Y + 0.4f, "Magnetometer Verification", m_testStatus.MagVerifyPass);
        }
        
        private void DrawUnitCalibration(PrintPageEventArgs e)
        {
            // Lays out up to three stacked tables below the fifth rule, with tableOffset holding
            // each table's top relative to that rule. For example, the tops sit 0.15, 1.18 and
            // 2.21 inch below it, each step adding 0.9 of height and a 0.13 gap.
            float tableOffset= m_tableHorizontalOffset;
            float tableSpacing = 0.13f;  //Spacing between the three tables
            float tableHeight = 0.9f;
            float headerHeight = 0.23f;
            float rowSpacing = lineSeparatorGap;

            // Divider offsets relative to the table's left edge at x 1.95; they land at x 3.2, 4.3
            // and 5.95. The header and cell text in tableTab2 to tableTab4 then start 0.15 inch
            // right of each divider.
            float[] calTableXcolumns = { tab1, tableTab2-0.15f, 4.0f };  

            e.Graphics.DrawString("Calibration Data", mediumBoldFont, Brushes.Black, m_pointF1.X, m_pointF1.Y + lineSeparatorGap);
            // Width works out to tableTab5 - tab1 = 5.0 inches, so each table spans x 1.95 to
            // 6.95.
            DrawTable(e, m_pointF1.X + tab1, m_pointF1.Y + tableOffset, m_pointF1.X + tableTab5 - (m_pointF1.X + tab1), tableHeight, headerHeight, calTableXcolumns);
            DrawCalTableHeaders(e, "Accelerometer", m_tableHorizontalOffset, tableOffset + imageSeparatorGap, " (g)", " (V/g)");
            // Data rows start below the header plus a 0.05 gap, with 0.2 inch between rows. For
            // the first table that gives y 7.23, 7.43 and 7.63 on the page. Range uses no decimals
            // and bias uses three.
            DrawCalTableRow(e, "X", m_configuration.X_Accel.Range.ToString("F0"), m_configuration.X_Accel.ScaleFactor, m_configuration.X_Accel.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap);
            DrawCalTableRow(e, "Y", m_configuration.Y_Accel.Range.ToString("F0"), m_configuration.Y_Accel.ScaleFactor, m_configuration.Y_Accel.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap + rowSpacing);
            DrawCalTableRow(e, "Z", m_configuration.Z_Accel.Range.ToString("F0"), m_configuration.Z_Accel.ScaleFactor, m_configuration.Z_Accel.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap + (rowSpacing * 2));

            tableOffset = tableOffset + tableHeight + tableSpacing;
            DrawTable(e, m_pointF1.X + tab1, m_pointF1.Y + tableOffset, m_pointF1.X + tableTab5 - (m_pointF1.X + tab1), tableHeight, headerHeight, calTableXcolumns);
            DrawCalTableHeaders(e, "Rate Sensor", m_tableHorizontalOffset, tableOffset + imageSeparatorGap, " (deg/s)", " (V/deg/s)");
            DrawCalTableRow(e, "X", m_configuration.X_RateSensor.Range.ToString("F0"), m_configuration.X_RateSensor.ScaleFactor, m_configuration.X_RateSensor.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap);
            DrawCalTableRow(e, "Y", m_configuration.Y_RateSensor.Range.ToString("F0"), m_configuration.Y_RateSensor.ScaleFactor, m_configuration.Y_RateSensor.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap + rowSpacing);
            DrawCalTableRow(e, "Z", m_configuration.Z_RateSensor.Range.ToString("F0"), m_configuration.Z_RateSensor.ScaleFactor, m_configuration.Z_RateSensor.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap + (rowSpacing * 2));

            if (m_configuration.MagsPresent)
            {
                // The magnetometer table is added only when magnetometers are present. Its top is
                // at 6.8 + 2.21 = 9.01 and its bottom at 9.91, above the address band at 10.0. Its
                // range uses one decimal.
                tableOffset = tableOffset + tableHeight + tableSpacing;
                DrawTable(e, m_pointF1.X + tab1, m_pointF1.Y + tableOffset, m_pointF1.X + tableTab5 - (m_pointF1.X + tab1), tableHeight, headerHeight, calTableXcolumns);
                DrawCalTableHeaders(e, "Magnetometer", m_tableHorizontalOffset, tableOffset + imageSeparatorGap, " (G)", " (V/G)");
                DrawCalTableRow(e, "X", m_configuration.X_Mag.Range.ToString("F1"), m_configuration.X_Mag.ScaleFactor, m_configuration.X_Mag.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap);
                DrawCalTableRow(e, "Y", m_configuration.Y_Mag.Range.ToString("F1"), m_configuration.Y_Mag.ScaleFactor, m_configuration.Y_Mag.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap + rowSpacing);
                DrawCalTableRow(e, "Z", m_configuration.Z_Mag.Range.ToString("F1"), m_configuration.Z_Mag.ScaleFactor, m_configuration.Z_Mag.Bias.ToString("F3"), m_tableHorizontalOffset, tableOffset + headerHeight + imageSeparatorGap + (rowSpacing * 2));
            }
        }

        private void DrawCalTableHeaders(PrintPageEventArgs e, string sensor, float horizontalOffset, float verticalOffset, string rangeUnits, string scaleFactorUnits)
        {
            // Header text uses the same column x positions as DrawCalTableRow, each offset from
            // the fifth rule's left end, and the caller's vertical offset measured from that rule.
            e.Graphics.DrawString(sensor, mediumFont, Brushes.Black, m_pointF1.X + tab1 + horizontalOffset, m_pointF1.Y + verticalOffset);
            e.Graphics.DrawString("Range" + rangeUnits, mediumFont, Brushes.Black, m_pointF1.X + tableTab2 + horizontalOffset, m_pointF1.Y + verticalOffset);
            e.Graphics.DrawString("Scale Factor" + scaleFactorUnits, mediumFont, Brushes.Black, m_pointF1.X + tableTab3 + horizontalOffset, m_pointF1.Y + verticalOffset);
            e.Graphics.DrawString("Bias (V)", mediumFont, Brushes.Black, m_pointF1.X + tableTab4 + horizontalOffset, m_pointF1.Y + verticalOffset);
        }

        /// <summary>
        /// Positions are relative to the fifth rule, so the caller's verticalOffset selects the
        /// row. Range and bias arrive formatted, and only the scale factor is formatted here.
        /// </summary>
        private void DrawCalTableRow(PrintPageEventArgs e, string axis, string range, float scaleFactor, string bias, float horizontalOffset, float verticalOffset)
        {
            // axis row
            e.Graphics.DrawString(axis, mediumFont, Brushes.Black, m_pointF1.X + tab1 + horizontalOffset, m_pointF1.Y + verticalOffset);

            // range row
            e.Graphics.DrawString(range, mediumFont, Brushes.Black, m_pointF1.X + tableTab2 + horizontalOffset, m_pointF1.Y + verticalOffset);

            // scaleFactor 
            if (m_printMode == PrintModeEnum.customer)
                scaleFactor = Math.Abs(scaleFactor);
            // In customer mode the sign is dropped before formatting, e.g. -0.01234 prints
            // "0.012"; other modes keep the sign.
            e.Graphics.DrawString(scaleFactor.ToString("F3"), mediumFont, Brushes.Black, m_pointF1.X + tableTab3 + horizontalOffset, m_pointF1.Y + verticalOffset);

            // bias row
            e.Graphics.DrawString(bias, mediumFont, Brushes.Black, m_pointF1.X + tableTab4 + horizontalOffset, m_pointF1.Y + verticalOffset);
        }

        /// <summary>
        /// Draws the header band, then full-height column dividers at xOrigin plus each yColumns
        /// offset, then the outer rectangle last. The header height sets only the band; rows are
        /// placed by the callers.
        /// </summary>
        private void DrawTable(PrintPageEventArgs e, float xOrigin, float yOrigin, float width, float height, float headerHeight, float[] yColumns)
        {
            PointF p0 = new PointF(xOrigin, yOrigin + headerHeight);
            PointF p1 = new PointF(xOrigin + width, yOrigin + headerHeight);
            RectangleF headerRectangle = new RectangleF(xOrigin, yOrigin, width, headerHeight);
            e.Graphics.DrawRectangle(m_ultraFineGreyPen, headerRectangle.X, headerRectangle.Y, headerRectangle.Width, headerRectangle.Height);
            e.Graphics.FillRectangle(Brushes.Azure, headerRectangle);
            // draw the columns dividers
            foreach (float col in yColumns)
            {
                PointF p0col = new PointF(xOrigin + col, yOrigin);
                PointF p1col = new PointF(xOrigin + col, yOrigin + height);
                e.Graphics.DrawLine(m_ultraFineGreyPen, p0col, p1col);
            }
            // draw the table
            e.Graphics.DrawRectangle(m_fineGreyPen, xOrigin, yOrigin, width, height);
        }

        private void DrawCheckBoxAndText(PrintPageEventArgs e, float xOrigin, float yOrigin, string text, bool showCheck)
        {
            DrawCheckBox(e, xOrigin, yOrigin, showCheck);
            // Text starts 0.15 inch right of the box and is raised by 0.15 / 9, about 0.017 inch,
            // to line up with the box.
            e.Graphics.DrawString(text, mediumFont, Brushes.Black, xOrigin + m_tableHorizontalOffset, yOrigin - m_tableHorizontalOffset/9.0f);
        }

        private void DrawCheckBox(PrintPageEventArgs e, float xOrigin, float yOrigin, bool showCheck)
        {
            // The box is always drawn as a 0.1-inch square; a true flag adds two diagonals forming
            // an X.
            e.Graphics.DrawRectangle(m_ultraFineBlackPen, xOrigin, yOrigin, chkBoxSize, chkBoxSize);
            if (showCheck)
            {
                e.Graphics.DrawLine(m_ultraFineBlackPen, xOrigin, yOrigin, xOrigin + chkBoxSize, yOrigin + chkBoxSize);
                e.Graphics.DrawLine(m_ultraFineBlackPen, xOrigin, yOrigin + chkBoxSize, xOrigin + chkBoxSize, yOrigin);
            }
        }
        #endregion
        #region PrintPageHandler
        private void PrintPageHandler(object sender, PrintPageEventArgs e)
        {
            // The inch unit must be set before any drawing, because every position, size and pen
            // width in the helpers is given in inches.
            e.Graphics.PageUnit = GraphicsUnit.Inch;
            // Draw order matters where shapes overlap: the borders and rules are drawn first, and
            // each table is drawn before its text so the filled header band does not cover the
            // labels.
            DrawBorders(e);
            DrawLogo(e);
            DrawAddress(e);
            DrawModelDetails(e);
            DrawDate(e);
            DrawUnitDetails(e);
            DrawDefaultSettings(e);
            DrawUnitConfiguration(e);
            DrawUnitStatus(e);
            DrawUnitCalibration(e);
            // The sheet is always a single page.
            e.HasMorePages = false;
        }
        #endregion
    }
}
