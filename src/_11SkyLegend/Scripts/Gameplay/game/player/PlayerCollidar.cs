/*
 * Gets the player's health manager and energy controller once in Start and reacts to physics
 * contacts. OnTriggerEnter also handles Boost, so a Boost heals whether its collider is solid or a
 * trigger. While the player stays inside a flow-zone trigger, OnTriggerStay hands the zone's
 * parent object to the player's OutForceReceiver on each physics step.
 */
using UnityEngine;
using DranoVel;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace _11SkyLegend.Scripts.Gameplay.game.player
{
    /// <summary>
    /// Routes player contacts by tag: Boost heals one point, Ghost deals one point of damage from
    /// the ghost's position, Crystal is collected (one gem) and goes back to the pool.
    /// </summary>
    public class PlayerCollidar : MonoBehaviour
    {
        #region 初始化

        PlayerSpriteHealthManager m_playerSpriteHealthManager;
        EnegyController m_EnegyController;


        private void Start()
        {
            // The components are read once here, so the handlers rely on Start having run.
            GameObject player = GameUtil.GetPlayer();
            m_playerSpriteHealthManager = player.GetComponent<PlayerSpriteHealthManager>();
            m_EnegyController = player.GetComponent<EnegyController>();
        }

        #endregion

        private void OnCollisionEnter(Collision collision)
        {
            // The tag is read from the collider that was hit.
            string otherTag = collision.collider.tag;
            if (otherTag.Equals("Crystal"))
            {
                MonoSingletion<EventManager>.Instance.SendEvent(new RecordEvent(RecordEventType.collect, 1));
                // The crystal is counted as a collect record event of 1 and returned to the object
                // pool instead of being destroyed.
                ObjectPool.Instance.RecycleCleanStatusAsGoRoot(collision.gameObject);
            }
            else if (otherTag.Equals("Boost"))
            {
                m_playerSpriteHealthManager.recover(1);
            }
            else if (otherTag.Equals("Ghost"))
            {
                // The ghost's position is passed along with the damage, so the health manager
                // knows where the hit came from.
                m_playerSpriteHealthManager.OnDamage(1, collision.transform.position);
            }
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.tag.Equals("Boost"))
            {
                m_playerSpriteHealthManager.recover(1);
            }
        }


        private void OnTriggerStay(Collider other)
        {
            if (other.tag.Equals(TagConstant.FlowZone))
            {
                // Followed is the flow zone's parent object, not the trigger object itself. The
                // receiver component is looked up again on every call.
                GameUtil.GetPlayer().GetComponent<OutForceReceiver>().FollowFlow(other.gameObject.transform.parent
                    .gameObject);
            }
        }
    }
}
