/*
 * Declares three stdcall entry points in the native calcenter.dll and exposes them as static
 * methods. Each takes center coordinates, with scale factors or an angle for two of them, plus the
 * ref doubles outx and outy. Those pass the caller's own variables by reference, so the native
 * code can read and write them.
 */
using System.Runtime.InteropServices;

namespace CCAL
{
    public class NativeGeometry
    {
        [DllImport("calcenter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
        public static extern  void Scale(double centerx, double centery, double scalex, double scaley, ref double outx, ref double outy);
        [DllImport("calcenter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)] 
        public static extern  void Angle(double centerx, double centery, double angle, ref double outx, ref double outy); 
        [DllImport("calcenter.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void translation(double centerx, double centery, ref double outx, ref double outy);    
    }
}
