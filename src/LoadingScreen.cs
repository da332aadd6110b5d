using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading image kept across scenes as a single instance; it shows only while a scene is loading.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	public Sprite texture;
	static LoadingScreen instance;
	
	void Awake(){
		//Check if instance already exists
		if (instance){
			//Destroy duplicate gameObject
			Destroy(gameObject);
			hide();
			return;
		}
		
		//Make this object a singleton
		instance=this;
		
		//Create a Image component when the Object is created
		
		gameObject.AddComponent<Image>().enabled=false;
		
		GetComponent<Image>().sprite = texture;
		
		//Move this to the top plane so that it is rendered in front of everything else
		transform.position=new Vector3(0.5f,0.5f,1f);
		
		//Don't destroy this gameObject when loading a new scene
		DontDestroyOnLoad(this);		
	}
	
	
	void Update () {
		//We only want this displayed when loading a new Scene
		if  (!Application.isLoadingLevel){
			hide();
		}
	}
	
	//Show the sprite image
	public static void show(){
		if (!InstanceExists())
			return;
		
		instance.GetComponent<Image>().enabled=true;		
	}

	
	//Hide the sprite image
	public static void hide(){
		if (!InstanceExists())
			return;
		
		instance.GetComponent<Image>().enabled=false;
	}

	//Check if instance already exists
	static bool InstanceExists(){
		if (!instance)
			return false;
		return true;
	}
}
