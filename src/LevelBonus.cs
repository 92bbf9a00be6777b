/*
 * The reward PassedLevel adds: ten points per second left, one heat point.
 */
using UnityEngine;

public class LevelBonus
{
	public int Score;
	public int HeatPoint;
}
