using System;
using System.Windows.Forms;
using ZenviLor.Global.Settings;
using vm;

namespace ZenviLor
{
    public partial class frmMain : Form
    {
        #region Actions

        /// <summary>
        /// Сохранить настройки
        /// </summary>
        private void btnSettingSave_Click(object sender, EventArgs e)
        {
            // Only user 1 may save settings; anyone else gets error 705401 and nothing is written.
            if (Setting.user_id != 1)
            {
                MessageBox.Show(new Models.Error(705401, wz.A()).errdescription, wz.l(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The licence must be non-empty and equal the MD5Hash() of the terminal ID followed by
            // two stored config values, so changing the terminal ID makes the entered licence fail
            // here.
            if (txtLicense.Text.Length < 1 || (txtTerminalID.Text + Global.Settings.Setting.GetSysConfig(wz.BD()) + Global.Settings.Setting.GetSysConfig(wz.Bd())).MD5Hash() != txtLicense.Text)
            {
                MessageBox.Show(new Models.Error(705001, wz.BE()).errdescription, wz.l(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The typed licence and terminal ID go into sys_config only around the Status read;
            // both keys are overwritten right after, whatever the status.
            Setting.sys_config[wz.m().ToUpper()] = txtLicense.Text;
            Setting.sys_config[wz.n().ToUpper()] = txtTerminalID.Text;

            long status = Persistents.ServerLicence.Status;
            Setting.sys_config[wz.m().ToUpper()] = wz.A();
            Setting.sys_config[wz.n().ToUpper()] = wz.A();

            // Status -1 and 0 both stop with error 705001 but show different messages; any other
            // value goes on.
            if (status == -1)
            {
                Setting.sys_config[wz.m().ToUpper()] = wz.A();
                MessageBox.Show(new Models.Error(705001, wz.Be()).errdescription, wz.l(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (status == 0)
            {
                Setting.sys_config[wz.m().ToUpper()] = wz.A();
                MessageBox.Show(new Models.Error(705001, wz.BF()).errdescription, wz.l(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // These licence values are stored both through SetSysConfig and in sys_config under
            // upper-cased keys, and stay stored even if a field check below rejects the form.
            if (Persistents.ServerLicence.data.ContainsKey(wz.Bf()) && !string.IsNullOrEmpty(Persistents.ServerLicence.data[wz.BG()]) && !string.IsNullOrEmpty(Persistents.ServerLicence.data[wz.Bg()]))
            {
                Setting.SetSysConfig(wz.Bf(), Persistents.ServerLicence.data[wz.Bf()]);
                Setting.SetSysConfig(wz.BG(), Persistents.ServerLicence.data[wz.BG()]);
                Setting.SetSysConfig(wz.Bg(), Persistents.ServerLicence.data[wz.Bg()]);
                Setting.sys_config[wz.Bg().ToUpper()] = Persistents.ServerLicence.data[wz.Bg()];
                Setting.sys_config[wz.BG().ToUpper()] = Persistents.ServerLicence.data[wz.BG()];
                Setting.sys_config[wz.Bf().ToUpper()] = Persistents.ServerLicence.data[wz.Bf()];
            }

            if (txtHost.Text.Trim().Length < 1)
            {
                MessageBox.Show(wz.BH(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txtEndPoint.Text.Length < 1)
            {
                MessageBox.Show(wz.Bh(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txtOrgName.Text.Length < 1)
            {
                MessageBox.Show(wz.BI(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txtOrgInn.Text.Length < 1)
            {
                MessageBox.Show(wz.Bi(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txtOrgAdr.Text.Length < 1)
            {
                MessageBox.Show(wz.BJ(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (txtOrgPhone.Text.Length < 1)
            {
                MessageBox.Show(wz.Bj(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txtNTP1.Text.Length < 1)
            {
                MessageBox.Show(wz.BK(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtNTP2.Text.Length < 1)
            {
                MessageBox.Show(wz.Bk(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtNTP3.Text.Length < 1)
            {
                MessageBox.Show(wz.BL(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtNTP4.Text.Length < 1)
            {
                MessageBox.Show(wz.Bl(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cmbPrinter.SelectedIndex == -1)
            {
                MessageBox.Show(wz.BM(), wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Coordinates are optional: they are checked and saved only when both are filled. If
            // only one is filled, neither is checked nor saved. The parsed values are discarded,
            // and parsing follows the current culture's decimal separator.
            if (txtLongitude.Text.Trim().Length > 0 && txtLatitude.Text.Trim().Length > 0)
            {
                try
                {
                    decimal c = Convert.ToDecimal(txtLongitude.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show(wz.Bm(), wz.l(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtLongitude.Focus();
                    return;
                }

                try
                {
                    decimal c = Convert.ToDecimal(txtLatitude.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show(wz.BN(), wz.l(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtLatitude.Focus();
                    return;
                }
            }


            if (cmbOwnerType.SelectedIndex == -1)
            {
                MessageBox.Show(wz.Bn(), wz.l(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbOwnerType.Focus();
                return;
            }


            // Licence and terminal ID are written only when no licence is stored yet; later saves
            // never replace them.
            if (String.IsNullOrWhiteSpace(Setting.GetSysConfig(wz.m())))
            {
                Setting.SetSysConfig(wz.n(), txtTerminalID.Text.Trim());
                Setting.SetSysConfig(wz.m(), txtLicense.Text.Trim());
            }

            Setting.SetSysConfig(wz.O(), txtEndPoint.Text.Trim());
            Setting.SetSysConfig(wz.N(), txtHost.Text.Trim());
            Setting.SetSysConfig(wz.o(), txtNTP1.Text.Trim());
            Setting.SetSysConfig(wz.P(), txtNTP2.Text.Trim());
            Setting.SetSysConfig(wz.p(), txtNTP3.Text.Trim());
            Setting.SetSysConfig(wz.Q(), txtNTP4.Text.Trim());
            Setting.SetSysConfig(wz.q(), txtOrgName.Text.Trim());
            Setting.SetSysConfig(wz.r(), txtOrgInn.Text.Trim());
            Setting.SetSysConfig(wz.R(), txtOrgAdr.Text.Trim());
            Setting.SetSysConfig(wz.S(), txtOrgPhone.Text.Trim());
            // The cast needs the printer list items to be strings.
            Setting.SetSysConfig(wz.U(), (string)cmbPrinter.SelectedItem);
            if (txtLongitude.Text.Trim().Length > 0 && txtLatitude.Text.Trim().Length > 0)
            {
                Setting.SetSysConfig(wz.u(), txtLatitude.Text.Trim());
                Setting.SetSysConfig(wz.V(), txtLongitude.Text.Trim());
            }

            if (chkVat.Checked)
            {
                Setting.SetSysConfig(wz.T(), wz.h());
            }
            else
            {
                Setting.SetSysConfig(wz.T(), wz.I());
            }

            if (chkStoreICPSDatabaseLocally.Checked)
            {
                Setting.SetSysConfig(wz.t(), wz.h());
            }
            else
            {
                Setting.SetSysConfig(wz.t(), wz.I());
            }

            // The stored owner type is the combo index, so reordering cmbOwnerType's items changes
            // what saved values mean.
            Setting.SetSysConfig(wz.v(), string.Format(wz.BO(), cmbOwnerType.SelectedIndex));

            if (chk_use_additional_receipt_type.Checked)
            {
                Setting.SetSysConfig(wz.s(), wz.h());
            }
            else
            {
                Setting.SetSysConfig(wz.s(), wz.I());
            }

            bool firstInstall = String.IsNullOrWhiteSpace(Setting.GetSysConfig(wz.m()));

            bool refreshFiskalPersistent =
                Setting.GetSysConfig(wz.N()) != txtHost.Text.Trim();

            // Saving settings closes any open block with code 704016.
            if (Persistents.BlockPersistent.GetByErrCode(704016) != null)
            {
                Persistents.BlockPersistent.CloseBlock(704016, wz.Bo());
            }


            // Reloads config after all writes, so the steps below see the new values.
            Setting.LoadSysConfig();

            if (firstInstall)
            {
                Persistents.VatPersistent.MakeHashData();
                Persistents.UsersPersistent.MakeHashData();
                Persistents.TemplatePersistent.MakeHashData();
                Persistents.ParametersPersistent.MakeHashData();
                // Stored server time in ms is the last server value plus the time elapsed since
                // it: 1000000 + 2500 gives "1002500".
                Persistents.ParametersPersistent.SetParametr(wz.BP(), (Persistents.ServerTime.lastMilliseconds + Persistents.ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString());

                MessageBox.Show(wz.Bp(), wz.BQ(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                // Set before Close() on the first install, which ends here without the second
                // message.
                can_close = true;
                this.Close();
                return;
            }
            else
            {
                if (refreshFiskalPersistent)
                {
                    // The listener restarts only when the host differs, and only outside the first
                    // install.
                    Persistents.VCRRequestListner.Restart();
                }
            }

            MessageBox.Show(wz.Bq(), wz.BQ(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Отменить чек
        /// </summary>
        private void btnReceiptCancel_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }
            // Only an explicit No keeps the receipt; Yes discards it and starts a new one.
            if (MessageBox.Show(wz.BR(), wz.az(),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            newReceipt();
            return;
        }

        /// <summary>
        /// Не пускаем в текстовое поле штрихкода всякую дичь
        /// </summary>
        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x1D) //Так сканер кодирует какой-то незадействованный сигнал (Group separator)
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter is swallowed before CanDo(), so it never reaches the box; when CanDo()
                // refuses, the typed text stays.
                e.Handled = true;

                if (!CanDo())
                {
                    return;
                }

                string barcode = txtBarcode.Text.Trim();

                if (!String.IsNullOrWhiteSpace(barcode))
                {
                    string label = wz.A();

                    Persistents.ItemsPersistent itemsPersistent = new Persistents.ItemsPersistent();
                    // For a scanned marking code, the code is kept as the label and the barcode is
                    // looked up from it; if none is found, the scan is dropped.
                    if (itemsPersistent.CheckIsLabel(barcode))
                    {
                        label = barcode;
                        barcode = itemsPersistent.GetBarcodeFromLabel(barcode);
                        if (String.IsNullOrWhiteSpace(barcode))
                        {
                            MessageBox.Show(wz.Br(), wz.l(),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtBarcode.Text = wz.A();
                            txtBarcode.Focus();
                            return;
                        }
                    }

                    Models.Item item = itemsPersistent.GetByBarcode(barcode, true);

                    if (item == null)
                    {
                        MessageBox.Show(wz.BS() + barcode, wz.l(),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        decimal discounted_price = 0;
                        decimal total_amount = 0;
                        decimal total_vat = 0;
                        // Item price is in minor units: 12345 becomes 123.45.
                        decimal price = (decimal)item.price / 100;
                        decimal count = Decimal.One;

                        string INN = wz.A();

                        // A marked item scanned by plain barcode needs its label, price, discount,
                        // INN and count entered; cancelling drops the scan.
                        if (item.label == true && String.IsNullOrWhiteSpace(label))
                        {
                            Forms.frmPosEdit f = new Forms.frmPosEdit(true);
                            f.barcode = item.barcode;
                            f.txtPrice.Value = (decimal)item.price / 100;
                            f.txtDiscount.Value = 0;
                            f.txtLabel.Text = label;

                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                label = f.txtLabel.Text.Trim();
                                discounted_price = f.txtDiscount.Value;
                                price = f.txtPrice.Value;
                                INN = f.txtINN.Text.Trim();
                                count = f.txtCount.Value;
                            }
                            else
                            {
                                e.KeyChar = '\0';
                                txtBarcode.Text = wz.A();
                                txtBarcode.Focus();
                                return;
                            }
                        }

                        string sVatInfo = wz.A();
                        long vat_value = 0;
                        // Unless the VAT setting is 1, the item counts as having no VAT. This
                        // changes item.vat itself, and that value goes into the row.
                        if (Setting.GetSysConfig(wz.T()).ToInt64() != 1)
                        {
                            item.vat = -1;
                        }
                        if (item.vat == -1)
                        {
                            sVatInfo = wz.Bs();
                        }
                        else
                        {
                            // item.vat is in hundredths of a percent: 2000 is shown as "20".
                            sVatInfo = (item.vat / 100).ToString();
                            vat_value = item.vat;
                        }

                        // VAT is included in the price and extracted from it: price 120, count 1,
                        // no discount, vat 2000 gives 120 * 20 / 120 = 20.
                        if (item.vat > 0)
                        {
                            total_vat = ((price * count) - discounted_price) * (vat_value / 100) / (100 + vat_value / 100);
                        }
                        // Discount is an amount off the whole line: 2 x 50.00 - 10.00 = 90.00.
                        total_amount = price * count - discounted_price;

                        string packageCode = wz.A();
                        string unitName = item.unit.name;
                        long unitId = item.unit.id;

                        // A package replaces the unit name and id and supplies the package code.
                        if (item.package != null)
                        {
                            packageCode = item.package.code;
                            unitName = item.package.unit_name;
                            unitId = item.package.unit_id;
                        }

                        // Values are positional; their order must match the columns of rdt.
                        rdt.Rows.Add(item.id, item.code, item.name, item.articul, item.barcode,
                            item.brand, item.producer, sVatInfo, item.vat, price, discounted_price, count, total_amount,
                            total_vat, label, item.label, item.icps, unitId, unitName, INN, packageCode, (int)item.owner_type);

                        receipt_sum += total_amount;

                        lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
                    }
                }
                else
                {
                    MessageBox.Show(wz.BT(), wz.l(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                txtBarcode.Text = wz.A();
                txtBarcode.Focus();
            }
        }

        /// <summary>
        /// Редактровать выделенную позицию
        /// </summary>
        private void btnEditPos_Click(object sender, EventArgs e)
        {
            if (!CanDo())
            {
                return;
            }
            // With no selected row the edit does nothing.
            if (grSale.Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return;
            }
            // The row of the first selected cell is edited.
            int r = grSale.SelectedCells[0].RowIndex;
            DataGridViewRow row = grSale.Rows[r];

            decimal count = Convert.ToDecimal(row.Cells[wz.Bt()].Value);
            decimal price = Convert.ToDecimal(row.Cells[wz.BU()].Value);
            decimal discount = Convert.ToDecimal(row.Cells[wz.aM()].Value);
            bool label = Convert.ToBoolean(row.Cells[wz.ao()].Value);
            string label_data = Convert.ToString(row.Cells[wz.aO()].Value);
            string barcode = Convert.ToString(row.Cells[wz.Bu()].Value);
            string oldINN = Convert.ToString(row.Cells[wz.aq()].Value);

            Forms.frmPosEdit f = new Forms.frmPosEdit(label);

            f.txtCount.Value = count;
            f.txtPrice.Value = price;
            f.txtDiscount.Value = discount;
            f.txtINN.Text = oldINN;

            if (label)
            {
                f.barcode = barcode;
                f.txtLabel.Text = label_data;
            }
            else
            {
                f.txtLabel.Text = wz.A();
            }

            if (f.ShowDialog(this)== DialogResult.OK)
            {
                // The old line total is read before it is overwritten, because the receipt sum is
                // corrected by the difference.
                decimal oldValue = Convert.ToDecimal(row.Cells[wz.BV()].Value);

                row.Cells[wz.Bt()].Value = f.txtCount.Value;
                row.Cells[wz.BU()].Value = f.txtPrice.Value;
                row.Cells[wz.aM()].Value = f.txtDiscount.Value;
                decimal total_amount = f.txtPrice.Value * f.txtCount.Value - f.txtDiscount.Value;

                row.Cells[wz.BV()].Value = total_amount;

                // This is the item.vat stored at scan time, -1 when VAT is off, so only positive
                // rates give VAT; the formula matches the scan.
                long vat = Convert.ToInt64(row.Cells[wz.Bv()].Value);

                decimal vat_value = 0;

                if (vat > 0)
                {
                    vat_value = (total_amount * (vat / 100)) / (100 + (vat / 100));
                }

                row.Cells[wz.BW()].Value = vat_value;

                // The label is written back only for marked rows; the INN below is written for
                // every row.
                if (label)
                {
                    row.Cells[wz.aO()].Value = f.txtLabel.Text;
                }
                receipt_sum = (receipt_sum - oldValue) + total_amount;
                lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
                row.Cells[wz.aq()].Value = f.txtINN.Text;
            }
            return;
        }
        #endregion

    }
}
