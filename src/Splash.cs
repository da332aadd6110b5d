/*
 * Runs a swipeable menu of six level-group buttons. Start loads 48 saved values into bolumler,
 * sums them per group of eight for the labels, locks groups from the first zero value, and lays
 * out the buttons at a scroll offset restored from Constants.Instance.ekrankonumu. Update turns
 * horizontal touch moves into a slide, and FixedUpdate decays that slide while moving btx and
 * re-placing the buttons. Each level method stores a group before loading Secim.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Splash : MonoBehaviour {
	
	int sw = Screen.width;
	int sh = Screen.height;
	string pdpResult = "";
	public string yazi="";
	public int[] bolumler;
	GameObject imagex;
	GameObject kilit;
	GameObject yazix;
	
	float bx;
	float by;
	float bw=0;
	float bh=0;
	Vector2 bxy;
	float bx1;
	float bx2;
	float bx3;
	
	float by1;
	float by2;
	float px1;
	float px2;
	float px3;
	float py1;
	float py2;
	
	int yasakbolum;
	
	bool yasak2=false;
	bool yasak3=false;    
	bool yasak4=false;
	bool yasak5=false;
	bool yasak6=false;
	Vector2 fingerStart;
	Vector2 fingerEnd;
	public float farkx,farky;
	public bool solakaydir,sagakaydir;
	public int bi, bf;
	public float bbx,btx,bt_artis;
	
	public float ekranbasi;
	public float ekransonu;
	int [] butonlarx;
	
	public int butonsira;
	
	public float maxd,a,b;

	GUIStyle ardestinefont;
	GUIStyle largefont;
	Font tapfont;
	int harfgenisligi;
	int yazigenisligi;
	int karakterno;
	float yazigen;
	float fontorani;
	public float fs;
	public int[] yildizlar;
    public int[] harfgenislikleri;

	Text yildiztext;
	// Use this for initialization
	void Start () {
		// Table indexed by character code minus 32 in yazigenisligibul, where each entry is scaled
		// by the font size over 100.
		harfgenislikleri= new int[]{51, 49, 49, 89, 101, 89, 84, 29,47, 47,
			63, 67, 41, 39, 32, 72, 67, 67, 67, 67, 67, 67, 67, 67, 67, 67, 32, 41, 66, 67,
			66, 52, 124,94, 106,97,115,80, 144,110, 138,115,102,97, 82,130, 111,108,
			107,117,110,121,135,96, 118,137,126, 126,118, 57, 74, 62,66,66,66,62,48,
			49,49,49,56,59,54,36,43,64,39,85 , 57, 50,72,63,45 ,41,41,55,47,74,60,52,52};
		yasak2=false;
		yasak3=false;    
		yasak4=false;
		yasak5=false;
		yasak6=false;

		// The shared kilit flags are cleared first, so only the thresholds below decide which
		// groups are locked, not an earlier visit.
		Constants.Instance.kilit2=false;
		Constants.Instance.kilit3=false;
		Constants.Instance.kilit4=false;
		Constants.Instance.kilit5=false;
		Constants.Instance.kilit6=false;


		yildizlar=new int[6];
		
		bolumler=new int[50];

		// bolumler must be filled before the group sums and the lock index are taken from it.
		durum_oku();
		yildizsayisibul();
		
	
		
		// Example: a first zero at index 10 is not below 8, so group 2 stays open while groups 3
		// to 6 lock. With no zero in the first 48, the result is 49 and nothing locks.
		yasakbolum=yasakbolumbul();
		
		if(yasakbolum<8){
			yasak2=true;
			Constants.Instance.kilit2=true;
		}
		if(yasakbolum<16){
			yasak3=true;
			Constants.Instance.kilit3=true;
		}
		
		if(yasakbolum<24){
			yasak4=true;
			Constants.Instance.kilit4=true;
		}
		if(yasakbolum<32){
			yasak5=true;
			Constants.Instance.kilit5=true;
		}
		if(yasakbolum<40){
			yasak6=true;
			Constants.Instance.kilit6=true;
		}
		
		// Integer division throughout. On an 800x480 screen this gives bx=100, by=192, 200-pixel
		// buttons, ekranbasi=260, ekransonu=1240 and bt_artis=15.
		bx=sw/8;
		by= sh/2-sh/10;
		
		bw=2*bx;
		bh=bw;
		ekranbasi=(int)(sw/2-bx-5*sw/100);
		ekransonu=(int)(12*bx+5*sw/100);
		btx=ekranbasi;
		bt_artis= 3*bx/20;
		
		butonlarx= new int[7];
		
		// A saved offset is reused only when it lies inside [ekranbasi, ekransonu]; otherwise the
		// menu starts at ekranbasi.
		if(Constants.Instance.ekrankonumu>=ekranbasi && Constants.Instance.ekrankonumu<=ekransonu){
			btx=Constants.Instance.ekrankonumu;
		}
		
		tapfont = (Font)Resources.Load("ARBERKLEY", typeof(Font));
		butonlariyerlestir(btx);
		butonsira=0;
	}

	
	/// <summary>
	/// Adds each character's table entry times fntsz/100, truncated per character, then divides by
	/// 1.25 on screens taller than 1000 pixels and by 1.37 otherwise. Codes below 32 or past the
	/// table end throw. Example: fntsz 50 with two entries of 67 on a 480-high screen gives
	/// 33+33=66, and 66/1.37 truncates to 48.
	/// </summary>
	int yazigenisligibul(string s, float fntsz){
		yazigen=0;
		for(int i=0;i<s.Length;i++){
			char c=s[i];
			karakterno=Convert.ToInt32(c);
			harfgenisligi=(int)(harfgenislikleri[karakterno-32]*fntsz/100);
			yazigen+=harfgenisligi;
			
		}
		if(sh>1000)
			fontorani=1.25f;
		else
			fontorani=1.37f;
		return (int)(yazigen/fontorani);
	}
	
	
	/// <summary>
	/// Buttons sit 3*bx apart, starting at 4*bx minus b_x, so a larger offset shifts all six left.
	/// With bx=100 and b_x=260 they land at 140, 440, 740, 1040, 1340 and 1640. Each button is
	/// sized bw by bh and gets its group sum from yildizlar as n/24 below it. If its group is
	/// locked, the matching yasakbuton overlay is moved onto it.
	/// </summary>
	void butonlariyerlestir(float b_x){
		bxy.x=4*bx-b_x;
		bxy.y=by;
		butonlarx[0]=(int)bxy.x;
		imagex=GameObject.Find ("bolum1");
		imagex.transform.position=bxy;
		imagex.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bw,bh);

		yildiztext = imagex.GetComponentInChildren<Text> ();
		yildiztext.font = tapfont;
		yildiztext.transform.localPosition=new Vector2(0,-bh/2-fs/2);
		yildiztext.text=yildizlar[0].ToString()+"/24";

		bxy.x=7*bx-b_x;
		bxy.y=by;
		butonlarx[1]=(int)bxy.x;
		imagex=GameObject.Find ("bolum2");
		imagex.transform.position=bxy;
		imagex.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bw,bh);

		yildiztext = imagex.GetComponentInChildren<Text> ();
		yildiztext.font = tapfont;

		yildiztext.text=yildizlar[1].ToString()+"/24";

		yildiztext.transform.localPosition=new Vector2(0,-bh/2-fs/2);
		if(yasak2==true){
			kilit=GameObject.Find ("yasakbuton2");
			kilit.transform.position=bxy;
			kilit.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bx,by/2);
		}
		
		
		bxy.x=10*bx-b_x;
		bxy.y=by;
		butonlarx[2]=(int)bxy.x;
		imagex=GameObject.Find ("bolum3");
		imagex.transform.position=bxy;
		imagex.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bw,bh);

		yildiztext = imagex.GetComponentInChildren<Text> ();
		yildiztext.font = tapfont;


		yildiztext.transform.localPosition=new Vector2(0,-bh/2-fs/2);
		yildiztext.text=yildizlar[2].ToString()+"/24";
		
		if(yasak3==true){
			kilit=GameObject.Find ("yasakbuton3");
			kilit.transform.position=bxy;
			kilit.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bx,by/2);
		}
		
		bxy.x=13*bx-b_x;
		bxy.y=by;
		butonlarx[3]=(int)bxy.x;
		imagex=GameObject.Find ("bolum4");
		imagex.transform.position=bxy;
		imagex.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bw,bh);

		yildiztext = imagex.GetComponentInChildren<Text> ();
		yildiztext.font = tapfont;


		yildiztext.transform.localPosition=new Vector2(0,-bh/2-fs/2);
		yildiztext.text=yildizlar[3].ToString()+"/24";

		
		if(yasak4==true){
			kilit=GameObject.Find ("yasakbuton4");
			kilit.transform.position=bxy;
			kilit.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bx,by/2);
		}
		
		bxy.x=16*bx-b_x;
		bxy.y=by;
		butonlarx[4]=(int)bxy.x;
		imagex=GameObject.Find ("bolum5");
		imagex.transform.position=bxy;
		imagex.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bw,bh);

		yildiztext = imagex.GetComponentInChildren<Text> ();
		yildiztext.font = tapfont;


		yildiztext.transform.localPosition=new Vector2(0,-bh/2-fs/2);
		yildiztext.text=yildizlar[4].ToString()+"/24";

		if(yasak5==true){
			kilit=GameObject.Find ("yasakbuton5");
			kilit.transform.position=bxy;
			kilit.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bx,by/2);
		}
		
		bxy.x=19*bx-b_x;
		bxy.y=by;
		butonlarx[5]=(int)bxy.x;
		imagex=GameObject.Find ("bolum6");
		imagex.transform.position=bxy;
		imagex.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bw,bh);

		yildiztext = imagex.GetComponentInChildren<Text> ();
		yildiztext.font = tapfont;


		yildiztext.transform.localPosition=new Vector2(0,-bh/2-fs/2);
		yildiztext.text=yildizlar[5].ToString()+"/24";

		if(yasak6==true){
			kilit=GameObject.Find ("yasakbuton6");
			kilit.transform.position=bxy;
			kilit.transform.GetComponent<RectTransform>().sizeDelta=new Vector2(bx,by/2);
		}
		
	}
	
	
	/// <summary>
	/// Returns the index of the first zero in bolumler[0..47], or 49 if there is none; ilk stops
	/// later zeros from replacing it.
	/// </summary>
	int yasakbolumbul(){
		
		int t=49;
		bool ilk=false;
		for(int i=0;i<48;i++){
			if(bolumler[i]==0 && !ilk){
				ilk=true;
				t=i;
			}
		}				
		return t;
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			
			Application.LoadLevel("ilksayfa");
		}
		

		// fingerStart is reset on every Moved event, so farkx and farky measure movement since the
		// previous event, not since the touch began.
		foreach(Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				fingerStart = touch.position;
				fingerEnd = touch.position;
				
			}
			if (touch.phase == TouchPhase.Moved) {
				Constants.Instance.dokunma=true;
				fingerEnd = touch.position;
				farkx = fingerEnd.x - fingerStart.x;
				farky = fingerEnd.y - fingerStart.y;
				fingerStart = touch.position;
				// Only mostly horizontal moves count. On an 800-wide screen, farkx=50 gives
				// maxd=200 (capped at 400), a=sqrt(400)*8*200/800=40, and a first step
				// b=2*40+40/5=88.
				if (Mathf.Abs(farkx) > Mathf.Abs(farky)) {
					// A rightward move starts a sagakaydir slide, which lowers btx and so moves
					// the buttons right. No slide starts once btx has reached ekranbasi.
					if(farkx>0){
						bbx=0;
						maxd=farkx*4;
						if(maxd>sw/2){
							maxd=sw/2;
						}
						a=Mathf.Sqrt(sw/2)*8*maxd/sw;
						b=2*a+a/5;
						if(btx>ekranbasi){
							sagakaydir=true;
						}
						yazi="sağ";
						
					}
					else{
						bbx=0;
						maxd=-farkx*4;
						if(maxd>sw/2){
							maxd=sw/2;
						}
						a=Mathf.Sqrt(sw/2)*8*maxd/sw;
						b=2*a+a/5;
						if(btx<ekransonu){
							solakaydir=true;
						}
						yazi="sol";
					}
				}
			}
			
			// Lifting the finger clears farkx and dokunma, but a slide already started keeps
			// running in FixedUpdate.
			if(touch.phase==TouchPhase.Ended){
				farkx=0;
				Constants.Instance.dokunma=false;
			}
		}


	}
	
	/// <summary>
	/// Each active slide moves btx by the step, clamps it to [ekranbasi, ekransonu], re-places the
	/// buttons and saves btx to ekrankonumu. Continuing b=88 with maxd=200, steps of 79.2, 71.3,
	/// 64.2 and so on bring bbx past 400 on the seventh tick, after about 413 pixels.
	/// </summary>
	void FixedUpdate(){

		if(sagakaydir){
			
			// Each tick the step shrinks by 10%, so the slide slows down until bbx reaches twice
			// maxd or the step dies out.
			b-=b/10;
			bbx+=b;
			
			if(btx>ekranbasi){
				btx-=b;
			}
			if(btx<ekranbasi){
				btx=ekranbasi;
			}
			
			if(bbx>=maxd*2 || b<0.01f){
				sagakaydir=false;
				if(butonsira<5){
					butonsira++;
				}
			}
			
			butonlariyerlestir(btx);
			Constants.Instance.ekrankonumu=btx;
		}	
		
		if(solakaydir){

			b-=b/10;
			bbx+=b;
			if(btx<ekransonu){
				btx+=b;
			}
			if(btx>ekransonu){
				btx=ekransonu;
			}
			
			if(bbx>=maxd*2 || b<0.01f){
				solakaydir=false;
				if(butonsira<5){
					butonsira++;
				}
			}
			
			butonlariyerlestir(btx);
			Constants.Instance.ekrankonumu=btx;
		}

	}
	
	/// <summary>
	/// yildizlar[j] sums bolumler[j*8] through bolumler[j*8+7]; group 1, for example, covers
	/// entries 8 to 15.
	/// </summary>
	void yildizsayisibul(){
		
		for(int j=0;j<6;j++){
			
			yildizlar[j]=0;
			for(int i=0;i<8;i++){
				yildizlar[j]+=bolumler[j*8+i];
				
				
			}
		}
	}
	
	/// <summary>
	/// When kayit.txt is missing, bolumler stays all zero, so the lock index is 0 and groups 2 to 6
	/// all lock.
	/// </summary>
	public void durum_oku(){
		pdpResult=readFiledurum(Application.persistentDataPath);

	}
	
	
	
	/// <summary>
	/// Reads the first 48 lines of kayit.txt as integers into bolumler and returns done or a
	/// message. A missing or non-integer line makes int.Parse throw, and Start then stops before
	/// the locks and layout are set.
	/// </summary>
	string readFiledurum(string dirPath){
		
		string result = "";
		if(dirPath != null && dirPath.Length > 0){

			if(System.IO.File.Exists(dirPath + "/"+"kayit.txt"))
			{
				System.IO.StreamReader theReader = System.IO.File.OpenText(dirPath + "/"+"kayit.txt");
				
				for(int i=0;i<48;i++){
					string temporaryLine = theReader.ReadLine();
					bolumler[i]=int.Parse(temporaryLine);
				}
				theReader.Close();
				result =  "done";
				
			}else{
				result  = dirPath+ "/"+ "kayit.txt" + "  Dosya yok";
				
			}
		}else{
			result =  "path empty";
		}
		return result;
	}
	
	//*********BUTONLAR**********
	public void level1(){
		// Each level method stores its group number, 1 to 6, in Constants.Instance.grup before
		// loading Secim.
		Constants.Instance.grup=1;
		Application.LoadLevel("Secim");
	}
	public void level2(){
		Constants.Instance.grup=2;
		Application.LoadLevel("Secim");
	}
	public void level3(){
		Constants.Instance.grup=3;
		Application.LoadLevel("Secim");
	}     
	public void level4(){
		Constants.Instance.grup=4;
		Application.LoadLevel("Secim");
	}
	public void level5(){
		Constants.Instance.grup=5;
		Application.LoadLevel("Secim");
	}
	public void level6(){
		Constants.Instance.grup=6;
		Application.LoadLevel("Secim");
	}
	//******BUTONLAR SONU*******


	void OnGUI(){

		
	}
}
