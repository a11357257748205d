using System;
using System.IO;
using Xunit;

namespace DocDefragmenter.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void CommandLineStopsAtTheLicenseRefusal()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string source = Path.Combine(folder, "city.mxd");
            string target = Path.Combine(folder, "city2.mxd");
            File.WriteAllText(source, "map");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { source, target } });
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains(Properties.Resources.ErrorNoLic, output.ToString());
            Assert.False(File.Exists(target));
            Directory.Delete(folder, true);
        }
    }
}
