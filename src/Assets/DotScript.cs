/*
 * Clicking a dot adds ten points through the tagged canvas's UIManager, then removes the dot.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class DotScript : MonoBehaviour {

	private GameObject canvas;
	
	void Start()
	{
		canvas = GameObject.FindGameObjectWithTag("Canvas");
	}

    void OnMouseDown()
    {
        canvas.transform.GetComponent<UIManager>().addScore();
		Destroy(gameObject);
    }
}
