/// <summary>
/// Inherits SmoothFollow unchanged; Scenes aims it at goat3 from closer.
/// </summary>
public class SmoothFollowb1 : SmoothFollow
{
}
