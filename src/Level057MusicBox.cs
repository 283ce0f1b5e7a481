/*
 * The hub of the music-box puzzle. A click plays the note sequence, and each slider click calls
 * CheckCombinations. When every slider matches, it disables the note, slider and box colliders and
 * plays the melody unless it is already playing. After a 3-second delay it raises the door and
 * completes the level. Level057Note reads IsPlay so that single notes are not played over the
 * melody.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level057MusicBox : MonoBehaviour, IPointerClickHandler {

    public Level057Note[] notes;
    public Level057Controller[] controllers;
    public Transform door;
    public LocationController controller;

    public bool IsPlay { get; private set; }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!IsPlay)
        {
            // Started by name, so the coroutine must keep the name PlaySound.
            StartCoroutine("PlaySound");
        }
    }

    IEnumerator PlaySound()
    {
        IsPlay = true;
        for (int i = 0; i < notes.Length; i++)
        {
            notes[i].PlayClipAt();
            // Notes are 0.6 s apart, and IsPlay clears after the wait that follows the last note;
            // eight notes take about 4.8 s.
            yield return new WaitForSeconds(0.6f);

            if (i < notes.Length - 1)
            {
                PlaySound();
            }
            else
            {
                IsPlay = false;
            }
        }
    }

    public void CheckCombinations()
    {
        // Stops at the first slider that is off. IsComplete runs only when the loop reaches the
        // last index without breaking, so an empty array never completes.
        for (int i = 0; i < controllers.Length; i++)
        {
            if (!controllers[i].IsValidPosition())
            {
                break;
            }

            if (i == controllers.Length - 1)
            {
                IsComplete();
            }
        }
    }

    void IsComplete()
    {
        foreach (var note in notes)
        {
            note.GetComponent<Collider2D>().enabled = false;
        }

        foreach (var item in controllers)
        {
            item.GetComponent<Collider2D>().enabled = false;
        }

        GetComponent<Collider2D>().enabled = false;

        if(!IsPlay)
        {
            StartCoroutine("PlaySound");
        }

        door.DOLocalMoveY(4, 1).SetDelay(3).OnStart(delegate
        {
            AudioManager.Instance.PlaySound("OpeningShutters");
        }).OnComplete(delegate
        {
            controller.CompleteLevel();
        });

        enabled = false;
    }
}
