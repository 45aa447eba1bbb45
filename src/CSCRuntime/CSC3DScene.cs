using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Media.Imaging;
using System.IO;

namespace CSCRuntime
{
    /// <summary>
    /// CSC3DScene is a statically designed scene manager built on top of the WPF 3D engine.
    /// The class has no instantiations. Always update the camera and add objects only when
    /// under construction (i.e. between the call to BeginConstruction and EndConstruction),
    /// and render only after EndConstruction.
    /// </summary>
    public static class CSC3DScene
    {
        private static System.Windows.Controls.Viewport3D _vp = null;
        private static Model3DGroup _sg = null;
        private static Point3D _camerapos = new Point3D(5.0, 5.0, 5.0);
        private static Vector3D _cameradir = new Vector3D(-1.0, -1.0, -1.0);
        private static Vector3D _cameraup = new Vector3D(0.0, 0.0, 1.0);
        private static Color _ambientcolor = Color.FromArgb(50, 50, 50, 50);
        private static Color _lightcolor = Color.FromArgb(255, 255, 255, 255);
        private static Vector3D _lightdir = new Vector3D(0, 0.0, -1);
        private static bool _twosided = true;
        private static bool _underconstruction = false;

        public static void SetTwoSided(bool value)
        {
            _twosided = value;
        }

        /// <summary>
        /// Use this function to render the scene after a set of 3D objects has been added. Typically used after
        /// calling EndConstruction on the scene.
        /// </summary>
        public static void Render()
        {
            if (_underconstruction)
            {
                CSCConsole.Error("CSC3DScene::Render()", "The current scene is currently under construction. Please put all scene construction code between BeginConstruction() and EndConstruction()!");
                return;
            }

            if (_vp == null)
            {
                return;
            }

            _vp.Width = CSCDisplay.PixelWidth;
            _vp.Height = CSCDisplay.PixelHeight;

            //Create a new camera object and set its parameters
            PerspectiveCamera camera = new PerspectiveCamera();
            camera.Position = new Point3D(_camerapos.X, _camerapos.Y, _camerapos.Z);
            camera.LookDirection = new Vector3D(_cameradir.X, _cameradir.Y, _cameradir.Z);
            camera.UpDirection = new Vector3D(_cameraup.X, _cameraup.Y, _cameraup.Z);

            _vp.Camera = camera;

            AmbientLight al = new AmbientLight();
            al.Color = _ambientcolor;
            _sg.Children.Add(al);

            DirectionalLight dl = new DirectionalLight();
            dl.Color = _lightcolor;
            dl.Direction = new Vector3D(_lightdir.X, _lightdir.Y, _lightdir.Z);
            _sg.Children.Add(dl);

            //Create the model visual 3d object (which contains the data that is being rendered)
            ModelVisual3D mv = new ModelVisual3D();
            mv.Content = _sg;

            _vp.Children.Add(mv);

            //Setup the size of the drawing area using a Size object
            Size s = new Size(CSCDisplay.PixelWidth, CSCDisplay.PixelHeight);

            //Create the UserControl and set the drawing space to that object
            UserControl uc = new UserControl();
            uc.Content = _vp;

            //Have the control process the results of its layout system
            uc.Measure(s);

            //And finally have the control actually fill the bounds of the interface.
            uc.Arrange(new Rect(s));

            //Create a RenderTargetBitmap that will be an image rendering of the 
            //graphics objects defined above. Render to it!
            RenderTargetBitmap rtb = new RenderTargetBitmap(CSCDisplay.PixelWidth, CSCDisplay.PixelHeight, 96, 96, PixelFormats.Pbgra32);
            rtb.Render(uc);

            //Create a PngBitmapEncoder, setting the Frames member to the rendered image
            PngBitmapEncoder png = new PngBitmapEncoder();
            png.Frames.Add(BitmapFrame.Create(rtb));

            //Encode the object and draw it onto the display
            using (MemoryStream stream = new MemoryStream())
            {
                png.Save(stream);
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(stream);

                CSCDisplay.GC.DrawImage(bmp, 0.0f, 0.0f);
                bmp.Dispose();
            }

            //Hand the viewport back and take out this call's lights and visual, so the scene renders again as it is
            uc.Content = null;
            _vp.Children.Remove(mv);
            _sg.Children.Remove(al);
            _sg.Children.Remove(dl);
        }

