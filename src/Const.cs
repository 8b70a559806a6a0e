/*
 * Shared simulation settings read by the particle, model and integrator code; each is static
 * readonly, so it is fixed once the class has been initialized.
 */
namespace ClassLibrary1
{
    public static class Const
    {
        public static readonly double MinMass = 0.001;
        public static readonly double MinDist = 0.001;
        public static readonly double DefaultMass = 1.0;
        public static readonly double DefaultDiameter = 1.0;
        public static readonly double DeltaT = 1;
        public static readonly double MaxTime = 3;
        public static readonly double StabilizeTime = 5.0;
        public static readonly double k = 0.01;
        /// <summary>
        /// Time step used by both integrators to advance the clock, velocities and positions.
        /// </summary>
        public static readonly double dt = 0.01;
        public static readonly double BeginT = 0.0;
        public static readonly double a = 1;
        public static readonly double D = 1;
    }
}
