using System;
using System.Windows.Forms;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using ZenviLor.Persistents;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Login dialog behind UserAuthorization.Auth. It closes with OK only after
    /// UsersPersistent.Login has accepted the login and password; the failed-attempt count and the
    /// lock time are kept by Login itself.
    /// </summary>
    public partial class frm_Login : Form
    {
        public frm_Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On success the user id goes to Setting.user_id and the login is written to the auth log,
        /// as frmMain writes the logout. On failure the attempt is logged, Login's error is shown
        /// (705000 when it gave none, as VCRRequestListner does) and the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string login = txtLogin.Text.ToUpper().Trim();
            UsersPersistent usersPersistent = new UsersPersistent();
            long id = usersPersistent.Login(txtLogin.Text, txtPassword.Text);
            if (id == 0)
            {
                UserAuthorization.WriteLog(login, AuthLogActionEnum.Login, AuthLogStatusEnum.Error);
                Error error = usersPersistent.ErrorNo == 0 ? new Error(705000) : new Error(usersPersistent.ErrorNo, usersPersistent.ErrorDescription);
                MessageBox.Show(error.errdescription, vm.wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }

            Setting.user_id = id;
            UserAuthorization.WriteLog(login, AuthLogActionEnum.Login, AuthLogStatusEnum.Success);
            DialogResult = DialogResult.OK;
        }
    }
}
