using System.Windows.Forms;

namespace Taltero.SPS2012.Tool.UI.Forms
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            // Builds every control and layout defined in the designer partial class.
            InitializeComponent();
        }
    }
}
