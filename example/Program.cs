// The start: stands in for the engine's player. It builds the scenes in code (Scenes.cs), runs the
// stand-in engine's frame loop at 50 frames a second, reads typed commands and prints what a player
// would see.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		// Both the default for new threads and the current thread use the invariant culture, so
		// "wait 1.1" parses as 1.1 and printed numbers use a dot whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start(args.Length > 0 ? args[0] : "Scene01");
		string line;
		// ReadLine gives null at end of input, which ends the session; each line is echoed first
		// so that its output follows it in the transcript.
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Execute(line);
		}
	}

	public static void Start(string scene)
	{
		// Scenes are registered before the first Load, and one frame runs before any command is
		// read.
		Scenes.Register();
		Engine.Load(scene);
		Engine.Frame();
	}

	static Vector2 Centre => new Vector2(Screen.width / 2f, Screen.height / 2f);

	public static void Execute(string line)
	{
		// The line splits into at most two pieces, the command and the rest, so "button Back to
		// Scenes" keeps its spaced label whole, while "collide A B" splits its rest again below.
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			// A tap is a single Began touch with no Ended phase, sent in one frame.
			case "tap": if (At(arg) is Vector2 p) Touch(Finger(TouchPhase.Began, p, default)); break;
			case "sweep":
				if (At(arg) is Vector2 s)
				{
					// A sweep takes four frames: Began 40 pixels left of the target, Moved onto it
					// and then 40 past it with a delta of 40 each time, then Ended there.
					var step = new Vector2(40, 0);
					Touch(Finger(TouchPhase.Began, s - step, default));
					Touch(Finger(TouchPhase.Moved, s, step));
					Touch(Finger(TouchPhase.Moved, s + step, step));
					Touch(Finger(TouchPhase.Ended, s + step, default));
				}
				break;
			// A number that fails to parse falls through to the help text.
			case "drag": if (float.TryParse(arg, out var dx)) Move(dx, 1); else goto default; break;
			case "pinch": if (float.TryParse(arg, out var d)) Move(d, 2); else goto default; break;
			case "click": if (Named(arg) is GameObject g) { Engine.MouseDown(g); Engine.Frame(); } break;
			case "button":
				var b = Engine.Buttons.FirstOrDefault(x => x.label == arg);
				// A label that matches no button is recognised by the null label of the default
				// element.
				if (b.label == null) Console.WriteLine("no button " + arg);
				else { Engine.GuiClick = b.rect.center; Engine.Frame(); }
				break;
			// The key name is passed as typed, for example "escape", and one frame is run.
			case "key": Engine.KeyDown = arg; Engine.Frame(); break;
			case "collide":
				var names = arg.Split(' ');
				if (names.Length == 2 && Named(names[0]) is GameObject a && Named(names[1]) is GameObject c) { Engine.Collide(a, c); Engine.Frame(); }
				break;
			case "wait": if (float.TryParse(arg, out var seconds)) Engine.Run(seconds); else goto default; break;
			case "show": Show(); break;
			case "prefs": foreach (var kv in Engine.Prefs.OrderBy(kv => kv.Key)) Console.WriteLine($"{kv.Key} = {kv.Value}"); break;
			case "load": Engine.Load(arg); Engine.Frame(); break;
			default: Console.WriteLine("commands: tap NAME, sweep NAME, drag DX, pinch D, click NAME, button LABEL, key NAME, collide A B, wait S, show, prefs, load SCENE"); break;
		}
	}

	static GameObject Named(string name)
	{
		var g = GameObject.Find(name);
		// The implicit bool is false for null and for destroyed objects, and Find returns only
		// live ones, so this message appears for a name that is absent or inactive.
		if (!g) Console.WriteLine("no " + name + " here");
		return g;
	}

	/// <summary>A picture's centre, or a 3D object's screen point through the Main Camera.</summary>
	static Vector2? At(string name)
	{
		var g = Named(name);
		if (!g) return null;
		// Pictures use the centre of their screen rectangle; anything else is projected through
		// the object named "Main Camera".
		var p = g.guiTexture ? (Vector3)g.guiTexture.ScreenRect.center : GameObject.Find("Main Camera").camera.WorldToScreenPoint(g.transform.position);
		// Points outside [0, width) × [0, height) are refused, so no touch is sent off screen.
		if (p.x >= 0 && p.y >= 0 && p.x < Screen.width && p.y < Screen.height) return new Vector2(p.x, p.y);
		Console.WriteLine(name + " is off screen");
		return null;
	}

	static Touch Finger(TouchPhase phase, Vector2 at, Vector2 delta) =>
		new Touch { phase = phase, position = at, deltaPosition = delta };

	static void Touch(params Touch[] touches)
	{
		Engine.Touches = touches;
		Engine.Frame();
	}

	/// <summary>One finger moves dx sideways, or two fingers move d apart, 10 pixels a frame.</summary>
	static void Move(float d, int fingers)
	{
		// There is one step per 10 pixels, with at least one. Drag 300 gives 30 steps of 10. Pinch
		// 200 gives 20 steps of 200/20/2 = 5 per finger: the fingers start 50 either side of the
		// centre and end 150 either side.
		int steps = Math.Max(1, (int)Math.Abs(d / 10));
		var step = new Vector2(d / steps / fingers, 0);
		// A closing pinch starts wider: pinch -200 spreads the fingers 50 + 100 = 150 either side,
		// and 20 steps of -5 each bring them back to 50 either side.
		var spread = fingers == 1 ? new Vector2(0, 0) : new Vector2(50 + Math.Max(0, -d) / 2, 0);
		Vector2 one = Centre - spread, two = Centre + spread;
		// The left finger reports the negated delta, so two fingers always report opposite motion.
		Touch[] Fingers(TouchPhase phase, Vector2 delta) => fingers == 1
			? new[] { Finger(phase, one, delta) }
			: new[] { Finger(phase, one, new Vector2(0, 0) - delta), Finger(phase, two, delta) };
		Touch(Fingers(TouchPhase.Began, default));
		for (int i = 0; i < steps; i++)
		{
			// With two fingers the left one moves against the step, so the gap changes by twice
			// the step each frame.
			one = fingers == 1 ? one + step : one - step;
			two = two + step;
			Touch(Fingers(TouchPhase.Moved, step));
		}
		Touch(Fingers(TouchPhase.Ended, default));
	}

	static void Show()
	{
		Console.WriteLine($"== {Engine.SceneName}  time scale {Time.timeScale}  screen {Screen.width}x{Screen.height} {Screen.orientation}");
		foreach (var g in Engine.Objects)
		{
			// Each object prints one line by the first kind that matches: picture, then text, then
			// a 3D object with only the parts it has.
			if (g.guiTexture is GUITexture t)
				Console.WriteLine($"picture {g.name} {t.ScreenRect} {t.texture?.name} {t.color}{(t.enabled ? "" : " (hidden)")}"
					+ (g.GetComponent<AudioSource>() is AudioSource a ? $" volume {a.volume:0.#}" : ""));
			else if (g.guiText is GUIText x)
				Console.WriteLine($"text {g.name} {x.ScreenPoint} \"{x.text.Replace("\n", "\\n")}\" {x.material.color}");
			else
			{
				var parts = "object " + g.name + " " + g.transform.position;
				var e = g.transform.eulerAngles;
				// Rotation and rigidbody motion are printed only when they are nonzero.
				if (e.sqrMagnitude > 0) parts += " turned " + e;
				if (g.renderer) parts += " " + g.renderer.material.color + (g.renderer.enabled ? "" : " (hidden)");
				if (g.GetComponent<TextMesh>() is TextMesh m) parts += $" \"{m.text}\"";
				if (g.animation) parts += " animation " + (g.animation.playing ?? "stopped");
				if (g.GetComponent<Rigidbody>() is Rigidbody r && r.velocity.sqrMagnitude + r.angularVelocity.sqrMagnitude > 0)
					parts += $" moving {r.velocity} spinning {r.angularVelocity}";
				if (g.camera) parts += " field of view " + g.camera.fieldOfView.ToString("0.##");
				Console.WriteLine(parts);
			}
		}
		foreach (var b in Engine.Buttons) Console.WriteLine($"button \"{b.label}\" {b.rect}");
	}
}
