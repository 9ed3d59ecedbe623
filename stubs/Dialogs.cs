// Stand-ins for the commerce system's dialog COM libraries UIACTIVEXLib, ORDERSUILib and
// INVOICEUILib, as small Windows Forms dialogs.
using System.Windows.Forms;
using INVOICESYSTEMLib;
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using UIACTIVEXLib;

namespace UIACTIVEXLib
{
    public interface ISelDialog
    {
        int ViewModal(object data);

        object GetSelection();
    }

    // The frame the dialogs share: their content over an OK button, and Cancel where asked.
    public static class SelDialog
    {
        // Gives 1 for OK, 0 for Cancel or closing.
        public static int Show(string title, Control content, bool withCancel)
        {
            using (Form form = new Form { Text = title })
            {
                content.Dock = DockStyle.Fill;
                form.Controls.Add(content);
                form.AcceptButton = Add(form, "OK", DialogResult.OK);
                if (withCancel)
                    form.CancelButton = Add(form, "Cancel", DialogResult.Cancel);
                return form.ShowDialog() == DialogResult.OK ? 1 : 0;
            }
        }

        private static Button Add(Form form, string text, DialogResult result)
        {
            Button button = new Button { Text = text, DialogResult = result, Dock = DockStyle.Bottom };
            form.Controls.Add(button);
            return button;
        }
    }
}

namespace ORDERSUILib
{
    // Lists the found parties by name; OK with a party chosen gives 1.
    public class SelAssociateD : ISelDialog
    {
        private object selection;

        public int ViewModal(object data)
        {
            IPsetItemCol items = (IPsetItemCol)data;
            ListBox list = new ListBox { DisplayMember = "Name" };
            for (int i = 1; i <= items.Count(); i++)
                list.Items.Add(items.Item(i));
            if (SelDialog.Show("Select", list, true) == 0 || list.SelectedItem == null)
                return 0;
            this.selection = list.SelectedItem;
            return 1;
        }

        public object GetSelection()
        {
            return this.selection;
        }
    }
}

namespace INVOICEUILib
{
    // Shows the party's documents until its button closes it.
    public class moved : ISelDialog
    {
        public int ViewModal(object data)
        {
            IFinanceParty party = (IFinanceParty)data;
            ListView list = new ListView { View = View.Details };
            list.Columns.Add("Document");
            list.Columns.Add("Number");
            list.Columns.Add("Date");
            list.Columns.Add("Total");
            IPsetItemCol docs = party.GetTaxDocs();
            for (int i = 1; i <= docs.Count(); i++)
            {
                IPayTaxDoc doc = (IPayTaxDoc)docs.Item(i);
                list.Items.Add(new ListViewItem(new[] { doc.Name, doc.TaxDocNumber.ToString(), doc.TaxDocDate.ToString(), doc.Total.ToString() }));
            }
            return SelDialog.Show(party.Name, list, false);
        }

        public object GetSelection()
        {
            return null;
        }
    }
}
