using System;
using UnityEngine;

/// <summary>
/// Custom exception thrown when an ObjectPool is trying to initialize but has no sources.
/// </summary>
public class NoPoolSourcesException : Exception
{
    /// <summary>
    /// The message is fixed; Environment.NewLine splits it onto two lines.
    /// </summary>
    public NoPoolSourcesException() : base($"This pool has no sources!{Environment.NewLine}Make sure to add at least one source in your pool's inspector.")
    {
    }
}
