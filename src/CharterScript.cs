/*
 * Walks the object through the children of pathsGiven in order at speed units per second, turning
 * to face each one, and loops back to the first after the last.
 */
using UnityEngine;

public class CharterScript : MonoBehaviour
{
	public int speed;

	private GameObject[] Targets;

	public GameObject pathsGiven;

	private bool isComplete;

	private int counter;

	private void Start()
	{
		Targets = new GameObject[pathsGiven.transform.childCount];
		for (int i = 0; i < pathsGiven.transform.childCount; i++)
		{
			Targets[i] = pathsGiven.transform.GetChild(i).gameObject;
		}
	}

	private void Update()
	{
		Move();
	}

	public void Move()
	{
		transform.position = Vector3.MoveTowards(transform.position, Targets[counter].transform.position, speed * Time.deltaTime);
		// Keeping its own y makes LookAt turn only about the vertical axis.
		Vector3 position = new Vector3(Targets[counter].transform.position.x, transform.position.y, Targets[counter].transform.position.z);
		transform.LookAt(position);
		// At the last waypoint isComplete is set; the next frame, still within 0.1, resets counter
		// to 0.
		if (Vector3.Distance(Targets[counter].transform.position, transform.position) < 0.1f && !isComplete)
		{
			if (counter == Targets.Length - 1)
			{
				isComplete = true;
			}
			else
			{
				counter++;
			}
		}
		else if (isComplete && Vector3.Distance(Targets[counter].transform.position, transform.position) < 0.1f)
		{
			isComplete = false;
			counter = 0;
		}
	}
}
