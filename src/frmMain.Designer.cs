namespace ZenviLor
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tbSaleRegister = new System.Windows.Forms.TabPage();
            this.tbItems = new System.Windows.Forms.TabPage();
            this.tbReports = new System.Windows.Forms.TabPage();
            this.tbSettings = new System.Windows.Forms.TabPage();
            this.grSale = new System.Windows.Forms.DataGridView();
            this.grSale_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_pcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_sum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_vatcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_vat_summ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grSale_label_flag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grSale_item_inn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnButtons = new System.Windows.Forms.Panel();
            this.pnSaleButtons = new System.Windows.Forms.Panel();
            this.pnSaleTop = new System.Windows.Forms.Panel();
            this.pnErrors = new System.Windows.Forms.Panel();
            this.lblErrors = new System.Windows.Forms.Label();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.chkReturn = new System.Windows.Forms.CheckBox();
            this.lbl_sale_receipt = new System.Windows.Forms.Label();
            this.txtSaleReceipt = new System.Windows.Forms.TextBox();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.lbl_cto_phone = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnEditPos = new System.Windows.Forms.Button();
            this.btnDeletePos = new System.Windows.Forms.Button();
            this.btnOpenZ = new System.Windows.Forms.Button();
            this.btnCloseZ = new System.Windows.Forms.Button();
            this.btnXReport = new System.Windows.Forms.Button();
            this.pnAcquiring = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblPayment = new System.Windows.Forms.Label();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnPayCash = new System.Windows.Forms.Button();
            this.btnPayCard = new System.Windows.Forms.Button();
            this.btnReceiptCancel = new System.Windows.Forms.Button();
            this.btnPaymentCancel = new System.Windows.Forms.Button();
            this.grItems = new System.Windows.Forms.DataGridView();
            this.pnItemsTop = new System.Windows.Forms.Panel();
            this.lblItemSearch = new System.Windows.Forms.Label();
            this.txtItemSearch = new System.Windows.Forms.TextBox();
            this.btnItemSearch = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnImportFromExcel = new System.Windows.Forms.Button();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.pcReports = new System.Windows.Forms.TabControl();
            this.tbZReports = new System.Windows.Forms.TabPage();
            this.tbPayments = new System.Windows.Forms.TabPage();
            this.column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grRReport = new System.Windows.Forms.DataGridView();
            this.grZReport = new System.Windows.Forms.DataGridView();
            this.pnReportTop = new System.Windows.Forms.Panel();
            this.lblDateBegin = new System.Windows.Forms.Label();
            this.txtDateBegin = new System.Windows.Forms.DateTimePicker();
            this.lblDateEnd = new System.Windows.Forms.Label();
            this.txtDateEnd = new System.Windows.Forms.DateTimePicker();
            this.btnMakeReport = new System.Windows.Forms.Button();
            this.btnReportInfoPrint = new System.Windows.Forms.Button();
            this.btnReceiptPrint = new System.Windows.Forms.Button();
            this.btnReceiptView = new System.Windows.Forms.Button();
            this.grPayments = new System.Windows.Forms.DataGridView();
            this.pnPaymentsTop = new System.Windows.Forms.Panel();
            this.btnReceiptViewPayment = new System.Windows.Forms.Button();
            this.btnReceiptPrintPayment = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pcSettings = new System.Windows.Forms.TabControl();
            this.tbRegistration = new System.Windows.Forms.TabPage();
            this.tbTemplates = new System.Windows.Forms.TabPage();
            this.tbBlockLog = new System.Windows.Forms.TabPage();
            this.tbCTOActionLog = new System.Windows.Forms.TabPage();
            this.tbAuthLog = new System.Windows.Forms.TabPage();
            this.tbDiagnostics = new System.Windows.Forms.TabPage();
            this.tbPaymentSystems = new System.Windows.Forms.TabPage();
            this.tbAcquiring = new System.Windows.Forms.TabPage();
            this.lblLicense = new System.Windows.Forms.Label();
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.btnCheckLicense = new System.Windows.Forms.Button();
            this.lblTerminalID = new System.Windows.Forms.Label();
            this.txtTerminalID = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.btnCheckHost = new System.Windows.Forms.Button();
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.txtEndPoint = new System.Windows.Forms.TextBox();
            this.lblOrgName = new System.Windows.Forms.Label();
            this.txtOrgName = new System.Windows.Forms.TextBox();
            this.lblOrgInn = new System.Windows.Forms.Label();
            this.txtOrgInn = new System.Windows.Forms.TextBox();
            this.lblOrgAdr = new System.Windows.Forms.Label();
            this.txtOrgAdr = new System.Windows.Forms.TextBox();
            this.lblOrgPhone = new System.Windows.Forms.Label();
            this.txtOrgPhone = new System.Windows.Forms.TextBox();
            this.chkVat = new System.Windows.Forms.CheckBox();
            this.chkStoreICPSDatabaseLocally = new System.Windows.Forms.CheckBox();
            this.chk_use_additional_receipt_type = new System.Windows.Forms.CheckBox();
            this.lblNTP = new System.Windows.Forms.Label();
            this.txtNTP1 = new System.Windows.Forms.TextBox();
            this.txtNTP2 = new System.Windows.Forms.TextBox();
            this.txtNTP3 = new System.Windows.Forms.TextBox();
            this.txtNTP4 = new System.Windows.Forms.TextBox();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.txtLongitude = new System.Windows.Forms.TextBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.txtLatitude = new System.Windows.Forms.TextBox();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.lblOwnerType = new System.Windows.Forms.Label();
            this.cmbOwnerType = new System.Windows.Forms.ComboBox();
            this.btnSettingSave = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.grTemplate = new System.Windows.Forms.DataGridView();
            this.pnTemplateTop = new System.Windows.Forms.Panel();
            this.btnTemplateEdit = new System.Windows.Forms.Button();
            this.grBlockLog = new System.Windows.Forms.DataGridView();
            this.pnBlockLogTop = new System.Windows.Forms.Panel();
            this.btnReloadBlock = new System.Windows.Forms.Button();
            this.grLog = new System.Windows.Forms.DataGridView();
            this.pnLogTop = new System.Windows.Forms.Panel();
            this.btnReloadLog = new System.Windows.Forms.Button();
            this.grAutLogData = new System.Windows.Forms.DataGridView();
            this.pnAuthLogTop = new System.Windows.Forms.Panel();
            this.btnReloadAuth = new System.Windows.Forms.Button();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.pnDiagButtons = new System.Windows.Forms.Panel();
            this.btnAck = new System.Windows.Forms.Button();
            this.btnAckCount = new System.Windows.Forms.Button();
            this.btnSendReceipt = new System.Windows.Forms.Button();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.btnPing = new System.Windows.Forms.Button();
            this.btnFiscalMemoryInfo = new System.Windows.Forms.Button();
            this.btnCurrZReport = new System.Windows.Forms.Button();
            this.btnZReportCorrect = new System.Windows.Forms.Button();
            this.btnCheckIntegrity = new System.Windows.Forms.Button();
            this.btnRepairIntegrity = new System.Windows.Forms.Button();
            this.grpPayme = new System.Windows.Forms.GroupBox();
            this.grpClick = new System.Windows.Forms.GroupBox();
            this.grpUzum = new System.Windows.Forms.GroupBox();
            this.grpAnorGo = new System.Windows.Forms.GroupBox();
            this.chk_payme_enable = new System.Windows.Forms.CheckBox();
            this.lblPaymeID = new System.Windows.Forms.Label();
            this.txtPaymeId = new System.Windows.Forms.TextBox();
            this.lblPaymeKey = new System.Windows.Forms.Label();
            this.txtPaymeKey = new System.Windows.Forms.TextBox();
            this.btnSavePayme = new System.Windows.Forms.Button();
            this.chk_click_enable = new System.Windows.Forms.CheckBox();
            this.lblClickMerchantId = new System.Windows.Forms.Label();
            this.txtClickMerchantId = new System.Windows.Forms.TextBox();
            this.lblClickKey = new System.Windows.Forms.Label();
            this.txtClickKey = new System.Windows.Forms.TextBox();
            this.lblClickServiceId = new System.Windows.Forms.Label();
            this.txtClickServiceId = new System.Windows.Forms.TextBox();
            this.lblClickUserId = new System.Windows.Forms.Label();
            this.txtClickUserId = new System.Windows.Forms.TextBox();
            this.btnClickSave = new System.Windows.Forms.Button();
            this.chk_uzum_enable = new System.Windows.Forms.CheckBox();
            this.lblUzumMerchantId = new System.Windows.Forms.Label();
            this.txtUzumMerchantId = new System.Windows.Forms.TextBox();
            this.lblUzumSecretKey = new System.Windows.Forms.Label();
            this.txtUzumSecretKey = new System.Windows.Forms.TextBox();
            this.lblUzumServiceID = new System.Windows.Forms.Label();
            this.txtUzumServiceID = new System.Windows.Forms.TextBox();
            this.lblUzumUserID = new System.Windows.Forms.Label();
            this.txtUzumUserID = new System.Windows.Forms.TextBox();
            this.btnUzumSave = new System.Windows.Forms.Button();
            this.btnUzumTest = new System.Windows.Forms.Button();
            this.chk_anorgo_enable = new System.Windows.Forms.CheckBox();
            this.lblAnorGoBranchID = new System.Windows.Forms.Label();
            this.txtAnorGoBranchId = new System.Windows.Forms.TextBox();
            this.lblAnorGoKey = new System.Windows.Forms.Label();
            this.txtAnorGoKey = new System.Windows.Forms.TextBox();
            this.btnAnorGoSave = new System.Windows.Forms.Button();
            this.pcAcquire = new System.Windows.Forms.TabControl();
            this.pnArcusPath = new System.Windows.Forms.Panel();
            this.lblArcusPath = new System.Windows.Forms.Label();
            this.txt_arcus_path = new System.Windows.Forms.TextBox();
            this.btn_arcus2_path = new System.Windows.Forms.Button();
            this.btn_arcus2_save = new System.Windows.Forms.Button();
            this.tbPax = new System.Windows.Forms.TabPage();
            this.tbIngenico = new System.Windows.Forms.TabPage();
            this.btn_arcus_save = new System.Windows.Forms.Button();
            this.panel_arcus_buttons = new System.Windows.Forms.Panel();
            this.btn_terminal_ping = new System.Windows.Forms.Button();
            this.btn_terminal_showmenu = new System.Windows.Forms.Button();
            this.btn_terminal_balance = new System.Windows.Forms.Button();
            this.btn_terminal_xreport = new System.Windows.Forms.Button();
            this.btn_terminal_reserve = new System.Windows.Forms.Button();
            this.chk_pax_enable = new System.Windows.Forms.CheckBox();
            this.lblPaxIniPath = new System.Windows.Forms.Label();
            this.txt_pax_ini_path = new System.Windows.Forms.TextBox();
            this.btn_pax_path = new System.Windows.Forms.Button();
            this.btn_save_pax = new System.Windows.Forms.Button();
            this.panel_pax_buttons = new System.Windows.Forms.Panel();
            this.btn_pax_terminal_ping = new System.Windows.Forms.Button();
            this.chk_ingenico_enable = new System.Windows.Forms.CheckBox();
            this.lblIngenicoIniPath = new System.Windows.Forms.Label();
            this.txt_ingenico_ini_path = new System.Windows.Forms.TextBox();
            this.btn_ingenico_path = new System.Windows.Forms.Button();
            this.dlgExcel = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveExcel = new System.Windows.Forms.SaveFileDialog();
            this.dlg_find_arcus = new System.Windows.Forms.OpenFileDialog();
            this.dlg_find_ini = new System.Windows.Forms.FolderBrowserDialog();
            this.tcMain.SuspendLayout();
            this.tbSaleRegister.SuspendLayout();
            this.tbItems.SuspendLayout();
            this.tbReports.SuspendLayout();
            this.tbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grSale)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.pnSaleButtons.SuspendLayout();
            this.pnSaleTop.SuspendLayout();
            this.pnErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.pnAcquiring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).BeginInit();
            this.pnItemsTop.SuspendLayout();
            this.pcReports.SuspendLayout();
            this.tbZReports.SuspendLayout();
            this.tbPayments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grRReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grZReport)).BeginInit();
            this.pnReportTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grPayments)).BeginInit();
            this.pnPaymentsTop.SuspendLayout();
            this.pcSettings.SuspendLayout();
            this.tbRegistration.SuspendLayout();
            this.tbTemplates.SuspendLayout();
            this.tbBlockLog.SuspendLayout();
            this.tbCTOActionLog.SuspendLayout();
            this.tbAuthLog.SuspendLayout();
            this.tbDiagnostics.SuspendLayout();
            this.tbPaymentSystems.SuspendLayout();
            this.tbAcquiring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grTemplate)).BeginInit();
            this.pnTemplateTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grBlockLog)).BeginInit();
            this.pnBlockLogTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).BeginInit();
            this.pnLogTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grAutLogData)).BeginInit();
            this.pnAuthLogTop.SuspendLayout();
            this.pnDiagButtons.SuspendLayout();
            this.grpPayme.SuspendLayout();
            this.grpClick.SuspendLayout();
            this.grpUzum.SuspendLayout();
            this.grpAnorGo.SuspendLayout();
            this.pcAcquire.SuspendLayout();
            this.pnArcusPath.SuspendLayout();
            this.tbPax.SuspendLayout();
            this.tbIngenico.SuspendLayout();
            this.panel_arcus_buttons.SuspendLayout();
            this.panel_pax_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tbSaleRegister);
            this.tcMain.Controls.Add(this.tbItems);
            this.tcMain.Controls.Add(this.tbReports);
            this.tcMain.Controls.Add(this.tbSettings);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(1024, 700);
            this.tcMain.TabIndex = 0;
            // 
            // tbSaleRegister
            // 
            this.tbSaleRegister.Controls.Add(this.grSale);
            this.tbSaleRegister.Controls.Add(this.pnButtons);
            this.tbSaleRegister.Controls.Add(this.pnSaleButtons);
            this.tbSaleRegister.Controls.Add(this.pnSaleTop);
            this.tbSaleRegister.Controls.Add(this.pnErrors);
            this.tbSaleRegister.Location = new System.Drawing.Point(4, 22);
            this.tbSaleRegister.Name = "tbSaleRegister";
            this.tbSaleRegister.Padding = new System.Windows.Forms.Padding(3);
            this.tbSaleRegister.Size = new System.Drawing.Size(1016, 674);
            this.tbSaleRegister.TabIndex = 0;
            this.tbSaleRegister.Text = "Продажа";
            this.tbSaleRegister.UseVisualStyleBackColor = true;
            // 
            // grSale
            // 
            this.grSale.AllowUserToAddRows = false;
            this.grSale.AllowUserToDeleteRows = false;
            this.grSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grSale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grSale_name,
            this.grSale_barcode,
            this.grSale_pcount,
            this.grSale_price,
            this.grSale_discount,
            this.grSale_sum,
            this.grSale_vatcode,
            this.grSale_vat_summ,
            this.grSale_label,
            this.grSale_label_flag,
            this.grSale_item_inn});
            this.grSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grSale.Location = new System.Drawing.Point(3, 123);
            this.grSale.MultiSelect = false;
            this.grSale.Name = "grSale";
            this.grSale.ReadOnly = true;
            this.grSale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grSale.Size = new System.Drawing.Size(830, 418);
            this.grSale.TabIndex = 0;
            // 
            // grSale_name
            // 
            this.grSale_name.DataPropertyName = "name";
            this.grSale_name.HeaderText = "Наименование";
            this.grSale_name.Name = "name";
            this.grSale_name.ReadOnly = true;
            // 
            // grSale_barcode
            // 
            this.grSale_barcode.DataPropertyName = "barcode";
            this.grSale_barcode.HeaderText = "Штрихкод";
            this.grSale_barcode.Name = "barcode";
            this.grSale_barcode.ReadOnly = true;
            // 
            // grSale_pcount
            // 
            this.grSale_pcount.DataPropertyName = "quantity";
            this.grSale_pcount.HeaderText = "Кол-во";
            this.grSale_pcount.Name = "pcount";
            this.grSale_pcount.ReadOnly = true;
            // 
            // grSale_price
            // 
            this.grSale_price.DataPropertyName = "price";
            this.grSale_price.HeaderText = "Цена";
            this.grSale_price.Name = "price";
            this.grSale_price.ReadOnly = true;
            // 
            // grSale_discount
            // 
            this.grSale_discount.DataPropertyName = "discount";
            this.grSale_discount.HeaderText = "Скидка";
            this.grSale_discount.Name = "discount";
            this.grSale_discount.ReadOnly = true;
            // 
            // grSale_sum
            // 
            this.grSale_sum.DataPropertyName = "sum";
            this.grSale_sum.HeaderText = "Сумма";
            this.grSale_sum.Name = "sum";
            this.grSale_sum.ReadOnly = true;
            // 
            // grSale_vatcode
            // 
            this.grSale_vatcode.DataPropertyName = "vatcode";
            this.grSale_vatcode.HeaderText = "НДС";
            this.grSale_vatcode.Name = "vatcode";
            this.grSale_vatcode.ReadOnly = true;
            // 
            // grSale_vat_summ
            // 
            this.grSale_vat_summ.DataPropertyName = "vat_value";
            this.grSale_vat_summ.HeaderText = "Сумма НДС";
            this.grSale_vat_summ.Name = "vat_summ";
            this.grSale_vat_summ.ReadOnly = true;
            // 
            // grSale_label
            // 
            this.grSale_label.DataPropertyName = "remark";
            this.grSale_label.HeaderText = "Маркировка";
            this.grSale_label.Name = "label";
            this.grSale_label.ReadOnly = true;
            // 
            // grSale_label_flag
            // 
            this.grSale_label_flag.DataPropertyName = "label_flag";
            this.grSale_label_flag.HeaderText = "С маркировкой";
            this.grSale_label_flag.Name = "label_flag";
            this.grSale_label_flag.ReadOnly = true;
            // 
            // grSale_item_inn
            // 
            this.grSale_item_inn.DataPropertyName = "commission_inn";
            this.grSale_item_inn.HeaderText = "ИНН/ПИНФЛ";
            this.grSale_item_inn.Name = "item_inn";
            this.grSale_item_inn.ReadOnly = true;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnSearch);
            this.pnButtons.Controls.Add(this.btnEditPos);
            this.pnButtons.Controls.Add(this.btnDeletePos);
            this.pnButtons.Controls.Add(this.btnOpenZ);
            this.pnButtons.Controls.Add(this.btnCloseZ);
            this.pnButtons.Controls.Add(this.btnXReport);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnButtons.Location = new System.Drawing.Point(833, 123);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(180, 418);
            this.pnButtons.TabIndex = 1;
            this.pnButtons.Resize += new System.EventHandler(this.pnButtons_Resize);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(10, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(160, 40);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "Поиск (F3)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnEditPos
            // 
            this.btnEditPos.Location = new System.Drawing.Point(10, 60);
            this.btnEditPos.Name = "btnEditPos";
            this.btnEditPos.Size = new System.Drawing.Size(160, 40);
            this.btnEditPos.TabIndex = 1;
            this.btnEditPos.Text = "Изменить";
            this.btnEditPos.UseVisualStyleBackColor = true;
            this.btnEditPos.Click += new System.EventHandler(this.btnEditPos_Click);
            // 
            // btnDeletePos
            // 
            this.btnDeletePos.Location = new System.Drawing.Point(10, 110);
            this.btnDeletePos.Name = "btnDeletePos";
            this.btnDeletePos.Size = new System.Drawing.Size(160, 40);
            this.btnDeletePos.TabIndex = 2;
            this.btnDeletePos.Text = "Удалить";
            this.btnDeletePos.UseVisualStyleBackColor = true;
            this.btnDeletePos.Click += new System.EventHandler(this.btnDeletePos_Click);
            // 
            // btnOpenZ
            // 
            this.btnOpenZ.Location = new System.Drawing.Point(10, 180);
            this.btnOpenZ.Name = "btnOpenZ";
            this.btnOpenZ.Size = new System.Drawing.Size(160, 40);
            this.btnOpenZ.TabIndex = 3;
            this.btnOpenZ.Text = "Открыть смену";
            this.btnOpenZ.UseVisualStyleBackColor = true;
            this.btnOpenZ.Click += new System.EventHandler(this.btnOpenZ_Click);
            // 
            // btnCloseZ
            // 
            this.btnCloseZ.Location = new System.Drawing.Point(10, 230);
            this.btnCloseZ.Name = "btnCloseZ";
            this.btnCloseZ.Size = new System.Drawing.Size(160, 40);
            this.btnCloseZ.TabIndex = 4;
            this.btnCloseZ.Text = "Закрыть смену";
            this.btnCloseZ.UseVisualStyleBackColor = true;
            this.btnCloseZ.Click += new System.EventHandler(this.btnCloseZ_Click);
            // 
            // btnXReport
            // 
            this.btnXReport.Location = new System.Drawing.Point(10, 280);
            this.btnXReport.Name = "btnXReport";
            this.btnXReport.Size = new System.Drawing.Size(160, 40);
            this.btnXReport.TabIndex = 5;
            this.btnXReport.Text = "X-отчёт";
            this.btnXReport.UseVisualStyleBackColor = true;
            this.btnXReport.Click += new System.EventHandler(this.btnXReport_Click);
            // 
            // pnSaleButtons
            // 
            this.pnSaleButtons.Controls.Add(this.pnAcquiring);
            this.pnSaleButtons.Controls.Add(this.lblTotal);
            this.pnSaleButtons.Controls.Add(this.lblPayment);
            this.pnSaleButtons.Controls.Add(this.btnPay);
            this.pnSaleButtons.Controls.Add(this.btnPayCash);
            this.pnSaleButtons.Controls.Add(this.btnPayCard);
            this.pnSaleButtons.Controls.Add(this.btnReceiptCancel);
            this.pnSaleButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnSaleButtons.Location = new System.Drawing.Point(3, 541);
            this.pnSaleButtons.Name = "pnSaleButtons";
            this.pnSaleButtons.Size = new System.Drawing.Size(1010, 130);
            this.pnSaleButtons.TabIndex = 2;
            // 
            // pnAcquiring
            // 
            this.pnAcquiring.Controls.Add(this.btnPaymentCancel);
            this.pnAcquiring.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnAcquiring.Enabled = false;
            this.pnAcquiring.Location = new System.Drawing.Point(0, 60);
            this.pnAcquiring.Name = "pnAcquiring";
            this.pnAcquiring.Size = new System.Drawing.Size(1010, 70);
            this.pnAcquiring.TabIndex = 0;
            this.pnAcquiring.Visible = false;
            // 
            // btnPaymentCancel
            // 
            this.btnPaymentCancel.Location = new System.Drawing.Point(460, 15);
            this.btnPaymentCancel.Name = "btnPaymentCancel";
            this.btnPaymentCancel.Size = new System.Drawing.Size(150, 40);
            this.btnPaymentCancel.TabIndex = 0;
            this.btnPaymentCancel.Text = "Отмена оплаты";
            this.btnPaymentCancel.UseVisualStyleBackColor = true;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(10, 20);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(39, 13);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "Итого:";
            // 
            // lblPayment
            // 
            this.lblPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPayment.Location = new System.Drawing.Point(60, 12);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Size = new System.Drawing.Size(220, 36);
            this.lblPayment.TabIndex = 2;
            this.lblPayment.Text = "0,00";
            // 
            // btnPay
            // 
            this.btnPay.Location = new System.Drawing.Point(300, 10);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(150, 40);
            this.btnPay.TabIndex = 3;
            this.btnPay.Text = "Оплата";
            this.btnPay.UseVisualStyleBackColor = true;
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnPayCash
            // 
            this.btnPayCash.Location = new System.Drawing.Point(460, 10);
            this.btnPayCash.Name = "btnPayCash";
            this.btnPayCash.Size = new System.Drawing.Size(150, 40);
            this.btnPayCash.TabIndex = 4;
            this.btnPayCash.Text = "Наличные (F6)";
            this.btnPayCash.UseVisualStyleBackColor = true;
            this.btnPayCash.Click += new System.EventHandler(this.btnPayCash_Click);
            // 
            // btnPayCard
            // 
            this.btnPayCard.Location = new System.Drawing.Point(620, 10);
            this.btnPayCard.Name = "btnPayCard";
            this.btnPayCard.Size = new System.Drawing.Size(150, 40);
            this.btnPayCard.TabIndex = 5;
            this.btnPayCard.Text = "Карта (F7)";
            this.btnPayCard.UseVisualStyleBackColor = true;
            this.btnPayCard.Click += new System.EventHandler(this.btnPayCard_Click);
            // 
            // btnReceiptCancel
            // 
            this.btnReceiptCancel.Location = new System.Drawing.Point(780, 10);
            this.btnReceiptCancel.Name = "btnReceiptCancel";
            this.btnReceiptCancel.Size = new System.Drawing.Size(150, 40);
            this.btnReceiptCancel.TabIndex = 6;
            this.btnReceiptCancel.Text = "Отменить чек";
            this.btnReceiptCancel.UseVisualStyleBackColor = true;
            this.btnReceiptCancel.Click += new System.EventHandler(this.btnReceiptCancel_Click);
            // 
            // pnSaleTop
            // 
            this.pnSaleTop.Controls.Add(this.lblBarcode);
            this.pnSaleTop.Controls.Add(this.txtBarcode);
            this.pnSaleTop.Controls.Add(this.cmbType);
            this.pnSaleTop.Controls.Add(this.chkReturn);
            this.pnSaleTop.Controls.Add(this.lbl_sale_receipt);
            this.pnSaleTop.Controls.Add(this.txtSaleReceipt);
            this.pnSaleTop.Controls.Add(this.imgLogo);
            this.pnSaleTop.Controls.Add(this.lbl_cto_phone);
            this.pnSaleTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSaleTop.Location = new System.Drawing.Point(3, 33);
            this.pnSaleTop.Name = "pnSaleTop";
            this.pnSaleTop.Size = new System.Drawing.Size(1010, 90);
            this.pnSaleTop.TabIndex = 3;
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.Location = new System.Drawing.Point(10, 15);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(57, 13);
            this.lblBarcode.TabIndex = 0;
            this.lblBarcode.Text = "Штрихкод:";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(90, 12);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(320, 20);
            this.txtBarcode.TabIndex = 1;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Продажа",
            "N10",
            "X10"});
            this.cmbType.Location = new System.Drawing.Point(430, 12);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(150, 21);
            this.cmbType.TabIndex = 2;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // chkReturn
            // 
            this.chkReturn.AutoSize = true;
            this.chkReturn.Location = new System.Drawing.Point(600, 14);
            this.chkReturn.Name = "chkReturn";
            this.chkReturn.Size = new System.Drawing.Size(65, 17);
            this.chkReturn.TabIndex = 3;
            this.chkReturn.Text = "Возврат";
            this.chkReturn.UseVisualStyleBackColor = true;
            this.chkReturn.CheckedChanged += new System.EventHandler(this.chkReturn_CheckedChanged);
            // 
            // lbl_sale_receipt
            // 
            this.lbl_sale_receipt.AutoSize = true;
            this.lbl_sale_receipt.Location = new System.Drawing.Point(10, 52);
            this.lbl_sale_receipt.Name = "lbl_sale_receipt";
            this.lbl_sale_receipt.Size = new System.Drawing.Size(76, 13);
            this.lbl_sale_receipt.TabIndex = 4;
            this.lbl_sale_receipt.Text = "Чек продажи:";
            this.lbl_sale_receipt.Visible = false;
            // 
            // txtSaleReceipt
            // 
            this.txtSaleReceipt.Location = new System.Drawing.Point(90, 49);
            this.txtSaleReceipt.Name = "txtSaleReceipt";
            this.txtSaleReceipt.Size = new System.Drawing.Size(320, 20);
            this.txtSaleReceipt.TabIndex = 5;
            this.txtSaleReceipt.Visible = false;
            // 
            // imgLogo
            // 
            this.imgLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.imgLogo.Location = new System.Drawing.Point(800, 5);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(200, 60);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogo.TabIndex = 6;
            this.imgLogo.TabStop = false;
            // 
            // lbl_cto_phone
            // 
            this.lbl_cto_phone.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lbl_cto_phone.AutoSize = true;
            this.lbl_cto_phone.Location = new System.Drawing.Point(800, 70);
            this.lbl_cto_phone.Name = "lbl_cto_phone";
            this.lbl_cto_phone.Size = new System.Drawing.Size(20, 13);
            this.lbl_cto_phone.TabIndex = 7;
            this.lbl_cto_phone.Text = "";
            // 
            // pnErrors
            // 
            this.pnErrors.Controls.Add(this.lblErrors);
            this.pnErrors.BackColor = System.Drawing.Color.MistyRose;
            this.pnErrors.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnErrors.Location = new System.Drawing.Point(3, 3);
            this.pnErrors.Name = "pnErrors";
            this.pnErrors.Size = new System.Drawing.Size(1010, 30);
            this.pnErrors.TabIndex = 4;
            this.pnErrors.Visible = false;
            // 
            // lblErrors
            // 
            this.lblErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblErrors.ForeColor = System.Drawing.Color.DarkRed;
            this.lblErrors.Location = new System.Drawing.Point(0, 0);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(1010, 30);
            this.lblErrors.TabIndex = 0;
            this.lblErrors.Text = "";
            this.lblErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrors.Visible = false;
            // 
            // tbItems
            // 
            this.tbItems.Controls.Add(this.grItems);
            this.tbItems.Controls.Add(this.pnItemsTop);
            this.tbItems.Location = new System.Drawing.Point(4, 22);
            this.tbItems.Name = "tbItems";
            this.tbItems.Padding = new System.Windows.Forms.Padding(3);
            this.tbItems.Size = new System.Drawing.Size(1016, 674);
            this.tbItems.TabIndex = 1;
            this.tbItems.Text = "Товары";
            this.tbItems.UseVisualStyleBackColor = true;
            // 
            // grItems
            // 
            this.grItems.AllowUserToAddRows = false;
            this.grItems.AllowUserToDeleteRows = false;
            this.grItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grItems.Location = new System.Drawing.Point(3, 53);
            this.grItems.MultiSelect = false;
            this.grItems.Name = "grItems";
            this.grItems.ReadOnly = true;
            this.grItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grItems.Size = new System.Drawing.Size(1010, 618);
            this.grItems.TabIndex = 0;
            // 
            // pnItemsTop
            // 
            this.pnItemsTop.Controls.Add(this.lblItemSearch);
            this.pnItemsTop.Controls.Add(this.txtItemSearch);
            this.pnItemsTop.Controls.Add(this.btnItemSearch);
            this.pnItemsTop.Controls.Add(this.btnReload);
            this.pnItemsTop.Controls.Add(this.btnSync);
            this.pnItemsTop.Controls.Add(this.btnImportFromExcel);
            this.pnItemsTop.Controls.Add(this.btnExportToExcel);
            this.pnItemsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnItemsTop.Location = new System.Drawing.Point(3, 3);
            this.pnItemsTop.Name = "pnItemsTop";
            this.pnItemsTop.Size = new System.Drawing.Size(1010, 50);
            this.pnItemsTop.TabIndex = 1;
            // 
            // lblItemSearch
            // 
            this.lblItemSearch.AutoSize = true;
            this.lblItemSearch.Location = new System.Drawing.Point(10, 18);
            this.lblItemSearch.Name = "lblItemSearch";
            this.lblItemSearch.Size = new System.Drawing.Size(39, 13);
            this.lblItemSearch.TabIndex = 0;
            this.lblItemSearch.Text = "Поиск:";
            // 
            // txtItemSearch
            // 
            this.txtItemSearch.Location = new System.Drawing.Point(60, 15);
            this.txtItemSearch.Name = "txtItemSearch";
            this.txtItemSearch.Size = new System.Drawing.Size(260, 20);
            this.txtItemSearch.TabIndex = 1;
            this.txtItemSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemSearch_KeyPress);
            // 
            // btnItemSearch
            // 
            this.btnItemSearch.Location = new System.Drawing.Point(330, 10);
            this.btnItemSearch.Name = "btnItemSearch";
            this.btnItemSearch.Size = new System.Drawing.Size(100, 30);
            this.btnItemSearch.TabIndex = 2;
            this.btnItemSearch.Text = "Найти";
            this.btnItemSearch.UseVisualStyleBackColor = true;
            this.btnItemSearch.Click += new System.EventHandler(this.btnItemSearch_Click);
            // 
            // btnReload
            // 
            this.btnReload.Location = new System.Drawing.Point(440, 10);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(100, 30);
            this.btnReload.TabIndex = 3;
            this.btnReload.Text = "Обновить";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(550, 10);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(130, 30);
            this.btnSync.TabIndex = 4;
            this.btnSync.Text = "Загрузить из ОФД";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnImportFromExcel
            // 
            this.btnImportFromExcel.Location = new System.Drawing.Point(690, 10);
            this.btnImportFromExcel.Name = "btnImportFromExcel";
            this.btnImportFromExcel.Size = new System.Drawing.Size(150, 30);
            this.btnImportFromExcel.TabIndex = 5;
            this.btnImportFromExcel.Text = "Импорт из Excel";
            this.btnImportFromExcel.UseVisualStyleBackColor = true;
            this.btnImportFromExcel.Click += new System.EventHandler(this.btnImportFromExcel_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(850, 10);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(150, 30);
            this.btnExportToExcel.TabIndex = 6;
            this.btnExportToExcel.Text = "Экспорт в Excel";
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // tbReports
            // 
            this.tbReports.Controls.Add(this.pcReports);
            this.tbReports.Location = new System.Drawing.Point(4, 22);
            this.tbReports.Name = "tbReports";
            this.tbReports.Padding = new System.Windows.Forms.Padding(3);
            this.tbReports.Size = new System.Drawing.Size(1016, 674);
            this.tbReports.TabIndex = 2;
            this.tbReports.Text = "Отчёты";
            this.tbReports.UseVisualStyleBackColor = true;
            // 
            // pcReports
            // 
            this.pcReports.Controls.Add(this.tbZReports);
            this.pcReports.Controls.Add(this.tbPayments);
            this.pcReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcReports.Location = new System.Drawing.Point(3, 3);
            this.pcReports.Name = "pcReports";
            this.pcReports.SelectedIndex = 0;
            this.pcReports.Size = new System.Drawing.Size(1010, 668);
            this.pcReports.TabIndex = 0;
            this.pcReports.SelectedIndexChanged += new System.EventHandler(this.pcReports_SelectedIndexChanged);
            // 
            // tbZReports
            // 
            this.tbZReports.Controls.Add(this.grRReport);
            this.tbZReports.Controls.Add(this.grZReport);
            this.tbZReports.Controls.Add(this.pnReportTop);
            this.tbZReports.Location = new System.Drawing.Point(4, 22);
            this.tbZReports.Name = "tbZReports";
            this.tbZReports.Padding = new System.Windows.Forms.Padding(3);
            this.tbZReports.Size = new System.Drawing.Size(1002, 642);
            this.tbZReports.TabIndex = 0;
            this.tbZReports.Text = "Смены и чеки";
            this.tbZReports.UseVisualStyleBackColor = true;
            // 
            // grRReport
            // 
            this.grRReport.AllowUserToAddRows = false;
            this.grRReport.AllowUserToDeleteRows = false;
            this.grRReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grRReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column0,
            this.PrintNo});
            this.grRReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grRReport.Location = new System.Drawing.Point(403, 53);
            this.grRReport.MultiSelect = false;
            this.grRReport.Name = "grRReport";
            this.grRReport.ReadOnly = true;
            this.grRReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grRReport.Size = new System.Drawing.Size(596, 586);
            this.grRReport.TabIndex = 0;
            // 
            // column0
            // 
            this.column0.DataPropertyName = "id";
            this.column0.HeaderText = "№ чека";
            this.column0.Name = "column0";
            this.column0.ReadOnly = true;
            // 
            // PrintNo
            // 
            this.PrintNo.DataPropertyName = "id";
            this.PrintNo.HeaderText = "№ чека";
            this.PrintNo.Name = "PrintNo";
            this.PrintNo.ReadOnly = true;
            this.PrintNo.Visible = false;
            // 
            // grZReport
            // 
            this.grZReport.AllowUserToAddRows = false;
            this.grZReport.AllowUserToDeleteRows = false;
            this.grZReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grZReport.Dock = System.Windows.Forms.DockStyle.Left;
            this.grZReport.Location = new System.Drawing.Point(3, 53);
            this.grZReport.MultiSelect = false;
            this.grZReport.Name = "grZReport";
            this.grZReport.ReadOnly = true;
            this.grZReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grZReport.Size = new System.Drawing.Size(400, 586);
            this.grZReport.TabIndex = 1;
            this.grZReport.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.grZReport_RowStateChanged);
            // 
            // pnReportTop
            // 
            this.pnReportTop.Controls.Add(this.lblDateBegin);
            this.pnReportTop.Controls.Add(this.txtDateBegin);
            this.pnReportTop.Controls.Add(this.lblDateEnd);
            this.pnReportTop.Controls.Add(this.txtDateEnd);
            this.pnReportTop.Controls.Add(this.btnMakeReport);
            this.pnReportTop.Controls.Add(this.btnReportInfoPrint);
            this.pnReportTop.Controls.Add(this.btnReceiptPrint);
            this.pnReportTop.Controls.Add(this.btnReceiptView);
            this.pnReportTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnReportTop.Location = new System.Drawing.Point(3, 3);
            this.pnReportTop.Name = "pnReportTop";
            this.pnReportTop.Size = new System.Drawing.Size(996, 50);
            this.pnReportTop.TabIndex = 2;
            // 
            // lblDateBegin
            // 
            this.lblDateBegin.AutoSize = true;
            this.lblDateBegin.Location = new System.Drawing.Point(10, 18);
            this.lblDateBegin.Name = "lblDateBegin";
            this.lblDateBegin.Size = new System.Drawing.Size(20, 13);
            this.lblDateBegin.TabIndex = 0;
            this.lblDateBegin.Text = "С:";
            // 
            // txtDateBegin
            // 
            this.txtDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDateBegin.Location = new System.Drawing.Point(35, 15);
            this.txtDateBegin.Name = "txtDateBegin";
            this.txtDateBegin.Size = new System.Drawing.Size(110, 20);
            this.txtDateBegin.TabIndex = 1;
            // 
            // lblDateEnd
            // 
            this.lblDateEnd.AutoSize = true;
            this.lblDateEnd.Location = new System.Drawing.Point(160, 18);
            this.lblDateEnd.Name = "lblDateEnd";
            this.lblDateEnd.Size = new System.Drawing.Size(20, 13);
            this.lblDateEnd.TabIndex = 2;
            this.lblDateEnd.Text = "По:";
            // 
            // txtDateEnd
            // 
            this.txtDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDateEnd.Location = new System.Drawing.Point(190, 15);
            this.txtDateEnd.Name = "txtDateEnd";
            this.txtDateEnd.Size = new System.Drawing.Size(110, 20);
            this.txtDateEnd.TabIndex = 3;
            // 
            // btnMakeReport
            // 
            this.btnMakeReport.Location = new System.Drawing.Point(315, 10);
            this.btnMakeReport.Name = "btnMakeReport";
            this.btnMakeReport.Size = new System.Drawing.Size(110, 30);
            this.btnMakeReport.TabIndex = 4;
            this.btnMakeReport.Text = "Показать";
            this.btnMakeReport.UseVisualStyleBackColor = true;
            this.btnMakeReport.Click += new System.EventHandler(this.btnMakeReport_Click);
            // 
            // btnReportInfoPrint
            // 
            this.btnReportInfoPrint.Location = new System.Drawing.Point(435, 10);
            this.btnReportInfoPrint.Name = "btnReportInfoPrint";
            this.btnReportInfoPrint.Size = new System.Drawing.Size(130, 30);
            this.btnReportInfoPrint.TabIndex = 5;
            this.btnReportInfoPrint.Text = "Печать смены";
            this.btnReportInfoPrint.UseVisualStyleBackColor = true;
            this.btnReportInfoPrint.Click += new System.EventHandler(this.btnReportInfoPrint_Click);
            // 
            // btnReceiptPrint
            // 
            this.btnReceiptPrint.Location = new System.Drawing.Point(575, 10);
            this.btnReceiptPrint.Name = "btnReceiptPrint";
            this.btnReceiptPrint.Size = new System.Drawing.Size(130, 30);
            this.btnReceiptPrint.TabIndex = 6;
            this.btnReceiptPrint.Text = "Печать чека";
            this.btnReceiptPrint.UseVisualStyleBackColor = true;
            this.btnReceiptPrint.Click += new System.EventHandler(this.btnReceiptPrint_Click);
            // 
            // btnReceiptView
            // 
            this.btnReceiptView.Location = new System.Drawing.Point(715, 10);
            this.btnReceiptView.Name = "btnReceiptView";
            this.btnReceiptView.Size = new System.Drawing.Size(130, 30);
            this.btnReceiptView.TabIndex = 7;
            this.btnReceiptView.Text = "Просмотр чека";
            this.btnReceiptView.UseVisualStyleBackColor = true;
            this.btnReceiptView.Click += new System.EventHandler(this.btnReceiptView_Click);
            // 
            // tbPayments
            // 
            this.tbPayments.Controls.Add(this.grPayments);
            this.tbPayments.Controls.Add(this.pnPaymentsTop);
            this.tbPayments.Location = new System.Drawing.Point(4, 22);
            this.tbPayments.Name = "tbPayments";
            this.tbPayments.Padding = new System.Windows.Forms.Padding(3);
            this.tbPayments.Size = new System.Drawing.Size(1002, 642);
            this.tbPayments.TabIndex = 1;
            this.tbPayments.Text = "Платежи";
            this.tbPayments.UseVisualStyleBackColor = true;
            // 
            // grPayments
            // 
            this.grPayments.AllowUserToAddRows = false;
            this.grPayments.AllowUserToDeleteRows = false;
            this.grPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grPayments.Location = new System.Drawing.Point(3, 53);
            this.grPayments.MultiSelect = false;
            this.grPayments.Name = "grPayments";
            this.grPayments.ReadOnly = true;
            this.grPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grPayments.Size = new System.Drawing.Size(996, 586);
            this.grPayments.TabIndex = 0;
            this.grPayments.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.grPayments_RowStateChanged);
            // 
            // pnPaymentsTop
            // 
            this.pnPaymentsTop.Controls.Add(this.btnReceiptViewPayment);
            this.pnPaymentsTop.Controls.Add(this.btnReceiptPrintPayment);
            this.pnPaymentsTop.Controls.Add(this.btnCancel);
            this.pnPaymentsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPaymentsTop.Location = new System.Drawing.Point(3, 3);
            this.pnPaymentsTop.Name = "pnPaymentsTop";
            this.pnPaymentsTop.Size = new System.Drawing.Size(996, 50);
            this.pnPaymentsTop.TabIndex = 1;
            // 
            // btnReceiptViewPayment
            // 
            this.btnReceiptViewPayment.Enabled = false;
            this.btnReceiptViewPayment.Location = new System.Drawing.Point(10, 10);
            this.btnReceiptViewPayment.Name = "btnReceiptViewPayment";
            this.btnReceiptViewPayment.Size = new System.Drawing.Size(130, 30);
            this.btnReceiptViewPayment.TabIndex = 0;
            this.btnReceiptViewPayment.Text = "Просмотр чека";
            this.btnReceiptViewPayment.UseVisualStyleBackColor = true;
            this.btnReceiptViewPayment.Click += new System.EventHandler(this.btnReceiptViewPayment_Click);
            // 
            // btnReceiptPrintPayment
            // 
            this.btnReceiptPrintPayment.Enabled = false;
            this.btnReceiptPrintPayment.Location = new System.Drawing.Point(150, 10);
            this.btnReceiptPrintPayment.Name = "btnReceiptPrintPayment";
            this.btnReceiptPrintPayment.Size = new System.Drawing.Size(130, 30);
            this.btnReceiptPrintPayment.TabIndex = 1;
            this.btnReceiptPrintPayment.Text = "Печать чека";
            this.btnReceiptPrintPayment.UseVisualStyleBackColor = true;
            this.btnReceiptPrintPayment.Click += new System.EventHandler(this.btnReceiptPrintPayment_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(290, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отменить платёж";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbSettings
            // 
            this.tbSettings.Controls.Add(this.pcSettings);
            this.tbSettings.Location = new System.Drawing.Point(4, 22);
            this.tbSettings.Name = "tbSettings";
            this.tbSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tbSettings.Size = new System.Drawing.Size(1016, 674);
            this.tbSettings.TabIndex = 3;
            this.tbSettings.Text = "Настройки";
            this.tbSettings.UseVisualStyleBackColor = true;
            // 
            // pcSettings
            // 
            this.pcSettings.Controls.Add(this.tbRegistration);
            this.pcSettings.Controls.Add(this.tbTemplates);
            this.pcSettings.Controls.Add(this.tbBlockLog);
            this.pcSettings.Controls.Add(this.tbCTOActionLog);
            this.pcSettings.Controls.Add(this.tbAuthLog);
            this.pcSettings.Controls.Add(this.tbDiagnostics);
            this.pcSettings.Controls.Add(this.tbPaymentSystems);
            this.pcSettings.Controls.Add(this.tbAcquiring);
            this.pcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcSettings.Location = new System.Drawing.Point(3, 3);
            this.pcSettings.Name = "pcSettings";
            this.pcSettings.SelectedIndex = 0;
            this.pcSettings.Size = new System.Drawing.Size(1010, 668);
            this.pcSettings.TabIndex = 0;
            this.pcSettings.SelectedIndexChanged += new System.EventHandler(this.pcSettings_SelectedIndexChanged);
            // 
            // tbRegistration
            // 
            this.tbRegistration.Controls.Add(this.lblLicense);
            this.tbRegistration.Controls.Add(this.txtLicense);
            this.tbRegistration.Controls.Add(this.btnCheckLicense);
            this.tbRegistration.Controls.Add(this.lblTerminalID);
            this.tbRegistration.Controls.Add(this.txtTerminalID);
            this.tbRegistration.Controls.Add(this.lblHost);
            this.tbRegistration.Controls.Add(this.txtHost);
            this.tbRegistration.Controls.Add(this.btnCheckHost);
            this.tbRegistration.Controls.Add(this.lblEndPoint);
            this.tbRegistration.Controls.Add(this.txtEndPoint);
            this.tbRegistration.Controls.Add(this.lblOrgName);
            this.tbRegistration.Controls.Add(this.txtOrgName);
            this.tbRegistration.Controls.Add(this.lblOrgInn);
            this.tbRegistration.Controls.Add(this.txtOrgInn);
            this.tbRegistration.Controls.Add(this.lblOrgAdr);
            this.tbRegistration.Controls.Add(this.txtOrgAdr);
            this.tbRegistration.Controls.Add(this.lblOrgPhone);
            this.tbRegistration.Controls.Add(this.txtOrgPhone);
            this.tbRegistration.Controls.Add(this.chkVat);
            this.tbRegistration.Controls.Add(this.chkStoreICPSDatabaseLocally);
            this.tbRegistration.Controls.Add(this.chk_use_additional_receipt_type);
            this.tbRegistration.Controls.Add(this.lblNTP);
            this.tbRegistration.Controls.Add(this.txtNTP1);
            this.tbRegistration.Controls.Add(this.txtNTP2);
            this.tbRegistration.Controls.Add(this.txtNTP3);
            this.tbRegistration.Controls.Add(this.txtNTP4);
            this.tbRegistration.Controls.Add(this.lblLongitude);
            this.tbRegistration.Controls.Add(this.txtLongitude);
            this.tbRegistration.Controls.Add(this.lblLatitude);
            this.tbRegistration.Controls.Add(this.txtLatitude);
            this.tbRegistration.Controls.Add(this.lblPrinter);
            this.tbRegistration.Controls.Add(this.cmbPrinter);
            this.tbRegistration.Controls.Add(this.lblOwnerType);
            this.tbRegistration.Controls.Add(this.cmbOwnerType);
            this.tbRegistration.Controls.Add(this.btnSettingSave);
            this.tbRegistration.Controls.Add(this.btnAbout);
            this.tbRegistration.Location = new System.Drawing.Point(4, 22);
            this.tbRegistration.Name = "tbRegistration";
            this.tbRegistration.Padding = new System.Windows.Forms.Padding(3);
            this.tbRegistration.Size = new System.Drawing.Size(1002, 642);
            this.tbRegistration.TabIndex = 0;
            this.tbRegistration.Text = "Регистрация";
            this.tbRegistration.UseVisualStyleBackColor = true;
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Location = new System.Drawing.Point(20, 23);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(57, 13);
            this.lblLicense.TabIndex = 0;
            this.lblLicense.Text = "Лицензия:";
            // 
            // txtLicense
            // 
            this.txtLicense.Location = new System.Drawing.Point(140, 20);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new System.Drawing.Size(300, 20);
            this.txtLicense.TabIndex = 1;
            // 
            // btnCheckLicense
            // 
            this.btnCheckLicense.Location = new System.Drawing.Point(450, 18);
            this.btnCheckLicense.Name = "btnCheckLicense";
            this.btnCheckLicense.Size = new System.Drawing.Size(110, 24);
            this.btnCheckLicense.TabIndex = 2;
            this.btnCheckLicense.Text = "Проверить";
            this.btnCheckLicense.UseVisualStyleBackColor = true;
            this.btnCheckLicense.Click += new System.EventHandler(this.btnCheckLicense_Click);
            // 
            // lblTerminalID
            // 
            this.lblTerminalID.AutoSize = true;
            this.lblTerminalID.Location = new System.Drawing.Point(20, 53);
            this.lblTerminalID.Name = "lblTerminalID";
            this.lblTerminalID.Size = new System.Drawing.Size(82, 13);
            this.lblTerminalID.TabIndex = 3;
            this.lblTerminalID.Text = "ID терминала:";
            // 
            // txtTerminalID
            // 
            this.txtTerminalID.Location = new System.Drawing.Point(140, 50);
            this.txtTerminalID.Name = "txtTerminalID";
            this.txtTerminalID.Size = new System.Drawing.Size(300, 20);
            this.txtTerminalID.TabIndex = 4;
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(20, 83);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(64, 13);
            this.lblHost.TabIndex = 5;
            this.lblHost.Text = "Адрес ККМ:";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(140, 80);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(300, 20);
            this.txtHost.TabIndex = 6;
            // 
            // btnCheckHost
            // 
            this.btnCheckHost.Location = new System.Drawing.Point(450, 78);
            this.btnCheckHost.Name = "btnCheckHost";
            this.btnCheckHost.Size = new System.Drawing.Size(110, 24);
            this.btnCheckHost.TabIndex = 7;
            this.btnCheckHost.Text = "Проверить";
            this.btnCheckHost.UseVisualStyleBackColor = true;
            this.btnCheckHost.Click += new System.EventHandler(this.btnCheckHost_Click);
            // 
            // lblEndPoint
            // 
            this.lblEndPoint.AutoSize = true;
            this.lblEndPoint.Location = new System.Drawing.Point(20, 113);
            this.lblEndPoint.Name = "lblEndPoint";
            this.lblEndPoint.Size = new System.Drawing.Size(88, 13);
            this.lblEndPoint.TabIndex = 8;
            this.lblEndPoint.Text = "Точка доступа:";
            // 
            // txtEndPoint
            // 
            this.txtEndPoint.Location = new System.Drawing.Point(140, 110);
            this.txtEndPoint.Name = "txtEndPoint";
            this.txtEndPoint.Size = new System.Drawing.Size(300, 20);
            this.txtEndPoint.TabIndex = 9;
            // 
            // lblOrgName
            // 
            this.lblOrgName.AutoSize = true;
            this.lblOrgName.Location = new System.Drawing.Point(20, 143);
            this.lblOrgName.Name = "lblOrgName";
            this.lblOrgName.Size = new System.Drawing.Size(76, 13);
            this.lblOrgName.TabIndex = 10;
            this.lblOrgName.Text = "Организация:";
            // 
            // txtOrgName
            // 
            this.txtOrgName.Location = new System.Drawing.Point(140, 140);
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.Size = new System.Drawing.Size(300, 20);
            this.txtOrgName.TabIndex = 11;
            // 
            // lblOrgInn
            // 
            this.lblOrgInn.AutoSize = true;
            this.lblOrgInn.Location = new System.Drawing.Point(20, 173);
            this.lblOrgInn.Name = "lblOrgInn";
            this.lblOrgInn.Size = new System.Drawing.Size(26, 13);
            this.lblOrgInn.TabIndex = 12;
            this.lblOrgInn.Text = "ИНН:";
            // 
            // txtOrgInn
            // 
            this.txtOrgInn.Location = new System.Drawing.Point(140, 170);
            this.txtOrgInn.Name = "txtOrgInn";
            this.txtOrgInn.Size = new System.Drawing.Size(300, 20);
            this.txtOrgInn.TabIndex = 13;
            // 
            // lblOrgAdr
            // 
            this.lblOrgAdr.AutoSize = true;
            this.lblOrgAdr.Location = new System.Drawing.Point(20, 203);
            this.lblOrgAdr.Name = "lblOrgAdr";
            this.lblOrgAdr.Size = new System.Drawing.Size(39, 13);
            this.lblOrgAdr.TabIndex = 14;
            this.lblOrgAdr.Text = "Адрес:";
            // 
            // txtOrgAdr
            // 
            this.txtOrgAdr.Location = new System.Drawing.Point(140, 200);
            this.txtOrgAdr.Name = "txtOrgAdr";
            this.txtOrgAdr.Size = new System.Drawing.Size(300, 20);
            this.txtOrgAdr.TabIndex = 15;
            // 
            // lblOrgPhone
            // 
            this.lblOrgPhone.AutoSize = true;
            this.lblOrgPhone.Location = new System.Drawing.Point(20, 233);
            this.lblOrgPhone.Name = "lblOrgPhone";
            this.lblOrgPhone.Size = new System.Drawing.Size(51, 13);
            this.lblOrgPhone.TabIndex = 16;
            this.lblOrgPhone.Text = "Телефон:";
            // 
            // txtOrgPhone
            // 
            this.txtOrgPhone.Location = new System.Drawing.Point(140, 230);
            this.txtOrgPhone.Name = "txtOrgPhone";
            this.txtOrgPhone.Size = new System.Drawing.Size(300, 20);
            this.txtOrgPhone.TabIndex = 17;
            // 
            // chkVat
            // 
            this.chkVat.AutoSize = true;
            this.chkVat.Location = new System.Drawing.Point(140, 265);
            this.chkVat.Name = "chkVat";
            this.chkVat.Size = new System.Drawing.Size(108, 17);
            this.chkVat.TabIndex = 18;
            this.chkVat.Text = "Плательщик НДС";
            this.chkVat.UseVisualStyleBackColor = true;
            // 
            // chkStoreICPSDatabaseLocally
            // 
            this.chkStoreICPSDatabaseLocally.AutoSize = true;
            this.chkStoreICPSDatabaseLocally.Location = new System.Drawing.Point(140, 290);
            this.chkStoreICPSDatabaseLocally.Name = "chkStoreICPSDatabaseLocally";
            this.chkStoreICPSDatabaseLocally.Size = new System.Drawing.Size(183, 17);
            this.chkStoreICPSDatabaseLocally.TabIndex = 19;
            this.chkStoreICPSDatabaseLocally.Text = "Хранить базу ИКПУ локально";
            this.chkStoreICPSDatabaseLocally.UseVisualStyleBackColor = true;
            // 
            // chk_use_additional_receipt_type
            // 
            this.chk_use_additional_receipt_type.AutoSize = true;
            this.chk_use_additional_receipt_type.Location = new System.Drawing.Point(140, 315);
            this.chk_use_additional_receipt_type.Name = "chk_use_additional_receipt_type";
            this.chk_use_additional_receipt_type.Size = new System.Drawing.Size(177, 17);
            this.chk_use_additional_receipt_type.TabIndex = 20;
            this.chk_use_additional_receipt_type.Text = "Дополнительные типы чеков";
            this.chk_use_additional_receipt_type.UseVisualStyleBackColor = true;
            // 
            // lblNTP
            // 
            this.lblNTP.AutoSize = true;
            this.lblNTP.Location = new System.Drawing.Point(600, 23);
            this.lblNTP.Name = "lblNTP";
            this.lblNTP.Size = new System.Drawing.Size(76, 13);
            this.lblNTP.TabIndex = 21;
            this.lblNTP.Text = "NTP-серверы:";
            // 
            // txtNTP1
            // 
            this.txtNTP1.Location = new System.Drawing.Point(720, 20);
            this.txtNTP1.Name = "txtNTP1";
            this.txtNTP1.Size = new System.Drawing.Size(240, 20);
            this.txtNTP1.TabIndex = 22;
            // 
            // txtNTP2
            // 
            this.txtNTP2.Location = new System.Drawing.Point(720, 50);
            this.txtNTP2.Name = "txtNTP2";
            this.txtNTP2.Size = new System.Drawing.Size(240, 20);
            this.txtNTP2.TabIndex = 23;
            // 
            // txtNTP3
            // 
            this.txtNTP3.Location = new System.Drawing.Point(720, 80);
            this.txtNTP3.Name = "txtNTP3";
            this.txtNTP3.Size = new System.Drawing.Size(240, 20);
            this.txtNTP3.TabIndex = 24;
            // 
            // txtNTP4
            // 
            this.txtNTP4.Location = new System.Drawing.Point(720, 110);
            this.txtNTP4.Name = "txtNTP4";
            this.txtNTP4.Size = new System.Drawing.Size(240, 20);
            this.txtNTP4.TabIndex = 25;
            // 
            // lblLongitude
            // 
            this.lblLongitude.AutoSize = true;
            this.lblLongitude.Location = new System.Drawing.Point(600, 143);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(51, 13);
            this.lblLongitude.TabIndex = 26;
            this.lblLongitude.Text = "Долгота:";
            // 
            // txtLongitude
            // 
            this.txtLongitude.Location = new System.Drawing.Point(720, 140);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Size = new System.Drawing.Size(240, 20);
            this.txtLongitude.TabIndex = 27;
            // 
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.Location = new System.Drawing.Point(600, 173);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(45, 13);
            this.lblLatitude.TabIndex = 28;
            this.lblLatitude.Text = "Широта:";
            // 
            // txtLatitude
            // 
            this.txtLatitude.Location = new System.Drawing.Point(720, 170);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Size = new System.Drawing.Size(240, 20);
            this.txtLatitude.TabIndex = 29;
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(600, 203);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(51, 13);
            this.lblPrinter.TabIndex = 30;
            this.lblPrinter.Text = "Принтер:";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(720, 200);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(240, 21);
            this.cmbPrinter.TabIndex = 31;
            // 
            // lblOwnerType
            // 
            this.lblOwnerType.AutoSize = true;
            this.lblOwnerType.Location = new System.Drawing.Point(600, 233);
            this.lblOwnerType.Name = "lblOwnerType";
            this.lblOwnerType.Size = new System.Drawing.Size(76, 13);
            this.lblOwnerType.TabIndex = 32;
            this.lblOwnerType.Text = "Тип товаров:";
            // 
            // cmbOwnerType
            // 
            this.cmbOwnerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOwnerType.FormattingEnabled = true;
            this.cmbOwnerType.Items.AddRange(new object[] {
            "Купля-продажа",
            "Собственное производство",
            "Услуга"});
            this.cmbOwnerType.Location = new System.Drawing.Point(720, 230);
            this.cmbOwnerType.Name = "cmbOwnerType";
            this.cmbOwnerType.Size = new System.Drawing.Size(240, 21);
            this.cmbOwnerType.TabIndex = 33;
            // 
            // btnSettingSave
            // 
            this.btnSettingSave.Location = new System.Drawing.Point(140, 355);
            this.btnSettingSave.Name = "btnSettingSave";
            this.btnSettingSave.Size = new System.Drawing.Size(150, 35);
            this.btnSettingSave.TabIndex = 34;
            this.btnSettingSave.Text = "Сохранить";
            this.btnSettingSave.UseVisualStyleBackColor = true;
            this.btnSettingSave.Click += new System.EventHandler(this.btnSettingSave_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(810, 355);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(150, 35);
            this.btnAbout.TabIndex = 35;
            this.btnAbout.Text = "О программе";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // tbTemplates
            // 
            this.tbTemplates.Controls.Add(this.grTemplate);
            this.tbTemplates.Controls.Add(this.pnTemplateTop);
            this.tbTemplates.Location = new System.Drawing.Point(4, 22);
            this.tbTemplates.Name = "tbTemplates";
            this.tbTemplates.Padding = new System.Windows.Forms.Padding(3);
            this.tbTemplates.Size = new System.Drawing.Size(1002, 642);
            this.tbTemplates.TabIndex = 1;
            this.tbTemplates.Text = "Шаблоны";
            this.tbTemplates.UseVisualStyleBackColor = true;
            // 
            // grTemplate
            // 
            this.grTemplate.AllowUserToAddRows = false;
            this.grTemplate.AllowUserToDeleteRows = false;
            this.grTemplate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grTemplate.Location = new System.Drawing.Point(3, 48);
            this.grTemplate.MultiSelect = false;
            this.grTemplate.Name = "grTemplate";
            this.grTemplate.ReadOnly = true;
            this.grTemplate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grTemplate.Size = new System.Drawing.Size(996, 591);
            this.grTemplate.TabIndex = 0;
            // 
            // pnTemplateTop
            // 
            this.pnTemplateTop.Controls.Add(this.btnTemplateEdit);
            this.pnTemplateTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTemplateTop.Location = new System.Drawing.Point(3, 3);
            this.pnTemplateTop.Name = "pnTemplateTop";
            this.pnTemplateTop.Size = new System.Drawing.Size(996, 45);
            this.pnTemplateTop.TabIndex = 1;
            // 
            // btnTemplateEdit
            // 
            this.btnTemplateEdit.Location = new System.Drawing.Point(10, 8);
            this.btnTemplateEdit.Name = "btnTemplateEdit";
            this.btnTemplateEdit.Size = new System.Drawing.Size(130, 30);
            this.btnTemplateEdit.TabIndex = 0;
            this.btnTemplateEdit.Text = "Изменить";
            this.btnTemplateEdit.UseVisualStyleBackColor = true;
            this.btnTemplateEdit.Click += new System.EventHandler(this.btnTemplateEdit_Click);
            // 
            // tbBlockLog
            // 
            this.tbBlockLog.Controls.Add(this.grBlockLog);
            this.tbBlockLog.Controls.Add(this.pnBlockLogTop);
            this.tbBlockLog.Location = new System.Drawing.Point(4, 22);
            this.tbBlockLog.Name = "tbBlockLog";
            this.tbBlockLog.Padding = new System.Windows.Forms.Padding(3);
            this.tbBlockLog.Size = new System.Drawing.Size(1002, 642);
            this.tbBlockLog.TabIndex = 2;
            this.tbBlockLog.Text = "Блокировки";
            this.tbBlockLog.UseVisualStyleBackColor = true;
            // 
            // grBlockLog
            // 
            this.grBlockLog.AllowUserToAddRows = false;
            this.grBlockLog.AllowUserToDeleteRows = false;
            this.grBlockLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grBlockLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grBlockLog.Location = new System.Drawing.Point(3, 48);
            this.grBlockLog.MultiSelect = false;
            this.grBlockLog.Name = "grBlockLog";
            this.grBlockLog.ReadOnly = true;
            this.grBlockLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grBlockLog.Size = new System.Drawing.Size(996, 591);
            this.grBlockLog.TabIndex = 0;
            // 
            // pnBlockLogTop
            // 
            this.pnBlockLogTop.Controls.Add(this.btnReloadBlock);
            this.pnBlockLogTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBlockLogTop.Location = new System.Drawing.Point(3, 3);
            this.pnBlockLogTop.Name = "pnBlockLogTop";
            this.pnBlockLogTop.Size = new System.Drawing.Size(996, 45);
            this.pnBlockLogTop.TabIndex = 1;
            // 
            // btnReloadBlock
            // 
            this.btnReloadBlock.Location = new System.Drawing.Point(10, 8);
            this.btnReloadBlock.Name = "btnReloadBlock";
            this.btnReloadBlock.Size = new System.Drawing.Size(130, 30);
            this.btnReloadBlock.TabIndex = 0;
            this.btnReloadBlock.Text = "Обновить";
            this.btnReloadBlock.UseVisualStyleBackColor = true;
            this.btnReloadBlock.Click += new System.EventHandler(this.btnReloadBlock_Click);
            // 
            // tbCTOActionLog
            // 
            this.tbCTOActionLog.Controls.Add(this.grLog);
            this.tbCTOActionLog.Controls.Add(this.pnLogTop);
            this.tbCTOActionLog.Location = new System.Drawing.Point(4, 22);
            this.tbCTOActionLog.Name = "tbCTOActionLog";
            this.tbCTOActionLog.Padding = new System.Windows.Forms.Padding(3);
            this.tbCTOActionLog.Size = new System.Drawing.Size(1002, 642);
            this.tbCTOActionLog.TabIndex = 3;
            this.tbCTOActionLog.Text = "Журнал действий";
            this.tbCTOActionLog.UseVisualStyleBackColor = true;
            // 
            // grLog
            // 
            this.grLog.AllowUserToAddRows = false;
            this.grLog.AllowUserToDeleteRows = false;
            this.grLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grLog.Location = new System.Drawing.Point(3, 48);
            this.grLog.MultiSelect = false;
            this.grLog.Name = "grLog";
            this.grLog.ReadOnly = true;
            this.grLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grLog.Size = new System.Drawing.Size(996, 591);
            this.grLog.TabIndex = 0;
            // 
            // pnLogTop
            // 
            this.pnLogTop.Controls.Add(this.btnReloadLog);
            this.pnLogTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnLogTop.Location = new System.Drawing.Point(3, 3);
            this.pnLogTop.Name = "pnLogTop";
            this.pnLogTop.Size = new System.Drawing.Size(996, 45);
            this.pnLogTop.TabIndex = 1;
            // 
            // btnReloadLog
            // 
            this.btnReloadLog.Location = new System.Drawing.Point(10, 8);
            this.btnReloadLog.Name = "btnReloadLog";
            this.btnReloadLog.Size = new System.Drawing.Size(130, 30);
            this.btnReloadLog.TabIndex = 0;
            this.btnReloadLog.Text = "Обновить";
            this.btnReloadLog.UseVisualStyleBackColor = true;
            this.btnReloadLog.Click += new System.EventHandler(this.btnReloadLog_Click);
            // 
            // tbAuthLog
            // 
            this.tbAuthLog.Controls.Add(this.grAutLogData);
            this.tbAuthLog.Controls.Add(this.pnAuthLogTop);
            this.tbAuthLog.Location = new System.Drawing.Point(4, 22);
            this.tbAuthLog.Name = "tbAuthLog";
            this.tbAuthLog.Padding = new System.Windows.Forms.Padding(3);
            this.tbAuthLog.Size = new System.Drawing.Size(1002, 642);
            this.tbAuthLog.TabIndex = 4;
            this.tbAuthLog.Text = "Журнал входа";
            this.tbAuthLog.UseVisualStyleBackColor = true;
            // 
            // grAutLogData
            // 
            this.grAutLogData.AllowUserToAddRows = false;
            this.grAutLogData.AllowUserToDeleteRows = false;
            this.grAutLogData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grAutLogData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grAutLogData.Location = new System.Drawing.Point(3, 48);
            this.grAutLogData.MultiSelect = false;
            this.grAutLogData.Name = "grAutLogData";
            this.grAutLogData.ReadOnly = true;
            this.grAutLogData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grAutLogData.Size = new System.Drawing.Size(996, 591);
            this.grAutLogData.TabIndex = 0;
            // 
            // pnAuthLogTop
            // 
            this.pnAuthLogTop.Controls.Add(this.btnReloadAuth);
            this.pnAuthLogTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAuthLogTop.Location = new System.Drawing.Point(3, 3);
            this.pnAuthLogTop.Name = "pnAuthLogTop";
            this.pnAuthLogTop.Size = new System.Drawing.Size(996, 45);
            this.pnAuthLogTop.TabIndex = 1;
            // 
            // btnReloadAuth
            // 
            this.btnReloadAuth.Location = new System.Drawing.Point(10, 8);
            this.btnReloadAuth.Name = "btnReloadAuth";
            this.btnReloadAuth.Size = new System.Drawing.Size(130, 30);
            this.btnReloadAuth.TabIndex = 0;
            this.btnReloadAuth.Text = "Обновить";
            this.btnReloadAuth.UseVisualStyleBackColor = true;
            this.btnReloadAuth.Click += new System.EventHandler(this.btnReloadAuth_Click);
            // 
            // tbDiagnostics
            // 
            this.tbDiagnostics.Controls.Add(this.txtResponse);
            this.tbDiagnostics.Controls.Add(this.pnDiagButtons);
            this.tbDiagnostics.Location = new System.Drawing.Point(4, 22);
            this.tbDiagnostics.Name = "tbDiagnostics";
            this.tbDiagnostics.Padding = new System.Windows.Forms.Padding(3);
            this.tbDiagnostics.Size = new System.Drawing.Size(1002, 642);
            this.tbDiagnostics.TabIndex = 5;
            this.tbDiagnostics.Text = "Диагностика ФП";
            this.tbDiagnostics.UseVisualStyleBackColor = true;
            // 
            // txtResponse
            // 
            this.txtResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResponse.Location = new System.Drawing.Point(203, 3);
            this.txtResponse.Multiline = true;
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.ReadOnly = true;
            this.txtResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResponse.Size = new System.Drawing.Size(796, 636);
            this.txtResponse.TabIndex = 0;
            // 
            // pnDiagButtons
            // 
            this.pnDiagButtons.Controls.Add(this.btnAck);
            this.pnDiagButtons.Controls.Add(this.btnAckCount);
            this.pnDiagButtons.Controls.Add(this.btnSendReceipt);
            this.pnDiagButtons.Controls.Add(this.btnGetInfo);
            this.pnDiagButtons.Controls.Add(this.btnPing);
            this.pnDiagButtons.Controls.Add(this.btnFiscalMemoryInfo);
            this.pnDiagButtons.Controls.Add(this.btnCurrZReport);
            this.pnDiagButtons.Controls.Add(this.btnZReportCorrect);
            this.pnDiagButtons.Controls.Add(this.btnCheckIntegrity);
            this.pnDiagButtons.Controls.Add(this.btnRepairIntegrity);
            this.pnDiagButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDiagButtons.Location = new System.Drawing.Point(3, 3);
            this.pnDiagButtons.Name = "pnDiagButtons";
            this.pnDiagButtons.Size = new System.Drawing.Size(200, 636);
            this.pnDiagButtons.TabIndex = 1;
            // 
            // btnAck
            // 
            this.btnAck.Location = new System.Drawing.Point(10, 10);
            this.btnAck.Name = "btnAck";
            this.btnAck.Size = new System.Drawing.Size(180, 35);
            this.btnAck.TabIndex = 0;
            this.btnAck.Text = "Квитанция";
            this.btnAck.UseVisualStyleBackColor = true;
            this.btnAck.Click += new System.EventHandler(this.btnAck_Click);
            // 
            // btnAckCount
            // 
            this.btnAckCount.Location = new System.Drawing.Point(10, 52);
            this.btnAckCount.Name = "btnAckCount";
            this.btnAckCount.Size = new System.Drawing.Size(180, 35);
            this.btnAckCount.TabIndex = 1;
            this.btnAckCount.Text = "Принятые документы";
            this.btnAckCount.UseVisualStyleBackColor = true;
            this.btnAckCount.Click += new System.EventHandler(this.btnAckCount_Click);
            // 
            // btnSendReceipt
            // 
            this.btnSendReceipt.Location = new System.Drawing.Point(10, 94);
            this.btnSendReceipt.Name = "btnSendReceipt";
            this.btnSendReceipt.Size = new System.Drawing.Size(180, 35);
            this.btnSendReceipt.TabIndex = 2;
            this.btnSendReceipt.Text = "Повторная отправка";
            this.btnSendReceipt.UseVisualStyleBackColor = true;
            this.btnSendReceipt.Click += new System.EventHandler(this.btnSendReceipt_Click);
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.Location = new System.Drawing.Point(10, 136);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(180, 35);
            this.btnGetInfo.TabIndex = 3;
            this.btnGetInfo.Text = "Информация ККМ";
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // btnPing
            // 
            this.btnPing.Location = new System.Drawing.Point(10, 178);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(180, 35);
            this.btnPing.TabIndex = 4;
            this.btnPing.Text = "Пинг ОФД";
            this.btnPing.UseVisualStyleBackColor = true;
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // btnFiscalMemoryInfo
            // 
            this.btnFiscalMemoryInfo.Location = new System.Drawing.Point(10, 220);
            this.btnFiscalMemoryInfo.Name = "btnFiscalMemoryInfo";
            this.btnFiscalMemoryInfo.Size = new System.Drawing.Size(180, 35);
            this.btnFiscalMemoryInfo.TabIndex = 5;
            this.btnFiscalMemoryInfo.Text = "Информация ФП";
            this.btnFiscalMemoryInfo.UseVisualStyleBackColor = true;
            this.btnFiscalMemoryInfo.Click += new System.EventHandler(this.btnFiscalMemoryInfo_Click);
            // 
            // btnCurrZReport
            // 
            this.btnCurrZReport.Location = new System.Drawing.Point(10, 262);
            this.btnCurrZReport.Name = "btnCurrZReport";
            this.btnCurrZReport.Size = new System.Drawing.Size(180, 35);
            this.btnCurrZReport.TabIndex = 6;
            this.btnCurrZReport.Text = "Текущий итог";
            this.btnCurrZReport.UseVisualStyleBackColor = true;
            this.btnCurrZReport.Click += new System.EventHandler(this.btnCurrZReport_Click);
            // 
            // btnZReportCorrect
            // 
            this.btnZReportCorrect.Location = new System.Drawing.Point(10, 304);
            this.btnZReportCorrect.Name = "btnZReportCorrect";
            this.btnZReportCorrect.Size = new System.Drawing.Size(180, 35);
            this.btnZReportCorrect.TabIndex = 7;
            this.btnZReportCorrect.Text = "Исправить Z-отчёт";
            this.btnZReportCorrect.UseVisualStyleBackColor = true;
            this.btnZReportCorrect.Click += new System.EventHandler(this.btnZReportCorrect_Click);
            // 
            // btnCheckIntegrity
            // 
            this.btnCheckIntegrity.Location = new System.Drawing.Point(10, 366);
            this.btnCheckIntegrity.Name = "btnCheckIntegrity";
            this.btnCheckIntegrity.Size = new System.Drawing.Size(180, 35);
            this.btnCheckIntegrity.TabIndex = 8;
            this.btnCheckIntegrity.Text = "Проверка целостности";
            this.btnCheckIntegrity.UseVisualStyleBackColor = true;
            this.btnCheckIntegrity.Click += new System.EventHandler(this.btnCheckIntegrity_Click);
            // 
            // btnRepairIntegrity
            // 
            this.btnRepairIntegrity.Location = new System.Drawing.Point(10, 408);
            this.btnRepairIntegrity.Name = "btnRepairIntegrity";
            this.btnRepairIntegrity.Size = new System.Drawing.Size(180, 35);
            this.btnRepairIntegrity.TabIndex = 9;
            this.btnRepairIntegrity.Text = "Восстановление";
            this.btnRepairIntegrity.UseVisualStyleBackColor = true;
            this.btnRepairIntegrity.Click += new System.EventHandler(this.btnRepairIntegrity_Click);
            // 
            // tbPaymentSystems
            // 
            this.tbPaymentSystems.Controls.Add(this.grpPayme);
            this.tbPaymentSystems.Controls.Add(this.grpClick);
            this.tbPaymentSystems.Controls.Add(this.grpUzum);
            this.tbPaymentSystems.Controls.Add(this.grpAnorGo);
            this.tbPaymentSystems.Location = new System.Drawing.Point(4, 22);
            this.tbPaymentSystems.Name = "tbPaymentSystems";
            this.tbPaymentSystems.Padding = new System.Windows.Forms.Padding(3);
            this.tbPaymentSystems.Size = new System.Drawing.Size(1002, 642);
            this.tbPaymentSystems.TabIndex = 6;
            this.tbPaymentSystems.Text = "Платёжные системы";
            this.tbPaymentSystems.UseVisualStyleBackColor = true;
            // 
            // grpPayme
            // 
            this.grpPayme.Controls.Add(this.chk_payme_enable);
            this.grpPayme.Controls.Add(this.lblPaymeID);
            this.grpPayme.Controls.Add(this.txtPaymeId);
            this.grpPayme.Controls.Add(this.lblPaymeKey);
            this.grpPayme.Controls.Add(this.txtPaymeKey);
            this.grpPayme.Controls.Add(this.btnSavePayme);
            this.grpPayme.Location = new System.Drawing.Point(10, 10);
            this.grpPayme.Name = "grpPayme";
            this.grpPayme.Size = new System.Drawing.Size(480, 250);
            this.grpPayme.TabIndex = 0;
            this.grpPayme.TabStop = false;
            this.grpPayme.Text = "Payme";
            // 
            // chk_payme_enable
            // 
            this.chk_payme_enable.AutoSize = true;
            this.chk_payme_enable.Location = new System.Drawing.Point(15, 25);
            this.chk_payme_enable.Name = "chk_payme_enable";
            this.chk_payme_enable.Size = new System.Drawing.Size(71, 17);
            this.chk_payme_enable.TabIndex = 0;
            this.chk_payme_enable.Text = "Включить";
            this.chk_payme_enable.UseVisualStyleBackColor = true;
            // 
            // lblPaymeID
            // 
            this.lblPaymeID.AutoSize = true;
            this.lblPaymeID.Location = new System.Drawing.Point(15, 58);
            this.lblPaymeID.Name = "lblPaymeID";
            this.lblPaymeID.Size = new System.Drawing.Size(51, 13);
            this.lblPaymeID.TabIndex = 1;
            this.lblPaymeID.Text = "ID кассы";
            // 
            // txtPaymeId
            // 
            this.txtPaymeId.Location = new System.Drawing.Point(150, 55);
            this.txtPaymeId.Name = "txtPaymeId";
            this.txtPaymeId.Size = new System.Drawing.Size(310, 20);
            this.txtPaymeId.TabIndex = 2;
            // 
            // lblPaymeKey
            // 
            this.lblPaymeKey.AutoSize = true;
            this.lblPaymeKey.Location = new System.Drawing.Point(15, 88);
            this.lblPaymeKey.Name = "lblPaymeKey";
            this.lblPaymeKey.Size = new System.Drawing.Size(26, 13);
            this.lblPaymeKey.TabIndex = 3;
            this.lblPaymeKey.Text = "Ключ";
            // 
            // txtPaymeKey
            // 
            this.txtPaymeKey.Location = new System.Drawing.Point(150, 85);
            this.txtPaymeKey.Name = "txtPaymeKey";
            this.txtPaymeKey.Size = new System.Drawing.Size(310, 20);
            this.txtPaymeKey.TabIndex = 4;
            // 
            // btnSavePayme
            // 
            this.btnSavePayme.Location = new System.Drawing.Point(150, 200);
            this.btnSavePayme.Name = "btnSavePayme";
            this.btnSavePayme.Size = new System.Drawing.Size(130, 30);
            this.btnSavePayme.TabIndex = 5;
            this.btnSavePayme.Text = "Сохранить";
            this.btnSavePayme.UseVisualStyleBackColor = true;
            this.btnSavePayme.Click += new System.EventHandler(this.btnSavePayme_Click);
            // 
            // grpClick
            // 
            this.grpClick.Controls.Add(this.chk_click_enable);
            this.grpClick.Controls.Add(this.lblClickMerchantId);
            this.grpClick.Controls.Add(this.txtClickMerchantId);
            this.grpClick.Controls.Add(this.lblClickKey);
            this.grpClick.Controls.Add(this.txtClickKey);
            this.grpClick.Controls.Add(this.lblClickServiceId);
            this.grpClick.Controls.Add(this.txtClickServiceId);
            this.grpClick.Controls.Add(this.lblClickUserId);
            this.grpClick.Controls.Add(this.txtClickUserId);
            this.grpClick.Controls.Add(this.btnClickSave);
            this.grpClick.Location = new System.Drawing.Point(505, 10);
            this.grpClick.Name = "grpClick";
            this.grpClick.Size = new System.Drawing.Size(480, 250);
            this.grpClick.TabIndex = 1;
            this.grpClick.TabStop = false;
            this.grpClick.Text = "Click";
            // 
            // chk_click_enable
            // 
            this.chk_click_enable.AutoSize = true;
            this.chk_click_enable.Location = new System.Drawing.Point(15, 25);
            this.chk_click_enable.Name = "chk_click_enable";
            this.chk_click_enable.Size = new System.Drawing.Size(71, 17);
            this.chk_click_enable.TabIndex = 0;
            this.chk_click_enable.Text = "Включить";
            this.chk_click_enable.UseVisualStyleBackColor = true;
            // 
            // lblClickMerchantId
            // 
            this.lblClickMerchantId.AutoSize = true;
            this.lblClickMerchantId.Location = new System.Drawing.Point(15, 58);
            this.lblClickMerchantId.Name = "lblClickMerchantId";
            this.lblClickMerchantId.Size = new System.Drawing.Size(70, 13);
            this.lblClickMerchantId.TabIndex = 1;
            this.lblClickMerchantId.Text = "ID мерчанта";
            // 
            // txtClickMerchantId
            // 
            this.txtClickMerchantId.Location = new System.Drawing.Point(150, 55);
            this.txtClickMerchantId.Name = "txtClickMerchantId";
            this.txtClickMerchantId.Size = new System.Drawing.Size(310, 20);
            this.txtClickMerchantId.TabIndex = 2;
            // 
            // lblClickKey
            // 
            this.lblClickKey.AutoSize = true;
            this.lblClickKey.Location = new System.Drawing.Point(15, 88);
            this.lblClickKey.Name = "lblClickKey";
            this.lblClickKey.Size = new System.Drawing.Size(26, 13);
            this.lblClickKey.TabIndex = 3;
            this.lblClickKey.Text = "Ключ";
            // 
            // txtClickKey
            // 
            this.txtClickKey.Location = new System.Drawing.Point(150, 85);
            this.txtClickKey.Name = "txtClickKey";
            this.txtClickKey.Size = new System.Drawing.Size(310, 20);
            this.txtClickKey.TabIndex = 4;
            // 
            // lblClickServiceId
            // 
            this.lblClickServiceId.AutoSize = true;
            this.lblClickServiceId.Location = new System.Drawing.Point(15, 118);
            this.lblClickServiceId.Name = "lblClickServiceId";
            this.lblClickServiceId.Size = new System.Drawing.Size(64, 13);
            this.lblClickServiceId.TabIndex = 5;
            this.lblClickServiceId.Text = "ID сервиса";
            // 
            // txtClickServiceId
            // 
            this.txtClickServiceId.Location = new System.Drawing.Point(150, 115);
            this.txtClickServiceId.Name = "txtClickServiceId";
            this.txtClickServiceId.Size = new System.Drawing.Size(310, 20);
            this.txtClickServiceId.TabIndex = 6;
            // 
            // lblClickUserId
            // 
            this.lblClickUserId.AutoSize = true;
            this.lblClickUserId.Location = new System.Drawing.Point(15, 148);
            this.lblClickUserId.Name = "lblClickUserId";
            this.lblClickUserId.Size = new System.Drawing.Size(95, 13);
            this.lblClickUserId.TabIndex = 7;
            this.lblClickUserId.Text = "ID пользователя";
            // 
            // txtClickUserId
            // 
            this.txtClickUserId.Location = new System.Drawing.Point(150, 145);
            this.txtClickUserId.Name = "txtClickUserId";
            this.txtClickUserId.Size = new System.Drawing.Size(310, 20);
            this.txtClickUserId.TabIndex = 8;
            // 
            // btnClickSave
            // 
            this.btnClickSave.Location = new System.Drawing.Point(150, 200);
            this.btnClickSave.Name = "btnClickSave";
            this.btnClickSave.Size = new System.Drawing.Size(130, 30);
            this.btnClickSave.TabIndex = 9;
            this.btnClickSave.Text = "Сохранить";
            this.btnClickSave.UseVisualStyleBackColor = true;
            this.btnClickSave.Click += new System.EventHandler(this.btnClickSave_Click);
            // 
            // grpUzum
            // 
            this.grpUzum.Controls.Add(this.chk_uzum_enable);
            this.grpUzum.Controls.Add(this.lblUzumMerchantId);
            this.grpUzum.Controls.Add(this.txtUzumMerchantId);
            this.grpUzum.Controls.Add(this.lblUzumSecretKey);
            this.grpUzum.Controls.Add(this.txtUzumSecretKey);
            this.grpUzum.Controls.Add(this.lblUzumServiceID);
            this.grpUzum.Controls.Add(this.txtUzumServiceID);
            this.grpUzum.Controls.Add(this.lblUzumUserID);
            this.grpUzum.Controls.Add(this.txtUzumUserID);
            this.grpUzum.Controls.Add(this.btnUzumSave);
            this.grpUzum.Controls.Add(this.btnUzumTest);
            this.grpUzum.Location = new System.Drawing.Point(10, 270);
            this.grpUzum.Name = "grpUzum";
            this.grpUzum.Size = new System.Drawing.Size(480, 250);
            this.grpUzum.TabIndex = 2;
            this.grpUzum.TabStop = false;
            this.grpUzum.Text = "Uzum";
            // 
            // chk_uzum_enable
            // 
            this.chk_uzum_enable.AutoSize = true;
            this.chk_uzum_enable.Location = new System.Drawing.Point(15, 25);
            this.chk_uzum_enable.Name = "chk_uzum_enable";
            this.chk_uzum_enable.Size = new System.Drawing.Size(71, 17);
            this.chk_uzum_enable.TabIndex = 0;
            this.chk_uzum_enable.Text = "Включить";
            this.chk_uzum_enable.UseVisualStyleBackColor = true;
            // 
            // lblUzumMerchantId
            // 
            this.lblUzumMerchantId.AutoSize = true;
            this.lblUzumMerchantId.Location = new System.Drawing.Point(15, 58);
            this.lblUzumMerchantId.Name = "lblUzumMerchantId";
            this.lblUzumMerchantId.Size = new System.Drawing.Size(70, 13);
            this.lblUzumMerchantId.TabIndex = 1;
            this.lblUzumMerchantId.Text = "ID мерчанта";
            // 
            // txtUzumMerchantId
            // 
            this.txtUzumMerchantId.Location = new System.Drawing.Point(150, 55);
            this.txtUzumMerchantId.Name = "txtUzumMerchantId";
            this.txtUzumMerchantId.Size = new System.Drawing.Size(310, 20);
            this.txtUzumMerchantId.TabIndex = 2;
            // 
            // lblUzumSecretKey
            // 
            this.lblUzumSecretKey.AutoSize = true;
            this.lblUzumSecretKey.Location = new System.Drawing.Point(15, 88);
            this.lblUzumSecretKey.Name = "lblUzumSecretKey";
            this.lblUzumSecretKey.Size = new System.Drawing.Size(88, 13);
            this.lblUzumSecretKey.TabIndex = 3;
            this.lblUzumSecretKey.Text = "Секретный ключ";
            // 
            // txtUzumSecretKey
            // 
            this.txtUzumSecretKey.Location = new System.Drawing.Point(150, 85);
            this.txtUzumSecretKey.Name = "txtUzumSecretKey";
            this.txtUzumSecretKey.Size = new System.Drawing.Size(310, 20);
            this.txtUzumSecretKey.TabIndex = 4;
            // 
            // lblUzumServiceID
            // 
            this.lblUzumServiceID.AutoSize = true;
            this.lblUzumServiceID.Location = new System.Drawing.Point(15, 118);
            this.lblUzumServiceID.Name = "lblUzumServiceID";
            this.lblUzumServiceID.Size = new System.Drawing.Size(64, 13);
            this.lblUzumServiceID.TabIndex = 5;
            this.lblUzumServiceID.Text = "ID сервиса";
            // 
            // txtUzumServiceID
            // 
            this.txtUzumServiceID.Location = new System.Drawing.Point(150, 115);
            this.txtUzumServiceID.Name = "txtUzumServiceID";
            this.txtUzumServiceID.Size = new System.Drawing.Size(310, 20);
            this.txtUzumServiceID.TabIndex = 6;
            // 
            // lblUzumUserID
            // 
            this.lblUzumUserID.AutoSize = true;
            this.lblUzumUserID.Location = new System.Drawing.Point(15, 148);
            this.lblUzumUserID.Name = "lblUzumUserID";
            this.lblUzumUserID.Size = new System.Drawing.Size(95, 13);
            this.lblUzumUserID.TabIndex = 7;
            this.lblUzumUserID.Text = "ID пользователя";
            // 
            // txtUzumUserID
            // 
            this.txtUzumUserID.Location = new System.Drawing.Point(150, 145);
            this.txtUzumUserID.Name = "txtUzumUserID";
            this.txtUzumUserID.Size = new System.Drawing.Size(310, 20);
            this.txtUzumUserID.TabIndex = 8;
            // 
            // btnUzumSave
            // 
            this.btnUzumSave.Location = new System.Drawing.Point(150, 200);
            this.btnUzumSave.Name = "btnUzumSave";
            this.btnUzumSave.Size = new System.Drawing.Size(130, 30);
            this.btnUzumSave.TabIndex = 9;
            this.btnUzumSave.Text = "Сохранить";
            this.btnUzumSave.UseVisualStyleBackColor = true;
            this.btnUzumSave.Click += new System.EventHandler(this.btnUzumSave_Click);
            // 
            // btnUzumTest
            // 
            this.btnUzumTest.Location = new System.Drawing.Point(290, 200);
            this.btnUzumTest.Name = "btnUzumTest";
            this.btnUzumTest.Size = new System.Drawing.Size(130, 30);
            this.btnUzumTest.TabIndex = 10;
            this.btnUzumTest.Text = "Тест";
            this.btnUzumTest.UseVisualStyleBackColor = true;
            this.btnUzumTest.Click += new System.EventHandler(this.btnUzumTest_Click);
            // 
            // grpAnorGo
            // 
            this.grpAnorGo.Controls.Add(this.chk_anorgo_enable);
            this.grpAnorGo.Controls.Add(this.lblAnorGoBranchID);
            this.grpAnorGo.Controls.Add(this.txtAnorGoBranchId);
            this.grpAnorGo.Controls.Add(this.lblAnorGoKey);
            this.grpAnorGo.Controls.Add(this.txtAnorGoKey);
            this.grpAnorGo.Controls.Add(this.btnAnorGoSave);
            this.grpAnorGo.Location = new System.Drawing.Point(505, 270);
            this.grpAnorGo.Name = "grpAnorGo";
            this.grpAnorGo.Size = new System.Drawing.Size(480, 250);
            this.grpAnorGo.TabIndex = 3;
            this.grpAnorGo.TabStop = false;
            this.grpAnorGo.Text = "AnorGo";
            // 
            // chk_anorgo_enable
            // 
            this.chk_anorgo_enable.AutoSize = true;
            this.chk_anorgo_enable.Location = new System.Drawing.Point(15, 25);
            this.chk_anorgo_enable.Name = "chk_anorgo_enable";
            this.chk_anorgo_enable.Size = new System.Drawing.Size(71, 17);
            this.chk_anorgo_enable.TabIndex = 0;
            this.chk_anorgo_enable.Text = "Включить";
            this.chk_anorgo_enable.UseVisualStyleBackColor = true;
            // 
            // lblAnorGoBranchID
            // 
            this.lblAnorGoBranchID.AutoSize = true;
            this.lblAnorGoBranchID.Location = new System.Drawing.Point(15, 58);
            this.lblAnorGoBranchID.Name = "lblAnorGoBranchID";
            this.lblAnorGoBranchID.Size = new System.Drawing.Size(64, 13);
            this.lblAnorGoBranchID.TabIndex = 1;
            this.lblAnorGoBranchID.Text = "ID филиала";
            // 
            // txtAnorGoBranchId
            // 
            this.txtAnorGoBranchId.Location = new System.Drawing.Point(150, 55);
            this.txtAnorGoBranchId.Name = "txtAnorGoBranchId";
            this.txtAnorGoBranchId.Size = new System.Drawing.Size(310, 20);
            this.txtAnorGoBranchId.TabIndex = 2;
            // 
            // lblAnorGoKey
            // 
            this.lblAnorGoKey.AutoSize = true;
            this.lblAnorGoKey.Location = new System.Drawing.Point(15, 88);
            this.lblAnorGoKey.Name = "lblAnorGoKey";
            this.lblAnorGoKey.Size = new System.Drawing.Size(26, 13);
            this.lblAnorGoKey.TabIndex = 3;
            this.lblAnorGoKey.Text = "Ключ";
            // 
            // txtAnorGoKey
            // 
            this.txtAnorGoKey.Location = new System.Drawing.Point(150, 85);
            this.txtAnorGoKey.Name = "txtAnorGoKey";
            this.txtAnorGoKey.Size = new System.Drawing.Size(310, 20);
            this.txtAnorGoKey.TabIndex = 4;
            // 
            // btnAnorGoSave
            // 
            this.btnAnorGoSave.Location = new System.Drawing.Point(150, 200);
            this.btnAnorGoSave.Name = "btnAnorGoSave";
            this.btnAnorGoSave.Size = new System.Drawing.Size(130, 30);
            this.btnAnorGoSave.TabIndex = 5;
            this.btnAnorGoSave.Text = "Сохранить";
            this.btnAnorGoSave.UseVisualStyleBackColor = true;
            this.btnAnorGoSave.Click += new System.EventHandler(this.btnAnorGoSave_Click);
            // 
            // tbAcquiring
            // 
            this.tbAcquiring.Controls.Add(this.pcAcquire);
            this.tbAcquiring.Controls.Add(this.pnArcusPath);
            this.tbAcquiring.Location = new System.Drawing.Point(4, 22);
            this.tbAcquiring.Name = "tbAcquiring";
            this.tbAcquiring.Padding = new System.Windows.Forms.Padding(3);
            this.tbAcquiring.Size = new System.Drawing.Size(1002, 642);
            this.tbAcquiring.TabIndex = 7;
            this.tbAcquiring.Text = "Эквайринг";
            this.tbAcquiring.UseVisualStyleBackColor = true;
            // 
            // pcAcquire
            // 
            this.pcAcquire.Controls.Add(this.tbPax);
            this.pcAcquire.Controls.Add(this.tbIngenico);
            this.pcAcquire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcAcquire.Location = new System.Drawing.Point(3, 63);
            this.pcAcquire.Name = "pcAcquire";
            this.pcAcquire.SelectedIndex = 0;
            this.pcAcquire.Size = new System.Drawing.Size(996, 576);
            this.pcAcquire.TabIndex = 0;
            // 
            // btn_arcus_save
            // 
            this.btn_arcus_save.Location = new System.Drawing.Point(100, 80);
            this.btn_arcus_save.Name = "btn_arcus_save";
            this.btn_arcus_save.Size = new System.Drawing.Size(130, 30);
            this.btn_arcus_save.TabIndex = 4;
            this.btn_arcus_save.Text = "Сохранить";
            this.btn_arcus_save.UseVisualStyleBackColor = true;
            this.btn_arcus_save.Click += new System.EventHandler(this.btn_arcus_save_Click);
            // 
            // panel_arcus_buttons
            // 
            this.panel_arcus_buttons.Controls.Add(this.btn_terminal_ping);
            this.panel_arcus_buttons.Controls.Add(this.btn_terminal_showmenu);
            this.panel_arcus_buttons.Controls.Add(this.btn_terminal_balance);
            this.panel_arcus_buttons.Controls.Add(this.btn_terminal_xreport);
            this.panel_arcus_buttons.Controls.Add(this.btn_terminal_reserve);
            this.panel_arcus_buttons.Location = new System.Drawing.Point(15, 125);
            this.panel_arcus_buttons.Name = "panel_arcus_buttons";
            this.panel_arcus_buttons.Size = new System.Drawing.Size(700, 50);
            this.panel_arcus_buttons.TabIndex = 5;
            // 
            // btn_terminal_ping
            // 
            this.btn_terminal_ping.Location = new System.Drawing.Point(0, 10);
            this.btn_terminal_ping.Name = "btn_terminal_ping";
            this.btn_terminal_ping.Size = new System.Drawing.Size(130, 30);
            this.btn_terminal_ping.TabIndex = 0;
            this.btn_terminal_ping.Text = "Проверка связи";
            this.btn_terminal_ping.UseVisualStyleBackColor = true;
            this.btn_terminal_ping.Click += new System.EventHandler(this.btn_terminal_ping_Click);
            // 
            // btn_terminal_showmenu
            // 
            this.btn_terminal_showmenu.Location = new System.Drawing.Point(140, 10);
            this.btn_terminal_showmenu.Name = "btn_terminal_showmenu";
            this.btn_terminal_showmenu.Size = new System.Drawing.Size(130, 30);
            this.btn_terminal_showmenu.TabIndex = 1;
            this.btn_terminal_showmenu.Text = "Меню терминала";
            this.btn_terminal_showmenu.UseVisualStyleBackColor = true;
            this.btn_terminal_showmenu.Click += new System.EventHandler(this.btn_terminal_showmenu_Click);
            // 
            // btn_terminal_balance
            // 
            this.btn_terminal_balance.Location = new System.Drawing.Point(280, 10);
            this.btn_terminal_balance.Name = "btn_terminal_balance";
            this.btn_terminal_balance.Size = new System.Drawing.Size(130, 30);
            this.btn_terminal_balance.TabIndex = 2;
            this.btn_terminal_balance.Text = "Баланс";
            this.btn_terminal_balance.UseVisualStyleBackColor = true;
            this.btn_terminal_balance.Click += new System.EventHandler(this.btn_terminal_balance_Click);
            // 
            // btn_terminal_xreport
            // 
            this.btn_terminal_xreport.Location = new System.Drawing.Point(420, 10);
            this.btn_terminal_xreport.Name = "btn_terminal_xreport";
            this.btn_terminal_xreport.Size = new System.Drawing.Size(130, 30);
            this.btn_terminal_xreport.TabIndex = 3;
            this.btn_terminal_xreport.Text = "Закрыть X-отчёт";
            this.btn_terminal_xreport.UseVisualStyleBackColor = true;
            this.btn_terminal_xreport.Click += new System.EventHandler(this.btn_terminal_xreport_Click);
            // 
            // btn_terminal_reserve
            // 
            this.btn_terminal_reserve.Location = new System.Drawing.Point(560, 10);
            this.btn_terminal_reserve.Name = "btn_terminal_reserve";
            this.btn_terminal_reserve.Size = new System.Drawing.Size(130, 30);
            this.btn_terminal_reserve.TabIndex = 4;
            this.btn_terminal_reserve.Text = "Резерв";
            this.btn_terminal_reserve.UseVisualStyleBackColor = true;
            this.btn_terminal_reserve.Click += new System.EventHandler(this.btn_terminal_reserve_Click);
            // 
            // tbPax
            // 
            this.tbPax.Controls.Add(this.chk_pax_enable);
            this.tbPax.Controls.Add(this.lblPaxIniPath);
            this.tbPax.Controls.Add(this.txt_pax_ini_path);
            this.tbPax.Controls.Add(this.btn_pax_path);
            this.tbPax.Controls.Add(this.btn_save_pax);
            this.tbPax.Controls.Add(this.panel_pax_buttons);
            this.tbPax.Location = new System.Drawing.Point(4, 22);
            this.tbPax.Name = "tbPax";
            this.tbPax.Padding = new System.Windows.Forms.Padding(3);
            this.tbPax.Size = new System.Drawing.Size(988, 550);
            this.tbPax.TabIndex = 0;
            this.tbPax.Text = "PAX";
            this.tbPax.UseVisualStyleBackColor = true;
            // 
            // chk_pax_enable
            // 
            this.chk_pax_enable.AutoSize = true;
            this.chk_pax_enable.Location = new System.Drawing.Point(15, 15);
            this.chk_pax_enable.Name = "chk_pax_enable";
            this.chk_pax_enable.Size = new System.Drawing.Size(71, 17);
            this.chk_pax_enable.TabIndex = 0;
            this.chk_pax_enable.Text = "Включить";
            this.chk_pax_enable.UseVisualStyleBackColor = true;
            this.chk_pax_enable.CheckedChanged += new System.EventHandler(this.chk_pax_enable_CheckedChanged);
            // 
            // lblPaxIniPath
            // 
            this.lblPaxIniPath.AutoSize = true;
            this.lblPaxIniPath.Location = new System.Drawing.Point(15, 48);
            this.lblPaxIniPath.Name = "lblPaxIniPath";
            this.lblPaxIniPath.Size = new System.Drawing.Size(64, 13);
            this.lblPaxIniPath.TabIndex = 1;
            this.lblPaxIniPath.Text = "Папка ini:";
            // 
            // txt_pax_ini_path
            // 
            this.txt_pax_ini_path.Location = new System.Drawing.Point(100, 45);
            this.txt_pax_ini_path.Name = "txt_pax_ini_path";
            this.txt_pax_ini_path.Size = new System.Drawing.Size(500, 20);
            this.txt_pax_ini_path.TabIndex = 2;
            // 
            // btn_pax_path
            // 
            this.btn_pax_path.Location = new System.Drawing.Point(610, 43);
            this.btn_pax_path.Name = "btn_pax_path";
            this.btn_pax_path.Size = new System.Drawing.Size(40, 24);
            this.btn_pax_path.TabIndex = 3;
            this.btn_pax_path.Text = "...";
            this.btn_pax_path.UseVisualStyleBackColor = true;
            this.btn_pax_path.Click += new System.EventHandler(this.btn_pax_path_Click);
            // 
            // btn_save_pax
            // 
            this.btn_save_pax.Location = new System.Drawing.Point(100, 80);
            this.btn_save_pax.Name = "btn_save_pax";
            this.btn_save_pax.Size = new System.Drawing.Size(130, 30);
            this.btn_save_pax.TabIndex = 4;
            this.btn_save_pax.Text = "Сохранить";
            this.btn_save_pax.UseVisualStyleBackColor = true;
            this.btn_save_pax.Click += new System.EventHandler(this.btn_save_pax_Click);
            // 
            // panel_pax_buttons
            // 
            this.panel_pax_buttons.Controls.Add(this.btn_pax_terminal_ping);
            this.panel_pax_buttons.Location = new System.Drawing.Point(15, 125);
            this.panel_pax_buttons.Name = "panel_pax_buttons";
            this.panel_pax_buttons.Size = new System.Drawing.Size(700, 50);
            this.panel_pax_buttons.TabIndex = 5;
            // 
            // btn_pax_terminal_ping
            // 
            this.btn_pax_terminal_ping.Location = new System.Drawing.Point(0, 10);
            this.btn_pax_terminal_ping.Name = "btn_pax_terminal_ping";
            this.btn_pax_terminal_ping.Size = new System.Drawing.Size(130, 30);
            this.btn_pax_terminal_ping.TabIndex = 0;
            this.btn_pax_terminal_ping.Text = "Проверка связи";
            this.btn_pax_terminal_ping.UseVisualStyleBackColor = true;
            this.btn_pax_terminal_ping.Click += new System.EventHandler(this.btn_pax_terminal_ping_Click);
            // 
            // tbIngenico
            // 
            this.tbIngenico.Controls.Add(this.chk_ingenico_enable);
            this.tbIngenico.Controls.Add(this.lblIngenicoIniPath);
            this.tbIngenico.Controls.Add(this.txt_ingenico_ini_path);
            this.tbIngenico.Controls.Add(this.btn_ingenico_path);
            this.tbIngenico.Controls.Add(this.btn_arcus_save);
            this.tbIngenico.Controls.Add(this.panel_arcus_buttons);
            this.tbIngenico.Location = new System.Drawing.Point(4, 22);
            this.tbIngenico.Name = "tbIngenico";
            this.tbIngenico.Padding = new System.Windows.Forms.Padding(3);
            this.tbIngenico.Size = new System.Drawing.Size(988, 550);
            this.tbIngenico.TabIndex = 1;
            this.tbIngenico.Text = "Ingenico";
            this.tbIngenico.UseVisualStyleBackColor = true;
            // 
            // chk_ingenico_enable
            // 
            this.chk_ingenico_enable.AutoSize = true;
            this.chk_ingenico_enable.Location = new System.Drawing.Point(15, 15);
            this.chk_ingenico_enable.Name = "chk_ingenico_enable";
            this.chk_ingenico_enable.Size = new System.Drawing.Size(71, 17);
            this.chk_ingenico_enable.TabIndex = 0;
            this.chk_ingenico_enable.Text = "Включить";
            this.chk_ingenico_enable.UseVisualStyleBackColor = true;
            this.chk_ingenico_enable.CheckedChanged += new System.EventHandler(this.chk_ingenico_enable_CheckedChanged);
            // 
            // lblIngenicoIniPath
            // 
            this.lblIngenicoIniPath.AutoSize = true;
            this.lblIngenicoIniPath.Location = new System.Drawing.Point(15, 48);
            this.lblIngenicoIniPath.Name = "lblIngenicoIniPath";
            this.lblIngenicoIniPath.Size = new System.Drawing.Size(64, 13);
            this.lblIngenicoIniPath.TabIndex = 1;
            this.lblIngenicoIniPath.Text = "Папка ini:";
            // 
            // txt_ingenico_ini_path
            // 
            this.txt_ingenico_ini_path.Location = new System.Drawing.Point(100, 45);
            this.txt_ingenico_ini_path.Name = "txt_ingenico_ini_path";
            this.txt_ingenico_ini_path.Size = new System.Drawing.Size(500, 20);
            this.txt_ingenico_ini_path.TabIndex = 2;
            // 
            // btn_ingenico_path
            // 
            this.btn_ingenico_path.Location = new System.Drawing.Point(610, 43);
            this.btn_ingenico_path.Name = "btn_ingenico_path";
            this.btn_ingenico_path.Size = new System.Drawing.Size(40, 24);
            this.btn_ingenico_path.TabIndex = 3;
            this.btn_ingenico_path.Text = "...";
            this.btn_ingenico_path.UseVisualStyleBackColor = true;
            this.btn_ingenico_path.Click += new System.EventHandler(this.btn_ingenico_path_Click);
            // 
            // pnArcusPath
            // 
            this.pnArcusPath.Controls.Add(this.lblArcusPath);
            this.pnArcusPath.Controls.Add(this.txt_arcus_path);
            this.pnArcusPath.Controls.Add(this.btn_arcus2_path);
            this.pnArcusPath.Controls.Add(this.btn_arcus2_save);
            this.pnArcusPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnArcusPath.Location = new System.Drawing.Point(3, 3);
            this.pnArcusPath.Name = "pnArcusPath";
            this.pnArcusPath.Size = new System.Drawing.Size(996, 60);
            this.pnArcusPath.TabIndex = 1;
            // 
            // lblArcusPath
            // 
            this.lblArcusPath.AutoSize = true;
            this.lblArcusPath.Location = new System.Drawing.Point(10, 23);
            this.lblArcusPath.Name = "lblArcusPath";
            this.lblArcusPath.Size = new System.Drawing.Size(107, 13);
            this.lblArcusPath.TabIndex = 0;
            this.lblArcusPath.Text = "Библиотека Arcus:";
            // 
            // txt_arcus_path
            // 
            this.txt_arcus_path.Location = new System.Drawing.Point(130, 20);
            this.txt_arcus_path.Name = "txt_arcus_path";
            this.txt_arcus_path.Size = new System.Drawing.Size(500, 20);
            this.txt_arcus_path.TabIndex = 1;
            // 
            // btn_arcus2_path
            // 
            this.btn_arcus2_path.Location = new System.Drawing.Point(640, 18);
            this.btn_arcus2_path.Name = "btn_arcus2_path";
            this.btn_arcus2_path.Size = new System.Drawing.Size(40, 24);
            this.btn_arcus2_path.TabIndex = 2;
            this.btn_arcus2_path.Text = "...";
            this.btn_arcus2_path.UseVisualStyleBackColor = true;
            this.btn_arcus2_path.Click += new System.EventHandler(this.btn_arcus2_path_Click);
            // 
            // btn_arcus2_save
            // 
            this.btn_arcus2_save.Location = new System.Drawing.Point(690, 15);
            this.btn_arcus2_save.Name = "btn_arcus2_save";
            this.btn_arcus2_save.Size = new System.Drawing.Size(130, 30);
            this.btn_arcus2_save.TabIndex = 3;
            this.btn_arcus2_save.Text = "Сохранить";
            this.btn_arcus2_save.UseVisualStyleBackColor = true;
            this.btn_arcus2_save.Click += new System.EventHandler(this.btn_arcus2_save_Click);
            // 
            // dlgExcel
            // 
            this.dlgExcel.Filter = "Файлы Excel|*.xlsx;*.xls";
            // 
            // dlgSaveExcel
            // 
            this.dlgSaveExcel.DefaultExt = "xlsx";
            this.dlgSaveExcel.Filter = "Файлы Excel|*.xlsx";
            // 
            // dlg_find_arcus
            // 
            this.dlg_find_arcus.Filter = "Библиотека|*.dll";
            // 
            // dlg_find_ini
            // 
            this.dlg_find_ini.ShowNewFolderButton = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.tcMain);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZenviLor";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.tcMain.ResumeLayout(false);
            this.tbSaleRegister.ResumeLayout(false);
            this.tbItems.ResumeLayout(false);
            this.tbReports.ResumeLayout(false);
            this.tbSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grSale)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.pnSaleButtons.ResumeLayout(false);
            this.pnSaleButtons.PerformLayout();
            this.pnSaleTop.ResumeLayout(false);
            this.pnSaleTop.PerformLayout();
            this.pnErrors.ResumeLayout(false);
            this.pnErrors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.pnAcquiring.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).EndInit();
            this.pnItemsTop.ResumeLayout(false);
            this.pnItemsTop.PerformLayout();
            this.pcReports.ResumeLayout(false);
            this.tbZReports.ResumeLayout(false);
            this.tbPayments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grRReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grZReport)).EndInit();
            this.pnReportTop.ResumeLayout(false);
            this.pnReportTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grPayments)).EndInit();
            this.pnPaymentsTop.ResumeLayout(false);
            this.pcSettings.ResumeLayout(false);
            this.tbRegistration.ResumeLayout(false);
            this.tbRegistration.PerformLayout();
            this.tbTemplates.ResumeLayout(false);
            this.tbBlockLog.ResumeLayout(false);
            this.tbCTOActionLog.ResumeLayout(false);
            this.tbAuthLog.ResumeLayout(false);
            this.tbDiagnostics.ResumeLayout(false);
            this.tbDiagnostics.PerformLayout();
            this.tbPaymentSystems.ResumeLayout(false);
            this.tbAcquiring.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grTemplate)).EndInit();
            this.pnTemplateTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grBlockLog)).EndInit();
            this.pnBlockLogTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLog)).EndInit();
            this.pnLogTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grAutLogData)).EndInit();
            this.pnAuthLogTop.ResumeLayout(false);
            this.pnDiagButtons.ResumeLayout(false);
            this.grpPayme.ResumeLayout(false);
            this.grpPayme.PerformLayout();
            this.grpClick.ResumeLayout(false);
            this.grpClick.PerformLayout();
            this.grpUzum.ResumeLayout(false);
            this.grpUzum.PerformLayout();
            this.grpAnorGo.ResumeLayout(false);
            this.grpAnorGo.PerformLayout();
            this.pcAcquire.ResumeLayout(false);
            this.pnArcusPath.ResumeLayout(false);
            this.pnArcusPath.PerformLayout();
            this.tbPax.ResumeLayout(false);
            this.tbPax.PerformLayout();
            this.tbIngenico.ResumeLayout(false);
            this.tbIngenico.PerformLayout();
            this.panel_arcus_buttons.ResumeLayout(false);
            this.panel_pax_buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tbSaleRegister;
        private System.Windows.Forms.TabPage tbItems;
        private System.Windows.Forms.TabPage tbReports;
        private System.Windows.Forms.TabPage tbSettings;
        private System.Windows.Forms.DataGridView grSale;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_pcount;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_sum;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_vatcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_vat_summ;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_label;
        private System.Windows.Forms.DataGridViewCheckBoxColumn grSale_label_flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn grSale_item_inn;
        private System.Windows.Forms.Panel pnButtons;
        private System.Windows.Forms.Panel pnSaleButtons;
        private System.Windows.Forms.Panel pnSaleTop;
        private System.Windows.Forms.Panel pnErrors;
        private System.Windows.Forms.Label lblErrors;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.CheckBox chkReturn;
        private System.Windows.Forms.Label lbl_sale_receipt;
        private System.Windows.Forms.TextBox txtSaleReceipt;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.Label lbl_cto_phone;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnEditPos;
        private System.Windows.Forms.Button btnDeletePos;
        private System.Windows.Forms.Button btnOpenZ;
        private System.Windows.Forms.Button btnCloseZ;
        private System.Windows.Forms.Button btnXReport;
        private System.Windows.Forms.Panel pnAcquiring;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblPayment;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button btnPayCash;
        private System.Windows.Forms.Button btnPayCard;
        private System.Windows.Forms.Button btnReceiptCancel;
        private System.Windows.Forms.Button btnPaymentCancel;
        private System.Windows.Forms.DataGridView grItems;
        private System.Windows.Forms.Panel pnItemsTop;
        private System.Windows.Forms.Label lblItemSearch;
        private System.Windows.Forms.TextBox txtItemSearch;
        private System.Windows.Forms.Button btnItemSearch;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnImportFromExcel;
        private System.Windows.Forms.Button btnExportToExcel;
        private System.Windows.Forms.TabControl pcReports;
        private System.Windows.Forms.TabPage tbZReports;
        private System.Windows.Forms.TabPage tbPayments;
        private System.Windows.Forms.DataGridViewTextBoxColumn column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintNo;
        private System.Windows.Forms.DataGridView grRReport;
        private System.Windows.Forms.DataGridView grZReport;
        private System.Windows.Forms.Panel pnReportTop;
        private System.Windows.Forms.Label lblDateBegin;
        private System.Windows.Forms.DateTimePicker txtDateBegin;
        private System.Windows.Forms.Label lblDateEnd;
        private System.Windows.Forms.DateTimePicker txtDateEnd;
        private System.Windows.Forms.Button btnMakeReport;
        private System.Windows.Forms.Button btnReportInfoPrint;
        private System.Windows.Forms.Button btnReceiptPrint;
        private System.Windows.Forms.Button btnReceiptView;
        private System.Windows.Forms.DataGridView grPayments;
        private System.Windows.Forms.Panel pnPaymentsTop;
        private System.Windows.Forms.Button btnReceiptViewPayment;
        private System.Windows.Forms.Button btnReceiptPrintPayment;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl pcSettings;
        private System.Windows.Forms.TabPage tbRegistration;
        private System.Windows.Forms.TabPage tbTemplates;
        private System.Windows.Forms.TabPage tbBlockLog;
        private System.Windows.Forms.TabPage tbCTOActionLog;
        private System.Windows.Forms.TabPage tbAuthLog;
        private System.Windows.Forms.TabPage tbDiagnostics;
        private System.Windows.Forms.TabPage tbPaymentSystems;
        private System.Windows.Forms.TabPage tbAcquiring;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.Button btnCheckLicense;
        private System.Windows.Forms.Label lblTerminalID;
        private System.Windows.Forms.TextBox txtTerminalID;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Button btnCheckHost;
        private System.Windows.Forms.Label lblEndPoint;
        private System.Windows.Forms.TextBox txtEndPoint;
        private System.Windows.Forms.Label lblOrgName;
        private System.Windows.Forms.TextBox txtOrgName;
        private System.Windows.Forms.Label lblOrgInn;
        private System.Windows.Forms.TextBox txtOrgInn;
        private System.Windows.Forms.Label lblOrgAdr;
        private System.Windows.Forms.TextBox txtOrgAdr;
        private System.Windows.Forms.Label lblOrgPhone;
        private System.Windows.Forms.TextBox txtOrgPhone;
        private System.Windows.Forms.CheckBox chkVat;
        private System.Windows.Forms.CheckBox chkStoreICPSDatabaseLocally;
        private System.Windows.Forms.CheckBox chk_use_additional_receipt_type;
        private System.Windows.Forms.Label lblNTP;
        private System.Windows.Forms.TextBox txtNTP1;
        private System.Windows.Forms.TextBox txtNTP2;
        private System.Windows.Forms.TextBox txtNTP3;
        private System.Windows.Forms.TextBox txtNTP4;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.TextBox txtLongitude;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.TextBox txtLatitude;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label lblOwnerType;
        private System.Windows.Forms.ComboBox cmbOwnerType;
        private System.Windows.Forms.Button btnSettingSave;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.DataGridView grTemplate;
        private System.Windows.Forms.Panel pnTemplateTop;
        private System.Windows.Forms.Button btnTemplateEdit;
        private System.Windows.Forms.DataGridView grBlockLog;
        private System.Windows.Forms.Panel pnBlockLogTop;
        private System.Windows.Forms.Button btnReloadBlock;
        private System.Windows.Forms.DataGridView grLog;
        private System.Windows.Forms.Panel pnLogTop;
        private System.Windows.Forms.Button btnReloadLog;
        private System.Windows.Forms.DataGridView grAutLogData;
        private System.Windows.Forms.Panel pnAuthLogTop;
        private System.Windows.Forms.Button btnReloadAuth;
        private System.Windows.Forms.TextBox txtResponse;
        private System.Windows.Forms.Panel pnDiagButtons;
        private System.Windows.Forms.Button btnAck;
        private System.Windows.Forms.Button btnAckCount;
        private System.Windows.Forms.Button btnSendReceipt;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.Button btnPing;
        private System.Windows.Forms.Button btnFiscalMemoryInfo;
        private System.Windows.Forms.Button btnCurrZReport;
        private System.Windows.Forms.Button btnZReportCorrect;
        private System.Windows.Forms.Button btnCheckIntegrity;
        private System.Windows.Forms.Button btnRepairIntegrity;
        private System.Windows.Forms.GroupBox grpPayme;
        private System.Windows.Forms.GroupBox grpClick;
        private System.Windows.Forms.GroupBox grpUzum;
        private System.Windows.Forms.GroupBox grpAnorGo;
        private System.Windows.Forms.CheckBox chk_payme_enable;
        private System.Windows.Forms.Label lblPaymeID;
        private System.Windows.Forms.TextBox txtPaymeId;
        private System.Windows.Forms.Label lblPaymeKey;
        private System.Windows.Forms.TextBox txtPaymeKey;
        private System.Windows.Forms.Button btnSavePayme;
        private System.Windows.Forms.CheckBox chk_click_enable;
        private System.Windows.Forms.Label lblClickMerchantId;
        private System.Windows.Forms.TextBox txtClickMerchantId;
        private System.Windows.Forms.Label lblClickKey;
        private System.Windows.Forms.TextBox txtClickKey;
        private System.Windows.Forms.Label lblClickServiceId;
        private System.Windows.Forms.TextBox txtClickServiceId;
        private System.Windows.Forms.Label lblClickUserId;
        private System.Windows.Forms.TextBox txtClickUserId;
        private System.Windows.Forms.Button btnClickSave;
        private System.Windows.Forms.CheckBox chk_uzum_enable;
        private System.Windows.Forms.Label lblUzumMerchantId;
        private System.Windows.Forms.TextBox txtUzumMerchantId;
        private System.Windows.Forms.Label lblUzumSecretKey;
        private System.Windows.Forms.TextBox txtUzumSecretKey;
        private System.Windows.Forms.Label lblUzumServiceID;
        private System.Windows.Forms.TextBox txtUzumServiceID;
        private System.Windows.Forms.Label lblUzumUserID;
        private System.Windows.Forms.TextBox txtUzumUserID;
        private System.Windows.Forms.Button btnUzumSave;
        private System.Windows.Forms.Button btnUzumTest;
        private System.Windows.Forms.CheckBox chk_anorgo_enable;
        private System.Windows.Forms.Label lblAnorGoBranchID;
        private System.Windows.Forms.TextBox txtAnorGoBranchId;
        private System.Windows.Forms.Label lblAnorGoKey;
        private System.Windows.Forms.TextBox txtAnorGoKey;
        private System.Windows.Forms.Button btnAnorGoSave;
        private System.Windows.Forms.TabControl pcAcquire;
        private System.Windows.Forms.Panel pnArcusPath;
        private System.Windows.Forms.Label lblArcusPath;
        private System.Windows.Forms.TextBox txt_arcus_path;
        private System.Windows.Forms.Button btn_arcus2_path;
        private System.Windows.Forms.Button btn_arcus2_save;
        private System.Windows.Forms.TabPage tbPax;
        private System.Windows.Forms.TabPage tbIngenico;
        private System.Windows.Forms.Button btn_arcus_save;
        private System.Windows.Forms.Panel panel_arcus_buttons;
        private System.Windows.Forms.Button btn_terminal_ping;
        private System.Windows.Forms.Button btn_terminal_showmenu;
        private System.Windows.Forms.Button btn_terminal_balance;
        private System.Windows.Forms.Button btn_terminal_xreport;
        private System.Windows.Forms.Button btn_terminal_reserve;
        private System.Windows.Forms.CheckBox chk_pax_enable;
        private System.Windows.Forms.Label lblPaxIniPath;
        private System.Windows.Forms.TextBox txt_pax_ini_path;
        private System.Windows.Forms.Button btn_pax_path;
        private System.Windows.Forms.Button btn_save_pax;
        private System.Windows.Forms.Panel panel_pax_buttons;
        private System.Windows.Forms.Button btn_pax_terminal_ping;
        private System.Windows.Forms.CheckBox chk_ingenico_enable;
        private System.Windows.Forms.Label lblIngenicoIniPath;
        private System.Windows.Forms.TextBox txt_ingenico_ini_path;
        private System.Windows.Forms.Button btn_ingenico_path;
        private System.Windows.Forms.OpenFileDialog dlgExcel;
        private System.Windows.Forms.SaveFileDialog dlgSaveExcel;
        private System.Windows.Forms.OpenFileDialog dlg_find_arcus;
        private System.Windows.Forms.FolderBrowserDialog dlg_find_ini;
    }
}
