using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviLor.Forms
{
    partial class frm_splash
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox imgLogo;
        private Label lbl_cto_phone;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_splash));
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.lbl_cto_phone = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // imgLogo
            // 
            this.imgLogo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.imgLogo.Image = ((System.Drawing.Image)(resources.GetObject("imgLogo.Image")));
            this.imgLogo.Location = new System.Drawing.Point(9, 34);
            this.imgLogo.Margin = new System.Windows.Forms.Padding(0);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(332, 101);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogo.TabIndex = 10;
            this.imgLogo.TabStop = false;
            // 
            // lbl_cto_phone
            // 
            this.lbl_cto_phone.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_cto_phone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_cto_phone.Location = new System.Drawing.Point(9, 135);
            this.lbl_cto_phone.Name = "lbl_cto_phone";
            this.lbl_cto_phone.Size = new System.Drawing.Size(332, 35);
            this.lbl_cto_phone.TabIndex = 11;
            this.lbl_cto_phone.Text = "Əlaqə nömrəsi";
            this.lbl_cto_phone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frm_splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 179);
            this.Controls.Add(this.imgLogo);
            this.Controls.Add(this.lbl_cto_phone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_splash";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
