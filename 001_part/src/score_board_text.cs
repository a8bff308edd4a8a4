using UnityEngine;

/// <summary>
/// Fills a label with one scoreboard entry, picked by number and refreshed on Start and on each
/// OnEnable. Type 0 shows the ranked name, such as "1. " plus the name for number 0. Type 1 shows
/// the score and type 2 the date.
/// </summary>
public class score_board_text : MonoBehaviour
{
	public int type;
	public int number;
	public new_label label;
	
	void Awake()
	{
	}
	
	void func()
	{
		if (c_store.sStore.scoreBoardName.Count > number)
		{
			if (type == 0)
			{
				if (c_store.sStore.scoreBoardName[number] != null)
				{
					label.setText((number + 1) + ". " + c_store.sStore.scoreBoardName[number]);
				}
			}
			if (type == 1)
			{
				label.setText(c_store.sStore.scoreBoardScore[number].ToString());
			}
			if (type == 2)
			{
				if (c_store.sStore.scoreBoardDate[number] != null)
				{
					label.setText(c_store.sStore.scoreBoardDate[number]);
				}
			}
		}
	}
	
	void Start ()
	{
		func();
	}
	
	void OnEnable()
	{
		func();
	}
	
	void Update ()
	{
	
	}
}
