// Stand-in for Boo's runtime helper (Boo.Lang.Runtime.RuntimeServices), which the scripts call for boxed
// values; not served by NuGet.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static int UnboxInt32(object value) { return System.Convert.ToInt32(value); }
		public static bool EqualityOperator(object lhs, object rhs) { return Equals(lhs, rhs); }
		public static object op_Addition(object lhs, object rhs) { return string.Concat(lhs, rhs); }
	}
}
