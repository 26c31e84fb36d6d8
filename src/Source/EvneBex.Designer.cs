namespace EvneBex
{
	public partial class MenuBuilderForm2
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lstButtons = new System.Windows.Forms.ListView();
			this.MenuLabel = new System.Windows.Forms.Label();
			this.lstMenu = new System.Windows.Forms.ComboBox();
			this.btnPageMove = new System.Windows.Forms.PictureBox();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.HideBlank = new System.Windows.Forms.CheckBox();
			this.PageViewer = new System.Windows.Forms.Panel();
			this.MenuPreview = new System.Windows.Forms.Panel();
			this.MenuPreviewContext = new System.Windows.Forms.ContextMenu();
			this.cmnuRenamePage = new System.Windows.Forms.MenuItem();
			this.cmnuChangeCaption = new System.Windows.Forms.MenuItem();
			this.cmnuSeparator = new System.Windows.Forms.MenuItem();
			this.cmnuDelete = new System.Windows.Forms.MenuItem();
			this.btnAdd = new System.Windows.Forms.PictureBox();
			this.point = new System.Windows.Forms.PictureBox();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.btnLoad = new System.Windows.Forms.Button();
			this.ScreenFormatLabel = new System.Windows.Forms.Label();
			this.ScreenFormat = new System.Windows.Forms.ComboBox();
			this.PageCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.btnPageMove)).BeginInit();
			this.PageViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.point)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstButtons
			// 
			this.lstButtons.HideSelection = false;
			this.lstButtons.Location = new System.Drawing.Point(416, 40);
			this.lstButtons.MultiSelect = false;
			this.lstButtons.Name = "lstButtons";
			this.lstButtons.Size = new System.Drawing.Size(216, 380);
			this.lstButtons.SmallImageList = this.imageList1;
			this.lstButtons.TabIndex = 5;
			this.lstButtons.UseCompatibleStateImageBehavior = false;
			this.lstButtons.View = System.Windows.Forms.View.List;
			this.lstButtons.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstButtons_ItemDrag);
			this.lstButtons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstButtons_MouseMove);
			// 
			// MenuLabel
			// 
			this.MenuLabel.AutoSize = true;
			this.MenuLabel.BackColor = System.Drawing.Color.Transparent;
			this.MenuLabel.ForeColor = System.Drawing.Color.White;
			this.MenuLabel.Location = new System.Drawing.Point(8, 12);
			this.MenuLabel.Name = "MenuLabel";
			this.MenuLabel.Size = new System.Drawing.Size(37, 13);
			this.MenuLabel.TabIndex = 0;
			this.MenuLabel.Text = "Menu:";
			// 
			// lstMenu
			// 
			this.lstMenu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstMenu.Items.AddRange(new object[] {
			"Regular",
			"Recent"});
			this.lstMenu.Location = new System.Drawing.Point(56, 8);
			this.lstMenu.Name = "lstMenu";
			this.lstMenu.Size = new System.Drawing.Size(100, 21);
			this.lstMenu.TabIndex = 1;
			this.lstMenu.SelectedIndexChanged += new System.EventHandler(this.lstMenu_SelectedIndexChanged);
			// 
			// btnPageMove
			// 
			this.btnPageMove.BackColor = System.Drawing.Color.Transparent;
			this.btnPageMove.Location = new System.Drawing.Point(134, 448);
			this.btnPageMove.Name = "btnPageMove";
			this.btnPageMove.Size = new System.Drawing.Size(24, 24);
			this.btnPageMove.TabIndex = 9;
			this.btnPageMove.TabStop = false;
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// HideBlank
			// 
			this.HideBlank.BackColor = System.Drawing.Color.Transparent;
			this.HideBlank.ForeColor = System.Drawing.Color.White;
			this.HideBlank.Location = new System.Drawing.Point(416, 450);
			this.HideBlank.Name = "HideBlank";
			this.HideBlank.Size = new System.Drawing.Size(216, 20);
			this.HideBlank.TabIndex = 10;
			this.HideBlank.Text = "Hide used buttons";
			this.HideBlank.UseVisualStyleBackColor = false;
			this.HideBlank.CheckedChanged += new System.EventHandler(this.OnHideBlank);
			// 
			// PageViewer
			// 
			this.PageViewer.AutoScroll = true;
			this.PageViewer.BackColor = System.Drawing.Color.DimGray;
			this.PageViewer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PageViewer.Controls.Add(this.MenuPreview);
			this.PageViewer.Location = new System.Drawing.Point(8, 40);
			this.PageViewer.Name = "PageViewer";
			this.PageViewer.Size = new System.Drawing.Size(400, 380);
			this.PageViewer.TabIndex = 4;
			// 
			// MenuPreview
			// 
			this.MenuPreview.AllowDrop = true;
			this.MenuPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.MenuPreview.Location = new System.Drawing.Point(0, 0);
			this.MenuPreview.Name = "MenuPreview";
			this.MenuPreview.Size = new System.Drawing.Size(375, 228);
			this.MenuPreview.TabIndex = 0;
			this.MenuPreview.DragDrop += new System.Windows.Forms.DragEventHandler(this.MenuPreview_DragDrop);
			this.MenuPreview.DragEnter += new System.Windows.Forms.DragEventHandler(this.MenuPreview_DragEnter);
			this.MenuPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MenuPreview_MouseDown);
			this.MenuPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MenuPreview_MouseMove);
			this.MenuPreview.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
			// 
			// MenuPreviewContext
			// 
			this.MenuPreviewContext.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.cmnuRenamePage,
			this.cmnuChangeCaption,
			this.cmnuSeparator,
			this.cmnuDelete});
			this.MenuPreviewContext.Popup += new System.EventHandler(this.MenuPreviewContext_Popup);
			// 
			// cmnuRenamePage
			// 
			this.cmnuRenamePage.Index = 0;
			this.cmnuRenamePage.Text = "Rename page";
			this.cmnuRenamePage.Click += new System.EventHandler(this.cmnuRenamePage_Click);
			// 
			// cmnuChangeCaption
			// 
			this.cmnuChangeCaption.Index = 1;
			this.cmnuChangeCaption.Text = "Change caption...";
			this.cmnuChangeCaption.Click += new System.EventHandler(this.cmnuChangeCaption_Click);
			// 
			// cmnuSeparator
			// 
			this.cmnuSeparator.Index = 2;
			this.cmnuSeparator.Text = "-";
			// 
			// cmnuDelete
			// 
			this.cmnuDelete.Index = 3;
			this.cmnuDelete.Text = "Delete page";
			this.cmnuDelete.Click += new System.EventHandler(this.cmnuDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.Silver;
			this.btnAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnAdd.Location = new System.Drawing.Point(8, 448);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(90, 24);
			this.btnAdd.TabIndex = 7;
			this.btnAdd.TabStop = false;
			this.btnAdd.Paint += new System.Windows.Forms.PaintEventHandler(this.btnAdd_Paint);
			this.btnAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAdd_Click);
			// 
			// point
			// 
			this.point.BackColor = System.Drawing.Color.Transparent;
			this.point.Location = new System.Drawing.Point(104, 448);
			this.point.Name = "point";
			this.point.Size = new System.Drawing.Size(24, 24);
			this.point.TabIndex = 8;
			this.point.TabStop = false;
			// 
			// ofd
			// 
			this.ofd.Filter = "Menu files (*.mnu)|*.mnu|All files (*.*)|*.*";
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(316, 7);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(92, 23);
			this.btnLoad.TabIndex = 3;
			this.btnLoad.Text = "Load menu...";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			this.btnLoad.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLoad_MouseUp);
			// 
			// ScreenFormatLabel
			// 
			this.ScreenFormatLabel.AutoSize = true;
			this.ScreenFormatLabel.BackColor = System.Drawing.Color.Transparent;
			this.ScreenFormatLabel.ForeColor = System.Drawing.Color.White;
			this.ScreenFormatLabel.Location = new System.Drawing.Point(168, 12);
			this.ScreenFormatLabel.Name = "ScreenFormatLabel";
			this.ScreenFormatLabel.Size = new System.Drawing.Size(44, 13);
			this.ScreenFormatLabel.TabIndex = 11;
			this.ScreenFormatLabel.Text = "Screen:";
			// 
			// ScreenFormat
			// 
			this.ScreenFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ScreenFormat.Items.AddRange(new object[] {
			"4:3",
			"16:9"});
			this.ScreenFormat.Location = new System.Drawing.Point(220, 8);
			this.ScreenFormat.Name = "ScreenFormat";
			this.ScreenFormat.Size = new System.Drawing.Size(70, 21);
			this.ScreenFormat.TabIndex = 2;
			this.ScreenFormat.SelectedIndexChanged += new System.EventHandler(this.ScreenFormat_SelectedIndexChanged);
			this.ScreenFormat.Click += new System.EventHandler(this.ScreenFormat_Click);
			// 
			// PageCount
			// 
			this.PageCount.BackColor = System.Drawing.Color.Transparent;
			this.PageCount.ForeColor = System.Drawing.Color.White;
			this.PageCount.Location = new System.Drawing.Point(8, 424);
			this.PageCount.Name = "PageCount";
			this.PageCount.Size = new System.Drawing.Size(400, 16);
			this.PageCount.TabIndex = 6;
			// 
			// MenuBuilderForm2
			// 
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.PageCount);
			this.Controls.Add(this.ScreenFormat);
			this.Controls.Add(this.ScreenFormatLabel);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.point);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.PageViewer);
			this.Controls.Add(this.HideBlank);
			this.Controls.Add(this.btnPageMove);
			this.Controls.Add(this.lstMenu);
			this.Controls.Add(this.MenuLabel);
			this.Controls.Add(this.lstButtons);
			this.Name = "MenuBuilderForm2";
			this.Text = "Menu Builder";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.Resize += new System.EventHandler(this.OnResize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			((System.ComponentModel.ISupportInitialize)(this.btnPageMove)).EndInit();
			this.PageViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.point)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
