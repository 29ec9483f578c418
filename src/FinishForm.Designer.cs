using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace Sudoku
{
    public partial class FinishForm
    {
        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.menuItemOk = new MenuItem();
            this.label1 = new Label();
            this.textBoxName = new TextBox();
            this.label2 = new Label();
            this.inputPanel = new InputPanel();
            this.mainMenu.MenuItems.Add(this.menuItemOk);
            this.menuItemOk.Text = "OK";
            this.menuItemOk.Click += new System.EventHandler(this.menuItemOk_Click);
            this.label1.Bounds = new Rectangle(10, 10, 220, 20);
            this.label1.Text = "Well done! Enter your name:";
            this.textBoxName.Bounds = new Rectangle(10, 35, 220, 20);
            this.textBoxName.GotFocus += new System.EventHandler(this.textBoxName_FocusChanged);
            this.textBoxName.LostFocus += new System.EventHandler(this.textBoxName_FocusChanged);
            this.label2.Bounds = new Rectangle(10, 65, 220, 20);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label2);
            this.ClientSize = new Size(240, 268);
            this.Menu = this.mainMenu;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Finish";
        }
    }
}
