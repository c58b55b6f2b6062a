/*
 * Keeps a list of wizard forms and a current index, hiding the current form and showing its
 * neighbour when asked to step forward or back. Closing any form added through AddForm closes the
 * main form at index 0.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace HeaderIncludeTool
{
    public class WindowManager
    {
        List<IWizardForm> windows;
        int currentFormIndex;
        public IWizardForm MainWizardForm {
            get { return windows.ElementAt(0);}
            set { windows.Insert(0, value);}
        }

        public WindowManager()
        {
            windows = new List<IWizardForm>();
            currentFormIndex = 0;
        }

        public void AddForm(IWizardForm newForm)
        {
            if (newForm != null)
            {
                newForm.getMainForm().FormClosed += new FormClosedEventHandler(WindowManager_FormClosed);
                windows.Add(newForm);
            }
        }
        void WindowManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form Program passes to Application.Run ends the message loop, so closing
            // any step exits the tool.
            MainWizardForm.getMainForm().Close();
        }

        public void ShowNextForm()
        {
            // At the last step the call does nothing, so the index never passes Count - 1.
            if (currentFormIndex < windows.Count - 1)
            {
                windows[currentFormIndex].getMainForm().Visible = false;
                windows[currentFormIndex + 1].getMainForm().Show();
                currentFormIndex++;
            }
        }

        public void ShowPreviousForm()
        {
            if (currentFormIndex > 0)
            {
                windows[currentFormIndex].getMainForm().Visible = false;
                windows[currentFormIndex - 1].getMainForm().Show();
                currentFormIndex--;
            }
        }
    }
}
