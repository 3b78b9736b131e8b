using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLor.Forms
{
    partial class frmPayment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btnCancel;
        public NumericUpDown txtCash;
        public Label lblCash;
        public NumericUpDown txtCard;
        public Label lblCard;
        private Label label1;
        private Label lblPayment;
        private Button btn_send_terminal;
        private Button btn_pay_via_payment_systems;
        private RadioButton radioPersonal;
        public Button btnOk;
     public RadioButton radioCorporate;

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
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtCash = new System.Windows.Forms.NumericUpDown();
            this.lblCash = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.NumericUpDown();
            this.lblCard = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPayment = new System.Windows.Forms.Label();
            this.btn_send_terminal = new System.Windows.Forms.Button();
            this.btn_pay_via_payment_systems = new System.Windows.Forms.Button();
            this.radioCorporate = new System.Windows.Forms.RadioButton();
            this.radioPersonal = new System.Windows.Forms.RadioButton();
            this.pnButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCard)).BeginInit();
            this.SuspendLayout();
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnCancel);
            this.pnButtons.Controls.Add(this.btnOk);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 247);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(622, 65);
            this.pnButtons.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(501, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 38);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "İmtina ET";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(365, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(107, 38);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "     Təsdiq";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtCash
            // 
            this.txtCash.DecimalPlaces = 2;
            this.txtCash.Location = new System.Drawing.Point(122, 90);
            this.txtCash.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(485, 24);
            this.txtCash.TabIndex = 18;
            this.txtCash.ValueChanged += new System.EventHandler(this.txtCash_ValueChanged);
            // 
            // lblCash
            // 
            this.lblCash.AutoSize = true;
            this.lblCash.Location = new System.Drawing.Point(15, 92);
            this.lblCash.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(83, 18);
            this.lblCash.TabIndex = 19;
            this.lblCash.Text = "Nəğd ödəniş";
            // 
            // txtCard
            // 
            this.txtCard.DecimalPlaces = 2;
            this.txtCard.Location = new System.Drawing.Point(122, 130);
            this.txtCard.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(485, 24);
            this.txtCard.TabIndex = 20;
            this.txtCard.ValueChanged += new System.EventHandler(this.txtCard_ValueChanged);
            // 
            // lblCard
            // 
            this.lblCard.AutoSize = true;
            this.lblCard.Location = new System.Drawing.Point(15, 132);
            this.lblCard.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(53, 18);
            this.lblCard.TabIndex = 21;
            this.lblCard.Text = "Kartla";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 19);
            this.label1.TabIndex = 24;
            this.label1.Text = "Ödəniş:";
            // 
            // lblPayment
            // 
            this.lblPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayment.Location = new System.Drawing.Point(13, 37);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Size = new System.Drawing.Size(594, 30);
            this.lblPayment.TabIndex = 25;
            this.lblPayment.Text = "0,00";
            // 
            // btn_send_terminal
            // 
            this.btn_send_terminal.Location = new System.Drawing.Point(327, 198);
            this.btn_send_terminal.Name = "btn_send_terminal";
            this.btn_send_terminal.Size = new System.Drawing.Size(280, 33);
            this.btn_send_terminal.TabIndex = 26;
            this.btn_send_terminal.TabStop = false;
            this.btn_send_terminal.Text = "Bank Terminalı ilə ödəniş";
            this.btn_send_terminal.UseVisualStyleBackColor = true;
            this.btn_send_terminal.Click += new System.EventHandler(this.btn_send_terminal_Click);
            // 
            // btn_pay_via_payment_systems
            // 
            this.btn_pay_via_payment_systems.Location = new System.Drawing.Point(18, 198);
            this.btn_pay_via_payment_systems.Name = "btn_pay_via_payment_systems";
            this.btn_pay_via_payment_systems.Size = new System.Drawing.Size(280, 33);
            this.btn_pay_via_payment_systems.TabIndex = 27;
            this.btn_pay_via_payment_systems.TabStop = false;
            this.btn_pay_via_payment_systems.Text = "Ödəniş vasitəçisi ilə ödəniş";
            this.btn_pay_via_payment_systems.UseVisualStyleBackColor = true;
            this.btn_pay_via_payment_systems.Click += new System.EventHandler(this.btn_pay_via_payment_systems_Click);
            // 
            // radioCorporate
            // 
            this.radioCorporate.AutoSize = true;
            this.radioCorporate.Location = new System.Drawing.Point(122, 164);
            this.radioCorporate.Name = "radioCorporate";
            this.radioCorporate.Size = new System.Drawing.Size(176, 22);
            this.radioCorporate.TabIndex = 28;
            this.radioCorporate.Text = "Obyektli-korporativ kart";
            this.radioCorporate.UseVisualStyleBackColor = true;
            // 
            // radioPersonal
            // 
            this.radioPersonal.AutoSize = true;
            this.radioPersonal.Checked = true;
            this.radioPersonal.Location = new System.Drawing.Point(327, 164);
            this.radioPersonal.Name = "radioPersonal";
            this.radioPersonal.Size = new System.Drawing.Size(120, 22);
            this.radioPersonal.TabIndex = 29;
            this.radioPersonal.TabStop = true;
            this.radioPersonal.Text = "Fərdi-VİZA/MAQ";
            this.radioPersonal.UseVisualStyleBackColor = true;
            // 
            // frmPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 312);
            this.Controls.Add(this.radioPersonal);
            this.Controls.Add(this.radioCorporate);
            this.Controls.Add(this.btn_pay_via_payment_systems);
            this.Controls.Add(this.btn_send_terminal);
            this.Controls.Add(this.lblPayment);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCard);
            this.Controls.Add(this.lblCard);
            this.Controls.Add(this.txtCash);
            this.Controls.Add(this.lblCash);
            this.Controls.Add(this.pnButtons);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPayment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ödənişin həyatə keçirilməsi";
            this.pnButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
