using System.Windows.Forms;

namespace CameraS88
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// The setting controls are public so the caller can set and read them directly.
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
        }
    }
}
