/*
 * Lets the user edit a running simulation. The form copies the current cloth's parameters into its
 * own fields and shows them in the controls. From then on, each control's change handler writes
 * the new value both to its field and to game.cloth or to one of game's light arrays. Width and
 * height cannot be changed on an existing cloth, so their handlers build a new Cloth from all the
 * stored fields, which is why the fields must keep mirroring the cloth. A texture is chosen
 * through a file dialog whose FileOk handler passes the path to game and sets both row colours to
 * white.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClothSimulation
{
    public partial class SettingsForm : Form
    {
        #region interni atributi

        /// <summary>
        /// Stays null until the Game constructor sets it. Only the two colour handlers check for
        /// null; every other handler reads it directly.
        /// </summary>
        private Game game = null;
        /// <summary>
        /// These fields mirror the cloth's parameters, so a new Cloth can be built from them when
        /// only the width or the height changes.
        /// </summary>
        private double closness;
        private int clothWide, clothHight;
        private double constOpruge;
        private double mass;
        private double deltaTime;
        private float friction;
        private float airFriction;
        private Color evenRowColor;
        private Color oddRowColor;

        #endregion

        public SettingsForm()
        {
            InitializeComponent();
            // AutoScaleMode.Font scales the form to the system font, but not the designer's fixed
            // MinimumSize and MaximumSize: keep the form fixed at its scaled size.
            MinimumSize = MaximumSize = Size;
            // Each call to Enum.GetValues returns a new array, so the two lists do not share a
            // binding position and can select different colours.
            evenRowColorValue.DataSource = Enum.GetValues(typeof(KnownColor));
            oddRowColorValue.DataSource = Enum.GetValues(typeof(KnownColor));
            // FileOk fires only when the user confirms a file, so cancelling the dialog leaves the
            // texture unchanged.
            openTexture.FileOk += new CancelEventHandler(openTexture_FileOk);
        }

        public SettingsForm(Game game) : this()
        {
            this.game = game;
            // The order matters because setting a control's Value raises its change handler, so
            // the fields must already hold the cloth's values. For example, a cloth 20 points wide
            // moves the width box from 10 to 20, and that handler rebuilds the cloth from these
            // same fields.
            setInternalVariables();
            setSettingsValues();
        }

        #region metode unutarnjeg ustroja

        /// <summary>
        /// Vrijednosti trenutne tkanine se prosljedjuju u interne varijable forme.
        /// </summary>
        private void setInternalVariables()
        {
            evenRowColor = game.cloth.EvenRowColor;
            oddRowColor = game.cloth.OddRowColor;
            clothWide = game.cloth.ClothWidth;
            clothHight = game.cloth.ClothHeight;
            constOpruge = game.cloth.ConstOpruge;
            mass = game.cloth.Mass;
            deltaTime = game.cloth.DeltaTime;
            closness = game.cloth.Closness;
            friction = game.cloth.Friction;
            airFriction = game.cloth.AirFriction;
        }

        /// <summary>
        /// Metoda postavlja kontrole forme na vrijednosti internih varijabli.
        /// </summary>
        private void setSettingsValues()
        {
            evenRowColorValue.SelectedItem = evenRowColor.ToKnownColor();
            oddRowColorValue.SelectedItem = oddRowColor.ToKnownColor();

            // NumericUpDown throws if Value lies outside Minimum..Maximum, so the cloth's values
            // must stay inside the designer ranges. For example, width and height must be 4 to
            // 100, mass 0.001 to 10, the time step 0.0001 to 1 and the spacing 0.001 to 2.
            clothWideValue.Value = clothWide;
            clothHightValue.Value = clothHight;

            constOprugeValue.Value = (decimal)constOpruge;
            massValue.Value = (decimal)mass;
            deltaTimeValue.Value = (decimal)deltaTime;
            closnessValue.Value = (decimal)closness;

            frictionValue.Value = (decimal)friction;
            airFrictionValue.Value = (decimal)airFriction;
        }
        #endregion

        #region event handleri i ostale metode

        private void constOpruge_ValueChanged(object sender, EventArgs e)
        {
            // The spring constant, mass, time step, spacing and both friction values are updated
            // on the existing cloth in place, so the simulation keeps its current state.
            constOpruge = (double)constOprugeValue.Value;
            game.cloth.ConstOpruge = constOpruge;
        }

        private void massValue_ValueChanged(object sender, EventArgs e)
        {
            mass = (double)massValue.Value;
            game.cloth.Mass = mass;
        }

        private void deltaTimeValue_ValueChanged(object sender, EventArgs e)
        {
            deltaTime = (double)deltaTimeValue.Value;
            game.cloth.DeltaTime = deltaTime;
        }

        private void closnessValue_ValueChanged(object sender, EventArgs e)
        {
            closness = (double)closnessValue.Value;
            game.cloth.Closness = closness;
        }

        private void clothHightValue_ValueChanged(object sender, EventArgs e)
        {
            clothHight = (int)clothHightValue.Value;
            // The point count cannot change on an existing cloth, so a fresh Cloth is built from
            // every stored field and the current cloth's motion is discarded.
            game.cloth = new Cloth(clothWide, clothHight, constOpruge,
                mass, deltaTime, closness, friction, airFriction, evenRowColor,
                oddRowColor);
        }

        private void clothWideValue_ValueChanged(object sender, EventArgs e)
        {
            clothWide = (int)clothWideValue.Value;
            game.cloth = new Cloth(clothWide, clothHight, constOpruge,
                mass, deltaTime, closness, friction, airFriction, evenRowColor,
                oddRowColor);
        }

        #region pozicije svjetla
        private void lightX_ValueChanged(object sender, EventArgs e)
        {
            game.lightPosition[0] = (float)lightX.Value;
            // Each component change is pushed to the light at once. The ambient, diffuse and
            // specular arrays below are only written, with no such call.
            game.ChangeSunPosition();
        }
        private void lightY_ValueChanged(object sender, EventArgs e)
        {
            game.lightPosition[1] = (float)lightY.Value;
            game.ChangeSunPosition();
        }
        private void lightZ_ValueChanged(object sender, EventArgs e)
        {
            game.lightPosition[2] = (float)lightZ.Value;
            game.ChangeSunPosition();
        }
        private void lightG_ValueChanged(object sender, EventArgs e)
        {
            // This box has no decimal places and a range of 0 to 1, so the fourth component is
            // always 0 or 1.
            game.lightPosition[3] = (float)lightG.Value;
            game.ChangeSunPosition();
        }
        #endregion

        #region boja ambijenta
        private void AmbientR_ValueChanged(object sender, EventArgs e)
        {
            // The colour components range from 0 to 1 in steps of 0.01, as set in the designer.
            game.ambientLight[0] = (float)AmbientR.Value;
        }

        private void AmbientG_ValueChanged(object sender, EventArgs e)
        {
            game.ambientLight[1] = (float)AmbientG.Value;
        }

        private void AmbientB_ValueChanged(object sender, EventArgs e)
        {
            game.ambientLight[2] = (float)AmbientB.Value;
        }

        private void AmbientA_ValueChanged(object sender, EventArgs e)
        {
            game.ambientLight[3] = (float)AmbientA.Value;
        }
        #endregion

        #region difuzna svjetlost
        private void DiffuseR_ValueChanged(object sender, EventArgs e)
        {
            game.diffuseLight[0] = (float)DiffuseR.Value;
        }

        private void DiffuseG_ValueChanged(object sender, EventArgs e)
        {
            game.diffuseLight[1] = (float)DiffuseG.Value;
        }

        private void DiffuseB_ValueChanged(object sender, EventArgs e)
        {
            game.diffuseLight[2] = (float)DiffuseB.Value;
        }

        private void DiffuseA_ValueChanged(object sender, EventArgs e)
        {
            game.diffuseLight[3] = (float)DiffuseA.Value;
        }
        #endregion

        #region spekularna svjetlost
        private void SpecularR_ValueChanged(object sender, EventArgs e)
        {
            game.specularLight[0] = (float)SpecularR.Value;
        }

        private void SpecularG_ValueChanged(object sender, EventArgs e)
        {
            game.specularLight[1] = (float)SpecularG.Value;
        }

        private void SpecularB_ValueChanged(object sender, EventArgs e)
        {
            game.specularLight[2] = (float)SpecularB.Value;
        }

        private void SpecularA_ValueChanged(object sender, EventArgs e)
        {
            game.specularLight[3] = (float)SpecularA.Value;
        }
        #endregion

        /// <summary>
        /// Metoda za promjenu boje parnog reda.
        /// </summary>
        private void evenRowColorValue_SelectedValueChanged(object sender, EventArgs e)
        {
            // Mono raises this already when SettingsForm() binds the DataSource, before game is set.
            if (game == null) return;
            evenRowColor = Color.FromKnownColor((KnownColor)evenRowColorValue.SelectedItem);
            game.cloth.EvenRowColor = evenRowColor;
        }

        /// <summary>
        /// Metoda za promjenu boje neparnog reda.
        /// </summary>
        private void oddRowColorValue_SelectedValueChanged(object sender, EventArgs e)
        {
            if (game == null) return;
            oddRowColor = Color.FromKnownColor((KnownColor)oddRowColorValue.SelectedItem);
            game.cloth.OddRowColor = oddRowColor;
        }

        /// <summary>
        /// Metoda iznova stvara tkaninu s trenutnim postavkama.
        /// </summary>
        private void resetClothButton_Click(object sender, EventArgs e)
        {
            // This keeps the user's current settings and only restarts the cloth from its initial
            // state.
            game.cloth = new Cloth(clothWide, clothHight, constOpruge,
                mass, deltaTime, closness, friction, airFriction, evenRowColor,
                oddRowColor);
        }

        /// <summary>
        /// Metoda postavlja sve navedene postavke na njihovo zadano stanje.
        /// </summary>
        private void defaultClothButton_Click(object sender, EventArgs e)
        {
            // The default Cloth's values are read back into the fields and then into the controls.
            // Any control handlers that fire write those same values back into the new cloth.
            game.cloth = new Cloth();
            setInternalVariables();
            setSettingsValues();
            // Going back to defaults also drops any loaded texture.
            game.DisableTexture = true;
        }

        /// <summary>
        /// Event handler za zatvaranje forme i prekid glavne petlje igre.
        /// </summary>
        private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this window also ends the game. Any exception that Exit throws is discarded,
            // so the close still completes.
            try { game.Exit(); }
            catch { }
        }

        /// <summary>
        /// Metoda za otvaranje novog prozora iz kojeg se odabire tekstura.
        /// </summary>
        private void loadTexture_Click(object sender, EventArgs e)
        {
            openTexture.InitialDirectory = Application.StartupPath;
            openTexture.Filter =
                "Jpeg Files (*.jpg)|*.JPG|Bitmap Files (*.bmp)"
                + "|*.BMP|All files (*.*)|*.*";
            openTexture.Title = "Ucitavanje teksture";
            openTexture.FileName = "odaberite teksturu";
            // The dialog result is not checked here; a confirmed choice is handled in
            // openTexture_FileOk.
            openTexture.ShowDialog();
        }

        /// <summary>
        /// Metoda prosljedjuje odabranu datoteku teksture igri i postavlja
        /// boje redova na bijelu.
        /// </summary>
        private void openTexture_FileOk(object sender, CancelEventArgs e)
        {
            game.TextureFileName = openTexture.FileName;
            evenRowColor = Color.White;
            oddRowColor = Color.White;
            // Selecting White in the lists raises the colour handlers, which also write White into
            // game.cloth.
            evenRowColorValue.SelectedItem = evenRowColor.ToKnownColor();
            oddRowColorValue.SelectedItem = oddRowColor.ToKnownColor();
            game.NewTexture = true;
        }

        private void friction_ValueChanged(object sender, EventArgs e)
        {
            // The value is cast to float for the cloth. The box allows 0 to 20 in steps of 0.01,
            // and air friction allows 0 to 1.
            friction = (float)frictionValue.Value;
            game.cloth.Friction = friction;
        }
        private void airFrictionValue_ValueChanged(object sender, EventArgs e)
        {
            airFriction = (float)airFrictionValue.Value;
            game.cloth.AirFriction = airFriction;
        }
        private void shadingMode_CheckedChanged(object sender, EventArgs e)
        {
            // This only sets a flag on game; the checkbox state itself is not passed.
            game.ShadingModeChanged = true;
        }
        #endregion
    }
}
