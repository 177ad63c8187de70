// calcenter: native point transforms behind NativeGeometry. Each function reads the point from
// outx/outy and writes the result back through them.
#include <cmath>

extern "C"
{
    // Scales the point about the centre, each axis by its own factor.
    void Scale(double centerx, double centery, double scalex, double scaley, double *outx, double *outy)
    {
        *outx = centerx + (*outx - centerx) * scalex;
        *outy = centery + (*outy - centery) * scaley;
    }

    // Rotates the point about the centre by angle radians, counter-clockwise on a screen whose Y
    // axis points down, the same sense as CalTool.GetLineAngle.
    void Angle(double centerx, double centery, double angle, double *outx, double *outy)
    {
        double dx = *outx - centerx;
        double dy = *outy - centery;
        *outx = centerx + dx * std::cos(angle) + dy * std::sin(angle);
        *outy = centery + dy * std::cos(angle) - dx * std::sin(angle);
    }

    // Moves the point by (centerx, centery).
    void translation(double centerx, double centery, double *outx, double *outy)
    {
        *outx += centerx;
        *outy += centery;
    }
}
