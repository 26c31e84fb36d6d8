/*
 * Reuses the text-input dialog for renaming pages, exposing its input box under the name NameBox.
 */
using System;
using System.Windows.Forms;

namespace EvneBex
{
	public class NameInputDialog: TextInputDialog
	{
		public TextBox NameBox;

		public NameInputDialog()
		{
			NameBox = InputBox;
			Text = "Rename page";
		}
	}
}
