/*
 * Builds WorkingModel instances holding either a fixed three-particle set or the face-centred
 * cubic lattice points that fall inside a box. Every particle goes through WorkingModel.Add, so
 * Add's validity checks and its id numbering apply to each one.
 */
using System;

namespace ClassLibrary1
{
    public class Creator
    {
        public WorkingModel Create()
        {
            WorkingModel model = new WorkingModel();
            Particle p1 = new Particle(1.0, 0.0, 0.0);
            Particle p2 = new Particle(0.0, 0.0, 0.0);
            Particle p3 = new Particle(0.0, 0.0, 1.0);
            model.Add(p1);
            model.Add(p2);
            model.Add(p3);
            
            return model;
        }
        public WorkingModel CreateFCC(double BoxSizeX, double BoxSizeY, double BoxSizeZ)
        {
            WorkingModel model = new WorkingModel();
            Vector3D v1 = new Vector3D(1, 1, 0);
            Vector3D v2 = new Vector3D(1, 0, 1);
            Vector3D v3 = new Vector3D(0, 1, 1);
            // After scaling, each primitive vector has length 1, so lattice nearest neighbours sit
            // 1 apart, which equals Const.a.
            v1 *= 1 / Math.Sqrt(2.0);
            v2 *= 1 / Math.Sqrt(2.0);
            v3 *= 1 / Math.Sqrt(2.0);
            for (int i = -20; i < 20; i++)
            {
                for (int j = -40; j < 20; j++)
                {
                    for (int k = -20; k < 20; k++)
                    {
                        Vector3D v = v1 * i + v2 * j + v3 * k;
                        // Here X=(i+j)/√2, Y=(i+k)/√2 and Z=(j+k)/√2, and a point is kept only if
                        // it lies strictly inside the box. For example, i=j=1, k=0 gives (1.414,
                        // 0.707, 0.707), while i=1, j=k=0 has Z=0 and is dropped.
                        if ((v.X > 0 & v.X < BoxSizeX) & (v.Y > 0 & v.Y < BoxSizeY) & (v.Z > 0 & v.Z < BoxSizeZ))
                        {
                            Particle p1 = new Particle(v.X,v.Y,v.Z);
                            model.Add(p1);
              }
                    }
                }
            }

            return model;
        }

    }
}
