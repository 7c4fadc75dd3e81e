namespace SolmeTix.MaskedEdit
{
	/// <summary>
	/// Form model of a text editor, as the app's editors bind to it.
	/// </summary>
	public interface IEditorFrame
	{
		string Text { get; set; }
		string Hint { get; set; }
		string DisplayHint { get; }
		bool Active { get; set; }
		InputType InputType { get; set; }
		EditorRequestType ReturnKeyType { get; set; }
		bool DoneToolbarRequired { get; set; }
		string DoneToolbarButtonName { get; set; }

		event Action<EditorRequestType> ActionRequested;

		void RequestEditorAction(EditorRequestType request);
	}

	/// <summary>
	/// Kind of input the editor takes, which picks the keyboard.
	/// </summary>
	public enum InputType
	{
		Text,
		Number,
		Phone
	}

	/// <summary>
	/// Action that the editor's return key or Done toolbar requests.
	/// </summary>
	public enum EditorRequestType
	{
		Default,
		Done,
		Next
	}
}
