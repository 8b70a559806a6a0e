using ClassLibrary1;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class IntegratorTests
    {
        [Fact]
        public void SpringForcesSumOverOtherParticlesThenIntegrateAndStep()
        {
            WorkingModel m = new Creator().Create();
            Integrator integrator = new Integrator(m);
            Particle[] p = m.Particles;
            // Springs of rest length D1 + D2 = 2 and k = 0.01: at distance 1 the pull is -0.01 along
            // the line, at distance sqrt(2) it is 0.01 * (sqrt(2) - 2).
            double[][] expected =
            {
                new[] { 0.0141421356, 0, -0.0041421356 },
                new[] { -0.01, 0, -0.01 },
                new[] { -0.0041421356, 0, 0.0141421356 },
            };

            for (int call = 0; call < 2; call++)
            {
                integrator.RecalculateForces();
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(expected[i][0], p[i].F.X, 9);
                    Assert.Equal(expected[i][1], p[i].F.Y, 9);
                    Assert.Equal(expected[i][2], p[i].F.Z, 9);
                }
            }

            integrator.Integrate(m);
            integrator.Step();

            // V = F * dt / M, then R moves by V * dt.
            Assert.Equal(0.000141421356, p[0].V.X, 12);
            Assert.Equal(1.00000141421356, p[0].R.X, 12);
            Assert.Equal(-0.000001, p[1].R.Z, 12);
            Assert.Equal(0.01, m.Time, 9);
        }
    }
}
