using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESCPOS_NET;
using Newtonsoft.Json;
using ZenviLor.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Models.FM_Client;
using ZenviLor.Models.WelvobexAPI;
using ZenviLor.Persistents;
using Welvobex.Wrappers.Arcus;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        #region Отчет о розничной продаже

        private void btnZReportCorrect_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not start the automatic correction.
            if (MessageBox.Show("В случае обнаружения ошибок в структуре суточного отчета выполнить корректировку автоматически в соответствии с записями в журнале! Продолжить выполнение?", "Патент", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ZReportPersistent persistent = new ZReportPersistent();
                persistent.CheckAndRepair();

                // An ErrorNo of 0 means the repair went through. Anything else is reported with
                // the persistent's own description.
                if (persistent.ErrorNo == 0)
                {
                    LogPersistent.AddLog("Корректировка структуры Z-отчета выполнена успешно");
                    MessageBox.Show("Корректировка структуры Z-отчета выполнена успешно!", "Корректировка", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show((new Error(persistent.ErrorNo, persistent.ErrorDescription)).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Each log grid is loaded only when its tab is opened. The reload buttons refresh it
        /// again.
        /// </summary>
        private void pcSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage newtab = (sender as TabControl).SelectedTab;

            if (newtab == tbBlockLog)
            {
                grBlockLog.DataSource = BlockPersistent.GetData();
            }
            else if (newtab == tbCTOActionLog)
            {
                grLog.DataSource = LogPersistent.GetData();
            }
            else if (newtab == tbAuthLog)
            {
                grAutLogData.DataSource = UserAuthorization.GetData();
            }
        }

        private void btnReloadBlock_Click(object sender, EventArgs e)
        {
            grBlockLog.DataSource = BlockPersistent.GetData();
        }

        private void btnAck_Click(object sender, EventArgs e)
        {
            string content = new FMPersistent().GetAsk();
            LogPersistent.AddLog("Тестирование кнопки \"Квитанция\"");

            // The server time is kept as milliseconds counted from 1900-01-01 UTC, plus the
            // stopwatch time since it was last read. For example, if the last value was T and 1500
            // ms have passed, the log shows T + 1.5 s.
            string logtime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString("G");
            txtResponse.Text += logtime + " Ответ Квитанции - " + content + "\r\n";
            // The caret is moved to the end and scrolled into view, so the newest reply is
            // visible.
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        private void btnAckCount_Click(object sender, EventArgs e)
        {
            string content = new FMPersistent().GetAskCount();
            LogPersistent.AddLog("Тестирование кнопки \"Принятые документы\"");

            string logtime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString("G");
            txtResponse.Text += logtime + " Ответ Принятые документы - " + content + "\r\n";
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        private void btnSendReceipt_Click(object sender, EventArgs e)
        {
            string content = new FMPersistent().SendReceipt();
            LogPersistent.AddLog("Тестирование кнопки \"Тестирование чека\"");

            string logtime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString("G");
            txtResponse.Text += logtime + " Ответ Тестирование чека - " + content + "\r\n";
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            FMPersistent persistent = new FMPersistent();
            FM_GetInfo content = persistent.GetInfo();
            LogPersistent.AddLog("Тестирование кнопки \"Информация ФП\"");

            string js = JsonConvert.SerializeObject(content);
            // If the call failed, the error text replaces the serialized reply.
            if (persistent.ErrorNo != 0)
            {
                js = (new Error(persistent.ErrorNo, persistent.ErrorDescription)).errdescription;
            }
            string logtime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString("G");
            txtResponse.Text += logtime + " Ответ ИНФОРМАЦИЯ по ФП настоящий отчет: - " + js + "\r\n";
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        private void btnPing_Click(object sender, EventArgs e)
        {
            string content = JsonConvert.SerializeObject(new FMPersistent().Ping());
            string logtime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString("G");
            txtResponse.Text += logtime + " Ответ Пинг - " + content + "\r\n";
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        private void btnReloadLog_Click(object sender, EventArgs e)
        {
            grLog.DataSource = LogPersistent.GetData();
        }

        private void btnCheckHost_Click(object sender, EventArgs e)
        {
            // A message appears only when the check succeeds.
            if (VCRRequestListner.Check(txtHost.Text.Trim()))
            {
                MessageBox.Show("Адрес работает корректно", "Патент", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnReloadAuth_Click(object sender, EventArgs e)
        {
            grAutLogData.DataSource = UserAuthorization.GetData();
        }

        /// <summary>
        /// This is public because the item search dialog calls it through ItemAddNotify. An unknown
        /// id is ignored.
        /// </summary>
        public void AddItemToReceipt(long id)
        {
            ItemsPersistent persistent = new ItemsPersistent();
            Models.Item item = persistent.GetById(id);
            if (item == null) return;

            decimal discount = 0;
            decimal amount = 0;
            decimal vat_summ = 0;

            // Catalogue prices are stored in hundredths, so 12345 becomes 123.45.
            decimal price = (decimal)item.price / 100;
            string label = "";
            string barcode = "";
            string inn = "";
            string vatrate;
            long vat_rate;

            string pckg;
            string pckname;
            long pckunit;

            // Labelled items need the position dialog to supply a label, discount, INN and
            // possibly a changed price. Cancelling adds nothing to the receipt.
            if (item.label)
            {
                frmPosEdit pedit = new frmPosEdit(true);
                pedit.Text = "Выбранный товар: " + item.name;
                pedit.barcode = item.barcode;
                pedit.txtPrice.Value = price;
                pedit.txtDiscount.Value = 0;
                pedit.txtLabel.Text = label;

                if (pedit.ShowDialog(this) == DialogResult.OK)
                {
                    label = pedit.txtLabel.Text.Trim();
                    discount = pedit.txtDiscount.Value;
                    inn = pedit.txtINN.Text;
                    price = pedit.txtPrice.Value;
                }
                else
                {
                    return;
                }
            }

            vatrate = "";
            vat_rate = 0;

            // Unless FORCE_VAT is exactly 1, every item is treated as not subject to VAT. This
            // overwrites the rate on the item object loaded just above.
            if (Setting.GetSysConfig("FORCE_VAT").ToInt64() != 1)
            {//если включен ндс, то ставки берем из номенклатуры, иначе ставка - 0
                item.vat = -1;
            }

            if (item.vat == -1)
            {
                vatrate = "НДС не облагается";
            }
            else
            {
                // The displayed rate is the stored value divided by 100, so 1200 is shown as 12.
                vatrate = (item.vat / 100).ToString();
                vat_rate = item.vat;
            }

            //рассчитываю ндс для товаров которые облагаются
            if (item.vat > 0)
            {
                // VAT is taken out of a gross price, not added on top. item.vat holds the rate
                // times 100, so 1200 gives vat_rate/100 = 12. A price of 112.00 with no discount
                // then gives 112 * 12 / 112 = 12.00 of VAT.
                vat_summ = (price - discount) * (vat_rate / 100) / (100 + vat_rate / 100);
            }

            amount = (price - discount);
            pckg = "";
            pckname = item.unit.name;
            pckunit = item.unit.id;
            // When the item has a package, the package's unit replaces the item's own unit on the
            // receipt row.
            if (item.package != null)
            {
                pckg = item.package.code;
                pckname = item.package.unit_name;
                pckunit = item.package.unit_id;
            }

            // The values must follow the column order of rdt. Each call adds one row with quantity
            // 1, even if the same item is already on the receipt.
            rdt.Rows.Add(item.id, item.code, item.name, item.articul, item.barcode, item.brand, item.producer, vatrate, item.vat, price, discount, 1, amount, vat_summ, label, item.label, item.icps, pckunit, pckname, inn, pckg, (int)item.owner_type);
            // The running total grows by the price after discount. VAT is already inside that
            // amount and is not added again.
            receipt_sum += amount;
            lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmItemSearch search = new frmItemSearch();

            // A new dialog is subscribed on each search and disposed after it closes. The barcode
            // field is then cleared and focused for the next scan.
            search.ItemAddNotify += AddItemToReceipt;
            search.ShowDialog(this);
            search.Dispose();

            txtBarcode.Text = "";
            txtBarcode.Focus();
        }

        /// <summary>
        /// F3 opens the item search only on the sale register tab. It is reported as handled on
        /// every tab, so the base class never sees F3.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // обработка кнопок и генерация события
            if (keyData == Keys.F3)
            {
                if (c_tab != null && c_tab == tbSaleRegister)
                {
                    btnSearch_Click(this, null);
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            loadItems();
        }

        private void txtItemSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marking Enter as handled stops the text box from processing it further. The
                // search then runs as if the button had been clicked.
                e.Handled = true;
                btnItemSearch_Click(sender, null);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Setting the index raises cmbType_SelectedIndexChanged, which makes the return
            // checkbox visible. The combo box is shown only in roaming mode.
            cmbType.SelectedIndex = 0;
            if (Setting.GetSysConfig("IS_ROAMING") == "1")
            {
                cmbType.Visible = true;
                cmbType.Enabled = true;
            }
            else
            {
                cmbType.Visible = false;
                cmbType.Enabled = false;
            }
            // The payment cancel and test buttons start out hidden and disabled.
            btnPaymentCancel.Enabled = false;
            btnPaymentCancel.Visible = false;

            btnUzumTest.Enabled = false;
            btnUzumTest.Visible = false;
        }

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

        #region Регистрация регистратора

        private void btnCheckLicenseClear_Click(object sender, EventArgs e)
        {
            txtOrgName.Clear();
            txtOrgInn.Clear();
            txtOrgAdr.Clear();
            chkVat.Checked = false;


            txtLicense.Enabled = true;
            txtLicense.Clear();
            txtLicense.Focus();

            btnCheckLicense.Text = "Зарегистрировать";
            // This is the reverse of the switch made after a successful check. It restores the
            // register handler.
            btnCheckLicense.Click -= btnCheckLicenseClear_Click;
            btnCheckLicense.Click += btnCheckLicense_Click;
        }

        private void btnCheckLicense_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtLicense.Text))
            {
                MessageBox.Show((new Error(ExecuteResult.E_LIC_NUMBER_IS_EMPTY, "Не указан лицензионный номер!")).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The key and terminal ID are placed in the config only for the ServerLicence.Status
            // call. They are cleared straight after, so this check never keeps them.
            Setting.sys_config["LICENSE_KEY"] = txtLicense.Text;
            Setting.sys_config["TERMINAL_ID"] = txtTerminalID.Text;

            long license_status = ServerLicence.Status;
            Setting.sys_config["LICENSE_KEY"] = "";
            Setting.sys_config["TERMINAL_ID"] = "";


            // A status of -1 means the register is blocked, and 0 means the request failed. Any
            // other value is taken as success.
            if (license_status == -1)
            {
                Setting.sys_config["LICENSE_KEY"] = "";

                MessageBox.Show((new Error(ExecuteResult.E_LIC_NUMBER_IS_EMPTY, "Ошибка при регистрации регистратора! Регистратор заблокирован!")).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {//если status=0 то произошла ошибка
                if (license_status == 0)
                {
                    Setting.sys_config["LICENSE_KEY"] = "";

                    // Only when the server returned an error code is its own message shown.
                    // Otherwise a generic registration error is shown.
                    if (ServerLicence.error_data.ContainsKey("error_code"))
                    {
                        MessageBox.Show( ( new Error(ExecuteResult.E_CTO_URL_NOT_SET, ServerLicence.error_data["error_message"])).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show((new Error(ExecuteResult.E_LIC_NUMBER_IS_EMPTY, "Ошибка при регистрации регистратора!")).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                else
                {
                    if (ServerLicence.data.ContainsKey("org_description"))
                    {
                        txtOrgName.Text = ServerLicence.data["org_description"];
                    }
                    if (ServerLicence.data.ContainsKey("org_inn"))
                    {
                        txtOrgInn.Text = ServerLicence.data["org_inn"];
                    }
                    if (ServerLicence.data.ContainsKey("org_address"))
                    {
                        txtOrgAdr.Text = ServerLicence.data["org_address"];
                    }
                    if (ServerLicence.data.ContainsKey("org_is_vatpayer"))
                    {
                        chkVat.Checked = ServerLicence.data["org_is_vatpayer"].ToInt64() == 1;
                    }

                    // The button switches between register and clear. The old handler is removed
                    // before the new one is added, so each click runs exactly one handler.
                    if (!is_license_set) {
                        txtLicense.Enabled = false;

                        btnCheckLicense.Text = "Очистить";
                        btnCheckLicense.Click -= btnCheckLicense_Click;
                        btnCheckLicense.Click += btnCheckLicenseClear_Click;
                    }
                }
            }
        }

        #endregion Регистрация регистратора

        private void btnReceiptView_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }

            // A receipt can only be viewed when exactly one row is selected. The row is found
            // through the first selected cell.
            if (grRReport.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1)
            {
                return;
            }

            int row_index = grRReport.SelectedCells[0].RowIndex;
            string arcus_data = Convert.ToString(grRReport.Rows[row_index].Cells["arcus_purchase_slip"].Value);

            frm_ReceiptView frmview = new frm_ReceiptView(arcus_data);
            // The view form reports a parse problem through its error field instead of throwing.
            // The dialog is shown only when that field is null.
            if (frmview.error == null)
            {
                frmview.ShowDialog(this);
            }
            else
            {
                MessageBox.Show(frmview.error.description, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btnFiscalMemoryInfo_Click(object sender, EventArgs e)
        {
            FMPersistent persistent = new FMPersistent();
            FM_FiscalMemoryInfo content = persistent.GetFiscalMemoryInfo();
            LogPersistent.AddLog("Тестирование кнопки \"Сведения из ФП\"");

            string js = JsonConvert.SerializeObject(content);
            if (persistent.ErrorNo != 0)
            {
                js = (new Error(persistent.ErrorNo, persistent.ErrorDescription)).errdescription;
            }
            string logtime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString("G");
            txtResponse.Text += logtime + " Ответ Сведения из ФП - " + js + "\r\n";
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedIndex == 0)
            {
                chkReturn.Visible = true;
            }
            else
            {
                chkReturn.Visible = false;
            }

        }

        private void btnCurrZReport_Click(object sender, EventArgs e)
        {
            FMPersistent persistent = new FMPersistent();
            FM_ReportInfo content = persistent.GetZReport();
            LogPersistent.AddLog("Тестирование кнопки \"Текущий Z-отчет\"");

            string js = JsonConvert.SerializeObject(content);
            if (persistent.ErrorNo != 0)
            {
                js = (new Error(persistent.ErrorNo, persistent.ErrorDescription)).errdescription;
            }
            string logtime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString("G");
            txtResponse.Text += logtime + " Ответ Z-отчет - " + js + "\r\n";
            txtResponse.Select(txtResponse.Text.Length, 0);
            txtResponse.Focus();
            txtResponse.ScrollToCaret();
        }

        private void btn_arcus2_path_Click(object sender, EventArgs e)
        {
            if (dlg_find_arcus.ShowDialog(this) == DialogResult.OK)
            {
                txt_arcus_path.Text = dlg_find_arcus.FileName;
            }
        }

        private void chk_arcus_enable_CheckedChanged(object sender, EventArgs e)
        {
            btn_arcus2_path.Enabled = chk_arcus_enable.Checked;
        }

        private void btn_arcus_save_Click(object sender, EventArgs e)
        {
            if (chk_arcus_enable.Checked)
            {
                string path = txt_arcus_path.Text.Trim();
                // The path is checked for emptiness and for an existing file before anything is
                // written.
                if (string.IsNullOrWhiteSpace(path))
                {
                    MessageBox.Show((new Error(705520, "")).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!System.IO.File.Exists(path))
                {
                    MessageBox.Show((new Error(705521, "")).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The form stays disabled while the settings are written.
                Enabled = false;
                Setting.SetSysConfig("USE_ARCUS_2", "1");
                Setting.SetSysConfig("ARCUS_2_PATH", path);
                Enabled = true;
            }
            else
            {
                Enabled = false;
                Setting.SetSysConfig("USE_ARCUS_2", "0");
                Enabled = true;
            }
            // The config is reloaded so later reads, such as ARCUS_2_PATH for the terminal
            // buttons, see the saved values.
            Setting.LoadSysConfig();
            MessageBox.Show("Сохранение выполнено успешно!", "Патент", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btn_terminal_ping_Click(object sender, EventArgs e)
        {
            // The terminal buttons are disabled during the call. They are enabled again after the
            // catch, so this also happens when the wrapper throws.
            panel_arcus_buttons.Enabled = false;
            try
            {
                ArcusWrapper ar2 = new ArcusWrapper(Setting.GetSysConfig("ARCUS_2_PATH"));
                // Ping returns 0 when the terminal answers. Any other value is shown as a
                // connection error.
                if (ar2.Ping() == 0)
                {
                    MessageBox.Show("Связь с терминалом оплаты установлена!", "Патент", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show((new Error(705523, "")).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show((new Error(705524, Setting.GetSysConfig("ARCUS_2_PATH"))).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            panel_arcus_buttons.Enabled = true;
        }

        private void btn_terminal_showmenu_Click(object sender, EventArgs e)
        {
            panel_arcus_buttons.Enabled = false;
            try
            {
                ArcusWrapper ar2 = new ArcusWrapper(Setting.GetSysConfig("ARCUS_2_PATH"));
                ArcusResponse response = new ArcusResponse();
                if (ar2.CallArcusOper(ArcusWrapper.ArcusOps.ShowMenu, null, response) == 0)
                {
                    // A slip is printed only when the terminal returned non-empty text.
                    if (!string.IsNullOrWhiteSpace(response.Slip))
                    {
                        PrintPresistent caller = new PrintPresistent();
                        caller.PrintText(response.Slip);

                    }
                }
                else
                {
                    MessageBox.Show((new Error(705523, "")).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                MessageBox.Show((new Error(705524, Setting.GetSysConfig("ARCUS_2_PATH"))).errdescription, "Патент", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            panel_arcus_buttons.Enabled = true;
        }

        private void chkReturn_CheckedChanged(object sender, EventArgs e)
        {
            // A return forces the first receipt type and hides the type selector. It also opens
            // the field for the original sale receipt number.
            if (chkReturn.Checked)
            {
                cmbType.Visible = false;
                cmbType.SelectedIndex = 0;

                lbl_sale_receipt.Visible = true;
                txtSaleReceipt.Text = "";
                txtSaleReceipt.Visible = true;
                txtSaleReceipt.Focus();
            }
            else
            {                
                cmbType.Visible = true;

                lbl_sale_receipt.Visible = false;
                txtSaleReceipt.Visible = false;
            }
        }
    }
}
