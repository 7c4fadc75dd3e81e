/*
 * Builds a phone-masked frame and logs each PropertyChanged to the console. It then sets a
 * translated hint and some text, sends Trace output to the console and requests Done.
 */
using System.Diagnostics;
using SolmeTix;
using SolmeTix.MaskedEdit;

// Plays the app's UI: binds to a phone field's frame and requests Done.
var frame = new MaskedEditorFrame
{
	Mask = "+7 ___ ___ __ __",
	InputType = InputType.Phone,
	ReturnKeyType = EditorRequestType.Done,
	DoneToolbarRequired = true
};
frame.PropertyChanged += (_, e) => Console.WriteLine($"PropertyChanged: {e.PropertyName}");

Language.Translations["Phone number"] = "Номер телефона";
frame.TranslationEnabled = true;
frame.Hint = "Phone number";
frame.Text = "9991234567";

// The listener is added before the request, so Trace lines written during it reach the console.
Trace.Listeners.Add(new ConsoleTraceListener());
frame.ActionRequested += request => Console.WriteLine($"ActionRequested: {request}");

Console.WriteLine($"DisplayHint: {frame.DisplayHint}");
frame.RequestEditorAction(EditorRequestType.Done);
Console.WriteLine(frame);
