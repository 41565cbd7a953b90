/*
 * Passes student list, insert, update and delete requests from the caller to a Modelos.Alumno
 * instance and copies its error state onto itself. Callers check isError and errorDescription on
 * this controller after each call. Each method clears the flag first, then calls the model, then
 * copies the error if the model reports one.
 */
using System.Linq;

namespace MDIEzample.Controladores
{
    class Alumno : DBAccess.ErrorHandler
    {
        /// <summary>
        /// Insert and Update replace this with a model carrying the new values. Select and Delete
        /// use whichever instance is held at that moment.
        /// </summary>
        private Modelos.Alumno alumnos;

        public Alumno()
        {
            this.alumnos = new Modelos.Alumno();
        }

        public System.Data.DataTable Select()
        {
            this.isError = false;
            System.Data.DataTable tbl = this.alumnos.Select();
            if (this.alumnos.isError)
            {
                this.isError = true;
                this.errorDescription = this.alumnos.errorDescription;
            }
            return tbl;
        }
        public void Insert(string name, string phone)
        {
            this.isError = false;
            this.alumnos = new Modelos.Alumno(name, phone);
            this.alumnos.Insert();
            if (this.alumnos.isError)
            {
                this.isError = true;
                this.errorDescription = this.alumnos.errorDescription;
            }
        }
        public void Update(int id, string name, string phone)
        {
            this.isError = false;
            this.alumnos = new Modelos.Alumno(name, phone);
            this.alumnos.Update(id);
            if (this.alumnos.isError)
            {
                this.isError = true;
                this.errorDescription = this.alumnos.errorDescription;
            }
        }
        public void Delete(int id)
        {
            this.isError = false;
            this.alumnos.Delete(id);
            if (this.alumnos.isError)
            {
                this.isError = true;
                this.errorDescription = this.alumnos.errorDescription;
            }
        }
    }
}
