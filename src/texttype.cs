/*
 * Types Text into the GUIText one character every Delay seconds. Start first appends
 * additionalLines, and WriteText restarts typing with new text.
 */
using UnityEngine;
using System.Collections;

public class texttype : MonoBehaviour {
 public int currentPosition;
 public float Delay = 0.1f;
 public string Text = "";
 public string[] additionalLines;

 public void WriteText(string aText){
 	guiText.text = "";
 	currentPosition = 0;
 	Text = aText;
 }

 public IEnumerator Start(){ 	
 	foreach (string line in additionalLines) { 
    	Text += "\n" + line; 
 	}
 	// The loop never ends: it idles once all the text is shown and picks up again after WriteText.
 	while(true)
 	{
  		if(currentPosition < Text.Length)
  		{
   			guiText.text += Text[currentPosition++];
  		}
  		yield return new WaitForSeconds(Delay);
 	}
}
}
