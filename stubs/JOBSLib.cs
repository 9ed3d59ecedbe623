// Stand-in for the commerce system's JOBSLib COM library: the job activators, rows of Jobs in
// the order server's database; running one writes its name to standard output.
using System;
using System.Data;
using System.Linq;
using PRESISTENTCOMLib;

namespace JOBSLib
{
    public interface IJob
    {
        void Run();
    }

    public interface IJobActivator
    {
        int Priority { get; }
    }

    public class JobActivatorFactory : IPersistentSet
    {
        public IPsetItemCol GetPsetItemCol()
        {
            DataTable jobs = DBmanipulator.Open("OrderServer").Tables["Jobs"];
            return new PsetItemCol(jobs.Rows.Cast<DataRow>().Select(row => new JobActivator(row)));
        }
    }

    public class JobActivator : PersistentObject, IJobActivator, IJob
    {
        public JobActivator(DataRow row) : base(row)
        {
        }

        public int Priority
        {
            get { return (int)this.Get("Priority"); }
        }

        public void Run()
        {
            Console.WriteLine(this.Name);
        }
    }
}
