/*
 * Draws short text strings as vector stroke glyphs using OpenTK's immediate-mode OpenGL calls.
 * drawStr rotates the current matrix, then lays the characters of a string side by side on a fixed
 * 0.026 pitch around the given point, handing each one to drawTxt. drawTxt looks the character up
 * in a hand-built table of line segments (and one filled quad) and emits them in a single
 * Begin/End block. Colour, line width and transform therefore all come from whatever OpenGL state
 * the caller has set. Only the listed upper-case letters, the digits and three symbols have
 * shapes; any other character takes a slot but draws nothing.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;
using OpenTK.Platform;

namespace NavGUI
{
    /// <summary>
    /// Holds no fields, and every result is a side effect on the OpenGL context, so its methods may
    /// only be called while a context is current.
    /// </summary>
    class DrawText
    {
        /// <summary>
        /// Nothing to initialise: no state is kept between calls, so one instance can draw any
        /// number of strings.
        /// </summary>
        public DrawText() { }

        /// <summary>
        /// Draws inStr as a row of glyphs on baseline y, spread along x around x, after turning the
        /// current matrix (whichever matrix mode the caller selected) by deg degrees about the z
        /// axis. Because the rotation is applied before the vertices, it pivots about the origin of
        /// the current coordinates, not about (x, y). For example, deg 90 with x 0.5 and y 0 puts
        /// the text near (0, 0.5), with the glyphs themselves turned a quarter turn.
        /// </summary>
        public void drawStr(string inStr, float x, float y, float deg)
        {
            int i = 0;
            int length = 0;

            // Reading Length throws for a null inStr, before any OpenGL state is touched.
            length = inStr.Length;

            // The rotation multiplies into the current matrix and is not undone here, so it stays
            // in effect after return. Two calls with deg 45 leave a 90 degree turn, so a caller
            // that needs the earlier matrix must save and restore it around this call. The
            // rotation happens even for an empty string.
            GL.Rotate(deg, 0, 0, 1);
            // An empty string skips the loop and emits no vertices.
            if (length > 0)
            {
                i = 0;
                while (i < length)
                {
                    char c = inStr[i];
                    // The offset uses integer division of length, so an odd-length string is
                    // centred on x and an even-length one sits half a cell to the left. For "SSE"
                    // (length 3, length / 2 = 1) the cells land at x - 0.026, x and x + 0.026. For
                    // "NE" (length 2, length / 2 = 1) they land at x - 0.026 and x, centred at x -
                    // 0.013. Glyphs reach out to x ± 0.01, so the 0.026 pitch leaves about 0.006
                    // of clear space between neighbours.
                    float tx = x + (i - length / 2) * 0.026f;
                    // Every character shares the baseline y. There is no line breaking, so a
                    // newline is just another unmatched character that leaves a blank cell.
                    float ty = y;
                    // drawTxt opens and closes its own Begin/End block, so this loop must not be
                    // called from inside another GL.Begin block.
                    drawTxt(c, tx, ty);
                    i++;
                }
            }
        }

        /// <summary>
        /// Emits the strokes for one character centred at (x, y) in the z = 0 plane. Glyphs fit a
        /// cell about 0.02 wide (x ± 0.01) and 0.04 to 0.044 tall, since their tops and bottoms sit
        /// at y ± 0.02 or y ± 0.022. Matching is exact and case-sensitive. A character with no
        /// case, such as a space or a lower-case letter, issues no Begin/End and no vertices.
        /// </summary>
        public void drawTxt(char con, float x, float y)
        {
            // Most cases use BeginMode.Lines, where each two consecutive vertices form an
            // independent segment. A connected stroke therefore repeats each shared corner vertex.
            // Each block's vertex count must stay even, or OpenGL drops the unpaired last vertex.
            switch (con)
            {
                // Two verticals at x ± 0.01 and a diagonal from top left to bottom right, all at
                // the full ± 0.022 height.
                case 'N':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.022f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.022f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.022f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.022f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.022f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.022f, 0.0f);
                    GL.End();
                    break;
                // Eleven segments trace one continuous path. It starts at the upper right, goes
                // over the top and down the left to a middle bar at y, then around the lower right
                // to end at the bottom left. The corners are cut back by 0.005 so the curves look
                // rounded.
                case 'S':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x - 0.005f, y, 0.0f);

                    GL.Vertex3(x - 0.005f, y, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.End();
                    break;
                // The top, bottom and left strokes span the cell at ± 0.02. The middle bar stops
                // at x + 0.005, so it is shorter than the other two bars.
                case 'E':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.01f, y, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.02f, 0.0f);
                    GL.End();
                    break;
                // Four diagonals zig-zag between y + 0.022 and y - 0.022 at x steps of 0.005,
                // giving two pointed valleys.
                case 'W':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.022f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.022f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.022f, 0.0f);
                    GL.Vertex3(x, y + 0.022f, 0.0f);

                    GL.Vertex3(x, y + 0.022f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.022f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.022f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.022f, 0.0f);
                    GL.End();
                    break;
                // Two full-height verticals at x ± 0.01, joined by a bar along y.
                case 'H':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.022f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.022f, 0.0f);

                    GL.Vertex3(x - 0.01f, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.022f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.022f, 0.0f);
                    GL.End();
                    break;
                // The right side is a vertical at x + 0.01 with cut corners to the top and bottom
                // bars. The stem sits at x - 0.005, while the top and bottom bars run on out to x
                // - 0.01.
                case 'D':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.End();
                    break;
                // The same chamfered outline as 'C', plus a right-side vertical from y - 0.02 up
                // to y and an inward bar from x to x + 0.01 along y.
                case 'G':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y, 0.0f);

                    GL.Vertex3(x, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y, 0.0f);
                    GL.End();
                    break;
                // The bowl covers the upper half: a top bar, a chamfered right side from y + 0.015
                // down to y + 0.005, and a bar back to the stem along y. The stem at x - 0.01
                // drops to y - 0.022.
                case 'P':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x - 0.01f, y, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.022f, 0.0f);
                    GL.End();
                    break;
                // Bars 0.01 wide at the top and bottom, with the stem on x.
                case 'I':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x, y + 0.02f, 0.0f);
                    GL.Vertex3(x, y - 0.02f, 0.0f);
                    GL.End();
                    break;
                // A full-width bar at y + 0.02 and a stem on x down to y - 0.022.
                case 'T':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.02f, 0.0f);

                    GL.Vertex3(x, y + 0.02f, 0.0f);
                    GL.Vertex3(x, y - 0.022f, 0.0f);
                    GL.End();
                    break;
                // Seven of the eight segments of the 'O' outline, leaving out the right vertical,
                // so the open ends stop at y ± 0.015 on the right.
                case 'C':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.End();
                    break;
                // The same bowl and stem as 'P', plus a leg from the bowl's join at (x + 0.005, y)
                // down to (x + 0.01, y - 0.022).
                case 'R':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x - 0.01f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.022f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.022f, 0.0f);
                    GL.End();
                    break;
                // A closed ring of eight segments. Straight sides at x ± 0.01 run between y ±
                // 0.015 and join the top and bottom bars through 0.005 chamfers. '0' below uses
                // the identical vertex list.
                case 'O':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.End();
                    break;
                // A stem from y + 0.022 down to y - 0.02, then a base out to x + 0.01.
                case 'L':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.022f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.02f, 0.0f);
                    GL.End();
                    break;

                // standard text symbols
                case '=':
                    // Two full-width bars 0.01 apart, placed symmetrically about y.
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);
                    GL.End();
                    break;
                // A single full-width bar along y.
                case '-':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y, 0.0f);
                    GL.End();
                    break;
                // The only filled glyph is a Quads block of four vertices that forms a 0.007
                // square. It sits on the y - 0.02 line, right of centre, from x + 0.001 to x +
                // 0.008. A Quads block needs a multiple of four vertices.
                case '.':
                    GL.Begin(BeginMode.Quads);
                    GL.Vertex3(x + 0.001f, y - 0.013f, 0.0f);
                    GL.Vertex3(x + 0.008f, y - 0.013f, 0.0f);
                    GL.Vertex3(x + 0.008f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.001f, y - 0.02f, 0.0f);
                    GL.End();
                    break;
                // The same vertex list as 'O', so zero and the letter draw the same.
                case '0':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.End();
                    break;
                // A stem on x with a short flag to the upper left and a 0.01-wide foot at the
                // bottom.
                case '1':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.015f, 0.0f);

                    GL.Vertex3(x, y + 0.02f, 0.0f);
                    GL.Vertex3(x, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.End();
                    break;
                // The upper hook is the same as in '3'. A diagonal then runs from the right side
                // at y + 0.005 to the lower left, followed by a short drop and a full-width base
                // at y - 0.02.
                case '2':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.02f, 0.0f);
                    GL.End();
                    break;
                // The upper and lower hooks meet at a middle bar from x - 0.005 to x + 0.005 along
                // y. The lower hook starts again from (x + 0.005, y), the right end of that bar.
                case '3':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x - 0.005f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.End();
                    break;
                // A diagonal runs from the top of the stem at x + 0.002 down-left to a full-width
                // crossbar at y - 0.005. The stem continues to y - 0.022, below the crossbar.
                case '4':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.002f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x + 0.002f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.002f, y - 0.022f, 0.0f);
                    GL.End();
                    break;
                // A top bar drawn right to left, then the left side down to y + 0.002. A bar then
                // leads into a chamfered lower bowl that ends at (x - 0.01, y - 0.015).
                case '5':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.002f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.002f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.002f, 0.0f);

                    GL.Vertex3(x + 0.005f, y + 0.002f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.007f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.007f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.End();
                    break;
                // Starts with the hook at the top right, then runs down the full left side. It
                // closes a lower loop whose top bar runs back along y to the left side.
                case '6':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x - 0.01f, y, 0.0f);

                    GL.End();
                    break;
                // A full-width top bar, then a diagonal from the top right to (x - 0.002, y -
                // 0.022).
                case '7':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x - 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.02f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.02f, 0.0f);
                    GL.Vertex3(x - 0.002f, y - 0.022f, 0.0f);
                    GL.End();
                    break;
                // One path goes around the outside and is pinched in to x ± 0.005 at y on both
                // sides. A final bar crosses the waist along y.
                case '8':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);

                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.005f, 0.0f);

                    GL.Vertex3(x - 0.01f, y - 0.005f, 0.0f);
                    GL.Vertex3(x - 0.005f, y, 0.0f);

                    GL.Vertex3(x - 0.005f, y, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y, 0.0f);
                    GL.Vertex3(x + 0.005f, y, 0.0f);
                    GL.End();
                    break;
                // The right side runs the full height between the chamfers. The upper-left loop
                // closes with a bar along y from x - 0.005 to the right side. The bottom curls
                // left to end at (x - 0.01, y - 0.017).
                case '9':
                    GL.Begin(BeginMode.Lines);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);

                    GL.Vertex3(x + 0.01f, y - 0.015f, 0.0f);
                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x + 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y - 0.02f, 0.0f);
                    GL.Vertex3(x - 0.01f, y - 0.017f, 0.0f);

                    GL.Vertex3(x - 0.005f, y, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.005f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.005f, 0.0f);
                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);

                    GL.Vertex3(x - 0.01f, y + 0.015f, 0.0f);
                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y + 0.02f, 0.0f);
                    GL.Vertex3(x + 0.005f, y + 0.02f, 0.0f);

                    GL.Vertex3(x - 0.005f, y, 0.0f);
                    GL.Vertex3(x + 0.01f, y, 0.0f);
                    GL.End();
                    break;
            }
        }
    }
}
