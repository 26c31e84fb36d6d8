/*
 * Provides a WinForms editor for two separate page lists, the regular and the recent format.
 * Buttons are dragged from a catalogue list onto six-slot pages, and the pages are drawn as a
 * preview bitmap. Catalogue entries live in Buttons and are numbered from 1 in the order they are
 * added. Placing an entry copies its struct into a page slot together with that slot's precomputed
 * bounds. AddPage caches slot rectangles in each button, and GetFormPosition hit-tests the cursor
 * against those cached rectangles, so any change to page width, order or count must be followed by
 * AddPage on the affected pages and then LoadForm to redraw. Pages can also be rebuilt from a
 * pipe-separated text file.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace EvneBex
{
	public partial class MenuBuilderForm2: Form
	{
		/// <summary>
		/// Both page lists hold MenuPage2 values. Because MenuPage2 is a struct, reading one out
		/// yields a copy. Its Buttons array is shared with the stored value, so slot edits made
		/// through the copy persist, while Title edits must be written back.
		/// </summary>
		private static System.Collections.ArrayList RegularFormat = new System.Collections.ArrayList ();
		private static System.Collections.ArrayList RecentFormat = new System.Collections.ArrayList ();
		/// <summary>
		/// Refers to RegularFormat or RecentFormat without copying either;
		/// lstMenu_SelectedIndexChanged sets it. It is an empty list until a selection is made.
		/// </summary>
		private static System.Collections.ArrayList DisplayedFormat = new System.Collections.ArrayList ();
		/// <summary>
		/// Catalogue of MenuButton entries built by SetupButtonArray. An entry's Number is its
		/// index plus one, so Buttons[Number-1] finds it again.
		/// </summary>
		private static System.Collections.ArrayList Buttons = new System.Collections.ArrayList ();
		private static System.Collections.ArrayList DragButtons = new System.Collections.ArrayList ();
		/// <summary>
		/// Catalogue number of the button being dragged. It is only read on a drop from the list,
		/// where DragStartPos.PageIndex is -1.
		/// </summary>
		private int DraggedButtonNumber = 0;
		private ImageList imageList1;
		private ListView lstButtons;
		private System.ComponentModel.IContainer components;
		private Label MenuLabel;
		private ComboBox lstMenu;
		private PictureBox btnPageMove;
		private ImageList imageList2;
		private ToolTip tt;
		private CheckBox HideBlank;
		private Panel PageViewer;
		private Panel MenuPreview;
		private ContextMenu MenuPreviewContext;
		private System.Windows.Forms.MenuItem cmnuRenamePage;
		private System.Windows.Forms.MenuItem cmnuDelete;
		private PictureBox btnAdd;
		private PictureBox point;
		private OpenFileDialog ofd;
		private Button btnLoad;
		private Label ScreenFormatLabel;
		private ComboBox ScreenFormat;
		/// <summary>
		/// Rebuilt on every LoadForm call and shown as MenuPreview's background image.
		/// </summary>
		private Bitmap PreviewBitmap;
		/// <summary>
		/// Slot under the last right-click, read by the context menu handlers. It is only updated
		/// when the click hits a slot.
		/// </summary>
		private ButtonHit MouseDownPos;
		/// <summary>
		/// Form, PageViewer and lstButtons sizes captured at construction. OnResize adds the form's
		/// growth beyond minsize to these.
		/// </summary>
		private Size minsize;
		private Size PageViewerSize;
		private Size lstButtonsSize;
		private Point btnPageMoveLocation;
		private Point PageCountLocation;
		/// <summary>
		/// Source slot of a drag. A PageIndex of -1 marks a drag started from lstButtons rather
		/// than from the preview.
		/// </summary>
		private static ButtonHit DragStartPos;
		/// <summary>
		/// Width of a drawn page, 250 or 335, set by ScreenFormat_SelectedIndexChanged. Slot widths
		/// and the preview width are derived from it.
		/// </summary>
		private int PageLayoutWidth;
		private Label PageCount;
		private System.Windows.Forms.MenuItem cmnuChangeCaption;
		private System.Windows.Forms.MenuItem cmnuSeparator;
		/// <summary>
		/// Once CheckForRecentButton sets this to true, nothing here clears it.
		/// </summary>
		private bool RecentHasButtons = false;
		/// <summary>
		/// Layout constants shared by AddPage and LoadForm. A page is ButtonOffsetY +
		/// ButtonAreaHeight + 2*GridSpacingY = 90+70+28 = 188 px tall, and pages are stacked
		/// PageMargin apart. Both methods compute a page's top the same way; if they differ, the
		/// slot bounds drift away from the drawn pages.
		/// </summary>
		private int PageMargin = 20;
		private int ButtonOffsetX = 10;
		private int ButtonOffsetY = 90;
		private int ButtonAreaHeight = 70;
		private int GridSpacingY = 14;
		/// <summary>
		/// Locates one slot as an index into DisplayedFormat plus a slot from 0 to 5. A value of
		/// (-1,-1) means the cursor is over no slot.
		/// </summary>
		private struct ButtonHit 
		{
			public int PageIndex;
			public int ButtonIndex;
			public ButtonHit(int PageIndex, int ButtonIndex) 
			{
				this.PageIndex = PageIndex;
				this.ButtonIndex = ButtonIndex;
			}
		}
		/// <summary>
		/// A page of six slots. The new array holds default MenuButton values with Number 0, a null
		/// Target and empty Bounds until AddPage and SetButton fill them.
		/// </summary>
		private struct MenuPage2
		{
			public string Title;
			public MenuButton[] Buttons;
			public MenuPage2 (string Title,ArrayList Pages)
			{
				this.Title=Title;
				this.Buttons = new MenuButton[6];
			}
		}
		/// <summary>
		/// Number 0 marks a slot that was never filled. Number 1 is the first catalogue entry,
		/// which btnAdd_Click puts into slots as filler. The code therefore tests Number &gt; 1 to
		/// find a real button.
		/// </summary>
		private struct MenuButton
		{
			public int Number;
			public string Caption;
			public string Description;
			public string Target;
			public System.Drawing.Rectangle Bounds;
			public MenuButton(string Caption,string Description,string Target)
			{
				// Buttons.Count is read before AddButton adds the new value, so the first entry
				// gets 1, the second 2, and so on.
				this.Number=Buttons.Count+1;
				this.Caption=Caption;
				this.Description=Description;
				this.Target=Target;
				this.Bounds=new System.Drawing.Rectangle();
			}
		}
		
		public MenuBuilderForm2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Application.DoEvents();
			// The size set by InitializeComponent becomes the minimum size and the base from which
			// OnResize scales the controls.
			MinimumSize = Size;
			minsize = Size;
			PageViewerSize = PageViewer.Size;
			lstButtonsSize = lstButtons.Size;
			btnPageMoveLocation = btnPageMove.Location;
			PageCountLocation = PageCount.Location;
			
			// The catalogue must exist before SetupButtons fills the list from it.
			SetupButtonArray();
			SetupButtons("");
			
			// Each list starts with one page. AddPage runs here while PageLayoutWidth is still 0;
			// ScreenFormat_SelectedIndexChanged recomputes every page's bounds once a width is
			// chosen.
			RegularFormat.Add(new MenuPage2("Start page",RegularFormat));
			AddPage(RegularFormat,RegularFormat.Count-1);
			RecentFormat.Add(new MenuPage2("Start page",RecentFormat));
			AddPage(RecentFormat,RecentFormat.Count-1);

			ScreenFormat.SelectedIndex=0;
			lstMenu.SelectedIndex=0;
		}
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows forms code
		[STAThreadAttribute()]
		private static void Main()
		{
			// The title form is shown modally and disposed before the editor form starts its
			// message loop.
			MenuBuilderForm TitleForm = new MenuBuilderForm();
			TitleForm.ShowDialog();
			TitleForm.Dispose();
			Application.Run(new MenuBuilderForm2());
		}
		#endregion

		private void RemoveListButton(int Number)
		{
			// Walks backwards so that RemoveAt does not shift items not yet visited. Every item
			// with the given number is removed, not just the first.
			for (int i=lstButtons.Items.Count-1;i>-1;i--)
			{
				MenuButton ListButton=(MenuButton)lstButtons.Items[i].Tag;
				if (ListButton.Number==Number)
				{
					lstButtons.Items.RemoveAt(i);
				}
			}
		}
		/// <summary>
		/// Concatenates the numbers of every real button (Number &gt; 1) placed on any page of
		/// either list, each followed by a decoded separator. SetupButtons searches this string to
		/// hide catalogue entries that are already in use.
		/// </summary>
		private string GetUsedList ()
		{
			string UsedList=StringDecoder.DecodeString("",1382700697);
			for (int count=0;count<RegularFormat.Count;count++)
			{
				MenuPage2 Page=(MenuPage2)RegularFormat[count];
				for (int i=0;i<6;i++)
				{
					MenuButton PageButton=Page.Buttons[i];
					if (PageButton.Number>1)
					{
						UsedList=UsedList+PageButton.Number.ToString()+StringDecoder.DecodeString("",1973744210);
					}
				}
			}
			for (int count=0;count<RecentFormat.Count;count++)
			{
				MenuPage2 Page=(MenuPage2)RecentFormat[count];
				for (int i=0;i<6;i++)
				{
					MenuButton PageButton=Page.Buttons[i];
					if (PageButton.Number>1)
					{
						UsedList=UsedList+PageButton.Number.ToString()+StringDecoder.DecodeString("",1487694299);
					}
				}
			}
			return UsedList;
		}
		//add item to button title box
		private void SetupButtons(string Filter)
		{
			string UsedList=GetUsedList();
			lstButtons.Items.Clear();
			for (int i=0;i<Buttons.Count;i++)
			{
				MenuButton ListButton=(MenuButton)Buttons[i];
				// With HideBlank unchecked, every catalogue entry is listed. With it checked, an
				// entry is listed only if its number, wrapped in the two decoded strings, is
				// absent from UsedList, so the match depends on those strings agreeing with the
				// separators GetUsedList appends. The image index is the catalogue position.
				if (HideBlank.Checked == false || UsedList.IndexOf (StringDecoder.DecodeString("",2076302548)+ListButton.Number.ToString()+StringDecoder.DecodeString("",1835471826))== -1)
				{
					ListViewItem MyItem = new ListViewItem(ListButton.Caption,i);
					MyItem.Tag=ListButton;
					lstButtons.Items.Add(MyItem);
				}
			}
		}
		private ButtonHit GetFormPosition()
		{
			// The screen cursor position is converted to MenuPreview coordinates and treated as a
			// 1x1 rectangle for IntersectsWith.
			System.Drawing.Rectangle CursorBounds=new System.Drawing.Rectangle(MenuPreview.PointToClient(Cursor.Position), new System.Drawing.Size(1,1));
			int count=0;
			MenuPage2 Page;
			ButtonHit NewPosition = new ButtonHit(-1,-1);
			for (;count<DisplayedFormat.Count;count++)
			{
				Page = (MenuPage2)DisplayedFormat[count];
				for (int i=0;i<6;i++)
				{
					if (Page.Buttons[i].Bounds.IntersectsWith (CursorBounds))
					{
						NewPosition.PageIndex=count;
						NewPosition.ButtonIndex=i;
						// break leaves only the slot loop; the page loop keeps going, so if
						// rectangles overlapped, the last matching page would win.
						break;
					}
				}
			}
			return NewPosition;
		}
		/// <summary>
		/// Returns the highest number found after the first eight characters of any Target starting
		/// with the decoded page prefix, scanning the shown pages; the result is capped at 98 and
		/// is 0 when there is none. Example: targets ending in 3 and 7 give 7, so the drop handler
		/// assigns page 8. A maximum of 120 returns 98, which gives 99. A non-numeric remainder
		/// makes int.Parse throw.
		/// </summary>
		private int GetNewPageNumber()
		{
			MenuPage2 Page;
			int MaxNumber=0;
			int count=0;
			for (;count<DisplayedFormat.Count;count++)
			{
				Page = (MenuPage2)DisplayedFormat[count];
				foreach(MenuButton PageButton in Page.Buttons)
				{
					// Slots that were never filled hold a default MenuButton whose Target is null.
					if (PageButton.Target != null)
					{
						if (PageButton.Target.StartsWith (StringDecoder.DecodeString("",1469143124)))
						{
							int Value=int.Parse(PageButton.Target.Substring(8,PageButton.Target.Length-8));
							if (Value > MaxNumber)
							{
								MaxNumber=Value;
							}
						}
					}
				}
			}
			if (MaxNumber>98)
			{
				return 98;
			}
			return MaxNumber;
		}
		private void MenuPreview_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The drop is accepted only while the cursor is over a slot.
			if (GetFormPosition().PageIndex!=-1)
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void MenuPreview_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ButtonHit DropPos=GetFormPosition();
			if (DropPos.PageIndex==-1)
			{
				return;
			}
			// For a drag from the list, the catalogue entry is copied into the slot. If its Target
			// equals the decoded value also used by the second catalogue entry, the placed copy
			// gets a page target one above the current highest.
			if (DragStartPos.PageIndex==-1)
			{
				string GoPage="";
				if (((MenuButton)Buttons[DraggedButtonNumber-1]).Target==StringDecoder.DecodeString("",214048654))
				{
					GoPage=(GetNewPageNumber()+1).ToString();
				}
				SetButton(DisplayedFormat,DropPos.PageIndex,DropPos.ButtonIndex,DraggedButtonNumber,"",GoPage);
			}
			else
			{
				// A drag within the preview swaps the two slot values and also swaps their Bounds,
				// so each value takes the rectangle of the slot it moves to. Both values are read
				// before either array is written, which keeps the swap correct when both slots are
				// on the same page and share one array.
				MenuButton[] FromButtons=((MenuPage2)DisplayedFormat[DragStartPos.PageIndex]).Buttons;
				MenuButton[] ToButtons=((MenuPage2)DisplayedFormat[DropPos.PageIndex]).Buttons;
				MenuButton FromButton=FromButtons[DragStartPos.ButtonIndex];
				MenuButton ToButton=ToButtons[DropPos.ButtonIndex];
				Rectangle FromBounds=FromButton.Bounds;
				FromButton.Bounds=ToButton.Bounds;
				ToButton.Bounds=FromBounds;
				FromButtons[DragStartPos.ButtonIndex]=ToButton;
				ToButtons[DropPos.ButtonIndex]=FromButton;
			}
			// The list is rebuilt because a newly placed button may need hiding under HideBlank;
			// then the preview is redrawn.
			SetupButtons("");
			LoadForm();
		}
		private void lstMenu_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Assigns a reference, so later edits made through DisplayedFormat change the chosen
			// list itself.
			if(lstMenu.SelectedIndex==0) 
				DisplayedFormat=RegularFormat;
			else
				DisplayedFormat=RecentFormat;
			LoadForm();
		}
		private void LoadForm()
		{
			// Example with two pages and width 250: PageHeight is 188, and the bitmap is 250+40 =
			// 290 by 2*(188+20)+20 = 436 pixels. Page 1 starts at y = 20+208 = 228.
			int PageHeight=ButtonOffsetY+ButtonAreaHeight+2*GridSpacingY;
			MenuPreview.Size=new Size(PageLayoutWidth+2*PageMargin,DisplayedFormat.Count*(PageHeight+PageMargin)+PageMargin);
			PreviewBitmap=new Bitmap(MenuPreview.Width,MenuPreview.Height);
			Graphics g=Graphics.FromImage(PreviewBitmap);
			StringFormat sf=new StringFormat();
			sf.Alignment=StringAlignment.Center;
			sf.LineAlignment=StringAlignment.Center;
			for (int count=0;count<DisplayedFormat.Count;count++)
			{
				MenuPage2 Page=(MenuPage2)DisplayedFormat[count];
				Rectangle PageBounds=new Rectangle(PageMargin,PageMargin+count*(PageHeight+PageMargin),PageLayoutWidth,PageHeight);
				g.FillRectangle(Brushes.Navy,PageBounds);
				g.DrawRectangle(Pens.Black,PageBounds);
				// The title is centred in the top ButtonOffsetY band of the page, above the slot
				// grid.
				g.DrawString(Page.Title,Font,Brushes.White,new Rectangle(PageBounds.X,PageBounds.Y,PageBounds.Width,ButtonOffsetY),sf);
				for (int i=0;i<6;i++)
				{
					MenuButton PageButton=Page.Buttons[i];
					// Every slot is outlined, but only real buttons (Number > 1) get a caption, so
					// filler slots and empty slots look the same.
					g.DrawRectangle(Pens.White,PageButton.Bounds);
					if (PageButton.Number>1)
					{
						g.DrawString(PageButton.Caption,Font,Brushes.White,PageButton.Bounds,sf);
					}
				}
			}
			g.Dispose();
			MenuPreview.BackgroundImage=PreviewBitmap;
			PageCount.Text="Pages: "+DisplayedFormat.Count.ToString();
		}
		private void AddButton(string Caption,string Description,string Target)
		{
			// The struct is built before Add, so its Number equals the list count after the add.
			Buttons.Add(new MenuButton(Caption,Description,Target));
		}
		private void SetupButtonArray()
		{
			// Rebuilds the catalogue from scratch. The 72 calls give numbers 1 to 72 in call
			// order. The first entry, Number 1, is the filler btnAdd_Click places into slots, so
			// the order matters.
			lstButtons.Items.Clear();
			Buttons.Clear();

			AddButton(StringDecoder.DecodeString("",729565409),StringDecoder.DecodeString("",1375214080),StringDecoder.DecodeString("",1359176761));
			// MenuPreview_DragDrop compares against this entry's Target to decide whether a
			// dropped button gets a page target.
			AddButton(StringDecoder.DecodeString("",2024668893),StringDecoder.DecodeString("",189428602),StringDecoder.DecodeString("",214048654));
			AddButton(StringDecoder.DecodeString("",1860408035),StringDecoder.DecodeString("",2138800685),StringDecoder.DecodeString("",1720846790));
			AddButton(StringDecoder.DecodeString("",1218241188),StringDecoder.DecodeString("",1081100494),StringDecoder.DecodeString("",1191304102));
			AddButton(StringDecoder.DecodeString("",797435060),StringDecoder.DecodeString("",1899905240),StringDecoder.DecodeString("",783416292));
			AddButton(StringDecoder.DecodeString("",19869335),StringDecoder.DecodeString("",247879989),StringDecoder.DecodeString("",1357195480));
			AddButton(StringDecoder.DecodeString("",1378862810),StringDecoder.DecodeString("",304869884),StringDecoder.DecodeString("",996493165));
			AddButton(StringDecoder.DecodeString("",1496023379),StringDecoder.DecodeString("",591283037),StringDecoder.DecodeString("",1378149011));
			AddButton(StringDecoder.DecodeString("",1234589884),StringDecoder.DecodeString("",1598783688),StringDecoder.DecodeString("",413662794));
			AddButton(StringDecoder.DecodeString("",2059700092),StringDecoder.DecodeString("",1521859806),StringDecoder.DecodeString("",729039762));
			AddButton(StringDecoder.DecodeString("",1005731006),StringDecoder.DecodeString("",773125278),StringDecoder.DecodeString("",965029348));
			AddButton(StringDecoder.DecodeString("",1374022120),StringDecoder.DecodeString("",1893987397),StringDecoder.DecodeString("",1902611242));
			AddButton(StringDecoder.DecodeString("",1228151716),StringDecoder.DecodeString("",880049435),StringDecoder.DecodeString("",1734226189));
			AddButton(StringDecoder.DecodeString("",1620633221),StringDecoder.DecodeString("",1482469873),StringDecoder.DecodeString("",808495521));
			AddButton(StringDecoder.DecodeString("",1792525604),StringDecoder.DecodeString("",217086329),StringDecoder.DecodeString("",370869324));
			AddButton(StringDecoder.DecodeString("",918468364),StringDecoder.DecodeString("",1219779660),StringDecoder.DecodeString("",486049666));
			AddButton(StringDecoder.DecodeString("",854836024),StringDecoder.DecodeString("",1832784847),StringDecoder.DecodeString("",1257846728));
			AddButton(StringDecoder.DecodeString("",481987002),StringDecoder.DecodeString("",11146725),StringDecoder.DecodeString("",1379046096));
			AddButton(StringDecoder.DecodeString("",956346386),StringDecoder.DecodeString("",947385263),StringDecoder.DecodeString("",964744938));
			AddButton(StringDecoder.DecodeString("",836228089),StringDecoder.DecodeString("",924637660),StringDecoder.DecodeString("",629720817));
			AddButton(StringDecoder.DecodeString("",1633537228),StringDecoder.DecodeString("",1016658410),StringDecoder.DecodeString("",1834681875));
			AddButton(StringDecoder.DecodeString("",1399778558),StringDecoder.DecodeString("",1023190968),StringDecoder.DecodeString("",335913829));
			AddButton(StringDecoder.DecodeString("",1267526431),StringDecoder.DecodeString("",1105332255),StringDecoder.DecodeString("",884956658));
			AddButton(StringDecoder.DecodeString("",60285937),StringDecoder.DecodeString("",478916773),StringDecoder.DecodeString("",2018439883));
			AddButton(StringDecoder.DecodeString("",567760412),StringDecoder.DecodeString("",1824101885),StringDecoder.DecodeString("",831209871));
			AddButton(StringDecoder.DecodeString("",1700228190),StringDecoder.DecodeString("",1092247219),StringDecoder.DecodeString("",422866551));
			AddButton(StringDecoder.DecodeString("",831009605),StringDecoder.DecodeString("",1648670272),StringDecoder.DecodeString("",1429356305));
			AddButton(StringDecoder.DecodeString("",637044063),StringDecoder.DecodeString("",827229808),StringDecoder.DecodeString("",518630931));
			AddButton(StringDecoder.DecodeString("",1776608270),StringDecoder.DecodeString("",118827500),StringDecoder.DecodeString("",593128216));
			AddButton(StringDecoder.DecodeString("",1880817205),StringDecoder.DecodeString("",1281181085),StringDecoder.DecodeString("",2074831541));
			AddButton(StringDecoder.DecodeString("",398459259),StringDecoder.DecodeString("",1905841393),StringDecoder.DecodeString("",2048261600));
			AddButton(StringDecoder.DecodeString("",1713041349),StringDecoder.DecodeString("",1118239294),StringDecoder.DecodeString("",445633064));
			AddButton(StringDecoder.DecodeString("",725309602),StringDecoder.DecodeString("",286140860),StringDecoder.DecodeString("",694937476));
			AddButton(StringDecoder.DecodeString("",1859225315),StringDecoder.DecodeString("",1284086762),StringDecoder.DecodeString("",2139403258));
			AddButton(StringDecoder.DecodeString("",1259530011),StringDecoder.DecodeString("",634696634),StringDecoder.DecodeString("",183201084));
			AddButton(StringDecoder.DecodeString("",1837753502),StringDecoder.DecodeString("",1928475308),StringDecoder.DecodeString("",1347504211));
			AddButton(StringDecoder.DecodeString("",1460730422),StringDecoder.DecodeString("",1918409489),StringDecoder.DecodeString("",2036647237));
			AddButton(StringDecoder.DecodeString("",525091391),StringDecoder.DecodeString("",1951312518),StringDecoder.DecodeString("",2004406552));
			AddButton(StringDecoder.DecodeString("",1935126774),StringDecoder.DecodeString("",906977888),StringDecoder.DecodeString("",1053810078));
			AddButton(StringDecoder.DecodeString("",652315591),StringDecoder.DecodeString("",213099075),StringDecoder.DecodeString("",2064961491));
			AddButton(StringDecoder.DecodeString("",857753848),StringDecoder.DecodeString("",1668372950),StringDecoder.DecodeString("",80155272));
			AddButton(StringDecoder.DecodeString("",726796762),StringDecoder.DecodeString("",624283247),StringDecoder.DecodeString("",1882067919));
			AddButton(StringDecoder.DecodeString("",892792593),StringDecoder.DecodeString("",1288942148),StringDecoder.DecodeString("",1210347966));
			AddButton(StringDecoder.DecodeString("",1984548274),StringDecoder.DecodeString("",140476583),StringDecoder.DecodeString("",1391559063));
			AddButton(StringDecoder.DecodeString("",1507151615),StringDecoder.DecodeString("",2045883922),StringDecoder.DecodeString("",1175324572));
			AddButton(StringDecoder.DecodeString("",1339740850),StringDecoder.DecodeString("",1679519675),StringDecoder.DecodeString("",1548282360));
			AddButton(StringDecoder.DecodeString("",139742700),StringDecoder.DecodeString("",1124449336),StringDecoder.DecodeString("",892975382));
			AddButton(StringDecoder.DecodeString("",1791934546),StringDecoder.DecodeString("",1114096015),StringDecoder.DecodeString("",1111881397));
			AddButton(StringDecoder.DecodeString("",1649551370),StringDecoder.DecodeString("",18676106),StringDecoder.DecodeString("",1459201368));
			AddButton(StringDecoder.DecodeString("",1859890050),StringDecoder.DecodeString("",197508991),StringDecoder.DecodeString("",1102002290));
			AddButton(StringDecoder.DecodeString("",1225711401),StringDecoder.DecodeString("",1955599601),StringDecoder.DecodeString("",460411668));
			AddButton(StringDecoder.DecodeString("",896657107),StringDecoder.DecodeString("",186863891),StringDecoder.DecodeString("",1812660645));
			AddButton(StringDecoder.DecodeString("",1721719918),StringDecoder.DecodeString("",1630186078),StringDecoder.DecodeString("",2095334473));
			AddButton(StringDecoder.DecodeString("",1750729230),StringDecoder.DecodeString("",1312823849),StringDecoder.DecodeString("",1194251287));
			AddButton(StringDecoder.DecodeString("",898725541),StringDecoder.DecodeString("",797090508),StringDecoder.DecodeString("",1838678159));
			AddButton(StringDecoder.DecodeString("",730219439),StringDecoder.DecodeString("",1470601855),StringDecoder.DecodeString("",1157134993));
			AddButton(StringDecoder.DecodeString("",207983137),StringDecoder.DecodeString("",1637645930),StringDecoder.DecodeString("",1409974874));
			AddButton(StringDecoder.DecodeString("",405274908),StringDecoder.DecodeString("",1082088483),StringDecoder.DecodeString("",206039368));
			AddButton(StringDecoder.DecodeString("",1059867990),StringDecoder.DecodeString("",53114304),StringDecoder.DecodeString("",352841775));
			AddButton(StringDecoder.DecodeString("",1078757291),StringDecoder.DecodeString("",2074912027),StringDecoder.DecodeString("",1722502160));
			AddButton(StringDecoder.DecodeString("",2006534443),StringDecoder.DecodeString("",892485393),StringDecoder.DecodeString("",61782988));
			AddButton(StringDecoder.DecodeString("",1319864534),StringDecoder.DecodeString("",1139713653),StringDecoder.DecodeString("",1428650980));
			AddButton(StringDecoder.DecodeString("",619383029),StringDecoder.DecodeString("",1423816933),StringDecoder.DecodeString("",600919379));
			AddButton(StringDecoder.DecodeString("",844859877),StringDecoder.DecodeString("",505969008),StringDecoder.DecodeString("",1900461147));
			AddButton(StringDecoder.DecodeString("",1327524760),StringDecoder.DecodeString("",944778120),StringDecoder.DecodeString("",1985735179));
			AddButton(StringDecoder.DecodeString("",1615622874),StringDecoder.DecodeString("",919153110),StringDecoder.DecodeString("",346515951));
			AddButton(StringDecoder.DecodeString("",303943406),StringDecoder.DecodeString("",1560265919),StringDecoder.DecodeString("",251242050));
			AddButton(StringDecoder.DecodeString("",69768105),StringDecoder.DecodeString("",942986433),StringDecoder.DecodeString("",981238458));
			AddButton(StringDecoder.DecodeString("",1041927180),StringDecoder.DecodeString("",632964624),StringDecoder.DecodeString("",1778595134));
			AddButton(StringDecoder.DecodeString("",517489481),StringDecoder.DecodeString("",1670054034),StringDecoder.DecodeString("",1071054620));
			AddButton(StringDecoder.DecodeString("",683925334),StringDecoder.DecodeString("",1260435122),StringDecoder.DecodeString("",488675779));
			AddButton(StringDecoder.DecodeString("",1853370061),StringDecoder.DecodeString("",1979610988),StringDecoder.DecodeString("",261433495));
		}
		/// <summary>
		/// Only slot Bounds are set; all other slot data is kept. Since Buttons is an array shared
		/// with the stored struct, writing through the local copy updates the page in the list.
		/// Example with width 250 on page 0: PageTop is 20, ButtonWidth is (250-40)/3 = 70 and
		/// ButtonHeight is (70-14)/2 = 28. Slot 4 (column 1, row 1) gets x = 20+10+80 = 110, y =
		/// 20+90+42 = 152 and size 70x28.
		/// </summary>
		private void AddPage(ArrayList Pages,int Index)
		{
			MenuPage2 Page=(MenuPage2)Pages[Index];
			int PageTop=PageMargin+Index*(ButtonOffsetY+ButtonAreaHeight+2*GridSpacingY+PageMargin);
			int ButtonWidth=(PageLayoutWidth-4*ButtonOffsetX)/3;
			int ButtonHeight=(ButtonAreaHeight-GridSpacingY)/2;
			for (int i=0;i<6;i++)
			{
				Page.Buttons[i].Bounds=new Rectangle(PageMargin+ButtonOffsetX+(i%3)*(ButtonWidth+ButtonOffsetX),PageTop+ButtonOffsetY+(i/3)*(ButtonHeight+GridSpacingY),ButtonWidth,ButtonHeight);
			}
		}
		private void SetButton(ArrayList Pages,int PageIndex,int ButtonIndex,int Number,string Caption,string GoPage)
		{
			MenuPage2 Page=(MenuPage2)Pages[PageIndex];
			// Copies a catalogue entry by number. Because this is a struct copy, the caption and
			// target changes below do not touch the catalogue. Number 0, which GetButtonNumber
			// returns for an unknown target, gives index -1 and throws.
			MenuButton NewButton=(MenuButton)Buttons[Number-1];
			// The slot keeps its own rectangle whichever button fills it.
			NewButton.Bounds=Page.Buttons[ButtonIndex].Bounds;
			// An empty Caption or GoPage keeps the catalogue's value.
			if (Caption!="")
			{
				NewButton.Caption=Caption;
			}
			if (GoPage!="")
			{
				// Builds the target from the same decoded prefix that GetNewPageNumber searches
				// for.
				NewButton.Target=StringDecoder.DecodeString("",1469143124)+GoPage;
			}
			Page.Buttons[ButtonIndex]=NewButton;
		}
		private void btnAdd_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ArrayList Pages;
			if (lstMenu.SelectedIndex == 0)
			{
				Pages=RegularFormat;
			}
			else
			{
				Pages=RecentFormat;
			}
			// If the last page's slot 5 holds a real button, that button moves to slot 0 of the
			// new page. Only its number and caption carry over, because SetButton gets an empty
			// GoPage and takes the Target from the catalogue. In both branches, slot 5 of the old
			// and the new last page is filled with catalogue entry 1.
			MenuPage2 LastPage=(MenuPage2)Pages[Pages.Count-1];
			if (LastPage.Buttons[5].Number > 1)
			{
				MenuButton MovedButton=LastPage.Buttons[5];
				SetButton(Pages,Pages.Count-1,5,1,"","");
				if (lstMenu.SelectedIndex == 0)
				{
					// Pages.Count is read before Add, so with three pages the new title ends in 4,
					// which is its one-based position.
					Pages.Add(new MenuPage2(StringDecoder.DecodeString("",1522280948)+(Pages.Count+1).ToString(),Pages));
				}
				else
				{
					Pages.Add(new MenuPage2(StringDecoder.DecodeString("",206611055)+(Pages.Count+1).ToString(),Pages));
				}
				AddPage(Pages,Pages.Count-1);
				SetButton(Pages,Pages.Count-1,0,MovedButton.Number,MovedButton.Caption,"");
				SetButton(Pages,Pages.Count-1,5,1,"","");
			}
			else
			{
				SetButton(Pages,Pages.Count-1,5,1,"","");
				if (lstMenu.SelectedIndex == 0)
				{
					Pages.Add(new MenuPage2(StringDecoder.DecodeString("",964486217)+(Pages.Count+1).ToString(),Pages));
				}
				else
				{
					Pages.Add(new MenuPage2(StringDecoder.DecodeString("",1139982996)+(Pages.Count+1).ToString(),Pages));
				}
				AddPage(Pages,Pages.Count-1);
				SetButton(Pages,Pages.Count-1,5,1,"","");
			}
			LoadForm();
		}
		private void OnHideBlank (object sender, System.EventArgs e)
		{
			SetupButtons ("");
		}
		private void MenuPreviewContext_Popup(object sender, System.EventArgs e)
		{
			// If the menu opens over no slot, the rename item is disabled. Otherwise its text
			// includes the page title, and it is enabled only when the list has more than one
			// page.
			ButtonHit MyButton = GetFormPosition();
			if (MyButton.PageIndex == -1)
			{
				cmnuRenamePage.Text=StringDecoder.DecodeString("",948594640);
				cmnuRenamePage.Enabled=false;
				return;
			}
			MenuPage2 MyPage=(MenuPage2)DisplayedFormat[MyButton.PageIndex];
			cmnuRenamePage.Text=StringDecoder.DecodeString("",806929639)+MyPage.Title+StringDecoder.DecodeString("",1605307776);
			cmnuRenamePage.Enabled=DisplayedFormat.Count > 1;
		}
		private void MenuPreview_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A right-click over a slot records it in MouseDownPos for the menu handlers and opens
			// the menu at the click point. A right-click elsewhere does nothing, and MouseDownPos
			// keeps its last value.
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				ButtonHit MyButton = GetFormPosition();
				if (MyButton.PageIndex!=-1)
				{
					MouseDownPos=MyButton;
					MenuPreviewContext.Show(MenuPreview,new Point(e.X,e.Y));
				}
			}
		}
		private void cmnuDelete_Click (object sender, System.EventArgs e)
		{
			if (MouseDownPos.PageIndex==-1) return;
			if (MessageBox.Show(StringDecoder.DecodeString("",705024686)+((MenuPage2)DisplayedFormat[MouseDownPos.PageIndex]).Title+StringDecoder.DecodeString("",1844516147),StringDecoder.DecodeString("",937421584),MessageBoxButtons.YesNo ,MessageBoxIcon.Question)==DialogResult.No)
				return;
			// After removal, later pages move up one index, so AddPage recomputes the bounds of
			// every remaining page before the redraw. Page titles are not renumbered.
			DisplayedFormat.RemoveAt(MouseDownPos.PageIndex);
			for(int i=0;i<DisplayedFormat.Count;i++)
			{
				AddPage(DisplayedFormat,i);
			}
			LoadForm();
		}
		private void OnMouseWheel (object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void cmnuChangeCaption_Click(object sender, System.EventArgs e)
		{
			if (MouseDownPos.PageIndex==-1)
				return;
			ArrayList Pages;
			// Picks the list according to whether lstMenu's text matches a decoded string.
			if (lstMenu.Text == StringDecoder.DecodeString("",838000621))
			{
				Pages=RegularFormat;
			}
			else
			{
				Pages=RecentFormat;
			}
			MenuPage2 MyPage=(MenuPage2)Pages[MouseDownPos.PageIndex];
			MenuButton EditButton=MyPage.Buttons[MouseDownPos.ButtonIndex];
			TextInputDialog ButtonDialog = new TextInputDialog();
			ButtonDialog.InputBox.Text = EditButton.Caption;
			if (ButtonDialog.ShowDialog() == DialogResult.Cancel)
			{
				ButtonDialog.Dispose();
				return;
			}
			// A blank or whitespace-only entry keeps the old caption. The edited copy is written
			// back because MenuButton is a struct; the catalogue entry is left unchanged.
			if (ButtonDialog.InputBox.Text.Trim() != "")
			{
				EditButton.Caption=ButtonDialog.InputBox.Text.Trim();
			}
			MyPage.Buttons[MouseDownPos.ButtonIndex]=EditButton;
			LoadForm();
		}
		private void cmnuRenamePage_Click (object sender, System.EventArgs e)
		{
			if (MouseDownPos.PageIndex==-1) return;
			MenuPage2 Page=(MenuPage2)DisplayedFormat[MouseDownPos.PageIndex];
			NameInputDialog PageDialog = new NameInputDialog();
			PageDialog.NameBox.Text=Page.Title;
			if (PageDialog.ShowDialog()==DialogResult.Cancel)
			{
				PageDialog.Dispose();
				return;
			}
			// A blank name becomes a decoded prefix followed by the page's one-based position.
			if(PageDialog.NameBox.Text.Trim()=="")
			{
				Page.Title=StringDecoder.DecodeString("",2126556492)+(MouseDownPos.PageIndex+1).ToString();
			}
			else
			{
				Page.Title=PageDialog.NameBox.Text.Trim();
			}
			// Title lives in the struct copy, so without storing the copy back the rename would be
			// lost.
			DisplayedFormat[MouseDownPos.PageIndex]=Page;
			LoadForm();
		}
		private void OnClosing (object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs the recent-button check, which may show a message. Whether the form closes then
			// depends only on the Yes/No answer.
			CheckForRecentButton();
			if (MessageBox.Show(StringDecoder.DecodeString("",1063811553),"",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
			{
				e.Cancel = true;
			}
			else
			{
				// On Yes, the editor hides and the title form is shown modally again before the
				// close completes.
				Hide();
				MenuBuilderForm TitleForm = new MenuBuilderForm();
				TitleForm.ShowDialog();
				TitleForm.Dispose();
			}
		}
		private void btnAdd_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			StringFormat sf=new StringFormat();
			sf.Alignment = StringAlignment.Center;
			Graphics g=e.Graphics;
			// Draws the decoded label centred horizontally across btnAdd, 2 px below its top edge.
			g.DrawString(StringDecoder.DecodeString("",1174654396), this.Font, System.Drawing.Brushes.Black,new System.Drawing.Rectangle(0 ,2,this.btnAdd.Width,btnAdd.Height),sf);
		}
		/// <summary>
		/// Returns true when the recent list has no real button, or when some slot in the regular
		/// list has a Target equal to a decoded value. Otherwise it shows a message and returns
		/// false.
		/// </summary>
		private bool CheckForRecentButton()
		{
			for (int Count=0;Count<RecentFormat.Count;Count++)
			{
				MenuPage2 Page=(MenuPage2)RecentFormat[Count];
				for (int i=0;i<6;i++)
				{
					if (Page.Buttons[i].Number > 1)
					{
						RecentHasButtons=true;
						break;
					}
				}
				if (RecentHasButtons)
					break;
			}
			if (!RecentHasButtons)
				return true;
			for (int Count=0;Count<RegularFormat.Count;Count++)
			{
				MenuPage2 Page=(MenuPage2)RegularFormat[Count];
				for (int i=0;i<6;i++)
				{
					if (Page.Buttons[i].Target == StringDecoder.DecodeString("",827252142))
					{
						return true;
					}
				}
			}
			MessageBox.Show(StringDecoder.DecodeString("",49758208),"",MessageBoxButtons.OK,MessageBoxIcon.Information);
			return false;
		}
		private void lstButtons_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			if (lstButtons.SelectedItems.Count==0)
			{
				return;
			}
			// A PageIndex of -1 tells MenuPreview_DragDrop that the drag came from the list. The
			// payload 0 is never read; the drop uses DraggedButtonNumber and DragStartPos instead.
			DragStartPos.PageIndex=-1;
			DragStartPos.ButtonIndex=-1;
			DraggedButtonNumber=((MenuButton)lstButtons.SelectedItems[0].Tag).Number;
			lstButtons.DoDragDrop(0,DragDropEffects.Move);
		}
		/// <summary>
		/// Searches the catalogue linearly by Target and returns the first match's Number, or 0
		/// when nothing matches.
		/// </summary>
		private int GetButtonNumber (string ButtonTarget)
		{
			int count=0;
			while(count<Buttons.Count)
			{
				MenuButton CatalogueButton=(MenuButton)Buttons[count];
				if(CatalogueButton.Target==ButtonTarget)
				{
					return CatalogueButton.Number;
				}
				count++;
			}
			return 0;
		}
		private void btnLoad_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ofd.InitialDirectory = StringDecoder.DecodeString("",1472151719);
			if(ofd.ShowDialog()==DialogResult.Cancel)
				return;
			// Both lists are cleared before the file is read, so a failed read leaves whatever was
			// parsed up to the failure. DisplayedFormat still refers to one of these same lists,
			// so it sees the loaded pages without being reassigned.
			RegularFormat.Clear();
			RecentFormat.Clear();
			bool ReadFailed=false;
			ArrayList Pages=RegularFormat;
			ArrayList Lines = new ArrayList ();
			string Line;
			StreamReader sr = File.OpenText(ofd.FileName);
			while ((Line = sr.ReadLine()) != null)
			{
				Lines.Add(Line);
			}
			sr.Close();
			int PageIndex=-1;
			int ButtonIndex=0;
			// Lines are recognised by decoded markers. Lines containing either of two markers
			// switch the current list and reset PageIndex to -1. A line starting with a third
			// marker begins a page whose title is field 2 of the '|'-split line. A line starting
			// with a fourth marker adds a button to the next slot of the current page. All other
			// lines are ignored.
			for(int index=0;index<Lines.Count;index++)
			{
				try
				{
					if (Lines[index].ToString().IndexOf(StringDecoder.DecodeString("",1596395275))>-1)
					{
						PageIndex=-1;
						Pages=RegularFormat;
					}
					else if (Lines[index].ToString().IndexOf(StringDecoder.DecodeString("",1060728644))>-1)
					{
						PageIndex=-1;
						Pages=RecentFormat;
					}
					else if (Lines[index].ToString().StartsWith(StringDecoder.DecodeString("",810165996)))
					{
						string[] PageParts=Lines[index].ToString().Split(new char[] {'|'});
						Pages.Add(new MenuPage2(PageParts[2],Pages));
						AddPage(Pages,Pages.Count-1);
						PageIndex=PageIndex+1;
						ButtonIndex=0;
					}
					else if (Lines[index].ToString().StartsWith(StringDecoder.DecodeString("",868187625)))
					{
						string[] ButtonParts=Lines[index].ToString().Split(new char[] {'|'});
						string GoPage="";
						string Caption="";
						// A target with one decoded prefix is replaced by a fixed decoded value. A
						// target with another prefix keeps the text after its first eight
						// characters as GoPage and is replaced by a fixed value before
						// GetButtonNumber looks it up.
						if (ButtonParts[1].StartsWith(StringDecoder.DecodeString("",1974823815)))
						{
							ButtonParts[1]=StringDecoder.DecodeString("",1245760899);
						}
						if (ButtonParts[1].StartsWith(StringDecoder.DecodeString("",6136278)))
						{
							GoPage=ButtonParts[1].Substring(8,ButtonParts[1].Length-8);
							ButtonParts[1]=StringDecoder.DecodeString("",1284507903);
						}
						// The caption is field 3 when that field exists, with one leading and one
						// trailing decoded character removed if they are present.
						if (ButtonParts.Length>3)
						{
							Caption=ButtonParts[3];
							if (Caption.StartsWith(StringDecoder.DecodeString("",1066067291)))
							{
								Caption=Caption.Remove(0,1);
							}
							if (Caption.EndsWith(StringDecoder.DecodeString("",1899636860)))
							{
								Caption=Caption.Remove(Caption.Length-1,1);
							}
						}
						// Throws, ending the parse with ReadFailed, if a button line comes before
						// any page (PageIndex -1), if a seventh button falls on one page, or if
						// its target matches no catalogue entry.
						SetButton(Pages,PageIndex,ButtonIndex,GetButtonNumber(ButtonParts[1]),Caption,GoPage);
						ButtonIndex++;
					}
				}
				catch
				{
					ReadFailed=true;
					break;
				}
			}
			// The recent list always ends up with at least one page, even when the read failed.
			if (RecentFormat.Count==0)
			{
				RecentFormat.Add(new MenuPage2(StringDecoder.DecodeString("",1730929149),RecentFormat));
				AddPage(RecentFormat,0);
			}
			// On failure, the error is shown, and neither the button list nor the preview is
			// refreshed.
			if (ReadFailed)
			{
				MessageBox.Show(StringDecoder.DecodeString("",2070680069),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			SetupButtons("");
			LoadForm();
		}
		private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Application.DoEvents();
			Graphics g=e.Graphics;
			// Fills the whole form with a 45-degree gradient from dark blue to white smoke.
			LinearGradientBrush linGrBrush = new LinearGradientBrush (new Rectangle (0, 0, Width, Height), Color.DarkBlue, Color.WhiteSmoke, 45f);
			g.FillRectangle (linGrBrush, 0, 0, Width, Height);
		}
		private void OnResize (object sender, System.EventArgs e)
		{
			// Each control grows or moves by how far the form exceeds minsize. Example: a form 100
			// px taller than minsize makes PageViewer and lstButtons 100 px taller and moves
			// btnAdd, HideBlank, point, btnPageMove and PageCount 100 px down. lstButtons also
			// widens by the width difference.
			PageViewer.Height=PageViewerSize.Height+(Height-minsize.Height);
			lstButtons.Width=lstButtonsSize.Width+(Width-minsize.Width);
			lstButtons.Height=lstButtonsSize.Height+(Height-minsize.Height);
			int NewTop=btnAdd.Top=HideBlank.Top=btnPageMoveLocation.Y+(Height-minsize.Height);
			point.Top=NewTop;
			btnPageMove.Top=NewTop;
			PageCount.Top=PageCountLocation.Y+(Height-minsize.Height);
			Invalidate();
		}
		private void ScreenFormat_Click(object sender, System.EventArgs e)
		{
		}
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
		}
		private void ScreenFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 selects a 250 px page and any other index 335 px; at 335, each slot is
			// (335-40)/3 = 98 px wide.
			if (ScreenFormat.SelectedIndex == 0)
			{
				PageLayoutWidth=250;
			}
			else
			{
				PageLayoutWidth=335;
			}
			// Slot rectangles are cached in every button, so every page of both lists is laid out
			// again, not just the shown one.
			for (int i=0;i<RegularFormat.Count;i++)
			{
				AddPage(RegularFormat,i);
			}
			for (int i=0;i<RecentFormat.Count;i++)
			{
				AddPage(RecentFormat,i);
			}
			LoadForm();
		}
		private void MenuPreview_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// While the left button is held, any move over a slot starts a drag from it.
			// DragStartPos then holds a real position, which makes the drop a swap.
			if (e.Button == MouseButtons.Left)
			{
				DragStartPos=GetFormPosition();
				if (DragStartPos.ButtonIndex == -1)
				{
					Application.DoEvents();
					return;
				}
				DraggedButtonNumber=((MenuPage2)DisplayedFormat[DragStartPos.PageIndex]).Buttons[DragStartPos.ButtonIndex].Number;
				MenuPreview.DoDragDrop(0,DragDropEffects.Move);
			}
		}
		private void lstButtons_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// GetItemAt returns null when the cursor is not over an item. The resulting exception
			// is caught, and the tooltip is cleared.
			ListViewItem Item = lstButtons.GetItemAt(e.X,e.Y);
			try 
			{
				tt.SetToolTip(lstButtons,Item.Text);
			}
			catch
			{
				tt.SetToolTip(lstButtons,"");
			}
		}
	}
}
