/*
 * When a "Car" enters this trigger, moves "anahtar" down toward "anahtarhedef" and slides one
 * tagged platform every frame. Tags are tried in order, and the first found wins: hareketli_saga
 * (0.01 right), hareketli_yukari (0.005 up), then hareketli_saga_hizli (0.05 right). The sound
 * plays once per component, only while sesvar is set.
 */
using UnityEngine;

public class Hareket : MonoBehaviour {

	GameObject plt;
	GameObject hpl;
	GameObject by;
	bool hareketvar = false;
	float ks=1;
	Vector3 hplxyz,pltxyz;
	bool sescalindi;
	float artis_x;
	float artis_y;
	void Start () {
	
	}
	
	void OnTriggerEnter2D (Collider2D other){
	    if(other.tag=="Car"){

			plt = GameObject.Find("anahtar");
			hpl=GameObject.FindGameObjectWithTag("hareketli_saga");
			artis_x=0.01f;
			artis_y=0;
			if(hpl == null)
			{
				hpl=GameObject.FindGameObjectWithTag("hareketli_yukari");
				artis_x=0;
				artis_y=0.005f;
			}
			if(hpl == null)
			{
				hpl=GameObject.FindGameObjectWithTag("hareketli_saga_hizli");
				artis_x=0.05f;
				artis_y=0;
			}
			
			by = GameObject.Find("anahtarhedef");
			hareketvar = true;
			pltxyz = plt.transform.position;
			hplxyz =hpl.transform.position;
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
	void Update () {
		if (hareketvar){
			hplxyz.x += artis_x;
			hplxyz.y += artis_y;
			hpl.transform.position=hplxyz;
			// "anahtar" moves only while above its target, by 0.01*ks per frame.
			if (pltxyz.y>by.transform.position.y){
				pltxyz.y -=0.01f*ks;
			}
			plt.transform.position=pltxyz;

		}

	}
}
