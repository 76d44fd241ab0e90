/// <summary>
/// The side a GUIRelative y offset is measured from; Bottom negates it.
/// </summary>
public enum MUIyAnchor
{
	Top, Bottom
}
