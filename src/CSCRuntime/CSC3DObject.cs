using System;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace CSCRuntime {
    /// <summary>
    /// Represents a generic 3D object for the CSharpCalc framework.
    /// These objects can be freely defined by vertices and triangles,
    /// and have material properties and reflection characteristics.
    /// </summary>
    public class CSC3DObject {
        private string _name = "Generic 3D object";                 // Name of the object
        protected bool _locked = false;                             // Determines if this object can be modified
        private bool _ispath = false;                               // Determines if this object is a specialized path object

        // --- Attitude properties (position and Euler angles) ---

        protected double _px = 0;                                   // X-component of the object's position
        protected double _py = 0;                                   // Y-component of the object's position
        protected double _pz = 0;                                   // Z-component of the object's position

        protected double _vx = 0;                                   // X-component of the direction vector
        protected double _vy = 0;                                   // Y-component of the direction vector
        protected double _vz = 1;                                   // Z-component of the direction vector

        protected double _ux = 0;                                   // X-component of the up vector
        protected double _uy = 1;                                   // Y-component of the up vector
        protected double _uz = 0;                                   // Z-component of the up vector


        // --- Geometry related properties ---

        protected MeshGeometry3D _g = new MeshGeometry3D();         // The 3D mesh geometry for drawing

        // --- Material properties ---

        protected MaterialGroup _material = new MaterialGroup();    // The material group as the combination of all material properties

        protected DiffuseMaterial _diffuse = new DiffuseMaterial(Brushes.Gray);    // Diffuse material properties
        protected SpecularMaterial _specular;                       // Specular material properties
        protected EmissiveMaterial _emissive;                       // Emissive material properties


        // A CSC3DObject can be defined by a name and a path flag
        public CSC3DObject() {
            UpdateMaterial();
        }
        public CSC3DObject(string name) {
            _name = name;
            UpdateMaterial();
        }
        public CSC3DObject(bool ispath) {
            _ispath = ispath;
            UpdateMaterial();
        }


        /// <summary>
        /// Creates a copy of the object including geometry, materials and attitude.
        /// </summary>
        /// <returns>The copied object</returns>
        public CSC3DObject Clone() {
            CSC3DObject obj = new CSC3DObject(_ispath);
            obj.P = P.Clone();
            obj.Q = Q.Clone();
            obj.T = T.Clone();
            obj._material = _material.Clone();
            obj._diffuse = _diffuse.Clone();
            if (_specular != null) {
                obj._specular = _specular.Clone();
            }
            if (_emissive != null) {
                obj._emissive = _emissive.Clone();
            }
            obj.SetAttitude(PX, PY, PZ, VX, VY, VZ, UX, UY, UZ);
            return obj;
        }
        /// <summary>
        /// Returns a string representing the object in a compact format suitable for serialization.
        /// </summary>
        /// <returns>The serialization of the object</returns>
        public string Serialize() {
            StringBuilder builder = new StringBuilder();
            builder.Append("CSC3DOBJ: " + Name.Trim() + "; ");
            StringBuilder vertexbuilder = new StringBuilder();
            int maxp = P.Count;
            for (int i = 0; i < maxp; i++) {
                vertexbuilder.Append(P[i].X.ToString(CultureInfo.InvariantCulture) + " " + P[i].Y.ToString(CultureInfo.InvariantCulture) + " " + P[i].Z.ToString(CultureInfo.InvariantCulture) + ", ");
            }
            builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }) + "; ");
            vertexbuilder = new StringBuilder();
            int maxq = Q.Count;
            for (int i = 0; i < maxq; i++) {
                vertexbuilder.Append(Q[i].X.ToString(CultureInfo.InvariantCulture) + " " + Q[i].Y.ToString(CultureInfo.InvariantCulture) + ", ");
            }
            if (maxq > 0) {
                builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }) + "; ");
            }
            vertexbuilder = new StringBuilder();
            int maxt = T.Count / 3;
            for (int i = 0; i < maxt; i++) {
                vertexbuilder.Append(T[3 * i].ToString() + " " + T[3 * i + 1].ToString() + " " + T[3 * i + 2].ToString() + ", ");
            }
            builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }));
            return builder.ToString();
        }
        /// <summary>
        /// Returns a string representing the object in a compact format suitable for serialization.
        /// Values are rounded with the specified amount of decimals.
        /// </summary>
        /// <param name="decimals">Specifies the number of decimals (0-15)</param>
        /// <returns>The serialization of the object</returns>
        public string Serialize(int decimals) {
            StringBuilder builder = new StringBuilder();
            builder.Append("CSC3DOBJ: " + Name.Trim() + "; ");
            StringBuilder vertexbuilder = new StringBuilder();
            int maxp = P.Count;
            for (int i = 0; i < maxp; i++) {
                vertexbuilder.Append(Math.Round(P[i].X, decimals).ToString(CultureInfo.InvariantCulture) + " " + Math.Round(P[i].Y, decimals).ToString(CultureInfo.InvariantCulture) + " " + Math.Round(P[i].Z, decimals).ToString(CultureInfo.InvariantCulture) + ", ");
            }
            builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }) + "; ");
            vertexbuilder = new StringBuilder();
            int maxq = Q.Count;
            for (int i = 0; i < maxq; i++) {
                vertexbuilder.Append(Math.Round(Q[i].X, decimals).ToString(CultureInfo.InvariantCulture) + " " + Math.Round(Q[i].Y, decimals).ToString(CultureInfo.InvariantCulture) + ", ");
            }
            if (maxq > 0) {
                builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }) + "; ");
            }
            vertexbuilder = new StringBuilder();
            int maxt = T.Count / 3;
            for (int i = 0; i < maxt; i++) {
                vertexbuilder.Append(T[3 * i].ToString() + " " + T[3 * i + 1].ToString() + " " + T[3 * i + 2].ToString() + ", ");
            }
            builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }));
            return builder.ToString();
        }
        /// <summary>
        /// Returns a string representation of the attitude parameters plus vertex and triangle counters.
        /// </summary>
        /// <returns>String representation of the object</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            builder.Append("CSC3DObject: " + _name + "\r\n");
            builder.Append("Position  : " + _px.ToString() + ", " + _py.ToString() + ",  " + _pz.ToString() + "\r\n");
            builder.Append("Direction : " + _vx.ToString() + ", " + _vy.ToString() + ",  " + _vz.ToString() + "\r\n");
            builder.Append("Up Vector : " + _ux.ToString() + ", " + _uy.ToString() + ",  " + _uz.ToString() + "\r\n");
            builder.Append("Vertices  : " + P.Count + "\r\n");
            builder.Append("Triangles : " + T.Count / 3 + "\r\n");
            return builder.ToString();
        }
        /// <summary>
        /// Returns a string representation of all vertices, UV-coordinates and triangle indices.
        /// </summary>
        /// <param name="decimals">Number of decimals for vertex coordinates and UV coordinates</param>
        /// <returns>String representation of vertices, UV coordinates and triangle indices</returns>
        public string Print(int decimals) {
            StringBuilder builder = new StringBuilder();
            builder.Append("CSC3DOBJ: " + Name + "\r\n\r\n");
            builder.Append("Vertices:\r\n");
            StringBuilder vertexbuilder = new StringBuilder();
            int maxp = P.Count;
            for (int i = 0; i < maxp; i++) {
                vertexbuilder.Append(i.ToString() + ": " + Math.Round(P[i].X, decimals).ToString() + " " + Math.Round(P[i].Y, decimals).ToString() + " " + Math.Round(P[i].Z, decimals).ToString() + "\r\n");
            }
            builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }) + "\r\n\r\n");
            builder.Append("UV-Coordinates:\r\n");
            vertexbuilder = new StringBuilder();
            int maxq = Q.Count;
            for (int i = 0; i < maxq; i++) {
                vertexbuilder.Append(i.ToString() + ": " + Math.Round(Q[i].X, decimals).ToString() + " " + Math.Round(Q[i].Y, decimals).ToString() + "\r\n");
            }
            if (maxq > 0) {
                builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }) + "\r\n\r\n");
            }
            builder.Append("Triangle indices:\r\n");
            vertexbuilder = new StringBuilder();
            int maxt = T.Count / 3;
            for (int i = 0; i < maxt; i++) {
                vertexbuilder.Append(i.ToString() + ": " + T[3 * i].ToString() + " " + T[3 * i + 1].ToString() + " " + T[3 * i + 2].ToString() + "\r\n");
            }
            builder.Append(vertexbuilder.ToString().TrimEnd(new char[] { ',', ' ' }));
            return builder.ToString();
        }


        /// <summary>
        /// Adds a vertex at specified coordinates.
        /// </summary>
        /// <param name="x">X-Value</param>
        /// <param name="y">Y-Value</param>
        /// <param name="z">Z-Value</param>
        public void AddVertex(double x, double y, double z) {
            if (_locked) {
                return;
            }
            P.Add(new Point3D(x, y, z));
        }
        /// <summary>
        /// Adds a vertex at specified coordinates that are sorted in a string as "x y z".
        /// </summary>
        /// <param name="values">Vector string with space-sepearted coordinates</param>
        public void AddVertex(string values) {
            if (_locked) {
                return;
            }
            try { // Ignore conversion errors etc.
                string[] data = values.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (data.Length != 3) {
                    return;
                }
                double x = Convert.ToDouble(data[0], CultureInfo.InvariantCulture);
                double y = Convert.ToDouble(data[1], CultureInfo.InvariantCulture);
                double z = Convert.ToDouble(data[2], CultureInfo.InvariantCulture);
                AddVertex(x, y, z);
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Adds an UV texture coordinate at specified coordinates.
        /// </summary>
        /// <param name="u">U-Value</param>
        /// <param name="v">V-Value</param>
        public void AddUVCoordinate(double u, double v) {
            if (_locked) {
                return;
            }
            Q.Add(new Point(u, v));
        }
        /// <summary>
        /// Adds an UV texture coordinate at specified coordinates that are sorted in a string as "u v".
        /// </summary>
        /// <param name="values">UV-coordinate string with space-sepearated coordinates</param>
        public void AddUVCoordinate(string values) {
            if (_locked) {
                return;
            }
            try { // Ignore conversion errors etc.
                string[] data = values.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (data.Length != 2) {
                    return;
                }
                double u = Convert.ToDouble(data[0], CultureInfo.InvariantCulture);
                double v = Convert.ToDouble(data[1], CultureInfo.InvariantCulture);
                AddUVCoordinate(u, v);
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Adds a triangle with the defining vertex indices specified as t1, t2, t3.
        /// </summary>
        /// <param name="t1">First index</param>
        /// <param name="t2">Second index</param>
        /// <param name="t3">Third index</param>
        public void AddTriangle(int t1, int t2, int t3) {
            if (_locked) {
                return;
            }
            T.Add(t1);
            T.Add(t2);
            T.Add(t3);
        }
        /// <summary>
        /// Adds a triangle with the defining vertex indices that are sorted in a string as "i1 i2 i3".
        /// </summary>
        /// <param name="values">Index string with space-sepearted indices</param>
        public void AddTriangle(string values) {
            if (_locked) {
                return;
            }
            try { // Ignore conversion errors etc.
                string[] data = values.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (data.Length != 3) {
                    return;
                }
                int t1 = Convert.ToInt32(data[0]);
                int t2 = Convert.ToInt32(data[1]);
                int t3 = Convert.ToInt32(data[2]);
                AddTriangle(t1, t2, t3);
            }
            catch (Exception) {

            }
        }
        /// <summary>
        /// Sets the vertical position of texture coordinates to a specific value.
        /// </summary>
        /// <param name="value">Specified vertical level (0 ... 1)</param>
        public void SetVLevel(double value) {
            if (_locked) {
                return;
            }
            for (int i = 0; i < Q.Count; i++) {
                Q[i] = new Point(Q[i].X, value);
            }
        }

        /// <summary>
        /// Flattens a vertex/indexed shape to a mesh of three vertices and three texture coordinates per triangle.
        /// </summary>
        public void Flatten() {
            if (_locked) {
                return;
            }
            Point3DCollection plist = new Point3DCollection();
            PointCollection qlist = new PointCollection();
            Int32Collection tlist = new Int32Collection();
            for (int i = 0; i < T.Count / 3; i++) {
                plist.Add(new Point3D(P[T[3 * i]].X, P[T[3 * i]].Y, P[T[3 * i]].Z));
                plist.Add(new Point3D(P[T[3 * i + 1]].X, P[T[3 * i + 1]].Y, P[T[3 * i + 1]].Z));
                plist.Add(new Point3D(P[T[3 * i + 2]].X, P[T[3 * i + 2]].Y, P[T[3 * i + 2]].Z));
                if (Q.Count == P.Count) { // Attention: Flatten does not work always when # Q != # P
                    qlist.Add(new Point(Q[T[3 * i]].X, Q[T[3 * i]].Y));
                    qlist.Add(new Point(Q[T[3 * i + 1]].X, Q[T[3 * i + 1]].Y));
                    qlist.Add(new Point(Q[T[3 * i + 2]].X, Q[T[3 * i + 2]].Y));
                }
                tlist.Add(3 * i);
                tlist.Add(3 * i + 1);
                tlist.Add(3 * i + 2);
            }
            P = plist;
            Q = qlist;
            T = tlist;
        }
        /// <summary>
        /// Generates a mesh of three vertices and three standard texture coordinates per triangle.
        /// </summary>
        public void Mesh() {
            if (_locked) {
                return;
            }
            Point3DCollection plist = new Point3DCollection();
            PointCollection qlist = new PointCollection();
            Int32Collection tlist = new Int32Collection();
            for (int i = 0; i < T.Count / 3; i++) {
                plist.Add(new Point3D(P[T[3 * i]].X, P[T[3 * i]].Y, P[T[3 * i]].Z));
                plist.Add(new Point3D(P[T[3 * i + 1]].X, P[T[3 * i + 1]].Y, P[T[3 * i + 1]].Z));
                plist.Add(new Point3D(P[T[3 * i + 2]].X, P[T[3 * i + 2]].Y, P[T[3 * i + 2]].Z));
                qlist.Add(new Point(0, 0));
                qlist.Add(new Point(1, 0));
                qlist.Add(new Point(0, 1));
                tlist.Add(3 * i);
                tlist.Add(3 * i + 1);
                tlist.Add(3 * i + 2);
            }
            P = plist;
            Q = qlist;
            T = tlist;
        }
        /// <summary>
        /// Inverts the orientation of all triangles, e.g. for inverting lighting behaviour on hidden sides of 3D objects.
        /// </summary>
        public void InvertOrientation() {
            if (_locked) {
                return;
            }
            int p = 0;
            for (int i = 0; i < T.Count / 3; i++) {
                p = T[3 * i + 1];
                T[3 * i + 1] = T[3 * i + 2];
                T[3 * i + 2] = p;
            }
        }
        /// <summary>
        /// Adds another CSC3DObject at the end of the current object, e.g. for concatenating 3D objects.
        /// </summary>
        /// <param name="obj">The CSC3DObject to be added</param>
        /// <param name="verticesonly">Indicates that only vertices and not triangles should be considered</param>
        public void AddObject(CSC3DObject obj, bool verticesonly) {
            if (_locked) {
                return;
            }
            int c = P.Count;
            for (int i = 0; i < obj.P.Count; i++) {
                AddVertex(obj.P[i].X, obj.P[i].Y, obj.P[i].Z);
            }
            for (int i = 0; i < obj.Q.Count; i++) {
                AddUVCoordinate(obj.Q[i].X, obj.Q[i].Y);
            }
            if (verticesonly) {
                return;
            }
            for (int i = 0; i < obj.T.Count; i++) {
                T.Add(obj.T[i] + c);
            }
        }
        /// <summary>
        /// Adds another CSC3DObject at the end of the current object, e.g. for concatenating 3D objects. Triangles will also be added.
        /// </summary>
        /// <param name="obj">The CSC3DObject to be added</param>
        public void AddObject(CSC3DObject obj) {
            if (_locked) {
                return;
            }
            AddObject(obj, false);
        }

        /// <summary>
        /// Sets the attitude of the object directly.
        /// </summary>
        /// <param name="x1">New X-component of position vector</param>
        /// <param name="x2">New Y-component of position vector</param>
        /// <param name="x3">New Z-component of position vector</param>
        /// <param name="v1">New X-component of direction vector</param>
        /// <param name="v2">New Y-component of direction vector</param>
        /// <param name="v3">New Z-component of direction vector</param>
        /// <param name="u1">New X-component of up vector</param>
        /// <param name="u2">New Y-component of up vector</param>
        /// <param name="u3">New Z-component of up vector</param>
        public void SetAttitude(double x1, double x2, double x3, double v1, double v2, double v3, double u1, double u2, double u3) {
            if (_locked) {
                return;
            }
            _px = x1;
            _py = x2;
            _pz = x3;
            _vx = v1;
            _vy = v2;
            _vz = v3;
            _ux = u1;
            _uy = u2;
            _uz = u3;
        }
        /// <summary>
        /// Sets the object's position (and updates the attribute value only).
        /// </summary>
        /// <param name="x1">The position's X-component</param>
        /// <param name="x2">The position's Y-component</param>
        /// <param name="x3">The position's Z-component</param>
        public void SetPosition(double x1, double x2, double x3) {
            if (_locked) {
                return;
            }
            _px = x1;
            _py = x2;
            _pz = x3;
        }
        /// <summary>
        /// Resets object position to (0/0/0).
        /// </summary>
        public void ResetPosition() {
            if (_locked) {
                return;
            }
            SetPosition(0, 0, 0);
        }
        /// <summary>
        /// Sets the object position to the center of all vertices.
        /// Calculates center as mean of all vertex positons.
        /// </summary>
        public void CenterPosition() {
            if (_locked) {
                return;
            }
            double xm = 0;
            double ym = 0;
            double zm = 0;
            if (P.Count == 0) {
                return;
            }
            double n = P.Count;
            for (int i = 0; i < P.Count; i++) {
                xm = xm + P[i].X;
                ym = ym + P[i].Y;
                zm = zm + P[i].Z;
            }
            xm /= n;
            ym /= n;
            zm /= n;
            SetPosition(xm, ym, zm);
        }
        /// <summary>
        /// Moves the object to a new position in space (originally (0/0/0) after rotation, scale and center procedures.
        /// <para>
        /// Requirements: Origin has to be (0;0;0) or updated to this point via SetPosition.
        /// Otherwise the transformation is as expected.
        /// </para>
        /// </summary>
        /// <param name="x">Target X-component of object's position</param>
        /// <param name="y">Target Y-component of object's position</param>
        /// <param name="z">Target Z-component of object's position</param>
        public void MoveTo(double x, double y, double z) {
            if (_locked) {
                return;
            }
            Point3DCollection plist = new Point3DCollection();
            double newx = 0;
            double newy = 0;
            double newz = 0;
            for (int i = 0; i < P.Count; i++) {
                newx = P[i].X - _px + x;
                newy = P[i].Y - _py + y;
                newz = P[i].Z - _pz + z;
                plist.Add(new Point3D(newx, newy, newz));
            }
            P = plist;
            _px = x;
            _py = y;
            _pz = z;
        }
        /// <summary>
        /// Moves the object relatively by a certain amount to the new position.
        /// </summary>
        /// <param name="dx">Relative translation along X-axis in local CS</param>
        /// <param name="dy">Relative translation along Y-axis in local CS</param>
        /// <param name="dz">Relative translation along Z-axis in local CS</param>
        public void MoveRel(double dx, double dy, double dz) {
            if (_locked) {
                return;
            }
            Point3DCollection plist = new Point3DCollection();
            double newx = 0;
            double newy = 0;
            double newz = 0;
            for (int i = 0; i < P.Count; i++) {
                newx = P[i].X + dx;
                newy = P[i].Y + dy;
                newz = P[i].Z + dz;
                plist.Add(new Point3D(newx, newy, newz));
            }
            P = plist;
            _px += dx;
            _py += dy;
            _pz += dz;
        }
        /// <summary>
        /// Rotates around the given axis (x y z) with rotation angle phi (in degrees).
        /// <para>
        /// Requirements: 'Center' operation should be executed in forhand.
        /// Otherwise the transformation is still correct but rotation will not be around origin.
        /// </para>
        /// </summary>
        /// <param name="x">X-Component of rotation axis</param>
        /// <param name="y">Y-Component of rotation axis</param>
        /// <param name="z">Z-Component of rotation axis</param>
        /// <param name="phi">Rotation angle in degrees, clockwise in positive Cartesian directions (right-hand rule)</param>
        public void Rotate(double x, double y, double z, double phi) {
            if (_locked) {
                return;
            }
            double length = Math.Sqrt(x * x + y * y + z * z);
            if (length < 1e-12) {
                return;
            }
            double ux = x / length;
            double uy = y / length;
            double uz = z / length;
            double cphi = Math.Cos(phi * Math.PI / 180);
            double sphi = Math.Sin(phi * Math.PI / 180);
            double a11 = cphi + ux * ux * (1 - cphi);
            double a12 = ux * uy * (1 - cphi) - uz * sphi;
            double a13 = ux * uz * (1 - cphi) + uy * sphi;
            double a21 = uy * ux * (1 - cphi) + uz * sphi;
            double a22 = cphi + uy * uy * (1 - cphi);
            double a23 = uy * uz * (1 - cphi) - ux * sphi;
            double a31 = uz * ux * (1 - cphi) - uy * sphi;
            double a32 = uz * uy * (1 - cphi) + ux * sphi;
            double a33 = cphi + uz * uz * (1 - cphi);

            Point3DCollection plist = new Point3DCollection();
            double newx = 0;
            double newy = 0;
            double newz = 0;
            for (int i = 0; i < P.Count; i++) { // Rotate points
                newx = a11 * P[i].X + a12 * P[i].Y + a13 * P[i].Z;
                newy = a21 * P[i].X + a22 * P[i].Y + a23 * P[i].Z;
                newz = a31 * P[i].X + a32 * P[i].Y + a33 * P[i].Z;
                plist.Add(new Point3D(newx, newy, newz));
            }
            P = plist;
            newx = a11 * _px + a12 * _py + a13 * _pz; // Rotate attitude
            newy = a21 * _px + a22 * _py + a23 * _pz;
            newz = a31 * _px + a32 * _py + a33 * _pz;
            _px = newx;
            _py = newy;
            _pz = newz;
            newx = a11 * _vx + a12 * _vy + a13 * _vz;
            newy = a21 * _vx + a22 * _vy + a23 * _vz;
            newz = a31 * _vx + a32 * _vy + a33 * _vz;
            _vx = newx;
            _vy = newy;
            _vz = newz;
            newx = a11 * _ux + a12 * _uy + a13 * _uz;
            newy = a21 * _ux + a22 * _uy + a23 * _uz;
            newz = a31 * _ux + a32 * _uy + a33 * _uz;
            _ux = newx;
            _uy = newy;
            _uz = newz;
        }
        /// <summary>
        /// Rotates the object into direction of a given vector.
        /// </summary>
        /// <param name="vx">X-component of vector</param>
        /// <param name="vy">Y-component of vector</param>
        /// <param name="vz">Z-component of vector</param>
        public void RotateToDirection(double vx, double vy, double vz) {
            if (_locked) {
                return;
            }
            RotateTo(vx, vy, vz, _vx, _vy, _vz);
        }
        /// <summary>
        /// Aligns the given direction into "up" direction without rotating the direction vector.
        /// </summary>
        /// <param name="ux">X-component of vector</param>
        /// <param name="uy">Y-component of vector</param>
        /// <param name="uz">Z-component of vector</param>
        public void AlignUp(double ux, double uy, double uz) {
            if (_locked) {
                return;
            }
            double l = 1;
            l = Math.Sqrt(ux * ux + uy * uy + uz * uz);
            ux /= l;
            uy /= l;
            uz /= l;
            l = Math.Sqrt(_ux * _ux + _uy * _uy + _uz * _uz);
            _ux /= l;
            _uy /= l;
            _uz /= l;
            l = Math.Sqrt(_vx * _vx + _vy * _vy + _vz * _vz);
            _vx /= l;
            _vy /= l;
            _vz /= l;

            double b1x = _vy * _uz - _vz * _uy;
            double b1y = _vz * _ux - _vx * _uz;
            double b1z = _vx * _uy - _vy * _ux;

            double up2dx = _ux * ux + _uy * uy + _uz * uz;
            double up2dy = b1x * ux + b1y * uy + b1z * uz;
            double ux2 = up2dx * _ux + up2dy * b1x;
            double uy2 = up2dx * _uy + up2dy * b1y;
            double uz2 = up2dx * _uz + up2dy * b1z;
            double s = Math.Sign(ux2 * b1x + uy2 * b1y + uz2 * b1z);
            if (s == 0) {
                s = 1;
            }
            double alph = s * Angle(_ux, _uy, _uz, ux2, uy2, uz2);
            Rotate(_vx, _vy, _vz, alph);
        }
        /// <summary>
        /// Rotates the 3d object towards the camera direction and aligns its up vector accordingly.
        /// </summary>
        public void RotateToCamera() {
            if (_locked) {
                return;
            }
            RotateToDirection(-CSC3DScene.CameraDirX, -CSC3DScene.CameraDirY, -CSC3DScene.CameraDirZ);
            AlignUp(CSC3DScene.CameraUpX, CSC3DScene.CameraUpY, CSC3DScene.CameraUpZ);
        }
        /// <summary>
        /// Scales all coordinates about a given factor related to the object's center.
        /// </summary>
        /// <param name="factor">Scaling factor</param>
        public void Scale(double factor) {
            if (_locked) {
                return;
            }
            Scale(factor, factor, factor);
        }
        /// <summary>
        /// Scales all coordinates about a given factor related to the object's center.
        /// </summary>
        /// <param name="xfactor">Scaling factor in X-direction</param>
        /// <param name="yfactor">Scaling factor in Y-direction</param>
        /// <param name="zfactor">Scaling factor in Z-direction</param>
        public void Scale(double xfactor, double yfactor, double zfactor) {
            if (_locked) {
                return;
            }
            Point3DCollection plist = new Point3DCollection();
            double newx = 0;
            double newy = 0;
            double newz = 0;
            for (int i = 0; i < P.Count; i++) {
                newx = (P[i].X - _px) * xfactor + _px;
                newy = (P[i].Y - _py) * yfactor + _py;
                newz = (P[i].Z - _pz) * zfactor + _pz;
                plist.Add(new Point3D(newx, newy, newz));
            }
            P = plist;
        }

        // --- Material methods ---

        /// <summary>
        /// Sets the diffuse material from a texture.
        /// </summary>
        /// <param name="texture">CSC3DTexture to require the texture from</param>
        public void SetDiffuse(CSC3DTexture texture) {
            if (_locked) {
                return;
            }
            ImageBrush brush = new ImageBrush();
            brush.ImageSource = texture.Texture;
            _diffuse = new DiffuseMaterial(brush);
            UpdateMaterial();
        }
        /// <summary>
        /// Sets the diffuse material from a given color with transparency.
        /// </summary>
        /// <param name="color">System.Drawing.Color value of material properties</param>
        public void SetDiffuse(System.Drawing.Color color) {
            if (_locked) {
                return;
            }
            SetDiffuse(color.R, color.G, color.B, color.A);
        }
        /// <summary>
        /// Sets the diffuse material from a given color.
        /// </summary>
        /// <param name="r">Red component</param>
        /// <param name="g">Green component</param>
        /// <param name="b">Blue component</param>        
        public void SetDiffuse(byte r, byte g, byte b) {
            if (_locked) {
                return;
            }
            _diffuse = new DiffuseMaterial(new SolidColorBrush(Color.FromArgb(255, r, g, b)));
            UpdateMaterial();
        }
        /// <summary>
        /// Sets the diffuse material from a given color with transparency.
        /// </summary>
        /// <param name="r">Red component</param>
        /// <param name="g">Green component</param>
        /// <param name="b">Blue component</param>
        /// <param name="a">Alpha channel (transparency)</param>
        public void SetDiffuse(byte r, byte g, byte b, byte a) {
            if (_locked) {
                return;
            }
            _diffuse = new DiffuseMaterial(new SolidColorBrush(Color.FromArgb(a, r, g, b)));
            UpdateMaterial();
        }

        /// <summary>
        /// Sets the specular material from a given color.
        /// </summary>
        /// <param name="color">System.Drawing.Color value of material properties</param>
        /// <param name="power">Power value for specular reflection</param>
        public void SetSpecular(System.Drawing.Color color, double power) {
            if (_locked) {
                return;
            }
            SetSpecular(color.R, color.G, color.B, color.A, power);
        }
        /// <summary>
        /// Sets the specular material from a given color.
        /// </summary>
        /// <param name="r">Red component</param>
        /// <param name="g">Green component</param>
        /// <param name="b">Blue component</param>
        /// <param name="power">Power value for specular reflection</param>
        public void SetSpecular(byte r, byte g, byte b, double power) {
            if (_locked) {
                return;
            }
            _specular = new SpecularMaterial(new SolidColorBrush(Color.FromArgb(255, r, g, b)), power);
            UpdateMaterial();
        }
        /// <summary>
        /// Sets the specular material from a given color with transparency.
        /// </summary>
        /// <param name="r">Red component</param>
        /// <param name="g">Green component</param>
        /// <param name="b">Blue component</param>
        /// <param name="a">Alpha channel (transparency)</param>
        /// <param name="power">Power value for specular reflection</param>
        public void SetSpecular(byte r, byte g, byte b, byte a, double power) {
            if (_locked) {
                return;
            }
            _specular = new SpecularMaterial(new SolidColorBrush(Color.FromArgb(a, r, g, b)), power);
            UpdateMaterial();
        }

        /// <summary>
        /// Sets the emissive material from a given color.
        /// </summary>
        /// <param name="color">System.Drawing.Color value of material properties</param>
        public void SetEmissive(System.Drawing.Color color) {
            if (_locked) {
                return;
            }
            SetEmissive(color.R, color.G, color.B, color.A);
        }
        /// <summary>
        /// Sets the emissive material from a given color.
        /// </summary>
        /// <param name="r">Red component</param>
        /// <param name="g">Green component</param>
        /// <param name="b">Blue component</param>
        public void SetEmissive(byte r, byte g, byte b) {
            if (_locked) {
                return;
            }
            _emissive = new EmissiveMaterial(new SolidColorBrush(Color.FromArgb(255, r, g, b)));
            UpdateMaterial();
        }
        /// <summary>
        /// Sets the emissive material from a given color with transparency.
        /// </summary>
        /// <param name="r">Red component</param>
        /// <param name="g">Green component</param>
        /// <param name="b">Blue component</param>
        /// <param name="a">Alpha channel (transparency)</param>
        public void SetEmissive(byte r, byte g, byte b, byte a) {
            if (_locked) {
                return;
            }
            _emissive = new EmissiveMaterial(new SolidColorBrush(Color.FromArgb(a, r, g, b)));
            UpdateMaterial();
        }

        /// <summary>
        /// Name of the object
        /// </summary>
        public string Name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// X-part of object position vector
        /// </summary>
        public double PX { get { return _px; } }
        /// <summary>
        /// Y-part of object position vector
        /// </summary>
        public double PY { get { return _py; } }
        /// <summary>
        /// Z-part of object position vector
        /// </summary>
        public double PZ { get { return _pz; } }

        /// <summary>
        /// X-component of direction vector
        /// </summary>
        public double VX { get { return _vx; } }
        /// <summary>
        /// Y-component of direction vector
        /// </summary>
        public double VY { get { return _vy; } }
        /// <summary>
        /// Z-component of direction vector
        /// </summary>
        public double VZ { get { return _vz; } }

        /// <summary>
        /// X-component of upwards orientation vector
        /// </summary>
        public double UX { get { return _ux; } }
        /// <summary>
        /// Y-component of upwards orientation vector
        /// </summary>
        public double UY { get { return _uy; } }
        /// <summary>
        /// Z-component of upwards orientation vector
        /// </summary>
        public double UZ { get { return _uz; } }

        /// <summary>
        /// Determines if this object is a path, e.g. for motion (drawing feature only)
        /// </summary>
        public bool IsPath { get { return _ispath; } }


        /// <summary>
        /// Locks the 3D object after which no changes are accepted.
        /// </summary>
        public void Lock() {
            _locked = true;
        }
        /// <summary>
        /// Updates a material after its has been changed to the visualization.
        /// </summary>
        public void UpdateMaterial() {
            if (_locked) {
                return;
            }
            _material.Children.Clear();

            _material.Children.Add(_diffuse);
            if (_specular != null) {
                _material.Children.Add(_specular);
            }
            if (_emissive != null) {
                _material.Children.Add(_emissive);
            }
        }

        /// <summary>
        /// The vertex collection
        /// </summary>
        public Point3DCollection P { get { return _g.Positions; } set { _g.Positions = value; } }
        /// <summary>
        /// The collection of texture coordinates
        /// </summary>
        public PointCollection Q { get { return _g.TextureCoordinates; } set { _g.TextureCoordinates = value; } }
        /// <summary>
        /// The collection of triangles (triplets of vertex indices)
        /// </summary>
        public Int32Collection T { get { return _g.TriangleIndices; } set { _g.TriangleIndices = value; } }

        /// <summary>
        /// Returns or sets the geometry of the 3D object.
        /// </summary>
        public MeshGeometry3D Geometry { get { return _g; } set { _g = value; } }
        /// <summary>
        /// Returns the material properties of the 3D object.
        /// </summary>
        public MaterialGroup Material { get { return _material; } }

        /// <summary>
        /// Adds all geometry information provided in a serialization string to the 3D object.
        /// </summary>
        /// <param name="serialization">Continuous serialization string</param>
        public void Unserialize(string serialization) {
            if (_locked) {
                return;
            }
            string[] objecttokens = serialization.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            string[] tokens = null;
            string[] vtokens = null;
            string[] qtokens = null;
            string[] ttokens = null;
            if (objecttokens.Length == 0) {
                return;
            }
            tokens = objecttokens[0].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0) {
                return;
            }
            if (tokens[0].Trim() != "CSC3DOBJ") {
                return; // No CSCRuntime object serialization
            }
            if (tokens.Length > 1) {
                Name = tokens[1]; // Set name of 3D object
            }
            if (objecttokens.Length > 1) {
                vtokens = objecttokens[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var vt in vtokens) {
                    AddVertex(vt);
                }
            }
            if (objecttokens.Length > 3) {
                qtokens = objecttokens[2].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var qt in qtokens) { // Add UV coordinates
                    AddUVCoordinate(qt);
                }
                ttokens = objecttokens[3].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var tt in ttokens) { // Add triangles
                    AddTriangle(tt);
                }
            }
            else if (objecttokens.Length > 2) { // No UV: Only triangles
                ttokens = objecttokens[2].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var tt in ttokens) { // Add triangles
                    AddTriangle(tt);
                }
            }
        }
        /// <summary>
        /// Reverses the order of 3d points, e.g. for creating a mirrored logo.
        /// </summary>
        public void ReversePoints() {
            if (_locked) {
                return;
            }
            Point3DCollection plist = new Point3DCollection();
            for (int i = P.Count - 1; i >= 0; i--) {
                plist.Add(P[i]);
            }
            _g.Positions = plist;
        }

        /// <summary>
        /// Calculates the angle between two vectors, given in double values
        /// </summary>
        /// <param name="x1">X-component of the first vector</param>
        /// <param name="y1">Y-component of the first vector</param>
        /// <param name="z1">Z-component of the first vector</param>
        /// <param name="x2">X-component of the second vector</param>
        /// <param name="y2">Y-component of the second vector</param>
        /// <param name="z2">Z-component of the second vector</param>
        /// <returns>The angle in degrees</returns>
        public static double Angle(double x1, double y1, double z1, double x2, double y2, double z2) {
            double l = 1;
            l = Math.Sqrt(x1 * x1 + y1 * y1 + z1 * z1);
            x1 /= l;
            y1 /= l;
            z1 /= l;
            l = Math.Sqrt(x2 * x2 + y2 * y2 + z2 * z2);
            x2 /= l;
            y2 /= l;
            z2 /= l;
            double cos = x1 * x2 + y1 * y2 + z1 * z2;
            if (cos >= 1) {
                cos = 1;
            }
            if (cos <= -1) {
                cos = -1;
            }
            double angle = 180 * Math.Acos(cos) / Math.PI;
            return angle;
        }
        /// <summary>
        /// Rotates the attitude of the 3D object using the difference of two vectors defining the source and target orientations.
        /// </summary>
        /// <param name="vx">X-component of target direction vector</param>
        /// <param name="vy">Y-component of target direction vector</param>
        /// <param name="vz">Z-component of target direction vector</param>
        /// <param name="dx">X-component of source direction vector</param>
        /// <param name="dy">Y-component of source direction vector</param>
        /// <param name="dz">Z-component of source direction vector</param>
        public void RotateTo(double vx, double vy, double vz, double dx, double dy, double dz) {
            if (_locked) {
                return;
            }
            double vl = Math.Sqrt(vx * vx + vy * vy + vz * vz);
            double dl = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (vl < 1e-12 || dl < 1e-12) {
                return;
            }
            double vnx = vx / vl; // Norm both vectors
            double vny = vy / vl;
            double vnz = vz / vl;
            double dnx = dx / dl;
            double dny = dy / dl;
            double dnz = dz / dl;
            double d1x = dny * vnz - dnz * vny; // Rotation axis as cross product of source and target
            double d1y = dnz * vnx - dnx * vnz;
            double d1z = dnx * vny - dny * vnx;
            double phi = Angle(vnx, vny, vnz, dnx, dny, dnz);
            // Avoid crash on case of opposite vectors (180 degrees turn around zero rotation axis)
            if (Math.Abs(phi) > 179.99999) {
                Rotate(_ux, _uy, _uz, phi); // Axis of rotation is not important in this case
                return;
            }
            // Normal case
            Rotate(d1x, d1y, d1z, phi);
        }
    }
}
