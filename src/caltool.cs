/*
 * Static helpers for plane geometry on PointF values: distances, line directions, the angle
 * between two lines, line crossings, point-to-line distance and the nearest point on a line.
 * Directions come from GetLineAngle in radians, from 0 to 2π, with Y negated so angles read
 * counterclockwise when Y grows downward; straight down is 3π/2. Get2LineAngle compares two such
 * directions. The crossing, distance and nearest-point methods call it to test whether three
 * points are collinear and whether one lies between the other two. No state is shared between
 * calls.
 */
using System;
using System.Drawing;
namespace CCAL
{
    public class CalTool
    {
        /// <summary>
        /// Two directions closer than this, in radians, match; two further apart than PI minus it
        /// are opposite. Rounding in a computed point keeps exact comparisons from holding.
        /// </summary>
        const double AngleTolerance = 1e-3;

        /// <summary>
        /// Euclidean distance between the points; equal points return 0 without computing the root.
        /// </summary>
        public static double GetLineLength(System.Drawing.PointF startPt, System.Drawing.PointF endPt)
        {
            double flength = 0;
            if (startPt != endPt)
            {
                flength = Math.Pow((Math.Pow((endPt.X - startPt.X), 2) + Math.Pow((endPt.Y - startPt.Y), 2)), 0.5);
            }
            return flength;
        }
        /// <summary>
        /// Returns the angle from Get2LineAngle and writes into CrossPt the crossing of the two
        /// lines, always passing true as extend so they count as unbounded. The success flag of
        /// Get2LineCrossPt is not returned, so for parallel lines or two vertical lines CrossPt
        /// comes back as (0,0).
        /// </summary>
        public static float caltwolineangle(PointF line1startpt, PointF line1endpt, PointF line2startpt, PointF line2endpt, bool extend, ref PointF CrossPt)
        {
            float fangle = 0;
            
            fangle = Get2LineAngle(line1startpt, line1endpt, line2startpt, line2endpt);
            Get2LineCrossPt(line1startpt, line1endpt, line2startpt, line2endpt, true, ref CrossPt);

            return fangle;
        }
        /// <summary>
        /// Folds the difference of the two directions into 0..π; e.g. directions 6.11 and 0.17 rad
        /// differ by 5.94, which exceeds π, giving 2π − 5.94 ≈ 0.34 rad. Reversing one line shifts
        /// its direction by π, so antiparallel lines give a result near π, not 0.
        /// </summary>
        public static float Get2LineAngle(System.Drawing.PointF line1startpt, System.Drawing.PointF line1endpt, System.Drawing.PointF line2startpt, System.Drawing.PointF line2endpt)
        {
            double dblangle = 0;
            double first = 0;
            double second = 0;

            first = GetLineAngle(line1startpt, line1endpt);

            second = GetLineAngle(line2startpt, line2endpt);
            if (Math.Abs(first - second) > Math.PI)
            {

                dblangle = Math.PI * 2 - Math.Abs(first - second);
            }
            else
            {
                dblangle = Math.Abs(first - second);
            }
            return (float)dblangle;


        }
        
