using System;

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CustKey
{
    partial class CustKey : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbKeyF1;
        private System.Windows.Forms.ComboBox cbKeyF2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbKeyF3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbKeyF4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbKeyF1 = new System.Windows.Forms.ComboBox();
            this.cbKeyF2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbKeyF3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbKeyF4 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(32, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.Text = "F1";
            // 
            // cbKeyF1
            // 
            this.cbKeyF1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cbKeyF1.Location = new System.Drawing.Point(113, 17);
            this.cbKeyF1.Name = "cbKeyF1";
            this.cbKeyF1.Size = new System.Drawing.Size(132, 26);
            this.cbKeyF1.TabIndex = 1;
            // 
            // cbKeyF2
            // 
            this.cbKeyF2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cbKeyF2.Location = new System.Drawing.Point(113, 61);
            this.cbKeyF2.Name = "cbKeyF2";
            this.cbKeyF2.Size = new System.Drawing.Size(132, 26);
            this.cbKeyF2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(32, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 20);
            this.label2.Text = "F2";
            // 
            // cbKeyF3
            // 
            this.cbKeyF3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cbKeyF3.Location = new System.Drawing.Point(113, 102);
            this.cbKeyF3.Name = "cbKeyF3";
            this.cbKeyF3.Size = new System.Drawing.Size(132, 26);
            this.cbKeyF3.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(32, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 20);
            this.label3.Text = "F3";
            // 
            // cbKeyF4
            // 
            this.cbKeyF4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cbKeyF4.Location = new System.Drawing.Point(113, 142);
            this.cbKeyF4.Name = "cbKeyF4";
            this.cbKeyF4.Size = new System.Drawing.Size(132, 26);
            this.cbKeyF4.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(32, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 20);
            this.label4.Text = "F4";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnOK.Location = new System.Drawing.Point(22, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 32);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnCancel.Location = new System.Drawing.Point(161, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CustKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(270, 247);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbKeyF4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbKeyF3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbKeyF2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbKeyF1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustKey";
            this.Text = "Programmable  Key Button Setting";
            this.Load += new System.EventHandler(this.CustKey_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
