// Boo.Lang replacement, not Boo's runtime (no registry serves it): the two members that src/ calls.
using System.Collections;

namespace Boo.Lang
{
    public class Hash : Hashtable
    {
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's == on two objects: equal values, or both null.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            return Equals(lhs, rhs);
        }
    }
}
