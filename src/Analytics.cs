using System.Diagnostics;
using SolmeTix.MaskedEdit;

namespace SolmeTix
{
	/// <summary>
	/// Records app events as Trace lines; no analytics service is reached, the trace is the record.
	/// </summary>
	public static class Analytics
	{
		public static void LogEditorActionRequest(IEditorFrame frame, EditorRequestType request)
			=> Trace.WriteLine($"EditorActionRequest: {request} {frame}");
	}
}
