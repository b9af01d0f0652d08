namespace GTDLog2
{
	partial class frmMain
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

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.blvCategory = new GTDLog2.uBLV_FIxFirstRow();
			this.contextMenuCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuDeleteCategory = new System.Windows.Forms.ToolStripMenuItem();
			this.lblAddCategory = new System.Windows.Forms.Label();
			this.txtAddCategory = new System.Windows.Forms.TextBox();
			this.lblTrash = new System.Windows.Forms.Label();
			this.blvStatus = new ComponentOwl.BetterListView.BetterListView();
			this.uTaskDetail = new GTDLog2.UTaskDetail();
			this.pnlCenter = new System.Windows.Forms.Panel();
			this.pnlView = new System.Windows.Forms.Panel();
			this.blvMain = new ComponentOwl.BetterListView.BetterListView();
			this.uMatrix = new GTDLog2.UMatrix();
			this.uFind = new GTDLog2.UFind();
			this.pnlHistory = new System.Windows.Forms.Panel();
			this.blvHistory = new ComponentOwl.BetterListView.BetterListView();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.cboHistoryCategory = new System.Windows.Forms.ComboBox();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.rdoList = new System.Windows.Forms.RadioButton();
			this.rdoMatrix = new System.Windows.Forms.RadioButton();
			this.rdoHistory = new System.Windows.Forms.RadioButton();
			this.chkByDate = new System.Windows.Forms.CheckBox();
			this.lblSearch = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.pnlLeft.SuspendLayout();
			this.contextMenuCategory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blvCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.blvStatus)).BeginInit();
			this.pnlCenter.SuspendLayout();
			this.pnlView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blvMain)).BeginInit();
			this.pnlHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blvHistory)).BeginInit();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.blvCategory);
			this.pnlLeft.Controls.Add(this.lblAddCategory);
			this.pnlLeft.Controls.Add(this.txtAddCategory);
			this.pnlLeft.Controls.Add(this.lblTrash);
			this.pnlLeft.Controls.Add(this.blvStatus);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Padding = new System.Windows.Forms.Padding(4);
			this.pnlLeft.Size = new System.Drawing.Size(220, 680);
			this.pnlLeft.TabIndex = 0;
			// 
			// blvStatus
			// 
			this.blvStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.blvStatus.Name = "blvStatus";
			this.blvStatus.Size = new System.Drawing.Size(212, 130);
			this.blvStatus.TabIndex = 0;
			this.blvStatus.SelectedIndexChanged += new System.EventHandler(this.blvStatus_SelectedIndexChanged);
			// 
			// lblTrash
			// 
			this.lblTrash.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTrash.Name = "lblTrash";
			this.lblTrash.Size = new System.Drawing.Size(212, 24);
			this.lblTrash.TabIndex = 1;
			this.lblTrash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAddCategory
			// 
			this.txtAddCategory.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtAddCategory.Name = "txtAddCategory";
			this.txtAddCategory.TabIndex = 3;
			this.txtAddCategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddCategory_KeyPress);
			// 
			// lblAddCategory
			// 
			this.lblAddCategory.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblAddCategory.Name = "lblAddCategory";
			this.lblAddCategory.Size = new System.Drawing.Size(212, 20);
			this.lblAddCategory.TabIndex = 2;
			this.lblAddCategory.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// blvCategory
			// 
			this.blvCategory.ContextMenuStrip = this.contextMenuCategory;
			this.blvCategory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.blvCategory.Name = "blvCategory";
			this.blvCategory.TabIndex = 4;
			this.blvCategory.SelectedIndexChanged += new System.EventHandler(this.blvCategory_SelectedIndexChanged);
			this.blvCategory.AfterLabelEdit += new ComponentOwl.BetterListView.BetterListViewLabelEditEventHandler(this.blvCategory_AfterLabelEdit);
			this.blvCategory.ItemReordered += new ComponentOwl.BetterListView.BetterListViewItemReorderEventHandler(this.blvCategory_ItemReordered);
			// 
			// contextMenuCategory
			// 
			this.contextMenuCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDeleteCategory});
			this.contextMenuCategory.Name = "contextMenuCategory";
			this.contextMenuCategory.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCategory_Opening);
			// 
			// menuDeleteCategory
			// 
			this.menuDeleteCategory.Name = "menuDeleteCategory";
			this.menuDeleteCategory.Text = "삭제";
			this.menuDeleteCategory.Click += new System.EventHandler(this.menuDeleteCategory_Click);
			// 
			// uTaskDetail
			// 
			this.uTaskDetail.Dock = System.Windows.Forms.DockStyle.Right;
			this.uTaskDetail.Name = "uTaskDetail";
			this.uTaskDetail.Size = new System.Drawing.Size(472, 680);
			this.uTaskDetail.TabIndex = 2;
			this.uTaskDetail.CurrentTaskUpdated += new System.EventHandler(this.uTaskDetail_CurrentTaskUpdated);
			// 
			// pnlCenter
			// 
			this.pnlCenter.Controls.Add(this.pnlView);
			this.pnlCenter.Controls.Add(this.pnlTop);
			this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.TabIndex = 1;
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.txtInput);
			this.pnlTop.Controls.Add(this.rdoList);
			this.pnlTop.Controls.Add(this.rdoMatrix);
			this.pnlTop.Controls.Add(this.rdoHistory);
			this.pnlTop.Controls.Add(this.chkByDate);
			this.pnlTop.Controls.Add(this.lblSearch);
			this.pnlTop.Controls.Add(this.txtSearch);
			this.pnlTop.Controls.Add(this.btnUpdate);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(508, 64);
			this.pnlTop.TabIndex = 0;
			// 
			// txtInput
			// 
			this.txtInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtInput.Location = new System.Drawing.Point(4, 6);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(500, 21);
			this.txtInput.TabIndex = 0;
			this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
			// 
			// rdoList
			// 
			this.rdoList.Checked = true;
			this.rdoList.Location = new System.Drawing.Point(4, 34);
			this.rdoList.Size = new System.Drawing.Size(70, 24);
			this.rdoList.Name = "rdoList";
			this.rdoList.TabIndex = 1;
			this.rdoList.CheckedChanged += new System.EventHandler(this.View_Changed);
			// 
			// rdoMatrix
			// 
			this.rdoMatrix.Location = new System.Drawing.Point(78, 34);
			this.rdoMatrix.Size = new System.Drawing.Size(90, 24);
			this.rdoMatrix.Name = "rdoMatrix";
			this.rdoMatrix.TabIndex = 2;
			this.rdoMatrix.CheckedChanged += new System.EventHandler(this.View_Changed);
			// 
			// rdoHistory
			// 
			this.rdoHistory.Location = new System.Drawing.Point(172, 34);
			this.rdoHistory.Size = new System.Drawing.Size(60, 24);
			this.rdoHistory.Name = "rdoHistory";
			this.rdoHistory.TabIndex = 3;
			this.rdoHistory.CheckedChanged += new System.EventHandler(this.View_Changed);
			// 
			// chkByDate
			// 
			this.chkByDate.Location = new System.Drawing.Point(236, 34);
			this.chkByDate.Size = new System.Drawing.Size(80, 24);
			this.chkByDate.Name = "chkByDate";
			this.chkByDate.TabIndex = 4;
			this.chkByDate.CheckedChanged += new System.EventHandler(this.View_Changed);
			// 
			// lblSearch
			// 
			this.lblSearch.AutoSize = true;
			this.lblSearch.Location = new System.Drawing.Point(320, 39);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.TabIndex = 5;
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(356, 35);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(60, 21);
			this.txtSearch.TabIndex = 6;
			this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Location = new System.Drawing.Point(420, 33);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(84, 25);
			this.btnUpdate.TabIndex = 7;
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// pnlView
			// 
			this.pnlView.Controls.Add(this.blvMain);
			this.pnlView.Controls.Add(this.uMatrix);
			this.pnlView.Controls.Add(this.uFind);
			this.pnlView.Controls.Add(this.pnlHistory);
			this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlView.Name = "pnlView";
			this.pnlView.TabIndex = 1;
			// 
			// blvMain
			// 
			this.blvMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.blvMain.Name = "blvMain";
			this.blvMain.TabIndex = 0;
			this.blvMain.SelectedIndexChanged += new System.EventHandler(this.blvMain_SelectedIndexChanged);
			this.blvMain.ItemChecked += new ComponentOwl.BetterListView.BetterListViewItemCheckedEventHandler(this.blvMain_ItemChecked);
			this.blvMain.AfterLabelEdit += new ComponentOwl.BetterListView.BetterListViewLabelEditEventHandler(this.blvMain_AfterLabelEdit);
			this.blvMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.blvMain_MouseDown);
			// 
			// uMatrix
			// 
			this.uMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uMatrix.Name = "uMatrix";
			this.uMatrix.TabIndex = 1;
			this.uMatrix.Visible = false;
			// 
			// uFind
			// 
			this.uFind.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uFind.Name = "uFind";
			this.uFind.TabIndex = 2;
			this.uFind.Visible = false;
			// 
			// pnlHistory
			// 
			this.pnlHistory.Controls.Add(this.blvHistory);
			this.pnlHistory.Controls.Add(this.dtpFrom);
			this.pnlHistory.Controls.Add(this.dtpTo);
			this.pnlHistory.Controls.Add(this.cboHistoryCategory);
			this.pnlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHistory.Name = "pnlHistory";
			this.pnlHistory.TabIndex = 3;
			this.pnlHistory.Visible = false;
			// 
			// dtpFrom
			// 
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFrom.Location = new System.Drawing.Point(4, 4);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(110, 21);
			this.dtpFrom.TabIndex = 0;
			this.dtpFrom.ValueChanged += new System.EventHandler(this.History_Changed);
			// 
			// dtpTo
			// 
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpTo.Location = new System.Drawing.Point(120, 4);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(110, 21);
			this.dtpTo.TabIndex = 1;
			this.dtpTo.ValueChanged += new System.EventHandler(this.History_Changed);
			// 
			// cboHistoryCategory
			// 
			this.cboHistoryCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHistoryCategory.Location = new System.Drawing.Point(236, 4);
			this.cboHistoryCategory.Name = "cboHistoryCategory";
			this.cboHistoryCategory.Size = new System.Drawing.Size(150, 20);
			this.cboHistoryCategory.TabIndex = 2;
			this.cboHistoryCategory.SelectedIndexChanged += new System.EventHandler(this.History_Changed);
			// 
			// blvHistory
			// 
			this.blvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.blvHistory.Location = new System.Drawing.Point(0, 32);
			this.blvHistory.Name = "blvHistory";
			this.blvHistory.Size = new System.Drawing.Size(508, 584);
			this.blvHistory.TabIndex = 3;
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1200, 680);
			this.Controls.Add(this.pnlCenter);
			this.Controls.Add(this.uTaskDetail);
			this.Controls.Add(this.pnlLeft);
			this.Name = "frmMain";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.pnlLeft.ResumeLayout(false);
			this.pnlLeft.PerformLayout();
			this.contextMenuCategory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.blvCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.blvStatus)).EndInit();
			this.pnlCenter.ResumeLayout(false);
			this.pnlView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.blvMain)).EndInit();
			this.pnlHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.blvHistory)).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlLeft;
		private ComponentOwl.BetterListView.BetterListView blvStatus;
		private System.Windows.Forms.Label lblTrash;
		private System.Windows.Forms.Label lblAddCategory;
		private System.Windows.Forms.TextBox txtAddCategory;
		private uBLV_FIxFirstRow blvCategory;
		private System.Windows.Forms.ContextMenuStrip contextMenuCategory;
		private System.Windows.Forms.ToolStripMenuItem menuDeleteCategory;
		private UTaskDetail uTaskDetail;
		private System.Windows.Forms.Panel pnlCenter;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.TextBox txtInput;
		private System.Windows.Forms.RadioButton rdoList;
		private System.Windows.Forms.RadioButton rdoMatrix;
		private System.Windows.Forms.RadioButton rdoHistory;
		private System.Windows.Forms.CheckBox chkByDate;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Panel pnlView;
		private ComponentOwl.BetterListView.BetterListView blvMain;
		private UMatrix uMatrix;
		private UFind uFind;
		private System.Windows.Forms.Panel pnlHistory;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.ComboBox cboHistoryCategory;
		private ComponentOwl.BetterListView.BetterListView blvHistory;
	}
}
