/*
 * Advances a WorkingModel using spring forces and Euler updates. Step only moves the clock, while
 * RecalculateForces and Integrate change the particles, so a caller runs all three on each step.
 */
namespace ClassLibrary1
{
    public class Integrator
    {
        WorkingModel _model;
        
        public Integrator(WorkingModel model)
        {
            _model = model;

        }


        public void Step()
        {
            _model.Time = _model.Time + Const.dt;
        }
        /// <summary>
        /// Linear spring force on the gap between surfaces, summed over every other particle.
        /// </summary>
        public void RecalculateForces()
        {
            foreach (var p1 in _model.Particles)
            {
                p1.F = new Vector3D();
                foreach (var p2 in _model.Particles)
                    if (p2 != p1)
                {
                    // The gap is the centre distance minus both D values. For example, centres 3
                    // apart with default D give a gap of 1 and a force of 0.01 toward p2, while
                    // centres 1 apart give -0.01, pushing the particles apart.
                    double dx = (p2.R - p1.R).norma() - p2.D - p1.D;
                    double F = Const.k * dx;

                    p1.F += F * (p2.R - p1.R) / (p2.R - p1.R).norma();
                }
            }
        }

        public void Integrate(WorkingModel model)
        {
            foreach (var p1 in _model.Particles)

            {
                // Velocity is updated first, and the new velocity then moves the position
                // (semi-implicit Euler).
                p1.V = p1.V + p1.F*(Const.dt/p1.M);
                p1.R = p1.R + p1.V * Const.dt;
            }
        }
    }
}
