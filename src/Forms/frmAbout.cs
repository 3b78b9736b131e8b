using ZenviLor.Global.Settings;
using ZenviLor.Persistents;
using System;
using System.Reflection;
using System.Windows.Forms;
using vm;

namespace ZenviLor.Forms
{
    /// <summary>
    /// About dialog. All labels are filled once, in the constructor, from assembly attributes and
    /// settings; nothing refreshes them while the dialog is open.
    /// </summary>
    internal class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            labelProductName.Text = AssemblyProduct;
            // On a test machine the product name gets a suffix and turns red, so it cannot be
            // mistaken for a production till.
            if (HashPersistent.isTestPOFM())
            {
                labelProductName.Text += "（測試機）";
                labelProductName.ForeColor = System.Drawing.Color.Red;
            }
            if (!String.IsNullOrEmpty(HashPersistent.fda_version))
                labelVersion.Text = String.Format("Version {0} / {1} / {2}", AssemblyVersion, Setting.app_date_version, HashPersistent.fda_version);
            else
                labelVersion.Text = String.Format("Version {0} / {1}", AssemblyVersion, Setting.app_date_version);
            labelCopyright.Text = AssemblyCopyright + " / " + AssemblyCompany;
            lblSN.Text = "SN: " + Setting.GetSysConfig(wz.BD());
        }
        public String AssemblyTitle
        {
            get
            {
                // Inherit is false and only the first attribute found is used; the other getters
                // follow the same rule.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public String AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public String AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public String AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public String AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public String AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #region
        private void okButton_Click(object sender, EventArgs e)
        {            
            
        }
        #endregion

        #region
        /// <summary>
        /// Designer components are released only on an explicit Dispose, never from the finalizer
        /// path.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            labelProductName = new System.Windows.Forms.Label();
            labelVersion = new System.Windows.Forms.Label();
            labelCopyright = new System.Windows.Forms.Label();
            lblSN = new System.Windows.Forms.Label();
            imgMain = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)imgMain).BeginInit();
            SuspendLayout();
            // 
            // labelProductName
            // 
            labelProductName.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelProductName.Font = new System.Drawing.Font(vm.wz.Dy(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            labelProductName.Location = new System.Drawing.Point(9, 115);
            labelProductName.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelProductName.MaximumSize = new System.Drawing.Size(0, 17);
            labelProductName.Name = "labelProductName";
            labelProductName.Size = new System.Drawing.Size(332, 17);
            labelProductName.TabIndex = 28;
            labelProductName.Text = "產品名稱";
            labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion
            // 
            labelVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelVersion.Location = new System.Drawing.Point(9, 132);
            labelVersion.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelVersion.MaximumSize = new System.Drawing.Size(0, 17);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(332, 17);
            labelVersion.TabIndex = 27;
            labelVersion.Text = "版本";
            labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCopyright
            // 
            labelCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
            labelCopyright.Font = new System.Drawing.Font(vm.wz.Dy(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            labelCopyright.Location = new System.Drawing.Point(9, 149);
            labelCopyright.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelCopyright.MaximumSize = new System.Drawing.Size(0, 17);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new System.Drawing.Size(332, 17);
            labelCopyright.TabIndex = 29;
            labelCopyright.Text = "版權";
            labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSN
            // 
            lblSN.Dock = System.Windows.Forms.DockStyle.Bottom;
            lblSN.Font = new System.Drawing.Font(vm.wz.Dy(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblSN.Location = new System.Drawing.Point(9, 166);
            lblSN.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            lblSN.MaximumSize = new System.Drawing.Size(0, 17);
            lblSN.Name = "lblSN";
            lblSN.Size = new System.Drawing.Size(332, 17);
            lblSN.TabIndex = 30;
            lblSN.Text = "序列號";
            lblSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgMain
            // 
            imgMain.Image = (System.Drawing.Image)resources.GetObject("imgMain.Image");
            imgMain.Location = new System.Drawing.Point(11, 12);
            imgMain.Name = "imgMain";
            imgMain.Size = new System.Drawing.Size(327, 100);
            imgMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            imgMain.TabIndex = 31;
            imgMain.TabStop = false;
            // 
            // frmAbout
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(350, 192);
            Controls.Add(imgMain);
            Controls.Add(labelProductName);
            Controls.Add(labelVersion);
            Controls.Add(labelCopyright);
            Controls.Add(lblSN);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            Padding = new System.Windows.Forms.Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "關於";
            ((System.ComponentModel.ISupportInitialize)imgMain).EndInit();
            ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Label lblSN;
        private PictureBox imgMain;
        #endregion
    }
}
