using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using HeaderIncludeToolPackage.HeaderIncludeEngine;
using HeaderIncludeTool.HeaderIncludeEnginePackage;

namespace HeaderIncludeTool
{
    /// <summary>
    /// Runs the tool from the command line: parses the options, searches the folders, builds the
    /// include tree of one root file and reports whether it has a cycle.
    /// </summary>
    public class CommandLineHandler
    {
        /// <summary>
        /// Passed to AttachConsole so that Console output goes to the console the tool was started
        /// from.
        /// </summary>
        const int ATTACH_PARENT_PROCESS = -1;     
        string[] commandLineArgs;
        HeaderIncludeEngine hiEngine; 

        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);
   
        /// <summary>
        /// Index 0 is expected to hold the program path, so the options start at index 1 and at
        /// least two elements are required.
        /// </summary>
        public CommandLineHandler(string[] commandLineArgs)
        {
            this.commandLineArgs = commandLineArgs;
        }

        public void HandleCommandLine()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                AttachConsole(ATTACH_PARENT_PROCESS);
            // Help is recognized only as the first option, and these spellings are case-sensitive,
            // unlike -I, -T, -R and -S.
            if (commandLineArgs[1].Equals("-?") ||
                commandLineArgs[1].Equals("-help") ||
                commandLineArgs[1].Equals("/?") ||
                commandLineArgs[1].Equals("/help") ||
                commandLineArgs[1].Equals("?"))
            {
                PrintHelp();
                return;
            }

            hiEngine = new HeaderIncludeEngine();

            // Search for command line option for conditional checks
            bool recursiveSearch = false;
            bool printIncludeTree = false;
            // A first pass over all arguments, so that -R and -S count wherever they stand; -R
            // must be known before any -I path is added below.
            foreach (string cmdLineOpt in commandLineArgs)
            {
                if (cmdLineOpt.Equals("-r", StringComparison.OrdinalIgnoreCase))
                    recursiveSearch = true;
                else if (cmdLineOpt.Equals("-s", StringComparison.OrdinalIgnoreCase))
                    printIncludeTree = true;
            }

            // Iterate thr command line options
            //    -T specifies the root file for which include tree has to built
            //    -r specifies the tool should search the folders recursively for source files
            //    -I specifies the folder name to search for source files. More than one directory can be specified
            string strRootFilepath = null;
            // Starts at 1 to skip the program path.
            for (int i = 1; i < commandLineArgs.Length; i++)
            {
                if (commandLineArgs[i].Equals("-i", StringComparison.OrdinalIgnoreCase))
                {
                    if (i + 1 >= commandLineArgs.Length)
                    {
                        Console.WriteLine("Mssing path after -I option. Aborting...");
                        return;
                    }
                    try
                    {
                        // With -R every sub folder is added as a search folder here; the engine is
                        // not asked to recurse.
                        if (recursiveSearch)
                            AddDirectoryRecursive(commandLineArgs[i+1]);
                        else
                            hiEngine.AddSearchfolder(commandLineArgs[i+1]);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        // Stops at the first folder that cannot be read; folders added before it
                        // stay added but are never searched.
                        Console.WriteLine(ex.Message + " Aborting...");
                        return;
                    }
                    // Skips the path so it is not read as an option.
                    i = i + 1;
                }
                else if (commandLineArgs[i].Equals("-t", StringComparison.OrdinalIgnoreCase))
                {
                    if (i + 1 >= commandLineArgs.Length)
                    {
                        Console.WriteLine("Mssing file after -T option. Aborting...");
                        return;
                    }
                    // If -T is given more than once, the last one wins.
                    strRootFilepath = commandLineArgs[i+1];
                }
            }

            if (strRootFilepath == null)
            {
                Console.WriteLine("No root file specified. Aborting...");
                return;
            }

            // Start the file search
            Console.WriteLine("Parsing directories...");
            // The search runs only after every -I folder has been added.
            try
            {
                hiEngine.StartOverallFileSearch();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Console.WriteLine(ex.Message + " Aborting...");
                return;
            }

