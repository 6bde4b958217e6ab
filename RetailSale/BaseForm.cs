/*
 * Plain Windows Forms base form whose constructor only runs the designer setup.
 */
using System.Windows.Forms;

namespace RetailSale
{
    public partial class BaseForm : Form
    {
        public BaseForm()
        {
            InitializeComponent();
        }
    }
}
