/*
 * Starts each point at the origin, at rest, with a zero normal and no pending push.
 */
using OpenTK;

namespace ClothSimulation
{
    public partial class ClothPoint
    {
        public ClothPoint()
        {
            Position = new Vector3d(0, 0, 0);
            Speed = new Vector3d(0, 0, 0);
            Normal = new Vector3d(0, 0, 0);

            OuterForcesActivated = false;
        }

    }
}
