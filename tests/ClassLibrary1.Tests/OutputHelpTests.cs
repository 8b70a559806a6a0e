/*
 * Pins the exact text SaveCurrentConfiguration writes: a count line, a "Comment" line, then per
 * particle its id and R and V with four decimals each. A culture is switched in so the decimal
 * separator is tested too.
 */
using System.Globalization;
using System.IO;
using ClassLibrary1;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class OutputHelpTests
    {
        [Fact]
        public void SavesExactTextWithDecimalDotInAnyCulture()
        {
            WorkingModel model = new WorkingModel();
            Particle p = new Particle(1.5, -0.25, 2.123456);
            p.V = new Vector3D(5, 0, -0.00004);
            model.Add(p);
            model.Add(new Particle(0, 0, 0));
            CultureInfo before = CultureInfo.CurrentCulture;
            // German formatting uses a comma as decimal separator, yet the expected text has dots,
            // so the writer must format culture-independently.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (StreamWriter file = new StreamWriter(new MemoryStream()))
                {
                    // Fixing NewLine keeps the expected string the same on every platform.
                    file.NewLine = "\n";
                    new OutputHelp().SaveCurrentConfiguration(model, file);
                    file.Flush();
                    // Rewinds the stream so the reader sees everything just written.
                    file.BaseStream.Position = 0;
                    // Rounding shows here: 2.123456 becomes 2.1235, and -0.00004 becomes
                    // "-0.0000", keeping its sign.
                    Assert.Equal(
                        "2\nComment\n"
                        + "1 1.5000 -0.2500 2.1235 5.0000 0.0000 -0.0000\n"
                        + "2 0.0000 0.0000 0.0000 0.0000 0.0000 0.0000\n",
                        new StreamReader(file.BaseStream).ReadToEnd());
                }
            }
            finally
            {
                // Restores the thread's culture so later tests on it are unaffected.
                CultureInfo.CurrentCulture = before;
            }
        }
    }
}
