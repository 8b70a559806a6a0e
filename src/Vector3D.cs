/*
 * Three-component double vector used for positions, velocities and forces. Every operator returns
 * a new instance, so a compound assignment such as F += n swaps in a fresh object. Setting X, Y or
 * Z instead mutates the instance in place, and the change is seen through every reference to it.
 */
using System;

namespace ClassLibrary1
{
    public class Vector3D
    {
        public double X
        {
            get;
            set;
        }
        public double Y
        {
            get;
            set;
        }
        public double Z
        {
            get;
            set;
        }

        public Vector3D()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }

        public Vector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        /// <summary>
        /// Components are formatted with the current culture.
        /// </summary>
        public override string ToString()
        {
            return "(" + X + "," + Y + "," + Z + ")";
        }
        public static Vector3D operator +(Vector3D v1, Vector3D v2)
        {
            Vector3D res = new Vector3D();
            res.X = v1.X + v2.X;
            res.Y = v1.Y + v2.Y;
            res.Z = v1.Z + v2.Z;
            return res;
        }
        public static Vector3D operator -(Vector3D v1, Vector3D v2)
        {
            Vector3D res = new Vector3D();
            res.X = v1.X - v2.X;
            res.Y = v1.Y - v2.Y;
            res.Z = v1.Z - v2.Z;
            return res;
        }

        /// <summary>
        /// Vector times vector is the dot product, a scalar; for example, (1,2,3)*(4,5,6) = 32.
        /// </summary>
        public static double operator *(Vector3D v1, Vector3D v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
        }

        public static Vector3D operator *(Vector3D v1, double a)
        {
            Vector3D res = new Vector3D();
            res.X = v1.X * a;
            res.Y = v1.Y * a;
            res.Z = v1.Z * a;
            return res;
        }
        public static Vector3D operator *( double a, Vector3D v1)
        {
            Vector3D res = new Vector3D();
            res.X = v1.X * a;
            res.Y = v1.Y * a;
            res.Z = v1.Z * a;
            return res;
        }
        /// <summary>
        /// Dividing by zero follows IEEE double rules and gives infinity or NaN components instead
        /// of throwing.
        /// </summary>
        public static Vector3D operator /(Vector3D v1, double a)
        {
            Vector3D res = new Vector3D();
            res.X = v1.X / a;
            res.Y = v1.Y / a;
            res.Z = v1.Z / a;
            return res;
        }

        /// <summary>
        /// Euclidean length, computed as the square root of the vector's dot product with itself;
        /// for example, (3,4,0) gives 5.
        /// </summary>
        public double norma()
        {
            return Math.Sqrt(this * this);
        }
    }
}
