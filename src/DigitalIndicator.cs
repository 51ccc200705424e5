/*
 * Shows four integers on ten Indicator.Element digit controls grouped 3, 2, 2 and 3, with a pair
 * of small PictureBox dots between neighbouring groups. The value setters split a number into
 * per-element digits or a leading minus sign. The colour and colon setters push colours down to
 * the elements and dots. The group visibility setters keep quantityOfElements and
 * quantityOfDotPairs in step with what is visible. All sizing and placement happens in
 * Clock_Resize, which runs on every Resize and is also raised by the alignment and visibility
 * setters through OnResize, so any change to those counts or to align must be followed by a layout
 * pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DigitalIndicator
{
    public partial class DigitalIndicator : UserControl
    {
        /// <summary>
        /// Initial dot size, used only in the constructor; Clock_Resize later replaces dot sizes
        /// with values scaled from the panel size.
        /// </summary>
        private int dotW;
        private int dotH;
        Color activeColor;
        Color nonActiveColor;
        Color dotsActiveColor;
        Color dotsInactiveColor;
        /// <summary>
        /// Number of digit elements currently visible: 10 with every group shown, reduced by 2, 2
        /// or 3 as groups two, three or four are hidden. Stretch layout divides by it.
        /// </summary>
        int quantityOfElements;
        /// <summary>
        /// Number of visible dot pairs, 3 when all groups are shown; each group toggle moves it by
        /// one.
        /// </summary>
        int quantityOfDotPairs;
        /// <summary>
        /// Visibility flags read by Clock_Resize to decide where later groups start; the Show*Group
        /// setters compare against them so counts change only on a real transition.
        /// </summary>
        bool group1;
        bool group2;
        bool group3;
        bool group4;
        /// <summary>
        /// Whether each dot pair is painted with dotsActiveColor (true) or dotsInactiveColor
        /// (false); the dot colour setters reapply these so a colour change reaches the dots.
        /// </summary>
        bool dots1On;
        bool dots2On;
        bool dots3On;
        Align align;
        /// <summary>
        /// Last accepted value for each group, returned by the getters; a rejected out-of-range
        /// value leaves them and the display unchanged.
        /// </summary>
        int v1;
        int v2;
        int v3;
        int v4;

        public DigitalIndicator()
        { 
            // Set before anything can raise Resize, because Clock_Resize uses these counts and
            // divides by quantityOfElements in Stretch mode.
            quantityOfElements = 10;
            quantityOfDotPairs = 3;
            InitializeComponent();

            dotH = 20;
            dotW = 10;
            dot1.Height = dotH;
            dot1.Width = dotW;
            dot2.Height = dotH;
            dot2.Width = dotW;
            dot3.Height = dotH;
            dot3.Width = dotW;
            dot4.Height = dotH;
            dot4.Width = dotW;
            
            group1 = group2 = group3 = group4 = true;
            dots1On = false; dots2On = false; dots3On = false;
            v1 = v2 = v3 = v4 = 0;
            
            // The colon flags are set before the dot colours, so the dots first get the default
            // colours; the later DotsActiveColor and DotsInactiveColor setters reapply the flags
            // with the real colours.
            this.ActiveColor = Color.Lime;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            this.BackgroundColor = Color.Black;
            this.Colon1On = true;
            this.Colon2On = true;
            this.Colon3On = true;
            this.DotsActiveColor = Color.Lime;
            this.DotsInactiveColor = Color.Black;
            this.InactiveColor = Color.Black;
            this.Location = new Point(12, 12);
            // Assigned to the field rather than through Aligment to avoid an extra layout pass;
            // the Size assignment below changes the size and so runs Clock_Resize with Center
            // alignment.
            this.align = Align.Center;
            this.Size = new Size(471, 115);
        }

        /// <summary>
        /// Gets ot sets alignment mode for horizintal position of indicators.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets ot sets alignment mode for horizintal position of indicators."), RefreshProperties(RefreshProperties.All)]
        public Align Aligment
        {
            get { return this.align; }
            set
            {
                this.align = value;
                // OnResize raises Resize, which runs Clock_Resize; passing null is harmless
                // because that handler does not read its EventArgs.
                OnResize(null);
            }
        }

        /// <summary>
        /// Gets or sets the background color of Digital Clock Control.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the background color of Digital Clock Control."), RefreshProperties(RefreshProperties.All)]
        public Color BackgroundColor
        {
            get { return this.clockPanel.BackColor; }
            set
            {
                this.clockPanel.BackColor = value;
                // Refresh repaints the control and its children at once, so the new colour shows
                // without waiting for another paint.
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the integer value to display
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the integer value to display"), RefreshProperties(RefreshProperties.All)]
        public int SetFirstValue
        {
            get { return this.v1; }
            set
            {
                // Accepts 0..999 as three digits or -1..-99 as a minus sign plus two digits;
                // anything else is ignored. Example: 472 gives 472/100 = 4, 72/10 = 7 and 72%10 =
                // 2.
                if (value >= 0 && value < 1000)
                {
                    this.element1.setDigit(value / 100);
                    this.element2.setDigit((value % 100) / 10);
                    this.element3.setDigit((value % 100) % 10);
                    this.v1 = value;
                }
                else if(value < 0 && value > -100)
                {
                    // For a negative value the first element shows '-', and the magnitude fills
                    // the other two elements. Example: -57 gives '-', 57/10 = 5 and 57%10 = 7.
                    this.element1.Sign = '-';
                    this.element2.setDigit(-value / 10);
                    this.element3.setDigit(-value % 10);
                    this.v1 = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the integer value to display.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the integer value to display."), RefreshProperties(RefreshProperties.All)]
        public int SetSecondValue
        {
            get { return this.v2; }
            set
            {
                // Two-digit group: 0..99 as tens and units (38 gives 3 and 8), or -1..-9 as '-'
                // plus one digit; other values are ignored.
                if (value >= 0 && value < 100)
                {
                    this.element4.setDigit(value / 10);
                    this.element5.setDigit(value % 10);
                    this.v2 = value;
                }
                else if (value < 0 && value > -10)
                {
                    this.element4.Sign = '-';
                    this.element5.setDigit(-value % 10);
                    this.v2 = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the integer value to display.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the integer value to display."), RefreshProperties(RefreshProperties.All)]
        public int SetThirdValue
        {
            get { return this.v3; }
            set
            {
                // Same two-digit rule as the second group, written to element6 and element7.
                if (value >= 0 && value < 100)
                {
                    this.element6.setDigit(value / 10);
                    this.element7.setDigit(value % 10);
                    this.v3 = value;
                }
                else if (value < 0 && value > -10)
                {
                    this.element6.Sign = '-';
                    this.element7.setDigit(-value % 10);
                    this.v3 = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the integer value to display.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the integer value to display."), RefreshProperties(RefreshProperties.All)]
        public int SetFourthValue
        {
            get { return this.v4; }
            set
            {
                // Same three-digit rule as the first group, written to elements 8 to 10 (for
                // example -57 gives '-', 5 and 7).
                if (value >= 0 && value < 1000)
                {
                    this.element8.setDigit(value / 100);
                    this.element9.setDigit((value % 100) / 10);
                    this.element10.setDigit((value % 100) % 10);
                    this.v4 = value;
                }
                else if (value < 0 && value > -100)
                {
                    this.element8.Sign = '-';
                    this.element9.setDigit(-value / 10);
                    this.element10.setDigit(-value % 10);
                    this.v4 = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the second group of digits is shown or not.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets whether the second group of digits is shown or not."), RefreshProperties(RefreshProperties.All)]
        public bool ShowSecondGroup
        {
            get { return this.group2; }
            set
            {
                // Counts change only when the flag actually flips, so assigning the same value
                // twice cannot add or subtract twice.
                if (group2 == false && value != false)
                {
                    // The second group adds two digit elements and dot1/dot2, the pair between the
                    // first and second groups.
                    this.quantityOfElements += 2;
                    this.quantityOfDotPairs++;
                    this.element4.Visible = this.element5.Visible = true;
                    this.dot1.Visible = this.dot2.Visible = true;
                }
                else if (group2 && value == false)
                {
                    this.quantityOfElements -= 2;
                    this.quantityOfDotPairs--;
                    this.element4.Visible = this.element5.Visible = false;
                    this.dot1.Visible = this.dot2.Visible = false;
                }
                this.group2 = value;
                // Relayout so the following groups close up or open the gap left by this group.
                this.OnResize(null);
            }
        }

        /// <summary>
        /// Gets or sets whether the third group of digits is shown or not.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets whether the third group of digits is shown or not."), RefreshProperties(RefreshProperties.All)]
        public bool ShowThirdGroup
        {
            get { return this.group3; }
            set
            {
                // The third group owns element6, element7 and dot3/dot4, the pair in front of it.
                if (group3 == false && value != false)
                {
                    this.quantityOfElements += 2;
                    this.quantityOfDotPairs++;
                    this.element6.Visible = this.element7.Visible = true;
                    this.dot3.Visible = this.dot4.Visible = true;
                }
                else if (group3 && value == false)
                {
                    this.quantityOfElements -= 2;
                    this.quantityOfDotPairs--;
                    this.element6.Visible = this.element7.Visible = false;
                    this.dot3.Visible = this.dot4.Visible = false;
                }
                this.group3 = value;
                this.OnResize(null);
            }
        }

        /// <summary>
        /// Gets or sets whether the fourth group of digits is shown or not.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets whether the fourth group of digits is shown or not."), RefreshProperties(RefreshProperties.All)]
        public bool ShowFourthGroup
        {
            get { return this.group4; }
            set
            {
                if (group4 == false && value != false)
                {
                    // The fourth group has three digits, so it moves quantityOfElements by 3; its
                    // dots are dot5/dot6.
                    this.quantityOfElements += 3;
                    this.quantityOfDotPairs++;
                    this.element8.Visible = this.element9.Visible = this.element10.Visible = true;
                    this.dot5.Visible = this.dot6.Visible = true;
                }
                else if (group4 && value == false)
                {
                    this.quantityOfElements -= 3;
                    this.quantityOfDotPairs--;
                    this.element8.Visible = this.element9.Visible = this.element10.Visible = false;
                    this.dot5.Visible = this.dot6.Visible = false;
                }
                this.group4 = value;
                this.OnResize(null);
            }
        }

        /// <summary>
        /// Gets or sets whether the first colon has active color or inactive.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets whether the first colon has active color or inactive."), RefreshProperties(RefreshProperties.All)]
        public bool Colon1On
        {
            get { return this.dots1On; }
            set
            {
                this.dots1On = value;
                // Each colon is a pair of dots painted together with the stored active or inactive
                // dot colour.
                if (value)
                {
                    this.dot1.BackColor = this.dotsActiveColor;
                    this.dot2.BackColor = this.dotsActiveColor;
                }
                else
                {
                    this.dot1.BackColor = this.dotsInactiveColor;
                    this.dot2.BackColor = this.dotsInactiveColor;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets whether the second colon has active color or inactive.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets whether the second colon has active color or inactive."), RefreshProperties(RefreshProperties.All)]
        public bool Colon2On
        {
            get { return this.dots2On; }
            set
            {
                this.dots2On = value;
                if (value)
                {
                    this.dot3.BackColor = this.dotsActiveColor;
                    this.dot4.BackColor = this.dotsActiveColor;
                }
                else
                {
                    this.dot3.BackColor = this.dotsInactiveColor;
                    this.dot4.BackColor = this.dotsInactiveColor;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets whether the third colon has active color or inactive.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets whether the first colon has active color or inactive."), RefreshProperties(RefreshProperties.All)]
        public bool Colon3On
        {
            get { return this.dots3On; }
            set
            {
                this.dots3On = value;
                if (value)
                {
                    this.dot5.BackColor = this.dotsActiveColor;
                    this.dot6.BackColor = this.dotsActiveColor;
                }
                else
                {
                    this.dot5.BackColor = this.dotsInactiveColor;
                    this.dot6.BackColor = this.dotsInactiveColor;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the color for "active" segments of digits.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the color for \"active\" segments of digits."), RefreshProperties(RefreshProperties.All)]
        public Color ActiveColor
        {
            get { return this.activeColor; }
            set
            {
                this.activeColor = value;
                // Each of the ten elements gets the colour, hidden ones included, so a group shown
                // later already matches.
                this.element1.ColorON = this.activeColor;
                this.element2.ColorON = this.activeColor;
                this.element3.ColorON = this.activeColor;
                this.element4.ColorON = this.activeColor;
                this.element5.ColorON = this.activeColor;
                this.element6.ColorON = this.activeColor;
                this.element7.ColorON = this.activeColor;
                this.element8.ColorON = this.activeColor;
                this.element9.ColorON = this.activeColor;
                this.element10.ColorON = this.activeColor;
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the color for "inactive" segments of digits.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the color for \"inactive\" segments of digits."), RefreshProperties(RefreshProperties.All)]
        public Color InactiveColor
        {
            get { return this.nonActiveColor; }
            set
            {
                this.nonActiveColor = value;
                this.element1.ColorOFF = this.nonActiveColor;
                this.element2.ColorOFF = this.nonActiveColor;
                this.element3.ColorOFF = this.nonActiveColor;
                this.element4.ColorOFF = this.nonActiveColor;
                this.element5.ColorOFF = this.nonActiveColor;
                this.element6.ColorOFF = this.nonActiveColor;
                this.element7.ColorOFF = this.nonActiveColor;
                this.element8.ColorOFF = this.nonActiveColor;
                this.element9.ColorOFF = this.nonActiveColor;
                this.element10.ColorOFF = this.nonActiveColor;
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the "active" color for dots, that are separating the digits.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the \"active\" color for dots, that are separating the digits."), RefreshProperties(RefreshProperties.All)]
        public Color DotsActiveColor
        {
            get { return this.dotsActiveColor; }
            set
            {
                this.dotsActiveColor = value;
                // Reassigning the colon flags repaints every dot pair with the new colour without
                // changing any on/off state.
                this.Colon1On = this.dots1On;
                this.Colon2On = this.dots2On;
                this.Colon3On = this.dots3On;
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the "inactive" color for dots, that are separating the digits.
        /// </summary>
        [Category("Digital Indicator Settings"), Description("Gets or sets the \"inactive\" color for dots, that are separating the digits."), RefreshProperties(RefreshProperties.All)]
        public Color DotsInactiveColor
        {
            get { return this.dotsInactiveColor; }
            set
            {
                this.dotsInactiveColor = value;
                this.Colon1On = this.dots1On;
                this.Colon2On = this.dots2On;
                this.Colon3On = this.dots3On;
                this.Refresh();
            }
        }

        private void Clock_Resize(object sender, EventArgs e)
        {
            // The inner panel is pinned to the origin and sized to the whole control; every later
            // size is derived from it.
            clockPanel.Location = new Point(0, 0);
            clockPanel.Width = this.Width;
            clockPanel.Height = this.Height;

            // Digits take the full panel height less 3 px; for the constructor size of 471x115
            // that is 112.
            this.element1.Height = this.clockPanel.Height - 3;
            this.element2.Height = this.clockPanel.Height - 3;
            this.element3.Height = this.clockPanel.Height - 3;
            this.element4.Height = this.clockPanel.Height - 3;
            this.element5.Height = this.clockPanel.Height - 3;
            this.element6.Height = this.clockPanel.Height - 3;
            this.element7.Height = this.clockPanel.Height - 3;
            this.element8.Height = this.clockPanel.Height - 3;
            this.element9.Height = this.clockPanel.Height - 3;
            this.element10.Height = this.clockPanel.Height - 3;

            int placeHolder = 3;
            int elementW = 0;
            int leftBegin = 0;

            // Dots scale with the panel: height is one fifteenth of the height and width is 1.5 %
            // of the width, truncated. At 471x115 both come to 7.
            this.dot1.Height = this.dot2.Height = this.dot3.Height = this.dot4.Height = this.dot5.Height = this.dot6.Height = this.clockPanel.Height / 15;
            this.dot1.Width = this.dot2.Width = this.dot3.Width = this.dot4.Width = this.dot5.Width = this.dot6.Width = (int)(this.clockPanel.Width * 0.015);
            // A side under 2 px is forced to 1, so a dot cannot vanish at zero size.
            if(this.dot1.Width < 2)
                this.dot1.Width = this.dot2.Width = this.dot3.Width = this.dot4.Width = this.dot5.Width = this.dot6.Width = 1;
            if(this.dot1.Height < 2)
                this.dot1.Height = this.dot2.Height = this.dot3.Height = this.dot4.Height = this.dot5.Height = this.dot6.Height = 1;

            // elementW is each digit width and leftBegin is the x offset of the first digit; any
            // alignment not listed leaves both at 0.
            switch (this.align)
            {
                case Align.Stretch:
                    // Stretch divides the width left after the visible dots and a 4 px allowance
                    // per visible element among the visible elements. At width 471 with all
                    // groups: (471 - 21 - 40) / 10 = 41.
                    elementW = (clockPanel.Width - quantityOfDotPairs * dot1.Width - (placeHolder + 1) * quantityOfElements) / quantityOfElements;
                    leftBegin = 0;
                    break;

                case Align.Center:
                    // Center always sizes digits as if all 10 elements and 3 dot pairs were shown,
                    // so hiding a group keeps digit width unchanged: (471 - 21 - 40) / 10 = 41.
                    elementW = (int)((clockPanel.Width - 3 * dot1.Width - (placeHolder + 1) * 10d) / 10d);
                    // The leftover width from the visible elements is split to each side. With
                    // group four hidden at 471: (471 - 14 - 40 - 7 x 41) / 2 = 65; with all shown
                    // it is 0.
                    leftBegin = (int)((clockPanel.Width - quantityOfDotPairs * dot1.Width - (placeHolder + 1) * 10 - quantityOfElements * elementW) / 2d);
                    break;

                case Align.Left:
                    // Left uses the same fixed digit width as Center but starts at the left edge.
                    elementW = (int)((clockPanel.Width - 3 * dot1.Width - (placeHolder + 1) * 10d) / 10d);
                    leftBegin = 0;
                    break;

                default:
                    break;
            }
            
            // Every element gets the width, hidden ones included, so the position chain below is
            // consistent whichever groups are visible.
            this.element1.Width = elementW;
            this.element2.Width = elementW;
            this.element3.Width = elementW;
            this.element4.Width = elementW;
            this.element5.Width = elementW;
            this.element6.Width = elementW;
            this.element7.Width = elementW;
            this.element8.Width = elementW;
            this.element9.Width = elementW;
            this.element10.Width = elementW;

            int lastRight = 0;          // Right border of the last element

            // Digits in a group sit placeHolder (3 px) apart, each placed from the previous
            // Bounds.Right. Trace at width 41: element1 spans 3..44, element2 47..88, element3
            // 91..132.
            this.element1.Left = leftBegin + placeHolder;

            this.element2.Left = placeHolder + this.element1.Bounds.Right;
            this.element3.Left = placeHolder + this.element2.Bounds.Right;
            lastRight = this.element3.Bounds.Right;

            // Between groups the gap is 2 x placeHolder plus a dot width, leaving room for a dot
            // pair 5 px after the previous digit. Example: 6 + 7 + 132 gives element4 at 145.
            this.element4.Left = placeHolder * 2 + dot1.Width + lastRight;
            this.element5.Left = placeHolder + this.element4.Bounds.Right;

            // lastRight tracks the right edge of the last visible digit, so later groups and dots
            // follow whatever is shown.
            if (this.group2)
            {
                lastRight = this.element5.Right;

                // The dots are 30 % and 70 % down the panel; at height 115 that is y = 34 and y =
                // 80.
                this.dot3.Location = new Point(5 + lastRight, (int)(this.clockPanel.Height * 0.3));
                this.dot4.Location = new Point(5 + lastRight, (int)(this.clockPanel.Height * 0.7));

                this.element6.Left = placeHolder * 2 + dot3.Width + lastRight;
                this.element7.Left = placeHolder + this.element6.Bounds.Right;
            }
            else
            {
                // With the second group hidden, element6 and element7 take the slots of the hidden
                // element4 and element5, so the third group follows the first group directly.
                this.element6.Left = this.element4.Bounds.Left;
                this.element7.Left = this.element5.Bounds.Left;
            }

            // Places dot3/dot4 after lastRight, which is element5 when the second group is shown
            // and element3 otherwise, so this pair always precedes the third group.
            this.dot3.Location = new Point(5 + lastRight, (int)(this.clockPanel.Height * 0.3));
            this.dot4.Location = new Point(5 + lastRight, (int)(this.clockPanel.Height * 0.7));

            // Only a visible third group moves lastRight, so a hidden one leaves no gap before the
            // fourth group.
            if (this.group3)
            {
                lastRight = this.element7.Bounds.Right;
            }

            // Elements 8 to 10 are placed even when hidden, after whichever group is last visible.
            this.element8.Left = placeHolder * 2 + dot5.Width + lastRight;
            this.element9.Left = placeHolder + this.element8.Bounds.Right;
            this.element10.Left = placeHolder + this.element9.Bounds.Right;


            // dot1/dot2 always follow element3, because the first group is never moved or hidden
            // here.
            this.dot1.Location = new Point(5 + this.element3.Bounds.Right, (int)(this.clockPanel.Height * 0.3));
            this.dot2.Location = new Point(5 + this.element3.Bounds.Right, (int)(this.clockPanel.Height * 0.7));

            // dot5/dot6 go after the last visible group, in front of element8.
            this.dot5.Location = new Point(5 + lastRight, (int)(this.clockPanel.Height * 0.3));
            this.dot6.Location = new Point(5 + lastRight, (int)(this.clockPanel.Height * 0.7));



            // Repaints once after every position and size is final.
            this.Refresh();
        }
    }
}
