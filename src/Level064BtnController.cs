/*
 * Runs a timed button-hold game. Each round lights one or two lamps, and when the countdown runs
 * out, the buttons held down at that moment are compared with the lit set. A match raises the
 * score bar by 0.1 and a miss lowers it, and a new set is drawn half a second after each check.
 * Higher scores shorten the countdown, and once the score passes 2 the buttons are locked and the
 * level completes. Buttons and lamps are parallel arrays linked by index.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Level064BtnController : MonoBehaviour
{
    public Level064Button[] buttons;
    public Level064Lamp[] lamps;
    public LocationController controller;
    public Transform scaleLine;

    private List<Level064Button> validCombinations = new List<Level064Button>(2);
    private float timeToCheck = 2.5f;
    private float time;
    private float score;
    private float points;
    private bool isEnd;

    private void Start()
    {
        points = 0.1f;
        time = timeToCheck;
        CreateCombination();
    }

    public void CreateCombination()
    {
        ClearCombination();
        AudioManager.Instance.PlaySound("Beep");
        // Random.Range with ints excludes the upper bound, so count is 1 or 2 and rnd is 0–8; at
        // least nine buttons and nine lamps are needed.
        int count = Random.Range(1, 3);

        for (int i = 0; i < count; i++)
        {
            int rnd = Random.Range(0, 9);
            if(i > 0)
            {
                // This redraws until the second pick is a different button from the first.
                do
                {
                    rnd = Random.Range(0, 9);
                } while(validCombinations[0] == buttons[rnd]);
            }

            validCombinations.Add(buttons[rnd]);
            lamps[rnd].Show();
        }
    }

    public void ClearCombination()
    {
        validCombinations.Clear();

        for (int i = 0; i < lamps.Length; i++)
        {
            lamps[i].Hide();
        }
    }

    public void CheckActiveCombinations()
    {
        List<Level064Button> activeButtons = new List<Level064Button>();
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i].isUsed)
            {
                activeButtons.Add(buttons[i]);
            }
        }

        // Order does not matter. For two targets, each held button must be one of the lit pair.
        // When no button is listed twice in the array, the two held ones are distinct, so they
        // match the pair exactly.
        if (activeButtons.Count == validCombinations.Count)
        {
            if (validCombinations.Count > 1)
            {
                if (activeButtons[0].Equals(validCombinations[0]) || activeButtons[0].Equals(validCombinations[1]))
                {
                    if (activeButtons[1].Equals(validCombinations[0]) || activeButtons[1].Equals(validCombinations[1]))
                    {
                        IsRight();
                    }
                    else
                    {
                        DontRight();
                    }
                }
                else
                {
                    DontRight();
                }
            }
            else
            {
                if (activeButtons[0].Equals(validCombinations[0]))
                {
                    IsRight();
                }
                else
                {
                    DontRight();
                }
            }
        }
        else
        {
            DontRight();
        }

        // The next set is drawn whatever the result.
        Invoke("CreateCombination", 0.5f);
    }

    private void IsRight()
    {
        // Past 2.2 the bar stops growing.
        if(score < 2.2f)
        {
            score += points;
            scaleLine.DOScaleY(score, 0.2f);
        }
    }

    private void DontRight()
    {
        if(score > 0)
        {
            score -= points;
            // Any result under 0.1, including a small float leftover from repeated 0.1 steps,
            // snaps to 0.
            if(score < 0.1f)
            {
                score = 0;
            }
            scaleLine.DOScaleY(score, 0.2f);
        }
    }

    private void Update()
    {
        if(!isEnd)
        {
            // This counts down to the next check. The new interval is picked from the score before
            // the check: 2.5s under 0.5, then 2.1s, 1.8s and 1.4s, and 1s from 2 up.
            time -= Time.deltaTime;
            if(time <= 0)
            {
                if(score >= 0.5f && score < 1)
                {
                    time = 2.1f;
                } else if (score >= 1 && score < 1.5f)
                {
                    time = 1.8f;
                } else if(score >= 1.5f && score < 2)
                {
                    time = 1.4f;
                } else if(score >= 2)
                {
                    time = 1;
                }
                else 
                {
                    time = timeToCheck;
                }

                CheckActiveCombinations();
            }

            // Each right answer adds 0.1, so roughly 21 net successes from zero push the score
            // past 2.
            if(score > 2)
            {
                isEnd = true;
                // This cancels the pending CreateCombination so no new lamps light after the end.
                CancelInvoke();
                AudioManager.Instance.PlaySound("Magic");
                ClearCombination();
                scaleLine.DOScaleY(2.2f, 0.1f).OnComplete(()=> {
                    scaleLine.DOScaleY(0, 0.5f);
                });

                for(int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].GetComponent<Collider2D>().enabled = false;
                }

                OpenDoor();
            }
        }
    }

    private void OpenDoor()
    {
        controller.CompleteLevel();
    }
}
