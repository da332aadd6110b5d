/*
 * When a "Car" enters this trigger, lowers the object tagged "hareketli_asagi" and this object.
 * Start caches the scene objects by name and tag. On entry, the car's x is recorded. Platform
 * movement starts from the platform's current position only if this object is tagged
 * "anahtar_sola_hizli". Each frame the platform drops 0.1 while above "platformhedef". Movement
 * halts once the car is more than 2 units right of its entry x.
 */
using UnityEngine;

public class Hareket_Sola_asagi : MonoBehaviour {

	GameObject by; // yukari asagi ani
	GameObject motor;
	GameObject hplsolahizli;
	GameObject a_h;
	GameObject p_h;
	GameObject hpl_asagi;
	GameObject kutuobje;
	float ks=1;
	float platform_orjinal_y;
	bool platform_hareket = false;
	Vector3 hplxyz,pltxyz,ahplxyz;
	bool sescalindi;
	float anahtar_orjinal_y;
	bool anahtar_hareket=false;
	float mx=0;
	void Start () {
		anahtar_orjinal_y=transform.position.y;
		motor = GameObject.Find("CarBody");
		hpl_asagi = GameObject.FindGameObjectWithTag("hareketli_asagi");
		a_h = GameObject.Find("anahtarhedef");
		p_h = GameObject.Find("platformhedef");
		kutuobje = GameObject.FindGameObjectWithTag("kutu");
		platform_orjinal_y=hpl_asagi.transform.position.y;
	}
	void OnTriggerEnter2D (Collider2D other){
	    if(other.tag=="Car" ){
			mx= motor.transform.position.x;
			anahtar_hareket = true;
			if(transform.tag=="anahtar_sola_hizli")
			{
				ahplxyz = hpl_asagi.transform.position;
				platform_hareket=true;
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
			ahplxyz.x += 0;
			if(ahplxyz.y>p_h.transform.position.y)
			{
				ahplxyz.y += -0.1f;
			}
			hpl_asagi.transform.position = ahplxyz;
			
			// This is nested in the platform branch, so this object moves only while the platform
			// does. It drops 0.01*ks until it passes "anahtarhedef", then it is snapped onto it.
			if(anahtar_hareket){
			   if (pltxyz.y>a_h.transform.position.y){
				   pltxyz.y -=0.01f*ks;
				   transform.position=pltxyz;
				}
				if(pltxyz.y<a_h.transform.position.y){
					anahtar_hareket=false;
					pltxyz.y=a_h.transform.position.y;
					transform.position=pltxyz;
				}
			}
		}
	}
}
