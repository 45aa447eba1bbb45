using System;
using System.Globalization;
using System.Windows.Media.Media3D;
namespace CSCRuntime
{
	/// <summary>
	/// This class facilitates a simple creation of some other 3D objects.
	/// </summary>
	public static class CSC3DFactory
	{
		#region creating new objects

		/// <summary>
		/// Creates and returns a new instance of a 3D object using the specified vertices and triangles.
		/// </summary>
		/// <param name="vertices">A list of vertex coordinates, three values per vertex.</param>
		/// <param name="triangles">A list of triangle indices, three values per triangle.</param>
		/// <param name="indexbase">1 or 0. If set to 1, all indices are decremented by one so basically zero-based indices will be used internally.</param>
		/// <returns>The new object.</returns>
		public static CSC3DObject CreateObject(double[] vertices, int[] triangles, int indexbase)
		{
			CSC3DObject obj = new CSC3DObject();
			int vcount = vertices.Length/3;
			int tcount = triangles.Length/3;
			for(int i=0; i<vcount; i++)
			{
				obj.AddVertex(vertices[i*3], vertices[i*3 + 1], vertices[i*3 + 2]);
			}

			for(int i=0; i<tcount; i++)
			{
				obj.AddTriangle(triangles[i*3] - indexbase, triangles[i*3 + 1] - indexbase, triangles[i*3 + 2] - indexbase);
			}

			obj.UpdateMaterial();
			return obj;
		}

		/// <summary>
		/// Creates and returns a new instance of a 3D object using the specified vertices and triangles.
		/// </summary>
		/// <param name="vertices">A list of vertex coordinates, three values per vertex.</param>
		/// <param name="triangles">A list of triangle indices, three values per triangle.</param>
		/// <param name="uvcoords">A list of uv coordinates, two values per vertex.</param>
		/// <param name="indexbase">1 or 0. If set to 1, all indices are decremented by one so basically zero-based indices will be used internally.</param>
		/// <returns>The new object.</returns>
		public static CSC3DObject CreateObject(double[] vertices, int[] triangles, double[] uvcoords, int indexbase)
		{
			CSC3DObject obj = new CSC3DObject();
			int vcount = vertices.Length/3;
			int tcount = triangles.Length/3;
			int uvcount = uvcoords.Length/2;
			for (int i = 0; i < vcount; i++)
			{
				obj.AddVertex(vertices[i*3], vertices[i*3 + 1], vertices[i*3 + 2]);
			}
            for (int i = 0; i < uvcount; i++)
            {
                obj.AddUVCoordinate(uvcoords[i * 2], uvcoords[i * 2 + 1]);
            }

			for (int i = 0; i < tcount; i++)
			{
				obj.AddTriangle(triangles[i*3] - indexbase, triangles[i*3 + 1] - indexbase, triangles[i*3 + 2] - indexbase);
			}

            obj.UpdateMaterial();
			return obj;
		}

		/// <summary>
		/// Create a line between two points by stretching the given object by the necessary amount. This includes that this function can be used to create edges, too.
		/// </summary>
		/// <param name="obj">The object to create the line from.</param>
		/// <param name="x1">X coordinate of the first point.</param>
		/// <param name="y1">Y coordinate of the first point.</param>
		/// <param name="z1">Z coordinate of the first point.</param>
		/// <param name="x2">X coordinate of the second point.</param>
		/// <param name="y2">Y coordinate of the second point.</param>
		/// <param name="z2">Z coordinate of the second point.</param>
		/// <returns>The new object.</returns>
		public static CSC3DObject CreateObject(CSC3DObject obj, double x1, double y1, double z1, double x2, double y2, double z2)
		{
			CSC3DObject o = obj.Clone();
			double dx = x2 - x1;
			double dy = y2 - y1;
			double dz = z2 - z1;
			double d = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            o.Scale(1.0, 1.0, d);
            o.RotateToDirection(dx, dy, dz);
            o.MoveTo(x1, y1, z1);
			return o;
		}

		/// <summary>
		/// Creates and returns a new instance of a 3D object using the specified serialized object.
		/// </summary>
		/// <param name="serialization">A serialized 3D object.</param>
		/// <returns>The new object.</returns>
		public static CSC3DObject CreateObject(string serialization)
		{
			CSC3DObject obj = new CSC3DObject();
			obj.Unserialize(serialization);
			obj.UpdateMaterial();
			return obj;
		}

		/// <summary>
		/// Creates a new circle with radius R at the origin. The circle is assumed to be in the xy-plane and has 'segments' number of segments. Additionally each vertex gets a UV coordinate for mapping textures.
		/// </summary>
		/// <param name="R">The radius.</param>
		/// <param name="segments">The number of segments.</param>
		/// <returns>The new circle object.</returns>
		public static CSC3DObject CreateCircle(double R, int segments)
		{
			if(segments < 3)
				segments = 3;
			
			int vcount = segments + 1;
			CSC3DObject newobj = new CSC3DObject(true);
			double dphi = 360.0 / segments;
			for (int i = 0; i < vcount; i++)
			{
				double[] p = Rotate(R, dphi, i);
				newobj.AddVertex(p[0], p[1], 0.0);
			}

			double[] us = new double[vcount];
            double totallength = 0;
            us[0] = 0.0;
            double dx, dy, dz;
			for (int i = 1; i < vcount; i++)
            {
                dx = newobj.P[i].X - newobj.P[i - 1].X;
                dy = newobj.P[i].Y - newobj.P[i - 1].Y;
                dz = newobj.P[i].Z - newobj.P[i - 1].Z;
                totallength += Math.Sqrt(dx * dx + dy * dy + dz * dz);
                us[i] = totallength;
            }

            for (int i = 1; i < vcount; i++)
            {
                us[i] /= totallength;
            } 

            for (int i = 0; i < vcount; i++)
            {
                newobj.AddUVCoordinate(us[i], 0.0);
            }
			newobj.UpdateMaterial();
			return newobj;
		}

		/// <summary>
		/// Creates a new circle segment with radius R at the origin. The circle is assumed to be in the xy-plane and has 'segments' number of segments. The start angle is specified in phi1 and the end angle is specified in phi2.
		/// </summary>
		/// <param name="R">The radius.</param>
		/// <param name="phi1">The start angle (in degree).</param>
		/// <param name="phi2">The end angle (in degree).</param>
		/// <param name="segments">The number of segments.</param>
		/// <returns>The new circle object.</returns>
		public static CSC3DObject CreateCircleSegment(double R, double phi1, double phi2, int segments)
		{
			if(segments < 3)
				segments = 3;
            double t;
			if(phi2 < phi1)
			{
                t = phi2;
			    phi2 = phi1;
			    phi1 = t;
			}
			
			int vcount = segments + 1;
			CSC3DObject newobj = new CSC3DObject(true);
			double dphi = (phi2-phi1) / segments;
			for (int i = 0; i < vcount; i++)
			{
                double[] p = Rotate(R, phi1, dphi, i);
				newobj.AddVertex(p[0], p[1], 0.0);
			}

			double[] us = new double[vcount];
            double totallength = 0;
            us[0] = 0.0;
            double dx, dy, dz;
			for (int i = 1; i < vcount; i++)
            {
                dx = newobj.P[i].X - newobj.P[i - 1].X;
                dy = newobj.P[i].Y - newobj.P[i - 1].Y;
                dz = newobj.P[i].Z - newobj.P[i - 1].Z;
                totallength += Math.Sqrt(dx * dx + dy * dy + dz * dz);
                us[i] = totallength;
            }

            for (int i = 1; i < vcount; i++)
            {
                us[i] /= totallength;
            } 

            for (int i = 0; i < vcount; i++)
            {
                newobj.AddUVCoordinate(us[i], 0.0);
            }
			newobj.UpdateMaterial();
			return newobj;
		}

        /// <summary>
        /// Creates a new circle segment with radius R at the origin. The circle is assumed to be in the xy-plane and has 'segments' number of segments. The start angle is specified in phi1 and the end angle is specified in phi2. The segment will start and end at the specified center point.
        /// </summary>
        /// <param name="R">The radius.</param>
        /// <param name="phi1">The start angle (in degree).</param>
        /// <param name="phi2">The end angle (in degree).</param>
        /// <param name="segments">The number of segments.</param>
        /// <param name="cx">The x coordinate of the center point.</param>
        /// <param name="cy">The y coordinate of the center point.</param>
        /// <param name="cz">The z coordinate of the center point.</param>
        /// <returns>The new circle object.</returns>
        public static CSC3DObject CreateCircleSegment(double R, double phi1, double phi2, int segments, double cx, double cy, double cz)
        {
            if (segments < 3)
                segments = 3;
            double t;
            if (phi2 < phi1)
            {
                t = phi2;
                phi2 = phi1;
                phi1 = t;
            }

            int vcount = segments + 1;
            CSC3DObject newobj = new CSC3DObject(true);
            newobj.AddVertex(cx, cy, cz);
            double dphi = (phi2 - phi1) / segments;
            for (int i = 0; i < vcount; i++)
            {
                double[] p = Rotate(R, phi1, dphi, i);
                newobj.AddVertex(p[0], p[1], 0.0);
            }
            newobj.AddVertex(cx, cy, cz);

            double[] us = new double[newobj.P.Count];      // the center point is the first and the last vertex
            double totallength = 0;
            us[0] = 0.0;
            double dx, dy, dz;
            for (int i = 1; i < us.Length; i++)
            {
                dx = newobj.P[i].X - newobj.P[i - 1].X;
                dy = newobj.P[i].Y - newobj.P[i - 1].Y;
                dz = newobj.P[i].Z - newobj.P[i - 1].Z;
                totallength += Math.Sqrt(dx * dx + dy * dy + dz * dz);
                us[i] = totallength;
            }

            for (int i = 1; i < us.Length; i++)
            {
                us[i] /= totallength;
            }

            for (int i = 0; i < us.Length; i++)
            {
                newobj.AddUVCoordinate(us[i], 0.0);
            }
            newobj.UpdateMaterial();
            return newobj;
        }

