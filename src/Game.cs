/*
 * Runs an OpenTK window that draws a grid, a cloth and a sun marking the light, with a free-moving
 * camera. Cloth points are picked with OpenGL selection mode in a rectangle around the cursor, and
 * each picked point gets a force. Mouse buttons choose the force sign and trigger a pick. The
 * wheel changes force strength, and keys resize the pick window, switch wind modes and change the
 * on-screen text. OnUpdateFrame moves the camera, repeats picking while wind mode is on and
 * applies texture and shading requests that arrive through public flags. A settings form runs on
 * its own STA thread.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Platform;
using OpenTK.Input;
using OpenTK.Utilities.CameraSystem;

namespace ClothSimulation
{
    public class Game : GameWindow
    {
        // Kut perspektive (stupnjevi vidokruga)
        private const double FOVY = 45;
        // Najmanja udaljenost koja će biti prikazana
        private const double ZNEAR = 0.1;
        // Najveća udaljenost koja će biti prikazana
        private const double ZFAR = 100;

       
        //Brzina kamere
        private static float speed = 0.05f;
        //Time forma
        static SettingsForm settingsForm;

        /// <summary>
        /// Holds the screen position of the cursor when right Shift goes down, so the cursor can be
        /// put back when the key is released.
        /// </summary>
        private Point cursorPosition;

       
        private Sun sun;

        /// <summary>
        /// Loaded by loadTexture when NewTexture is set, so it must be assigned before that flag is
        /// raised.
        /// </summary>
        public string TextureFileName = null;

       
        #region printer
        TextPrinter printer = new TextPrinter(TextQuality.High);
        Font sans_serif = new Font(FontFamily.GenericSansSerif, 12);
        /// <summary>
        /// Starts as the menu text. F1–F4 replace it, and in debug mode printInstructions rebuilds
        /// it every frame.
        /// </summary>
        String printText = Printer.printMenu;
        #endregion
        /// Kamera
        Camera camera = new Camera();
        Vector3 myPosition;
        Vector3 myView;
        /// <summary>
        /// The cursor is captured on entering global wind mode. selectPoint uses these values
        /// instead of the live cursor, so each pick aims at the same spot.
        /// </summary>
        int mouseX;
        int mouseY;
        /// <summary>
        /// When true, OnUpdateFrame lets mouse movement steer the camera. Any mouse button sets it;
        /// right Shift and Escape clear it.
        /// </summary>
        public bool lockCamera = false;
        //pola
        Grid grid = new Grid();
        public Cloth cloth = new Cloth();

        /// <summary>
        /// Opens an 800 x 600 window with the default graphics mode. The cursor is shown so it can
        /// be used for picking.
        /// </summary>
        public Game() : base(800, 600, GraphicsMode.Default, "Simulacija tkanine")
        {
            System.Windows.Forms.Cursor.Show();
            base.VSync = VSyncMode.Off;  // Uključi/isključi V-sync
            // The lambdas pass the keyboard device and the key to the handlers, dropping the event
            // arguments.
            Keyboard.KeyDown += (sender, e) => keyPressed(Keyboard, e.Key);
            Keyboard.KeyUp += (sender, e) => keyReleased(Keyboard, e.Key);
            Mouse.ButtonDown += new EventHandler<MouseButtonEventArgs>(mouseButtonPressed);
            Mouse.WheelChanged += new EventHandler<MouseWheelEventArgs>(mouseWheelChanged);
        }

        // ButtonDown događaj miša
        private void mouseButtonPressed(object o, MouseButtonEventArgs e)
        {
            // A click also captures the mouse for camera look, besides picking.
            if (!lockCamera)
            {
                lockCamera = true;
            }
            // Left pushes with sign +1 and right pulls with sign -1. The sign is shared by all
            // points, so it changes what every point's DirectionOfForce returns.
            if (e.Button == MouseButton.Left)
            {
                ClothPoint.SignOfForce = 1;
                selectPoint(e.X, e.Y);
            }
            else if (e.Button == MouseButton.Right)
            {
                ClothPoint.SignOfForce = -1;
                selectPoint(e.X, e.Y);
            }
        }
        // WheelChanged događaj miša
        private void mouseWheelChanged(object sender, OpenTK.Input.MouseWheelEventArgs e)
        {
            // Each wheel event adds its Delta straight to the cloth's force strength.
            cloth.ForceStrength += e.Delta;
        }

        // KeyDown događaj tipkovnice
        private void keyPressed(OpenTK.Input.KeyboardDevice o, OpenTK.Input.Key e)
        {
            switch (e)
            {
                // Oslobađanje miša dok je tipka pritisnuta
                case Key.ShiftRight: 
                    cursorPosition.X = System.Windows.Forms.Cursor.Position.X;
                    cursorPosition.Y = System.Windows.Forms.Cursor.Position.Y;
                    lockCamera = false;
                    break;
                case Key.KeypadSubtract:
                    // The pick window stops at 2 x 2: at zero or below the pick matrix would be
                    // ignored and every visible point picked.
                    if (selectHeight > 2)
                    {
                        selectHeight -= 2;
                        selectWidth -= 2;
                    }
                    break;
                // Growth has no upper limit here. Both sides grow by 2 pixels per press (30
                // becomes 32), so a square window stays square.
                case Key.KeypadAdd:
                    selectHeight += 2;
                    selectWidth += 2;
                    break;
            }
        }

        // KeyUp događaj tipkovnice
        private void keyReleased(OpenTK.Input.KeyboardDevice o, OpenTK.Input.Key e)
        {
            switch (e)
            {
                case Key.ShiftRight:
                    lockCamera = true;
                    // Puts the cursor back where it was when Shift went down.
                    System.Windows.Forms.Cursor.Position = cursorPosition;
                    break;
                case Key.F1:
                    printText = Printer.printMenu;
                    Printer.printMode = Printer.PrintType.Menu;
                    break;
                case Key.F2:
                    printText = Printer.printControls;
                    Printer.printMode = Printer.PrintType.Control;
                    break;
                case Key.F3:
                    printText = Printer.printDebugMode;
                    Printer.printMode = Printer.PrintType.DebugMode;
                    break;
                case Key.F4:
                    printText = Printer.printSimple;
                    Printer.printMode = Printer.PrintType.SimpleMode;
                    break;
                case Key.F:
                    // F toggles continuous wind: while on, OnUpdateFrame picks under the cursor
                    // every update, not only on clicks.
                    cloth.WindMode = !cloth.WindMode;
                    break;
                case Key.Enter:
                    if (!globalWindMode)
                    {
                        // Pamte se transformacije i smjer pri ulasku u globalni vjetar
                        GL.GetDouble(GetPName.ModelviewMatrix, modelView);
                        // The wind direction is the view target minus the camera position, so it
                        // points where the camera looks. It stays fixed while global mode lasts,
                        // because selectPoint recomputes it only outside that mode.
                        directionOfWind = camera.GetMyView - camera.GetMyPosition;
                        myView = camera.GetMyView;
                        myPosition = camera.GetMyPosition;
                        mouseX = Mouse.X;
                        mouseY = Mouse.Y;
                        globalWindMode = true;
                    }
                    else
                    {
                        globalWindMode = false;
                    }
                    break;
                case Key.Escape:
                    lockCamera = false;
                    // settingsForm belongs to the GUI thread, so it is activated there, once that
                    // thread has made its window.
                    if (settingsForm != null && settingsForm.IsHandleCreated)
                        settingsForm.BeginInvoke(new MethodInvoker(settingsForm.Activate));
                    break;
            }
        }
        
        /// <summary>
        /// Recomputed in selectPoint before every pick, so this starting value is replaced.
        /// </summary>
        int selectBufferSize = 500;
        /// <summary>
        /// Size in pixels of the pick window centred on the cursor. renderBox draws it in debug
        /// mode.
        /// </summary>
        double selectWidth = 30;
        double selectHeight = 30;

        // Funkcija za selektiranje kocaka 
        int[] viewport = new int[4];
        /// <summary>
        /// Draws the pick window as a silver outline in window pixels. Both matrix stacks are
        /// pushed and reset, and Ortho2D puts the origin at the bottom left. Mouse.Y counts from
        /// the top, so it is flipped. Example: in a 600-high window with the mouse at y=100 and a
        /// height of 30, the box spans 485–515. Popping both stacks restores the camera projection
        /// for the rest of the frame.
        /// </summary>
        private void renderBox()
        {
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();

            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            GL.LoadIdentity();

            Glu.Ortho2D(0, base.Width, 0, base.Height);

            GL.Begin(BeginMode.LineLoop);

            GL.Color3(Color.Silver);
            GL.Vertex2(Mouse.X - selectWidth / 2, base.Height - Mouse.Y - selectHeight / 2);   
            GL.Vertex2(Mouse.X - selectWidth / 2, base.Height - Mouse.Y + selectHeight / 2);
            GL.Vertex2(Mouse.X + selectWidth / 2, base.Height - Mouse.Y + selectHeight / 2);
            GL.Vertex2(Mouse.X + selectWidth / 2, base.Height - Mouse.Y - selectHeight / 2);
            GL.End();
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PopMatrix();
        }
        int selectedPoint = 0;

        bool globalWindMode = false;
        private Vector3 directionOfWind;

        /// <summary>
        /// Column-major modelview matrix captured when global wind mode is entered.
        /// </summary>
        double[] modelView = new double[16];
        
        // Pozivanje funkcije renderInSelectMode() modela i računanje točaka preko koji miš prolazi
        private void selectPoint(int x,int y)
        {
            // Each hit is read as a five-int record with the point's name in its fifth int. The
            // buffer therefore holds five ints per cloth point; a 20 x 20 cloth gives 2000.
            selectBufferSize = (5 * cloth.ClothHeight * cloth.ClothWidth);
            int[] selectBuffer = new int[selectBufferSize];
            if (globalWindMode)
            {
                // In global mode, the captured cursor replaces the given coordinates and the
                // captured modelview is loaded. Picking then sees the scene as it was when Enter
                // was pressed, wherever the camera has moved since. The push is undone at the end
                // of the method.
                x = mouseX; 
                y = mouseY;
                // Matrice rotacije i translacije od pri ulasku u globalni vjetar moraju se zadrzati
                GL.MatrixMode(MatrixMode.Modelview);
                GL.PushMatrix();
                GL.LoadIdentity();
                GL.MultMatrix(modelView);
            }
            else
            {
                // Outside global mode, the wind follows the current view direction on every pick.
                directionOfWind = camera.GetMyView - camera.GetMyPosition;
            }
            
            GL.SelectBuffer(selectBufferSize, selectBuffer);
            GL.RenderMode(RenderingMode.Select);
            // InitNames empties the name stack, and PushName(0) makes sure it is not empty. Names
            // loaded while the cloth renders in select mode then have a slot.
            GL.InitNames();
            GL.PushName(0);

            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            GL.LoadIdentity();


            // PickMatrix needs the viewport to map window pixels to the pick region.
            GL.GetInteger(GetPName.Viewport, viewport);
            // The pick matrix must come before the perspective so only the selectWidth x
            // selectHeight region around the cursor counts as visible.
            Glu.PickMatrix(x, base.Height - y, selectWidth, selectHeight, viewport);
            Glu.Perspective(FOVY, (double)base.Width / base.Height, ZNEAR, ZFAR);

            GL.MatrixMode(MatrixMode.Modelview);
            
            cloth.RenderInSelectMode();

            // Leaving select mode returns the hit count and fills selectBuffer. OpenGL returns a
            // negative count on buffer overflow, and the check below treats that like zero.
            int hits = GL.RenderMode(RenderingMode.Render);
            // Resets the viewport and projection after picking so the next frame renders with a
            // normal perspective; the projection pushed for picking is popped, so the stack does
            // not grow with every pick.
            GL.Viewport(0, 0, base.Width, base.Height);

            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.LoadIdentity();
            Glu.Perspective(FOVY, (double)base.Width / base.Height, ZNEAR, ZFAR);
            GL.MatrixMode(MatrixMode.Modelview);
            
            if (hits > 0)
            {
                // Every point inside the pick window receives the force, not only the nearest one.
                for (int i = 0; i < hits; i++)
                {
                    selectedPoint = selectBuffer[(i * 5) + 4];
                    cloth.AddForceToSelectedPoint(selectedPoint, directionOfWind);
                }
            }
            // Matches the push made for global mode. Modelview is the active matrix again at this
            // point, so the right stack is popped.
            if (globalWindMode)
            {
                //vracanje transformacija
                GL.PopMatrix();
            }
        }

        //Parametri osvjetljenja
        #region lights
        internal float[] lightPosition = new float[] { 2.0f,  1.0f, 0.0f, 1.0f }; 
	    /// <summary>
	    /// Ambient and specular are zero, so only diffuse light shows. lightPosition has w = 1,
	    /// which makes Light0 a point light at (2,1,0) rather than a directional one.
	    /// </summary>
	    internal float[] ambientLight = new float[] { 0.0f, 0.0f, 0.0f, 1.0f };
        internal float[] diffuseLight = new float[] {1.0f, 1.0f, 1.0f, 1.0f};
        internal float[] specularLight = new float[] { 0.0f, 0.0f, 0.0f, 0.0f };
        #endregion;
        /// Postavlja parametre osvjetljenja
        private void lightSetup()
        {
            GL.ClearColor(Color.SteelBlue);
            GL.Enable(EnableCap.DepthTest);
            
            GL.Light(LightName.Light0, LightParameter.Position, lightPosition);
            GL.Light(LightName.Light0, LightParameter.Ambient, ambientLight);
            GL.Light(LightName.Light0, LightParameter.Diffuse, diffuseLight);
            GL.Light(LightName.Light0, LightParameter.Specular, specularLight);
            // Two-sided lighting lights the back of the cloth as well as the front.
            GL.LightModel(LightModelParameter.LightModelTwoSide, 1);
            
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            // Normalize rescales normals after transforms so lighting is not distorted by scaling.
            GL.Enable(EnableCap.Normalize);	
            GL.ShadeModel(ShadingModel.Smooth);

            GL.Material(MaterialFace.Front, MaterialParameter.Specular, Color.White);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, 20.0f);
            // ColorMaterial lets GL.Color calls set the material colour of what is drawn.
            GL.Enable(EnableCap.ColorMaterial);
        }

        /// <summary>
        /// Tracks the current shade model for toggling. It starts false to match the Smooth model
        /// set in lightSetup.
        /// </summary>
        bool shadingModeFlat = false;
        // Inicijalizacija OpenGLa
        protected override void OnLoad(EventArgs e)
        {
            lightSetup();//osvjetljenje
            
            // The sun is built from the lightPosition array. ChangeSunPosition rebuilds it when
            // that array changes.
            sun = new Sun(lightPosition);//svjetlece tijelo
            GL.Enable(EnableCap.Texture2D);
            //namjesta kameru
            camera.Position(0.0f, 0.0f, -1, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f); // Pozicija=(0,0,-1), Gledište=(0,0,0), Vektor uspravnosti gledišta=(0,1,0)
            //pridruživanje ulazne varijable mouse kamerinoj inicijalizaciji
            camera.Mouse = Mouse;
        }

        // Resizing događaj
        protected override void OnResize(EventArgs e)
        {
            GL.Viewport(0, 0, base.Width, base.Height);  // Glavina prozora je cijeli prozor
            GL.MatrixMode(MatrixMode.Projection);        // Aktivna matrica projekcije
            GL.LoadIdentity();                           // Matrica projekcije = I
            Glu.Perspective(FOVY,                        // Postavljanje perspektivne projekcije...
                (double)base.Width / base.Height,// ... ovisno o odnosu visine i širine prozora
                ZNEAR, ZFAR);
            GL.MatrixMode(MatrixMode.Modelview);         // Nakon postavljanja projekcije, aktivna je matrica modela
            GL.LoadIdentity();
        }


        // Promjene stanja između iscrtavanja slike
        protected override void OnUpdateFrame(FrameEventArgs e)
        {
           
             //Promjena ponašanja ovisno o pritiscima tipki
             if (Keyboard[OpenTK.Input.Key.W])
                 camera.MoveCamera(speed);
             if (Keyboard[OpenTK.Input.Key.S])
                 camera.MoveCamera(-speed);
             if (Keyboard[OpenTK.Input.Key.A])
                 camera.StrafeCamera(-speed);
             if (Keyboard[OpenTK.Input.Key.D])
                 camera.StrafeCamera(speed);
             if (Keyboard[OpenTK.Input.Key.Space])
                 camera.VerticalStrafeCamera(speed);
             if (Keyboard[OpenTK.Input.Key.C])
                 camera.VerticalStrafeCamera(-speed);
             
             // The arrow keys rotate at half the movement speed. All speeds apply per update, and
             // updates run at a fixed rate.
             if (Keyboard[OpenTK.Input.Key.Left])
                 camera.RotateView(-speed/2);
             if (Keyboard[OpenTK.Input.Key.Right])
                 camera.RotateView(speed/2);
             
             if (lockCamera) camera.MouseMove(base.Width, base.Height);

             if (cloth.WindMode)
             {
                 // While wind mode is on, a pick runs every update. In global mode, selectPoint
                 // swaps in the captured cursor.
                 selectPoint(camera.Mouse.X, camera.Mouse.Y);
             }

             // These flags are raised from outside and handled here, so the GL texture and shading
             // calls run on the window's thread. Each flag is cleared after handling, so its
             // action runs once.
             if (DisableTexture)
             {
                 Texture.DisableTexturing();
                 DisableTexture = false;
             }

             if (NewTexture)
             {

                 loadTexture();
                 NewTexture = false;
             }

             if (ShadingModeChanged)
             {
                 changeShadingMode();
                 
                 ShadingModeChanged = false;
             }
            
        }

        public bool ShadingModeChanged = false;
        public bool DisableTexture = false;
        public bool NewTexture = false; 

        // Iscrtavanje slike
        protected override void OnRenderFrame(FrameEventArgs e)
        {
            
            GL.Clear(                            
                ClearBufferMask.ColorBufferBit | // Čišćenje buffera za boje
                ClearBufferMask.DepthBufferBit); // Čišćenje Z-buffera
            // Matrica pogleda
            GL.MatrixMode(MatrixMode.Modelview);
            {
                GL.LoadIdentity();

                //Kamera
                camera.Render();
                //rendere polje
                grid.Render();
                //rendere platno
                cloth.Render();

                sun.Render();

                // OpenGL transforms the light position by whatever modelview is current at this
                // call. Re-sending the parameters each frame lets edits to the light arrays take
                // effect.
                GL.Light(LightName.Light0, LightParameter.Position, lightPosition);
                GL.Light(LightName.Light0, LightParameter.Ambient, ambientLight);
                GL.Light(LightName.Light0, LightParameter.Diffuse, diffuseLight);
                GL.Light(LightName.Light0, LightParameter.Specular, specularLight);

                printInstructions();
            }

            base.SwapBuffers();
        }

        /// Učitava teksturu 
        void loadTexture()
        {
            //stvara teksturu
            using (Bitmap bitmap = new Bitmap(TextureFileName))
            {
                // The bitmap is disposed once its pixels have been handed to Texture.
                Texture.CreateTextureFromBitmap(bitmap);
            }
            //postavalja parametre za teksturiranje i poziva uključenje teksturiranja
            Texture.InitTexturing();
        }

        void changeShadingMode()
        {
            // Each call switches between Smooth and Flat and records which one is now active.
            if (shadingModeFlat)
            {
                GL.ShadeModel(ShadingModel.Smooth);
                shadingModeFlat = false;
            }
            else
            {
                GL.ShadeModel(ShadingModel.Flat);
                shadingModeFlat = true;
            }
            
        }
        /// Ispisuje upute, ulazi u orhorgonalni pogled
        private void printInstructions()
        {
            // Lighting is off while the box and text are drawn, so they keep their plain colours,
            // and it is switched back on afterwards.
            GL.Disable(EnableCap.Lighting);
            if (Printer.printMode == Printer.PrintType.DebugMode)
            {   
                renderBox();
                string windMode = "";
                if (cloth.WindMode)
                {
                    windMode = " Tip sile je vjetar\n";
                }  
                else 
                {
                    windMode = " Tip sile je udarac\n";
                }
                // In debug mode the text is rebuilt every frame with the current wind type, force
                // strength and pick window size.
                printText = Printer.printDebugMode + windMode + " Jacina sile: " + cloth.ForceStrength.ToString() + "\n Visina selektirajuceg prozora: " + selectHeight.ToString() + "\n Sirina selektirajuceg prozora:  " + selectWidth.ToString();
                printText += "\n FPS: " + Math.Round(RenderFrequency, 0) + "\n\n";
             }
            
                // Render TextPrinter text
                printer.Begin();
                printer.Print(printText, sans_serif, Color.White);
                printer.End();

                GL.Enable(EnableCap.Lighting);
           
        }

        
        /// <summary>
        /// Rebuilds the sun from the current lightPosition values, so the sun follows changes made
        /// to that array.
        /// </summary>
        public void ChangeSunPosition()
        {
            sun = new Sun(this.lightPosition);
        }

        [STAThread]
        static void Main()
        {
            // Izvorni X11 backend: s SDL2 stari GL iz OpenTK.Compatibility ne može učitati funkcije.
            // Toolkit se zatvara na kraju, inače njegova X11 ulazna nit ne pušta program da završi.
            using (Toolkit.Init(new ToolkitOptions { Backend = PlatformBackend.PreferNative }))
            using (Game game = new Game())
            {

                // The settings form needs its own STA thread because Run blocks the main thread.
                // It runs in the background, so closing the game window also ends the program.
                Thread guiThread = new Thread(new ParameterizedThreadStart(FormThread));
                guiThread.IsBackground = true;
                guiThread.SetApartmentState(ApartmentState.STA);
                guiThread.Start(game);

                
                    
                // Requests 60 updates and 60 renders per second and blocks until the window
                // closes. With VSync off, this sets the frame rate, so holding W moves the camera
                // 0.05 × 60 = 3 units per second.
                game.Run(60.0, 60.0);       
            }

        }

        [STAThread]
        static void FormThread(object game)
        {
            
            // The game arrives as an object and is cast back to Game. settingsForm is assigned
            // before the message loop starts, so the Escape handler can find it once its handle
            // exists.
            settingsForm = new SettingsForm(game as Game);
            Application.EnableVisualStyles();
            // Runs the form's message loop, which blocks this GUI thread until the form closes.
            Application.Run(settingsForm);
        }

    }
}
