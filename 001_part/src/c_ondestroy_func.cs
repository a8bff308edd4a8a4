/*
 * When its object is destroyed, spawns the prefab Prefabs/instObjName and parents it under
 * c_game.obj if that exists. It copies local position and scale when free is false, and a name of
 * "null" spawns nothing.
 */
using UnityEngine;

public class c_ondestroy_func : MonoBehaviour {
	public string instObjName;
    public bool free = true;
	public bool game = true;
	private bool quit = false;
	
	void Start()
    {

    }

	void OnDestroy()
	{
		if(!quit && instObjName!="null")
		{
			GameObject temp = Instantiate(Resources.Load("Prefabs/"+instObjName)) as GameObject;
			
            if (c_game.obj != null)
            {
				temp.transform.parent = c_game.obj.transform;
            }
        	if(!free)
			{
				temp.transform.localPosition = gameObject.transform.localPosition;
				temp.transform.localScale = transform.localScale;
			}
		}
	}
	
	/// <summary>
	/// Marks shutdown so that destruction during quit spawns nothing.
	/// </summary>
	void OnApplicationQuit()
	{
		quit = true;
	}
	
    void Update()
    {

    }
}
