using System.Drawing;
using System.Windows.Forms;

namespace Sudoku
{
    public partial class GameForm
    {
        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.menuItemView = new MenuItem();
            this.menuItemNew = new MenuItem();
            this.menuItemSettings = new MenuItem();
            this.menuItemInstructions = new MenuItem();
            this.timer1 = new Timer();
            this.mainMenu.MenuItems.Add(this.menuItemView);
            this.menuItemView.Text = "Menu";
            this.menuItemView.MenuItems.Add(this.menuItemNew);
            this.menuItemView.MenuItems.Add(this.menuItemSettings);
            this.menuItemView.MenuItems.Add(this.menuItemInstructions);
            this.menuItemNew.Text = "New";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            this.menuItemSettings.Text = "Settings";
            this.menuItemSettings.Popup += new System.EventHandler(this.menuItemSettings_Popup);
            foreach (string level in System.Enum.GetNames(typeof(PuzzleGenerator.Difficulty)))
            {
                this.menuItemSettings.MenuItems.Add(level, new System.EventHandler(this.menuItemLevel_Click));
            }
            this.menuItemInstructions.Text = "Instructions";
            this.menuItemInstructions.Click += new System.EventHandler(this.menuItemInstructions_Click);
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(240, 268);
            this.Menu = this.mainMenu;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sudoku";
        }
    }
}
