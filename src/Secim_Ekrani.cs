using UnityEngine;

public class Secim_Ekrani : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			// Clears baslama before loading the main page so the next scene starts from a
			// not-started state.
			Constants.Instance.baslama=false;
			Application.LoadLevel("Ana_Sayfa");
		}
	}
}
