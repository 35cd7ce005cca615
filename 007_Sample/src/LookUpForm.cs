/*
 * Shows a modal search dialog over one of two record sets in the invoice settings, chosen by a
 * constructor flag. Find runs the lookup on the query text and rebuilds the grid's columns and
 * rows from the result. Clicking the grid enables OK only while one row is selected, and OK copies
 * that row's "Id" cell into SelectedVendor for the caller to read after ShowDialog returns OK.
 */
using FCEngine;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Sample {
    public class LookUpForm : Form {

        IContainer components;
        IInvoiceSettings invoiceSettings;
        bool isVendorSearch;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.queryTextBox = new System.Windows.Forms.TextBox();
            this.findButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.resultsGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // queryTextBox
            // 
            this.queryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queryTextBox.Location = new System.Drawing.Point(12, 4);
            this.queryTextBox.Name = "queryTextBox";
            this.queryTextBox.Size = new System.Drawing.Size(396, 20);
            this.queryTextBox.TabIndex = 0;
            // 
            // findButton
            // 
            this.findButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.findButton.Location = new System.Drawing.Point(414, 4);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(75, 20);
            this.findButton.TabIndex = 1;
            this.findButton.Text = "Find";
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(414, 204);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(12, 204);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // resultsGridView
            // 
            this.resultsGridView.AllowUserToAddRows = false;
            this.resultsGridView.AllowUserToDeleteRows = false;
            this.resultsGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultsGridView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.resultsGridView.Location = new System.Drawing.Point(12, 30);
            this.resultsGridView.MultiSelect = false;
            this.resultsGridView.Name = "resultsGridView";
            this.resultsGridView.ReadOnly = true;
            this.resultsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resultsGridView.Size = new System.Drawing.Size(477, 168);
            this.resultsGridView.TabIndex = 5;
            this.resultsGridView.Click += new System.EventHandler(this.resultsGridView_Click);
            // 
            // LookUpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 239);
            this.ControlBox = false;
            this.Controls.Add(this.resultsGridView);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.findButton);
            this.Controls.Add(this.queryTextBox);
            this.Name = "LookUpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find Vendor";
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox queryTextBox;
        private System.Windows.Forms.Button findButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.DataGridView resultsGridView;
        public string SelectedVendor { get; set; }

        /// <summary>
        /// The title is set after InitializeComponent so it replaces the designer's fixed "Find
        /// Vendor" text; passing false gives "Find Business Unit".
        /// </summary>
        public LookUpForm(IInvoiceSettings _invoiceSettings, bool _isVendorSearch) {
            InitializeComponent();
            invoiceSettings = _invoiceSettings;
            isVendorSearch = _isVendorSearch;
            Text = isVendorSearch ? "Find Vendor" : "Find Business Unit";
        }

        private void findButton_Click(object sender, EventArgs e) {
            string query = queryTextBox.Text;
            // OK is disabled on each search because the grid is about to be cleared, so a
            // selection from an earlier result cannot be confirmed.
            okButton.Enabled = false;
            ILookUpResult lookUpResult = null;
            if (isVendorSearch)
                lookUpResult = invoiceSettings.VendorRecords.LookUp(query);
            else
                lookUpResult = invoiceSettings.BusinessUnitRecords.LookUp(query);

            // Clear columns
            resultsGridView.Rows.Clear();
            resultsGridView.Columns.Clear();
            resultsGridView.Refresh();

            int columnsCount = lookUpResult.ColumnsNames.Count;
            resultsGridView.ColumnCount = columnsCount;
            for (int columnIndex = 0; columnIndex < columnsCount; columnIndex++) {
                // Columns take the result's names, which is what lets okButton_Click find the "Id"
                // cell by name.
                resultsGridView.Columns[columnIndex].Name = lookUpResult.ColumnsNames[columnIndex];
            }

            int rowsCount = lookUpResult.RowsCount;
            for (int rowIndex = 0; rowIndex < rowsCount; rowIndex++) {
                IStringsCollection row = lookUpResult.GetRow(rowIndex);
                string[] rowValues = new string[columnsCount];
                for (int columnIndex = 0; columnIndex < columnsCount; columnIndex++) {
                    rowValues[columnIndex] = row[columnIndex];
                }
                resultsGridView.Rows.Add(rowValues);
            }
        }

        private void okButton_Click(object sender, EventArgs e) {
            // Runs only while exactly one row is selected, because OK is enabled only then, so
            // index 0 is that row.
            SelectedVendor = resultsGridView.SelectedRows[0].Cells["Id"].Value as string;
        }

        private void resultsGridView_Click(object sender, EventArgs e) {
            okButton.Enabled = resultsGridView.SelectedRows.Count == 1;
        }

    }
}
