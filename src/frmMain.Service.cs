using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        #region Исправление ошибки состояния Z-отчета

        private void btnZReportCorrect_Click(object sender, EventArgs e)
        {
            // The default button is the second one (No), so pressing Enter does not start the
            // repair.
            DialogResult dr = MessageBox.Show(vm.wz.bi(), vm.wz.az(),MessageBoxButtons.YesNo,MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                ZReportPersistent zrepp = new ZReportPersistent();
                zrepp.CheckAndRepair();
                // ErrorNo 0 means success. Only success is written to the action log.
                if (zrepp.ErrorNo == 0)
                {
                    LogPersistent.AddLog(vm.wz.bJ());
                    MessageBox.Show(vm.wz.bj(), vm.wz.BQ(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Error m_error = new Error(zrepp.ErrorNo, zrepp.ErrorDescription);
                    MessageBox.Show(m_error.errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        #endregion

        #region Перезагрузка данных на вкладках по клику

        void pcSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each log tab reloads its grid from storage every time it is selected, so switching
            // tabs always shows current data.
            TabControl p = sender as TabControl;
            TabPage st = (TabPage)p.SelectedTab;
            if (st == tbBlockLog)
            {
                grBlockLog.DataSource = ZenviLor.Persistents.BlockPersistent.GetData();
                return;
            }

            if (st == tbCTOActionLog)
            {
                grLog.DataSource = LogPersistent.GetData();
                return;
            }

            if (st == tbAuthLog)
            {
                grAutLogData.DataSource = UserAuthorization.GetData();
            }
        } 

        #endregion


        #region Перезагрузка таблицы блокировок

        private void btnReloadBlock_Click(object sender, EventArgs e)
        {
            grBlockLog.DataSource = ZenviLor.Persistents.BlockPersistent.GetData();
        } 

        #endregion
        #region Квитирование с ОФД

        private void btnAck_Click(object sender, EventArgs e)
        {
            string resp = new FMPersistent().GetAsk();
            LogPersistent.AddLog(vm.wz.bK());


            // Each entry in txtResponse is prefixed with the server time formatted for the client.
            String PVersion = ServerTime.Now.ToString(Setting.t_date_format);

            txtResponse.Text = txtResponse.Text + PVersion + vm.wz.bL() + resp + vm.wz.bl();
            // Putting the caret at the end and scrolling to it keeps the latest appended response
            // in view.
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        } 

        #endregion

        #region Количество нквитированных документов по ОФД

        private void btnAckCount_Click(object sender, EventArgs e)
        {
            string resp = new FMPersistent().GetAskCount();
            LogPersistent.AddLog(vm.wz.bM());
            string PVersion = ServerTime.Now.ToString(Setting.t_date_format);
            txtResponse.Text = txtResponse.Text + PVersion + vm.wz.bm() + resp + vm.wz.bl();
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        } 

        #endregion

        #region Повторный запрос квитанции

        private void btnSendReceipt_Click(object sender, EventArgs e)
        {
            string resp = new FMPersistent().SendReceipt();
            LogPersistent.AddLog(vm.wz.bN());
            string PVersion = ServerTime.Now.ToString(Setting.t_date_format);
            txtResponse.Text = txtResponse.Text + PVersion + vm.wz.bn() + resp + vm.wz.bl();
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        } 

        #endregion

        #region Расширенная информация об ККМ
        /// <summary>
        /// Расширенная информация об ККМ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            FMPersistent fmp = new FMPersistent();
            Models.FM_Client.FM_GetInfo minf = fmp.GetInfo();
            LogPersistent.AddLog(vm.wz.bO());

            string resp = Newtonsoft.Json.JsonConvert.SerializeObject(minf);
            // Serialization happens first. If the call failed, the JSON is replaced by the error
            // description.
            if (fmp.ErrorNo != 0)
            {
                Error m_error = new Error(fmp.ErrorNo, fmp.ErrorDescription);	
                resp = m_error.errdescription;
            }
            string PVersion = ServerTime.Now.ToString(Setting.t_date_format);
            txtResponse.Text = txtResponse.Text + PVersion + vm.wz.bo() + resp + vm.wz.bl();
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();

        } 

        #endregion

        #region Проверка пинга до ОФД



        /// <summary>
        /// Проверка пинга до ОФД
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPing_Click(object sender, EventArgs e)
        {
            FMPersistent fmp = new FMPersistent();
            // The Ping result is serialized as returned. This handler checks no ErrorNo and writes
            // no log entry.
            string resp = Newtonsoft.Json.JsonConvert.SerializeObject(fmp.Ping());
            string PVersion = ServerTime.Now.ToString(Setting.t_date_format);
            txtResponse.Text = txtResponse.Text + PVersion + vm.wz.bP() + resp + vm.wz.bl();
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        } 

        #endregion

        #region Перезагрузка журнала действий

        private void btnReloadLog_Click(object sender, EventArgs e)
        {
            grLog.DataSource = LogPersistent.GetData();
        } 

        #endregion

        #region Проверка URI для запросов

        // Проверка пути

        private void btnCheckHost_Click(object sender, EventArgs e)
        {
           // Only a successful check gives feedback. A false result shows nothing.
           bool st = VCRRequestListner.Check(txtHost.Text.Trim());
            if (st == true)
            {
                MessageBox.Show(vm.wz.bp(), vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnReloadAuth_Click(object sender, EventArgs e)
        {
            grAutLogData.DataSource = UserAuthorization.GetData();
        } 

        #endregion

        #region Вставка товара в список
        /// <summary>
        /// Добавление товара в список при сканировании ШК
        /// </summary>
        /// <param name="id"></param>
        public void AddItemToReceipt(Int64 id)
        {
            ItemsPersistent ip = new ItemsPersistent();
            Item itm = ip.GetById(id);

            decimal discount = 0, vat = 0;
            // An unknown id adds nothing and shows no message.
            if (itm == null)
            {
                return;
            }

            // Stored prices are in hundredths, so 150000 becomes 1500.00.
            decimal price = (decimal)itm.price / 100;
            decimal quant = 1;
            string label = "";
            string INN = "";
            // Labelled items must go through the position dialog, which may change price,
            // quantity, discount, label and INN. Cancelling it adds nothing to the receipt.
            if (itm.label == true)
            {
                Forms.frmPosEdit fpe = new frmPosEdit(true);
                fpe.Text = vm.wz.bQ() + itm.name;		    
                fpe.barcode = itm.barcode;		
                fpe.txtPrice.Value = price;		
                fpe.txtDiscount.Value = 0;		
                fpe.txtLabel.Text = label;
                if (fpe.ShowDialog(this) == DialogResult.OK)
                {
                    label = fpe.txtLabel.Text.Trim();		
                    discount = fpe.txtDiscount.Value;		
                    INN = fpe.txtINN.Text;		
                    price = fpe.txtPrice.Value;
                    quant = fpe.txtCount.Value;		
                }
                else
                {
                    return;
                }
            }
            string vats = "";
            Int64 intVat = 0;
            // Unless this system setting is exactly 1, every item is treated as VAT-free. The
            // fetched item's vat is overwritten with -1, which also lands in the row's numeric vat
            // column.
            if (ZenviLor.Global.Settings.Setting.GetSysConfig(vm.wz.T()).ToInt64() != 1)
            {
                itm.vat = -1;
            }

            // -1 marks "no VAT". The display text then comes from the resource string, intVat
            // stays 0 and vat stays 0.
            if (itm.vat == -1)
            {
                vats = vm.wz.Bs();
            }
            else
            {
                vats = (itm.vat / 100).ToString();
                intVat = itm.vat;

            }

            if (itm.vat > 0)
            {
                // VAT is taken out of a gross amount, so the line total already includes it.
                // itm.vat is divided by 100 in integer arithmetic before the decimal cast, so 1200
                // gives 12. A line of 112.00 then yields 112 * 12 / 112 = 12.00 VAT.
                vat = (price * quant - discount) * ((decimal)(intVat / 100)) / ((decimal)(100 + (intVat / 100)));
            }
            
            // The discount is an absolute amount for the whole line, not per unit. Price 10.00,
            // quantity 3 and discount 5.00 give 25.00.
            decimal sum = price * quant - discount;
            
            string ic = "";
            string unit_name = itm.unit.name;
            long unit_id = itm.unit.id;
            // A package, when present, overrides the item's own unit and supplies the package
            // code.
            if (itm.package != null)
            {
                ic = itm.package.code;
                unit_name = itm.package.unit_name;
                unit_id = itm.package.unit_id;
            }
            // The values are positional, so their order must match the column order of rdt
            // exactly.
            rdt.Rows.Add(itm.id,
                itm.code,
                itm.name,
                itm.articul,
                itm.barcode,
                itm.brand,
                itm.producer,
                vats,
                itm.vat,
                price,
                discount,
                quant, sum,
                vat, label,
                itm.label,
                itm.icps,
                unit_id,
                unit_name,
                INN,
                ic,
                (int)itm.owner_type
                );
            // The running total only grows here, and the payment label is refreshed from it with
            // the shared money format.
            receipt_sum = receipt_sum + sum;
            lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
        }
        #endregion
        #region Поиск по наименованию
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ZenviLor.Forms.frmItemSearch fis = new Forms.frmItemSearch();
            // Every item picked in the search form is routed through AddItemToReceipt, so it gets
            // the same VAT and label handling as a scanned barcode.
            fis.ItemAddNotify += AddItemToReceipt;
            fis.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            fis.Dispose();
            // The barcode box is cleared and refocused so the scanner can continue straight away.
            txtBarcode.Text = "";
            txtBarcode.Focus();
        } 
        #endregion

        #region Обработка клавиш в окне приложения
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.F3))
            {
                if (c_tab != null)
                {
                    if (c_tab == tbSaleRegister)
                    {
                        // Null EventArgs is passed because btnSearch_Click does not read it.
                        btnSearch_Click(this,null);
                    }
                }
                // F3 is always consumed, even outside the sale tab, so base handling never sees
                // it.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        } 
        #endregion

        #region Действия на формах

        /// <summary>
        /// Поиск номенклатуры
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            loadItems();
        }

        private void txtItemSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btnItemSearch_Click(sender, null);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Setting index 0 before the visibility decision also raises
            // cmbType_SelectedIndexChanged, which shows chkReturn.
            cmbType.SelectedIndex = 0;
            if (Global.Settings.Setting.GetSysConfig(vm.wz.s()) == vm.wz.h())
            {
                cmbType.Visible = true;
                cmbType.Enabled = true;
            }
            else
            {
                cmbType.Visible = false;
                cmbType.Enabled = false;
            }


            btnPaymentCancel.Enabled = false;
            btnPaymentCancel.Visible = false;
            btnUzumTest.Enabled = false;
            btnUzumTest.Visible = false;

            // The acquiring panel appears if either terminal is enabled, and the sale button panel
            // grows from 60 to 130 to make room.
            bool arcus_enable = Global.Settings.Setting.GetSysConfig(vm.wz.w()).ToInt() == 1;
            bool ingenico_enable = Global.Settings.Setting.GetSysConfig(vm.wz.x()).ToInt() == 1;
            if (arcus_enable || ingenico_enable)
            {
                pnSaleButtons.Height = 130;
                pnAcquiring.Visible = true;
                pnAcquiring.Enabled = true;
            }
            else
            {
                pnSaleButtons.Height = 60;
                pnAcquiring.Visible = false;
                pnAcquiring.Enabled = false;
            }
        } 
        #endregion

        #region Отображение ошибки долга
        /// <summary>
        /// The debt message is shown in the error panel until HideDebtError clears it.
        /// </summary>
        public void ShowDebtError(string error)
        {
            lblErrors.Text = error;
            lblErrors.Visible = true;
            pnErrors.Visible = true;
        } 
        public void HideDebtError()
        {
            lblErrors.Text = "";
            lblErrors.Visible = false;
            pnErrors.Visible = false;
        } 
        #endregion

        #region Смена событий на кнопке проверки лицензии

        private void btnCheckLicenseClear_Click(object sender, EventArgs e)
        {
            txtOrgName.Clear();
            txtOrgInn.Clear();
            txtOrgAdr.Clear();
            chkVat.Checked = false;
            txtLicense.Enabled = true;
            txtLicense.Clear();
            txtLicense.Focus();
            btnCheckLicense.Text = vm.wz.bq();
            // This reverses the swap made after a successful check, so the next click checks the
            // licence again.
            btnCheckLicense.Click -= btnCheckLicenseClear_Click;
            btnCheckLicense.Click += btnCheckLicense_Click;
        } 
        #endregion

        #region Проверка лицензии

        private void btnCheckLicense_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtLicense.Text))
            {
                MessageBox.Show(new Error(705001, vm.wz.bR()).errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The entered licence and terminal ID are placed in sys_config only while
            // ServerLicence.Status is read. Both are blanked straight afterwards, whatever the
            // result.
            Setting.sys_config[vm.wz.m().ToUpper()] = txtLicense.Text;
            Setting.sys_config[vm.wz.n().ToUpper()] = txtTerminalID.Text;
            Int64 st = ServerLicence.Status;
            Setting.sys_config[vm.wz.m().ToUpper()] = "";
            Setting.sys_config[vm.wz.n().ToUpper()] = "";
            // Status -1 and 0 are both failures with different messages. Any other value is
            // success.
            if (st == -1)
            {
                Setting.sys_config[vm.wz.m().ToUpper()] = "";
                MessageBox.Show(new Error(705001, vm.wz.Be()).errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (st == 0)
            {
                Setting.sys_config[vm.wz.m().ToUpper()] = "";
                // A specific key in error_data selects a dedicated error code instead of the
                // generic licence error.
                if (ServerLicence.error_data.ContainsKey(vm.wz.br()))
                {
                    MessageBox.Show(new Error(705030, "").errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(new Error(705001, vm.wz.BF()).errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            else
            {

                // Each organisation field is filled only if the server returned that key, so
                // missing keys leave the fields as they were.
                if (ServerLicence.data.ContainsKey(vm.wz.bS()))
                {
                    txtOrgName.Text = ServerLicence.data[vm.wz.bS()];
                }
                if (ServerLicence.data.ContainsKey(vm.wz.bs()))
                {
                    txtOrgInn.Text = ServerLicence.data[vm.wz.bs()];
                }
                if (ServerLicence.data.ContainsKey(vm.wz.bT()))
                {
                    txtOrgAdr.Text = ServerLicence.data[vm.wz.bT()];
                }
                if (ServerLicence.data.ContainsKey(vm.wz.bt()))
                {
                    chkVat.Checked = ServerLicence.data[vm.wz.bt()].ToInt64() == 1;
                }

                // The button switches to "clear" mode. The old handler is removed before the new
                // one is added so exactly one handler stays attached.
                if (!is_license_set)
                {
                    txtLicense.Enabled = false;
                    btnCheckLicense.Text = vm.wz.bU();
                    btnCheckLicense.Click -= btnCheckLicense_Click;
                    btnCheckLicense.Click += btnCheckLicenseClear_Click;
                }
            }
        } 
        #endregion

        #region Информация о чеке

        private void btnReceiptView_Click(object sender, EventArgs e)
        {
            if (!this.CanDo())
            {
                return;     
            }
            // Viewing works only when exactly one row is selected.
            if (grRReport.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
            {
                return;
            }
            int SelectedRowIndex = grRReport.SelectedCells[0].RowIndex;
            // The receipt is looked up by the PrintNo cell of that row.
            Forms.frm_ReceiptView frm = new Forms.frm_ReceiptView(Convert.ToString(grRReport.Rows[SelectedRowIndex].Cells["PrintNo"].Value));
            // A non-null error means loading the receipt failed, so the dialog is not shown.
            if (frm.error == null)
            {
                frm.ShowDialog(this);
            }
            else
            {
                MessageBox.Show(frm.error.description, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Информация о ФП

        private void btnFiscalMemoryInfo_Click(object sender, EventArgs e)
        {
            FMPersistent fmp = new FMPersistent();
            Models.FM_Client.FM_FiscalMemoryInfo minf = fmp.GetFiscalMemoryInfo();
            LogPersistent.AddLog(vm.wz.bu());
            string resp = Newtonsoft.Json.JsonConvert.SerializeObject(minf);
            if (fmp.ErrorNo != 0)
            {
                Error m_error = new Error(fmp.ErrorNo, fmp.ErrorDescription);
                resp = m_error.errdescription;
            }
            string PVersion = ServerTime.Now.ToString(Setting.t_date_format);
            txtResponse.Text = txtResponse.Text + PVersion + vm.wz.bV() + resp + vm.wz.bl();
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        #endregion

        #region Смена отображения на операцию

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The return checkbox is offered only for the first operation type.
            if (cmbType.SelectedIndex == 0)
            {
                chkReturn.Visible = true;
            }
            else
            {
                chkReturn.Visible = false;
            }
        }
        #endregion
       
        #region Печать текущего итога

        /// <summary>
        /// Печать текущего итога
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCurrZReport_Click(object sender, EventArgs e)
        {
            FMPersistent fmp = new FMPersistent();
            Models.FM_Client.FM_ReportInfo minf = fmp.GetZReport();
            LogPersistent.AddLog(vm.wz.bv());
            string resp = Newtonsoft.Json.JsonConvert.SerializeObject(minf);
            if (fmp.ErrorNo != 0)
            {
                Error m_error = new Error(fmp.ErrorNo, fmp.ErrorDescription);
                resp = m_error.errdescription;
            }
            string PVersion = ServerTime.Now.ToString(Setting.t_date_format);
            txtResponse.Text = txtResponse.Text + PVersion + vm.wz.bW() + resp + vm.wz.bl();
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }
        #endregion

        #region Аркус-терминал

        #region Выбор и сохранение настроек Аркуса

        /// <summary>
        /// Выбор пути для поиска кеша репликации терминала Аркус
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_arcus2_path_Click(object sender, EventArgs e)
        {
            if (dlg_find_arcus.ShowDialog(this) == DialogResult.OK)
            {
                txt_arcus_path.Text = dlg_find_arcus.FileName;
            }
        }

        /// <summary>
        /// Включение-выключение режима настроек подключения к Аркус терминал
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_ingenico_enable_CheckedChanged(object sender, EventArgs e)
        {
            
           btn_ingenico_path.Enabled = chk_ingenico_enable.Checked;
        }

        /// <summary>
        /// Сохранение настроек доступа к Аркус-терминалу
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_arcus_save_Click(object sender, EventArgs e)
        {
            // When enabled, the path must be a non-empty, existing directory before anything is
            // saved.
            if (chk_ingenico_enable.Checked == true)
            {
                string path = txt_ingenico_ini_path.Text.Trim();
                if (string.IsNullOrWhiteSpace(path))
                {
                    MessageBox.Show(new Error(705525, "").errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!System.IO.Directory.Exists(path))
                {
                    MessageBox.Show(new Error(705525, "").errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The form is disabled while settings are written so no other input interleaves.
                Enabled = false;
                Setting.SetSysConfig(vm.wz.w(), vm.wz.h());
                Setting.SetSysConfig(vm.wz.X(), path);

                Enabled = true;
            }
            else
            {
                Enabled = false;
                Setting.SetSysConfig(vm.wz.w(), vm.wz.I());
                Enabled = true;
            }

            // Settings are reloaded after writing so the in-memory config matches what was saved.
            Setting.LoadSysConfig();
            MessageBox.Show(vm.wz.Bq(), vm.wz.BQ(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Проверка и тестовая печать терминала Аркус

        /// <summary>
        /// Проверка связи с терминалом Аркус по сети
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_terminal_ping_Click(object sender, EventArgs e)
        {
            // The panel is disabled for the whole terminal call to block repeated clicks. Every
            // exception is caught, so the re-enable line below is always reached.
            panel_arcus_buttons.Enabled = false;
            try
            {
                Welvobex.Wrappers.Arcus.ArcusWrapper new_arc =
                    new Welvobex.Wrappers.Arcus.ArcusWrapper(Setting.GetSysConfig(vm.wz.W()),
                        Setting.GetSysConfig(vm.wz.X()));

                // Ping returns 0 on success, and any other value counts as failure.
                if (new_arc.Ping() == 0)
                {
                    MessageBox.Show(vm.wz.bw(), vm.wz.BQ(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(new Error(705523, "").errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // The error text includes the configured IP so the operator can see which address
                // was tried.
                MessageBox.Show(new Error(705524, ex.Message + "IP:" + Setting.GetSysConfig(vm.wz.W())).errdescription,
                    vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            panel_arcus_buttons.Enabled = true;
        }

        /// <summary>
        /// Вывод тестового сообщения на печать терминала Аркус
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_terminal_showmenu_Click(object sender, EventArgs e)
        {
            panel_arcus_buttons.Enabled = false;
            try
            {
                Welvobex.Wrappers.Arcus.ArcusWrapper new_arc =
                    new Welvobex.Wrappers.Arcus.ArcusWrapper(Setting.GetSysConfig(vm.wz.W()),
                        Setting.GetSysConfig(vm.wz.X()));
                Welvobex.Wrappers.Arcus.ArcusResponse arcus_response_main = new Welvobex.Wrappers.Arcus.ArcusResponse();
                // 0 means the menu operation succeeded. A slip, if returned, is then printed on
                // the receipt printer.
                if (new_arc.CallArcusOper(Welvobex.Wrappers.Arcus.ArcusWrapper.ArcusOps.ShowMenu,
                            null, arcus_response_main) == 0)
                {
                    // An empty or whitespace slip is not sent to the printer.
                    if (!string.IsNullOrWhiteSpace(arcus_response_main.Slip))
                    {
                        PrintPresistent ppp = new PrintPresistent();
                        ppp.PrintText(arcus_response_main.Slip);
                    }
                }
                else
                {
                    MessageBox.Show(new Error(705523, "").errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Error(705524, ex.Message + "IP:" + Setting.GetSysConfig(vm.wz.W())).errdescription,
                    vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            panel_arcus_buttons.Enabled = true;
        }
        #endregion

        #endregion

        private void chkReturn_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReturn.Checked==true)
            {
                cmbType.Visible=false;
                // Return mode forces the first operation type and hides the selector. The sale
                // receipt box is cleared and focused for input.
                cmbType.SelectedIndex = 0;
                lbl_sale_receipt.Visible = true;
                txtSaleReceipt.Text = "";
                txtSaleReceipt.Visible = true;
                txtSaleReceipt.Focus();
                return;
            }
            // Unchecking return restores the selector and hides the receipt number input.
            cmbType.Visible = true;
            lbl_sale_receipt.Visible= false;
            txtSaleReceipt.Visible = false;
        }
    }
}
