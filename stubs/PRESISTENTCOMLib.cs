// Stand-in for the commerce system's PRESISTENTCOMLib COM library, its persistence layer: each
// database registered with SetDbPath is a DataSet kept as an XML file with its schema.
using System;
using System.Collections.Generic;
using System.Data;

namespace PRESISTENTCOMLib
{
    public class DBmanipulator
    {
        // The paths given to SetDbPath, by database name, for the other stand-ins.
        internal static readonly Dictionary<string, string> Paths = new Dictionary<string, string>();

        public string ApplicationName { get; set; }

        public void SetDbPath(string name, string path, string user, string password, string kind)
        {
            Paths[name] = path;
        }

        // Reads the database registered under this name.
        public static DataSet Open(string name)
        {
            DataSet data = new DataSet();
            data.ReadXml(Paths[name]);
            // Rows start as saved, so a deleted row keeps its values for reading.
            data.AcceptChanges();
            return data;
        }
    }

    public interface IPersistentObject
    {
        string Name { get; }
    }

    public interface IPersistentSet
    {
        IPsetItemCol GetPsetItemCol();
    }

    public interface IPsetItemCol
    {
        int Count();

        IPersistentObject Item(int index);
    }

    public class PsetItemCol : List<IPersistentObject>, IPsetItemCol
    {
        public PsetItemCol(IEnumerable<IPersistentObject> items) : base(items)
        {
        }

        int IPsetItemCol.Count()
        {
            return this.Count;
        }

        // Items are 1-based; an index past the end gives null.
        public IPersistentObject Item(int index)
        {
            return index <= this.Count ? this[index - 1] : null;
        }
    }

    // An object that reads and writes its own row of the order server's database.
    public class PersistentObject : IPersistentObject
    {
        internal readonly DataRow Row;

        public PersistentObject(DataRow row)
        {
            this.Row = row;
        }

        public string Name
        {
            get { return this.Get("Name") as string; }
        }

        // A deleted row is read as it was before.
        protected object Get(string column)
        {
            return this.Row[column, this.Row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
        }

        // The rows of a table whose column holds the value, deleted rows left out.
        internal DataRow[] Rows(string table, string column, object value)
        {
            return Array.FindAll(this.Row.Table.DataSet.Tables[table].Select(), row => row[column].Equals(value));
        }

        // Saves the whole database, which leaves out the deleted rows.
        public void Update()
        {
            this.Row.Table.DataSet.WriteXml(DBmanipulator.Paths["OrderServer"], XmlWriteMode.WriteSchema);
        }
    }
}
