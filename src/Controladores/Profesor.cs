/*
 * Passes teacher list, insert, update and delete requests to a Modelos.Profesor instance and
 * copies the model's error state onto itself. The caller reads isError and errorDescription here
 * after each call. Every method clears the flag before delegating, so a failure reported by one
 * call does not carry over into the next successful one.
 */
using System.Linq;

namespace MDIEzample.Controladores
{
    class Profesor : DBAccess.ErrorHandler
    {
        private Modelos.Profesor profesor;

        public Profesor()
        {
            this.profesor = new Modelos.Profesor();
        }
        
        public System.Data.DataTable Select()
        {
            this.isError = false;
            System.Data.DataTable tbl = this.profesor.Select();
            if (this.profesor.isError)
            {
                this.isError = true;
                this.errorDescription = this.profesor.errorDescription;
            }
            return tbl;
        }
        public void Insert(string name, string phone)
        {
            this.isError = false;
            this.profesor = new Modelos.Profesor(name,phone);
            this.profesor.Insert();
            if (this.profesor.isError)
            {
                this.isError = true;
                this.errorDescription = this.profesor.errorDescription;
            }
        }
        public void Update(int id, string name, string phone)
        {
            this.isError = false;
            // The model's Update reads name and phone from its own properties and takes only the
            // id, so a model holding the new values is built first.
            this.profesor = new Modelos.Profesor(name, phone);
            this.profesor.Update(id);
            if (this.profesor.isError)
            {
                this.isError = true;
                this.errorDescription = this.profesor.errorDescription;
            }
        }
        public void Delete(int id)
        {
            this.isError = false;
            this.profesor.Delete(id);
            if (this.profesor.isError)
            {
                this.isError = true;
                this.errorDescription = this.profesor.errorDescription;
            }
        }
    }
}
