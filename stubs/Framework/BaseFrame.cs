// Stand-in for the shell framework's base classes of a business module (ELDATRA.DC.INV.CL.BaseFrame):
// a module's main class opens its MDI forms inside the shell's main window.
using System;
using System.Linq;
using System.Windows.Forms;

namespace ELDATRA.DC.INV.CL.BaseFrame
{
    /// <summary>
    /// Entry of a business module; the shell calls OnDrillDown from its menu.
    /// </summary>
    public class BaseMain
    {
        public virtual bool OnDrillDown()
        {
            return false;
        }

        /// <summary>
        /// Creates the form with this module, makes it a child of the shell's MDI window, loads and shows it.
        /// </summary>
        public void ShowForm(Type formType)
        {
            BaseMdiForm form = (BaseMdiForm)Activator.CreateInstance(formType, this);
            form.MdiParent = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer);
            form.OnLoad();
            form.Show();
        }
    }

    /// <summary>
    /// Base of a module's MDI child forms.
    /// </summary>
    public class BaseMdiForm : Form
    {
        public BaseMdiForm(BaseMain businessMain, string formId)
        {
        }

        /// <summary>
        /// Toolbar buttons the shell shows for this form.
        /// </summary>
        public ButtonEnum[] Buttons { get; set; }

        public virtual bool OnLoad()
        {
            return true;
        }
    }

    /// <summary>
    /// Toolbar buttons of the shell; this project's form shows none.
    /// </summary>
    public enum ButtonEnum
    {
    }
}
