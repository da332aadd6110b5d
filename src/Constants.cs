/*
 * Holds game-wide state in public fields on one scene object that other scripts read and write
 * through the static Instance. Start resets most fields to false or zero, but grup and bolum start
 * at 5.
 */
using UnityEngine;

public class Constants : MonoBehaviour
{
	public int grup;
	public int bolum;
	public int ekran;
	public bool baslama;
	public bool bolumsonu;
	public int yg; //yildiz sayisi
	public int fs1; // gosterim icin yildiz sayisi
	public float oyunzamani;
	public bool karnegosterimde;
	public bool degisken;
	public bool info;
	public bool oyunsonu;
	public bool motordestroyed;
	public bool kilit2;
	public bool kilit3;
	public bool kilit4;
	public bool kilit5;
	public bool kilit6;
	public bool dokunma;
	public bool sesvar;
	public bool tus;
	public bool yardimgosterimde;
	public float ekrankonumu;

	public string appid;
	public string accid;
	public string listen;

	[HideInInspector]
	public static Constants Instance { get; private set;}

	void Awake()
	{
		// Each Awake overwrites Instance, so the last copy to wake is the one used. Setting it
		// here lets other scripts use it from their own Start.
		Instance = this;
	}
	void Start()
	{
		karnegosterimde=false;
		grup=5;
		bolum=5;
		yg=0;
		baslama=false;
		fs1=0;
		oyunsonu=false;
		motordestroyed=false;
		kilit2=false;
		kilit3=false;
		kilit4=false;
		kilit5=false;
		kilit6=false;
		dokunma=false;
		sesvar=false;
		tus=false;
		yardimgosterimde=false;
		ekrankonumu=0;
	}
}