		/// <summary>
		/// Creates a rectangle with the specified width and height.
		/// </summary>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		/// <returns>The new object.</returns>
		public static CSC3DObject CreateRectangle(double width, double height)
		{
			CSC3DObject newobj = new CSC3DObject(true);
			double w = width / 2.0;
			double h = height / 2.0;
			double total = 2*width + 2*height;
			double D = 0.0;
			newobj.AddVertex(w, h, 0.0);
            newobj.AddUVCoordinate(D, 0);
			D += width;
			newobj.AddVertex(-w, h, 0.0);
            newobj.AddUVCoordinate(D/total, 0);
			D += height;
			newobj.AddVertex(-w, -h, 0.0);
            newobj.AddUVCoordinate(D/total, 0);
			D += width;
			newobj.AddVertex(w, -h, 0.0);
            newobj.AddUVCoordinate(D/total, 0);
			D += height;
			newobj. AddVertex(w, h, 0.0);
            newobj.AddUVCoordinate(D/total, 0);
			return newobj;
		}

		/// <summary>
		/// Create a path in the xy-plane from a string.
		/// </summary>
		/// <param name="points">The points. Each point is a pair of coordinates, separated by one space, they are separated by ','.</param>
		/// <param name="scale">A scalefactor applied to the created path.</param>
		/// <returns>The new path.</returns>
		public static CSC3DObject CreatePath(string points, double scale)
        {
            CSC3DObject newobj = new CSC3DObject(true);
            string[] sa = points.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int cnt = sa.Length;
            for (int i = 0; i < cnt; i++)
            {
                double[] d = ToPoint(sa[i]);
                newobj.AddVertex(d[0] * scale, d[1] * scale, 0.0);
            }

            double[] us = new double[cnt];
            double totallength = 0;
            us[0] = 0.0;
            double dx, dy, dz;
            for (int i = 1; i < cnt; i++)
            {
                dx = newobj.P[i].X - newobj.P[i - 1].X;
                dy = newobj.P[i].Y - newobj.P[i - 1].Y;
                dz = newobj.P[i].Z - newobj.P[i - 1].Z;
                totallength += Math.Sqrt(dx * dx + dy * dy + dz * dz);
                us[i] = totallength;
            }

            for (int i = 1; i < cnt; i++)
            {
                us[i] /= totallength;
            }

            for (int i = 0; i < cnt; i++)
            {
                newobj.AddUVCoordinate(us[i], 0.0);
            }

            newobj.UpdateMaterial();
            newobj.Scale(scale, scale, scale);
            return newobj;
        }

		/// <summary>
		/// Merges two paths into one connected path. If both paths have one end in common, the parameter connectends can be set to true to create a closed path.
		/// </summary>
		/// <param name="path1">The path one.</param>
		/// <param name="path2">The path two.</param>
		/// <param name="connectends">True to close the new path if both original paths have one end in common.</param>
		/// <returns>The new path that is result of the merge.</returns>
		public static CSC3DObject MergePaths(CSC3DObject path1, CSC3DObject path2, bool connectends)
        {
            double totallength = 0;
            double dx, dy, dz;
            double dl;
            CSC3DObject newpath = new CSC3DObject();
            if(path1.P.Count < 2 || path2.P.Count < 2)
                return newpath;

            newpath.AddVertex(path1.P[0].X, path1.P[0].Y, path1.P[0].Z);
            for(int i=1; i < path1.P.Count; i++)
            {
                dx = path1.P[i].X - path1.P[i - 1].X;
                dy = path1.P[i].Y - path1.P[i - 1].Y;
                dz = path1.P[i].Z - path1.P[i - 1].Z;
                dl = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                if(dl > 0.0001)
                    newpath.AddVertex(path1.P[i].X, path1.P[i].Y, path1.P[i].Z);
            }

            if(connectends)
                path2.ReversePoints();
            dx = path2.P[0].X - path1.P[path1.P.Count - 1].X;
            dy = path2.P[0].Y - path1.P[path1.P.Count - 1].Y;
            dz = path2.P[0].Z - path1.P[path1.P.Count - 1].Z;
            dl = Math.Sqrt(dx*dx + dy*dy + dz*dz);
            if(dl > 0.0001)
                newpath.AddVertex(path2.P[0].X, path2.P[0].Y, path2.P[0].Z);
            
            for(int i=1; i < path2.P.Count; i++)
            {
                dx = path2.P[i].X - path2.P[i-1].X;
                dy = path2.P[i].Y - path2.P[i-1].Y;
                dz = path2.P[i].Z - path2.P[i-1].Z;
                dl = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                if(dl > 0.0001)
                    newpath.AddVertex(path2.P[i].X, path2.P[i].Y, path2.P[i].Z);
            }
            if(connectends)
                path2.ReversePoints();
            int cnt = newpath.P.Count;
            double[] us = new double[cnt];
            us[0] = 0.0;
            for (int i = 1; i < cnt; i++)
            {
                dx = newpath.P[i].X - newpath.P[i - 1].X;
                dy = newpath.P[i].Y - newpath.P[i - 1].Y;
                dz = newpath.P[i].Z - newpath.P[i - 1].Z;
                dl = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                totallength += dl;
                us[i] = totallength;
            }

            for (int i = 1; i < cnt; i++)
            {
                us[i] /= totallength;
            }

            for (int i = 0; i < cnt; i++)
            {
                newpath.AddUVCoordinate(us[i], 0.0);
            }

            newpath.UpdateMaterial();
            return newpath;
        }

		/// <summary>
		/// Creates a plane in the xy-plane with corners at (-width/2, -height/2, 0), (-width/2, height/2, 0), (width/2, height/2, 0) and (width/2, -height/2, 0).
		/// </summary>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		/// <returns>The new plane object.</returns>
		public static CSC3DObject CreatePlane(double width, double height)
		{
			CSC3DObject newobj = new CSC3DObject();
			newobj.AddVertex(width/2.0, height/2.0, 0.0);
			newobj.AddVertex(-width/2.0, height/2.0, 0.0);
			newobj.AddVertex(-width/2.0, -height/2.0, 0.0);
			newobj.AddVertex(width/2.0, -height/2.0, 0.0);
			newobj.AddUVCoordinate(1, 0);
			newobj.AddUVCoordinate(0, 0);
			newobj.AddUVCoordinate(0, 1);
			newobj.AddUVCoordinate(1, 1);
			newobj.AddTriangle(0, 1, 2);
			newobj.AddTriangle(0, 2, 3);
			newobj.UpdateMaterial();
			return newobj;
		}

		/// <summary>
		/// Creates a new disk.
		/// </summary>
		/// <param name="R">The radius.</param>
		/// <param name="segments_phi">The number of segments along the perimeter</param>
		/// <returns>The new disk object.</returns>
		public static CSC3DObject CreateDisk(double R, int segments_phi)
        {
            if(segments_phi < 3)
                segments_phi = 3;
			CSC3DObject newobj = new CSC3DObject();
			double dphi = 360.0 / segments_phi;
			newobj.AddVertex(0, 0, 0); //counter-clock wise
			newobj.AddUVCoordinate(0.5, 0.5);
			for(int i=0; i<=segments_phi; i++)
			{
                double[] p = Rotate(R, dphi, i);
				newobj.AddVertex(p[0], p[1], 0);

                double[] t = Rotate(0.5, dphi, i);
                newobj.AddUVCoordinate(t[0] + 0.5 , t[1] + 0.5);
			}

            for (int i = 1; i <= segments_phi; i++)
			{
                newobj.AddTriangle(0, i, i+1);
			}
			newobj.UpdateMaterial();
			return newobj;
		}

