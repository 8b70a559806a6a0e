/*
 * Runs the Spallation example into a temporary file, then walks the file frame by frame. It checks
 * the frame count, each header, and that only the front layer starts with an x velocity.
 */
using System.IO;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class SpallationExampleTests
    {
        [Fact]
        public void ExampleWritesFramesWithTheFrontLayerMovingOff()
        {
            string path = Path.GetTempFileName();
            Spallation.Program.Main(new[] { path });
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);

            // Frames at times 0, 1 and 2, then the last state at MaxTime 3.
            int frames = 0;
            // Each frame is a count line, a "Comment" line, then that many particle lines, so the
            // next header lies 2 + count further on.
            for (int at = 0; at < lines.Length; at += 2 + int.Parse(lines[at]))
            {
                Assert.Equal("196", lines[at]);
                Assert.Equal("Comment", lines[at + 1]);
                frames++;
            }
            Assert.Equal(4, frames);
            // These are the particle lines of the first frame, saved after InitialSpallation but
            // before any integration step.
            for (int i = 2; i < 198; i++)
            {
                string[] fields = lines[i].Split(' ');
                Assert.Equal(7, fields.Length);
                // Field 1 is x and field 4 is the x velocity; x below 1.3 marks the pushed front
                // layer.
                bool front = double.Parse(fields[1], System.Globalization.CultureInfo.InvariantCulture) < 1.3;
                Assert.Equal(front ? "5.0000" : "0.0000", fields[4]);
            }
        }
    }
}
