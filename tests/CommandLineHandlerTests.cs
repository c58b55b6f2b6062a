/*
 * Runs the command-line handler with its console output captured and checks the exact text it
 * prints: the usage for each help option, a cycle reached through a sub folder, a tree with no
 * cycle, and the abort messages for a missing path, file, root or folder. Each test writes its C
 * files through CFiles, whose folder is deleted when the using block ends.
 */
using System;
using System.IO;
using Xunit;

namespace HeaderIncludeTool.Tests
{
    public class CommandLineHandlerTests
    {
        // Runs the command line as Program.Main hands it on, the program's path first,
        // and returns what it printed.
        private static string run(params string[] args)
        {
            // The handler expects the program path in slot 0, so the test arguments start at index
            // 1; run("-?") hands on {"HeaderIncludeTool.exe", "-?"}.
            string[] commandLineArgs = new string[args.Length + 1];
            commandLineArgs[0] = "HeaderIncludeTool.exe";
            args.CopyTo(commandLineArgs, 1);
            StringWriter output = new StringWriter();
            TextWriter originalOutput = Console.Out;
            // Console.Out is swapped for the StringWriter only around the call, and the finally
            // restores it even if the handler throws, so later tests still print to the real
            // console.
            Console.SetOut(output);
            try
            {
                new CommandLineHandler(commandLineArgs).HandleCommandLine();
            }
            finally
            {
                Console.SetOut(originalOutput);
            }
            return output.ToString();
        }

        [Fact]
        public void EachHelpOptionPrintsTheUsage()
        {
            // Every spelling, including a bare "?", must print the usage and must not start
            // parsing folders.
            foreach (string option in new[] { "-?", "-help", "/?", "/help", "?" })
            {
                string output = run(option);
                Assert.Contains("Usage:", output);
                Assert.Contains("-T file : file to use as root node for include tree.", output);
                Assert.DoesNotContain("Parsing directories...", output);
            }
        }

        [Fact]
        public void CycleThroughSubFolderIsFoundWithRecursiveSearchAndItsTreePrinted()
        {
            using (CFiles files = new CFiles(
                "main.c", "#include \"a.h\"\n#include <stdio.h>\n",
                "a.h", "#include \"b.h\"\n",
                Path.Combine("sub", "b.h"), "#include \"a.h\"\n"))
            {
                // Each tree line starts with one dash per level below the root's direct includes,
                // then a space and the file name, so a.h is " a.h" and b.h under it is "- b.h".
                // The second a.h has no line below it, which ends the cycle instead of repeating
                // it.
                string tree = " a.h" + Environment.NewLine + "- b.h" + Environment.NewLine
                    + "-- a.h" + Environment.NewLine + " stdio.h" + Environment.NewLine;
                // The exact output holds the same tree once before and once after the verdict
                // line.
                Assert.Equal("Parsing directories..." + Environment.NewLine
                    + "Building include tree..." + Environment.NewLine + tree
                    + "Cycle detected." + Environment.NewLine + tree,
                    run("-I", files.Folder, "-R", "-S", "-T", "main.c"));
            }
        }

        [Fact]
        public void FilesWithoutCycleAreReportedSo()
        {
            using (CFiles files = new CFiles(
                "main.c", "#include \"a.h\"\n",
                "a.h", "#include \"b.h\"\n",
                Path.Combine("sub", "b.h"), "#include \"a.h\"\n"))
            {
                // Without -R the sub folder is not searched, so b.h is an extern leaf.
                string output = run("-S", "-T", "MAIN.C", "-I", files.Folder);
                // The root name is given in upper case and the options come in another order, with
                // -I last; both are still expected to work.
                Assert.Contains(" a.h" + Environment.NewLine + "- b.h" + Environment.NewLine
                    + "No Cycle detected.", output);
                Assert.DoesNotContain("-- a.h", output);
            }
        }

        [Fact]
        public void MissingPathFileOrRootAborts()
        {
            using (CFiles files = new CFiles("main.c", ""))
            {
                // A missing value after an option, or no -T at all, prints exactly one abort line
                // and nothing else.
                Assert.Equal("Mssing path after -I option. Aborting..." + Environment.NewLine, run("-T", "main.c", "-I"));
                Assert.Equal("Mssing file after -T option. Aborting..." + Environment.NewLine, run("-I", files.Folder, "-T"));
                Assert.Equal("No root file specified. Aborting..." + Environment.NewLine, run("-I", files.Folder));
                Assert.Contains("Cannot find given root file other.c", run("-I", files.Folder, "-T", "other.c"));

                // A search folder that cannot be read, with or without -R, aborts with the reason.
                string missingFolder = Path.Combine(files.Folder, "missing");
                // The same check runs with and without -R; the output must name the folder and end
                // with the abort text.
                foreach (string output in new[] { run("-I", missingFolder, "-T", "main.c"), run("-R", "-I", missingFolder, "-T", "main.c") })
                {
                    Assert.Contains(missingFolder, output);
                    Assert.EndsWith(" Aborting..." + Environment.NewLine, output);
                }
            }
        }
    }
}
