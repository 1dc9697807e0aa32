using OpenTK;
using OpenTK.Input;
using Xunit;

namespace ClothSimulation.Tests
{
    [Collection("GL")]
    public class ClothRulesTests
    {
        /// The edge and corner branches of the springs and normals, on the smallest grid the form
        /// allows and on grids wider than high and higher than wide.
        [Theory]
        [InlineData(4, 4)]
        [InlineData(4, 7)]
        [InlineData(7, 4)]
        public void SmallAndOblongClothsHangAtRestFromTheirCorners(int width, int height)
        {
            using (TestGame game = new TestGame())
            using (SettingsForm form = new SettingsForm(game))
            {
                SettingsFormTests.Spin(form, "clothWideValue", width);
                SettingsFormTests.Spin(form, "clothHightValue", height);
                Vector3d[] start = GameTests.Positions(game.cloth);
                game.Step(300);
                Assert.Equal(width, game.cloth.ClothWidth);
                GameTests.AssertHangsAtRest(game.cloth, start);
            }
        }

        [Fact]
        public void PicksStillLandAfterTheFormMakesTheClothLarger()
        {
            using (TestGame game = new TestGame())
            using (SettingsForm form = new SettingsForm(game))
            {
                SettingsFormTests.Spin(form, "clothWideValue", 30);
                SettingsFormTests.Spin(form, "clothHightValue", 30);
                game.Render();
                for (int i = 0; i < 150; i++)
                {
                    game.Press(Key.KeypadAdd);
                }
                game.Click(MouseButton.Left, game.ToWindow(TestGame.Points(game.cloth)[15 * 30 + 15].Position));
                // More hits than the 500 ints sized for the 10x10 cloth could hold.
                Assert.True(GameTests.Picked(game.cloth).Length > 100);
            }
        }
    }
}
