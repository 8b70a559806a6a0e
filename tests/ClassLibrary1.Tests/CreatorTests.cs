/*
 * Checks both Creator factories. Create must give its fixed three-particle layout. CreateFCC must
 * give a lattice that lies strictly inside the requested box, with nearest-neighbour spacing of
 * one.
 */
using System;
using ClassLibrary1;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class CreatorTests
    {
        [Fact]
        public void CreateGivesThreeParticles()
        {
            Particle[] particles = new Creator().Create().Particles;

            Assert.Equal(new[] { "(1,0,0)", "(0,0,0)", "(0,0,1)" }, Array.ConvertAll(particles, p => p.R.ToString()));
        }

        [Fact]
        public void CreateFCCFillsTheBoxWithUnitSpacing()
        {
            Particle[] particles = new Creator().CreateFCC(3, 3, 3).Particles;

            Assert.Equal(32, particles.Length);
            // Starts at MaxValue so that the first real pair distance replaces it.
            double nearest = double.MaxValue;
            foreach (var p1 in particles)
            {
                // The 1e-9 margins require every coordinate to lie strictly inside (0, 3), so no
                // particle may sit on a box face.
                Assert.InRange(p1.R.X, 1e-9, 3 - 1e-9);
                Assert.InRange(p1.R.Y, 1e-9, 3 - 1e-9);
                Assert.InRange(p1.R.Z, 1e-9, 3 - 1e-9);
                foreach (var p2 in particles)
                {
                    // Skipping the self pair keeps a zero self-distance from becoming the minimum.
                    if (p1 != p2)
                    {
                        nearest = Math.Min(nearest, (p2.R - p1.R).norma());
                    }
                }
            }
            // The last argument is decimal places, so the closest pair must round to 1.0 at nine
            // digits.
            Assert.Equal(1.0, nearest, 9);
        }
    }
}
