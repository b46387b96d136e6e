/*
 * Spawns a copy of RespawnBall at this object's position every StartTimeBtwSpawn seconds. Each
 * copy is parented under the EchoParticle object and destroyed after half a second, which leaves a
 * short trail.
 */
using UnityEngine;

public class EchoEffect : MonoBehaviour
{
	float TimeBtwSpawn;
	public float StartTimeBtwSpawn;
	public GameObject RespawnBall;
	void Update()
	{
		if (TimeBtwSpawn <= 0)
		{
			GameObject ball = Instantiate(RespawnBall, transform.position, Quaternion.identity);
			ball.transform.parent = GameObject.Find("EchoParticle").transform;
			Destroy(ball, 0.5f);
			TimeBtwSpawn = StartTimeBtwSpawn;
		}
		else
		{
			TimeBtwSpawn -= Time.deltaTime;
		}
	}
}
