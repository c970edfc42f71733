/*
 * String paths for prefabs, relative and without extension, grouped by folder under
 * Prefabs/Gameplay. As const values they are inlined at every use. Renaming or moving a prefab
 * therefore means editing the path here and any matching Description in SpawnEnum or
 * SpawnCubeEnum.
 */
namespace brilerel
{
    public static class PrefabConstant
    {
        /// <summary>
        /// Same path as SpawnEnum.Boost.
        /// </summary>
        public const string Boost =                 "Prefabs/Gameplay/01.Sprites/Neutral/Boost";

        public const string GhostExplosion =        "Prefabs/Gameplay/05.Effect/GhostExplosion";

        public const string GhostVanish =           "Prefabs/Gameplay/05.Effect/GhostVanish";

        public const string ExplosionBoost =        "Prefabs/Gameplay/05.Effect/ExplosionBoost";

        /// <summary>
        /// The name says Trail, but the path ends in DamageTail.
        /// </summary>
        public const string DamageTrail =           "Prefabs/Gameplay/05.Effect/DamageTail";

        public const string DamageFog =               "Prefabs/Gameplay/05.Effect/DamageFog";

        public const string CollectWave =           "Prefabs/Gameplay/03.Items/CollectWave";

        public const string Shield =                "Prefabs/Gameplay/03.Items/Shield";

        /// <summary>
        /// Same path as SpawnEnum.Crystal.
        /// </summary>
        public const string Coin =                  "Prefabs/Gameplay/03.Items/Coin";

        public const string EnegyPart =             "Prefabs/Gameplay/01.Sprites/Neutral/EnegyPart";

        public const string FlowTailBoost =         "Prefabs/Gameplay/01.Sprites/Neutral/FlowTailBoost";

        public const string FlowTail =              "Prefabs/Gameplay/01.Sprites/Neutral/FlowTail";

        public const string SpawnCubeGenAm =        "Prefabs/Gameplay/02.Ambient/Ambient/SpawnCubeGenAm";

        public const string SpawnCubeGenAm4Zen =    "Prefabs/Gameplay/02.Ambient/Ambient/SpawnCubeGenAm4Zen";

        public const string SpawnCubeGenAmEmpty =   "Prefabs/Gameplay/02.Ambient/Ambient/SpawnCubeGenAmEmpty";

        /// <summary>
        /// Named FlowPosCube but points to the ZenAmbCube prefab, the same path as
        /// SpawnCubeEnum.ZenAmbCube.
        /// </summary>
        public const string FlowPosCube =           "Prefabs/Gameplay/02.Ambient/Ambient/ZenAmbCube";

        public const string FlowPos =               "Prefabs/Gameplay/02.Ambient/Zen/FlowPos";

        public const string Meteor =                "Prefabs/Gameplay/02.Ambient/Ambient/Meteor";

        public const string DropRing = "Prefabs/Gameplay/09.Component/ImageRing";

        /// <summary>
        /// Comp0 to Comp8 are nine element prefabs in Comp/CompElement; CompElePrefabConstant
        /// reuses the names Comp1 to Comp6 with its own values.
        /// </summary>
        public const string Comp0 = "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp0";
        public const string Comp1 =                 "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp1";
        public const string Comp2 =                 "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp2";
        public const string Comp3 =                 "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp3";
        public const string Comp4 =                 "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp4";
        public const string Comp5 =                 "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp5";
        public const string Comp6 =                 "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp6";
        public const string Comp7 =                 "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp7";
        public const string Comp8 = "Prefabs/Gameplay/02.Ambient/Comp/CompElement/Comp8";

        /// <summary>
        /// Ghost1 maps to the prefab named Ghost, matching SpawnEnum.Ghost; Ghost2 and Ghost3 match
        /// their SpawnEnum entries.
        /// </summary>
        public const string Ghost1 =                "Prefabs/Gameplay/01.Sprites/Enemy/Ghost";
        public const string Ghost2 =                "Prefabs/Gameplay/01.Sprites/Enemy/Ghost2";
        public const string Ghost3 =                "Prefabs/Gameplay/01.Sprites/Enemy/Ghost3";
    }
}
