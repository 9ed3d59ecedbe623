namespace RebuildClientFile
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AssociateTypeLabel = new System.Windows.Forms.Label();
            this.AssociateName = new System.Windows.Forms.TextBox();
            this.ChooseClientBtn = new System.Windows.Forms.Button();
            this.ClientSearchBtn = new System.Windows.Forms.RadioButton();
            this.SupplierSearchBtn = new System.Windows.Forms.RadioButton();
            this.HistoryList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.InitialRemain = new System.Windows.Forms.TextBox();
            this.TransactionList = new System.Windows.Forms.ListView();
            this.Document = new System.Windows.Forms.ColumnHeader();
            this.TaxDocNumber = new System.Windows.Forms.ColumnHeader();
            this.TaxDocAmount = new System.Windows.Forms.ColumnHeader();
            this.TaxDocDate = new System.Windows.Forms.ColumnHeader();
            this.Messages = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AssociateTypeLabel
            // 
            this.AssociateTypeLabel.AutoSize = true;
            this.AssociateTypeLabel.Location = new System.Drawing.Point(12, 38);
            this.AssociateTypeLabel.Name = "AssociateTypeLabel";
            this.AssociateTypeLabel.Size = new System.Drawing.Size(50, 13);
            this.AssociateTypeLabel.TabIndex = 0;
            this.AssociateTypeLabel.Text = "Πελάτης";
            // 
            // AssociateName
            // 
            this.AssociateName.Location = new System.Drawing.Point(105, 35);
            this.AssociateName.Name = "AssociateName";
            this.AssociateName.Size = new System.Drawing.Size(258, 20);
            this.AssociateName.TabIndex = 1;
            // 
            // ChooseClientBtn
            // 
            this.ChooseClientBtn.Location = new System.Drawing.Point(369, 33);
            this.ChooseClientBtn.Name = "ChooseClientBtn";
            this.ChooseClientBtn.Size = new System.Drawing.Size(23, 23);
            this.ChooseClientBtn.TabIndex = 2;
            this.ChooseClientBtn.Text = "...";
            this.ChooseClientBtn.UseVisualStyleBackColor = true;
            this.ChooseClientBtn.Click += new System.EventHandler(this.ChooseClientBtn_Click);
            // 
            // ClientSearchBtn
            // 
            this.ClientSearchBtn.AutoSize = true;
            this.ClientSearchBtn.Checked = true;
            this.ClientSearchBtn.Location = new System.Drawing.Point(93, 12);
            this.ClientSearchBtn.Name = "ClientSearchBtn";
            this.ClientSearchBtn.Size = new System.Drawing.Size(68, 17);
            this.ClientSearchBtn.TabIndex = 5;
            this.ClientSearchBtn.TabStop = true;
            this.ClientSearchBtn.Text = "Πελάτες";
            this.ClientSearchBtn.UseVisualStyleBackColor = true;
            this.ClientSearchBtn.CheckedChanged += new System.EventHandler(this.ClientSearchBtn_CheckedChanged);
            // 
            // SupplierSearchBtn
            // 
            this.SupplierSearchBtn.AutoSize = true;
            this.SupplierSearchBtn.Location = new System.Drawing.Point(271, 12);
            this.SupplierSearchBtn.Name = "SupplierSearchBtn";
            this.SupplierSearchBtn.Size = new System.Drawing.Size(92, 17);
            this.SupplierSearchBtn.TabIndex = 6;
            this.SupplierSearchBtn.Text = "Προμηθευτές";
            this.SupplierSearchBtn.UseVisualStyleBackColor = true;
            this.SupplierSearchBtn.CheckedChanged += new System.EventHandler(this.SupplierSearchBtn_CheckedChanged);
            // 
            // HistoryList
            // 
            this.HistoryList.FormattingEnabled = true;
            this.HistoryList.Location = new System.Drawing.Point(423, 12);
            this.HistoryList.Name = "HistoryList";
            this.HistoryList.Size = new System.Drawing.Size(129, 56);
            this.HistoryList.TabIndex = 7;
            this.HistoryList.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Αρχικό υπόλοιπο";
            // 
            // InitialRemain
            // 
            this.InitialRemain.Location = new System.Drawing.Point(105, 66);
            this.InitialRemain.Name = "InitialRemain";
            this.InitialRemain.Size = new System.Drawing.Size(258, 20);
            this.InitialRemain.TabIndex = 9;
            // 
            // TransactionList
            // 
            this.TransactionList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TransactionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Document,
            this.TaxDocNumber,
            this.TaxDocDate,
            this.TaxDocAmount});
            this.TransactionList.FullRowSelect = true;
            this.TransactionList.Location = new System.Drawing.Point(12, 92);
            this.TransactionList.Name = "TransactionList";
            this.TransactionList.Size = new System.Drawing.Size(540, 166);
            this.TransactionList.TabIndex = 10;
            this.TransactionList.UseCompatibleStateImageBehavior = false;
            this.TransactionList.View = System.Windows.Forms.View.Details;
            // 
            // Document
            // 
            this.Document.Text = "Document";
            // 
            // TaxDocNumber
            // 
            this.TaxDocNumber.Text = "Number";
            // 
            // TaxDocAmount
            // 
            this.TaxDocAmount.DisplayIndex = 2;
            this.TaxDocAmount.Text = "Amount";
            this.TaxDocAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TaxDocDate
            // 
            this.TaxDocDate.DisplayIndex = 3;
            this.TaxDocDate.Text = "Date";
            // 
            // Messages
            // 
            this.Messages.AutoSize = true;
            this.Messages.Location = new System.Drawing.Point(12, 261);
            this.Messages.Name = "Messages";
            this.Messages.Size = new System.Drawing.Size(80, 13);
            this.Messages.TabIndex = 11;
            this.Messages.Text = "No errors found";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 290);
            this.Controls.Add(this.Messages);
            this.Controls.Add(this.TransactionList);
            this.Controls.Add(this.InitialRemain);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.HistoryList);
            this.Controls.Add(this.SupplierSearchBtn);
            this.Controls.Add(this.ClientSearchBtn);
            this.Controls.Add(this.ChooseClientBtn);
            this.Controls.Add(this.AssociateName);
            this.Controls.Add(this.AssociateTypeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form1";
            this.Text = "Rebuid κινήσεις πελάτη";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AssociateTypeLabel;
        private System.Windows.Forms.TextBox AssociateName;
        private System.Windows.Forms.Button ChooseClientBtn;
        private System.Windows.Forms.RadioButton ClientSearchBtn;
        private System.Windows.Forms.RadioButton SupplierSearchBtn;
        private System.Windows.Forms.ListBox HistoryList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox InitialRemain;
        private System.Windows.Forms.ListView TransactionList;
        private System.Windows.Forms.ColumnHeader Document;
        private System.Windows.Forms.ColumnHeader TaxDocNumber;
        private System.Windows.Forms.ColumnHeader TaxDocAmount;
        private System.Windows.Forms.ColumnHeader TaxDocDate;
        private System.Windows.Forms.Label Messages;
    }
}
