/*
 * When a "Car" enters this trigger, slides the object tagged "hareketli_sola_hizli" left by 0.05
 * per frame. It also moves this object down to "anahtarhedef" and back up. The platform moves only
 * when this object is tagged "anahtar_sola_hizli" and the platform exists. Each frame this object
 * drops 0.01*ks until it reaches the target and is snapped onto it. All movement stops when it
 * returns to the y it had in Start, or when the car is more than 2 units right of where it
 * entered.
 */
using UnityEngine;

public class Hareket_Sola_hizli : MonoBehaviour {

	GameObject by; // yukari asagi ani
	GameObject motor;
	
	GameObject hplsolahizli;
	bool anahtargeri=false;
	float ks=1;
	bool platform_hareket = false;
	Vector3 hplxyz,pltxyz;
	bool sescalindi;
	float artis_x = 0 ;
	float artis_y =0;
	float anahtar_orjinal_y;
	bool anahtar_hareket=false;
	float mx;
	void Start () {
		anahtar_orjinal_y=transform.position.y;
		motor = GameObject.Find("CarBody");
	}
	void OnTriggerEnter2D (Collider2D other){
	    if(other.tag=="Car" ){
			mx= motor.transform.position.x;
			anahtargeri=false;
			anahtar_hareket = true;
			if(transform.tag=="anahtar_sola_hizli")
			{
				hplsolahizli = GameObject.FindGameObjectWithTag("hareketli_sola_hizli");
				if(hplsolahizli !=null)
				{
				artis_x=-0.05f;
				artis_y=0;
				hplxyz =hplsolahizli.transform.position;
				platform_hareket=true;
				}
			}
			by = GameObject.Find("anahtarhedef");
			pltxyz = transform.position;
			if (pltxyz.y>by.transform.position.y){
				ks =1;
			}
			else{
				ks =-1;
			}
			if (!sescalindi && Constants.Instance.sesvar){
				GetComponent<AudioSource>().Play();
				sescalindi =true;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if((motor.transform.position.x-mx)>2)
		{
			platform_hareket = false;
		}
		if(platform_hareket){
			hplxyz.x += artis_x;
			hplxyz.y += artis_y;
			hplsolahizli.transform.position = hplxyz;
			
			// Once the switch has reached its target, anahtargeri walks it back up.
			if(anahtargeri){
				pltxyz.y += 0.01f;
				transform.position=pltxyz;
			}
			if(anahtar_hareket){
			   if (pltxyz.y>by.transform.position.y){
				   pltxyz.y -=0.01f*ks;
				   transform.position=pltxyz;
				}
				if (pltxyz.y<=by.transform.position.y){
					anahtargeri=true;
					anahtar_hareket=false;
					pltxyz.y=by.transform.position.y;
					transform.position=pltxyz;
				}
			}
			// This runs after the drop step. For an object starting above its target, it is
			// already 0.01 below its start on the first frame, so movement continues.
			if(pltxyz.y>=anahtar_orjinal_y)
			{
				platform_hareket = false;
				anahtargeri = false;
			}
		}
	}
}
