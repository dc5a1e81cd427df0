using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// For use only with ObjectPoolManager.cs -- use this class to save and load an Integer List via JSON.
/// </summary>
[System.Serializable]
public class IntListWrapper
{
    /// <summary>
    /// Public field so Unity's serializer includes it; starts empty, not null.
    /// </summary>
    public List<int> InnerList = new List<int>();
}
