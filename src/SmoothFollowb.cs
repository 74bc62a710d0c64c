/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat3 by default.
/// </summary>
public class SmoothFollowb : SmoothFollow
{
}
