using UnityEngine;

 
/// <summary>
/// Reports which tagged cube was clicked, as its index in the array returned by the tag search.
/// </summary>
public class Vehicle_Selection : MonoBehaviour {
 
    public GameObject[] cubes;
    private Ray ray; // set up the ray
    private RaycastHit hit;
    private string label = "Click on a cube to get the index of its gameObject in the array.";
 
 
    void Update () {
        //cache the cubes array here
        cubes = GameObject.FindGameObjectsWithTag("Cube");
        ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        if (Physics.Raycast(ray, out hit)) { // if our ray hits a collider
            if (Input.GetMouseButtonDown(0)) { // if our mouse button is pressed with the mouse on the collider.
                for (int i=0; i<cubes.Length; i++) { // boot-strap a loop through the cubes array 
                    // If no cube matches the hit collider, the label keeps its previous text.
                    if (hit.collider.gameObject==cubes[i]) { // compare the gameObject of our collider to gameObjects stored in the cubes array 
                        label = "Your cube's index in the array is: "+i.ToString();
                    }
                }
            }
        }
    }
 
    //Display our information as a label
    void OnGUI() {
        GUILayout.Label(label);
    }
}
