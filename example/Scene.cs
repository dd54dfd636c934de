// The Unity player's part: builds the scene as the editor would hold it, calls Awake and Start,
// runs the frames and the coroutines, and hands taps, buttons, keys and OnGUI passes to the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Scene
{
	public GameObject camera;
	public GameObject[] Point = new GameObject[9];
	public Transform C1, C2, C3, Can1, Can2, Can3;
	public GameObject pause, over, but_exit, but_pause, againButton, but_Continue;
	public UILabel pic_score, over_score, over_best, pause_socre, pause_best;
	public clickCan cans;
	public JoyUnitySdkDemo demo;
	/// <summary>
	/// Set by Application.quitting; the program's read loop and the wait command both stop on it.
	/// </summary>
	public bool quit;

	private pausebutton pauseScript;
	private clickContinue continueScript;
	private againbutton againScript;
	private exitbutton exitScript;
	/// <summary>
	/// Frames run so far; each coroutine's due frame is counted against it.
	/// </summary>
	private int frame;
	/// <summary>
	/// Each paused coroutine, with the frame number at which Frame resumes it.
	/// </summary>
	private List<KeyValuePair<IEnumerator, int>> coroutines = new List<KeyValuePair<IEnumerator, int>>();

	public Scene()
	{
		// GameObject.all is static and outlives a scene; clearing it keeps Find and Everyone to
		// this scene's objects when tests build several scenes.
		GameObject.all.Clear();
		Application.quitting += () => this.quit = true;
		this.camera = new GameObject("Main Camera");
		this.demo = this.camera.AddComponent<JoyUnitySdkDemo>();
		for (int i = 0; i < 9; i++)
		{
			// Lays out a 3 by 3 grid row by row from the top: i = 0 gives (-Move.x, 300), i = 4
			// the centre (0, 0), and i = 8 gives (Move.x, -300).
			this.Point[i] = Place("Point" + i, (i % 3 - 1) * Move.x, (1 - i / 3) * 300).gameObject;
		}
		this.C1 = Place("C1", -Move.x, 0);
		this.C2 = Place("C2", Move.x, 0);
		// C3 starts inactive and far off, so taps on it are dropped and the status line prints it
		// as off until the game turns it on.
		this.C3 = Place("C3", 1000, -1000);
		this.C3.gameObject.SetActive(false);
		this.Can1 = Place("Can1", 0, 0);
		this.Can2 = Place("Can2", 0, 0);
		this.Can3 = Place("Can3", 0, 0);
		this.pause = Switch("pause", false);
		this.over = Switch("over", false);
		this.but_exit = Switch("but_exit", false);
		this.but_pause = Switch("but_pause", true);
		this.againButton = Switch("againButton", true);
		this.but_Continue = Switch("but_Continue", true);
		this.pic_score = new GameObject("pic_score").AddComponent<UILabel>();
		this.over_score = new GameObject("over_score").AddComponent<UILabel>();
		this.over_best = new GameObject("over_best").AddComponent<UILabel>();
		this.pause_socre = new GameObject("pause_socre").AddComponent<UILabel>();
		this.pause_best = new GameObject("pause_best").AddComponent<UILabel>();

		// All game scripts share this one object, so each SendMessage from Everyone reaches each
		// of them.
		GameObject game = new GameObject("Game");
		Move move = game.AddComponent<Move>();
		move.C1 = this.C1; move.C2 = this.C2; move.C3 = this.C3; move.Point = this.Point;
		this.cans = game.AddComponent<clickCan>();
		this.cans.Can1 = this.Can1; this.cans.Can2 = this.Can2; this.cans.Can3 = this.Can3;
		this.cans.C1 = this.C1; this.cans.C2 = this.C2; this.cans.C3 = this.C3;
		this.cans.pic_score = this.pic_score; this.cans.over_score = this.over_score; this.cans.over_best = this.over_best;
		this.cans.pause = this.pause; this.cans.over = this.over;
		this.cans.againButton = this.againButton; this.cans.but_exit = this.but_exit; this.cans.but_pause = this.but_pause;
		this.cans.music = game.AddComponent<AudioSource>();
		this.pauseScript = game.AddComponent<pausebutton>();
		this.pauseScript.pause = this.pause; this.pauseScript.but_exit = this.but_exit; this.pauseScript.but_pause = this.but_pause;
		this.pauseScript.pause_socre = this.pause_socre; this.pauseScript.pause_best = this.pause_best;
		this.continueScript = game.AddComponent<clickContinue>();
		this.continueScript.pause = this.pause; this.continueScript.but_Continue = this.but_Continue;
		this.continueScript.but_exit = this.but_exit; this.continueScript.but_pause = this.but_pause;
		this.againScript = game.AddComponent<againbutton>();
		this.againScript.C1 = this.C1; this.againScript.C2 = this.C2; this.againScript.C3 = this.C3;
		this.againScript.over = this.over; this.againScript.againButton = this.againButton;
		this.againScript.but_exit = this.but_exit; this.againScript.but_pause = this.but_pause; this.againScript.score1 = this.pic_score;
		this.exitScript = game.AddComponent<exitbutton>();

		// Every active object gets Awake before any gets Start.
		Everyone("Awake");
		Everyone("Start");
	}

	/// <summary>
	/// Runs one command; after a game command, prints one line of what the player sees.
	/// </summary>
	public void Run(string line)
	{
		// Splits off the command word; the rest, spaces and all, is the argument, which is empty
		// if there is none.
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : string.Empty;
		switch (words[0])
		{
		case "tap":
			// Fresh enumerators are made on each tap, and only the chosen one is run.
			IEnumerator[] taps = { this.cans.clickcan1(), this.cans.clickcan2(), this.cans.clickcan3() };
			Transform[] C = { this.C1, this.C2, this.C3 };
			// Taps are numbered from 1, so "tap 1" picks index 0; a number outside 1 to 3 throws.
			int n = int.Parse(arg) - 1;
			// A tap on an inactive can, such as C3 before it joins, is dropped and has no effect.
			if (C[n].gameObject.activeSelf)
			{
				Resume(taps[n]);
			}
			break;
		case "pause":
			this.pauseScript.clickpause();
			break;
		case "continue":
			this.continueScript.but_continue();
			break;
		case "again":
			this.againScript.clickagain();
			break;
		case "exit":
			this.exitScript.clickexit();
			break;
		case "wait":
			// Seconds become frames at 60 a second, rounded, so "wait 1.1" runs 66 frames; the
			// loop stops early once the game quits.
			for (int i = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) * 60); i > 0 && !this.quit; i--)
			{
				Frame();
			}
			break;
		case "gui":
			// Runs one OnGUI pass and returns before the status line, so only what the GUI printed
			// appears.
			this.camera.SendMessage("OnGUI");
			return;
		case "click":
			// GUILayout.Button returns true for the button with this text during this pass only;
			// after the pass, one frame runs.
			GUILayout.pressed = arg;
			this.camera.SendMessage("OnGUI");
			GUILayout.pressed = null;
			Frame();
			return;
		case "key":
			// The key is down for exactly one frame, so GetKeyDown is true only in that frame's
			// Update.
			Input.down = Enum.Parse<KeyCode>(arg);
			Frame();
			Input.down = null;
			return;
		default:
			Console.WriteLine("unknown command: " + line);
			return;
		}
		// The status line, printed after tap, pause, continue, again, exit and wait. It shows t
		// with two decimals, each can as a rounded position or off, each panel as on or off, and
		// the label texts.
		Console.WriteLine(FormattableString.Invariant($"score:\"{this.pic_score.text}\" t:{Move.t:0.00} C1:{At(this.C1)} C2:{At(this.C2)} C3:{At(this.C3)} pause:{On(this.pause)} over:{On(this.over)} but_exit:{On(this.but_exit)} but_pause:{On(this.but_pause)} over_score:\"{this.over_score.text}\" over_best:\"{this.over_best.text}\" pause_socre:\"{this.pause_socre.text}\" pause_best:\"{this.pause_best.text}\""));
	}

	/// <summary>
	/// One frame at 60 a second: Update on every active object, then the coroutines whose wait is over.
	/// </summary>
	public void Frame()
	{
		// The frame number rises before coroutines are checked, so a coroutine due at frame F
		// resumes in the call that makes frame F.
		this.frame++;
		Everyone("Update");
		// A snapshot, because Resume adds coroutines to the list while it is walked; one that is
		// re-added here is not seen again in this pass.
		foreach (KeyValuePair<IEnumerator, int> coroutine in this.coroutines.ToArray())
		{
			if (this.frame >= coroutine.Value)
			{
				this.coroutines.Remove(coroutine);
				Resume(coroutine.Key);
			}
		}
	}

	/// <summary>
	/// Runs a coroutine to its next yield, and keeps it until its WaitForSeconds is over.
	/// </summary>
	private void Resume(IEnumerator coroutine)
	{
		// A coroutine that has ended is dropped; one that yields is kept with its due frame.
		if (coroutine.MoveNext())
		{
			// Each yield must be a WaitForSeconds, or the cast throws. The small subtraction stops
			// float error from adding a frame: 0.3f times 60 is a little over 18 and would round
			// up to 19, but here it gives 18. A wait of 0.5 s gives 30.
			int frames = (int)Math.Ceiling(((WaitForSeconds)coroutine.Current).seconds * 60 - 0.001);
			this.coroutines.Add(new KeyValuePair<IEnumerator, int>(coroutine, this.frame + frames));
		}
	}

	private void Everyone(string method)
	{
		// Walks a copy, so objects made while a message runs do not disturb the loop; only active
		// objects get the message.
		foreach (GameObject o in GameObject.all.ToArray())
		{
			if (o.activeSelf)
			{
				o.SendMessage(method);
			}
		}
	}

	private static Transform Place(string name, float x, float y)
	{
		Transform transform = new GameObject(name).transform;
		transform.localPosition = new Vector3(x, y, 0);
		return transform;
	}

	private static GameObject Switch(string name, bool on)
	{
		GameObject o = new GameObject(name);
		o.SetActive(on);
		return o;
	}

	private static string At(Transform C)
	{
		// Positions print as whole numbers in invariant culture, so a can at (-882.4, 0) prints
		// (-882,0).
		return C.gameObject.activeSelf ? FormattableString.Invariant($"({C.localPosition.x:0},{C.localPosition.y:0})") : "off";
	}

	private static string On(GameObject o)
	{
		return o.activeSelf ? "on" : "off";
	}
}