        /// <summary>
        /// When end lies to the right, −atan of the slope is lifted into 0..2π, e.g. (0,0)→(1,1)
        /// gives −π/4 + 2π = 7π/4. When end lies to the left, π is added, e.g. (0,0)→(−1,1) gives
        /// −atan(−1) + π = 5π/4.
        /// </summary>
        public static float GetLineAngle(PointF startPt, PointF endPt)
        {
            double dblangle;
            float kvalue;
            if (endPt.X > startPt.X)
            {
                
                double dtan = (endPt.Y - startPt.Y) / (endPt.X - startPt.X);
                dblangle = (-Math.Atan(dtan));
                if (dblangle < 0)
                {
                    dblangle += 2 * Math.PI;
                }

            }
            else
            {
                // A vertical line is handled apart to avoid dividing by zero; equal start and end
                // points also land here and give π/2.
                if (endPt.X == startPt.X)
                {
                    if (endPt.Y > startPt.Y)
                    {
                        dblangle = (Math.PI * 3 / 2);
                    }
                    else 
                    {
                        dblangle = (Math.PI / 2); 
                    }
                }
                else
                {
                    
                    kvalue = (endPt.Y - startPt.Y) / (endPt.X - startPt.X);
                    dblangle = ( - Math.Atan(kvalue));
                    
                    dblangle += Math.PI;
                }

            }
            return (float)dblangle;
        }
        public static bool Get2LineCrossPt(System.Drawing.PointF line1startpt, System.Drawing.PointF line1endpt, System.Drawing.PointF line2startpt, System.Drawing.PointF line2endpt, bool extend, ref PointF CrossPt)
        {
            // CrossPt is reset first, so the returns for two vertical lines or for equal slopes
            // leave it at (0,0).
            CrossPt = new PointF(0, 0);
            float line1k, line2k;
            // Two vertical lines have no single crossing, so false is returned even when they
            // coincide.
            if (line1endpt.X == line1startpt.X && line2endpt.X == line2startpt.X)
            {
                return false;
            }
            else
            {
                // With exactly one vertical line, the crossing's X is that line's X and its Y
                // comes from the other line's point-slope form.
                if (line1endpt.X == line1startpt.X && line2endpt.X != line2startpt.X)
                {
                    line2k = (line2endpt.Y - line2startpt.Y) / (line2endpt.X - line2startpt.X);
                    CrossPt.X = line1startpt.X;
                    CrossPt.Y = line2k * CrossPt.X - line2k * line2startpt.X + line2startpt.Y;
                }
                else
                {
                    if (line1endpt.X != line1startpt.X && line2endpt.X == line2startpt.X)
                    {
                        line1k = (line1endpt.Y - line1startpt.Y) / (line1endpt.X - line1startpt.X);
                        CrossPt.X = line2startpt.X;
                        CrossPt.Y = line1k * CrossPt.X - line1k * line1startpt.X + line1startpt.Y;
                    }
                    else
                    {

                        line1k = (line1endpt.Y - line1startpt.Y) / (line1endpt.X - line1startpt.X);
                        line2k = (line2endpt.Y - line2startpt.Y) / (line2endpt.X - line2startpt.X);
                        // Equal slopes mean parallel or coincident lines, which have no single
                        // crossing.
                        if (line1k == line2k)
                        {
                            return false;
                        }
                        // Solves k1(x − x1) + y1 = k2(x − x2) + y2 for x; e.g. (0,0)-(2,2) with k1
                        // = 1 and (0,2)-(2,0) with k2 = −1 give x = 2/2 = 1 and then y = 1.
                        CrossPt.X = (line1k * line1startpt.X - line2k * line2startpt.X - line1startpt.Y + line2startpt.Y) / (line1k - line2k);
                        CrossPt.Y = line1k * CrossPt.X - line1k * line1startpt.X + line1startpt.Y;
                    }
                }
                if (!extend)
                {
                    // The point lies inside a segment when the directions end-to-point and
                    // point-to-start match within AngleTolerance, which means the segment runs
                    // through it.
                    if (Get2LineAngle(line1endpt, CrossPt, CrossPt, line1startpt) < AngleTolerance && Get2LineAngle(line2endpt, CrossPt, CrossPt, line2startpt) < AngleTolerance)
                    {
                        return true;
                    }
                    return false;
                }
                // With extend, any crossing of the unbounded lines counts.
                return true;
            }
        }
        
