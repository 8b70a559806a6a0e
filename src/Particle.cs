/*
 * Mutable state of one particle: mass, diameter, and position, velocity and force vectors, which
 * the model and integrators replace with new Vector3D objects.
 */
namespace ClassLibrary1
{
    public class Particle
    {
        /// <summary>
        /// WorkingModel.Add sets this to the particle's 1-based position in its list, and the pair
        /// loop compares ids so that each pair is visited once.
        /// </summary>
        public double id;
        public bool boundary;
        public double M
        {
            get;
            set;
        }
        public double D
        {
            get;
            set;
        }
        public Vector3D V
        {
            get;
            set;
        }
        public Vector3D R
        {
            get;
            set;
        }
        public Vector3D F
        {
            get;
            set;
        }
        public Particle(double x, double y, double z)
        {
            R = new Vector3D(x, y, z);
            F = new Vector3D();
            V = new Vector3D();
            M = Const.DefaultMass;
            D = Const.DefaultDiameter;
        }
    }
}
