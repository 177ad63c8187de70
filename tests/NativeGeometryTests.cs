/*
 * Checks that each NativeGeometry transform rewrites its ref x and y with the expected point.
 */
using System;
using CCAL;
using Xunit;

namespace CCAL.Tests
{
    public class NativeGeometryTests
    {
        [Fact]
        public void Scale_ScalesAboutCentre()
        {
            double x = 6, y = 1;
            // With centre (2, -1), x = 2 + 0.5*(6 - 2) = 4 and y = -1 + 4*(1 + 1) = 7.
            NativeGeometry.Scale(2, -1, 0.5, 4, ref x, ref y);
            Assert.Equal(4, x, 9);
            Assert.Equal(7, y, 9);
        }

        [Fact]
        public void Angle_RotatesAboutCentre_CounterClockwiseOnScreen()
        {
            double x = 1, y = -1;
            // The offset from the centre, (0, -2), becomes (-2, 0): that is clockwise with y up
            // and counter-clockwise with y down.
            NativeGeometry.Angle(1, 1, Math.PI / 2, ref x, ref y);
            Assert.Equal(-1, x, 9);
            Assert.Equal(1, y, 9);
        }

        [Fact]
        public void translation_MovesPoint()
        {
            double x = 3, y = 4;
            NativeGeometry.translation(-1, 2, ref x, ref y);
            Assert.Equal(2, x, 9);
            Assert.Equal(6, y, 9);
        }
    }
}
