/*
 * Provides a public handler that loads the "Ana_sayfa" scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class anasayfa : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    public void basla(){
		Application.LoadLevel("Ana_sayfa");
	}
}
