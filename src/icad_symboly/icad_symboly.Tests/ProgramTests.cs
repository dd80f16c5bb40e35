/*
 * Builds two fake install folders and the source files in a temp directory, runs the built program
 * there as a separate process, and checks its output and the files it leaves behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace icad_symboly
{
    public class ProgramTests
    {
        [Fact]
        public void InstallsIntoEachFoundInstall()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            foreach (string folder in new[] { "dwg", "slides", @"C:\4MCAD14", @"C:\4MCAD14\dwg", @"C:\4MCAD14\slides", @"C:\4MCAD14PRO", @"C:\4MCAD14PRO\dwg", @"C:\4MCAD14PRO\slides" })
            {
                Directory.CreateDirectory(Path.Combine(dir, folder));
            }
            foreach (string file in new[] { "dwg/a.dwg", "dwg/b.dwg", "slides/a.sld", "symboly130222.lsp", "symboly110418.dcl", "SymDialogs110418.dcl", "jen_symboly.icm" })
            {
                File.WriteAllText(Path.Combine(dir, file), file);
            }
            File.WriteAllText(Path.Combine(dir, @"C:\4MCAD14\4mcad.lsp"), "(princ)\n");

            // The working directory is the temp directory, so relative paths in the program
            // resolve against this layout.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "icad_symboly.dll")) { WorkingDirectory = dir, RedirectStandardOutput = true };
            using Process run = Process.Start(start);
            // Reading all output before WaitForExit keeps a full output pipe from blocking the
            // child process.
            string output = run.StandardOutput.ReadToEnd();
            run.WaitForExit();

            Assert.Equal(new[] { @"Instalace pro: C:\4MCAD14", @"Instalace pro: C:\4MCAD14PRO" }, output.Split('\n', StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal("dwg/b.dwg", File.ReadAllText(Path.Combine(dir, @"C:\4MCAD14PRO\dwg/b.dwg")));
            // No menu folder is created above, so this checks that the install creates it.
            Assert.Equal("jen_symboly.icm", File.ReadAllText(Path.Combine(dir, @"C:\4MCAD14\menu\jen_symboly.icm")));
            Assert.Equal("(princ)\n\n(load \"symboly130222.lsp\")\n", File.ReadAllText(Path.Combine(dir, @"C:\4MCAD14\4mcad.lsp")));
        }
    }
}
