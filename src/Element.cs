/*
 * Draws one seven-segment character inside a user control. The Sign setter turns a character into
 * seven on/off flags and repaints the picture box, whose paint handler fills seven polygons with
 * the on or off color. Polygon corners come from RecalculatePositions, which scales fixed
 * fractions of a width and height into three horizontal bars and four vertical segments built
 * between the bars' corners. On resize the control picks a mode: small sizes draw into a fixed 200
 * by 400 bitmap that is then stretched onto the picture box, and larger sizes draw straight to the
 * screen at full size. Mouse entry on the picture box is passed to a callback.
 */
namespace Indicator
{
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;

    /// <summary>
    /// Segment letters map to the geometry as follows: f is the top bar, g the middle bar and c the
    /// bottom bar; a is upper right, b lower right, d lower left and e upper left. The Sign table
    /// and the paint handler both follow this mapping.
    /// </summary>
    internal class Element : UserControl
    {
        public delegate void del_MouseAction(object sender, System.EventArgs e);

        /// <summary>
        /// Always resized to fill the whole control in Element_Resize, and all drawing happens in
        /// its Paint handler.
        /// </summary>
        public PictureBox picBox; // container for our segmented image
        /// <summary>
        /// Called on every MouseEnter of the picture box; the parameterless constructor sets it to
        /// an empty handler.
        /// </summary>
        private del_MouseAction moved;

        enum Signs { Zero = 0, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, A, P };
        /// <summary>
        /// Size of the offscreen bitmap used in bitmap mode; segments are laid out for this size
        /// and then stretched to the picture box.
        /// </summary>
        private const int img_width = 200;
        private const int img_height = 400;
        /// <summary>
        /// A control width at or below 20, or a height at or below 40, switches to bitmap mode in
        /// Element_Resize.
        /// </summary>
        private const int criticalW = 20;
        private const int criticalH = 40;

        private Color ColOn;
        private Color ColOff;

        /// <summary>
        /// Current on/off flags for the seven segments, written by Sign and read by picBox_Paint.
        /// </summary>
        private State status;

        struct State
        {
            public bool a, b, c, d, e, f, g;
        }

        /// <summary>
        /// Can hold characters the Sign table doesn't handle; the flags then keep the previous
        /// character's pattern.
        /// </summary>
        private char Value; // value that is represented by segments

        // this points are used as base points
        private Point[] ap, bp, cp, dp, ep, fp, gp;

        // top, center and bottom points for calculation
        private Point[] tcp, tgp, tfp;

        // sides for segments
        private int lS, rS, tS, bS;

        private int W; // width of full digit
        private int H; // height of digit

