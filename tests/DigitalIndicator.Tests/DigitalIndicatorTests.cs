/*
 * Each test hosts the indicator on a form and reads back what it shows. Part finds a named child
 * at any depth, Signs joins the Sign of element1 to element10, and Lit renders one element to a
 * bitmap and samples seven points to see which segments carry a given colour. The tests cover the
 * value setters and their limits, hiding groups and colons, colours, alignment after a resize, and
 * digit patterns at two sizes, and check that the Example program puts its arguments in the right
 * groups.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Indicator;
using Xunit;

namespace DigitalIndicator.Tests
{
    /// <summary>
    /// Tests of the library, each through a form that holds the control as a host's does.
    /// </summary>
    public class DigitalIndicatorTests
    {
        /// <summary>
        /// Adding the control to a form gives it a parent as in a host application, and disposing
        /// the form in each test also disposes the control.
        /// </summary>
        private static DigitalIndicator Host(Form form)
        {
            DigitalIndicator indicator = new DigitalIndicator();
            form.Controls.Add(indicator);
            return indicator;
        }

        private static Control Part(Control indicator, string name)
        {
            // Find with true searches nested children, so parts inside clockPanel are found, and
            // Single fails the test if a name is missing or appears twice.
            return indicator.Controls.Find(name, true).Single();
        }

        private static string Signs(Control indicator)
        {
            // The result has one character per element, so the four groups show as 3, 2, 2 and 3
            // characters; "-42", "07", "99" and "305" make "-420799305".
            return new string(Enumerable.Range(1, 10).Select(i => ((Element)Part(indicator, "element" + i)).Sign).ToArray());
        }

        /// <summary>
        /// Which of the segments a, b, c, d, e, f, g the element shows in <paramref name="on"/>, read at their centres.
        /// </summary>
        private static string Lit(Control element, Color on)
        {
            PictureBox picBox = ((Element)element).picBox;
            using (Bitmap image = new Bitmap(picBox.Width, picBox.Height))
            {
                // DrawToBitmap renders the picture box even while the form has never been shown on
                // screen.
                picBox.DrawToBitmap(image, new Rectangle(Point.Empty, picBox.Size));
                // Points are fractions of width and height in the order a to g: a upper right, b
                // lower right, c bottom, d lower left, e upper left, f top and g middle, with the
                // upper points set further right than the lower ones.
                double[,] centres = { { 0.83, 0.27 }, { 0.77, 0.73 }, { 0.45, 0.93 }, { 0.17, 0.73 }, { 0.23, 0.27 }, { 0.55, 0.07 }, { 0.5, 0.5 } };
                string lit = "";
                for (int i = 0; i < 7; i++)
                {
                    // The cast truncates, so on a 40-pixel-wide image 0.83 gives column 33.
                    Color c = image.GetPixel((int)(centres[i, 0] * image.Width), (int)(centres[i, 1] * image.Height));
                    // Comparing ARGB values matters because GetPixel returns an unnamed Color,
                    // which Color.Equals would not match to a named one such as Color.Red even
                    // when the channels agree.
                    if (c.ToArgb() == on.ToArgb())
                        lit += "abcdefg"[i];
                }
                return lit;
            }
        }

        [Fact]
        public void ValuesShowInTheFourGroupsAndOutOfRangeIsIgnored()
        {
            using (Form form = new Form())
            {
                DigitalIndicator indicator = Host(form);
                // 1000 for the fourth group and -10 for the second are expected to be ignored,
                // with the earlier values kept both on screen and in the getters.
                indicator.SetFirstValue = -42;
                indicator.SetSecondValue = 7;
                indicator.SetThirdValue = 99;
                indicator.SetFourthValue = 305;
                indicator.SetFourthValue = 1000;
                indicator.SetSecondValue = -10;

                Assert.Equal("-420799305", Signs(indicator));
                Assert.Equal(305, indicator.SetFourthValue);
                Assert.Equal(7, indicator.SetSecondValue);
            }
        }

        [Fact]
        public void HiddenGroupsAndTheirColonsCloseUpAndShowingThemRestoresTheLayout()
        {
            using (Form form = new Form())
            {
                DigitalIndicator indicator = Host(form);
                indicator.Aligment = Align.Left;
                // Showing the form matters because a child's Visible reads false while its parent
                // is hidden, and only then does Visible reflect each part's own state.
                form.Show();
                string[] names = Enumerable.Range(1, 10).Select(i => "element" + i).Concat(Enumerable.Range(1, 6).Select(i => "dot" + i)).ToArray();
                Func<string> layout = () => string.Join(" ", names.Select(n => n + Part(indicator, n).Bounds + Part(indicator, n).Visible));
                Func<string> visible = () => string.Join(" ", names.Where(n => Part(indicator, n).Visible));
                string shown = layout();
                Point element4 = Part(indicator, "element4").Location;
                Point dot1 = Part(indicator, "dot1").Location;

                // Hiding a group is expected to hide the colon before it and move later parts
                // left, so element6 takes element4's place and dot5 takes dot1's.
                indicator.ShowSecondGroup = false;
                Assert.Equal(element4, Part(indicator, "element6").Location);
                indicator.ShowThirdGroup = false;
                Assert.Equal(element4, Part(indicator, "element8").Location);
                Assert.Equal(dot1, Part(indicator, "dot5").Location);
                Assert.Equal("element1 element2 element3 element8 element9 element10 dot5 dot6", visible());
                indicator.ShowFourthGroup = false;
                Assert.Equal("element1 element2 element3", visible());

                indicator.ShowSecondGroup = indicator.ShowThirdGroup = indicator.ShowFourthGroup = true;
                // The full bounds-and-visibility string must equal the one captured before hiding,
                // so hiding and then showing groups leaves no trace in the layout.
                Assert.Equal(shown, layout());
            }
        }

        [Fact]
        public void EachColonShowsTheColourOfItsStateWhateverTheOrder()
        {
            using (Form form = new Form())
            {
                DigitalIndicator indicator = Host(form);
                // The colon states are set before the colours, so the colours applied later must
                // still follow each colon's state; colon n is the pair dot 2n-1 and dot 2n.
                indicator.Colon1On = false;
                indicator.Colon2On = true;
                indicator.Colon3On = false;
                indicator.DotsActiveColor = Color.Red;
                indicator.DotsInactiveColor = Color.Gray;
                Assert.Equal(new[] { Color.Gray, Color.Gray, Color.Red, Color.Red, Color.Gray, Color.Gray }, Enumerable.Range(1, 6).Select(i => Part(indicator, "dot" + i).BackColor));

                indicator.Colon1On = true;
                indicator.Colon2On = false;
                Assert.Equal(new[] { Color.Red, Color.Red, Color.Gray, Color.Gray, Color.Gray, Color.Gray }, Enumerable.Range(1, 6).Select(i => Part(indicator, "dot" + i).BackColor));
            }
        }

        [Fact]
        public void SegmentsOfEveryElementAndTheBackgroundTakeTheirColours()
        {
            using (Form form = new Form())
            {
                DigitalIndicator indicator = Host(form);
                indicator.ActiveColor = Color.Red;
                indicator.BackgroundColor = Color.Navy;
                indicator.InactiveColor = Color.Gray;

                for (int i = 1; i <= 10; i++)
                {
                    // With no value set, every element is expected to show 0, with its outer
                    // segments lit and the middle one in the inactive colour.
                    Assert.Equal("abcdef", Lit(Part(indicator, "element" + i), Color.Red));
                    Assert.Equal("g", Lit(Part(indicator, "element" + i), Color.Gray));
                }
                Control panel = Part(indicator, "clockPanel");
                using (Bitmap image = new Bitmap(panel.Width, panel.Height))
                {
                    panel.DrawToBitmap(image, new Rectangle(Point.Empty, panel.Size));
                    // The pixel just right of element1 on row 1 lies on the panel outside any
                    // element, so it shows the background colour.
                    Assert.Equal(Color.Navy.ToArgb(), image.GetPixel(Part(indicator, "element1").Right + 1, 1).ToArgb());
                }
            }
        }

        [Fact]
        public void AlignmentPlacesTheShownDigitsInsideTheControlAfterResize()
        {
            using (Form form = new Form())
            {
                DigitalIndicator indicator = Host(form);
                indicator.Size = new Size(600, 120);
                Control first = Part(indicator, "element1");
                Control last = Part(indicator, "element10");

                // The default alignment is expected to centre the digits, with the left and right
                // margins differing by at most 2 pixels.
                Assert.InRange(first.Left - (indicator.Width - last.Right), -2, 2);
                indicator.Aligment = Align.Left;
                Assert.Equal(3, first.Left);
                Assert.InRange(last.Right, 0, indicator.Width);

                indicator.Aligment = Align.Stretch;
                indicator.ShowFourthGroup = false;
                indicator.Size = new Size(300, 60);
                // With the fourth group hidden, element7 is the last one visible, and stretching
                // should bring its right edge within 10 pixels of the control's edge.
                Assert.InRange(Part(indicator, "element7").Right, indicator.Width - 10, indicator.Width);
                Assert.Equal(57, first.Height);
            }
        }

        [Fact]
        public void ElementsDrawTheSegmentsOfEachSignLargeAndSmall()
        {
            string[] digits = { "abcdef", "ab", "acdfg", "abcfg", "abeg", "bcefg", "bcdefg", "abf", "abcdefg", "abcefg" };
            using (Form form = new Form())
            {
                DigitalIndicator indicator = Host(form);
                // Each digit is checked at a large and a small size, so the segment shapes are
                // tested at both scales.
                foreach (Size size in new[] { new Size(471, 115), new Size(200, 40) })
                {
                    indicator.Size = size;
                    for (int d = 0; d < 10; d++)
                    {
                        indicator.SetFirstValue = d;
                        Assert.Equal(digits[d], Lit(Part(indicator, "element3"), Color.Lime));
                    }
                    indicator.SetFirstValue = -1;
                    // A value of -1 shows a minus sign in element1: only g is lit in Lime, and the
                    // other segments are drawn in Black.
                    Assert.Equal("g", Lit(Part(indicator, "element1"), Color.Lime));
                    Assert.Equal("abcdef", Lit(Part(indicator, "element1"), Color.Black));
                }
                // This checks that the smaller size really did shrink the elements.
                Assert.InRange(Part(indicator, "element1").Width, 1, 20);
            }
        }

        [Fact]
        public void ExampleShowsItsCommandLineValues()
        {
            using (Form form = Example.Program.CreateForm(new[] { "-5", "12", "3", "999" }))
            {
                // "-5" is expected as "-05" and "12" as "12", so the Example's indicator must sit
                // directly in the form's Controls.
                Assert.Equal("-051203999", Signs(form.Controls.OfType<DigitalIndicator>().Single()));
            }
        }
    }
}
