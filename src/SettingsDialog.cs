/*
 * Settings form whose controls are two-way bound to Properties.Settings.Default with
 * OnPropertyChanged updates, so each check, spin or path change is written into the settings
 * object as it happens, not when OK is pressed. OK and Cancel only set the DialogResult and close
 * the form. The matches path box is read-only, so the Browse button and its folder dialog are the
 * only way to change that setting here.
 */
using System;
using System.Windows.Forms;

namespace HerbertDotNet.Visualizer
{
    public class SettingsDialog : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.matchesDirLabel = new Label();
            this.matchesDirBrowseButton = new Button();
            this.seperatorLabel1 = new Label();
            this.selectMatchDirDialog = new FolderBrowserDialog();
            this.seperatorLabel2 = new Label();
            this.maxIterationsLabel = new Label();
            this.maxIterationsUpDown = new NumericUpDown();
            this.promptToSaveSolutionsCheckBox = new CheckBox();
            this.checkForUpdatesCheckBox = new CheckBox();
            this.matchesDirTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.maxIterationsUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(306, 179);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(387, 179);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // matchesDirLabel
            // 
            this.matchesDirLabel.AutoSize = true;
            this.matchesDirLabel.Location = new System.Drawing.Point(9, 75);
            this.matchesDirLabel.Name = "matchesDirLabel";
            this.matchesDirLabel.Size = new System.Drawing.Size(130, 13);
            this.matchesDirLabel.TabIndex = 5;
            this.matchesDirLabel.Text = "Default &matches directory:";
            // 
            // matchesDirBrowseButton
            // 
            this.matchesDirBrowseButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.matchesDirBrowseButton.Location = new System.Drawing.Point(387, 70);
            this.matchesDirBrowseButton.Name = "matchesDirBrowseButton";
            this.matchesDirBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.matchesDirBrowseButton.TabIndex = 7;
            this.matchesDirBrowseButton.Text = "&Browse...";
            this.matchesDirBrowseButton.UseVisualStyleBackColor = true;
            this.matchesDirBrowseButton.Click += new EventHandler(this.matchesDirBrowseButton_Click);
            // 
            // seperatorLabel1
            // 
            this.seperatorLabel1.BorderStyle = BorderStyle.Fixed3D;
            this.seperatorLabel1.Location = new System.Drawing.Point(12, 60);
            this.seperatorLabel1.Name = "seperatorLabel1";
            this.seperatorLabel1.Size = new System.Drawing.Size(450, 2);
            this.seperatorLabel1.TabIndex = 4;
            // 
            // selectMatchDirDialog
            // 
            this.selectMatchDirDialog.Description = "Select the default directory to which to launch the Load Match dialog.";
            this.selectMatchDirDialog.ShowNewFolderButton = false;
            // 
            // seperatorLabel2
            // 
            this.seperatorLabel2.BorderStyle = BorderStyle.Fixed3D;
            this.seperatorLabel2.Location = new System.Drawing.Point(12, 102);
            this.seperatorLabel2.Name = "seperatorLabel2";
            this.seperatorLabel2.Size = new System.Drawing.Size(450, 2);
            this.seperatorLabel2.TabIndex = 8;
            // 
            // maxIterationsLabel
            // 
            this.maxIterationsLabel.AutoSize = true;
            this.maxIterationsLabel.Location = new System.Drawing.Point(9, 116);
            this.maxIterationsLabel.Name = "maxIterationsLabel";
            this.maxIterationsLabel.Size = new System.Drawing.Size(163, 13);
            this.maxIterationsLabel.TabIndex = 9;
            this.maxIterationsLabel.Text = "Maximum &iterations for execution:";
            // 
            // maxIterationsUpDown
            // 
            this.maxIterationsUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::HerbertDotNet.Visualizer.Properties.Settings.Default, "ExecutionMaxIterations", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.maxIterationsUpDown.Increment = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxIterationsUpDown.Location = new System.Drawing.Point(178, 114);
            this.maxIterationsUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.maxIterationsUpDown.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxIterationsUpDown.Name = "maxIterationsUpDown";
            this.maxIterationsUpDown.Size = new System.Drawing.Size(100, 20);
            this.maxIterationsUpDown.TabIndex = 10;
            this.maxIterationsUpDown.ThousandsSeparator = true;
            this.maxIterationsUpDown.Value = global::HerbertDotNet.Visualizer.Properties.Settings.Default.ExecutionMaxIterations;
            // 
            // promptToSaveSolutionsCheckBox
            // 
            this.promptToSaveSolutionsCheckBox.AutoSize = true;
            this.promptToSaveSolutionsCheckBox.Checked = global::HerbertDotNet.Visualizer.Properties.Settings.Default.PromptToSaveSolutionsOnExit;
            this.promptToSaveSolutionsCheckBox.CheckState = CheckState.Checked;
            this.promptToSaveSolutionsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::HerbertDotNet.Visualizer.Properties.Settings.Default, "PromptToSaveSolutionsOnExit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.promptToSaveSolutionsCheckBox.Location = new System.Drawing.Point(12, 35);
            this.promptToSaveSolutionsCheckBox.Name = "promptToSaveSolutionsCheckBox";
            this.promptToSaveSolutionsCheckBox.Size = new System.Drawing.Size(175, 17);
            this.promptToSaveSolutionsCheckBox.TabIndex = 3;
            this.promptToSaveSolutionsCheckBox.Text = "Prompt to &save solutions on exit";
            this.promptToSaveSolutionsCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkForUpdatesCheckBox
            // 
            this.checkForUpdatesCheckBox.AutoSize = true;
            this.checkForUpdatesCheckBox.Checked = global::HerbertDotNet.Visualizer.Properties.Settings.Default.CheckForUpdatesOnStartup;
            this.checkForUpdatesCheckBox.CheckState = CheckState.Checked;
            this.checkForUpdatesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::HerbertDotNet.Visualizer.Properties.Settings.Default, "CheckForUpdatesOnStartup", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkForUpdatesCheckBox.Location = new System.Drawing.Point(12, 12);
            this.checkForUpdatesCheckBox.Name = "checkForUpdatesCheckBox";
            this.checkForUpdatesCheckBox.Size = new System.Drawing.Size(163, 17);
            this.checkForUpdatesCheckBox.TabIndex = 2;
            this.checkForUpdatesCheckBox.Text = "Check for &updates on startup";
            this.checkForUpdatesCheckBox.UseVisualStyleBackColor = true;
            // 
            // matchesDirTextBox
            // 
            this.matchesDirTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.matchesDirTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.matchesDirTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::HerbertDotNet.Visualizer.Properties.Settings.Default, "DefaultMatchesPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.matchesDirTextBox.Location = new System.Drawing.Point(145, 72);
            this.matchesDirTextBox.Name = "matchesDirTextBox";
            this.matchesDirTextBox.ReadOnly = true;
            this.matchesDirTextBox.Size = new System.Drawing.Size(236, 20);
            this.matchesDirTextBox.TabIndex = 6;
            this.matchesDirTextBox.Text = global::HerbertDotNet.Visualizer.Properties.Settings.Default.DefaultMatchesPath;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(474, 214);
            this.Controls.Add(this.maxIterationsUpDown);
            this.Controls.Add(this.maxIterationsLabel);
            this.Controls.Add(this.seperatorLabel2);
            this.Controls.Add(this.promptToSaveSolutionsCheckBox);
            this.Controls.Add(this.checkForUpdatesCheckBox);
            this.Controls.Add(this.seperatorLabel1);
            this.Controls.Add(this.matchesDirBrowseButton);
            this.Controls.Add(this.matchesDirTextBox);
            this.Controls.Add(this.matchesDirLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosed += new FormClosedEventHandler(this.SettingsDialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.maxIterationsUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        private System.ComponentModel.IContainer components;
        private Button okButton;
        private Button cancelButton;
        private Label matchesDirLabel;
        private TextBox matchesDirTextBox;
        private Button matchesDirBrowseButton;
        private Label seperatorLabel1;
        private CheckBox checkForUpdatesCheckBox;
        private FolderBrowserDialog selectMatchDirDialog;
        private CheckBox promptToSaveSolutionsCheckBox;
        private Label seperatorLabel2;
        private Label maxIterationsLabel;
        /// <summary>
        /// Allowed range is 10,000 to 10,000,000 in steps of 10,000, with thousands separators
        /// shown.
        /// </summary>
        private NumericUpDown maxIterationsUpDown;

        public SettingsDialog()
        {
            InitializeComponent();
        }

        void SettingsDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        void matchesDirBrowseButton_Click(object sender, EventArgs e)
        {
            DialogResult result = selectMatchDirDialog.ShowDialog();

            // Cancelling the folder dialog keeps the current path and setting unchanged.
            if (result != DialogResult.OK)
            {
                return;
            }

            // Because the Text binding updates on property change, this assignment also stores the
            // path in DefaultMatchesPath.
            matchesDirTextBox.Text = selectMatchDirDialog.SelectedPath;
        }
    }
}
