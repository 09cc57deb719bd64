using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PullPullRC
{
    [Serializable]
    public class Polygon2d : List<PointF>
    {
        public Color PolygonColor { get; set; }

        //pivot of the polygon, and where its points are moved to
        public SizeF Location { get; set; }

        public virtual double AngleDegrees { get; set; }

        //points moved by Location and turned about it by AngleDegrees
        public PointF[] PointsR
        {
            get
            {
                // Stored points are offsets from the pivot. A new array is built on every get, so
                // edits to it do not change the polygon.
                return this.Select(point => Geometry.RotatePoint(point + Location, Location, Geometry.D2R(AngleDegrees))).ToArray();
            }
        }
    }
}
