using System;
using UnityEngine;

/// <summary>
/// Another map script of the game; the maps share its odds level, 低, 中 or 高.
/// </summary>
[Serializable]
public class SA : MonoBehaviour
{
    public static string chance_indicator;
}
