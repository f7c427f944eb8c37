using UnityEngine;

//Обход ошибки первого запуска UnityPlayer
public class PreloaderTest : MonoBehaviour
{
	/// <summary>
	/// Jumps straight to level 0 at startup.
	/// </summary>
	void Start () 
	{
		Application.LoadLevel(0);
	}
}
