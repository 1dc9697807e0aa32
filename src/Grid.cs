/*
 * Draws a snow-coloured square on a horizontal plane with a black line lattice on top, turning
 * texturing off first so both appear in plain colour.
 */
using OpenTK;
using OpenTK.Graphics;
using System.Drawing;

namespace ClothSimulation
{
    /// <summary>
    /// A floor plane with a square line grid, placed at height yPosition on the Y axis.
    /// </summary>
    class Grid
    {
        private static int gridSize = 50;
        private static int gridDetail = 25;
        private static float yPosition = -5.0f;

        public void Render()
        {
            GL.Disable(EnableCap.Texture2D);

            GL.Color4(Color.Snow);
            GL.Begin(BeginMode.Quads);
            GL.Vertex3(-gridSize - 1, yPosition, -gridSize - 1);
            GL.Vertex3(-gridSize - 1, yPosition, gridSize + 1);
            GL.Vertex3(gridSize + 1, yPosition, gridSize + 1);
            GL.Vertex3(gridSize + 1, yPosition, -gridSize - 1);
            GL.End();

            GL.Color4(Color.Black);
            // gridSize / gridDetail is integer division, 50 / 25 = 2, so lines fall every 2 units
            // from -50 to 50, 51 each way; they sit 0.05 above the quad so they do not share its
            // depth, and stop 1 unit short of its edges at ±51.
            for (int i = -gridSize; i <= gridSize; i += gridSize / gridDetail)
            {
                GL.Begin(BeginMode.Lines);
                GL.Vertex3(i, yPosition + 0.05, -gridSize);
                GL.Vertex3(i, yPosition + 0.05, gridSize);
                GL.End();
            }

            for (int i = -gridSize; i <= gridSize; i += gridSize / gridDetail)
            {
                GL.Begin(BeginMode.Lines);
                GL.Vertex3(-gridSize, yPosition + 0.05, i);
                GL.Vertex3(gridSize, yPosition + 0.05, i);
                GL.End();
            }
        }

    }
}
