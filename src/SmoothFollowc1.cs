/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat4 from closer.
/// </summary>
public class SmoothFollowc1 : SmoothFollow
{
}
