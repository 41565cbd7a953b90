/*
 * Form for listing, adding, editing and deleting Controladores.Profesor records in a grid, with
 * name and phone text boxes. Every handler uses a new controller instance, shows its error message
 * if the call failed, and reloads the grid. Choosing a row fills the boxes from its name and phone
 * cells. Update and delete take the integer in that row's id cell.
 */
using System;
using System.Windows.Forms;

namespace MDIEzample.Vistas
{
    class Profesores : Form
    {
        private DataGridView grid = new DataGridView();
        private TextBox name = new TextBox();
        private TextBox phone = new TextBox();

        public Profesores()
        {
            this.Text = "Profesores";
            this.Size = new System.Drawing.Size(500, 400);
            this.name.SetBounds(10, 10, 150, 20);
            this.phone.SetBounds(170, 10, 150, 20);
            this.grid.SetBounds(10, 70, 460, 280);
            // With selection limited to one full row and editing off, CurrentRow always stands for
            // a single record whose cells the handlers read by name.
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.MultiSelect = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.SelectionChanged += this.GridSelectionChanged;
            this.Controls.AddRange(new Control[] { this.name, this.phone, this.grid });
            this.AddButton("Agregar", 10, this.InsertClick);
            this.AddButton("Modificar", 100, this.UpdateClick);
            this.AddButton("Eliminar", 190, this.DeleteClick);
            this.LoadGrid();
        }

        /// <summary>
        /// Lays buttons in one row at y 40; 80-pixel widths at lefts 10, 100 and 190 give 10-pixel
        /// gaps.
        /// </summary>
        private void AddButton(string text, int left, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(left, 40, 80, 23);
            button.Click += click;
            this.Controls.Add(button);
        }

        private void LoadGrid()
        {
            Controladores.Profesor profesor = new Controladores.Profesor();
            this.grid.DataSource = profesor.Select();
            // Any failure is reported only after the data source has been set.
            this.ShowError(profesor);
        }

        private void ShowError(DBAccess.ErrorHandler controller)
        {
            if (controller.isError)
            {
                MessageBox.Show(controller.errorDescription);
            }
        }

        private void GridSelectionChanged(object sender, EventArgs e)
        {
            if (this.grid.CurrentRow != null)
            {
                // A DBNull cell becomes an empty string here, so a missing phone empties the box
                // instead of showing stale text.
                this.name.Text = Convert.ToString(this.grid.CurrentRow.Cells["name"].Value);
                this.phone.Text = Convert.ToString(this.grid.CurrentRow.Cells["phone"].Value);
            }
        }

        private void InsertClick(object sender, EventArgs e)
        {
            Controladores.Profesor profesor = new Controladores.Profesor();
            profesor.Insert(this.name.Text, this.phone.Text);
            this.ShowError(profesor);
            this.LoadGrid();
        }

        private void UpdateClick(object sender, EventArgs e)
        {
            if (this.grid.CurrentRow != null)
            {
                Controladores.Profesor profesor = new Controladores.Profesor();
                profesor.Update(Convert.ToInt32(this.grid.CurrentRow.Cells["id"].Value), this.name.Text, this.phone.Text);
                this.ShowError(profesor);
                this.LoadGrid();
            }
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            if (this.grid.CurrentRow != null)
            {
                Controladores.Profesor profesor = new Controladores.Profesor();
                profesor.Delete(Convert.ToInt32(this.grid.CurrentRow.Cells["id"].Value));
                this.ShowError(profesor);
                this.LoadGrid();
            }
        }
    }
}
