using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class SelectPathForm : Form
    {
        public SelectPathForm()
        {
            // Builds every control and layout defined in the designer partial class.
            InitializeComponent();
        }
    }
}
