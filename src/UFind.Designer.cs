namespace GTDLog2
{
	partial class UFind
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			this.rPanel1 = new GTDLog2.RPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.blvAction = new ComponentOwl.BetterListView.BetterListView();
			this.btnDatePicker = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tlpFind = new System.Windows.Forms.TableLayoutPanel();
			this.rPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blvAction)).BeginInit();
			this.tlpFind.SuspendLayout();
			this.SuspendLayout();
			// 
			// rPanel1
			// 
			this.rPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.rPanel1.BackColor2 = System.Drawing.SystemColors.Control;
			this.rPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this.rPanel1.BorderSize = 1;
			this.rPanel1.Controls.Add(this.label1);
			this.rPanel1.Controls.Add(this.tlpFind);
			this.rPanel1.Controls.Add(this.blvAction);
			this.rPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.rPanel1.Location = new System.Drawing.Point(0, 0);
			this.rPanel1.Name = "rPanel1";
			this.rPanel1.Size = new System.Drawing.Size(459, 654);
			this.rPanel1.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 12);
			this.label1.TabIndex = 8;
			this.label1.Text = "검색결과: 12";
			// 
			// blvAction
			// 
			this.blvAction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.blvAction.Location = new System.Drawing.Point(4, 60);
			this.blvAction.Name = "blvAction";
			this.blvAction.Size = new System.Drawing.Size(449, 591);
			this.blvAction.TabIndex = 2;
			// 
			// btnDatePicker
			// 
			this.btnDatePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDatePicker.Location = new System.Drawing.Point(1, 1);
			this.btnDatePicker.Margin = new System.Windows.Forms.Padding(1);
			this.btnDatePicker.Name = "btnDatePicker";
			this.btnDatePicker.Size = new System.Drawing.Size(36, 24);
			this.btnDatePicker.TabIndex = 8;
			this.btnDatePicker.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(41, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 26);
			this.label2.TabIndex = 9;
			this.label2.Text = "\'스핑크스\'";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tlpFind
			// 
			this.tlpFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpFind.ColumnCount = 2;
			this.tlpFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tlpFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpFind.Controls.Add(this.label2, 1, 0);
			this.tlpFind.Controls.Add(this.btnDatePicker, 0, 0);
			this.tlpFind.Location = new System.Drawing.Point(4, 3);
			this.tlpFind.Name = "tlpFind";
			this.tlpFind.RowCount = 1;
			this.tlpFind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpFind.Size = new System.Drawing.Size(449, 26);
			this.tlpFind.TabIndex = 7;
			// 
			// UFind
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rPanel1);
			this.Name = "UFind";
			this.Size = new System.Drawing.Size(459, 654);
			this.rPanel1.ResumeLayout(false);
			this.rPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.blvAction)).EndInit();
			this.tlpFind.ResumeLayout(false);
			this.tlpFind.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private RPanel rPanel1;
		private ComponentOwl.BetterListView.BetterListView blvAction;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TableLayoutPanel tlpFind;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnDatePicker;
	}
}
