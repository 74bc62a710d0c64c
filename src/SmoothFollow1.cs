/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat1 from closer.
/// </summary>
public class SmoothFollow1 : SmoothFollow
{
}