        /// <summary>
        /// Creates a new filled heightfield with the specified width, height and the specified heights at the sample points.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="Z">The heights at the sample points. The dimensions define the number of sample points. A n x m array of doubles gives you n*m vertices and (n-1)*(m-1) quads.</param>
        /// <returns>The new height field.</returns>
        public static CSC3DObject CreateHeightField(double width, double height, double[,] Z)
        {
            CSC3DObject newobj = new CSC3DObject();
            int n = Z.GetLength(0) - 1;
            int m = Z.GetLength(1) - 1;

            double x = 0;
            double y = 0;
            double startx = -width / 2.0;
            double starty = -height / 2.0;
            double dx = width / n;
            double dy = height / m;
            double u = 0;
            double v = 0;
            double startu = 0;
            double startv = 0;
            double du = 1.0 / n;
            double dv = 1.0 / m;
            for (int i = 0; i <= m; i++)
            {
                for (int j = 0; j <= n; j++)
                {
                    x = startx + j * dx;
                    y = starty + i * dy;
                    newobj.AddVertex(x, y, Z[j, i]);
                    u = startu + j * du;
                    v = startv + i * dv;
                    newobj.AddUVCoordinate(u, v);
                }
            }

            int v1 = 0; int v2 = 0; int v3 = 0;
            for (int i = 0; i < m; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    v1 = (i) * (n + 1) + j;
                    v2 = (i + 1) * (n + 1) + j + 1;
                    v3 = (i + 1) * (n + 1) + j;
                    newobj.AddTriangle(v1, v2, v3);
                    v1 = (i) * (n + 1) + j;
                    v2 = (i) * (n + 1) + j + 1;
                    v3 = (i + 1) * (n + 1) + j + 1;
                    newobj.AddTriangle(v1, v2, v3);
                }
            }

            newobj.UpdateMaterial();
            return newobj;
        }
        
        /// <summary>
        /// Creates a convex area from a path. This function assumes that the points in the path are approximately coplanar.
        /// </summary>
        /// <param name="path">The path that is to be filled.</param>
        /// <returns>The filling.</returns>
        public static CSC3DObject CreateConvexArea(CSC3DObject path)
        {
            double cx = 0;
            double cy = 0;
            for (int i = 0; i < path.P.Count; i++)
            {
                cx += path.P[i].X;
                cy += path.P[i].Y;
            }
            cx /= path.P.Count;
            cy /= path.P.Count;

            return CreateStarShapedArea(path, cx, cy, 0);
        }

        /// <summary>
        /// Creates a star shaped area from a path and a specified center point. This function assumes that the points in the path are approximately coplanar.
        /// </summary>
        /// <param name="path">The path that is to be filled.</param>
        /// <param name="cx">The x coordinate of the center point.</param>
        /// <param name="cy">The y coordinate of the center point.</param>
        /// <param name="cz">The z coordinate of the center point.</param>
        /// <returns>The filling.</returns>
        public static CSC3DObject CreateStarShapedArea(CSC3DObject path, double cx, double cy, double cz)
        {
            CSC3DObject newobj = new CSC3DObject();
            double minx = double.MaxValue;
            double miny = double.MaxValue;
            double maxx = double.MinValue;
            double maxy = double.MinValue;

            newobj.AddVertex(cx,cy,cz);
            if (cx < minx)
                minx = cx;
            if (cy < miny)
                miny = cy;
            if (cx > maxx)
                maxx = cx;
            if (cy > maxy)
                maxy = cy;
            
            double x;
            double y;
            double z;
            for (int i = 0; i < path.P.Count; i++)
            {
                x = path.P[i].X;
                y = path.P[i].Y;
                z = path.P[i].Z;
                newobj.AddVertex(x, y, z);
                if (x < minx)
                    minx = x;
                if (y < miny)
                    miny = y;
                if (x > maxx)
                    maxx = x;
                if (y > maxy)
                    maxy = y;
            }

            double xdist = maxx - minx;
            double ydist = maxy - miny;

            for (int i = 0; i < newobj.P.Count; i++)
            {
                newobj.AddUVCoordinate((newobj.P[i].X - minx) / xdist, (newobj.P[i].Y - miny) / ydist);
            }

            for (int i = 1; i < newobj.P.Count - 1; i++)
            {
                newobj.AddTriangle(0, i, i + 1);
            }
            newobj.AddTriangle(0, newobj.P.Count - 1, 1);

            return newobj;
        }

		/// <summary>
		/// Creates a new cube spanning from (-0.5, -0.5, 0) to (0.5, 0.5, 1).
		/// </summary>
		/// <returns>The new cube.</returns>
		public static CSC3DObject CreateCube()
		{
			CSC3DObject co = new CSC3DObject();
			
			//front side
			co.AddVertex(0.5, 0.5, 0);	//v0
            co.AddUVCoordinate(1, 0);
			co.AddVertex (-0.5, 0.5, 0);	//v1
            co.AddUVCoordinate(0, 0);
			co.AddVertex (-0.5, -0.5, 0);	//v2
            co.AddUVCoordinate(0, 1);
			co.AddVertex (0.5, -0.5, 0);	//v3
            co.AddUVCoordinate(1, 1);
			
			co.AddTriangle(0,2,1);//lower triangle
			co.AddTriangle (0,3,2);//upper triangle
			
			//back side
			co.AddVertex (0.5,0.5,1);	//v4
            co.AddUVCoordinate(1, 1);
			co.AddVertex (-0.5,0.5,1);	//v5
            co.AddUVCoordinate(0, 1);
			co.AddVertex (-0.5,-0.5,1);	//v6
            co.AddUVCoordinate(0, 0);
			co.AddVertex (0.5,-0.5,1);	//v7
            co.AddUVCoordinate(1, 0);
			
			co.AddTriangle (4,5,6);
			co.AddTriangle (4,6,7);
			
			//right side
			co.AddVertex (0.5,0.5,1);	//v8
            co.AddUVCoordinate(1, 1);
			co.AddVertex (0.5,-0.5,1);	//v9
            co.AddUVCoordinate(0, 1);
			co.AddVertex (0.5,-0.5,0);	//v10
            co.AddUVCoordinate(0, 0);
			co.AddVertex (0.5,0.5,0);	//v11
            co.AddUVCoordinate(1, 0);

			co.AddTriangle (8,9,10);
			co.AddTriangle (8,10,11);
			
			//left side
			co.AddVertex (-0.5,0.5,1);//v12
            co.AddUVCoordinate(1, 1);
			co.AddVertex (-0.5,-0.5,1);//v13
            co.AddUVCoordinate(0, 1);
			co.AddVertex (-0.5,-0.5,0);//v14
            co.AddUVCoordinate(0, 0);
			co.AddVertex (-0.5,0.5,0);//v15
            co.AddUVCoordinate(1, 0);
			
			co.AddTriangle (12,14,13);
			co.AddTriangle (12,15,14);
			
			//top	
			co.AddVertex (0.5,0.5,1);//v16
            co.AddUVCoordinate(1, 1);
			co.AddVertex (-0.5,0.5,1);//v17
            co.AddUVCoordinate(0, 1);
			co.AddVertex (-0.5,0.5,0);//v18
            co.AddUVCoordinate(0, 0);
			co.AddVertex (0.5,0.5,0);//v19
            co.AddUVCoordinate(1, 0);
			
			co.AddTriangle (16,18,17);
			co.AddTriangle (16,19,18);

			//bottom
			co.AddVertex (0.5,-0.5,1);//v20
            co.AddUVCoordinate(1, 1);
			co.AddVertex (-0.5,-0.5,1);//v21
            co.AddUVCoordinate(0, 1);
			co.AddVertex (-0.5,-0.5,0);//v22
            co.AddUVCoordinate(0, 0);
			co.AddVertex (0.5,-0.5,0);//v23
            co.AddUVCoordinate(1, 0);

			co.AddTriangle (20,21,22);
			co.AddTriangle (20,22,23);

            co.UpdateMaterial();
			return co;
		}

		/// <summary>
		/// Creates a new cube centered at the origin with the specified side length.
		/// </summary>
		/// <param name="size">The side length.</param>
		/// <returns>The new cube.</returns>
		public static CSC3DObject CreateCenteredCube(double size)
		{
			CSC3DObject co = CreateCube();
			co.MoveRel(0, 0, -0.5);
			co.SetPosition(0, 0, 0);
			co.Scale(size);
			return co;
		}

		/// <summary>
		/// Creates a new cube spanning from (-sizex/2, -sizey/2, -sizez/2) to (sizex/2, sizey/2, sizez/2).
		/// </summary>
		/// <param name="sizex">The side length in x direction.</param>
		/// <param name="sizey">The side length in y direction.</param>
		/// <param name="sizez">The side length in z direction.</param>
		/// <returns>The new cube.</returns>
		public static CSC3DObject CreateCenteredCube(double sizex, double sizey, double sizez)
		{
			CSC3DObject co = CreateCube();
			co.MoveRel(0, 0, -0.5);
			co.SetPosition(0, 0, 0);
			co.Scale(sizex, sizey, sizez);
			return co;
		}

