using System;
using System.IO;
using System.Windows.Forms;
using HeaderIncludeToolPackage.HeaderIncludeEngine;

namespace HeaderIncludeTool
{
    // First step of the wizard: the folders to search for source files.
    public partial class Form1 : Form, IWizardForm
    {
        // Shows the forms of the wizard one after another.
        private WindowManager windowManager;
        // The engine that all forms of the wizard share.
        private HeaderIncludeEngine hiEngine;

        // C'tor
        public Form1(WindowManager windowManager, HeaderIncludeEngine hiEngine)
        {
            InitializeComponent();
            this.windowManager = windowManager;
            this.hiEngine = hiEngine;
        }

        public Form getMainForm()
        {
            return this;
        }

        // Adds the folder typed in the text box to the search folders, if it exists.
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Only existing folders are added, and the list box shows exactly what was passed to
            // the engine.
            if (Directory.Exists(textBoxFolder.Text))
            {
                hiEngine.AddSearchfolder(textBoxFolder.Text);
                listBoxFolders.Items.Add(textBoxFolder.Text);
            }
        }

        private void checkBoxSubFolders_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the command line, the flag is handed to the engine instead of adding each sub
            // folder here.
            hiEngine.SearchDirectoryRecursive = checkBoxSubFolders.Checked;
        }

        // Searches the folders for source files and shows the next form,
        // or the reason a folder cannot be read.
        private void buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The search must finish before the next form lists its results. On failure the
                // wizard stays on this form.
                hiEngine.StartOverallFileSearch();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            windowManager.ShowNextForm();
        }
    }
}
