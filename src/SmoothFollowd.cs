/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat5 by default.
/// </summary>
public class SmoothFollowd : SmoothFollow
{
}