        /// <summary>
        /// Creates a new cylinder with the specified radius and resolution.
        /// </summary>
        /// <param name="R">The radius.</param>
        /// <param name="segments_z">Number of segments in the z direction.</param>
        /// <param name="segments_phi">Number of segments in the xy plane. Must be 3 or larger.</param>
        /// <returns>The new cylinder object.</returns>
		public static CSC3DObject CreateCylinder(double R, int segments_z, int segments_phi)
        {
			if(segments_z < 1)
				segments_z = 1;
            if(segments_phi < 3)
                segments_phi = 3;
			CSC3DObject newobj = new CSC3DObject();
			double dphi = 360.0 / segments_phi;
			double dz = 1.0 / segments_z;
			double u = 0;
			double v = 0;
			double startu = 0;
			double startv = 0;
			double du = 1.0 / segments_phi;
			double dv = 1.0 / segments_z;

            for (int i = 0; i <= segments_z; i++)
            {
                double vcoord = i * dz;
                for (int j = 0; j <= segments_phi; j++)
                {
                    double[] p = Rotate(R, dphi, j);
                    newobj.AddVertex(p[0], p[1], vcoord);
                    u = startu + j * du;
                    v = startv + i * dv;
                    newobj.AddUVCoordinate(u, v);
                }
            }

            int v1 = 0; int v2 = 0; int v3 = 0;
            for (int i = 0; i < segments_z; i++)
            {
                for (int j = 0; j < segments_phi; j++)
                {
                    v1 = i*(segments_phi + 1) + j;
                    v2 = (i+1)*(segments_phi + 1) + j + 1;
                    v3 = (i+1)*(segments_phi + 1) + j;
                    newobj.AddTriangle(v1, v3, v2);
                    v1 = i * (segments_phi + 1) + j;
                    v2 = i * (segments_phi + 1) + j + 1;
                    v3 = (i + 1) * (segments_phi + 1) + j + 1;
                    newobj.AddTriangle(v1, v3, v2);
                }
            }

			newobj.UpdateMaterial();
			return newobj;
        }

        /// <summary>
        /// Creates a pyramid with specified height and depth. The corners are at (1, 1, 0), (-1, 1, 0), (-1, -1, 0), (1, -1, 0) and (0, 0, height)/(0, 0, -depth).
        /// </summary>
        /// <param name="height">The height of the upper pyramid.</param>
        /// <param name="depth">The depth of the lower pyramid.</param>
        /// <returns>The new pyramid.</returns>
        public static CSC3DObject CreatePyramid(double height, double depth)
		{
			CSC3DObject co = new CSC3DObject();
			co.AddVertex (0,0,height);//apex for upper pyramid
			co.AddUVCoordinate(0.5, 0.5);
			co.AddVertex (1,1,0);
			co.AddUVCoordinate(0.0, 1.0);
			co.AddVertex (-1,1,0);
			co.AddUVCoordinate(1.0, 1.0);
			co.AddVertex (-1,-1,0);
			co.AddUVCoordinate(1.0, 0.0);
			co.AddVertex (1,-1,0);
			co.AddUVCoordinate(0.0, 0.0);
			co.AddVertex (0,0,-depth);//apex for lower pyramid
			co.AddUVCoordinate(0.5, 0.5);
			//upper pyramid
			co.AddTriangle (0,1,2);
			co.AddTriangle (0,2,3);
			co.AddTriangle (0,3,4);
			co.AddTriangle (0,4,1);
			//lower pyramid
			co.AddTriangle (5,2,1);
			co.AddTriangle (5,3,2);
			co.AddTriangle (5,4,3);
			co.AddTriangle (5,1,4);
			
			return co;
		}

		/// <summary>
		/// Create a torus in the xy-plane centered at the origin.
		/// </summary>
		/// <param name="r1">The radius of the large radius towards the tube center.</param>
		/// <param name="segments1">The number of segments for the first radius.</param>
		/// <param name="r2">The radius of the tube.</param>
		/// <param name="segments2">The number of segments for the tube.</param>
		/// <returns>The new torus object.</returns>
		public static CSC3DObject CreateTorus(double r1, int segments1, double r2, int segments2)
		{
			CSCRealVectorFunction Pathfunc = new CSCRealVectorFunction();
			CSC3DObject tube = CSC3DFactory.CreateCircle(r2, segments2);
			CSC3DObject path = CSC3DFactory.CreateCircle(r1, segments1);
			for(int i=0; i<=segments1; i++)
				Pathfunc.Samples.Add(new CSCRealVector(new double[] { path.P[i].X, path.P[i].Y, 0 }));

			CSCRealVectorFunction T = CSC3DFactory.Tangents(Pathfunc, true);
			CSCRealVectorFunction B = CSC3DFactory.Binormals(Pathfunc, true);
			return CreatePathObject(tube, T, B, Pathfunc);
		}
		
		/// <summary>
		/// Create a torus in the xy-plane centered at the origin using the given object as cross section.
		/// </summary>
		/// <param name="r">The radius to create the large radius.</param>
		/// <param name="segments">The number of segments for the large radius.</param>
		/// <param name="obj">The object to use as cross-section.</param>
		/// <returns>The new torus object.</returns>
		public static CSC3DObject CreateTorus(double r, int segments, CSC3DObject obj)
		{
			CSCRealVectorFunction Pathfunc = new CSCRealVectorFunction();
			CSC3DObject path = CSC3DFactory.CreateCircle(r, segments);
			for(int i=0; i<=segments; i++)
				Pathfunc.Samples.Add(new CSCRealVector(new double[] { path.P[i].X, path.P[i].Y, 0 }));

			CSCRealVectorFunction T = CSC3DFactory.Tangents(Pathfunc, true);
			CSCRealVectorFunction B = CSC3DFactory.Binormals(Pathfunc, true);
			return CreatePathObject(obj, T, B, Pathfunc);
		}

		/// <summary>
		/// Creates a new perfectly round sphere.
		/// </summary>
		/// <param name="r">The radius.</param>
		/// <param name="segments_phi">The number of segments along the perimeter.</param>
		/// <param name="segments_theta">The number of segments along the sphere.</param>
		/// <returns>The new sphere.</returns>
		public static CSC3DObject CreateSphere(double r, int segments_phi, int segments_theta)
		{
			double dz = 2.0/segments_theta;
			double z = -1.0;
			double[] R = new double[segments_theta + 1];
			for (int i = 0; i<=segments_theta; i++)
			{
				z = -1.0 + i*dz;
				R[i] = 0.5*Math.Sqrt(1 - z*z);
			}
			CSC3DObject newobj = CSC3DFactory.CreateLatheObject(R, 1.0, segments_phi);
			newobj.MoveTo(0,0,-0.5);
			newobj.SetPosition(0,0,0);
			newobj.Scale(2*r, 2*r, 2*r);
			return newobj;
		}

		/// <summary>
		/// Creates an object cloud by placing a copy of the given vertex object at each vertex of the cloud object.
		/// </summary>
		/// <param name="cloudobj">The object whose vertex coordinates define the positions of the vertex objects.</param>
		/// <param name="vertexobj">The object used to "replace" the cloudobj's vertices.</param>
		/// <returns>The new object cloud.</returns>
		public static CSC3DObject CreateObjectCloud(CSC3DObject cloudobj, CSC3DObject vertexobj)
		{
			CSC3DObject newcloudobj = new CSC3DObject();
			CSC3DObject newobj = null;
			foreach(Point3D p in cloudobj.P)
			{
				newobj = vertexobj.Clone();
                newobj.MoveTo(p.X, p.Y, p.Z);
				newcloudobj.AddObject(newobj);
			}
			return newcloudobj;
		}

		/// <summary>
		/// Creates an object cloud by placing a copy of the given vertex object, oriented by the lookat and up vectors, at each vertex of the cloud object.
		/// </summary>
		/// <param name="cloudobj">The object whose vertex coordinates define the positions of the vertex objects.</param>
		/// <param name="vertexobj">The object used to "replace" the cloudobj's vertices.</param>
		/// <param name="lookatx">The x coordinate of the lookat vector.</param>
		/// <param name="lookaty">The y coordinate of the lookat vector.</param>
		/// <param name="lookatz">The z coordinate of the lookat vector.</param>
		/// <param name="upx">The x coordinate of the up vector.</param>
		/// <param name="upy">The y coordinate of the up vector.</param>
		/// <param name="upz">The z coordinate of the up vector.</param>
		/// <returns>The new object cloud.</returns>
		public static CSC3DObject CreateObjectCloud(CSC3DObject cloudobj, CSC3DObject vertexobj, double lookatx, double lookaty, double lookatz, double upx, double upy, double upz)
		{
			CSC3DObject newcloudobj = new CSC3DObject();
			CSC3DObject newobj = null;
			foreach(Point3D p in cloudobj.P)
			{
				newobj = vertexobj.Clone();
				newobj.RotateToDirection(lookatx, lookaty, lookatz);
				newobj.AlignUp(upx, upy, upz);
				newobj.MoveTo(p.X, p.Y, p.Z);
				newcloudobj.AddObject(newobj);
			}
			return newcloudobj;
		}

		/// <summary>
		/// Creates an object cloud by placing a copy of the given vertex object at each sample point of the function.
		/// </summary>
		/// <param name="f">The function whose three-dimensional samples define the positions of the vertex objects.</param>
		/// <param name="vertexobj">The object placed at each sample point.</param>
		/// <returns>The new object cloud.</returns>
		public static CSC3DObject CreateObjectCloud(CSCRealVectorFunction f, CSC3DObject vertexobj)
		{
			CSC3DObject newcloudobj = new CSC3DObject();
			if(f.Samples.Count ==0 || f.Samples[0].Dimensions != 3)
				return newcloudobj;

			CSC3DObject newobj = null;
			foreach(CSCRealVector p in f.Samples)
			{
                newobj = vertexobj.Clone();
				newobj.MoveTo(p[0], p[1], p[2]);
				newcloudobj.AddObject(newobj);
			}
			return newcloudobj;
		}

