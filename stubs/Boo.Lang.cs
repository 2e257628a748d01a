// Stand-in for the Boo runtime, which no registry serves: only what the scripts converted from UnityScript call.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable
	{
	}
}
