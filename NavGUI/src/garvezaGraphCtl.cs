/*
 * A Windows Forms control that wraps a National Instruments waveform graph holding up to four
 * strip-chart plots, all sharing one time X axis and one Y axis, with a text box per plot showing
 * its latest value. Callers push sample arrays through graphPointsAdd and display values through
 * textPointAdd, and every such call is ignored while paused is true. setNumPlots decides which
 * plots, legend items and text boxes show, and how many of them remapHistory rescales. The stored
 * default Y range (yRangeDefaultMin/Max) is what setYAxisToDefaultRange restores and what
 * remapHistory maps existing data from when a new range is set. A left mouse drag on the graph
 * zooms Y between the press and release values; a right click or the undo button rolls that zoom
 * back while keeping the X range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using NationalInstruments.UI;
using System.Windows.Forms;

namespace NavGUI
{
    public class garvezaGraphCtl : UserControl
    {
        /// <summary>
        /// Y value in axis units, not pixels, set on left press by graph_MouseDown and ordered
        /// against zoomYStop on release.
        /// </summary>
        private double zoomYStart;              // Start of a yAxis zoom opperation.
        private TextBox textBox_value3;
        private TextBox textBox_value2;
        private TextBox textBox_value1;
        private YAxis yAxis_all;
        private double zoomYStop;               // End of a yAxis zoom operation.
        private LegendItem legendItem1;
        public WaveformPlot plot1;
        private XAxis xAxis_time;
        private LegendItem legendItem2;
        private WaveformPlot plot2;
        private LegendItem legendItem3;
        private WaveformPlot plot3;
        /// <summary>
        /// The stored default starts at 0..100 while InitializeComponent gives the axis -100..100,
        /// so calling setYAxisToDefaultRange before any setter snaps the axis to 0..100.
        /// </summary>
        private double yRangeDefaultMax = 100;  // Default Y axis max value in for the graph.
        private double yRangeDefaultMin;        // Default Y axis min value in for the graph.
        /// <summary>
        /// Starts at construction time; restart measures elapsed seconds from it to place new data
        /// on the X axis, and setUnitStartTimePlot replaces it.
        /// </summary>
        private DateTime unitStartTimePlot = DateTime.Now;       // When did this unit(?) start.
        /// <summary>
        /// Checked by every graphPointsAdd and textPointAdd overload; restart sets it back to
        /// false.
        /// </summary>
        private bool paused;                    // Is the graph plotting going to be paused.
        private DateTime pauseDate;             // The time the graph was paused.
        /// <summary>
        /// Both cursors are tied to plot1 and hidden until a left drag; the start cursor's
        /// visibility is the flag graph_MouseMove uses to know a drag is in progress.
        /// </summary>
        private XYCursor xyCursor_start;
        private XYCursor xyCursor_stop;
        private NationalInstruments.UI.WindowsForms.Legend legend;
        private NationalInstruments.UI.WindowsForms.WaveformGraph graph;
        private Button button_undoYzoom;
        private Button button_defaultYrange;
        private WaveformPlot plot4;
        private TextBox textBox_value4;
        private LegendItem legendItem4;
        private double pauseTime;               // Time of the point of pause on the graph.
        private System.ComponentModel.IContainer components;    
        public ToolTip toolTip_graphCtl;        // On the graph tooltips
        /// <summary>
        /// Set only by setNumPlots and 0 until then; remapHistory rescales that many plots, taken
        /// from graph.Plots in order plot1..plot4.
        /// </summary>
        private int numPlots;

        public garvezaGraphCtl()
        {
            // Every child control and plot field is created here, so no other member can be used
            // before it has run.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so it is disposed only on an explicit dispose, not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Zoom in the Y axis to a range specified by minY maxY
        /// </summary>
        /// <param name="minY"></param>
        /// <param name="maxY"></param>
        public void graphZoomY(double minY, double maxY)
        {
            // Keeps the current X span and replaces only Y; plot1.XAxis is xAxis_time, so both
            // terms refer to the same axis. Example: minY=-20, maxY=50 gives y0=-20, dy=70.
            double x0 = xAxis_time.Range.Minimum;
            double dx = xAxis_time.Range.Maximum - plot1.XAxis.Range.Minimum;
            double y0 = minY;
            double dy = maxY - minY;

            // All plots share the two axes, so zooming through plot1 changes the view for every
            // plot; undoYZoom relies on UndoZoomPan to step back from this.
            graph.ZoomXY(plot1, x0, y0, dx, dy);
        }


        /// <summary>
        /// Sets that text box only plotted if plot is vividible
        /// </summary>
        /// <param name="textBoxIdx"></param>
        /// <param name="setToVisible"></param>
        public void textSetVisble(int textBoxIdx, bool setToVisible)
        {
            // Only ever shows a box: passing false does nothing, and an index outside 1..4 is
            // ignored. Hiding is done by setNumPlots.
            if (setToVisible)
            {
                switch (textBoxIdx)
                {
                    case 1: textBox_value1.Visible = setToVisible;
                        break;
                    case 2: textBox_value2.Visible = setToVisible;
                        break;
                    case 3: textBox_value3.Visible = setToVisible;
                        break;
                    case 4: textBox_value4.Visible = setToVisible;
                        break;
                    default: return;
                }
            }
        }

        /////// Graph Point Add ///////

        /// <summary>
        /// Add additional points to the graph and update text boxes.
        /// </summary>
        /// <param name="xInc"></param>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v3"></param>
        /// <param name="v4"></param>
        public void graphPointsAdd(double xInc, double[] v1, double[] v2, double[] v3, double[] v4)
        {
            // Each array is appended to its plot with xInc as the X spacing between its samples;
            // BeginUpdate/EndUpdate make the graph redraw once for all four plots rather than once
            // per plot.
            if (paused != true)
            {
                graph.BeginUpdate();
                plot1.PlotYAppend(v1, xInc);
                plot2.PlotYAppend(v2, xInc);
                plot3.PlotYAppend(v3, xInc);
                plot4.PlotYAppend(v4, xInc);
                graph.EndUpdate();
            }
        }
        public void textPointAdd(double v1, double v2, double v3, double v4)
        {
            if (paused != true)
            {
                graph.BeginUpdate();
                textBox_value1.Text = v1.ToString("f3");
                textBox_value2.Text = v2.ToString("f3");
                textBox_value3.Text = v3.ToString("f3");
                textBox_value4.Text = v4.ToString("f3");
                graph.EndUpdate();
            }
        }
        /// <summary>
        /// The numPlots parameter hides the field of the same name. v needs at least numPlots
        /// entries; boxes past numPlots keep their previous text, e.g. numPlots=2 writes boxes 1
        /// and 2 and leaves 3 and 4 untouched.
        /// </summary>
        public void textPointAdd(int numPlots, double[] v)
        {
            if (paused != true)
            {
                graph.BeginUpdate();

                if (numPlots >= 1)
                { textBox_value1.Text = v[0].ToString("f3"); }
                if (numPlots >= 2)
                { textBox_value2.Text = v[1].ToString("f3"); }
                if (numPlots >= 3)
                { textBox_value3.Text = v[2].ToString("f3"); }
                if (numPlots >= 4)
                { textBox_value4.Text = v[3].ToString("f3"); }

                graph.EndUpdate();
            }
        }
        /// <summary>
        /// Strings are shown as given, so text that is not a number makes remapHistory's parse
        /// throw, which its catch absorbs.
        /// </summary>
        public void textPointAdd(int numPlots, string[] v)
        {
            if (paused != true)
            {
                graph.BeginUpdate();

                if (numPlots >= 1)
                { textBox_value1.Text = v[0]; }
                if (numPlots >= 2)
                { textBox_value2.Text = v[1]; }
                if (numPlots >= 3)
                { textBox_value3.Text = v[2]; }
                if (numPlots >= 4)
                { textBox_value4.Text = v[3]; }

                graph.EndUpdate();
            }
        }

        /// <summary>
        /// Three-plot variant: plot4 receives no data and keeps whatever history it already has.
        /// </summary>
        public void graphPointsAdd(double xInc, double[] v1, double[] v2, double[] v3)
        {
            if (paused != true)
            {
                graph.BeginUpdate();
                plot1.PlotYAppend(v1, xInc);
                plot2.PlotYAppend(v2, xInc);
                plot3.PlotYAppend(v3, xInc);
                graph.EndUpdate();
            }
        }
        public void textPointAdd(double v1, double v2, double v3)
        {
            if (paused != true)
            {
                graph.BeginUpdate();
                textBox_value1.Text = v1.ToString("f3");
                textBox_value2.Text = v2.ToString("f3");
                textBox_value3.Text = v3.ToString("f3");
                graph.EndUpdate();
            }
        }

        /// <summary>
        /// Single-plot variant, without BeginUpdate/EndUpdate since only one plot changes.
        /// </summary>
        public void graphPointsAdd(double xInc, double[] v1)
        {
            if (paused != true)
            {
                plot1.PlotYAppend(v1, xInc);
            }
        }
        public void textPointAdd(double v1)
        {
            if (paused != true)
            {
                textBox_value1.Text = v1.ToString("f3");
            }
        }


        /// <summary>
        /// Two-plot variant: plots 3 and 4 are left unchanged.
        /// </summary>
        public void graphPointsAdd(double xInc, double[] v1, double[] v2)
        {
            if (paused != true)
            {
                graph.BeginUpdate();
                plot1.PlotYAppend(v1, xInc);
                plot2.PlotYAppend(v2, xInc);
                graph.EndUpdate();
            }
        }
        public void textPointAdd(double v1, double v2)
        {
            if (paused != true)
            {
                graph.BeginUpdate();
                textBox_value1.Text = v1.ToString("f3");
                textBox_value2.Text = v2.ToString("f3");
                graph.EndUpdate();
            }
        }

        /// <summary>
        /// Clear all data plotted on graph
        /// </summary>
        private void resetGraph()
        {
            // Clears plotted history and value texts only; axis ranges, zoom and DefaultStart are
            // left as they are.
            graph.BeginUpdate();
            plot1.ClearData();
            plot2.ClearData();
            plot3.ClearData();
            plot4.ClearData();
            textBox_value1.Clear();
            textBox_value2.Clear();
            textBox_value3.Clear();
            textBox_value4.Clear();
            graph.EndUpdate();
        }

        public void remapHistory(double newMinY, double newMaxY)
        {
            int i;

            // The live axis range is captured before setYAxisDefaultRange overwrites it, so the
            // zoom can be detected and carried over afterwards.
            double oldMinY = yAxis_all.Range.Minimum;
            double oldMaxY = yAxis_all.Range.Maximum;
            double oldMinDef = yRangeDefaultMin;
            double oldMaxDef = yRangeDefaultMax;
            // Linear map that takes the old default range onto the new one. Example: old 0..100,
            // new 0..200 gives mult=2, offset=0, so 30 becomes 60; old -100..100, new 0..10 gives
            // mult=0.05, offset=5, so 0 becomes 5.
            double mult = (newMaxY - newMinY) / (oldMaxDef - oldMinDef);
            double offset = newMinY - oldMinDef * mult;


            // A text that fails to parse (empty or non-numeric) ends this block silently, and the
            // plot rescale below still runs because it has its own try.
            try
            {
                double v1 = 0;
                double v2 = 0;
                double v3 = 0;
                double v4 = 0;
                if (numPlots > 0) { v1 = Convert.ToDouble(textBox_value1.Text) * mult + offset; }
                if (numPlots > 1) { v2 = Convert.ToDouble(textBox_value2.Text) * mult + offset; }
                if (numPlots > 2) { v3 = Convert.ToDouble(textBox_value3.Text) * mult + offset; }
                if (numPlots > 3) { v4 = Convert.ToDouble(textBox_value4.Text) * mult + offset; }
                // Written through the four-value overload, so it is skipped while paused, and
                // boxes past numPlots are overwritten with "0.000".
                textPointAdd(v1, v2, v3, v4);
            }
            catch
            { }


            try
            {
                for (int iPlot = 0; iPlot < numPlots; iPlot++)
                {
                    WaveformPlot loopPlot = graph.Plots[iPlot];
                    // Hidden plots are skipped, so they keep their data in the old scale.
                    if (loopPlot.Visible)
                    {
                        // Number of stored points, capped by the HistoryCapacity of 5000 set in
                        // InitializeComponent.
                        int len = loopPlot.HistoryCount; 
                        double[] xArray = loopPlot.GetXData();
                        double[] yArray = loopPlot.GetYData();
                        double[] xArrayNew = new double[len];
                        double[] yArrayNew = new double[len];
                        for (i = 0; i < len; i++)
                        {
                            xArrayNew[i] = xArray[i];
                            yArrayNew[i] = yArray[i] * mult + offset;
                        }

                        // After the loop i equals len, so this skips plots with no history.
                        if (i > 0) 
                        {
                            // Rebuilds uniform spacing from the first and last X. Example: X
                            // values 10, 10.5 … 12 with len=5 give dx=(12-10)/4=0.5; a single
                            // point gives dx=0.
                            double dx = (len > 1) ? (xArray[i-1]-xArray[0])/(len-1) : 0;
                            // PlotY replaces the plot's data with the rescaled values, starting at
                            // the original first X, so time positions stay the same.
                            loopPlot.PlotY(yArrayNew, xArray[0], dx); }
                    }
                }

                // Stores the new default and resets the axis to it, which discards any zoom; the
                // block below puts a zoom back.
                setYAxisDefaultRange(newMinY, newMaxY);


                // Exact comparison: any difference from the old default counts as zoomed. The zoom
                // is kept as fractions of the default span, e.g. old default 0..100 zoomed to
                // 25..50 gives 0.25 and 0.5, which on a new default of 0..200 becomes 50..100.
                if (oldMinY != oldMinDef || oldMaxY != oldMaxDef)
                {
                    double oldMinZoom = (oldMinY - oldMinDef) / (oldMaxDef - oldMinDef);
                    double oldmaxZoom = (oldMaxY - oldMinDef) / (oldMaxDef - oldMinDef);
                    double newMinZoom = newMinY + oldMinZoom * (newMaxY - newMinY);
                    double newMaxZoom = newMinY + oldmaxZoom * (newMaxY - newMinY);
                    graphZoomY(newMinZoom, newMaxZoom);

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Set the Y axis range with out updating the graph (if another update is about to occur).
        /// </summary>
        /// <param name="yMin"></param>
        /// <param name="yMax"></param>
        public void storeYAxisDefaultRange(double yMin, double yMax)
        {
            // The axis is not touched; the stored values take effect at the next
            // setYAxisToDefaultRange (such as the reset button), and remapHistory maps from them
            // as the old range.
            yRangeDefaultMin = yMin;
            yRangeDefaultMax = yMax;
        }

        /// <summary>
        /// Set the Y axis range and update graph
        /// </summary>
        /// <param name="yMin"></param>
        /// <param name="yMax"></param>
        public void setYAxisDefaultRange(double yMin, double yMax)
        {
            // Same as storeYAxisDefaultRange, followed by applying the range to the axis at once.
            yRangeDefaultMin = yMin;
            yRangeDefaultMax = yMax;

            setYAxisToDefaultRange();
        }

        /// <summary>
        /// Returns the Y axis max/min
        /// </summary>
        /// <param name="yMin"></param>
        /// <param name="yMax"></param>
        public void getYAxisDefaultRange(out double yMin, out double yMax)
        {
            yMin = yRangeDefaultMin;
            yMax = yRangeDefaultMax;
        }

        /// <summary>
        /// set the Y axis to the minZoom and maxZoom settings.
        /// </summary>
        public void setYAxisToDefaultRange()
        {
            // Sets the range directly rather than through ZoomXY, clearing any Y zoom on screen.
            yAxis_all.Range = new NationalInstruments.UI.Range(yRangeDefaultMin, yRangeDefaultMax);
        }

        public void setAxisXRange(double xmin, double xmax)
        {
            // undoYZoom calls this pair around UndoZoomPan to keep the X axis where it was.
            xAxis_time.Range = new NationalInstruments.UI.Range(xmin, xmax);
        }
        public void getAxisXRange(out double xmin, out double xmax)
        {
            xmin = xAxis_time.Range.Minimum;
            xmax = xAxis_time.Range.Maximum;
        }

        /// <summary>
        /// Restart the graph retting the units start time.
        /// </summary>
        public void restart()
        {
            // Elapsed seconds since the unit start become each plot's DefaultStart before the data
            // is cleared, so X values continue from the present time instead of restarting at 0,
            // e.g. a restart 90 s after the unit start places new data from X=90.
            TimeSpan timeSinceUnitStart = DateTime.Now - unitStartTimePlot;
            resetDefaultStartTime(timeSinceUnitStart);
            resetGraph();

            // A restart also resumes plotting if it was paused.
            if (paused == true) { paused = false; }
        }

        /// <summary>
        /// Sets the captions for the graph and the legend. By default this is set with 4 plots
        /// </summary>
        /// <param name="title"></param>
        /// <param name="yAxisLabel"></param>
        /// <param name="xAxisLabel"></param>
        /// <param name="plot1Label"></param>
        /// <param name="plot2Label"></param>
        /// <param name="plot3Label"></param>
        /// <param name="plot4Label"></param>
        public void setCaptions(string title, string yAxisLabel, string xAxisLabel, string plot1Label, string plot2Label, string plot3Label, string plot4Label)
        {
            // InitializeComponent adds four legend items, so indices 0..3 exist; the catch would
            // still end the remaining labels early if an index did not.
            graph.Caption = title;
            yAxis_all.Caption = yAxisLabel;
            xAxis_time.Caption = xAxisLabel;
            try
            {
                legend.Items[0].Text = plot1Label;
                legend.Items[1].Text = plot2Label;
                legend.Items[2].Text = plot3Label;
                legend.Items[3].Text = plot4Label;
            }
            catch
            { }
           

        }
        /// <summary>
        /// Sets the captions for the graph and the legend for 3 plots
        /// </summary>
        /// <param name="title"></param>
        /// <param name="yAxisLabel"></param>
        /// <param name="xAxisLabel"></param>
        /// <param name="plot1Label"></param>
        /// <param name="plot2Label"></param>
        /// <param name="plot3Label"></param>
        public void setCaptions(string title, string yAxisLabel, string xAxisLabel, string plot1Label, string plot2Label, string plot3Label)
        {
            // Only the first three legend labels change; item 3 keeps its previous text.
            graph.Caption = title;
            yAxis_all.Caption = yAxisLabel;
            xAxis_time.Caption = xAxisLabel;

            try
            {
                legend.Items[0].Text = plot1Label;
                legend.Items[1].Text = plot2Label;
                legend.Items[2].Text = plot3Label;
            }
            catch
            { }
        }

        /// <summary>
        /// Sets the captions for the graph and the legend for 2 plots
        /// </summary>
        /// <param name="title"></param>
        /// <param name="yAxisLabel"></param>
        /// <param name="xAxisLabel"></param>
        /// <param name="plot1Label"></param>
        /// <param name="plot2Label"></param>
        public void setCaptions(string title, string yAxisLabel, string xAxisLabel, string plot1Label, string plot2Label)
        {
            // Only the first two legend labels change; items 2 and 3 keep their text.
            graph.Caption = title;
            yAxis_all.Caption = yAxisLabel;
            xAxis_time.Caption = xAxisLabel;
            try
            {
                legend.Items[0].Text = plot1Label;
                legend.Items[1].Text = plot2Label;
            }
            catch
            { }
        }

        /// <summary>
        /// Sets the captions for the graph and the legend for 1 plot
        /// </summary>
        /// <param name="title"></param>
        /// <param name="yAxisLabel"></param>
        /// <param name="xAxisLabel"></param>
        /// <param name="plot1Label"></param>
        public void setCaptions(string title, string yAxisLabel, string xAxisLabel, string plot1Label)
        {
            // Only legend item 0 changes.
            graph.Caption = title;
            yAxis_all.Caption = yAxisLabel;
            xAxis_time.Caption = xAxisLabel;
            try
            {
                legend.Items[0].Text = plot1Label;
            }
            catch
            { }
        }

        /// <summary>
        /// Sets the captions for the graph and the legend
        /// </summary>
        /// <param name="title"></param>
        /// <param name="yAxisLabel"></param>
        /// <param name="xAxisLabel"></param>
        public void setCaptions(string title, string yAxisLabel, string xAxisLabel)
        {
            // Legend labels are left unchanged.
            graph.Caption = title;
            yAxis_all.Caption = yAxisLabel;
            xAxis_time.Caption = xAxisLabel;
        }

        /// <summary>
        /// Sets when the unit start for resolving times plotted.
        /// </summary>
        /// <param name="startTime"></param>
        public void setUnitStartTimePlot(DateTime startTime)
        {
            // The new start time is only stored here; restart uses it later. DefaultStart 0 and
            // the clear make the next data start at X=0 relative to this time.
            unitStartTimePlot = startTime;

            plot1.DefaultStart = 0;
            plot2.DefaultStart = 0;
            plot3.DefaultStart = 0;
            plot4.DefaultStart = 0;
            resetGraph();
        }

        /// <summary>
        /// set the start time plot to restart graph capture
        /// </summary>
        /// <param name="timeSinceUnitStart"></param>
        private void resetDefaultStartTime(TimeSpan timeSinceUnitStart)
        {
            // TotalSeconds keeps the fractional part, so DefaultStart is not rounded to whole
            // seconds.
            double defaultStart = timeSinceUnitStart.TotalSeconds;
            plot1.DefaultStart = defaultStart;
            plot2.DefaultStart = defaultStart;
            plot3.DefaultStart = defaultStart;
            plot4.DefaultStart = defaultStart;
        }

        public void setNumPlots(int num)
        {
            // The count is stored even when it is outside 1..4, in which case no branch below runs
            // and visibility stays as it was.
            numPlots = num;

            // Each branch shows the first num plots together with their legend items and text
            // boxes, and hides the rest, so the three stay matched.
            if (num == 4)
            { 
                plot1.Visible = true;
                plot2.Visible = true;
                plot3.Visible = true;
                plot4.Visible = true;
                legend.Items[0].Visible = true;
                legend.Items[1].Visible = true;
                legend.Items[2].Visible = true;
                legend.Items[3].Visible = true;
                textBox_value1.Visible = true;
                textBox_value2.Visible = true;
                textBox_value3.Visible = true;
                textBox_value4.Visible = true;
                return;
            }
            if (num == 3)
            {
                plot1.Visible = true;
                plot2.Visible = true;
                plot3.Visible = true;
                plot4.Visible = false;
                legend.Items[0].Visible = true;
                legend.Items[1].Visible = true;
                legend.Items[2].Visible = true;
                legend.Items[3].Visible = false;
                textBox_value1.Visible = true;
                textBox_value2.Visible = true;
                textBox_value3.Visible = true;
                textBox_value4.Visible = false;
                return;
            }
            if (num == 2)
            {
                plot1.Visible = true;
                plot2.Visible = true;
                plot3.Visible = false;
                plot4.Visible = false;
                legend.Items[0].Visible = true;
                legend.Items[1].Visible = true;
                legend.Items[2].Visible = false;
                legend.Items[3].Visible = false;
                textBox_value1.Visible = true;
                textBox_value2.Visible = true;
                textBox_value3.Visible = false;
                textBox_value4.Visible = false;
                return;
            }
            if (num == 1)
            {
                plot1.Visible = true;
                plot2.Visible = false;
                plot3.Visible = false;
                plot4.Visible = false;
                legend.Items[0].Visible = true;
                legend.Items[1].Visible = false;
                legend.Items[2].Visible = false;
                legend.Items[3].Visible = false;
                textBox_value1.Visible = true;
                textBox_value2.Visible = false;
                textBox_value3.Visible = false;
                textBox_value4.Visible = false;
                return;
            }

        }

        /// <summary>
        /// Initialize graph components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(garvezaGraphCtl));
            this.xAxis_time = new NationalInstruments.UI.XAxis();
            this.textBox_value3 = new System.Windows.Forms.TextBox();
            this.textBox_value2 = new System.Windows.Forms.TextBox();
            this.textBox_value1 = new System.Windows.Forms.TextBox();
            this.legend = new NationalInstruments.UI.WindowsForms.Legend();
            this.legendItem1 = new NationalInstruments.UI.LegendItem();
            this.plot1 = new NationalInstruments.UI.WaveformPlot();
            this.yAxis_all = new NationalInstruments.UI.YAxis();
            this.legendItem2 = new NationalInstruments.UI.LegendItem();
            this.plot2 = new NationalInstruments.UI.WaveformPlot();
            this.legendItem3 = new NationalInstruments.UI.LegendItem();
            this.plot3 = new NationalInstruments.UI.WaveformPlot();
            this.legendItem4 = new NationalInstruments.UI.LegendItem();
            this.plot4 = new NationalInstruments.UI.WaveformPlot();
            this.graph = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.xyCursor_start = new NationalInstruments.UI.XYCursor();
            this.xyCursor_stop = new NationalInstruments.UI.XYCursor();
            this.textBox_value4 = new System.Windows.Forms.TextBox();
            this.button_defaultYrange = new System.Windows.Forms.Button();
            this.button_undoYzoom = new System.Windows.Forms.Button();
            this.toolTip_graphCtl = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.legend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor_stop)).BeginInit();
            this.SuspendLayout();
            // 
            // xAxis_time
            // 
            this.xAxis_time.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.xAxis_time.MajorDivisions.GridVisible = true;
            this.xAxis_time.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "m:ss");
            this.xAxis_time.Mode = NationalInstruments.UI.AxisMode.StripChart;
            // 
            // textBox_value3
            // 
            this.textBox_value3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_value3.Location = new System.Drawing.Point(574, 61);
            this.textBox_value3.Name = "textBox_value3";
            this.textBox_value3.Size = new System.Drawing.Size(114, 20);
            this.textBox_value3.TabIndex = 11;
            this.textBox_value3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_value2
            // 
            this.textBox_value2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_value2.Location = new System.Drawing.Point(574, 37);
            this.textBox_value2.Name = "textBox_value2";
            this.textBox_value2.Size = new System.Drawing.Size(114, 20);
            this.textBox_value2.TabIndex = 10;
            this.textBox_value2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_value1
            // 
            this.textBox_value1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_value1.Location = new System.Drawing.Point(574, 13);
            this.textBox_value1.Name = "textBox_value1";
            this.textBox_value1.Size = new System.Drawing.Size(114, 20);
            this.textBox_value1.TabIndex = 9;
            this.textBox_value1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // legend
            // 
            this.legend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.legend.Items.AddRange(new NationalInstruments.UI.LegendItem[] {
            this.legendItem1,
            this.legendItem2,
            this.legendItem3,
            this.legendItem4});
            this.legend.Location = new System.Drawing.Point(454, 6);
            this.legend.Name = "legend";
            this.legend.Size = new System.Drawing.Size(116, 123);
            this.legend.TabIndex = 17;
            // 
            // legendItem1
            // 
            this.legendItem1.Source = this.plot1;
            this.legendItem1.Text = "Item 0";
            // 
            // plot1
            // 
            this.plot1.HistoryCapacity = 5000;
            this.plot1.LineColor = System.Drawing.Color.Red;
            this.plot1.PointColor = System.Drawing.Color.Red;
            this.plot1.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "h:mm:ss");
            this.plot1.XAxis = this.xAxis_time;
            this.plot1.YAxis = this.yAxis_all;
            // 
            // yAxis_all
            // 
            this.yAxis_all.Caption = "Y Value";
            this.yAxis_all.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.yAxis_all.MinimumWidth = 90;
            this.yAxis_all.MinorDivisions.TickVisible = true;
            this.yAxis_all.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis_all.Range = new NationalInstruments.UI.Range(-100D, 100D);
            // 
            // legendItem2
            // 
            this.legendItem2.Source = this.plot2;
            this.legendItem2.Text = "Item 1";
            // 
            // plot2
            // 
            this.plot2.HistoryCapacity = 5000;
            this.plot2.LineColor = System.Drawing.Color.Blue;
            this.plot2.PointColor = System.Drawing.Color.Blue;
            this.plot2.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "h:mm:ss");
            this.plot2.XAxis = this.xAxis_time;
            this.plot2.YAxis = this.yAxis_all;
            // 
            // legendItem3
            // 
            this.legendItem3.Source = this.plot3;
            this.legendItem3.Text = "Item 2";
            // 
            // plot3
            // 
            this.plot3.HistoryCapacity = 5000;
            this.plot3.LineColor = System.Drawing.Color.LimeGreen;
            this.plot3.PointColor = System.Drawing.Color.LimeGreen;
            this.plot3.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "h:mm:ss");
            this.plot3.XAxis = this.xAxis_time;
            this.plot3.YAxis = this.yAxis_all;
            // 
            // legendItem4
            // 
            this.legendItem4.Source = this.plot4;
            this.legendItem4.Text = "Item 3";
            // 
            // plot4
            // 
            this.plot4.HistoryCapacity = 5000;
            this.plot4.LineColor = System.Drawing.Color.Orange;
            this.plot4.ToolTipXFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "h:mm:ss");
            this.plot4.XAxis = this.xAxis_time;
            this.plot4.YAxis = this.yAxis_all;
            // 
            // graph
            // 
            this.graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graph.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.graph.CaptionFont = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graph.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.graph.Cursor = System.Windows.Forms.Cursors.Cross;
            this.graph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor_start,
            this.xyCursor_stop});
            this.graph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption;
            this.graph.Location = new System.Drawing.Point(30, 0);
            this.graph.Name = "graph";
            this.graph.PlotAreaColor = System.Drawing.Color.White;
            this.graph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.plot1,
            this.plot2,
            this.plot3,
            this.plot4});
            this.graph.Size = new System.Drawing.Size(424, 144);
            this.graph.TabIndex = 16;
            this.graph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis_time});
            this.graph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis_all});
            this.graph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graph_MouseMove);
            this.graph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graph_MouseDown);
            this.graph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.graph_MouseUp);
            // 
            // xyCursor_start
            // 
            this.xyCursor_start.Color = System.Drawing.Color.Olive;
            this.xyCursor_start.Plot = this.plot1;
            this.xyCursor_start.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor_start.PointStyle = NationalInstruments.UI.PointStyle.Plus;
            this.xyCursor_start.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            this.xyCursor_start.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor_start.Visible = false;
            // 
            // xyCursor_stop
            // 
            this.xyCursor_stop.Color = System.Drawing.Color.Olive;
            this.xyCursor_stop.Plot = this.plot1;
            this.xyCursor_stop.PointSize = new System.Drawing.Size(0, 0);
            this.xyCursor_stop.PointStyle = NationalInstruments.UI.PointStyle.Plus;
            this.xyCursor_stop.SnapMode = NationalInstruments.UI.CursorSnapMode.NearestPoint;
            this.xyCursor_stop.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor_stop.Visible = false;
            // 
            // textBox_value4
            // 
            this.textBox_value4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_value4.Location = new System.Drawing.Point(574, 85);
            this.textBox_value4.Name = "textBox_value4";
            this.textBox_value4.Size = new System.Drawing.Size(114, 20);
            this.textBox_value4.TabIndex = 26;
            this.textBox_value4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button_defaultYrange
            // 
            this.button_defaultYrange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_defaultYrange.BackgroundImage")));
            this.button_defaultYrange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_defaultYrange.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_defaultYrange.Location = new System.Drawing.Point(1, 53);
            this.button_defaultYrange.Name = "button_defaultYrange";
            this.button_defaultYrange.Size = new System.Drawing.Size(26, 26);
            this.button_defaultYrange.TabIndex = 19;
            this.toolTip_graphCtl.SetToolTip(this.button_defaultYrange, "Reset Y Range");
            this.button_defaultYrange.Click += new System.EventHandler(this.button_defaultYrange_Click);
            // 
            // button_undoYzoom
            // 
            this.button_undoYzoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_undoYzoom.BackgroundImage")));
            this.button_undoYzoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_undoYzoom.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_undoYzoom.Location = new System.Drawing.Point(1, 20);
            this.button_undoYzoom.Name = "button_undoYzoom";
            this.button_undoYzoom.Size = new System.Drawing.Size(26, 26);
            this.button_undoYzoom.TabIndex = 18;
            this.toolTip_graphCtl.SetToolTip(this.button_undoYzoom, "Undo Y Zoom");
            this.button_undoYzoom.Click += new System.EventHandler(this.button_undoYzoom_Click);
            // 
            // toolTip_graphCtl
            // 
            this.toolTip_graphCtl.AutoPopDelay = 2000;
            this.toolTip_graphCtl.InitialDelay = 100;
            this.toolTip_graphCtl.ReshowDelay = 100;
            this.toolTip_graphCtl.ShowAlways = true;
            this.toolTip_graphCtl.UseAnimation = false;
            this.toolTip_graphCtl.UseFading = false;
            // 
            // garvezaGraphCtl
            // 
            this.Controls.Add(this.textBox_value4);
            this.Controls.Add(this.button_undoYzoom);
            this.Controls.Add(this.legend);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.textBox_value3);
            this.Controls.Add(this.textBox_value2);
            this.Controls.Add(this.textBox_value1);
            this.Controls.Add(this.button_defaultYrange);
            this.Name = "garvezaGraphCtl";
            this.Size = new System.Drawing.Size(695, 144);
            ((System.ComponentModel.ISupportInitialize)(this.legend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor_stop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Graph mouse down event, start yAxis zoom.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graph_MouseDown(object sender, MouseEventArgs e)
        {
            // The pixel position becomes an axis value, and the visible start cursor marks the
            // drag as begun for graph_MouseMove.
            if (e.Button == MouseButtons.Left)
            {
                double yStart = getGraphYPosFromMousePos(e.Y);
                xyCursor_start.YPosition = yStart;
                zoomYStart = yStart;
                xyCursor_start.Visible = true;
                return;
            }
            // A right click undoes a zoom just as the undo button does.
            if (e.Button == MouseButtons.Right)
            {
                undoYZoom();
            }
        }

        /// <summary>
        /// Undo all zoom operations back to the last graph reset.
        /// </summary>
        private void undoYZoom()
        {
            double xmin;
            double xmax;
            // UndoZoomPan would also move the strip-chart X axis, so its range is saved here and
            // restored after, leaving only Y undone.
            getAxisXRange(out xmin, out xmax);
            graph.UndoZoomPan();
            setAxisXRange(xmin, xmax);
        }

        /// <summary>
        /// Graph mouse up event, end the yAxis zoom.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graph_MouseUp(object sender, MouseEventArgs e)
        {
            // Right and middle releases do not end a drag.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            double yStop = getGraphYPosFromMousePos(e.Y);
            zoomYStop = yStop;

            // Orders the bounds so an upward drag and a downward drag zoom alike. A click without
            // movement zooms nothing.
            if (zoomYStart < zoomYStop) { graphZoomY(zoomYStart, zoomYStop); }
            else if (zoomYStop < zoomYStart) { graphZoomY(zoomYStop, zoomYStart); }

            // Hiding the start cursor ends the drag, so graph_MouseMove stops moving the stop
            // cursor.
            xyCursor_start.Visible = false;
            xyCursor_stop.Visible = false;

        }

        /// <summary>
        /// Determine the graph position at a specific mouse position on the graph.
        /// </summary>
        /// <param name="mouseYpos"></param>
        /// <returns></returns>
        private double getGraphYPosFromMousePos(double mouseYpos)
        {
            // Uses the current range, not the stored default, so a drag inside an already zoomed
            // view zooms further within it.
            double minDefY = yAxis_all.Range.Minimum;
            double maxDefY = yAxis_all.Range.Maximum; ;
            Rectangle plotBounds = graph.PlotAreaBounds;
            double yPlot = mouseYpos - plotBounds.Top;
            double plotHeight = plotBounds.Height;

            // The position is clamped to the plot area, so a release above or below the plot gives
            // the axis maximum or minimum.
            if (yPlot < 0.0) { yPlot = 0.0; }
            if (yPlot > plotHeight) { yPlot = plotHeight; }
            // Pixel rows grow downward, so the top row maps to the maximum. Example: range
            // -100..100, plot top 10, height 100, mouse y 35 gives yPlot=25 and 100-200*25/100=50.
            double yPos = (maxDefY) - ((maxDefY-minDefY)*yPlot) / plotHeight;
            return yPos;
        }

        /// <summary>
        /// Moust move event over graph for gui
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void graph_MouseMove(object sender, MouseEventArgs e)
        {
            // The stop cursor only tracks the mouse between a left press and its release.
            if (xyCursor_start.Visible != true)
            {
                return;
            }
            double yStop = getGraphYPosFromMousePos(e.Y);
            xyCursor_stop.YPosition = yStop;
            xyCursor_stop.Visible = true;
        }

        /// <summary>
        /// Undo the last zoom operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_undoYzoom_Click(object sender, EventArgs e)
        {

            // Same path as a right click on the graph.
            undoYZoom();
        }

        /// <summary>
        /// Reset the graph Y range to its original setting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_defaultYrange_Click(object sender, EventArgs e)
        {
            // Returns to the stored default range, which may differ from the range set in
            // InitializeComponent.
            setYAxisToDefaultRange();
        }
    }
}
