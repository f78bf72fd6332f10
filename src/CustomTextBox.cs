using System.Windows.Controls;
using System.Windows.Input;

namespace Editor
{

	public class CustomTextBox : TextBox
	{
		public ScrollViewer ScrollOwner { get; set; }

		const int historySize = 100;
		/// <summary>
		/// Undo and redo history of whole texts, in place of the TextBox's own undo.
		/// </summary>
		AutoStack<string> undo = new AutoStack<string>(historySize);
		AutoStack<string> redo = new AutoStack<string>(historySize);

		/// <summary>
		/// The text after the last change: what the next change pushes onto the undo history.
		/// </summary>
		string last = "";

		public CustomTextBox()
		{
			AcceptsReturn = true;
			AcceptsTab = true;
			IsUndoEnabled = false;
		}

		/// <summary>
		/// Puts the text into the box with both histories empty, so it is not undone to an empty box.
		/// </summary>
		public void SetText(string text)
		{
			last = text;
			Text = text;
			undo.Clear();
			redo.Clear();
		}

		public string GetFormatedText()
		{
			return Text;
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			// A text put in from a history or by SetText equals last, so it is no new change.
			if (Text == last) return;
			undo.Push(last);
			redo.Clear();
			last = Text;
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (Keyboard.Modifiers != ModifierKeys.Control) return;
			if (e.Key == Key.Z) { Restore(undo, redo); e.Handled = true; }
			else if (e.Key == Key.Y) { Restore(redo, undo); e.Handled = true; }
		}

		/// <summary>
		/// Takes the last text of one history into the box and pushes the current text onto the other.
		/// </summary>
		void Restore(AutoStack<string> from, AutoStack<string> to)
		{
			if (from.Count == 0) return;
			to.Push(Text);
			last = from.Pop();
			Text = last;
		}
	}
}
