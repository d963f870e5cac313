// Stand-in for ElmeNex's copy of LitJson: hands on to the LitJson NuGet package.
namespace ElmeNex.LitJson
{
	public static class JsonMapper
	{
		public static T ToObject<T>(string json) { return global::LitJson.JsonMapper.ToObject<T>(json); }
	}
}
