/*
 * Base form of the program's windows; they use nothing of it beyond Form.
 */
using System.Windows.Forms;

namespace CTtoCode
{
    public class FormBase : Form
    {
    }
}
