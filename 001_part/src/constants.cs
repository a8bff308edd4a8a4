/*
 * Integer codes for enemy kinds, kept in separately numbered groups, plus color name suffixes in
 * enemyColor. Numbering restarts for each group, so equal values occur across groups.
 */
using UnityEngine;

public class constants : MonoBehaviour {
//enemy

	public const int katerRight = 0;
	public const int zigzag = 1;
	public const int torpeda = 2;
	public const int medic = 3;
	
	public const int birdSmall = 1;
	public const int birdBig = 2;
	public const int dolphin = 3;
	public const int serfer = 4;
	
	public const int kater = 5;
	public const int smoker = 6;
	public const int submarine = 7;
	public const int pirates = 8;
	public const int bomba = 9;
	public const int hobotokira = 10;
	public const int ceil = 11;
	public const int alienShip = 11;
	public const int heli = 12;
	
	public const int momDie = 13;
	
	/// <summary>
	/// Has three entries, indexed 0 to 2.
	/// </summary>
	public static string[] enemyColor = new string[3]
	{
	"",
	"Blue",
	"Red"
	};

}
