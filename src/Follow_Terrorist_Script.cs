/*
 * Drives one enemy that walks between twenty-four named scene waypoints on a NavMeshAgent, turns
 * toward the player and shoots when within 20 units, and dies after a number of hits set by the
 * player's current weapon. Start fills the waypoint array and launches a coroutine that picks a
 * new waypoint every 8 seconds. Update steers toward that waypoint each frame and starts the
 * firing coroutine, whose FireTime flag limits shots to one per 2 seconds. OnCollisionEnter counts
 * hits. On death it sets Stop so Update no longer fires, disables colliders, notifies the
 * Play_Area component and schedules its own destruction.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Follow_Terrorist_Script : MonoBehaviour
{

    public Animation Terrorist_Run_Animation;
    /// <summary>
    /// Played with the clip name "Death_Animation" on death, so the assigned Animation must hold a
    /// clip of that name.
    /// </summary>
    public Animation Terrorist_Death_Aniamtion;
    Transform Player;
    float PlayerDistance;
    /// <summary>
    /// Must have at least 24 slots set in the Inspector, because Start writes indices 0 to 23 by
    /// scene object name and the wander coroutine picks indices 0 to 23.
    /// </summary>
    public Transform[] TargetPoint;
    /// <summary>
    /// Index into TargetPoint of the waypoint currently steered to; RandomTargetPosition replaces
    /// it every 8 seconds.
    /// </summary>
    int RandomTarget;
    public NavMeshAgent Agent;
    Transform New_Pos_Player;
    public GameObject Terrorist_Bullet;
    public Transform Terrorist_Bullet_Pos;
    /// <summary>
    /// Force passed to AddForce on each spawned bullet with the default force mode, so the bullet's
    /// resulting speed also depends on its Rigidbody mass and the physics time step.
    /// </summary>
    int Speed = 50;
    /// <summary>
    /// 0 when ready to shoot, 1 during the 2-second cooldown set by Terrorist_Fire_Bullet.
    /// </summary>
    int FireTime = 0;
    public GameObject Terrorist_Mozzel;
    public GameObject Terrorist_Mozzel_Pos;
    /// <summary>
    /// One is picked at random for each muzzle flash; the array must not be empty, or the index
    /// lookup throws.
    /// </summary>
    public Material[] materials;
    public GameObject Terrorist_Blood_Effect;

    bool Follow = true;
   
    bool Fire = true;
    /// <summary>
    /// Renderer whose bounds are tested against the main camera's view before a gun sound is
    /// played.
    /// </summary>
    public Renderer R1;
    /// <summary>
    /// Selects which of five BGSound gun effects plays (1 to 5); any other value fires without
    /// sound.
    /// </summary>
    public int MyGunSound;
    /// <summary>
    /// Selects one of six BGSound death effects (1 to 6); other values give no death sound.
    /// </summary>
    public int MyDeathSound;

    /// <summary>
    /// Remaining hits per weapon. Each counter goes down only while its weapon is selected, so hits
    /// from different weapons do not add up.
    /// </summary>
    int Ak_47_to_Hit = 4;
    int Sniper_to_Hit = 2;
    int MachineGun_to_Hit = 10;

    bool StopFire = true;
    public int FollowReSpanCount=0;

   
    public int I=0;

   /// <summary>
   /// Set to 1 on death; Update only starts a shot while it is 0.
   /// </summary>
   public int Stop = 0;
    
    /// <summary>
    /// Resolves the player by tag and the waypoints by name, so a "Player"-tagged object and
    /// objects "Target_1" to "Target_24" must exist in the scene when this runs.
    /// </summary>
    void Start()
    {
        FollowReSpanCount = 0;
        Player = GameObject.FindWithTag("Player").transform;
        Agent = GetComponent<NavMeshAgent>();
        // Drawn before the array is filled, using the length set in the Inspector.
        RandomTarget = Random.Range(0, TargetPoint.Length);
       

        TargetPoint[0] = GameObject.Find("Target_1").transform;
        TargetPoint[1] = GameObject.Find("Target_2").transform;
        TargetPoint[2] = GameObject.Find("Target_3").transform;
        TargetPoint[3] = GameObject.Find("Target_4").transform;
        TargetPoint[4] = GameObject.Find("Target_5").transform;
        TargetPoint[5] = GameObject.Find("Target_6").transform;
        TargetPoint[6] = GameObject.Find("Target_7").transform;
        TargetPoint[7] = GameObject.Find("Target_8").transform;
        TargetPoint[8] = GameObject.Find("Target_9").transform;
        TargetPoint[9] = GameObject.Find("Target_10").transform;
        TargetPoint[10] = GameObject.Find("Target_11").transform;
        TargetPoint[11] = GameObject.Find("Target_12").transform;
        TargetPoint[12] = GameObject.Find("Target_13").transform;
        TargetPoint[13] = GameObject.Find("Target_14").transform;
        TargetPoint[14] = GameObject.Find("Target_15").transform;
        TargetPoint[15] = GameObject.Find("Target_16").transform;
        TargetPoint[16] = GameObject.Find("Target_17").transform;
        TargetPoint[17] = GameObject.Find("Target_18").transform;
        TargetPoint[18] = GameObject.Find("Target_19").transform;
        TargetPoint[19] = GameObject.Find("Target_20").transform;
        TargetPoint[20] = GameObject.Find("Target_21").transform;
        TargetPoint[21] = GameObject.Find("Target_22").transform;
        TargetPoint[22] = GameObject.Find("Target_23").transform;
        TargetPoint[23] = GameObject.Find("Target_24").transform;

        // Runs until the object is destroyed, changing the waypoint index every 8 seconds.
        StartCoroutine("RandomTargetPosition");
    }


    /// <summary>
    /// Re-issues the destination every frame from the waypoint's current position, then checks the
    /// player distance to decide on aiming and firing.
    /// </summary>
    void Update()
    {
       

            PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);

            // An out-of-range index is reset to waypoint 0 instead of being used; the agent then
            // gets no new destination this frame.
            if (RandomTarget < TargetPoint.Length)
            {
                Agent.SetDestination(TargetPoint[RandomTarget].transform.position);
              

            }
            else
            {

               
                RandomTarget = 0;

            }

            // 20 world units: inside this range the enemy faces the player and may fire, while
            // outside it only keeps walking.
            if (PlayerDistance < 20)
            {

                // Overrides the rotation every frame while in range, turning the whole object
                // toward the player's pivot.
                transform.LookAt(Player);

                // Starts at most one shot per cooldown. Terrorist_Fire_Bullet sets FireTime to 1
                // before its first yield, so the next frame already sees it busy.
                if (FireTime == 0 && Stop == 0)
                {
                 
                    StartCoroutine("Terrorist_Fire_Bullet");
                }

            }
        

    }
    /// <summary>
    /// Every 8 seconds picks a random waypoint. The first change comes 8 seconds after Start; until
    /// then the index drawn in Start is kept.
    /// </summary>
    IEnumerator RandomTargetPosition()
    {
        
        while (true)
        {
            
            yield return new WaitForSeconds(8);
            // Integer Random.Range excludes its maximum, so A is 0 to 23, matching the 24
            // waypoints filled in Start.
            int A = Random.Range(0, 24);
            RandomTarget = A;
        }
    }
    /// <summary>
    /// Fires one bullet and holds the 2-second cooldown. The sound plays only when R1 lies inside
    /// the main camera's view, but the flash and bullet spawn either way.
    /// </summary>
    IEnumerator Terrorist_Fire_Bullet()
    {
        if (IsVisibleFrom(R1, Camera.main)) 
        {
           
            // Each branch looks up the "ForSound" object by name on every shot and calls the
            // matching BGSound method.
            if (MyGunSound == 1)
            {
                GameObject Go = GameObject.Find("ForSound");
                BGSound Script = Go.GetComponent<BGSound>();
                Script.Terrorist_1_GunSoundEffect();
            }
            else if(MyGunSound == 2)
            {
                GameObject Go = GameObject.Find("ForSound");
                BGSound Script = Go.GetComponent<BGSound>();
                Script.Terrorist_2_GunSoundEffect();
            }
            else if (MyGunSound == 3)
            {
                GameObject Go = GameObject.Find("ForSound");
                BGSound Script = Go.GetComponent<BGSound>();
                Script.Terrorist_3_GunSoundEffect();
            }
            else if (MyGunSound == 4)
            {
                GameObject Go = GameObject.Find("ForSound");
                BGSound Script = Go.GetComponent<BGSound>();
                Script.Terrorist_4_Gun_SoundEffect();
            }
            else if (MyGunSound == 5)
            {
                GameObject Go = GameObject.Find("ForSound");
                BGSound Script = Go.GetComponent<BGSound>();
                Script.Terrorist_5_GunSoundEffect();
            }


        }

        GameObject newMuzzleFlash = Instantiate(Terrorist_Mozzel, Terrorist_Mozzel_Pos.transform.position, Terrorist_Mozzel_Pos.transform.rotation) as GameObject;//Muzzle Fire
        // Random.Range with ints returns 0 to Length-1, so the index is always valid for a
        // non-empty array; RoundToInt leaves the int unchanged.
        int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));

        newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
        GameObject tt = Instantiate(Terrorist_Bullet, Terrorist_Bullet_Pos.transform.position, Terrorist_Bullet_Pos.transform.rotation) as GameObject;
        // The bullet is pushed along its own forward axis, which comes from Terrorist_Bullet_Pos's
        // rotation at spawn.
        tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
        // Removed after 2 seconds whether or not it hit anything.
        Destroy(tt, 2);
        FireTime = 1;
        // With Update checking every frame, this gives one shot every 2 seconds while the player
        // stays within 20 units and Stop is 0.
        yield return new WaitForSeconds(2);
        FireTime = 0;
    }



    /// <summary>
    /// Every collision, whichever object it is with, counts as one hit for the weapon stored in
    /// PlayerPrefs "Player_Gun". Weapon 0 needs 4 hits, 1 needs 2, 2 needs 10 and 3 kills at once;
    /// other values do nothing. Weapons 0 to 2 also spawn a blood effect that lasts 3 seconds. All
    /// four branches run the same death steps.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        //AK 47
        if(PlayerPrefs.GetInt("Player_Gun")==0)
        {
            GameObject  h =(GameObject) Instantiate(Terrorist_Blood_Effect, transform.position, Quaternion.identity);
            Destroy(h, 3);
            // Example: starting at 4, the fourth AK hit brings this to 0 and runs the death steps
            // once.
            Ak_47_to_Hit--;
            if (Ak_47_to_Hit == 0)
            {

                Stop = 1;

                // Disables the box colliders on this object and its children, so later collisions
                // stop reaching this method after death.
                GetComponent<BoxCollider>().enabled = false;
                foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;


                // Picks the death sound from MyDeathSound, 1 to 6, on the same "ForSound" object.
                if (MyDeathSound == 1)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_1_Death_SoundEffect();
                }
                else if (MyDeathSound == 2)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_2_Death_SoundEffect();
                }
                else if (MyDeathSound == 3)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_3_Death_SoundEffect();
                }
                else if (MyDeathSound == 4)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_4_Death_SoundEffect();
                }
                else if (MyDeathSound == 5)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_5_Death_SoundEffect();

                }
                else if (MyDeathSound == 6)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_6_Death_SoundEffect();

                }

                // Reports the kill to the Play_Area component on the object named "Main Player",
                // calling its three methods in this order on every death.
                GameObject PlayArea = GameObject.Find("Main Player");
                Play_Area Script2 = PlayArea.GetComponent<Play_Area>();
                Script2.New_Follow_Charecter_Span();
                Script2.Count();
                Script2.Check();

                 StopFire = false;
                // Zero speed halts the agent, although Update keeps setting destinations.
                Agent.speed = 0;
                Terrorist_Death_Aniamtion.Play("Death_Animation");
                // Gives the death animation 3 seconds before the object is destroyed.
                StartCoroutine("Destroy_Terrorist");
            }
        }

        //Snipper
        else if (PlayerPrefs.GetInt("Player_Gun") == 1)
        {
            GameObject h = (GameObject)Instantiate(Terrorist_Blood_Effect, transform.position, Quaternion.identity);
            Destroy(h, 3);
            // Starts at 2, so the second sniper hit ends the enemy.
            Sniper_to_Hit--;
            if (Sniper_to_Hit == 0)
            {

                Stop = 1;
                GetComponent<BoxCollider>().enabled = false;
                foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;


                if (MyDeathSound == 1)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_1_Death_SoundEffect();
                }
                else if (MyDeathSound == 2)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_2_Death_SoundEffect();
                }
                else if (MyDeathSound == 3)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_3_Death_SoundEffect();
                }
                else if (MyDeathSound == 4)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_4_Death_SoundEffect();
                }
                else if (MyDeathSound == 5)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_5_Death_SoundEffect();

                }
                else if (MyDeathSound == 6)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_6_Death_SoundEffect();

                }

                GameObject PlayArea = GameObject.Find("Main Player");
                Play_Area Script2 = PlayArea.GetComponent<Play_Area>();
                Script2.New_Follow_Charecter_Span();

                Script2.Count();
                Script2.Check();

                StopFire = false;
                Agent.speed = 0;
                Terrorist_Death_Aniamtion.Play("Death_Animation");
                StartCoroutine("Destroy_Terrorist");
            }
        }

        //Machine_Gun
        else if (PlayerPrefs.GetInt("Player_Gun") == 2)
        {
            GameObject h = (GameObject)Instantiate(Terrorist_Blood_Effect, transform.position, Quaternion.identity);
            Destroy(h, 3);
            // Starts at 10, so ten machine-gun hits are needed.
            MachineGun_to_Hit--;
            if (MachineGun_to_Hit == 0)
            {

                Stop = 1;
                GetComponent<BoxCollider>().enabled = false;
                foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;


                if (MyDeathSound == 1)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_1_Death_SoundEffect();
                }
                else if (MyDeathSound == 2)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_2_Death_SoundEffect();
                }
                else if (MyDeathSound == 3)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_3_Death_SoundEffect();
                }
                else if (MyDeathSound == 4)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_4_Death_SoundEffect();
                }
                else if (MyDeathSound == 5)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_5_Death_SoundEffect();

                }
                else if (MyDeathSound == 6)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_6_Death_SoundEffect();

                }

                GameObject PlayArea = GameObject.Find("Main Player");
                Play_Area Script2 = PlayArea.GetComponent<Play_Area>();
                Script2.New_Follow_Charecter_Span();

                Script2.Count();
                Script2.Check();

                StopFire = false;
                Agent.speed = 0;
                Terrorist_Death_Aniamtion.Play("Death_Animation");
                StartCoroutine("Destroy_Terrorist");
            }
        }

        else if (PlayerPrefs.GetInt("Player_Gun") == 3)
        {
          
                // Weapon 3 has no counter and no blood effect: the first collision kills.
                Stop = 1;

                GetComponent<BoxCollider>().enabled = false;
                foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;


                if (MyDeathSound == 1)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_1_Death_SoundEffect();
                }
                else if (MyDeathSound == 2)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_2_Death_SoundEffect();
                }
                else if (MyDeathSound == 3)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_3_Death_SoundEffect();
                }
                else if (MyDeathSound == 4)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_4_Death_SoundEffect();
                }
                else if (MyDeathSound == 5)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_5_Death_SoundEffect();

                }
                else if (MyDeathSound == 6)
                {
                    GameObject Go = GameObject.Find("ForSound");
                    BGSound Script = Go.GetComponent<BGSound>();
                    Script.Terrorist_6_Death_SoundEffect();

                }

                GameObject PlayArea = GameObject.Find("Main Player");
                Play_Area Script2 = PlayArea.GetComponent<Play_Area>();
                Script2.New_Follow_Charecter_Span();
                Script2.Count();
                Script2.Check();

                StopFire = false;
                Agent.speed = 0;
                Terrorist_Death_Aniamtion.Play("Death_Animation");
                StartCoroutine("Destroy_Terrorist");
            
        }

    }
    /// <summary>
    /// Waits 3 seconds, the time left for the death animation, then destroys the whole GameObject,
    /// which also ends its running coroutines.
    /// </summary>
    IEnumerator Destroy_Terrorist()
    {
       
        yield return new WaitForSeconds(3);
        Destroy(gameObject);
    }

    /// <summary>
    /// Tests the renderer's axis-aligned bounds against the camera's six frustum planes. Occlusion
    /// is not checked, so an object behind a wall still counts as visible.
    /// </summary>
    public bool  IsVisibleFrom(Renderer renderer, Camera camera)
    {
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }


    



}
