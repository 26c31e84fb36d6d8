namespace EvneBex
{
	public partial class MenuBuilderForm2
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lstButtons = new System.Windows.Forms.ListView();
			this.label7 = new System.Windows.Forms.Label();
			this.lstGui = new System.Windows.Forms.ComboBox();
			this.btnPageMove = new System.Windows.Forms.PictureBox();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.HideBlank = new System.Windows.Forms.CheckBox();
			this.PageViewer = new System.Windows.Forms.Panel();
			this.MenuPreview = new System.Windows.Forms.Panel();
			this.MenuPreviewContext = new System.Windows.Forms.ContextMenu();
			this.cmnuMinimalize = new System.Windows.Forms.MenuItem();
			this.MinimalizeMenuItem = new System.Windows.Forms.MenuItem();
			this.DeleteMenuItem = new System.Windows.Forms.MenuItem();
			this.cmnuDelete = new System.Windows.Forms.MenuItem();
			this.pic = new System.Windows.Forms.PictureBox();
			this.point = new System.Windows.Forms.PictureBox();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.btnTest = new System.Windows.Forms.Button();
			this.UpdateEventLabel = new System.Windows.Forms.Label();
			this.UpdateEvent = new System.Windows.Forms.ComboBox();
			this.PageCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.btnPageMove)).BeginInit();
			this.PageViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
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
			this.lstButtons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstButtonsMouseMove);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.ForeColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point(8, 12);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(37, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Menu:";
			// 
			// lstGui
			// 
			this.lstGui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lstGui.Items.AddRange(new object[] {
			"Regular",
			"Recent"});
			this.lstGui.Location = new System.Drawing.Point(56, 8);
			this.lstGui.Name = "lstGui";
			this.lstGui.Size = new System.Drawing.Size(100, 21);
			this.lstGui.TabIndex = 1;
			this.lstGui.SelectedIndexChanged += new System.EventHandler(this.lstGui_SelectedIndexChanged);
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
			this.cmnuMinimalize,
			this.MinimalizeMenuItem,
			this.DeleteMenuItem,
			this.cmnuDelete});
			this.MenuPreviewContext.Popup += new System.EventHandler(this.MenuPreviewContext_Popup);
			// 
			// cmnuMinimalize
			// 
			this.cmnuMinimalize.Index = 0;
			this.cmnuMinimalize.Text = "Rename page";
			this.cmnuMinimalize.Click += new System.EventHandler(this.cmnuMinimalize_Click);
			// 
			// MinimalizeMenuItem
			// 
			this.MinimalizeMenuItem.Index = 1;
			this.MinimalizeMenuItem.Text = "Change caption...";
			this.MinimalizeMenuItem.Click += new System.EventHandler(this.cmnuButtonMinimialize);
			// 
			// DeleteMenuItem
			// 
			this.DeleteMenuItem.Index = 2;
			this.DeleteMenuItem.Text = "-";
			// 
			// cmnuDelete
			// 
			this.cmnuDelete.Index = 3;
			this.cmnuDelete.Text = "Delete page";
			this.cmnuDelete.Click += new System.EventHandler(this.cmnuDelete_Click);
			// 
			// pic
			// 
			this.pic.BackColor = System.Drawing.Color.Silver;
			this.pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic.Location = new System.Drawing.Point(8, 448);
			this.pic.Name = "pic";
			this.pic.Size = new System.Drawing.Size(90, 24);
			this.pic.TabIndex = 7;
			this.pic.TabStop = false;
			this.pic.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint3);
			this.pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAdd_Click);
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
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(316, 7);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(92, 23);
			this.btnTest.TabIndex = 3;
			this.btnTest.Text = "Load menu...";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			this.btnTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_test);
			// 
			// UpdateEventLabel
			// 
			this.UpdateEventLabel.AutoSize = true;
			this.UpdateEventLabel.BackColor = System.Drawing.Color.Transparent;
			this.UpdateEventLabel.ForeColor = System.Drawing.Color.White;
			this.UpdateEventLabel.Location = new System.Drawing.Point(168, 12);
			this.UpdateEventLabel.Name = "UpdateEventLabel";
			this.UpdateEventLabel.Size = new System.Drawing.Size(44, 13);
			this.UpdateEventLabel.TabIndex = 11;
			this.UpdateEventLabel.Text = "Screen:";
			// 
			// UpdateEvent
			// 
			this.UpdateEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.UpdateEvent.Items.AddRange(new object[] {
			"4:3",
			"16:9"});
			this.UpdateEvent.Location = new System.Drawing.Point(220, 8);
			this.UpdateEvent.Name = "UpdateEvent";
			this.UpdateEvent.Size = new System.Drawing.Size(70, 21);
			this.UpdateEvent.TabIndex = 2;
			this.UpdateEvent.SelectedIndexChanged += new System.EventHandler(this.UpdateEvent_SelectedIndexChanged);
			this.UpdateEvent.Click += new System.EventHandler(this.UpdateEvent_Click);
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
			this.Controls.Add(this.UpdateEvent);
			this.Controls.Add(this.UpdateEventLabel);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.point);
			this.Controls.Add(this.pic);
			this.Controls.Add(this.PageViewer);
			this.Controls.Add(this.HideBlank);
			this.Controls.Add(this.btnPageMove);
			this.Controls.Add(this.lstGui);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lstButtons);
			this.Name = "MenuBuilderForm2";
			this.Text = "Menu Builder";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint1);
			this.Resize += new System.EventHandler(this.OnResize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			((System.ComponentModel.ISupportInitialize)(this.btnPageMove)).EndInit();
			this.PageViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.point)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
