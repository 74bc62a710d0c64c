/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat5 from closer.
/// </summary>
public class SmoothFollowd1 : SmoothFollow
{
}
