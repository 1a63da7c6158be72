using UnityEngine;
using UnityEngine.SceneManagement;

public class pousemenu : MonoBehaviour
{
	/// <summary>
	/// Time.timeScale persists across scene loads, so menu sets it back to 1 before leaving.
	/// </summary>
	public GameObject pausemnuGUI;
	public static bool gameispoused = false;


	void Update()
	{
	}

	public void Pouse()
	{
		pausemnuGUI.SetActive(true);
		Time.timeScale = 0f;
		gameispoused = true;
	}

	public void Resume()
	{
		pausemnuGUI.SetActive(false);
		Time.timeScale = 1f;
		gameispoused = false;

	}

	public void menu()
	{
		Time.timeScale = 1f;
		gameispoused = false;
		SceneManager.LoadScene("menu");
	}
}
