/*
 * Runs once when the module loads and registers the masked editor frame type with ReflectionTypes.
 * The DynamicDependency attributes keep three of its members from being trimmed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace SolmeTix.Generated
{
	internal static class ReflectionRegistration
	{
		[ModuleInitializer]
		[DynamicDependency("UpdateDisplayHint", typeof(SolmeTix.MaskedEdit.MaskedEditorFrame))]
		[DynamicDependency("RequestEditorAction", typeof(SolmeTix.MaskedEdit.MaskedEditorFrame))]
		[DynamicDependency("ToString", typeof(SolmeTix.MaskedEdit.MaskedEditorFrame))]
		internal static void Initialize()
		{
			// Passing true makes GetType throw if the name cannot be resolved, so registration
			// never receives null.
			global::SolmeTix.Trimming.ReflectionTypes.Register(global::System.Type.GetType("SolmeTix.MaskedEdit.MaskedEditorFrame, SolmeTix.MaskedEdit.Core", true));
		}
	}
}
