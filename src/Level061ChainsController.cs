/*
 * Opens the door once all chains are at their wanted steps. Every chain tap calls CheckChains,
 * which stops at the first wrong chain. If the loop reaches the last index, it locks the chains,
 * raises them and opens the door half a second later.
 */
using DG.Tweening;
using UnityEngine;

public class Level061ChainsController : MonoBehaviour
{
    public Level061Chain[] chains;

    public Transform door;

    public LocationController controller;

    public void CheckChains()
    {
        // With an empty array the loop never runs, so the door never opens.
        for (int i = 0; i < chains.Length; i++)
        {
            if(!chains[i].IsValidState()) break;

             if(i == chains.Length - 1)
            {
                for(int j = 0; j < chains.Length; j++)
                {
                    chains[j].enabled = false;
                    chains[j].transform.DOLocalMoveY(5, 1);
                }
                Invoke("OpenDoor", 0.5f);
            }
        }
    }

    private void OpenDoor()
    {
        door.DOLocalMoveY(3.5f, 1).OnComplete(()=>
        {
            controller.CompleteLevel();
        }).OnStart(()=> 
        {
            AudioManager.Instance.PlaySound("OpeningShutters");
        });
    }
}
