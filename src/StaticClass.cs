namespace AssemblyCSharp
{
	public class StaticClass
	{
		// The current run's score. It is static, so it outlives a scene reload until OnPlay clears it.
		public static int score;
	}
}
