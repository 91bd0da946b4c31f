// The scenes, built in code as the engine's scene files would hold them: the objects that the
// scripts find by name or need, with the scripts attached and their fields set. No art: textures
// and sounds are named blank placeholders.
using UnityEngine;

/// <summary>
/// Builds every scene's objects in code; Register maps each scene name to a builder, and the Engine
/// runs that builder when the scene loads.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The name under which Select(2), the second page of the level select, is registered.
	/// </summary>
	public const string SecondPage = "Scene01B";

	public static void Register()
	{
		// Scene00 and Scene0001 both build the title scene, differing only in the Xman value
		// handed to WaitFade.
		Engine.Register("Scene00", () => Title(0));
		Engine.Register("Scene0001", () => Title(1));
		Engine.Register("Scene01", () => Select(1));
		Engine.Register(SecondPage, () => Select(2));
		Engine.Register("SceneZZ", Intro);
		// Level numbers are shifted by one in the scene name, so level 1 is Scene02 and level 24
		// is Scene25, leaving Scene01 to the select page.
		for (int level = 1; level <= 24; level++)
		{
			// Copied into a fresh local so that each lambda captures its own level; a C# for
			// variable is shared by all iterations, so capturing level directly would give every
			// builder 25, its value after the loop.
			int n = level;
			Engine.Register("Scene" + (n + 1).ToString("00"), () => Level(n));
		}
		Engine.Register("SceneAA", Complete);
	}

	/// <summary>
	/// Textures are blank, and only the name is set, which is what tests read back through
	/// Play.Texture.
	/// </summary>
	static Texture2D Tex(string name) => new Texture2D { name = name };

	/// <summary>A GUI picture named name with size w×h, at x, y.</summary>
	static GUITexture Pic(string name, float w, float h, float x = 0, float y = 0)
	{
		// x and y go into pixelInset in pixels, together with the size, whereas Text places its
		// object by transform position as a share of the screen.
		var t = new GameObject(name).AddComponent<GUITexture>();
		t.texture = Tex(name);
		t.pixelInset = new Rect(x, y, w, h);
		return t;
	}

	static GUIText Text(string name, float x, float y, string text = "")
	{
		var t = new GameObject(name).AddComponent<GUIText>();
		// x and y are shares of the screen, because GUIText.ScreenPoint multiplies them by the
		// screen size; 0.8 on the default 800-pixel width gives 640.
		t.transform.position = new Vector3(x, y, 0);
		t.text = text;
		return t;
	}

	/// <summary>An inactive prefab that plays its sound when spawned (PlaySnd).</summary>
	static GameObject Sound(string name, float len = 1)
	{
		// Created inactive, so this is only a template that a script has to spawn a copy of; Len
		// is passed through to PlaySnd unchanged.
		var g = new GameObject(name) { active = false };
		g.AddComponent<AudioSource>();
		var s = g.AddComponent<PlaySnd>();
		s.myClip = new AudioClip { name = name };
		s.Len = len;
		return g;
	}

	static GameObject Prefab(string name)
	{
		// An inactive template with only a Renderer; callers that need a live object, such as
		// BombCap in Bomb, set it active themselves.
		var g = new GameObject(name) { active = false };
		g.AddComponent<Renderer>();
		return g;
	}

	/// <summary>
	/// The Collider makes the object a target for Physics.Raycast and OverlapSphere; ropes built
	/// this way are tagged Respawn for RopeCutter.
	/// </summary>
	static GameObject Body(string name, float x, float y, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		g.AddComponent<Collider>();
		g.AddComponent<Renderer>();
		return g;
	}

	static SoundOnOff SoundToggle(GameObject click)
	{
		// The music clip sits on the toggle's own AudioSource, and click is the scene's shared
		// Click prefab, passed as osound as it is to the other buttons.
		var pic = Pic("TSoundOn", 64, 64);
		pic.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
		var s = pic.gameObject.AddComponent<SoundOnOff>();
		s.SoundOnTexture = Tex("SoundOn");
		s.SoundOffTexture = Tex("SoundOff");
		s.osound = click;
		return s;
	}

	static GameObject Camera()
	{
		// Placed 10 units back from z = 0, the plane on which Body puts every object.
		var cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		// A full-screen black overlay that starts disabled and fully transparent;
		// FadeScreen.fadeOut enables it and raises its alpha over FadeSec seconds.
		var fade = Pic("Fade", Screen.width, Screen.height);
		fade.enabled = false;
		fade.color = new Color(0, 0, 0, 0);
		cam.AddComponent<FadeScreen>().FadeTexture = fade;
		// SpawnExplosionX copies this inactive sound prefab to the bomb's position and rotation.
		cam.AddComponent<SpawnExplosion>().Explosion = Sound("Explosion", 3);
		return cam;
	}

	/// <summary>
	/// Builds a bomb body with BombCap and Timer children and wires T's fields; the title uses
	/// Bomhit00 and the levels use BomHit.
	/// </summary>
	static T Bomb<T>(string name, float x, float y, GameObject pivot) where T : MonoBehaviour, new()
	{
		var bomb = Body(name, x, y);
		bomb.AddComponent<Rigidbody>();
		var cap = Prefab("BombCap");
		// Unlike the other prefabs, the cap is a live child of the bomb, so it is switched active.
		cap.active = true;
		var timer = new GameObject("Timer");
		foreach (var child in new[] { cap, timer })
		{
			child.transform.SetParent(bomb.transform);
			// Each child is also moved onto the bomb's own position.
			child.transform.position = bomb.transform.position;
		}
		timer.AddComponent<TextMesh>();
		var b = bomb.AddComponent<T>();
		// Assigned through dynamic so that one builder serves any T with these fields; a T lacking
		// one of them throws a RuntimeBinderException at run time rather than failing at compile
		// time.
		dynamic d = b;
		d.flam = Prefab("Flame");
		d.osound = Sound("BombSound");
		d.osndscore = Sound("ScoreSound");
		d.TxtTimer = timer.GetComponent<TextMesh>();
		d.PivotCam = pivot;
		// An inactive text template reading +100, with PlayShow attached.
		var plus = Prefab("PointPlus");
		plus.AddComponent<TextMesh>().text = "+100";
		plus.AddComponent<PlayShow>();
		d.PointPlus = plus;
		return b;
	}

	/// <summary>
	/// xman is passed unchanged to WaitFade on the camera.
	/// </summary>
	static void Title(int xman)
	{
		var click = Sound("Click");
		var cam = Camera();
		var wait = cam.AddComponent<WaitFade>();
		wait.Xman = xman;
		var title = Text("Title", 0.1f, 0.8f).gameObject.AddComponent<texttype>();
		title.Text = "Drop every bomb";
		title.additionalLines = new[] { "into the metal bin" };
		// The title has no CamPivot, so the camera itself is given as PivotCam; the bomb's Timer
		// is 5 here, against 45 for Bomb1 in a level.
		var bomb = Bomb<Bomhit00>("Bomb", 0, 0, cam);
		bomb.Timer = 5;
		new GameObject("Intro").AddComponent<Start00>().osound = Sound("IntroSound");
		SoundToggle(click);
		var share = Pic("TellAFriend", 64, 64).gameObject.AddComponent<TellAfriendLink>();
		share.CollapsedTexture = Tex("TellCollapsed");
		share.ExpandedTexture = Tex("TellExpanded");
		share.osound = click;
		// Three share links, each an OpenUrlSt picture that carries its address in StrX.
		foreach (var (name, url) in new[] {
			("LinkGoogle", "https://www.google.com/search?q=bomb+bin+game"),
			("LinkTwitter", "https://twitter.com/intent/tweet?text=Drop+every+bomb+into+the+bin"),
			("LinkFB", "https://www.facebook.com/sharer.php?t=Drop+every+bomb+into+the+bin") })
		{
			var link = Pic(name, 50, 50).gameObject.AddComponent<OpenUrlSt>();
			link.StrX = url;
			link.osound = click;
		}
		var flip = Pic("TFlip", 64, 64).gameObject.AddComponent<ScreenFlip>();
		flip.NormalTexture = Tex("FlipNormal");
		flip.RotatedTexture = Tex("FlipRotated");
		flip.osound = click;
	}

	/// <summary>
	/// page is 1 or 2, and each page holds twelve level buttons, each with a star row.
	/// </summary>
	static void Select(int page)
	{
		var click = Sound("Click");
		var cam = new GameObject("Main Camera");
		cam.AddComponent<ScreenInfo>();
		cam.AddComponent<LoadScnData>().BackGroundNo = page;
		for (int i = 1; i <= 12; i++)
		{
			var s = Pic("S" + i.ToString("00"), 100, 80).gameObject.AddComponent<SceneNActive>();
			// page 2, button 3 gives (2 - 1) * 12 + 3 = 15, which also picks the texture name
			// Level15.
			s.sceneNumber = (page - 1) * 12 + i;
			s.xTextureOn = Tex("Level" + s.sceneNumber.ToString("00"));
			s.xTextureOff = Tex("Locked");
			// Only the first button of page 1 starts with isOn 1; every other button starts at 0.
			s.isOn = page == 1 && i == 1 ? 1 : 0;
			s.osound = click;
			Stars(Pic("St" + i.ToString("00"), 100, 20).gameObject.AddComponent<SceneNStarActive>());
		}
		// StAA and StAAL are two larger star rows, added beside the twelve per-level rows.
		Stars(Pic("StAA", 200, 60).gameObject.AddComponent<SceneNStarActive>());
		Stars(Pic("StAAL", 200, 60).gameObject.AddComponent<SceneNStarActive>());
		Pic("RBBack", 50, 50);
		// Only page 1 gets a forward arrow, since there are two pages.
		if (page == 1) Pic("RBFwd", 50, 50);
		SoundToggle(click);
	}

	static void Stars(SceneNStarActive s)
	{
		s.StarTexture0 = Tex("Star0");
		s.StarTexture1 = Tex("Star1");
		s.StarTexture2 = Tex("Star2");
		s.StarTexture3 = Tex("Star3");
	}

	/// <summary>
	/// SceneNActiveX on the camera receives the four texts; Talk1 and Talk2 sit at the screen
	/// origin.
	/// </summary>
	static void Intro()
	{
		var click = Sound("Click");
		var x = new GameObject("Main Camera").AddComponent<SceneNActiveX>();
		x.TxtTalk1 = Text("Talk1", 0, 0);
		x.TxtTalk2 = Text("Talk2", 0, 0);
		x.TxtTalk3 = Text("Talk3", 0.5f, 0.2f);
		x.TxtLevel = Text("TxtLevel", 0.5f, 0.8f);
		Pic("TLoading", 200, 100).gameObject.AddComponent<LevelLoader>();
		// Placed by pixelInset at 600, 100, rather than at the origin like the other pictures.
		Pic("TContinue", 120, 60, 600, 100).gameObject.AddComponent<ContiZZ>().osound = click;
		SoundToggle(click);
	}

	/// <summary>
	/// Builds level n, where n runs from 1 to 24 as registered; apart from n, every level gets the
	/// same objects.
	/// </summary>
	static void Level(int n)
	{
		var click = Sound("Click");
		var pivot = new GameObject("CamPivot");
		var cam = Camera();
		// The camera becomes a child of CamPivot, and RotateCam and each bomb receive that pivot.
		cam.transform.SetParent(pivot.transform);
		var start = cam.AddComponent<StartScript>();
		start.TxtGUI = Text("TTime", 0.5f, 0.95f);
		start.TxtGUIMax = Text("TScoreMax", 0.8f, 0.95f);
		start.TxtGUICurr = Text("TScore", 0.8f, 0.9f);
		start.TLimit = 60;
		start.BomN = 2;
		start.SceneN = n;
		// Save keys carry the two-digit level number, so level 7 uses ScoreMaxS07 and StarNMaxS07.
		start.ScoreMaxSS = "ScoreMaxS" + n.ToString("00");
		start.StarNMaxSS = "StarNMaxS" + n.ToString("00");
		start.OFinalCountSnd = Sound("FinalCount");
		cam.AddComponent<ZoomCam>();
		cam.AddComponent<RotateCam>().CamPivot = pivot;
		cam.AddComponent<RopeCutter>();

		var star = Pic("ScStar", 100, 30).gameObject.AddComponent<StarRating>();
		star.StarTexture0 = Tex("Star0");
		star.StarTexture1 = Tex("Star1");
		star.StarTexture2 = Tex("Star2");
		star.StarTexture3 = Tex("Star3");
		Text("Talk", 0.5f, 0.6f);
		Text("TalkA", 0.5f, 0.5f);
		var toggle = Pic("TControl", 64, 64).gameObject.AddComponent<ToggleViewCut>();
		toggle.CutModeTexture = Tex("CutMode");
		toggle.ViewModeTexture = Tex("ViewMode");
		toggle.osound = click;
		// Full-screen curtains placed just off screen, one a screen height above and one below;
		// both pause pictures get these same two.
		var curtain = Pic("Curtain", Screen.width, Screen.height, 0, Screen.height);
		curtain.gameObject.AddComponent<isRunable>();
		var curtain2 = Pic("Curtain2", Screen.width, Screen.height, 0, -Screen.height);
		foreach (var name in new[] { "TPaused", "TContinue" })
		{
			var pause = Pic(name, 64, 64).gameObject.AddComponent<Pause>();
			pause.Curtain = curtain;
			pause.Curtain2 = curtain2;
			pause.osound = click;
		}
		Pic("TBack", 64, 64);
		SoundToggle(click);
		var reload = Pic("TReload", 64, 64).gameObject.AddComponent<Reload>();
		// TReload gets this level's number and TNext gets n + 1.
		reload.Level = n;
		reload.osound = click;
		var next = Pic("TNext", 64, 64).gameObject.AddComponent<Reload>();
		next.Level = n + 1;
		next.osound = click;
		Pic("TLoading", 200, 100).gameObject.AddComponent<LevelLoader>();
		new GameObject("ScreenButt").AddComponent<ScreenButt>();
		var setting = new GameObject("PauseSetting").AddComponent<PauseSetting>();
		setting.guiSkin = new GUISkin { name = "PauseSkin" };
		setting.isPaused = false;

		// Bomb1 has Timer 45, Bomb2 has RedBom 1, and BombFake keeps its defaults; each bomb's x
		// matches the rope built below it.
		var plain = Bomb<BomHit>("Bomb1", -2, 0, pivot);
		plain.Timer = 45;
		Bomb<BomHit>("Bomb2", 2, 0, pivot).RedBom = 1;
		Bomb<BomHit>("BombFake", 0, 1, pivot);
		// Rope pieces are tagged Respawn, the tag RopeCutter destroys when touched in cut mode;
		// each sits two units above its bomb.
		foreach (var (name, x, y) in new[] { ("Rope1", -2f, 2f), ("Rope2", 2f, 2f), ("RopeFake", 0f, 3f) })
			Body(name, x, y, "Respawn").AddComponent<RespawnHit>();
		Body("BinBNap", 0, -3);
		// The floor lies below the bin, and BomCollide on it gets the Thud sound.
		Body("Plane", 0, -5).AddComponent<BomCollide>().Osnd = Sound("Thud");

		var spinner = Body("Spinner", -3.5f, -3);
		spinner.AddComponent<Rigidbody>();
		spinner.AddComponent<Animation>();
		spinner.AddComponent<BaseAddForce>();
		// The Contact on Switch holds the spinner as ObjAni, together with a sound template and a
		// Spark template.
		var contact = Body("Switch", 3.5f, -3).AddComponent<Contact>();
		contact.ObjAni = spinner;
		contact.ObjSnd = Sound("SwitchSound");
		contact.ObjSpark = Prefab("Spark");
		Body("Ball", 3.5f, -1, "Finish");
	}

	/// <summary>
	/// The Complete scene's script and buttons; here TReload gets no Level, and TNext carries both
	/// Reload and NextLevel.
	/// </summary>
	static void Complete()
	{
		var click = Sound("Click");
		var c = new GameObject("Main Camera").AddComponent<CompleteScn>();
		c.SoundScore = Sound("Tick");
		c.SoundStar = Sound("StarSound");
		c.Sound3Star = Sound("Star3Sound");
		c.FlameTick = Prefab("FlameTick");
		c.TxtStatus = Text("TxtStatus", 0.5f, 0.8f);
		c.TxtTIMERE = Text("TxtTIMERE", 0.5f, 0.7f);
		c.TxtGUIMax = Text("TxtGUIMax", 0.8f, 0.9f);
		c.TxtGUIScore = Text("TxtGUIScore", 0.5f, 0.6f);
		c.TxtLEVELNO = Text("TxtLEVELNO", 0.5f, 0.9f);
		c.TStarNMax = Pic("ScStarMax", 100, 30);
		c.TStarNScore = Pic("ScStarScoring", 200, 60);
		c.TStarNScore0 = Pic("ScStarScoring0", 200, 60);
		c.TStar0 = Tex("Star0");
		c.TStar1 = Tex("Star1");
		c.TStar2 = Tex("Star2");
		c.TStar3 = Tex("Star3");
		Pic("TBack", 64, 64);
		SoundToggle(click);
		var reload = Pic("TReload", 64, 64).gameObject.AddComponent<Reload>();
		reload.osound = click;
		var next = Pic("TNext", 64, 64).gameObject;
		next.AddComponent<Reload>().osound = click;
		next.AddComponent<NextLevel>();
		Pic("TLoading", 200, 100).gameObject.AddComponent<LevelLoader>();
	}
}
