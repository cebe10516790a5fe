/// <summary>
/// Maps SampleSound2D keys to audio resource paths.
/// </summary>
public static class Sound2DKey2AudioProxy
{
    public static string OnKey2Audio(string key, object param)
    {
        return "Sound/" + key;
    }

    public static string OnKey2AudioNoParam(string key)
    {
        return "Sound/" + key;
    }
}
