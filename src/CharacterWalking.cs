/*
 * Drives a tank around a looping waypoint route and, while the object tagged "Target" is under 10
 * units away, halts the patrol and turns to face it. Start chooses the route by the spawned
 * clone's name, GetPath collects its waypoints, and Update calls GetSteer each patrol frame to
 * advance the waypoint index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// this code only helps for enemy unit movment and attacking of AI
/// </summary>
public class CharacterWalking : MonoBehaviour
{
    public float speed = 2.0f;
    /// <summary>
    /// Arrival radius: once the tank is closer than this to the current waypoint, it moves on to
    /// the next.
    /// </summary>
    public float distance;
    List<Transform> path;
    public Transform pathGroup;
    public int curentObj;
    public float rotationDamping;
    /// <summary>
    /// True while patrolling; cleared when the target is near.
    /// </summary>
    bool StopTank = true;
    Transform Player;
    float PlayerDistance;
    public Renderer R1;
    public GameObject AAG;

    bool CanPlayRunSound = true;


    // Use this for initialization
    void Start()
    {
        AAG.SetActive(false);
        // Any other name keeps the pathGroup assigned in the inspector.
        if (this.gameObject.name == "Tank_1(Clone)")
        {
            pathGroup = GameObject.Find("Tank_1_WayPath").transform;
        }
        else if (this.gameObject.name == "Tank_2(Clone)")
        {
            pathGroup = GameObject.Find("Tank_WayPath").transform;
        }
        Player = GameObject.FindWithTag("Target").transform;
        GetPath();
    }

    //This fucnction helps to get no the place where we want to walk
    void GetPath()
    {
        Transform[] pathData = pathGroup.GetComponentsInChildren<Transform>();
        path = new List<Transform>();
        // Waypoints follow hierarchy order from GetComponentsInChildren, which includes pathGroup
        // itself, so pathGroup is skipped.
        foreach (Transform t in pathData)
        {
            if (t != pathGroup)
            {
                path.Add(t);
            }
        }
    }


    //This function helps to get way places
    void GetSteer()
    {
        float distanceWP = Vector3.Distance(transform.position, path[curentObj].position);
        // With 4 waypoints, reaching index 3 makes it 4, which the next check wraps to 0, so the
        // route loops.
        if (distanceWP < distance)
        {
            curentObj++;
        }
        if (curentObj >= path.Count)
        {
            curentObj = 0;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (StopTank == true)
        {
            GetSteer();
            Vector3 LookDir = new Vector3(path[curentObj].position.x, transform.position.y, path[curentObj].position.z);
            Quaternion rotation = Quaternion.LookRotation(LookDir - transform.position);
            // Turning at factor deltaTime makes the tank swing gradually rather than snap toward
            // the waypoint.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1.0f);
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }

        PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
        if (PlayerDistance < 10)
        {
            StopTank = false;
            Vector3 LookDir = new Vector3(Player.position.x, transform.position.y, Player.transform.position.z);
            Quaternion rotation = Quaternion.LookRotation(LookDir - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.0f);
        }

        // At exactly 10 units neither branch runs, so StopTank keeps its previous value.
        if (PlayerDistance > 10)
        {
            StopTank = true;
        }
        // The flag stays false until the coroutine resets it 15 seconds later, limiting the sound
        // to once per 15 seconds.
        if (PlayerDistance < 15 && CanPlayRunSound==true)
        {
            CanPlayRunSound = false;
            StartCoroutine("Tank_Run_Sound");
        }
    }


    IEnumerator Tank_Run_Sound()
    {
        GameObject Go = GameObject.Find("ForSound");
        BGSound Script = Go.GetComponent<BGSound>();
        Script.Tank_Moving_Sound_Play();
        yield return new WaitForSeconds(15f);
        CanPlayRunSound = true;
    }





    /// <summary>
    /// Returns true when the renderer's bounding box lies inside or crosses the camera's view
    /// frustum.
    /// </summary>
    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }
}
