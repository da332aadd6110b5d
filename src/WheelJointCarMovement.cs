/*
 * Drives a 2D car built from WheelJoint2D wheels and runs the level around it. FixedUpdate turns
 * keyboard, screen-half touches or the accelerometer into a drive direction and a tilt. It ramps
 * the first wheel joint's motor between clamped limits, adds damped torque to the body, and sets
 * Constants.Instance.oyunsonu when ground-layer probe circles touch. Update starts the run on the
 * first input and, once Constants.Instance.bolumsonu is set, rates the time and moves the panel
 * objects that karne_gizle parks off screen into view. Progress is kept as 48 lines in kayit.txt
 * under Application.persistentDataPath, while record times come from a "rekor" text resource.
 * Start must run first, because it fills the arrays, probe transforms, panel references and the
 * interstitial ad that the other methods use.
 */
using UnityEngine;
using UnityEngine.Events;
using GoogleMobileAds.Api;
using System;
using System.IO;
using System.Collections.Generic;


public class WheelJointCarMovement : MonoBehaviour
{

	/// <summary>
	/// Filled from this object's WheelJoint2D components in Start; only index 0 ever gets motor
	/// writes.
	/// </summary>
	private WheelJoint2D[] wheelJoints;
	public Transform centerOfMass;
	/// <summary>
	/// JointMotor2D is a struct, so this is a copy; speed changes take effect only when FixedUpdate
	/// assigns it back to wheelJoints[0].motor.
	/// </summary>
	JointMotor2D motorBack;
	float dir;
	float slope, angle, angledir;
	Vector3 bikeangle;
	/// <summary>
	/// Negative motor speed drives forward here: forward input subtracts from the speed, so
	/// maxFwdSpeed is the lower clamp and maxBwdSpeed the upper one.
	/// </summary>
	float maxFwdSpeed = -6000;
	float maxBwdSpeed = 2000;
	float accelerationRate = 3000;
	float decelerationRate = -50;
	/// <summary>
	/// At a 0.02 s step one braking step changes the speed by 6800, which is more than either clamp
	/// range, so braking reaches zero in a single step.
	/// </summary>
	float brakeSpeed = 340000;
	float gravity = 9.81f;
	public Transform rearWheel;
	public Transform frontWheel;
	public LayerMask zeminlayer;
	/// <summary>
	/// Child probe transforms looked up by name in Start; their positions are the centres of the
	/// OverlapCircle checks.
	/// </summary>
	Transform ters1, ters2, alt1, alt2, orta1, ust1;
	bool dusme1, dusme2, altdarbe, ustdarbe, ontekeryerde, arkatekeryerde;
	float dusmeradius1 = 0.1f;
	float dusmeradius2 = 0.1f;
	float kafaradius = 0.1f;
	float ortaradius = 0.25f;
	/// <summary>
	/// Field initializers read the screen size once, when the component is created, so later
	/// resolution changes are not picked up.
	/// </summary>
	float sw = Screen.width;
	float sh = Screen.height;
	/// <summary>
	/// GUI-space rectangles with a top-left origin, covering the right and left screen halves from
	/// mid-height down; Update flips touch y to match.
	/// </summary>
	Rect ileriButonRect, geriButonRect;
	/// <summary>
	/// Cleared at the start of every Update and set when a touch lands in either rectangle; while
	/// true, FixedUpdate does not overwrite dir and angledir from the keyboard axes.
	/// </summary>
	bool dokunma;
	int sira1 = 0;
	int sira2 = 0;
	float av, ks;
	string on_tag, arka_tag;
	Collider2D[] hitColliders1;
	Collider2D[] hitColliders2;
	bool yazivar = true;
	bool arkatekerhavada = false;
	string pdpResult = "";
	public ParallaxScroll parallax;
	/// <summary>
	/// Horizontal velocity recorded while the rear wheel is off the ground; FixedUpdate turns it
	/// into a motor speed on landing.
	/// </summary>
	float bostakihiz;
	float fs;
	bool ilkekran;
	GUIStyle largefont;
	GUIStyle smallfont;
	GUIStyle ardestinefont;
	Font tapfont;
	Rect labelRect;
	int harfgenisligi = 0;
	int yazigenisligi = 0;
	int karakterno = 0;
	float yazigen = 0;
	float fontorani;
	/// <summary>
	/// Computed from the scene name in Start; it indexes rekorlar directly and bolumler as bolumno
	/// - 1.
	/// </summary>
	public int bolumno = 0;
	public float gecenzaman;
	public float kayitlizaman;
	/// <summary>
	/// Star count from 1 to 3, set by durum_kaydet and read by karne_goster.
	/// </summary>
	public int num = 0;
	//dosyadan okunacak
	public float[] rekorlar;
	public int[] bolumler;
	float yildizgen = Screen.width / 13.5f;
	GameObject karne, karneyildiz1, karneyildiz2, karneyildiz3, listebuton, ileributon, restartbuton;
	RectTransform karnerect;
	UnityEngine.UI.Text congrat;
	GameObject levelpass, arkazemin;
	bool sayici = false;
	int blm, lvl;
	string levelnm, levelstr;
	string level_str = "";
	string time_str = "";
	string best_str = "";
	string tap_str = "";
	int timegenisligi, bestgenisligi, h1, h2, h3;
	Color renk1 = new Color ();
	string lang_text;
	/// <summary>
	/// Per-character widths indexed by character code minus 32, so the 91 entries cover codes 32
	/// through 122.
	/// </summary>
	public int[] harfgenislikleri;
	GoogleMobileAds.Api.BannerView bannerView;
	GoogleMobileAds.Api.InterstitialAd interstitialAd;
	GoogleMobileAds.Api.RewardedAd rewardedAd;
	GoogleMobileAds.Api.RewardedInterstitialAd rewardedInterstitialAd;
	/// <summary>
	/// Passed to MobileAds.Initialize; it only queues an empty action for the next Update.
	/// </summary>
	private void HandleInitCompleteAction(GoogleMobileAds.Api.InitializationStatus initstatus)
	{
		// Callbacks from GoogleMobileAds are not guaranteed to be called on
		// main thread.
		// In this example we use MobileAdsEventExecutor to schedule these calls on
		// the next Update() loop.
		GoogleMobileAds.Common.MobileAdsEventExecutor.ExecuteInUpdate(() => {
		});
	}

