/*
 * Simulates a hanging cloth as a grid of mass points joined by springs and draws it with legacy
 * OpenGL. Points sit in one row-major list, index = row * clothWidth + column, and
 * surroundingPoints holds index offsets, in Position order, to each point's diagonal, direct and
 * two-apart neighbours. Each Render call runs one step: calculatePhysics walks every point but the
 * two top corners, the two constraint methods push one spring force per in-grid neighbour into the
 * shared surroundingForces list, and setCalculatedForces sums and clears that list while moving
 * the point. calculateNormals then averages face normals per point, and renderCloth draws quad
 * strips from them.
 */
using OpenTK.Graphics;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ClothSimulation
{
    public class Cloth
    {
        /// <summary>
        /// The order of these values must match the order in which createPoints adds offsets,
        /// because a Position cast to int indexes surroundingPoints; calculateForces also reads the
        /// ranges, 0 to 3 as diagonal, 4 to 7 as direct and 8 to 11 as bend springs.
        /// </summary>
        private enum Position
        {
            UpLeft, UpRight, DownLeft, DownRight, Up, Left, Down, Right, BendUp, BendRight, BendLeft, BendDown
        }

        #region fields

        /// <summary>
        /// Every point of the grid; createPoints clears and refills it whenever the size changes.
        /// </summary>
        private List<ClothPoint> listOfPoints = new List<ClothPoint>();      

        private Color evenRowColor;
        private Color oddRowColor;
        /// <summary>
        /// Scaled by mass in setCalculatedForces, so a point's weight is mass * 9.81 downward along
        /// Y.
        /// </summary>
        private Vector3d gravForce;

        private List<int> surroundingPoints = new List<int>();
        /// <summary>
        /// Scratch list of one normal per grid cell, filled and cleared again within each
        /// calculateNormals call.
        /// </summary>
        private List<Vector3d> listOfNormals = new List<Vector3d>();

        #endregion

        #region Properties

        private bool windMode = false;
        public bool WindMode
        {
            get { return windMode; }
            set { windMode = value; }
        }


        /// <summary>
        /// Forces collected for the point being updated; setCalculatedForces empties it after each
        /// point.
        /// </summary>
        private List<Vector3d> surroundingForces = new List<Vector3d>();
        private int clothWidth;
        private int clothHeight;
        private double constOpruge;
        private double mass;
        private double deltaTime;
        private float friction;
        private float airFriction;
        double closness;
        /// <summary>
        /// Rest length of the direct springs; bend springs rest at twice this value.
        /// </summary>
        private double lengthDefault;
        /// <summary>
        /// Rest length of the diagonal springs, the diagonal of a square of side closness.
        /// </summary>
        private double lengthSide;
        private int forceStrength;

        public int ForceStrength
        {
            get { return forceStrength; }
            set 
            {
                // Negative strengths clamp to 0, which removes the outer push term.
                if (value >= 0)
                    forceStrength = value;
                else
                    forceStrength = 0;
            }
        }
        public float AirFriction
        {
            get { return airFriction; }
            set { airFriction = value; }
        }
        public Color EvenRowColor
        {
            get { return evenRowColor; }
            set { evenRowColor = value; }
        }
        public Color OddRowColor
        {
            get { return oddRowColor; }
            set { oddRowColor = value; }
        }
        /// <summary>
        /// A new width or height lays the points and the neighbour offsets out again, as the
        /// constructor does.
        /// </summary>
        public int ClothWidth
        {
            get { return clothWidth; }
            set { clothWidth = value; createPoints(); }
        }
        public int ClothHeight
        {
            get { return clothHeight; }
            set { clothHeight = value; createPoints(); }
        }
        public double ConstOpruge
        {
            get { return constOpruge; }
            set { constOpruge = value; }
        }
        public float Friction
        {
            get { return friction; }
            set { friction = value; }
        }
        public double Mass
        {
            get { return mass; }
            set { mass = value; }
        }
        public double DeltaTime
        {
            get { return deltaTime; }
            set { deltaTime = value; }
        }
        public double Closness
        {
            get { return closness; }
            // Updates both rest lengths, so 0.1 gives 0.1 and about 0.1414, but leaves existing
            // point positions where they are; only createPoints spaces points by closness.
            set { closness = value; lengthDefault = value; lengthSide = Math.Sqrt(2) * value; }
        }
        #endregion

        #region constructors
        /// <summary>
        /// The defaults give a 10 × 10 grid with 0.1 spacing; createPoints runs last because it
        /// reads the size and closness set above.
        /// </summary>
        public Cloth()
        {
            gravForce = new Vector3d(0, -9.81, 0);
            clothWidth = 10;
            clothHeight = 10;
            constOpruge = 20;
            mass = 0.02;
            deltaTime = 0.016;
            closness = 0.1;
            friction = 0.15f;
            airFriction = 0.1f; 
            lengthDefault = closness;
            lengthSide = Math.Sqrt(2) * closness;
            evenRowColor = Color.OrangeRed;
            oddRowColor = Color.White;

            // create initial state 
            createPoints();
        }

        /// <summary>
        /// Rest lengths are derived from closness here in the same way the Closness setter derives
        /// them.
        /// </summary>
        public Cloth(int width, int height, double constOpruge, double mass, double deltaTime, double closness, float friction, float airFriction, Color evenRowColor, Color oddRowColor)
        {
            gravForce = new Vector3d(0, -9.81, 0);
            clothWidth = width;
            clothHeight = height;
            this.constOpruge = constOpruge;
            this.mass = mass;
            this.deltaTime = deltaTime;
            this.closness = closness;
            this.friction = friction;
            lengthDefault = closness;
            lengthSide = Math.Sqrt(2) * closness;
            this.airFriction = airFriction;
            this.evenRowColor = evenRowColor;
            this.oddRowColor = oddRowColor;

            // create initial state 
            createPoints();
        }
        #endregion

        private void createPoints()
        {
            // Both lists are cleared so the method can rerun from the size setters; the offsets
            // depend on clothWidth, so they are rebuilt as well.
            listOfPoints.Clear();
            surroundingPoints.Clear();
            // create points
            for (int i = 0; i < clothHeight; ++i)
            {
                for (int j = 0; j < clothWidth; ++j)
                {
                    ClothPoint clothPoint = new ClothPoint();
                    // The sheet starts flat in the plane z = 4: row 0 lies at y = 0, each later
                    // row sits closness lower, and columns step toward negative X; with closness
                    // 0.1, row 2 column 3 lands at (-0.3, -0.2, 4).
                    clothPoint.SetPointPosition(-j * closness, -i * closness, 4);
                    listOfPoints.Add(clothPoint);
                }
            }

            // forces on structure
            surroundingPoints.Add(-clothWidth - 1);
            // With clothWidth 10 the eight structure offsets are -11, -9, 9, 11, -10, -1, 10 and
            // 1, so index 55 (row 5, column 5) reaches 44, 46, 64, 66, 45, 54, 65 and 56.
            surroundingPoints.Add(-clothWidth + 1);
            surroundingPoints.Add(clothWidth - 1);
            surroundingPoints.Add(clothWidth + 1);
            surroundingPoints.Add(-clothWidth);
            surroundingPoints.Add(-1);
            surroundingPoints.Add(clothWidth);
            surroundingPoints.Add(+1);
            // forces on bend
            surroundingPoints.Add(-2 * clothWidth);
            // These four reach two rows or two columns away; with clothWidth 10 they are -20, 2,
            // -2 and 20, for BendUp, BendRight, BendLeft and BendDown.
            surroundingPoints.Add(2);
            surroundingPoints.Add(-2);
            surroundingPoints.Add(2 * clothWidth);

        }

        #region public methods

        /// <summary>
        /// selectedPoint is a row-major index, the same name RenderInSelectMode gives each point.
        /// Only the direction of the vector is kept; the size of the push comes from ForceStrength.
        /// The next step applies it once and clears the flag, but the two top corners are never
        /// updated, so for them the flag stays set.
        /// </summary>
        public void AddForceToSelectedPoint(int selectedPoint, Vector3 directionOfForce)
        {
            listOfPoints[selectedPoint].OuterForcesActivated = true;
            listOfPoints[selectedPoint].DirectionOfForce = Vector3.Normalize(directionOfForce);
        }
        #endregion

        #region physics

        private double calculateDistance(Vector3d x1, Vector3d x2)
        {
            return Math.Sqrt(Math.Pow(x2.X - x1.X, 2) + Math.Pow(x2.Y - x1.Y, 2) + Math.Pow(x2.Z - x1.Z, 2));
        }

        /// <summary>
        /// Points are updated in place in row-major order, so a point's springs see neighbours
        /// earlier in the list at their new positions for this step and later ones at their old
        /// positions.
        /// </summary>
        private void calculatePhysics()
        {
            //iterate trough all points
            for (int i = 0; i < clothHeight; ++i)
            {
                // Skipping the two top corners means they never get a speed or position update, so
                // they stay where createPoints put them and hold the cloth; for every other point
                // the constraint calls must come before setCalculatedForces, which consumes and
                // clears what they collect.
                for (int j = 0; j < clothWidth; ++j)
                {
                    //current position is in upper left or upper right corner       
                    if (i == 0 && (j == 0 || j == clothWidth - 1))
                        continue;
                    else
                    {
                        // FORCES ON STRUCTURE
                        calculateStructureConstraint(j, i);
                        // FORCES ON BEND
                        calculateBendConstraint(j, i);
                        // CALCULATE SPEED AN POSITION
                        setCalculatedForces(i * clothWidth + j);
                    }
                }

            }
        }

        /// <summary>
        /// Here i is the column and j the row, since calculatePhysics passes them swapped. Each
        /// branch lists only neighbours inside the grid, because an offset taken on an edge would
        /// wrap to the far side of the previous or next row. With clothWidth 10, row 3 column 0 is
        /// index 30 and takes UpRight, DownRight, Up, Down and Right, reaching 21, 41, 20, 40 and
        /// 31.
        /// </summary>
        private void calculateStructureConstraint(int i, int j)
        {
            if (j == clothHeight - 1 && i == 0)        // down left x < 0
            {

                // UP
                calculateForces(j * clothWidth + i, (int)Position.Up);
                // UP RIGHT
                calculateForces(j * clothWidth + i, (int)Position.UpRight);
                // RIGHT
                calculateForces(j * clothWidth + i, (int)Position.Right);

            }
            else if (j == clothHeight - 1 && i == clothWidth - 1)  // down right  x < 0
            {
                // UP
                calculateForces(j * clothWidth + i, (int)Position.Up);
                // LEFT
                calculateForces(j * clothWidth + i, (int)Position.Left);
                // UP LEFT
                calculateForces(j * clothWidth + i, (int)Position.UpLeft);


            }
            else if (j == 0)                        // first row 0 < x < clothWidth - 1
            {
                // DOWN LEFT
                calculateForces(j * clothWidth + i, (int)Position.DownLeft);
                // DOWN RIGHT
                calculateForces(j * clothWidth + i, (int)Position.DownRight);
                // LEFT
                calculateForces(j * clothWidth + i, (int)Position.Left);
                // DOWN
                calculateForces(j * clothWidth + i, (int)Position.Down);
                // RIGHT
                calculateForces(j * clothWidth + i, (int)Position.Right);

            }
            else if (j == clothHeight - 1)  // last row 0 < x 0 clothWidth - 1
            {
                // UP LEFT
                calculateForces(j * clothWidth + i, (int)Position.UpLeft);
                // UP RIGHT
                calculateForces(j * clothWidth + i, (int)Position.UpRight);
                // UP
                calculateForces(j * clothWidth + i, (int)Position.Up);
                // LEFT
                calculateForces(j * clothWidth + i, (int)Position.Left);
                // RIGHT
                calculateForces(j * clothWidth + i, (int)Position.Right);

            }
            else if (i == 0)
            {
                // UP RIGHT
                calculateForces(j * clothWidth + i, (int)Position.UpRight);
                // DOWN RIGHT
                calculateForces(j * clothWidth + i, (int)Position.DownRight);
                // UP
                calculateForces(j * clothWidth + i, (int)Position.Up);
                // DOWN
                calculateForces(j * clothWidth + i, (int)Position.Down);
                // RIGHT
                calculateForces(j * clothWidth + i, (int)Position.Right);
            }
            else if (i == clothWidth - 1)
            {
                // UP LEFT
                calculateForces(j * clothWidth + i, (int)Position.UpLeft);
                // DOWN LEFT
                calculateForces(j * clothWidth + i, (int)Position.DownLeft);
                // UP
                calculateForces(j * clothWidth + i, (int)Position.Up);
                // LEFT
                calculateForces(j * clothWidth + i, (int)Position.Left);
                // DOWN
                calculateForces(j * clothWidth + i, (int)Position.Down);
            }
            else
            {
                // ALL STRUCTURE SPRINGS
                for (int k = 0; k < 8; ++k)
                {
                    // k runs over the first eight Position values, so interior points get all four
                    // diagonal and all four direct springs.
                    calculateForces(j * clothWidth + i, k);
                }
            }
        }

        /// <summary>
        /// Takes column then row, like calculateStructureConstraint; every bend neighbour is two
        /// rows or columns away, so the branches drop those that would fall off the grid. Rows 0
        /// and 1 always take BendDown and columns 0 and 1 of middle rows always take BendRight;
        /// with at least four rows and four columns every index stays inside listOfPoints.
        /// </summary>
        private void calculateBendConstraint(int i, int j)
        {
            if (j == clothHeight - 1 && i == 0)   // down left
            {
                // BEND UP
                calculateForces(j * clothWidth + i, (int)Position.BendUp);
                // BEND RIGHT
                calculateForces(j * clothWidth + i, (int)Position.BendRight);
            }
            else if (j == clothHeight - 1 && i == clothWidth - 1) // down right
            {
                // BEND LEFT
                calculateForces(j * clothWidth + i, (int)Position.BendLeft);
                // BEND UP
                calculateForces(j * clothWidth + i, (int)Position.BendUp);
            }
            else if (j == 0 || j == 1)                           // 2 first row
            {
                // BEND DOWN
                calculateForces(j * clothWidth + i, (int)Position.BendDown);

                // Column i - 2 must exist, so columns 0 and 1 skip BendLeft; likewise BendRight
                // needs i + 2 to be at most clothWidth - 1.
                if (i > 1)
                    calculateForces(j * clothWidth + i, (int)Position.BendLeft);
                if (i < clothWidth - 2)
                    calculateForces(j * clothWidth + i, (int)Position.BendRight);
            }
            else if (j == clothHeight - 1 || j == clothHeight - 2)   // 2 last row
            {
                // BEND UP
                calculateForces(j * clothWidth + i, (int)Position.BendUp);

                if (i > 1)
                    calculateForces(j * clothWidth + i, (int)Position.BendLeft);
                if (i < clothWidth - 2)
                    calculateForces(j * clothWidth + i, (int)Position.BendRight);
            }
            else if (i == 0 || i == 1)                             // 2 first column
            {
                // BEND RIGHT
                calculateForces(j * clothWidth + i, (int)Position.BendRight);
                // BendUp needs row j - 2, which rows 0 and 1 lack; BendDown needs row j + 2 to lie
                // below clothHeight.
                if (j > 1)
                    //  BEND UP
                    calculateForces(j * clothWidth + i, (int)Position.BendUp);
                if (j < clothHeight - 2)
                    // BEND DOWN
                    calculateForces(j * clothWidth + i, (int)Position.BendDown);
            }
            else if (i == clothWidth - 1 || i == clothWidth - 2)     // 2 last column
            {
                // BEND LEFT
                calculateForces(j * clothWidth + i, (int)Position.BendLeft);
                if (j > 1)
                    //  BEND UP
                    calculateForces(j * clothWidth + i, (int)Position.BendUp);
                if (j < clothHeight - 2)
                    // BEND DOWN
                    calculateForces(j * clothWidth + i, (int)Position.BendDown);
            }
            else
            {
                // BEND UP
                calculateForces(j * clothWidth + i, (int)Position.BendUp);
                // BEND RIGHT
                calculateForces(j * clothWidth + i, (int)Position.BendRight);
                // BEND LEFT
                calculateForces(j * clothWidth + i, (int)Position.BendLeft);
                // BEND DOWN
                calculateForces(j * clothWidth + i, (int)Position.BendDown);
            }
        }

        /// <summary>
        /// i is the point index and j is a Position value. This adds one spring force on point i
        /// along direction, the unit vector from the point to its neighbour.
        /// </summary>
        private void calculateForces(int i, int j)
        {
            Vector3d F1 = new Vector3d(0, 0, 0);
            Vector3d direction;
            Vector3d F2 = new Vector3d(0, 0, 0);            
            // surroundingPoints[j] turns the Position value into an index offset; the callers pass
            // only values whose neighbour lies inside the grid.
            direction = listOfPoints[i + surroundingPoints[j]].Position - listOfPoints[i].Position;
            // If the two points coincide, direction has zero length and normalizing it gives
            // non-finite components.
            direction.Normalize();
            
            // if current position is structure
            if (j < 4)
            {
                // Hooke's law: stretched past the rest length, the force pulls toward the
                // neighbour. With constOpruge 20, a rest length of 0.1 and a distance of 0.12,
                // that is 20 * 0.02 = 0.4 along direction.
                F1 = -constOpruge * (lengthSide - calculateDistance(listOfPoints[i].Position, listOfPoints[i + surroundingPoints[j]].Position)) * direction;
            }
            else if (j > 3 && j < 8)
            {
                // Values 4 to 7 are direct neighbours resting at lengthDefault; with constOpruge
                // 20 and lengthDefault 0.1, a neighbour squeezed to 0.08 gives -20 * 0.02 = -0.4
                // along direction, pushing the point away.
                F1 = -constOpruge * (lengthDefault - calculateDistance(listOfPoints[i].Position, listOfPoints[i + surroundingPoints[j]].Position)) * direction;
            }
            else // else it is bend spring
            {
                // Values 8 to 11 rest at twice lengthDefault, 0.2 for 0.1 spacing; at a distance
                // of 0.15 the force is -20 * 0.05 = -1.0 along direction, pushing the point away.
                F1 = -constOpruge * (2 * lengthDefault - calculateDistance(listOfPoints[i].Position, listOfPoints[i + surroundingPoints[j]].Position)) * direction;
            }

            // Damping acts along the spring line only. It is built from both points' speeds
            // projected onto direction and scaled by friction.
            F2 = -friction * (Vector3d.Dot(listOfPoints[i + surroundingPoints[j]].Speed, direction) * direction
                              + Vector3d.Dot(listOfPoints[i].Speed, direction) * direction);

            // Spring and damping parts are stored together; nothing moves until
            // setCalculatedForces runs for the same point.
            surroundingForces.Add(F1 + F2);
        }

        /// <summary>
        /// Adds the collected spring forces, gravity and any pending outer push, then steps with
        /// semi-implicit Euler: the new speed moves the point, after which the speed is scaled by 1
        /// - airFriction, 0.9 for 0.1, so air drag acts from the next step on.
        /// </summary>
        private void setCalculatedForces(int i)
        {
            Vector3d fSum = new Vector3d(0, 0, 0);
            Vector3d a = new Vector3d(0, 0, 0);

            // sum all forces in surroundingForces list
            foreach (Vector3d sf in surroundingForces)
            {
                fSum += sf;
            }
            
            // if outer force is added add it to sum of forces
            if (listOfPoints[i].OuterForcesActivated)
            {
                // The push is 0.05 * forceStrength along the unit direction, so strength 10 adds
                // 0.5 on top of the weight.
                fSum += mass * gravForce + 0.05 * forceStrength * (Vector3d)listOfPoints[i].DirectionOfForce;
                // Clearing the flag limits each AddForceToSelectedPoint call to a single step.
                listOfPoints[i].OuterForcesActivated = false;
            }
            // else just calculate gravity
            else
            {
                // With mass 0.02 the weight is -0.1962 in Y, an acceleration of -9.81; at
                // deltaTime 0.016 it alone changes the speed by about -0.157 per step.
                fSum += mass * gravForce;
            }


            // calculate acceleration
            a = fSum / mass;

            // calculate V1
            listOfPoints[i].Speed = listOfPoints[i].Speed + deltaTime * a;

            // calculate X1
            listOfPoints[i].Position = listOfPoints[i].Position + deltaTime * listOfPoints[i].Speed;

            // air friction
            listOfPoints[i].Speed = listOfPoints[i].Speed - airFriction * listOfPoints[i].Speed;
            
            // Emptying the list here keeps one point's springs out of the next point's sum.
            surroundingForces.Clear();
            
        }

        /// <summary>
        /// Builds one face normal per grid cell in a first pass, then gives each point the
        /// normalized sum of the cells that touch it. listOfNormals must start empty, because its
        /// entries are addressed with the same row * clothWidth + column index as the points.
        /// </summary>
        private void calculateNormals()
        {
            Vector3d normal = new Vector3d(0, 0, 0);

            for (int i = 0; i < clothHeight; ++i)
            {
                for (int j = 0; j < clothWidth; ++j)
                {
                    // The last row has no row below it, so it adds no cells; the list ends with
                    // (clothHeight - 1) * clothWidth entries.
                    if ((i + 1) != clothHeight)
                    {
                        if (j == clothWidth - 1)
                        {
                            // The last column has no right neighbour; it repeats the normal of the
                            // cell to its left, which keeps later indexes aligned with the point
                            // grid.
                            listOfNormals.Add(normal);
                        }
                        else
                        {

                            Vector3d p1 = listOfPoints[i * clothWidth + j].Position;
                            Vector3d p2 = listOfPoints[(i + 1) * clothWidth + (j)].Position;
                            Vector3d p3 = listOfPoints[i * clothWidth + (j + 1)].Position;

                            // The face normal is the normalized cross product of p1 - p2 and p2 -
                            // p3, two edges of the triangle formed by the point, the one below it
                            // and the one to its right.
                            Vector3d v1 = Vector3d.Sub(p1, p2);
                            Vector3d v2 = Vector3d.Sub(p2, p3);
                            normal = Vector3d.Normalize(Vector3d.Cross(v1, v2));


                            listOfNormals.Add(normal);
                        }
                    }
                }
            }

            Vector3d normal1 = new Vector3d(0, 0, 0);
            // Each point sums the cells whose corner it is, those starting at (i, j), (i, j - 1),
            // (i - 1, j) and (i - 1, j - 1), keeping only those that exist for its place on the
            // grid.
            for (int i = 0; i < clothHeight; ++i)
            {
                for (int j = 0; j < clothWidth; ++j)
                {
                    // upperleft - upperright
                    if (i == 0 && (j == 0 || j == clothWidth - 1))
                    {
                        // Top corners touch one cell; for the top-right corner that is the copied
                        // entry of its left neighbour.
                        listOfPoints[i * clothWidth + j].Normal = listOfNormals[i * clothWidth + j];
                        listOfPoints[i * clothWidth + j].Normal.Normalize();
                    }
                    // downleft - downright
                    else if (i == clothHeight - 1 && (j == 0 || j == clothWidth - 1))
                    {
                        // Bottom corners use the cell in the row above, since the last row owns no
                        // cells.
                        listOfPoints[i * clothWidth + j].Normal = listOfNormals[(i - 1) * clothWidth + j];
                        listOfPoints[i * clothWidth + j].Normal.Normalize();
                    }
                    // top 
                    else if (i == 0)
                    {
                        // Top-row points add the cell at their column and the one to its left.
                        normal1 = listOfNormals[i * clothWidth + j] + listOfNormals[i * clothWidth + j - 1];
                        normal1.Normalize();
                        listOfPoints[i * clothWidth + j].Normal = normal1;
                    }
                    // botom
                    else if (i == clothHeight - 1)
                    {
                        normal1 = listOfNormals[(i - 1) * clothWidth + j] + listOfNormals[(i - 1) * clothWidth + j - 1];
                        normal1.Normalize();
                        listOfPoints[i * clothWidth + j].Normal = normal1;
                    }
                    // left
                    else if (j == 0)
                    {
                        // Left-edge points add the cell above and the cell in their own row.
                        normal1 = listOfNormals[(i - 1) * clothWidth + j] + listOfNormals[i * clothWidth + j];
                        normal1.Normalize();

                        listOfPoints[i * clothWidth + j].Normal = normal1;
                    }
                    // right
                    else if (j == clothWidth - 1)
                    {
                        // On the right edge both entries are copies made in the first pass, so
                        // these points take the normals of the cells to their left.
                        normal1 = listOfNormals[(i - 1) * clothWidth + j] + listOfNormals[i * clothWidth + j];
                        normal1.Normalize();

                        listOfPoints[i * clothWidth + j].Normal = normal1;
                    }
                    // middle
                    else if (!(j == 0 || j == clothWidth - 1))
                    {
                        // Interior points add all four surrounding cells before normalizing.
                        normal1 = listOfNormals[i * clothWidth + j] + listOfNormals[i * clothWidth + j - 1]
                                  + listOfNormals[(i - 1) * clothWidth + j] + listOfNormals[(i - 1) * clothWidth + j - 1];
                        normal1.Normalize();

                        listOfPoints[i * clothWidth + j].Normal = normal1;
                    }
                }
            }
            
            // Clearing makes the next call's indexes start at 0 again.
            listOfNormals.Clear();
        }
        #endregion

        #region rendering

        /// <summary>
        /// Draws one quad strip per pair of adjacent rows; Texture2D is on only for these strips
        /// and off again before the debug lines.
        /// </summary>
        private void renderCloth()
        {
            GL.Enable(EnableCap.Texture2D);
            for (int i = 0; i < clothHeight - 1; i++)
            {
                GL.Begin(BeginMode.QuadStrip);
               
                for (int j = 0; j < clothWidth; j++)
                {
                    // The colour follows the strip's upper row, so strips alternate between
                    // evenRowColor and oddRowColor.
                    if (i % 2 == 0)
                    {
                        GL.Color3(evenRowColor);
                    }
                    else
                    {
                        GL.Color3(oddRowColor);
                    }
                    // Texture coordinates spread the grid over 0 to 1; with clothWidth 10, column
                    // 9 maps to 9 / 9 = 1.
                    GL.TexCoord2((float)j / (clothWidth - 1), (float)i / (clothHeight - 1));
                    GL.Normal3((Vector3)listOfPoints[i * clothWidth + j].Normal);
                    // Each column emits its upper vertex and then its lower one, the pairing a
                    // quad strip turns into one quad per column step.
                    GL.Vertex3((Vector3)listOfPoints[i * clothWidth + j].Position);

                    GL.TexCoord2((float)j / (clothWidth - 1), (float)(i + 1) / (clothHeight - 1));
                    GL.Normal3((Vector3)listOfPoints[(i + 1) * clothWidth + j].Normal);
                    GL.Vertex3((Vector3)listOfPoints[(i + 1) * clothWidth + j].Position);
                }
                GL.End();
            }
            GL.Disable(EnableCap.Texture2D);
            // render debug mode of normals
            if (Printer.printMode == Printer.PrintType.DebugMode)
            {
                GL.Color3(Color.White);
                for (int i = 0; i < clothHeight * clothWidth; i++)
                {
                    GL.Begin(BeginMode.Lines);
                    // Each debug line joins the point to the point minus its normal, so it shows
                    // the normal reversed.
                    GL.Vertex3((Vector3)(-listOfPoints[i].Normal + listOfPoints[i].Position));
                    GL.Vertex3((Vector3)listOfPoints[i].Position);
                    GL.End();
                }
            }
        }

        /// <summary>
        /// Draws every point as a single GL point named by its row-major index, so a selection hit
        /// returns the index AddForceToSelectedPoint expects.
        /// </summary>
        public void RenderInSelectMode()
        {

            for (int i = 0; i < clothHeight; ++i)
            {
                for (int j = 0; j < clothWidth; ++j)
                {
                    // LoadName replaces the top name on the stack, so the stack must already hold
                    // one entry; PushName and PopName leave its depth unchanged for the next
                    // point.
                    GL.LoadName(i * clothWidth + j);
                    GL.PushName(i * clothWidth + j);
                    GL.Begin(BeginMode.Points);
                    GL.Vertex3((Vector3)listOfPoints[i * clothWidth + j].Position);
                    GL.End();
                    GL.PopName();
                }
            }

        }

        /// <summary>
        /// Each call advances the cloth by exactly one deltaTime, however much real time has
        /// passed, then refreshes normals from the new positions before drawing.
        /// </summary>
        public void Render()
        {
            calculatePhysics();
            calculateNormals();
            renderCloth();
        }
        #endregion

    }
}
