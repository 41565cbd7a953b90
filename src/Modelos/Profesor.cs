/*
 * Runs the SQL for the profesor table through the shared Program.da object, with values passed as
 * named parameters whose keys match the @ placeholders. Each method reads Program.da.isError right
 * after its call and copies the description onto its own fields. Insert uses SqlQuery because the
 * returning id clause yields a row, and stores that id. Delete and Update use SqlStatement and
 * return nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MDIEzample.Modelos
{
    class Profesor : DBAccess.ErrorHandler
    {
        public int id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }

        public Profesor() { }

        public Profesor(string name, string phone)
        {
            this.name = name;
            this.phone = phone;
        }
       
        public System.Data.DataTable Select()
        {
            this.isError = false;
            System.Data.DataTable tbl = Program.da.SqlQuery("select * from profesor;",new Dictionary<string, object>());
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
            parameters.Add("phone", this.phone);
            // If the database returns a row with id 7, this.id becomes 7. An empty result or an
            // error leaves id unchanged.
            System.Data.DataTable tbl = Program.da.SqlQuery("insert into profesor (name, phone) values (@name, @phone) returning id;", parameters);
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
        public void Delete(int id)
        {
            this.isError = false;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The key id matches the @id placeholder in the statement below.
            parameters.Add("id", id);
            Program.da.SqlStatement("delete from profesor where id = @id", parameters);
            if (Program.da.isError)
            {
                this.isError = true;
                this.errorDescription = Program.da.errorDescription;
            }
        }
        public void Update(int id)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("name", this.name);
            parameters.Add("phone", this.phone);
            // The id comes from the argument rather than this.id, so the caller picks which row
            // receives the name and phone held by this instance.
            parameters.Add("id", id);
            Program.da.SqlStatement("update profesor set name= @name, phone=@phone where id = @id", parameters);
            if (Program.da.isError)
            {
                this.isError = true;
                this.errorDescription = Program.da.errorDescription;
            }
        }
    }
}
