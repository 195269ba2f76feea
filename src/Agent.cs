/*
 * Chases the goat with a NavMesh agent, or the car once the goat is inactive; touching a
 * Goat-tagged collider plays a bite animation, stops time and shows the failure object.
 */
using UnityEngine;

public class Agent : MonoBehaviour {
	
	public Transform Goat;
	public Transform Car;
	private UnityEngine.AI.NavMeshAgent navagent;
	private Vector3	 startposition;
	public GameObject failed;
	// Use this for initialization
	void Start () {
		startposition = transform.position;		
		navagent = GetComponent<UnityEngine.AI.NavMeshAgent> ();
	}
	// Update is called once per frame
	void Update () {
		if (Goat.gameObject.activeSelf) {
			// Steering only starts within 40 units; farther away the agent keeps its previous
			// state.
			if (Vector3.Distance (transform.position, Goat.transform.position) <= 40) {
				GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = true;
				navagent.destination = Goat.position;
			}
		} else {
			if (Vector3.Distance (transform.position, Car.transform.position) <= 40) {
				GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = true;
				navagent.destination = Car.position;
			}
		}
	}
	void OnTriggerEnter(Collider obj){
		print (obj.tag);
		if (obj.tag == "Goat") {
			if (gameObject.name=="WOLF") {
				GetComponent<Animation> ().Play ("standBite");
			} else {
				GetComponent<Animation> ().Play ("bite");
			}
			// A zero time scale halts time-scaled updates while the failure object is shown.
			Time.timeScale=0;
			failed.SetActive (true);
		}


	}
}
