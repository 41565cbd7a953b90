/*
 * Integration tests that run the Controladores classes against the database named by the
 * MDIEzample connection string. The constructor rebuilds Program.da before each test, because
 * xUnit creates a new class instance per test. Each add/list test uses a GUID-suffixed name so it
 * finds its own row among existing data. The CRUD tests then update and delete by the id they read
 * back. The last test checks that a failed call sets the error state and that the next call clears
 * it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Xunit;

namespace MDIEzample.Tests
{
    public class ControladoresTests
    {
        public ControladoresTests()
        {
            Program.da = new DBAccess.DataAccess(ConfigurationManager.ConnectionStrings["MDIEzample"].ConnectionString);
        }

        private static DataRow Find(System.Data.DataTable tbl, string column, string value)
        {
            // SingleOrDefault gives null when nothing matches, which the delete assertions rely
            // on, and throws if two rows match.
            return tbl.Rows.Cast<DataRow>().SingleOrDefault(row => Convert.ToString(row[column]) == value);
        }

        [Fact]
        public void AlumnosAddListChangeDelete()
        {
            string name = "alumno " + Guid.NewGuid();
            Controladores.Alumno alumno = new Controladores.Alumno();
            alumno.Insert(name, "555-1001");
            DataRow row = Find(new Controladores.Alumno().Select(), "name", name);
            Assert.Equal("555-1001", row["phone"]);

            int id = Convert.ToInt32(row["id"]);
            alumno.Update(id, name + " b", "555-1002");
            Assert.Equal("555-1002", Find(new Controladores.Alumno().Select(), "name", name + " b")["phone"]);

            alumno.Delete(id);
            Assert.Null(Find(new Controladores.Alumno().Select(), "id", id.ToString()));
            Assert.False(alumno.isError);
        }

        [Fact]
        public void ProfesoresAddListChangeDelete()
        {
            string name = "profesor " + Guid.NewGuid();
            Controladores.Profesor profesor = new Controladores.Profesor();
            profesor.Insert(name, "555-2001");
            DataRow row = Find(new Controladores.Profesor().Select(), "name", name);
            Assert.Equal("555-2001", row["phone"]);

            int id = Convert.ToInt32(row["id"]);
            profesor.Update(id, name + " b", "555-2002");
            Assert.Equal("555-2002", Find(new Controladores.Profesor().Select(), "name", name + " b")["phone"]);

            profesor.Delete(id);
            Assert.Null(Find(new Controladores.Profesor().Select(), "id", id.ToString()));
            Assert.False(profesor.isError);
        }

        [Fact]
        public void GruposAddList()
        {
            string name = "grupo " + Guid.NewGuid();
            Controladores.Grupo grupo = new Controladores.Grupo();
            grupo.Insert(name);
            Assert.NotNull(Find(grupo.Select(), "nombre", name));
            Assert.False(grupo.isError);
        }

        [Fact]
        public void RefusedCallSetsErrorAndNextCallSucceeds()
        {
            Controladores.Alumno refused = new Controladores.Alumno();
            // A 21-character phone is expected to be refused by the database; the assertions show
            // the failure is reported through the flag and message, not thrown.
            refused.Insert("alumno", new string('9', 21));
            Assert.True(refused.isError);
            Assert.Contains("too long", refused.errorDescription);
            refused.Select();
            Assert.False(refused.isError);

            Controladores.Profesor profesor = new Controladores.Profesor();
            profesor.Insert("profesor", new string('9', 21));
            Assert.True(profesor.isError);
            // The delete of id 0 is expected to succeed, clearing the flag left by the failed
            // insert on the same object.
            profesor.Delete(0);
            Assert.False(profesor.isError);

            Controladores.Alumno next = new Controladores.Alumno();
            next.Select();
            Assert.False(next.isError);
        }
    }
}
