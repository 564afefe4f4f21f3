/*
 * Draws an aircraft heading compass with OpenGL inside a Windows Forms control, and shows a "NO
 * DATA" label when heading updates stop arriving. Callers push a heading through updateView, which
 * normalises it into [0, 360), stores it in static state and repaints. Each paint first recomputes
 * a centered square viewport and a line width from the control size (onSize), then draws a fixed
 * disc, aircraft and index marks, and finally rotates the coordinate frame by the heading before
 * drawing the dial labels and ticks. A 200 ms timer counts ticks since the last update, and the
 * count is reset on every update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;

namespace NavGUI
{
	public class CompassView : OpenTK.GLControl
	{
		/// <summary>
		/// Backing store for Heading; because it is static, one heading is shared by every
		/// CompassView instance.
		/// </summary>
		private static float changed_angle = 0.0f;
	    private static bool solid_airPlane = true;

        /// <summary>
        /// Set by onSize from the viewport size and read by every draw method before GL.LineWidth;
        /// it is shared across instances like the other static fields.
        /// </summary>
        static private int lineWid;
        static private Color bgColor;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Never added to Controls; onSize sets its Location and size, and DrawCompass reads them
        /// back as the GL viewport rectangle.
        /// </summary>
        private OpenTK.GLControl glCompass;
        private System.Windows.Forms.Label lblNoData;

        public CompassView()
		{
			// Runs first so lblNoData exists and the Paint/Load handlers are attached before the
			// timer can touch the label.
			this.InitializeComponent();

            glCompass = new OpenTK.GLControl();
            // At 200 ms per tick and a threshold of more than 5 ticks, the label appears about 1.2
            // s after the last updateView call.
            wd.Interval = 200;    // 0.2second
            wd.Tick += new System.EventHandler(wd_Tick);
            wd.Start();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The timer is stopped and disposed here so wd_Tick cannot fire on a disposed
                // label.
                glCompass.Dispose();
                wd.Stop();
                wd.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblNoData = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.BackColor = System.Drawing.Color.DarkGray;
            this.lblNoData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNoData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoData.ForeColor = System.Drawing.Color.Red;
            this.lblNoData.Location = new System.Drawing.Point(133, 149);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(64, 15);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "NO DATA";
            this.lblNoData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoData.Visible = false;
            // 
            // CompassView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblNoData);
            this.Name = "CompassView";
            this.Size = new System.Drawing.Size(350, 350);
            this.Load += new System.EventHandler(this.CompassView_Load);
            this.SizeChanged += new System.EventHandler(this.CompassView_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CompassView_Paint);
            this.Resize += new System.EventHandler(this.CompassView_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #region parameters
        System.Windows.Forms.Timer wd = new System.Windows.Forms.Timer();
        /// <summary>
        /// Base radius in model units that the other sizes derive from: ticks span 0.5 to 0.56,
        /// dial labels sit at 0.6 and the filled disc reaches 0.65.
        /// </summary>
        private double radius = 0.5;
        /// <summary>
        /// Overwritten on every iteration of drawTicks; the initial value is never used for
        /// drawing.
        /// </summary>
        private double tickLen = 0.1;
        /// <summary>
        /// Scratch vertex buffers reused by several draw methods; index 2 (z) is only ever 0, so
        /// the first indicator line can read it without setting it.
        /// </summary>
        private float[] xyz1 = new float[3];
        private float[] xyz2 = new float[3];

        DrawText drwTxt = new DrawText();
        
		public static float Heading
        {
            get { return changed_angle; }
            set { changed_angle = value;}
        }

        public static int LineWid
        {
            get { return lineWid; }
            set { lineWid = value;}
        }

        public static Color BgColor
        {
            get { return bgColor; }
            set { bgColor = value; }
        }
        #endregion
        
        #region Draw Folk
        private void DrawCompass(OpenTK.GLControl view)
        {
            // The square from onSize is centered, so its Y offset is the same within one pixel
            // whether it is measured from the top, as WinForms does, or from the bottom, as GL
            // does.
            GL.Viewport(view.Location.X, view.Location.Y, view.Width, view.Height);

            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // A 15-degree field of view with aspect 1 matches the square viewport; at the distance
            // of 6 set in drawCompass the visible half-height is about 6 × tan(7.5°) ≈ 0.79,
            // enough for the 0.65 outer disc.
            Glu.Perspective(15, 1.0, 0.1f, 10.0);
            
            GL.ShadeModel(ShadingModel.Smooth);     
            GL.ClearColor(bgColor.R / 255.0f, bgColor.G / 256.0f, bgColor.B / 256.0f, 1.0f);  
            GL.Enable(EnableCap.LineSmooth);
            GL.Hint(HintTarget.LineSmoothHint, HintMode.Nicest);

            GL.Clear(ClearBufferMask.ColorBufferBit);
            GL.MatrixMode(MatrixMode.Modelview);

            // Model-view setup happens inside drawCompass, which loads the identity first, so no
            // transform carries over between paints.
            drawCompass();
            
            GL.Flush();
        }

        /// <summary>
        /// The outline is drawn for both settings of solid_airPlane; the flag only decides whether
        /// the filled pieces are drawn underneath. The shape spans x ±0.212 and y from -0.225 at
        /// the tail to 0.223 at the nose.
        /// </summary>
        private void drawAirframe()
        {
            GL.Color4(1.0f, 0.0f, 0.0f, 1.0f);

            // The filled shape is built from six separate polygons (body, two wings, two tail
            // halves, nose cap) that share edge vertices, so they join without gaps.
            if (solid_airPlane)
            {
                //带下划线部分
                GL.Begin(BeginMode.Polygon);
                GL.Vertex3(-0.014f, 0.2125f, 0);
                GL.Vertex3(-0.032f, 0.086f, 0);
                GL.Vertex3(-0.0325f, 0.002f, 0);
                GL.Vertex3(-0.014f, -0.1515f, 0);
                GL.Vertex3(0.014f, -0.1515f, 0);
                GL.Vertex3(0.0325f, 0.002f, 0);
                GL.Vertex3(0.032f, 0.086f, 0);
                GL.Vertex3(0.014f, 0.2125f, 0);
                GL.End();

                //←部分
                GL.Begin(BeginMode.Polygon);
                GL.Vertex3(-0.032f, 0.086f, 0);
                GL.Vertex3(-0.2045f, -0.06f, 0);
                GL.Vertex3(-0.212f, -0.0935f, 0);
                GL.Vertex3(-0.0325f, 0.002f, 0);
                GL.End();
                //→部分
                GL.Begin(BeginMode.Polygon);
                GL.Vertex3(0.032f, 0.086f, 0);
                GL.Vertex3(0.2045f, -0.06f, 0);
                GL.Vertex3(0.212f, -0.0935f, 0);
                GL.Vertex3(0.0325f, 0.002f, 0);
                GL.End();
                //↓左侧部分
                GL.Begin(BeginMode.Polygon);
                GL.Vertex3(-0.014f, -0.1515f, 0);
                GL.Vertex3(-0.069f, -0.208f, 0);
                GL.Vertex3(-0.0705f, -0.225f, 0);
                GL.Vertex3(0.0f, -0.2085f, 0);
                GL.Vertex3(0.014f, -0.1515f, 0);
                GL.End();
                //↓右侧部分
                GL.Begin(BeginMode.Polygon);
                GL.Vertex3(0.014f, -0.1515f, 0);
                GL.Vertex3(0.069f, -0.208f, 0);
                GL.Vertex3(0.0705f, -0.225f, 0);
                GL.Vertex3(0.0f, -0.2085f, 0);
                GL.End();

                //↑前侧部分
                GL.Begin(BeginMode.Polygon);
                GL.Vertex3(-0.014f, 0.2125f, 0);
                GL.Vertex3(-0.0115f, 0.2175f, 0);
                GL.Vertex3(-0.007f, 0.2215f, 0);
                GL.Vertex3(0.0f, 0.223f, 0);
                GL.Vertex3(0.007f, 0.2215f, 0);
                GL.Vertex3(0.0115f, 0.2175f, 0);
                GL.Vertex3(0.014f, 0.2125f, 0);
                GL.End();
            }

            GL.LineWidth(lineWid);
            // The loop walks the outer perimeter once in order (left wing, left tail, right tail,
            // right wing, nose), so the outline matches the union of the filled pieces.
            GL.Begin(BeginMode.LineLoop);
            GL.Vertex3(-0.014f, 0.2125f, 0);
            GL.Vertex3(-0.032f, 0.086f, 0);
            GL.Vertex3(-0.2045f, -0.06f, 0);
            GL.Vertex3(-0.212f, -0.0935f, 0);
            GL.Vertex3(-0.0325f, 0.002f, 0);
            
            GL.Vertex3(-0.014f, -0.1515f, 0);

            GL.Vertex3(-0.069f, -0.208f, 0);
            GL.Vertex3(-0.0705f, -0.225f, 0);
            GL.Vertex3(0.0f, -0.2085f, 0);
            GL.Vertex3(0.0705f, -0.225f, 0);
            GL.Vertex3(0.069f, -0.208f, 0);
            
            GL.Vertex3(0.014f, -0.1515f, 0);

            GL.Vertex3(0.0325f, 0.002f, 0);
            GL.Vertex3(0.212f, -0.0935f, 0);
            GL.Vertex3(0.2045f, -0.06f, 0);
            GL.Vertex3(0.032f, 0.086f, 0);
            GL.Vertex3(0.014f, 0.2125f, 0);

            GL.Vertex3(0.0115f, 0.2175f, 0);
            GL.Vertex3(0.007f, 0.2215f, 0);
            GL.Vertex3(0.0f, 0.223f, 0);
            GL.Vertex3(-0.007f, 0.2215f, 0);
            GL.Vertex3(-0.0115f, 0.2175f, 0);

            GL.End();
        }

        /// <summary>
        /// Drawn before the heading rotation, so these marks stay fixed on screen while the dial
        /// turns underneath.
        /// </summary>
        private void drawIndicator()
        {
            GL.Color4(1.0f, 0.0f, 0.0f, 1.0f);
            GL.Begin(BeginMode.Triangles);
                // Red pointer triangle with its tip just inside the tick radius (0.499) and its
                // base at 0.47, pointing at 90 degrees (straight up).
                GL.Vertex3(0.0f, (float)(radius - 0.001), 0.0f);
                GL.Vertex3(-0.015f, (float)(radius - 0.03), 0.0f);
                GL.Vertex3(0.015f, (float)(radius - 0.03), 0.0f);
            GL.End();

            GL.LineWidth(lineWid);
            GL.Begin(BeginMode.Lines);
                double an = 90.0f;
                xyz1[0] = (float)((radius - 0.03) * (System.Math.Cos(an * System.Math.PI / 180)));
                xyz1[1] = (float)((radius - 0.03) * (System.Math.Sin(an * System.Math.PI / 180)));
                xyz2[0] = (float)((radius - 0.06) * (System.Math.Cos(an * System.Math.PI / 180)));
                xyz2[1] = (float)((radius - 0.06) * (System.Math.Sin(an * System.Math.PI / 180)));
                
                GL.Vertex3(xyz1[0], xyz1[1], xyz1[2]);
                GL.Vertex3(xyz2[0], xyz2[1], xyz2[2]);
            GL.End();

            GL.LineWidth(lineWid); 
            GL.Begin(BeginMode.Lines);
            // i = 2, 3, 4 gives 180, 270 and 360 degrees, so the short marks run from 0.499 to
            // 0.44 on the left, bottom and right.
            for (int i = 2; i < 5; i ++)
            {
                an = 90 * i;
                xyz1[0] = (float)((radius - 0.001) * (System.Math.Cos(an * System.Math.PI / 180)));
                xyz1[1] = (float)((radius - 0.001) * (System.Math.Sin(an * System.Math.PI / 180)));
                xyz1[2] = 0.0f;
                xyz2[0] = (float)((radius - 0.06) * (System.Math.Cos(an * System.Math.PI / 180)));
                xyz2[1] = (float)((radius - 0.06) * (System.Math.Sin(an * System.Math.PI / 180)));
                xyz2[2] = 0.0f;

                GL.Vertex3(xyz1[0], xyz1[1], xyz1[2]);
                GL.Vertex3(xyz2[0], xyz2[1], xyz2[2]);  
            }
            GL.End();
        }

        private void drawTicks()
        {
            GL.LineWidth(lineWid);
            GL.Begin(BeginMode.Lines);
            // i from 9 to 80 gives angles 45 to 400 in 5-degree steps: 72 ticks, and since 400
            // equals 40 after wrapping, every 5-degree position on the circle is covered exactly
            // once.
            for (int i = 9; i < 81; i++)
            {
                double an = 5.0f * i;

                xyz1[0] = (float)(radius * (System.Math.Cos(an * System.Math.PI / 180)));
                xyz1[1] = (float)(radius * (System.Math.Sin(an * System.Math.PI / 180)));
                xyz1[2] = 0.0f;

                //刻度
                if ((an % 30) == 0)
                {
                    tickLen = .06;
                    GL.Color4(0.9f, 0.9f, 0.9f, 1.0f);
                }
                else
                {
                    tickLen = .03;
                    GL.Color4(0.5f, 0.5f, 0.5f, 0.9f);
                }
                // Ticks grow outward from the radius: 0.5 to 0.56 for major ticks and 0.5 to 0.53
                // for minor ones.
                xyz2[0] = (float)((radius + tickLen) * (System.Math.Cos(an * System.Math.PI / 180)));
                xyz2[1] = (float)((radius + tickLen) * (System.Math.Sin(an * System.Math.PI / 180)));
                xyz2[2] = 0.0f;

                GL.Vertex3(xyz1[0], xyz1[1], xyz1[2]);
                GL.Vertex3(xyz2[0], xyz2[1], xyz2[2]);

            }
            GL.End();
        }

        private void drawCircle()
        {
            // A fan anchored on the first rim vertex fills the convex 72-sided disc of radius 0.65
            // without needing a center vertex.
            GL.Begin(BeginMode.TriangleFan);
            GL.Color4(0.099f, 0.099f, 0.197f, 1.0f);
            for (int i = 0; i < 72; i ++)
            {
                double an = 5.0f * i;
                //外圆

                xyz1[0] = (float)((radius + 0.15) * (System.Math.Cos(an * System.Math.PI / 180.0f)));
                xyz1[1] = (float)((radius + 0.15) * (System.Math.Sin(an * System.Math.PI / 180.0f)));
                xyz1[2] = 0.0f;

                GL.Vertex3(xyz1[0], xyz1[1], xyz1[2]); 
            }
            GL.End();

            // The same 72 points drawn again as a closed yellow loop form the rim over the fill.
            GL.Begin(BeginMode.LineLoop);
            GL.LineWidth(lineWid * 2.0f); 
            GL.Color4(1.0f, 0.9f, 0.0f, 1.0f);
            for (int i = 0; i < 72; i ++)
            {
                double an = 5.0f * i;
                //外圆

                xyz1[0] = (float)((radius + 0.15) * (System.Math.Cos(an * System.Math.PI / 180.0f)));
                xyz1[1] = (float)((radius + 0.15) * (System.Math.Sin(an * System.Math.PI / 180.0f)));
                xyz1[2] = 0.0f;

                GL.Vertex3(xyz1[0], xyz1[1], xyz1[2]); 
            }
            GL.End();
        }

        private void drawDial()
        {
            // Labels sit at radius 0.6, between the tick ends (at most 0.56) and the disc edge
            // (0.65).
            float len = (float)(radius + 0.1);

            GL.LineWidth(lineWid);
            GL.Color4(1.0f, 0.0f, 0.0f, 1.0f);
            //Draw N W E S
            drwTxt.drawStr("N", 0.0f, len, 0.0f);
            drwTxt.drawStr("W", 0.0f, len, 90.0f);
            drwTxt.drawStr("E", 0.0f, len, 180.0f);
            drwTxt.drawStr("S", 0.0f, len, 270.0f);
            //Draw figure
            GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
            drwTxt.drawStr("3", 0.0f, len, 180.0f - 30.0f);
            drwTxt.drawStr("6", 0.0f, len, 360.0f - 30.0f);
            drwTxt.drawStr("12", 0.0f, len, 360.0f - 2 * 30.0f);
            drwTxt.drawStr("15", 0.0f, len, 360.0f - 30.0f);
            drwTxt.drawStr("21", 0.0f, len, 360.0f - 2 * 30.0f);
            drwTxt.drawStr("24", 0.0f, len, 360.0f - 30.0f);
            drwTxt.drawStr("30", 0.0f, len, 360.0f - 2 * 30.0f);
            drwTxt.drawStr("33", 0.0f, len, 360.0f - 30.0f);
   
        }

        private void drawCompass()
        {
            // Alpha blending is needed for the minor ticks, which use alpha 0.9.
            GL.Enable(EnableCap.Texture2D);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

            GL.LoadIdentity();

            // Moves the scene 6 units away so it lies inside the 0.1 to 10 depth range, and lifts
            // it by 0.05.
            GL.Translate(0.0f, 0.05f, -3.0f * 2.0f);

            GL.LineWidth(lineWid);

            drawCircle();
            drawAirframe();
            drawIndicator();
            //Show Heading Angle
            GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
            // The text follows the "0.0" format, so a heading of 12.34 shows as "HDG = 12.3"; it
            // is drawn before the rotation so it stays upright.
            drwTxt.drawStr("HDG = " + Heading.ToString("0.0"), 0.0f, 0.35f, 0.0f);

            // Rotates about the view axis by the heading in degrees; everything drawn after this
            // turns with the heading, and everything before stays fixed.
            GL.Rotate(Heading, 0.0f, 0.0f, 1.0f);
            drawDial();
            drawTicks();


            GL.Disable(EnableCap.Blend);
        }

        #endregion

        #region events
        private void CompassView_Paint(object sender, PaintEventArgs e)
        {
            Trace.WriteLine("This is Compass!!!");
            // The viewport and line width are recomputed on every paint, so the empty Resize and
            // SizeChanged handlers are not needed for layout.
            onSize();

            // The GL context must be current before any GL call in DrawCompass, and SwapBuffers
            // afterwards presents the finished frame.
            base.MakeCurrent();

            DrawCompass(glCompass);

            base.SwapBuffers();
        }
        private void CompassView_Load(object sender, EventArgs e)
        {
            // The static BgColor is reset here, so a value set before the control loads is
            // replaced by the system control colour.
            BgColor = System.Drawing.SystemColors.Control;
            //从我关心的角度看，应该是在这里使用GL.ClearColor()
            GL.ClearColor((float)bgColor.R/255, (float)bgColor.G/256, (float)bgColor.B/256, (float)1);
            base.SwapBuffers();
        }

        private void CompassView_Resize(object sender, EventArgs e)
        {
        }
        private void CompassView_SizeChanged(object sender, EventArgs e)
        {
        }

        int noDataFlag;
        private void wd_Tick(object sender, EventArgs e)
        {
            noDataFlag ++;
            // The count is reset only by updateView, so the label stays visible until the next
            // heading arrives.
            if (noDataFlag > 5)
            {
                lblNoData.Visible = true;
            }
        }
        #endregion

        private void onSize()
        {
            // Takes the largest square that fits and centers it; for example, 500×350 gives a side
            // of 350 at (75, 0).
            int contW = base.Size.Width;
            int contH = base.Size.Height;
            int viewerL;
            if (contW > contH)
                viewerL = contH;
            else
                viewerL = contW;

            Point originPoint = new Point((contW - viewerL) / 2, (contH - viewerL) / 2);
            glCompass.Location = originPoint;
            glCompass.Width = viewerL;
            glCompass.Height = viewerL;

            // The bounds are strict, so sizes of exactly 200, 400 or 700 (and 0) match no branch
            // and keep the previous line width and font. For example, a side of 350 gives line
            // width 1 and a 12-point font.
            if (viewerL > 0 && viewerL < 200)
            {
                LineWid = 0;
                lblNoData.Font = new System.Drawing.Font(this.lblNoData.Font.FontFamily, 4);
            }
            if (viewerL > 200 && viewerL < 400)
            {
                LineWid = 1;
                lblNoData.Font = new System.Drawing.Font(this.lblNoData.Font.FontFamily, 12);
            }
            if (viewerL > 400 && viewerL < 700)
            {
                LineWid = 2;
                lblNoData.Font = new System.Drawing.Font(this.lblNoData.Font.FontFamily, 20);
            }
            if (viewerL > 700)
            {
                LineWid = 3;
                lblNoData.Font = new System.Drawing.Font(this.lblNoData.Font.FontFamily, 32);
            }

            // Centers the label horizontally on the square and places its top 1.5 label heights
            // above the square's center.
            lblNoData.Location = new System.Drawing.Point(glCompass.Location.X + glCompass.Width / 2 - lblNoData.Width / 2, 
                glCompass.Location.Y + glCompass.Height / 2 - (int)(1.5 * lblNoData.Height));
        }

        public void updateView(float newHeading)
        {
            try
            {
                // Negative inputs are wrapped up first, then the modulo handles large ones: -30
                // becomes 330, and 725 becomes 5.
                while (newHeading < 0)
                {
                    newHeading += 360.0f;
                }
                Heading = newHeading % 360.0f;
                // Refresh repaints synchronously, so the new heading is on screen before the
                // no-data state is cleared.
                this.Refresh();

                // Any exception inside the block is swallowed by the empty catch, and in that case
                // the counter and label keep their old state.
                noDataFlag = 0;
                lblNoData.Visible = false;
            }
            catch { }
        }
    }
}
