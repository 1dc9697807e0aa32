/*
 * Marks a light position with a small yellow sphere drawn in legacy OpenGL. The constructor copies
 * the first three entries of a four-element position into center, notes whether the fourth is 0,
 * which OpenGL treats as a directional light, and fills the vertex and normal lists once. Render
 * replays them as one triangle strip and, for the directional case, adds a line from center to the
 * origin.
 */
using OpenTK.Graphics;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ClothSimulation
{
    class Sun
    {
        const float HALF_PI = MathHelper.PiOver2;
        const float RADIUS = 0.1f;
        const int PRECISION = 20;
        const float ONE_THROUGH_PRECISION = 1f / PRECISION;
        /// <summary>
        /// One step is 2π / 20, or 18 degrees, used for both latitude and longitude.
        /// </summary>
        const float TWO_PI_THROUGH_PRECISION = 2f * (float)Math.PI / PRECISION;

        List<Vector3> listOfVertex = new List<Vector3>();
        List<Vector3> listOfNormals = new List<Vector3>();
        Vector3 center = new Vector3();
        bool renderAsVector = false;

        public Sun(float[] lightPosition)
        {
            center.X = lightPosition[0];
            center.Y = lightPosition[1];
            center.Z = lightPosition[2];

            // Only the fourth entry decides the extra line; lightPosition must hold at least four
            // values.
            if (lightPosition[3] == 0)
            {
                renderAsVector = true;
            }
            
            calculateSunVertex();
        }


        public void Render()
        {
            GL.Disable(EnableCap.Texture2D);
            
            GL.Color3(Color.Yellow);
            GL.Begin(BeginMode.TriangleStrip);
            
            for ( int i = 0, count = listOfVertex.Count; i < count; i++ )
            {
                GL.Normal3(listOfNormals[i]);
                GL.Vertex3(listOfVertex[i]);
            }

            GL.End();
            
            if (renderAsVector)
            {
                GL.Begin(BeginMode.Lines);
                GL.Vertex3(center.X, center.Y, center.Z);
                GL.Vertex3(0,0,0);
                GL.End();
            }

            // Texturing is left on when Render returns, whatever its state was before.
            GL.Enable(EnableCap.Texture2D);
        }
        
        private void calculateSunVertex()
        {
            float S, T, Z;
            Vector3 V, P;

            // i runs 0 to 9; each band spans latitude S = i · 18° − 90° to T = S + 18°, so i = 9
            // ends at T = 90°, the top pole.
            for ( uint i = 0; i < PRECISION / 2; i++ )
            {
                S = (float)i * TWO_PI_THROUGH_PRECISION - HALF_PI;
                T = (float)(i + 1) * TWO_PI_THROUGH_PRECISION - HALF_PI;

                // j ≤ PRECISION gives 21 longitudes, 0° to 360°, so the last pair repeats the
                // first and closes the band; each band adds 42 vertices, 420 in all.
                for ( uint j = 0; j <= PRECISION; j++ )
                {
                    Z = (float)j * TWO_PI_THROUGH_PRECISION;
                    
                    V.X = (float)(Math.Cos(T) * Math.Cos(Z));
                    V.Y = (float)Math.Sin(T);
                    V.Z = (float)(Math.Cos(T) * Math.Sin(Z));
                    
                    // V is a unit vector, so it doubles as the normal, and the vertex lies RADIUS
                    // 0.1 from center.
                    P = center + RADIUS * V;
                    
                    listOfNormals.Add(V);
                    listOfVertex.Add(P);

                    V.X = (float)(Math.Cos(S) * Math.Cos(Z));
                    V.Y = (float)Math.Sin(S);
                    V.Z = (float)(Math.Cos(S) * Math.Sin(Z));
                    P = center + RADIUS * V;

                    // The Add order is swapped here, but both lists still gain one entry each, so
                    // they stay aligned by index.
                    listOfVertex.Add(P);
                    listOfNormals.Add(V);
                }
            }
        }
    }
}
