using System;
using System.IO;
using ClassLibrary1;

namespace Spallation
{
    /// <summary>
    /// Example: pushes the front layer of an FCC crystal and writes a frame every DeltaT of model
    /// time, then one of the last state.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            string fileName = args.Length > 0 ? args[0] : "spallation.xyz";
            WorkingModel model = new Creator().CreateFCC(6, 5, 5);
            OutputHelp output = new OutputHelp();
            double nextFrame = model.Time;
            model.InitialSpallation();
            using (StreamWriter file = new StreamWriter(fileName))
            {
                // Half a step of slack, since Time is a sum of dt steps and gathers rounding.
                while (model.Time < Const.MaxTime - Const.dt / 2)
                {
                    if (model.Time > nextFrame - Const.dt / 2)
                    {
                        output.SaveCurrentConfiguration(model, file);
                        nextFrame = nextFrame + Const.DeltaT;
                    }
                    model.ResetForce();
                    model.RecalculateForces();
                    model.boundaries();
                    model.Integrate();
                }
                output.SaveCurrentConfiguration(model, file);
            }
            Console.WriteLine(model.Particles.Length + " particles written to " + fileName);
        }
    }
}
