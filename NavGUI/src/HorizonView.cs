/*
 * Draws an attitude indicator with OpenGL inside a Windows Forms control. A horizon layer moves
 * with pitch and roll and is seen through a fixed circular window that carries the scales, the
 * wing symbol and the numeric readouts. Callers pass angles to updateView, which stores them in
 * static fields and calls Refresh. The Paint handler then fits a centered square, makes the
 * context current, rebuilds the projection and model-view state in DrawHorizon and swaps buffers.
 * A 200 ms timer counts ticks between updates and shows a "NO DATA" label when updates stop.
 */
using System;

namespace NavGUI
{
	/// <summary>
	/// Summary description for HorizonView.
	/// </summary>
	public class HorizonView : OpenTK.GLControl
	{
		/// <summary>
		/// Watchdog counter: each timer tick raises it and each completed updateView sets it back
		/// to zero.
		/// </summary>
		private int noDataFlag;

		/// <summary>
		/// These are static, so every HorizonView instance shares them; drawHorizon and drawAngVal
		/// read the fields directly.
		/// </summary>
		private static float pitch_;
		private static float roll_;
		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Not placed on the form; onSize stores the centered square's position and size here, and
		/// DrawHorizon reads them back as the GL viewport.
		/// </summary>
		private OpenTK.GLControl glHorizon;
		private System.Windows.Forms.Label lblNoData;
		private static System.Drawing.Color bgColor_;
		private static int lineWid_;
		private double[] ang = new double[3];
		private System.Windows.Forms.Timer wd = new System.Windows.Forms.Timer();
		private float[] xyz1 = new float[3];
		private float[] xyz2 = new float[3];
		/// <summary>
		/// Half-width and band height of the moving layer in model units; at pitchToSpace's 0.02
		/// units per degree, 3.6 units is 180 degrees of pitch.
		/// </summary>
		private float rect_wid=3.6f, rect_hei=3.6f;
		private	DrawText	drwTxt = new DrawText();


		public HorizonView()
		{
			InitializeComponent();
            glHorizon = new OpenTK.GLControl();
			// With the greater-than-5 test in wd_Tick, the label appears on the sixth tick without
			// an update, about 1.2 s after the last one.
			wd.Interval = 200;
			wd.Tick +=new EventHandler(wd_Tick);
			wd.Start();
		}

