/*
 * Lists and inserts rows of the grupo table through the shared Program.da object and copies its
 * error state after each call. Insert sends the name value as the @name parameter and stores the
 * id the database returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MDIEzample.Modelos
{
    class Grupo : DBAccess.ErrorHandler
    {
        public int id { get; set; }
        public string name { get; set; }

        public Grupo() { }

        public Grupo(string name)
        {
            this.name = name;
        }

        public System.Data.DataTable Select()
        {
            this.isError = false;
            System.Data.DataTable tbl = Program.da.SqlQuery("select * from grupo;", new Dictionary<string, object>());
            if (Program.da.isError)
            {
                this.isError = true;
                this.errorDescription = Program.da.errorDescription;
            }
            return tbl;
        }
        public void Insert()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("name", this.name);

            // The parameter key is name but the column written is nombre. The returning id clause
            // makes the insert yield a row, so SqlQuery is used.
            System.Data.DataTable tbl = Program.da.SqlQuery("insert into grupo (nombre) values (@name) returning id;", parameters);
            if (Program.da.isError)
            {
                this.isError = true;
                this.errorDescription = Program.da.errorDescription;
            }

            else if (tbl.Rows.Count > 0)
            {
                this.id = Convert.ToInt32(tbl.Rows[0]["id"]);
            }
        }
    }
}
