/*
 * Form that lists Controladores.Grupo records in a read-only grid and adds a new one from a single
 * name box. The add handler inserts through a fresh controller, shows any recorded error in a
 * message box, and then reloads the grid.
 */
using System;
using System.Windows.Forms;

namespace MDIEzample.Vistas
{
    class Grupos : Form
    {
        private DataGridView grid = new DataGridView();
        private TextBox name = new TextBox();

        public Grupos()
        {
            this.Text = "Grupos";
            this.Size = new System.Drawing.Size(500, 400);
            this.name.SetBounds(10, 10, 150, 20);
            this.grid.SetBounds(10, 70, 460, 280);
            this.grid.ReadOnly = true;
            // Hides the grid's blank new-row line, since adding goes only through the button.
            this.grid.AllowUserToAddRows = false;
            Button add = new Button();
            add.Text = "Agregar";
            add.SetBounds(10, 40, 80, 23);
            add.Click += this.InsertClick;
            this.Controls.AddRange(new Control[] { this.name, add, this.grid });
            this.LoadGrid();
        }

        private void LoadGrid()
        {
            Controladores.Grupo grupo = new Controladores.Grupo();
            this.grid.DataSource = grupo.Select();
            if (grupo.isError)
            {
                MessageBox.Show(grupo.errorDescription);
            }
        }

        private void InsertClick(object sender, EventArgs e)
        {
            Controladores.Grupo grupo = new Controladores.Grupo();
            grupo.Insert(this.name.Text);
            if (grupo.isError)
            {
                MessageBox.Show(grupo.errorDescription);
            }
            // Reloading even after a failed insert keeps the grid matching what the database now
            // holds.
            this.LoadGrid();
        }
    }
}
