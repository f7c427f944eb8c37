using UnityEngine;

public class ComicsController : MonoBehaviour {
	
	GameObject[,] pages;
	int curPage;
	
	public void HideCurrentPage()
	{
		HidePage(curPage);
	}
	
	
	void HidePage(int num)
	{
		// GetLongLength(1) counts the second dimension, so every object of page num is hidden.
		for (int i=0;i<pages.GetLongLength(1);i++)
		{
			pages[num,i].renderer.enabled = false;
		}
	}
}
