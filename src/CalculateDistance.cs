using UnityEngine;

public class CalculateDistance : MonoBehaviour {

    public GameObject Player;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Prints every frame, so Player must be assigned.
        print(Vector3.Distance(this.transform.position, Player.transform.position));
	}
}
