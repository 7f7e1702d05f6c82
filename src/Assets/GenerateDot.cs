/*
 * Spawns a set number of Dot prefabs one at a time at random screen points, each after a random
 * wait, removes each after a short delay, then shrinks the wait range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GenerateDot : MonoBehaviour {
	
	private GameObject dotObject;
	private GameObject dot;
	private Vector3 newPosition;

	private int maxWaitTime = 15;
	private int minWaitTime = 5;
	private int maxDestroyTime = 5;
	private int minDestroyTime = 4;
	private int numberOfDots = 10;


    void Start()
    {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		StartCoroutine(SpawnDots());
	}


    public IEnumerator SpawnDots()
    {
		for (int i = 0; i < numberOfDots; i++)
		{

			
			// Integer Random.Range excludes the upper bound, so the first wait is 5 to 14 seconds.
			int waitTime = Random.Range(minWaitTime, maxWaitTime);
			Debug.Log(waitTime);
			yield return new WaitForSeconds(waitTime);


			dotObject = (GameObject)Resources.Load("Dot");
			Vector3 position = generateCoord();
			Instantiate(dotObject, position, Quaternion.identity);
			dot = GameObject.FindGameObjectWithTag("Dot");
			
			// With bounds 4 and 5 the integer range always gives 4 seconds.
			int destroyTime = Random.Range(minDestroyTime, maxDestroyTime);
			yield return new WaitForSeconds(destroyTime);
			Destroy(dot);

			generateDifficulty();
		}

    }
	
	
	public Vector3 generateCoord()
	{
		return Camera.main.ScreenToWorldPoint(new Vector3(
			Random.Range(10, Screen.width-10), 
			Random.Range(10, Screen.height-10), 
			2));
	}
	
	
	public void generateDifficulty()
	{
		int minRange = Random.Range(5, 20);
		int maxRange = Random.Range(1, 10);
		// Both bounds drop by minRange, and maxRange adds back to the upper one: minRange 8 and
		// maxRange 3 turn 5 to 15 into 0 to 10, with zero as the floor.
		minWaitTime = System.Math.Max(0, minWaitTime - minRange);
		maxWaitTime = System.Math.Max(0, maxWaitTime - minRange + maxRange);
	}
	
}
