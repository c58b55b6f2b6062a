/*
 * Starts the tool in one of two modes: with any argument it runs the console handler, otherwise it
 * builds a three-step wizard whose forms share one engine and runs the first.
 */
using System;
using System.Windows.Forms;

namespace HeaderIncludeTool
{
    static class Program
    {
        static string[] commandLineArgs;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            commandLineArgs = Environment.GetCommandLineArgs();
            // Index 0 holds the program path, so more than one entry means options were given.
            if (commandLineArgs.Length > 1)
            {
                CommandLineHandler cmdLineHandler = new CommandLineHandler(commandLineArgs);
                cmdLineHandler.HandleCommandLine();
                // Sends an Enter keystroke once the handler finishes.
                SendKeys.SendWait("{ENTER}");
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                WindowManager windowManager = new WindowManager();
                HeaderIncludeToolPackage.HeaderIncludeEngine.HeaderIncludeEngine hiEngine =
                    new HeaderIncludeToolPackage.HeaderIncludeEngine.HeaderIncludeEngine();
                Form1 form1 = new Form1(windowManager, hiEngine);
                // The setter inserts at index 0, making form1 the first step that Application.Run
                // shows.
                windowManager.MainWizardForm = form1;
                Form2 form2 = new Form2(windowManager, hiEngine);
                windowManager.AddForm(form2);
                Form3 form3 = new Form3(windowManager, hiEngine);
                windowManager.AddForm(form3);
                Application.Run(windowManager.MainWizardForm.getMainForm());
            }
        }
    }
}
