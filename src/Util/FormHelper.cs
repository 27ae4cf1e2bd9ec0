/*
 * Reuses the first open form of type T and activates it; if there is none, it creates, shows and
 * activates a new one.
 */
using System.Linq;
using System.Windows.Forms;

namespace TaldaZo.Util
{
    public class FormHelper
    {

        public static void ShowOrActivateForm<T>(Form fromForm = null) where T : Form, new()
        {
            T val = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (val == null)
            {
                val = new T();
                val.Show();
                val.Activate();
            }
            else
            {
                val.Activate();
            }
        }
    }
}
