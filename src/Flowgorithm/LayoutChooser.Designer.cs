using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    internal partial class LayoutChooser
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblShape;
        private Label lblAbout;
        private Label lblPad;
        private Button btnChartOnly;
        private Button btnConsole;
        private Button btnVariables;
        private Button btnVariablesConsole;
        private Button btnCode;
        private Button btnCodeConsole;
        private Button btnTurtle;
        private Button btnTurtleConsole;
        private Button btnCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutChooser));
            this.lblShape = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblPad = new System.Windows.Forms.Label();
            this.btnChartOnly = new System.Windows.Forms.Button();
            this.btnConsole = new System.Windows.Forms.Button();
            this.btnVariables = new System.Windows.Forms.Button();
            this.btnVariablesConsole = new System.Windows.Forms.Button();
            this.btnCode = new System.Windows.Forms.Button();
            this.btnCodeConsole = new System.Windows.Forms.Button();
            this.btnTurtle = new System.Windows.Forms.Button();
            this.btnTurtleConsole = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblShape
            // 
            this.lblShape.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
            this.lblShape.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShape.ForeColor = System.Drawing.Color.White;
            this.lblShape.Location = new System.Drawing.Point(0, 0);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(96, 80);
            this.lblShape.TabIndex = 20;
            this.lblShape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbout
            // 
            this.lblAbout.AutoEllipsis = true;
            this.lblAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
            this.lblAbout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbout.ForeColor = System.Drawing.Color.White;
            this.lblAbout.Location = new System.Drawing.Point(96, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(648, 80);
            this.lblAbout.TabIndex = 21;
            this.lblAbout.Text = "About Text";
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPad
            // 
            this.lblPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(192)))));
            this.lblPad.Location = new System.Drawing.Point(744, 0);
            this.lblPad.Name = "lblPad";
            this.lblPad.Size = new System.Drawing.Size(16, 80);
            this.lblPad.TabIndex = 22;
            // 
            // btnChartOnly
            // 
            this.btnChartOnly.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChartOnly.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChartOnly.Location = new System.Drawing.Point(16, 96);
            this.btnChartOnly.Name = "btnChartOnly";
            this.btnChartOnly.Size = new System.Drawing.Size(176, 136);
            this.btnChartOnly.TabIndex = 0;
            this.btnChartOnly.Text = "Chart Only";
            this.btnChartOnly.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnChartOnly.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnChartOnly.UseVisualStyleBackColor = true;
            this.btnChartOnly.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnConsole
            // 
            this.btnConsole.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsole.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConsole.Location = new System.Drawing.Point(200, 96);
            this.btnConsole.Name = "btnConsole";
            this.btnConsole.Size = new System.Drawing.Size(176, 136);
            this.btnConsole.TabIndex = 1;
            this.btnConsole.Text = "Console";
            this.btnConsole.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConsole.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConsole.UseVisualStyleBackColor = true;
            this.btnConsole.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnVariables
            // 
            this.btnVariables.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVariables.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVariables.Location = new System.Drawing.Point(384, 96);
            this.btnVariables.Name = "btnVariables";
            this.btnVariables.Size = new System.Drawing.Size(176, 136);
            this.btnVariables.TabIndex = 2;
            this.btnVariables.Text = "Variable Watch";
            this.btnVariables.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVariables.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnVariables.UseVisualStyleBackColor = true;
            this.btnVariables.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnVariablesConsole
            // 
            this.btnVariablesConsole.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVariablesConsole.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVariablesConsole.Location = new System.Drawing.Point(568, 96);
            this.btnVariablesConsole.Name = "btnVariablesConsole";
            this.btnVariablesConsole.Size = new System.Drawing.Size(176, 136);
            this.btnVariablesConsole.TabIndex = 3;
            this.btnVariablesConsole.Text = "Variable Watch and Console";
            this.btnVariablesConsole.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVariablesConsole.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnVariablesConsole.UseVisualStyleBackColor = true;
            this.btnVariablesConsole.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnCode
            // 
            this.btnCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCode.Location = new System.Drawing.Point(16, 240);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(176, 136);
            this.btnCode.TabIndex = 4;
            this.btnCode.Text = "Source Code";
            this.btnCode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnCodeConsole
            // 
            this.btnCodeConsole.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCodeConsole.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCodeConsole.Location = new System.Drawing.Point(200, 240);
            this.btnCodeConsole.Name = "btnCodeConsole";
            this.btnCodeConsole.Size = new System.Drawing.Size(176, 136);
            this.btnCodeConsole.TabIndex = 5;
            this.btnCodeConsole.Text = "Source Code and Console";
            this.btnCodeConsole.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCodeConsole.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCodeConsole.UseVisualStyleBackColor = true;
            this.btnCodeConsole.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnTurtle
            // 
            this.btnTurtle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTurtle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTurtle.Location = new System.Drawing.Point(384, 240);
            this.btnTurtle.Name = "btnTurtle";
            this.btnTurtle.Size = new System.Drawing.Size(176, 136);
            this.btnTurtle.TabIndex = 6;
            this.btnTurtle.Text = "Turtle Graphics";
            this.btnTurtle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTurtle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTurtle.UseVisualStyleBackColor = true;
            this.btnTurtle.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnTurtleConsole
            // 
            this.btnTurtleConsole.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTurtleConsole.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTurtleConsole.Location = new System.Drawing.Point(568, 240);
            this.btnTurtleConsole.Name = "btnTurtleConsole";
            this.btnTurtleConsole.Size = new System.Drawing.Size(176, 136);
            this.btnTurtleConsole.TabIndex = 7;
            this.btnTurtleConsole.Text = "Turtle Graphics and Console";
            this.btnTurtleConsole.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTurtleConsole.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTurtleConsole.UseVisualStyleBackColor = true;
            this.btnTurtleConsole.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(648, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LayoutChooser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(760, 440);
            this.Controls.Add(this.btnChartOnly);
            this.Controls.Add(this.btnConsole);
            this.Controls.Add(this.btnVariables);
            this.Controls.Add(this.btnVariablesConsole);
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.btnCodeConsole);
            this.Controls.Add(this.btnTurtle);
            this.Controls.Add(this.btnTurtleConsole);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblPad);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblShape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutChooser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Layout Windows";
            this.ResumeLayout(false);
        }
    }
}
