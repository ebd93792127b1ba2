/*
 * Whenever the Player is closer than 10 units, fires a projectile from TopGolo_Fire_Pos, at most
 * once every 3 seconds.
 */
using UnityEngine;
using System.Collections;

public class Tank_Fire_Script : MonoBehaviour
{
	public GameObject TopGolo;
	public Transform TopGolo_Fire_Pos;
	int Fire_Time;
	Transform Player;
	float PlayerDistance;
	int Speed=110;
	void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
	}

	void FixedUpdate()
	{
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
		// This is checked every physics step. Fire_Time stays 1 for the 3 s wait, so no second
		// coroutine starts meanwhile.
		if (PlayerDistance < 10 && Fire_Time == 0)
		{
			StartCoroutine("Tank_Fire_TopGolo");
		}
	}
	IEnumerator Tank_Fire_TopGolo()
	{
		GameObject Gg = Instantiate(TopGolo, TopGolo_Fire_Pos.transform.position, TopGolo_Fire_Pos.transform.rotation) as GameObject;
		Gg.GetComponent<Rigidbody>().AddForce(Gg.transform.forward * Speed);
		Destroy(Gg, 3);
		Fire_Time = 1;
		yield return new WaitForSeconds(3f);
		Fire_Time = 0;

	}
}
