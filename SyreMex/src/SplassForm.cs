/*
 * Keeps at most one splash window in a static field. Showing it again while one is open does
 * nothing, and closing clears the field so it can be shown anew.
 */
using System.Drawing;
using System.Windows.Forms;

namespace piposbak
{
    /// <summary>
    /// The splash window shown while the program starts.
    /// </summary>
    public class SplassForm : Form
    {
        private static SplassForm splash;

        private Label label1;

        public SplassForm()
        {
            InitializeComponent();
        }

        public static void ShowSplashScreen()
        {
            if (splash == null)
            {
                splash = new SplassForm();
                splash.Show();
                // Lets the window paint before startup work continues on this thread.
                Application.DoEvents();
            }
        }

        public static void CloseForm()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            SuspendLayout();
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("Sylfaen", 24f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Gold;
            label1.Name = "label1";
            label1.Text = "SyreMex";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            BackColor = Color.SaddleBrown;
            ClientSize = new Size(360, 160);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SplassForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SyreMex";
            ResumeLayout(false);
        }
    }
}
