/*
 * Models a pull-pull control linkage in 2D. A servo arm and servo box sit
 * DistanceFromServoToRudder along y from a rudder hinge, and two tension lines join the arm's
 * holes to the rudder horn's holes. The constructors set dimensions and colors, build the ServoArm
 * and Rudder, attach the arm's angle-change handler and call Refresh. Each change of
 * ServoArm1.AngleDegrees raises that event, and its handler solves the linkage for the rudder
 * angle. Refresh rebuilds the outlines, compares the driving line's length with its length at zero
 * servo angle, and picks a message and line color; the Polygons list and the GetMin/Max bounds
 * reflect the last Refresh.
 */
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace PullPullRC
{
    [Serializable]
    public class PullPull
    {
        private float _rudderHornOffset;

        internal string LooseOrTightMessage;
        internal Color LooseOrTightMessageColor;
        internal Color LooseOrTightColor;
        
        /// <summary>
        /// Unrounded backing value. The LooseOrTight getter rounds to 3 decimals, so Refresh's
        /// threshold checks see the rounded value: a change of 0.0004 reads as 0 and is reported as
        /// perfect.
        /// </summary>
        private double _looseOrTight;
        private Polygon2d ServoBox;

        public List<Polygon2d> Polygons;
        
        /// <summary>
        /// Length of the hole-0 line, stored by Refresh only while the servo angle is 0. It is the
        /// reference for LooseOrTight and one of the four sides passed to the trapezoid solver.
        /// </summary>
        internal double TensionLineAtZero;

        [Category("General"), Description("Simulation Speed")]
        public Speed SimulationSpeed { get; set; }

        [Category("General"), Description("Lines Crossed?")]
        public bool AreLinesCrossed { get; set; }
       
        [Category("Servo Properties"), Description("Servo Arm Length")]
        public float ServoArmLength { get; set; }

        [Category("Servo Properties"), Description("Servo Arm Offset")]
        public float ServoArmOffset { get; set; }

        [Category("Rudder Properties"), Description("Rudder Horn Length")]
        public float RudderHornLength { get; set; }

        [Category("Rudder Properties"), Description("Rudder Horn Offset")]
        public float RudderHornOffset { get { return _rudderHornOffset; } set { _rudderHornOffset = value; } }

        [Category("Rudder Properties"), Description("Rudder Angle in degrees"), ReadOnly(true)]
        public float RudderAngle { get { return (float)Rudder1.AngleDegrees; } }

        [Category("General"), Description("Distance from Servo to Rudder Hinge Line")]
        public float DistanceFromServoToRudder { get; set; }

        [Category("Servo Properties"), Description("The angle of deflection of the servo")]
        public float DegreesOfRotation { get; set; }

        [Category("General"), Description("Slack or Loose - negative number is slack (good)"), ReadOnly(true)]
        public double LooseOrTight { get { return Math.Round(_looseOrTight, 3); } set { _looseOrTight = value; } }

        [Category("Colors"), Description("Rudder")]
        public Color RudderColor { get; set; }

        [Category("Colors"), Description("Servo Arm")]
        public Color ServoArmColor { get; set; }

        [Category("Colors"), Description("Servo Box")]
        public Color ServoBoxColor { get; set; }

        [Category("Colors"), Description("Lines-Perfect")]
        public Color LinesPerfectColor { get; set; }

        [Category("Colors"), Description("Lines-TooTight")]
        public Color LinesTooTightColor { get; set; }

        [Category("Colors"), Description("Lines-TooLoose")]
        public Color LinesTooLooseColor { get; set; }

        [Category("Colors"), Description("LineThickness (1=narrow, 10=thick)")]
        public float LineThickness { get; set; }

        /// <summary>
        /// The values fall as the named speed rises, and VeryFast is 0.
        /// </summary>
        public enum Speed { VerySlow = 80, Slow = 60, Medium = 40, Fast = 20, VeryFast = 0 }
        

        /// <summary>
        /// Default preset: arm and horn 100 long with offset 15, 200 apart, with AreLinesCrossed
        /// left false. The dimensions must be set before createServoAndRudder, because its Refresh
        /// reads them.
        /// </summary>
        public PullPull()
        {
            DegreesOfRotation = 45;
            ServoArmLength = 100;
            ServoArmOffset = 15;
            RudderHornLength = 100;
            _rudderHornOffset = 15;
            DistanceFromServoToRudder = 200;
            createServoAndRudder();
            
        }
        /// <summary>
        /// Smaller preset with crossed lines; the same rule applies, so the dimensions come before
        /// createServoAndRudder.
        /// </summary>
        public PullPull(int inches)
        {
            AreLinesCrossed = true;
            DegreesOfRotation = 45;
            ServoArmLength = 4;
            ServoArmOffset = .25f;
            RudderHornLength = 4.5f;
            RudderHornOffset = .5f;
            DistanceFromServoToRudder = 15;
            createServoAndRudder();
        }
        /// <summary>
        /// Colors are assigned before ServoArm and Rudder are built, so both start with them. The
        /// handler is attached right after the arm exists, so every later angle change recomputes
        /// the rudder. Refresh then builds all geometry.
        /// </summary>
        private void createServoAndRudder()
        {
            LineThickness = 3;
            SimulationSpeed = Speed.VeryFast;
            RudderColor = Color.Blue; ServoBoxColor = Color.Black; ServoArmColor = Color.Purple;
            LinesPerfectColor = Color.Green; LinesTooTightColor = Color.Red; LinesTooLooseColor = Color.Magenta;
            ServoArm1 = new ServoArm(ServoArmColor);
            ServoArm1.ServoArmAngleChanged+=new EventHandler(ServoArm1_ServoArmAngleChanged);
            Rudder1= new Rudder(RudderColor);
            Refresh();
        }

        private Polygon2d createServoBox()
        {//create servo box
            // Half-width a is a quarter of the arm length. For an arm of 100, a = 25, giving a box
            // 50 wide spanning y from -25 to 75 around the servo pivot; the box is then shifted by
            // the servo distance.
            float a = .25f * (ServoArmLength);
            Polygon2d poly = new Polygon2d();
            poly.PolygonColor = ServoBoxColor;
            // The outline starts and ends at the pivot and passes through the top edge's midpoint
            // at (0, -a), so the path closes through it.
            poly.Add(new PointF(0f, 0f));
            poly.Add(new PointF(0f, -a));
            poly.Add(new PointF(-a, -a));
            poly.Add(new PointF(-a, 3 * a));
            poly.Add(new PointF(a, 3 * a));
            poly.Add(new PointF(a, -a));
            poly.Add(new PointF(0f, -a));
            poly.Add(new PointF(0f, 0f));
            poly.Location = new SizeF(0f, DistanceFromServoToRudder);
            poly.PolygonColor = ServoBoxColor;
            return poly;
        }

        /// <summary>
        /// The rudder angle comes from a trapezoid whose sides are the servo pivot-to-hole
        /// distance, the servo-to-rudder distance, the rudder pivot-to-hole distance and the
        /// zero-angle line length. The solver works on the unsigned servo angle, and the sign is
        /// restored at the end.
        /// </summary>
        void ServoArm1_ServoArmAngleChanged(object sender, EventArgs e)
        {//event is raised when ServoArm.Angle changes
         //Check if ServoArm is perfectly vertical

            if (ServoArm1.AngleDegrees == 0)
            {
                Rudder1.AngleDegrees = 0d; return;
            }
            //computes the angle of the rudder based upon rotation of the servo
            double A = Math.Sqrt((ServoArmLength * ServoArmLength) / 4 + (ServoArmOffset * ServoArmOffset));
            // A (above) and D are each pivot-to-hole distance, the hypotenuse of half the arm
            // length and the offset. For 100 and 15: sqrt(50² + 15²) ≈ 52.2.
            double D = Math.Sqrt((RudderHornLength * RudderHornLength) / 4 + (RudderHornOffset * RudderHornOffset));
            // Servo deflection plus 90° minus the hole's own tilt atan(offset / half-length). With
            // 15/50 the tilt is ≈16.7°, so a 45° servo angle gives a ≈ 118.3°.
            double a = Math.Abs(ServoArm1.AngleDegrees) + 90 - Geometry.R2D(Math.Atan(ServoArmOffset / (ServoArmLength / 2)));
            // The solver also takes the crossing flag, and its result is in radians.
            double M = Geometry.AngleInTrapezoidGivenFourSidesAndOneAngle(A, Geometry.D2R(a), DistanceFromServoToRudder, D, TensionLineAtZero, AreLinesCrossed);
            // NaN means no solution for these sides, so the rudder keeps its previous angle.
            if (double.IsNaN(M)) { return; }
            double m = Geometry.R2D(M);
            if (AreLinesCrossed) {
                // Crossed lines: the horn hole's tilt plus 90° minus M, converted to degrees.
                Rudder1.AngleDegrees = Geometry.R2D(Math.Atan(RudderHornOffset / (RudderHornLength / 2)) + Geometry.D2R(90) - M);
            }
            else {//not crossed lines
                // Uncrossed lines use the degree form m, offset by -90° and the horn hole's tilt.
                Rudder1.AngleDegrees = -90 - Geometry.R2D(Math.Atan(RudderHornOffset / (RudderHornLength / 2))) + m;
            }
            // A positive servo angle gives a negative rudder angle, so the two turn in opposite
            // directions.
            if(ServoArm1.AngleDegrees>0){
                Rudder1.AngleDegrees=-Rudder1.AngleDegrees;
            }
        }
        [Browsable(false)]
        public ServoArm ServoArm1 { get; set; }
        
        [Browsable(false)]
        public Rudder Rudder1 { get; set; }

        public void Refresh()
        {
            ServoArm1.Refresh(new SizeF(0f, DistanceFromServoToRudder), ServoArmLength, ServoArmOffset, ServoArmColor);
            ServoBox = createServoBox();
            Rudder1.Refresh(new SizeF(0f, 0f), RudderHornLength, RudderHornOffset, AreLinesCrossed, RudderColor);
            // TensionLineAtZero only changes here. A Refresh at a nonzero angle measures against
            // the last stored zero-angle length.
            if (ServoArm1.AngleDegrees == 0)
            {
                //set tension of tension lines at start
                TensionLineAtZero = Geometry.Distance(ServoArm1.Hole.First(), Rudder1.Hole.First());    
                LooseOrTight = 0;
                    }
            else
            {
                
                // Chooses which line to measure: hole 0's line for a positive servo angle, hole
                // 1's otherwise.
                int ii = ServoArm1.AngleDegrees > 0 ? 0 : 1;
                float lineLength=  Geometry.Distance(ServoArm1.Hole[ii], Rudder1.Hole[ii]);
                // Positive means the line is longer than at zero, so it is reported as tighter.
                LooseOrTight = lineLength - TensionLineAtZero;
            }//determine if lines are perfect, too loose, or too tight
            // A ±0.0001 dead band counts as perfect; because of the rounding, effectively anything
            // under 0.0005.
            if (LooseOrTight > 0.0001)
            {
                LooseOrTightMessage = "Lines Get Tighter by " + (LooseOrTight.ToString());
                LooseOrTightMessageColor = LinesTooTightColor;
                LooseOrTightColor = LinesTooTightColor;
            }
            else if (LooseOrTight < -.0001)
            {
                LooseOrTightMessage = "Lines Get Looser by " + Math.Abs(LooseOrTight).ToString();
                LooseOrTightMessageColor = LinesTooLooseColor;
                LooseOrTightColor = LinesTooLooseColor;
            }
            else { LooseOrTightMessage = "Lines Stay Perfectly in place";
            LooseOrTightMessageColor = LinesPerfectColor; LooseOrTightColor = LinesPerfectColor; }

            //all control surfaces
            Polygons = new List<Polygon2d>();
            // The list is replaced on every call, ordered as arm, box, rudder, then lines.
            Polygons.Add(ServoArm1);
            Polygons.Add(ServoBox);
            Polygons.Add(Rudder1);
            // createTensionLines is a deferred iterator. AddRange enumerates it here, after
            // LooseOrTightColor was set above, so the lines take the current color.
            Polygons.AddRange(createTensionLines());
            
        }

        /// <summary>
        /// Yields one two-point polygon per servo hole, paired by index with the rudder hole. The
        /// rudder's hole order decides whether the drawn lines cross.
        /// </summary>
        private IEnumerable<Polygon2d> createTensionLines()
        {
            for (int ii = 0; ii < ServoArm1.Hole.Length; ii++)
            {
                Polygon2d poly = new Polygon2d();
                poly.Add(ServoArm1.Hole[ii]);
                poly.Add(Rudder1.Hole[ii]);
                poly.PolygonColor = LooseOrTightColor;
                yield return poly;
            }

        }

        /// <summary>
        /// Scans PointsR of every polygon from the last Refresh. An empty list would return
        /// float.MaxValue; the max getters start from float.MinValue the same way.
        /// </summary>
        internal float GetMinX
        {
            get
            {
                float retVal = float.MaxValue;
                foreach (Polygon2d poly in Polygons)
                {
                    foreach (PointF point in poly.PointsR) { if (point.X < retVal) { retVal = point.X; } }
                }
                return retVal;
            }

        }
        internal float GetMaxX
        {
            get
            {
                float retVal = float.MinValue;
                foreach (Polygon2d poly in Polygons)
                {
                    foreach (PointF point in poly.PointsR) { if (point.X > retVal) { retVal = point.X; } }
                }
                return retVal;
            }

        }
        internal float GetMinY
        {
            get
            {
                float retVal = float.MaxValue;
                foreach (Polygon2d poly in Polygons)
                {
                    foreach (PointF point in poly.PointsR) { if (point.Y < retVal) { retVal = point.Y; } }
                }
                return retVal;
            }

        }
        internal float GetMaxY
        {
            get
            {
                float retVal = float.MinValue;
                foreach (Polygon2d poly in Polygons)
                {
                    foreach (PointF point in poly.PointsR) { if (point.Y > retVal) { retVal = point.Y; } }
                }
                return retVal;
            }

        }
        
    }

    /// <summary>
    /// Rudder outline hinged at its local origin, with a horn whose two holes take the tension
    /// lines.
    /// </summary>
    [Serializable]
    public class Rudder : Polygon2d
    {
        private PointF[] _hole = new PointF[2];
        public float Offset { get; set; }
        internal Rudder(Color _color) { PolygonColor = _color; AngleDegrees = 0; }
        internal void Refresh(SizeF location, float arm, float offset, bool areLinesCrossed, Color _color)
        {
            List<PointF> _points = new List<PointF>();
            
            // A diamond runs from the hinge to a tip at y = -2·arm, widest (±0.25·arm) at y =
            // -0.25·arm. It returns to the hinge, then a horn crossbar runs at y = -offset
            // spanning ±0.5·arm.
            _points.Add(new PointF(0f, 0f));
            _points.Add(new PointF(.25f * arm, -.25f * arm));
            _points.Add(new PointF(0, -2 * arm));
            _points.Add(new PointF(-.25f * arm, -.25f * (arm)));
            _points.Add(new PointF(0f, 0f));
            _points.Add(new PointF(0, -offset));
            _points.Add(new PointF(-.5f * (arm), -offset));
            _points.Add(new PointF(.5f * (arm), -offset));
            _points.Add(new PointF(0f, -offset));
            Clear();
            AddRange(_points);
            Offset = offset;
            // With crossed lines, hole 0 is the right end (+0.5·arm) and hole 1 the left. The
            // servo's hole 0 is on the left, so index pairing links opposite sides.
            int i = areLinesCrossed ? 1 : 0;

            _hole[i] = new PointF(-.5f * arm, -offset);
            _hole[1 - i] = new PointF(.5f * arm, -offset);

            PolygonColor = _color;
        }
            
        #region

        /// <summary>
        /// Each read shifts the stored holes by Location and rotates them about Location by
        /// AngleDegrees, so the result follows the current angle.
        /// </summary>
        public PointF[] Hole
        {
            get
            {
                return
                     _hole.Select(point1 => point1 + Location)
                    .Select(point2 =>
                    Geometry.RotatePoint(point2, Location, Geometry.D2R(AngleDegrees))).ToArray();
            }
        }
        #endregion
    }

    [Serializable]
    public class ServoArm : Polygon2d
    {
        private PointF[] _hole;
        internal ServoArm(Color _color) { PolygonColor = _color; }
        

        public event EventHandler ServoArmAngleChanged;
        /// <summary>
        /// The event fires only when the value actually changes, and after the base is updated, so
        /// the handler reads the new angle.
        /// </summary>
        public override double AngleDegrees
        {
            get { return base.AngleDegrees; }
            set { if (value != base.AngleDegrees) { base.AngleDegrees = value; ServoArmAngleChanged(this, new EventArgs()); } }
        }

        internal void Refresh(SizeF location, float arm, float offset, Color _color)
        {
            // Wall thickness is 5% of the arm: an arm of 100 gives 5.
            float thickness = .05f * arm;
            List<PointF> _points = new List<PointF>();
            // A bar about ±thickness deep runs along x. At each end a tab rises to -offset -
            // thickness, enclosing that end's hole.
            _points.Add(new PointF(0f, 0f));
            _points.Add(new PointF(0f, -thickness));

            _points.Add(new PointF(-.5f * arm + thickness, -thickness));    
            _points.Add(new PointF(-.5f * arm + thickness, -offset - thickness));
            _points.Add(new PointF(-.5f * arm - thickness, -offset - thickness));
            _points.Add(new PointF(-.5f * arm - thickness, thickness));
            _points.Add(new PointF(.5f * arm + thickness, thickness));
            _points.Add(new PointF(.5f * arm + thickness, -offset - thickness));
            _points.Add(new PointF(.5f * arm - thickness, -offset - thickness));
            _points.Add(new PointF(.5f * arm - thickness, -thickness));
            _points.Add(new PointF(0f, -thickness));

            Clear();
            AddRange(_points);
            Location = location;
            PolygonColor = _color;

            // The holes sit at the arm's ends, ±arm/2 in x, at y = -offset, in the middle of the
            // tabs.
            _hole = new PointF[2]; _hole[0] = new PointF(location.Width-arm / 2f, -offset); _hole[1] = new PointF(location.Width+arm / 2f, -offset);
           
        }
 
        #region
        /// <summary>
        /// Same transform as Rudder.Hole: shift by Location, then rotate about Location by the
        /// current angle.
        /// </summary>
        public PointF[] Hole
        {
            get
            {
                return
                    (_hole.Select(point1 => point1 + Location)
                    .Select(point2 =>
                    Geometry.RotatePoint(point2, Location, Geometry.D2R(AngleDegrees)))).ToArray();
            }
        }
        #endregion  

    }
}
