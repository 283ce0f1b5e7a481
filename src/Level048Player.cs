/*
 * Handles the player side of the Level 048 fight. Click routes button ids either to an attack with
 * a cooldown or to a dodge choice written into enemy.activeId. The enemy calls Hit whenever an
 * attack is not dodged. Health sets the Y scale of healthLine, and running out restarts both sides
 * at full health rather than ending the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level048Player : MonoBehaviour
{
    public float Health;
    public float damage;
    [Space]
    public Transform healthWrapper;
    public SpriteRenderer attackBtn;
    public SpriteRenderer leftBtn;
    public SpriteRenderer centerBtn;
    public SpriteRenderer rightBtn;
    public SpriteRenderer healthLine;
    public SpriteRenderer damageSprite;
    [Space]
    public Level048Enemy enemy;
    public bool IsAttack { get; private set; }

    /// <summary>
    /// idBtn 0 attacks; 1, 2 and 3 become dodge ids 0, 1 and 2.
    /// </summary>
    public void Click(int idBtn, SpriteRenderer sprite)
    {
        switch (idBtn)
        {
            case 0:
                Attack(sprite);
                break;
            case 1:
                ArrowBtn(0, sprite);
                break;
            case 2:
                ArrowBtn(1, sprite);
                break;
            case 3:
                ArrowBtn(2, sprite);
                break;
        }
    }

    public void Hit(float damage)
    {
        damageSprite.DOFade(1, 0.2f).OnComplete(() =>
        {
            damageSprite.DOFade(0, 0.2f).SetDelay(0.3f);
        });

        // A hit taken below 0.1 health resets the fight. For example, Health 0.15 with damage 0.1
        // leaves 0.05, and the next undodged hit restores both bars to 1 instead of subtracting.
        if (Health >= 0.1f)
        {
            Health -= damage;
            healthLine.transform.DOScaleY(Health, 0.2f);
        }
        else
        {
            enemy.Health = 1f;
            Health = 1f;
            enemy.healthLine.transform.DOScaleX(enemy.Health, 0.2f);
            healthLine.transform.DOScaleY(Health, 0.2f);
        }
    }

    private void Attack(SpriteRenderer sprite)
    {
        // IsAttack blocks further attacks until the white tween ends, a cooldown of about 5.3 s.
        if (!IsAttack && enemy.Health > 0f)
        {
            IsAttack = true;
            AudioManager.Instance.PlaySound("Blow");
            sprite.DOColor(Color.grey, 0.3f);
            enemy.Hit(damage);
            sprite.DOColor(Color.white, 0.3f).SetDelay(5).OnComplete(() => IsAttack = false);
        }
    }

    private void ArrowBtn(int dodgeId, SpriteRenderer sprite)
    {
        sprite.DOColor(Color.grey, 0.3f);
        // Only the last press before the attack ends counts, since ToCompleteHit reads activeId
        // once.
        enemy.activeId = dodgeId;
        sprite.DOColor(Color.white, 0.3f).SetDelay(0.5f);
    }

    public void HidePlayerUI()
    {
        healthWrapper.DOLocalMoveX(2.6f, 0.5f);
        attackBtn.transform.DOLocalMoveX(-3f, 0.5f);
        leftBtn.transform.DOLocalMoveY(-3f, 0.5f);
        centerBtn.transform.DOLocalMoveY(-3f, 0.5f);
        rightBtn.transform.DOLocalMoveY(-3f, 0.5f);
    }
}
