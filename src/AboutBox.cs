/*
 * Shows a fixed About dialog centred on its parent, with the application's product name and
 * version; the OK button closes it on Enter or Escape.
 */
using System;
using System.Windows.Forms;

namespace HerbertDotNet.Visualizer
{
    public class AboutBox : Form
    {
        private void InitializeComponent()
        {
            this.okButton = new Button();
            this.productNameLabel = new Label();
            this.versionLabel = new Label();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(197, 67);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // productNameLabel
            // 
            this.productNameLabel.AutoSize = true;
            this.productNameLabel.Location = new System.Drawing.Point(12, 12);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.TabIndex = 1;
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(12, 35);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.TabIndex = 2;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(284, 102);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.productNameLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button okButton;
        private Label productNameLabel;
        private Label versionLabel;

        public AboutBox()
        {
            // This creates the labels, so it must run before the lines below fill them.
            InitializeComponent();

            this.Text = String.Format("About {0}", Application.ProductName);
            productNameLabel.Text = Application.ProductName;
            versionLabel.Text = String.Format("Version {0}", Application.ProductVersion);
        }
    }
}
