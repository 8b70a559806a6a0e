/*
 * Writes one frame of the model as text in XYZ-file layout: the particle count, a fixed comment
 * line, then one line per particle. The writer is neither flushed nor closed here.
 */
using System;
using System.Linq;
using System.IO;
using System.Globalization;

namespace ClassLibrary1
{
    public class OutputHelp
    {
        public void SaveCurrentConfiguration(WorkingModel model, StreamWriter file)
        {
            file.WriteLine(model.Particles.Count().ToString());
            file.WriteLine("Comment");
            foreach (var particle in model.Particles)
            {
                // Each line holds the id, then position, then velocity, with four decimals in
                // en-US formatting so the separator is a dot, e.g. "1 1.5000 0.0000 0.0000 0.0000
                // 0.0000 0.0000".
                file.WriteLine(particle.id.ToString()
                + " " + particle.R.X.ToString("F4", CultureInfo.CreateSpecificCulture("en-US"))
                + " " + particle.R.Y.ToString("F4", CultureInfo.CreateSpecificCulture("en-US"))
                + " " + particle.R.Z.ToString("F4", CultureInfo.CreateSpecificCulture("en-US"))
                + " " + particle.V.X.ToString("F4", CultureInfo.CreateSpecificCulture("en-US"))
                + " " + particle.V.Y.ToString("F4", CultureInfo.CreateSpecificCulture("en-US"))
                + " " + particle.V.Z.ToString("F4", CultureInfo.CreateSpecificCulture("en-US")));
            }

        }
    }
}
