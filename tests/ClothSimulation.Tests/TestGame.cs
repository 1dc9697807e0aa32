using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Input;
using Xunit;

namespace ClothSimulation.Tests
{
    /// <summary>
    /// The real Game, driven frame by frame the way GameWindow.Run drives it: load and resize once,
    /// then update and render. X events are left queued, so only the input a test feeds arrives.
    /// </summary>
    public class TestGame : Game
    {
        private static readonly FrameEventArgs frame = new FrameEventArgs(1.0 / 60);
        private static readonly BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly object keys = new KeyboardState();

        public TestGame()
        {
            Visible = true;
            OnLoad(EventArgs.Empty);
            OnResize(EventArgs.Empty);
        }

        public void Update()
        {
            OnUpdateFrame(frame);
        }

        public void Render()
        {
            OnRenderFrame(frame);
        }

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Update();
                Render();
            }
        }

        /// Keys and the mouse go into GameWindow's devices through the handlers its X11 window
        /// feeds them with, so the program's own events fire as they do for a user.
        public void HoldKey(Key key)
        {
            Feed(Keyboard, "HandleKeyDown", KeyArgs(key, true));
        }

        public void ReleaseKey(Key key)
        {
            Feed(Keyboard, "HandleKeyUp", KeyArgs(key, false));
        }

        public void Press(Key key)
        {
            HoldKey(key);
            ReleaseKey(key);
        }

        public void MoveMouse(Vector2 window)
        {
            Feed(Mouse, "HandleMouseMove", new MouseMoveEventArgs((int)window.X, (int)window.Y, 0, 0));
        }

        public void Click(MouseButton button, Vector2 window)
        {
            MoveMouse(window);
            Feed(Mouse, "HandleMouseDown", new MouseButtonEventArgs((int)window.X, (int)window.Y, button, true));
            Feed(Mouse, "HandleMouseUp", new MouseButtonEventArgs((int)window.X, (int)window.Y, button, false));
        }

        /// The wheel raises no OpenTK event under Xvfb, so its handler is called directly.
        public void Wheel(int delta)
        {
            typeof(Game).GetMethod("mouseWheelChanged", hidden)
                .Invoke(this, new object[] { this, new MouseWheelEventArgs(0, 0, 0, delta) });
        }

        public T Field<T>(string name)
        {
            return Hidden<T>(this, name);
        }

        public static List<ClothPoint> Points(Cloth cloth)
        {
            return Hidden<List<ClothPoint>>(cloth, "listOfPoints");
        }

        /// A private field of the program's own classes, for state that no public member shows.
        public static T Hidden<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, hidden) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, hidden).GetValue(owner);
        }

        /// Window position (origin top left, as the mouse reports it) of a point of the scene
        /// as the last frame drew it.
        public Vector2 ToWindow(Vector3d point)
        {
            double[] modelView = new double[16], projection = new double[16];
            int[] viewport = new int[4];
            GL.GetDouble(GetPName.ModelviewMatrix, modelView);
            GL.GetDouble(GetPName.ProjectionMatrix, projection);
            GL.GetInteger(GetPName.Viewport, viewport);
            double x, y, z;
            gluProject(point.X, point.Y, point.Z, modelView, projection, viewport, out x, out y, out z);
            return new Vector2((float)x, (float)(Height - y));
        }

        [DllImport("libGLU.so.1")]
        private static extern int gluProject(double objX, double objY, double objZ, double[] model,
            double[] proj, int[] view, out double winX, out double winY, out double winZ);

        private void Feed(object device, string handler, EventArgs args)
        {
            device.GetType().GetMethod(handler, hidden).Invoke(device, new object[] { this, args });
        }

        /// The device takes over the whole keyboard state that comes with each key event.
        private KeyboardKeyEventArgs KeyArgs(Key key, bool down)
        {
            typeof(KeyboardState).GetMethod("SetKeyState", hidden).Invoke(keys, new object[] { key, down });
            KeyboardKeyEventArgs args = new KeyboardKeyEventArgs();
            typeof(KeyboardKeyEventArgs).GetProperty("Key").SetValue(args, key);
            typeof(KeyboardKeyEventArgs).GetProperty("Keyboard").SetValue(args, keys);
            return args;
        }
    }

    /// <summary>
    /// One OpenTK toolkit on its native X11 backend for all tests, as Main starts it; the tests share
    /// it one at a time, since each Game makes its GL context current on the test's thread.
    /// </summary>
    public sealed class ToolkitFixture : IDisposable
    {
        private readonly Toolkit toolkit = Toolkit.Init(new ToolkitOptions { Backend = PlatformBackend.PreferNative });

        public void Dispose()
        {
            toolkit.Dispose();
        }
    }

    [CollectionDefinition("GL")]
    public class GLCollection : ICollectionFixture<ToolkitFixture>
    {
    }
}
