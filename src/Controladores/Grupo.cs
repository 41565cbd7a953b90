/*
 * Forwards group listing and insertion to a Modelos.Grupo instance and mirrors that model's
 * isError and errorDescription onto itself, resetting the flag at the start of each call.
 */
using System.Linq;

namespace MDIEzample.Controladores
{
    class Grupo : DBAccess.ErrorHandler
    {
        private Modelos.Grupo grup;

        public Grupo()
        {
            this.grup = new Modelos.Grupo();
        }
        public System.Data.DataTable Select()
        {
            this.isError = false;
            System.Data.DataTable tbl = this.grup.Select();
            if (this.grup.isError)
            {
                this.isError = true;
                this.errorDescription = this.grup.errorDescription;
            }
            return tbl;
        }

        public void Insert(string name)
        {
            this.isError = false;
            // A fresh model holds the name for the insert, and a later Select runs on this new
            // instance.
            this.grup = new Modelos.Grupo(name);
            this.grup.Insert();
            if (this.grup.isError)
            {
                this.isError = true;
                this.errorDescription = this.grup.errorDescription;
            }
        }
    }
}