		/// <summary>
		/// Creates an object cloud by placing a copy of the given vertex object, oriented by the lookat and up vectors, at each sample point of the function.
		/// </summary>
		/// <param name="f">The function whose three-dimensional samples define the positions of the vertex objects.</param>
		/// <param name="vertexobj">The object placed at each sample point.</param>
		/// <param name="lookatx">The x coordinate of the lookat vector.</param>
		/// <param name="lookaty">The y coordinate of the lookat vector.</param>
		/// <param name="lookatz">The z coordinate of the lookat vector.</param>
		/// <param name="upx">The x coordinate of the up vector.</param>
		/// <param name="upy">The y coordinate of the up vector.</param>
		/// <param name="upz">The z coordinate of the up vector.</param>
		/// <returns>The new object cloud.</returns>
		public static CSC3DObject CreateObjectCloud(CSCRealVectorFunction f, CSC3DObject vertexobj, double lookatx, double lookaty, double lookatz, double upx, double upy, double upz)
		{
			CSC3DObject newcloudobj = new CSC3DObject();
			if(f.Samples.Count ==0 || f.Samples[0].Dimensions != 3)
				return newcloudobj;

			CSC3DObject newobj = null;
			foreach(CSCRealVector p in f.Samples)
			{
				newobj = vertexobj.Clone();
				newobj.RotateToDirection(lookatx, lookaty, lookatz);
				newobj.AlignUp(upx, upy, upz);
				newobj.MoveTo(p[0], p[1], p[2]);
				newcloudobj.AddObject(newobj);
			}
			return newcloudobj;
		}

		/// <summary>
		/// Creates a new rotational object with specified height and radius segmentation.
		/// </summary>
		/// <param name="R">A set of radii. Must be one more than the total number of vertical segments.</param>
		/// <param name="height">The height above the base circle of the object. (0, 0, height) is the centroid of the highest circle.</param>
		/// <param name="segments">The number of segments for each circle.</param>
		/// <returns>The new lathe object.</returns>
		public static CSC3DObject CreateLatheObject(double[] R, double height, int segments)
		{
			CSC3DObject newobj = new CSC3DObject();
			int zsegments = R.Length - 1;
			double dphi = 360.0/segments;
			double dz = height/zsegments;
			double u = 0;
			double v = 0;
			double startu = 0;
			double startv = 0;
			double du = 1.0 / segments;
			double dv = 1.0 / zsegments;

            for(int i=0; i<=zsegments; i++)
            {
                double z = i * dz;
                for (int j = 0; j <= segments; j++)
                {
                    double[] p = Rotate(R[i], dphi, j);
                    newobj.AddVertex(p[0], p[1], z); //p[0]=x (at z=0), p[1]=y (at z=0)
                    u = startu + j*du;
                    v = startv + i*dv;
                    newobj.AddUVCoordinate(u, v);
                }
            }

            int v1 = 0; int v2 = 0; int v3 = 0;
            for (int i = 0; i < zsegments; i++)
			{
                for(int j=0; j < segments; j++)
                {
                    v1 = i * (segments + 1) + j;
                    v2 = (i + 1) * (segments + 1) + j + 1;
                    v3 = (i + 1) * (segments + 1) + j;
                    newobj.AddTriangle(v1, v3, v2);
                    v1 = i * (segments + 1) + j;
                    v2 = i * (segments + 1) + j + 1;
                    v3 = (i + 1) * (segments + 1) + j + 1;
                    newobj.AddTriangle(v1, v3, v2);
	            }
			}

			newobj.UpdateMaterial();
			return newobj;
		}

		/// <summary>
		/// Creates a new path object from the specified object by aligning its tangents and binormals to the path given by the averaged tangents and binormals of the function object.
		/// </summary>
		/// <param name="obj">The object (cross section).</param>
		/// <param name="f">The path.</param>
		/// <returns>The new path object.</returns>
		public static CSC3DObject CreatePathObject(CSC3DObject obj, CSCRealVectorFunction f)
		{
			CSCRealVectorFunction T, B;
			T = Tangents(f, false);
			B = Binormals(f, false);
			return CreatePathObject(obj, T, B, f);
		}

		/// <summary>
		/// Creates a new path object from the specified object by aligning its tangents and binormals to the path given by the averaged tangents and binormals of the function object.
		/// This function also adds the specified cap at the start and end of the path. The default normals for the cap assume an xy plane with the front face looking towards (0, 0, -1) and the backface towards (0, 0 ,1).
		/// </summary>
		/// <param name="obj">The object (cross section).</param>
		/// <param name="cap">The cap object which is use to create the start and end of the path.</param>
		/// <param name="f">The path.</param>
		/// <returns>The new object containing the path and the caps.</returns>
		public static CSC3DObjectGroup CreatePathObject(CSC3DObject obj, CSC3DObject cap, CSCRealVectorFunction f)
		{
			CSCRealVectorFunction T, B;
			T = Tangents(f, false);
			B = Binormals(f, false);
			CSC3DObjectGroup newobjs = new CSC3DObjectGroup();
			newobjs.Add(CreatePathObject(obj, T, B, f));
			newobjs.Add(cap.Clone());
			newobjs.Add(cap.Clone());

            CSCRealVector r = f.Samples[0];
            CSCRealVector t = T.Samples[0];
            CSCRealVector b = B.Samples[0];
			newobjs[1].RotateToDirection(t[0], t[1], t[2]);
            newobjs[1].AlignUp(b[0], b[1], b[2]);
			newobjs[1].MoveTo(r[0], r[1], r[2]);

            r = f.Samples[f.Samples.Count - 1];
            t = T.Samples[f.Samples.Count - 1];
            b = B.Samples[f.Samples.Count - 1];
			newobjs[2].RotateToDirection(t[0], t[1], t[2]);
			newobjs[2].AlignUp(b[0], b[1], b[2]);
			newobjs[2].MoveTo(r[0], r[1], r[2]);
			return newobjs;
		}

		/// <summary>
		/// Creates an extruded object by extruding the given object (assumed to be in the xy-plane) until the given height is reached.
		/// </summary>
		/// <param name="obj">The object that is to be extruded.</param>
		/// <param name="height">The height.</param>
		/// <param name="rings">The number of spatial subdivisions in z direction.</param>
		/// <returns>The new object.</returns>
		public static CSC3DObject CreateExtrudedObject(CSC3DObject obj, double height, int rings)
        {
            CSC3DObject newobj = new CSC3DObject();
            if (rings < 2)
                rings = 2;
            int len = obj.P.Count;
            double[] us = new double[len];
            double totallength = 0;
            double dx, dy, dz;
            double dz_step = height / (rings - 1);
            us[0] = 0.0;

            for (int i = 1; i < len; i++)
            {
                dx = obj.P[i].X - obj.P[i - 1].X;
                dy = obj.P[i].Y - obj.P[i - 1].Y;
                dz = obj.P[i].Z - obj.P[i - 1].Z;
                totallength += Math.Sqrt(dx * dx + dy * dy + dz * dz);
                us[i] = totallength;
            }

            for (int i = 1; i < len; i++)
            {
                us[i] /= totallength;
            }

            //add first junction
            for (int i = 0; i < len; i++)
            {
                newobj.AddVertex(obj.P[i].X,  obj.P[i].Y, 0);
                newobj.AddUVCoordinate(us[i], 0.0);
            }


            int startindex = 0;
            for (int j = 1; j < rings; j++)
            {
                startindex = (j-1)*len;
                for (int i = 0; i < len; i++)
                {
                    newobj.AddVertex(obj.P[i].X,  obj.P[i].Y, j*dz_step);
                    newobj.AddUVCoordinate(us[i], j*1.0/(rings - 1));
                }

                for (int i = 0; i < len-1; i++)
                {
                    newobj.AddTriangle(startindex + i,  startindex + i + len + 1, startindex + i + 1);
                    newobj.AddTriangle(startindex + i,  startindex + i + len, startindex + i + len + 1);
                }
            }

		    newobj.UpdateMaterial();
		    return newobj;
		}

