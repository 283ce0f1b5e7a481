/*
 * When no fragment is still enabled, turns on the mirror collider and pushes this object's Entity
 * to the inventory.
 */
using UnityEngine;

public class Level045FragmentController : MonoBehaviour {

	public Level045Fragment[] fragments;
	public Collider2D mirror;
	
	public void CheckFragments()
	{
		for(int i = 0; i < fragments.Length; i++)
		{
			if(fragments [i].enabled)
			{
				break;
			}
			else if(i == fragments.Length - 1)
			{
				mirror.enabled = true;
				GetComponent<Entity>().PushToInventory(false);
			}
		}
	}
}
