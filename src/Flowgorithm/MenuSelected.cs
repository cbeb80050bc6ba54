// Popup that the editor shows for a right click on selected shapes (FormsApp.ShowMenuSelected):
// Cut, Copy and Delete for the selection. A new popup is made for each showing at a screen
// point: new MenuSelected(screenX, screenY).Show(). It closes itself after a choice or when it
// loses focus.
using System;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class MenuSelected : MenuPopup
    {
        public MenuSelected(int screenX, int screenY)
        {
            InitializeComponent();
            btnCut.Text = Main.Translation.Get("Menu", "Cut");
            btnCopy.Text = Main.Translation.Get("Menu", "Copy");
            btnDelete.Text = Main.Translation.Get("Menu", "Delete");
            Setup(screenX, screenY, btnCut, btnCopy, btnDelete);
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            GUI.Cut();
            disappear();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            GUI.Copy();
            disappear();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            GUI.Delete();
            disappear();
        }
    }
}
