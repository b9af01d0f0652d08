namespace GTDLog2
{
	partial class RTextEditor
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 구성 요소 디자이너에서 생성한 코드

		private void InitializeComponent()
		{
			this.rtxtMemo = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// rtxtMemo
			// 
			this.rtxtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtxtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtxtMemo.Location = new System.Drawing.Point(0, 0);
			this.rtxtMemo.Name = "rtxtMemo";
			this.rtxtMemo.Size = new System.Drawing.Size(462, 191);
			this.rtxtMemo.TabIndex = 0;
			this.rtxtMemo.Text = "";
			this.rtxtMemo.Leave += new System.EventHandler(this.rtxtMemo_Leave);
			// 
			// RTextEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rtxtMemo);
			this.Name = "RTextEditor";
			this.Size = new System.Drawing.Size(462, 191);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RichTextBox rtxtMemo;
	}
}
