/*
 * Completes the level and consumes the poker once every handle's collider is disabled. The loop
 * breaks at the first enabled collider and acts only on reaching the last index.
 */
using UnityEngine;

public class Level029HandleController : MonoBehaviour 
{
	public Level029Handle[] handles;
	public Entity pokerEntity;
	public LocationController controller;

	public void CheckHandles()
	{
		for (int i = 0; i < handles.Length; i++) 
		{
			if (handles [i].GetComponent<Collider2D>().enabled) 
			{
				break;
			}
			else if(i == handles.Length -1)
			{
				pokerEntity.Use ();
				controller.CompleteLevel ();
				enabled = false;
			}
		}
	}
}
