/*
 * When a "Car" enters this trigger, turns the object tagged "hareketli_asagi" and lowers this
 * object. Rotation starts only when this object is tagged "anahtar_sola_hizli". This object drops
 * 0.01*ks per physics step inside the same branch until it passes "anahtarhedef" and is snapped
 * there.
 */
using UnityEngine;

public class Hareket_dondur : MonoBehaviour {
	

	GameObject by; // yukari asagi ani
	GameObject motor;
	GameObject hplsolahizli;
	GameObject a_h;
	GameObject p_h;
	GameObject hpl_asagi;
	GameObject kutuobje;
	
	float ks=1;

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
		
	}
	void OnTriggerEnter2D (Collider2D other){
	    if(other.tag=="Car" ){
			mx= motor.transform.position.x;
			anahtar_hareket = true;
			
			if(transform.tag=="anahtar_sola_hizli")
			{
				hplxyz.z = hpl_asagi.transform.rotation.z;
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
	
		void FixedUpdate () {
		
		if(platform_hareket){
			hplxyz.z = 0.4f;
			// rotation.z is a quaternion component. For a pure z turn from zero, it reaches 0.5 at
			// 60 degrees, which is about 150 steps of 0.4.
			if(hpl_asagi.transform.rotation.z<0.5)
			{
				hpl_asagi.transform.Rotate(hplxyz);
			}
			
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
