/*
 * Group selection buttons. Each sets Constants.Instance.grup to its number and loads "Secim".
 * Group 1 always opens. Groups 2 to 6 open only when their kilit flag and dokunma are both false;
 * otherwise the press does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSecim : MonoBehaviour {
	GameObject imagex;
	GameObject kilit;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void level1()
	{
		Constants.Instance.grup=1;
		Application.LoadLevel ("Secim");
	}
	public void level2()
	{
		// Both flags live on the shared Constants object, whose Start resets them to false.
		if(!Constants.Instance.kilit2 && !Constants.Instance.dokunma)
		{
			Constants.Instance.grup=2;
			Application.LoadLevel ("Secim");
		}
	}
	public void level3()
	{
		if(!Constants.Instance.kilit3 && !Constants.Instance.dokunma)
		{
			Constants.Instance.grup=3;
			Application.LoadLevel ("Secim");
		}
	}
	public void level4()
	{
		if(!Constants.Instance.kilit4 && !Constants.Instance.dokunma)
		{
			Constants.Instance.grup=4;
			Application.LoadLevel ("Secim");
		}
	}
	public void level5()
	{
		
		if(!Constants.Instance.kilit5 && !Constants.Instance.dokunma)
		{
			Constants.Instance.grup=5;
			Application.LoadLevel ("Secim");
		}
	}
	public void level6()
	{
		if(!Constants.Instance.kilit6 && !Constants.Instance.dokunma)
		{
			Constants.Instance.grup=6;
			Application.LoadLevel ("Secim");
		}	
	}
}
