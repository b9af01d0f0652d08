namespace GTDLog2
{
    partial class UMatrix
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rPanel1 = new GTDLog2.RPanel();
            this.blv1 = new ComponentOwl.BetterListView.BetterListView();
            this.rPanel2 = new GTDLog2.RPanel();
            this.blv3 = new ComponentOwl.BetterListView.BetterListView();
            this.rPanel3 = new GTDLog2.RPanel();
            this.blv2 = new ComponentOwl.BetterListView.BetterListView();
            this.rPanel4 = new GTDLog2.RPanel();
            this.blv4 = new ComponentOwl.BetterListView.BetterListView();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.rPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blv1)).BeginInit();
            this.rPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blv3)).BeginInit();
            this.rPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blv2)).BeginInit();
            this.rPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blv4)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.rPanel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.rPanel4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(532, 373);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(267, 187);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(264, 23);
            this.label4.TabIndex = 7;
            this.label4.Text = "Not Important and Not Urgent";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(129, 182, 252);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(1, 187);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(264, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Urgent but Not Important";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(106, 215, 138);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(267, 1);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "Important but Not Urgent";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rPanel1
            // 
            this.rPanel1.BackColor = System.Drawing.Color.FromArgb(244, 143, 146);
            this.rPanel1.BackColor2 = System.Drawing.Color.FromArgb(244, 143, 146);
            this.rPanel1.BorderColor = System.Drawing.Color.FromArgb(244, 143, 146);
            this.rPanel1.BorderSize = 1;
            this.rPanel1.Controls.Add(this.blv1);
            this.rPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.rPanel1.Location = new System.Drawing.Point(1, 24);
            this.rPanel1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rPanel1.Name = "rPanel1";
            this.rPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.rPanel1.Size = new System.Drawing.Size(264, 161);
            this.rPanel1.TabIndex = 0;
            // 
            // blv1
            // 
            this.blv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blv1.Location = new System.Drawing.Point(1, 1);
            this.blv1.Margin = new System.Windows.Forms.Padding(1);
            this.blv1.Name = "blv1";
            this.blv1.Size = new System.Drawing.Size(262, 159);
            this.blv1.TabIndex = 17;
            // 
            // rPanel2
            // 
            this.rPanel2.BackColor = System.Drawing.Color.FromArgb(106, 215, 138);
            this.rPanel2.BackColor2 = System.Drawing.Color.FromArgb(106, 215, 138);
            this.rPanel2.BorderColor = System.Drawing.Color.FromArgb(106, 215, 138);
            this.rPanel2.BorderSize = 1;
            this.rPanel2.Controls.Add(this.blv3);
            this.rPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.rPanel2.Location = new System.Drawing.Point(267, 24);
            this.rPanel2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rPanel2.Name = "rPanel2";
            this.rPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.rPanel2.Size = new System.Drawing.Size(264, 161);
            this.rPanel2.TabIndex = 1;
            // 
            // blv3
            // 
            this.blv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blv3.Location = new System.Drawing.Point(1, 1);
            this.blv3.Margin = new System.Windows.Forms.Padding(1);
            this.blv3.Name = "blv3";
            this.blv3.Size = new System.Drawing.Size(262, 159);
            this.blv3.TabIndex = 18;
            // 
            // rPanel3
            // 
            this.rPanel3.BackColor = System.Drawing.Color.FromArgb(129, 182, 252);
            this.rPanel3.BackColor2 = System.Drawing.Color.FromArgb(129, 182, 252);
            this.rPanel3.BorderColor = System.Drawing.Color.FromArgb(129, 182, 252);
            this.rPanel3.BorderSize = 1;
            this.rPanel3.Controls.Add(this.blv2);
            this.rPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPanel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.rPanel3.Location = new System.Drawing.Point(1, 210);
            this.rPanel3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rPanel3.Name = "rPanel3";
            this.rPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.rPanel3.Size = new System.Drawing.Size(264, 162);
            this.rPanel3.TabIndex = 2;
            // 
            // blv2
            // 
            this.blv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blv2.Location = new System.Drawing.Point(1, 1);
            this.blv2.Margin = new System.Windows.Forms.Padding(1);
            this.blv2.Name = "blv2";
            this.blv2.Size = new System.Drawing.Size(262, 160);
            this.blv2.TabIndex = 18;
            // 
            // rPanel4
            // 
            this.rPanel4.BackColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.rPanel4.BackColor2 = System.Drawing.Color.FromArgb(163, 163, 163);
            this.rPanel4.BorderColor = System.Drawing.Color.FromArgb(163, 163, 163);
            this.rPanel4.BorderSize = 1;
            this.rPanel4.Controls.Add(this.blv4);
            this.rPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPanel4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.rPanel4.Location = new System.Drawing.Point(267, 210);
            this.rPanel4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.rPanel4.Name = "rPanel4";
            this.rPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.rPanel4.Size = new System.Drawing.Size(264, 162);
            this.rPanel4.TabIndex = 3;
            // 
            // blv4
            // 
            this.blv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blv4.Location = new System.Drawing.Point(1, 1);
            this.blv4.Margin = new System.Windows.Forms.Padding(1);
            this.blv4.Name = "blv4";
            this.blv4.Size = new System.Drawing.Size(262, 160);
            this.blv4.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(244, 143, 146);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Urgent and Important";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UMatrix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UMatrix";
            this.Size = new System.Drawing.Size(532, 373);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.rPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blv1)).EndInit();
            this.rPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blv3)).EndInit();
            this.rPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blv2)).EndInit();
            this.rPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blv4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private RPanel rPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private RPanel rPanel2;
        private RPanel rPanel3;
        private RPanel rPanel4;
        private System.Windows.Forms.Label label1;
        private ComponentOwl.BetterListView.BetterListView blv1;
        private ComponentOwl.BetterListView.BetterListView blv3;
        private ComponentOwl.BetterListView.BetterListView blv2;
        private ComponentOwl.BetterListView.BetterListView blv4;
    }
}
