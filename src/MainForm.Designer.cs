namespace HerbertDotNet.Visualizer
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.levelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelLoadMatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.levelClearSolutionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelLoadSolutionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelSaveSolutionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelSaveSolutionsAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programRunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programPauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programStepBackwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programStepForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.programDecreaseSpeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programIncreaseSpeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.programRevertToBestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programRevertAllToBestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTraceExecutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDisplayBackgroundPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewStatusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpGettingStartedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpCheckForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.helpAboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.generalStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.programLengthStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.programScoreStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.charToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.infoToolStrip = new System.Windows.Forms.ToolStrip();
            this.levelNameToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.totalScoreToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.levelBestScoreToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.levelScrollBar = new System.Windows.Forms.VScrollBar();
            this.levelViewer = new HerbertLevelViewer();
            this.levelContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyCurrentViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLevelImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.programToolStrip = new System.Windows.Forms.ToolStrip();
            this.runToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pauseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stepBackwardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stepForwardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.decreaseSpeedToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.increaseSpeedToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.executionSpeedToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.revertAllToBestProgramtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.revertToBestProgramtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.loadMatchDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.loadLevelDialog = new System.Windows.Forms.OpenFileDialog();
            this.loadSolutionsFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveSolutionsFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.errorToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.codeSelectionTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.infoToolStrip.SuspendLayout();
            this.levelContextMenuStrip.SuspendLayout();
            this.programToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelToolStripMenuItem,
            this.programToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(464, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // levelToolStripMenuItem
            // 
            this.levelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelResetToolStripMenuItem,
            this.levelLoadToolStripMenuItem,
            this.levelLoadMatchToolStripMenuItem,
            this.levelToolStripSeparator1,
            this.levelClearSolutionsToolStripMenuItem,
            this.levelLoadSolutionsToolStripMenuItem,
            this.levelSaveSolutionsToolStripMenuItem,
            this.levelSaveSolutionsAsToolStripMenuItem});
            this.levelToolStripMenuItem.Name = "levelToolStripMenuItem";
            this.levelToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.levelToolStripMenuItem.Text = "&Level";
            // 
            // levelResetToolStripMenuItem
            // 
            this.levelResetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("levelResetToolStripMenuItem.Image")));
            this.levelResetToolStripMenuItem.Name = "levelResetToolStripMenuItem";
            this.levelResetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.levelResetToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.levelResetToolStripMenuItem.Text = "&Reset";
            this.levelResetToolStripMenuItem.Click += new System.EventHandler(this.levelResetToolStripMenuItem_Click);
            // 
            // levelLoadToolStripMenuItem
            // 
            this.levelLoadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("levelLoadToolStripMenuItem.Image")));
            this.levelLoadToolStripMenuItem.Name = "levelLoadToolStripMenuItem";
            this.levelLoadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.levelLoadToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.levelLoadToolStripMenuItem.Text = "Load &Level...";
            this.levelLoadToolStripMenuItem.Click += new System.EventHandler(this.levelLoadToolStripMenuItem_Click);
            // 
            // levelLoadMatchToolStripMenuItem
            // 
            this.levelLoadMatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("levelLoadMatchToolStripMenuItem.Image")));
            this.levelLoadMatchToolStripMenuItem.Name = "levelLoadMatchToolStripMenuItem";
            this.levelLoadMatchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.levelLoadMatchToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.levelLoadMatchToolStripMenuItem.Text = "Load &Match...";
            this.levelLoadMatchToolStripMenuItem.Click += new System.EventHandler(this.levelLoadMatchToolStripMenuItem_Click);
            // 
            // levelToolStripSeparator1
            // 
            this.levelToolStripSeparator1.Name = "levelToolStripSeparator1";
            this.levelToolStripSeparator1.Size = new System.Drawing.Size(230, 6);
            // 
            // levelClearSolutionsToolStripMenuItem
            // 
            this.levelClearSolutionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("levelClearSolutionsToolStripMenuItem.Image")));
            this.levelClearSolutionsToolStripMenuItem.Name = "levelClearSolutionsToolStripMenuItem";
            this.levelClearSolutionsToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.levelClearSolutionsToolStripMenuItem.Text = "&Clear Solutions";
            this.levelClearSolutionsToolStripMenuItem.Click += new System.EventHandler(this.levelClearSolutionsToolStripMenuItem_Click);
            // 
            // levelLoadSolutionsToolStripMenuItem
            // 
            this.levelLoadSolutionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("levelLoadSolutionsToolStripMenuItem.Image")));
            this.levelLoadSolutionsToolStripMenuItem.Name = "levelLoadSolutionsToolStripMenuItem";
            this.levelLoadSolutionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.levelLoadSolutionsToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.levelLoadSolutionsToolStripMenuItem.Text = "Load &Solutions...";
            this.levelLoadSolutionsToolStripMenuItem.Click += new System.EventHandler(this.levelLoadSolutionsToolStripMenuItem_Click);
            // 
            // levelSaveSolutionsToolStripMenuItem
            // 
            this.levelSaveSolutionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("levelSaveSolutionsToolStripMenuItem.Image")));
            this.levelSaveSolutionsToolStripMenuItem.Name = "levelSaveSolutionsToolStripMenuItem";
            this.levelSaveSolutionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.levelSaveSolutionsToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.levelSaveSolutionsToolStripMenuItem.Text = "&Save Solutions";
            this.levelSaveSolutionsToolStripMenuItem.Click += new System.EventHandler(this.levelSaveSolutionsToolStripMenuItem_Click);
            // 
            // levelSaveSolutionsAsToolStripMenuItem
            // 
            this.levelSaveSolutionsAsToolStripMenuItem.Name = "levelSaveSolutionsAsToolStripMenuItem";
            this.levelSaveSolutionsAsToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.levelSaveSolutionsAsToolStripMenuItem.Text = "&Save Solutions As...";
            this.levelSaveSolutionsAsToolStripMenuItem.Click += new System.EventHandler(this.levelSaveSolutionsAsToolStripMenuItem_Click);
            // 
            // programToolStripMenuItem
            // 
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programRunToolStripMenuItem,
            this.programPauseToolStripMenuItem,
            this.programStopToolStripMenuItem,
            this.programStepBackwardToolStripMenuItem,
            this.programStepForwardToolStripMenuItem,
            this.programToolStripSeparator1,
            this.programDecreaseSpeedToolStripMenuItem,
            this.programIncreaseSpeedToolStripMenuItem,
            this.programToolStripSeparator2,
            this.programRevertToBestToolStripMenuItem,
            this.programRevertAllToBestToolStripMenuItem});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            this.programToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.programToolStripMenuItem.Text = "&Program";
            // 
            // programRunToolStripMenuItem
            // 
            this.programRunToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.run;
            this.programRunToolStripMenuItem.Name = "programRunToolStripMenuItem";
            this.programRunToolStripMenuItem.ShortcutKeyDisplayString = "Play/Pause";
            this.programRunToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programRunToolStripMenuItem.Text = "&Run";
            this.programRunToolStripMenuItem.EnabledChanged += new System.EventHandler(this.programRunToolStripMenuItem_EnabledChanged);
            this.programRunToolStripMenuItem.VisibleChanged += new System.EventHandler(this.programRunToolStripMenuItem_VisibleChanged);
            this.programRunToolStripMenuItem.Click += new System.EventHandler(this.programRunToolStripMenuItem_Click);
            // 
            // programPauseToolStripMenuItem
            // 
            this.programPauseToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.pause;
            this.programPauseToolStripMenuItem.Name = "programPauseToolStripMenuItem";
            this.programPauseToolStripMenuItem.ShortcutKeyDisplayString = "Play/Pause";
            this.programPauseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.programPauseToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programPauseToolStripMenuItem.Text = "&Pause";
            this.programPauseToolStripMenuItem.Visible = false;
            this.programPauseToolStripMenuItem.EnabledChanged += new System.EventHandler(this.programPauseToolStripMenuItem_EnabledChanged);
            this.programPauseToolStripMenuItem.VisibleChanged += new System.EventHandler(this.programPauseToolStripMenuItem_VisibleChanged);
            this.programPauseToolStripMenuItem.Click += new System.EventHandler(this.programPauseToolStripMenuItem_Click);
            // 
            // programStopToolStripMenuItem
            // 
            this.programStopToolStripMenuItem.Enabled = false;
            this.programStopToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.stop;
            this.programStopToolStripMenuItem.Name = "programStopToolStripMenuItem";
            this.programStopToolStripMenuItem.ShortcutKeyDisplayString = "Stop";
            this.programStopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.programStopToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programStopToolStripMenuItem.Text = "&Stop";
            this.programStopToolStripMenuItem.EnabledChanged += new System.EventHandler(this.programStopToolStripMenuItem_EnabledChanged);
            this.programStopToolStripMenuItem.Click += new System.EventHandler(this.programStopToolStripMenuItem_Click);
            // 
            // programStepBackwardToolStripMenuItem
            // 
            this.programStepBackwardToolStripMenuItem.Enabled = false;
            this.programStepBackwardToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.stepBackward;
            this.programStepBackwardToolStripMenuItem.Name = "programStepBackwardToolStripMenuItem";
            this.programStepBackwardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left)));
            this.programStepBackwardToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programStepBackwardToolStripMenuItem.Text = "Step &Backward";
            this.programStepBackwardToolStripMenuItem.EnabledChanged += new System.EventHandler(this.programStepBackwardToolStripMenuItem_EnabledChanged);
            this.programStepBackwardToolStripMenuItem.Click += new System.EventHandler(this.programStepBackwardToolStripMenuItem_Click);
            // 
            // programStepForwardToolStripMenuItem
            // 
            this.programStepForwardToolStripMenuItem.Enabled = false;
            this.programStepForwardToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.stepForward;
            this.programStepForwardToolStripMenuItem.Name = "programStepForwardToolStripMenuItem";
            this.programStepForwardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
            this.programStepForwardToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programStepForwardToolStripMenuItem.Text = "Step &Forward";
            this.programStepForwardToolStripMenuItem.EnabledChanged += new System.EventHandler(this.programStepForwardToolStripMenuItem_EnabledChanged);
            this.programStepForwardToolStripMenuItem.Click += new System.EventHandler(this.programStepForwardToolStripMenuItem_Click);
            // 
            // programToolStripSeparator1
            // 
            this.programToolStripSeparator1.Name = "programToolStripSeparator1";
            this.programToolStripSeparator1.Size = new System.Drawing.Size(232, 6);
            // 
            // programDecreaseSpeedToolStripMenuItem
            // 
            this.programDecreaseSpeedToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.decreaseSpeed;
            this.programDecreaseSpeedToolStripMenuItem.Name = "programDecreaseSpeedToolStripMenuItem";
            this.programDecreaseSpeedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.programDecreaseSpeedToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programDecreaseSpeedToolStripMenuItem.Text = "&Decrease Speed";
            this.programDecreaseSpeedToolStripMenuItem.EnabledChanged += new System.EventHandler(this.programDecreaseSpeedToolStripMenuItem_EnabledChanged);
            this.programDecreaseSpeedToolStripMenuItem.Click += new System.EventHandler(this.programDecreaseSpeedToolStripMenuItem_Click);
            // 
            // programIncreaseSpeedToolStripMenuItem
            // 
            this.programIncreaseSpeedToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.increaseSpeed;
            this.programIncreaseSpeedToolStripMenuItem.Name = "programIncreaseSpeedToolStripMenuItem";
            this.programIncreaseSpeedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.programIncreaseSpeedToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programIncreaseSpeedToolStripMenuItem.Text = "&Increase Speed";
            this.programIncreaseSpeedToolStripMenuItem.EnabledChanged += new System.EventHandler(this.programIncreaseSpeedToolStripMenuItem_EnabledChanged);
            this.programIncreaseSpeedToolStripMenuItem.Click += new System.EventHandler(this.programIncreaseSpeedToolStripMenuItem_Click);
            // 
            // programToolStripSeparator2
            // 
            this.programToolStripSeparator2.Name = "programToolStripSeparator2";
            this.programToolStripSeparator2.Size = new System.Drawing.Size(232, 6);
            // 
            // programRevertToBestToolStripMenuItem
            // 
            this.programRevertToBestToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.revert;
            this.programRevertToBestToolStripMenuItem.Name = "programRevertToBestToolStripMenuItem";
            this.programRevertToBestToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Backspace";
            this.programRevertToBestToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programRevertToBestToolStripMenuItem.Text = "&Revert to Best";
            this.programRevertToBestToolStripMenuItem.Click += new System.EventHandler(this.programRevertToBestToolStripMenuItem_Click);
            // 
            // programRevertAllToBestToolStripMenuItem
            // 
            this.programRevertAllToBestToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.revert_all;
            this.programRevertAllToBestToolStripMenuItem.Name = "programRevertAllToBestToolStripMenuItem";
            this.programRevertAllToBestToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.programRevertAllToBestToolStripMenuItem.Text = "&Revert All to Best";
            this.programRevertAllToBestToolStripMenuItem.Click += new System.EventHandler(this.programRevertAllToBestToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewTraceExecutionToolStripMenuItem,
            this.viewDisplayBackgroundPathToolStripMenuItem,
            this.toolStripSeparator2,
            this.viewToolBarToolStripMenuItem,
            this.viewStatusBarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // viewTraceExecutionToolStripMenuItem
            // 
            this.viewTraceExecutionToolStripMenuItem.Checked = global::HerbertDotNet.Visualizer.Properties.Settings.Default.MainFormTraceExecution;
            this.viewTraceExecutionToolStripMenuItem.CheckOnClick = true;
            this.viewTraceExecutionToolStripMenuItem.Name = "viewTraceExecutionToolStripMenuItem";
            this.viewTraceExecutionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.viewTraceExecutionToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.viewTraceExecutionToolStripMenuItem.Text = "&Trace Execution";
            this.viewTraceExecutionToolStripMenuItem.CheckedChanged += new System.EventHandler(this.viewTraceExecutionToolStripMenuItem_CheckedChanged);
            // 
            // viewDisplayBackgroundPathToolStripMenuItem
            // 
            this.viewDisplayBackgroundPathToolStripMenuItem.Checked = global::HerbertDotNet.Visualizer.Properties.Settings.Default.MainFormDisplayPath;
            this.viewDisplayBackgroundPathToolStripMenuItem.CheckOnClick = true;
            this.viewDisplayBackgroundPathToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewDisplayBackgroundPathToolStripMenuItem.Name = "viewDisplayBackgroundPathToolStripMenuItem";
            this.viewDisplayBackgroundPathToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.viewDisplayBackgroundPathToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.viewDisplayBackgroundPathToolStripMenuItem.Text = "Display &path as you type";
            this.viewDisplayBackgroundPathToolStripMenuItem.CheckedChanged += new System.EventHandler(this.viewDisplayBackgroundPathToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(245, 6);
            // 
            // viewToolBarToolStripMenuItem
            // 
            this.viewToolBarToolStripMenuItem.Checked = global::HerbertDotNet.Visualizer.Properties.Settings.Default.MainFormShowToolBar;
            this.viewToolBarToolStripMenuItem.CheckOnClick = true;
            this.viewToolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewToolBarToolStripMenuItem.Name = "viewToolBarToolStripMenuItem";
            this.viewToolBarToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.viewToolBarToolStripMenuItem.Text = "&Tool Bar";
            this.viewToolBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.viewToolBarToolStripMenuItem_CheckedChanged);
            // 
            // viewStatusBarToolStripMenuItem
            // 
            this.viewStatusBarToolStripMenuItem.Checked = global::HerbertDotNet.Visualizer.Properties.Settings.Default.MainFormShowStatusBar;
            this.viewStatusBarToolStripMenuItem.CheckOnClick = true;
            this.viewStatusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.viewStatusBarToolStripMenuItem.Name = "viewStatusBarToolStripMenuItem";
            this.viewStatusBarToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.viewStatusBarToolStripMenuItem.Text = "&Status Bar";
            this.viewStatusBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.viewStatusBarToolStripMenuItem_CheckedChanged);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpGettingStartedToolStripMenuItem,
            this.helpForumToolStripMenuItem,
            this.helpSendFeedbackToolStripMenuItem,
            this.helpToolStripSeparator1,
            this.helpCheckForUpdatesToolStripMenuItem,
            this.toolStripSeparator3,
            this.helpAboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpGettingStartedToolStripMenuItem
            // 
            this.helpGettingStartedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpGettingStartedToolStripMenuItem.Image")));
            this.helpGettingStartedToolStripMenuItem.Name = "helpGettingStartedToolStripMenuItem";
            this.helpGettingStartedToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpGettingStartedToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.helpGettingStartedToolStripMenuItem.Text = "&Getting Started...";
            this.helpGettingStartedToolStripMenuItem.Click += new System.EventHandler(this.helpGettingStartedToolStripMenuItem_Click);
            // 
            // helpForumToolStripMenuItem
            // 
            this.helpForumToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpForumToolStripMenuItem.Image")));
            this.helpForumToolStripMenuItem.Name = "helpForumToolStripMenuItem";
            this.helpForumToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.helpForumToolStripMenuItem.Text = "&Forum";
            this.helpForumToolStripMenuItem.Click += new System.EventHandler(this.helpForumToolStripMenuItem_Click);
            // 
            // helpSendFeedbackToolStripMenuItem
            // 
            this.helpSendFeedbackToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpSendFeedbackToolStripMenuItem.Image")));
            this.helpSendFeedbackToolStripMenuItem.Name = "helpSendFeedbackToolStripMenuItem";
            this.helpSendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.helpSendFeedbackToolStripMenuItem.Text = "&Send feedback or bug report...";
            this.helpSendFeedbackToolStripMenuItem.Click += new System.EventHandler(this.helpSendFeedbackToolStripMenuItem_Click);
            // 
            // helpToolStripSeparator1
            // 
            this.helpToolStripSeparator1.Name = "helpToolStripSeparator1";
            this.helpToolStripSeparator1.Size = new System.Drawing.Size(230, 6);
            // 
            // helpCheckForUpdatesToolStripMenuItem
            // 
            this.helpCheckForUpdatesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpCheckForUpdatesToolStripMenuItem.Image")));
            this.helpCheckForUpdatesToolStripMenuItem.Name = "helpCheckForUpdatesToolStripMenuItem";
            this.helpCheckForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.helpCheckForUpdatesToolStripMenuItem.Text = "&Check for Updates...";
            this.helpCheckForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.helpCheckForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(230, 6);
            // 
            // helpAboutToolStripMenuItem
            // 
            this.helpAboutToolStripMenuItem.Image = global::HerbertDotNet.Visualizer.Properties.Resources.robot_0;
            this.helpAboutToolStripMenuItem.Name = "helpAboutToolStripMenuItem";
            this.helpAboutToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.helpAboutToolStripMenuItem.Text = "&About...";
            this.helpAboutToolStripMenuItem.Click += new System.EventHandler(this.helpAboutToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.settingsToolStripMenuItem.Text = "&Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalStatusLabel,
            this.programLengthStatusLabel,
            this.programScoreStatusLabel,
            this.charToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 582);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(464, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // generalStatusLabel
            // 
            this.generalStatusLabel.Name = "generalStatusLabel";
            this.generalStatusLabel.Size = new System.Drawing.Size(206, 17);
            this.generalStatusLabel.Spring = true;
            this.generalStatusLabel.Text = "Ready";
            this.generalStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // programLengthStatusLabel
            // 
            this.programLengthStatusLabel.AutoSize = false;
            this.programLengthStatusLabel.Name = "programLengthStatusLabel";
            this.programLengthStatusLabel.Size = new System.Drawing.Size(100, 17);
            this.programLengthStatusLabel.Text = "prog length";
            this.programLengthStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // programScoreStatusLabel
            // 
            this.programScoreStatusLabel.AutoSize = false;
            this.programScoreStatusLabel.Name = "programScoreStatusLabel";
            this.programScoreStatusLabel.Size = new System.Drawing.Size(100, 17);
            this.programScoreStatusLabel.Text = "prog score";
            this.programScoreStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // charToolStripStatusLabel
            // 
            this.charToolStripStatusLabel.AutoSize = false;
            this.charToolStripStatusLabel.Name = "charToolStripStatusLabel";
            this.charToolStripStatusLabel.Size = new System.Drawing.Size(43, 17);
            this.charToolStripStatusLabel.Text = "Ch X";
            this.charToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.infoToolStrip);
            this.splitContainer.Panel1.Controls.Add(this.levelScrollBar);
            this.splitContainer.Panel1.Controls.Add(this.levelViewer);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.codeTextBox);
            this.splitContainer.Panel2.Controls.Add(this.programToolStrip);
            this.splitContainer.Panel2MinSize = 80;
            this.splitContainer.Size = new System.Drawing.Size(464, 558);
            this.splitContainer.SplitterDistance = 440;
            this.splitContainer.TabIndex = 1;
            this.splitContainer.DoubleClick += new System.EventHandler(this.splitContainer_DoubleClick);
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
            // 
            // infoToolStrip
            // 
            this.infoToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoToolStrip.AutoSize = false;
            this.infoToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.infoToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.infoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelNameToolStripLabel,
            this.totalScoreToolStripLabel,
            this.levelBestScoreToolStripLabel});
            this.infoToolStrip.Location = new System.Drawing.Point(0, 0);
            this.infoToolStrip.Name = "infoToolStrip";
            this.infoToolStrip.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.infoToolStrip.Size = new System.Drawing.Size(447, 25);
            this.infoToolStrip.TabIndex = 0;
            // 
            // levelNameToolStripLabel
            // 
            this.levelNameToolStripLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.levelNameToolStripLabel.Name = "levelNameToolStripLabel";
            this.levelNameToolStripLabel.Size = new System.Drawing.Size(34, 22);
            this.levelNameToolStripLabel.Text = "level";
            // 
            // totalScoreToolStripLabel
            // 
            this.totalScoreToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.totalScoreToolStripLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.totalScoreToolStripLabel.Name = "totalScoreToolStripLabel";
            this.totalScoreToolStripLabel.Size = new System.Drawing.Size(62, 22);
            this.totalScoreToolStripLabel.Text = "total score";
            // 
            // levelBestScoreToolStripLabel
            // 
            this.levelBestScoreToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.levelBestScoreToolStripLabel.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.levelBestScoreToolStripLabel.Name = "levelBestScoreToolStripLabel";
            this.levelBestScoreToolStripLabel.Size = new System.Drawing.Size(82, 22);
            this.levelBestScoreToolStripLabel.Text = "levelBestScore";
            // 
            // levelScrollBar
            // 
            this.levelScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.levelScrollBar.LargeChange = 1;
            this.levelScrollBar.Location = new System.Drawing.Point(447, 0);
            this.levelScrollBar.Maximum = 0;
            this.levelScrollBar.Name = "levelScrollBar";
            this.levelScrollBar.Size = new System.Drawing.Size(17, 440);
            this.levelScrollBar.TabIndex = 2;
            this.levelScrollBar.ValueChanged += new System.EventHandler(this.levelScrollBar_ValueChanged);
            this.levelScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.levelScrollBar_Scroll);
            // 
            // levelViewer
            // 
            this.levelViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.levelViewer.BackColor = System.Drawing.Color.White;
            this.levelViewer.BackgroundPath = null;
            this.levelViewer.ContextMenuStrip = this.levelContextMenuStrip;
            this.levelViewer.Level = null;
            this.levelViewer.Location = new System.Drawing.Point(0, 25);
            this.levelViewer.Margin = new System.Windows.Forms.Padding(0);
            this.levelViewer.Name = "levelViewer";
            this.levelViewer.Program = null;
            this.levelViewer.Size = new System.Drawing.Size(447, 415);
            this.levelViewer.TabIndex = 1;
            this.levelViewer.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.levelViewer_MouseWheel);
            this.levelViewer.CurrentRunStateChanged += new System.EventHandler<System.EventArgs>(this.levelViewer_CurrentRunStateChanged);
            this.levelViewer.RuntimeError += new System.EventHandler<RuntimeErrorEventArgs>(this.levelViewer_RuntimeError);
            // 
            // levelContextMenuStrip
            // 
            this.levelContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCurrentViewToolStripMenuItem,
            this.copyLevelImageToolStripMenuItem});
            this.levelContextMenuStrip.Name = "levelContextMenuStrip";
            this.levelContextMenuStrip.ShowImageMargin = false;
            this.levelContextMenuStrip.Size = new System.Drawing.Size(218, 70);
            // 
            // copyCurrentViewToolStripMenuItem
            // 
            this.copyCurrentViewToolStripMenuItem.Name = "copyCurrentViewToolStripMenuItem";
            this.copyCurrentViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyCurrentViewToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.copyCurrentViewToolStripMenuItem.Text = "Copy Current &View";
            this.copyCurrentViewToolStripMenuItem.Click += new System.EventHandler(this.levelCopyCurrentViewToolStripMenuItem_Click);
            // 
            // copyLevelImageToolStripMenuItem
            // 
            this.copyLevelImageToolStripMenuItem.Name = "copyLevelImageToolStripMenuItem";
            this.copyLevelImageToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.copyLevelImageToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.copyLevelImageToolStripMenuItem.Text = "Copy &Level Image";
            this.copyLevelImageToolStripMenuItem.Click += new System.EventHandler(this.levelCopyLevelImageToolStripMenuItem_Click);
            // 
            // codeTextBox
            // 
            this.codeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeTextBox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeTextBox.HideSelection = false;
            this.codeTextBox.Location = new System.Drawing.Point(0, 25);
            this.codeTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.codeTextBox.Multiline = true;
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.codeTextBox.Size = new System.Drawing.Size(464, 89);
            this.codeTextBox.TabIndex = 1;
            this.codeTextBox.TextChanged += new System.EventHandler(this.codeTextBox_TextChanged);
            this.codeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.codeTextBox_KeyPress);
            // 
            // programToolStrip
            // 
            this.programToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.programToolStrip.AutoSize = false;
            this.programToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.programToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.programToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runToolStripButton,
            this.pauseToolStripButton,
            this.stopToolStripButton,
            this.stepBackwardToolStripButton,
            this.stepForwardToolStripButton,
            this.toolStripSeparator1,
            this.decreaseSpeedToolStripButton,
            this.increaseSpeedToolStripButton,
            this.executionSpeedToolStripLabel,
            this.revertAllToBestProgramtoolStripButton,
            this.revertToBestProgramtoolStripButton});
            this.programToolStrip.Location = new System.Drawing.Point(0, 0);
            this.programToolStrip.Name = "programToolStrip";
            this.programToolStrip.Size = new System.Drawing.Size(464, 25);
            this.programToolStrip.TabIndex = 0;
            this.programToolStrip.Text = "toolStrip";
            // 
            // runToolStripButton
            // 
            this.runToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runToolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.run;
            this.runToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.runToolStripButton.Name = "runToolStripButton";
            this.runToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.runToolStripButton.Text = "&Run";
            this.runToolStripButton.Click += new System.EventHandler(this.runToolStripButton_Click);
            // 
            // pauseToolStripButton
            // 
            this.pauseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pauseToolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.pause;
            this.pauseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pauseToolStripButton.Name = "pauseToolStripButton";
            this.pauseToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pauseToolStripButton.Text = "&Pause";
            this.pauseToolStripButton.Visible = false;
            this.pauseToolStripButton.Click += new System.EventHandler(this.pauseToolStripButton_Click);
            // 
            // stopToolStripButton
            // 
            this.stopToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopToolStripButton.Enabled = false;
            this.stopToolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.stop;
            this.stopToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopToolStripButton.Name = "stopToolStripButton";
            this.stopToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stopToolStripButton.Text = "&Stop";
            this.stopToolStripButton.Click += new System.EventHandler(this.stopToolStripButton_Click);
            // 
            // stepBackwardToolStripButton
            // 
            this.stepBackwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stepBackwardToolStripButton.Enabled = false;
            this.stepBackwardToolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.stepBackward;
            this.stepBackwardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepBackwardToolStripButton.Name = "stepBackwardToolStripButton";
            this.stepBackwardToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stepBackwardToolStripButton.Text = "Step &Backward";
            this.stepBackwardToolStripButton.Click += new System.EventHandler(this.stepBackwardToolStripButton_Click);
            // 
            // stepForwardToolStripButton
            // 
            this.stepForwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stepForwardToolStripButton.Enabled = false;
            this.stepForwardToolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.stepForward;
            this.stepForwardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepForwardToolStripButton.Name = "stepForwardToolStripButton";
            this.stepForwardToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stepForwardToolStripButton.Text = "Step &Forward";
            this.stepForwardToolStripButton.Click += new System.EventHandler(this.stepForwardToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // decreaseSpeedToolStripButton
            // 
            this.decreaseSpeedToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.decreaseSpeedToolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.decreaseSpeed;
            this.decreaseSpeedToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.decreaseSpeedToolStripButton.Name = "decreaseSpeedToolStripButton";
            this.decreaseSpeedToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.decreaseSpeedToolStripButton.Text = "&Decrease Speed";
            this.decreaseSpeedToolStripButton.Click += new System.EventHandler(this.decreaseSpeedToolStripButton_Click);
            // 
            // increaseSpeedToolStripButton
            // 
            this.increaseSpeedToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.increaseSpeedToolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.increaseSpeed;
            this.increaseSpeedToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.increaseSpeedToolStripButton.Name = "increaseSpeedToolStripButton";
            this.increaseSpeedToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.increaseSpeedToolStripButton.Text = "&Increase Speed";
            this.increaseSpeedToolStripButton.Click += new System.EventHandler(this.increaseSpeedToolStripButton_Click);
            // 
            // executionSpeedToolStripLabel
            // 
            this.executionSpeedToolStripLabel.Name = "executionSpeedToolStripLabel";
            this.executionSpeedToolStripLabel.Size = new System.Drawing.Size(38, 22);
            this.executionSpeedToolStripLabel.Text = "speed";
            // 
            // revertAllToBestProgramtoolStripButton
            // 
            this.revertAllToBestProgramtoolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.revertAllToBestProgramtoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.revertAllToBestProgramtoolStripButton.Image = global::HerbertDotNet.Visualizer.Properties.Resources.revert_all;
            this.revertAllToBestProgramtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.revertAllToBestProgramtoolStripButton.Name = "revertAllToBestProgramtoolStripButton";
            this.revertAllToBestProgramtoolStripButton.Size = new System.Drawing.Size(23, 22);
            this.revertAllToBestProgramtoolStripButton.Text = "&Revert All to Best";
            this.revertAllToBestProgramtoolStripButton.Click += new System.EventHandler(this.revertAllToBestProgramtoolStripButton_Click);
            // 
            // revertToBestProgramtoolStripButton
            // 
            this.revertToBestProgramtoolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.revertToBestProgramtoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.revertToBestProgramtoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("revertToBestProgramtoolStripButton.Image")));
            this.revertToBestProgramtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.revertToBestProgramtoolStripButton.Name = "revertToBestProgramtoolStripButton";
            this.revertToBestProgramtoolStripButton.Size = new System.Drawing.Size(23, 22);
            this.revertToBestProgramtoolStripButton.Text = "&Revert to Best";
            this.revertToBestProgramtoolStripButton.Click += new System.EventHandler(this.revertToBestProgramtoolStripButton_Click);
            // 
            // loadMatchDialog
            // 
            this.loadMatchDialog.Description = "Select a folder that contains the files for each level in a match.";
            this.loadMatchDialog.ShowNewFolderButton = false;
            // 
            // loadLevelDialog
            // 
            this.loadLevelDialog.DefaultExt = "txt";
            this.loadLevelDialog.Filter = "Herbert Levels (*.txt)|*.txt";
            this.loadLevelDialog.Title = "Load Level";
            // 
            // loadSolutionsFileDialog
            // 
            this.loadSolutionsFileDialog.DefaultExt = "sol";
            this.loadSolutionsFileDialog.Filter = "Herbert Level Solutions (*.sol)|*.sol";
            this.loadSolutionsFileDialog.Title = "Load Solutions";
            // 
            // saveSolutionsFileDialog
            // 
            this.saveSolutionsFileDialog.DefaultExt = "sol";
            this.saveSolutionsFileDialog.Filter = "Herbert Level Solutions (*.sol)|*.sol";
            this.saveSolutionsFileDialog.Title = "Save Solutions";
            // 
            // errorToolTip
            // 
            this.errorToolTip.IsBalloon = true;
            // 
            // codeSelectionTimer
            // 
            this.codeSelectionTimer.Enabled = true;
            this.codeSelectionTimer.Interval = 50;
            this.codeSelectionTimer.Tick += new System.EventHandler(this.codeSelectionTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 604);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "Herbert.NET Visualizer";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.infoToolStrip.ResumeLayout(false);
            this.infoToolStrip.PerformLayout();
            this.levelContextMenuStrip.ResumeLayout(false);
            this.programToolStrip.ResumeLayout(false);
            this.programToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem levelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem helpAboutToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.VScrollBar levelScrollBar;
        private HerbertLevelViewer levelViewer;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.ToolStrip programToolStrip;
        private System.Windows.Forms.ToolStripMenuItem levelLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem levelLoadMatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator levelToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem levelResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewStatusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolBarToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog loadMatchDialog;
        private System.Windows.Forms.OpenFileDialog loadLevelDialog;
        private System.Windows.Forms.ToolStripButton runToolStripButton;
        private System.Windows.Forms.ToolStripButton stopToolStripButton;
        private System.Windows.Forms.ToolStripButton pauseToolStripButton;
        private System.Windows.Forms.ToolStripButton decreaseSpeedToolStripButton;
        private System.Windows.Forms.ToolStripButton increaseSpeedToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton stepBackwardToolStripButton;
        private System.Windows.Forms.ToolStripButton stepForwardToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem helpSendFeedbackToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator helpToolStripSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel generalStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel programLengthStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel programScoreStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem viewTraceExecutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem viewDisplayBackgroundPathToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel executionSpeedToolStripLabel;
        private System.Windows.Forms.ToolStripMenuItem programRunToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programPauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programStopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator programToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem programIncreaseSpeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programDecreaseSpeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programStepBackwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programStepForwardToolStripMenuItem;
        private System.Windows.Forms.ToolStrip infoToolStrip;
        private System.Windows.Forms.ToolStripLabel levelNameToolStripLabel;
        private System.Windows.Forms.ToolStripLabel totalScoreToolStripLabel;
        private System.Windows.Forms.ToolStripLabel levelBestScoreToolStripLabel;
        private System.Windows.Forms.ToolStripButton revertToBestProgramtoolStripButton;
        private System.Windows.Forms.ToolStripSeparator programToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem programRevertToBestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem levelLoadSolutionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem levelSaveSolutionsToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog loadSolutionsFileDialog;
        private System.Windows.Forms.SaveFileDialog saveSolutionsFileDialog;
        private System.Windows.Forms.ToolStripMenuItem levelSaveSolutionsAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem levelClearSolutionsToolStripMenuItem;
        private System.Windows.Forms.ToolTip errorToolTip;
        private System.Windows.Forms.ToolStripMenuItem helpGettingStartedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpCheckForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem helpForumToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel charToolStripStatusLabel;
        private System.Windows.Forms.Timer codeSelectionTimer;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programRevertAllToBestToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton revertAllToBestProgramtoolStripButton;
        private System.Windows.Forms.ContextMenuStrip levelContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyCurrentViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyLevelImageToolStripMenuItem;
    }
}
