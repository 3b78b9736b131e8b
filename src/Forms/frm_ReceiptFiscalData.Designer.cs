using _reg = vm.wz;
namespace ZenviLor.Forms
{
    partial class frm_ReceiptFiscalData
    {
        private System.ComponentModel.IContainer components = null;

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
            this.txtNO = new System.Windows.Forms.NumericUpDown();
            this.lblNO = new System.Windows.Forms.Label();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtTerminalID = new System.Windows.Forms.TextBox();
            this.lblTerminalID = new System.Windows.Forms.Label();
            this.txtFiscal = new System.Windows.Forms.TextBox();
            this.lblFiscal = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.txtNO)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNO
            // 
            this.txtNO.Location = new System.Drawing.Point(173, 7);
            this.txtNO.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.txtNO.Name = _reg.kK();
            this.txtNO.Size = new System.Drawing.Size(250, 24);
            this.txtNO.TabIndex = 0;
            // 
            // lblNO
            // 
            this.lblNO.AutoSize = true;
            this.lblNO.Location = new System.Drawing.Point(10, 9);
            this.lblNO.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNO.Name = _reg.kk();
            this.lblNO.Size = new System.Drawing.Size(95, 18);
            this.lblNO.TabIndex = 31;
            this.lblNO.Text = _reg.kL();
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnCancel);
            this.pnButtons.Controls.Add(this.btnOk);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 146);
            this.pnButtons.Name = _reg.CD();
            this.pnButtons.Size = new System.Drawing.Size(431, 65);
            this.pnButtons.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(304, 15);
            this.btnCancel.Name = _reg.KX();
            this.btnCancel.Size = new System.Drawing.Size(107, 38);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = _reg.Kx();
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(168, 15);
            this.btnOk.Name = _reg.KY();
            this.btnOk.Size = new System.Drawing.Size(107, 38);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = _reg.Ky();
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click_1);
            // 
            // txtTerminalID
            // 
            this.txtTerminalID.Location = new System.Drawing.Point(173, 41);
            this.txtTerminalID.MaxLength = 30;
            this.txtTerminalID.Name = _reg.eu();
            this.txtTerminalID.Size = new System.Drawing.Size(250, 24);
            this.txtTerminalID.TabIndex = 1;
            // 
            // lblTerminalID
            // 
            this.lblTerminalID.AutoSize = true;
            this.lblTerminalID.Location = new System.Drawing.Point(10, 44);
            this.lblTerminalID.Name = _reg.kl();
            this.lblTerminalID.Size = new System.Drawing.Size(83, 18);
            this.lblTerminalID.TabIndex = 37;
            this.lblTerminalID.Text = _reg.kM();
            // 
            // txtFiscal
            // 
            this.txtFiscal.Location = new System.Drawing.Point(173, 109);
            this.txtFiscal.MaxLength = 30;
            this.txtFiscal.Name = _reg.km();
            this.txtFiscal.Size = new System.Drawing.Size(250, 24);
            this.txtFiscal.TabIndex = 3;
            // 
            // lblFiscal
            // 
            this.lblFiscal.AutoSize = true;
            this.lblFiscal.Location = new System.Drawing.Point(10, 114);
            this.lblFiscal.Name = _reg.kN();
            this.lblFiscal.Size = new System.Drawing.Size(161, 18);
            this.lblFiscal.TabIndex = 39;
            this.lblFiscal.Text = _reg.kn();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(10, 79);
            this.lblDate.Name = _reg.kO();
            this.lblDate.Size = new System.Drawing.Size(83, 18);
            this.lblDate.TabIndex = 41;
            this.lblDate.Text = _reg.ko();
            // 
            // txtDate
            // 
            this.txtDate.CustomFormat = _reg.KO();
            this.txtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDate.Location = new System.Drawing.Point(173, 75);
            this.txtDate.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.txtDate.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.txtDate.Name = _reg.kP();
            this.txtDate.Size = new System.Drawing.Size(250, 24);
            this.txtDate.TabIndex = 2;
            // 
            // frm_ReceiptFiscalData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 211);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtFiscal);
            this.Controls.Add(this.lblFiscal);
            this.Controls.Add(this.txtTerminalID);
            this.Controls.Add(this.lblTerminalID);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.txtNO);
            this.Controls.Add(this.lblNO);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font(_reg.Dy(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = _reg.kp();
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = _reg.kQ();
            this.Load += new System.EventHandler(this.frm_ReceiptFiscalData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtNO)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.NumericUpDown txtNO;
        private System.Windows.Forms.Label lblNO;
        private System.Windows.Forms.Panel pnButtons;
        public System.Windows.Forms.TextBox txtTerminalID;
        private System.Windows.Forms.Label lblTerminalID;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.TextBox txtFiscal;
        private System.Windows.Forms.Label lblFiscal;
        private System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.DateTimePicker txtDate;
    }
}
