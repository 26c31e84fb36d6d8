/*
 * Tests drive the private state of MenuBuilderForm2 through reflection, with no user input. Each
 * test starts from empty static Regular and Recent menus and a freshly shown form. Helpers read
 * and write fields, call handlers by name and build ButtonHit values. Modal dialogs are answered
 * by a timer that fills in text and sets each result in the order given. Drops are made by moving
 * the real cursor onto a place's Bounds before the drop handler is called.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvneBex;
using Xunit;

public class MenuBuilderTests: IDisposable
{
	/// <summary>
	/// Covers static and instance members of any visibility, so one lookup finds private handlers,
	/// fields and nested types.
	/// </summary>
	private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
	private MenuBuilderForm2 Form;
	private ArrayList Shown = new ArrayList();

	/// <summary>
	/// Both menu lists are static, so they are cleared here to keep one test's pages from leaking
	/// into the next.
	/// </summary>
	public MenuBuilderTests()
	{
		((ArrayList)Get(null, "RegularFormat")).Clear();
		((ArrayList)Get(null, "RecentFormat")).Clear();
		Form = new MenuBuilderForm2();
		Form.StartPosition = FormStartPosition.Manual;
		Form.Location = new Point(0, 0);
		Form.Show();
		Application.DoEvents();
	}

	public void Dispose()
	{
		Form.Dispose();
	}

	/// <summary>
	/// A null owner reads a static field of MenuBuilderForm2; otherwise the field is looked up on
	/// the owner's own type.
	/// </summary>
	private object Get(object Owner, string Name)
	{
		Type OwnerType = Owner == null ? typeof(MenuBuilderForm2) : Owner.GetType();
		return OwnerType.GetField(Name, Any).GetValue(Owner);
	}

	private void Set(string Name, object Value)
	{
		typeof(MenuBuilderForm2).GetField(Name, Any).SetValue(Form, Value);
	}

	private object Call(string Name, params object[] Args)
	{
		return typeof(MenuBuilderForm2).GetMethod(Name, Any).Invoke(Form, Args);
	}

	private T Control<T>(string Name)
	{
		return (T)Get(Form, Name);
	}

	private ArrayList Pages()
	{
		return (ArrayList)Get(null, "DisplayedFormat");
	}

	private object Place(int PageIndex, int ButtonIndex)
	{
		// Returns element ButtonIndex of the page's Buttons array, which is the place holding
		// Number, Caption, Target and Bounds.
		return ((Array)Get(Pages()[PageIndex], "Buttons")).GetValue(ButtonIndex);
	}

	private object Hit(int PageIndex, int ButtonIndex)
	{
		Type HitType = typeof(MenuBuilderForm2).GetNestedType("ButtonHit", Any);
		return Activator.CreateInstance(HitType, PageIndex, ButtonIndex);
	}

	/// <summary>
	/// Must be called before the action that opens a dialog, since the timer only fires while that
	/// dialog's modal loop pumps messages. Each tick answers at most one visible form other than
	/// the builder and records its msgbox_text, or its type name if it has none, into Shown.
	/// </summary>
	private void Answer(string Text, params DialogResult[] Results)
	{
		Timer Ticker = new Timer();
		int Next = 0;
		Ticker.Interval = 100;
		Ticker.Tick += delegate
		{
			// Iterates over a copy because setting DialogResult closes the dialog and changes
			// Application.OpenForms.
			foreach (Form Dialog in new ArrayList(Application.OpenForms))
			{
				if (Dialog == Form || !Dialog.Visible)
				{
					continue;
				}
				FieldInfo Message = Dialog.GetType().GetField("msgbox_text", Any);
				Shown.Add(Message == null ? Dialog.GetType().Name : Message.GetValue(Dialog));
				if (Dialog is TextInputDialog)
				{
					((TextInputDialog)Dialog).InputBox.Text = Text;
				}
				// For a form titled Open, Text goes into its editable combo box as the file name
				// and its Open button is clicked before the result is set.
				if (Dialog.Text == "Open")
				{
					Button Open = null;
					foreach (Control Part in Dialog.Controls)
					{
						if (Part is ComboBox && ((ComboBox)Part).DropDownStyle == ComboBoxStyle.DropDown)
						{
							Part.Text = Text;
						}
						if (Part is Button && Part.Text == "Open")
						{
							Open = (Button)Part;
						}
					}
					Open.PerformClick();
				}
				// Results are used in order, one per dialog; the timer stops after the last one.
				Dialog.DialogResult = Results[Next++];
				if (Next == Results.Length)
				{
					Ticker.Stop();
				}
				return;
			}
		};
		Ticker.Start();
	}

	/// <summary>
	/// The drag-drop event args are passed as null, so the drop point is given only by the cursor,
	/// put 5 px inside the place's Bounds.
	/// </summary>
	private void Drop(int PageIndex, int ButtonIndex)
	{
		Panel Preview = Control<Panel>("MenuPreview");
		Rectangle Bounds = (Rectangle)Get(Place(PageIndex, ButtonIndex), "Bounds");
		Cursor.Position = Preview.PointToScreen(new Point(Bounds.X + 5, Bounds.Y + 5));
		Call("MenuPreview_DragDrop", Preview, null);
	}

	private void DropFromCatalogue(int Number, int PageIndex, int ButtonIndex)
	{
		// A ButtonHit of (-1, -1) marks the drag as starting from the catalogue rather than from a
		// page place.
		Set("DragStartPos", Hit(-1, -1));
		Set("DraggedButtonNumber", Number);
		Drop(PageIndex, ButtonIndex);
	}

	/// <summary>
	/// The temp file is deleted only after btnLoad_MouseUp returns, which is after the Open dialog
	/// and any error box have closed.
	/// </summary>
	private void Load(string Menu, params DialogResult[] Results)
	{
		string MenuFile = System.IO.Path.GetTempFileName();
		System.IO.File.WriteAllText(MenuFile, Menu);
		Answer(MenuFile, Results);
		Call("btnLoad_MouseUp", null, null);
		System.IO.File.Delete(MenuFile);
	}

	private void Put(int PageIndex, int ButtonIndex, int Number)
	{
		// Empty caption and target strings are passed, then LoadForm redraws the preview from the
		// changed pages.
		Call("SetButton", Pages(), PageIndex, ButtonIndex, Number, "", "");
		Call("LoadForm");
	}

	[Fact]
	public void StartFillsCatalogueAndDrawsStartPage()
	{
		Assert.Equal(72, Control<ListView>("lstButtons").Items.Count);
		Assert.Single(Pages());
		Assert.Equal("Start page", Get(Pages()[0], "Title"));
		Bitmap Preview = (Bitmap)Control<Panel>("MenuPreview").BackgroundImage;
		Assert.Equal(Color.Navy.ToArgb(), Preview.GetPixel(25, 25).ToArgb());
		Assert.Equal("Pages: 1", Control<Label>("PageCount").Text);
	}

	[Fact]
	public void ChoosingMenuShowsItsPages()
	{
		Call("btnAdd_Click", null, null);
		Control<ComboBox>("lstMenu").SelectedIndex = 1;
		Assert.Same(Get(null, "RecentFormat"), Pages());
		Assert.Single(Pages());
		Control<ComboBox>("lstMenu").SelectedIndex = 0;
		Assert.Equal(2, Pages().Count);
		Assert.Equal("Pages: 2", Control<Label>("PageCount").Text);
	}

	[Fact]
	public void ScreenFormatSetsPageWidth()
	{
		Control<ComboBox>("ScreenFormat").SelectedIndex = 1;
		// The preview is the page width plus 40: 375 for 16:9 and 290 for 4:3. Place 5 widens from
		// 70 to 98 and moves from x 190 to 246.
		Assert.Equal(335 + 40, Control<Panel>("MenuPreview").Width);
		Assert.Equal(new Rectangle(246, 152, 98, 28), Get(Place(0, 5), "Bounds"));
		Control<ComboBox>("ScreenFormat").SelectedIndex = 0;
		Assert.Equal(250 + 40, Control<Panel>("MenuPreview").Width);
		Assert.Equal(new Rectangle(190, 152, 70, 28), Get(Place(0, 5), "Bounds"));
	}

	[Fact]
	public void AddPageMovesLastButtonToNewPage()
	{
		// Number 4 in place 5 is moved to place 0 of the new page, and the old place gets Number
		// 1, the number an EMPTY entry loads as (see LoadReadsBothMenus). Page 2 starts 208 px
		// below page 1, so its place 0 is at y 318 rather than 110.
		Put(0, 5, 4);
		Call("btnAdd_Click", null, null);
		Assert.Equal(2, Pages().Count);
		Assert.Equal("Page 2", Get(Pages()[1], "Title"));
		Assert.Equal(1, Get(Place(0, 5), "Number"));
		Assert.Equal(4, Get(Place(1, 0), "Number"));
		Assert.Equal(new Rectangle(30, 318, 70, 28), Get(Place(1, 0), "Bounds"));
	}

	[Fact]
	public void HideBlankHidesUsedButtons()
	{
		ListView List = Control<ListView>("lstButtons");
		Put(0, 0, 4);
		Control<CheckBox>("HideBlank").Checked = true;
		Assert.Equal(71, List.Items.Count);
		Assert.Null(List.FindItemWithText("Live TV"));
		Control<CheckBox>("HideBlank").Checked = false;
		Assert.Equal(72, List.Items.Count);
	}

	[Fact]
	public void MouseOverCatalogueShowsCaption()
	{
		ListView List = Control<ListView>("lstButtons");
		Rectangle Item = List.Items[3].Bounds;
		Call("lstButtons_MouseMove", List, new MouseEventArgs(MouseButtons.None, 0, Item.X + 4, Item.Y + 4, 0));
		Assert.Equal("Live TV", Control<ToolTip>("tt").GetToolTip(List));
	}

	[Fact]
	public void RenamePageTakesDialogName()
	{
		// Context-menu handlers act on the page and place stored in MouseDownPos, here page 0.
		Set("MouseDownPos", Hit(0, 0));
		Answer("Intro", DialogResult.OK);
		Call("cmnuRenamePage_Click", null, null);
		Assert.Equal("Intro", Get(Pages()[0], "Title"));
		// A blank name makes the title fall back to "Page " plus the page index plus one; a
		// cancelled dialog keeps the title unchanged.
		Answer(" ", DialogResult.OK);
		Call("cmnuRenamePage_Click", null, null);
		Assert.Equal("Page 1", Get(Pages()[0], "Title"));
		Answer("Other", DialogResult.Cancel);
		Call("cmnuRenamePage_Click", null, null);
		Assert.Equal("Page 1", Get(Pages()[0], "Title"));
	}

	[Fact]
	public void ChangeCaptionTakesDialogText()
	{
		Put(0, 1, 4);
		Set("MouseDownPos", Hit(0, 1));
		Answer("Watch", DialogResult.OK);
		Call("cmnuChangeCaption_Click", null, null);
		Assert.Equal("Watch", Get(Place(0, 1), "Caption"));
		Answer("", DialogResult.OK);
		// Empty caption text leaves the caption unchanged.
		Call("cmnuChangeCaption_Click", null, null);
		Assert.Equal("Watch", Get(Place(0, 1), "Caption"));
	}

	[Fact]
	public void DeletePageAsksFirst()
	{
		Call("btnAdd_Click", null, null);
		Set("MouseDownPos", Hit(0, 0));
		Answer("", DialogResult.No);
		Call("cmnuDelete_Click", null, null);
		Assert.Equal(2, Pages().Count);
		// Shown[0] is the question asked for the page under MouseDownPos; only Yes deletes it.
		// After the delete, Page 2's place 0 moves up from y 318 to 110.
		Assert.Equal("Delete page \"Start page\"?", Shown[0]);
		Answer("", DialogResult.Yes);
		Call("cmnuDelete_Click", null, null);
		Assert.Single(Pages());
		Assert.Equal("Page 2", Get(Pages()[0], "Title"));
		Assert.Equal(new Rectangle(30, 110, 70, 28), Get(Place(0, 0), "Bounds"));
	}

	[Fact]
	public void ResizeGrowsListAndViewer()
	{
		Size ListSize = Control<ListView>("lstButtons").Size;
		int ViewerHeight = Control<Panel>("PageViewer").Height;
		// The catalogue list grows in both width and height, but the page viewer grows only in
		// height.
		Form.Size = Form.Size + new Size(100, 50);
		Assert.Equal(ListSize + new Size(100, 50), Control<ListView>("lstButtons").Size);
		Assert.Equal(ViewerHeight + 50, Control<Panel>("PageViewer").Height);
	}

	[Fact]
	public void DropFromCatalogueFillsPlace()
	{
		Control<CheckBox>("HideBlank").Checked = true;
		Set("DragStartPos", Hit(-1, -1));
		Set("DraggedButtonNumber", 4);
		// Point (5, 5) lies outside every place, so this drop changes nothing and all 72 catalogue
		// items remain.
		Cursor.Position = Control<Panel>("MenuPreview").PointToScreen(new Point(5, 5));
		Call("MenuPreview_DragDrop", null, null);
		Assert.Equal(72, Control<ListView>("lstButtons").Items.Count);
		DropFromCatalogue(4, 0, 2);
		Assert.Equal("Live TV", Get(Place(0, 2), "Caption"));
		Assert.Equal("LIVETV", Get(Place(0, 2), "Target"));
		// Places form rows of three, 80 px apart in x and 42 px apart in y: place 2 is at x 190 in
		// the first row and place 4 at (110, 152) in the second.
		Assert.Equal(new Rectangle(190, 110, 70, 28), Get(Place(0, 2), "Bounds"));
		Assert.Equal(71, Control<ListView>("lstButtons").Items.Count);
	}

	[Fact]
	public void DropFromPlaceSwapsButtons()
	{
		DropFromCatalogue(2, 0, 0);
		Set("MouseDownPos", Hit(0, 0));
		Answer("More", DialogResult.OK);
		Call("cmnuChangeCaption_Click", null, null);
		DropFromCatalogue(4, 0, 4);
		// Dragging from place (0, 0) onto place 4 swaps the two buttons, and the moved button
		// keeps its caption and GOTOPAGE1 target.
		Set("DragStartPos", Hit(0, 0));
		Drop(0, 4);
		Assert.Equal("Live TV", Get(Place(0, 0), "Caption"));
		Assert.Equal("More", Get(Place(0, 4), "Caption"));
		Assert.Equal("GOTOPAGE1", Get(Place(0, 4), "Target"));
		Assert.Equal(new Rectangle(30, 110, 70, 28), Get(Place(0, 0), "Bounds"));
		Assert.Equal(new Rectangle(110, 152, 70, 28), Get(Place(0, 4), "Bounds"));
	}

	[Fact]
	public void GoToPageButtonsTakeNextPageIndex()
	{
		// Each go-to-page button dropped takes the next page index as its target.
		DropFromCatalogue(2, 0, 0);
		DropFromCatalogue(2, 0, 1);
		Assert.Equal("GOTOPAGE1", Get(Place(0, 0), "Target"));
		Assert.Equal("GOTOPAGE2", Get(Place(0, 1), "Target"));
	}

	[Fact]
	public void LoadReadsBothMenus()
	{
		Load("[REGULAR]\nPAGE|0|Start page\nBUTTON|LIVETV|Watch live television|\"Live TV\"\nBUTTON|GOTOPAGE1|Opens another page of this menu|\"More\"\n"
			+ "PAGE|1|Page 2\nBUTTON|RECENT|Opens the Recent menu|\"Recent\"\n"
			+ "[RECENT]\nPAGE|0|Recent start\nBUTTON|EMPTY|An empty place on the page|\"\"\nBUTTON|MUSIC|Browse the music library|\"Music\"\n", DialogResult.OK);
		Assert.Equal(2, Pages().Count);
		Assert.Equal("Page 2", Get(Pages()[1], "Title"));
		Assert.Equal("Live TV", Get(Place(0, 0), "Caption"));
		Assert.Equal("More", Get(Place(0, 1), "Caption"));
		Assert.Equal("GOTOPAGE1", Get(Place(0, 1), "Target"));
		Assert.Equal("RECENT", Get(Place(1, 0), "Target"));
		Assert.Equal(new Rectangle(30, 318, 70, 28), Get(Place(1, 0), "Bounds"));
		// The used list covers both menus, is wrapped in commas and leaves out number 1, which
		// Recent's EMPTY place loads as.
		Assert.Equal(",4,2,3,11,", Call("GetUsedList"));
		Control<ComboBox>("lstMenu").SelectedIndex = 1;
		Assert.Equal("Recent start", Get(Pages()[0], "Title"));
		Assert.Equal(1, Get(Place(0, 0), "Number"));
		Assert.Equal("Music", Get(Place(0, 1), "Caption"));
	}

	[Fact]
	public void LoadWithUnknownTargetShowsError()
	{
		// Two dialogs are answered: Shown[0] is the Open dialog and Shown[1] is the error box.
		Load("[REGULAR]\nPAGE|0|Start page\nBUTTON|NOSUCH|Nothing|\"No\"\n", DialogResult.OK, DialogResult.OK);
		Assert.Equal("The menu file could not be read.", Shown[1]);
	}

	[Fact]
	public void ClosingChecksRecentThenAsks()
	{
		Control<ComboBox>("lstMenu").SelectedIndex = 1;
		Put(0, 0, 4);
		// With buttons in Recent but no RECENT button in Regular, closing first shows a warning
		// and then asks; answering No keeps the form open.
		Answer("", DialogResult.OK, DialogResult.No);
		Form.Close();
		Assert.True(Form.Visible);
		Assert.Equal(new object[] { "The Recent menu has buttons, but no page of the Regular menu has the Recent button that opens it.", "Close the menu builder?" }, Shown.ToArray());
		Answer("", DialogResult.OK, DialogResult.Yes, DialogResult.OK);
		Form.Close();
		Assert.False(Form.Visible);
		// Shown[2] and Shown[3] repeat the warning and the question. Shown[4] is a form of type
		// MenuBuilderForm, which has no msgbox_text field.
		Assert.Equal("MenuBuilderForm", Shown[4]);
	}
}
