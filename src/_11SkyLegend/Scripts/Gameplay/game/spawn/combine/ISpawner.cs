/*
 * Spawn kinds mapped to prefab paths held in Description attributes, which EnumUtil.EnumToDict can
 * turn into value-to-path dictionaries. Paths are relative and have no file extension, the form
 * Resources.Load accepts. EnumUtil reads the first Description of each member, so any member added
 * here needs one. ISpawner is the contract for objects that spawn within a range given as a
 * Vector3.
 */
using System.ComponentModel;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    /// <summary>
    /// Single spawnable objects; Crystal points to the Coin prefab, the same path as
    /// PrefabConstant.Coin, and Boost and the three Ghost entries match PrefabConstant as well.
    /// </summary>
    public enum SpawnEnum
    {
        [Description("")] None,
        [Description("Prefabs/Gameplay/02.Ambient/Clouds/OneCloud")] Cloud,
        [Description("Prefabs/Gameplay/02.Ambient/Clouds/OneLightCloud")] LightCloud,
        [Description("Prefabs/Gameplay/01.Sprites/Neutral/Boost")] Boost,
        [Description("Prefabs/Gameplay/01.Sprites/Enemy/Ghost")] Ghost,
        [Description("Prefabs/Gameplay/01.Sprites/Enemy/Ghost2")] Ghost2,
        [Description("Prefabs/Gameplay/01.Sprites/Enemy/Ghost3")] Ghost3,
        [Description("Prefabs/Gameplay/01.Sprites/Neutral/Pop")] Pop,
        [Description("Prefabs/Gameplay/01.Sprites/Neutral/Cage")] Cage,
        [Description("Prefabs/Gameplay/01.Sprites/Bird/SmallBird")] SmallBird,
        /// <summary>
        /// Scene_RiverFlow loads 08.SceneView/FlowTail, a different prefab from
        /// PrefabConstant.FlowTail under 01.Sprites/Neutral.
        /// </summary>
        [Description("Prefabs/Gameplay/08.SceneView/FlowTail")] Scene_RiverFlow,
        [Description("Prefabs/Gameplay/03.Items/Coin")] Crystal

    }


    /// <summary>
    /// Prefabs that group spawns into ambient cubes, all under 02.Ambient/Ambient.
    /// </summary>
    public enum SpawnCubeEnum
    {
        [Description("")] None,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/AmbientEnumBoostWithNoCoud")] BoostsWithNoCloud,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/OnlyCloud")] OnlyCloud,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/Ghost")] Ghost,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/OnlyDeepCloud")] OnlyDeepCloud,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/NormalAmbient")] NormalAmbient,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/Test")] Test,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/TestBoostCluster")] TestBoostCluster,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/CloudySkyAmbient")] CloudySkyAmbient,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/ThunderCloudy")] ThunderCloudy,
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/CloudySkyAmbientFar")] CloudySkyAmbientFar,
        /// <summary>
        /// ZenAmbCube shares its path with PrefabConstant.FlowPosCube.
        /// </summary>
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/ZenAmbCube")] ZenAmbCube,
        /// <summary>
        /// The member name ends in FarLess, but its path is CloudySkyAmbientLess, not a Far prefab.
        /// </summary>
        [Description("Prefabs/Gameplay/02.Ambient/Ambient/CloudySkyAmbientLess")] CloudySkyAmbientFarLess,
    }

    /// <summary>
    /// Scene view layers; every member except None points under 08.SceneView.
    /// </summary>
    public enum LandEnum
    {
        [Description("xxxx")] None,
        [Description("Prefabs/Gameplay/08.SceneView/Land")] Land,
        [Description("Prefabs/Gameplay/08.SceneView/CloudFarThick")] CloudFarThick,
        [Description("Prefabs/Gameplay/08.SceneView/StarrySky")] StarrySky,
        [Description("Prefabs/Gameplay/08.SceneView/Rain")] Rain,
        [Description("Prefabs/Gameplay/08.SceneView/StormCloud")] StormCloud,
        [Description("Prefabs/Gameplay/08.SceneView/CloudNearThick")] CloudNearThick,
        [Description("Prefabs/Gameplay/08.SceneView/CloudNearThin")] CloudNearThin,
        [Description("Prefabs/Gameplay/08.SceneView/CloudFarThin")] CloudFarThin,
        [Description("Prefabs/Gameplay/08.SceneView/NearFog")] NearFog,
        [Description("Prefabs/Gameplay/08.SceneView/CloudThunder")] CloudThunder,
        [Description("Prefabs/Gameplay/08.SceneView/StarrySkyFar")] StarrySkyFar

    }


    /// <summary>
    /// Each implementer decides how the single fatherRange vector bounds what it spawns.
    /// </summary>
    public interface ISpawner
    {
        void Spawn(Vector3 fatherRange);
    }
}
