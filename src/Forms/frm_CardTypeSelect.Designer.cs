namespace ZenviLor.Forms
{
    partial class frm_CardTypeSelect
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
            this.radioCorporate = new System.Windows.Forms.RadioButton();
            this.radioPersonal = new System.Windows.Forms.RadioButton();
            this.lblRNN = new System.Windows.Forms.Label();
            this.txtRNN = new System.Windows.Forms.TextBox();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioCorporate
            // 
            this.radioCorporate.AutoSize = true;
            this.radioCorporate.Location = new System.Drawing.Point(14, 14);
            this.radioCorporate.Name = "radioCorporate";
            this.radioCorporate.Size = new System.Drawing.Size(190, 24);
            this.radioCorporate.TabIndex = 1;
            this.radioCorporate.Text = "Корпоративная карта";
            this.radioCorporate.UseVisualStyleBackColor = true;
            // 
            // radioPersonal
            // 
            this.radioPersonal.AutoSize = true;
            this.radioPersonal.Checked = true;
            this.radioPersonal.Location = new System.Drawing.Point(230, 14);
            this.radioPersonal.Name = "radioPersonal";
            this.radioPersonal.Size = new System.Drawing.Size(132, 24);
            this.radioPersonal.TabIndex = 2;
            this.radioPersonal.TabStop = true;
            this.radioPersonal.Text = "Личная карта";
            this.radioPersonal.UseVisualStyleBackColor = true;
            // 
            // lblRNN
            // 
            this.lblRNN.AutoSize = true;
            this.lblRNN.Location = new System.Drawing.Point(10, 55);
            this.lblRNN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRNN.Name = "lblRNN";
            this.lblRNN.Size = new System.Drawing.Size(156, 20);
            this.lblRNN.TabIndex = 4;
            this.lblRNN.Text = "RRN слипа терминала:";
            // 
            // txtRNN
            // 
            this.txtRNN.Location = new System.Drawing.Point(14, 80);
            this.txtRNN.Margin = new System.Windows.Forms.Padding(4);
            this.txtRNN.Name = "txtRNN";
            this.txtRNN.Size = new System.Drawing.Size(404, 27);
            this.txtRNN.TabIndex = 0;
            this.txtRNN.TextChanged += new System.EventHandler(this.txtRNN_TextChanged);
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnCancel);
            this.pnButtons.Controls.Add(this.btnOk);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 122);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(432, 65);
            this.pnButtons.TabIndex = 3;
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
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(190, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(107, 38);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frm_CardTypeSelect
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 187);
            this.Controls.Add(this.txtRNN);
            this.Controls.Add(this.lblRNN);
            this.Controls.Add(this.radioPersonal);
            this.Controls.Add(this.radioCorporate);
            this.Controls.Add(this.pnButtons);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_CardTypeSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Оплата картой";
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.RadioButton radioCorporate;
        public System.Windows.Forms.RadioButton radioPersonal;
        private System.Windows.Forms.Label lblRNN;
        public System.Windows.Forms.TextBox txtRNN;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