        /// <summary>
        /// Distance from Pt to the unbounded line through startPt and endPt. Collinear points,
        /// where the directions end→Pt and Pt→start agree or are opposite, return 0 before any
        /// division. This also covers startPt equal to endPt, where those two directions differ by
        /// π.
        /// </summary>
        public static float GetLengthPtToLine(PointF startPt, PointF endPt, PointF Pt)
        {
            double dblength=0;
            if (Get2LineAngle(endPt, Pt, Pt, startPt) < AngleTolerance || Get2LineAngle(endPt, Pt, Pt, startPt) > Math.PI - AngleTolerance)
            {
            
                return (float)dblength;
            }
            double length1 = GetLineLength(startPt, Pt);
            double length2 = GetLineLength(endPt, Pt);
            double lineall = GetLineLength(startPt, endPt);
            // Heron's formula gives the triangle's area, and doubling it and dividing by the base
            // gives the height. E.g. start (0,0), end (4,0) and Pt (0,3) give sides 3, 5 and 4, s
            // = 6, area √(6·3·1·2) = 6, height 12/4 = 3.
            double all = (length1 + length2 + lineall) / 2;
            dblength = Math.Pow(all * (all - length1) * (all - length2) * (all - lineall), 0.5) * 2 / lineall;
            return (float)dblength;
        }
        
        /// <summary>
        /// Nearest point to Pt on the line through startPt and endPt; with extend false the result
        /// is held to the segment.
        /// </summary>
        public static PointF GetClosePt(PointF startPt, PointF endPt, PointF Pt, bool extend)
        {
            PointF closePt;
            closePt = new PointF();

            // Directions that agree mean Pt lies between the endpoints, so Pt is its own nearest
            // point.
            if (Get2LineAngle(endPt, Pt, Pt, startPt) < AngleTolerance)
            {
                closePt = Pt;
            }
            else
            {
                // Opposite directions mean Pt is on the line beyond one end. It is returned as is
                // when extend is set, otherwise the endpoint nearer to it is returned.
                if (Get2LineAngle(endPt, Pt, Pt, startPt) > Math.PI - AngleTolerance)
                {
                    if (GetLineLength(endPt, Pt) < GetLineLength(startPt, Pt))
                    {
                        if (extend)
                        {
                            closePt = Pt;
                        }
                        else
                        {
                            closePt = endPt;
                        }
                    }
                    else
                    {
                        if (extend)
                        {
                            closePt = Pt;
                        }
                        else
                        {
                            closePt = startPt;
                        }
                    }
                }
                else
                {
                    // Vertical and horizontal lines are handled apart because the slope or its
                    // negative reciprocal would divide by zero.
                    if (endPt.X != startPt.X)
                    {
                        if (endPt.Y != startPt.Y)
                        {
                            // Foot of the perpendicular, where the line through Pt with slope −1/k
                            // meets the line through startPt with slope k. E.g. (0,0)-(2,2) and Pt
                            // (0,2) give k = 1 and −1/k = −1, so x = 2/2 = 1 and y = −1 + 2 = 1.
                            double line1k = (endPt.Y - startPt.Y) / (endPt.X - startPt.X);
                            double line2k = -1 / line1k;
                            closePt.X = (float)((Pt.Y - startPt.Y - line2k * Pt.X + line1k * startPt.X) / (line1k - line2k));
                            closePt.Y = (float)(line2k * closePt.X + Pt.Y - line2k * Pt.X);
                        }
                        else
                        {
                            closePt.X = Pt.X;
                            closePt.Y = endPt.Y;
                        }
                    }
                    else
                    {
                        closePt.X = endPt.X;
                        closePt.Y = Pt.Y;
                    }
                    // The foot falls outside the segment when the two directions through it
                    // differ by AngleTolerance or more.
                    if (Get2LineAngle(endPt, closePt, closePt, startPt) >= AngleTolerance)
                    {
                        // Without extend, a foot outside the segment is replaced by the endpoint
                        // nearer to it.
                        if (!extend)
                        {
                            if (GetLineLength(endPt, closePt) < GetLineLength(startPt, closePt))
                            {
                                closePt = endPt;
                            }
                            else
                            {
                                closePt = startPt;
                            }
                        }
                    }
                }
            }
            return closePt;
        }
        
        
    }
}
