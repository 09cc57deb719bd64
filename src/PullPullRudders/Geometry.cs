using System.Drawing;
using System;

namespace PullPullRC
{
    //angles are in radians unless the name says degrees
    public static class Geometry
    {
        public static double R2D(double radians) { return radians * 180 / Math.PI; }

        public static double D2R(double degrees) { return degrees * Math.PI / 180; }

        public static float Distance(PointF p1, PointF p2)
        {
            return (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }

        public static PointF RotatePoint(PointF point, SizeF centre, double angle)
        {
            double dx = point.X - centre.Width, dy = point.Y - centre.Height;
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            // With screen y pointing down, a positive angle turns clockwise on screen.
            return new PointF((float)(centre.Width + dx * cos - dy * sin), (float)(centre.Height + dx * sin + dy * cos));
        }

        //law of cosines: the side opposite the angle between sides b and c
        public static double SideGivenSideAngleSide(double b, double angle, double c)
        {
            // angle is in radians; sides b and c enclose it.
            return Math.Sqrt(b * b + c * c - 2 * b * c * Math.Cos(angle));
        }

        //the angle opposite side a, NaN when no triangle has these sides
        public static double AngleGivenThreeSides(double a, double b, double c)
        {
            // A cosine outside -1..1, from sides that cannot close, makes Acos return NaN.
            return Math.Acos((b * b + c * c - a * a) / (2 * b * c));
        }

        //servo centre -> servo hole (A) -> horn hole (T) -> hinge (D) -> servo centre (L)
        //returns the angle at the hinge between hinge->servo and hinge->horn hole, given angle a at the servo centre
        public static double AngleInTrapezoidGivenFourSidesAndOneAngle(double A, double a, double L, double D, double T, bool crossed)
        {
            double C = SideGivenSideAngleSide(A, a, L);//diagonal hinge -> servo hole
            double beta1 = AngleGivenThreeSides(A, L, C);
            double beta2 = AngleGivenThreeSides(T, C, D);
            // A NaN from either angle carries through to the result, whichever way the sides are
            // crossed.
            return crossed ? beta2 - beta1 : beta1 + beta2;
        }
    }
}
