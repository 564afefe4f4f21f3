/*
 * Draws a heading compass with OpenGL. Paint sets a 15-degree perspective projection and clears to
 * BgColor. drawCompass then places the scene 6 units down the view axis and draws, in order, a
 * filled disc with a yellow rim, the red aircraft shape, the fixed red pointer and marks, and the
 * heading text. It then rotates about z by Heading degrees before drawing the dial labels and
 * 5-degree ticks, so only those turn. Heading, LineWid, BgColor and Solid_airPlane are static, so
 * every Painter shares them; xyz1, xyz2, an and i are per-instance scratch reused by each draw
 * method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSOpenGL;



namespace NavGUI
{
	class Painter : GLViewPainter
	{
		/// <summary>
		/// Heading in degrees, passed straight to glRotatef about the z axis on each paint; the
		/// modelview is rebuilt from identity every frame, so the rotation does not accumulate.
		/// </summary>
		static float changed_angle = 0.0f;
		/// <summary>
		/// Width handed to glLineWidth for ticks, marks and outlines; the disc rim uses twice this
		/// value.
		/// </summary>
		static  int lineWid;
		/// <summary>
		/// Base radius of the tick ring in model units; the pointer sits just inside it, the labels
		/// at +0.1 and the disc edge at +0.15 (0.65).
		/// </summary>
		private double radius = 0.5d;
		/// <summary>
		/// Overwritten for each tick in drawTicks (0.06 major, 0.03 minor) before it is read.
		/// </summary>
		private double tickLen = 0.1d;
		/// <summary>
		/// Scratch vertex pair shared by the draw methods; only x and y come from angles, and z
		/// stays 0, so everything lies in the z=0 plane.
		/// </summary>
		float[] xyz1 = new float[3];
		float[] xyz2 = new float[3];
		/// <summary>
		/// Current angle in degrees; together with the counter i, it is kept as a field and reused
		/// by every loop below.
		/// </summary>
		float an;
		int i;
		/// <summary>
		/// Clear colour; an unset Color has R, G and B of 0 and so clears to black.
		/// </summary>
		static Color bgColor;
		private DrawText drwTxt= new DrawText();

		/// <summary>
		/// When true, drawAirframe fills the silhouette before outlining it; when false, only the
		/// outline is drawn.
		/// </summary>
		static bool solid_airPlane=true;
		/// <summary>
		/// Control delt heading value
		/// </summary>
		public static float Heading
		{get{return changed_angle;}
		 set{changed_angle = value;}}
		/// <summary>
		/// Control draw lines with
		/// </summary>
		public static int LineWid
		{get{return lineWid;}
		set{lineWid = value;}}
		/// <summary>
		/// Control Background color
		/// </summary>
		public static Color BgColor
		{get {return bgColor;}
		 set {bgColor = value;}}
		/// <summary>
		/// Control cross type of air plane,total solid or line.
		/// </summary>
		public static bool Solid_airPlane
		{get { return solid_airPlane; }
		 set { solid_airPlane = value; }}
		
		public Painter()
		{
			
		}
		
		public override void Paint(GLView view)
		{
			OGL.glViewport(0,0,view.Width,view.Height);  //设定(缩放)视口
			/* 往屏幕投影
			 设定透视投影效果:glMatrixMode(GL_PROJECTION) 将当前矩阵指定为投影矩阵。
			 glLoadIdentity() 通知当前投影矩阵为单位阵。
			 函数：	gluPerspective 设定透视投影矩阵。 
			 OpenGL中提供了2种类型的投影，即正射投影(平行投影)和透视投影（aspect参数即表达了透视效果）
			 zNear, Z轴裁剪平面，离视点最近的距离，即观察区域的前平面到视点的距离
			 zFar, Z轴裁剪平面，离视点最远的距离，即观察区域的后平面到视点的距离
			*/
			OGL.glMatrixMode(GL.GL_PROJECTION);
			OGL.glLoadIdentity();
			// 15-degree vertical field with a fixed aspect of 1; at the compass depth of 6 the
			// visible half-height is 6 × tan(7.5°) ≈ 0.79, which holds the 0.65 disc shifted up by
			// 0.05 (top at 0.70).
			OGL.gluPerspective(15.0d,1.0d,0.1f,10.0d);
			

			OGL.glShadeModel(GL.GL_SMOOTH);   //直线和多边形的周边会具有平滑的阴影
			// Colour bytes are scaled into OpenGL's 0–1 range, e.g. R = 128 gives 0.502; alpha is
			// fixed at 1.
			OGL.glClearColor(bgColor.R/255.0f,bgColor.G/255.0f,bgColor.B/255.0f,1.0f); //设定背景颜色
			/* 函数：glEnable(GLenum cap)      功能：用来开启特定功能，它只有一个参数，所要开启的功能      
			 * GL_LINE_SMOOTH  启用线的反走样：点有几种锯齿形状 */
			OGL.glEnable(GL.GL_LINE_SMOOTH);
			
			/* 函数：glHint(GLenum target, GLenum mode);      功能：设置OpenGL中图形的显示质量
			 * 参数1：渲染质量 
			 * 参数2：渲染图形所用的渲染算法类型 GL_NICEST指明最高级的效果优先，即视觉品质最高
			 * 选择GL_NICEST：有可能包括重新计算亮度
			 * 通过glHint可以控制OpenGL如何处理对象与视图的不一致性
			 * GL_LINE_SMOOTH_HINT     线段抗锯齿复杂度提示
			 * GL_POLYGON_SMOOTH_HINT  多边形抗锯齿复杂度提示
			 * GL_POINT_SMOOTH_HINT    点抗锯齿复杂度提示
			 */
			OGL.glHint(GL.GL_POINT_SMOOTH_HINT,GL.GL_NICEST);
			
			/*      
			 * 函数：void glClear(GLbitfield mask)   
			 * 功能：glClear为缓存清除函数，使用当前的像素作为清除颜色值从而完成对缓存的清除操作
			 * 参数：可支持的缓存类型有颜色缓存（GL_COLOR_BUFFER_BIT）、深度缓存（GL_DEPTH_BUFFER_BIT）、累积缓存（GL_ACCUM_BUFFER_BIT）和模版缓存（GL_STENCIL_BUFFER_BIT）       
			 */
			OGL.glClear(GL.GL_COLOR_BUFFER_BIT);
			
			/*
			 * 函数：void glMatrixMode(GLenum mode)     功能：设置投影矩阵模式。
			 * GL_MODEVIEW对模型视景矩阵堆栈应用随后的矩阵操作	
			*/
			OGL.glMatrixMode(GL.GL_MODELVIEW);
			
			// Runs on the modelview matrix selected just above; drawCompass resets that matrix to
			// identity itself.
			drawCompass();

			OGL.glFlush();
			/* 
			 * 函数：glFlush();		功能：强制刷新缓冲区，保证绘图命令将被执行，而不是存储在缓冲区中等待其他OpenGL命令。 
			 */
		}
		/// <summary>
		/// Draw air panel
		/// </summary>
		void drawAirframe()
		{
			OGL.glColor4f(1.0f,0.0f,0.0f,1.0f);
			if (solid_airPlane)
			{
				// The silhouette is filled as six polygons that share edge vertices: body, left
				// and right side pieces, two tail pieces and the rounded cap at the top near y =
				// 0.22.
				OGL.glBegin(GL.GL_POLYGON); // 开始绘制多边形
				OGL.glVertex3f(-0.014f,0.2125f,0.0f);
				OGL.glVertex3f(-0.032f,0.086f,0.0f);
				OGL.glVertex3f(-0.0325f,0.002f,0.0f);
				OGL.glVertex3f(-0.014f,-0.1515f,0.0f);
				OGL.glVertex3f(0.014f,-0.1515f,0.0f);
				OGL.glVertex3f(0.0325f,0.002f,0.0f);
				OGL.glVertex3f(0.032f,0.086f,0.0f);
				OGL.glVertex3f(0.014f,0.2125f,0.0f);
				OGL.glEnd();                // 多边形绘制结束

				OGL.glBegin(GL.GL_POLYGON); // 开始绘制多边形
				OGL.glVertex3f(-0.032f,0.086f,0.0f);
				OGL.glVertex3f(-0.2045f,-0.06f,0.0f);
				OGL.glVertex3f(-0.212f,-0.0935f,0.0f);
				OGL.glVertex3f(-0.0325f,0.002f,0.0f);
				OGL.glEnd();
				
				OGL.glBegin(GL.GL_POLYGON);
				OGL.glVertex3f(0.032f,0.086f,0.0f);
				OGL.glVertex3f(0.2045f,-0.06f,0.0f);
				OGL.glVertex3f(0.212f,-0.0935f,0.0f);
				OGL.glVertex3f(0.0325f,0.002f,0.0f);
				OGL.glEnd();				
				
				OGL.glBegin(GL.GL_POLYGON);
				OGL.glVertex3f(-0.014f,-0.1515f,0.0f);
				OGL.glVertex3f(-0.069f,-0.208f,0.0f);
				OGL.glVertex3f(-0.0705f,-0.225f,0.0f);
				OGL.glVertex3f(0.0f,-0.2085f,0.0f);
				OGL.glVertex3f(0.014f,-0.1515f,0.0f);
				OGL.glEnd();
				
				OGL.glBegin(GL.GL_POLYGON);
				OGL.glVertex3f(0.014f,-0.1515f,0.0f);
				OGL.glVertex3f(0.069f,-0.208f,0.0f);
				OGL.glVertex3f(0.0705f,-0.225f,0.0f);
				OGL.glVertex3f(0.0f,-0.2085f,0.0f);
				OGL.glEnd();
				
				OGL.glBegin(GL.GL_POLYGON);
				OGL.glVertex3f(-0.014f,0.2125f,0.0f);
				OGL.glVertex3f(-0.0115f,0.2175f,0.0f);
				OGL.glVertex3f(-0.007f,0.2215f,0.0f);
				OGL.glVertex3f(0.0f,0.223f,0.0f);
				OGL.glVertex3f(0.007f,0.2215f,0.0f);
				OGL.glVertex3f(0.0115f,0.2175f,0.0f);
				OGL.glVertex3f(0.014f,0.2125f,0.0f);
				OGL.glEnd();
			}
			OGL.glLineWidth(lineWid);
			// The outline traces the whole silhouette once, anticlockwise from the left of the
			// top, and is drawn whatever solid_airPlane holds.
			OGL.glBegin(GL.GL_LINE_LOOP);
			OGL.glVertex3f(-0.014f,0.2125f,0.0f);
			OGL.glVertex3f(-0.032f,0.086f,0.0f);
			OGL.glVertex3f(-0.2045f,-0.06f,0.0f);
			OGL.glVertex3f(-0.212f,-0.0935f,0.0f);
			OGL.glVertex3f(-0.0325f,0.002f,0.0f);
			OGL.glVertex3f(-0.014f,-0.1515f,0.0f);
			OGL.glVertex3f(-0.069f,-0.208f,0.0f);
			OGL.glVertex3f(-0.0705f,-0.225f,0.0f);
			OGL.glVertex3f(0.0f,-0.2085f,0.0f);
			OGL.glVertex3f(0.0705f,-0.225f,0.0f);
			OGL.glVertex3f(0.069f,-0.208f,0.0f);
			OGL.glVertex3f(0.014f,-0.1515f,0.0f);
			OGL.glVertex3f(0.0325f,0.002f,0.0f);
			OGL.glVertex3f(0.212f,-0.0935f,0.0f);
			OGL.glVertex3f(0.2045f,-0.06f,0.0f);
			OGL.glVertex3f(0.032f,0.086f,0.0f);
			OGL.glVertex3f(0.014f,0.2125f,0.0f);
			OGL.glVertex3f(0.0115f,0.2175f,0.0f);
			OGL.glVertex3f(0.007f,0.2215f,0.0f);
			OGL.glVertex3f(0.0f,0.223f,0.0f);
			OGL.glVertex3f(-0.007f,0.2215f,0.0f);
			OGL.glVertex3f(-0.0115f,0.2175f,0.0f);
			OGL.glEnd();
		}
		
		void drawIndicator()
		{
			OGL.glColor4f(1.0f,0.0f,0.0f,1.0f);
			// Pointer at the top of the ring, with its apex at radius − 0.001 = 0.499 and its base
			// at ±0.015 on y = 0.47; it is drawn before the heading rotation, so it does not turn.
			OGL.glBegin(GL.GL_TRIANGLES);
			OGL.glVertex3f(0.0f,(float)(radius-0.001),0.0f);
			OGL.glVertex3f(-0.015f,(float)(radius-0.03),0.0f);
			OGL.glVertex3f(0.015f,(float)(radius-0.03),0.0f);
			OGL.glEnd();
			OGL.glLineWidth((lineWid));
			OGL.glBegin(GL.GL_LINES);
			// Short mark straight below the pointer, from 0.47 to 0.44 at 90 degrees; z is not set
			// here and keeps 0 from earlier writes.
			an=90.0f;
			xyz1[0]=(float)((radius-0.03)*Math.Cos(an*Math.PI/180.0d));
			xyz1[1]=(float)((radius-0.03)*Math.Sin(an*Math.PI/180.0d));
			xyz2[0]=(float)((radius-0.06)*Math.Cos(an*Math.PI/180.0d));
			xyz2[1]=(float)((radius-0.06)*Math.Sin(an*Math.PI/180.0d));
			OGL.glVertex3f(xyz1[0],xyz1[1],xyz1[2]);
			OGL.glVertex3f(xyz2[0],xyz2[1],xyz2[2]);
			OGL.glEnd();
			
			OGL.glLineWidth((lineWid));
			OGL.glBegin(GL.GL_LINES);
			// i = 2, 3, 4 gives 180, 270 and 360 degrees: left, bottom and right marks running
			// from 0.499 to 0.44, while the top is covered by the block above.
			for (i =2; i <5; i++)
			{
				an=i*90.0f;
				xyz1[0]=(float)((radius-0.001)*Math.Cos(an*Math.PI/180.0d));
				xyz1[1]=(float)((radius-0.001)*Math.Sin(an*Math.PI/180.0d));
				xyz1[2]=0.0f;
				xyz2[0]=(float)((radius-0.06)*Math.Cos(an*Math.PI/180.0d));
				xyz2[1]=(float)((radius-0.06)*Math.Sin(an*Math.PI/180.0d));
				xyz2[2]=0.0f;
				OGL.glVertex3f(xyz1[0],xyz1[1],xyz1[2]);
				OGL.glVertex3f(xyz2[0],xyz2[1],xyz2[2]);
			}
			OGL.glEnd();
		}
		/// <summary>
		/// Draw ticks
		/// </summary>
		void drawTicks()
		{
			OGL.glLineWidth(lineWid);
			OGL.glBegin(GL.GL_LINES);
			// i = 9..80 gives 72 ticks at 5-degree steps from 45 to 400 degrees, which wraps
			// exactly once around the circle.
			for (i = 9; i < 81; i++)
			{
				an=i*5.0f;
				xyz1[0]=(float)(radius*Math.Cos(an*Math.PI/180.0d));
				xyz1[1]=(float)(radius*Math.Sin(an*Math.PI/180.0d));
				xyz1[2]=0.0f;
				
				// Multiples of 30 (e.g. 60 or 390) get long bright ticks; others, e.g. 45 (45 % 30
				// = 15), get short grey ticks at alpha 0.9.
				if ((an % 30) == 0.0f)
				{
					tickLen=0.06d;
					OGL.glColor4f(0.9f,0.9f,0.9f,1.0f);
				}
				else
				{
					tickLen=0.03d;
					OGL.glColor4f(0.5f,0.5f,0.5f,0.9f);
				}
				// Ticks point outward from radius 0.5 to 0.56 for major ticks or 0.53 for minor
				// ones.
				xyz2[0]=(float)((radius+tickLen)*Math.Cos(an*Math.PI/180.0d));
				xyz2[1]=(float)((radius+tickLen)*Math.Sin(an*Math.PI/180.0d));
				xyz2[2]=0.0f;
				OGL.glVertex3f(xyz1[0],xyz1[1],xyz1[2]);
				OGL.glVertex3f(xyz2[0],xyz2[1],xyz2[2]);

			}
			OGL.glEnd();
		}
		/// <summary>
		/// Draw circle
		/// </summary>
		void drawCircle()
		{
			// The 72 points at radius 0.65 form a convex polygon, so a fan from the first point
			// fills the disc.
			OGL.glBegin(GL.GL_TRIANGLE_FAN);
			OGL.glColor4f(0.099f, 0.099f, 0.197f, 1.0f);
			for(i = 0; i < 72; i++)
			{
				an=i*5.0f;
				xyz1[0] = (float)((radius + 0.15d) * Math.Cos(an * Math.PI/180.0d));
				xyz1[1] = (float)((radius + 0.15d) * Math.Sin(an * Math.PI/180.0d));
				xyz1[2] = 0.0f;
				OGL.glVertex3f(xyz1[0], xyz1[1], xyz1[2]);
			}
			OGL.glEnd();
			OGL.glBegin(GL.GL_LINE_LOOP);
			OGL.glLineWidth(lineWid * 2.0f);
			OGL.glColor4f(1f, 0.9f, 0.0f, 1.0f);
			for(i = 0; i < 72; i++)
			{
				an=i*5.0f;
				xyz1[0] = (float)((radius + 0.15d) * Math.Cos(an * Math.PI/180.0d));
				xyz1[1] = (float)((radius + 0.15d) * Math.Sin(an * Math.PI/180.0d));
				xyz1[2] = 0.0f;
				OGL.glVertex3f(xyz1[0], xyz1[1], xyz1[2]);
			}
			OGL.glEnd();
		}
		
		/// <summary>
		/// Draw the number of compass
		/// </summary>
		void drawDial()
		{
			// Labels sit at radius + 0.1 = 0.6, between the long tick tips at 0.56 and the rim at
			// 0.65; what drawStr does with its arguments is defined in DrawText.
			float j=(float)(radius+0.1d);
			OGL.glLineWidth(lineWid);
			OGL.glColor4f(1.0f,0.0f,0.0f,1.0f);
			drwTxt.drawStr("N",0.0f,j,0.0f);
			drwTxt.drawStr("W",0.0f,j,90.0f);
			drwTxt.drawStr("E",0.0f,j,180.0f);
			drwTxt.drawStr("S",0.0f,j,270.0f);
			
			OGL.glColor4f(1.0f,1.0f,1.0f,1.0f);
			
			drwTxt.drawStr("3",0.0f,j,150.0f);
			drwTxt.drawStr("6",0.0f,j,330.0f);
			drwTxt.drawStr("12",0.0f,j,300.0f);
			drwTxt.drawStr("15",0.0f,j,330.0f);
			drwTxt.drawStr("21",0.0f,j,300.0f);
			drwTxt.drawStr("24",0.0f,j,330.0f);
			drwTxt.drawStr("30",0.0f,j,300.0f);
			drwTxt.drawStr("33",0.0f,j,330.0f);

		}
		
		/// <summary>
		/// Draw the compass
		/// </summary>
		void drawCompass()
		{
			OGL.glEnable(GL.GL_TEXTURE);
			OGL.glEnable(GL.GL_BLEND); //启用混合,如果不启动的话，我们无法透明的看到材质背后的场景
			// Alpha blending gives src×alpha + dst×(1−alpha), so a 0.9-alpha grey tick shows 90%
			// tick colour over the disc.
			OGL.glBlendFunc(GL.GL_SRC_ALPHA,GL.GL_ONE_MINUS_SRC_ALPHA);//定义混合函数
			
			// Resetting to identity on each paint stops the translate and the heading rotation
			// from piling up across frames.
			OGL.glLoadIdentity();
			OGL.glTranslatef(0.0f,0.05f,-6.0f);  //将物体平移（0.0f,0.05f,-6.0f）个单位 
			OGL.glLineWidth(lineWid);
			
			// The disc is drawn first so later items land on top, and everything up to the HDG
			// text comes before glRotatef and stays fixed.
			drawCircle();
			drawAirframe();
			drawIndicator();
			OGL.glColor4f(1.0f, 1.0f, 1.0f, 1.0f);
			
			// Heading is shown with one decimal, e.g. 90 becomes "HDG = 90.0", using the current
			// culture's decimal separator.
			drwTxt.drawStr("HDG = " + changed_angle.ToString("0.0"),0.0f,0.35f,0.0f);
			// This rotation applies only to the dial labels and ticks drawn after it.
			OGL.glRotatef(changed_angle,0.0f,0.0f,1.0f);
			drawDial();
			drawTicks();
			// Blending is switched off here and turned on again at the start of the next
			// drawCompass.
			OGL.glDisable(GL.GL_BLEND); //禁用混合
		}
	}
}
