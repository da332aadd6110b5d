// The player's scenes: the objects, components and inspector wiring that the scripts look up.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Player
{
	const float TrackLength = 80;
	const int GroundLayer = 8;
	static Transform canvas;

	static GameObject Thing(string name, float x, float y, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static void Canvas()
	{
		canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
		canvas.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
	}

	static GameObject Ui(string name, Transform parent = null, float x = 0)
	{
		GameObject g = new GameObject(name, typeof(RectTransform));
		g.transform.parent = parent ?? canvas;
		g.transform.localPosition = new Vector3(x, 0, 0);
		return g;
	}

	static T Ui<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Ui(name, parent).AddComponent<T>();
	}

	static void Tap(GameObject g, UnityAction call)
	{
		g.AddComponent<Button>().onClick.AddListener(call);
	}

	static Renderer Layer(string name, GameObject camera)
	{
		return Thing(name, 0, 0, camera.transform).AddComponent<Renderer>();
	}

	static void Trigger(GameObject g, float width, float height)
	{
		Collider2D trigger = g.AddComponent<Collider2D>();
		trigger.size = new Vector2(width, height);
		trigger.isTrigger = true;
	}

	static void Title()
	{
		new GameObject("Constants").AddComponent<Constants>();
		new GameObject("LoadingScreen").AddComponent<LoadingScreen>().texture = Resources.Load<Sprite>("loading");
		GameObject car = Thing("Car", 0, 0);
		car.AddComponent<Rigidbody2D>().velocity = new Vector2(4, 0);
		GameObject camera = Thing("Main Camera", 0, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<ilkkamera>().target = car.transform;
		GameObject back = Thing("Background Camera", 0, 0);
		back.AddComponent<Camera>();
		ParallaxScroll_ilk parallax = back.AddComponent<ParallaxScroll_ilk>();
		parallax.arkaplan = Layer("arkaplan", back);
		parallax.background = Layer("background", back);
		parallax.foreground = Layer("foreground", back);
		Thing("ilkyol", 0, -1);
		Thing("yol4", 40, -1);
		GameObject game = Thing("Game", 0, 0);
		sesayar ses = game.AddComponent<sesayar>();
		Basla basla = game.AddComponent<Basla>();
		Canvas();
		Ui<Text>("yaristext");
		Ui<Text>("taptext");
		GameObject sound = Ui("sesbuton");
		sound.AddComponent<Image>();
		Tap(sound, ses.ses_ac_kapa);
		Tap(Ui("helpbutton"), basla.yardim_goster);
		GameObject more = Ui("morebutton");
		Ui<Text>("Text", more.transform);
		Tap(more, more.AddComponent<moreapps>().More_Apps);
		GameObject lang = Ui("langbutton");
		Ui<Text>("Text", lang.transform);
		Tap(lang, lang.AddComponent<show_flags>().ShowFlags);
		GameObject turkish = Ui("turkflagbutton");
		Tap(turkish, turkish.AddComponent<set_language>().Save_Tr);
		GameObject english = Ui("engflagbutton");
		Tap(english, english.AddComponent<set_language>().Save_Eng);
		Tap(Ui("baslabuton"), basla.basla);
		Ui("yedekbuton");
		GameObject help = Ui("yardimbuton");
		help.AddComponent<Image>();
		Tap(help, basla.yardim_kapat);
	}

	static void Groups()
	{
		GameObject menu = Thing("Splash", 0, 0);
		menu.AddComponent<Splash>();
		LevelSecim groups = menu.AddComponent<LevelSecim>();
		Canvas();
		UnityAction[] open = { groups.level1, groups.level2, groups.level3, groups.level4, groups.level5, groups.level6 };
		for (int g = 1; g <= 6; g++)
		{
			GameObject group = Ui("bolum" + g);
			Ui<Text>("Text", group.transform);
			Tap(group, open[g - 1]);
		}
		for (int g = 2; g <= 6; g++)
			Ui("yasakbuton" + g, null, -2 * Screen.width).AddComponent<Image>();
	}

	static void Levels()
	{
		GameObject screen = Thing("Secim", 0, 0);
		screen.AddComponent<SpriteRenderer>();
		buton levels = screen.AddComponent<buton>();
		screen.AddComponent<Secim_Ekrani>();
		Canvas();
		UnityAction[] open = { levels.ClickButton1, levels.ClickButton2, levels.ClickButton3, levels.ClickButton4, levels.ClickButton5, levels.ClickButton6, levels.ClickButton7, levels.ClickButton8 };
		for (int n = 1; n <= 8; n++)
		{
			GameObject level = Ui("Button" + n);
			Tap(level, open[n - 1]);
			for (int s = 1; s <= 3; s++)
				Ui<Image>("yildiz" + n + s, level.transform);
			Ui<Text>("Text" + n, level.transform).text = n.ToString();
		}
	}

	static void Level(int n)
	{
		GameObject finish = Thing("finish", TrackLength, 2);
		finish.AddComponent<Restarter>();
		Trigger(finish, 1, 6);
		Thing("motorpos", 0, 0);
		GameObject camera = Thing("Main Camera", 0, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow2D>();
		GameObject back = Thing("Parallax_camera", 0, 0);
		back.AddComponent<Camera>();
		ParallaxScroll parallax = back.AddComponent<ParallaxScroll>();
		parallax.arkaplan = Layer("arkaplan", back);
		parallax.background = Layer("background", back);
		parallax.foreground = Layer("foreground", back);
		GameObject ground = Thing("ground", TrackLength / 2, -1);
		ground.layer = GroundLayer;
		ground.AddComponent<Collider2D>().size = new Vector2(TrackLength + 40, 2);
		GameObject death = Thing("olum", -2.2f, 1);
		death.AddComponent<yenidenbaslat>();
		Trigger(death, 1, 4);
		Canvas();
		KarneButon karne = canvas.gameObject.AddComponent<KarneButon>();
		Ui<Image>("arkazemin");
		Ui<Image>("karne");
		Ui<Text>("leveltext");
		for (int s = 1; s <= 3; s++)
			Ui<Image>("karneyildiz" + s).sprite = Resources.Load<Sprite>("yildizbos");
		Tap(Ui("listebuton"), karne.menugoster);
		Tap(Ui("restartbuton"), karne.levelbaslat);
		Tap(Ui("ileributon"), karne.sonrakibolum);
		Ui<Text>("debugtext").gameObject.AddComponent<TextScr>();
		Mechanism(n);
	}

	static void Mechanism(int n)
	{
		if (n == 7)
		{
			new GameObject("kutular").AddComponent<kutular>();
			for (int i = 0; i < 3; i++)
			{
				GameObject crate = Thing("Crate", 30 + i, 0.5f);
				crate.tag = "Crate";
				crate.AddComponent<Rigidbody2D>().isKinematic = true;
			}
			return;
		}
		if (n == 8)
		{
			Thing("engel1", 30, 3).AddComponent<Rotate>();
			Thing("engel2", 4, 0).AddComponent<Rotate2>();
			return;
		}
		GameObject key = Thing("anahtar", 20, 0.1f);
		Trigger(key, 1, 0.2f);
		key.AddComponent<AudioSource>();
		Thing("anahtarhedef", 20, -0.1f);
		Thing("platformhedef", 25, n == 3 ? 5 : 1);
		GameObject platform = Thing("platform", 25, 3);
		platform.tag = n == 1 ? "hareketli_saga" : n == 5 ? "hareketli_sola_hizli" : "hareketli_asagi";
		key.tag = n == 2 || n == 3 ? "anahtar_asagi" : "anahtar_sola_hizli";
		if (n == 1)
			key.AddComponent<Hareket>();
		if (n == 2)
		{
			key.AddComponent<Hareket_asagi>();
			GameObject box = Thing("kutu", 15, 0.4f);
			box.tag = "kutu";
			box.AddComponent<Collider2D>().size = new Vector2(0.8f, 0.8f);
		}
		if (n == 3)
			key.AddComponent<Hareket_yukari>();
		if (n == 4)
			key.AddComponent<Hareket_Sola_asagi>();
		if (n == 5)
			key.AddComponent<Hareket_Sola_hizli>();
		if (n == 6)
			key.AddComponent<Hareket_dondur>();
	}

	static GameObject Car()
	{
		GameObject car = Thing("Car", 0, 0);
		GameObject body = Thing("CarBody", 0, 0.6f, car.transform);
		body.tag = "Car";
		body.AddComponent<Rigidbody2D>().isKinematic = true;
		body.AddComponent<WheelJoint2D>();
		body.AddComponent<WheelJoint2D>();
		body.AddComponent<AudioSource>();
		body.AddComponent<Collider2D>().size = new Vector2(2, 1);
		body.AddComponent<EngineSound>();
		WheelJointCarMovement movement = body.AddComponent<WheelJointCarMovement>();
		movement.zeminlayer = 1 << GroundLayer;
		movement.centerOfMass = Thing("CenterofMass", 0, -0.2f, body.transform).transform;
		Thing("tersdusme1", 0.5f, 0.55f, body.transform);
		Thing("tersdusme2", -0.5f, 0.55f, body.transform);
		Thing("altdusme1", 0.8f, -0.55f, body.transform);
		Thing("altdusme2", -0.8f, -0.55f, body.transform);
		Thing("alttemas", 0, -0.3f, body.transform);
		Thing("usttemas", 0, 0.55f, body.transform);
		Thing("center", 0, -0.2f, Thing("centerpoint", 0, 0, body.transform).transform);
		return car;
	}
}
