/*
 * When a "Car" first enters this trigger, raises the object tagged "hareketli_asagi" and moves
 * this object down to "anahtarhedef". Only the first entry counts, since agirliknesnesi is then
 * set to 1. The platform moves only if this object is tagged "anahtar_asagi", starting from its
 * current position with artis_y at 0.1.
 */
using UnityEngine;

public class Hareket_yukari : MonoBehaviour {
	GameObject a_h; //anahtar_hedef
	GameObject p_h ; //platform_hedef
	GameObject hpl_asagi;
	GameObject motor;
	GameObject kutuobje;
	
	bool anahtargeri=false;
	float ks=1;
	float platform_orjinal_y;
	bool platform_hareket = false;
	Vector3 hplxyz,pltxyz;
	bool sescalindi;
	float artis_x = 0 ;
	float artis_y =0;
	float anahtar_orjinal_y;
	bool anahtar_hareket=false;
	float mx;
	int agirliknesnesi=0;
	void Start () {
		hpl_asagi = GameObject.FindGameObjectWithTag("hareketli_asagi");
		motor = GameObject.Find("CarBody");
		a_h = GameObject.Find("anahtarhedef");
		p_h = GameObject.Find("platformhedef");
		kutuobje = GameObject.FindGameObjectWithTag("kutu");
		anahtar_orjinal_y=transform.position.y;
		platform_orjinal_y=hpl_asagi.transform.position.y;
	}
	void OnTriggerEnter2D (Collider2D other){
	    if(other.tag=="Car"  && agirliknesnesi==0)
		{
			mx= motor.transform.position.x;
			agirliknesnesi=1;
			anahtargeri=false;
			anahtar_hareket = true;
			if(transform.tag=="anahtar_asagi")
			{
				artis_x=0;
				artis_y=0.1f;
				hplxyz =hpl_asagi.transform.position;
				platform_hareket=true;
			}
			
			pltxyz = transform.position;
			
			if (pltxyz.y>a_h.transform.position.y){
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
	
	void Update () {
		
		// This runs every frame once triggered, even after platform_hareket is off, so hplxyz
		// keeps gaining 0.1.
		if(agirliknesnesi==1)
		{
				  artis_y=0.1f;
				  hplxyz.y += artis_y;
		}
		else if(agirliknesnesi==2)
		{
			if(Mathf.Abs(kutuobje.transform.position.x-mx)>1.5f)
			{
				artis_y=0.1f;
				hplxyz.y += artis_y;
			}			
		}
		if(platform_hareket){
			hplxyz.x += artis_x;
			// Trace for a platform starting below "platformhedef": neither test passes, so it
			// rises 0.1 per frame. On the first frame above the target it gains another 0.1 and
			// stops.
			if(hplxyz.y>p_h.transform.position.y)
			{
				hplxyz.y +=artis_y;
			}
			// Movement ends once the platform passes its target.
			if(hplxyz.y>p_h.transform.position.y)
			{
				platform_hareket = false;
			}
			hpl_asagi.transform.position = hplxyz;
			
			if(anahtargeri){
				ks *= -1;
			}
			if(anahtar_hareket){
			   if (pltxyz.y>a_h.transform.position.y){
				   pltxyz.y -=0.01f*ks;
				   transform.position=pltxyz;
				}
				if(pltxyz.y<a_h.transform.position.y){
					anahtargeri=true;
					anahtar_hareket=false;
					pltxyz.y=a_h.transform.position.y;
					transform.position=pltxyz;
				}
			}
			if(pltxyz.y>=anahtar_orjinal_y)
			{
				anahtargeri = false;
			}
		}
	}
}
