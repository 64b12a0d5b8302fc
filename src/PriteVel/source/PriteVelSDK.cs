namespace PriteVel
{
	/// <summary>The registration name and key the CSV panel passes to the SDK.</summary>
	internal static class PriteVelSDK
	{
		public const string Key1 = "demo";
		public const string Key2 = "demo";
	}
}
