/*
 * Handles the main form's setting-save, receipt-cancel, barcode-scan and position-edit actions.
 * Saving settings has three stages: it checks the user and the license, validates the form fields,
 * then writes them through Setting.SetSysConfig and calls Setting.LoadSysConfig. Scanning adds a
 * position to the rdt table, and editing changes the cells of the selected grSale row. Both keep
 * the running receipt_sum and lblPayment in step with each row's sum, so any code that changes a
 * row's sum must also adjust receipt_sum by the difference.
 */
using ZenviLor.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;
using System;
using System.Windows.Forms;

namespace ZenviLor
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// Сохранить настройку
    /// </summary>
    private void btnSettingSave_Click(object sender, EventArgs e)
    {
      // Only the user with id 1 may save settings; anyone else gets error 705401 and nothing is
      // changed.
      if (Setting.user_id != 1)
      {
        MessageBox.Show(new Error(705401, ua.vf.A()).errdescription, ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // The license is valid only if it equals the MD5Hash of the terminal ID followed by two
      // stored config values. An empty license or any mismatch stops the save with error 705001.
      if ((txtLicense.Text.Length < 1) || ((txtTerminalID.Text + Setting.GetSysConfig(ua.vf.az()) + Setting.GetSysConfig(ua.vf.BA())).MD5Hash() != txtLicense.Text))
      {
        MessageBox.Show(new Error(705001, ua.vf.Ba()).errdescription, ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // The entered license and terminal ID are placed in the in-memory sys_config under
      // upper-cased keys only while ServerLicence.Status is read. They are replaced with ua.vf.A()
      // right after that read.
      Setting.sys_config[ua.vf.k().ToUpper()] = txtLicense.Text;
      Setting.sys_config[ua.vf.l().ToUpper()] = txtTerminalID.Text;

      var sl = ServerLicence.Status;
      Setting.sys_config[ua.vf.k().ToUpper()] = ua.vf.A();
      Setting.sys_config[ua.vf.l().ToUpper()] = ua.vf.A();

      // A status of -1 or 0 aborts the save, each with its own error text.
      if (sl == -1)
      {
        Setting.sys_config[ua.vf.k().ToUpper()] = ua.vf.A();
        MessageBox.Show(new Error(705001, ua.vf.BB()).errdescription, ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      else if (sl == 0)
      {
        Setting.sys_config[ua.vf.k().ToUpper()] = ua.vf.A();
        MessageBox.Show(new Error(705001, ua.vf.Bb()).errdescription, ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      else if (ServerLicence.data.ContainsKey(ua.vf.BC()) && (!string.IsNullOrEmpty(ServerLicence.data[ua.vf.Bc()])) && (!string.IsNullOrEmpty(ServerLicence.data[ua.vf.BD()])))
      {
        Setting.SetSysConfig(ua.vf.BC(), ServerLicence.data[ua.vf.BC()]);
        Setting.SetSysConfig(ua.vf.Bc(), ServerLicence.data[ua.vf.Bc()]);
        Setting.SetSysConfig(ua.vf.BD(), ServerLicence.data[ua.vf.BD()]);

        Setting.sys_config[ua.vf.BD().ToUpper()] = ServerLicence.data[ua.vf.BD()];
        Setting.sys_config[ua.vf.Bc().ToUpper()] = ServerLicence.data[ua.vf.Bc()];
        Setting.sys_config[ua.vf.BC().ToUpper()] = ServerLicence.data[ua.vf.BC()];
      }

      // The required fields are checked one at a time in screen order, and the first empty one
      // stops the save. Only the host is trimmed before its check.
      if (txtHost.Text.Trim().Length < 1)
      {
        MessageBox.Show(ua.vf.Bd(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtEndPoint.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.BE(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtOrgName.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.Be(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtOrgInn.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.BF(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtOrgAdr.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.Bf(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtOrgPhone.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.BG(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtNTP1.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.Bg(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (txtNTP2.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.BH(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtNTP3.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.Bh(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (txtNTP4.Text.Length < 1)
      {
        MessageBox.Show(ua.vf.BI(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      if (cmbPrinter.SelectedIndex == -1)
      {
        MessageBox.Show(ua.vf.Bi(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // Coordinates are optional, but once both are filled each must parse as a decimal. On
      // failure the save stops and focus moves to the bad field.
      if ((txtLongitude.Text.Trim().Length > 0) && (txtLatitude.Text.Trim().Length > 0))
      {
        try
        {
          Convert.ToDecimal(txtLongitude.Text.Trim());
        }
        catch (Exception)
        {
          MessageBox.Show(ua.vf.BJ(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
          txtLongitude.Focus();
          return;
        }
        try
        {
          Convert.ToDecimal(txtLatitude.Text.Trim());
        }
        catch (Exception)
        {
          MessageBox.Show(ua.vf.Bj(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
          txtLatitude.Focus();
          return;
        }
      }
      if (cmbOwnerType.SelectedIndex == -1)
      {
        MessageBox.Show(ua.vf.BK(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        cmbOwnerType.Focus();
        return;
      }
      // The license and terminal ID are persisted only when no license is stored yet. A later save
      // leaves an existing license untouched.
      if (string.IsNullOrWhiteSpace(Setting.GetSysConfig(ua.vf.k())))
      {
        Setting.SetSysConfig(ua.vf.l(), txtTerminalID.Text.Trim());
        Setting.SetSysConfig(ua.vf.k(), txtLicense.Text.Trim());
      }
      Setting.SetSysConfig(ua.vf.M(), txtEndPoint.Text.Trim());
      Setting.SetSysConfig(ua.vf.L(), txtHost.Text.Trim());
      Setting.SetSysConfig(ua.vf.m(), txtNTP1.Text.Trim());
      Setting.SetSysConfig(ua.vf.N(), txtNTP2.Text.Trim());
      Setting.SetSysConfig(ua.vf.n(), txtNTP3.Text.Trim());
      Setting.SetSysConfig(ua.vf.O(), txtNTP4.Text.Trim());
      Setting.SetSysConfig(ua.vf.o(), txtOrgName.Text.Trim());
      Setting.SetSysConfig(ua.vf.p(), txtOrgInn.Text.Trim());
      Setting.SetSysConfig(ua.vf.P(), txtOrgAdr.Text.Trim());
      Setting.SetSysConfig(ua.vf.Q(), txtOrgPhone.Text.Trim());
      // A printer must have been selected at this point, so SelectedItem is cast straight to
      // string.
      Setting.SetSysConfig(ua.vf.S(), (string)cmbPrinter.SelectedItem);
      // Latitude and longitude are written only as a pair. If one is blank, the previously stored
      // values stay.
      if ((txtLongitude.Text.Trim().Length > 0) && (txtLatitude.Text.Trim().Length > 0))
      {
        Setting.SetSysConfig(ua.vf.s(), txtLatitude.Text.Trim());
        Setting.SetSysConfig(ua.vf.T(), txtLongitude.Text.Trim());
      }


      // The check boxes are stored as one of two flag values, ua.vf.f() when checked and ua.vf.G()
      // when unchecked.
      if (chkVat.Checked)
        Setting.SetSysConfig(ua.vf.R(), ua.vf.f());
      else
        Setting.SetSysConfig(ua.vf.R(), ua.vf.G());

      if (chkStoreICPSDatabaseLocally.Checked)
        Setting.SetSysConfig(ua.vf.r(), ua.vf.f());
      else
        Setting.SetSysConfig(ua.vf.r(), ua.vf.G());

      // The owner type is stored as its list index, formatted through the ua.vf.Bk() format
      // string.
      Setting.SetSysConfig(ua.vf.t(), string.Format(ua.vf.Bk(), cmbOwnerType.SelectedIndex));

      if (chk_use_additional_receipt_type.Checked) Setting.SetSysConfig(ua.vf.q(), ua.vf.f()); else Setting.SetSysConfig(ua.vf.q(), ua.vf.G());

      // Both flags are taken before LoadSysConfig refreshes the configuration. They therefore
      // describe the state as it was before this save.
      var jconfigalert = string.IsNullOrWhiteSpace(Setting.GetSysConfig(ua.vf.k()));
      var had_restart = Setting.GetSysConfig(ua.vf.L()) != txtHost.Text.Trim();
      // Any open block with error code 704016 is closed once valid settings are saved.
      if (BlockPersistent.GetByErrCode(704016) != null)
        BlockPersistent.CloseBlock(704016, ua.vf.BL());
      Setting.LoadSysConfig();

      // On this path the hash data of four persistents is rebuilt. The current server-time
      // estimate is also stored, computed as the last server value plus the milliseconds since it
      // was received. The form is then closed with can_close set.
      if (jconfigalert)
      {
        VatPersistent.MakeHashData();
        UsersPersistent.MakeHashData();
        TemplatePersistent.MakeHashData();
        ParametersPersistent.MakeHashData();
        ParametersPersistent.SetParametr(ua.vf.Bl(), (ServerTime.lastMilliseconds + ServerTime.timeSinceLastValue.ElapsedMilliseconds).ToString());

        MessageBox.Show(ua.vf.BM(), ua.vf.Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        can_close = true;
        Close();
        return;
      }
      // The request listener is restarted only when the saved host differs from the one entered.
      if (had_restart)
      {
        VCRRequestListner.Restart();
      }
      MessageBox.Show(ua.vf.BN(), ua.vf.Bm(), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// отменить текущую продажу
    /// </summary>
    private void btnReceiptCancel_Click(object sender, EventArgs e)
    {
      // The receipt is discarded only after CanDo passes and the user confirms. Answering No keeps
      // it.
      if (!CanDo())
        return;
      if (MessageBox.Show(ua.vf.Bn(), ua.vf.aW(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;
      newReceipt();
    }

    /// <summary>
    /// проверить на нажатие enter
    /// </summary>
    private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Character 29, the ASCII group separator, is swallowed so it never reaches the barcode box.
      if (e.KeyChar == (char)29)
      {
        e.Handled = true;
        return;
      }
      // Enter submits the scanned code, and any other key passes through untouched.
      if (e.KeyChar == 13)
      {
        e.Handled = true;
        if (!CanDo())
          return;
        string bc = txtBarcode.Text.Trim();
        if (!string.IsNullOrWhiteSpace(bc))
        {
          string label = ua.vf.A();
          ItemsPersistent ip = new ItemsPersistent();
          // When a label is scanned, it is kept and the barcode is derived from it. If no barcode
          // can be derived, the scan is rejected.
          if (ip.CheckIsLabel(bc))
          {
            label = bc;
            bc = ip.GetBarcodeFromLabel(bc);
            if (string.IsNullOrWhiteSpace(bc))
            {
              MessageBox.Show(ua.vf.BO(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
              txtBarcode.Text = ua.vf.A();
              txtBarcode.Focus();
              return;
            }
          }
          var item = ip.GetByBarcode(bc, true);
          if (item == null)
          {
            MessageBox.Show(ua.vf.Bo() + bc, ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtBarcode.Text = ua.vf.A();
            txtBarcode.Focus();
            return;
          }
          decimal discount = 0;
          // Item prices are held in hundredths, so 12345 becomes 123.45.
          decimal price = (decimal)item.price / 100;
          string INN = ua.vf.A();
          // An item that needs a label but was scanned by plain barcode opens frmPosEdit to
          // collect the label, price, discount and INN. Cancelling that dialog adds nothing.
          if ((item.label) && (string.IsNullOrWhiteSpace(label)))
          {
            var ppos = new frmPosEdit(true);
            ppos.barcode = item.barcode;
            ppos.txtPrice.Value = (decimal)item.price / 100;
            ppos.txtDiscount.Value = 0;
            ppos.txtLabel.Text = label;
            if (ppos.ShowDialog(this) == DialogResult.OK)
            {
              label = ppos.txtLabel.Text.Trim();
              discount = ppos.txtDiscount.Value;
              price = ppos.txtPrice.Value;
              INN = ppos.txtINN.Text.Trim();
            }
            else
            {
              e.KeyChar = '\0';
              txtBarcode.Text = ua.vf.A();
              txtBarcode.Focus();
              return;
            }
          }

          string Vat = ua.vf.A();
          long VatCode = 0;
          // Unless the VAT setting reads 1, the item's VAT is forced to -1 and it is treated as
          // having no VAT.
          if (Setting.GetSysConfig(ua.vf.R()).ToInt64() != 1) item.vat = -1;
          if (item.vat == -1)
            Vat = ua.vf.BP();
          else
          {
            // VAT codes are hundredths of a percent, so 2000 is shown as 20.
            Vat = (item.vat / 100).ToString();
            VatCode = item.vat;
          }
          decimal VatSumm = 0;
          if (item.vat > 0)
            VatSumm = ((price - discount) * (VatCode / 100)) / (100 + (VatCode / 100));
          decimal sum = (price - discount);
          string pname = ua.vf.A();
          string punit = item.unit.name;
          long punit_id = item.unit.id;
          // A package overrides the item's unit and supplies the package code.
          if (item.package != null)
          {
            pname = item.package.code;
            punit = item.package.unit_name;
            punit_id = item.package.unit_id;
          }

          // Each scan adds a new row with quantity 1, so scanning the same item twice gives two
          // rows. The column order must match the rdt table.
          rdt.Rows.Add(item.id, item.code, item.name,
              item.articul, item.barcode, item.brand, item.producer,
              Vat, item.vat, price, discount, 1, sum, VatSumm, label, item.label, item.icps,
              punit_id, punit, INN, pname, (int)item.owner_type);

          // The running total grows by the row sum, which is the price minus the discount.
          receipt_sum += sum;
          lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
        }
        else
        {
          MessageBox.Show(ua.vf.Bp(), ua.vf.j(), MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        txtBarcode.Text = ua.vf.A();
        txtBarcode.Focus();
      }
    }

    /// <summary>
    /// Редактировать позицию в чеке
    /// </summary>
    private void btnEditPos_Click(object sender, EventArgs e)
    {
      if (!CanDo())
        return;
      if (grSale.Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
        return;
      // The row of the first selected cell is the one edited.
      int row = grSale.SelectedCells[0].RowIndex;

      var Row = grSale.Rows[row];
      var PCount = Convert.ToDecimal(Row.Cells["pcount"].Value);
      var Price = Convert.ToDecimal(Row.Cells["price"].Value);
      var Discount = Convert.ToDecimal(Row.Cells["discount"].Value);
      var IsLabel = Convert.ToBoolean(Row.Cells["label_flag"].Value);
      var Label = Convert.ToString(Row.Cells["label"].Value);
      var Barcode = Convert.ToString(Row.Cells["barcode"].Value);
      var INN = Convert.ToString(Row.Cells["item_inn"].Value);

      var f = new frmPosEdit(IsLabel);
      f.txtCount.Value = PCount;
      f.txtPrice.Value = Price;
      f.txtDiscount.Value = Discount;
      f.txtINN.Text = INN;
      if (IsLabel)
      {
        f.barcode = Barcode;
        f.txtLabel.Text = Label;
      }
      else
      {
        f.txtLabel.Text = ua.vf.A();
      }

      // The row is changed only when the dialog returns OK.
      if (f.ShowDialog(this) == DialogResult.OK)
      {

        decimal oldsum = Convert.ToDecimal(Row.Cells["sum"].Value);

        Row.Cells["pcount"].Value = f.txtCount.Value;
        Row.Cells["price"].Value = f.txtPrice.Value;
        Row.Cells["discount"].Value = f.txtDiscount.Value;
        // The new sum is price times count minus discount. For example, 50 * 3 - 10 = 140.
        decimal newsum = ((f.txtPrice.Value * f.txtCount.Value) - f.txtDiscount.Value);
        Row.Cells["sum"].Value = newsum;

        long vat = Convert.ToInt64(Row.Cells["vatcode"].Value);
        decimal vatsumm = 0;
        if (vat > 0)
          vatsumm = (newsum * (vat / 100)) / (100 + (vat / 100));
        Row.Cells["vat_summ"].Value = vatsumm;

        if (IsLabel)
          Row.Cells["label"].Value = f.txtLabel.Text;
        // The old sum is replaced by the new one in the total. For example, a total of 300 with an
        // old sum of 100 and a new one of 140 becomes 340.
        receipt_sum = receipt_sum - oldsum + newsum;
        lblPayment.Text = receipt_sum.ToString(Setting.t_money_fromat);
        Row.Cells["item_inn"].Value = f.txtINN.Text;
      }
    }
  }
}
