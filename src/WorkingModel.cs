/*
 * Holds the particle list and the simulation clock, and drives a step. ResetForce clears forces,
 * RecalculateForces and Viscousity add to them, boundaries zeroes selected velocity components,
 * and Integrate moves particles and advances Time. Forces accumulate, so ResetForce must run
 * before each recalculation. Particles returns a copied array that holds the same Particle
 * objects, so changes made through it reach the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClassLibrary1
{
    public class WorkingModel
    {
        List<Particle> _particles = new List<Particle>();
        public Particle[] Particles
        {
            get
            {
                return _particles.ToArray();
            }
        }
        public double Time = Const.BeginT;


        /// <summary>
        /// Throws Exception for a mass below MinMass, a position within MinDist of an existing
        /// particle, or a diameter below MinDist; accepted particles get ids 1, 2, 3 in order.
        /// </summary>
        public void Add(Particle p)
        {
            if (p.M < Const.MinMass)
            {
                throw new Exception("Invalid Mass");

            }
            foreach (var p2 in _particles)
            {
                if ((p2.R - p.R).norma() < Const.MinDist)
                {
                    throw new Exception("Invalid Distanse");
                }
            }
            if (p.D < Const.MinDist)
            {
                throw new Exception("Invalid Diameter");
            }

            _particles.Add(p);
            p.id = _particles.Count();
        }

        public void RecalculateForces()
        {
            double  dx, F;
            Vector3D n;

            // Each unordered pair is visited once, and the visit adds to both particles.
            foreach (var p1 in this.Particles)
            {
                foreach (var p2 in this.Particles)
                    if (p2.id > p1.id)
                    {
                        dx = (p2.R - p1.R).norma();
                        // Lennard-Jones force, -dU/dx of the potential with its minimum at dx = a;
                        // positive (repulsive) below a, negative above.
                        F = 12 * Const.D / dx * (Math.Pow((Const.a / dx), 12) - Math.Pow((Const.a / dx), 6));

                        // At dx = 2 with a = D = 1, F = 6·(1/4096 − 1/64) ≈ −0.092, so n points
                        // toward p1; subtracting it pulls p1 toward p2, and p2 receives the equal
                        // and opposite force.
                        n = F * (p2.R - p1.R) / (p2.R - p1.R).norma();
                        p1.F -= n;

                        p2.F += n;

                    }
            }
        }

        public void Integrate()
        {
            this.Time = this.Time + Const.dt;
            foreach (var p1 in this.Particles)
            {
                // Particles flagged as boundary keep their velocity and position. Others get
                // semi-implicit Euler: velocity first, then position using the new velocity.
                if(p1.boundary != true)
                {
                    p1.V = p1.V + p1.F * (Const.dt / p1.M);
                    p1.R = p1.R + p1.V * Const.dt;
                }
            }
        }

        public void ResetForce()
        {
            foreach (var item in this.Particles)
            {
                item.F = new Vector3D();
            }
        }

        public void Viscousity(double b)
        {
            foreach (var item in this.Particles)
            {
                item.F -= b * item.V;
            }
        }

        public void InitialSpallation()
        {
            foreach (var item in this.Particles)
            {
                // Particles with X below 1.3a get an X velocity of 5, which mutates their velocity
                // object in place.
                if (item.R.X < 1.3 * Const.a)
                {
                    item.V.X = 5;
                }
            }
        }

        public void boundaries()
        {
            foreach (var item in this.Particles)
            {
                // The bounds are strict: a Z in (0, a) or (4a, 5a) zeroes V.Z, so Z = 0.5 is
                // stopped but Z = 1.0 exactly is not. Y is handled the same way below.
                if ((item.R.Z > 0 && item.R.Z < 1 * Const.a) || (item.R.Z < 5 * Const.a && item.R.Z > 4 * Const.a))
                {
                    item.V.Z = 0;
                }

                if ((item.R.Y > 0 && item.R.Y < 1 * Const.a) || (item.R.Y < 5 * Const.a && item.R.Y > 4 * Const.a))
                {
                    item.V.Y = 0;
                }

            }
        }

    }
}
