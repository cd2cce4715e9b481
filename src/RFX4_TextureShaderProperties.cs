/// <summary>
/// Texture property names for RFX4 shaders, written with Unity's leading underscore.
/// </summary>
public enum RFX4_TextureShaderProperties
{
    _MainTex,
    _DistortTex,
    _Mask,
    _Cutout,
    _CutoutTex,
    _Bump,
    _BumpTex,
    _EmissionTex
}
