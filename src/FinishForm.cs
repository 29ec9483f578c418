using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using System.Resources;

namespace Sudoku
{
    public partial class FinishForm : Form
    {
        //this is the form for name input
        private TextBox textBoxName;
        private MainMenu mainMenu;
        private MenuItem menuItemOk;
        private Label label1;
        private int _time;
        private int _mode;
        private string _name;
        private InputPanel inputPanel;
        private Label label2;

        /// <summary>
        /// time is in the units TimeFormatter.Format expects; mode is kept for storing the score.
        /// </summary>
        public FinishForm(int time, int mode)
        {
            this._time = time;
            // Empty until the player enters a name.
            this._name = string.Empty;
            this._mode = mode;

            InitializeComponent();

            // Label is set after InitializeComponent because label2 does not exist before it.
            this.label2.Text = "Your time: " + TimeFormatter.Format(this._time);
        }

        protected override void Dispose(bool disposing)
        {
            //clean the stuff up
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name entered; empty until OK is chosen with one.
        /// </summary>
        public string PlayerName
        {
            get { return this._name; }
        }

        private void menuItemOk_Click(object sender, System.EventArgs e)
        {
            // An empty name leaves the form open.
            if (this.textBoxName.Text.Length > 0)
            {
                this._name = this.textBoxName.Text;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The soft keyboard shows while the name box has the focus.
        /// </summary>
        private void textBoxName_FocusChanged(object sender, System.EventArgs e)
        {
            this.inputPanel.Enabled = this.textBoxName.Focused;
        }

    }
}
