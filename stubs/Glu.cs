// Stand-in for OpenTK.Compatibility's Glu: on Mesa that class loads its entry points through
// glXGetProcAddress, which hands back no-op stubs for GLU names. These four calls, the only ones
// the program makes, go straight to Debian's real GLU (libGLU.so.1, package libglu1-mesa).
using System.Runtime.InteropServices;

namespace OpenTK.Graphics
{
    internal static class Glu
    {
        private const string Library = "libGLU.so.1";

        [DllImport(Library, EntryPoint = "gluPerspective")]
        public static extern void Perspective(double fovy, double aspect, double zNear, double zFar);

        [DllImport(Library, EntryPoint = "gluLookAt")]
        public static extern void LookAt(double eyeX, double eyeY, double eyeZ,
            double centerX, double centerY, double centerZ, double upX, double upY, double upZ);

        [DllImport(Library, EntryPoint = "gluOrtho2D")]
        public static extern void Ortho2D(double left, double right, double bottom, double top);

        [DllImport(Library, EntryPoint = "gluPickMatrix")]
        public static extern void PickMatrix(double x, double y, double delX, double delY, int[] viewport);
    }
}