        /// <summary>
        /// Use the 3D scene built in CSC. Always wrap 3D object creation calls inside BeginConstruction and
        /// EndConstruction to prevent any errors
        /// </summary>
        public static void BeginConstruction()
        {
            //Create a new system view port and the model group holding the scene
            _vp = new Viewport3D();
            _sg = new Model3DGroup();

            _underconstruction = true;
        }

        /// <summary>
        /// Signals the end of a call to BeginConstruction()
        /// </summary>
        public static void EndConstruction()
        {
            _underconstruction = false;
        }

        /// <summary>
        /// Add a 3D object to the scene.
        /// </summary>
        /// <param name="obj"></param>
        public static void Add(CSC3DObject obj)
        {
            GeometryModel3D gm = new GeometryModel3D();

            obj.Lock();
            gm.Geometry = obj.Geometry;
            gm.Material = obj.Material;

            if (_twosided)
            {
                gm.BackMaterial = obj.Material;
            }

            _sg.Children.Add(gm);
        }

        /// <summary>
        /// Add a set of 3D objects to the scene
        /// </summary>
        /// <param name="objlist"></param>
        public static void Add(CSC3DObject[] objlist)
        {
            foreach(CSC3DObject item in objlist)
            {
                Add(item);
            }
        }

        public static void Add(CSC3DObjectGroup group)
        {
            foreach(CSC3DObject item in group.Objects)
            {
                Add(item);
            }
        }

        public static void SetCameraPosition(double x, double y, double z)
        {
            _camerapos = new Point3D(x,y,z);
        }

        public static void SetCameraDirection(double x, double y, double z)
        {
            double magnitude = Math.Sqrt(x * x + y * y + z * z);

            if (magnitude > 0.0)
            {
                _cameradir = new Vector3D(x / magnitude, y / magnitude, z / magnitude);
            }
        }

        public static void SetCameraLookAt(double x, double y, double z)
        {
            double dx = x - _camerapos.X;
            double dy = y - _camerapos.Y;
            double dz = z - _camerapos.Z;

            SetCameraDirection(dx, dy, dz);
        }

        public static void SetCameraUp(double x, double y, double z)
        {
            double magnitude = Math.Sqrt(x * x + y * y + z * z);

            if (magnitude > 0.0)
            {
                _cameraup = new Vector3D(x / magnitude, y / magnitude, z / magnitude);
            }
        }

        public static void SetAmbientLightColor(byte r, byte g, byte b)
        {
            _ambientcolor = Color.FromArgb(255, r, g, b);
        }

        public static void SetAmbientLightColor(System.Drawing.Color color)
        {
            _ambientcolor = Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static void SetDirectionalLightColor(byte r, byte g, byte b)
        {
            _lightcolor = Color.FromArgb(255, r, g, b);
        }

        public static void SetDirectionalLightColor(System.Drawing.Color color)
        {
            _lightcolor = Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static void SetLightDirection(double x, double y, double z)
        {
            _lightdir = new Vector3D(x, y, z);
        }

        public static double CameraX
        {
            get
            {
                return _camerapos.X;
            }
        }

        public static double CameraY
        {
            get
            {
                return _camerapos.Y;
            }
        }

        public static double CameraZ
        {
            get
            {
                return _camerapos.Z;
            }
        }

        public static double CameraDirX
        {
            get
            {
                return _cameradir.X;
            }
        }

        public static double CameraDirY
        {
            get
            {
                return _cameradir.Y;
            }
        }

        public static double CameraDirZ
        {
            get
            {
                return _cameradir.Z;
            }
        }

        public static double CameraUpX
        {
            get
            {
                return _cameraup.X;
            }
        }

        public static double CameraUpY
        {
            get
            {
                return _cameraup.Y;
            }
        }

        public static double CameraUpZ
        {
            get
            {
                return _cameraup.Z;
            }
        }
    }
}
