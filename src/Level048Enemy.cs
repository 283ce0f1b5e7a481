/*
 * Runs the enemy side of a dodge-or-take-damage fight. Two seconds after Start, HitToPlayer picks
 * one of six attacks at random and plays it as a chain of fade and move tweens. The last tween in
 * that chain calls ToCompleteHit. While an attack plays, the player's arrow buttons overwrite
 * activeId. ToCompleteHit compares activeId with attackId to decide whether the blow was dodged or
 * hurts the player, then schedules the next attack one second later. Hit lowers Health from the
 * player's side. Update ends the fight once Health is 0.05 or below and sets IsDead, so any
 * pending attack chain stops.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class Level048Enemy : MonoBehaviour
{
    /// <summary>
    /// Health also sets the X scale of healthLine, so 1 is a full bar; Level048Player puts it back
    /// to 1 when the player runs out of health.
    /// </summary>
    public float Health;
    /// <summary>
    /// Passed to player.Hit when an attack is not dodged.
    /// </summary>
    public float damage;
    [Space]
    public Transform enemyWrapper;
    public GameObject damageSprite;
    [Space]
    public SpriteRenderer healthLine;
    [Space]
    public SpriteRenderer stand;
    public SpriteRenderer leftPreAttack;
    public SpriteRenderer leftAttack;
    public SpriteRenderer leftScar;
    public SpriteRenderer rightPreAttack;
    public SpriteRenderer rightAttack;
    public SpriteRenderer rightScar;
    public SpriteRenderer topPreAttack;
    public SpriteRenderer topAttack;
    public SpriteRenderer topScar1;
    public SpriteRenderer topScar2;
    [Space]
    public Level048Player player;
    public SpriteRenderer[] zombieParts;
    public LocationController controller;
    /// <summary>
    /// The sprites each attack uses: 0 is left, 1 is top, 2 is right, 3 is left then top, 4 is
    /// right then top, and 5 is right then left.
    /// </summary>
    public int attackId { get; private set; }
    /// <summary>
    /// Set equal to attackId at the start of each attack, then overwritten with 0, 1 or 2 by the
    /// player's arrow buttons; ToCompleteHit reads whatever value is left when the attack ends.
    /// </summary>
    public int activeId { get; set; }
    public bool IsDead { get;  private set; }

    private void Start()
    {
        // Invoke looks the method up by its string name, so renaming HitToPlayer would silently
        // stop the attack loop.
        Invoke("HitToPlayer", 2f);
    }

    public void Hit(float damage)
    {
        // Hits arriving after Health reaches zero are ignored; death itself is handled in Update.
        if (Health > 0f)
        {
            Health -= damage;
            healthLine.transform.DOScaleX(Health, 0.2f);
        }
    }

    private void HitToPlayer()
    {
        if (!IsDead)
        {
            // With int arguments Random.Range excludes the upper bound, so attackId is 0 through
            // 5.
            attackId = UnityEngine.Random.Range(0, 6);
            // Because activeId starts equal to attackId, an attack with no button press is never
            // dodged, for every attack from 0 to 5.
            activeId = attackId;
            switch (attackId)
            {
                // Timing trace: leftPreAttack fades in over 0.3 s, then after a 1 s delay
                // leftAttack fades in over 0.3 s, so ToCompleteHit runs about 1.6 s after the
                // attack starts; that is the window for pressing a dodge button.
                case 0:
                    stand.DOFade(0, 0.3f);
                    enemyWrapper.DOLocalMoveX(-0.5f, 0.3f);
                    leftPreAttack.DOFade(1, 0.3f).OnComplete(() =>
                    {
                        leftPreAttack.DOFade(0, 0.3f).SetDelay(1);
                        leftAttack.DOFade(1, 0.3f).SetDelay(1).OnComplete(() =>
                        {
                            // The attack and scar sprites fade out 0.5 s after ToCompleteHit,
                            // matching the 0.5 s delay with which ToCompleteHit brings stand back.
                            leftAttack.DOFade(0, 0.3f).SetDelay(0.5f);
                            leftScar.DOFade(0, 0.3f).SetDelay(0.5f);
                            ToCompleteHit();
                        });
                        // The scar shares the attack sprite's 1 s delay, so both appear together.
                        leftScar.DOFade(1, 0.3f).SetDelay(1);
                    });
                    break;
                case 1:
                    stand.DOFade(0, 0.3f);
                    topPreAttack.DOFade(1, 0.3f).OnComplete(() =>
                    {
                        topPreAttack.DOFade(0, 0.3f).SetDelay(1);
                        topAttack.DOFade(1, 0.3f).SetDelay(1).OnComplete(() =>
                        {
                            topAttack.DOFade(0, 0.3f).SetDelay(0.5f);
                            topScar1.DOFade(0, 0.3f).SetDelay(0.5f);
                            topScar2.DOFade(0, 0.3f).SetDelay(0.5f);
                            ToCompleteHit();
                        });
                        topScar1.DOFade(1, 0.3f).SetDelay(1);
                        topScar2.DOFade(1, 0.3f).SetDelay(1);
                    });
                    break;
                case 2:
                    stand.DOFade(0, 0.3f);
                    enemyWrapper.DOLocalMoveX(0.5f, 0.3f);
                    rightPreAttack.DOFade(1, 0.3f).OnComplete(() =>
                    {
                        rightPreAttack.DOFade(0, 0.3f).SetDelay(1);
                        rightAttack.DOFade(1, 0.3f).SetDelay(1).OnComplete(() =>
                        {
                            rightAttack.DOFade(0, 0.3f).SetDelay(0.5f);
                            rightScar.DOFade(0, 0.3f).SetDelay(0.5f);
                            ToCompleteHit();
                        });
                        rightScar.DOFade(1, 0.3f).SetDelay(1);
                    });
                    break;
                // This is a two-stage attack: a left wind-up, then the wrapper returns to centre
                // and a top strike follows. Trace: 0.3 s for leftPreAttack, 0.8 + 0.3 s for
                // topPreAttack, then 0.8 + 0.3 s for topPreAttack to fade out, so ToCompleteHit
                // runs about 2.5 s in.
                case 3:
                    stand.DOFade(0, 0.3f);
                    enemyWrapper.DOLocalMoveX(-0.5f, 0.3f);
                    leftPreAttack.DOFade(1, 0.3f).OnComplete(() =>
                    {
                        leftPreAttack.DOFade(0, 0.3f).SetDelay(0.8f);
                        enemyWrapper.DOLocalMoveX(0, 0.3f).SetDelay(0.8f);
                        topPreAttack.DOFade(1, 0.3f).SetDelay(0.8f).OnComplete(() =>
                        {
                            topAttack.DOFade(1, 0.3f).SetDelay(0.8f);
                            // Here the end of topPreAttack fading out triggers ToCompleteHit; it
                            // shares topAttack's delay and duration, so both finish together.
                            topPreAttack.DOFade(0, 0.3f).SetDelay(0.8f).OnComplete(() =>
                            {
                                topAttack.DOFade(0, 0.3f).SetDelay(0.5f);
                                topScar1.DOFade(0, 0.3f).SetDelay(0.5f);
                                topScar2.DOFade(0, 0.3f).SetDelay(0.5f);
                                ToCompleteHit();
                            });
                            topScar1.DOFade(1, 0.3f).SetDelay(0.8f);
                            topScar2.DOFade(1, 0.3f).SetDelay(0.8f);
                        });
                    });
                    break;
                // Same timing as case 3, but the wind-up is on the right.
                case 4:
                    stand.DOFade(0, 0.3f);
                    enemyWrapper.DOLocalMoveX(0.5f, 0.3f);
                    rightPreAttack.DOFade(1, 0.3f).OnComplete(() =>
                    {
                        rightPreAttack.DOFade(0, 0.3f).SetDelay(0.8f);
                        enemyWrapper.DOLocalMoveX(0, 0.3f).SetDelay(0.8f);
                        topPreAttack.DOFade(1, 0.3f).SetDelay(0.8f).OnComplete(() =>
                        {
                            topAttack.DOFade(1, 0.3f).SetDelay(0.8f);
                            topPreAttack.DOFade(0, 0.3f).SetDelay(0.8f).OnComplete(() =>
                            {
                                topAttack.DOFade(0, 0.3f).SetDelay(0.5f);
                                topScar1.DOFade(0, 0.3f).SetDelay(0.5f);
                                topScar2.DOFade(0, 0.3f).SetDelay(0.5f);
                                ToCompleteHit();
                            });
                            topScar1.DOFade(1, 0.3f).SetDelay(0.8f);
                            topScar2.DOFade(1, 0.3f).SetDelay(0.8f);
                        });
                    });
                    break;
                // A right wind-up followed by a left strike; the wrapper moves from 0.5 to -0.5
                // between the two stages.
                case 5:
                    stand.DOFade(0, 0.3f);
                    enemyWrapper.DOLocalMoveX(0.5f, 0.3f);
                    rightPreAttack.DOFade(1, 0.3f).OnComplete(() =>
                    {
                        rightPreAttack.DOFade(0, 0.3f).SetDelay(0.8f);
                        enemyWrapper.DOLocalMoveX(-0.5f, 0.3f).SetDelay(0.8f);
                        leftPreAttack.DOFade(1, 0.3f).SetDelay(0.8f).OnComplete(() =>
                        {
                            leftAttack.DOFade(1, 0.3f).SetDelay(0.8f);
                            leftPreAttack.DOFade(0, 0.3f).SetDelay(0.8f).OnComplete(() =>
                            {
                                leftAttack.DOFade(0, 0.3f).SetDelay(0.5f);
                                leftScar.DOFade(0, 0.3f).SetDelay(0.5f);
                                ToCompleteHit();
                            });
                            leftScar.DOFade(1, 0.3f).SetDelay(0.8f);
                        });
                    });
                    break;
            }
        }
    }

    private void ToCompleteHit()
    {
        // The enemy may have died while the attack tweens were running; skipping here also ends
        // the Invoke loop.
        if (!IsDead)
        {
            // The 0.5 s delay keeps the attack pose on screen briefly before stand returns.
            stand.DOFade(1, 0.3f).SetDelay(0.5f);
            enemyWrapper.DOLocalMoveX(0, 0.3f).SetDelay(0.5f);

            // Single-direction attacks are dodged by any value other than the attack's own id. For
            // example, attackId 0 with activeId 2 plays AxeHit and deals no damage.
            if (attackId == 0 && activeId != 0)
            {
                AudioManager.Instance.PlaySound("AxeHit");
            }
            else if (attackId == 1 && activeId != 1)
            {
                AudioManager.Instance.PlaySound("AxeHit");
            }
            else if (attackId == 2 && activeId != 2)
            {
                AudioManager.Instance.PlaySound("AxeHit");
            }
            else if (attackId == 3 && activeId == 2)
            {
                AudioManager.Instance.PlaySound("AxeHit");
            }
            else if (attackId == 4 && activeId == 0)
            {
                AudioManager.Instance.PlaySound("AxeHit");
            }
            else if (attackId == 5 && activeId == 1)
            {
                AudioManager.Instance.PlaySound("AxeHit");
            }
            else
            {
                // Every other combination counts as a hit, including no button press at all.
                AudioManager.Instance.PlaySound("Blood");
                player.Hit(damage);
            }
            // activeId is reset when HitToPlayer starts, so a press made between attacks never
            // carries over.
            Invoke("HitToPlayer", 1f);
        }
    }

    private void Update()
    {
        // The threshold counts small remainders as dead. For example, Health 0.3 hit for 0.25
        // leaves 0.05, which ends the fight.
        if (Health <= 0.05f)
        {
            // Disabling the component stops Update, so this block runs only once.
            enabled = false;
            IsDead = true;

            // Stops tweens whose target is this transform or the player component.
            transform.DOKill();
            player.DOKill();
            damageSprite.SetActive(false);
            player.HidePlayerUI();
            HideEnemy();
            controller.CompleteLevel();
        }
    }

    private void HideEnemy()
    {
        // Fades out each part that is still visible. The object is deactivated only if the last
        // entry in zombieParts is already fully transparent when the loop reaches it, because the
        // loop runs once and does not wait for the fades.
        for (int i = 0; i < zombieParts.Length; i++)
        {
            if (zombieParts[i].color.a != 0)
            {
                zombieParts[i].DOFade(0, 0.5f);
            }
            else if (i == zombieParts.Length - 1)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
