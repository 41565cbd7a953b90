/*
 * Main MDI container window whose menu opens a new Alumnos, Profesores or Grupos child on each
 * click, so several copies of one form can be open at once.
 */
using System.Windows.Forms;

namespace MDIEzample.Vistas
{
    class Principal : Form
    {
        public Principal()
        {
            this.Text = "MDIEzample";
            this.IsMdiContainer = true;
            this.Size = new System.Drawing.Size(800, 600);
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("Alumnos", null, (sender, e) => this.Open(new Alumnos()));
            menu.Items.Add("Profesores", null, (sender, e) => this.Open(new Profesores()));
            menu.Items.Add("Grupos", null, (sender, e) => this.Open(new Grupos()));
            this.MainMenuStrip = menu;
            this.Controls.Add(menu);
        }

        private void Open(Form child)
        {
            child.MdiParent = this;
            child.Show();
        }
    }
}
