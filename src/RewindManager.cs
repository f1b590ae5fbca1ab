/*
 * Keeps a stack of snapshots of the two static arrays: each FixedUpdate pushes copies while not
 * rewinding, and while RewindStarted pops the newest back into the arrays, walking the values back
 * to the oldest record and then holding there. FreezeAll sets timeScale to 0, which in the engine
 * stub also skips FixedUpdate.
 */
using System.Collections.Generic;
using UnityEngine;

public class RewindManager : MonoBehaviour
{
    public static float[] MyRewindFloat = new float[2];
    public static bool[] MyRewindBool = new bool[2];
    public static bool RewindStarted;

    private readonly Stack<(float[], bool[])> _records = new Stack<(float[], bool[])>();

    // Records the custom values each physics step; while rewinding, puts back the newest record.
    private void FixedUpdate()
    {
        // Clones are pushed so that later writes to the live arrays leave the stored records
        // unchanged.
        if (!RewindStarted)
            _records.Push(((float[])MyRewindFloat.Clone(), (bool[])MyRewindBool.Clone()));
        else if (_records.Count > 0)
            (MyRewindFloat, MyRewindBool) = _records.Pop();
    }

    public static void StartRewind() { RewindStarted = true; }

    public static void StopRewind() { RewindStarted = false; }

    public static void FreezeAll() { Time.timeScale = 0; }

    public static void UnfreezeAll() { Time.timeScale = 1; }
}
