using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLor.Forms
{
    public class frmPosEdit : Form
    {
        /// <summary>
        /// The caller must set this after construction, because the constructor resets it to empty
        /// and the marking check in label mode uses it.
        /// </summary>
        public string barcode = string.Empty;

        private bool islabel = false;

        private IContainer components = null;
        public NumericUpDown txtPrice;
        private Label lblPrice;
        public NumericUpDown txtCount;
        private Label lblCount;
        private Panel pnButtons;
        private Button btnCancel;
        private Button btnOk;
        public NumericUpDown txtDiscount;
        private Label lblDiscount;
        public TextBox txtLabel;
        private Label lblLabel;
        public TextBox txtINN;
        private Label lblINN;

        public frmPosEdit(bool islabel = false)
        {
            InitializeComponent();
            barcode = string.Empty;

            this.islabel = islabel;

            // In label mode the quantity is fixed at 1. Otherwise the marking field is cleared and
            // locked.
            if (islabel)
            {
                txtCount.Value = 1;
                txtCount.ReadOnly = true;
                txtCount.Enabled = false;
            }
            else
            {
                txtCount.ReadOnly = false;
                txtCount.Enabled = true;
                txtLabel.ReadOnly = true;
                txtLabel.Text = string.Empty;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtPrice.Value < 0)
            {
                MessageBox.Show("Неверная цена", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtPrice.Focus();
                return;
            }

            if (txtCount.Value < 0)
            {
                MessageBox.Show("Неверное количество", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtPrice.Focus();
                return;
            }

            if (txtDiscount.Value < 0)
            {
                MessageBox.Show("Неверная скидка", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtDiscount.Focus();
                return;
            }

            // The discount may not exceed the line total, so price 10.50 and count 2 allow up to
            // 21.00. A zero count rejects any discount above zero.
            if (txtDiscount.Value > (txtPrice.Value * txtCount.Value))
            {
                MessageBox.Show("Сумма скидки превышает сумму позиции", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtDiscount.Focus();
                return;
            }

            if (islabel)
            {
                if (string.IsNullOrWhiteSpace(txtLabel.Text.Trim()))
                {
                    MessageBox.Show("Укажите маркировку", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtPrice.Focus();
                    return;
                }

                string newmarker = string.Empty;

                // CheckLabel receives the caller-set barcode together with the trimmed marking
                // code; any Models.Error result blocks confirmation and shows its errdescription.
                if (Persistents.ItemsPersistent.CheckLabel(barcode, txtLabel.Text.Trim(), ref newmarker) is Models.Error CheckLabelerror)
                {
                    MessageBox.Show(CheckLabelerror.errdescription, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtPrice.Focus();
                    return;
                }
            }

            // The taxpayer number is optional; blank or whitespace input skips both format checks.
            var inn = txtINN.Text.Trim();
            if (!string.IsNullOrWhiteSpace(inn))
            {
                if (!inn.OnlyNumbersChars())
                {
                    MessageBox.Show("Неверный формат для " + lblINN.Text + ". ИНН должен содержать только цифры.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtINN.Focus();
                    return;
                }
                // Only 9 or 14 digits are accepted, even though the box allows up to 50
                // characters.
                if (inn.Length != 9 && inn.Length != 14)
                {
                    MessageBox.Show("Неверный формат для " + lblINN.Text + ". ИНН должен содержать  9 или 14 цифр.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    txtINN.Focus();
                    return;
                }
            }

            // Reached only after every check passes.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtPrice = new NumericUpDown();
            this.lblPrice = new Label();
            this.txtCount = new NumericUpDown();
            this.lblCount = new Label();
            this.pnButtons = new Panel();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.txtDiscount = new NumericUpDown();
            this.lblDiscount = new Label();
            this.txtLabel = new TextBox();
            this.lblLabel = new Label();
            this.txtINN = new TextBox();
            this.lblINN = new Label();
            ((ISupportInitialize)(this.txtPrice)).BeginInit();
            ((ISupportInitialize)(this.txtCount)).BeginInit();
            this.pnButtons.SuspendLayout();
            ((ISupportInitialize)(this.txtDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPrice
            // 
            this.txtPrice.DecimalPlaces = 2;
            this.txtPrice.Enabled = false;
            this.txtPrice.Location = new Point(161, 47);
            this.txtPrice.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new Size(444, 24);
            this.txtPrice.TabIndex = 32;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new Point(13, 49);
            this.lblPrice.Margin = new Padding(4, 0, 4, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(47, 18);
            this.lblPrice.TabIndex = 33;
            this.lblPrice.Text = "Цена";
            // 
            // txtCount
            // 
            this.txtCount.DecimalPlaces = 2;
            this.txtCount.Location = new Point(161, 7);
            this.txtCount.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new Size(444, 24);
            this.txtCount.TabIndex = 30;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(13, 9);
            this.lblCount.Margin = new Padding(4, 0, 4, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(96, 18);
            this.lblCount.TabIndex = 31;
            this.lblCount.Text = "Количество";
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnCancel);
            this.pnButtons.Controls.Add(this.btnOk);
            this.pnButtons.Dock = DockStyle.Bottom;
            this.pnButtons.Location = new Point(0, 188);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(626, 65);
            this.pnButtons.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(501, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(107, 38);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(365, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(107, 38);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // txtDiscount
            // 
            this.txtDiscount.DecimalPlaces = 2;
            this.txtDiscount.Location = new Point(161, 86);
            this.txtDiscount.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new Size(444, 24);
            this.txtDiscount.TabIndex = 35;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new Point(13, 88);
            this.lblDiscount.Margin = new Padding(4, 0, 4, 0);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new Size(64, 18);
            this.lblDiscount.TabIndex = 36;
            this.lblDiscount.Text = "Скидка";
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new Point(161, 123);
            this.txtLabel.MaxLength = 150;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(444, 24);
            this.txtLabel.TabIndex = 38;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new Point(13, 126);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new Size(98, 18);
            this.lblLabel.TabIndex = 37;
            this.lblLabel.Text = "Маркировка";
            // 
            // txtINN
            // 
            this.txtINN.Location = new Point(161, 157);
            this.txtINN.MaxLength = 50;
            this.txtINN.Name = "txtINN";
            this.txtINN.Size = new Size(444, 24);
            this.txtINN.TabIndex = 40;
            // 
            // lblINN
            // 
            this.lblINN.AutoSize = true;
            this.lblINN.Location = new Point(13, 160);
            this.lblINN.Name = "lblINN";
            this.lblINN.Size = new Size(127, 18);
            this.lblINN.TabIndex = 39;
            this.lblINN.Text = "ИНН/ПИНФЛ";
            // 
            // frmPosEdit
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(626, 253);
            this.Controls.Add(this.txtINN);
            this.Controls.Add(this.lblINN);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.lblCount);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPosEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Позиция";
            ((ISupportInitialize)(this.txtPrice)).EndInit();
            ((ISupportInitialize)(this.txtCount)).EndInit();
            this.pnButtons.ResumeLayout(false);
            ((ISupportInitialize)(this.txtDiscount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