	/// <summary>
	/// Destroys any previous interstitial, creates a new one and forwards its five ad events to the
	/// inspector-assigned UnityEvents before starting the load.
	/// </summary>
	public void RequestAndLoadInterstitialAd()
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

		// Clean up interstitial before using it
		if (this.interstitialAd != null)
		{
			this.interstitialAd.Destroy();
		}

		this.interstitialAd = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

		// Called when an ad request has successfully loaded.
		this.interstitialAd.OnAdLoaded += (sender, args) =>
		{
			OnAdLoadedEvent.Invoke();
		};
		// Called when an ad request failed to load.
		this.interstitialAd.OnAdFailedToLoad += (sender, args) =>
		{
			OnAdFailedToLoadEvent.Invoke();
		};
		// Called when an ad is shown.
		this.interstitialAd.OnAdOpening += (sender, args) =>
		{
			OnAdOpeningEvent.Invoke();
		};
		// Called when the ad is closed.
		this.interstitialAd.OnAdClosed += (sender, args) =>
		{
			OnAdClosedEvent.Invoke();
		};
		// Called when the ad click caused the user to leave the application.
		this.interstitialAd.OnAdLeavingApplication += (sender, args) =>
		{
			OnAdLeavingApplicationEvent.Invoke();
		};

		// Load an interstitial ad
		this.interstitialAd.LoadAd(CreateAdRequest());
	}


	/// <summary>
	/// Calls IsLoaded on the field directly, so it relies on RequestAndLoadInterstitialAd having
	/// run (Start does this); while the ad is still loading, nothing is shown.
	/// </summary>
	public void ShowInterstitialAd()
	{
		if (this.interstitialAd.IsLoaded())
		{
			this.interstitialAd.Show();
		}
	}

	public void DestroyInterstitialAd()
	{
		if (this.interstitialAd != null)
		{
			this.interstitialAd.Destroy();
		}
	}

	/// <summary>
	/// Builds the request passed to LoadAd, with test devices, a keyword and an extra parameter.
	/// </summary>
	private AdRequest CreateAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
			.AddKeyword("unity-admob-sample")
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}

	/// <summary>
	/// Public entry point that only forwards to ShowInterstitialAd.
	/// </summary>
	public void reklamgoster_int()
	{
		ShowInterstitialAd();
	}

	/// <summary>
	/// lang_text equal to "tr" selects the first set of labels; any other value, including the
	/// empty string from a missing lang.txt, selects the English labels.
	/// </summary>
	void setstrings()
	{
		if (lang_text == "tr")
		{
			level_str = "Bölüm";
			best_str = "Rekor";
			time_str = "Süre";
			tap_str = "Başlamak için dokunun";
		}
		else
		{
			level_str = "Level";
			best_str = "Best";
			time_str = "Time";
			tap_str = "Tap to Start";
		}
	}

	void Start()
	{
		// Called before anything else so the panel objects are found and parked off screen; Start
		// calls it again after loading the save data.
		karne_gizle();
		lang_text = read_language_text(Application.persistentDataPath);
		setstrings();

		// Must be filled before the yazigenisligibul calls below, which index into it.
		harfgenislikleri = new int[91] {
			51, //   (space)
			49,
			49,
			89,
			101,
			89,
			84,
			29, //''
			47, //'(
			47, //')
			63, //'*
			67, //'+
			41, //',
			39, //'-
			32, //'.
			72, //'/
			67, //'0'
			67, //'1'
			67, //'2'
			67, //'3'
			67, //'4'
			67, //'5'
			67, //'6'
			67, //'7'
			67, //'8'
			67, //'9'
			32, //':'
			41, //';
			66, // <
			67, // =
			66, // >
			52, //?
			124, //@
			94, // A
			106, // B
			97, // C
			115, // D
			80, // E
			144, // F
			110, // G
			138, // H
			115, // I
			102, // J
			97, // K
			82, // L
			130, // M
			111, // N
			108, // O
			107, // P
			117, // Q
			110, // R
			121, //'S
			135, // T
			96, // U
			118, // V
			137, // W
			126, // X
			126, // Y
			118,//'Z
			57, //'[
			74, //'\
			62,  //']
			66,  //'^
			66, // _
			66,//'`
			62, //'a
			48, // b
			49, //'c
			49,//'d
			49, //'e
			56, //'f
			59, // g
			54, //'h
			36, //'i
			43, //'j
			64, // k
			39, //'l
			85, //'m
			57,//'n
			50, // o
			72, // p
			63,
			45, //'r
			41, // s
			41, //'t
			55, // u
			47, //'v
			74,//'w
			60,//'x
			52, //'y
			52  //'z
		};

		Screen.orientation = ScreenOrientation.LandscapeLeft;

		// The centre of mass comes from the assigned transform's local position; Update replaces
		// it every frame once the run has started.
		GetComponent<Rigidbody2D>().centerOfMass = centerOfMass.transform.localPosition;
		wheelJoints = gameObject.GetComponents<WheelJoint2D>();
		motorBack = wheelJoints[0].motor;
		dokunma = false;

		ters1 = transform.Find("tersdusme1");
		ters2 = transform.Find("tersdusme2");
		alt1 = transform.Find("altdusme1");
		alt2 = transform.Find("altdusme2");
		orta1 = transform.Find("alttemas");
		ust1 = transform.Find("usttemas");
		ileriButonRect = new Rect(sw / 2, sh / 2, sw / 2, sh);
		geriButonRect = new Rect(0, sh / 2, sw / 2, sh);

		ilkekran = true;

		largefont = new GUIStyle();
		// Large font size is a tenth of the screen height, e.g. 108 px at 1080 px.
		fs = sh / 10;
		largefont.fontSize = (int)fs;
		tapfont = (Font)Resources.Load("ARBERKLEY", typeof(Font));
		largefont.font = tapfont;
		largefont.normal.textColor = Color.black;

		ardestinefont = new GUIStyle();
		tapfont = (Font)Resources.Load("ARBERKLEY", typeof(Font));
		ardestinefont.font = tapfont;
		// Scales a 70 px size from a 1080 px reference height, e.g. (int)(70 * 720 / 1080f) = 46
		// at 720 px.
		ardestinefont.fontSize = (int)(70 * sh / 1080f);
		ardestinefont.normal.textColor = Color.blue;

		smallfont = new GUIStyle();
		smallfont.fontSize = 30;
		smallfont.normal.textColor = Color.black;
		yazigenisligi = yazigenisligibul(tap_str, fs);

		// Shares the measured prompt width and font size through the Constants singleton and
		// resets its flags for a new level.
		Constants.Instance.yg = yazigenisligi;
		Constants.Instance.fs1 = (int)fs;
		Constants.Instance.info = false;
		Constants.Instance.motordestroyed = false;
		// A sample time string reserves label width for the time and record readouts drawn in
		// OnGUI.
		timegenisligi = yazigenisligibul(time_str + " : 23.84", 70 * sh / 1080f);
		bestgenisligi = yazigenisligibul(best_str + " : 23.84", 70 * sh / 1080f);


		yazivar = true;
		// Arrays hold 50 entries, while the save files store only 48 lines.
		rekorlar = new float[50];
		bolumler = new int[50];

		Constants.Instance.oyunzamani = 0;
		Constants.Instance.baslama = false;
		Constants.Instance.oyunsonu = false;

		Constants.Instance.tus = false;

		renk1.a = 1;

		// Creates kayit.txt with 48 zeros when it is missing, so durum_oku finds a complete file
		// on the first run.
		kayit_dosyasi_olustur(Application.persistentDataPath);
		durum_oku();
		rekor_oku();
		karne_gizle();
		levelnm = Application.loadedLevelName;
		// A name such as "level23" gives blm 2 and lvl 3, so bolumno = (2 - 1) * 8 + 3 = 11. A
		// name shorter than five characters makes Substring throw, and names not starting with
		// "level" leave bolumno at 0.
		levelstr = levelnm.Substring(0, 5);
		if (levelstr == "level")
		{
			blm = Int32.Parse(levelnm.Substring(5, 1));
			lvl = Int32.Parse(levelnm.Substring(6, 1));
			bolumno = (blm - 1) * 8 + lvl;
		}


		Camera.main.GetComponent<SmoothFollow2D>().target = GameObject.Find("CarBody").transform;

		parallax = GameObject.Find("Parallax_camera").GetComponent<ParallaxScroll>();




		// Test device IDs go into the request configuration before MobileAds.Initialize, and the
		// first interstitial load follows right after.
		List<string> deviceIds = new List<string>();
		deviceIds.Add(AdRequest.TestDeviceSimulator);
		deviceIds.Add("YOUR_TEST_DEVICE_ID");

		// Configure and initialize the Google Mobile Ads SDK.
		MobileAds.SetRequestConfiguration(new RequestConfiguration.Builder()
		  .SetTagForChildDirectedTreatment(TagForChildDirectedTreatment.Unspecified)
		  .SetTestDeviceIds(deviceIds)
		  .build());
		MobileAds.Initialize(HandleInitCompleteAction);
		RequestAndLoadInterstitialAd();
		centerom = GameObject.Find("CenterofMass");
	}

	/// <summary>
	/// Maps Turkish letters to plain ASCII lookalikes so every character stays inside the 32–122
	/// table; any other character outside that range indexes past the table and throws. Each width
	/// is table value * fntsz / 100, truncated per character, e.g. a value of 100 at size 70 adds
	/// 70.
	/// </summary>
	int yazigenisligibul(string s, float fntsz)
	{
		yazigen = 0;
		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];
			if (c == 'ü') c = 'u';
			if (c == 'ğ') c = 'g';
			if (c == 'ş') c = 's';
			if (c == 'ı') c = 'i';
			if (c == 'ş') c = 's';
			if (c == 'ç') c = 'c';

			if (c == 'Ü') c = 'U';
			if (c == 'Ğ') c = 'G';
			if (c == 'Ş') c = 'S';
			if (c == 'İ') c = 'I';
			if (c == 'Ş') c = 'S';
			if (c == 'Ç') c = 'C';

			karakterno = Convert.ToInt32(c);

			harfgenisligi = (int)(harfgenislikleri[karakterno - 32] * fntsz / 100);
			yazigen += harfgenisligi;

		}
			// The summed width is divided by 1.25 on screens taller than 1000 px and by 1.37
			// otherwise, e.g. 212 becomes (int)(212 / 1.25) = 169.
			if (sh > 1000)
			{
				fontorani = 1.25f;
			}
			else
			{
				fontorani = 1.37f;
			}
		return (int)(yazigen / fontorani);
	}

	void Update()
	{
		// Escape, which is also the Android back button, loads the "Secim" scene.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Secim");
		}

		dokunma = false;

		foreach (Touch touch in Input.touches)
		{

			// Touch positions have a bottom-left origin, so y is flipped to compare against the
			// GUI-space rectangles.
			Vector2 inputCoordinate = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if (ileriButonRect.Contains(inputCoordinate))
			{
				dir = 1;
				dokunma = true;
				// Only the first touch after Constants.Instance.baslama is set starts the run: it
				// resets the timer, starts the counting and makes the body non-kinematic. Unlike
				// the arrow-key path, it leaves baslama set.
				if (ilkekran && Constants.Instance.baslama)
				{
					ilkekran = false;
					yazivar = false;
					Constants.Instance.oyunzamani = 0;
					Constants.Instance.tus = true;
					sayici = true;
					GameObject.Find("CarBody").GetComponent<Rigidbody2D>().isKinematic = false;

				}
			}
			else if (geriButonRect.Contains(inputCoordinate))
			{

				dir = -1;
				dokunma = true;
				if (ilkekran && Constants.Instance.baslama)
				{
					ilkekran = false;
					yazivar = false;
					Constants.Instance.oyunzamani = 0;
					Constants.Instance.tus = true;
					sayici = true;
					GameObject.Find("CarBody").GetComponent<Rigidbody2D>().isKinematic = false;
				}
			}

		}

		if (Constants.Instance.baslama)
		{
			// Any arrow key starts the run the same way as a touch and also clears baslama, so
			// this block runs only once.
			if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow))
			{
				GameObject.Find("CarBody").GetComponent<Rigidbody2D>().isKinematic = false;
				Constants.Instance.baslama = false;
				ilkekran = false;	
				Constants.Instance.oyunzamani = 0;
				Constants.Instance.tus = true;
				sayici = true;
			}
		}

		// The end-of-level flag is handled once and then cleared. Both times must be set before
		// durum_kaydet computes num, which karne_goster then uses for the stars.
		if (Constants.Instance.bolumsonu)
		{
			kayitlizaman = rekorlar[bolumno];
			gecenzaman = Constants.Instance.oyunzamani;
			durum_kaydet();
			Constants.Instance.bolumsonu = false;
			sayici = false;

			karne_goster();
			GameObject.Find("CarBody").GetComponent<Rigidbody2D>().isKinematic = true;
			Constants.Instance.karnegosterimde = true;
		}

		if (!ilkekran)
		{
			// While running, "centerpoint" mirrors the car's z rotation, and the centre of mass is
			// read from "center" every frame.
			Vector3 carangles = GameObject.Find("Car").transform.eulerAngles;
			GameObject.Find("centerpoint").transform.eulerAngles = new Vector3(carangles.x, carangles.y, -carangles.z);
			GetComponent<Rigidbody2D>().centerOfMass = GameObject.Find("center").transform.localPosition;
		}
	}

	/// <summary>
	/// Moves the panel objects from their parked positions to the centre and sizes them from the
	/// screen width. For example, at sw 1920 each star is about 142 px and the side stars sit about
	/// 284 px from the centre.
	/// </summary>
	private void karne_goster()
	{
		arkazemin.transform.localPosition = new Vector2(0, 0);

		karne.transform.localPosition = new Vector2(0, 0);
		levelpass.transform.localPosition = new Vector2(0, sh / 6);
		karnerect = levelpass.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(sw * 23 / 50, sw / 12);


		karneyildiz1.transform.localPosition = new Vector2(-sw * 20 / 135, 0);
		karnerect = karneyildiz1.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(yildizgen, yildizgen);

		karneyildiz2.transform.localPosition = new Vector2(0, 0);
		karnerect = karneyildiz2.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(yildizgen, yildizgen);

		karneyildiz3 = GameObject.Find("karneyildiz3");
		karneyildiz3.transform.localPosition = new Vector2(sw * 20 / 135, 0);
		karnerect = karneyildiz3.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(yildizgen, yildizgen);

		restartbuton.transform.localPosition = new Vector2(0, -sw / 10);
		karnerect = restartbuton.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(yildizgen, yildizgen);

		listebuton.transform.localPosition = new Vector2(-sw * 20 / 135, -sw / 10);
		karnerect = listebuton.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(yildizgen, yildizgen);

		ileributon.transform.localPosition = new Vector2(sw * 20 / 135, -sw / 10);
		karnerect = ileributon.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(yildizgen, yildizgen);

		// The first num stars get the "yildiz1" sprite; the others keep the sprite they already
		// have.
		if (num > 0)
		{
			karneyildiz1.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("yildiz1");
		}
		if (num > 1)
		{
			karneyildiz2.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("yildiz1");
		}
		if (num > 2)
		{
			karneyildiz3.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("yildiz1");
		}

	}

	/// <summary>
	/// Finds each panel object by name, sizes some of them and parks all of them two screen widths
	/// to the right. It also sets the heading text and colour and clears karnegosterimde.
	/// </summary>
	private void karne_gizle()
	{

		Constants.Instance.karnegosterimde = false;
		arkazemin = GameObject.Find("arkazemin");
		arkazemin.transform.localPosition = new Vector2(sw * 2, 0);
		karnerect = arkazemin.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(sw, sh);
		arkazemin.transform.localPosition = new Vector2(sw * 2, 0);

		karne = GameObject.Find("karne");
		karnerect = karne.transform.GetComponent<RectTransform>();
		karnerect.sizeDelta = new Vector2(sw / 2, sw * 3 / 10);
		karne.transform.localPosition = new Vector2(sw * 2, 0);

		levelpass = GameObject.Find("leveltext");
		levelpass.transform.localPosition = new Vector2(sw * 2, sh / 6);
		congrat = levelpass.transform.GetComponent<UnityEngine.UI.Text>();
		congrat.text = "CONGRATULATIONS";
		renk1.r = 0.7372549f;
		renk1.g = 0.03137255f;
		renk1.b = 0.16470589f;
		congrat.color = renk1;


		karneyildiz1 = GameObject.Find("karneyildiz1");
		karneyildiz1.transform.localPosition = new Vector2(sw * 2, sh / 20);

		karneyildiz2 = GameObject.Find("karneyildiz2");
		karneyildiz2.transform.localPosition = new Vector2(sw * 2, sh / 20 * 2);

		karneyildiz3 = GameObject.Find("karneyildiz3");
		karneyildiz3.transform.localPosition = new Vector2(sw * 2, sh / 15);


		listebuton = GameObject.Find("listebuton");
		listebuton.transform.localPosition = new Vector2(sw * 2, -sh / 6);

		restartbuton = GameObject.Find("restartbuton");
		restartbuton.transform.localPosition = new Vector2(sw * 2, -sh / 6);

		ileributon = GameObject.Find("ileributon");
		ileributon.transform.localPosition = new Vector2(sw * 2, -sh / 6);
	}
	/// <summary>
	/// Runs every physics step. Input, the ground probes and slope set dir and angledir, dir and
	/// slope drive the motor, and wheel-contact tags choose the angular damping.
	/// </summary>
	void FixedUpdate()
	{
		if (!dokunma)
			angledir = Input.GetAxis("Vertical");

		// angle steps by 2 per physics step while tilt input is held and resets to 0 when it is
		// released.
		if (angledir != 0)
		{
			if (angledir > 0)
				angle -= 2;
			else
				angle += 2;
		}
		else
		{
			angle = 0;
		}

		// On non-desktop devices the accelerometer's x replaces angledir after the angle update,
		// so device tilt is what feeds the torque below.
		if (SystemInfo.deviceType != DeviceType.Desktop)
		{
			angledir = Input.acceleration.x;
		}

		// The flip checks run only while the body's z rotation is between 135 and 270 degrees.
		if (transform.eulerAngles.z > 135 && transform.eulerAngles.z < 270)
		{
			dusme1 = Physics2D.OverlapCircle(ters1.position, dusmeradius1, zeminlayer);
			dusme2 = Physics2D.OverlapCircle(ters2.position, dusmeradius2, zeminlayer);
			ontekeryerde = Physics2D.OverlapCircle(alt1.position, dusmeradius1, zeminlayer);
			arkatekeryerde = Physics2D.OverlapCircle(alt2.position, dusmeradius2, zeminlayer);

		// The first flip probe ends the run only while the front ground probe is off the ground,
		// and only if the level is not already finished.
		if (dusme1 && !Constants.Instance.bolumsonu)
		{

			sira1++;
			if (!ontekeryerde)
			{
				if (GameObject.Find("CarBody"))
				{
					Constants.Instance.oyunsonu = true;
				}
			}
		}

		if (dusme2 && !Constants.Instance.bolumsonu)
		{
			sira2++;
			// z is already above 135 degrees (about 2.36 rad) here, so a touch at the second flip
			// probe ends the run.
			if (transform.eulerAngles.z * Mathf.Deg2Rad > 1.57 || transform.eulerAngles.z * Mathf.Deg2Rad < -1.57)
			{
				if (GameObject.Find("CarBody"))
				{
					Constants.Instance.oyunsonu = true;
				}
			}

		}
	
		}
		// The ground probes are re-checked every step, whatever the car's rotation.
		ontekeryerde = Physics2D.OverlapCircle(alt1.position, dusmeradius1, zeminlayer);
		arkatekeryerde = Physics2D.OverlapCircle(alt2.position, dusmeradius2, zeminlayer);

		// On the step the rear wheel lands with no drive input, the motor speed is set from the
		// airborne velocity. For example, vx 5 gives -1000, which is forward. A larger value is
		// clamped to -6000 later in the same step by the coasting branch.
		if (arkatekerhavada && arkatekeryerde && dir == 0)
		{
			motorBack.motorSpeed = -(bostakihiz * 200);
		}


		// The middle and top contact probes end the run at any rotation once they touch ground.
		altdarbe = Physics2D.OverlapCircle(orta1.position, ortaradius, zeminlayer);
		ustdarbe = Physics2D.OverlapCircle(ust1.position, kafaradius, zeminlayer);


		if (altdarbe && !Constants.Instance.bolumsonu)
		{
			if (GameObject.Find("CarBody"))
			{
				Constants.Instance.oyunsonu = true;
			}
		}

		if (ustdarbe && !Constants.Instance.bolumsonu)
		{
			if (GameObject.Find("CarBody"))
			{
				Constants.Instance.oyunsonu = true;

			}

		}
		sira1++;

		// Stored for the next step, where it tells whether the rear wheel has just landed.
		arkatekerhavada = !arkatekeryerde;
		if (arkatekerhavada)
		{
			bostakihiz = GetComponent<Rigidbody2D>().velocity.x;
		}

		// Converts the 0–360 angle to -180..180, e.g. 350 becomes -10.
		slope = transform.localEulerAngles.z;
		if (slope >= 180)
			slope -= 360;


		// Keyboard throttle counts only while the rear wheel is grounded; in the air dir is 0, so
		// the motor coasts.
		if (!dokunma)
		{
			if (arkatekeryerde)
			{
				dir = Input.GetAxis("Horizontal");
			}
			else
			{
				dir = 0;
			}
		}

		// Forward input adds speed in the negative direction, e.g. 3000 * 0.02 = 60 per step
		// toward -6000.
		if (dir > 0)
		{
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - dir * accelerationRate * Time.deltaTime, maxFwdSpeed, maxBwdSpeed);
		}
		// With no input, the speed drifts toward zero by 50 per second on flat ground (1 per 0.02
		// s step), and the slope's sine term speeds up or slows down that drift. A stopped wheel
		// on a slope takes the branch that matches the slope's sign; at zero speed on flat ground
		// neither branch runs.
		if ((dir == 0 && motorBack.motorSpeed < 0) || (dir == 0 && motorBack.motorSpeed == 0 && slope < 0))
		{
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (decelerationRate - gravity * Mathf.Sin(slope * Mathf.PI / 180) * 100) * Time.deltaTime, maxFwdSpeed, 0);

		}
		else if ((dir == 0 && motorBack.motorSpeed > 0) || (dir == 0 && motorBack.motorSpeed == 0 && slope > 0))
		{
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - (-decelerationRate - gravity * Mathf.Sin(slope * Mathf.PI / 180) * 100) * Time.deltaTime, 0, maxBwdSpeed);

		}

		// Backward input only brakes the speed toward zero and never pushes it past zero.
		if (dir < 0 && motorBack.motorSpeed > 0)
		{
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed - brakeSpeed * Time.deltaTime, 0, maxBwdSpeed);


		}
		else if (dir < 0 && motorBack.motorSpeed < 0)
		{
			motorBack.motorSpeed = Mathf.Clamp(motorBack.motorSpeed + brakeSpeed * Time.deltaTime, maxFwdSpeed, 0);
		}

		// Writes the modified struct copy back; without this, none of the speed changes reach the
		// joint.
		wheelJoints[0].motor = motorBack;

		// For each wheel probe, the tag of the last tagged collider found is kept.
		on_tag = "";
		arka_tag = "";
		hitColliders1 = Physics2D.OverlapCircleAll(alt1.position, dusmeradius1, zeminlayer);
		for (int i = 0; i < hitColliders1.Length; i++)
		{
			if (hitColliders1[i].tag != "")
				on_tag = hitColliders1[i].tag;
		}
		hitColliders2 = Physics2D.OverlapCircleAll(alt2.position, dusmeradius2, zeminlayer);
		for (int i = 0; i < hitColliders2.Length; i++)
		{
			if (hitColliders2[i].tag != "")
				arka_tag = hitColliders2[i].tag;
		}
		ks = 0.0f;
		// Later rules override earlier ones: a wheel with no tagged contact gives 0.2 unless the
		// other wheel is on "yay", either wheel on "yay" gives 0.05, and both on "dg0" gives 0.01;
		// anything else leaves 0.
		if (on_tag == "" && arka_tag != "yay") { ks = 0.2f; }
		if (arka_tag == "" && on_tag != "yay") { ks = 0.2f; }
		if (on_tag == "yay" || arka_tag == "yay") { ks = 0.05f; }
		if (on_tag == "dg0" && arka_tag == "dg0") { ks = 0.01f; }
		//to chassis

		sira1++;
		sira2++;

		// Torque is tilt times -40 minus damping, e.g. angledir 1, angular velocity 100 and ks 0.2
		// give -40 - 20 = -60.
		GetComponent<Rigidbody2D>().AddTorque(((angledir * -40.0f) - (GetComponent<Rigidbody2D>().angularVelocity * ks)));

		parallax.offset = transform.position.x;
		// The level timer counts only between the start input and the end-of-level handling in
		// Update.
		if (sayici)
		{
			Constants.Instance.oyunzamani += Time.deltaTime;
		}
	}

	/// <summary>
	/// Draws invisible buttons over both screen halves, the start prompt while it is enabled, and
	/// the level, time and record readouts when Constants.Instance.info is set.
	/// </summary>
	void OnGUI()
	{
		GUI.color = Color.clear;
		GUI.Button(geriButonRect, "");
		GUI.Button(ileriButonRect, "");
		GUI.color = Color.blue;
		if (yazivar)
		{
			if (Constants.Instance.baslama)
			{
				// The prompt is centred horizontally using the width measured in Start.
				GUI.Label(new Rect((sw / 2) - (yazigenisligi / 2), sh / 4, yazigenisligi, sh / 4), tap_str, largefont);
			}
		}

		if (Constants.Instance.info)
		{
			GUI.Label(new Rect(sw / 100, sh / 100, sw, 50), level_str + " : " + bolumno, ardestinefont);
			GUI.Label(new Rect((sw / 2) - (timegenisligi / 2), sh / 100, sw, sh / 20), time_str + " : " + (Math.Round(Constants.Instance.oyunzamani, 2)), ardestinefont);
			GUI.Label(new Rect(sw - bestgenisligi - sw * 5 / 100, sh / 100, sw * 2 / 100 + bestgenisligi, sh / 20), best_str + " : " + (Math.Round(rekorlar[bolumno], 2)), ardestinefont);
		}
	}

	/// <summary>
	/// Reads the "rekor" text resource, not the save file, into rekorlar[1] through rekorlar[48]. A
	/// missing resource or a line that float.Parse cannot read, under the current culture, throws.
	/// </summary>
	public void rekor_oku()
	{

		StringReader reader = null;
		TextAsset textasset = Resources.Load("rekor") as TextAsset;
		reader = new StringReader(textasset.text);
		if (reader != null)
		{
			for (int q = 1; q <= 48; q++)
			{
				string rk;
				rk = reader.ReadLine();
				rekorlar[q] = float.Parse(rk);
			}
		}
	}

	/// <summary>
	/// Stores the last run's time for the current level and rewrites rekor.txt from rekorlar[0]
	/// through rekorlar[47].
	/// </summary>
	public void rekor_kaydet()
	{
		rekorlar[bolumno] = gecenzaman;
		pdpResult = writeFile(Application.persistentDataPath);
	}
	public void durum_oku()
	{
		pdpResult = readFiledurum(Application.persistentDataPath);
	}

	/// <summary>
	/// Against a record of 20 s, a time under 21 earns 3 stars, under 25 earns 2, and anything else
	/// earns 1. kayit.txt is rewritten only when the new count beats the stored one.
	/// </summary>
	public void durum_kaydet()
	{

		if (gecenzaman < kayitlizaman * 1.05f)
		{
			num = 3;
		}
		else if (gecenzaman < kayitlizaman * 1.25f)
		{
			num = 2;
		}
		else
		{
			num = 1;
		}

		if (num > bolumler[bolumno - 1])
		{
			bolumler[bolumno - 1] = num;
			pdpResult = writeFiledurum(Application.persistentDataPath);
		}
	}

	/// <summary>
	/// Overwrites kayit.txt with bolumler[0] through bolumler[47], one per line, and returns
	/// "done", or "path empty" when the path is null or empty.
	/// </summary>
	private string writeFiledurum(string dirPath)
	{
		string result = "";
		// test for null path
		if (dirPath != null && dirPath.Length > 0)
		{
			StreamWriter sr = File.CreateText(dirPath + "/kayit.txt");

			for (int a = 0; a < 48; a++)
			{
				sr.WriteLine(bolumler[a]);
			}
			sr.Close();
			result = "done";

		}
		else
		{
			result = "path empty";
		}
		return result;
	}
	/// <summary>
	/// Loads 48 lines of kayit.txt into bolumler; a shorter file makes ReadLine return null and
	/// int.Parse throw.
	/// </summary>
	private string readFiledurum(string dirPath)
	{
		string result = "";
		if (dirPath != null && dirPath.Length > 0)
		{
			if (File.Exists(dirPath + "/kayit.txt"))
			{
				StreamReader sr = File.OpenText(dirPath + "/kayit.txt");
				for (int a = 0; a < 48; a++)
				{
					string deger = sr.ReadLine();
					bolumler[a] = int.Parse(deger);
				}
				sr.Close();
				result = "done";
			}
			else
			{
				result = dirPath + "/kayit.txt" + "  Dosya yok";
			}
		}
		else
		{
			result = "path empty";
		}
		return result;
	}

	/// <summary>
	/// Overwrites rekor.txt with the first 48 records, one per line.
	/// </summary>
	private string writeFile(string dirPath)
	{
		string result = "";
		// test for null path
		if (dirPath != null && dirPath.Length > 0)
		{
			StreamWriter sr = File.CreateText(dirPath + "/rekor.txt");

			for (int a = 0; a < 48; a++)
			{
				sr.WriteLine(rekorlar[a]);
			}
			sr.Close();
			result = "done";

		}
		else
		{
			result = "path empty";
		}
		return result;
	}
	/// <summary>
	/// Loads 48 lines of rekor.txt into rekorlar[0] through rekorlar[47] when the file exists; it
	/// returns "path empty" for an empty path and an empty string otherwise.
	/// </summary>
	private string readFile(string dirPath)
	{
		string result = "";
		if (dirPath != null && dirPath.Length > 0)
		{
			if (File.Exists(dirPath + "/rekor.txt"))
			{
				StreamReader sr = File.OpenText(dirPath + "/rekor.txt");
				for (int a = 0; a < 48; a++)
				{
					string rk = sr.ReadLine();
					rekorlar[a] = float.Parse(rk);
				}
				sr.Close();
			}

	}
	else
	{
		result = "path empty";
	}
	return result;
}
/// <summary>
/// Seeds rekor.txt with 48 lines of "100" only when it does not exist yet.
/// </summary>
private void rekor_dosyasi_olustur(string dirPath)
{
if (dirPath != null && dirPath.Length > 0)
{
	if (!File.Exists(dirPath + "/rekor.txt"))
	{
		StreamWriter sr = File.CreateText(dirPath + "/rekor.txt");
		for (int a = 0; a < 48; a++)
		{
			sr.WriteLine("100");
		}
		sr.Close();

	}
}
}