		private void wd_Tick(object sender, EventArgs e)
		{
			noDataFlag++;
			if(noDataFlag>5) {
				lblNoData.Visible = true;
			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The timer is stopped and disposed here so that no further tick touches the label
				// after disposal.
				glHorizon.Dispose();
				wd.Stop();
				wd.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
			this.lblNoData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNoData.ForeColor = System.Drawing.Color.Red;
			this.lblNoData.Location = new System.Drawing.Point(143, 168);
			this.lblNoData.Name = "lblNoData";
			this.lblNoData.Size = new System.Drawing.Size(64, 15);
			this.lblNoData.TabIndex = 1;
			this.lblNoData.Text = "NO DATA";
			this.lblNoData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNoData.Visible = false;

			//
			// HorizonView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.lblNoData);
			this.Name = "HorizonView";
			this.Size = new System.Drawing.Size(350, 350);
			this.Load += new System.EventHandler(this.HorizonView_Load);
			this.SizeChanged += new System.EventHandler(this.HorizonView_SizeChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.HorizonView_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void HorizonView_Load(object sender, System.EventArgs e)
		{
			BgColor = System.Drawing.SystemColors.Control;
			// Presents one cleared buffer so the control shows the background before the first
			// paint; DrawHorizon sets the same clear colour again on every paint.
			OpenTK.Graphics.OpenGL.GL.ClearColor(0.922f, 0.91f, 0.844f, 0.0f);
			SwapBuffers();
		}

		private void HorizonView_SizeChanged(object sender, System.EventArgs e)
		{
		}
		private void HorizonView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("This is Horizon!!!");

			// onSize must run before DrawHorizon because the viewport is read back from glHorizon,
			// and MakeCurrent must come before any GL call.
			onSize();
			MakeCurrent();
			DrawHorizon(glHorizon);
			SwapBuffers();
		}
		/// <summary>
		/// Example: for a 500x350 control, side_ is 350 and glHorizon becomes 350x350 at (75,0).
		/// Because the square is centered, its offset is the same from the top as from the bottom,
		/// so the Y value also works as a GL viewport origin, which counts from the bottom.
		/// </summary>
		private void onSize() {
			int wid_, hei_, side_;

			wid_ = this.Size.Width;
			hei_ = this.Size.Height;
			side_ = wid_ < hei_ ? wid_ : hei_;

            glHorizon.Location = new System.Drawing.Point((wid_ - side_) / 2, (hei_ - side_) / 2);
            glHorizon.Width = side_;
            glHorizon.Height = side_;



			// Exact sizes of 0, 200, 400 or 700 match no branch, so LineWid and the label font
			// keep their previous values.
			if(side_>0 && side_<200) {
				LineWid = 0;
				lblNoData.Font = new System.Drawing.Font(lblNoData.Font.FontFamily, 4);
			}
			if(side_>200 && side_<400) {
				LineWid = 1;
				lblNoData.Font = new System.Drawing.Font(lblNoData.Font.FontFamily, 12);
			}
			if(side_>400 && side_<700) {
				LineWid = 2;
				lblNoData.Font = new System.Drawing.Font(lblNoData.Font.FontFamily, 20);
			}
			if(side_>700) {
				LineWid = 3;
				lblNoData.Font = new System.Drawing.Font(lblNoData.Font.FontFamily, 32);
			}
			// Centers the label horizontally on the square and raises it 1.5 label heights above
			// the center. Example: with the square at (75,0) and 350 wide and a 64x15 label, x is
			// 75+175-32=218 and y is 175-22=153.
			lblNoData.Location = new System.Drawing.Point(glHorizon.Location.X+glHorizon.Width/2-lblNoData.Width/2, glHorizon.Location.Y+glHorizon.Height/2-(int)(1.5*lblNoData.Height));
		}
		/// <summary>
		/// Refresh repaints synchronously before the watchdog is reset. Any exception is discarded,
		/// and because the reset comes after Refresh, a paint that throws leaves noDataFlag
		/// counting, so the label can still appear.
		/// </summary>
		public void updateView(float newPitch, float newRoll)
		{

			try{
				Pitch = newPitch;	
				Roll  = newRoll;
				Refresh();
				noDataFlag    = 0;
				lblNoData.Visible = false;
			}
			catch(Exception)
			{
				}
		}
		#region Public variables
		public static float Pitch
		{
			get {return pitch_;}
			set {pitch_ = value;}
		}
		public static float Roll
		{
			get {return roll_;}
			set {roll_ = value;}
		}
		public static System.Drawing.Color BgColor
		{
			get {return bgColor_;}
			set {bgColor_ = value;}
		}
		/// <summary>
		/// onSize sets this from the square's size, and it is the base width for every GL.LineWidth
		/// call in the drawing methods.
		/// </summary>
		public static int LineWid
		{
			get {return lineWid_;}
			set {lineWid_ = value;}
		}

		#endregion
		#region private fucntion
		/// <summary>
		/// Perspective uses a 15 degree vertical field with aspect 1 to match the square viewport.
		/// With the model at z=-6, the visible half-height is about 6*tan(7.5°)≈0.79 units, so the
		/// 0.66-radius dial fits. Only the colour buffer is cleared, so draw order alone decides
		/// what appears on top.
		/// </summary>
		private void DrawHorizon(OpenTK.GLControl view)
		{
			OpenTK.Graphics.OpenGL.GL.Viewport(view.Location.X, view.Location.Y, view.Width, view.Height); // Use all of the glControl painting area
			// Projection Matrix
			OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Projection);
			OpenTK.Graphics.OpenGL.GL.LoadIdentity();

			OpenTK.Graphics.Glu.Perspective(15.0, 1, 0.1f, 10.0);   


			OpenTK.Graphics.OpenGL.GL.ShadeModel (OpenTK.Graphics.OpenGL.ShadingModel.Smooth);	
			OpenTK.Graphics.OpenGL.GL.ClearColor(0.922f, 0.91f, 0.844f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.LineSmooth);
			OpenTK.Graphics.OpenGL.GL.Hint(OpenTK.Graphics.OpenGL.HintTarget.LineSmoothHint, OpenTK.Graphics.OpenGL.HintMode.Nicest);
			OpenTK.Graphics.OpenGL.GL.Clear(OpenTK.Graphics.OpenGL.ClearBufferMask.ColorBufferBit);   
			OpenTK.Graphics.OpenGL.GL.MatrixMode(OpenTK.Graphics.OpenGL.MatrixMode.Modelview);
			drawHorizon();
			OpenTK.Graphics.OpenGL.GL.Flush();
		}

		/// <summary>
		/// Stacks four bands, each rect_hei tall and 2*rect_wid wide, in alternating colours:
		/// [3.6,7.2] and [-3.6,0] use one colour, [0,3.6] and [-7.2,-3.6] the other. The colour
		/// therefore swaps at y=0 and again at ±3.6, which is ±180 degrees of pitch.
		/// </summary>
		private void drawRect()
		{
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.699f, 0.398f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, rect_hei*2f, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, rect_hei, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, rect_hei, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, rect_hei*2f, 0f);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.598f, 0.797f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, rect_hei, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, 0f, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, 0f, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, rect_hei, 0f);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.699f, 0.398f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, -rect_hei, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, 0f, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, 0f, 0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, -rect_hei*1f, 0f);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.598f, 0.797f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, -rect_hei*2f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, -rect_hei*2f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.End();

