/*
 * Holds a masked text editor's settings and state as bindable properties. Each setter returns
 * early when the value is unchanged; otherwise it stores the value and raises one change
 * notification through FirePropertyChanged. Hint and TranslationEnabled also recompute
 * DisplayHint, which is Hint passed through Language.Translate when translation is on.
 * RequestEditorAction logs each request to Analytics and then forwards it to ActionRequested
 * subscribers.
 */
using System.ComponentModel;

namespace SolmeTix.MaskedEdit
{
	public class MaskedEditorFrame : Frame, IEditorFrame, INotifyPropertyChanged
	{
		public string _mask;
		private MaskType _maskType;
		private MaskFormat _maskFormat;
		/// <summary>
		/// Null is compared like any other value, so switching between null and a character raises
		/// a notification.
		/// </summary>
		private char? _promptChar;

		public string Mask
		{
			get => _mask;
			set
			{
				if (_mask == value) return;
				_mask = value;
				FirePropertyChanged(nameof(Mask));
			}
		}

		public MaskType MaskType
		{
			get => _maskType;
			set
			{
				if (_maskType == value) return;
				_maskType = value;
				FirePropertyChanged(nameof(MaskType));
			}
		}
		public MaskFormat MaskFormat
		{
			get => _maskFormat;
			set
			{
				if (_maskFormat == value) return;
				_maskFormat = value;
				FirePropertyChanged(nameof(MaskFormat));
			}
		}
		public char? PromptChar
		{
			get => _promptChar;
			set
			{
				if (_promptChar == value) return;
				_promptChar = value;
				FirePropertyChanged(nameof(PromptChar));
			}
		}

		public event Action<EditorRequestType> ActionRequested;

		private string _text;

		public string Text
		{
			get => _text;
			set
			{
				if (_text == value) return;
				_text = value;
				FirePropertyChanged(nameof(Text));
			}
		}

		private string _hint;

		public string Hint
		{
			get => _hint;
			set
			{
				if (_hint == value) return;
				_hint = value;
				FirePropertyChanged(nameof(Hint));

				// This runs after the Hint notification, so any DisplayHint notification follows
				// it.
				UpdateDisplayHint();
			}
		}

		public string DisplayHint { get; private set; }

		private InputType _inputType;

		private bool _active;

		public bool Active
		{
			get => _active;
			set
			{
				if (_active == value) return;
				_active = value;
				FirePropertyChanged(nameof(Active));
			}
		}

		/// <summary>
		/// This is read once from the global setting when the frame is constructed.
		/// </summary>
		private bool _translationEnabled = Language.TranslationEnabled;

		public bool TranslationEnabled
		{
			get => _translationEnabled;
			set
			{
				if (_translationEnabled == value) return;
				_translationEnabled = value;
				// Here DisplayHint is refreshed before TranslationEnabled is notified, which is
				// the reverse of the order in the Hint setter.
				UpdateDisplayHint();
				FirePropertyChanged(nameof(TranslationEnabled));
			}
		}

		/// <summary>
		/// With translation off, DisplayHint simply mirrors Hint: a Hint of "Phone" gives a
		/// DisplayHint of "Phone".
		/// </summary>
		public void UpdateDisplayHint()
		{
			var displayHint = _hint;

			if (TranslationEnabled)
				displayHint = Language.Translate(displayHint);

			// When the new value equals the current one, for example a changed hint that
			// translates to the same text, no redundant DisplayHint notification is raised.
			if (DisplayHint == displayHint)
				return;

			DisplayHint = displayHint;
			FirePropertyChanged(nameof(DisplayHint));
		}

		public InputType InputType
		{
			get => _inputType;
			set
			{
				if (_inputType == value) return;
				_inputType = value;
				FirePropertyChanged(nameof(InputType));
			}
		}

		private EditorRequestType _returnKeyType;

		public EditorRequestType ReturnKeyType
		{
			get => _returnKeyType;
			set
			{
				if (_returnKeyType == value) return;
				_returnKeyType = value;
				FirePropertyChanged(nameof(ReturnKeyType));
			}
		}

		private bool _doneToolbarRequired;

		public bool DoneToolbarRequired
		{
			get => _doneToolbarRequired;
			set
			{
				if (_doneToolbarRequired == value) return;
				_doneToolbarRequired = value;
				FirePropertyChanged(nameof(DoneToolbarRequired));
			}
		}

		private string _doneToolbarButtonName;

		public string DoneToolbarButtonName
		{
			get => _doneToolbarButtonName;
			set
			{
				if (_doneToolbarButtonName == value) return;
				_doneToolbarButtonName = value;
				FirePropertyChanged(nameof(DoneToolbarButtonName));
			}
		}

		public void RequestEditorAction(EditorRequestType request)
		{
			// Logging happens before any handler runs, so the request is recorded even if a
			// handler throws. With no subscribers, the request is only logged.
			Analytics.LogEditorActionRequest(this, request);
			ActionRequested?.Invoke(request);
		}

		public override string ToString()
			=> $"[TextEditorFrame: Hint={Hint}, Text={Text}, Active={Active}, InputType={InputType}, State={State}, Mask={Mask}]";
	}
}
