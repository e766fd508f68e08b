/*
 * Button handlers that quit the app, close this menu by destroying its object, or open a store
 * page.
 */
using UnityEngine;

public class GameExit : MonoBehaviour {

	public  void exit()
	{
		Application.Quit();
	}

	public  void resume()
	{
		Destroy(this.gameObject);
		Resources.UnloadUnusedAssets();
	}

	public void RateUs(){

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.speed.car.racing.free");
	}
}
