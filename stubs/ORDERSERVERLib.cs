// Stand-in for the commerce system's ORDERSERVERLib COM library, the order server: its sales
// department, the parties (clients and suppliers) and their pay papers, rows of the database
// that DBmanipulator registered as "OrderServer".
using System.Data;
using System.Linq;
using INVOICESYSTEMLib;
using PRESISTENTCOMLib;

namespace ORDERSERVERLib
{
    public enum FinancePirtyRemainUpdate
    {
        UpdateFalse,
        UpdatePlus,
        UpdateMinus
    }

    public class SalesDepartmentFactory : IPersistentSet
    {
        public IPsetItemCol GetPsetItemCol()
        {
            return new PsetItemCol(new[] { new SalesDepartment { Data = DBmanipulator.Open("OrderServer") } });
        }
    }

    public class SalesDepartment : IPersistentObject
    {
        internal DataSet Data;

        public string Name
        {
            get { return this.Data.DataSetName; }
        }

        public IPsetItemCol FindClient(string where)
        {
            return this.Find("Client", where);
        }

        public IPsetItemCol FindSupplier(string where)
        {
            return this.Find("Supplier", where);
        }

        // Filters the parties of this kind with the WHERE text, less the word WHERE.
        private IPsetItemCol Find(string kind, string where)
        {
            DataRow[] rows = this.Data.Tables["Parties"].Select(where.Substring("WHERE".Length));
            return new PsetItemCol(rows.Where(row => row["Kind"].Equals(kind)).Select(row => new FinanceParty(row)));
        }
    }

    public interface IFinanceParty : IPersistentObject
    {
        double ypoloipo { get; set; }

        void Update();

        IPsetItemCol GetTaxDocs();

        void DeleteTaxDoc(IPayTaxDoc doc);
    }

    // A client or supplier, a row of Parties.
    public class FinanceParty : PersistentObject, IFinanceParty
    {
        public FinanceParty(DataRow row) : base(row)
        {
        }

        public double ypoloipo
        {
            get { return (double)this.Get("ypoloipo"); }
            set { this.Row["ypoloipo"] = value; }
        }

        public IPsetItemCol GetTaxDocs()
        {
            return new PsetItemCol(this.Rows("TaxDocs", "PartyId", this.Get("Id")).Select(row => new PayTaxDoc(row)));
        }

        // Deletes the document with its pay papers, and saves.
        public void DeleteTaxDoc(IPayTaxDoc doc)
        {
            DataRow row = ((PayTaxDoc)doc).Row;
            foreach (DataRow paper in this.Rows("PayPapers", "TaxDocId", row["Id"]))
                paper.Delete();
            row.Delete();
            this.Update();
        }
    }

    // The payment of a tax document, a row of PayPapers.
    public class PayPaper : PersistentObject
    {
        public PayPaper(DataRow row) : base(row)
        {
        }

        public double PayMoney
        {
            get { return (double)this.Get("PayMoney"); }
        }

        // The party's balance after this payment.
        public double FinancePartyRemain
        {
            get { return (double)this.Get("FinancePartyRemain"); }
            set { this.Row["FinancePartyRemain"] = value; }
        }

        // The party's balance before this payment.
        public double GetPreFinancePartyRemain()
        {
            return (double)this.Get("PreFinancePartyRemain");
        }

        // Moves the party's balance by PayMoney in the given direction and keeps both balances.
        public void Pay(IFinanceParty party, IPayTaxDoc doc, FinancePirtyRemainUpdate update)
        {
            this.Row["PreFinancePartyRemain"] = party.ypoloipo;
            if (update == FinancePirtyRemainUpdate.UpdatePlus)
                party.ypoloipo += this.PayMoney;
            if (update == FinancePirtyRemainUpdate.UpdateMinus)
                party.ypoloipo -= this.PayMoney;
            this.FinancePartyRemain = party.ypoloipo;
            this.Row["Paid"] = true;
        }

        // Takes a paid paper's move back out of its party's balance and gives 0; an unpaid one gives 1.
        public int CancelPay()
        {
            if (!(bool)this.Get("Paid"))
                return 1;
            DataRow doc = this.Rows("TaxDocs", "Id", this.Get("TaxDocId"))[0];
            FinanceParty party = new FinanceParty(this.Rows("Parties", "Id", doc["PartyId"])[0]);
            party.ypoloipo -= this.FinancePartyRemain - this.GetPreFinancePartyRemain();
            this.Row["Paid"] = false;
            return 0;
        }
    }

    // Named only by Form1's LoadPayments and GetPayment, which nothing calls.
    public class PaymentFactory
    {
    }

    public class Payment
    {
    }
}