        /// <summary>
        /// Creates an extruded object by extruding the given object (assumed to be in the xy-plane) until the given height is reached. The given vector will be used to scale the object from bottom to top. The length of the vector defines the number of rings and each of its values defines the size of the object at that height.
        /// </summary>
        /// <param name="obj">The object that is to be extruded.</param>
        /// <param name="height">The height.</param>
        /// <param name="R">The height-dependent scalefactors.</param>
        /// <returns>The new object.</returns>
        public static CSC3DObject CreateExtrudedObject(CSC3DObject obj, double height, double[] R)
        {
            CSC3DObject newobj = new CSC3DObject();
            int rings = R.Length;
            if(rings < 2)
                return newobj;
            
            int len = obj.P.Count;
            double[] us = new double[len];
            double totallength = 0;
            double dx, dy, dz;
            double dz_step = height / (rings - 1);
            us[0] = 0.0;

            for (int i = 1; i < len; i++)
            {
                dx = obj.P[i].X - obj.P[i - 1].X;
                dy = obj.P[i].Y - obj.P[i - 1].Y;
                dz = obj.P[i].Z - obj.P[i - 1].Z;
                totallength += Math.Sqrt(dx * dx + dy * dy + dz * dz);
                us[i] = totallength;
            }

            for (int i = 1; i < len; i++)
            {
                us[i] /= totallength;
            }

            //add first junction
            for (int i = 0; i < len; i++)
            {
                newobj.AddVertex(R[0]*obj.P[i].X,  R[0]*obj.P[i].Y, 0);
                newobj.AddUVCoordinate(us[i], 0.0);
            }


            int startindex = 0;
            for (int j = 1; j < rings; j++)
            {
                startindex = (j-1)*len;
                for (int i = 0; i < len; i++)
                {
                    newobj.AddVertex(R[j]*obj.P[i].X,  R[j]*obj.P[i].Y, j*dz_step);
                    newobj.AddUVCoordinate(us[i], j*1.0/(rings - 1));
                }

                for (int i = 0; i < len-1; i++)
                {
                    newobj.AddTriangle(startindex + i,  startindex + i + len + 1, startindex + i + 1);
                    newobj.AddTriangle(startindex + i,  startindex + i + len, startindex + i + len + 1);
                }
            }

            newobj.UpdateMaterial();
            return newobj;
        }

		/// <summary>
		/// Creates an extruded object by extruding the given object (assumed to be in the xy-plane) until the given height is reached.
		/// This function also adds the specified cap at the start and end of the object. The default normals for the cap assume an xy plane with the front face looking towards (0, 0, -1) and the backface towards (0, 0 ,1).
		/// </summary>
		/// <param name="obj">The object that is to be extruded.</param>
		/// <param name="cap">The cap object which is use to create the start and end of the path.</param>
		/// <param name="height">The height.</param>
		/// <param name="rings">The number of spatial subdivisions in z direction.</param>
		/// <returns>The extruded and then capped object.</returns>
		public static CSC3DObjectGroup CreateExtrudedObject(CSC3DObject obj, CSC3DObject cap, double height, int rings)
        {
			CSC3DObjectGroup newobjs = new CSC3DObjectGroup();
			newobjs.Add(CreateExtrudedObject(obj, height, rings));
			newobjs.Add(cap.Clone());
			newobjs.Add(cap.Clone());

			newobjs[1].InvertOrientation();
			newobjs[2].MoveTo(0, 0, height);
			return newobjs;
		}

        /// <summary>
        /// Creates an extruded object by extruding the given object (assumed to be in the xy-plane) until the given height is reached. The given vector will be used to scale the object from bottom to top. The length of the vector defines the number of rings and each of its values defines the size of the object at that height.
        /// This function also adds the specified cap at the start and end of the object. The default normals for the cap assume an xy plane with the front face looking towards (0, 0, -1) and the backface towards (0, 0 ,1).
        /// The cap objects will be scaled by R[0] and R[R.Lenght - 1].
        /// </summary>
        /// <param name="obj">The object that is to be extruded.</param>
        /// <param name="cap">The cap object which is use to create the start and end of the path.</param>
        /// <param name="height">The height.</param>
        /// <param name="R">The height-dependent scalefactors.</param>
        /// <returns>The extruded and then capped object.</returns>
        public static CSC3DObjectGroup CreateExtrudedObject(CSC3DObject obj, CSC3DObject cap, double height, double[] R)
        {
            CSC3DObjectGroup newobjs = new CSC3DObjectGroup();
            newobjs.Add(CreateExtrudedObject(obj, height, R));
            newobjs.Add(cap.Clone());
            newobjs.Add(cap.Clone());
            newobjs[1].Scale(R[0]);
            newobjs[1].InvertOrientation();
            newobjs[2].Scale(R[R.Length - 1]);
            newobjs[2].MoveTo(0, 0, height);
            return newobjs;
        }

		/// <summary>
		/// Convenience function to create a cross made from cuboids. The center of the cross is at the origin. Each segment will span the specified size independently. A diameter of 0.05 will be used.
		/// </summary>
		/// <param name="size">The size.</param>
		/// <returns>The new cross object.</returns>
		public static CSC3DObjectGroup CreateCoordinateCross(double size)
		{
			return CreateCoordinateCross(size, 0.05);
		}

		/// <summary>
		/// Convenience function to create a X-, Y- and Z-axis made from cuboids. The center of the cross is at the origin. Each segment will span the specified size independently.
		/// </summary>
		/// <param name="size">The size.</param>
		/// <param name="diameter">The diameter of the segments used to build the cross.</param>
		/// <returns>The new cross object.</returns>
		public static CSC3DObjectGroup CreateCoordinateCross(double size, double diameter)
		{
			return CreateCoordinateCross(size, diameter, 0, 0);
		}
		
		/// <summary>
		/// Convenience function to create a X-, Y- and Z-axis made from cuboids. The center of the cross is at the origin. Each segment will span the specified size independently.
		/// </summary>
		/// <param name="size">The size.</param>
		/// <param name="diameter">The diameter of the segments used to build the cross.</param>
		/// <param name="colormod">The amount of diffuse color from 0.0 to 1.0.</param>
		/// <param name="emissivemod">The amount of emissive color from 0.0 to 1.0. If emissive color is 0, the basic diffuse color will be preserved, otherwise it will be overridden by the emissive color. A emissive color should be a light color to provide a glowing effect.</param>
		/// <returns>The new cross object.</returns>
		public static CSC3DObjectGroup CreateCoordinateCross(double size, double diameter, double colormod, double emissivemod)
		{
			CSC3DObjectGroup newobjs = new CSC3DObjectGroup();
			bool emis = false;
			if (emissivemod > 0.0)
			{
				emis = true;
				if (emissivemod > 1.0)
					emissivemod = 1.0;
			}
			if (colormod > 1.0)
				colormod = 1.0;
			if (colormod < 0.0)
				colormod = 0.0;
			colormod = 1.0 - colormod;
			CSC3DObject xc = CreateCube();
			xc.MoveRel(0, 0 , -0.5);
			xc.SetPosition(0, 0, 0);
			
			xc.Scale(2*size, diameter, diameter);
			xc.SetDiffuse(200, (byte)(colormod*200), (byte)(colormod*200));
			if (emis)
				xc.SetEmissive(200, (byte)(emissivemod*200), (byte)(emissivemod*200));
			
			CSC3DObject yc = CreateCube();
			yc.MoveRel(0, 0, -0.5);
			yc.SetPosition(0, 0, 0);

			yc.Scale(diameter, 2*size, diameter);
			yc.SetDiffuse((byte)(colormod*200), 200, (byte)(colormod*200));
			if (emis)
				yc.SetEmissive((byte)(emissivemod*200), 200, (byte)(emissivemod*200));

			CSC3DObject zc = CreateCube();
			zc.MoveRel(0, 0, -0.5);
			zc.SetPosition(0, 0, 0);

			zc.Scale(diameter, diameter, 2*size);
			zc.SetDiffuse((byte)(colormod*200), (byte)(colormod*200), 200);
			if (emis)
				zc.SetEmissive((byte)(emissivemod*200), (byte)(emissivemod*200), 200);
			
			newobjs.Add(xc);
			newobjs.Add(yc);
			newobjs.Add(zc);
			return newobjs;
		}
		
		/// <summary>
		/// Convenience function to create a X-, Y- and Z-axis made from cuboids. The origin of the axes start at the origin. Each segment will span the specified size independently.
		/// </summary>
		/// <param name="size">The size.</param>
		/// <returns>The new tripod object.</returns>
		public static CSC3DObjectGroup CreateCoordinateTripod(double size)
		{
			return CreateCoordinateTripod(size, 0.05);
		}

		/// <summary>
		/// Convenience function to create a X-, Y- and Z-axis made from cuboids. The origin of the axes start at the origin. Each segment will span the specified size independently.
		/// </summary>
		/// <param name="size">The size.</param>
		/// <param name="diameter">The diameter of the segments used to build the tripod.</param>
		/// <returns>The new tripod object.</returns>
		public static CSC3DObjectGroup CreateCoordinateTripod(double size, double diameter)
		{
			return CreateCoordinateTripod(size, diameter, 0, 0);
		}

