// Stand-in for the obfuscator's start-up call f.aw.bhi() made by Settings.Designer.cs.
// The obfuscator's runtime is not part of this project; this stand-in does nothing and decodes nothing.
namespace f
{
    internal static class aw
    {
        internal static void bhi()
        {
        }
    }
}
