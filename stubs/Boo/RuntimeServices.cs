// Stand-in of the Boo language runtime (Boo.Lang is not served by the package registry): the one
// helper that the scripts converted from Boo call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's + on a string and any value: the two joined as text.</summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
