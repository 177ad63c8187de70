/*
 * Runs the CalTool measurements on fixed sample points and prints each result, then passes the
 * point (3, 1) through the three NativeGeometry transforms. The ref arguments act as outputs:
 * cross is rewritten by the two crossing calls, and x and y change in place, so they are reset
 * before each transform.
 */
using System;
using System.Drawing;
using CCAL;

PointF a = new PointF(0, 0), b = new PointF(6, 2), c = new PointF(1, 5), d = new PointF(5, -1), p = new PointF(2, 4);
PointF cross = new PointF();

Console.WriteLine($"GetLineLength(a, b) = {CalTool.GetLineLength(a, b)}");
Console.WriteLine($"GetLineAngle(a, b) = {CalTool.GetLineAngle(a, b)}");
Console.WriteLine($"Get2LineAngle(a-b, c-d) = {CalTool.Get2LineAngle(a, b, c, d)}");
// Segment a-b lies on y = x/3 and c-d lies on y = 6.5 - 1.5x; they meet near (3.545, 1.182), which
// is inside both segments.
bool found = CalTool.Get2LineCrossPt(a, b, c, d, false, ref cross);
Console.WriteLine($"Get2LineCrossPt(a-b, c-d, extend: false) = {found}, {cross}");
float angle = CalTool.caltwolineangle(a, b, c, d, false, ref cross);
Console.WriteLine($"caltwolineangle(a-b, c-d) = {angle}, {cross}");
Console.WriteLine($"GetLengthPtToLine(a-b, p) = {CalTool.GetLengthPtToLine(a, b, p)}");
Console.WriteLine($"GetClosePt(a-b, p, extend: false) = {CalTool.GetClosePt(a, b, p, false)}");

double x = 3, y = 1;
NativeGeometry.Scale(1, 1, 2, 0.5, ref x, ref y);
Console.WriteLine($"Scale (3,1) about (1,1) by (2,0.5) = ({x}, {y})");
x = 3; y = 1;
NativeGeometry.Angle(1, 1, Math.PI, ref x, ref y);
Console.WriteLine($"Angle (3,1) about (1,1) by PI = ({x}, {y})");
x = 3; y = 1;
NativeGeometry.translation(-2, 4, ref x, ref y);
Console.WriteLine($"translation (3,1) by (-2,4) = ({x}, {y})");
