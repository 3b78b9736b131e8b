namespace ZenviLor.Forms
{
    partial class frm_PaymentCardSystemSelect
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
            this.radioIngenico = new System.Windows.Forms.RadioButton();
            this.radioPax = new System.Windows.Forms.RadioButton();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioIngenico
            // 
            this.radioIngenico.AutoSize = true;
            this.radioIngenico.Checked = true;
            this.radioIngenico.Location = new System.Drawing.Point(14, 20);
            this.radioIngenico.Name = "radioIngenico";
            this.radioIngenico.Size = new System.Drawing.Size(90, 24);
            this.radioIngenico.TabIndex = 0;
            this.radioIngenico.TabStop = true;
            this.radioIngenico.Text = "Ingenico";
            this.radioIngenico.UseVisualStyleBackColor = true;
            // 
            // radioPax
            // 
            this.radioPax.AutoSize = true;
            this.radioPax.Location = new System.Drawing.Point(230, 20);
            this.radioPax.Name = "radioPax";
            this.radioPax.Size = new System.Drawing.Size(55, 24);
            this.radioPax.TabIndex = 1;
            this.radioPax.Text = "PAX";
            this.radioPax.UseVisualStyleBackColor = true;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnCancel);
            this.pnButtons.Controls.Add(this.btnOk);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 64);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(432, 65);
            this.pnButtons.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(311, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 38);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(190, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(107, 38);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frm_PaymentCardSystemSelect
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 129);
            this.Controls.Add(this.radioPax);
            this.Controls.Add(this.radioIngenico);
            this.Controls.Add(this.pnButtons);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_PaymentCardSystemSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор платёжного терминала";
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.RadioButton radioIngenico;
        private System.Windows.Forms.RadioButton radioPax;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
