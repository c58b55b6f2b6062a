/*
 * Drives the three wizard forms by clicking their buttons, on one engine and one WindowManager
 * shared by all three. It checks that Add ignores text that is not an existing folder, that a
 * failing search shows a message and keeps the first form, then the file list, the include tree
 * with its cycle colours, the Back buttons, and closing.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HeaderIncludeToolPackage.HeaderIncludeEngine;
using Xunit;

namespace HeaderIncludeTool.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Controls are looked up by the Name the designer gives them, so renaming a control breaks
        /// these lookups.
        /// </summary>
        private static void click(Form form, string buttonName)
        {
            ((Button)form.Controls[buttonName]).PerformClick();
        }

        [Fact]
        public void WizardListsFilesThenShowsTheirTreesAndCycle()
        {
            using (CFiles files = new CFiles(
                "main.c", "#include \"a.h\"\n", "a.h", "#include \"b.h\"\n", "b.h", "#include \"a.h\"\n"))
            {
                // The wizard as Program.Main builds it.
                WindowManager windowManager = new WindowManager();
                HeaderIncludeEngine hiEngine = new HeaderIncludeEngine();
                Form1 form1 = new Form1(windowManager, hiEngine);
                windowManager.MainWizardForm = form1;
                Form2 form2 = new Form2(windowManager, hiEngine);
                windowManager.AddForm(form2);
                Form3 form3 = new Form3(windowManager, hiEngine);
                windowManager.AddForm(form3);
                form1.Show();

                ListBox folders = (ListBox)form1.Controls["listBoxFolders"];
                // An empty text box is not an existing folder, so nothing is added.
                click(form1, "buttonAdd");
                Assert.Empty(folders.Items);
                form1.Controls["textBoxFolder"].Text = files.Folder;
                click(form1, "buttonAdd");
                Assert.Equal(new[] { files.Folder }, folders.Items.Cast<string>());

                // A folder that can no longer be read: Next shows why and stays.
                Directory.Move(files.Folder, files.Folder + "-moved");
                // MessageBox.Show blocks the click until the box closes. A WinForms Timer still
                // ticks during that modal loop, finds the open form that is not a wizard form, and
                // closes it, letting the click return.
                bool messageShown = false;
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    Form messageBox = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !(form is IWizardForm));
                    if (messageBox != null)
                    {
                        timer.Stop();
                        messageShown = true;
                        messageBox.Close();
                    }
                };
                timer.Start();
                click(form1, "buttonNext");
                // The folder is moved back before any assert, so CFiles can still delete it if an
                // assert fails.
                Directory.Move(files.Folder + "-moved", files.Folder);
                Assert.True(messageShown);
                Assert.True(form1.Visible);

                click(form1, "buttonNext");
                Assert.True(form2.Visible);
                Assert.False(form1.Visible);
                ListBox sourceFiles = (ListBox)form2.Controls["listBoxSourceFiles"];
                // main.c, a.h and b.h are all listed, so headers count as source files too.
                Assert.Equal(3, sourceFiles.Items.Count);
                Assert.Contains(hiEngine.GetSourceFileObjectByFilename("main.c").fileInfo.FullName, sourceFiles.Items.Cast<string>());

                click(form2, "buttonNext");
                TreeView tree = (TreeView)form3.Controls["treeViewIncludes"];
                TreeNode mainNode = tree.Nodes.Cast<TreeNode>().Single(node => node.Text == "main.c");
                Assert.Equal("a.h", mainNode.Nodes[0].Text);
                Assert.Equal("b.h", mainNode.Nodes[0].Nodes[0].Text);
                Assert.Equal("a.h", mainNode.Nodes[0].Nodes[0].Nodes[0].Text);
                // The engine gives the repeated a.h no children, so the tree walk stops there
                // instead of looping.
                Assert.Empty(mainNode.Nodes[0].Nodes[0].Nodes[0].Nodes);
                Assert.Equal(Color.Red, mainNode.ForeColor);
                Label verdict = (Label)form3.Controls["labelCycle"];
                Assert.Equal("Cycle detected.", verdict.Text);
                Assert.Equal(Color.Red, verdict.ForeColor);

                click(form3, "buttonBack");
                Assert.True(form2.Visible);
                click(form2, "buttonBack");
                Assert.True(form1.Visible);

                // Closing a later form ends the program by closing the main form.
                form2.Close();
                // Closing form2 must dispose form1, not just hide it.
                Assert.True(form1.IsDisposed);
            }
        }
    }
}
