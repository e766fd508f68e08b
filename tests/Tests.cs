/*
 * Each test gets a fresh scene from LoadScene in a field initializer, which runs before the
 * constructor resets the static platform, input and quit state that tests would otherwise share.
 * Console output goes to a StringWriter, so Debug.Log messages become checkable text, and time
 * moves only through Scene.Step.
 */
using UnityEngine;
using Xunit;
using static Controller_Btns.Type_Btn;

public class Tests
{
	System.IO.StringWriter log = new ();
	Controller_Btns[] buttons = Example.LoadScene ();
	CarController car => buttons[0].car;

	public Tests ()
	{
		Application.platform = RuntimePlatform.WindowsPlayer;
		Application.hasQuit = false;
		Input.touches = [];
		Input.keyHeld = null;
		System.Console.SetOut (log);
		Scene.Step (0);
	}

	/// <summary>
	/// Stands in for a mouse click by sending the handler name to the button's GameObject; the enum
	/// value doubles as the array index.
	/// </summary>
	void Mouse (Controller_Btns.Type_Btn type, string handler) => buttons[(int)type].gameObject.SendMessage (handler, SendMessageOptions.DontRequireReceiver);

	string Sent (float seconds)
	{
		Scene.Step (seconds);
		return log.ToString ();
	}

	[Fact]
	public void Drive ()
	{
		Mouse (Forward, "OnMouseDown");
		Assert.Equal (1, car.accVal);
		Mouse (Forward, "OnMouseUp");
		Assert.Equal (0, car.accVal);
		Application.platform = RuntimePlatform.Android;
		Mouse (Forward, "OnMouseDown");
		Assert.Equal (0, car.accVal);
		var left = buttons[(int)Left];
		Example.PlayTouch (TouchPhase.Began, 50, 50);
		Assert.Equal (-1, car.steerVal);
		Assert.Same (left.Btn_Pressed, left.Btn_gui.texture);
		Example.PlayTouch (TouchPhase.Ended, 50, 500);
		Assert.Same (left.Btn_Simple, left.Btn_gui.texture);
		Assert.Equal (0, car.steerVal);
	}

	[Fact]
	public void Punch ()
	{
		Mouse (lSide_punch, "OnMouseDown");
		Mouse (lSide_punch, "OnMouseUp");
		Assert.EndsWith ("sound\nPlayer <- Play_UpperCutLeft\nlSide_punch <- OnMouseUp\n", Sent (0));
		Mouse (combo_attack, "OnMouseDown");
		Assert.Contains ("combo_attack plays its sound\nPlayer <- Play_UpperCutLeft", Sent (0));
		// The log accumulates, so these checks bound the delays after the combo press: the right
		// uppercut comes after 0.6 s but by 0.65 s, the jab after 1.2 s but by 1.3 s.
		Assert.DoesNotContain ("UpperCutRight", Sent (0.6f));
		Assert.Contains ("Player <- Play_UpperCutRight", Sent (0.05f));
		Assert.DoesNotContain ("Jab", Sent (0.55f));
		Assert.Contains ("Player <- Play_Jab", Sent (0.1f));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void BackAndMenu ()
	{
		Input.keyHeld = KeyCode.Escape;
		Scene.Step (0);
		Assert.False (Application.hasQuit);
		Application.platform = RuntimePlatform.Android;
		Scene.Step (0);
		Assert.True (Application.hasQuit);
		Application.hasQuit = false;
		// Index 1 is the Menu object, the second one LoadScene creates.
		var menu = Scene.objects[1].GetComponent<GameExit> ();
		menu.RateUs ();
		Assert.Contains ("/store/apps/", Application.openedURL);
		menu.resume ();
		Assert.DoesNotContain (menu.gameObject, Scene.objects);
		menu.exit ();
		Assert.True (Application.hasQuit);
	}
}
