using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PullPullRC
{
    [Serializable]
    public class Polygon2d : List<PointF>
    {
        private double _angleDegrees;

        public Color PolygonColor { get; set; }

        //pivot of the polygon, and where its points are moved to
        public SizeF Location { get; set; }

        public virtual double AngleDegrees { get { return _angleDegrees; } set { _angleDegrees = value; } }

        //points moved by Location and turned about it by AngleDegrees
        public PointF[] PointsR
        {
            get
            {
                return this.Select(point => Geometry.RotatePoint(point + Location, Location, Geometry.D2R(AngleDegrees))).ToArray();
            }
        }
    }
}
