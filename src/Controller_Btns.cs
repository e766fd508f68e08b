/*
 * Turns presses on an on-screen GUI button into car controls or punch messages for the object
 * tagged Player. On Android and iPhone, Update follows touches: one that begins inside the button
 * records its finger id, shows the pressed texture and calls Action_Down, and the end of that same
 * touch calls Action_up. On other platforms the mouse callbacks call the same two methods. Start
 * must find the player and its CarController before any press arrives.
 */
using UnityEngine;

public class Controller_Btns : MonoBehaviour
{

	public enum Type_Btn
	{
		Left,
		Right,
		Forward,
		lSide_punch,
		combo_attack
	};



	public GUITexture Btn_gui;
	public Texture2D Btn_Simple;
	public Texture2D Btn_Pressed;
	public GameObject main_Player;
	public Type_Btn btn_type;

	public CarController car;
	/// <summary>
	/// -1 means no finger holds this button.
	/// </summary>
	int finger_Id = -1;

	void Start ()
	{
		main_Player = GameObject.FindGameObjectWithTag ("Player");
		car = main_Player.GetComponent<CarController> ();
	}

	void Update ()
	{ 

		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					if (Btn_gui.HitTest (touch.position)) {
						finger_Id = touch.fingerId;
						Btn_gui.texture = Btn_Pressed; 
						Action_Down ();
					}
				} else {
					if (touch.phase == TouchPhase.Ended) {
						if (touch.fingerId == finger_Id) {
							finger_Id = -1;
							Action_up ();
							Btn_gui.texture = Btn_Simple;
						}
						Btn_gui.texture = Btn_Simple;
					}
				}
		
			}
		}



		if (Application.platform == RuntimePlatform.Android) {
		
			if (Input.GetKey (KeyCode.Escape)) {
				Application.Quit ();
			}
		}
	}

	void OnMouseEnter ()
	{
		Btn_gui.texture = Btn_Pressed;
	}

	void OnMouseExit ()
	{
		Btn_gui.texture = Btn_Simple;
	}

	void OnMouseDown ()
	{	
		Debug.Log ("dadaS");
		if (!IsMobile ()) {
			Debug.Log ("DSA");
			Action_Down ();
		}

	}

	void OnMouseUp ()
	{	
		if (!IsMobile ()) {
			Action_up ();
		}
	}
	void btn_sound(){
		gameObject.GetComponent<AudioSource> ().Play ();
	}
	bool IsMobile ()
	{

		// The mouse handlers act only when this is false, which leaves phone input to the touch
		// loop in Update.
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}

	/// <summary>
	/// Left and Right set steerVal to -1 or +1, and Forward sets accVal to 1. Action_up sets those
	/// same values back to 0, so releasing either steering button zeroes steering.
	/// </summary>
	void Action_Down ()
	{
		Debug.Log ("DSAdcsc" + btn_type);
		switch (btn_type) {
		case Type_Btn.Left:
			car.steerVal = -1;
			break;

		case Type_Btn.Right:
			car.steerVal = 1;
			break;
		
		case Type_Btn.Forward:
			Debug.Log ("DSA");
			car.accVal = 1;
			break;


		case Type_Btn.lSide_punch:
			btn_sound ();
			LSide_Punch_Btn ();
			break;

		case Type_Btn.combo_attack:
			btn_sound ();
			Combo_Btn ();
			break;
		}
	}

	void Action_up ()
	{
		switch (btn_type) {
		case Type_Btn.Left:
			car.steerVal = 0;
			break;

		case Type_Btn.Right:
			car.steerVal = 0;
			break;

		case Type_Btn.Forward:
			car.accVal = 0;
			break;

		case Type_Btn.lSide_punch:
			break;

		case Type_Btn.combo_attack:
			break;
		}
	}

	void Block_Btn ()
	{
		main_Player.SendMessage ("Play_Covered", SendMessageOptions.DontRequireReceiver);
	}

	void Punch_Btn ()
	{
		main_Player.SendMessage ("Play_Jab", SendMessageOptions.DontRequireReceiver);
		// Puts game speed back to normal after the 0.8 slowdown in Combo_Btn.
		Time.timeScale = 1;
	}

	void RSide_Punch_Btn ()
	{
		main_Player.SendMessage ("Play_UpperCutRight", SendMessageOptions.DontRequireReceiver);
	}

	void LSide_Punch_Btn ()
	{
		main_Player.SendMessage ("Play_UpperCutLeft", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Invoke delays run on scaled time, so at 0.8 the 0, 0.5 and 1 second calls land at about 0,
	/// 0.625 and 1.25 real seconds.
	/// </summary>
	void Combo_Btn ()
	{
		Time.timeScale = 0.8f;
		Invoke ("LSide_Punch_Btn", 0);
		Invoke ("RSide_Punch_Btn", 0.5f);
		Invoke ("Punch_Btn", 1);
	}





}
