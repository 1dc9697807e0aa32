/*
 * Drives a TestGame, the real Game stepped one update and render at a time, with fed keys, clicks
 * and wheel turns, and checks the cloth, camera, help text and forces through private state read
 * by reflection. Clicks and wind mark points by setting their OuterForcesActivated flag, which
 * Picked reads, and the next Render moves those points and clears the flags. AssertHangsAtRest,
 * Positions and Picked are internal because ClothRulesTests and SettingsFormTests reuse them. The
 * "GL" collection shares one toolkit fixture and runs these tests one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Input;
using OpenTK.Utilities.CameraSystem;
using Xunit;

namespace ClothSimulation.Tests
{
    [Collection("GL")]
    public class GameTests
    {
        /// Pinned top corners where they were laid out; every other point below its start, at rest,
        /// with a unit normal and its neighbours near their spring length.
        internal static void AssertHangsAtRest(Cloth cloth, Vector3d[] start)
        {
            List<ClothPoint> points = TestGame.Points(cloth);
            int width = cloth.ClothWidth;
            // Points are stored row by row, so indices 0 and width - 1 are the two ends of the
            // first row.
            Assert.Equal(width * cloth.ClothHeight, points.Count);
            Assert.Equal(start[0], points[0].Position);
            Assert.Equal(start[width - 1], points[width - 1].Position);
            for (int i = 0; i < points.Count; i++)
            {
                // The normal is checked before the corner skip, so the pinned corners need a unit
                // normal too.
                Assert.Equal(1, points[i].Normal.Length, 6);
                if (i == 0 || i == width - 1)
                {
                    continue;
                }
                Assert.True(points[i].Position.Y < start[i].Y, "point " + i + " did not fall");
                Assert.True(points[i].Speed.Length < 1e-3, "point " + i + " is not at rest");
                // A first-column point has no left neighbour, so it is measured to the point
                // above; with width 10, point 10 is measured to point 0. Because i = 0 is skipped,
                // i - width never goes negative.
                double spring = i % width == 0 ? (points[i].Position - points[i - width].Position).Length
                                               : (points[i].Position - points[i - 1].Position).Length;
                // With the default Closness of 0.1 the spring may lie between 0.05 and 0.25.
                Assert.InRange(spring, 0.5 * cloth.Closness, 2.5 * cloth.Closness);
            }
        }

        internal static Vector3d[] Positions(Cloth cloth)
        {
            return TestGame.Points(cloth).Select(p => p.Position).ToArray();
        }

        internal static int[] Picked(Cloth cloth)
        {
            List<ClothPoint> points = TestGame.Points(cloth);
            // Indices rather than points, so callers can compare sets and look up start positions.
            return Enumerable.Range(0, points.Count).Where(i => points[i].OuterForcesActivated).ToArray();
        }

        [Fact]
        public void RenderingFramesLetsTheClothFallAndComeToRest()
        {
            using (TestGame game = new TestGame())
            {
                Vector3d[] start = Positions(game.cloth);
                // Steps 300 update and render pairs, enough for the cloth to settle.
                game.Step(300);
                AssertHangsAtRest(game.cloth, start);
            }
        }

        [Fact]
        public void CameraKeysMoveAndTurnTheViewAndMouseLookBoundsThePitch()
        {
            using (TestGame game = new TestGame())
            {
                Camera camera = game.Field<Camera>("camera");
                // The vector is not normalized, so forward steps scale with its length.
                Vector3 look = camera.GetMyView - camera.GetMyPosition;

                // One update with W held moves the camera by 0.05 of the look vector; S moves it
                // by the same amount the other way.
                AssertClose(0.05f * look, Held(game, camera, Key.W));
                AssertClose(-0.05f * look, Held(game, camera, Key.S));
                // A and D strafe horizontally and at right angles to the view, and by equal
                // amounts in opposite directions.
                Vector3 left = Held(game, camera, Key.A), right = Held(game, camera, Key.D);
                Assert.Equal(0, left.Y);
                Assert.Equal(0, Vector3.Dot(left, look));
                Assert.True(left.X > 0, "A strafes left, toward +X when looking along +Z");
                AssertClose(-left, right);
                AssertClose(new Vector3(0, 0.05f, 0), Held(game, camera, Key.Space));
                AssertClose(new Vector3(0, -0.05f, 0), Held(game, camera, Key.C));

                // Turning keeps the height and length of the look vector, so Left rotates about
                // the vertical axis only.
                game.HoldKey(Key.Left);
                game.Update();
                game.ReleaseKey(Key.Left);
                Vector3 turned = camera.GetMyView - camera.GetMyPosition;
                Assert.Equal(look.Y, turned.Y);
                Assert.Equal(look.Length, turned.Length, 5);
                Assert.True(turned.X > 0, "Left turns the view left, toward +X when looking along +Z");
                game.HoldKey(Key.Right);
                game.Update();
                game.ReleaseKey(Key.Right);
                // One update with Right undoes one update with Left.
                Assert.Equal(look.X, (camera.GetMyView - camera.GetMyPosition).X, 5);

                // A click locks the camera to the mouse; the pitch then follows the mouse and stops at 8.
                game.Click(MouseButton.Left, new Vector2(400, 0));
                // With the mouse held at the top edge, the pitch rises until view minus position
                // reaches 8 in Y and then stops there.
                for (int i = 0; i < 20; i++)
                {
                    game.Update();
                }
                Assert.Equal(8, camera.GetMyView.Y - camera.GetMyPosition.Y, 4);
                game.MoveMouse(new Vector2(400, 600));
                // The swing from +8 to -8 is twice as long, so twice as many updates are given.
                for (int i = 0; i < 40; i++)
                {
                    game.Update();
                }
                Assert.Equal(-8, camera.GetMyView.Y - camera.GetMyPosition.Y, 4);

                // Escape frees the mouse, also before the form's thread has made the form.
                game.Press(Key.Escape);
                game.MoveMouse(new Vector2(400, 0));
                game.Update();
                // The mouse goes back to the top, yet the pitch stays at -8, because the mouse no
                // longer steers the camera.
                Assert.Equal(-8, camera.GetMyView.Y - camera.GetMyPosition.Y, 4);
            }
        }

        private static void AssertClose(Vector3 expected, Vector3 actual)
        {
            // Compares by the distance between the vectors, so a small float error in any axis
            // still passes.
            Assert.True((expected - actual).Length < 1e-5, "expected " + expected + ", got " + actual);
        }

        /// <summary>
        /// Returns how far the camera moves in one update with the key held.
        /// </summary>
        private static Vector3 Held(TestGame game, Camera camera, Key key)
        {
            Vector3 before = camera.GetMyPosition;
            game.HoldKey(key);
            game.Update();
            game.ReleaseKey(key);
            return camera.GetMyPosition - before;
        }

        [Fact]
        public void FunctionKeysChooseTheHelpText()
        {
            using (TestGame game = new TestGame())
            {
                // F2 shows the control help and F4 clears the text.
                game.Press(Key.F2);
                Assert.Equal(Printer.PrintType.Control, Printer.printMode);
                Assert.Equal(Printer.printControls, game.Field<string>("printText"));
                game.Press(Key.F4);
                Assert.Equal(Printer.PrintType.SimpleMode, Printer.printMode);
                Assert.Equal("", game.Field<string>("printText"));

                game.Press(Key.F3);
                // In debug mode the text reports the wheel's force strength (7 here) and the
                // picking window's height, which is 32 after one press of keypad +. The text is
                // read after Render, which builds it.
                game.Wheel(7);
                game.Press(Key.KeypadAdd);
                game.Render();
                string debug = game.Field<string>("printText");
                Assert.StartsWith(Printer.printDebugMode + " Tip sile je udarac\n Jacina sile: 7\n", debug);
                Assert.Contains("Visina selektirajuceg prozora: 32", debug);
                // F switches the force type, and the next frame's text shows the change.
                game.Press(Key.F);
                game.Render();
                Assert.Contains("Tip sile je vjetar", game.Field<string>("printText"));

                game.Press(Key.F1);
                Assert.Equal(Printer.PrintType.Menu, Printer.printMode);
                Assert.Equal(Printer.printMenu, game.Field<string>("printText"));
            }
        }

        [Fact]
        public void LeftClickPushesAndRightClickPullsThePickedPoints()
        {
            using (TestGame game = new TestGame())
            {
                // The wheel adds to ForceStrength and stops at 0: 3000 - 5000 gives 0, not -2000,
                // and a further +1000 gives 1000.
                game.Wheel(3000);
                game.Wheel(-5000);
                Assert.Equal(0, game.cloth.ForceStrength);
                game.Wheel(1000);
                Assert.Equal(1000, game.cloth.ForceStrength);

                // Left click pushes the points along the view by more than 0.3 on average; right
                // click pulls them back.
                Assert.True(Pushed(game, MouseButton.Left) > 0.3);
                // A fresh cloth, so the pull is measured from rest and not from the pushed shape.
                game.cloth = new Cloth { ForceStrength = 1000 };
                Assert.True(Pushed(game, MouseButton.Right) < -0.3);

                // Keypad + and - grow and shrink the window that picks the points.
                int picked = PickedBy(game);
                game.Press(Key.KeypadAdd);
                game.Press(Key.KeypadAdd);
                game.Press(Key.KeypadAdd);
                // Three presses of + give more points than the default window; eight presses of -
                // (net five fewer) give fewer.
                Assert.True(PickedBy(game) > picked);
                for (int i = 0; i < 8; i++)
                {
                    game.Press(Key.KeypadSubtract);
                }
                Assert.True(PickedBy(game) < picked);
            }
        }

        /// How far the clicked points move along the view in the step after the click.
        private static double Pushed(TestGame game, MouseButton button)
        {
            // A frame is drawn first so that ToWindow reads the matrices and viewport of the
            // current view.
            game.Render();
            Camera camera = game.Field<Camera>("camera");
            // Normalized, so the dot product below gives distance in scene units.
            Vector3d view = (Vector3d)Vector3.Normalize(camera.GetMyView - camera.GetMyPosition);
            List<ClothPoint> points = TestGame.Points(game.cloth);
            // In the default 10 by 10 grid, index 55 is row 5, column 5, near the middle of the
            // cloth.
            game.Click(button, game.ToWindow(points[55].Position));
            int[] picked = Picked(game.cloth);
            Assert.Contains(55, picked);
            Vector3d[] before = Positions(game.cloth);
            game.Render();
            // The step after the click applies the force and clears every flag.
            Assert.Empty(Picked(game.cloth));
            return picked.Average(i => Vector3d.Dot(points[i].Position - before[i], view));
        }

        private static int PickedBy(TestGame game)
        {
            // Each count uses a new cloth at its laid-out shape, so only the window size changes
            // the result.
            game.cloth = new Cloth();
            game.Render();
            game.Click(MouseButton.Left, game.ToWindow(TestGame.Points(game.cloth)[55].Position));
            return Picked(game.cloth).Length;
        }

        [Fact]
        public void WindPushesThePointsUnderTheCursorAndEnterFreezesWhereItBlows()
        {
            using (TestGame game = new TestGame())
            {
                // SignOfForce is static and outlives each TestGame, so it is set here instead of
                // being left to earlier tests.
                ClothPoint.SignOfForce = 1;
                // The cloth settles first, so the wind's push is not mixed with the fall.
                game.Step(300);
                List<ClothPoint> points = TestGame.Points(game.cloth);
                game.MoveMouse(game.ToWindow(points[55].Position));
                game.Press(Key.F);
                Assert.True(game.cloth.WindMode);

                // In wind mode an update picks the points under the cursor without a click.
                game.Update();
                int[] underCursor = Picked(game.cloth);
                Assert.Contains(55, underCursor);
                game.Render();

                // Frozen: the cursor leaves the cloth and the camera moves, the wind keeps its points,
                // for more updates than the projection stack is deep.
                game.Press(Key.Enter);
                game.MoveMouse(new Vector2(5, 5));
                game.HoldKey(Key.D);
                for (int i = 0; i < 40; i++)
                {
                    game.Update();
                    Assert.Equal(underCursor, Picked(game.cloth));
                    game.Render();
                }
                game.ReleaseKey(Key.D);
                // Unfrozen, with the cursor still at the corner off the cloth, the next update
                // picks nothing.
                game.Press(Key.Enter);
                game.Update();
                Assert.Empty(Picked(game.cloth));
                game.Render();

                game.Wheel(1000);
                game.MoveMouse(game.ToWindow(points[55].Position));
                game.Update();
                int[] blown = Picked(game.cloth);
                Vector3d[] before = Positions(game.cloth);
                game.Render();
                Assert.NotEmpty(blown);
                // The camera looks along +Z, so the wind pushes each blown point more than 0.3
                // forward in Z.
                Assert.All(blown, i => Assert.True(points[i].Position.Z - before[i].Z > 0.3));
            }
        }
    }
}
