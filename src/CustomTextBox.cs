using System.Windows.Controls;

namespace Editor
{

	public class CustomTextBox : TextBox
	{
		public ScrollViewer ScrollOwner { get; set; }

		public CustomTextBox()
		{
			AcceptsReturn = true;
			AcceptsTab = true;
		}

		public void SetText(string text)
		{
			Text = text;
		}

		public string GetFormatedText()
		{
			return Text;
		}
	}
}
