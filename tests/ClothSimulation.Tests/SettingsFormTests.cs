/*
 * Builds a SettingsForm around a TestGame, changes its spinners, lists, box and buttons, and
 * checks that the change reaches the game's cloth, sun, GL light, shading and texture. Controls
 * are looked up by their names, and setting a value raises the form's own change handlers as a
 * user would. Some results appear at once, and others only after the game's next Update or Render,
 * so the tests step the game before reading GL state. The last test runs a real Game loop on the
 * test thread and the form on its own STA thread, and checks that closing the form ends the loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using Xunit;

namespace ClothSimulation.Tests
{
    [Collection("GL")]
    public class SettingsFormTests
    {
        private static T Control<T>(SettingsForm form, string name) where T : Control
        {
            // Searches nested controls too; Single throws when the name matches no control or more
            // than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        internal static void Spin(SettingsForm form, string name, double value)
        {
            // NumericUpDown throws if the value lies outside its Minimum and Maximum.
            Control<NumericUpDown>(form, name).Value = (decimal)value;
        }

        [Fact]
        public void ClothSpinnersAndButtonsChangeTheGamesCloth()
        {
            using (TestGame game = new TestGame())
            using (SettingsForm form = new SettingsForm(game))
            {
                // Shown, so the form gets a window and its final size.
                form.Show();
                // The window manager keeps the form at MaximumSize: its client area holds the
                // scaled bottom buttons.
                Assert.True(Control<Button>(form, "defaultCloth").Bottom
                    <= form.MaximumSize.Height - (form.Height - form.ClientSize.Height));
                Spin(form, "constOprugeValue", 35);
                Spin(form, "frictionValue", 0.3);
                Spin(form, "airFrictionValue", 0.2);
                Spin(form, "massValue", 0.05);
                Spin(form, "deltaTimeValue", 0.01);
                Spin(form, "closnessValue", 0.15);
                // Each spinner writes straight into the cloth, with no frame in between.
                Assert.Equal(35, game.cloth.ConstOpruge);
                Assert.Equal(0.3f, game.cloth.Friction);
                Assert.Equal(0.2f, game.cloth.AirFriction);
                Assert.Equal(0.05, game.cloth.Mass);
                Assert.Equal(0.01, game.cloth.DeltaTime);
                Assert.Equal(0.15, game.cloth.Closness);

                Spin(form, "clothWideValue", 12);
                Assert.Equal(12, game.cloth.ClothWidth);
                Spin(form, "clothHightValue", 6);
                // Changing the height rebuilds the cloth but keeps the width set before: 12 by 6
                // gives 72 points, and the spring constant and spacing are kept.
                Assert.Equal(12, game.cloth.ClothWidth);
                Assert.Equal(6, game.cloth.ClothHeight);
                Assert.Equal(72, TestGame.Points(game.cloth).Count);
                Assert.Equal(35, game.cloth.ConstOpruge);
                Assert.Equal(0.15, game.cloth.Closness);

                // The cloth is moved away from its layout first, so that the reset has something
                // to undo.
                game.Step(20);
                Control<Button>(form, "resetCloth").PerformClick();
                Vector3d[] laidOut = GameTests.Positions(game.cloth);
                Assert.Equal(72, laidOut.Length);
                // The last point, column 11 of row 5, lies at -11 times 0.15 = -1.65 in X and -5
                // times 0.15 = -0.75 in Y, at Z 4, so reset lays the grid out again with the
                // current spacing.
                Assert.Equal(new Vector3d(-11 * 0.15, -5 * 0.15, 4), laidOut[71]);
                Assert.Equal(0.05, game.cloth.Mass);

                // Default restores the cloth's values and also the values shown in the spinners,
                // and turns off the texture.
                Control<Button>(form, "defaultCloth").PerformClick();
                Assert.Equal(10, game.cloth.ClothWidth);
                Assert.Equal(20, game.cloth.ConstOpruge);
                Assert.Equal(10, Control<NumericUpDown>(form, "clothWideValue").Value);
                Assert.Equal(0.1m, Control<NumericUpDown>(form, "closnessValue").Value);
                Assert.True(game.DisableTexture);
            }
        }

        [Fact]
        public void LightSpinnersMoveTheSunAndSetTheLightOfTheNextFrame()
        {
            using (TestGame game = new TestGame())
            using (SettingsForm form = new SettingsForm(game))
            {
                Spin(form, "lightX", 3.5);
                Sun sun = game.Field<Sun>("sun");
                // Only X moves; the sun's center keeps 1 in Y and 0 in Z.
                Assert.Equal(new Vector3(3.5f, 1, 0), TestGame.Hidden<Vector3>(sun, "center"));
                Assert.False(TestGame.Hidden<bool>(sun, "renderAsVector"));
                // A G of 0 makes the sun render as a vector.
                Spin(form, "lightG", 0);
                Assert.True(TestGame.Hidden<bool>(game.Field<Sun>("sun"), "renderAsVector"));

                Spin(form, "AmbientR", 0.25);
                Spin(form, "DiffuseG", 0.5);
                Spin(form, "SpecularB", 0.75);
                // The light colours reach GL only when a frame is drawn.
                game.Render();
                Assert.Equal(0.25f, Light(LightParameter.Ambient)[0]);
                Assert.Equal(0.5f, Light(LightParameter.Diffuse)[1]);
                Assert.Equal(0.75f, Light(LightParameter.Specular)[2]);
            }
        }

        private static float[] Light(LightParameter parameter)
        {
            // Four floats: red, green, blue and alpha of Light0.
            float[] values = new float[4];
            GL.GetLight(LightName.Light0, parameter, values);
            return values;
        }

        [Fact]
        public void ColourListsOpenOnTheClothsColoursAndSetItsRows()
        {
            using (TestGame game = new TestGame())
            using (SettingsForm form = new SettingsForm(game))
            {
                ComboBox even = Control<ComboBox>(form, "evenRowColorValue");
                ComboBox odd = Control<ComboBox>(form, "oddRowColorValue");
                // The lists open on the cloth's present colours for even and odd rows.
                Assert.Equal(KnownColor.OrangeRed, even.SelectedItem);
                Assert.Equal(KnownColor.White, odd.SelectedItem);

                even.SelectedItem = KnownColor.Blue;
                odd.SelectedItem = KnownColor.Yellow;
                Assert.Equal(Color.Blue, game.cloth.EvenRowColor);
                Assert.Equal(Color.Yellow, game.cloth.OddRowColor);
            }
        }

        [Fact]
        public void ShadingBoxSwitchesBetweenFlatAndSmoothShading()
        {
            using (TestGame game = new TestGame())
            using (SettingsForm form = new SettingsForm(game))
            {
                CheckBox shading = Control<CheckBox>(form, "shadingMode");
                // The box's change takes effect on the next Update: the first toggle gives flat
                // shading and the second gives smooth shading.
                shading.Checked = !shading.Checked;
                game.Update();
                Assert.Equal((int)ShadingModel.Flat, ShadeModel());
                shading.Checked = !shading.Checked;
                game.Update();
                Assert.Equal((int)ShadingModel.Smooth, ShadeModel());
            }
        }

        private static int ShadeModel()
        {
            int model;
            GL.GetInteger(GetPName.ShadeModel, out model);
            return model;
        }

        [Fact]
        public void AcceptingAJpgDrawsTheClothWithItUntilDefault()
        {
            string file = Path.Combine(Path.GetTempPath(), "cloth-texture-test.jpg");
            using (Bitmap blue = new Bitmap(16, 16))
            {
                using (Graphics graphics = Graphics.FromImage(blue))
                {
                    graphics.Clear(Color.Blue);
                }
                // A solid blue 16 by 16 JPEG in the temp folder; the blue survives compression
                // well enough for the pixel test.
                blue.Save(file, ImageFormat.Jpeg);
            }
            using (TestGame game = new TestGame())
            using (SettingsForm form = new SettingsForm(game))
            {
                form.Show();
                game.Step(1);
                // Before any texture is loaded, the orange-red and white rows give no blue pixels.
                Assert.Equal(0, BluePixels(game));

                OpenFileDialog dialog = TestGame.Hidden<OpenFileDialog>(form, "openTexture");
                dialog.FileName = file;
                // The dialog's FileOk handler is invoked directly with the dialog as sender, so no
                // dialog is shown.
                typeof(SettingsForm).GetMethod("openTexture_FileOk", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { dialog, new CancelEventArgs() });
                // Both rows turn white, because the Modulate mode set by Texture.InitTexturing
                // multiplies each texel by the row colour.
                Assert.Equal(Color.White, game.cloth.EvenRowColor);
                Assert.Equal(Color.White, game.cloth.OddRowColor);
                Assert.Equal(KnownColor.White, Control<ComboBox>(form, "evenRowColorValue").SelectedItem);

                game.Step(1);
                int width;
                // The texture bound for the cloth is 16 texels wide, like the file.
                GL.GetTexLevelParameter(TextureTarget.Texture2D, 0, GetTextureParameter.TextureWidth, out width);
                Assert.Equal(16, width);
                Assert.True(BluePixels(game) > 1000);

                Control<Button>(form, "defaultCloth").PerformClick();
                game.Step(1);
                // Default unbinds the texture, and the blue is gone in the next frame.
                Assert.Equal(0, BluePixels(game));
            }
            File.Delete(file);
        }

        /// Pixels of the last frame that only a blue texture on the cloth can give. Mesa's software
        /// renderer keeps the frame in the back buffer after the swap.
        private static int BluePixels(TestGame game)
        {
            // Four bytes per pixel in RGBA order.
            byte[] pixels = new byte[game.Width * game.Height * 4];
            GL.ReadBuffer(ReadBufferMode.Back);
            GL.ReadPixels(0, 0, game.Width, game.Height, OpenTK.Graphics.PixelFormat.Rgba, PixelType.UnsignedByte, pixels);
            int count = 0;
            for (int i = 0; i < pixels.Length; i += 4)
            {
                if (pixels[i] < 30 && pixels[i + 1] < 30 && pixels[i + 2] > 60)
                {
                    count++;
                }
            }
            return count;
        }

        [Fact]
        public void ClosingTheFormEndsTheGameLoop()
        {
            // A real Game is run by its own loop, not a TestGame, so that Run can return when the
            // form closes.
            using (Game game = new Game())
            {
                SettingsForm form = null;
                Thread formThread = new Thread(() =>
                {
                    form = new SettingsForm(game);
                    Application.Run(form);
                });
                // Windows Forms needs a single-threaded apartment for the form's thread.
                formThread.SetApartmentState(ApartmentState.STA);
                bool forced = false;
                ManualResetEventSlim loopEnded = new ManualResetEventSlim();
                // The closer waits until the last point of the default cloth drops below Y -1,
                // which shows that the loop is updating. It then closes the form on the form's own
                // thread through Invoke. If the loop has not ended after 10 seconds, it calls Exit
                // and sets forced, so the test fails instead of hanging.
                Thread closer = new Thread(() =>
                {
                    // Once the simulation runs, close the form as its window's close button would.
                    while (TestGame.Points(game.cloth)[99].Position.Y > -1)
                    {
                        Thread.Sleep(20);
                    }
                    form.Invoke((Action)form.Close);
                    if (!loopEnded.Wait(10000))
                    {
                        forced = true;
                        game.Exit();
                    }
                });
                formThread.Start();
                closer.Start();
                game.Run(60, 60);
                // Reached only after Run returns, and it releases the closer's wait.
                loopEnded.Set();
                closer.Join();
                Assert.True(formThread.Join(10000));
                Assert.False(forced);
                // Closing the form ends Application.Run, lets its thread finish and disposes the
                // form.
                Assert.True(form.IsDisposed);
            }
        }
    }
}
