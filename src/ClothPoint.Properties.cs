/*
 * Holds the state of one cloth point: its position, speed, normal, the force direction applied to
 * it and whether outside forces act on it. A single sign shared by every point flips the force
 * direction each point reports.
 */
using System;

using OpenTK;
using OpenTK.Graphics;

namespace ClothSimulation
{
    public partial class ClothPoint
    {
         
         /// Pozicija čvrišta povrkćine
        private Vector3d position;
         /// Brzina/vektor gibanja čvorišta povrkćine
        private Vector3d speed;
         /// Vektor normalnosti kojeg dobivamo uprošećivanjem vektora normalnosti napadajuhćih stranica koje tvore vrhić.
        private Vector3d normal;
         /// Vektor smjera sile.
        private Vector3 directionOfForce;
         /// Odredjuje da li na točku djeluju vanjske sile.
        private bool outerForcesActivated;
        // Znak sile na točku
        private static int signOfForce = 1;

        /// <summary>
        /// Puts the point at rest at the new place: speed becomes zero and outside forces are
        /// switched off. Normal and force direction keep their old values.
        /// </summary>
        public void SetPointPosition(double positionX, double positionY, double positionZ)
        {
            this.position.X = positionX;
            this.position.Y = positionY;
            this.position.Z = positionZ;
            speed = new Vector3d(0,0,0);
            outerForcesActivated = false;
        }

        public bool OuterForcesActivated
        {
            get { return this.outerForcesActivated; }
            set { this.outerForcesActivated = value; }
        }
        public Vector3 DirectionOfForce
        {
            // The stored direction is never changed; the shared sign multiplies it on each read.
            // For example, a stored (0,0,1) with sign -1 reads as (0,0,-1), and every point flips
            // at once.
            get { return (float)(signOfForce) * this.directionOfForce; }
            set { this.directionOfForce = value; }
        }
        public Vector3d Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        public Vector3d Speed
        {
            get { return this.speed; }
            set { this.speed = value; }
        }

        public Vector3d Normal
        {
            get 
            {
                return this.normal;
            }
            set
            {
                this.normal = value; 
            }
        }

        public static int SignOfForce
        {
            get { return ClothPoint.signOfForce; }
            set 
            {
                // Any input is reduced to ±1: -5 becomes -1, while 0 and 7 become 1. The getter's
                // multiplication therefore only reverses the direction and never scales it or sets
                // it to zero.
                if (value < 0)
                {
                    ClothPoint.signOfForce = -1;
                }
                else
                {
                    ClothPoint.signOfForce = 1;
                }
            }
        }
        
    }  
}
