/*
 * Drives the whole form through its controls in one test: it finds controls by name, clicks the
 * buttons, draws the picture box to a bitmap, and records servo angles and label colours through
 * event handlers while Simulate runs, then checks the model bound to the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PullPullRC.Tests
{
    public class Form1Tests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls recursively and takes the first match; a name with no match
            // throws on the empty array.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ButtonsAndGridDriveTheSimulation()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                PropertyGrid grid = Find<PropertyGrid>(form, "propertyGrid1");
                Label label = Find<Label>(form, "labelMessage");
                PictureBox pictureBox = Find<PictureBox>(form, "pictureBox1");

                Find<Button>(form, "buttonNewInches").PerformClick();
                PullPull pullPull = (PullPull)grid.SelectedObject;
                Assert.True(pullPull.AreLinesCrossed);

                //the drawing shows the rudder
                using (Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height))
                {
                    pictureBox.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                    bool blue = false;
                    for (int x = 0; x < bitmap.Width && !blue; x++)
                        for (int y = 0; y < bitmap.Height && !blue; y++) { blue = bitmap.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb(); }
                    Assert.True(blue);
                }

                List<double> angles = new List<double>();
                List<Color> colors = new List<Color>();
                pullPull.ServoArm1.ServoArmAngleChanged += (s, e) => angles.Add(pullPull.ServoArm1.AngleDegrees);
                // TextChanged fires when ShowPullPull sets Text, before it sets ForeColor, so each
                // entry is the colour that was shown just before that text change.
                label.TextChanged += (s, e) => colors.Add(label.ForeColor);
                Find<Button>(form, "buttonSimulate").PerformClick();
                Assert.Equal(180, angles.Count);
                // 180 entries mean 45 degrees of rotation; entries 0, 44, 89, 134 and 179 are
                // steps 1, 45, 90, 135 and 180 of the sweep.
                Assert.Equal(new double[] { 1, 45, 0, -45, 0 }, new[] { angles[0], angles[44], angles[89], angles[134], angles[179] });
                Assert.Contains(Color.Magenta, colors);
                Assert.Equal("Lines Stay Perfectly in place", label.Text);

                //an edit in the grid takes the new tension at zero
                pullPull.ServoArmOffset = 30;
                pullPull.RudderHornOffset = 0;
                pullPull.AreLinesCrossed = false;
                // Setting properties in code raises no grid event, so the protected raiser is
                // called by reflection to run the form's PropertyValueChanged handler, which
                // refreshes the model and the label.
                typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(null, null) });
                colors.Clear();
                Find<Button>(form, "buttonSimulate").PerformClick();
                Assert.Contains(Color.Red, colors);
                Assert.DoesNotContain(Color.Magenta, colors);

                Find<Button>(form, "buttonNew").PerformClick();
                Assert.False(((PullPull)grid.SelectedObject).AreLinesCrossed);
            }
        }
    }
}
