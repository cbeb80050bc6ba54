using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class VariableWatchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox picVariables;
        private ToolStrip tsMain;
        private ToolStripButton btnZoomIn;
        private ToolStripButton btnZoomOut;
        private CustomVerticalScroll vsVariables;
        private ToolStripButton btnColumns;
        private ToolStripButton btnShowStack;
        private Timer timerUpdate;
        private ToolStripButton btnShowLabels;
        private ToolStripButton btnCompact;
        private ToolStripSeparator toolStripSeparator1;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableWatchForm));
            this.picVariables = new System.Windows.Forms.PictureBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnColumns = new System.Windows.Forms.ToolStripButton();
            this.btnShowStack = new System.Windows.Forms.ToolStripButton();
            this.btnShowLabels = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCompact = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.vsVariables = new CustomVerticalScroll();
            ((System.ComponentModel.ISupportInitialize)(this.picVariables)).BeginInit();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // picVariables
            // 
            this.picVariables.BackColor = System.Drawing.Color.White;
            this.picVariables.Location = new System.Drawing.Point(0, 92);
            this.picVariables.Margin = new System.Windows.Forms.Padding(4);
            this.picVariables.Name = "picVariables";
            this.picVariables.Size = new System.Drawing.Size(200, 160);
            this.picVariables.TabIndex = 6;
            this.picVariables.TabStop = false;
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnColumns,
            this.btnShowStack,
            this.btnShowLabels,
            this.toolStripSeparator1,
            this.btnCompact,
            this.btnZoomIn,
            this.btnZoomOut});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMain.Size = new System.Drawing.Size(390, 50);
            this.tsMain.TabIndex = 8;
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
            // 
            // btnColumns
            // 
            this.btnColumns.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnColumns.CheckOnClick = true;
            this.btnColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColumns.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnColumns.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColumns.Margin = new System.Windows.Forms.Padding(2);
            this.btnColumns.Name = "btnColumns";
            this.btnColumns.Size = new System.Drawing.Size(36, 38);
            this.btnColumns.Text = "Columns";
            this.btnColumns.Click += new System.EventHandler(this.btnColumns_Click);
            // 
            // btnShowStack
            // 
            this.btnShowStack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowStack.CheckOnClick = true;
            this.btnShowStack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowStack.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnShowStack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowStack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowStack.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowStack.Name = "btnShowStack";
            this.btnShowStack.Size = new System.Drawing.Size(36, 38);
            this.btnShowStack.Text = "Show Stack";
            this.btnShowStack.Click += new System.EventHandler(this.btnShowStack_Click);
            // 
            // btnShowLabels
            // 
            this.btnShowLabels.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowLabels.CheckOnClick = true;
            this.btnShowLabels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowLabels.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnShowLabels.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowLabels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowLabels.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowLabels.Name = "btnShowLabels";
            this.btnShowLabels.Size = new System.Drawing.Size(36, 38);
            this.btnShowLabels.Click += new System.EventHandler(this.btnShowLabels_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnCompact
            // 
            this.btnCompact.CheckOnClick = true;
            this.btnCompact.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompact.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnCompact.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCompact.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompact.Margin = new System.Windows.Forms.Padding(2);
            this.btnCompact.Name = "btnCompact";
            this.btnCompact.Size = new System.Drawing.Size(36, 38);
            this.btnCompact.Text = "Zoom Out";
            this.btnCompact.Click += new System.EventHandler(this.btnCompact_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(36, 38);
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = global::Flowgorithm.Properties.Resources.Placeholder;
            this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Margin = new System.Windows.Forms.Padding(2);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(36, 38);
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // vsVariables
            // 
            this.vsVariables.ArrowColor = System.Drawing.SystemColors.ControlDark;
            this.vsVariables.BorderBottom = false;
            this.vsVariables.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsVariables.BorderLeft = true;
            this.vsVariables.BorderRight = true;
            this.vsVariables.BorderTop = false;
            this.vsVariables.Location = new System.Drawing.Point(220, 100);
            this.vsVariables.Maximum = 10;
            this.vsVariables.Minimum = 0;
            this.vsVariables.Name = "vsVariables";
            this.vsVariables.Padding = new System.Windows.Forms.Padding(6);
            this.vsVariables.Size = new System.Drawing.Size(24, 200);
            this.vsVariables.SmallChange = 1;
            this.vsVariables.TabIndex = 9;
            this.vsVariables.ThumbBackColor = System.Drawing.SystemColors.Highlight;
            this.vsVariables.ThumbBorderColor = System.Drawing.SystemColors.ControlDark;
            this.vsVariables.Value = 0;
            this.vsVariables.ViewSize = 1;
            this.vsVariables.ValueChanged += new System.EventHandler(this.vsVariables_ValueChanged);
            // 
            // VariableWatchForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(390, 352);
            this.Controls.Add(this.vsVariables);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.picVariables);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VariableWatchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Variable Watch";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VariableWatchForm_FormClosed);
            this.Load += new System.EventHandler(this.VariableWatcher_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VariableWatcher_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VariableWatcher_KeyUp);
            this.Resize += new System.EventHandler(this.VariableWatcher_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picVariables)).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
