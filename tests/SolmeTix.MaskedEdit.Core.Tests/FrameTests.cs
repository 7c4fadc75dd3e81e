/*
 * Tests the masked editor frame's observable behaviour: change notifications, its ToString text,
 * module-load registration, hint translation and the trace record of editor requests.
 * LanguageTests and AnalyticsTests alter process-wide state, Language's statics and
 * Trace.Listeners. Each sets that state up again in its constructor, and AnalyticsTests removes
 * its listener in Dispose.
 */
using System.Diagnostics;
using SolmeTix.Trimming;

namespace SolmeTix.MaskedEdit.Tests
{
	public class FrameTests
	{
		[Fact]
		public void SettersRaisePropertyChangedOnlyOnRealChange()
		{
			var frame = new MaskedEditorFrame();
			var raised = new List<string>();
			frame.PropertyChanged += (_, e) => raised.Add(e.PropertyName);

			// Each value is set twice, and the second pass assigns equal values. The expected list
			// holds each name once, which shows that setters stay silent on no change.
			for (var i = 0; i < 2; i++)
			{
				frame.Mask = "+7 ___";
				frame.PromptChar = '_';
				frame.InputType = InputType.Phone;
				frame.State = "Invalid";
			}

			Assert.Equal(new[] { "Mask", "PromptChar", "InputType", "State" }, raised);
		}

		[Fact]
		public void ToStringDescribesFrame()
		{
			var frame = new MaskedEditorFrame { Hint = "Phone", Text = "999", Active = true, InputType = InputType.Phone, State = "Ok", Mask = "+7 ___" };

			// The expected text fixes the label TextEditorFrame and the field order. State comes
			// from the Frame base.
			Assert.Equal("[TextEditorFrame: Hint=Phone, Text=999, Active=True, InputType=Phone, State=Ok, Mask=+7 ___]", frame.ToString());
		}

		[Fact]
		public void ModuleInitializerRegistersFrameType()
			=> Assert.Contains(typeof(MaskedEditorFrame), ReflectionTypes.Types);
	}

	/// <summary>
	/// Changes the global Language, so its tests stay in one class and don't run in parallel.
	/// </summary>
	public class LanguageTests
	{
		public LanguageTests()
		{
			// xUnit builds a new instance per test, so each test starts with the global flag off.
			// Setting the same key again only overwrites it.
			Language.TranslationEnabled = false;
			Language.Translations["Phone"] = "Telefon";
		}

		[Fact]
		public void DisplayHintIsHintOrItsTranslation()
		{
			Language.TranslationEnabled = true;
			var frame = new MaskedEditorFrame();
			var raised = new List<string>();
			frame.PropertyChanged += (_, e) => raised.Add(e.PropertyName);

			frame.Hint = "Phone";
			Assert.Equal("Telefon", frame.DisplayHint);
			// A single Hint assignment raises Hint first and then DisplayHint.
			Assert.Equal(new[] { "Hint", "DisplayHint" }, raised);

			frame.Hint = "Name";
			Assert.Equal("Name", frame.DisplayHint);

			// Turning translation off on this frame alone makes the next hint show untranslated.
			frame.TranslationEnabled = false;
			frame.Hint = "Phone";
			Assert.Equal("Phone", frame.DisplayHint);
		}

		[Fact]
		public void TurningTranslationOnRecomputesDisplayHint()
		{
			var frame = new MaskedEditorFrame();
			frame.TranslationEnabled = true;
			// With no hint, DisplayHint is expected to stay null, matching Language.Translate,
			// which returns null for null.
			Assert.Null(frame.DisplayHint);

			frame = new MaskedEditorFrame { Hint = "Phone" };
			var raised = new List<string>();
			frame.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
			frame.TranslationEnabled = true;

			Assert.Equal("Telefon", frame.DisplayHint);
			// Turning translation on raises DisplayHint before TranslationEnabled.
			Assert.Equal(new[] { "DisplayHint", "TranslationEnabled" }, raised);
		}

		[Fact]
		public void NewFrameStartsFromGlobalSetting()
		{
			Assert.False(new MaskedEditorFrame().TranslationEnabled);
			// The flag stays on after this test, and the next constructor clears it.
			Language.TranslationEnabled = true;
			Assert.True(new MaskedEditorFrame().TranslationEnabled);
		}
	}

	/// <summary>
	/// Adds a Trace listener, which is global, so its tests stay in one class.
	/// </summary>
	public class AnalyticsTests : IDisposable
	{
		private readonly StringWriter _trace = new StringWriter();
		private readonly TextWriterTraceListener _listener;
		private readonly MaskedEditorFrame _frame = new MaskedEditorFrame { Hint = "Phone" };

		public AnalyticsTests()
		{
			_listener = new TextWriterTraceListener(_trace);
			Trace.Listeners.Add(_listener);
		}

		public void Dispose() => Trace.Listeners.Remove(_listener);

		/// <summary>
		/// Each request writes one trace line: the request name, then the frame's ToString, ended
		/// by WriteLine's newline.
		/// </summary>
		private string ExpectedLine => $"EditorActionRequest: Done {_frame}{Environment.NewLine}";

		[Fact]
		public void RequestIsRecordedThenHandedToSubscriber()
		{
			var received = new List<EditorRequestType>();
			// The assertion runs inside the handler, so the trace line must already be written
			// when the subscriber is called.
			_frame.ActionRequested += request => { Assert.Equal(ExpectedLine, _trace.ToString()); received.Add(request); };

			_frame.RequestEditorAction(EditorRequestType.Done);

			Assert.Equal(new[] { EditorRequestType.Done }, received);
		}

		[Fact]
		public void RequestIsRecordedWhenSubscriberThrowsOrIsMissing()
		{
			// The first request has no subscriber and the second one throws. Each must still leave
			// its own trace line.
			_frame.RequestEditorAction(EditorRequestType.Done);
			_frame.ActionRequested += _ => throw new InvalidOperationException();

			Assert.Throws<InvalidOperationException>(() => _frame.RequestEditorAction(EditorRequestType.Done));
			Assert.Equal(ExpectedLine + ExpectedLine, _trace.ToString());
		}
	}
}
