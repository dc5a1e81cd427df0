using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// For use only with ObjectPoolManager.cs -- use this class to save and load a GameObject List via JSON.
/// </summary>
[System.Serializable]
public class GOListWrapper
{
    /// <summary>
    /// Public field so Unity's serializer includes it; starts empty, not null.
    /// </summary>
    public List<GameObject> InnerList = new List<GameObject>();
}
