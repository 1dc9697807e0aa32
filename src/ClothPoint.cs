using OpenTK.Math;

namespace ClothSimulation
{
    /// <summary>
    /// One mass of the cloth. All vectors start at zero, and DirectionOfForce is read only while
    /// OuterForcesActivated is set.
    /// </summary>
    public class ClothPoint
    {
        public Vector3d Position { get; set; }
        public Vector3d Speed { get; set; }
        public Vector3d Normal { get; set; }

        public bool OuterForcesActivated{set; get;}

        public Vector3 DirectionOfForce { get; set; }

        public ClothPoint()
        {
            Position = new Vector3d(0, 0, 0);
            Speed = new Vector3d(0, 0, 0);
            Normal = new Vector3d(0, 0, 0);

            OuterForcesActivated = false;
        }

        public void SetPointPosition(double x, double y, double z)
        {
            
            Position = new Vector3d(x, y, z);
        }


    }
}
