using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RebuildClientFile.Tests
{
    // Drives Form1 as a user would, on a copy of the sample database that the registry points at.
    public class Form1Tests : IDisposable
    {
        private readonly string database = Path.GetTempFileName();
        private readonly Form1 form = new Form1();
        private readonly Timer timer = new Timer { Interval = 50 };
        private Queue<Action<Form>> steps = new Queue<Action<Form>>();
        private Form answered;

        public Form1Tests()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "commerce.xml"), this.database, true);
            foreach (string key in new[] { "MachineDatabase", "Database" })
                Registry.CurrentUser.CreateSubKey(@"Software\ValneLio\Commerce\" + key).SetValue("COMMERCE", this.database);
            this.timer.Tick += this.Answer;
            this.timer.Start();
        }

        public void Dispose()
        {
            this.timer.Dispose();
            this.form.Dispose();
            File.Delete(this.database);
        }

        [Fact]
        public void StartRunsTheJobsInPriorityOrderThenSearches()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            this.form.Show();
            Assert.Equal(new[] { "Load settings", "Check stock", "Rebuild indexes" }, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal(new[] { "Papadopoulos" }, this.Search("094011111", null));
        }

        [Fact]
        public void SuppliersSetsTheLabelAndSearchesOnlySuppliers()
        {
            this.form.Show();
            RadioButton suppliers = this.Control<RadioButton>("SupplierSearchBtn");
            suppliers.PerformClick();
            Assert.Equal(suppliers.Text, this.Control<Label>("AssociateTypeLabel").Text);
            Assert.Equal(new[] { "Nikolaou" }, this.Search("o", null));
        }

        [Fact]
        public void SearchFindsAPartByPartOfItsNameAndCancelLeavesOnlyDone()
        {
            this.form.Show();
            Assert.Equal(new[] { "Georgiou" }, this.Search("orgi", null));
            Assert.Equal(new object[] { "Done" }, this.Control<ListBox>("HistoryList").Items.Cast<object>());
            Assert.Empty(this.Control<ListView>("TransactionList").Items);
        }

        [Fact]
        public void RebuildDeletesTheUndatedDocumentAndPaysTheRestInDateOrder()
        {
            this.form.Show();
            this.Search("Papa", "Papadopoulos");

            // Numbers in date order, then the count of documents without a pay paper.
            IEnumerable<ListViewItem> rows = this.Control<ListView>("TransactionList").Items.Cast<ListViewItem>();
            // Receipt 9 shares its date with invoice 3 and follows it.
            Assert.Equal(new[] { "1", "2", "3", "9", "5", "6", "1 Error(s) found" }, rows.Select(row => row.SubItems[row.SubItems.Count > 1 ? 1 : 0].Text));
            Assert.Equal("Error on " + new DateTime(2026, 4, 1).ToShortDateString() + " Invoice 5 80", this.Control<Label>("Messages").Text);

            DataSet saved = new DataSet();
            saved.ReadXml(this.database);
            // Both undated documents are deleted, the one without a pay paper too.
            Assert.DoesNotContain(saved.Tables["TaxDocs"].Select(), doc => doc["Id"].Equals(13) || doc["Id"].Equals(17));
            // Each paper: its document, the balance before and after, paid; the unpaid one is left as it was.
            string[] papers = saved.Tables["PayPapers"].Select().Select(paper => paper["TaxDocId"] + ": " + paper["PreFinancePartyRemain"] + " " + paper["FinancePartyRemain"] + " " + paper["Paid"]).ToArray();
            Assert.Equal(new[] { "10: 50 250 True", "11: 0 100 True", "12: 100 50 True", "15: 0 0 False", "16: 250 230 True", "20: 0 40 True", "30: 0 -60 True" }, papers);
            Assert.Equal(230.0, saved.Tables["Parties"].Rows[0]["ypoloipo"]);

            // A second rebuild starts from the initial balance entered.
            this.Control<TextBox>("InitialRemain").Text = "10";
            this.Search("Papa", "Papadopoulos");
            saved.Clear();
            saved.ReadXml(this.database);
            Assert.Equal(240.0, saved.Tables["Parties"].Rows[0]["ypoloipo"]);
        }

        [Fact]
        public void SearchTextThatIsEmptyOrHasAQuoteStillSearches()
        {
            this.form.Show();
            Assert.Equal(new[] { "Papadopoulos", "Georgiou" }, this.Search("", null));
            Assert.Equal(new[] { "Georgiou" }, this.Search("Georgiou's", null));
        }

        private T Control<T>(string name) where T : Control
        {
            return (T)this.form.Controls.Find(name, false)[0];
        }

        // Searches for the text and gives the names that the selection dialog lists. The dialog is
        // answered with the party of the given name and OK, then the documents' dialog with OK; or,
        // with no name, with Cancel.
        private string[] Search(string text, string choose)
        {
            string[] listed = null;
            this.steps = new Queue<Action<Form>>(new Action<Form>[]
            {
                dialog =>
                {
                    ListBox list = dialog.Controls.OfType<ListBox>().Single();
                    listed = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                    list.SelectedIndex = list.FindStringExact(choose ?? "");
                    (choose == null ? dialog.CancelButton : dialog.AcceptButton).PerformClick();
                },
                dialog => dialog.AcceptButton.PerformClick()
            });
            this.Control<TextBox>("AssociateName").Text = text;
            this.Control<Button>("ChooseClientBtn").PerformClick();
            return listed;
        }

        // Answers each modal dialog that opens with the next step.
        private void Answer(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal);
            if (dialog != null && dialog != this.answered && this.steps.Count > 0)
            {
                this.answered = dialog;
                this.steps.Dequeue()(dialog);
            }
        }
    }
}