/// <summary>
/// Seeds kayit.txt with 48 zeros only when it does not exist, so existing progress is never reset
/// here.
/// </summary>
private void kayit_dosyasi_olustur(string dirPath)
{
if (dirPath != null && dirPath.Length > 0)
{

	if (!File.Exists(dirPath + "/kayit.txt"))
	{
		StreamWriter sr = File.CreateText(dirPath + "/kayit.txt");
		for (int a = 0; a < 48; a++)
		{
			sr.WriteLine("0");
		}
		sr.Close();

	}
}
}

/// <summary>
/// Returns the first line of lang.txt, or an empty string when the path is empty or the file is
/// missing.
/// </summary>
private string read_language_text(string dirPath)
{
string result = "";
if (dirPath != null && dirPath.Length > 0)
{
	if (File.Exists(dirPath + "/lang.txt"))
	{
		StreamReader sr = File.OpenText(dirPath + "/lang.txt");
		string s = sr.ReadLine();
		sr.Close();
		result = s;
	}
	else
	{
		result = "";
	}

}
else
{
	result = "";
}

return result;
}

public bool showFpsMeter = true;
/// <summary>
/// Inspector-assigned events raised by the interstitial handlers set up in
/// RequestAndLoadInterstitialAd.
/// </summary>
public UnityEvent OnAdLoadedEvent;
public UnityEvent OnAdFailedToLoadEvent;
public UnityEvent OnAdOpeningEvent;
public UnityEvent OnAdFailedToShowEvent;
public UnityEvent OnUserEarnedRewardEvent;
public UnityEvent OnAdClosedEvent;
public UnityEvent OnAdLeavingApplicationEvent;
public UnityEngine.UI.Text fpsMeter;
public UnityEngine.UI.Text statusText;
private float deltaTime = 0.0f;
float comr = 0.6f;
/// <summary>
/// Assigned in Start from the object named "CenterofMass".
/// </summary>
GameObject centerom;
}
