using ZenviLor.Models;
using ZenviLor.Persistents;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using vm;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Picks the receipt picture for one TemplateType and stores it through TemplatePersistent as
    /// Base64 text of the encoded file bytes.
    /// </summary>
    public class frmImageTemplate : Form
    {
        private TemplateType type { get; set; }
        /// <summary>
        /// Gates saving; true only after a picture was decoded from storage or loaded from a file.
        /// </summary>
        private Boolean is_image { get; set; }
        public frmImageTemplate(TemplateType type)
        {
            InitializeComponent();
            this.type = type;
            TemplatePersistent persistent = new TemplatePersistent();
            String source = persistent.GettImage(type);
            // Null or whitespace-only text means no stored picture; Save stays disabled until a
            // file is loaded.
            if (source == null || source.Trim().Length == 0)
            {
                btnSave.Enabled = false;
                return;
            }
            else
            {
                Image image;
                MemoryStream stream = new MemoryStream(Convert.FromBase64String(source));
                image = Image.FromStream(stream);
                imgMain.Image = image;
                is_image = true;
            }
        }
        #region
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // A failed load turns saving off even if an earlier picture is still on
                    // screen.
                    imgMain.Load(dlgOpen.FileName);
                    is_image = true;
                    btnSave.Enabled = true;
                }
                catch (Exception)
                {
                    is_image = false;
                    btnSave.Enabled = false;
                }
            }
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!is_image)
            {
                MessageBox.Show("没有载入图片!", wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            String data=wz.A();
            using (MemoryStream stream = new MemoryStream())
            {
                // RawFormat keeps the source encoding, so a JPG stays JPG and a PNG stays PNG.
                // Base64 adds a third: 30,000 bytes become 40,000 characters.
                imgMain.Image.Save(stream, imgMain.Image.RawFormat);
                data = Convert.ToBase64String(stream.ToArray());
            }
            TemplatePersistent persistent = new TemplatePersistent();
            // Only a successful save returns OK, which the template editor treats as "picture
            // stored"; on failure the dialog stays open.
            if (persistent.SaveImage(type, data))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageBox.Show(new Error(persistent.ErrorNo, persistent.ErrorDescription).errdescription, wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region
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
            pnButtons = new System.Windows.Forms.Panel();
            btnSelect = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            BtnCancel = new System.Windows.Forms.Button();
            imgMain = new System.Windows.Forms.PictureBox();
            dlgOpen = new System.Windows.Forms.OpenFileDialog();
            pnButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)imgMain).BeginInit();
            SuspendLayout();
            // 
            // pnButtons
            // 
            pnButtons.Controls.Add(btnSelect);
            pnButtons.Controls.Add(btnSave);
            pnButtons.Controls.Add(BtnCancel);
            pnButtons.Dock = System.Windows.Forms.DockStyle.Top;
            pnButtons.Location = new System.Drawing.Point(0, 0);
            pnButtons.Name = "pnButtons";
            pnButtons.Size = new System.Drawing.Size(708, 65);
            pnButtons.TabIndex = 1;
            // 
            // btnSelect
            // 
            btnSelect.Location = new System.Drawing.Point(12, 15);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new System.Drawing.Size(107, 38);
            btnSelect.TabIndex = 3;
            btnSelect.Text = "选择图片...";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += new System.EventHandler(btnSelect_Click);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(464, 15);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(107, 38);
            btnSave.TabIndex = 2;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // BtnCancel
            // 
            BtnCancel.Location = new System.Drawing.Point(589, 15);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(107, 38);
            BtnCancel.TabIndex = 1;
            BtnCancel.Text = "取消";
            BtnCancel.UseVisualStyleBackColor = true;
            BtnCancel.Click += new System.EventHandler(BtnCancel_Click);
            // 
            // imgMain
            // 
            imgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            imgMain.Location = new System.Drawing.Point(0, 65);
            imgMain.Name = "imgMain";
            imgMain.Size = new System.Drawing.Size(708, 643);
            imgMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            imgMain.TabIndex = 2;
            imgMain.TabStop = false;
            // 
            // dlgOpen
            // 
            dlgOpen.Filter = "JPG文件|*.jpg|PNG文件|*.png";
            // 
            // frmImageTemplate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(708, 708);
            Controls.Add(imgMain);
            Controls.Add(pnButtons);
            Font = new System.Drawing.Font(vm.wz.Dy(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmImageTemplate";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "编辑小票图片";
            pnButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)imgMain).EndInit();
            ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private Panel pnButtons;
        private Button btnSelect;
        private Button btnSave;
        private Button BtnCancel;
        private PictureBox imgMain;
        private OpenFileDialog dlgOpen;
        #endregion
    }
}
