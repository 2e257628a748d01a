// Stand-in for the Boo runtime, which no registry serves: only what the scripts converted from UnityScript call.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable
	{
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
