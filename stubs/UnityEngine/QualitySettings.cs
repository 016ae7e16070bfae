// Stand-in for Unity's QualitySettings.
namespace UnityEngine;

public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

public enum BlendWeights { OneBone, TwoBones, FourBones }

public static class QualitySettings
{
    /// <summary>
    /// Setting these only stores the value, unlike Unity, where they change texture filtering and
    /// skinning.
    /// </summary>
    public static AnisotropicFiltering anisotropicFiltering;
    public static BlendWeights blendWeights;
}
