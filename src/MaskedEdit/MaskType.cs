namespace SolmeTix.MaskedEdit
{
	/// <summary>
	/// Masked editor mode.
	/// </summary>
	public enum MaskType
	{
		/// <summary>
		/// Mode of the editor: plain mask or regular expression.
		/// </summary>
		Text,

		RegEx
	}

	/// <summary>
	/// Specifies the formatting features for a masked editor.
	/// </summary>
	public enum MaskFormat
	{
		/// <summary>
		/// No prompt characters or literal characters.
		/// </summary>
		ExcludePromptAndLiterals,
		/// <summary>
		/// Include literal characters.
		/// </summary>
		IncludeLiterals,
		/// <summary>
		/// Include prompt characters.
		/// </summary>
		IncludePrompt,
		/// <summary>
		/// Include prompt characters and literal characters.
		/// </summary>
		IncludePromptAndLiterals
	}
}
