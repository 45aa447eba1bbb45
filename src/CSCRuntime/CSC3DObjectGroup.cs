/*
 * Keeps a named set of 3D objects that move, turn, scale and take material colors as one unit. The
 * group stores one shared attitude: a position, a direction vector that starts as (0,0,1) and an
 * up vector that starts as (0,1,0). Adding an object or setting the attitude copies that attitude
 * onto the member objects. Before each move, rotation or scale, the members are reset to the group
 * attitude. After a rotation the group reads its new attitude back from the first member, so the
 * members are expected to share one attitude.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace CSCRuntime
{
    public class CSC3DObjectGroup
    {
        protected double _px;
        protected double _py;
        protected double _pz;
        protected double _vx;
        protected double _vy;
        protected double _vz = 1.0;
        protected double _ux;
        protected double _uy = 1.0;
        protected double _uz;
        private string _name = "Generic object group";
        private List<CSC3DObject> _objects = new List<CSC3DObject>();
        public CSC3DObjectGroup()
        {

        }
        public CSC3DObjectGroup(string name)
        {
            this._name = name;
        }
        /// <summary>
        /// Each member is cloned and passed through Add, so each clone gets Add's name prefix.
        /// SetAttitude afterwards copies this group's attitude onto the new group and all its
        /// clones.
        /// </summary>
        public CSC3DObjectGroup Clone()
        {
            CSC3DObjectGroup go = new CSC3DObjectGroup();
            foreach (CSC3DObject o in this._objects) go.Add(o.Clone());
            go.Name = this._name;
            go.SetAttitude(_px, _py, _pz, _vx, _vy, _vz, _ux, _uy, _uz);
            return go;
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("CSC3DObjectGroup: " + this._name + "\r\n");
            sb.Append("Position  : " + this._px.ToString() + ", " + this._py.ToString() + ",  " + this._pz.ToString() + "\r\n");
            sb.Append("Direction : " + this._vx.ToString() + ", " + this._vy.ToString() + ",  " + this._vz.ToString() + "\r\n");
            sb.Append("Up Vector : " + this._ux.ToString() + ", " + this._uy.ToString() + ",  " + this._uz.ToString() + "\r\n");
            sb.Append("Objects: \r\n");
            foreach (CSC3DObject o in this._objects)
            {
                sb.Append(o.ToString() + "\r\n");
                sb.Append("------------------------------------------------------------\r\n");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Renames the object with the group name as a prefix, so group "car" and object "wheel"
        /// give "car.wheel". It also overwrites the object's own attitude with the group's.
        /// </summary>
        public void Add(CSC3DObject obj)
        {
            obj.Name = this.Name + "." + obj.Name;
            obj.SetAttitude(_px, _py, _pz, _vx, _vy, _vz, _ux, _uy, _uz);
            this._objects.Add(obj);

        }
        /// <summary>
        /// Stores the position (x1..x3), direction (v1..v3) and up vector (u1..u3), then pushes all
        /// nine values to every member.
        /// </summary>
        public void SetAttitude(double x1, double x2, double x3, double v1, double v2, double v3, double u1, double u2, double u3)
        {
            this._px = x1;
            this._py = x2;
            this._pz = x3;
            this._vx = v1;
            this._vy = v2;
            this._vz = v3;
            this._ux = u1;
            this._uy = u2;
            this._uz = u3;
            foreach (CSC3DObject o in this._objects) 
                o.SetAttitude(_px, _py, _pz, _vx, _vy, _vz, _ux, _uy, _uz);
        }
        /// <summary>
        /// Changes only the position. Members get SetPosition, so their direction and up vectors
        /// stay as they were.
        /// </summary>
        public void SetPosition(double x1, double x2, double x3)
        {
            this._px = x1;
            this._py = x2;
            this._pz = x3;
            foreach (CSC3DObject o in this._objects) o.SetPosition(_px, _py, _pz);
        }
        /// <summary>
        /// Turned into a relative move: going from (1,2,3) to (4,2,0) calls MoveRel(3,0,-3).
        /// </summary>
        public void MoveTo(double x, double y, double z)
        {
            MoveRel(x - this._px, y - this._py, z - this._pz);
        }
        /// <summary>
        /// Members are reset to the group attitude and then moved by the same offset. The group
        /// position is updated even when the group is empty.
        /// </summary>
        public void MoveRel(double dx, double dy, double dz)
        {
            UpdateAttitude();//last changes may not yet be reflected in attitude...
            foreach (CSC3DObject o in this._objects) o.MoveRel(dx, dy, dz);
            this._px += dx;
            this._py += dy;
            this._pz += dz;
        }
        /// <summary>
        /// Rotates every member by phi around the axis (x,y,z), then takes position, direction and
        /// up vector from the first member. An empty group returns early and keeps its attitude
        /// unchanged.
        /// </summary>
        public void Rotate(double x, double y, double z, double phi)
        {
            UpdateAttitude();
            if (this._objects.Count == 0) return;
            foreach (CSC3DObject o in this._objects) o.Rotate(x, y, z, phi);
            this._px = this._objects[0].PX;         
            this._py = this._objects[0].PY;
            this._pz = this._objects[0].PZ;
            this._vx = this._objects[0].VX;
            this._vy = this._objects[0].VY;
            this._vz = this._objects[0].VZ;
            this._ux = this._objects[0].UX;
            this._uy = this._objects[0].UY;
            this._uz = this._objects[0].UZ;
        }
        public void RotateToDirection(double vx, double vy, double vz)
        {

            UpdateAttitude();
            if (this._objects.Count == 0) return;

            // Each member is turned from the group's current direction to (vx,vy,vz). _vx.._vz are
            // only overwritten after the loop, so every member gets the same start direction.
            foreach (CSC3DObject o in this._objects) o.RotateTo(vx, vy, vz, _vx, _vy, _vz);
            this._px = this._objects[0].PX;
            this._py = this._objects[0].PY;
            this._pz = this._objects[0].PZ;
            this._vx = this._objects[0].VX;
            this._vy = this._objects[0].VY;
            this._vz = this._objects[0].VZ;
            this._ux = this._objects[0].UX;
            this._uy = this._objects[0].UY;
            this._uz = this._objects[0].UZ;
        }
        /// <summary>
        /// Turns the group about its own direction so its up vector points as close as possible to
        /// (ux,uy,uz). The target is normalized, and the stored up and direction vectors are
        /// normalized in place. x is direction × up, and a = s·up + z·x is the target projected
        /// onto the plane perpendicular to the direction. phi is the angle from up to a, negated
        /// when a points against x. Example: direction (0,0,1), up (0,1,0) and target (1,0,0) give
        /// x = (-1,0,0), s = 0, z = -1 and a = (1,0,0), so phi is minus Angle(up, a).
        /// </summary>
        public void AlignUp(double ux, double uy, double uz)
        {
            double rr = 1.0; 
            rr = Math.Sqrt(ux * ux + uy * uy + uz * uz);
            ux /= rr;
            uy /= rr;
            uz /= rr;
            rr = Math.Sqrt(_ux * _ux + _uy * _uy + _uz * _uz);
            _ux /= rr;
            _uy /= rr;
            _uz /= rr;
            rr = Math.Sqrt(_vx * _vx + _vy * _vy + _vz * _vz);
            _vx /= rr;
            _vy /= rr;
            _vz /= rr;
            double x1 = _vy * _uz - _vz * _uy;
            double x2 = _vz * _ux - _vx * _uz;
            double x3 = _vx * _uy - _vy * _ux;
            double s = _ux * ux + _uy * uy + _uz * uz;
            double z = x1 * ux + x2 * uy + x3 * uz;
            double ax = s * _ux + z * x1;
            double ay = s * _uy + z * x2;
            double az = s * _uz + z * x3;
            double phi = Math.Sign(ax * x1 + ay * x2 + az * x3)
                        * CSC3DObject.Angle(_ux, _uy, _uz, ax, ay, az);
            this.Rotate(_vx, _vy, _vz, phi);            
        }
        /// <summary>
        /// Points the group against the camera direction first, because AlignUp then turns only
        /// about that direction to match the camera's up vector.
        /// </summary>
        public void RotateToCamera()
        {
            this.RotateToDirection(
                -CSC3DScene.CameraDirX, -CSC3DScene.CameraDirY, -CSC3DScene.CameraDirZ);
            this.AlignUp(CSC3DScene.CameraUpX, CSC3DScene.CameraUpY, CSC3DScene.CameraUpZ);
        }        
        public void Scale(double factor)
        {
            Scale(factor, factor, factor);
        }
        /// <summary>
        /// Members are reset to the group attitude and then scaled; the group's own attitude does
        /// not change.
        /// </summary>
        public void Scale(double xfactor, double yfactor, double zfactor)
        {
            UpdateAttitude();
            foreach (CSC3DObject o in this._objects) o.Scale(xfactor, yfactor, zfactor);
        }
        /// <summary>
        /// This and the other material setters pass their values straight to every member; the
        /// group stores no color itself.
        /// </summary>
        public void SetDiffuse(Color color)
        {
            foreach (CSC3DObject o in this._objects) o.SetDiffuse(color);
        }
        public void SetDiffuse(byte r, byte g, byte b)
        {
            foreach (CSC3DObject o in this._objects) o.SetDiffuse(r, g, b);
        }
        public void SetDiffuse(byte r, byte g, byte b, byte a)
        {
            foreach (CSC3DObject o in this._objects) o.SetDiffuse(r, g, b, a);
        }
        public void SetSpecular(Color color, double power)
        {
            foreach (CSC3DObject o in this._objects) o.SetSpecular(color, power);
        }
        public void SetSpecular(byte r, byte g, byte b, double power)
        {
            foreach (CSC3DObject o in this._objects) o.SetSpecular(r, g, b, power);
        }
        public void SetSpecular(byte r, byte g, byte b, byte a, double power)
        {
            foreach (CSC3DObject o in this._objects) o.SetSpecular(r, g, b, a, power);
        }
        public void SetEmissive(Color color)
        {
            foreach (CSC3DObject o in this._objects) o.SetEmissive(color);
        }
        public void SetEmissive(byte r, byte g, byte b)
        {
            foreach (CSC3DObject o in this._objects) o.SetEmissive(r, g, b);
        }
        public void SetEmissive(byte r, byte g, byte b, byte a)
        {
            foreach (CSC3DObject o in this._objects) o.SetEmissive(r, g, b, a);
        }
        /// <summary>
        /// Returns null for an index outside 0..Count-1 instead of throwing.
        /// </summary>
        public CSC3DObject this[int index]
        {
            get
            {
                if (index < 0 || index >= this._objects.Count) return null;
                return this._objects[index];
            }
        }
        /// <summary>
        /// Exposes the live list. Objects added through it skip Add's renaming and attitude copy.
        /// </summary>
        public List<CSC3DObject> Objects
        {
            get { return this._objects; }
        }
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        /// <summary>
        /// Called before every relative operation, so attitude changes made directly on members in
        /// between are replaced by the group attitude.
        /// </summary>
        private void UpdateAttitude()
        {
            foreach (CSC3DObject o in this._objects) 
                o.SetAttitude(_px, _py, _pz, _vx, _vy, _vz, _ux, _uy, _uz);
        }
    }
}
