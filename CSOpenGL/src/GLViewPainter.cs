/*
 * Each paint is wrapped in setup and teardown that run in constructors, so creating the object
 * does the work. GLView_PrePaint clears the color, depth and accumulation buffers to the view's
 * background color. GLView_PostPaint waits for GL, swaps buffers and releases the context.
 * GLViewPainter offers an empty virtual Paint for subclasses.
 */
namespace CSOpenGL {

internal class GLView_PrePaint : OGL {
    internal GLView_PrePaint(GLView view) {
        // Byte channels divided by 255f map 0..255 to 0..1, so R=128 gives about 0.502, and alpha
        // is fixed at 1.
        glClearColor(view.BackgroundColor.R/255f, view.BackgroundColor.G/255f,  
                     view.BackgroundColor.B/255f, 1.0f
                    );
        xAssert("ClearColor");
        glClear(OGL_FLAGS.GL_COLOR_BUFFER_BIT | 
                OGL_FLAGS.GL_DEPTH_BUFFER_BIT |
                OGL_FLAGS.GL_ACCUM_BUFFER_BIT);
        xAssert("Clear");
    }
}
internal class GLView_PostPaint : OGL {
    internal GLView_PostPaint(GLView view) {
        xAssert("Finishing painting");
        glFinish();
        xAssert("glFinish");
        // Because glFinish ran first, every queued command is done before the back buffer is
        // shown.
        wglSwapBuffers(view.ctx.hdc);
        // Passing null for both handles makes the thread's current rendering context no longer
        // current.
        wglMakeCurrent(default, default);
    }
}
public class GLViewPainter : OGL {
    public GLViewPainter() {}
    public virtual void Paint(GLView view) {}
}
}
