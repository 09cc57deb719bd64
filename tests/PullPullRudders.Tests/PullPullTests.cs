/*
 * Checks the linkage geometry of PullPull at fixed servo angles: each test sets the servo arm
 * angle through Turn, reads the rudder angle and the slack message, and checks that the pulling
 * line keeps its length from zero. Expected numbers are compared to three decimal places.
 */
using System;
using System.Drawing;
using Xunit;

namespace PullPullRC.Tests
{
    public class PullPullTests
    {
        /// <summary>
        /// Returns the same instance, so a turn and its check fit in one expression.
        /// </summary>
        private static PullPull Turn(PullPull pullPull, double servoDegrees)
        {
            pullPull.ServoArm1.AngleDegrees = servoDegrees;
            pullPull.Refresh();
            return pullPull;
        }

        //the line that pulls keeps its length, only the other one changes
        private static void AssertPullingLineKeepsLength(PullPull pullPull)
        {
            // Hole 1 is taken for positive servo angles and hole 0 for zero or negative ones; at
            // -45 degrees, for example, hole 0 is checked.
            int ii = pullPull.ServoArm1.AngleDegrees > 0 ? 1 : 0;
            Assert.Equal(pullPull.TensionLineAtZero, Geometry.Distance(pullPull.ServoArm1.Hole[ii], pullPull.Rudder1.Hole[ii]), 3);
        }

        [Fact]
        public void OpenLinesWithEqualArmsStayInPlace()
        {
            PullPull pullPull = Turn(new PullPull(), 30);
            Assert.Equal(30, pullPull.RudderAngle, 3);
            Assert.Equal(0, pullPull.LooseOrTight);
            Assert.Equal("Lines Stay Perfectly in place", pullPull.LooseOrTightMessage);
            Assert.Equal(Color.Green, pullPull.LooseOrTightMessageColor);
            AssertPullingLineKeepsLength(pullPull);
        }

        [Fact]
        public void CrossedLinesGetLooserBothWays()
        {
            PullPull pullPull = Turn(new PullPull(1), 30);
            // Crossed lines turn the rudder against the servo: +30 gives -24.922, and -45 later
            // gives +34.238.
            Assert.Equal(-24.922, pullPull.RudderAngle, 3);
            Assert.Equal("Lines Get Looser by 0.262", pullPull.LooseOrTightMessage);
            Assert.Equal(Color.Magenta, pullPull.LooseOrTightMessageColor);
            // Polygons at indices 3 and 4 take the message colour.
            Assert.All(pullPull.Polygons.GetRange(3, 2), line => Assert.Equal(Color.Magenta, line.PolygonColor));
            AssertPullingLineKeepsLength(pullPull);

            Turn(pullPull, -45);
            Assert.Equal(34.238, pullPull.RudderAngle, 3);
            Assert.Equal(-0.482, pullPull.LooseOrTight);
            AssertPullingLineKeepsLength(pullPull);
        }

        [Fact]
        public void LongerServoOffsetGetsTighter()
        {
            PullPull pullPull = new PullPull();
            pullPull.ServoArmOffset = 30;
            pullPull.RudderHornOffset = 0;
            pullPull.Refresh();
            Turn(pullPull, 30);
            Assert.Equal(36.881, pullPull.RudderAngle, 3);
            Assert.Equal("Lines Get Tighter by 9.409", pullPull.LooseOrTightMessage);
            Assert.Equal(Color.Red, pullPull.LooseOrTightMessageColor);
            AssertPullingLineKeepsLength(pullPull);
        }

        [Fact]
        public void NoSolutionKeepsTheLastRudderAngle()
        {
            PullPull pullPull = new PullPull();
            pullPull.ServoArmLength = 300;
            pullPull.RudderHornLength = 20;
            pullPull.DistanceFromServoToRudder = 40;
            pullPull.Refresh();
            // Turns to 10 and 45 both leave the rudder at 34.604, and a turn back to 0 gives
            // exactly 0.
            Assert.Equal(34.604, Turn(pullPull, 10).RudderAngle, 3);
            Assert.Equal(34.604, Turn(pullPull, 45).RudderAngle, 3);
            Assert.Equal(0, Turn(pullPull, 0).RudderAngle);
        }
    }
}
