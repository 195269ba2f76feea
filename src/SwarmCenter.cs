using UnityEngine;

public class SwarmCenter : MonoBehaviour {

    public float speed;
    void Start () {

        // A random starting yaw, so swarm centres do not all begin facing the same way.
        transform.Rotate(new Vector3(0, Random.Range(0f, 360f), 0));
    }
	
	// Update is called once per frame
	void Update () {

        // speed is in degrees per second. For example, 30 gives a full turn every 12 seconds, and
        // a negative value reverses the direction.
        transform.Rotate(new Vector3(0, speed * Time.deltaTime, 0));
	}
}
