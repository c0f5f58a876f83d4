/*
 * Shows saved level progress at start: a bar scaled by level over 13 and the level number as text,
 * using the escape or riot level as the flag selects.
 */
using UnityEngine;

public class ModeIni : MonoBehaviour {
	public GameObject locked;
	public GameObject Unlocked;
	public bool isEscapeLevel;
	public Transform Levelbar;
	public TextMesh Levelvalue;


	// Use this for initialization
	void Start () 
	{	
		ModeInitalizer();                       
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void ModeInitalizer()
	{
		if(isEscapeLevel)
		{
			// Level 13 gives full width, and level 6 about 0.46.
			Levelbar.localScale = new Vector3((float)PreferenceManager.getEscapeLevel()/13,1,1);
			Levelvalue.text = PreferenceManager.getEscapeLevel().ToString();	
			
		}
		else
		{	 Levelbar.localScale = new Vector3((float)PreferenceManager.getRiotLevel()/13,1,1);
			 Levelvalue.text = PreferenceManager.getRiotLevel().ToString();
			 
		}
	}

	public void Tweena() 
	{
		// Pulses the scale to 1.05 and back every half second, endlessly.
		iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3(1.05f, 1.05f , 1.05f), "time",0.5f, "looptype", iTween.LoopType.pingPong));
	}
}
