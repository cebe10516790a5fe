// Stand-in for the company SDK's 2D sound player; plays nothing, logs each key with the path the game maps it to.
using UnityEngine;

public static class SampleSound2D
{
    public delegate string EventKey2AudioInfo(string key, object param);
    public delegate string EventKey2AudioInfoNoParam(string key);

    public static EventKey2AudioInfo OnKey2Audio;
    public static EventKey2AudioInfoNoParam OnKey2AudioNoParam;

    public static void PlayEffect(string key) => Debug.Log("[Sound] " + key + " -> " + OnKey2AudioNoParam?.Invoke(key));
    public static void PlayBackground(string key, float volume, float pitch) => Debug.Log("[Sound] " + key + " -> " + OnKey2Audio?.Invoke(key, volume) + " (background)");
    public static void StopAllEffect() => Debug.Log("[Sound] stop all effects");
}
