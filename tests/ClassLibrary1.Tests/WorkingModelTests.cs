/*
 * Exercises WorkingModel piece by piece on small hand-built models. It covers numbering and
 * validation in Add, the copying Particles property, and pair forces. It also covers ResetForce,
 * Viscousity, Integrate skipping boundary particles, and the velocity changes made by
 * InitialSpallation and boundaries.
 */
using System;
using ClassLibrary1;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class WorkingModelTests
    {
        /// <summary>
        /// Adds in argument order, so ids follow that order.
        /// </summary>
        static WorkingModel Model(params Particle[] particles)
        {
            WorkingModel model = new WorkingModel();
            foreach (var p in particles)
            {
                model.Add(p);
            }
            return model;
        }

        [Fact]
        public void AddNumbersParticlesInOrderAndParticlesIsACopy()
        {
            WorkingModel model = Model(new Particle(0, 0, 0), new Particle(1, 0, 0), new Particle(2, 0, 0));

            // Ids start at 1 and count up in the order of Add.
            Assert.Equal(new double[] { 1, 2, 3 }, Array.ConvertAll(model.Particles, p => p.id));
            Particle first = model.Particles[0];
            // Writing into the returned array leaves the model's own first particle in place, so
            // Particles hands out a copy of the array.
            model.Particles[0] = new Particle(5, 5, 5);
            Assert.Same(first, model.Particles[0]);
        }

        /// <summary>
        /// Each case breaks one rule: mass too small, diameter too small, or a particle only 0.0005
        /// from the existing one at the origin.
        /// </summary>
        [Theory]
        [InlineData(0.0005, 1.0, 1.0, "Invalid Mass")]
        [InlineData(1.0, 0.0005, 1.0, "Invalid Diameter")]
        [InlineData(1.0, 1.0, 0.0005, "Invalid Distanse")]
        public void AddRefusesBadParticleAndKeepsModel(double mass, double diameter, double x, string message)
        {
            WorkingModel model = Model(new Particle(0, 0, 0));
            Particle p = new Particle(x, 0, 0);
            p.M = mass;
            p.D = diameter;

            Exception e = Assert.Throws<Exception>(() => model.Add(p));
            Assert.Equal(message, e.Message);
            // A refused particle is not stored.
            Assert.Single(model.Particles);
            // Its id stays 0, so numbering happens only after the checks pass.
            Assert.Equal(0, p.id);
        }

        [Theory]
        [InlineData(0.8, -161.058269441)]
        [InlineData(1.5, 0.640673189)]
        public void ForcesAreEqualOppositeAndRepulsiveOnlyWhenClose(double distance, double expectedX)
        {
            // Only x separates the pair. At 0.8 p1 is pushed toward negative x, away from p2
            // (repulsion). At 1.5 it is pulled toward p2 (attraction).
            Particle p1 = new Particle(0, 0, 0);
            Particle p2 = new Particle(distance, 0, 0);
            WorkingModel model = Model(p1, p2);

            model.ResetForce();
            model.RecalculateForces();

            // The pair is visited once: each particle gets -dU/dx = 12 D / x ((a/x)^12 - (a/x)^6) once.
            Assert.Equal(expectedX, p1.F.X, 6);
            // p2 gets exactly the opposite force.
            Assert.Equal(-expectedX, p2.F.X, 6);
            // With no y or z separation, those components stay exactly zero.
            Assert.Equal(0, p1.F.Y);
            Assert.Equal(0, p1.F.Z);
        }

        [Fact]
        public void ResetForceZeroesAndViscousityAddsDrag()
        {
            Particle p = new Particle(0, 0, 0);
            p.F = new Vector3D(7, 7, 7);
            p.V = new Vector3D(1, -2, 4);
            WorkingModel model = Model(p);

            model.ResetForce();
            // ResetForce clears the preset force of 7, 7, 7 to zero.
            Assert.Equal(0, p.F.norma());
            // Drag adds -0.5 times V: (1, -2, 4) gives (-0.5, 1, -2).
            model.Viscousity(0.5);
            Assert.Equal(-0.5, p.F.X, 9);
            Assert.Equal(1.0, p.F.Y, 9);
            Assert.Equal(-2.0, p.F.Z, 9);
        }

        [Fact]
        public void IntegrateMovesFreeParticlesOnlyAndAdvancesTime()
        {
            Particle free = new Particle(0, 0, 0);
            free.M = 2;
            free.V = new Vector3D(1, 0, 0);
            free.F = new Vector3D(4, 0, 0);
            Particle fixedOne = new Particle(3, 0, 0);
            fixedOne.boundary = true;
            fixedOne.V = new Vector3D(1, 0, 0);
            fixedOne.F = new Vector3D(4, 0, 0);
            WorkingModel model = Model(free, fixedOne);

            model.Integrate();

            // V = 1 + 4 * 0.01 / 2 = 1.02, then R moves with the new V: 1.02 * 0.01.
            Assert.Equal(1.02, free.V.X, 9);
            Assert.Equal(0.0102, free.R.X, 9);
            // A particle marked boundary keeps its velocity and position despite its force.
            Assert.Equal(1, fixedOne.V.X);
            Assert.Equal(3, fixedOne.R.X);
            // Time advances by one step of 0.01.
            Assert.Equal(0.01, model.Time, 9);
        }

        [Fact]
        public void SpallationPushesFrontLayerAndBoundariesStopEdgeLayers()
        {
            Particle front = new Particle(1.2, 2.5, 2.5);
            Particle behind = new Particle(1.4, 2.5, 2.5);
            WorkingModel model = Model(front, behind);
            model.InitialSpallation();
            // The front particle at x 1.2 gets an x velocity of 5, while the one at 1.4 does not.
            Assert.Equal(5, front.V.X);
            Assert.Equal(0, behind.V.X);

            // Particles at y or z of 0.5 and 4.5 sit in the edge layers. The centre particle and
            // one at y -0.5, z 5.5 sit outside them.
            Particle[] moving =
            {
                new Particle(3, 0.5, 2.5), new Particle(3, 4.5, 2.5), new Particle(3, 2.5, 0.5),
                new Particle(3, 2.5, 4.5), new Particle(3, 2.5, 2.5), new Particle(3, -0.5, 5.5),
            };
            foreach (var p in moving)
            {
                p.V = new Vector3D(1, 1, 1);
            }
            Model(moving).boundaries();

            // Only edge-layer particles lose the velocity component across their face. The
            // particle at -0.5 and 5.5 keeps all of its velocity.
            Assert.Equal(new[] { 0.0, 0.0, 1.0, 1.0, 1.0, 1.0 }, Array.ConvertAll(moving, p => p.V.Y));
            Assert.Equal(new[] { 1.0, 1.0, 0.0, 0.0, 1.0, 1.0 }, Array.ConvertAll(moving, p => p.V.Z));
            // boundaries never changes the x velocity.
            Assert.All(moving, p => Assert.Equal(1.0, p.V.X));
        }
    }
}
