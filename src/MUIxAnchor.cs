/// <summary>
/// The side a GUIRelative x offset is measured from; Right negates it.
/// </summary>
public enum MUIxAnchor
{
	Left, Right
}
