// Stand-in for Boo's runtime library (Boo.Lang). src/ only names the namespace and calls none of
// it, and no registry serves it; this one type makes `using Boo.Lang;` resolve.
namespace Boo.Lang
{
    public static class Builtins
    {
    }
}
