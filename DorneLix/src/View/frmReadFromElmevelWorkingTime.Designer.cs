using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorneLix.Core;
using DorneLix.Entity;
using DorneLix.Model;
using LanlaNor.Entities;
using LanlaNor;
using BrireLor;

namespace DorneLix.View
{
    partial class frmReadFromElmevelWorkingTime
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label lblState;
        private Label lblComment;
        private ElmevelProgressBar elmevelProgressBar1;

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.elmevelProgressBar1 = new ElmevelProgressBar();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.elmevelProgressBar1);
            this.groupBox1.Controls.Add(this.lblComment);
            this.groupBox1.Controls.Add(this.lblState);
            this.groupBox1.Location = new System.Drawing.Point(7, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // elmevelProgressBar1
            // 
            this.elmevelProgressBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.elmevelProgressBar1.Location = new System.Drawing.Point(25, 112);
            this.elmevelProgressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.elmevelProgressBar1.maximum = 100;
            this.elmevelProgressBar1.Name = "elmevelProgressBar1";
            this.elmevelProgressBar1.Size = new System.Drawing.Size(501, 26);
            this.elmevelProgressBar1.TabIndex = 2;
            this.elmevelProgressBar1.value = 0;
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(6, 82);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(539, 26);
            this.lblComment.TabIndex = 1;
            this.lblComment.Text = "...";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblState.Location = new System.Drawing.Point(6, 41);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(539, 26);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "...";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmReadFromElmevelWorkingTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 183);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmReadFromElmevelWorkingTime";
            this.Text = "خواندن اطلاعات کارکرد کارکنان";
            this.Shown += new System.EventHandler(this.frmReadFromElmevelWorkingTime_Shown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
