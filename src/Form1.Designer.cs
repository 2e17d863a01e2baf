namespace Importer_Test
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DBButton = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.CheckPerc = new System.Windows.Forms.CheckBox();
            this.CheckVisual = new System.Windows.Forms.CheckBox();
            this.XLSButton = new System.Windows.Forms.Button();
            this.CommaButton = new System.Windows.Forms.Button();
            this.TabButton = new System.Windows.Forms.Button();
            this.FixedLengthButton = new System.Windows.Forms.Button();
            this.Fm = new CDTools.DataImporter(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DBButton
            // 
            this.DBButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.DBButton.Location = new System.Drawing.Point(0, 100);
            this.DBButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DBButton.Name = "DBButton";
            this.DBButton.Size = new System.Drawing.Size(553, 25);
            this.DBButton.TabIndex = 18;
            this.DBButton.Text = "DB Connection";
            this.DBButton.UseVisualStyleBackColor = true;
            this.DBButton.Click += new System.EventHandler(this.DBButton_Click);
            // 
            // Grid
            // 
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 199);
            this.Grid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Grid.Name = "Grid";
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.Size = new System.Drawing.Size(553, 314);
            this.Grid.TabIndex = 17;
            // 
            // CheckPerc
            // 
            this.CheckPerc.AutoSize = true;
            this.CheckPerc.Dock = System.Windows.Forms.DockStyle.Top;
            this.CheckPerc.Font = new System.Drawing.Font("Calibri", 12F);
            this.CheckPerc.Location = new System.Drawing.Point(4, 47);
            this.CheckPerc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CheckPerc.Name = "CheckPerc";
            this.CheckPerc.Size = new System.Drawing.Size(545, 23);
            this.CheckPerc.TabIndex = 16;
            this.CheckPerc.Text = "Percent Control";
            this.CheckPerc.UseVisualStyleBackColor = true;
            // 
            // CheckVisual
            // 
            this.CheckVisual.AutoSize = true;
            this.CheckVisual.Checked = true;
            this.CheckVisual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckVisual.Dock = System.Windows.Forms.DockStyle.Top;
            this.CheckVisual.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckVisual.Location = new System.Drawing.Point(4, 24);
            this.CheckVisual.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CheckVisual.Name = "CheckVisual";
            this.CheckVisual.Size = new System.Drawing.Size(545, 23);
            this.CheckVisual.TabIndex = 13;
            this.CheckVisual.Text = "Progress Window Visible";
            this.CheckVisual.UseVisualStyleBackColor = true;
            // 
            // XLSButton
            // 
            this.XLSButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.XLSButton.Location = new System.Drawing.Point(0, 75);
            this.XLSButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.XLSButton.Name = "XLSButton";
            this.XLSButton.Size = new System.Drawing.Size(553, 25);
            this.XLSButton.TabIndex = 12;
            this.XLSButton.Text = "XLS File";
            this.XLSButton.UseVisualStyleBackColor = true;
            this.XLSButton.Click += new System.EventHandler(this.XLSButton_Click);
            // 
            // CommaButton
            // 
            this.CommaButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommaButton.Location = new System.Drawing.Point(0, 0);
            this.CommaButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CommaButton.Name = "CommaButton";
            this.CommaButton.Size = new System.Drawing.Size(553, 25);
            this.CommaButton.TabIndex = 11;
            this.CommaButton.Text = "Comma Delimited File";
            this.CommaButton.UseVisualStyleBackColor = true;
            this.CommaButton.Click += new System.EventHandler(this.CommaButton_Click);
            // 
            // TabButton
            // 
            this.TabButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabButton.Location = new System.Drawing.Point(0, 25);
            this.TabButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TabButton.Name = "TabButton";
            this.TabButton.Size = new System.Drawing.Size(553, 25);
            this.TabButton.TabIndex = 10;
            this.TabButton.Text = "Tab Delimited File";
            this.TabButton.UseVisualStyleBackColor = true;
            this.TabButton.Click += new System.EventHandler(this.TabButton_Click);
            // 
            // FixedLengthButton
            // 
            this.FixedLengthButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.FixedLengthButton.Location = new System.Drawing.Point(0, 50);
            this.FixedLengthButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.FixedLengthButton.Name = "FixedLengthButton";
            this.FixedLengthButton.Size = new System.Drawing.Size(553, 25);
            this.FixedLengthButton.TabIndex = 19;
            this.FixedLengthButton.Text = "Fixed Length File";
            this.FixedLengthButton.UseVisualStyleBackColor = true;
            this.FixedLengthButton.Click += new System.EventHandler(this.FixedLengthButton_Click);
            // 
            // Fm
            // 
            this.Fm.Query = null;
            this.Fm.PercentChange += new CDTools.Progress(this.Fm_PercentChange);
            this.Fm.EndLoad += new CDTools.Moment(this.Fm_OnEndLoading);
            this.Fm.StartLoad += new CDTools.Moment(this.Fm_OnStartLoading);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CheckPerc);
            this.groupBox1.Controls.Add(this.CheckVisual);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(553, 72);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DBButton);
            this.panel1.Controls.Add(this.XLSButton);
            this.panel1.Controls.Add(this.FixedLengthButton);
            this.panel1.Controls.Add(this.TabButton);
            this.panel1.Controls.Add(this.CommaButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 127);
            this.panel1.TabIndex = 21;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 513);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataImporter Test Window";
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
    }
}
