using UnityEngine;

public class ComicsController : MonoBehaviour {
	
	GameObject[,] pages;
	int curPage;
	
	public void HideCurrentPage()
	{
		HidePage(curPage);
	}
	
	
	void HidePage(int page)
	{
		// GetLongLength(1) counts the second dimension, so every object of that page is hidden.
		for (int i=0;i<pages.GetLongLength(1);i++)
		{
			pages[page,i].renderer.enabled = false;
		}
	}
}
