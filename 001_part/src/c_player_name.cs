/*
 * Lets the player edit their name. Tapping this object opens the on-screen keyboard, and the
 * entered text, cut to six characters, is kept only if every character is in trueSymbols. Kept
 * text updates the label, the stored name and, when a game over has placed a score, that
 * scoreboard entry.
 */
using UnityEngine;

public class c_player_name : MonoBehaviour
{
	public new_label namem;
	iPhoneKeyboard keyboard;
	bool once = true;
	
	private void Start ()
	{
		namem.setText(c_store.sStore.name);
	}
	
	string tempText;
	string trueSymbols = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890: !?¡¿БГДЁЖЗИЙЛПУФЦЧШЩЪЫЬЭЮЯÓÁÚÑÖÄÜÈÀÙ'()+ßéôÉêabcdefghijklmnopqrstuvwxyzабвгдеёжзийклмнопрстуфхцчшщъыьэюяóáúñöäüèàù-“,.íò*/ ";
	bool trueSymbolsFunc(string text)
	{
		for(int i=0; i<text.Length; i++)
		{
			for(int j=0; j<trueSymbols.Length; j++)
			{
				// Setting j to 1000 ends the inner loop on a match, and reaching the last index
				// without one rejects the whole text. Empty text passes.
				if (text[i]==trueSymbols[j]) j = 1000;
				if (j == trueSymbols.Length-1) return false;
			}
		}
		return true;
	}
	
	void Update ()
	{
		if (c_mouse_orbit.downObjName == name && once)
		{
			once = false;
			keyboard = iPhoneKeyboard.Open(c_store.sStore.name);
		}
		
		if (keyboard != null && keyboard.done && !once)
		{
			if (keyboard.text.Length > 6)
			{
				tempText = (keyboard.text[0].ToString() + keyboard.text[1].ToString() + keyboard.text[2].ToString() + keyboard.text[3].ToString() + keyboard.text[4].ToString() + keyboard.text[5].ToString());
			}
			else
			{
				tempText = keyboard.text;
			}
			
			
			if (trueSymbolsFunc(tempText))
			{
				namem.setText(tempText);
				c_store.sStore.name = tempText;
				if (c_game_over.currentScorePlace != -1)
				{
					c_store.sStore.scoreBoardName[c_game_over.currentScorePlace] = tempText;
				}
				
				once = true;
			}
			else
			{
				
				
				// Rejected text reopens the keyboard preloaded with the previous name.
				keyboard = iPhoneKeyboard.Open(c_store.sStore.name);
			}
		}
		// Escape closes the keyboard and re-arms the tap.
		if (Input.GetKey(KeyCode.Escape))
		{
			if (keyboard != null) keyboard.active = false;
			once = true;
		}
	}
}
