/*
 * Dialog for editing one area through public address, name, position and size inputs.
 */
using System.Windows.Forms;
using AForge.Video.DirectShow;

namespace CameraS88
{
    public partial class ItemEditForm : Form
    {
        public ItemEditForm()
        {
            InitializeComponent();
        }
    }
}
