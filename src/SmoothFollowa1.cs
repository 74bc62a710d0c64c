/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat2 from closer.
/// </summary>
public class SmoothFollowa1 : SmoothFollow
{
}
