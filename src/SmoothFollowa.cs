/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat2 by default.
/// </summary>
public class SmoothFollowa : SmoothFollow
{
}
