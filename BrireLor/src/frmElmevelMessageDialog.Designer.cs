namespace BrireLor
{
    partial class frmElmevelMessageDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblMainMessage = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.Button3 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button1 = new System.Windows.Forms.Button();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.lblDetail = new System.Windows.Forms.Label();
            this.picDetailButton = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDetailButton)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMainMessage
            // 
            this.lblMainMessage.AutoSize = true;
            this.lblMainMessage.Location = new System.Drawing.Point(116, 9);
            this.lblMainMessage.Name = "lblMainMessage";
            this.lblMainMessage.Size = new System.Drawing.Size(35, 13);
            this.lblMainMessage.TabIndex = 0;
            this.lblMainMessage.Text = "label1";
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(157, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(100, 50);
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.Button3);
            this.pnlButtons.Controls.Add(this.Button2);
            this.pnlButtons.Controls.Add(this.Button1);
            this.pnlButtons.Location = new System.Drawing.Point(12, 182);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(200, 68);
            this.pnlButtons.TabIndex = 2;
            // 
            // Button3
            // 
            this.Button3.Location = new System.Drawing.Point(8, 29);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(75, 23);
            this.Button3.TabIndex = 0;
            this.Button3.Text = "Button3";
            this.Button3.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            this.Button2.Location = new System.Drawing.Point(89, 37);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(75, 23);
            this.Button2.TabIndex = 1;
            this.Button2.Text = "Button2";
            this.Button2.UseVisualStyleBackColor = true;
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(0, 0);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(75, 23);
            this.Button1.TabIndex = 2;
            this.Button1.Text = "Button1";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // pnlDetail
            // 
            this.pnlDetail.Controls.Add(this.lblDetail);
            this.pnlDetail.Controls.Add(this.picDetailButton);
            this.pnlDetail.Location = new System.Drawing.Point(5, 97);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(275, 69);
            this.pnlDetail.TabIndex = 3;
            // 
            // lblDetail
            // 
            this.lblDetail.AutoSize = true;
            this.lblDetail.Location = new System.Drawing.Point(183, 11);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(35, 13);
            this.lblDetail.TabIndex = 1;
            this.lblDetail.Text = "label1";
            // 
            // picDetailButton
            // 
            this.picDetailButton.Location = new System.Drawing.Point(0, 0);
            this.picDetailButton.Name = "picDetailButton";
            this.picDetailButton.Size = new System.Drawing.Size(100, 50);
            this.picDetailButton.TabIndex = 0;
            this.picDetailButton.TabStop = false;
            // 
            // frmElmevelMessageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.pnlDetail);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMainMessage);
            this.Name = "frmElmevelMessageDialog";
            this.Text = "frmElmevelMessageDialog";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDetailButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblMainMessage;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Panel pnlButtons;
        public System.Windows.Forms.Button Button3;
        public System.Windows.Forms.Button Button2;
        public System.Windows.Forms.Button Button1;
        public System.Windows.Forms.Panel pnlDetail;
        public System.Windows.Forms.Label lblDetail;
        public System.Windows.Forms.PictureBox picDetailButton;
    }
}
