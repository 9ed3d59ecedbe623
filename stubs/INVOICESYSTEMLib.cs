// Stand-in for the commerce system's INVOICESYSTEMLib COM library: the tax documents, rows of
// TaxDocs in the order server's database.
using System.Data;
using System.Linq;
using ORDERSERVERLib;
using PRESISTENTCOMLib;

namespace INVOICESYSTEMLib
{
    public interface IPayTaxDoc : IPersistentObject
    {
        int TaxDocNumber { get; }

        object TaxDocDate { get; }

        double Total { get; }

        IPsetItemCol GetPayPaper();
    }

    public class PayTaxDoc : PersistentObject, IPayTaxDoc
    {
        public PayTaxDoc(DataRow row) : base(row)
        {
        }

        public int TaxDocNumber
        {
            get { return (int)this.Get("TaxDocNumber"); }
        }

        // The stored date, or DBNull where none is stored.
        public object TaxDocDate
        {
            get { return this.Get("TaxDocDate"); }
        }

        public double Total
        {
            get { return (double)this.Get("Total"); }
        }

        public IPsetItemCol GetPayPaper()
        {
            return new PsetItemCol(this.Rows("PayPapers", "TaxDocId", this.Get("Id")).Select(row => new PayPaper(row)));
        }
    }
}
