/*
 * Loads the next scene in build order as soon as it starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewBehaviourScript : MonoBehaviour 
{

	void Start () 
	{
		Application.LoadLevel(Application.loadedLevel+1);
	}

	void Update () 
	{
		
	}
}
