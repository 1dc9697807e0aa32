using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics;

namespace ClothSimulation
{
    /// <summary>
    /// Tekstura tkanine. Jedna GL tekstura koja se puni iz slike; Cloth.renderCloth i Sun.Render
    /// same uključuju Texture2D svaki okvir, pa se isključuje vezanjem prazne teksture 0.
    /// </summary>
    static class Texture
    {
        private static int textureId;

        /// Stvara teksturu iz piksela slike
        public static void CreateTextureFromBitmap(Bitmap bitmap)
        {
            if (textureId == 0)
            {
                GL.GenTextures(1, out textureId);
            }
            GL.BindTexture(TextureTarget.Texture2D, textureId);

            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
                OpenTK.Graphics.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
            bitmap.UnlockBits(data);
        }

        /// Postavlja parametre teksture koju je CreateTextureFromBitmap vezao i uključuje teksturiranje
        public static void InitTexturing()
        {
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
            GL.TexEnv(TextureEnvTarget.TextureEnv, TextureEnvParameter.TextureEnvMode, (int)TextureEnvMode.Modulate);
            GL.Enable(EnableCap.Texture2D);
        }

        /// Isključuje teksturiranje, tkanina se opet crta bojama redova
        public static void DisableTexturing()
        {
            GL.BindTexture(TextureTarget.Texture2D, 0);
            GL.Disable(EnableCap.Texture2D);
        }
    }
}