		/// <summary>
		/// Convenience function to create a X-, Y- and Z-axis made from cuboids. The origin of the axes start at the origin. Each segment will span the specified size independently.
		/// </summary>
		/// <param name="size">The size.</param>
		/// <param name="diameter">The diameter of the segments used to build the tripod.</param>
		/// <param name="colormod">The amount of diffuse color from 0.0 to 1.0.</param>
		/// <param name="emissivemod">The amount of emissive color from 0.0 to 1.0. If emissive color is 0, the basic diffuse color will be preserved, otherwise it will be overridden by the emissive color. A emissive color should be a light color to provide a glowing effect.</param>
		/// <returns>The new tripod object.</returns>
		public static CSC3DObjectGroup CreateCoordinateTripod(double size, double diameter, double colormod, double emissivemod)
		{
			CSC3DObjectGroup newobjs = new CSC3DObjectGroup();
			bool emis = false;
			if (emissivemod > 0.0)
			{
				emis = true;
				if (emissivemod > 1.0)
					emissivemod = 1.0;
			}
			if (colormod > 1.0)
				colormod = 1.0;
			if (colormod < 0.0)
				colormod = 0.0;
			colormod = 1.0 - colormod;
			CSC3DObject xc = CreateCube();
			xc.MoveRel(0.5, 0, -0.5);
			xc.SetPosition(0, 0, 0);
			
			xc.Scale(size, diameter, diameter);
			xc.SetDiffuse(200, (byte)(colormod*200), (byte)(colormod*200));
			if (emis)
				xc.SetEmissive(200, (byte)(emissivemod*200), (byte)(emissivemod*200));
			
			CSC3DObject yc = CreateCube();
			yc.MoveRel(0, 0.5, -0.5);
			yc.SetPosition(0, 0, 0);

			yc.Scale(diameter, size, diameter);
			yc.SetDiffuse((byte)(colormod*200), 200, (byte)(colormod*200));
			if (emis)
				yc.SetEmissive((byte)(emissivemod*200), 200, (byte)(emissivemod*200));

			CSC3DObject zc = CreateCube();
			zc.MoveRel(0, 0, 0);
			zc.SetPosition(0, 0, 0);

			zc.Scale(diameter, diameter, size);
			zc.SetDiffuse((byte)(colormod*200), (byte)(colormod*200), 200);
			if (emis)
				zc.SetEmissive((byte)(emissivemod*200), (byte)(emissivemod*200), 200);
			
			newobjs.Add(xc);
			newobjs.Add(yc);
			newobjs.Add(zc);
			return newobjs;
		}

		/// <summary>
		/// Creates a frame (the twelve edges) for a box with the specified dimensions.
		/// </summary>
		/// <param name="diameter">The diameter of the edges of the box.</param>
		/// <param name="xmin">The minimum x coordinate.</param>
		/// <param name="ymin">The minimum y coordinate.</param>
		/// <param name="zmin">The minimum z coordinate.</param>
		/// <param name="xmax">The maximum x coordinate.</param>
		/// <param name="ymax">The maximum y coordinate.</param>
		/// <param name="zmax">The maximum z coordinate.</param>
		/// <returns>The new frame box object.</returns>
		public static CSC3DObjectGroup CreateFrameBox(double diameter, double xmin, double ymin, double zmin, double xmax, double ymax, double zmax)
		{
			CSC3DObjectGroup frame = new CSC3DObjectGroup();
			CSC3DObject baseobj = CreateCube();
			baseobj.Scale(diameter, diameter, 1);
			double zmax_padded = zmax + diameter/2;
			double zmin_padded = zmin - diameter/2;

			frame.Add(CreateObject(baseobj, xmin, ymin, zmin, xmax, ymin, zmin));
			frame.Add(CreateObject(baseobj, xmax, ymin, zmin, xmax, ymax, zmin));
			frame.Add(CreateObject(baseobj, xmax, ymax, zmin, xmin, ymax, zmin));
			frame.Add(CreateObject(baseobj, xmin, ymax, zmin, xmin, ymin, zmin));
			frame.Add(CreateObject(baseobj, xmin, ymin, zmin_padded, xmin, ymin, zmax_padded));
			frame.Add(CreateObject(baseobj, xmax, ymin, zmin_padded, xmax, ymin,zmax_padded));
			frame.Add(CreateObject(baseobj, xmax, ymax, zmin_padded, xmax, ymax, zmax_padded));
			frame.Add(CreateObject(baseobj, xmin, ymax, zmin_padded, xmin, ymax, zmax_padded));
			frame.Add(CreateObject(baseobj, xmin, ymin, zmax, xmax, ymin, zmax));
			frame.Add(CreateObject(baseobj, xmax, ymin, zmax, xmax, ymax, zmax));
			frame.Add(CreateObject(baseobj, xmax, ymax, zmax, xmin, ymax, zmax));
			frame.Add(CreateObject(baseobj, xmin, ymax, zmax, xmin, ymin, zmax));
			return frame;
		}

		/// <summary>
		/// Creates an open-sided frame (edges) for a box with the specified dimensions and adds the three planes that make up a the 3D corner.
		/// </summary>
		/// <param name="diameter">The diameter of the edges of the box.</param>
		/// <param name="xmin">The minimum x coordinate.</param>
		/// <param name="ymin">The minimum y coordinate.</param>
		/// <param name="zmin">The minimum z coordinate.</param>
		/// <param name="xmax">The maximum x coordinate.</param>
		/// <param name="ymax">The maximum y coordinate.</param>
		/// <param name="zmax">The maximum z coordinate.</param>
		/// <param name="drawframe">True to add frames, false to discard frame edges.</param>
		/// <returns>The new frame box object.</returns>
		public static CSC3DObjectGroup CreateOpenFrameBox(double diameter, double xmin, double ymin, double zmin, double xmax, double ymax, double zmax, bool drawframe)
		{
			CSC3DObjectGroup frame = new CSC3DObjectGroup();
			CSC3DObject baseobj = CreateCube();
			CSC3DObject plane1 = null;
			baseobj.Scale(diameter, diameter, 1);
			double zmax_padded = zmax + diameter/2;
			double zmin_padded = zmin - diameter/2;

			plane1 = CreatePlane(xmax - xmin, ymax - ymin); //xy-plane
			plane1.MoveTo((xmax+xmin)/2.0, (ymax+ymin)/2.0, zmin);
			plane1.SetDiffuse(255, 255, 255);
			frame.Add(plane1);
			plane1 = CreatePlane(xmax - xmin, zmax - zmin); //xz-plane
			plane1.Rotate(1, 0, 0, 90);
			plane1.MoveTo((xmax+xmin)/2.0, ymin, (zmax+zmin)/2.0);
			plane1.SetDiffuse(255, 255, 255);
			frame.Add(plane1);
			plane1 = CreatePlane(ymax - ymin, zmax - zmin);//zy-plane
			plane1.Rotate(1, 0, 0, 90);
			plane1.Rotate(0, 0, 1, 90);
			plane1.MoveTo(xmin, (ymax+ymin)/2.0, (zmax+zmin)/2.0);
			plane1.SetDiffuse(255, 255, 255);
			frame.Add(plane1);
			
			if (drawframe)
			{
				frame.Add(CreateObject(baseobj, xmin, ymin, zmin, xmax, ymin, zmin));
				frame.Add(CreateObject(baseobj, xmax, ymin, zmin, xmax, ymax, zmin));
				frame.Add(CreateObject(baseobj, xmax, ymax, zmin, xmin, ymax, zmin));
				frame.Add(CreateObject(baseobj, xmin, ymax, zmin, xmin, ymin, zmin));
				frame.Add(CreateObject(baseobj, xmin, ymin, zmin_padded, xmin, ymin, zmax_padded));
				frame.Add(CreateObject(baseobj, xmax, ymin, zmin_padded, xmax, ymin, zmax_padded));
				frame.Add(CreateObject(baseobj, xmin, ymax, zmin_padded, xmin, ymax, zmax_padded));
				frame.Add(CreateObject(baseobj, xmin, ymin, zmax, xmax, ymin, zmax));
				frame.Add(CreateObject(baseobj, xmin, ymax, zmax, xmin, ymin, zmax));
			}
			return frame;
		}

        /// <summary>
        /// Creates a small label that always aligns itself toward the camera. The main use for this is to create smaller textures with associated text to create a 3D label in the scene. 
        /// </summary>
        /// <param name="x">The X position of the center of the label.</param>
        /// <param name="y">The Y position of the center of the label.</param>
        /// <param name="z">The Z position of the center of the label.</param>
        /// <param name="height">The desired pixel height of the label.</param>
        /// <param name="labeltexture">A texture to put on the label.</param>
        /// <returns>The new CSC3DObject.</returns>
        public static CSC3DObject Create3DLabel(double x, double y, double z, double height, CSC3DTexture labeltexture)
        {
            var newobj = CSC3DFactory.CreatePlane(height * labeltexture.RatioW, height);
            newobj.RotateToCamera();
            newobj.MoveTo(x,y,z);
            newobj.SetDiffuse(labeltexture);
            return newobj;
        }
		#endregion

		#region private functions
		