            // Check if the root file is found in the overall source file list.
            SourceFile rootFile = hiEngine.GetSourceFileObjectByFilename(strRootFilepath);
            // The tests expect a name that differs only in case, such as MAIN.C for main.c, to be
            // found.
            if (rootFile != null)
            {
                // Build the include tree for the root file
                Console.WriteLine("Building include tree...");
                // The tree must be built before it can be fetched or checked for a cycle.
                hiEngine.BuildIncludeTreeForSourceFile(rootFile);
                IncludeFile incFile = hiEngine.GetIncludeTreeForSourceFile(rootFile);
                
                // Print the include tree done on command line option -S
                if (printIncludeTree == true)
                    PrintIncludeTree(incFile,0);
                
                // Get existing color of console
                // change the console output to red or green color
                // based on cycle detection and re-stor the color of 
                // the console.
                ConsoleColor origColor = Console.ForegroundColor;
                if (hiEngine.ExistCycleInCurrentTree(rootFile) == true)
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Cycle detected.");
                    // The tree is printed here even without -S, so with -S a cyclic tree appears
                    // twice.
                    PrintIncludeTree(incFile, 0);
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.Green;
                    Console.WriteLine("No Cycle detected.");
                }
                // Restores the original color so that later console output is not left red or
                // green.
                Console.ForegroundColor = origColor;
            }
            else
                Console.WriteLine("Cannot find given root file " + strRootFilepath);

        }

        // Recursive function to print out the include tree.
        private void PrintIncludeTree(IncludeFile incFileTree, int depth)
        {
            // A null list means a leaf, such as an extern include.
            if (incFileTree == null || incFileTree.IncludeFiles == null)
                return;
            // NOTE: 
            //If there is a cycle in include tree it doesn't mean 
            //that only those files which has Visited == true is the cycle.
            //but the nested included within that file are in cycle.
            foreach (IncludeFile incFile in incFileTree.IncludeFiles)
            {
                // Each line is prefixed with one dash per level and a space, e.g. depth 0 gives "
                // a.h" and depth 2 gives "-- a.h".
                StringBuilder sb = new StringBuilder(depth + 1);
                sb.Append('-', depth);
                Console.WriteLine(sb.ToString() + " " + incFile.FileInformation.Name);
                // Extern includes were not found in the search folders, so there is nothing below
                // them.
                if (incFile.IncludeType != IncludeFile.INCLUDETYPE.EXTERN)
                    PrintIncludeTree(incFile, depth + 1);
            }
        }

        private void PrintHelp()
        {
            ConsoleColor origColor = Console.ForegroundColor;
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine("");
            Console.WriteLine("Kestrel's Header Include Tool");
            Console.WriteLine("Version: 1.0");
            Console.WriteLine("");
            Console.ForegroundColor = origColor;
            Console.WriteLine("Usage:");
            Console.WriteLine("");
            Console.WriteLine("headit [-I path] [-R] [-S] [-T file]");
            Console.WriteLine("------------------------------");
            Console.WriteLine("-I path : paths to search for source files. More than one can be specified.");
            Console.WriteLine("-R      : search given folders recursively.");
            Console.WriteLine("-S      : Print include tree.");
            Console.WriteLine("-T file : file to use as root node for include tree.");
            Console.ForegroundColor = origColor;
           
        }

        // gets the folder path given on the command line specified by -I option
        // For a folder thus got, searches the sub folders also.
        private void AddDirectoryRecursive(string folderStr)
        {
            // The folder is added before its sub folders are listed. An IOException or
            // UnauthorizedAccessException from listing propagates to HandleCommandLine, which
            // aborts.
            hiEngine.AddSearchfolder(folderStr);
            DirectoryInfo di = new DirectoryInfo(folderStr);
            DirectoryInfo[] currentDirectory = di.GetDirectories();
            foreach (DirectoryInfo curDir in currentDirectory)
                AddDirectoryRecursive(curDir.FullName);
        }
          
    }  // end of Class CommandLineHandler

}  // end of namespace HeaderIncludeTool
