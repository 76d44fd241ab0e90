/// <summary>
/// The four trucks of the carousel; ONE to FOUR are truck ids 1 to 4, so the zero value is no truck.
/// </summary>
public enum SLIDER_MODE
{
	ONE = 1, TWO, THREE, FOUR
}
