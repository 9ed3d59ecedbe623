/*
 * Rebuilds the tax-document payment history of one chosen client or supplier against a real
 * database. On load, InitializeCommerce reads database locations from the current user's registry,
 * registers them with the persistence layer, logs in and runs the job activators in priority
 * order. ChooseClientBtn_Click then searches parties by the typed text and lets the user pick one.
 * It deletes tax documents whose date is not a DateTime, and replays the payments of the rest in
 * date order, carrying a running balance that starts from the initial value typed in. Sale and
 * Party are the shared state: Sale is set on load and used by every search, and Party is set by
 * each selection.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RebuildClientFile
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set in InitializeCommerce to the text after the last backslash of the Database registry
        /// value, so a value ending in \Shop gives Shop.
        /// </summary>
        string App = "";
        /// <summary>
        /// Keyed by the job object itself, so adding the same job twice throws inside Add, which
        /// the surrounding catch ignores after the job has already run.
        /// </summary>
        Hashtable Jobs = new Hashtable();
        /// <summary>
        /// Replaced on load by the first item of the sales department set; FindClient and
        /// FindSupplier go through whichever instance is here.
        /// </summary>
        ORDERSERVERLib.SalesDepartment Sale = new ORDERSERVERLib.SalesDepartment();
        /// <summary>
        /// Stays null until a party is picked in the selection dialog.
        /// </summary>
        ORDERSERVERLib.IFinanceParty Party;
        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeCommerce()
        {
            PRESISTENTCOMLib.DBmanipulator m_dbmCommerce = new PRESISTENTCOMLib.DBmanipulator();


            // OpenSubKey returns null when the key is absent, and GetValue then throws, so
            // Form1_Load ends with that exception.
            string m_machineDB = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ValneLio\Commerce\MachineDatabase").GetValue("COMMERCE") as string;
            m_dbmCommerce.SetDbPath("salesappreg", m_machineDB, "", "", "ACCESS");

            m_dbmCommerce.ApplicationName = "Commerce";
            string m_machineData = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ValneLio\Commerce\Database").GetValue("COMMERCE") as string;
            this.App = m_machineData.Substring(m_machineData.LastIndexOf(@"\") + 1);

            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ValneLio\Commerce\Database");
            // Stays 0 when the key or the value is missing or the value is not an int, because the
            // failing cast or call lands in the empty catch.
            int withPassword = 0;
            try
            {
                withPassword = (int)key.GetValue("WithPassword");
            }
            catch (Exception)
            { }
            string pswrd;
            // Only the value 1 selects the password; 0 or any other number uses an empty one.
            if (withPassword == 1)
                pswrd = "<database-password>";
            else
                pswrd = string.Empty;

            // OrderServer and SecurityData both point at the same data path with the same
            // password, and both are registered before the persistent sets below are created.
            m_dbmCommerce.SetDbPath("OrderServer", m_machineData, "", pswrd, "MSSQL");
            m_dbmCommerce.SetDbPath("SecurityData", m_machineData, "", pswrd, "MSSQL");
            securitySYSTEMLib.SecuritySystemController secViewControler = null;
            // try login 
            try
            {
                // A failed login is ignored, so startup goes on to load the sales department and
                // the jobs.
                secViewControler = new securitySYSTEMLib.SecuritySystemController();
                secViewControler.Login("administrator", "");
            }
            catch
            { }


            PRESISTENTCOMLib.IPersistentSet ipfSale = new ORDERSERVERLib.SalesDepartmentFactory() as PRESISTENTCOMLib.IPersistentSet;

            // The collection is 1-based, as the j + 1 in the job loop also shows.
            this.Sale = ipfSale.GetPsetItemCol().Item(1) as ORDERSERVERLib.SalesDepartment;
            PRESISTENTCOMLib.IPersistentSet psetF = new JOBSLib.JobActivatorFactory() as PRESISTENTCOMLib.IPersistentSet;
            PRESISTENTCOMLib.IPsetItemCol jobList = psetF.GetPsetItemCol();
            // run jobs according with their priority 
            for (int i = 1; i < 10; i++)
            {
                for (int j = 0; j != jobList.Count(); j++)
                {
                    JOBSLib.IJobActivator job = jobList.Item(j + 1) as JOBSLib.IJobActivator;

                    if (job.Priority == i)
                    {
                        try
                        {
                            //store started jobs 
                            (job as JOBSLib.IJob).Run();
                            // Stored only after Run returns, so a job whose Run throws is not
                            // kept.
                            this.Jobs.Add(job, job);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the subkey for writing; if it is absent, it retries with Wow6432Node inserted
        /// after the first backslash, turning A\B into A\Wow6432Node\B. It returns an empty string
        /// when neither key exists.
        /// </summary>
        private string GetRegistryValue(RegistryKey key, string subkey, string data = "")
        {
            RegistryKey value = key.OpenSubKey(subkey, true);
            // With no backslash, IndexOf gives -1, so the insert lands at position 0 and the path
            // becomes Wow6432Node\ followed by the subkey.
            if (value == null)
                value = key.OpenSubKey(subkey.Insert(subkey.IndexOf(@"\") + 1, @"Wow6432Node\"), true);
            if (value == null)
                return "";
            string data2;

            // if data is empty return the name of the key, otherwise the value named by data 
            if (!string.IsNullOrEmpty(data))
            {
                data2 = value.GetValue(data) as string;
                if (data2 == null)
                    data2 = Convert.ToInt32(value.GetValue(data)).ToString();
            }
            else
                data2 = value.ToString();
            value.Close();
            return data2;

        }

        private void StartRepairBtn_Click(object sender, EventArgs e)
        {
            
        }

        #region events 
        private void Form1_Load(object sender, EventArgs e)
        {
            InitializeCommerce();
        }

        private void ClientSearchBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Copies this button's text without looking at Checked, so it also runs when this
            // button becomes unchecked.
            this.AssociateTypeLabel.Text = ClientSearchBtn.Text;
        }

        private void SupplierSearchBtn_CheckedChanged(object sender, EventArgs e)
        {
            this.AssociateTypeLabel.Text = SupplierSearchBtn.Text;
        }

        private void ChooseClientBtn_Click(object sender, EventArgs e)
        {
            this.HistoryList.Items.Clear();
            this.TransactionList.Items.Clear();
            this.Messages.Text = "No errors found";

            PRESISTENTCOMLib.IPsetItemCol searchResult = null;

            // Doubling single quotes keeps typed text inside the SQL literal, so d'or becomes
            // d''or. The text is matched as a substring of afm, Name or Title.
            string val = string.Format("WHERE ((afm Like '%{0}%') OR (Name Like '%{0}%') OR (Title Like '%{0}%'))", (AssociateName.Text ?? string.Empty).Replace("'", "''"));
            if (ClientSearchBtn.Checked)
            {
                searchResult = Sale.FindClient(val);
            }
            else
            {
                searchResult = Sale.FindSupplier(val);
            }

            ORDERSUILib.SelAssociateD selDialog = new ORDERSUILib.SelAssociateD();

            // Only a result of 1 counts as a selection; any other result skips the rebuild and
            // just writes Done.
            if ((selDialog as UIACTIVEXLib.ISelDialog).ViewModal(searchResult) == 1)
            {
                this.Party = (selDialog as UIACTIVEXLib.ISelDialog).GetSelection() as ORDERSERVERLib.IFinanceParty;
                AssociateName.Text = Party.Name;
                AssociateName.Tag = Party;

                // The dialog is shown modally with the chosen party before any document is
                // changed, and its result is not used.
                INVOICEUILib.moved moved = new INVOICEUILib.moved();
                (moved as UIACTIVEXLib.ISelDialog).ViewModal(this.Party);

                // The read index in the key also keeps every key distinct, so the indexer
                // assignment below never overwrites an earlier document.
                SortedDictionary<(DateTime, int), INVOICESYSTEMLib.IPayTaxDoc> keyValuePairs = new SortedDictionary<(DateTime, int), INVOICESYSTEMLib.IPayTaxDoc>();

                PRESISTENTCOMLib.IPsetItemCol payTaxDocs = Party.GetTaxDocs();
                // for every tax doc 
                for (int i = 0, count = payTaxDocs.Count(); i != count; i++)
                {
                    INVOICESYSTEMLib.IPayTaxDoc dt = payTaxDocs.Item(i + 1) as INVOICESYSTEMLib.IPayTaxDoc;


                    // Items that are not IPayTaxDoc come back null and are skipped without any
                    // message.
                    if (dt != null)
                    {
                        try
                        {
                            // The cast throws when TaxDocDate is not a DateTime, and that is the
                            // test for a broken document. Documents that share a date keep the
                            // order they are read in.
                            keyValuePairs[((DateTime)dt.TaxDocDate, i)] = dt;

                        }
                        // if tax doc has errors delete it 
                        catch (Exception)
                        {
                            // The payment is cancelled before the document is deleted, so its
                            // amount leaves the party's balance. Only the first pay paper is
                            // handled, where there is one.
                            var payPaper = dt.GetPayPaper().Item(1) as ORDERSERVERLib.PayPaper;

                            payPaper?.CancelPay();

                            // Each deletion is logged and selected in HistoryList, so the list
                            // scrolls to it.
                            Party.DeleteTaxDoc(dt);
                            int index = HistoryList.Items.Add(dt.Name + " " + dt.TaxDocNumber + " " + dt.TaxDocDate);
                            HistoryList.SelectedIndex = index;
                        }
                    }
                }

                // The initial balance entered, or 0 where the box holds no number.
                double.TryParse(this.InitialRemain.Text, out double ypoloipo);
                int errorCount = 0;
                foreach (var keyValuePair in keyValuePairs)
                {
                    var dt = keyValuePair.Value;
                    // May be null when the document has no pay paper; that case is handled as an
                    // error below.
                    var payPaper = dt.GetPayPaper().Item(1) as ORDERSERVERLib.PayPaper;

                    int index = HistoryList.Items.Add(dt.Name + " " + dt.TaxDocNumber + " " + dt.Total + " " + dt.TaxDocDate);
                    var item = TransactionList.Items.Add(dt.Name);
                    item.SubItems.Add(dt.TaxDocNumber.ToString());
                    item.SubItems.Add(dt.TaxDocDate.ToString());
                    item.SubItems.Add(dt.Total.ToString());
                    this.TransactionList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                    HistoryList.SelectedIndex = index;
                    // A document without a pay paper is counted and skipped, so the running
                    // balance does not change. Messages is overwritten each time and so names only
                    // the last such document.
                    if (payPaper == null)
                    {
                        item.Selected = true;
                        // If parsing fails, dtm is DateTime.MinValue.
                        DateTime.TryParse(dt.TaxDocDate.ToString(), out DateTime dtm);
                        this.Messages.Text = "Error on " + dtm.ToShortDateString() + " " + dt.Name + " " + dt.TaxDocNumber + " " + dt.Total;
                        errorCount++;
                        continue;
                    }

                    var updatepatternRemain = ORDERSERVERLib.FinancePirtyRemainUpdate.UpdateFalse;
                    // The direction comes from the stored remain against the previous one: 150
                    // against 100 gives UpdatePlus, 80 against 100 gives UpdateMinus, and equal
                    // values keep UpdateFalse.
                    if (payPaper.FinancePartyRemain > payPaper.GetPreFinancePartyRemain())
                    {
                        updatepatternRemain = ORDERSERVERLib.FinancePirtyRemainUpdate.UpdatePlus;
                    }

                    if (payPaper.FinancePartyRemain < payPaper.GetPreFinancePartyRemain())
                    {
                        updatepatternRemain = ORDERSERVERLib.FinancePirtyRemainUpdate.UpdateMinus;
                    }

                    // remove old pay from invoice and client remain 
                    // A nonzero result leaves the paper as it was, and the running total does not
                    // take in that document.
                    if (payPaper.CancelPay() == 0)
                    {
                        // The balance is seeded with the running total before each Pay, so each
                        // document builds on the documents dated before it. The first document
                        // starts from the initial balance.
                        this.Party.ypoloipo = ypoloipo;
                        Party.Update();

                        payPaper.Pay(Party, dt, updatepatternRemain);

                        // The balance Pay leaves becomes this paper's remain and the seed for the
                        // next document; if Pay leaves 250, the next document starts from 250.
                        ypoloipo = Party.ypoloipo;
                        payPaper.FinancePartyRemain = ypoloipo;
                        payPaper.Update();
                    }
                }

                {
                int index = HistoryList.Items.Add("Done");
                HistoryList.SelectedIndex = index;
                // The count covers only documents without a pay paper, not the deleted ones, and
                // is added as an extra row such as "2 Error(s) found".
                this.TransactionList.Items.Add(errorCount + " Error(s) found");
                }
            }
            else
            {
                int index = HistoryList.Items.Add("Done");
                HistoryList.SelectedIndex = index;
            }
        }

        private PRESISTENTCOMLib.IPsetItemCol LoadPayments()
        {
            PRESISTENTCOMLib.IPersistentSet persistent = new ORDERSERVERLib.PaymentFactory() as PRESISTENTCOMLib.IPersistentSet;
            PRESISTENTCOMLib.IPsetItemCol payments = persistent.GetPsetItemCol();

            return payments;
        }

        /// <summary>
        /// Scans positions 1 to Count and returns the first payment whose Name equals paymentName
        /// exactly, or null when none matches.
        /// </summary>
        private ORDERSERVERLib.Payment GetPayment(PRESISTENTCOMLib.IPsetItemCol pCol, string paymentName)
        {
            ORDERSERVERLib.Payment res = null;
            for (int j = 1; j <= pCol.Count(); j++)
            {
                if (pCol.Item(j).Name == paymentName)
                {
                    res = (ORDERSERVERLib.Payment)pCol.Item(j);
                    break;
                }

            }

            return res;

        }
        #endregion
    }


}