        /// <summary>
        /// While true, drawing goes through the offscreen image, and RecalculatePositions uses a
        /// wider gap between segments.
        /// </summary>
        private bool bitmap; // flag that bitmap is used
        private Bitmap image; // to store bitmap image
        /// <summary>
        /// Points at whichever Graphics the current paint targets; reassigned on every paint.
        /// </summary>
        private Graphics gOut; // to draw in bitmap

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            picBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(picBox)).BeginInit();
            this.SuspendLayout();
            picBox.Location = new System.Drawing.Point(0, 0);
            picBox.Name = "picBox";
            picBox.Size = new System.Drawing.Size(129, 132);
            picBox.TabIndex = 0;
            picBox.TabStop = false;
            picBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picBox_Paint);
            picBox.MouseEnter += new System.EventHandler(this.picBox_MouseEnter);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.picBox);
            this.Name = "Element";
            this.Resize += new System.EventHandler(this.Element_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent has to run before Sign is set, because the Sign setter refreshes
        /// picBox.
        /// </summary>
        public Element(del_MouseAction onMove)
        {
            this.moved = onMove;
            this.InitializeComponent();
            status = new State();
            Sign = '0';
            ColOn = Color.CornflowerBlue;
            ColOff = Color.AliceBlue;
            // Lays out the segments for the bitmap size before any resize has happened.
            RecalculatePositions(img_width, img_height);
            bitmap = true;
            image = new Bitmap(img_width, img_height);
        }

        /// <summary>
        /// Uses the empty cork handler, so mouse entry does nothing.
        /// </summary>
        public Element()
        {
            moved = new del_MouseAction(this.cork);
            this.InitializeComponent();
            status = new State();
            Sign = '0';
            ColOn = Color.CornflowerBlue;
            ColOff = Color.AliceBlue;
            RecalculatePositions(img_width, img_height);
            bitmap = true;
            image = new Bitmap(img_width, img_height);
        }

        public char Sign
        {
            get
            {
                return Value;
            }
            // Each recognized character sets all seven flags and only one block can match, so the
            // order of the blocks doesn't matter. Recognized are the digits 0 to 9, 'A', 'P',
            // space (all off) and '-' (middle bar only). Any other character keeps the old flags
            // but still causes a repaint.
            set
            {
                Value = value;
                if (Value == '0')
                {
                    status.a = true;
                    status.b = true;
                    status.c = true;
                    status.d = true;
                    status.e = true;
                    status.f = true;
                    status.g = false;
                }
                // '1' lights only a and b, the two right-hand vertical segments.
                if (Value == '1')
                {
                    status.a = true;
                    status.b = true;
                    status.c = false;
                    status.d = false;
                    status.e = false;
                    status.f = false;
                    status.g = false;
                }

                if (Value == '2')
                {
                    status.a = true;
                    status.b = false;
                    status.c = true;
                    status.d = true;
                    status.e = false;
                    status.f = true;
                    status.g = true;
                }

                if (Value == '3')
                {
                    status.a = true;
                    status.b = true;
                    status.c = true;
                    status.d = false;
                    status.e = false;
                    status.f = true;
                    status.g = true;
                }

                if (Value == '4')
                {
                    status.a = true;
                    status.b = true;
                    status.c = false;
                    status.d = false;
                    status.e = true;
                    status.f = false;
                    status.g = true;
                }

                if (Value == '5')
                {
                    status.a = false;
                    status.b = true;
                    status.c = true;
                    status.d = false;
                    status.e = true;
                    status.f = true;
                    status.g = true;
                }

                if (Value == '6')
                {
                    status.a = false;
                    status.b = true;
                    status.c = true;
                    status.d = true;
                    status.e = true;
                    status.f = true;
                    status.g = true;
                }

                if (Value == '7')
                {
                    status.a = true;
                    status.b = true;
                    status.c = false;
                    status.d = false;
                    status.e = false;
                    status.f = true;
                    status.g = false;
                }
                if (Value == '8')
                {
                    status.a = true;
                    status.b = true;
                    status.c = true;
                    status.d = true;
                    status.e = true;
                    status.f = true;
                    status.g = true;
                }

                if (Value == '9')
                {
                    status.a = true;
                    status.b = true;
                    status.c = true;
                    status.d = false;
                    status.e = true;
                    status.f = true;
                    status.g = true;
                }

                // 'A' lights everything except c, the bottom bar.
                if (Value == 'A')
                {
                    status.a = true;
                    status.b = true;
                    status.c = false;
                    status.d = true;
                    status.e = true;
                    status.f = true;
                    status.g = true;
                }

                // 'P' turns off b and c, the lower right segment and the bottom bar.
                if (Value == 'P')
                {
                    status.a = true;
                    status.b = false;
                    status.c = false;
                    status.d = true;
                    status.e = true;
                    status.f = true;
                    status.g = true;
                }

                if (Value == ' ')
                {
                    status.a = false;
                    status.b = false;
                    status.c = false;
                    status.d = false;
                    status.e = false;
                    status.f = false;
                    status.g = false;
                }

                if (Value == '-')
                {
                    status.a = false;
                    status.b = false;
                    status.c = false;
                    status.d = false;
                    status.e = false;
                    status.f = false;
                    status.g = true;
                }
                // Repaints at once, so the new flags show without waiting for the next
                // invalidation.
                UpdateView();
            }
        }

        /// <summary>
        /// Segment light color.
        /// </summary>
        public Color ColorON
        {
            get
            {
                return ColOn;
            }
            set
            {
                // Only stores the color; it appears on the next repaint, because nothing here
                // triggers one.
                ColOn = value;
            }
        }

        /// <summary>
        /// Segment dark color.
        /// </summary>
        public Color ColorOFF
        {
            get
            {
                return ColOff;
            }
            set
            {
                ColOff = value;
            }
        }

        public void setDigit(int dig)
        {
            // Goes through the decimal string of dig. char.Parse throws a FormatException unless
            // that string is a single character, so only 0 through 9 work.
            Sign = char.Parse(dig.ToString());
        }

        public int getDigit()
        {
            // int.Parse throws a FormatException for 'A', 'P', space and '-', so this works only
            // while a digit is shown.
            return int.Parse(Sign.ToString());
        }

        /// <summary>
        /// Calculate points that will be used to draw image.
        /// </summary>
        /// <param name="width">Full width of region where to draw.</param>
        /// <param name="height">Fill height of region where to draw.</param>
        private void RecalculatePositions(int width, int height)
        {
            // The left and top edges are zero, so the layout starts at the origin of the drawing
            // surface.
            lS = 0;
            rS = width;
            tS = 0;
            bS = height;
            W = width;
            H = height;

            int heightOffset = 0;
            // Gap between the vertical segments and the bars. In bitmap mode it is 1.3 percent of
            // the height, but at least 5: for H = 400 that is round(5.2) = 5. Direct mode uses 1
            // pixel.
            if (bitmap)
            {
                heightOffset = round(0.013 * H); // use height of image
                if (heightOffset < 5)
                {
                    heightOffset = 5;
                }
            }
            else
            {
                heightOffset = 1;
            }

            tfp = new Point[4];
            // Top bar as a trapezoid; for 200 by 400 its corners are (30,8), (70,48), (150,48),
            // (190,8). It sits further right than the bottom bar, which slants the digit.
            tfp[0] = new Point(round(lS + 0.15 * W), round(tS + 0.02 * H));
            tfp[1] = new Point(round(lS + 0.35 * W), round(tS + 0.12 * H));
            tfp[2] = new Point(round(rS - 0.25 * W), round(tS + 0.12 * H));
            tfp[3] = new Point(round(rS - 0.05 * W), round(tS + 0.02 * H));

            tgp = new Point[6];
            // Middle bar as a hexagon pointed at both ends; for 200 by 400: (62,180), (20,200),
            // (58,220), (138,220), (180,200), (142,180).
            tgp[0] = new Point(round(lS + 0.31 * W), round(tS + 0.45 * H));
            tgp[1] = new Point(round(lS + 0.10 * W), round(tS + 0.50 * H));
            tgp[2] = new Point(round(lS + 0.29 * W), round(tS + 0.55 * H));
            tgp[3] = new Point(round(rS - 0.31 * W), round(tS + 0.55 * H));
            tgp[4] = new Point(round(rS - 0.10 * W), round(tS + 0.50 * H));
            tgp[5] = new Point(round(rS - 0.29 * W), round(tS + 0.45 * H));

            tcp = new Point[4];
            // Bottom bar; for 200 by 400: (10,392), (50,352), (130,352), (170,392).
            tcp[0] = new Point(round(lS + 0.05 * W), round(bS - 0.02 * H));
            tcp[1] = new Point(round(lS + 0.25 * W), round(bS - 0.12 * H));
            tcp[2] = new Point(round(rS - 0.35 * W), round(bS - 0.12 * H));
            tcp[3] = new Point(round(rS - 0.15 * W), round(bS - 0.02 * H));


            // The bars are drawn from copies of these arrays, while the vertical segments below
            // read the originals.
            fp = (Point[])tfp.Clone();
            cp = (Point[])tcp.Clone();
            gp = (Point[])tgp.Clone();

            // a
            ap = new Point[4];
            // Segment a joins the right end of the top bar to the right tip of the middle bar,
            // pulled in by heightOffset at both ends. For 200 by 400 with a gap of 5 it runs
            // (190,13), (180,195), (142,175), (150,53).
            ap[0] = new Point(round(tfp[3].X), round(tfp[3].Y + heightOffset));
            ap[1] = new Point(round(tgp[4].X), round(tgp[4].Y - heightOffset));
            ap[2] = new Point(round(tgp[5].X), round(tgp[5].Y - heightOffset));
            ap[3] = new Point(round(tfp[2].X), round(tfp[2].Y + heightOffset));

            //b
            bp = new Point[4];
            // Segment b runs from the right tip of the middle bar down to the right end of the
            // bottom bar.
            bp[0] = new Point(round(tgp[4].X), round(tgp[4].Y + heightOffset));
            bp[1] = new Point(round(tcp[3].X), round(tcp[3].Y - heightOffset));
            bp[2] = new Point(round(tcp[2].X), round(tcp[2].Y - heightOffset));
            bp[3] = new Point(round(tgp[3].X), round(tgp[3].Y + heightOffset));

            //d
            dp = new Point[4];
            // Segment d runs from the left tip of the middle bar down to the left end of the
            // bottom bar.
            dp[0] = new Point(round(tgp[1].X), round(tgp[1].Y + heightOffset));
            dp[1] = new Point(round(tcp[0].X), round(tcp[0].Y - heightOffset));
            dp[2] = new Point(round(tcp[1].X), round(tcp[1].Y - heightOffset));
            dp[3] = new Point(round(tgp[2].X), round(tgp[2].Y + heightOffset));

            //e
            ep = new Point[4];
            // Segment e runs from the left end of the top bar down to the left tip of the middle
            // bar.
            ep[0] = new Point(round(tfp[0].X), round(tfp[0].Y + heightOffset));
            ep[1] = new Point(round(tgp[1].X), round(tgp[1].Y - heightOffset));
            ep[2] = new Point(round(tgp[0].X), round(tgp[0].Y - heightOffset));
            ep[3] = new Point(round(tfp[1].X), round(tfp[1].Y + heightOffset));
        }

        /// <summary>
        /// Redraw indicator output.
        /// </summary>
        protected void UpdateView()
        {
            // Refresh invalidates the picture box and repaints it immediately, which runs
            // picBox_Paint.
            picBox.Refresh();
        }

        /// <summary>
        /// Redraw indicator image.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Paint event arguments.</param>
        private void picBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics gScreen = e.Graphics;
            Graphics b = Graphics.FromImage(image);
            Brush brushOn = new SolidBrush(ColOn);
            Brush brushOff = new SolidBrush(ColOff);
            // This interpolation mode affects only the DrawImage call that stretches the bitmap at
            // the end.
            gScreen.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

            // Direct mode draws with the paint event's Graphics. Bitmap mode first clears the
            // image to the picture box's background color and then draws there.
            if (!bitmap)
            {
                gOut = gScreen;
            }
            else
            {
                b.Clear(picBox.BackColor);
                gOut = b;
            }
            // Antialiasing smooths the slanted polygon edges on either target.
            gOut.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Every segment is filled either way, with the on or the off brush, so unlit segments
            // stay visible in the dark color.
            if (status.a)
            {
                gOut.FillPolygon(brushOn, ap);
            }
            else
            {
                gOut.FillPolygon(brushOff, ap);
            }

            if (status.b)
            {
                gOut.FillPolygon(brushOn, bp);
            }
            else
            {
                gOut.FillPolygon(brushOff, bp);
            }

            if (status.d)
            {
                gOut.FillPolygon(brushOn, dp);
            }
            else
            {
                gOut.FillPolygon(brushOff, dp);
            }

            if (status.e)
            {
                gOut.FillPolygon(brushOn, ep);
            }
            else
            {
                gOut.FillPolygon(brushOff, ep);
            }

            if (status.c)
            {
                gOut.FillPolygon(brushOn, cp);
            }
            else
            {
                gOut.FillPolygon(brushOff, cp);
            }

            if (status.f)
            {
                gOut.FillPolygon(brushOn, fp);
            }
            else
            {
                gOut.FillPolygon(brushOff, fp);
            }

            if (status.g)
            {
                gOut.FillPolygon(brushOn, gp);
            }
            else
            {
                gOut.FillPolygon(brushOff, gp);
            }

            if (bitmap)
            {
                // draw calculated bitmap image on screen
                gScreen.DrawImage(image, 0, 0, picBox.Size.Width, picBox.Size.Height);
            }
        }

        /// <summary>
        /// Keeps the picture box covering the control and picks the drawing mode. For example, at
        /// 15 by 100 the width is at most 20, so the layout is computed for 200 by 400 and scaled
        /// down. At 100 by 200 the layout is computed directly for 100 by 200 with a 1 pixel gap.
        /// </summary>
        public void Element_Resize(object sender, System.EventArgs e)
        {
            picBox.Location = new Point(0, 0);
            picBox.Width = this.Width;
            picBox.Height = this.Height;
            if ((this.Width <= criticalW) || (this.Height <= criticalH))
            {
                // bitmap has to be set before RecalculatePositions, which reads it to choose the
                // gap.
                bitmap = true;
                RecalculatePositions(img_width, img_height);
            }
            else
            {
                bitmap = false;
                RecalculatePositions(picBox.Width, picBox.Height);
            }
        }
        private void picBox_MouseEnter(object sender, System.EventArgs e)
        {
            // Passes the picture box as the sender, not this control.
            moved(sender, e);
        }
        /// <summary>
        /// Empty default for the mouse callback.
        /// </summary>
        private void cork(object sender, System.EventArgs e)
        {
        }
        private int round(double f)
        {
            // Adds 0.5 and then truncates toward zero, so 29.5 becomes 30 and 5.2 becomes 5. This
            // rounds half up for non-negative values such as these coordinates; a negative value
            // like -1.2 gives 0.
            return (int)(f + 0.5);
        }
    }
}
