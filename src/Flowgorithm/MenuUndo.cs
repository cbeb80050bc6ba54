// Popup that the editor shows for any other right click on the chart (FormsApp.ShowMenuUndo):
// Undo and Redo. A new popup is made for each showing at a screen point:
// new MenuUndo(screenX, screenY).Show(). It closes itself after a choice or when it loses
// focus.
using System;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class MenuUndo : MenuPopup
    {
        public MenuUndo(int screenX, int screenY)
        {
            InitializeComponent();
            btnUndo.Text = Main.Translation.Get("Menu", "Undo");
            btnRedo.Text = Main.Translation.Get("Menu", "Redo");
            // Only the steps the program can take are offered.
            btnUndo.Enabled = Main.Program.CanUndo;
            btnRedo.Enabled = Main.Program.CanRedo;
            Setup(screenX, screenY, btnUndo, btnRedo);
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            GUI.Undo();
            disappear();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            GUI.Redo();
            disappear();
        }
    }
}
