/*
 * Keeps a first-person camera as a position, a look-at point and an up vector, and moves the
 * position and look-at point together so the view direction survives translation. Movement scales
 * the position-to-view vector, so speed depends on its length; rotation and strafing act only in
 * the XZ plane. MouseMove reads the cursor's offset from the window centre, recentres the cursor,
 * tilts the look-at point and yaws through RotateView. Render hands the state to Glu.LookAt.
 */
using System;
using OpenTK.Graphics;
using OpenTK;
using System.Windows.Forms;
using OpenTK.Input;

namespace OpenTK.Utilities.CameraSystem
{
    public class Camera
    {
        Vector3 mPos, mView, mUp;
        /// <summary>
        /// Static, so every Camera shares one mouse; it must be set before MouseMove runs.
        /// </summary>
        static OpenTK.Input.MouseDevice mouse;

        static System.Drawing.Point midPos = new System.Drawing.Point();

        public void Position(float mPosX, float mPosY, float mPosZ, float mViewX, float mViewY, float mViewZ, float mUpX, float mUpY, float mUpZ)
        {
            mPos = new Vector3(mPosX, mPosY, mPosZ);
            mView = new Vector3(mViewX, mViewY, mViewZ);
            mUp = new Vector3(mUpX, mUpY, mUpZ);
        }

        public Vector3 GetMyPosition
        {
            get
            {
                return mPos;
            }
        }

        public Vector3 GetMyView
        {
            get
            {
                return mView;
            }
        }

        public Vector3 GetMyUp
        {
            get
            {
                return mUp;
            }
        }

        public MouseDevice Mouse
        {
            get
            {
                return mouse;
            }
            set
            {
                mouse = value;
            }
        }

        /// <summary>
        /// The look-at point equals the position here, so the view vector is zero and MoveCamera,
        /// RotateView and StrafeCamera do nothing until Position sets a distinct view.
        /// </summary>
        public Camera()
        {
            mPos = new Vector3(0.0f, 0.0f, 0.0f);
            mView = new Vector3(0.0f, 0.0f, 0.0f);
            mUp = new Vector3(0.0f, 1.0f, 0.0f);
        }


        public void MoveCamera(float speed)
        {

            // The step is speed times the whole view vector: position (0,0,0), view (0,0,-2) and
            // speed 0.5 move both by (0,0,-1).
            Vector3 vVector = mView - mPos; // Get the view vector

            // forward positive cameraspeed and backward negative -cameraspeed.
            mPos.X = mPos.X + vVector.X * speed;
            mPos.Y = mPos.Y + vVector.Y * speed;
            mPos.Z = mPos.Z + vVector.Z * speed;

            mView.X = mView.X + vVector.X * speed;
            mView.Y = mView.Y + vVector.Y * speed;
            mView.Z = mView.Z + vVector.Z * speed;

        }


        public void RotateView(float speed)
        {
            Vector3 vVector = mView - mPos;

            // Rotates the view vector about the Y axis by speed radians around the position; both
            // lines use vVector, captured before mView changes.
            mView.Z = (float)(mPos.Z + System.Math.Sin(speed) * vVector.X + System.Math.Cos(speed) * vVector.Z);
            mView.X = (float)(mPos.X + System.Math.Cos(speed) * vVector.X - System.Math.Sin(speed) * vVector.Z);
        }


        public void VerticalStrafeCamera(float speed)
        {

            mView.Y = mView.Y + speed;
            mPos.Y = mPos.Y + speed;

        }

        public void StrafeCamera(float speed)
        {

            Vector3 vVector = mView - mPos;
            Vector3 vOrthoVector;


            vOrthoVector = new Vector3();

            // Turns (x, z) into (-z, x): looking along (0,0,-1) strafes along (1,0,0).
            vOrthoVector.X = -vVector.Z;
            vOrthoVector.Z = vVector.X;

            mPos.X = mPos.X + vOrthoVector.X * speed;
            mPos.Z = mPos.Z + vOrthoVector.Z * speed;
            mView.X = mView.X + vOrthoVector.X * speed;
            mView.Z = mView.Z + vOrthoVector.Z * speed;


        }

        public void MouseMove(int width, int height)
        {
            // Window centre in screen coordinates, found by subtracting the window-relative mouse
            // position from the cursor's screen position.
            midPos.X = Cursor.Position.X - mouse.X + width / 2;
            midPos.Y = Cursor.Position.Y - mouse.Y + height / 2;

            System.Drawing.Point curPos;
            float deltaX = 0, deltaY = 0;
            curPos = Cursor.Position;
            // When the cursor is already centred there is nothing to rotate, and the cursor is not
            // warped.
            if (midPos.X == curPos.X && midPos.Y == curPos.Y) return;
            Cursor.Position = midPos;

            // A 100-pixel move gives a 0.1 radian yaw.
            deltaX = (float)(midPos.X - curPos.X) / 1000;
            deltaY = (float)(midPos.Y - curPos.Y) / 1000;

            mView.Y += deltaY * 2;

            // Keeps the look-at point within 8 units above or below the position.
            if (mView.Y - mPos.Y > 8) mView.Y = mPos.Y + 8;
            if (mView.Y - mPos.Y < -8) mView.Y = mPos.Y - 8;

            RotateView(-deltaX);


        }

        public void Render()
        {
            Glu.LookAt(mPos.X + 0.1, mPos.Y, mPos.Z,
                    mView.X, mView.Y, mView.Z,
                    mUp.X, mUp.Y, mUp.Z);
            //'0.1' added to gaze to remove weird visual bug.
        }



    }
}
