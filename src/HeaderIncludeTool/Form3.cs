using System;
using System.Drawing;
using System.Windows.Forms;
using HeaderIncludeToolPackage.HeaderIncludeEngine;
using HeaderIncludeTool.HeaderIncludeEnginePackage;

namespace HeaderIncludeTool
{
    // Last step of the wizard: the include tree of each source file found,
    // and whether any of them has a cycle.
    public partial class Form3 : Form, IWizardForm
    {
        // Shows the forms of the wizard one after another.
        private WindowManager windowManager;
        // The engine that all forms of the wizard share.
        private HeaderIncludeEngine hiEngine;

        // C'tor
        public Form3(WindowManager windowManager, HeaderIncludeEngine hiEngine)
        {
            InitializeComponent();
            this.windowManager = windowManager;
            this.hiEngine = hiEngine;
        }

        public Form getMainForm()
        {
            return this;
        }

        // Builds and shows the include tree of every source file, each time the form is shown.
        // A file whose tree has a cycle is shown in red.
        private void Form3_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            bool cycleFound = false;
            // Cleared first so that showing the form again does not add the trees twice.
            treeViewIncludes.Nodes.Clear();
            foreach (SourceFile sf in hiEngine.SourceFiles)
            {
                // Each tree is rebuilt every time the form is shown, before it is fetched and
                // checked for a cycle.
                hiEngine.BuildIncludeTreeForSourceFile(sf);
                TreeNode fileNode = treeViewIncludes.Nodes.Add(sf.fileInfo.Name);
                addIncludeNodes(fileNode.Nodes, hiEngine.GetIncludeTreeForSourceFile(sf));
                if (hiEngine.ExistCycleInCurrentTree(sf))
                {
                    fileNode.ForeColor = Color.Red;
                    cycleFound = true;
                }
            }
            // The label sums up all the files: one cycle anywhere makes it red.
            labelCycle.Text = cycleFound ? "Cycle detected." : "No Cycle detected.";
            labelCycle.ForeColor = cycleFound ? Color.Red : Color.Green;
        }

        // Adds the include tree below the given nodes, walked as the command line prints it:
        // nothing below an extern include.
        private void addIncludeNodes(TreeNodeCollection nodes, IncludeFile incFileTree)
        {
            // A null list means a leaf, such as an extern include.
            if (incFileTree.IncludeFiles == null)
                return;
            foreach (IncludeFile incFile in incFileTree.IncludeFiles)
            {
                TreeNode node = nodes.Add(incFile.FileInformation.Name);
                if (incFile.IncludeType != IncludeFile.INCLUDETYPE.EXTERN)
                    addIncludeNodes(node.Nodes, incFile);
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            windowManager.ShowPreviousForm();
        }
    }
}
