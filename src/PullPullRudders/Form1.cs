/*
 * Shows one PullPull model: the property grid edits it, the picture box draws its polygons scaled
 * to fit, and the label shows its loose-or-tight message in that message's colour. Grid edits and
 * Simulate steps call pullPull.Refresh before ShowPullPull, so the label and the drawing read the
 * updated model.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PullPullRC
{
    public partial class Form1 : Form
    {
        private PullPull pullPull;

        public Form1()
        {
            InitializeComponent();
            SetPullPull(new PullPull());
        }

        /// <summary>
        /// Replaces the model and rebinds the grid, so later grid edits go to the new instance.
        /// </summary>
        private void SetPullPull(PullPull newPullPull)
        {
            pullPull = newPullPull;
            propertyGrid1.SelectedObject = pullPull;
            ShowPullPull();
        }

        //redraw and show the message
        private void ShowPullPull()
        {
            labelMessage.Text = pullPull.LooseOrTightMessage;
            labelMessage.ForeColor = pullPull.LooseOrTightMessageColor;
            // Refresh paints at once; inside the Simulate loop no messages run between steps, so
            // an invalidate alone would not show each step.
            labelMessage.Refresh();
            pictureBox1.Refresh();
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            pullPull.Refresh();
            ShowPullPull();
        }

        private void buttonSimulate_Click(object sender, EventArgs e)
        {//servo in 1 degree steps: 0 -> +DegreesOfRotation -> -DegreesOfRotation -> 0
            // Trace with DegreesOfRotation 45: 180 steps; k 1..45 gives 1..45, k 46..135 gives 44
            // down to -45, and k 136..180 gives -44 up to 0. The cast drops any fraction.
            int n = (int)pullPull.DegreesOfRotation;
            for (int k = 1; k <= 4 * n; k++)
            {
                pullPull.ServoArm1.AngleDegrees = k <= n ? k : k <= 3 * n ? 2 * n - k : k - 4 * n;
                pullPull.Refresh();
                ShowPullPull();
                propertyGrid1.Refresh();
                // Sleep blocks the UI thread, so the form takes no input until the sweep ends.
                Thread.Sleep((int)pullPull.SimulationSpeed);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            SetPullPull(new PullPull());
        }

        private void buttonNewInches_Click(object sender, EventArgs e)
        {
            SetPullPull(new PullPull(1));
        }

        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {//scale the drawing to fit, keeping the aspect ratio
            const float margin = 10;
            float minX = pullPull.GetMinX, minY = pullPull.GetMinY;
            float width = pullPull.GetMaxX - minX, height = pullPull.GetMaxY - minY;
            // Example: box 500x560 and drawing 200x100 give scale min(480/200, 540/100) = 2.4, so
            // left = (500-480)/2 = 10 and top = (560-240)/2 = 160, which centres the drawing.
            float scale = Math.Min((pictureBox1.Width - 2 * margin) / width, (pictureBox1.Height - 2 * margin) / height);
            float left = (pictureBox1.Width - width * scale) / 2, top = (pictureBox1.Height - height * scale) / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Polygon2d poly in pullPull.Polygons)
            {
                using (Pen pen = new Pen(poly.PolygonColor, pullPull.LineThickness))
                {
                    e.Graphics.DrawLines(pen, poly.PointsR.Select(p => new PointF(left + (p.X - minX) * scale, top + (p.Y - minY) * scale)).ToArray());
                }
            }
        }
    }
}
