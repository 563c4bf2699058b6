using BrireLor;

namespace DorneLix.View
{
    partial class frmKargoziniParameter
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
            this.elmevelCustomInput021 = new ElmevelCustomInput02();
            this.elmevelCustomInput022 = new ElmevelCustomInput02();
            this.elmevelCustomInput023 = new ElmevelCustomInput02();
            this.elmevelCustomInput026 = new ElmevelCustomInput02();
            this.elmevelCustomInput025 = new ElmevelCustomInput02();
            this.elmevelCustomInput024 = new ElmevelCustomInput02();
            this.elmevelCustomInput029 = new ElmevelCustomInput02();
            this.elmevelCustomInput028 = new ElmevelCustomInput02();
            this.elmevelCustomInput027 = new ElmevelCustomInput02();
            this.elmevelSaveCancel1 = new ElmevelSaveCancel();
            this.SuspendLayout();
            // 
            // elmevelCustomInput021
            // 
            this.elmevelCustomInput021.insurance = false;
            this.elmevelCustomInput021.itemName = "";
            this.elmevelCustomInput021.Location = new System.Drawing.Point(630, 12);
            this.elmevelCustomInput021.Name = "elmevelCustomInput021";
            this.elmevelCustomInput021.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput021.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput021.TabIndex = 0;
            this.elmevelCustomInput021.tax = false;
            this.elmevelCustomInput021.title = "عنوان 1";
            // 
            // elmevelCustomInput022
            // 
            this.elmevelCustomInput022.insurance = false;
            this.elmevelCustomInput022.itemName = "";
            this.elmevelCustomInput022.Location = new System.Drawing.Point(321, 12);
            this.elmevelCustomInput022.Name = "elmevelCustomInput022";
            this.elmevelCustomInput022.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput022.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput022.TabIndex = 1;
            this.elmevelCustomInput022.tax = false;
            this.elmevelCustomInput022.title = "عنوان 2";
            // 
            // elmevelCustomInput023
            // 
            this.elmevelCustomInput023.insurance = false;
            this.elmevelCustomInput023.itemName = "";
            this.elmevelCustomInput023.Location = new System.Drawing.Point(12, 12);
            this.elmevelCustomInput023.Name = "elmevelCustomInput023";
            this.elmevelCustomInput023.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput023.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput023.TabIndex = 2;
            this.elmevelCustomInput023.tax = false;
            this.elmevelCustomInput023.title = "عنوان 3";
            // 
            // elmevelCustomInput026
            // 
            this.elmevelCustomInput026.insurance = false;
            this.elmevelCustomInput026.itemName = "";
            this.elmevelCustomInput026.Location = new System.Drawing.Point(12, 117);
            this.elmevelCustomInput026.Name = "elmevelCustomInput026";
            this.elmevelCustomInput026.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput026.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput026.TabIndex = 5;
            this.elmevelCustomInput026.tax = false;
            this.elmevelCustomInput026.title = "عنوان 6";
            // 
            // elmevelCustomInput025
            // 
            this.elmevelCustomInput025.insurance = false;
            this.elmevelCustomInput025.itemName = "";
            this.elmevelCustomInput025.Location = new System.Drawing.Point(321, 117);
            this.elmevelCustomInput025.Name = "elmevelCustomInput025";
            this.elmevelCustomInput025.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput025.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput025.TabIndex = 4;
            this.elmevelCustomInput025.tax = false;
            this.elmevelCustomInput025.title = "عنوان 5";
            // 
            // elmevelCustomInput024
            // 
            this.elmevelCustomInput024.insurance = false;
            this.elmevelCustomInput024.itemName = "";
            this.elmevelCustomInput024.Location = new System.Drawing.Point(630, 117);
            this.elmevelCustomInput024.Name = "elmevelCustomInput024";
            this.elmevelCustomInput024.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput024.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput024.TabIndex = 3;
            this.elmevelCustomInput024.tax = false;
            this.elmevelCustomInput024.title = "عنوان 4";
            // 
            // elmevelCustomInput029
            // 
            this.elmevelCustomInput029.insurance = false;
            this.elmevelCustomInput029.itemName = "";
            this.elmevelCustomInput029.Location = new System.Drawing.Point(12, 222);
            this.elmevelCustomInput029.Name = "elmevelCustomInput029";
            this.elmevelCustomInput029.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput029.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput029.TabIndex = 8;
            this.elmevelCustomInput029.tax = false;
            this.elmevelCustomInput029.title = "عنوان 9";
            // 
            // elmevelCustomInput028
            // 
            this.elmevelCustomInput028.insurance = false;
            this.elmevelCustomInput028.itemName = "";
            this.elmevelCustomInput028.Location = new System.Drawing.Point(321, 222);
            this.elmevelCustomInput028.Name = "elmevelCustomInput028";
            this.elmevelCustomInput028.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput028.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput028.TabIndex = 7;
            this.elmevelCustomInput028.tax = false;
            this.elmevelCustomInput028.title = "عنوان 8";
            // 
            // elmevelCustomInput027
            // 
            this.elmevelCustomInput027.insurance = false;
            this.elmevelCustomInput027.itemName = "";
            this.elmevelCustomInput027.Location = new System.Drawing.Point(630, 222);
            this.elmevelCustomInput027.Name = "elmevelCustomInput027";
            this.elmevelCustomInput027.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.elmevelCustomInput027.Size = new System.Drawing.Size(278, 71);
            this.elmevelCustomInput027.TabIndex = 6;
            this.elmevelCustomInput027.tax = false;
            this.elmevelCustomInput027.title = "عنوان 7";
            // 
            // elmevelSaveCancel1
            // 
            this.elmevelSaveCancel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.elmevelSaveCancel1.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.elmevelSaveCancel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.elmevelSaveCancel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elmevelSaveCancel1.Location = new System.Drawing.Point(0, 331);
            this.elmevelSaveCancel1.Name = "elmevelSaveCancel1";
            this.elmevelSaveCancel1.Size = new System.Drawing.Size(928, 58);
            this.elmevelSaveCancel1.TabIndex = 9;
            this.elmevelSaveCancel1.ElmevelSave += new System.EventHandler(this.elmevelSaveCancel1_ElmevelSave);
            this.elmevelSaveCancel1.ElmevelCancel += new System.EventHandler(this.elmevelSaveCancel1_ElmevelCancel);
            // 
            // frmKargoziniParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 389);
            this.Controls.Add(this.elmevelSaveCancel1);
            this.Controls.Add(this.elmevelCustomInput029);
            this.Controls.Add(this.elmevelCustomInput028);
            this.Controls.Add(this.elmevelCustomInput027);
            this.Controls.Add(this.elmevelCustomInput026);
            this.Controls.Add(this.elmevelCustomInput025);
            this.Controls.Add(this.elmevelCustomInput024);
            this.Controls.Add(this.elmevelCustomInput023);
            this.Controls.Add(this.elmevelCustomInput022);
            this.Controls.Add(this.elmevelCustomInput021);
            this.Name = "frmKargoziniParameter";
            this.Text = "پارامترهای کارگزینی";
            this.ResumeLayout(false);
        }

        private ElmevelCustomInput02 elmevelCustomInput021;
        private ElmevelCustomInput02 elmevelCustomInput022;
        private ElmevelCustomInput02 elmevelCustomInput023;
        private ElmevelCustomInput02 elmevelCustomInput026;
        private ElmevelCustomInput02 elmevelCustomInput025;
        private ElmevelCustomInput02 elmevelCustomInput024;
        private ElmevelCustomInput02 elmevelCustomInput029;
        private ElmevelCustomInput02 elmevelCustomInput028;
        private ElmevelCustomInput02 elmevelCustomInput027;
        private ElmevelSaveCancel elmevelSaveCancel1;
    }
}
