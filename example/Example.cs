// Does Unity's part.
using System;
using System.Drawing;
using UnityEngine;

public static class Example
{
	/// <summary>
	/// Clears Scene.objects so each call starts from an empty scene; the buttons come back in enum
	/// order, so (int)type indexes the array.
	/// </summary>
	public static Controller_Btns[] LoadScene ()
	{
		Scene.objects.Clear ();
		new GameObject ("Player") { tag = "Player" }.AddComponent<CarController> ();
		new GameObject ("Menu").AddComponent<GameExit> ();
		return Array.ConvertAll (Enum.GetValues<Controller_Btns.Type_Btn> (), type => {
			var button = new GameObject (type.ToString ());
			button.AddComponent<AudioSource> ();
			var btn = button.AddComponent<Controller_Btns> ();
			btn.Btn_gui = button.AddComponent<GUITexture> ();
			// Buttons sit side by side, 100 wide: value 2 spans x 200 to 300, so a touch at (50,
			// 50) hits only the first button and one at (50, 500) hits none.
			btn.Btn_gui.pixelInset = new RectangleF (100 * (int)type, 0, 100, 100);
			btn.Btn_gui.texture = btn.Btn_Simple = new Texture2D ();
			btn.Btn_Pressed = new Texture2D ();
			btn.btn_type = type;
			return btn;
		});
	}

	public static void PlayTouch (TouchPhase phase, float x, float y)
	{
		// Step(0) runs Update once for this touch without advancing time, so only Invokes already
		// due fire.
		Input.touches = [new Touch { phase = phase, position = new PointF (x, y) }];
		Scene.Step (0);
	}

	static void Main ()
	{
		var left = LoadScene ()[0];
		foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
			PlayTouch (phase, 50, 50);
			Console.WriteLine (left.car.steerVal);
		}
	}
}
