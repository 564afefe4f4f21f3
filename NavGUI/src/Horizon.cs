/*
 * Draws an aircraft attitude indicator with OpenGL each time the view asks for a repaint. The
 * current pitch and roll live in static fields, so every instance paints the same attitude. Paint
 * sets up the projection and clears the screen, then drawHorizon builds the picture in layers.
 * First it draws the horizon bands, pitch ticks and pitch labels, shifted by pitch and turned by
 * roll. Next it covers everything outside a circle with the border colour and adds the fixed
 * symbols and text. Last it draws a red roll pointer that turns with roll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CSOpenGL;

namespace NavGUI
{
    /// <summary>
    /// Paints a circular attitude dial into a GLView through the Paint override; all geometry is in
    /// model units centred on the dial, with the horizon moving underneath fixed overlay symbols.
    /// </summary>
    class Horizon : GLViewPainter
    {
        /// <summary>
        /// These four values are static, so one setting is shared by every Horizon instance;
        /// setting Pitch or Roll changes nothing on screen until the view paints again.
        /// </summary>
        static float pitch = 0.0f;
        static float roll = 0.0f;
        static Color bgColor;
        static int lineWid;

        // for rectangular display
        float[] xyz1 = new float[3];
        float[] xyz2 = new float[3];
        /// <summary>
        /// Half-width and band height of the horizon strip in model units; at 0.02 units per degree
        /// (see pitchToSpace), 3.6 is 180 degrees of pitch, so the strip covers -360 to +360
        /// degrees.
        /// </summary>
        float rect_wid = 3.6f;
        float rect_hei = 3.6f;

        /// <summary>
        /// Used for all labels; its text is placed in the current model-view frame, so labels drawn
        /// after the roll rotation turn with the horizon.
        /// </summary>
        DrawText drwTxt = new DrawText();

        public Horizon()
        {

        }

        #region Properties

        // for pitch
        public static float Pitch
        {
            get { return pitch; }
            set { pitch = value; }
        }

        // for roll
        public static float Roll
        {
            get { return roll; }
            set { roll = value; }
        }

        // for back ground color
        public static Color BgColor
        {
            get { return bgColor; }
            set { bgColor = value; }
        }

        // for line width
        public static int LineWid
        {
            get { return lineWid; }
            set { lineWid = value; }
        }

#endregion

        /// <summary>
        /// Respond to the redraw request.
        /// </summary>
        public override void Paint(GLView view)
        {
            // The viewport and projection are rebuilt on every paint, so a resized view is picked
            // up without any separate resize handling.
            OGL.glViewport(0, 0, view.Width, view.Height);
            OGL.glMatrixMode(OGL.GL_PROJECTION);
            OGL.glLoadIdentity();
            // With a 15 degree field of view and the scene at z = -6 (set in drawHorizon), the
            // visible half-height is about 6 * tan(7.5°) ≈ 0.79 units, enough for the 0.66-radius
            // dial. Aspect is fixed at 1 whatever the control's shape.
            OGL.gluPerspective(15, 1, 0.1f, 10);
            OGL.glShadeModel(OGL.GL_SMOOTH);
            OGL.glClearColor(0.922f, 0.91f, 0.844f, 0.0f);
            OGL.glEnable(OGL.GL_LINE_SMOOTH);
            OGL.glHint(OGL.GL_PERSPECTIVE_CORRECTION_HINT, OGL.GL_NICEST);
            OGL.glClear(OGL.GL_COLOR_BUFFER_BIT);

            // Every draw routine below assumes the model-view stack is current; drawHorizon loads
            // identity on it before each layer.
            OGL.glMatrixMode(OGL.GL_MODELVIEW);                              // Switch the matrix mode, select the ModelView!!

            drawHorizon();            

            OGL.glFlush();
        }

        /// <summary>
        /// achieve the sky and the ground
        /// </summary>
        void drawRect()
        {            
            // sky
            OGL.glBegin(OGL.GL_POLYGON);

            // Four stacked bands, each 3.6 high, from y = -7.2 to 7.2, with colours alternating.
            // The zero-pitch line at y = 0 has the blue band above it and the brown band below.
            OGL.glColor4f(0.699f, 0.398f, 0, 1.0f);
            OGL.glVertex3f(-rect_wid, rect_hei*2, 0);
            OGL.glVertex3f(-rect_wid, rect_hei, 0);
            OGL.glVertex3f(rect_wid, rect_hei, 0);
            OGL.glVertex3f(rect_wid, rect_hei*2, 0);

            OGL.glEnd();

            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0, 0.598f, 0.797f, 1.0f);
            OGL.glVertex3f(-rect_wid, rect_hei, 0);
            OGL.glVertex3f(-rect_wid, 0, 0);
            OGL.glVertex3f(rect_wid, 0, 0);
            OGL.glVertex3f(rect_wid, rect_hei, 0);

            OGL.glEnd();

            // earth
            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0.699f, 0.398f, 0, 1.0f);
            OGL.glVertex3f(-rect_wid, -rect_hei, 0);
            OGL.glVertex3f(-rect_wid, 0, 0);
            OGL.glVertex3f(rect_wid, 0, 0);
            OGL.glVertex3f(rect_wid, -rect_hei, 0);

            OGL.glEnd();

            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0, 0.598f, 0.797f, 1.0f);
            OGL.glVertex3f(-rect_wid, -rect_hei * 2, 0);
            OGL.glVertex3f(-rect_wid, -rect_hei, 0);
            OGL.glVertex3f(rect_wid, -rect_hei, 0);
            OGL.glVertex3f(rect_wid, -rect_hei * 2, 0);

            OGL.glEnd();

            // axes
            OGL.glLineWidth(lineWid);
            // White lines along the band edges at y = 0 and ±3.6 mark 0 and ±180 degrees;
            // drawPitchTicks leaves those rows out so that nothing is drawn there twice.
            OGL.glBegin(OGL.GL_LINES);

            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);
            OGL.glVertex3f(-rect_wid, rect_hei, 0);
            OGL.glVertex3f(rect_wid, rect_hei, 0);
            OGL.glVertex3f(-rect_wid, 0, 0);
            OGL.glVertex3f(rect_wid, 0, 0);
            OGL.glVertex3f(-rect_wid, -rect_hei, 0);
            OGL.glVertex3f(rect_wid, -rect_hei, 0);

            OGL.glEnd();            
        }

        void drawPitchTicks()
        {
            int index = 0;
            float pitch_wid = 0.16f;
            float y_base = 0.0f;

            OGL.glLineWidth(lineWid);
            OGL.glBegin(OGL.GL_LINES);

            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);

            // One tick every 0.1 units, which is 5 degrees at 0.02 units per degree; index runs
            // from -72 to 71, so y goes from -7.2 to 7.1.
            for(index=-72; index<72; index++)
            {
                // Skips indices -72, -36, 0 and 36 (y = -7.2, -3.6, 0 and 3.6); the band-edge
                // lines from drawRect already mark those rows.
                if (index % 36 != 0)
                {
                    // draw the pitch scales
                    y_base = index * 0.1f;

                    // Even indices fall on multiples of 10 degrees and get a tick with half-width
                    // 0.16; odd indices (5, 15, ... degrees) get a short tick with half-width
                    // 0.08.
                    if (index % 2 == 0)
                    {
                        pitch_wid = 0.16f;
                    }
                    else
                    {
                        pitch_wid = 0.08f;
                    }

                    OGL.glVertex3f(-pitch_wid, y_base, 0);
                    OGL.glVertex3f(pitch_wid, y_base, 0);
                }
            }

            OGL.glEnd();
        }

        void drawPitchTxt()
        {
            int index = 0;
            float x_right = 0.26f;
            float x_left = -0.234f;
            float y_base = 0.0f;
            float angle = 0.0f;

            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);

            OGL.glLineWidth(lineWid);

            // drawStr(str,x,y,theta)
            for (index = 1; index < 10; index++)
            {
                // first draw the texts in 0-90 degree area                
                y_base = index * 0.2f;
                // Labels sit at 0.2 units per step, so index 3 gives "30" at y = ±0.6, which is
                // ±30 degrees. The x positions put the text just outside the long ticks at ±0.16.
                // The second pair of rows starts at ±7.2, the edge of the strip, and counts inward
                // from there.
                drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);

                // secend draw the texts in 90-180 degree area
                y_base = -index * 0.2f;
                drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);

                // third draw the texts in 180-270 degree area
                y_base = index * 0.2f - 7.2f;
                drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);

                // fourth draw the texts in 270-360 degree area
                y_base = 7.2f - index * 0.2f;
                drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);

                // reverse them
                OGL.glRotatef(180, 0, 0, 1);

                // Between the two 180 degree turns about z, each point (x, y) ends up at (-x, -y),
                // so these labels come out upside down in the bands beyond ±90 degrees. Index 9 is
                // left out here because its value 1.8 maps to the ±1.8 rows already labelled 90.
                // The second turn cancels the first, so each pass of the loop starts in the
                // unrotated frame.
                if (index < 9)
                {
                    // first draw the texts in 0-90 degree area
                    y_base = 3.6f - index * 0.2f;
                    drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                    drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);

                    // second draw the texts in 90-180 degree area
                    y_base = index * 0.2f - 3.6f;
                    drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                    drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);

                    // third draw the texts in 180-270 degree area
                    y_base = -index * 0.2f - 3.6f;
                    drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                    drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);

                    // fourth draw the texts in 270-360 degree area
                    y_base = index * 0.2f + 3.6f;
                    drwTxt.drawStr(index.ToString("0") + "0", x_right, y_base, angle);
                    drwTxt.drawStr(index.ToString("0") + "0", x_left, y_base, angle);
                }

                // reverse them back
                OGL.glRotatef(180, 0, 0, 1);
            }
        }

        /// <summary>
        /// A fixed symbol of the aircraft: a small centre square and two horizontal bars with
        /// downward stubs. The black fills are drawn first and the white outlines after, so the
        /// outlines stay on top.
        /// </summary>
        void drawPitchIndicator()
        {
            // inner rect
            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0, 0, 0, 1);
            OGL.glVertex3f(-0.02f, 0.02f, 0.0f);
            OGL.glVertex3f(-0.02f, -0.02f, 0.0f);
            OGL.glVertex3f(0.02f, -0.02f, 0.0f);
            OGL.glVertex3f(0.02f, 0.02f, 0.0f);

            OGL.glEnd();

            // left upper and lower rect
            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0, 0, 0, 1);
            OGL.glVertex3f(-0.6f, 0.02f, 0.0f);
            OGL.glVertex3f(-0.2f, 0.02f, 0.0f);
            OGL.glVertex3f(-0.2f, -0.02f, 0.0f);
            OGL.glVertex3f(-0.6f, -0.02f, 0.0f);

            OGL.glEnd();

            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0, 0, 0, 1);
            OGL.glVertex3f(-0.2f, -0.02f, 0.0f);
            OGL.glVertex3f(-0.2f, -0.06f, 0.0f);
            OGL.glVertex3f(-0.24f, -0.06f, 0.0f);
            OGL.glVertex3f(-0.24f, -0.02f, 0.0f);

            OGL.glEnd();

            // right upper and lower rect
            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0, 0, 0, 1);
            OGL.glVertex3f(0.6f, 0.02f, 0.0f);
            OGL.glVertex3f(0.2f, 0.02f, 0.0f);
            OGL.glVertex3f(0.2f, -0.02f, 0.0f);
            OGL.glVertex3f(0.6f, -0.02f, 0.0f);

            OGL.glEnd();

            OGL.glBegin(OGL.GL_POLYGON);

            OGL.glColor4f(0, 0, 0, 1);
            OGL.glVertex3f(0.2f, -0.02f, 0.0f);
            OGL.glVertex3f(0.2f, -0.06f, 0.0f);
            OGL.glVertex3f(0.24f, -0.06f, 0.0f);
            OGL.glVertex3f(0.24f, -0.02f, 0.0f);

            OGL.glEnd();
            
            // lines of inner rect
            OGL.glLineWidth(lineWid);
            // Each loop traces the outline of the whole shape, so one loop outlines both the bar
            // and its stub. The stub runs from -0.02 down to -0.06, next to the inner end of the
            // bar.
            OGL.glBegin(OGL.GL_LINE_LOOP);

            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);
            OGL.glVertex3f(-0.02f, 0.02f, 0.0f);
            OGL.glVertex3f(-0.02f, -0.02f, 0.0f);
            OGL.glVertex3f(0.02f, -0.02f, 0.0f);
            OGL.glVertex3f(0.02f, 0.02f, 0.0f);

            OGL.glEnd();

            // lines of left upper and lower rect
            OGL.glLineWidth(lineWid);
            OGL.glBegin(OGL.GL_LINE_LOOP);

            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);
            OGL.glVertex3f(-0.6f, 0.02f, 0.0f);
            OGL.glVertex3f(-0.2f, 0.02f, 0.0f);
            OGL.glVertex3f(-0.2f, -0.06f, 0.0f);
            OGL.glVertex3f(-0.24f, -0.06f, 0.0f);
            OGL.glVertex3f(-0.24f, -0.02f, 0.0f);
            OGL.glVertex3f(-0.6f, -0.02f, 0.0f);

            OGL.glEnd();

            // lines of right upper and lower rect
            OGL.glLineWidth(lineWid);
            OGL.glBegin(OGL.GL_LINE_LOOP);

            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);
            OGL.glVertex3f(0.6f, 0.02f, 0.0f);
            OGL.glVertex3f(0.2f, 0.02f, 0.0f);
            OGL.glVertex3f(0.2f, -0.06f, 0.0f);
            OGL.glVertex3f(0.24f, -0.06f, 0.0f);
            OGL.glVertex3f(0.24f, -0.02f, 0.0f);
            OGL.glVertex3f(0.6f, -0.02f, 0.0f);

            OGL.glEnd();
        }

        /// <summary>
        /// Converts degrees of pitch to a vertical offset of 0.02 units per degree, negated so that
        /// a positive pitch moves the horizon down. For example, pitch 10 gives -0.2, which brings
        /// the "10" row at y = 0.2 to the centre, and pitch 45 gives -0.9.
        /// </summary>
        float pitchToSpace(float angle)
        {
            float space = 0.0f;

            space = -angle * 0.02f;

            return space;
        }

        /// <summary>
        /// This is the moving roll pointer. drawHorizon calls it under the roll rotation, so its
        /// tip at (0, 0.6) swings around the dial, while the fixed triangle in drawRollTicks points
        /// down at the same spot when roll is 0.
        /// </summary>
        void drawRollIndicator()
        {
            OGL.glLineWidth(lineWid);
            OGL.glBegin(OGL.GL_LINE_LOOP);

            OGL.glColor4f(1, 0, 0, 1);
            OGL.glVertex3f(0, 0.6f, 0);
            OGL.glVertex3f(-0.03f, 0.55f, 0);
            OGL.glVertex3f(0.03f, 0.55f, 0);

            OGL.glEnd();

            OGL.glBegin(OGL.GL_LINE_LOOP);

            OGL.glColor4f(1, 0, 0, 1);
            OGL.glVertex3f(-0.03f, 0.55f, 0);
            OGL.glVertex3f(0.03f, 0.55f, 0);
            OGL.glVertex3f(0.03f, 0.535f, 0);
            OGL.glVertex3f(-0.03f, 0.535f, 0);

            OGL.glEnd();
        }

        // draw the border regions
        void drawBckgnd()
        {
            int index = 0;
            float rect_a = 0.66f;
            float[] xyz = new float[3]{0, 0, 0};

            // The border colour comes from BgColor, with its alpha, and blending is on. An unset
            // Color has alpha 0, so under SRC_ALPHA blending the mask would not hide the horizon
            // until BgColor is given a value.
            OGL.glColor4ub(bgColor.R, bgColor.G, bgColor.B, bgColor.A);

            // first area
            OGL.glBegin(OGL.GL_TRIANGLE_FAN);

            // Each fan starts at one corner of the square of side 2 * 0.66 and runs along a 90
            // degree arc (index 0 to 9 gives 0 to 90 degrees). This fills the gap between that
            // corner and the circle of radius 0.66. The other three fans start one step back, at
            // 90, 180 and 270 degrees, so the arcs share their end points.
            OGL.glVertex3f(rect_a, rect_a, 0);

            for (index = 0; index < 10; index++)
            {
                float angle = index * 10;

                xyz[0] = (float)(rect_a * Math.Cos(angle * Math.PI / 180));
                xyz[1] = (float)(rect_a * Math.Sin(angle * Math.PI / 180));
                xyz[2] = 0;

                OGL.glVertex3f(xyz[0], xyz[1], xyz[2]);
            }

            OGL.glEnd();

            // second area
            OGL.glBegin(OGL.GL_TRIANGLE_FAN);

            OGL.glVertex3f(-rect_a, rect_a, 0);

            for (index = 9; index < 19; index++)
            {
                float angle = index * 10;

                xyz[0] = (float)(rect_a * Math.Cos(angle * Math.PI / 180));
                xyz[1] = (float)(rect_a * Math.Sin(angle * Math.PI / 180));
                xyz[2] = 0;

                OGL.glVertex3f(xyz[0], xyz[1], xyz[2]);
            }

            OGL.glEnd();

            // third area
            OGL.glBegin(OGL.GL_TRIANGLE_FAN);

            OGL.glVertex3f(-rect_a, -rect_a, 0);

            for (index = 18; index < 28; index++)
            {
                float angle = index * 10;

                xyz[0] = (float)(rect_a * Math.Cos(angle * Math.PI / 180));
                xyz[1] = (float)(rect_a * Math.Sin(angle * Math.PI / 180));
                xyz[2] = 0;

                OGL.glVertex3f(xyz[0], xyz[1], xyz[2]);
            }

            OGL.glEnd();

            // fourth area
            OGL.glBegin(OGL.GL_TRIANGLE_FAN);

            OGL.glVertex3f(rect_a, -rect_a, 0);

            for (index = 27; index < 37; index++)
            {
                float angle = index * 10;

                xyz[0] = (float)(rect_a * Math.Cos(angle * Math.PI / 180));
                xyz[1] = (float)(rect_a * Math.Sin(angle * Math.PI / 180));
                xyz[2] = 0;

                OGL.glVertex3f(xyz[0], xyz[1], xyz[2]);
            }

            OGL.glEnd();

            // fill the blank area
            OGL.glBegin(OGL.GL_QUADS);

            // Four quads cover everything outside the ±0.66 square out to ±3.6: strips on the left
            // and right, then strips above and below between x = ±0.66. Together with the fans
            // they leave only the circular window open.
            OGL.glVertex3f(-rect_a, -rect_hei, 0);
            OGL.glVertex3f(-rect_a, rect_hei, 0);
            OGL.glVertex3f(-rect_wid, rect_hei, 0);
            OGL.glVertex3f(-rect_wid, -rect_hei, 0);

            OGL.glVertex3f(rect_a, -rect_hei, 0);
            OGL.glVertex3f(rect_a, rect_hei, 0);
            OGL.glVertex3f(rect_wid, rect_hei, 0);
            OGL.glVertex3f(rect_wid, -rect_hei, 0);

            OGL.glVertex3f(-rect_a, rect_hei, 0);
            OGL.glVertex3f(rect_a, rect_hei, 0);
            OGL.glVertex3f(rect_a, rect_a, 0);
            OGL.glVertex3f(-rect_a, rect_a, 0);

            OGL.glVertex3f(-rect_a, -rect_hei, 0);
            OGL.glVertex3f(rect_a, -rect_hei, 0);
            OGL.glVertex3f(rect_a, -rect_a, 0);
            OGL.glVertex3f(-rect_a, -rect_a, 0);

            OGL.glEnd();

            // draw a circle ring
            OGL.glColor4f(0.1f, 0.1f, 0.197f, 1.0f);
            // The dark rim is drawn after the mask; it has 72 points, one every 5 degrees, and is
            // 1.5 times the usual line width.
            OGL.glLineWidth(1.5f * lineWid);
            OGL.glBegin(OGL.GL_LINE_LOOP);

            for (index = 0; index < 72; index++)
            {
                float angle = index * 5;

                xyz[0] = (float)(rect_a * Math.Cos(angle * Math.PI / 180));
                xyz[1] = (float)(rect_a * Math.Sin(angle * Math.PI / 180));
                xyz[2] = 0;

                OGL.glVertex3f(xyz[0], xyz[1], xyz[2]);
            }

            OGL.glEnd();
        }

        void drawRollTicks()
        {
            int index = 3;
            float a = 0.06f,
                    b = 0.654f;
            float[] xyz_Base = new float[3] { 0, 0, 0 };
            float[] xyz_Upper = new float[3] { 0, 0, 0 };            

            OGL.glLineWidth(lineWid);
            OGL.glBegin(OGL.GL_LINES);

            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);

            // Angles from 30 to 150 degrees in steps of 10 put ticks up to 60 degrees either side
            // of the top of the dial. Each tick runs inward from radius 0.654.
            for (index=3; index<16; index++)
            {
                float angle = index * 10;

                xyz_Base[0] = (float) (b * Math.Cos(angle * Math.PI / 180));
                xyz_Base[1] = (float) (b * Math.Sin(angle * Math.PI / 180));
                xyz_Base[2] = 0;

                // Multiples of 30 (30, 60, 90, 120, 150 degrees) get the long 0.06 tick; the
                // others get the short 0.03 tick.
                if (angle % 30 == 0)
                {
                    a = 0.06f; 
                }
                else
                {
                    a = 0.03f;
                }               

                xyz_Upper[0] = (float) ((b - a) * Math.Cos(angle * Math.PI / 180));
                xyz_Upper[1] = (float) ((b - a) * Math.Sin(angle * Math.PI / 180));
                xyz_Upper[2] = 0;

                // No tick is drawn at 90 degrees, the top of the dial, because the fixed red
                // triangle below sits there.
                if (angle != 90)
                {
                    OGL.glVertex3f(xyz_Base[0], xyz_Base[1], xyz_Base[2]);
                    OGL.glVertex3f(xyz_Upper[0], xyz_Upper[1], xyz_Upper[2]);
                }
            }

            OGL.glEnd();

            // draw the central triangle
            OGL.glBegin(OGL.GL_TRIANGLES);

            // The fixed reference triangle points down to (0, 0.6), the same point as the tip of
            // the roll pointer when roll is zero.
            OGL.glColor4f(1, 0, 0, 1);
            OGL.glVertex3f(0, 0.6f, 0);
            OGL.glVertex3f(-0.035f, 0.658f, 0);
            OGL.glVertex3f(0.035f, 0.658f, 0);

            OGL.glEnd();
        }       

        void drawRollTxt()
        {
            OGL.glLineWidth(lineWid);
            OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);

            // draw the num text
            //   drawStr(string str, float x, float y, float theta)
            drwTxt.drawStr("0", 0, 0.57f, 0);
            // Every label is given the same point (0, 0.57), just inside the inner end of the long
            // ticks at 0.594. Where each label lands around the dial is left to how DrawText uses
            // the theta argument.
            drwTxt.drawStr("30", 0, 0.57f, 30);
            drwTxt.drawStr("60", 0, 0.57f, 30);
            drwTxt.drawStr("30", 0, 0.57f, -90);
            drwTxt.drawStr("60", 0, 0.57f, -30);

            
        }

        /// <summary>
        /// draw the roll and pitch value
        /// </summary>
        void drawAngVal()
        {
            OGL.glLineWidth(lineWid);
            OGL.glColor4f(0, 0, 0, 1);

            // Drawn in the fixed frame, so the readouts never rotate; "0.0" rounds to one decimal
            // (12.34 shows as "12.3") and uses the current culture's decimal separator.
            drwTxt.drawStr("ROLL = " + roll.ToString("0.0"), 0.5f, 0.65f, 0);
            drwTxt.drawStr("PITCH = " + pitch.ToString("0.0"), -0.5f, 0.65f, 0);
        }
        
        /// <summary>
        /// Put it all together: the horizon moved by pitch and turned by roll,
        /// then the fixed border, indicators, scales and values.
        /// </summary>
        void drawHorizon()
        {
            // Blending is set here and turned off at the end, so the border alpha from BgColor
            // only matters within this method.
            OGL.glEnable(OGL.GL_TEXTURE);
            OGL.glEnable(OGL.GL_BLEND);
            OGL.glBlendFunc(OGL.GL_SRC_ALPHA, OGL.GL_ONE_MINUS_SRC_ALPHA);

            OGL.glLoadIdentity();
            // Pushes the scene 6 units back, into the 0.1 to 10 depth range, and raises it 0.05.
            // The same base transform is reloaded for each of the three layers below.
            OGL.glTranslatef(0.0f, 0.05f, -6.0f);

            OGL.glLineWidth(lineWid);

            // The rotation is applied before the translation, so vertices are first shifted by
            // pitch along the horizon's own vertical axis and then turned about the centre of the
            // dial. The pitch offset therefore follows the tilted horizon.
            OGL.glRotatef(roll, 0, 0, 1);
            OGL.glTranslated(0, pitchToSpace(pitch), 0);

            drawRect();
            drawPitchTicks();
            drawPitchTxt();

            // Resets to the base transform so that the border, aircraft symbol, ticks and text
            // stay fixed. They are drawn after the horizon, so the mask covers whatever of the
            // horizon lies outside the circle.
            OGL.glLoadIdentity();
            OGL.glTranslatef(0.0f, 0.05f, -6.0f);
            drawBckgnd();
            drawPitchIndicator();

            drawRollTicks();
            
            drawAngVal();
            drawRollTxt();
            
            // The roll rotation is applied alone, with no pitch shift, so the pointer turns about
            // the centre of the dial and stays on the tick circle.
            OGL.glLoadIdentity();
            OGL.glTranslatef(0.0f, 0.05f, -6.0f);
            OGL.glRotatef(roll, 0, 0, 1);
            drawRollIndicator();

            OGL.glDisable(OGL.GL_BLEND);
        }
    }
}
