/*
 * Holds string constants named Comp1 to Comp6; PrefabConstant defines paths under the same names,
 * running from Comp0 to Comp8.
 */
namespace brilerel
{
    public static class CompElePrefabConstant
    {
        public const string Comp1 = "";
        public const string Comp2 = "";
        public const string Comp3 = "";
        public const string Comp4 = "";
        public const string Comp5 = "";
        public const string Comp6 = "";
    }
}
