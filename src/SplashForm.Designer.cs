using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    public partial class SplashForm
    {
        private void InitializeComponent()
        {
            this.timer1 = new Timer();
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ClientSize = new Size(240, 268);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sudoku";
        }
    }
}
