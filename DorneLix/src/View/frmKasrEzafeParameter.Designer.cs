using BrireLor;

namespace DorneLix.View
{
    partial class frmKasrEzafeParameter
    {
        private System.ComponentModel.IContainer components = null;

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
            this.elmevelCustomInput02e1 = new ElmevelCustomInput02();
            this.elmevelCustomInput02e2 = new ElmevelCustomInput02();
            this.elmevelCustomInput02e3 = new ElmevelCustomInput02();
            this.elmevelCustomInput02e4 = new ElmevelCustomInput02();
            this.elmevelCustomInput02e5 = new ElmevelCustomInput02();
            this.elmevelCustomInput02e6 = new ElmevelCustomInput02();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.elmevelCustomInput02k6 = new ElmevelCustomInput02();
            this.elmevelCustomInput02k5 = new ElmevelCustomInput02();
            this.elmevelCustomInput02k4 = new ElmevelCustomInput02();
            this.elmevelCustomInput02k3 = new ElmevelCustomInput02();
            this.elmevelCustomInput02k2 = new ElmevelCustomInput02();
            this.elmevelCustomInput02k1 = new ElmevelCustomInput02();
            this.elmevelSaveCancel1 = new ElmevelSaveCancel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // elmevelCustomInput02e1
            // 
            this.elmevelCustomInput02e1.insurance = false;
            this.elmevelCustomInput02e1.itemName = "";
            this.elmevelCustomInput02e1.Location = new System.Drawing.Point(9, 25);
            this.elmevelCustomInput02e1.Name = "elmevelCustomInput02e1";
            this.elmevelCustomInput02e1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02e1.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02e1.TabIndex = 0;
            this.elmevelCustomInput02e1.tax = false;
            this.elmevelCustomInput02e1.title = "عنوان 1";
            // 
            // elmevelCustomInput02e2
            // 
            this.elmevelCustomInput02e2.insurance = false;
            this.elmevelCustomInput02e2.itemName = "";
            this.elmevelCustomInput02e2.Location = new System.Drawing.Point(9, 86);
            this.elmevelCustomInput02e2.Name = "elmevelCustomInput02e2";
            this.elmevelCustomInput02e2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02e2.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02e2.TabIndex = 1;
            this.elmevelCustomInput02e2.tax = false;
            this.elmevelCustomInput02e2.title = "عنوان 2";
            // 
            // elmevelCustomInput02e3
            // 
            this.elmevelCustomInput02e3.insurance = false;
            this.elmevelCustomInput02e3.itemName = "";
            this.elmevelCustomInput02e3.Location = new System.Drawing.Point(9, 151);
            this.elmevelCustomInput02e3.Name = "elmevelCustomInput02e3";
            this.elmevelCustomInput02e3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02e3.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02e3.TabIndex = 2;
            this.elmevelCustomInput02e3.tax = false;
            this.elmevelCustomInput02e3.title = "عنوان 3";
            // 
            // elmevelCustomInput02e4
            // 
            this.elmevelCustomInput02e4.insurance = false;
            this.elmevelCustomInput02e4.itemName = "";
            this.elmevelCustomInput02e4.Location = new System.Drawing.Point(9, 214);
            this.elmevelCustomInput02e4.Name = "elmevelCustomInput02e4";
            this.elmevelCustomInput02e4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02e4.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02e4.TabIndex = 3;
            this.elmevelCustomInput02e4.tax = false;
            this.elmevelCustomInput02e4.title = "عنوان 4";
            // 
            // elmevelCustomInput02e5
            // 
            this.elmevelCustomInput02e5.insurance = false;
            this.elmevelCustomInput02e5.itemName = "";
            this.elmevelCustomInput02e5.Location = new System.Drawing.Point(9, 277);
            this.elmevelCustomInput02e5.Name = "elmevelCustomInput02e5";
            this.elmevelCustomInput02e5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02e5.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02e5.TabIndex = 4;
            this.elmevelCustomInput02e5.tax = false;
            this.elmevelCustomInput02e5.title = "عنوان 5";
            // 
            // elmevelCustomInput02e6
            // 
            this.elmevelCustomInput02e6.insurance = false;
            this.elmevelCustomInput02e6.itemName = "";
            this.elmevelCustomInput02e6.Location = new System.Drawing.Point(9, 340);
            this.elmevelCustomInput02e6.Name = "elmevelCustomInput02e6";
            this.elmevelCustomInput02e6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02e6.Size = new System.Drawing.Size(278, 32);
            this.elmevelCustomInput02e6.TabIndex = 5;
            this.elmevelCustomInput02e6.tax = false;
            this.elmevelCustomInput02e6.title = "عنوان 6";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.elmevelCustomInput02e6);
            this.groupBox1.Controls.Add(this.elmevelCustomInput02e5);
            this.groupBox1.Controls.Add(this.elmevelCustomInput02e4);
            this.groupBox1.Controls.Add(this.elmevelCustomInput02e3);
            this.groupBox1.Controls.Add(this.elmevelCustomInput02e2);
            this.groupBox1.Controls.Add(this.elmevelCustomInput02e1);
            this.groupBox1.Location = new System.Drawing.Point(388, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(323, 388);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "اضافات";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.elmevelCustomInput02k6);
            this.groupBox2.Controls.Add(this.elmevelCustomInput02k5);
            this.groupBox2.Controls.Add(this.elmevelCustomInput02k4);
            this.groupBox2.Controls.Add(this.elmevelCustomInput02k3);
            this.groupBox2.Controls.Add(this.elmevelCustomInput02k2);
            this.groupBox2.Controls.Add(this.elmevelCustomInput02k1);
            this.groupBox2.Location = new System.Drawing.Point(12, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(323, 388);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "کسورات";
            // 
            // elmevelCustomInput02k6
            // 
            this.elmevelCustomInput02k6.insurance = false;
            this.elmevelCustomInput02k6.itemName = "";
            this.elmevelCustomInput02k6.Location = new System.Drawing.Point(9, 340);
            this.elmevelCustomInput02k6.Name = "elmevelCustomInput02k6";
            this.elmevelCustomInput02k6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02k6.Size = new System.Drawing.Size(278, 32);
            this.elmevelCustomInput02k6.TabIndex = 5;
            this.elmevelCustomInput02k6.tax = false;
            this.elmevelCustomInput02k6.title = "عنوان 6";
            // 
            // elmevelCustomInput02k5
            // 
            this.elmevelCustomInput02k5.insurance = false;
            this.elmevelCustomInput02k5.itemName = "";
            this.elmevelCustomInput02k5.Location = new System.Drawing.Point(9, 277);
            this.elmevelCustomInput02k5.Name = "elmevelCustomInput02k5";
            this.elmevelCustomInput02k5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02k5.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02k5.TabIndex = 4;
            this.elmevelCustomInput02k5.tax = false;
            this.elmevelCustomInput02k5.title = "عنوان 5";
            // 
            // elmevelCustomInput02k4
            // 
            this.elmevelCustomInput02k4.insurance = false;
            this.elmevelCustomInput02k4.itemName = "";
            this.elmevelCustomInput02k4.Location = new System.Drawing.Point(9, 214);
            this.elmevelCustomInput02k4.Name = "elmevelCustomInput02k4";
            this.elmevelCustomInput02k4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02k4.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02k4.TabIndex = 3;
            this.elmevelCustomInput02k4.tax = false;
            this.elmevelCustomInput02k4.title = "عنوان 4";
            // 
            // elmevelCustomInput02k3
            // 
            this.elmevelCustomInput02k3.insurance = false;
            this.elmevelCustomInput02k3.itemName = "";
            this.elmevelCustomInput02k3.Location = new System.Drawing.Point(9, 151);
            this.elmevelCustomInput02k3.Name = "elmevelCustomInput02k3";
            this.elmevelCustomInput02k3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02k3.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02k3.TabIndex = 2;
            this.elmevelCustomInput02k3.tax = false;
            this.elmevelCustomInput02k3.title = "عنوان 3";
            // 
            // elmevelCustomInput02k2
            // 
            this.elmevelCustomInput02k2.insurance = false;
            this.elmevelCustomInput02k2.itemName = "";
            this.elmevelCustomInput02k2.Location = new System.Drawing.Point(9, 86);
            this.elmevelCustomInput02k2.Name = "elmevelCustomInput02k2";
            this.elmevelCustomInput02k2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02k2.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02k2.TabIndex = 1;
            this.elmevelCustomInput02k2.tax = false;
            this.elmevelCustomInput02k2.title = "عنوان 2";
            // 
            // elmevelCustomInput02k1
            // 
            this.elmevelCustomInput02k1.insurance = false;
            this.elmevelCustomInput02k1.itemName = "";
            this.elmevelCustomInput02k1.Location = new System.Drawing.Point(9, 25);
            this.elmevelCustomInput02k1.Name = "elmevelCustomInput02k1";
            this.elmevelCustomInput02k1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput02k1.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput02k1.TabIndex = 0;
            this.elmevelCustomInput02k1.tax = false;
            this.elmevelCustomInput02k1.title = "عنوان 1";
            // 
            // elmevelSaveCancel1
            // 
            this.elmevelSaveCancel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.elmevelSaveCancel1.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.elmevelSaveCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.elmevelSaveCancel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elmevelSaveCancel1.Location = new System.Drawing.Point(0, 402);
            this.elmevelSaveCancel1.Name = "elmevelSaveCancel1";
            this.elmevelSaveCancel1.Size = new System.Drawing.Size(728, 58);
            this.elmevelSaveCancel1.TabIndex = 2;
            this.elmevelSaveCancel1.ElmevelSave += new System.EventHandler(this.elmevelSaveCancel1_ElmevelSave);
            this.elmevelSaveCancel1.ElmevelCancel += new System.EventHandler(this.elmevelSaveCancel1_ElmevelCancel);
            // 
            // frmKasrEzafeParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 460);
            this.Controls.Add(this.elmevelSaveCancel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmKasrEzafeParameter";
            this.Text = "پارامترهای کسر/اضافه";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElmevelCustomInput02 elmevelCustomInput02e1;
        private ElmevelCustomInput02 elmevelCustomInput02e2;
        private ElmevelCustomInput02 elmevelCustomInput02e3;
        private ElmevelCustomInput02 elmevelCustomInput02e4;
        private ElmevelCustomInput02 elmevelCustomInput02e5;
        private ElmevelCustomInput02 elmevelCustomInput02e6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private ElmevelCustomInput02 elmevelCustomInput02k6;
        private ElmevelCustomInput02 elmevelCustomInput02k5;
        private ElmevelCustomInput02 elmevelCustomInput02k4;
        private ElmevelCustomInput02 elmevelCustomInput02k3;
        private ElmevelCustomInput02 elmevelCustomInput02k2;
        private ElmevelCustomInput02 elmevelCustomInput02k1;
        private ElmevelSaveCancel elmevelSaveCancel1;
    }
}
