/*
 * Checks Vector3D arithmetic and length against hand-worked values.
 */
using ClassLibrary1;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class Vector3DTests
    {
        /// <summary>
        /// Compares each component to nine decimal places.
        /// </summary>
        static void AssertVector(double x, double y, double z, Vector3D v)
        {
            Assert.Equal(x, v.X, 9);
            Assert.Equal(y, v.Y, 9);
            Assert.Equal(z, v.Z, 9);
        }

        [Fact]
        public void OperatorsAndNorma()
        {
            Vector3D a = new Vector3D(1, 2, 3);
            Vector3D b = new Vector3D(4, -5, 6);

            AssertVector(5, -3, 9, a + b);
            AssertVector(-3, 7, -3, a - b);
            // Vector times vector is the dot product: 4 - 10 + 18 = 12.
            Assert.Equal(12.0, a * b, 9);
            AssertVector(2, 4, 6, a * 2);
            // Scalar multiplication works with the scalar on either side.
            AssertVector(-1, -2, -3, -1 * a);
            AssertVector(0.5, 1, 1.5, a / 2);
            // norma is the Euclidean length, as in the 3-4-5 triangle.
            Assert.Equal(5.0, new Vector3D(3, 4, 0).norma(), 9);
        }
    }
}
