/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat4 by default.
/// </summary>
public class SmoothFollowc : SmoothFollow
{
}
