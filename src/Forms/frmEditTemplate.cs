using ZenviLor.Models;
using ZenviLor.Persistents;
using System;
using System.Windows.Forms;
using vm;

namespace ZenviLor.Forms
{
    /// <summary>
    /// Edits the text template for one TemplateType. The picture is written separately and
    /// immediately by frmImageTemplate, not by this form's Save.
    /// </summary>
    public class frmEditTemplate : Form
    {
        private TemplateType type;
        public frmEditTemplate(TemplateType type)
        {
            InitializeComponent();
            this.type = type;
            String image = "";
            TemplatePersistent persistent = new TemplatePersistent();
            // The stored picture comes back through the ref argument; starting from "" means an
            // untouched ref reads as no picture.
            txtTemplate.Text= persistent.GetTemplate(type, ref image);

            if (image != null && image.Trim().Length > 0)
            {
                lblImage.Text = "已存图片!";
            }
        }
        #region
        private void btnImage_Click(object sender, EventArgs e)
        {
            // The picture is already persisted when OK comes back; this only updates the label and
            // re-enables Save.
            if (new frmImageTemplate(type).ShowDialog(this) == DialogResult.OK)
            {
                lblImage.Text = "已存图片!";
                btnSave.Enabled = true;
            }
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A whitespace-only template is rejected; what gets stored is always the trimmed text.
            if(txtTemplate.Text.Trim().Length==0)
            {
                MessageBox.Show("小票模板不能空白!",wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTemplate.Focus();
                return;
            }
            TemplatePersistent persistent = new TemplatePersistent();
            if (persistent.Edit(type, txtTemplate.Text.Trim()))
            {
                if (MessageBox.Show("保存成功!需要打印测试数据吗?", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
                {
                    // The test print runs only after a successful save, so it uses the new
                    // template. Z reports are printed with id 0, and types not listed print
                    // nothing.
                    PrintPresistent print = new PrintPresistent();
                    if (type == TemplateType.Sale)
                        print.PrintTestReceipt();
                    else if (type == TemplateType.ZReportOpen)
                        print.PrintZReportOpenById(0);
                    else if (type == TemplateType.ZReportClose)
                        print.PrintZReportCloseById(0);
                    else if (type == TemplateType.Advance)
                        print.PrintTestAdvanceReceipt();
                    else if (type == TemplateType.Credit)
                        print.PrintTestCreditReceipt();
                }
                // OK is returned whether or not a test print was chosen.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageBox.Show(new Error(persistent.ErrorNo,persistent.ErrorDescription).errdescription, wz.l(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnImageDel_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter keeps the picture.
            if (MessageBox.Show("确定删除图案吗？", "问题", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)== DialogResult.No)
            {
                return;
            }
            TemplatePersistent persistent = new TemplatePersistent();
            // Writing an empty string is how a picture is removed; frmImageTemplate then treats
            // the type as having none.
            if (persistent.SaveImage(type, ""))
            {            
                lblImage.Text = "没有图片!";
                btnSave.Enabled = true;
                MessageBox.Show("删除成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            pnTop = new System.Windows.Forms.Panel();
            btnImageDel = new System.Windows.Forms.Button();
            btnImage = new System.Windows.Forms.Button();
            lblImage = new System.Windows.Forms.Label();
            btnSave = new System.Windows.Forms.Button();
            BtnCancel = new System.Windows.Forms.Button();
            txtTemplate = new System.Windows.Forms.TextBox();
            pnTop.SuspendLayout();
            SuspendLayout();
            // 
            // pnTop
            // 
            pnTop.Controls.Add(btnImageDel);
            pnTop.Controls.Add(btnImage);
            pnTop.Controls.Add(lblImage);
            pnTop.Controls.Add(btnSave);
            pnTop.Controls.Add(BtnCancel);
            pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnTop.Location = new System.Drawing.Point(0, 0);
            pnTop.Name = "pnTop";
            pnTop.Size = new System.Drawing.Size(934, 52);
            pnTop.TabIndex = 0;
            // 
            // btnImageDel
            // 
            btnImageDel.AutoSize = true;
            btnImageDel.Font = new System.Drawing.Font(vm.wz.Dy(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            btnImageDel.Location = new System.Drawing.Point(373, 8);
            btnImageDel.Name = "btnImageDel";
            btnImageDel.Size = new System.Drawing.Size(165, 38);
            btnImageDel.TabIndex = 7;
            btnImageDel.Text = "删除小票图片";
            btnImageDel.UseVisualStyleBackColor = true;
            btnImageDel.Click += new System.EventHandler(btnImageDel_Click);
            // 
            // btnImage
            // 
            btnImage.AutoSize = true;
            btnImage.Font = new System.Drawing.Font(vm.wz.Dy(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            btnImage.Location = new System.Drawing.Point(201, 8);
            btnImage.Name = "btnImage";
            btnImage.Size = new System.Drawing.Size(166, 38);
            btnImage.TabIndex = 6;
            btnImage.Text = "编辑小票图片";
            btnImage.UseVisualStyleBackColor = true;
            btnImage.Click += new System.EventHandler(btnImage_Click);
            // 
            // lblImage
            // 
            lblImage.AutoSize = true;
            lblImage.Location = new System.Drawing.Point(13, 18);
            lblImage.Name = "lblImage";
            lblImage.Size = new System.Drawing.Size(182, 18);
            lblImage.TabIndex = 5;
            lblImage.Text = "没有小票图片";
            // 
            // btnSave
            // 
            btnSave.Font = new System.Drawing.Font(vm.wz.Dy(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            btnSave.Location = new System.Drawing.Point(720, 8);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(106, 38);
            btnSave.TabIndex = 4;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // BtnCancel
            // 
            BtnCancel.Font = new System.Drawing.Font(vm.wz.Dy(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            BtnCancel.Location = new System.Drawing.Point(835, 8);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(96, 38);
            BtnCancel.TabIndex = 3;
            BtnCancel.Text = "取消";
            BtnCancel.UseVisualStyleBackColor = true;
            BtnCancel.Click += new System.EventHandler(BtnCancel_Click);
            // 
            // txtTemplate
            // 
            txtTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            txtTemplate.Location = new System.Drawing.Point(0, 52);
            txtTemplate.Multiline = true;
            txtTemplate.Name = "txtTemplate";
            txtTemplate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtTemplate.Size = new System.Drawing.Size(934, 571);
            txtTemplate.TabIndex = 1;
            // 
            // frmEditTemplate
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(934, 623);
            Controls.Add(txtTemplate);
            Controls.Add(pnTop);
            DoubleBuffered = true;
            Font = new System.Drawing.Font(vm.wz.Dy(), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditTemplate";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "编辑小票模板";
            pnTop.ResumeLayout(false);
            pnTop.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private Panel pnTop;
        private TextBox txtTemplate;
        private Button btnSave;
        private Button BtnCancel;
        private Label lblImage;
        private Button btnImage;
        private Button btnImageDel;
        #endregion
    }
}
