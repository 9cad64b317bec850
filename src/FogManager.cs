using Bradador.Core;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Off is 0, so a default or unset value means no fog.
/// </summary>
public enum FogMode
{
    off,           // 没有雾
    distance,   // 基于距离的雾
    high,       // 基于高度的雾（地面雾）
}

/// <summary>
/// Material properties are looked up by these strings, so they must match the shader's property
/// names exactly.
/// </summary>
public static class FogShaderName
{
    /// <summary>
    /// 雾的颜色
    /// </summary>
    public const string FogColor = "_FogColor";
    /// <summary>
    /// 雾的浓度
    /// </summary>
    public const string FogIntensity = "_FogIntensity";
    /// <summary>
    /// 起始距离 结束距离
    /// </summary>
    public const string FogDistance = "_FogDistance";
    /// <summary>
    /// 起始高度 结束高度
    /// </summary>
    public const string FogHigh = "_FogHigh";
}
