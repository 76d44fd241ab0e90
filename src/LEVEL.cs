/// <summary>
/// The twenty levels. ONE starts at 1, so the zero value that PlayerData gives for an unknown id is no level.
/// </summary>
public enum LEVEL
{
	ONE = 1, TWO, THREE, FOUR, FIVE, SIX, SEVEN, EIGHT, NINE, TEN,
	ELEVEN, TWELVE, THIRTEEN, FOURTEEN, FIFTEEN, SIXTEEN, SEVENTEEN, EIGHTEEN, NINETEEN, TWENTY
}
