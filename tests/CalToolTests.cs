/*
 * Checks the CalTool geometry helpers against hand-worked points, angles and distances. The
 * expected angles treat y as growing downward, as on a screen. A pre-filled ref point shows when a
 * call writes or resets it.
 */
using System;
using System.Drawing;
using CCAL;
using Xunit;

namespace CCAL.Tests
{
    public class CalToolTests
    {
        /// <summary>
        /// Rounds both sides to 3 decimal places before comparing, so expected values can be
        /// written as rounded decimals.
        /// </summary>
        static void AssertPoint(float x, float y, PointF actual)
        {
            Assert.Equal(x, actual.X, 3);
            Assert.Equal(y, actual.Y, 3);
        }

        [Fact]
        public void GetLineLength_GivesDistance()
        {
            Assert.Equal(5, CalTool.GetLineLength(new PointF(0, 0), new PointF(3, 4)), 6);
        }

        [Fact]
        public void GetLineAngle_CoversEveryDirection()
        {
            PointF o = new PointF(0, 0);
            // Up-right on screen, (1, -1), gives PI/4, while down-right gives 7*PI/4, so results
            // run from 0 to 2*PI rather than going negative.
            Assert.Equal(Math.PI / 4, CalTool.GetLineAngle(o, new PointF(1, -1)), 5);
            Assert.Equal(Math.PI * 7 / 4, CalTool.GetLineAngle(o, new PointF(1, 1)), 5);
            Assert.Equal(Math.PI / 2, CalTool.GetLineAngle(o, new PointF(0, -1)), 5);
            Assert.Equal(Math.PI * 3 / 2, CalTool.GetLineAngle(o, new PointF(0, 1)), 5);
            Assert.Equal(Math.PI, CalTool.GetLineAngle(o, new PointF(-1, 0)), 5);
        }

        [Fact]
        public void Get2LineAngle_GivesSmallerAngle_AlsoAcrossTheWrap()
        {
            PointF o = new PointF(0, 0);
            Assert.Equal(Math.PI / 2, CalTool.Get2LineAngle(o, new PointF(1, 0), o, new PointF(0, -1)), 5);
            // Directions PI/4 and 7*PI/4 differ by more than PI.
            Assert.Equal(Math.PI / 2, CalTool.Get2LineAngle(o, new PointF(1, -1), o, new PointF(1, 1)), 5);
        }

        [Fact]
        public void Get2LineCrossPt_FindsCrossing_InsideSegments()
        {
            PointF cp = new PointF();
            // The lines y = 0.3x and y = 8.6 - 1.8x meet at x = 8.6/2.1 ≈ 4.095, which is inside
            // both segments, so extend false still succeeds.
            Assert.True(CalTool.Get2LineCrossPt(new PointF(0, 0), new PointF(10, 3), new PointF(2, 5), new PointF(7, -4), false, ref cp));
            AssertPoint(4.095f, 1.229f, cp);
        }

        [Fact]
        public void Get2LineCrossPt_Branches()
        {
            // The (9, 9) start shows that a failed call on parallel lines resets cp to (0, 0); the
            // lines are vertical here and sloped in the next call.
            PointF cp = new PointF(9, 9);
            Assert.False(CalTool.Get2LineCrossPt(new PointF(1, 0), new PointF(1, 5), new PointF(3, 0), new PointF(3, 5), true, ref cp));
            Assert.Equal(new PointF(0, 0), cp);
            cp = new PointF(9, 9);
            Assert.False(CalTool.Get2LineCrossPt(new PointF(0, 0), new PointF(2, 1), new PointF(0, 3), new PointF(4, 5), true, ref cp));
            Assert.Equal(new PointF(0, 0), cp);

            // x = 2 meets y = x + 1 at (2, 3), whichever order the two lines are passed in.
            Assert.True(CalTool.Get2LineCrossPt(new PointF(2, 0), new PointF(2, 5), new PointF(0, 1), new PointF(1, 2), true, ref cp));
            AssertPoint(2, 3, cp);
            Assert.True(CalTool.Get2LineCrossPt(new PointF(0, 1), new PointF(1, 2), new PointF(2, 0), new PointF(2, 5), true, ref cp));
            AssertPoint(2, 3, cp);
            // The lines cross at (2,3), beyond the end of the second segment.
            Assert.False(CalTool.Get2LineCrossPt(new PointF(2, 0), new PointF(2, 5), new PointF(0, 1), new PointF(1, 2), false, ref cp));
        }

        [Fact]
        public void caltwolineangle_ReturnsAngle_AndWritesCrossing_EvenWithoutExtend()
        {
            PointF cp = new PointF();
            // The crossing (3, 0) lies outside both segments, yet it is still written with extend
            // false.
            float angle = CalTool.caltwolineangle(new PointF(0, 0), new PointF(1, 0), new PointF(3, 1), new PointF(3, 2), false, ref cp);
            Assert.Equal(Math.PI / 2, angle, 5);
            AssertPoint(3, 0, cp);
        }

        [Fact]
        public void GetLengthPtToLine_GivesPerpendicularDistance_AndZeroOnTheLine()
        {
            Assert.Equal(3, CalTool.GetLengthPtToLine(new PointF(0, 0), new PointF(4, 0), new PointF(1, 3)), 4);
            // These three points are collinear, and an exact zero is required even though the
            // float inputs are inexact.
            Assert.Equal(0, CalTool.GetLengthPtToLine(new PointF(0.3f, 0.7f), new PointF(1.3f, 2.9f), new PointF(-0.7f, -1.5f)));
        }

        [Fact]
        public void GetClosePt_GivesFoot_InsideSegment()
        {
            // The foot lies at t = (4*10 + 5*3) / (10*10 + 3*3) = 55/109 ≈ 0.505 along the
            // segment.
            AssertPoint(5.046f, 1.514f, CalTool.GetClosePt(new PointF(0, 0), new PointF(10, 3), new PointF(4, 5), false));
        }

        [Fact]
        public void GetClosePt_FootBeyondSegment_ClampsOnlyWithoutExtend()
        {
            // (8, 6) projects to t = 56/32 = 1.75, so the foot (7, 7) is past the end of the
            // segment; only the non-extended call pulls it back to (4, 4).
            PointF start = new PointF(0, 0), end = new PointF(4, 4), pt = new PointF(8, 6);
            AssertPoint(4, 4, CalTool.GetClosePt(start, end, pt, false));
            AssertPoint(7, 7, CalTool.GetClosePt(start, end, pt, true));
        }
    }
}
