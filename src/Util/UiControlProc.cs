/*
 * Finds the one checked RadioButton among a control's direct children; none or several checked
 * makes Single throw, yielding null.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Util
{
    class UiControlProc
    {
        public static RadioButton GetCheckedRadioButton(Control c)
        {
            try
            {
                return c.Controls.OfType<RadioButton>().Single(rb => rb.Checked);
            }
            catch
            {
                return null;
            }
        }
    }
}
