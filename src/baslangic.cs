using UnityEngine;

/// <summary>
/// Spawns the player vehicle when the level starts.
/// </summary>
public class baslangic : MonoBehaviour
{
    GameObject motor;
    // Use this for initialization
    void Start()
    {
        Debug.Log(name);
        // The "Car" prefab must sit in a Resources folder, or Load returns null and Instantiate
        // fails.
        motor = Instantiate(Resources.Load("Car", typeof(GameObject))) as GameObject;
        // The scene needs an object named "motorpos"; the car takes its world position, not its
        // rotation.
        motor.transform.position = GameObject.Find("motorpos").transform.position;
        Debug.Log(motor.name);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
