using System;
using System.Windows.Forms;
using HeaderIncludeToolPackage.HeaderIncludeEngine;

namespace HeaderIncludeTool
{
    // Second step of the wizard: the source files found in the search folders.
    public partial class Form2 : Form, IWizardForm
    {
        // Shows the forms of the wizard one after another.
        private WindowManager windowManager;
        // The engine that all forms of the wizard share.
        private HeaderIncludeEngine hiEngine;

        // C'tor
        public Form2(WindowManager windowManager, HeaderIncludeEngine hiEngine)
        {
            InitializeComponent();
            this.windowManager = windowManager;
            this.hiEngine = hiEngine;
        }

        public Form getMainForm()
        {
            return this;
        }

        // Lists the source files the engine found, each time the form is shown.
        private void Form2_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden; the list is refilled only when it
            // is shown.
            if (!Visible)
                return;
            // Cleared first so that going Back and then Next again does not list the files twice.
            listBoxSourceFiles.Items.Clear();
            // Full paths are listed, so files with the same name in different folders can be told
            // apart.
            foreach (SourceFile sf in hiEngine.SourceFiles)
                listBoxSourceFiles.Items.Add(sf.fileInfo.FullName);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            windowManager.ShowPreviousForm();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            windowManager.ShowNextForm();
        }
    }
}
