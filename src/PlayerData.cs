/*
 * Static helpers over PlayerPrefs and the LEVEL and SLIDER_MODE enums. The saved "Level" value is
 * a progress number where 3 stands for LEVEL.ONE and each later level adds one, up to 22 for
 * LEVEL.TWENTY. getCurrentLevel and getLevelMode convert in each direction, and
 * getCurrentNextLevel steps one level on. The "Truck" key holds 1 to 4, which GetModeID and
 * SetModeID map to SLIDER_MODE.ONE to FOUR.
 */
using UnityEngine;

//it keeps the information of the player such as levels finished and other data for the game.
public class PlayerData
{
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when the key has never been set, and LevelSelection.Start
    /// treats that as a first run.
    /// </summary>
    public static int getLevel()
    {
        return PlayerPrefs.GetInt("Level");
    }

    /// <summary>
    /// Also 0 when unset, which GetModeID maps to the default SLIDER_MODE.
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
    /// IDs outside 1 to 4, including the 0 from an unset key, fall through to default(SLIDER_MODE),
    /// the enum's zero value.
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
        return default(SLIDER_MODE);
    }

    /// <summary>
    /// Any mode other than ONE to FOUR leaves the stored truck ID unchanged.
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
    /// Example: LEVEL.THREE gives LEVEL.FOUR; LEVEL.TWENTY and any unlisted value give
    /// default(LEVEL).
    /// </summary>
    public static LEVEL getCurrentNextLevel(LEVEL current_level)
    {
        return (current_level == LEVEL.ONE) ? LEVEL.TWO : (current_level == LEVEL.TWO) ? LEVEL.THREE : (current_level == LEVEL.THREE) ? LEVEL.FOUR : (current_level == LEVEL.FOUR) ? LEVEL.FIVE : (current_level == LEVEL.FIVE) ? LEVEL.SIX : (current_level == LEVEL.SIX) ? LEVEL.SEVEN : (current_level == LEVEL.SEVEN) ? LEVEL.EIGHT : (current_level == LEVEL.EIGHT) ? LEVEL.NINE : (current_level == LEVEL.NINE) ? LEVEL.TEN : (current_level == LEVEL.TEN) ? LEVEL.ELEVEN : (current_level == LEVEL.ELEVEN) ? LEVEL.TWELVE : (current_level == LEVEL.TWELVE) ? LEVEL.THIRTEEN : (current_level == LEVEL.THIRTEEN) ? LEVEL.FOURTEEN : (current_level == LEVEL.FOURTEEN) ? LEVEL.FIFTEEN : (current_level == LEVEL.FIFTEEN) ? LEVEL.SIXTEEN : (current_level == LEVEL.SIXTEEN) ? LEVEL.SEVENTEEN : (current_level == LEVEL.SEVENTEEN) ? LEVEL.EIGHTEEN : (current_level == LEVEL.EIGHTEEN) ? LEVEL.NINETEEN : (current_level == LEVEL.NINETEEN) ? LEVEL.TWENTY : default(LEVEL);
    }
  
    
    /// <summary>
    /// Example: LEVEL.FIVE gives 7, because each stored number is the level's position plus two; an
    /// unlisted value gives 0.
    /// </summary>
    public static int getCurrentLevel(LEVEL level_mode)
    {
        return (level_mode == LEVEL.ONE) ? 3 : (level_mode == LEVEL.TWO) ? 4 : (level_mode == LEVEL.THREE) ? 5 : (level_mode == LEVEL.FOUR) ? 6 : (level_mode == LEVEL.FIVE) ? 7 : (level_mode == LEVEL.SIX) ? 8 : (level_mode == LEVEL.SEVEN) ? 9 : (level_mode == LEVEL.EIGHT) ? 10 : (level_mode == LEVEL.NINE) ? 11 : (level_mode == LEVEL.TEN) ? 12 : (level_mode == LEVEL.ELEVEN) ? 13 : (level_mode == LEVEL.TWELVE) ? 14 : (level_mode == LEVEL.THIRTEEN) ? 15 : (level_mode == LEVEL.FOURTEEN) ? 16 : (level_mode == LEVEL.FIFTEEN) ? 17 : (level_mode == LEVEL.SIXTEEN) ? 18 : (level_mode == LEVEL.SEVENTEEN) ? 19 : (level_mode == LEVEL.EIGHTEEN) ? 20 : (level_mode == LEVEL.NINETEEN) ? 21 : (level_mode == LEVEL.TWENTY) ? 22 : 0;
    }


    /// <summary>
    /// Inverse of getCurrentLevel: 7 gives LEVEL.FIVE, while numbers outside 3 to 22, such as the 0
    /// from an unset key, give default(LEVEL).
    /// </summary>
    public static LEVEL getLevelMode(int level_id)
    {
        return (level_id == 3) ? LEVEL.ONE : (level_id == 4) ? LEVEL.TWO : (level_id == 5) ? LEVEL.THREE : (level_id == 6) ? LEVEL.FOUR : (level_id == 7) ? LEVEL.FIVE : (level_id == 8) ? LEVEL.SIX : (level_id == 9) ? LEVEL.SEVEN : (level_id == 10) ? LEVEL.EIGHT : (level_id == 11) ? LEVEL.NINE : (level_id == 12) ? LEVEL.TEN : (level_id == 13) ? LEVEL.ELEVEN : (level_id == 14) ? LEVEL.TWELVE : (level_id == 15) ? LEVEL.THIRTEEN : (level_id == 16) ? LEVEL.FOURTEEN : (level_id == 17) ? LEVEL.FIFTEEN : (level_id == 18) ? LEVEL.SIXTEEN : (level_id == 19) ? LEVEL.SEVENTEEN : (level_id == 20) ? LEVEL.EIGHTEEN : (level_id == 21) ? LEVEL.NINETEEN : (level_id == 22) ? LEVEL.TWENTY : default(LEVEL);
    }
}
