using ZenviLor.Global.Settings;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenviLor.Forms
{
    internal partial class frm_splash : Form
    {
        public frm_splash()
        {
            InitializeComponent();
            // sys_config is keyed by upper-case names. The designer logo and text are replaced
            // only when all three keys exist and are non-blank.
            if (
                Setting.sys_config.ContainsKey(FieldName.LogoBase64.ToUpper()) &&
                Setting.sys_config.ContainsKey(FieldName.cto_phone.ToUpper()) &&
                Setting.sys_config.ContainsKey(FieldName.company_logo.ToUpper()) &&
                !string.IsNullOrWhiteSpace(Setting.sys_config[FieldName.LogoBase64.ToUpper()]) &&
                !string.IsNullOrWhiteSpace(Setting.sys_config[FieldName.cto_phone.ToUpper()]) &&
                !string.IsNullOrWhiteSpace(Setting.sys_config[FieldName.company_logo.ToUpper()])
                )
            {
                lbl_cto_phone.Text = Setting.sys_config[FieldName.cto_phone.ToUpper()];
                // Bad base64 or image data is ignored and the designer logo stays. The phone
                // number is already set by this point.
                try
                {
                    var data_for_base64 = Convert.FromBase64String(Setting.sys_config[FieldName.LogoBase64.ToUpper()]);

                    var bmp = new Bitmap(new MemoryStream(data_for_base64));
                    imgLogo.Image = bmp;
                }
                catch
                {
                }
            }
        }
    }
}
