/*
 * Lets the window manager reach the Form behind each wizard step.
 */
using System.Windows.Forms;

namespace HeaderIncludeTool
{
   public interface IWizardForm
    {
       Form getMainForm();
    }
}
