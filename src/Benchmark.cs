/*
 * Runs an action once and logs the label with its elapsed Stopwatch time.
 */
using UnityEngine;
using System.Diagnostics;       

public class Benchmark
{
    public static void Measure(string msg, System.Action a)
    {
        var sw = new Stopwatch();
        sw.Start();
        a();
        sw.Stop();
        UnityEngine.Debug.Log(msg + "Elapsed: " + sw.Elapsed);
    }
}