			// White full-width lines follow at y=0 and y=±rect_hei, on the band boundaries.
			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Lines);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, rect_hei, 0.0f);

			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, 0.0f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, 0.0f, 0.0f);

			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.End();
		}
		private void drawPitchTicks()
		{
			int i=0;

			float ticLen = 0.16f;
			float yPos = 0.0f, zPos = 0;

			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Lines);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			// Each step of i is 0.1 units, or 5 degrees, so the range covers -360 to 355 degrees.
			// Multiples of 36 (y=-7.2, -3.6, 0, 3.6) are skipped, which leaves 0 and ±3.6 to
			// drawRect's full-width lines.
			for(i=-72;i<72;i++) {
				if(i%36!=0) {
					yPos = i*0.1f;
					// Even i gives a long tick every 10 degrees and odd i a short one between
					// them. For example, i=3 gives y=0.3 (15°) and a 0.08 half-length.
					if(i%2==0)
						ticLen=0.16f;
					else
						ticLen=0.08f;

					OpenTK.Graphics.OpenGL.GL.Vertex3(-ticLen, yPos, zPos);
					OpenTK.Graphics.OpenGL.GL.Vertex3(ticLen, yPos, zPos);
				}
			}
			OpenTK.Graphics.OpenGL.GL.End();
		}
		/// <summary>
		/// Writes "10" through "90" (i.ToString("0")+"0", so i=1 gives "10") at 0.2-unit, or 10
		/// degree, steps on both sides of the ticks. Each label is mirrored below zero and mirrored
		/// inward from ±7.2.
		/// </summary>
		private void drawPitchTxt()
		{
			int i=0;
			float leftPos = 0.26f, rightPos = -0.234f;
			float yPos = 0.0f, zPos = 0;



			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);
			for(i=1;i<10;i++) {
				yPos = i*0.2f;
				drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
				drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);
				yPos = -i*0.2f;
				drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
				drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);

				yPos = i*0.2f-7.2f;
				drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
				drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);
				yPos = 7.2f-i*0.2f;
				drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
				drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);

				// A 180 degree turn about z negates x and y, so labels in this frame appear upside
				// down at the negated position. For i=1, yPos 3.4 lands at y=-3.4, 10 degrees
				// short of the -180 degree line. The second Rotate at the end of the loop restores
				// the frame.
				OpenTK.Graphics.OpenGL.GL.Rotate(180.0f, 0.0f, 0.0f, 1.0f);
				// At i=9 the flipped labels would land at y=±1.8 and ±5.4, where the upright "90"
				// labels were just drawn.
				if(i<9) {
					yPos = 3.6f-i*0.2f;
					drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
					drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);

					yPos = i*0.2f-3.6f;
					drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
					drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);

					yPos = -i*0.2f-3.6f;
					drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
					drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);

					yPos = i*0.2f+3.6f;
					drwTxt.drawStr(i.ToString("0")+"0", leftPos, yPos, zPos);
					drwTxt.drawStr(i.ToString("0")+"0", rightPos, yPos, zPos);
				}
				OpenTK.Graphics.OpenGL.GL.Rotate(180.0f, 0.0f, 0.0f, 1.0f);
			}
		}
		/// <summary>
		/// The fixed aircraft symbol is a center square and two L-shaped wings. Each fill is split
		/// into convex rectangles because GL polygon mode is defined only for convex shapes, while
		/// each outline is a single LineLoop tracing the whole L. The white outlines come after the
		/// black fills so they stay visible.
		/// </summary>
		private void drawPitchIndicator()
		{
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.02f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.02f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.02f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.02f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.6f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.2f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.2f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.6f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.2f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.2f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.24f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.24f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.6f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.2f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.2f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.6f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Polygon);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.2f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.2f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.24f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.24f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.LineLoop);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.02f, 0.02f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.02f, -0.02f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.02f, -0.02f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.02f, 0.02f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.LineLoop);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.6f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.2f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.2f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.24f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.24f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.6f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.LineLoop);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.6f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.2f, 0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.2f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.24f, -0.06f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.24f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.6f, -0.02f, 0);
			OpenTK.Graphics.OpenGL.GL.End();
		}
		/// <summary>
		/// Negated at 0.02 units per degree. For example, pitch 10 gives -0.2, which moves the
		/// layer down so that the 10 degree tick at y=0.2 sits at the center.
		/// </summary>
		private float pitchToSpace(float angle)
		{
			return (-angle)*0.02f;
		}


		/// <summary>
		/// Drawn in the rolled frame, so this red pointer turns with roll. At roll 0 its tip at
		/// y=0.6 meets the tip of the fixed red triangle in drawRollTicks.
		/// </summary>
		private void drawRollIndicator()
		{
			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.LineLoop);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.0f, 0.6f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.03f, 0.55f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.03f, 0.55f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.LineLoop);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.03f, 0.55f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.03f, 0.55f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.03f, 0.535f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.03f, 0.535f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.End();
		}
		/// <summary>
		/// Covers everything between the 0.66-radius circle and ±rect_wid in bgColor_, leaving a
		/// round window onto the moving layer. Each fan starts at a square corner (±rad,±rad) and
		/// runs through 10 arc points spanning one quadrant, for example 0° to 90° for (rad,rad),
		/// filling the gap between the arc and the corner. The quads fill the strips from that
		/// square out to ±3.6.
		/// </summary>
		private void drawBckgnd()
		{
			int i;
			float ang, rad = 0.66f;

			float[] pos = new float[3];
			float[] pos2 = new float[3];
			OpenTK.Graphics.OpenGL.GL.Color4(bgColor_.R, bgColor_.G, bgColor_.B, bgColor_.A);
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.TriangleFan);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, rad, 0.0f);
			for(i=0;i<10;i++) {
				ang = i*10;
				pos[0] = (float)(rad*Math.Cos(ang*Math.PI/180));
				pos[1] = (float)(rad*Math.Sin(ang*Math.PI/180));
				pos[2] = 0;
				OpenTK.Graphics.OpenGL.GL.Vertex3(pos[0], pos[1], pos[2]);

			}
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.TriangleFan);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, rad, 0.0f);
			for(i=9;i<19;i++) {
				ang = i*10;
				pos[0] = (float)(rad*Math.Cos(ang*Math.PI/180));
				pos[1] = (float)(rad*Math.Sin(ang*Math.PI/180));
				pos[2] = 0;
				OpenTK.Graphics.OpenGL.GL.Vertex3(pos[0], pos[1], pos[2]);

			}
			OpenTK.Graphics.OpenGL.GL.End();
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.TriangleFan);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, -rad, 0.0f);
			for(i=18;i<28;i++) {
				ang = i*10;
				pos[0] = (float)(rad*Math.Cos(ang*Math.PI/180));
				pos[1] = (float)(rad*Math.Sin(ang*Math.PI/180));
				pos[2] = 0.0f;
				OpenTK.Graphics.OpenGL.GL.Vertex3(pos[0], pos[1], pos[2]);

			}
			OpenTK.Graphics.OpenGL.GL.End();
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.TriangleFan);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, -rad, 0.0f);
			for(i=27;i<37;i++) {
				ang = i*10;
				pos[0] = (float)(rad*Math.Cos(ang*Math.PI/180));
				pos[1] = (float)(rad*Math.Sin(ang*Math.PI/180));
				pos[2] = 0;
				OpenTK.Graphics.OpenGL.GL.Vertex3(pos[0], pos[1], pos[2]);

			}
			OpenTK.Graphics.OpenGL.GL.End();
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Quads);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rect_wid, -rect_hei, 0.0f);

			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rect_wid, -rect_hei, 0.0f);

			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, rad, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, rad, 0.0f);

			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, -rect_hei, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(rad, -rad, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-rad, -rad, 0.0f);
			OpenTK.Graphics.OpenGL.GL.End();

			OpenTK.Graphics.OpenGL.GL.Color4(0.1f, 0.1f, 0.197f, 1.0f);
			// The dial outline is drawn 1.5 times the base width, as a 72-point loop at 5 degree
			// steps.
			OpenTK.Graphics.OpenGL.GL.LineWidth(1.5f*LineWid);
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.LineLoop);
			for(i=0;i<72;i++) {
				ang = i*5;
				pos[0] = (float)(rad*Math.Cos(ang*Math.PI/180));
				pos[1] = (float)(rad*Math.Sin(ang*Math.PI/180));
				pos[2] = 0;
				OpenTK.Graphics.OpenGL.GL.Vertex3(pos[0], pos[1], pos[2]);
			}
			OpenTK.Graphics.OpenGL.GL.End();
		}
		/// <summary>
		/// Tick angles run from 30 to 150 degrees in 10 degree steps, measured from the +x axis, so
		/// 90 is straight up. Multiples of 30 get 0.06-long ticks and the others 0.03; for example,
		/// 60 degrees runs from radius 0.654 to 0.594. The 90 degree tick is skipped where the
		/// fixed red triangle sits.
		/// </summary>
		private void drawRollTicks()
		{
			int i=3;
			float lenTic = 0.06f;
			float rad = 0.654f;

			float[] pos = new float[3];
			float[] pos2 = new float[3];
			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Lines);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			for(i=3;i<16;i++) {
				float ang;
				ang = i*10;
				pos[0] = (float)(rad*Math.Cos(ang*Math.PI/180));
				pos[1] = (float)(rad*Math.Sin(ang*Math.PI/180));
				pos[2] = 0.0f;
				if((ang%30)==0)
					lenTic = 0.06f;
				else
					lenTic = 0.03f;

				pos2[0] = (float)((rad-lenTic)*Math.Cos(ang*Math.PI/180));
				pos2[1] = (float)((rad-lenTic)*Math.Sin(ang*Math.PI/180));
				pos2[2] = 0.0f;

				if(ang!=90) {
					OpenTK.Graphics.OpenGL.GL.Vertex3(pos[0], pos[1], pos[2]);
					OpenTK.Graphics.OpenGL.GL.Vertex3(pos2[0], pos2[1], pos2[2]);
				}
			}
			OpenTK.Graphics.OpenGL.GL.End();

			// The fixed triangle points down, with its tip at y=0.6 and its base at y=0.658, just
			// outside the 0.654 tick radius.
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Triangles);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.0f, 0.6f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(-0.035f, 0.658f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.Vertex3(0.035f, 0.658f, 0.0f);
			OpenTK.Graphics.OpenGL.GL.End();
		}
		/// <summary>
		/// All five labels share the position (0, 0.57) and differ only in the final argument
		/// passed to drawStr.
		/// </summary>
		private void drawRollTxt()
		{
			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);
			OpenTK.Graphics.OpenGL.GL.Color4(1.0f, 1.0f, 1.0f, 1.0f);
			drwTxt.drawStr("0", 0.0f, 0.57f, 0.0f);
			drwTxt.drawStr("30", 0.0f, 0.57f, 30.0f);
			drwTxt.drawStr("60", 0.0f, 0.57f, 30.0f);

			drwTxt.drawStr("30", 0.0f, 0.57f, -90.0f);
			drwTxt.drawStr("60", 0.0f, 0.57f, -30.0f);

			
		}
		/// <summary>
		/// The "0.0" format rounds to one decimal, so roll_ 12.345 is drawn as "ROLL = 12.3". Both
		/// readouts are black at y=0.65, on either side of the center.
		/// </summary>
		private void drawAngVal()
		{
			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);
			OpenTK.Graphics.OpenGL.GL.Color4(0.0f, 0.0f, 0.0f, 1.0f);
			drwTxt.drawStr("ROLL = "+roll_.ToString("0.0"), 0.5f, 0.65f, 0.0f);
			drwTxt.drawStr("PITCH = "+pitch_.ToString("0.0"), -0.5f, 0.65f, 0.0f);

		}


		/// <summary>
		/// Draws in three passes, each starting from LoadIdentity and the same
		/// Translate(0,0.05,-6). The first is the moving layer, the second the fixed mask and
		/// scales drawn over it, and the third the roll pointer. Blending uses source alpha.
		/// </summary>
		private void drawHorizon()
		{
			OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Texture2D);
			OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
			OpenTK.Graphics.OpenGL.GL.BlendFunc(OpenTK.Graphics.OpenGL.BlendingFactorSrc.SrcAlpha, OpenTK.Graphics.OpenGL.BlendingFactorDest.OneMinusSrcAlpha);
			OpenTK.Graphics.OpenGL.GL.LoadIdentity();

			OpenTK.Graphics.OpenGL.GL.Translate(0.0f, 0.05f, -6f);
			OpenTK.Graphics.OpenGL.GL.LineWidth(LineWid);
			// GL multiplies the new transform on the right, so vertices get the pitch shift first
			// and are then rotated. This makes the pitch shift run along the rolled vertical.
			OpenTK.Graphics.OpenGL.GL.Rotate(roll_, 0.0f, 0.0f, 1.0f);
			OpenTK.Graphics.OpenGL.GL.Translate(0.0f, pitchToSpace(pitch_), 0.0f);
			drawRect();
			drawPitchTicks();
			drawPitchTxt();


			// Fixed pass: drawBckgnd must come after the moving layer so that its mask hides
			// everything outside the circle.
			OpenTK.Graphics.OpenGL.GL.LoadIdentity();

			OpenTK.Graphics.OpenGL.GL.Translate(0.0f, 0.05f, -6f);
			drawBckgnd();
			drawPitchIndicator();
			drawRollTicks();
			drawAngVal();
			drawRollTxt();


			OpenTK.Graphics.OpenGL.GL.LoadIdentity();

			// Roll-only pass: the pointer turns with roll_ but ignores pitch.
			OpenTK.Graphics.OpenGL.GL.Translate(0.0f, 0.05f, -6f);
			OpenTK.Graphics.OpenGL.GL.Rotate(roll_, 0.0f, 0.0f, 1.0f);
			drawRollIndicator();

			OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
		}
		#endregion
	}
}
