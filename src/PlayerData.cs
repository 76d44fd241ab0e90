using UnityEngine;

//it keeps the information of the player such as levels finished and other data for the game.
public class PlayerData
{
    /// <summary>
    /// Stored level id; LevelSelection unlocks every button up to it. It is 0 until something is
    /// first saved.
    /// </summary>
    public static int getLevel()
    {
        return PlayerPrefs.GetInt("Level");
    }

    /// <summary>
    /// 0 when never saved, which GetModeID turns into the enum's zero value.
    /// </summary>
    public static int getTruckID()
    {
        return PlayerPrefs.GetInt("Truck");
    }

    public static void SetLevel(int level)
    {
        PlayerPrefs.SetInt("Level",level);       
    }

    public static void SetTruckID(int truck_id)
    {
        PlayerPrefs.SetInt("Truck", truck_id);
    }

    /// <summary>
    /// Truck ids 1 to 4 map to ONE to FOUR. Any other id, including an unsaved 0, gives the enum's
    /// zero value.
    /// </summary>
    public static SLIDER_MODE GetModeID(int truckid)
    {
        switch (truckid)
        {
            case 1: return SLIDER_MODE.ONE;
            case 2: return SLIDER_MODE.TWO;
            case 3: return SLIDER_MODE.THREE;
            case 4: return SLIDER_MODE.FOUR;
        }
		var one = default(SLIDER_MODE);
        return one;
    }

    /// <summary>
    /// Modes other than ONE to FOUR write nothing and leave the stored truck id as it was.
    /// </summary>
    public static void SetModeID(SLIDER_MODE mode)
    {
        if (mode == SLIDER_MODE.ONE)
            SetTruckID(1);

        if (mode == SLIDER_MODE.TWO)
            SetTruckID(2);

        if (mode == SLIDER_MODE.THREE)
            SetTruckID(3);

        if (mode == SLIDER_MODE.FOUR)
            SetTruckID(4);           
    }

    /// <summary>
    /// Successor in play order. TWENTY or any unlisted value yields LEVEL's zero value rather than
    /// wrapping.
    /// </summary>
    public static LEVEL getCurrentNextLevel(LEVEL current_level)
    {
		var a = current_level;
		var x = default(LEVEL);
		LEVEL temp_level = (a == LEVEL.ONE) ? LEVEL.TWO : (a == LEVEL.TWO) ? LEVEL.THREE : (a == LEVEL.THREE) ? LEVEL.FOUR : (a == LEVEL.FOUR) ? LEVEL.FIVE : (a == LEVEL.FIVE) ? LEVEL.SIX : (a == LEVEL.SIX) ? LEVEL.SEVEN : (a == LEVEL.SEVEN) ? LEVEL.EIGHT : (a == LEVEL.EIGHT) ? LEVEL.NINE : (a == LEVEL.NINE) ? LEVEL.TEN : (a == LEVEL.TEN) ? LEVEL.ELEVEN : (a == LEVEL.ELEVEN) ? LEVEL.TWELVE : (a == LEVEL.TWELVE) ? LEVEL.THIRTEEN : (a == LEVEL.THIRTEEN) ? LEVEL.FOURTEEN : (a == LEVEL.FOURTEEN) ? LEVEL.FIFTEEN : (a == LEVEL.FIFTEEN) ? LEVEL.SIXTEEN : (a == LEVEL.SIXTEEN) ? LEVEL.SEVENTEEN : (a == LEVEL.SEVENTEEN) ? LEVEL.EIGHTEEN : (a == LEVEL.EIGHTEEN) ? LEVEL.NINETEEN : (a == LEVEL.NINETEEN) ? LEVEL.TWENTY : x;
        return temp_level;
    }
  
    
    /// <summary>
    /// Level ids run 2 above the level number: ONE is 3, FIVE is 7, TWENTY is 22, and anything else
    /// is 0. SetLevel stores ids on this scale.
    /// </summary>
    public static int getCurrentLevel(LEVEL level_mode)
    {
		var a = level_mode;
        int l = (a == LEVEL.ONE) ? 3 : (a == LEVEL.TWO) ? 4 : (a == LEVEL.THREE) ? 5 : (a == LEVEL.FOUR) ? 6 : (a == LEVEL.FIVE) ? 7 : (a == LEVEL.SIX) ? 8 : (a == LEVEL.SEVEN) ? 9 : (a == LEVEL.EIGHT) ? 10 : (a == LEVEL.NINE) ? 11 : (a == LEVEL.TEN) ? 12 : (a == LEVEL.ELEVEN) ? 13 : (a == LEVEL.TWELVE) ? 14 : (a == LEVEL.THIRTEEN) ? 15 : (a == LEVEL.FOURTEEN) ? 16 : (a == LEVEL.FIFTEEN) ? 17 : (a == LEVEL.SIXTEEN) ? 18 : (a == LEVEL.SEVENTEEN) ? 19 : (a == LEVEL.EIGHTEEN) ? 20 : (a == LEVEL.NINETEEN) ? 21 : (a == LEVEL.TWENTY) ? 22 : 0;
        return l;
    }


    /// <summary>
    /// Inverse of getCurrentLevel, so 7 gives FIVE; ids outside 3 to 22 give LEVEL's zero value.
    /// </summary>
    public static LEVEL getLevelMode(int level_id)
    {
		var a = level_id;
		var u = default(LEVEL);
        LEVEL l = (a == 3) ? LEVEL.ONE : (a == 4) ? LEVEL.TWO : (a == 5) ? LEVEL.THREE : (a == 6) ? LEVEL.FOUR : (a == 7) ? LEVEL.FIVE : (a == 8) ? LEVEL.SIX : (a == 9) ? LEVEL.SEVEN : (a == 10) ? LEVEL.EIGHT : (a == 11) ? LEVEL.NINE : (a == 12) ? LEVEL.TEN : (a == 13) ? LEVEL.ELEVEN : (a == 14) ? LEVEL.TWELVE : (a == 15) ? LEVEL.THIRTEEN : (a == 16) ? LEVEL.FOURTEEN : (a == 17) ? LEVEL.FIFTEEN : (a == 18) ? LEVEL.SIXTEEN : (a == 19) ? LEVEL.SEVENTEEN : (a == 20) ? LEVEL.EIGHTEEN : (a == 21) ? LEVEL.NINETEEN : (a == 22) ? LEVEL.TWENTY : u;
        return l;
    }
}
