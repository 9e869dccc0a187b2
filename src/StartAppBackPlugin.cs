/*
 * Loads a StartApp ad at start, and when Escape is released, quits the application unless
 * onBackPressed returns true.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{

	void Start()
    {
        StartApp.StartAppWrapper.loadAd();
    }

	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed(gameObject.name))
        {
            exit();
        }
	}

    void exit()
    {
        Application.Quit();
    }
}