		private static CSCRealVectorFunction Tangents(CSCRealVectorFunction f, bool closed)
		{
			int length = f.Samples.Count;
			CSCRealVector r = null;
			CSCRealVectorFunction g = new CSCRealVectorFunction();
			if(length < 3)
				return null;
			CSCRealVector drdu = new CSCRealVector(3);
			CSCRealVector drdu2 = new CSCRealVector(3);
			r = new CSCRealVector(3);

			r[0] = f.Samples[1][0] - f.Samples[0][0];
			r[1] = f.Samples[1][1] - f.Samples[0][1];
			r[2] = f.Samples[1][2] - f.Samples[0][2];
			r /= r.Length;
			g.Samples.Add(r);
			for(int i=1; i<length-1; i++)
			{
				drdu[0] = f.Samples[i][0] - f.Samples[i-1][0];
				drdu[1] = f.Samples[i][1] - f.Samples[i-1][1];
				drdu[2] = f.Samples[i][2] - f.Samples[i-1][2];
				drdu /= drdu.Length;
				drdu2[0] = f.Samples[i+1][0] - f.Samples[i][0];
				drdu2[1] = f.Samples[i+1][1] - f.Samples[i][1];
				drdu2[2] = f.Samples[i+1][2] - f.Samples[i][2];
				drdu2 /= drdu2.Length;
				r = new CSCRealVector(3);
				r = drdu + drdu2;
				r /= r.Length;
				g.Samples.Add(r);
			}
			r = new CSCRealVector(3);
			r[0] = f.Samples[length-1][0] - f.Samples[length-2][0];
			r[1] = f.Samples[length-1][1] - f.Samples[length-2][1];
			r[2] = f.Samples[length-1][2] - f.Samples[length-2][2];
			r /= r.Length;
			g.Samples.Add(r);
			if(closed)
			{
				r = new CSCRealVector(3);
				r = 0.5 * (g.Samples[0] + g.Samples[length-1]);
				r /= r.Length;
				g.Samples[0][0] = r[0];
				g.Samples[0][1] = r[1];
				g.Samples[0][2] = r[2];
				g.Samples[length-1][0] = r[0];
				g.Samples[length-1][1] = r[1];
				g.Samples[length-1][2] = r[2];
			}
			return g;
		}

		private static CSCRealVectorFunction Binormals(CSCRealVectorFunction f, bool closed)
		{
			int length = f.Samples.Count;
			CSCRealVector r = null;
			CSCRealVectorFunction g = new CSCRealVectorFunction();
			if(length < 3)
				return null;
			CSCRealVector drdu = new CSCRealVector(3);
			CSCRealVector drdu2 = new CSCRealVector(3);
			drdu[0] = f.Samples[1][0] - f.Samples[0][0];
			drdu[1] = f.Samples[1][1] - f.Samples[0][1];
			drdu[2] = f.Samples[1][2] - f.Samples[0][2];
			drdu /= drdu.Length;
			r = ChooseBinormal(drdu);
			int j;
			for(j=1; j<length-1; j++)
			{
				drdu2[0] = f.Samples[j+1][0] - f.Samples[j][0];
				drdu2[1] = f.Samples[j+1][1] - f.Samples[j][1];
				drdu2[2] = f.Samples[j+1][2] - f.Samples[j][2];
				drdu2 /= drdu2.Length;
				if(Math.Abs(drdu*drdu2) < 0.9999)
				{
					r = CP(drdu2, drdu);
					r /= r.Length;
					break;
				}
			}
			g.Samples.Add(new CSCRealVector(new double[] { r[0], r[1], r[2] }));
			bool alignable = true;
			for(int i=1; i<length-1; i++)
			{
				if(alignable)
				{
					drdu[0] = f.Samples[i][0] - f.Samples[i-1][0];
					drdu[1] = f.Samples[i][1] - f.Samples[i-1][1];
					drdu[2] = f.Samples[i][2] - f.Samples[i-1][2];
					drdu /= drdu.Length;
				}
				drdu2[0] = f.Samples[i+1][0] - f.Samples[i][0];
				drdu2[1] = f.Samples[i+1][1] - f.Samples[i][1];
				drdu2[2] = f.Samples[i+1][2] - f.Samples[i][2];
				drdu2 /= drdu2.Length;
				if(Math.Abs(drdu*drdu2) < 0.9999)
				{
					r = CP(drdu2, drdu);
					r /= r.Length;
					alignable = true;
				}
				else
				{
					alignable = false;
				}
				g.Samples.Add(new CSCRealVector(new double[] { r[0], r[1], r[2] }));
			}
			g.Samples.Add(new CSCRealVector(new double[]{r[0], r[1], r[2]}));
			if(closed)
			{
				r = new CSCRealVector(3);
				r = 0.5 * (g.Samples[0] + g.Samples[length-1]);
                r /= r.Length;
				g.Samples[0][0] = r[0];
				g.Samples[0][1] = r[1];
				g.Samples[0][2] = r[2];
				g.Samples[length-1][0] = r[0];
				g.Samples[length-1][1] = r[1];
				g.Samples[length-1][2] = r[2];
			}
			return g;
		}

		private static CSC3DObject CreatePathObject(CSC3DObject obj, CSCRealVectorFunction T, CSCRealVectorFunction B, CSCRealVectorFunction f)
		{
			CSC3DObject newobj = new CSC3DObject();
			CSC3DObject oneset = null;
            CSC3DObject originalobjless = obj.Clone();
            originalobjless.SetVLevel(0);
            CSC3DObject originalobjmore = obj.Clone();
            originalobjmore.SetVLevel(1);
			for(int i=0; i < f.Samples.Count; i++)
			{
                if (i % 2 == 0)
                    oneset = originalobjless.Clone();
                else
                    oneset = originalobjmore.Clone();
				
				oneset.RotateToDirection(T.Samples[i][0], T.Samples[i][1], T.Samples[i][2]);
				oneset.AlignUp(B.Samples[i][0], B.Samples[i][1], B.Samples[i][2]);
				oneset.MoveTo(f.Samples[i][0], f.Samples[i][1], f.Samples[i][2]);
                newobj.AddObject(oneset, true);
			}

			int setindex = 0;
            int setlength = originalobjless.P.Count;
			for(int i=0; i < f.Samples.Count - 1; i++)
			{
                setindex = i * setlength;
                for (int j = 0; j < setlength - 1; j++)
				{
                    newobj.AddTriangle(setindex + j, setindex + j + setlength + 1, setindex + j + 1);
                    newobj.AddTriangle(setindex + j, setindex + j + setlength, setindex + j + setlength + 1);
				}
			}
			return newobj;
		}
		
		private static double[] Rotate(double R, double dphi, int segment)
        {
            double[] p = new double[2];
            double seg1 = Math.Cos(segment * dphi * Math.PI / 180.0);
            double seg2 = Math.Sin(segment * dphi * Math.PI / 180.0);
            p[0] = seg2 * R;
            p[1] = seg1 * R;

            return p;
        }
			
        private static double[] Rotate(double R, double phi0, double dphi, int segment)
        {
            double[] p = new double[2];
            double seg1 = Math.Cos((phi0 + segment * dphi) * Math.PI / 180.0);
            double seg2 = Math.Sin((phi0 + segment * dphi) * Math.PI / 180.0);
            p[0] = seg2 * R;
            p[1] = seg1 * R;

            return p;
        }

        private static double[] ToPoint(string data)
        {
            double[] p = new double[2]; //x, y
			try 
			{
				string[] sa = data.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
				p[0] = Convert.ToDouble(sa[0], CultureInfo.InvariantCulture);
				p[1] = Convert.ToDouble(sa[1], CultureInfo.InvariantCulture);
			}  
			catch (Exception)
			{
				CSCConsole.Error("CSC3DFactory::CreatePath(string points, double scale)", "Parse error in point: " + data.Trim() + ", please check the syntax");
			}

            return p;
        }

		private static CSCRealVector CP(CSCRealVector x, CSCRealVector y)
		{
			if(x.Dimensions != 3 || y.Dimensions != 3)
				return null;

			CSCRealVector W = new CSCRealVector(3);
			W[0] = x[1] * y[2] - x[2] * y[1];
			W[1] = x[2] * y[0] - x[0] * y[2];
			W[2] = x[0] * y[1] - x[1] * y[0];
			return W;
		}

		private static CSCRealVector ChooseBinormal(CSCRealVector r)
		{
			if(r.Dimensions != 3)
				return null;

			CSCRealVector W = new CSCRealVector(3);
			if(Math.Abs(r[0]) >= Math.Abs(r[1]) && Math.Abs(r[0]) >= Math.Abs(r[2]))
			{
				if(Math.Abs(r[1]) >= Math.Abs(r[2]))
				{
					W[0] = -r[1];
					W[1] = r[0];
					W[2] = 0;
				}
				else
				{
					W[0] = -r[2];
					W[1] = 0;
					W[2] = r[0];
				}
			}
			if(Math.Abs(r[1]) >= Math.Abs(r[0]) && Math.Abs(r[1]) >= Math.Abs(r[2]))
			{
				if(Math.Abs(r[2]) >= Math.Abs(r[0]))
				{
					W[0] = 0;
					W[1] = -r[2];
					W[2] = r[1];
				}
				else
				{
					W[0] = r[1];
					W[1] = -r[0];
					W[2] = 0;
				}
			}
			if(Math.Abs(r[2]) >= Math.Abs(r[0]) && Math.Abs(r[2]) >= Math.Abs(r[1]))
			{
				if(Math.Abs(r[0]) >= Math.Abs(r[1]))
				{
					W[0] = r[2];
					W[1] = 0;
					W[2] = -r[0];
				}
				else
				{
					W[0] = 0;
					W[1] = r[2];
					W[2] = -r[1];
				}
			}
			return W/W.Length;
		}

		#endregion
	}
}
