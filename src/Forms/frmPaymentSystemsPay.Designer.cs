using _reg = vm.wz;
namespace ZenviLor.Forms
{
    partial class frmPaymentSystemsPay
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
            this.cmbPaymentSystem = new System.Windows.Forms.ComboBox();
            this.lblPaymentSystem = new System.Windows.Forms.Label();
            this.lblPayment = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbPaymentSystem
            // 
            this.cmbPaymentSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentSystem.Font = new System.Drawing.Font(_reg.Dy(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbPaymentSystem.FormattingEnabled = true;
            this.cmbPaymentSystem.ItemHeight = 16;
            this.cmbPaymentSystem.Location = new System.Drawing.Point(160, 80);
            this.cmbPaymentSystem.Name = _reg.kf();
            this.cmbPaymentSystem.Size = new System.Drawing.Size(455, 24);
            this.cmbPaymentSystem.TabIndex = 1;
            this.cmbPaymentSystem.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentSystem_SelectedIndexChanged);
            // 
            // lblPaymentSystem
            // 
            this.lblPaymentSystem.AutoSize = true;
            this.lblPaymentSystem.Font = new System.Drawing.Font(_reg.Dy(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPaymentSystem.Location = new System.Drawing.Point(13, 83);
            this.lblPaymentSystem.Name = _reg.kG();
            this.lblPaymentSystem.Size = new System.Drawing.Size(141, 16);
            this.lblPaymentSystem.TabIndex = 17;
            this.lblPaymentSystem.Text = _reg.kg();
            // 
            // lblPayment
            // 
            this.lblPayment.Font = new System.Drawing.Font(_reg.Ce(), 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayment.Location = new System.Drawing.Point(11, 37);
            this.lblPayment.Name = _reg.cW();
            this.lblPayment.Size = new System.Drawing.Size(364, 30);
            this.lblPayment.TabIndex = 27;
            this.lblPayment.Text = _reg.I();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(_reg.Ce(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = _reg.cV();
            this.label1.Size = new System.Drawing.Size(67, 19);
            this.label1.TabIndex = 26;
            this.label1.Text = _reg.cv();
            // 
            // txtCode
            // 
            this.txtCode.Enabled = false;
            this.txtCode.Font = new System.Drawing.Font(_reg.Dy(), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCode.Location = new System.Drawing.Point(16, 162);
            this.txtCode.MaxLength = 0;
            this.txtCode.Name = _reg.kH();
            this.txtCode.Size = new System.Drawing.Size(599, 29);
            this.txtCode.TabIndex = 2;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font(_reg.Dy(), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCode.Location = new System.Drawing.Point(13, 127);
            this.lblCode.Name = _reg.kh();
            this.lblCode.Size = new System.Drawing.Size(433, 18);
            this.lblCode.TabIndex = 29;
            this.lblCode.Text = _reg.kI();
            // 
            // frmPaymentSystemsPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 216);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblPayment);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPaymentSystem);
            this.Controls.Add(this.lblPaymentSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = _reg.ki();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = _reg.kJ();
            this.Load += new System.EventHandler(this.frm_PaymentSystemsPay_Load);
            this.Shown += new System.EventHandler(this.frmPaymentSystemsPay_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbPaymentSystem;
        private System.Windows.Forms.Label lblPaymentSystem;
        private System.Windows.Forms.Label lblPayment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
    }
}
