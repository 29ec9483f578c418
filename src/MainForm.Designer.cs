using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    public partial class MainForm
    {
        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.pictureBox.Bounds = new Rectangle(0, 0, 240, 268);
            this.pictureBox.Image = AppResources.Image.ReadBmpFromResources("menu_background.png");
            this.Controls.Add(this.pictureBox);
            this.ClientSize = new Size(240, 268);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
