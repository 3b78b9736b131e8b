namespace ZenviLor.Forms
{
    partial class frmItemEdit
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnButtons = new System.Windows.Forms.Panel();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtArticul = new System.Windows.Forms.TextBox();
            this.lblArticul = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtBrand = new System.Windows.Forms.TextBox();
            this.lblBrand = new System.Windows.Forms.Label();
            this.txtProducer = new System.Windows.Forms.TextBox();
            this.lblPrducer = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.NumericUpDown();
            this.lblVat = new System.Windows.Forms.Label();
            this.cmbVat = new System.Windows.Forms.ComboBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.chkLabel = new System.Windows.Forms.CheckBox();
            this.txtICPS = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnICPS = new System.Windows.Forms.Button();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lbl_units = new System.Windows.Forms.Label();
            this.cmbOwnerType = new System.Windows.Forms.ComboBox();
            this.lblOwnerType = new System.Windows.Forms.Label();
            this.pnButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnSync);
            this.pnButtons.Controls.Add(this.btnSave);
            this.pnButtons.Controls.Add(this.BtnCancel);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 410);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(731, 65);
            this.pnButtons.TabIndex = 0;
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(15, 15);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(220, 38);
            this.btnSync.TabIndex = 11;
            this.btnSync.Text = "Синхронизация с ОФД";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Visible = false;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(476, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 38);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Записать";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(606, 15);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(107, 38);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "&Отмена";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 24);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(40, 18);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "лџлЙл┤:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(206, 21);
            this.txtCode.MaxLength = 30;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(519, 24);
            this.txtCode.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(206, 55);
            this.txtName.MaxLength = 60;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(519, 24);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 58);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(115, 18);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "лЮл░лИл╝лхлйлЙл▓л░лйлИлх:";
            // 
            // txtArticul
            // 
            this.txtArticul.Location = new System.Drawing.Point(206, 89);
            this.txtArticul.MaxLength = 50;
            this.txtArticul.Name = "txtArticul";
            this.txtArticul.Size = new System.Drawing.Size(519, 24);
            this.txtArticul.TabIndex = 2;
            // 
            // lblArticul
            // 
            this.lblArticul.AutoSize = true;
            this.lblArticul.Location = new System.Drawing.Point(12, 92);
            this.lblArticul.Name = "lblArticul";
            this.lblArticul.Size = new System.Drawing.Size(68, 18);
            this.lblArticul.TabIndex = 5;
            this.lblArticul.Text = "лљЛђЛѓлИл║ЛЃл╗:";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(206, 123);
            this.txtBarcode.MaxLength = 21;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(519, 24);
            this.txtBarcode.TabIndex = 3;
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Location = new System.Drawing.Point(12, 126);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(86, 18);
            this.lblBarcode.TabIndex = 7;
            this.lblBarcode.Text = "лелелЮлџлълЊлъ ЛѕлЙл┤:";
            // 
            // txtBrand
            // 
            this.txtBrand.Location = new System.Drawing.Point(206, 157);
            this.txtBrand.MaxLength = 50;
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.Size = new System.Drawing.Size(519, 24);
            this.txtBrand.TabIndex = 4;
            // 
            // lblBrand
            // 
            this.lblBrand.AutoSize = true;
            this.lblBrand.Location = new System.Drawing.Point(12, 160);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(55, 18);
            this.lblBrand.TabIndex = 9;
            this.lblBrand.Text = "лЉЛђлхлйл┤:";
            // 
            // txtProducer
            // 
            this.txtProducer.Location = new System.Drawing.Point(206, 191);
            this.txtProducer.MaxLength = 50;
            this.txtProducer.Name = "txtProducer";
            this.txtProducer.Size = new System.Drawing.Size(519, 24);
            this.txtProducer.TabIndex = 5;
            // 
            // lblPrducer
            // 
            this.lblPrducer.AutoSize = true;
            this.lblPrducer.Location = new System.Drawing.Point(12, 194);
            this.lblPrducer.Name = "lblPrducer";
            this.lblPrducer.Size = new System.Drawing.Size(122, 18);
            this.lblPrducer.TabIndex = 11;
            this.lblPrducer.Text = "лЪЛђлЙлИлил▓лЙл┤лИЛѓлхл╗Лї:";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 228);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(47, 18);
            this.lblPrice.TabIndex = 13;
            this.lblPrice.Text = "лдлхлйл░ ЛђлЙлилйлИЛѓл░:";
            // 
            // txtPrice
            // 
            this.txtPrice.DecimalPlaces = 2;
            this.txtPrice.Location = new System.Drawing.Point(206, 225);
            this.txtPrice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(519, 24);
            this.txtPrice.TabIndex = 6;
            this.txtPrice.ThousandsSeparator = true;
            // 
            // lblVat
            // 
            this.lblVat.AutoSize = true;
            this.lblVat.Location = new System.Drawing.Point(12, 262);
            this.lblVat.Name = "lblVat";
            this.lblVat.Size = new System.Drawing.Size(127, 18);
            this.lblVat.TabIndex = 15;
            this.lblVat.Text = "лАЛѓл░л▓л║л░ лЊлћлА:";
            // 
            // cmbVat
            // 
            this.cmbVat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVat.FormattingEnabled = true;
            this.cmbVat.ItemHeight = 18;
            this.cmbVat.Location = new System.Drawing.Point(206, 259);
            this.cmbVat.Name = "cmbVat";
            this.cmbVat.Size = new System.Drawing.Size(519, 26);
            this.cmbVat.TabIndex = 16;
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(12, 330);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(133, 18);
            this.lblLabel.TabIndex = 17;
            this.lblLabel.Text = "лА л░л║ЛєлИлилйЛІл╝:";
            // 
            // chkLabel
            // 
            this.chkLabel.AutoSize = true;
            this.chkLabel.Location = new System.Drawing.Point(206, 334);
            this.chkLabel.Name = "chkLabel";
            this.chkLabel.Size = new System.Drawing.Size(15, 14);
            this.chkLabel.TabIndex = 18;
            this.chkLabel.UseVisualStyleBackColor = true;
            // 
            // txtICPS
            // 
            this.txtICPS.Location = new System.Drawing.Point(206, 361);
            this.txtICPS.MaxLength = 17;
            this.txtICPS.Name = "txtICPS";
            this.txtICPS.ReadOnly = true;
            this.txtICPS.Size = new System.Drawing.Size(315, 24);
            this.txtICPS.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 364);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 18);
            this.label1.TabIndex = 19;
            this.label1.Text = "лўлџлЪлА лдлЙл┤:";
            // 
            // btnICPS
            // 
            this.btnICPS.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnICPS.Location = new System.Drawing.Point(531, 361);
            this.btnICPS.Name = "btnICPS";
            this.btnICPS.Size = new System.Drawing.Size(194, 24);
            this.btnICPS.TabIndex = 21;
            this.btnICPS.Text = "лЪлЙлИЛЂл║...";
            this.btnICPS.UseVisualStyleBackColor = true;
            this.btnICPS.Click += new System.EventHandler(this.btnICPS_Click);
            // 
            // cmbUnits
            // 
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.ItemHeight = 18;
            this.cmbUnits.Location = new System.Drawing.Point(206, 293);
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.Size = new System.Drawing.Size(519, 26);
            this.cmbUnits.TabIndex = 23;
            // 
            // lbl_units
            // 
            this.lbl_units.AutoSize = true;
            this.lbl_units.Location = new System.Drawing.Point(12, 296);
            this.lbl_units.Name = "lbl_units";
            this.lbl_units.Size = new System.Drawing.Size(75, 18);
            this.lbl_units.TabIndex = 22;
            this.lbl_units.Text = "лЪлЙЛЂЛѓл░лйлЙл▓л║л░ ЛѓлЙл▓л░Лђл░:";
            // 
            // cmbOwnerType
            // 
            this.cmbOwnerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOwnerType.FormattingEnabled = true;
            this.cmbOwnerType.Items.AddRange(new object[] {
            "лЮлх л┐лЙл╗лйЛІл╣ ЛѕлхЛђлИЛё",
            "лблЙл▓л░Лђ",
            "лБл┐л░л║лЙл▓л║л░",
            "лњлхЛЂЛІ ЛѓлЙлил┤л░"});
            this.cmbOwnerType.Location = new System.Drawing.Point(531, 327);
            this.cmbOwnerType.Name = "cmbOwnerType";
            this.cmbOwnerType.Size = new System.Drawing.Size(194, 26);
            this.cmbOwnerType.TabIndex = 19;
            // 
            // lblOwnerType
            // 
            this.lblOwnerType.AutoSize = true;
            this.lblOwnerType.Location = new System.Drawing.Point(351, 330);
            this.lblOwnerType.Name = "lblOwnerType";
            this.lblOwnerType.Size = new System.Drawing.Size(176, 18);
            this.lblOwnerType.TabIndex = 25;
            this.lblOwnerType.Text = "лбл┐лхЛєлИл░л╗їлйЛІл╣ лЙЛѓл┤лхл╗:";
            // 
            // frmItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 475);
            this.Controls.Add(this.cmbOwnerType);
            this.Controls.Add(this.lblOwnerType);
            this.Controls.Add(this.cmbUnits);
            this.Controls.Add(this.lbl_units);
            this.Controls.Add(this.btnICPS);
            this.Controls.Add(this.txtICPS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkLabel);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.cmbVat);
            this.Controls.Add(this.lblVat);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtProducer);
            this.Controls.Add(this.lblPrducer);
            this.Controls.Add(this.txtBrand);
            this.Controls.Add(this.lblBrand);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.txtArticul);
            this.Controls.Add(this.lblArticul);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.pnButtons);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmItemEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "лЮлЙл▓л░ЛЈ лил░л┐лИЛЂЛї";
            this.Activated += new System.EventHandler(this.frmItemEdit_Activated);
            this.Load += new System.EventHandler(this.frmItemEdit_Load);
            this.pnButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.TextBox txtCode;
        public System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        public System.Windows.Forms.TextBox txtArticul;
        private System.Windows.Forms.Label lblArticul;
        public System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblBarcode;
        public System.Windows.Forms.TextBox txtBrand;
        private System.Windows.Forms.Label lblBrand;
        public System.Windows.Forms.TextBox txtProducer;
        private System.Windows.Forms.Label lblPrducer;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown txtPrice;
        private System.Windows.Forms.Label lblVat;
        private System.Windows.Forms.ComboBox cmbVat;
        private System.Windows.Forms.Label lblLabel;
        public System.Windows.Forms.CheckBox chkLabel;
        public System.Windows.Forms.TextBox txtICPS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnICPS;
        private System.Windows.Forms.Label lbl_units;
        public System.Windows.Forms.ComboBox cmbUnits;
        private System.Windows.Forms.ComboBox cmbOwnerType;
        private System.Windows.Forms.Label lblOwnerType;
        private System.Windows.Forms.Button btnSync;
    }
}
