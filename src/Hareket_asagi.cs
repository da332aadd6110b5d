	/*
	 * Lowers the object tagged "hareketli_asagi" and later raises it again when a "Car" or a
	 * "kutu" enters this trigger, and moves this object down to "anahtarhedef". agirliknesnesi
	 * records what triggered it: 1 for the car, 2 for the kutu. The car branch runs only while
	 * agirliknesnesi is 0, but a kutu entry always applies. mx stores the trigger object's x. If
	 * this object is tagged "anahtar_asagi", the platform starts dropping 0.1 per frame. Once the
	 * car is over 2 units right of mx, or the kutu 1.5 units away either way, artis_y becomes
	 * +0.1.
	 */
	using UnityEngine;
	
	public class Hareket_asagi : MonoBehaviour {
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
		float artis_x = 0;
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
					artis_y=-0.1f;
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
			if(other.tag=="kutu")
			{
				agirliknesnesi=2;
				mx= kutuobje.transform.position.x;
				anahtargeri=false;
				anahtar_hareket = true;
				if(transform.tag=="anahtar_asagi")
				{
					artis_x=0;
					artis_y=-0.1f;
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
			
			if(agirliknesnesi==1)
			{
			  // This adds on top of the platform branch below. A rising platform therefore climbs
			  // 0.2 per frame while above "platformhedef" and 0.1 once at or below it.
			  if(motor.transform.position.x-mx>2)
			  {
				  artis_y=0.1f;
				  hplxyz.y += artis_y;
			   }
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
				if(hplxyz.y>p_h.transform.position.y)
				{
					hplxyz.y +=artis_y;
				}
				// The platform stops on the first frame its y exceeds the height recorded in
				// Start.
				if(hplxyz.y>platform_orjinal_y)
				{
					platform_hareket = false;
				}
				hpl_asagi.transform.position = hplxyz;
				
				if(anahtargeri){
					ks *= -1;
				}
				// This object drops 0.01*ks per frame until it goes below "anahtarhedef", then it
				// is snapped onto it.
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
