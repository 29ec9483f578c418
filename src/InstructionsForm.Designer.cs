using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    public partial class InstructionsForm
    {
        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.menuItemExit = new MenuItem();
            this.mainMenu.MenuItems.Add(this.menuItemExit);
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(240, 268);
            this.Menu = this.mainMenu;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Instructions";
        }
    }
}
