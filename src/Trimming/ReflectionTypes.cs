namespace SolmeTix.Trimming
{
	/// <summary>
	/// Types registered at module load, for the code that reaches them by reflection.
	/// </summary>
	public static class ReflectionTypes
	{
		private static readonly HashSet<Type> _types = new HashSet<Type>();

		public static IReadOnlyCollection<Type> Types => _types;

		public static void Register(Type type) => _types.Add(type);
	}
}
