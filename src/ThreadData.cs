/*
 * Carries one TextureScale row slice, from start inclusive to end exclusive, and the finishCounts
 * slot it marks when done.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class ThreadData
{
    public int start = 0;
    public int end = 0;
    public int Index = 0;
    public ThreadData(int start, int end, int index)
    {
        this.start = start;
        this.end = end;
        this.Index = index;
    }
}
