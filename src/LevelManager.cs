/*
 * Holds static, non-serialized fields shared across scenes: the current LEVEL and a PlayerPrefs
 * reference.
 */
using System;
using UnityEngine;

public class LevelManager : 		MonoBehaviour
{
	[NonSerialized]
	public			 static	LEVEL	current_level;			
	[NonSerialized]
	public 			 static	PlayerPrefs	player_data;
}
