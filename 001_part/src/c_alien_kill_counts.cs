using UnityEngine;

/// <summary>
/// Spawn and kill counters per enemy type, with twenty slots. The enemy scripts use indices 0 to 4
/// and 6 to 8.
/// </summary>
public class c_alien_kill_counts : MonoBehaviour 
{
	public static int[] aliensWere = new int[20];
	public static int[] aliensWereKilled = new int[20];
	void Start ()
	{
	}
	
	void Update ()
	{	
	}
}
